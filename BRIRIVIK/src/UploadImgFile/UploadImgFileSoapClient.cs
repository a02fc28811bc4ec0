namespace BririVik.UploadImgFile {
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class UploadImgFileSoapClient : System.ServiceModel.ClientBase<UploadImgFileSoap>, UploadImgFileSoap {
        
        public UploadImgFileSoapClient() {
        }
        
        public UploadImgFileSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public UploadImgFileSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public UploadImgFileSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public UploadImgFileSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpLoadImgFileResponse UploadImgFileSoap.UpLoadImgFile(UpLoadImgFileRequest request) {
            return base.Channel.UpLoadImgFile(request);
        }
        
        public string UpLoadImgFile(string JobID, byte[] imageFile, int wight, int hight) {
            UpLoadImgFileRequest inValue = new UpLoadImgFileRequest();
            inValue.Body = new UpLoadImgFileRequestBody();
            inValue.Body.JobID = JobID;
            inValue.Body.imageFile = imageFile;
            inValue.Body.wight = wight;
            inValue.Body.hight = hight;
            UpLoadImgFileResponse retVal = ((UploadImgFileSoap)(this)).UpLoadImgFile(inValue);
            return retVal.Body.UpLoadImgFileResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<UpLoadImgFileResponse> UploadImgFileSoap.UpLoadImgFileAsync(UpLoadImgFileRequest request) {
            return base.Channel.UpLoadImgFileAsync(request);
        }
        
        public System.Threading.Tasks.Task<UpLoadImgFileResponse> UpLoadImgFileAsync(string JobID, byte[] imageFile, int wight, int hight) {
            UpLoadImgFileRequest inValue = new UpLoadImgFileRequest();
            inValue.Body = new UpLoadImgFileRequestBody();
            inValue.Body.JobID = JobID;
            inValue.Body.imageFile = imageFile;
            inValue.Body.wight = wight;
            inValue.Body.hight = hight;
            return ((UploadImgFileSoap)(this)).UpLoadImgFileAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetUserIdListResponse UploadImgFileSoap.GetUserIdList(GetUserIdListRequest request) {
            return base.Channel.GetUserIdList(request);
        }
        
        public string GetUserIdList(string listUsers, int type, int RenderGrade, int wight, int hight) {
            GetUserIdListRequest inValue = new GetUserIdListRequest();
            inValue.Body = new GetUserIdListRequestBody();
            inValue.Body.listUsers = listUsers;
            inValue.Body.type = type;
            inValue.Body.RenderGrade = RenderGrade;
            inValue.Body.wight = wight;
            inValue.Body.hight = hight;
            GetUserIdListResponse retVal = ((UploadImgFileSoap)(this)).GetUserIdList(inValue);
            return retVal.Body.GetUserIdListResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetUserIdListResponse> UploadImgFileSoap.GetUserIdListAsync(GetUserIdListRequest request) {
            return base.Channel.GetUserIdListAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetUserIdListResponse> GetUserIdListAsync(string listUsers, int type, int RenderGrade, int wight, int hight) {
            GetUserIdListRequest inValue = new GetUserIdListRequest();
            inValue.Body = new GetUserIdListRequestBody();
            inValue.Body.listUsers = listUsers;
            inValue.Body.type = type;
            inValue.Body.RenderGrade = RenderGrade;
            inValue.Body.wight = wight;
            inValue.Body.hight = hight;
            return ((UploadImgFileSoap)(this)).GetUserIdListAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetTbZrUpdListResponse UploadImgFileSoap.GetTbZrUpdList(GetTbZrUpdListRequest request) {
            return base.Channel.GetTbZrUpdList(request);
        }
        
        public string GetTbZrUpdList(string username, double Tb, string ReceiverName, string node) {
            GetTbZrUpdListRequest inValue = new GetTbZrUpdListRequest();
            inValue.Body = new GetTbZrUpdListRequestBody();
            inValue.Body.username = username;
            inValue.Body.Tb = Tb;
            inValue.Body.ReceiverName = ReceiverName;
            inValue.Body.node = node;
            GetTbZrUpdListResponse retVal = ((UploadImgFileSoap)(this)).GetTbZrUpdList(inValue);
            return retVal.Body.GetTbZrUpdListResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetTbZrUpdListResponse> UploadImgFileSoap.GetTbZrUpdListAsync(GetTbZrUpdListRequest request) {
            return base.Channel.GetTbZrUpdListAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetTbZrUpdListResponse> GetTbZrUpdListAsync(string username, double Tb, string ReceiverName, string node) {
            GetTbZrUpdListRequest inValue = new GetTbZrUpdListRequest();
            inValue.Body = new GetTbZrUpdListRequestBody();
            inValue.Body.username = username;
            inValue.Body.Tb = Tb;
            inValue.Body.ReceiverName = ReceiverName;
            inValue.Body.node = node;
            return ((UploadImgFileSoap)(this)).GetTbZrUpdListAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetTbZRSelectListResponse UploadImgFileSoap.GetTbZRSelectList(GetTbZRSelectListRequest request) {
            return base.Channel.GetTbZRSelectList(request);
        }
        
        public string GetTbZRSelectList(string listUsers) {
            GetTbZRSelectListRequest inValue = new GetTbZRSelectListRequest();
            inValue.Body = new GetTbZRSelectListRequestBody();
            inValue.Body.listUsers = listUsers;
            GetTbZRSelectListResponse retVal = ((UploadImgFileSoap)(this)).GetTbZRSelectList(inValue);
            return retVal.Body.GetTbZRSelectListResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetTbZRSelectListResponse> UploadImgFileSoap.GetTbZRSelectListAsync(GetTbZRSelectListRequest request) {
            return base.Channel.GetTbZRSelectListAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetTbZRSelectListResponse> GetTbZRSelectListAsync(string listUsers) {
            GetTbZRSelectListRequest inValue = new GetTbZRSelectListRequest();
            inValue.Body = new GetTbZRSelectListRequestBody();
            inValue.Body.listUsers = listUsers;
            return ((UploadImgFileSoap)(this)).GetTbZRSelectListAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetTbXFSelectListResponse UploadImgFileSoap.GetTbXFSelectList(GetTbXFSelectListRequest request) {
            return base.Channel.GetTbXFSelectList(request);
        }
        
        public string GetTbXFSelectList(string listUsers) {
            GetTbXFSelectListRequest inValue = new GetTbXFSelectListRequest();
            inValue.Body = new GetTbXFSelectListRequestBody();
            inValue.Body.listUsers = listUsers;
            GetTbXFSelectListResponse retVal = ((UploadImgFileSoap)(this)).GetTbXFSelectList(inValue);
            return retVal.Body.GetTbXFSelectListResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetTbXFSelectListResponse> UploadImgFileSoap.GetTbXFSelectListAsync(GetTbXFSelectListRequest request) {
            return base.Channel.GetTbXFSelectListAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetTbXFSelectListResponse> GetTbXFSelectListAsync(string listUsers) {
            GetTbXFSelectListRequest inValue = new GetTbXFSelectListRequest();
            inValue.Body = new GetTbXFSelectListRequestBody();
            inValue.Body.listUsers = listUsers;
            return ((UploadImgFileSoap)(this)).GetTbXFSelectListAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CopyImgFileResponse UploadImgFileSoap.CopyImgFile(CopyImgFileRequest request) {
            return base.Channel.CopyImgFile(request);
        }
        
        public string CopyImgFile(string JobID) {
            CopyImgFileRequest inValue = new CopyImgFileRequest();
            inValue.Body = new CopyImgFileRequestBody();
            inValue.Body.JobID = JobID;
            CopyImgFileResponse retVal = ((UploadImgFileSoap)(this)).CopyImgFile(inValue);
            return retVal.Body.CopyImgFileResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CopyImgFileResponse> UploadImgFileSoap.CopyImgFileAsync(CopyImgFileRequest request) {
            return base.Channel.CopyImgFileAsync(request);
        }
        
        public System.Threading.Tasks.Task<CopyImgFileResponse> CopyImgFileAsync(string JobID) {
            CopyImgFileRequest inValue = new CopyImgFileRequest();
            inValue.Body = new CopyImgFileRequestBody();
            inValue.Body.JobID = JobID;
            return ((UploadImgFileSoap)(this)).CopyImgFileAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AddInfoResponse UploadImgFileSoap.AddInfo(AddInfoRequest request) {
            return base.Channel.AddInfo(request);
        }
        
        public string AddInfo(string JobName, int UserId, byte[] DesignFile, int RenderType, int RenderGrade, int ImageWidth, int ImageHeight, float LightNess, string ClientName, string SampleRoom, int CostType, float CostValue) {
            AddInfoRequest inValue = new AddInfoRequest();
            inValue.Body = new AddInfoRequestBody();
            inValue.Body.JobName = JobName;
            inValue.Body.UserId = UserId;
            inValue.Body.DesignFile = DesignFile;
            inValue.Body.RenderType = RenderType;
            inValue.Body.RenderGrade = RenderGrade;
            inValue.Body.ImageWidth = ImageWidth;
            inValue.Body.ImageHeight = ImageHeight;
            inValue.Body.LightNess = LightNess;
            inValue.Body.ClientName = ClientName;
            inValue.Body.SampleRoom = SampleRoom;
            inValue.Body.CostType = CostType;
            inValue.Body.CostValue = CostValue;
            AddInfoResponse retVal = ((UploadImgFileSoap)(this)).AddInfo(inValue);
            return retVal.Body.AddInfoResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<AddInfoResponse> UploadImgFileSoap.AddInfoAsync(AddInfoRequest request) {
            return base.Channel.AddInfoAsync(request);
        }
        
        public System.Threading.Tasks.Task<AddInfoResponse> AddInfoAsync(string JobName, int UserId, byte[] DesignFile, int RenderType, int RenderGrade, int ImageWidth, int ImageHeight, float LightNess, string ClientName, string SampleRoom, int CostType, float CostValue) {
            AddInfoRequest inValue = new AddInfoRequest();
            inValue.Body = new AddInfoRequestBody();
            inValue.Body.JobName = JobName;
            inValue.Body.UserId = UserId;
            inValue.Body.DesignFile = DesignFile;
            inValue.Body.RenderType = RenderType;
            inValue.Body.RenderGrade = RenderGrade;
            inValue.Body.ImageWidth = ImageWidth;
            inValue.Body.ImageHeight = ImageHeight;
            inValue.Body.LightNess = LightNess;
            inValue.Body.ClientName = ClientName;
            inValue.Body.SampleRoom = SampleRoom;
            inValue.Body.CostType = CostType;
            inValue.Body.CostValue = CostValue;
            return ((UploadImgFileSoap)(this)).AddInfoAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetRenderStatusResponse UploadImgFileSoap.GetRenderStatus(GetRenderStatusRequest request) {
            return base.Channel.GetRenderStatus(request);
        }
        
        public int GetRenderStatus(string JobID) {
            GetRenderStatusRequest inValue = new GetRenderStatusRequest();
            inValue.Body = new GetRenderStatusRequestBody();
            inValue.Body.JobID = JobID;
            GetRenderStatusResponse retVal = ((UploadImgFileSoap)(this)).GetRenderStatus(inValue);
            return retVal.Body.GetRenderStatusResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetRenderStatusResponse> UploadImgFileSoap.GetRenderStatusAsync(GetRenderStatusRequest request) {
            return base.Channel.GetRenderStatusAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetRenderStatusResponse> GetRenderStatusAsync(string JobID) {
            GetRenderStatusRequest inValue = new GetRenderStatusRequest();
            inValue.Body = new GetRenderStatusRequestBody();
            inValue.Body.JobID = JobID;
            return ((UploadImgFileSoap)(this)).GetRenderStatusAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetUserJobsResponse UploadImgFileSoap.GetUserJobs(GetUserJobsRequest request) {
            return base.Channel.GetUserJobs(request);
        }
        
        public string GetUserJobs(int UserID) {
            GetUserJobsRequest inValue = new GetUserJobsRequest();
            inValue.Body = new GetUserJobsRequestBody();
            inValue.Body.UserID = UserID;
            GetUserJobsResponse retVal = ((UploadImgFileSoap)(this)).GetUserJobs(inValue);
            return retVal.Body.GetUserJobsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetUserJobsResponse> UploadImgFileSoap.GetUserJobsAsync(GetUserJobsRequest request) {
            return base.Channel.GetUserJobsAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetUserJobsResponse> GetUserJobsAsync(int UserID) {
            GetUserJobsRequest inValue = new GetUserJobsRequest();
            inValue.Body = new GetUserJobsRequestBody();
            inValue.Body.UserID = UserID;
            return ((UploadImgFileSoap)(this)).GetUserJobsAsync(inValue);
        }
        
        public float GetCostValue(int RenderGrade, int RenderType) {
            return base.Channel.GetCostValue(RenderGrade, RenderType);
        }
        
        public System.Threading.Tasks.Task<float> GetCostValueAsync(int RenderGrade, int RenderType) {
            return base.Channel.GetCostValueAsync(RenderGrade, RenderType);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCostValuesResponse UploadImgFileSoap.GetCostValues(GetCostValuesRequest request) {
            return base.Channel.GetCostValues(request);
        }
        
        public float GetCostValues(string username, int RenderGrade, int RenderType) {
            GetCostValuesRequest inValue = new GetCostValuesRequest();
            inValue.Body = new GetCostValuesRequestBody();
            inValue.Body.username = username;
            inValue.Body.RenderGrade = RenderGrade;
            inValue.Body.RenderType = RenderType;
            GetCostValuesResponse retVal = ((UploadImgFileSoap)(this)).GetCostValues(inValue);
            return retVal.Body.GetCostValuesResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetCostValuesResponse> UploadImgFileSoap.GetCostValuesAsync(GetCostValuesRequest request) {
            return base.Channel.GetCostValuesAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetCostValuesResponse> GetCostValuesAsync(string username, int RenderGrade, int RenderType) {
            GetCostValuesRequest inValue = new GetCostValuesRequest();
            inValue.Body = new GetCostValuesRequestBody();
            inValue.Body.username = username;
            inValue.Body.RenderGrade = RenderGrade;
            inValue.Body.RenderType = RenderType;
            return ((UploadImgFileSoap)(this)).GetCostValuesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetUserJobidsResponse UploadImgFileSoap.GetUserJobids(GetUserJobidsRequest request) {
            return base.Channel.GetUserJobids(request);
        }
        
        public string GetUserJobids(int UserID, int pagecount, int pageindex) {
            GetUserJobidsRequest inValue = new GetUserJobidsRequest();
            inValue.Body = new GetUserJobidsRequestBody();
            inValue.Body.UserID = UserID;
            inValue.Body.pagecount = pagecount;
            inValue.Body.pageindex = pageindex;
            GetUserJobidsResponse retVal = ((UploadImgFileSoap)(this)).GetUserJobids(inValue);
            return retVal.Body.GetUserJobidsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetUserJobidsResponse> UploadImgFileSoap.GetUserJobidsAsync(GetUserJobidsRequest request) {
            return base.Channel.GetUserJobidsAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetUserJobidsResponse> GetUserJobidsAsync(int UserID, int pagecount, int pageindex) {
            GetUserJobidsRequest inValue = new GetUserJobidsRequest();
            inValue.Body = new GetUserJobidsRequestBody();
            inValue.Body.UserID = UserID;
            inValue.Body.pagecount = pagecount;
            inValue.Body.pageindex = pageindex;
            return ((UploadImgFileSoap)(this)).GetUserJobidsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateJobResponse UploadImgFileSoap.CreateJob(CreateJobRequest request) {
            return base.Channel.CreateJob(request);
        }
        
        public string CreateJob(string JobName, int UserId, int RenderType, int RenderGrade, int ImageWidth, int ImageHeight, float LightNess, string ClientName, string SampleRoom, int CostType, float CostValue, string FileServer) {
            CreateJobRequest inValue = new CreateJobRequest();
            inValue.Body = new CreateJobRequestBody();
            inValue.Body.JobName = JobName;
            inValue.Body.UserId = UserId;
            inValue.Body.RenderType = RenderType;
            inValue.Body.RenderGrade = RenderGrade;
            inValue.Body.ImageWidth = ImageWidth;
            inValue.Body.ImageHeight = ImageHeight;
            inValue.Body.LightNess = LightNess;
            inValue.Body.ClientName = ClientName;
            inValue.Body.SampleRoom = SampleRoom;
            inValue.Body.CostType = CostType;
            inValue.Body.CostValue = CostValue;
            inValue.Body.FileServer = FileServer;
            CreateJobResponse retVal = ((UploadImgFileSoap)(this)).CreateJob(inValue);
            return retVal.Body.CreateJobResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CreateJobResponse> UploadImgFileSoap.CreateJobAsync(CreateJobRequest request) {
            return base.Channel.CreateJobAsync(request);
        }
        
        public System.Threading.Tasks.Task<CreateJobResponse> CreateJobAsync(string JobName, int UserId, int RenderType, int RenderGrade, int ImageWidth, int ImageHeight, float LightNess, string ClientName, string SampleRoom, int CostType, float CostValue, string FileServer) {
            CreateJobRequest inValue = new CreateJobRequest();
            inValue.Body = new CreateJobRequestBody();
            inValue.Body.JobName = JobName;
            inValue.Body.UserId = UserId;
            inValue.Body.RenderType = RenderType;
            inValue.Body.RenderGrade = RenderGrade;
            inValue.Body.ImageWidth = ImageWidth;
            inValue.Body.ImageHeight = ImageHeight;
            inValue.Body.LightNess = LightNess;
            inValue.Body.ClientName = ClientName;
            inValue.Body.SampleRoom = SampleRoom;
            inValue.Body.CostType = CostType;
            inValue.Body.CostValue = CostValue;
            inValue.Body.FileServer = FileServer;
            return ((UploadImgFileSoap)(this)).CreateJobAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getJobsTopResponse UploadImgFileSoap.getJobsTop(getJobsTopRequest request) {
            return base.Channel.getJobsTop(request);
        }
        
        public ArrayOfTb_Jobs getJobsTop(string count, string IfHave) {
            getJobsTopRequest inValue = new getJobsTopRequest();
            inValue.Body = new getJobsTopRequestBody();
            inValue.Body.count = count;
            inValue.Body.IfHave = IfHave;
            getJobsTopResponse retVal = ((UploadImgFileSoap)(this)).getJobsTop(inValue);
            return retVal.Body.getJobsTopResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getJobsTopResponse> UploadImgFileSoap.getJobsTopAsync(getJobsTopRequest request) {
            return base.Channel.getJobsTopAsync(request);
        }
        
        public System.Threading.Tasks.Task<getJobsTopResponse> getJobsTopAsync(string count, string IfHave) {
            getJobsTopRequest inValue = new getJobsTopRequest();
            inValue.Body = new getJobsTopRequestBody();
            inValue.Body.count = count;
            inValue.Body.IfHave = IfHave;
            return ((UploadImgFileSoap)(this)).getJobsTopAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getOneListResponse UploadImgFileSoap.getOneList(getOneListRequest request) {
            return base.Channel.getOneList(request);
        }
        
        public tb_Jobs getOneList(string jobid) {
            getOneListRequest inValue = new getOneListRequest();
            inValue.Body = new getOneListRequestBody();
            inValue.Body.jobid = jobid;
            getOneListResponse retVal = ((UploadImgFileSoap)(this)).getOneList(inValue);
            return retVal.Body.getOneListResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getOneListResponse> UploadImgFileSoap.getOneListAsync(getOneListRequest request) {
            return base.Channel.getOneListAsync(request);
        }
        
        public System.Threading.Tasks.Task<getOneListResponse> getOneListAsync(string jobid) {
            getOneListRequest inValue = new getOneListRequest();
            inValue.Body = new getOneListRequestBody();
            inValue.Body.jobid = jobid;
            return ((UploadImgFileSoap)(this)).getOneListAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        updateRenderStatusResponse UploadImgFileSoap.updateRenderStatus(updateRenderStatusRequest request) {
            return base.Channel.updateRenderStatus(request);
        }
        
        public int updateRenderStatus(string jobid, int status) {
            updateRenderStatusRequest inValue = new updateRenderStatusRequest();
            inValue.Body = new updateRenderStatusRequestBody();
            inValue.Body.jobid = jobid;
            inValue.Body.status = status;
            updateRenderStatusResponse retVal = ((UploadImgFileSoap)(this)).updateRenderStatus(inValue);
            return retVal.Body.updateRenderStatusResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<updateRenderStatusResponse> UploadImgFileSoap.updateRenderStatusAsync(updateRenderStatusRequest request) {
            return base.Channel.updateRenderStatusAsync(request);
        }
        
        public System.Threading.Tasks.Task<updateRenderStatusResponse> updateRenderStatusAsync(string jobid, int status) {
            updateRenderStatusRequest inValue = new updateRenderStatusRequest();
            inValue.Body = new updateRenderStatusRequestBody();
            inValue.Body.jobid = jobid;
            inValue.Body.status = status;
            return ((UploadImgFileSoap)(this)).updateRenderStatusAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryRenderServerResponse UploadImgFileSoap.QueryRenderServer(QueryRenderServerRequest request) {
            return base.Channel.QueryRenderServer(request);
        }
        
        public int QueryRenderServer(string ServerName) {
            QueryRenderServerRequest inValue = new QueryRenderServerRequest();
            inValue.Body = new QueryRenderServerRequestBody();
            inValue.Body.ServerName = ServerName;
            QueryRenderServerResponse retVal = ((UploadImgFileSoap)(this)).QueryRenderServer(inValue);
            return retVal.Body.QueryRenderServerResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<QueryRenderServerResponse> UploadImgFileSoap.QueryRenderServerAsync(QueryRenderServerRequest request) {
            return base.Channel.QueryRenderServerAsync(request);
        }
        
        public System.Threading.Tasks.Task<QueryRenderServerResponse> QueryRenderServerAsync(string ServerName) {
            QueryRenderServerRequest inValue = new QueryRenderServerRequest();
            inValue.Body = new QueryRenderServerRequestBody();
            inValue.Body.ServerName = ServerName;
            return ((UploadImgFileSoap)(this)).QueryRenderServerAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getJobResponse UploadImgFileSoap.getJob(getJobRequest request) {
            return base.Channel.getJob(request);
        }
        
        public ArrayOfTb_Jobs getJob(int count, int ServerId, string IfHave) {
            getJobRequest inValue = new getJobRequest();
            inValue.Body = new getJobRequestBody();
            inValue.Body.count = count;
            inValue.Body.ServerId = ServerId;
            inValue.Body.IfHave = IfHave;
            getJobResponse retVal = ((UploadImgFileSoap)(this)).getJob(inValue);
            return retVal.Body.getJobResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getJobResponse> UploadImgFileSoap.getJobAsync(getJobRequest request) {
            return base.Channel.getJobAsync(request);
        }
        
        public System.Threading.Tasks.Task<getJobResponse> getJobAsync(int count, int ServerId, string IfHave) {
            getJobRequest inValue = new getJobRequest();
            inValue.Body = new getJobRequestBody();
            inValue.Body.count = count;
            inValue.Body.ServerId = ServerId;
            inValue.Body.IfHave = IfHave;
            return ((UploadImgFileSoap)(this)).getJobAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ChangFirstRenderserverResponse UploadImgFileSoap.ChangFirstRenderserver(ChangFirstRenderserverRequest request) {
            return base.Channel.ChangFirstRenderserver(request);
        }
        
        public int ChangFirstRenderserver(int count, int RenderServer, string clientname, string IfHave) {
            ChangFirstRenderserverRequest inValue = new ChangFirstRenderserverRequest();
            inValue.Body = new ChangFirstRenderserverRequestBody();
            inValue.Body.count = count;
            inValue.Body.RenderServer = RenderServer;
            inValue.Body.clientname = clientname;
            inValue.Body.IfHave = IfHave;
            ChangFirstRenderserverResponse retVal = ((UploadImgFileSoap)(this)).ChangFirstRenderserver(inValue);
            return retVal.Body.ChangFirstRenderserverResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ChangFirstRenderserverResponse> UploadImgFileSoap.ChangFirstRenderserverAsync(ChangFirstRenderserverRequest request) {
            return base.Channel.ChangFirstRenderserverAsync(request);
        }
        
        public System.Threading.Tasks.Task<ChangFirstRenderserverResponse> ChangFirstRenderserverAsync(int count, int RenderServer, string clientname, string IfHave) {
            ChangFirstRenderserverRequest inValue = new ChangFirstRenderserverRequest();
            inValue.Body = new ChangFirstRenderserverRequestBody();
            inValue.Body.count = count;
            inValue.Body.RenderServer = RenderServer;
            inValue.Body.clientname = clientname;
            inValue.Body.IfHave = IfHave;
            return ((UploadImgFileSoap)(this)).ChangFirstRenderserverAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        updateRenderStatusServerResponse UploadImgFileSoap.updateRenderStatusServer(updateRenderStatusServerRequest request) {
            return base.Channel.updateRenderStatusServer(request);
        }
        
        public int updateRenderStatusServer(string jobid, int status, int serverid) {
            updateRenderStatusServerRequest inValue = new updateRenderStatusServerRequest();
            inValue.Body = new updateRenderStatusServerRequestBody();
            inValue.Body.jobid = jobid;
            inValue.Body.status = status;
            inValue.Body.serverid = serverid;
            updateRenderStatusServerResponse retVal = ((UploadImgFileSoap)(this)).updateRenderStatusServer(inValue);
            return retVal.Body.updateRenderStatusServerResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<updateRenderStatusServerResponse> UploadImgFileSoap.updateRenderStatusServerAsync(updateRenderStatusServerRequest request) {
            return base.Channel.updateRenderStatusServerAsync(request);
        }
        
        public System.Threading.Tasks.Task<updateRenderStatusServerResponse> updateRenderStatusServerAsync(string jobid, int status, int serverid) {
            updateRenderStatusServerRequest inValue = new updateRenderStatusServerRequest();
            inValue.Body = new updateRenderStatusServerRequestBody();
            inValue.Body.jobid = jobid;
            inValue.Body.status = status;
            inValue.Body.serverid = serverid;
            return ((UploadImgFileSoap)(this)).updateRenderStatusServerAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        InsertLogDetailsResponse UploadImgFileSoap.InsertLogDetails(InsertLogDetailsRequest request) {
            return base.Channel.InsertLogDetails(request);
        }
        
        public int InsertLogDetails(string lists) {
            InsertLogDetailsRequest inValue = new InsertLogDetailsRequest();
            inValue.Body = new InsertLogDetailsRequestBody();
            inValue.Body.lists = lists;
            InsertLogDetailsResponse retVal = ((UploadImgFileSoap)(this)).InsertLogDetails(inValue);
            return retVal.Body.InsertLogDetailsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<InsertLogDetailsResponse> UploadImgFileSoap.InsertLogDetailsAsync(InsertLogDetailsRequest request) {
            return base.Channel.InsertLogDetailsAsync(request);
        }
        
        public System.Threading.Tasks.Task<InsertLogDetailsResponse> InsertLogDetailsAsync(string lists) {
            InsertLogDetailsRequest inValue = new InsertLogDetailsRequest();
            inValue.Body = new InsertLogDetailsRequestBody();
            inValue.Body.lists = lists;
            return ((UploadImgFileSoap)(this)).InsertLogDetailsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        insertRenderJobLogFilesResponse UploadImgFileSoap.insertRenderJobLogFiles(insertRenderJobLogFilesRequest request) {
            return base.Channel.insertRenderJobLogFiles(request);
        }
        
        public ArrayOfTb_RenderJobLogFiles insertRenderJobLogFiles(string lists) {
            insertRenderJobLogFilesRequest inValue = new insertRenderJobLogFilesRequest();
            inValue.Body = new insertRenderJobLogFilesRequestBody();
            inValue.Body.lists = lists;
            insertRenderJobLogFilesResponse retVal = ((UploadImgFileSoap)(this)).insertRenderJobLogFiles(inValue);
            return retVal.Body.insertRenderJobLogFilesResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<insertRenderJobLogFilesResponse> UploadImgFileSoap.insertRenderJobLogFilesAsync(insertRenderJobLogFilesRequest request) {
            return base.Channel.insertRenderJobLogFilesAsync(request);
        }
        
        public System.Threading.Tasks.Task<insertRenderJobLogFilesResponse> insertRenderJobLogFilesAsync(string lists) {
            insertRenderJobLogFilesRequest inValue = new insertRenderJobLogFilesRequest();
            inValue.Body = new insertRenderJobLogFilesRequestBody();
            inValue.Body.lists = lists;
            return ((UploadImgFileSoap)(this)).insertRenderJobLogFilesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        updateRenderJobLogFilesResponse UploadImgFileSoap.updateRenderJobLogFiles(updateRenderJobLogFilesRequest request) {
            return base.Channel.updateRenderJobLogFiles(request);
        }
        
        public int updateRenderJobLogFiles(string lists) {
            updateRenderJobLogFilesRequest inValue = new updateRenderJobLogFilesRequest();
            inValue.Body = new updateRenderJobLogFilesRequestBody();
            inValue.Body.lists = lists;
            updateRenderJobLogFilesResponse retVal = ((UploadImgFileSoap)(this)).updateRenderJobLogFiles(inValue);
            return retVal.Body.updateRenderJobLogFilesResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<updateRenderJobLogFilesResponse> UploadImgFileSoap.updateRenderJobLogFilesAsync(updateRenderJobLogFilesRequest request) {
            return base.Channel.updateRenderJobLogFilesAsync(request);
        }
        
        public System.Threading.Tasks.Task<updateRenderJobLogFilesResponse> updateRenderJobLogFilesAsync(string lists) {
            updateRenderJobLogFilesRequest inValue = new updateRenderJobLogFilesRequest();
            inValue.Body = new updateRenderJobLogFilesRequestBody();
            inValue.Body.lists = lists;
            return ((UploadImgFileSoap)(this)).updateRenderJobLogFilesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        selectRenderJobLogFilesResponse UploadImgFileSoap.selectRenderJobLogFiles(selectRenderJobLogFilesRequest request) {
            return base.Channel.selectRenderJobLogFiles(request);
        }
        
        public ArrayOfTb_RenderJobLogFiles selectRenderJobLogFiles(string lists) {
            selectRenderJobLogFilesRequest inValue = new selectRenderJobLogFilesRequest();
            inValue.Body = new selectRenderJobLogFilesRequestBody();
            inValue.Body.lists = lists;
            selectRenderJobLogFilesResponse retVal = ((UploadImgFileSoap)(this)).selectRenderJobLogFiles(inValue);
            return retVal.Body.selectRenderJobLogFilesResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<selectRenderJobLogFilesResponse> UploadImgFileSoap.selectRenderJobLogFilesAsync(selectRenderJobLogFilesRequest request) {
            return base.Channel.selectRenderJobLogFilesAsync(request);
        }
        
        public System.Threading.Tasks.Task<selectRenderJobLogFilesResponse> selectRenderJobLogFilesAsync(string lists) {
            selectRenderJobLogFilesRequest inValue = new selectRenderJobLogFilesRequest();
            inValue.Body = new selectRenderJobLogFilesRequestBody();
            inValue.Body.lists = lists;
            return ((UploadImgFileSoap)(this)).selectRenderJobLogFilesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        updateJobServerResponse UploadImgFileSoap.updateJobServer(updateJobServerRequest request) {
            return base.Channel.updateJobServer(request);
        }
        
        public int updateJobServer(string lists) {
            updateJobServerRequest inValue = new updateJobServerRequest();
            inValue.Body = new updateJobServerRequestBody();
            inValue.Body.lists = lists;
            updateJobServerResponse retVal = ((UploadImgFileSoap)(this)).updateJobServer(inValue);
            return retVal.Body.updateJobServerResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<updateJobServerResponse> UploadImgFileSoap.updateJobServerAsync(updateJobServerRequest request) {
            return base.Channel.updateJobServerAsync(request);
        }
        
        public System.Threading.Tasks.Task<updateJobServerResponse> updateJobServerAsync(string lists) {
            updateJobServerRequest inValue = new updateJobServerRequest();
            inValue.Body = new updateJobServerRequestBody();
            inValue.Body.lists = lists;
            return ((UploadImgFileSoap)(this)).updateJobServerAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LoginChackResponse UploadImgFileSoap.LoginChack(LoginChackRequest request) {
            return base.Channel.LoginChack(request);
        }
        
        public int LoginChack(string username, string password) {
            LoginChackRequest inValue = new LoginChackRequest();
            inValue.Body = new LoginChackRequestBody();
            inValue.Body.username = username;
            inValue.Body.password = password;
            LoginChackResponse retVal = ((UploadImgFileSoap)(this)).LoginChack(inValue);
            return retVal.Body.LoginChackResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<LoginChackResponse> UploadImgFileSoap.LoginChackAsync(LoginChackRequest request) {
            return base.Channel.LoginChackAsync(request);
        }
        
        public System.Threading.Tasks.Task<LoginChackResponse> LoginChackAsync(string username, string password) {
            LoginChackRequest inValue = new LoginChackRequest();
            inValue.Body = new LoginChackRequestBody();
            inValue.Body.username = username;
            inValue.Body.password = password;
            return ((UploadImgFileSoap)(this)).LoginChackAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        updatePassWordResponse UploadImgFileSoap.updatePassWord(updatePassWordRequest request) {
            return base.Channel.updatePassWord(request);
        }
        
        public int updatePassWord(string username, string oldPassword, string newPassword) {
            updatePassWordRequest inValue = new updatePassWordRequest();
            inValue.Body = new updatePassWordRequestBody();
            inValue.Body.username = username;
            inValue.Body.oldPassword = oldPassword;
            inValue.Body.newPassword = newPassword;
            updatePassWordResponse retVal = ((UploadImgFileSoap)(this)).updatePassWord(inValue);
            return retVal.Body.updatePassWordResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<updatePassWordResponse> UploadImgFileSoap.updatePassWordAsync(updatePassWordRequest request) {
            return base.Channel.updatePassWordAsync(request);
        }
        
        public System.Threading.Tasks.Task<updatePassWordResponse> updatePassWordAsync(string username, string oldPassword, string newPassword) {
            updatePassWordRequest inValue = new updatePassWordRequest();
            inValue.Body = new updatePassWordRequestBody();
            inValue.Body.username = username;
            inValue.Body.oldPassword = oldPassword;
            inValue.Body.newPassword = newPassword;
            return ((UploadImgFileSoap)(this)).updatePassWordAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TableUpdateInfoResponse UploadImgFileSoap.TableUpdateInfo(TableUpdateInfoRequest request) {
            return base.Channel.TableUpdateInfo(request);
        }
        
        public TableUpdate[] TableUpdateInfo(string groupid, string packver) {
            TableUpdateInfoRequest inValue = new TableUpdateInfoRequest();
            inValue.Body = new TableUpdateInfoRequestBody();
            inValue.Body.groupid = groupid;
            inValue.Body.packver = packver;
            TableUpdateInfoResponse retVal = ((UploadImgFileSoap)(this)).TableUpdateInfo(inValue);
            return retVal.Body.TableUpdateInfoResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<TableUpdateInfoResponse> UploadImgFileSoap.TableUpdateInfoAsync(TableUpdateInfoRequest request) {
            return base.Channel.TableUpdateInfoAsync(request);
        }
        
        public System.Threading.Tasks.Task<TableUpdateInfoResponse> TableUpdateInfoAsync(string groupid, string packver) {
            TableUpdateInfoRequest inValue = new TableUpdateInfoRequest();
            inValue.Body = new TableUpdateInfoRequestBody();
            inValue.Body.groupid = groupid;
            inValue.Body.packver = packver;
            return ((UploadImgFileSoap)(this)).TableUpdateInfoAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteJobResponse UploadImgFileSoap.DeleteJob(DeleteJobRequest request) {
            return base.Channel.DeleteJob(request);
        }
        
        public int DeleteJob(string jobid) {
            DeleteJobRequest inValue = new DeleteJobRequest();
            inValue.Body = new DeleteJobRequestBody();
            inValue.Body.jobid = jobid;
            DeleteJobResponse retVal = ((UploadImgFileSoap)(this)).DeleteJob(inValue);
            return retVal.Body.DeleteJobResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DeleteJobResponse> UploadImgFileSoap.DeleteJobAsync(DeleteJobRequest request) {
            return base.Channel.DeleteJobAsync(request);
        }
        
        public System.Threading.Tasks.Task<DeleteJobResponse> DeleteJobAsync(string jobid) {
            DeleteJobRequest inValue = new DeleteJobRequest();
            inValue.Body = new DeleteJobRequestBody();
            inValue.Body.jobid = jobid;
            return ((UploadImgFileSoap)(this)).DeleteJobAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getJobsResponse UploadImgFileSoap.getJobs(getJobsRequest request) {
            return base.Channel.getJobs(request);
        }
        
        public ArrayOfTb_Jobs getJobs(int RenderStatus, int RenderServer, string startime, string endtime) {
            getJobsRequest inValue = new getJobsRequest();
            inValue.Body = new getJobsRequestBody();
            inValue.Body.RenderStatus = RenderStatus;
            inValue.Body.RenderServer = RenderServer;
            inValue.Body.startime = startime;
            inValue.Body.endtime = endtime;
            getJobsResponse retVal = ((UploadImgFileSoap)(this)).getJobs(inValue);
            return retVal.Body.getJobsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getJobsResponse> UploadImgFileSoap.getJobsAsync(getJobsRequest request) {
            return base.Channel.getJobsAsync(request);
        }
        
        public System.Threading.Tasks.Task<getJobsResponse> getJobsAsync(int RenderStatus, int RenderServer, string startime, string endtime) {
            getJobsRequest inValue = new getJobsRequest();
            inValue.Body = new getJobsRequestBody();
            inValue.Body.RenderStatus = RenderStatus;
            inValue.Body.RenderServer = RenderServer;
            inValue.Body.startime = startime;
            inValue.Body.endtime = endtime;
            return ((UploadImgFileSoap)(this)).getJobsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateJodMd5Response UploadImgFileSoap.UpdateJodMd5(UpdateJodMd5Request request) {
            return base.Channel.UpdateJodMd5(request);
        }
        
        public int UpdateJodMd5(string jobid, string md5) {
            UpdateJodMd5Request inValue = new UpdateJodMd5Request();
            inValue.Body = new UpdateJodMd5RequestBody();
            inValue.Body.jobid = jobid;
            inValue.Body.md5 = md5;
            UpdateJodMd5Response retVal = ((UploadImgFileSoap)(this)).UpdateJodMd5(inValue);
            return retVal.Body.UpdateJodMd5Result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<UpdateJodMd5Response> UploadImgFileSoap.UpdateJodMd5Async(UpdateJodMd5Request request) {
            return base.Channel.UpdateJodMd5Async(request);
        }
        
        public System.Threading.Tasks.Task<UpdateJodMd5Response> UpdateJodMd5Async(string jobid, string md5) {
            UpdateJodMd5Request inValue = new UpdateJodMd5Request();
            inValue.Body = new UpdateJodMd5RequestBody();
            inValue.Body.jobid = jobid;
            inValue.Body.md5 = md5;
            return ((UploadImgFileSoap)(this)).UpdateJodMd5Async(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        outviptimeResponse UploadImgFileSoap.outviptime(outviptimeRequest request) {
            return base.Channel.outviptime(request);
        }
        
        public string outviptime(int userid) {
            outviptimeRequest inValue = new outviptimeRequest();
            inValue.Body = new outviptimeRequestBody();
            inValue.Body.userid = userid;
            outviptimeResponse retVal = ((UploadImgFileSoap)(this)).outviptime(inValue);
            return retVal.Body.outviptimeResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<outviptimeResponse> UploadImgFileSoap.outviptimeAsync(outviptimeRequest request) {
            return base.Channel.outviptimeAsync(request);
        }
        
        public System.Threading.Tasks.Task<outviptimeResponse> outviptimeAsync(int userid) {
            outviptimeRequest inValue = new outviptimeRequest();
            inValue.Body = new outviptimeRequestBody();
            inValue.Body.userid = userid;
            return ((UploadImgFileSoap)(this)).outviptimeAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SaveJobPictureResponse UploadImgFileSoap.SaveJobPicture(SaveJobPictureRequest request) {
            return base.Channel.SaveJobPicture(request);
        }
        
        public int SaveJobPicture(string jobId, byte[] imageFile) {
            SaveJobPictureRequest inValue = new SaveJobPictureRequest();
            inValue.Body = new SaveJobPictureRequestBody();
            inValue.Body.jobId = jobId;
            inValue.Body.imageFile = imageFile;
            SaveJobPictureResponse retVal = ((UploadImgFileSoap)(this)).SaveJobPicture(inValue);
            return retVal.Body.SaveJobPictureResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SaveJobPictureResponse> UploadImgFileSoap.SaveJobPictureAsync(SaveJobPictureRequest request) {
            return base.Channel.SaveJobPictureAsync(request);
        }
        
        public System.Threading.Tasks.Task<SaveJobPictureResponse> SaveJobPictureAsync(string jobId, byte[] imageFile) {
            SaveJobPictureRequest inValue = new SaveJobPictureRequest();
            inValue.Body = new SaveJobPictureRequestBody();
            inValue.Body.jobId = jobId;
            inValue.Body.imageFile = imageFile;
            return ((UploadImgFileSoap)(this)).SaveJobPictureAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetUserJobDataResponse UploadImgFileSoap.GetUserJobData(GetUserJobDataRequest request) {
            return base.Channel.GetUserJobData(request);
        }
        
        public ArrayOfTb_Jobs GetUserJobData(int UserID, int pagecount, int pageindex) {
            GetUserJobDataRequest inValue = new GetUserJobDataRequest();
            inValue.Body = new GetUserJobDataRequestBody();
            inValue.Body.UserID = UserID;
            inValue.Body.pagecount = pagecount;
            inValue.Body.pageindex = pageindex;
            GetUserJobDataResponse retVal = ((UploadImgFileSoap)(this)).GetUserJobData(inValue);
            return retVal.Body.GetUserJobDataResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetUserJobDataResponse> UploadImgFileSoap.GetUserJobDataAsync(GetUserJobDataRequest request) {
            return base.Channel.GetUserJobDataAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetUserJobDataResponse> GetUserJobDataAsync(int UserID, int pagecount, int pageindex) {
            GetUserJobDataRequest inValue = new GetUserJobDataRequest();
            inValue.Body = new GetUserJobDataRequestBody();
            inValue.Body.UserID = UserID;
            inValue.Body.pagecount = pagecount;
            inValue.Body.pageindex = pageindex;
            return ((UploadImgFileSoap)(this)).GetUserJobDataAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateJobNewResponse UploadImgFileSoap.CreateJobNew(CreateJobNewRequest request) {
            return base.Channel.CreateJobNew(request);
        }
        
        public string CreateJobNew(string JobName, string SoftID, string GroupID, int RenderType, int RenderGrade, int ImageWidth, int ImageHeight, float LightNess, string ClientName, string SampleRoom, int CostType, float CostValue, string FileServer) {
            CreateJobNewRequest inValue = new CreateJobNewRequest();
            inValue.Body = new CreateJobNewRequestBody();
            inValue.Body.JobName = JobName;
            inValue.Body.SoftID = SoftID;
            inValue.Body.GroupID = GroupID;
            inValue.Body.RenderType = RenderType;
            inValue.Body.RenderGrade = RenderGrade;
            inValue.Body.ImageWidth = ImageWidth;
            inValue.Body.ImageHeight = ImageHeight;
            inValue.Body.LightNess = LightNess;
            inValue.Body.ClientName = ClientName;
            inValue.Body.SampleRoom = SampleRoom;
            inValue.Body.CostType = CostType;
            inValue.Body.CostValue = CostValue;
            inValue.Body.FileServer = FileServer;
            CreateJobNewResponse retVal = ((UploadImgFileSoap)(this)).CreateJobNew(inValue);
            return retVal.Body.CreateJobNewResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CreateJobNewResponse> UploadImgFileSoap.CreateJobNewAsync(CreateJobNewRequest request) {
            return base.Channel.CreateJobNewAsync(request);
        }
        
        public System.Threading.Tasks.Task<CreateJobNewResponse> CreateJobNewAsync(string JobName, string SoftID, string GroupID, int RenderType, int RenderGrade, int ImageWidth, int ImageHeight, float LightNess, string ClientName, string SampleRoom, int CostType, float CostValue, string FileServer) {
            CreateJobNewRequest inValue = new CreateJobNewRequest();
            inValue.Body = new CreateJobNewRequestBody();
            inValue.Body.JobName = JobName;
            inValue.Body.SoftID = SoftID;
            inValue.Body.GroupID = GroupID;
            inValue.Body.RenderType = RenderType;
            inValue.Body.RenderGrade = RenderGrade;
            inValue.Body.ImageWidth = ImageWidth;
            inValue.Body.ImageHeight = ImageHeight;
            inValue.Body.LightNess = LightNess;
            inValue.Body.ClientName = ClientName;
            inValue.Body.SampleRoom = SampleRoom;
            inValue.Body.CostType = CostType;
            inValue.Body.CostValue = CostValue;
            inValue.Body.FileServer = FileServer;
            return ((UploadImgFileSoap)(this)).CreateJobNewAsync(inValue);
        }
    }
}
