/*
 * Fetches update news and title data from the web interface at WebSetting.WebInterUrl by posting
 * form fields, and deserializes the JSON replies.
 */
using JallaNex.Helper;
using LorriVo;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace BririVik
{
    /// <summary>
    /// C_UpdateInfo
    /// </summary>
    public class UpdateInfoServices
    {
        #region 20191105新闻列表
        /// <summary>
        /// 新闻列表
        /// </summary>
        /// <param name="PageIndex">当前页，从1开始</param>
        /// <param name="sign"></param>
        /// <returns></returns>
        public static ResultClass<List<UpdateInfoClass>> GetSignDataList(string PageIndex, string sign)
        {
            // Each page holds 20 rows, sorted by Version with the newest first.
            Dictionary<string, string> dic = new Dictionary<string, string> { { "PageIndex", PageIndex }, { "PageRows", "20" }, { "SortField", "Version" }, { "SortType", "desc" }, { "sign", sign } };
            string url = BRIRIVIK.Helper.WebSetting.WebInterUrl + "Cx3d_News/C_Update/GetSignDataList";
            ResultClass<List<UpdateInfoClass>> model = new ResultClass<List<UpdateInfoClass>>();
            // A failed post returns the empty result object rather than null.
            if (WebHelper.HttpPost(url, dic, out string json))
            {
                model = JsonConvert.DeserializeObject<ResultClass<List<UpdateInfoClass>>>(json);
            }
            return model;
        }
        #endregion
        /// <summary>
        /// 获取标题和背景图示20200416
        /// </summary>
        /// <param name="sign"></param>
        /// <returns></returns>
        public static UpdatePic GetTitleSignDataList(string sign)
        {
            Dictionary<string, string> dic = new Dictionary<string, string> { { "sign", sign } };
            string json = WebHelper.HttpPost(BRIRIVIK.Helper.WebSetting.WebInterUrl + "Cx3d_News/C_Title/GetSignDataList", dic);
            // An empty or null reply gives an empty UpdatePic instead of null; any other reply is
            // deserialized as it is, so invalid JSON throws to the caller.
            if (json == "" || json == null)
            {
                return new UpdatePic();
            }
            return JsonConvert.DeserializeObject<UpdatePic>(json);
        }
    }

}
