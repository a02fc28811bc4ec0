using System;
using System.Configuration;
using BRIRIVIK.Helper;
using LorriVo;
using Newtonsoft.Json;
using Xunit;
using Xunit.Abstractions;
namespace BRIRIVIK.Tests
{
    [Collection("cloud")]
    public class TmpDebug
    {
        readonly ITestOutputHelper o; readonly CloudFixture cloud;
        public TmpDebug(CloudFixture c, ITestOutputHelper o) { this.o = o; cloud = c; }
        void P(string s) { o.WriteLine(s + "=" + ConfigurationManager.AppSettings["RegistrySoftPath"] + " cf=" + AppDomain.CurrentDomain.SetupInformation.ConfigurationFile + " exe=" + ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).FilePath + " n=" + ConfigurationManager.AppSettings.Count); }
        [Fact]
        public void Dbg()
        {
            P("start");
            new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(new { a = 1 }); P("jss");
            System.Web.HttpUtility.ParseQueryString("a=1"); P("hu");
            const string phone = "13800005555";
            RightMenuServices.SendPhoneSerialNo(phone); P("send");
            RightMenuServices.CheckUserRe("dbg01", phone); P("check");
            var reg = RightMenuServices.RegistClientUser("dbg01", "secret9", phone, cloud.LastCode(phone)); P("reg");
            var r = RightMenuServices.Login("dbg01", "secret9"); P("login");
            var login = JsonConvert.DeserializeObject<LoginData>(r.Data); P("json");
            JallaNex.AppSettingUser.SerialCode = login.Id; P("sn");
            WebSetting.LoginResultData = login; P("lrd");
            RightMenuServices.SubmitCLogin(login.Id, "00-11"); P("mac");
            RightMenuServices.CheckMacAddr(login.Id, "00-11"); P("check");
            Assert.True(false);
        }
    }
}
