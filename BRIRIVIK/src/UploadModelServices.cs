/*
 * Calls the DecorationWeb /api/PartsBase HTTP endpoints that list and delete a user's uploaded
 * models, edit and list their types, and fetch model URLs, materials and styles. Every method
 * builds a URL or form fields, calls WebHelper, and then decodes the reply twice: first as a JSON
 * string, then as the target type. Where WebHelper reports failure through a flag, the method
 * returns an empty default result. GetModelUrl and DelUserPartsType use overloads without a flag
 * and pass any reply straight to the decoder. The type endpoints take the serial code from
 * AppSettingUser.SerialCode, while GetDataList and Delete receive it as a parameter.
 */
using JallaNex;
using JallaNex.Helper;
using LorriVo;
using System;
using System.Collections.Generic;

namespace BririVik
{
    public class UploadModelServices
    {
        /// <summary>
        /// 获取模型列表
        /// </summary>
        /// <param name="UploadPageIndex">模型页数</param>
        /// <param name="sf">序列号</param>
        /// <param name="id">模型类型</param>
        /// <returns></returns>
        public static ModelProductList GetDataList(int UploadPageIndex, string sf, string id,int ptype)
        {
            // Every value is sent as a form string, and the page size is fixed at 24 rows whatever
            // the caller wants.
            Dictionary<string, string> strs = new Dictionary<string, string>()
                {
                    { "PageIndex", UploadPageIndex.ToString() },//页数
                    { "PageRows", "24" }, //行数
                    { "OrderBy", "2" },//排序，默认2
                    { "IsAsc", "1"}, //排序方式，1倒叙，2顺序
                    { "sf", sf },//序列号
                    { "tId", id },//类型ID，0为根
                    { "ptype",ptype.ToString() }//类型1为模型，2为产品
                };
            string myurl = BRIRIVIK.Helper.WebSetting.DecorationWeb + "/api/PartsBase/PostSelfProducts";
            // If the request fails, the caller gets this model with an empty DataList instead of
            // null.
            ModelProductList model = new ModelProductList();
            model.DataList = new List<ModelProducts>();
            string res;
            if (WebHelper.HttpPost(myurl, strs, out res))
            {
                // The service returns JSON wrapped as a quoted, escaped string. The outer
                // string is decoded to get the inner JSON.
                // A response that is not a JSON string throws here.
                res = Newtonsoft.Json.JsonConvert.DeserializeObject<string>(res);
                // On success the decoded object replaces the default model entirely.
                model = Newtonsoft.Json.JsonConvert.DeserializeObject<ModelProductList>(res);
            }
            return model;
        }

        /// <summary>
        /// 删除模型
        /// </summary>
        /// <param name="sf">序列号</param>
        /// <param name="id">模型ID</param>
        /// <returns></returns>
        public static LorriVo.ResultClass<string> Delete(string sf, string id)
        {
            Dictionary<string, string> strs = new Dictionary<string, string>()
                {
                    { "sf", sf }, //序列号
                    { "id", id }  //模型ID
                };

            string myurl = BRIRIVIK.Helper.WebSetting.DecorationWeb + "/api/PartsBase/PostDelProduct";
            // When the post fails, this freshly constructed ResultClass is returned with none of
            // the server's values in it.
            LorriVo.ResultClass<string> model = new ResultClass<string>();
            string res;      
            if (WebHelper.HttpPost(myurl, strs, out res))
            {
                // This uses the same two-step decoding as GetDataList, so a reply that is not a
                // JSON string throws to the caller.
                res = Newtonsoft.Json.JsonConvert.DeserializeObject<string>(res);
                model = Newtonsoft.Json.JsonConvert.DeserializeObject<ResultClass<string>>(res);
            }
            return model;
        }

        /// <summary>
        /// 获取服务器上传地址
        /// </summary>
        /// <param name="type">方式(上传1， 下载2)默认上传</param>
        /// <returns></returns>
        public static List<ModelUrl> GetModelUrl(int type = 1)
        {
            string myurl = BRIRIVIK.Helper.WebSetting.DecorationWeb + "/api/PartsBase/ModelUrl";
            // The client value comes from RightMenuServices.GetClient(0) and is sent as the Client
            // query value.
            string client = BRIRIVIK.RightMenuServices.GetClient(0);
            // This HttpGet overload reports no failure flag. A response that is not a
            // JSON string makes the decoding throw.
            string res = WebHelper.HttpGet(myurl + "?Client="+client);
            res = Newtonsoft.Json.JsonConvert.DeserializeObject<string>(res);
            return Newtonsoft.Json.JsonConvert.DeserializeObject<List<ModelUrl>>(res);
        }

        /// <summary>
        /// 修改上传数据的类型
        /// </summary>
        /// <param name="Id">序列号</param>
        /// <param name="PId">类型ID</param>
        /// <param name="flag">"TYPE"类型名称</param>
        /// <param name="Name">类型名称</param>
        /// <returns></returns>

        public static LorriVo.ResultClass<string> EditUserPartsType(string Id, string PId, string flag, string Name)
        {
            // sf comes from the stored serial code, not from a parameter; the other four values
            // are passed through unchanged.
            Dictionary<string, string> strs = new Dictionary<string, string>()
                {
                    { "sf", AppSettingUser.SerialCode },
                    { "Id",Id},
                    { "PId",PId},
                    { "flag",flag},
                    { "Name",Name}
                };
            string myurl = BRIRIVIK.Helper.WebSetting.DecorationWeb + "/api/PartsBase/EditUserPartsType";
            // This default is what the caller receives when the post reports failure.
            LorriVo.ResultClass<string> model = new ResultClass<string>();
            string res;
            if (WebHelper.HttpPost(myurl, strs, out res))
            {
                res = Newtonsoft.Json.JsonConvert.DeserializeObject<string>(res);
                model = Newtonsoft.Json.JsonConvert.DeserializeObject<ResultClass<string>>(res);
            }
            return model;
        }

        /// <summary>
        /// 获取上传分类
        /// </summary>
        /// <returns></returns>
        public static List<LorriVo.tbl_producttype> GetUserPartsType()
        {

            // The serial code goes in the query string, and a failed request returns the empty
            // list below.
            string myurl = BRIRIVIK.Helper.WebSetting.DecorationWeb + "/api/PartsBase/UserPartsType?sf=" + AppSettingUser.SerialCode;
            List<LorriVo.tbl_producttype> model = new List<tbl_producttype>();
            string res;
            if (WebHelper.HttpGet(myurl, out res))
            {
                res = Newtonsoft.Json.JsonConvert.DeserializeObject<string>(res);
                model = Newtonsoft.Json.JsonConvert.DeserializeObject<List<tbl_producttype>>(res);
            }
            return model;
        }
        /// <summary>
        /// 删除上传数据的分类
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public static LorriVo.ResultClass<string> DelUserPartsType(string Id)
        {
            Dictionary<string, string> strs = new Dictionary<string, string>()
            {
                { "sf", AppSettingUser.SerialCode },
                { "Id",Id}
            };
            string myurl = BRIRIVIK.Helper.WebSetting.DecorationWeb + "/api/PartsBase/DelUserPartsType";
            // This HttpPost overload gives back the body with no success flag, so a reply that is
            // not a JSON string makes the decoding below throw.
            string res = WebHelper.HttpPost(myurl, strs);
            res = Newtonsoft.Json.JsonConvert.DeserializeObject<string>(res);
            return Newtonsoft.Json.JsonConvert.DeserializeObject<ResultClass<string>>(res);
        }

        //获取产品库中所有材质
        public static List<MatClass> GetMat()
        {
            // The product-share client name is lowercased before it goes into the query.
            string productsharclient = JallaNex.AppSettingUser.GetProductShar_ClientName();
            string myurl = BRIRIVIK.Helper.WebSetting.DecorationWeb + "/api/PartsBase/Mat?client="+productsharclient.ToLower();
            List<MatClass> model = new List<MatClass>();
            string res;
            // A failed request returns the empty list created above.
            if (WebHelper.HttpGet(myurl, out res))
            {
                res = Newtonsoft.Json.JsonConvert.DeserializeObject<string>(res);
                model = Newtonsoft.Json.JsonConvert.DeserializeObject<List<MatClass>>(res);
            }
            return model;        
        }
        //获取产品库中所有风格
        public static List<StyleClass> GetStyle()
        {
            // Works like GetMat but calls the style endpoint; a failed request also yields an
            // empty list.
            string productsharclient = JallaNex.AppSettingUser.GetProductShar_ClientName();
            string myurl = BRIRIVIK.Helper.WebSetting.DecorationWeb + "/api/PartsBase/style?client="+productsharclient.ToLower();
            List<StyleClass> model = new List<StyleClass>();
            string res;
            if (WebHelper.HttpGet(myurl, out res))
            {
                res = Newtonsoft.Json.JsonConvert.DeserializeObject<string>(res);
                model = Newtonsoft.Json.JsonConvert.DeserializeObject<List<StyleClass>>(res);
            }
            return model;
        }
    }
}
