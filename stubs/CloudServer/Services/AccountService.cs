// Design platform accounts at WebInterUrl (Base_Manage), as BRIRIVIK RightMenuServices calls them: phone codes,
// registration, password sign-in, phone sign-in, password change, phone binding, trial applications, MAC binding
// and check, sign-in by serial/author code, the company's 3D permissions and licensed functions, job/region lists.
// Table accounts: {Id, UserName, Password, TelPhone, NickName, CompanyId, CompanyText, CompanyCode, Compant3DName,
// CompanyLogo, CompanyType, UserType, IsEnableLogin, Authorize3D, CloudFacId, Design_Model, Mac, SerialCode,
// AuthorCode, Token}. A phone code is "sent" by appending "phone code" to <data>/Cloud/sms.txt.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using static CloudServer.Services.CloudTables;

namespace CloudServer.Services
{
    public class AccountService : IService
    {
        const string Home = "/Base_Manage/Home/";
        static readonly Random random = new Random();

        /// <summary>Fields of an account that make up LorriVo.LoginData.</summary>
        static readonly string[] LoginFields = { "Id", "Token", "NickName", "Photo", "Sign", "CompanyText", "CompanyCode", "CompanyId",
            "Compant3DName", "CompanyLogo", "IsEnableLogin", "CompanyType", "UserType", "Authorize3D", "CloudFacId", "TelPhone", "Design_Model" };

        public void Register(Routes routes)
        {
            routes.Post(Home + "SendPhoneSerialNo", (c, s) => SendCode(c, s));
            routes.Post(Home + "CheckUserRe", (c, s) =>
            {
                var f = Form(c);
                string taken = Taken(s, Arg(f, "userName"), Arg(f, "phone"));
                Envelope(c, taken == null, null, taken ?? "可以注册");
            });
            routes.Post(Home + "RegistUser", (c, s) => RegistUser(c, s));
            routes.Post(Home + "SubmitClientLogin", (c, s) =>
            {
                var f = Form(c);
                string name = Arg(f, "userName"), pwd = Arg(f, "password");
                SignIn(c, s, a => (Get(a, "UserName") == name || Get(a, "TelPhone") == name) && Get(a, "Password") == pwd, "用户名或密码错误", true);
            });
            routes.Post(Home + "SubmitPhoneLogin", (c, s) =>
            {
                var f = Form(c);
                string phone = Arg(f, "phone");
                if (!TakeCode(s, phone, Arg(f, "captcha"))) { Envelope(c, false, null, "验证码错误或已过期"); return; }
                SignIn(c, s, a => Get(a, "TelPhone") == phone, "该手机号未注册", true);
            });
            routes.Post(Home + "ChangeClientPwd", (c, s) =>
            {
                var f = Form(c);
                string phone = Arg(f, "phone"), pwd = Arg(f, "newPwd");
                if (!TakeCode(s, phone, Arg(f, "captcha"))) { Envelope(c, false, null, "验证码错误或已过期"); return; }
                bool done = Change(s, a => Get(a, "TelPhone") == phone, a => Set(a, "Password", pwd));
                Envelope(c, done, null, done ? "修改成功" : "该手机号未注册");
            });
            routes.Post(Home + "BindPhoneAccount", (c, s) =>
            {
                var f = Form(c);
                string id = Arg(f, "id"), phone = Arg(f, "phone"), pwd = Arg(f, "password");
                if (!TakeCode(s, phone, Arg(f, "captcha"))) { Envelope(c, false, null, "验证码错误或已过期"); return; }
                if (Taken(s, null, phone) != null) { Envelope(c, false, null, "该手机号已绑定其它账号"); return; }
                bool done = Change(s, a => Get(a, "Id") == id && Get(a, "Password") == pwd, a => Set(a, "TelPhone", phone));
                Envelope(c, done, null, done ? "绑定成功" : "账号或密码错误");
            });
            routes.Post(Home + "TrialRegister", (c, s) => TrialRegister(c, s));
            routes.Post(Home + "JobList", (c, s) => Envelope(c, true, Rows(s, "JobList"), ""));
            routes.Post(Home + "RegionList", (c, s) => Envelope(c, true, Rows(s, "RegionList"), ""));
            routes.Post(Home + "SubmitLoginAddMac", (c, s) =>
            {
                var f = Form(c);
                string id = Arg(f, "id"), mac = Arg(f, "mac");
                bool done = Caller(c, s) != null && Change(s, a => Get(a, "Id") == id && Get(a, "Token") == Token(c), a => Set(a, "Mac", mac));
                Envelope(c, done, null, done ? "" : "登录已失效，请重新登录");
            });
            routes.Post(Home + "CheckMacAddr", (c, s) =>
            {
                var f = Form(c);
                var me = Caller(c, s);
                if (me == null || Get(me, "Id") != Arg(f, "id")) { Envelope(c, false, null, "登录已失效，请重新登录"); return; }
                bool same = Get(me, "Mac") == Arg(f, "mac");
                Envelope(c, same, null, same ? "" : "登陆用户mac地址和验证mac地址不一致！");
            });
            routes.Post("/Base_Manage/SoftwareUser/SubmitLogIn", (c, s) =>
            {
                var f = Form(c);
                string sn = Arg(f, "serialcode"), code = Arg(f, "authorcode");
                SignIn(c, s, a => sn != "" && Get(a, "SerialCode") == sn && Get(a, "AuthorCode") == code, "软件号未绑定账号", false);
            });
            routes.Post("/Base_Manage/Base_3DPermission/GetPermissionDataList", (c, s) =>
            {
                var me = Caller(c, s);
                if (me == null) { Envelope(c, false, null, "登录已失效，请重新登录"); return; }
                Envelope(c, true, Where(Rows(s, "Base_3DPermission"), F("CompanyId", Get(me, "CompanyId") == "" ? "-" : Get(me, "CompanyId"))), "");
            });
            routes.Post("/Base_Manage/Base_CompanyAction/GetDataList", (c, s) =>
            {
                var me = Caller(c, s);
                if (me == null) { Envelope(c, false, null, "登录已失效，请重新登录"); return; }
                string company = Arg(Form(c), "companyId");
                Envelope(c, true, Where(Rows(s, "Base_CompanyAction"), F("CompanyId", company == "" ? Get(me, "CompanyId") : company)), "");
            });
        }

        static void SendCode(HttpListenerContext c, Store s)
        {
            string phone = Arg(Form(c), "phone");
            if (phone.Length != 11 || !phone.All(char.IsDigit)) { Envelope(c, false, null, "手机号格式不正确"); return; }
            string code;
            lock (random) code = random.Next(100000, 1000000).ToString();
            Use(s, "Captcha", l =>
            {
                l.RemoveAll(r => Get(r, "Phone") == phone);
                l.Add(new Dictionary<string, object> { { "Phone", phone }, { "Code", code }, { "Time", DateTime.Now.ToString("s") } });
                return Tuple.Create(0, true);
            });
            File.AppendAllText(s.FilePath("Cloud", "sms.txt"), phone + " " + code + Environment.NewLine);
            Envelope(c, true, null, "验证码已发送");
        }

        /// <summary>Uses up the phone's code when it matches and is less than 10 minutes old.</summary>
        static bool TakeCode(Store s, string phone, string code)
        {
            return Use(s, "Captcha", l =>
            {
                var r = l.FirstOrDefault(x => Get(x, "Phone") == phone && Get(x, "Code") == code && code != "");
                if (r == null) return Tuple.Create(false, false);
                l.Remove(r);
                return Tuple.Create(DateTime.Now - DateTime.Parse(Get(r, "Time")) < TimeSpan.FromMinutes(10), true);
            });
        }

        /// <summary>Message when the user name or the phone is already registered, else null.</summary>
        static string Taken(Store s, string name, string phone)
        {
            var all = Rows(s, "accounts");
            if (!string.IsNullOrEmpty(name) && all.Any(a => Get(a, "UserName") == name)) return "用户名已存在";
            if (!string.IsNullOrEmpty(phone) && all.Any(a => Get(a, "TelPhone") == phone)) return "手机号已注册";
            return null;
        }

        static void RegistUser(HttpListenerContext c, Store s)
        {
            var f = Form(c);
            string name = Arg(f, "username"), pwd = Arg(f, "password"), phone = Arg(f, "telphone");
            if (name == "" || pwd == "") { Envelope(c, false, null, "用户名和密码不能为空"); return; }
            string taken = Taken(s, name, phone);
            if (taken != null) { Envelope(c, false, null, taken); return; }
            if (!TakeCode(s, phone, Arg(f, "captcha"))) { Envelope(c, false, null, "验证码错误或已过期"); return; }
            string id = Use(s, "accounts", l =>
            {
                string newId = NextId(l).ToString();
                l.Add(new Dictionary<string, object>
                {
                    { "Id", newId }, { "UserName", name }, { "Password", pwd }, { "TelPhone", phone }, { "NickName", name },
                    { "CompanyId", "" }, { "CompanyType", "0" }, { "UserType", 0 }, { "IsEnableLogin", true }, { "Design_Model", 0 }
                });
                return Tuple.Create(newId, true);
            });
            Envelope(c, true, id, "注册成功");
        }

        static void TrialRegister(HttpListenerContext c, Store s)
        {
            var f = Form(c);
            string phone = Arg(f, "phone");
            if (Arg(f, "company") == "" || Arg(f, "name") == "") { Envelope(c, false, null, "请填写公司名称和姓名"); return; }
            if (!TakeCode(s, phone, Arg(f, "captcha"))) { Envelope(c, false, null, "验证码错误或已过期"); return; }
            Use(s, "TrialApply", l =>
            {
                l.Add(new Dictionary<string, object>
                {
                    { "Id", NextId(l).ToString() }, { "Company", Arg(f, "company") }, { "JobId", Arg(f, "jobid") }, { "RegionId", Arg(f, "reginid") },
                    { "Phone", phone }, { "Name", Arg(f, "name") }, { "CreateTime", DateTime.Now.ToString("s") }, { "Status", "待审核" }
                });
                return Tuple.Create(0, true);
            });
            Envelope(c, true, null, "申请成功");
        }

        /// <summary>Signs in the first enabled account matching; Data is the LoginData (as JSON text when asText).</summary>
        static void SignIn(HttpListenerContext c, Store s, Func<Dictionary<string, object>, bool> match, string fail, bool asText)
        {
            var data = Use(s, "accounts", l =>
            {
                var a = l.FirstOrDefault(match);
                if (a == null) return Tuple.Create((Dictionary<string, object>)null, false);
                Set(a, "Token", Guid.NewGuid().ToString("N"));
                var login = new Dictionary<string, object>();
                foreach (string field in LoginFields)
                    if (Has(a, field)) login[field] = a.First(kv => string.Equals(kv.Key, field, StringComparison.OrdinalIgnoreCase)).Value;
                return Tuple.Create(login, true);
            });
            if (data == null) { Envelope(c, false, null, fail); return; }
            Envelope(c, true, asText ? (object)ToJson(data) : data, "登录成功");
        }

        static bool Change(Store s, Func<Dictionary<string, object>, bool> match, Action<Dictionary<string, object>> change)
        {
            return Use(s, "accounts", l =>
            {
                var a = l.FirstOrDefault(match);
                if (a != null) change(a);
                return Tuple.Create(a != null, a != null);
            });
        }

        static string Token(HttpListenerContext c)
        {
            string h = c.Request.Headers["Authorization"] ?? "";
            return h.StartsWith("Bearer ") ? h.Substring(7).Trim() : "";
        }

        /// <summary>The signed-in account of the request's bearer token, or null.</summary>
        public static Dictionary<string, object> Caller(HttpListenerContext c, Store s)
        {
            string token = Token(c);
            return token == "" ? null : Rows(s, "accounts").FirstOrDefault(a => Get(a, "Token") == token);
        }
    }
}
