using System;
using LorroTor;
using Xunit;

namespace LorroTor.Tests
{
    public class SmartCacheTests
    {
        private static Cache_Json NewJson(string key, string url, string data)
        {
            // Parameter_MD5 "p1" is part of the lookup: the same key asked for with "p2" misses.
            return new Cache_Json { PrimaryKeyID = key, WebUrl = url, Parameter_MD5 = "p1", Type = "网上模型", JsonData = data };
        }

        [Fact]
        public void JsonReply_IsCachedAndReadBackByItsRequest()
        {
            // A fresh key makes the single-row check below count only this test's rows.
            string key = Guid.NewGuid().ToString("N");
            SmartCache.Set_CacheJsonObj(NewJson(key, "http://127.0.0.1/api/PartsBase/PostProducts", "{\"DataList\":[]}"));

            Cache_Json got = SmartCache.Get_CacheJsonObj(key, "p1", "http://127.0.0.1/api/PartsBase/PostProducts", "网上模型");

            Assert.NotNull(got);
            Assert.Equal("{\"DataList\":[]}", got.JsonData);
            // NewJson leaves Content_MD5 unset, so it is filled when the reply is stored, from
            // JsonData through GetDataMd5.
            Assert.Equal(SmartCache.GetDataMd5("{\"DataList\":[]}"), got.Content_MD5);
        }

        [Fact]
        public void JsonReply_SameRequestReplacesOldReply_OtherRequestMisses()
        {
            string key = Guid.NewGuid().ToString("N");
            string url = "http://127.0.0.1/Cx3d_DesignBasics/DZ_Color/GetDataList";
            SmartCache.Set_CacheJsonObj(NewJson(key, url, "old"));
            SmartCache.Set_CacheJsonObj(NewJson(key, url, "new"));

            Assert.Equal("new", SmartCache.Get_CacheJsonObj(key, "p1", url, "网上模型").JsonData);
            // Storing twice with the same key, url, parameters and type leaves one row, not two.
            Assert.Single(SmartCache.GetCacheOption().Select_Catch_Json(new System.Collections.Generic.Dictionary<string, string> { { "PrimaryKeyID", key } }));
            Assert.Null(SmartCache.Get_CacheJsonObj(key, "p2", url, "网上模型"));
        }
    }
}
