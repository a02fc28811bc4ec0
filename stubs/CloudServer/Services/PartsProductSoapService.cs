// The PartsProduct.asmx operations that only BRIRIVIK's WCF clients call (CUpload, UploadMat, UpPlanImg); they are
// written in PartsProductService beside the runtime-proxy operation New_CUpload_CXB.
namespace CloudServer.Services
{
    public class PartsProductSoapService : IService
    {
        public void Register(Routes routes)
        {
            PartsProductService.RegisterSoap(routes);
        }
    }
}
