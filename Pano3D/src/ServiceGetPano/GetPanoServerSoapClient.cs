namespace Pano3D.ServiceGetPano {
    using System.ServiceModel;
    using System.Diagnostics;
    using System.ComponentModel;    
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class GetPanoServerSoapClient : System.ServiceModel.ClientBase<Pano3D.ServiceGetPano.GetPanoServerSoap>, Pano3D.ServiceGetPano.GetPanoServerSoap {
        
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
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Pano3D.ServiceGetPano.GetServicePanoramasResponse Pano3D.ServiceGetPano.GetPanoServerSoap.GetServicePanoramas(Pano3D.ServiceGetPano.GetServicePanoramasRequest request) {
            return base.Channel.GetServicePanoramas(request);
        }
        
        public string GetServicePanoramas(string UserName, string PanoList, string GroupId) {
            Pano3D.ServiceGetPano.GetServicePanoramasRequest inValue = new Pano3D.ServiceGetPano.GetServicePanoramasRequest();
            inValue.Body = new Pano3D.ServiceGetPano.GetServicePanoramasRequestBody();
            inValue.Body.UserName = UserName;
            inValue.Body.PanoList = PanoList;
            inValue.Body.GroupId = GroupId;
            Pano3D.ServiceGetPano.GetServicePanoramasResponse retVal = ((Pano3D.ServiceGetPano.GetPanoServerSoap)(this)).GetServicePanoramas(inValue);
            return retVal.Body.GetServicePanoramasResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Pano3D.ServiceGetPano.GetPanoramasittResponse Pano3D.ServiceGetPano.GetPanoServerSoap.GetPanoramasitt(Pano3D.ServiceGetPano.GetPanoramasittRequest request) {
            return base.Channel.GetPanoramasitt(request);
        }
        
        public string GetPanoramasitt(string UserName, string Tb, string GroupId) {
            Pano3D.ServiceGetPano.GetPanoramasittRequest inValue = new Pano3D.ServiceGetPano.GetPanoramasittRequest();
            inValue.Body = new Pano3D.ServiceGetPano.GetPanoramasittRequestBody();
            inValue.Body.UserName = UserName;
            inValue.Body.Tb = Tb;
            inValue.Body.GroupId = GroupId;
            Pano3D.ServiceGetPano.GetPanoramasittResponse retVal = ((Pano3D.ServiceGetPano.GetPanoServerSoap)(this)).GetPanoramasitt(inValue);
            return retVal.Body.GetPanoramasittResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Pano3D.ServiceGetPano.GetPanoramastuotuoResponse Pano3D.ServiceGetPano.GetPanoServerSoap.GetPanoramastuotuo(Pano3D.ServiceGetPano.GetPanoramastuotuoRequest request) {
            return base.Channel.GetPanoramastuotuo(request);
        }
        
        public string GetPanoramastuotuo(string UserName, string PanoList, string GroupId) {
            Pano3D.ServiceGetPano.GetPanoramastuotuoRequest inValue = new Pano3D.ServiceGetPano.GetPanoramastuotuoRequest();
            inValue.Body = new Pano3D.ServiceGetPano.GetPanoramastuotuoRequestBody();
            inValue.Body.UserName = UserName;
            inValue.Body.PanoList = PanoList;
            inValue.Body.GroupId = GroupId;
            Pano3D.ServiceGetPano.GetPanoramastuotuoResponse retVal = ((Pano3D.ServiceGetPano.GetPanoServerSoap)(this)).GetPanoramastuotuo(inValue);
            return retVal.Body.GetPanoramastuotuoResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Pano3D.ServiceGetPano.GetServicePanoResponse Pano3D.ServiceGetPano.GetPanoServerSoap.GetServicePano(Pano3D.ServiceGetPano.GetServicePanoRequest request) {
            return base.Channel.GetServicePano(request);
        }
        
        public string GetServicePano(string UserName, string PanoList, string GroupId) {
            Pano3D.ServiceGetPano.GetServicePanoRequest inValue = new Pano3D.ServiceGetPano.GetServicePanoRequest();
            inValue.Body = new Pano3D.ServiceGetPano.GetServicePanoRequestBody();
            inValue.Body.UserName = UserName;
            inValue.Body.PanoList = PanoList;
            inValue.Body.GroupId = GroupId;
            Pano3D.ServiceGetPano.GetServicePanoResponse retVal = ((Pano3D.ServiceGetPano.GetPanoServerSoap)(this)).GetServicePano(inValue);
            return retVal.Body.GetServicePanoResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Pano3D.ServiceGetPano.GetPanoListResponse Pano3D.ServiceGetPano.GetPanoServerSoap.GetPanoList(Pano3D.ServiceGetPano.GetPanoListRequest request) {
            return base.Channel.GetPanoList(request);
        }
        
        public string GetPanoList(string UserName, string GroupName) {
            Pano3D.ServiceGetPano.GetPanoListRequest inValue = new Pano3D.ServiceGetPano.GetPanoListRequest();
            inValue.Body = new Pano3D.ServiceGetPano.GetPanoListRequestBody();
            inValue.Body.UserName = UserName;
            inValue.Body.GroupName = GroupName;
            Pano3D.ServiceGetPano.GetPanoListResponse retVal = ((Pano3D.ServiceGetPano.GetPanoServerSoap)(this)).GetPanoList(inValue);
            return retVal.Body.GetPanoListResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Pano3D.ServiceGetPano.GetPanoYunResponse Pano3D.ServiceGetPano.GetPanoServerSoap.GetPanoYun(Pano3D.ServiceGetPano.GetPanoYunRequest request) {
            return base.Channel.GetPanoYun(request);
        }
        
        public string GetPanoYun(string Softwares, int RenderType, string jobname, string Company, int pagecount, int pageindex) {
            Pano3D.ServiceGetPano.GetPanoYunRequest inValue = new Pano3D.ServiceGetPano.GetPanoYunRequest();
            inValue.Body = new Pano3D.ServiceGetPano.GetPanoYunRequestBody();
            inValue.Body.Softwares = Softwares;
            inValue.Body.RenderType = RenderType;
            inValue.Body.jobname = jobname;
            inValue.Body.Company = Company;
            inValue.Body.pagecount = pagecount;
            inValue.Body.pageindex = pageindex;
            Pano3D.ServiceGetPano.GetPanoYunResponse retVal = ((Pano3D.ServiceGetPano.GetPanoServerSoap)(this)).GetPanoYun(inValue);
            return retVal.Body.GetPanoYunResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Pano3D.ServiceGetPano.MakeThumbnailResponse Pano3D.ServiceGetPano.GetPanoServerSoap.MakeThumbnail(Pano3D.ServiceGetPano.MakeThumbnailRequest request) {
            return base.Channel.MakeThumbnail(request);
        }
        
        public void MakeThumbnail(string sourcePath, string newPath, int width) {
            Pano3D.ServiceGetPano.MakeThumbnailRequest inValue = new Pano3D.ServiceGetPano.MakeThumbnailRequest();
            inValue.Body = new Pano3D.ServiceGetPano.MakeThumbnailRequestBody();
            inValue.Body.sourcePath = sourcePath;
            inValue.Body.newPath = newPath;
            inValue.Body.width = width;
            Pano3D.ServiceGetPano.MakeThumbnailResponse retVal = ((Pano3D.ServiceGetPano.GetPanoServerSoap)(this)).MakeThumbnail(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Pano3D.ServiceGetPano.GetPanoJobScalarResponse Pano3D.ServiceGetPano.GetPanoServerSoap.GetPanoJobScalar(Pano3D.ServiceGetPano.GetPanoJobScalarRequest request) {
            return base.Channel.GetPanoJobScalar(request);
        }
        
        public string GetPanoJobScalar(string Softwares, string Company) {
            Pano3D.ServiceGetPano.GetPanoJobScalarRequest inValue = new Pano3D.ServiceGetPano.GetPanoJobScalarRequest();
            inValue.Body = new Pano3D.ServiceGetPano.GetPanoJobScalarRequestBody();
            inValue.Body.Softwares = Softwares;
            inValue.Body.Company = Company;
            Pano3D.ServiceGetPano.GetPanoJobScalarResponse retVal = ((Pano3D.ServiceGetPano.GetPanoServerSoap)(this)).GetPanoJobScalar(inValue);
            return retVal.Body.GetPanoJobScalarResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Pano3D.ServiceGetPano.GetPanoSXXianResponse Pano3D.ServiceGetPano.GetPanoServerSoap.GetPanoSXXian(Pano3D.ServiceGetPano.GetPanoSXXianRequest request) {
            return base.Channel.GetPanoSXXian(request);
        }
        
        public string GetPanoSXXian(string id) {
            Pano3D.ServiceGetPano.GetPanoSXXianRequest inValue = new Pano3D.ServiceGetPano.GetPanoSXXianRequest();
            inValue.Body = new Pano3D.ServiceGetPano.GetPanoSXXianRequestBody();
            inValue.Body.id = id;
            Pano3D.ServiceGetPano.GetPanoSXXianResponse retVal = ((Pano3D.ServiceGetPano.GetPanoServerSoap)(this)).GetPanoSXXian(inValue);
            return retVal.Body.GetPanoSXXianResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Pano3D.ServiceGetPano.GetPanoFangAnResponse Pano3D.ServiceGetPano.GetPanoServerSoap.GetPanoFangAn(Pano3D.ServiceGetPano.GetPanoFangAnRequest request) {
            return base.Channel.GetPanoFangAn(request);
        }
        
        public string GetPanoFangAn(string username, string Company, string name, int pagecount, int pageindex) {
            Pano3D.ServiceGetPano.GetPanoFangAnRequest inValue = new Pano3D.ServiceGetPano.GetPanoFangAnRequest();
            inValue.Body = new Pano3D.ServiceGetPano.GetPanoFangAnRequestBody();
            inValue.Body.username = username;
            inValue.Body.Company = Company;
            inValue.Body.name = name;
            inValue.Body.pagecount = pagecount;
            inValue.Body.pageindex = pageindex;
            Pano3D.ServiceGetPano.GetPanoFangAnResponse retVal = ((Pano3D.ServiceGetPano.GetPanoServerSoap)(this)).GetPanoFangAn(inValue);
            return retVal.Body.GetPanoFangAnResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Pano3D.ServiceGetPano.GetFanganIDListResponse Pano3D.ServiceGetPano.GetPanoServerSoap.GetFanganIDList(Pano3D.ServiceGetPano.GetFanganIDListRequest request) {
            return base.Channel.GetFanganIDList(request);
        }
        
        public string GetFanganIDList(string Panoramaid) {
            Pano3D.ServiceGetPano.GetFanganIDListRequest inValue = new Pano3D.ServiceGetPano.GetFanganIDListRequest();
            inValue.Body = new Pano3D.ServiceGetPano.GetFanganIDListRequestBody();
            inValue.Body.Panoramaid = Panoramaid;
            Pano3D.ServiceGetPano.GetFanganIDListResponse retVal = ((Pano3D.ServiceGetPano.GetPanoServerSoap)(this)).GetFanganIDList(inValue);
            return retVal.Body.GetFanganIDListResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Pano3D.ServiceGetPano.GetPanoIdListResponse Pano3D.ServiceGetPano.GetPanoServerSoap.GetPanoIdList(Pano3D.ServiceGetPano.GetPanoIdListRequest request) {
            return base.Channel.GetPanoIdList(request);
        }
        
        public string GetPanoIdList(string Panoramaid) {
            Pano3D.ServiceGetPano.GetPanoIdListRequest inValue = new Pano3D.ServiceGetPano.GetPanoIdListRequest();
            inValue.Body = new Pano3D.ServiceGetPano.GetPanoIdListRequestBody();
            inValue.Body.Panoramaid = Panoramaid;
            Pano3D.ServiceGetPano.GetPanoIdListResponse retVal = ((Pano3D.ServiceGetPano.GetPanoServerSoap)(this)).GetPanoIdList(inValue);
            return retVal.Body.GetPanoIdListResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Pano3D.ServiceGetPano.DeleteFangAnResponse Pano3D.ServiceGetPano.GetPanoServerSoap.DeleteFangAn(Pano3D.ServiceGetPano.DeleteFangAnRequest request) {
            return base.Channel.DeleteFangAn(request);
        }
        
        public string DeleteFangAn(string id) {
            Pano3D.ServiceGetPano.DeleteFangAnRequest inValue = new Pano3D.ServiceGetPano.DeleteFangAnRequest();
            inValue.Body = new Pano3D.ServiceGetPano.DeleteFangAnRequestBody();
            inValue.Body.id = id;
            Pano3D.ServiceGetPano.DeleteFangAnResponse retVal = ((Pano3D.ServiceGetPano.GetPanoServerSoap)(this)).DeleteFangAn(inValue);
            return retVal.Body.DeleteFangAnResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Pano3D.ServiceGetPano.DeleteUpdIfDeleteResponse Pano3D.ServiceGetPano.GetPanoServerSoap.DeleteUpdIfDelete(Pano3D.ServiceGetPano.DeleteUpdIfDeleteRequest request) {
            return base.Channel.DeleteUpdIfDelete(request);
        }
        
        public int DeleteUpdIfDelete(string id) {
            Pano3D.ServiceGetPano.DeleteUpdIfDeleteRequest inValue = new Pano3D.ServiceGetPano.DeleteUpdIfDeleteRequest();
            inValue.Body = new Pano3D.ServiceGetPano.DeleteUpdIfDeleteRequestBody();
            inValue.Body.id = id;
            Pano3D.ServiceGetPano.DeleteUpdIfDeleteResponse retVal = ((Pano3D.ServiceGetPano.GetPanoServerSoap)(this)).DeleteUpdIfDelete(inValue);
            return retVal.Body.DeleteUpdIfDeleteResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Pano3D.ServiceGetPano.UpdJobNameResponse Pano3D.ServiceGetPano.GetPanoServerSoap.UpdJobName(Pano3D.ServiceGetPano.UpdJobNameRequest request) {
            return base.Channel.UpdJobName(request);
        }
        
        public int UpdJobName(string id, string JobName) {
            Pano3D.ServiceGetPano.UpdJobNameRequest inValue = new Pano3D.ServiceGetPano.UpdJobNameRequest();
            inValue.Body = new Pano3D.ServiceGetPano.UpdJobNameRequestBody();
            inValue.Body.id = id;
            inValue.Body.JobName = JobName;
            Pano3D.ServiceGetPano.UpdJobNameResponse retVal = ((Pano3D.ServiceGetPano.GetPanoServerSoap)(this)).UpdJobName(inValue);
            return retVal.Body.UpdJobNameResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Pano3D.ServiceGetPano.UpdJobDelResponse Pano3D.ServiceGetPano.GetPanoServerSoap.UpdJobDel(Pano3D.ServiceGetPano.UpdJobDelRequest request) {
            return base.Channel.UpdJobDel(request);
        }
        
        public int UpdJobDel(string id) {
            Pano3D.ServiceGetPano.UpdJobDelRequest inValue = new Pano3D.ServiceGetPano.UpdJobDelRequest();
            inValue.Body = new Pano3D.ServiceGetPano.UpdJobDelRequestBody();
            inValue.Body.id = id;
            Pano3D.ServiceGetPano.UpdJobDelResponse retVal = ((Pano3D.ServiceGetPano.GetPanoServerSoap)(this)).UpdJobDel(inValue);
            return retVal.Body.UpdJobDelResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Pano3D.ServiceGetPano.GetCybeniaUserResponse Pano3D.ServiceGetPano.GetPanoServerSoap.GetCybeniaUser(Pano3D.ServiceGetPano.GetCybeniaUserRequest request) {
            return base.Channel.GetCybeniaUser(request);
        }
        
        public string GetCybeniaUser(string Softwares, string Company) {
            Pano3D.ServiceGetPano.GetCybeniaUserRequest inValue = new Pano3D.ServiceGetPano.GetCybeniaUserRequest();
            inValue.Body = new Pano3D.ServiceGetPano.GetCybeniaUserRequestBody();
            inValue.Body.Softwares = Softwares;
            inValue.Body.Company = Company;
            Pano3D.ServiceGetPano.GetCybeniaUserResponse retVal = ((Pano3D.ServiceGetPano.GetPanoServerSoap)(this)).GetCybeniaUser(inValue);
            return retVal.Body.GetCybeniaUserResult;
        }
    }
}
