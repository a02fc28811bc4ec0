// Stand-in for the suite's cloud/WCF servers: one local HTTP server on 127.0.0.1.
// A service is one class implementing IService (one file per service under Services/);
// the server finds every such class by reflection and lets it register its routes.
namespace CloudServer
{
    public interface IService
    {
        void Register(Routes routes);
    }
}
