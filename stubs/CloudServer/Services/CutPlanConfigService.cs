// WCF operation ICynenor_Data.UpLoadFileForCutPlanConfig as tordatra calls it: the zipped cutting
// configuration (Config, data, Report) in the streamed message contract UpFileStream, Value = 厂商 (company).
// Stored as <data>/CutPlanConfig/<company>.zip, replacing the company's earlier upload.
namespace CloudServer.Services
{
    public class CutPlanConfigService : IService
    {
        public void Register(Routes routes)
        {
            routes.Soap(Cynenor_DataService.Actions + "UpLoadFileForCutPlanConfig",
                (req, resp, store) => Cynenor_DataService.UpLoadFile(req, resp, store, "CutPlanConfig"));
        }
    }
}
