// Licence server of the design program (the addresses LogIn-Custom3d, LogIn-Zenroro3d, LogIn-GetFilterType,
// LogIn-CxmtRefresh, LogIn-SybetixRefresh of "ConfigWebUrl .XML"). The stand-in holds no licence: every serial
// and author code is refused with RetCode=1 (软件号或验证码错误), licence transfer likewise, and no product
// filter is granted. The page form is the one JallaNex RegistryHelper parses: "k=v!" pairs inside <body>.
using static CloudServer.Services.CloudTables;

namespace CloudServer.Services
{
    public class LicenceService : IService
    {
        const string Refused = "<html><head><title>login</title></head><body>RetCode=1!</body></html>";

        public void Register(Routes routes)
        {
            foreach (string path in new[] { "/Licence/Custom3d", "/Licence/Zenroro3d", "/Licence/CxmtRefresh", "/Licence/SybetixRefresh" })
            {
                routes.Get(path, (c, s) => Text(c, Refused, "text/html; charset=utf-8"));
                routes.Post(path, (c, s) => Text(c, Refused, "text/html; charset=utf-8"));
            }
            routes.Get("/Licence/GetFilterType", (c, s) => Text(c, "<html><body></body></html>", "text/html; charset=utf-8"));
        }
    }
}
