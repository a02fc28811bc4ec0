namespace Pano3D.New_ServiceGetPano {
    using System.ServiceModel;
    using System.Diagnostics;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class GetPanoServerSoapClient : System.ServiceModel.ClientBase<Pano3D.New_ServiceGetPano.GetPanoServerSoap>, Pano3D.New_ServiceGetPano.GetPanoServerSoap {
        
        public GetPanoServerSoapClient()
        {
        }
        
        public GetPanoServerSoapClient(string endpointConfigurationName)
                : base(endpointConfigurationName)
        {
        }
        
        public GetPanoServerSoapClient(string endpointConfigurationName, string remoteAddress)
                : base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public GetPanoServerSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress)
                : base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public GetPanoServerSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress)
                : base(binding, remoteAddress)
        {
        }
        
        public string GetServicePanoramas(string UserName, string PanoList, string GroupId) {
            return base.Channel.GetServicePanoramas(UserName, PanoList, GroupId);
        }
        
        public string GetServicePano(string UserName, string PanoList, string GroupId) {
            return base.Channel.GetServicePano(UserName, PanoList, GroupId);
        }
        
        public string GetPanoList(string UserName, string GroupName) {
            return base.Channel.GetPanoList(UserName, GroupName);
        }
        
        public string GetPanoYun(string Softwares, int RenderType, string jobname, string Company, int pagecount, int pageindex) {
            return base.Channel.GetPanoYun(Softwares, RenderType, jobname, Company, pagecount, pageindex);
        }
        
        public void MakeThumbnail(string sourcePath, string newPath, int width) {
            base.Channel.MakeThumbnail(sourcePath, newPath, width);
        }
        
        public string GetPanoJobScalar(string Softwares, string Company) {
            return base.Channel.GetPanoJobScalar(Softwares, Company);
        }
        
        public string GetPanoSXXian(string id) {
            return base.Channel.GetPanoSXXian(id);
        }
        
        public string GetPanoFangAn(string username, string Company, string name, int pagecount, int pageindex) {
            return base.Channel.GetPanoFangAn(username, Company, name, pagecount, pageindex);
        }
        
        public string GetFanganIDList(string Panoramaid) {
            return base.Channel.GetFanganIDList(Panoramaid);
        }
        
        public string GetPanoIdList(string Panoramaid) {
            return base.Channel.GetPanoIdList(Panoramaid);
        }
        
        public string DeleteFangAn(string id) {
            return base.Channel.DeleteFangAn(id);
        }
        
        public int DeleteUpdIfDelete(string id) {
            return base.Channel.DeleteUpdIfDelete(id);
        }
        
        public int UpdJobName(string id, string JobName) {
            return base.Channel.UpdJobName(id, JobName);
        }
        
        public int UpdJobDel(string id) {
            return base.Channel.UpdJobDel(id);
        }
    }
}
