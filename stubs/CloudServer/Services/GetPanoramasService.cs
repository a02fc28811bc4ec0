// ASMX service AutoRegister/GetPanoramas.asmx (http://tempuri.org/) that BRIRIVIK RenderServices.GetPanoServer calls
// through the WSDL before a cabinet upload: GetPanorama registers the serial code as a panorama user of the client
// (PanoData users.json) once, with no render balance (the second argument grants nothing here); answers the user's UserID.
using System;
using System.Linq;

namespace CloudServer.Services
{
    public class GetPanoramasService : AsmxService
    {
        protected override string Path { get { return "/AutoRegister/GetPanoramas.asmx"; } }
        protected override string ServiceName { get { return "GetPanoramas"; } }
        protected override string Ns { get { return "http://tempuri.org/"; } }

        protected override void Operations()
        {
            Op("GetPanorama", "s:string", (a, st) => Register(st, Arg(a, "SerialCode"), Arg(a, "Company")),
                "SerialCode:string", "Money:string", "Company:string");
        }

        static string Register(Store store, string serial, string company)
        {
            return PanoData.Use<PanoData.User, string>(store, "users.json", l =>
            {
                var user = l.FirstOrDefault(u => u.SerialCode == serial);
                if (user != null) return Tuple.Create(user.UserID, false);
                int id = l.Select(u => { int n; int.TryParse(u.UserID, out n); return n; }).DefaultIfEmpty(0).Max() + 1;
                l.Add(new PanoData.User { SerialCode = serial, Company = company, UserID = id.ToString(), Usermoney = 0 });
                return Tuple.Create(id.ToString(), true);
            });
        }
    }
}
