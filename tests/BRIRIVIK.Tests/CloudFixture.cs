using System;
using System.Configuration;
using System.IO;
using System.Reflection;
using BRIRIVIK;
using BRIRIVIK.Helper;
using CloudServer;
using JallaNex;
using LorriVo;
using Microsoft.Win32;
using Newtonsoft.Json;
using Xunit;

namespace BRIRIVIK.Tests
{
    /// <summary>
    /// The local server stand-in on the test port of App.config, with a fresh data folder holding one company account bound
    /// to a serial code, its purchased functions and permissions, and its render account; the shipped settings files ("ConfigWebUrl .XML", cloudrender.ini) pointed at
    /// that port instead of the program's 8733; the serial and author code in the registry; WebSetting pointed at the server the way
    /// quarovia's MainWindow sets it (Connec_CloudPlatform, DecorationWeb, webbase.ini).
    /// </summary>
    public sealed class CloudFixture : IDisposable
    {
        public const string Company = "1212684255193206784";
        public const string Serial = "SN-1001";
        public const int Port = 18710;
        public readonly Server Server;
        public readonly string DataFolder;
        readonly string registryPath = ConfigurationManager.AppSettings["RegistrySoftPath"];

        public CloudFixture()
        {
            KeepAppConfiguration();
            DataFolder = Path.Combine(Path.GetTempPath(), "bririvik-tests-" + Path.GetRandomFileName());
            Directory.CreateDirectory(Path.Combine(DataFolder, "Cloud"));
            Directory.CreateDirectory(Path.Combine(DataFolder, "Pano"));
            File.WriteAllText(Path.Combine(DataFolder, "Cloud", "accounts.json"),
                "[{\"Id\":\"9\",\"UserName\":\"zenlenor_admin\",\"Password\":\"Pwd#2026\",\"TelPhone\":\"13900000009\",\"NickName\":\"管理员\"," +
                "\"CompanyId\":\"" + Company + "\",\"CompanyText\":\"演示公司\",\"Compant3DName\":\"演示定制\",\"CompanyType\":\"1\",\"UserType\":0," +
                "\"IsEnableLogin\":true,\"Authorize3D\":true,\"SerialCode\":\"" + Serial + "\",\"AuthorCode\":\"AC-1001\"}]");
            // the company's purchased functions (one current, one expired) and its permissions
            File.WriteAllText(Path.Combine(DataFolder, "Cloud", "Base_CompanyAction.json"),
                "[{\"Id\":\"ca1\",\"ActionId\":\"1\",\"CompanyId\":\"" + Company + "\",\"MaxFileCount\":100,\"DueTime\":\"2099-12-31T00:00:00\",\"ActionName\":\"云渲染\",\"ActionNameTypeSign\":\"CloudRender\"},{\"Id\":\"ca2\",\"ActionId\":\"2\",\"CompanyId\":\"" + Company + "\",\"MaxFileCount\":0,\"DueTime\":\"2025-01-01T00:00:00\",\"ActionName\":\"整体风格\",\"ActionNameTypeSign\":\"OverAllStyle\"}]");
            File.WriteAllText(Path.Combine(DataFolder, "Cloud", "Base_3DPermission.json"),
                "[{\"CompanyId\":\"" + Company + "\",\"Name\":\"智能审核\",\"Code\":\"205200\",\"ParentId\":\"\"},{\"CompanyId\":\"" + Company + "\",\"Name\":\"云渲染\",\"Code\":\"205100\",\"ParentId\":\"\"},{\"CompanyId\":\"" + Company + "\",\"Name\":\"产品上传\",\"Code\":\"205300\",\"ParentId\":\"\"}]");
            File.WriteAllText(Path.Combine(DataFolder, "Pano", "users.json"),
                "[{\"SerialCode\":\"" + Serial + "\",\"Company\":\"zenlenor\",\"UserID\":\"12\",\"Usermoney\":10,\"enddate\":\"2099-01-01\",\"isdate\":1}]");
            Server = Server.Start(Port, DataFolder);
            // a fresh client cache (LorroTor _Cache): a cached reply is shown first and only refreshed behind it
            string cache = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "_Cache");
            if (Directory.Exists(cache))
                Directory.Delete(cache, true);
            // written where the code reads them: Common_ConfigHelper takes ApplicationBase + name (the test host's
            // ApplicationBase has no closing separator), RenderServices ApplicationBase + "\\cloudrender.ini"
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            File.WriteAllText(AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "ConfigWebUrl .XML",
                File.ReadAllText(Path.Combine(bin, "ConfigWebUrl .XML")).Replace("127.0.0.1:8733", "127.0.0.1:" + Port));
            File.WriteAllText(Path.Combine(bin, "cloudrender.ini"),
                File.ReadAllText(Path.Combine(bin, "cloudrender.ini")).Replace("127.0.0.1:8733", "127.0.0.1:" + Port));

            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(registryPath))
            {
                key.SetValue("SerialCode", Serial);
                key.SetValue("AuthorCode", "AC-1001");
            }
            // MainWindow: WebInterUrl and DecorationWeb from the settings Connec_CloudPlatform and DecorationWeb; the model library addresses (webbase.ini)
            WebSetting.WebInterUrl = ConfigurationManager.AppSettings["Connec_CloudPlatform"];
            WebSetting.DecorationWeb = ConfigurationManager.AppSettings["DecorationWeb"];
            WebSetting.UrlPartsBase = Server.BaseUrl + "api/PartsBase/PostProducts";
            WebSetting.UrlPartsBaseType = Server.BaseUrl + "api/PartsBase/PartsType";
            WebSetting.UrlPartsBaseDownLoad = Server.BaseUrl;
        }

        /// <summary>
        /// Under Mono the first use of System.Web (the WSDL proxies of WebHelper.AssemblyGetUrl) makes the web configuration
        /// system current, which does not read this app.config (appSettings and WCF endpoints vanish): it is started here,
        /// once, and the application configuration put back. Nothing to do on .NET Framework.
        /// </summary>
        static void KeepAppConfiguration()
        {
            FieldInfo system = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static);
            if (system == null || ConfigurationManager.AppSettings == null)
                return;
            object appConfiguration = system.GetValue(null);
            string webRoot = System.Web.HttpRuntime.AppDomainAppPath;
            system.SetValue(null, appConfiguration);
        }

        /// <summary>Signs in as UserLogin does and keeps the result in WebSetting.LoginResultData.</summary>
        public LoginData Login(string name, string password)
        {
            ResultClass<string> result = RightMenuServices.Login(name, password);
            Assert.True(result.Success, result.Msg);
            LoginData login = JsonConvert.DeserializeObject<LoginData>(result.Data);
            AppSettingUser.SerialCode = login.Id;
            WebSetting.LoginResultData = login;
            return login;
        }

        /// <summary>The phone code the stand-in "sent" (the last line for the phone in sms.txt).</summary>
        public string LastCode(string phone)
        {
            string code = null;
            foreach (string line in File.ReadAllLines(Path.Combine(DataFolder, "Cloud", "sms.txt")))
                if (line.StartsWith(phone + " ")) code = line.Substring(phone.Length + 1);
            return code;
        }

        public void Dispose()
        {
            Server.Dispose();
            Registry.CurrentUser.DeleteSubKeyTree(registryPath, false);
            try { Directory.Delete(DataFolder, true); } catch (IOException) { }
        }
    }

    [CollectionDefinition("cloud")]
    public class CloudCollection : ICollectionFixture<CloudFixture>
    {
    }
}
