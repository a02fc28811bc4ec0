/*
 * Wraps the decoration library's plan web API. Each static method builds a dictionary of fields
 * (the order serial sf, plan or item ids, paging) and posts it to a path under
 * WebSetting.DecorationWeb through WebHelper. The reply is turned into a ResultInfo, a plan list,
 * a share list or a ModelProductList. Replies arrive as a JSON string that holds JSON, and they
 * are unwrapped either by stripping backslashes and the outer quotes or by a two-pass deserialize.
 * Empty or failed replies mostly give empty default objects instead of null. No state is kept
 * between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using JallaNex.Helper;
using LorriVo.OnlineDecor;
using BRIRIVIK;
using BRIRIVIK.Helper;
using LorriVo;
using Newtonsoft.Json;
using BririVik;

namespace BririVik
{
    /// <summary>
    /// 橱柜装饰库 方案服务
    /// </summary>
    public class DecorationServices
    {
        /// <param name="sf">订单序列号</param>
        public static string GetRegister(string sf)
        {
            // sf is sent as the sn query parameter of a GET request.
            string result = WebHelper.HttpGet(WebSetting.DecorationWeb + "/api/PartsBase/GetRegister?sn=" + sf);
            if (result == "")
            {
                return "";
            }
            else
            {
                // The reply is a quoted JSON string wrapping a JSON object. Dropping every
                // backslash and then the first and last characters leaves the inner object, so a
                // quoted {\"Result\":true} becomes {"Result":true}. This needs the reply to be
                // wrapped in exactly one pair of quotes.
                result = result.Replace("\\", "");
                result = result.Substring(1, result.Length - 2);
                ResultInfo resinfo = JsonConvert.DeserializeObject<ResultInfo>(result);

            }
            return "";
        }


        public static ResultInfo CreateOrEditPlan(string sf, string id, string name,string imgpath=null, int type =1, string mark= "")
        {
            // The value of RightMenuServices.GetClient(0) is sent as the client field, as in
            // GetPlan and GetSharePlan.
            string client = RightMenuServices.GetClient(0);

            Dictionary<string, string> paras = new Dictionary<string, string>() {
                { "sf",sf},
                { "Id",id},
                { "Name",name}, { "client", client},
                { "Describe",mark}
            };
            // ImagePath is posted only when a path is given, so a call without an image leaves
            // that field out of the form entirely.
            if (imgpath!=null)
            {
                paras.Add("ImagePath", imgpath);
            }
            string json = WebHelper.HttpPost(WebSetting.DecorationWeb + "/api/PartsBase/EditPlan", paras);
            // An empty reply gives a default ResultInfo rather than null, so callers can read its
            // fields without a null check.
            if (json == "")
            {
                return new ResultInfo();
            }
            else
            {
                json = json.Replace("\\", "");
                json = json.Substring(1, json.Length - 2);
                return JsonConvert.DeserializeObject<ResultInfo>(json);
            }
        }

        public static ResultInfo CreateOrEditPlan(string sf, PlanInfo plan)
        {
            string client = RightMenuServices.GetClient(0);

            // Unlike the string overload, this one always includes ImagePath, carrying whatever
            // plan.ImgPath holds.
            Dictionary<string, string> paras = new Dictionary<string, string>() {
                { "sf",sf},
                { "client", client},
                { "Id",plan.Id},
                { "Name", plan.Name },
                { "ImagePath", plan.ImgPath },
                { "Describe", plan.Describe }
            };
            string json = WebHelper.HttpPost(WebSetting.DecorationWeb + "/api/PartsBase/EditPlan", paras);
            if (json == "")
            {
                return new ResultInfo();
            }
            else
            {
                json = json.Replace("\\", "");
                json = json.Substring(1, json.Length - 2);
                return JsonConvert.DeserializeObject<ResultInfo>(json);
            }
        }
        /// <summary>
        /// 获取方案链表
        /// </summary>
        public static List<PlanInfo> GetPlan(string sf)
        {
            string client = RightMenuServices.GetClient(0);

            Dictionary<string, string> paras = new Dictionary<string, string>() {
                { "sf",sf},
                { "client", client}
            };
            // This path has no leading slash and relies on DecorationWeb ending in one.
            var url = WebSetting.DecorationWeb + "api/PartsBase/Plan";
            List<PlanInfo> ps = new List<PlanInfo>();
            string json;
            // The out-parameter overload of HttpPost reports whether the post succeeded. On
            // failure the empty list built above is returned.
            if (WebHelper.HttpPost(url, paras, out json))
            {
                // The reply is decoded in two JSON passes: first into the string it encodes, then
                // into the plan list.
                json = JsonConvert.DeserializeObject<string>(json);
                ps = JsonConvert.DeserializeObject<List<PlanInfo>>(json);

                // Sorting by CreateTime descending puts the newest plan first.
                ps = ps.OrderByDescending(m => m.CreateTime).ToList(); 
            }

            return ps;


        }
        /// <param name="planId">方案id</param>
        public static ModelProductList GetPlanList(string sf ,string planId)
        {
            // PageIndex 1 with PageSize 2000 asks for the plan's items in one page. The sort
            // fields are passed as given.
            Dictionary<string, string> paras = new Dictionary<string, string>() {
                { "sf",sf},
                { "planId",planId},
                { "PageIndex","1"},
                { "PageSize","2000"},
                { "IsAsc","0"},
                { "Search","" },
                { "OrderBy","2"},

            };
             string json = WebHelper.HttpPost(WebSetting.DecorationWeb + "/api/PartsBase/PlanList", paras);
             // && binds tighter than ||, so the empty fallback is taken for an empty reply or for
             // any reply that contains both "Result" and "false". Every other reply goes through
             // the two-pass decode.
             if (json == ""|| json.Contains("Result")&&json.Contains("false"))
             {
                 return new ModelProductList() { DataList=new List<ModelProducts>() };
             }
             else
             {
                 json = JsonConvert.DeserializeObject<string>(json);
                 return JsonConvert.DeserializeObject<ModelProductList>(json);
             }
                

        }

        public static ResultInfo EditPlanList(string sf, int planId,string data)
        {
            bool isreq = false;
            // The JSON-body endpoint is used only when DecorationWeb contains the host used by the
            // parts-base URLs in WebSetting. Any other host gets the form-encoded endpoint with
            // the same three fields.
            if (WebSetting.DecorationWeb.Contains("http://203.0.113.41"))
            {
                isreq = true;
            }
            ResultInfo resultInfo = new ResultInfo();
            Dictionary<string, string> paras = new Dictionary<string, string>() {
                { "sf",sf},
                { "planId",planId.ToString()},
                { "Data",data}
            };
            string json;
            if (isreq)
            {
                json = WebHelper.HttpPostByJson(WebSetting.DecorationWeb + "/api/PartsBase/EditPlanList_ByJson", paras);
            }
            else
            {
               json = WebHelper.HttpPost(WebSetting.DecorationWeb + "/api/PartsBase/EditPlanList", paras);
            }
            
            // Only a reply that mentions Result is unwrapped. A null reply or any other text is
            // copied into Msg, so the caller sees the raw server response.
            if (json!=null && json.Contains("Result"))
            {
                try
                {
                    json = json.Replace("\\", "");
                    json = json.Substring(1, json.Length - 2);
                    resultInfo = JsonConvert.DeserializeObject<ResultInfo>(json);
                }
                catch (Exception ex)
                {
                    // A reply that mentions Result but fails to unwrap or parse returns the fresh
                    // ResultInfo with only this message set.
                    resultInfo.Msg = "解析数据异常";
                }

                return resultInfo;
            }
            else
            {
                resultInfo.Msg =  json;
                return resultInfo;
            }
            
        }
        /// <summary>
        /// 删除方案
        /// </summary>
        public static ResultInfo DeletePlan(string sf,  string planId)
        {
            Dictionary<string, string> paras = new Dictionary<string, string>() {
                { "sf",sf},
                { "UserId","0"},
                { "Id", planId }
            };
            // UserId is always posted as 0, so the request identifies the plan by sf and Id.
            string json = WebHelper.HttpPost(WebSetting.DecorationWeb + "/api/PartsBase/DelPlan", paras);
            if (json == "")
            {
                return new ResultInfo();
            }
            else
            {
                json = json.Replace("\\", "");
                json = json.Substring(1, json.Length - 2);
                return JsonConvert.DeserializeObject<ResultInfo>(json);
            }
        }
        /// <summary>
        /// 分享方案
        /// </summary>
        public static ResultInfo SharePlan(string Status, string planId,string sf)
        {
            // Status is flipped before posting: "false" becomes "1", and every other value,
            // including "true" or null, becomes "0".
            if (Status == "false")
            {
                Status = "1";
            }
            else
                Status = "0";
            Dictionary<string, string> paras = new Dictionary<string, string>() {
                { "Id", planId },
                { "sf",sf},
                {"Status", Status },
            };
            string json =  WebHelper.HttpPost(WebSetting.DecorationWeb + "/api/PartsBase/SharePlanEdit", paras);
            if (json == "")
            {
                return new ResultInfo();
            }
            else
            {
                json = json.Replace("\\", "");
                json = json.Substring(1, json.Length - 2);
                return JsonConvert.DeserializeObject<ResultInfo>(json);
            }
        }
        /// <summary>
        /// 删除方案下具体model
        /// </summary>
        public static ResultInfo DeletePlanList(string sf, string Id)
        {
            Dictionary<string, string> paras = new Dictionary<string, string>() {
                { "sf",sf},

                { "Id", Id }
            };
            // Id here is an item within a plan, not the plan itself, which is removed through
            // DeletePlan.
            string json = WebHelper.HttpPost(WebSetting.DecorationWeb + "/api/PartsBase/DelPlanList", paras);
            if (json == "")
            {
                return new ResultInfo();
            }
            else
            {
                json = json.Replace("\\", "");
                json = json.Substring(1, json.Length - 2);
                return JsonConvert.DeserializeObject<ResultInfo>(json);
            }
        }
        /// <summary>
        /// 分享的方案链表
        /// </summary>
        public static PlanShareList GetSharePlan(int PageIndex, int type = 1)
        {
            string client = RightMenuServices.GetClient(0);
            // PageIndex selects a page of 100 shared plans. The other fields are fixed.
            Dictionary<string, string> paras = new Dictionary<string, string>() {
                { "PageIndex",PageIndex.ToString()},
                { "PageSize","100"},
                { "IsAsc","1" }, { "client", client}

            };
            var url = WebSetting.DecorationWeb + "/api/PartsBase/SharePlan";
            PlanShareList ps = new PlanShareList();
            string json;
            // When the post fails, the empty PlanShareList created above is returned instead of
            // null.
            if (WebHelper.HttpPost(url, paras, out json))
            {
                json = JsonConvert.DeserializeObject<string>(json);
                ps = JsonConvert.DeserializeObject<PlanShareList>(json);
            }
            return ps;
        }
        /// <param name="planId">方案id</param>
        public static ModelProductList GetSharePlanList(string planId)
        {
            // Same request as GetPlanList, but without sf and with a page size of 200.
            Dictionary<string, string> paras = new Dictionary<string, string>() {
                
                { "planId",planId},
                { "PageIndex","1"},
                { "PageSize","200"},
                { "IsAsc","0"},
                { "Search","" },
                { "OrderBy","2"},

            };
            var url = WebSetting.DecorationWeb + "/api/PartsBase/SharePlanList";

            string json = WebHelper.HttpPost(url, paras);
            // The same precedence rule applies: an empty reply, or one containing both "Result"
            // and "false", returns an empty DataList.
            if (json == "" || json.Contains("Result") && json.Contains("false"))
            {
                return new ModelProductList() { DataList = new List<ModelProducts>() };
            }
            else
            {
                json = JsonConvert.DeserializeObject<string>(json);
                return JsonConvert.DeserializeObject<ModelProductList>(json);
            }


        }
    }
}
