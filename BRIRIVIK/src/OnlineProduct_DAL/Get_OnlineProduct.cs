/*
 * Wraps a remote plan and share web API: each static method builds form fields, posts them with
 * WebHelper.HttpPost to the shared WebUrl plus an endpoint path, and turns the reply text into a
 * result object. The static WebUrl starts empty, so it has to be set before any call for the posts
 * to reach a full address. Replies come back as a JSON string holding JSON. The edit and delete
 * calls unwrap it by stripping backslashes and the outer quotes, while the read calls deserialize
 * twice. An empty reply gives back a default object instead of null.
 */
using BRIRIVIK;
using JallaNex.Helper;
using LorriVo;
using LorriVo.OnlineDecor;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;

namespace BririVik.OnlineProduct_DAL
{
    /// <summary>
    /// Stateless apart from WebUrl; every method is static and makes one blocking post per call.
    /// </summary>
    public class Get_OnlineProduct
    {
        /// <summary>
        /// 数据地址
        /// </summary>
        public static string WebUrl = "";

        public static void aaa(string url, Dictionary<string, string> dt)
        {
        }

        #region 在线vr接口调用

        /// <summary>
        /// 添加方案
        /// </summary>
        /// <returns></returns>
        public static ResultInfo CreateOrEditPlan(string sf, string id, string name, string imgpath = null, int type = 1)
        {
            string client = RightMenuServices.GetClient(0);
            Dictionary<string, string> d = new Dictionary<string, string> { { "sf", sf }, { "Id", id }, { "Name", name }, { "ImagePath", imgpath }, { "client", client } };
            // When no image path is given, the dictionary is rebuilt without the ImagePath key, so
            // that field is left out of the post entirely rather than sent empty.
            if (imgpath == null)
            {
                d = new Dictionary<string, string> { { "sf", sf }, { "Id", id }, { "Name", name }, { "client", client } };
            }

            var result = WebHelper.HttpPost(WebUrl + "/api/PartsBase/EditPlan", d);
            ResultInfo js = new ResultInfo();
            if (result == "")
                return js;
            // Unwraps the quoted payload: the reply "{\"Result\":true}" becomes "{"Result":true}"
            // after Replace, which is 17 characters, and Substring(1, 15) then drops the first and
            // last quote to leave {"Result":true}.
            result = result.Replace("\\", "");
            result = result.Substring(1, result.Length - 2);
            return JsonConvert.DeserializeObject<ResultInfo>(result);
        }

        /// <summary>
        /// 获取方案
        /// </summary>
        /// <returns></returns>
        public static List<PlanInfo> GetPlan(string sf)
        {
            string client = RightMenuServices.GetClient(0);
            Dictionary<string, string> d = new Dictionary<string, string> { { "sf", sf }, { "client", client } };
            var result = WebHelper.HttpPost(WebUrl + "/api/PartsBase/Plan", d);
            // Failure is detected by text alone: any reply containing both "Result" and "false"
            // anywhere yields an empty list.
            if (result == "" || (result.Contains("Result") && result.Contains("false")))
                return new List<PlanInfo>();
            // The first deserialize turns the JSON string literal into plain JSON text; the second
            // parses that into plans, which are then ordered newest CreateTime first.
            result = JsonConvert.DeserializeObject<string>(result);
            return JsonConvert.DeserializeObject<List<PlanInfo>>(result).OrderByDescending(m => m.CreateTime).ToList();
        }


        /// <summary>
        /// 获取方案详情
        /// </summary>
        /// <returns></returns>
        public static ModelProductList GetPlanList(string sf, string planId)
        {
            // Paging is fixed at page 1 with size 200, so only the first 200 entries of a plan are
            // requested.
            Dictionary<string, string> d = new Dictionary<string, string>
            {
                {"sf",sf },
                {"planId",planId },
                {"PageIndex","1"},{"PageSize","200"},
                {"IsAsc","0"},
                {"Search",""},
                {"OrderBy","2"}
            };

            var result = WebHelper.HttpPost(WebUrl + "/api/PartsBase/PlanList", d);
            if (result == "" || (result.Contains("Result") && result.Contains("false")))
                return new ModelProductList { DataList = new List<ModelProducts>() };
            result = JsonConvert.DeserializeObject<string>(result);
            return JsonConvert.DeserializeObject<ModelProductList>(result);
        }


        /// <summary>
        /// 编辑方案的配件列表
        /// </summary>
        /// <returns></returns>
        public static ResultInfo EditPlanList(string sf, int planId, string data)
        {
            Dictionary<string, string> d = new Dictionary<string, string>
            {
                {"sf",sf },
                {"planId",planId.ToString()},
                {"Data",data }
            };
            var result = WebHelper.HttpPost(WebUrl + "/api/PartsBase/EditPlanList", d);
            // Stricter than the other edit calls: any reply lacking "true" returns a default
            // ResultInfo without being parsed.
            if (result == "" || (!result.Contains("true")))
                return new ResultInfo();
            result = result.Replace("\\", "");
            result = result.Substring(1, result.Length - 2);
            return JsonConvert.DeserializeObject<ResultInfo>(result);
        }


        /// <summary>
        /// 删除方案
        /// </summary>
        /// <returns></returns>
        public static ResultInfo DeletePlan(string sf, string planId)
        {
            // UserId is always posted as "0"; the plan is picked by Id and sf.
            Dictionary<string, string> d = new Dictionary<string, string>
            {
                {"sf",sf },
                {"UserId","0"},
                {"Id",planId}
            };
            var result = WebHelper.HttpPost(WebUrl + "/api/PartsBase/DelPlan", d);
            if (result == "")
                return new ResultInfo();
            result = result.Replace("\\", "");
            result = result.Substring(1, result.Length - 2);
            return JsonConvert.DeserializeObject<ResultInfo>(result);
        }



        /// <summary>
        /// 开启关闭分享
        /// </summary>
        /// <returns></returns>
        public static ResultInfo SharePlan(string Status, string planId, string sf)
        {
            // Maps the incoming flag to the posted value: exactly "false" becomes "1", and
            // anything else, including "true" or null, becomes "0".
            if (Status == "false")
                Status = "1";
            else
                Status = "0";
            Dictionary<string, string> d = new Dictionary<string, string>
            {
                {"Id",planId },
                {"sf",sf },
                {"Status",Status}
            };
            var result = WebHelper.HttpPost(WebUrl + "/api/PartsBase/SharePlanEdit", d);
            if (result == "")
                return new ResultInfo();
            result = result.Replace("\\", "");
            result = result.Substring(1, result.Length - 2);
            return JsonConvert.DeserializeObject<ResultInfo>(result);
        }


        /// <summary>
        /// 删除方案集合
        /// </summary>
        /// <returns></returns>
        public static ResultInfo DeletePlanList(string sf, string Id)
        {
            Dictionary<string, string> d = new Dictionary<string, string>
            {
                {"sf",sf },
                {"Id",Id}
            };
            // Same post-and-unwrap sequence as DeletePlan, but against the list endpoint with only
            // sf and Id.
            var result = WebHelper.HttpPost(WebUrl + "/api/PartsBase/DelPlanList", d);
            if (result == "")
                return new ResultInfo();
            result = result.Replace("\\", "");
            result = result.Substring(1, result.Length - 2);
            return JsonConvert.DeserializeObject<ResultInfo>(result);
        }


        /// <summary>
        /// 获取分享方案
        /// </summary>
        /// <returns></returns>
        public static PlanShareList GetSharePlan(int PageIndex, int type = 1)
        {
            string client = RightMenuServices.GetClient(0);
            // Pages of 50 are requested with IsAsc set to "1", and the page number comes from the
            // caller.
            Dictionary<string, string> d = new Dictionary<string, string>
            {
                { "PageIndex",PageIndex.ToString()}
                ,{"PageSize","50" },
                {"IsAsc","1" },
                { "client", client }
            };
            var result = WebHelper.HttpPost(WebUrl + "/api/PartsBase/SharePlan", d);
            if (result == "" || (result.Contains("Result") && result.Contains("false")))
                return new PlanShareList();
            result = JsonConvert.DeserializeObject<string>(result);
            return JsonConvert.DeserializeObject<PlanShareList>(result);
        }

        /// <summary>
        /// 获取分享的方案详情
        /// </summary>
        /// <returns></returns>
        public static ModelProductList GetSharePlanList(string planId)
        {
            // Same query as GetPlanList, but with no sf field, so it reads a shared plan by planId
            // alone.
            Dictionary<string, string> d = new Dictionary<string, string>
            {
                {"planId",planId },
                {"PageIndex","1"},{"PageSize","200"},
                {"IsAsc","0"},
                {"Search",""},
                {"OrderBy","2"}
            };

            var result = WebHelper.HttpPost(WebUrl + "/api/PartsBase/SharePlanList", d);
            if (result == "" || (result.Contains("Result") && result.Contains("false")))
                return new ModelProductList { DataList = new List<ModelProducts>() };
            result = JsonConvert.DeserializeObject<string>(result);
            return JsonConvert.DeserializeObject<ModelProductList>(result);
        }
        #endregion
    }
}
