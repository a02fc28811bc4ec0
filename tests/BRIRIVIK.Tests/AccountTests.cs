using JallaNex;
using JallaNex.Helper;
using LorriVo;
using Newtonsoft.Json;
using Xunit;

namespace BRIRIVIK.Tests
{
    /// <summary>Licence login at start and the account services, against the server stand-in.</summary>
    [Collection("cloud")]
    public class AccountTests
    {
        readonly CloudFixture cloud;

        public AccountTests(CloudFixture cloud)
        {
            this.cloud = cloud;
        }

        [Fact]
        public void LicenceLogin_IsRefusedAndGrantsNoFilter()
        {
            // MainWindow.LocalDetection: the reply is read, then RetCode decides ("1": 软件号或验证码错误, the program exits)
            Assert.True(RegistryHelper.VerifyTheUser(false));
            Assert.Equal("1", AppSettingUser.RetCode);
            // This is the SerialCode the fixture writes to the registry.
            Assert.Equal(CloudFixture.Serial, AppSettingUser.SerialCode);

            // A refused licence leaves the filter list empty.
            RegistryHelper.GetFilterType();
            Assert.Empty(AppSettingUser.filterList);
        }

        [Fact]
        public void RegisterLoginAndMacBinding()
        {
            // Each test uses its own phone and user name because the whole cloud collection shares
            // one server data folder.
            const string phone = "13800001111";
            Assert.True(RightMenuServices.SendPhoneSerialNo(phone).Success);
            Assert.True(RightMenuServices.CheckUserRe("designer01", phone).Success);
            ResultClass<string> reg = RightMenuServices.RegistClientUser("designer01", "secret9", phone, cloud.LastCode(phone));
            Assert.True(reg.Success, reg.Msg);

            LoginData login = cloud.Login("designer01", "secret9");
            Assert.Equal("designer01", login.NickName);
            Assert.True(login.IsEnableLogin);

            // MainWindow binds this computer's MAC after sign-in; a sign-in elsewhere makes the check fail with the text it tests
            Assert.True(RightMenuServices.SubmitCLogin(login.Id, "00-11-22-33-44-55").Success);
            Assert.True(RightMenuServices.CheckMacAddr(login.Id, "00-11-22-33-44-55").Success);
            // The server's message is compared word for word, so it has to match the text
            // MainWindow checks.
            ResultClass<string> elsewhere = RightMenuServices.CheckMacAddr(login.Id, "66-77-88-99-AA-BB");
            Assert.False(elsewhere.Success);
            Assert.Equal("登陆用户mac地址和验证mac地址不一致！", elsewhere.Msg);
        }

        [Fact]
        public void PhoneLoginPasswordChangeTrialAndAutoLogin()
        {
            const string phone = "13800003333";
            RightMenuServices.SendPhoneSerialNo(phone);
            Assert.True(RightMenuServices.RegistClientUser("designer03", "secret9", phone, cloud.LastCode(phone)).Success);
            // Each step that checks a code sends a new one first, because LastCode returns the
            // latest code written for the phone.
            RightMenuServices.SendPhoneSerialNo(phone);
            Assert.True(RightMenuServices.SubmitPhoneLogin(phone, cloud.LastCode(phone)).Success);
            RightMenuServices.SendPhoneSerialNo(phone);
            Assert.True(RightMenuServices.ChangeClientPwd(phone, "newsecret", cloud.LastCode(phone)).Success);
            // A sign-in with the new password shows the change took effect.
            Assert.True(RightMenuServices.Login("designer03", "newsecret").Success);

            Assert.Contains(RightMenuServices.JobList().Data, j => j.Name == "设计师");
            RightMenuServices.SendPhoneSerialNo("13800004444");
            Assert.True(RightMenuServices.TrialRegister("试用公司", "1", "13800004444", "张三", cloud.LastCode("13800004444"), "1").Success);

            // MainWindow after a passing licence: sign in by serial and author code
            ResultClass<object> auto = RightMenuServices.AuToLogIn("ZENLENOR", CloudFixture.Serial, "AC-1001");
            // Data comes back as an object, so it is turned into text and parsed again into
            // LoginData.
            LoginData login = JsonConvert.DeserializeObject<LoginData>(auto.Data.ToString());
            Assert.Equal(CloudFixture.Company, login.CompanyId);
        }
    }
}
