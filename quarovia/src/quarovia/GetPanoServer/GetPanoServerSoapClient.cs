namespace quarovia.GetPanoServer {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class GetPanoServerSoapClient : System.ServiceModel.ClientBase<quarovia.GetPanoServer.GetPanoServerSoap>, quarovia.GetPanoServer.GetPanoServerSoap {
        
        public GetPanoServerSoapClient() {
        }
        
        public GetPanoServerSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public GetPanoServerSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public GetPanoServerSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public GetPanoServerSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        GetServicePanoramasResponse GetPanoServerSoap.GetServicePanoramas(GetServicePanoramasRequest request) {
            return base.Channel.GetServicePanoramas(request);
        }
        
        public string GetServicePanoramas(string UserName, string PanoList, string GroupId) {
            GetServicePanoramasRequest inValue = new GetServicePanoramasRequest();
            inValue.Body = new GetServicePanoramasRequestBody();
            inValue.Body.UserName = UserName;
            inValue.Body.PanoList = PanoList;
            inValue.Body.GroupId = GroupId;
            GetServicePanoramasResponse retVal = ((GetPanoServerSoap)(this)).GetServicePanoramas(inValue);
            return retVal.Body.GetServicePanoramasResult;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetServicePanoramasResponse> GetPanoServerSoap.GetServicePanoramasAsync(GetServicePanoramasRequest request) {
            return base.Channel.GetServicePanoramasAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetServicePanoramasResponse> GetServicePanoramasAsync(string UserName, string PanoList, string GroupId) {
            GetServicePanoramasRequest inValue = new GetServicePanoramasRequest();
            inValue.Body = new GetServicePanoramasRequestBody();
            inValue.Body.UserName = UserName;
            inValue.Body.PanoList = PanoList;
            inValue.Body.GroupId = GroupId;
            return ((GetPanoServerSoap)(this)).GetServicePanoramasAsync(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        GetPanoramastuotuoResponse GetPanoServerSoap.GetPanoramastuotuo(GetPanoramastuotuoRequest request) {
            return base.Channel.GetPanoramastuotuo(request);
        }
        
        public string GetPanoramastuotuo(string UserName, string PanoList, string GroupId) {
            GetPanoramastuotuoRequest inValue = new GetPanoramastuotuoRequest();
            inValue.Body = new GetPanoramastuotuoRequestBody();
            inValue.Body.UserName = UserName;
            inValue.Body.PanoList = PanoList;
            inValue.Body.GroupId = GroupId;
            GetPanoramastuotuoResponse retVal = ((GetPanoServerSoap)(this)).GetPanoramastuotuo(inValue);
            return retVal.Body.GetPanoramastuotuoResult;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetPanoramastuotuoResponse> GetPanoServerSoap.GetPanoramastuotuoAsync(GetPanoramastuotuoRequest request) {
            return base.Channel.GetPanoramastuotuoAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetPanoramastuotuoResponse> GetPanoramastuotuoAsync(string UserName, string PanoList, string GroupId) {
            GetPanoramastuotuoRequest inValue = new GetPanoramastuotuoRequest();
            inValue.Body = new GetPanoramastuotuoRequestBody();
            inValue.Body.UserName = UserName;
            inValue.Body.PanoList = PanoList;
            inValue.Body.GroupId = GroupId;
            return ((GetPanoServerSoap)(this)).GetPanoramastuotuoAsync(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        GetServicePanoResponse GetPanoServerSoap.GetServicePano(GetServicePanoRequest request) {
            return base.Channel.GetServicePano(request);
        }
        
        public string GetServicePano(string UserName, string PanoList, string GroupId) {
            GetServicePanoRequest inValue = new GetServicePanoRequest();
            inValue.Body = new GetServicePanoRequestBody();
            inValue.Body.UserName = UserName;
            inValue.Body.PanoList = PanoList;
            inValue.Body.GroupId = GroupId;
            GetServicePanoResponse retVal = ((GetPanoServerSoap)(this)).GetServicePano(inValue);
            return retVal.Body.GetServicePanoResult;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetServicePanoResponse> GetPanoServerSoap.GetServicePanoAsync(GetServicePanoRequest request) {
            return base.Channel.GetServicePanoAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetServicePanoResponse> GetServicePanoAsync(string UserName, string PanoList, string GroupId) {
            GetServicePanoRequest inValue = new GetServicePanoRequest();
            inValue.Body = new GetServicePanoRequestBody();
            inValue.Body.UserName = UserName;
            inValue.Body.PanoList = PanoList;
            inValue.Body.GroupId = GroupId;
            return ((GetPanoServerSoap)(this)).GetServicePanoAsync(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        GetPanoListResponse GetPanoServerSoap.GetPanoList(GetPanoListRequest request) {
            return base.Channel.GetPanoList(request);
        }
        
        public string GetPanoList(string UserName, string GroupName) {
            GetPanoListRequest inValue = new GetPanoListRequest();
            inValue.Body = new GetPanoListRequestBody();
            inValue.Body.UserName = UserName;
            inValue.Body.GroupName = GroupName;
            GetPanoListResponse retVal = ((GetPanoServerSoap)(this)).GetPanoList(inValue);
            return retVal.Body.GetPanoListResult;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetPanoListResponse> GetPanoServerSoap.GetPanoListAsync(GetPanoListRequest request) {
            return base.Channel.GetPanoListAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetPanoListResponse> GetPanoListAsync(string UserName, string GroupName) {
            GetPanoListRequest inValue = new GetPanoListRequest();
            inValue.Body = new GetPanoListRequestBody();
            inValue.Body.UserName = UserName;
            inValue.Body.GroupName = GroupName;
            return ((GetPanoServerSoap)(this)).GetPanoListAsync(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        GetPanoYunResponse GetPanoServerSoap.GetPanoYun(GetPanoYunRequest request) {
            return base.Channel.GetPanoYun(request);
        }
        
        public string GetPanoYun(string Softwares, int RenderType, string jobname, string Company, int pagecount, int pageindex) {
            GetPanoYunRequest inValue = new GetPanoYunRequest();
            inValue.Body = new GetPanoYunRequestBody();
            inValue.Body.Softwares = Softwares;
            inValue.Body.RenderType = RenderType;
            inValue.Body.jobname = jobname;
            inValue.Body.Company = Company;
            inValue.Body.pagecount = pagecount;
            inValue.Body.pageindex = pageindex;
            GetPanoYunResponse retVal = ((GetPanoServerSoap)(this)).GetPanoYun(inValue);
            return retVal.Body.GetPanoYunResult;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetPanoYunResponse> GetPanoServerSoap.GetPanoYunAsync(GetPanoYunRequest request) {
            return base.Channel.GetPanoYunAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetPanoYunResponse> GetPanoYunAsync(string Softwares, int RenderType, string jobname, string Company, int pagecount, int pageindex) {
            GetPanoYunRequest inValue = new GetPanoYunRequest();
            inValue.Body = new GetPanoYunRequestBody();
            inValue.Body.Softwares = Softwares;
            inValue.Body.RenderType = RenderType;
            inValue.Body.jobname = jobname;
            inValue.Body.Company = Company;
            inValue.Body.pagecount = pagecount;
            inValue.Body.pageindex = pageindex;
            return ((GetPanoServerSoap)(this)).GetPanoYunAsync(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        MakeThumbnailResponse GetPanoServerSoap.MakeThumbnail(MakeThumbnailRequest request) {
            return base.Channel.MakeThumbnail(request);
        }
        
        public void MakeThumbnail(string sourcePath, string newPath, int width) {
            MakeThumbnailRequest inValue = new MakeThumbnailRequest();
            inValue.Body = new MakeThumbnailRequestBody();
            inValue.Body.sourcePath = sourcePath;
            inValue.Body.newPath = newPath;
            inValue.Body.width = width;
            MakeThumbnailResponse retVal = ((GetPanoServerSoap)(this)).MakeThumbnail(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<MakeThumbnailResponse> GetPanoServerSoap.MakeThumbnailAsync(MakeThumbnailRequest request) {
            return base.Channel.MakeThumbnailAsync(request);
        }
        
        public System.Threading.Tasks.Task<MakeThumbnailResponse> MakeThumbnailAsync(string sourcePath, string newPath, int width) {
            MakeThumbnailRequest inValue = new MakeThumbnailRequest();
            inValue.Body = new MakeThumbnailRequestBody();
            inValue.Body.sourcePath = sourcePath;
            inValue.Body.newPath = newPath;
            inValue.Body.width = width;
            return ((GetPanoServerSoap)(this)).MakeThumbnailAsync(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        GetPanoJobScalarResponse GetPanoServerSoap.GetPanoJobScalar(GetPanoJobScalarRequest request) {
            return base.Channel.GetPanoJobScalar(request);
        }
        
        public string GetPanoJobScalar(string Softwares, string Company) {
            GetPanoJobScalarRequest inValue = new GetPanoJobScalarRequest();
            inValue.Body = new GetPanoJobScalarRequestBody();
            inValue.Body.Softwares = Softwares;
            inValue.Body.Company = Company;
            GetPanoJobScalarResponse retVal = ((GetPanoServerSoap)(this)).GetPanoJobScalar(inValue);
            return retVal.Body.GetPanoJobScalarResult;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetPanoJobScalarResponse> GetPanoServerSoap.GetPanoJobScalarAsync(GetPanoJobScalarRequest request) {
            return base.Channel.GetPanoJobScalarAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetPanoJobScalarResponse> GetPanoJobScalarAsync(string Softwares, string Company) {
            GetPanoJobScalarRequest inValue = new GetPanoJobScalarRequest();
            inValue.Body = new GetPanoJobScalarRequestBody();
            inValue.Body.Softwares = Softwares;
            inValue.Body.Company = Company;
            return ((GetPanoServerSoap)(this)).GetPanoJobScalarAsync(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        GetPanoSXXianResponse GetPanoServerSoap.GetPanoSXXian(GetPanoSXXianRequest request) {
            return base.Channel.GetPanoSXXian(request);
        }
        
        public string GetPanoSXXian(string id) {
            GetPanoSXXianRequest inValue = new GetPanoSXXianRequest();
            inValue.Body = new GetPanoSXXianRequestBody();
            inValue.Body.id = id;
            GetPanoSXXianResponse retVal = ((GetPanoServerSoap)(this)).GetPanoSXXian(inValue);
            return retVal.Body.GetPanoSXXianResult;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetPanoSXXianResponse> GetPanoServerSoap.GetPanoSXXianAsync(GetPanoSXXianRequest request) {
            return base.Channel.GetPanoSXXianAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetPanoSXXianResponse> GetPanoSXXianAsync(string id) {
            GetPanoSXXianRequest inValue = new GetPanoSXXianRequest();
            inValue.Body = new GetPanoSXXianRequestBody();
            inValue.Body.id = id;
            return ((GetPanoServerSoap)(this)).GetPanoSXXianAsync(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        GetPanoFangAnResponse GetPanoServerSoap.GetPanoFangAn(GetPanoFangAnRequest request) {
            return base.Channel.GetPanoFangAn(request);
        }
        
        public string GetPanoFangAn(string username, string Company, string name, int pagecount, int pageindex) {
            GetPanoFangAnRequest inValue = new GetPanoFangAnRequest();
            inValue.Body = new GetPanoFangAnRequestBody();
            inValue.Body.username = username;
            inValue.Body.Company = Company;
            inValue.Body.name = name;
            inValue.Body.pagecount = pagecount;
            inValue.Body.pageindex = pageindex;
            GetPanoFangAnResponse retVal = ((GetPanoServerSoap)(this)).GetPanoFangAn(inValue);
            return retVal.Body.GetPanoFangAnResult;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetPanoFangAnResponse> GetPanoServerSoap.GetPanoFangAnAsync(GetPanoFangAnRequest request) {
            return base.Channel.GetPanoFangAnAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetPanoFangAnResponse> GetPanoFangAnAsync(string username, string Company, string name, int pagecount, int pageindex) {
            GetPanoFangAnRequest inValue = new GetPanoFangAnRequest();
            inValue.Body = new GetPanoFangAnRequestBody();
            inValue.Body.username = username;
            inValue.Body.Company = Company;
            inValue.Body.name = name;
            inValue.Body.pagecount = pagecount;
            inValue.Body.pageindex = pageindex;
            return ((GetPanoServerSoap)(this)).GetPanoFangAnAsync(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        GetFanganIDListResponse GetPanoServerSoap.GetFanganIDList(GetFanganIDListRequest request) {
            return base.Channel.GetFanganIDList(request);
        }
        
        public string GetFanganIDList(string Panoramaid) {
            GetFanganIDListRequest inValue = new GetFanganIDListRequest();
            inValue.Body = new GetFanganIDListRequestBody();
            inValue.Body.Panoramaid = Panoramaid;
            GetFanganIDListResponse retVal = ((GetPanoServerSoap)(this)).GetFanganIDList(inValue);
            return retVal.Body.GetFanganIDListResult;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetFanganIDListResponse> GetPanoServerSoap.GetFanganIDListAsync(GetFanganIDListRequest request) {
            return base.Channel.GetFanganIDListAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetFanganIDListResponse> GetFanganIDListAsync(string Panoramaid) {
            GetFanganIDListRequest inValue = new GetFanganIDListRequest();
            inValue.Body = new GetFanganIDListRequestBody();
            inValue.Body.Panoramaid = Panoramaid;
            return ((GetPanoServerSoap)(this)).GetFanganIDListAsync(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        GetPanoIdListResponse GetPanoServerSoap.GetPanoIdList(GetPanoIdListRequest request) {
            return base.Channel.GetPanoIdList(request);
        }
        
        public string GetPanoIdList(string Panoramaid) {
            GetPanoIdListRequest inValue = new GetPanoIdListRequest();
            inValue.Body = new GetPanoIdListRequestBody();
            inValue.Body.Panoramaid = Panoramaid;
            GetPanoIdListResponse retVal = ((GetPanoServerSoap)(this)).GetPanoIdList(inValue);
            return retVal.Body.GetPanoIdListResult;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetPanoIdListResponse> GetPanoServerSoap.GetPanoIdListAsync(GetPanoIdListRequest request) {
            return base.Channel.GetPanoIdListAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetPanoIdListResponse> GetPanoIdListAsync(string Panoramaid) {
            GetPanoIdListRequest inValue = new GetPanoIdListRequest();
            inValue.Body = new GetPanoIdListRequestBody();
            inValue.Body.Panoramaid = Panoramaid;
            return ((GetPanoServerSoap)(this)).GetPanoIdListAsync(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteFangAnResponse GetPanoServerSoap.DeleteFangAn(DeleteFangAnRequest request) {
            return base.Channel.DeleteFangAn(request);
        }
        
        public string DeleteFangAn(string id) {
            DeleteFangAnRequest inValue = new DeleteFangAnRequest();
            inValue.Body = new DeleteFangAnRequestBody();
            inValue.Body.id = id;
            DeleteFangAnResponse retVal = ((GetPanoServerSoap)(this)).DeleteFangAn(inValue);
            return retVal.Body.DeleteFangAnResult;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DeleteFangAnResponse> GetPanoServerSoap.DeleteFangAnAsync(DeleteFangAnRequest request) {
            return base.Channel.DeleteFangAnAsync(request);
        }
        
        public System.Threading.Tasks.Task<DeleteFangAnResponse> DeleteFangAnAsync(string id) {
            DeleteFangAnRequest inValue = new DeleteFangAnRequest();
            inValue.Body = new DeleteFangAnRequestBody();
            inValue.Body.id = id;
            return ((GetPanoServerSoap)(this)).DeleteFangAnAsync(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteUpdIfDeleteResponse GetPanoServerSoap.DeleteUpdIfDelete(DeleteUpdIfDeleteRequest request) {
            return base.Channel.DeleteUpdIfDelete(request);
        }
        
        public int DeleteUpdIfDelete(string id) {
            DeleteUpdIfDeleteRequest inValue = new DeleteUpdIfDeleteRequest();
            inValue.Body = new DeleteUpdIfDeleteRequestBody();
            inValue.Body.id = id;
            DeleteUpdIfDeleteResponse retVal = ((GetPanoServerSoap)(this)).DeleteUpdIfDelete(inValue);
            return retVal.Body.DeleteUpdIfDeleteResult;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DeleteUpdIfDeleteResponse> GetPanoServerSoap.DeleteUpdIfDeleteAsync(DeleteUpdIfDeleteRequest request) {
            return base.Channel.DeleteUpdIfDeleteAsync(request);
        }
        
        public System.Threading.Tasks.Task<DeleteUpdIfDeleteResponse> DeleteUpdIfDeleteAsync(string id) {
            DeleteUpdIfDeleteRequest inValue = new DeleteUpdIfDeleteRequest();
            inValue.Body = new DeleteUpdIfDeleteRequestBody();
            inValue.Body.id = id;
            return ((GetPanoServerSoap)(this)).DeleteUpdIfDeleteAsync(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdJobNameResponse GetPanoServerSoap.UpdJobName(UpdJobNameRequest request) {
            return base.Channel.UpdJobName(request);
        }
        
        public int UpdJobName(string id, string JobName) {
            UpdJobNameRequest inValue = new UpdJobNameRequest();
            inValue.Body = new UpdJobNameRequestBody();
            inValue.Body.id = id;
            inValue.Body.JobName = JobName;
            UpdJobNameResponse retVal = ((GetPanoServerSoap)(this)).UpdJobName(inValue);
            return retVal.Body.UpdJobNameResult;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<UpdJobNameResponse> GetPanoServerSoap.UpdJobNameAsync(UpdJobNameRequest request) {
            return base.Channel.UpdJobNameAsync(request);
        }
        
        public System.Threading.Tasks.Task<UpdJobNameResponse> UpdJobNameAsync(string id, string JobName) {
            UpdJobNameRequest inValue = new UpdJobNameRequest();
            inValue.Body = new UpdJobNameRequestBody();
            inValue.Body.id = id;
            inValue.Body.JobName = JobName;
            return ((GetPanoServerSoap)(this)).UpdJobNameAsync(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdJobDelResponse GetPanoServerSoap.UpdJobDel(UpdJobDelRequest request) {
            return base.Channel.UpdJobDel(request);
        }
        
        public int UpdJobDel(string id) {
            UpdJobDelRequest inValue = new UpdJobDelRequest();
            inValue.Body = new UpdJobDelRequestBody();
            inValue.Body.id = id;
            UpdJobDelResponse retVal = ((GetPanoServerSoap)(this)).UpdJobDel(inValue);
            return retVal.Body.UpdJobDelResult;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<UpdJobDelResponse> GetPanoServerSoap.UpdJobDelAsync(UpdJobDelRequest request) {
            return base.Channel.UpdJobDelAsync(request);
        }
        
        public System.Threading.Tasks.Task<UpdJobDelResponse> UpdJobDelAsync(string id) {
            UpdJobDelRequest inValue = new UpdJobDelRequest();
            inValue.Body = new UpdJobDelRequestBody();
            inValue.Body.id = id;
            return ((GetPanoServerSoap)(this)).UpdJobDelAsync(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCybeniaUserResponse GetPanoServerSoap.GetCybeniaUser(GetCybeniaUserRequest request) {
            return base.Channel.GetCybeniaUser(request);
        }
        
        public string GetCybeniaUser(string Softwares, string Company) {
            GetCybeniaUserRequest inValue = new GetCybeniaUserRequest();
            inValue.Body = new GetCybeniaUserRequestBody();
            inValue.Body.Softwares = Softwares;
            inValue.Body.Company = Company;
            GetCybeniaUserResponse retVal = ((GetPanoServerSoap)(this)).GetCybeniaUser(inValue);
            return retVal.Body.GetCybeniaUserResult;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetCybeniaUserResponse> GetPanoServerSoap.GetCybeniaUserAsync(GetCybeniaUserRequest request) {
            return base.Channel.GetCybeniaUserAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetCybeniaUserResponse> GetCybeniaUserAsync(string Softwares, string Company) {
            GetCybeniaUserRequest inValue = new GetCybeniaUserRequest();
            inValue.Body = new GetCybeniaUserRequestBody();
            inValue.Body.Softwares = Softwares;
            inValue.Body.Company = Company;
            return ((GetPanoServerSoap)(this)).GetCybeniaUserAsync(inValue);
        }
    }
}
