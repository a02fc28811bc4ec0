namespace quarovia.WebCloudOperation {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class WebCloudOperationSoapClient : System.ServiceModel.ClientBase<quarovia.WebCloudOperation.WebCloudOperationSoap>, quarovia.WebCloudOperation.WebCloudOperationSoap {
        
        public WebCloudOperationSoapClient() {
        }
        
        public WebCloudOperationSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public WebCloudOperationSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public WebCloudOperationSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public WebCloudOperationSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        quarovia.WebCloudOperation.CloudCreatetaskPartResponse quarovia.WebCloudOperation.WebCloudOperationSoap.CloudCreatetaskPart(quarovia.WebCloudOperation.CloudCreatetaskPartRequest request) {
            return base.Channel.CloudCreatetaskPart(request);
        }
        
        public quarovia.WebCloudOperation.RetJob CloudCreatetaskPart(string JobName, int UserId, byte[] DesignFile, int RenderType, int RenderGrade, int ImageWidth, int ImageHeight, float LightNess, string ClientName, string SampleRoom, int CostType, float CostValue, int BuserID) {
            quarovia.WebCloudOperation.CloudCreatetaskPartRequest inValue = new quarovia.WebCloudOperation.CloudCreatetaskPartRequest();
            inValue.JobName = JobName;
            inValue.UserId = UserId;
            inValue.DesignFile = DesignFile;
            inValue.RenderType = RenderType;
            inValue.RenderGrade = RenderGrade;
            inValue.ImageWidth = ImageWidth;
            inValue.ImageHeight = ImageHeight;
            inValue.LightNess = LightNess;
            inValue.ClientName = ClientName;
            inValue.SampleRoom = SampleRoom;
            inValue.CostType = CostType;
            inValue.CostValue = CostValue;
            inValue.BuserID = BuserID;
            quarovia.WebCloudOperation.CloudCreatetaskPartResponse retVal = ((quarovia.WebCloudOperation.WebCloudOperationSoap)(this)).CloudCreatetaskPart(inValue);
            return retVal.CloudCreatetaskPartResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<quarovia.WebCloudOperation.CloudCreatetaskPartResponse> quarovia.WebCloudOperation.WebCloudOperationSoap.CloudCreatetaskPartAsync(quarovia.WebCloudOperation.CloudCreatetaskPartRequest request) {
            return base.Channel.CloudCreatetaskPartAsync(request);
        }
        
        public System.Threading.Tasks.Task<quarovia.WebCloudOperation.CloudCreatetaskPartResponse> CloudCreatetaskPartAsync(string JobName, int UserId, byte[] DesignFile, int RenderType, int RenderGrade, int ImageWidth, int ImageHeight, float LightNess, string ClientName, string SampleRoom, int CostType, float CostValue, int BuserID) {
            quarovia.WebCloudOperation.CloudCreatetaskPartRequest inValue = new quarovia.WebCloudOperation.CloudCreatetaskPartRequest();
            inValue.JobName = JobName;
            inValue.UserId = UserId;
            inValue.DesignFile = DesignFile;
            inValue.RenderType = RenderType;
            inValue.RenderGrade = RenderGrade;
            inValue.ImageWidth = ImageWidth;
            inValue.ImageHeight = ImageHeight;
            inValue.LightNess = LightNess;
            inValue.ClientName = ClientName;
            inValue.SampleRoom = SampleRoom;
            inValue.CostType = CostType;
            inValue.CostValue = CostValue;
            inValue.BuserID = BuserID;
            return ((quarovia.WebCloudOperation.WebCloudOperationSoap)(this)).CloudCreatetaskPartAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        quarovia.WebCloudOperation.CloudCreatetaskResponse quarovia.WebCloudOperation.WebCloudOperationSoap.CloudCreatetask(quarovia.WebCloudOperation.CloudCreatetaskRequest request) {
            return base.Channel.CloudCreatetask(request);
        }
        
        public quarovia.WebCloudOperation.RetJob CloudCreatetask(string JobName, int UserId, byte[] DesignFile, int RenderType, int RenderGrade, int ImageWidth, int ImageHeight, float LightNess, string ClientName, string SampleRoom, int CostType, float CostValue) {
            quarovia.WebCloudOperation.CloudCreatetaskRequest inValue = new quarovia.WebCloudOperation.CloudCreatetaskRequest();
            inValue.JobName = JobName;
            inValue.UserId = UserId;
            inValue.DesignFile = DesignFile;
            inValue.RenderType = RenderType;
            inValue.RenderGrade = RenderGrade;
            inValue.ImageWidth = ImageWidth;
            inValue.ImageHeight = ImageHeight;
            inValue.LightNess = LightNess;
            inValue.ClientName = ClientName;
            inValue.SampleRoom = SampleRoom;
            inValue.CostType = CostType;
            inValue.CostValue = CostValue;
            quarovia.WebCloudOperation.CloudCreatetaskResponse retVal = ((quarovia.WebCloudOperation.WebCloudOperationSoap)(this)).CloudCreatetask(inValue);
            return retVal.CloudCreatetaskResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<quarovia.WebCloudOperation.CloudCreatetaskResponse> quarovia.WebCloudOperation.WebCloudOperationSoap.CloudCreatetaskAsync(quarovia.WebCloudOperation.CloudCreatetaskRequest request) {
            return base.Channel.CloudCreatetaskAsync(request);
        }
        
        public System.Threading.Tasks.Task<quarovia.WebCloudOperation.CloudCreatetaskResponse> CloudCreatetaskAsync(string JobName, int UserId, byte[] DesignFile, int RenderType, int RenderGrade, int ImageWidth, int ImageHeight, float LightNess, string ClientName, string SampleRoom, int CostType, float CostValue) {
            quarovia.WebCloudOperation.CloudCreatetaskRequest inValue = new quarovia.WebCloudOperation.CloudCreatetaskRequest();
            inValue.JobName = JobName;
            inValue.UserId = UserId;
            inValue.DesignFile = DesignFile;
            inValue.RenderType = RenderType;
            inValue.RenderGrade = RenderGrade;
            inValue.ImageWidth = ImageWidth;
            inValue.ImageHeight = ImageHeight;
            inValue.LightNess = LightNess;
            inValue.ClientName = ClientName;
            inValue.SampleRoom = SampleRoom;
            inValue.CostType = CostType;
            inValue.CostValue = CostValue;
            return ((quarovia.WebCloudOperation.WebCloudOperationSoap)(this)).CloudCreatetaskAsync(inValue);
        }
        
        public quarovia.WebCloudOperation.CRJob GetClientJob(string JobID) {
            return base.Channel.GetClientJob(JobID);
        }
        
        public System.Threading.Tasks.Task<quarovia.WebCloudOperation.CRJob> GetClientJobAsync(string JobID) {
            return base.Channel.GetClientJobAsync(JobID);
        }
        
        public quarovia.WebCloudOperation.UserInfo Clouduserverify(string username, string password, string codekey, string opcode, int Type) {
            return base.Channel.Clouduserverify(username, password, codekey, opcode, Type);
        }
        
        public System.Threading.Tasks.Task<quarovia.WebCloudOperation.UserInfo> ClouduserverifyAsync(string username, string password, string codekey, string opcode, int Type) {
            return base.Channel.ClouduserverifyAsync(username, password, codekey, opcode, Type);
        }
        
        public quarovia.WebCloudOperation.UserInfo GetUserInfo(int userid, string codekey) {
            return base.Channel.GetUserInfo(userid, codekey);
        }
        
        public System.Threading.Tasks.Task<quarovia.WebCloudOperation.UserInfo> GetUserInfoAsync(int userid, string codekey) {
            return base.Channel.GetUserInfoAsync(userid, codekey);
        }
        
        public quarovia.WebCloudOperation.CRJob GetPro3dJob(string ServerName) {
            return base.Channel.GetPro3dJob(ServerName);
        }
        
        public System.Threading.Tasks.Task<quarovia.WebCloudOperation.CRJob> GetPro3dJobAsync(string ServerName) {
            return base.Channel.GetPro3dJobAsync(ServerName);
        }
        
        public quarovia.WebCloudOperation.returnverify PutPro3dJob(int ServerID, string JobId, string MaxFile, string Memo) {
            return base.Channel.PutPro3dJob(ServerID, JobId, MaxFile, Memo);
        }
        
        public System.Threading.Tasks.Task<quarovia.WebCloudOperation.returnverify> PutPro3dJobAsync(int ServerID, string JobId, string MaxFile, string Memo) {
            return base.Channel.PutPro3dJobAsync(ServerID, JobId, MaxFile, Memo);
        }
        
        public quarovia.WebCloudOperation.CRJob GetRenderJob(string ServerName) {
            return base.Channel.GetRenderJob(ServerName);
        }
        
        public System.Threading.Tasks.Task<quarovia.WebCloudOperation.CRJob> GetRenderJobAsync(string ServerName) {
            return base.Channel.GetRenderJobAsync(ServerName);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        quarovia.WebCloudOperation.PutRenderJobEndResponse quarovia.WebCloudOperation.WebCloudOperationSoap.PutRenderJobEnd(quarovia.WebCloudOperation.PutRenderJobEndRequest request) {
            return base.Channel.PutRenderJobEnd(request);
        }
        
        public quarovia.WebCloudOperation.returnverify PutRenderJobEnd(int ServerID, string JobId, int RenderStatus, string StartTime, string EndTime, byte[] ImageData, string Memo) {
            quarovia.WebCloudOperation.PutRenderJobEndRequest inValue = new quarovia.WebCloudOperation.PutRenderJobEndRequest();
            inValue.ServerID = ServerID;
            inValue.JobId = JobId;
            inValue.RenderStatus = RenderStatus;
            inValue.StartTime = StartTime;
            inValue.EndTime = EndTime;
            inValue.ImageData = ImageData;
            inValue.Memo = Memo;
            quarovia.WebCloudOperation.PutRenderJobEndResponse retVal = ((quarovia.WebCloudOperation.WebCloudOperationSoap)(this)).PutRenderJobEnd(inValue);
            return retVal.PutRenderJobEndResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<quarovia.WebCloudOperation.PutRenderJobEndResponse> quarovia.WebCloudOperation.WebCloudOperationSoap.PutRenderJobEndAsync(quarovia.WebCloudOperation.PutRenderJobEndRequest request) {
            return base.Channel.PutRenderJobEndAsync(request);
        }
        
        public System.Threading.Tasks.Task<quarovia.WebCloudOperation.PutRenderJobEndResponse> PutRenderJobEndAsync(int ServerID, string JobId, int RenderStatus, string StartTime, string EndTime, byte[] ImageData, string Memo) {
            quarovia.WebCloudOperation.PutRenderJobEndRequest inValue = new quarovia.WebCloudOperation.PutRenderJobEndRequest();
            inValue.ServerID = ServerID;
            inValue.JobId = JobId;
            inValue.RenderStatus = RenderStatus;
            inValue.StartTime = StartTime;
            inValue.EndTime = EndTime;
            inValue.ImageData = ImageData;
            inValue.Memo = Memo;
            return ((quarovia.WebCloudOperation.WebCloudOperationSoap)(this)).PutRenderJobEndAsync(inValue);
        }
        
        public quarovia.WebCloudOperation.returnverify PutRenderJob(int ServerID, string JobId, int RenderStatus, string StartTime, string EndTime, string Memo) {
            return base.Channel.PutRenderJob(ServerID, JobId, RenderStatus, StartTime, EndTime, Memo);
        }
        
        public System.Threading.Tasks.Task<quarovia.WebCloudOperation.returnverify> PutRenderJobAsync(int ServerID, string JobId, int RenderStatus, string StartTime, string EndTime, string Memo) {
            return base.Channel.PutRenderJobAsync(ServerID, JobId, RenderStatus, StartTime, EndTime, Memo);
        }
        
        public quarovia.WebCloudOperation.returnverify PayTuobi(int UserID, float Money, string CodeKey) {
            return base.Channel.PayTuobi(UserID, Money, CodeKey);
        }
        
        public System.Threading.Tasks.Task<quarovia.WebCloudOperation.returnverify> PayTuobiAsync(int UserID, float Money, string CodeKey) {
            return base.Channel.PayTuobiAsync(UserID, Money, CodeKey);
        }
        
        public quarovia.WebCloudOperation.UserInfo QueryMoney(int userid) {
            return base.Channel.QueryMoney(userid);
        }
        
        public System.Threading.Tasks.Task<quarovia.WebCloudOperation.UserInfo> QueryMoneyAsync(int userid) {
            return base.Channel.QueryMoneyAsync(userid);
        }
        
        public float QueryPreMoney(string LastSN) {
            return base.Channel.QueryPreMoney(LastSN);
        }
        
        public System.Threading.Tasks.Task<float> QueryPreMoneyAsync(string LastSN) {
            return base.Channel.QueryPreMoneyAsync(LastSN);
        }
        
        public quarovia.WebCloudOperation.returnverify SendMail(int userid, string jobID) {
            return base.Channel.SendMail(userid, jobID);
        }
        
        public System.Threading.Tasks.Task<quarovia.WebCloudOperation.returnverify> SendMailAsync(int userid, string jobID) {
            return base.Channel.SendMailAsync(userid, jobID);
        }
        
        public string GetUserJobs(int UserID) {
            return base.Channel.GetUserJobs(UserID);
        }
        
        public System.Threading.Tasks.Task<string> GetUserJobsAsync(int UserID) {
            return base.Channel.GetUserJobsAsync(UserID);
        }
        
        public string GetUserJobsPart(int BUserID) {
            return base.Channel.GetUserJobsPart(BUserID);
        }
        
        public System.Threading.Tasks.Task<string> GetUserJobsPartAsync(int BUserID) {
            return base.Channel.GetUserJobsPartAsync(BUserID);
        }
        
        public string GetJobFilePath(int count, int renderServer) {
            return base.Channel.GetJobFilePath(count, renderServer);
        }
        
        public System.Threading.Tasks.Task<string> GetJobFilePathAsync(int count, int renderServer) {
            return base.Channel.GetJobFilePathAsync(count, renderServer);
        }
        
        public quarovia.WebCloudOperation.returnverify ChangFirstRenderserver(int RenderServer, string clientname) {
            return base.Channel.ChangFirstRenderserver(RenderServer, clientname);
        }
        
        public System.Threading.Tasks.Task<quarovia.WebCloudOperation.returnverify> ChangFirstRenderserverAsync(int RenderServer, string clientname) {
            return base.Channel.ChangFirstRenderserverAsync(RenderServer, clientname);
        }
        
        public quarovia.WebCloudOperation.returnverify ChangFirstRenderserverYsh(int RenderServer, string clientname) {
            return base.Channel.ChangFirstRenderserverYsh(RenderServer, clientname);
        }
        
        public System.Threading.Tasks.Task<quarovia.WebCloudOperation.returnverify> ChangFirstRenderserverYshAsync(int RenderServer, string clientname) {
            return base.Channel.ChangFirstRenderserverYshAsync(RenderServer, clientname);
        }
        
        public quarovia.WebCloudOperation.returnverify MulChangRenderStatus(string[] JobIDs) {
            return base.Channel.MulChangRenderStatus(JobIDs);
        }
        
        public System.Threading.Tasks.Task<quarovia.WebCloudOperation.returnverify> MulChangRenderStatusAsync(string[] JobIDs) {
            return base.Channel.MulChangRenderStatusAsync(JobIDs);
        }
        
        public quarovia.WebCloudOperation.returnverify ChangRenderStatus(string JobID, int status) {
            return base.Channel.ChangRenderStatus(JobID, status);
        }
        
        public System.Threading.Tasks.Task<quarovia.WebCloudOperation.returnverify> ChangRenderStatusAsync(string JobID, int status) {
            return base.Channel.ChangRenderStatusAsync(JobID, status);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        quarovia.WebCloudOperation.UpLoadImgFileResponse quarovia.WebCloudOperation.WebCloudOperationSoap.UpLoadImgFile(quarovia.WebCloudOperation.UpLoadImgFileRequest request) {
            return base.Channel.UpLoadImgFile(request);
        }
        
        public quarovia.WebCloudOperation.returnverify UpLoadImgFile(string JobID, byte[] imageFile, int wight, int hight) {
            quarovia.WebCloudOperation.UpLoadImgFileRequest inValue = new quarovia.WebCloudOperation.UpLoadImgFileRequest();
            inValue.JobID = JobID;
            inValue.imageFile = imageFile;
            inValue.wight = wight;
            inValue.hight = hight;
            quarovia.WebCloudOperation.UpLoadImgFileResponse retVal = ((quarovia.WebCloudOperation.WebCloudOperationSoap)(this)).UpLoadImgFile(inValue);
            return retVal.UpLoadImgFileResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<quarovia.WebCloudOperation.UpLoadImgFileResponse> quarovia.WebCloudOperation.WebCloudOperationSoap.UpLoadImgFileAsync(quarovia.WebCloudOperation.UpLoadImgFileRequest request) {
            return base.Channel.UpLoadImgFileAsync(request);
        }
        
        public System.Threading.Tasks.Task<quarovia.WebCloudOperation.UpLoadImgFileResponse> UpLoadImgFileAsync(string JobID, byte[] imageFile, int wight, int hight) {
            quarovia.WebCloudOperation.UpLoadImgFileRequest inValue = new quarovia.WebCloudOperation.UpLoadImgFileRequest();
            inValue.JobID = JobID;
            inValue.imageFile = imageFile;
            inValue.wight = wight;
            inValue.hight = hight;
            return ((quarovia.WebCloudOperation.WebCloudOperationSoap)(this)).UpLoadImgFileAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        quarovia.WebCloudOperation.UpLoadImgFilePartResponse quarovia.WebCloudOperation.WebCloudOperationSoap.UpLoadImgFilePart(quarovia.WebCloudOperation.UpLoadImgFilePartRequest request) {
            return base.Channel.UpLoadImgFilePart(request);
        }
        
        public quarovia.WebCloudOperation.returnverify UpLoadImgFilePart(string JobID, byte[] imageFile, int wight, int hight) {
            quarovia.WebCloudOperation.UpLoadImgFilePartRequest inValue = new quarovia.WebCloudOperation.UpLoadImgFilePartRequest();
            inValue.JobID = JobID;
            inValue.imageFile = imageFile;
            inValue.wight = wight;
            inValue.hight = hight;
            quarovia.WebCloudOperation.UpLoadImgFilePartResponse retVal = ((quarovia.WebCloudOperation.WebCloudOperationSoap)(this)).UpLoadImgFilePart(inValue);
            return retVal.UpLoadImgFilePartResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<quarovia.WebCloudOperation.UpLoadImgFilePartResponse> quarovia.WebCloudOperation.WebCloudOperationSoap.UpLoadImgFilePartAsync(quarovia.WebCloudOperation.UpLoadImgFilePartRequest request) {
            return base.Channel.UpLoadImgFilePartAsync(request);
        }
        
        public System.Threading.Tasks.Task<quarovia.WebCloudOperation.UpLoadImgFilePartResponse> UpLoadImgFilePartAsync(string JobID, byte[] imageFile, int wight, int hight) {
            quarovia.WebCloudOperation.UpLoadImgFilePartRequest inValue = new quarovia.WebCloudOperation.UpLoadImgFilePartRequest();
            inValue.JobID = JobID;
            inValue.imageFile = imageFile;
            inValue.wight = wight;
            inValue.hight = hight;
            return ((quarovia.WebCloudOperation.WebCloudOperationSoap)(this)).UpLoadImgFilePartAsync(inValue);
        }
        
        public quarovia.WebCloudOperation.CRJob GetProTopJob(int status, int serverID) {
            return base.Channel.GetProTopJob(status, serverID);
        }
        
        public System.Threading.Tasks.Task<quarovia.WebCloudOperation.CRJob> GetProTopJobAsync(int status, int serverID) {
            return base.Channel.GetProTopJobAsync(status, serverID);
        }
        
        public quarovia.WebCloudOperation.CRJob GetProTopJobAgain(int status, int serverID, string JobID) {
            return base.Channel.GetProTopJobAgain(status, serverID, JobID);
        }
        
        public System.Threading.Tasks.Task<quarovia.WebCloudOperation.CRJob> GetProTopJobAgainAsync(int status, int serverID, string JobID) {
            return base.Channel.GetProTopJobAgainAsync(status, serverID, JobID);
        }
        
        public quarovia.WebCloudOperation.CRJob GetPayTopJob(int status, int PayFlag) {
            return base.Channel.GetPayTopJob(status, PayFlag);
        }
        
        public System.Threading.Tasks.Task<quarovia.WebCloudOperation.CRJob> GetPayTopJobAsync(int status, int PayFlag) {
            return base.Channel.GetPayTopJobAsync(status, PayFlag);
        }
        
        public quarovia.WebCloudOperation.returnverify ChangeRenderServer(string JobID, int ServerID) {
            return base.Channel.ChangeRenderServer(JobID, ServerID);
        }
        
        public System.Threading.Tasks.Task<quarovia.WebCloudOperation.returnverify> ChangeRenderServerAsync(string JobID, int ServerID) {
            return base.Channel.ChangeRenderServerAsync(JobID, ServerID);
        }
        
        public quarovia.WebCloudOperation.returnverify QueryRenderServer(string ServerName) {
            return base.Channel.QueryRenderServer(ServerName);
        }
        
        public System.Threading.Tasks.Task<quarovia.WebCloudOperation.returnverify> QueryRenderServerAsync(string ServerName) {
            return base.Channel.QueryRenderServerAsync(ServerName);
        }
        
        public quarovia.WebCloudOperation.returnverify QueryCost(int flagpay) {
            return base.Channel.QueryCost(flagpay);
        }
        
        public System.Threading.Tasks.Task<quarovia.WebCloudOperation.returnverify> QueryCostAsync(int flagpay) {
            return base.Channel.QueryCostAsync(flagpay);
        }
        
        public quarovia.WebCloudOperation.returnverify ChangeCost(int flagpay, float costvalue, string JobID) {
            return base.Channel.ChangeCost(flagpay, costvalue, JobID);
        }
        
        public System.Threading.Tasks.Task<quarovia.WebCloudOperation.returnverify> ChangeCostAsync(int flagpay, float costvalue, string JobID) {
            return base.Channel.ChangeCostAsync(flagpay, costvalue, JobID);
        }
    }
}


namespace quarovia.Web3DCloudDesignCynenor {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class UpLoadProductRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string type;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string userId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string name;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string room;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string ptype;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string style;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string series;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string htype;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public byte[] file;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=9)]
        public float minwidth;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=10)]
        public float maxwidth;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=11)]
        public float width;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=12)]
        public float height;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=13)]
        public float depth;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=14)]
        public float price;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=15)]
        public string designer;
        
        public UpLoadProductRequestBody() {
        }
        
        public UpLoadProductRequestBody(string type, string userId, string name, string room, string ptype, string style, string series, string htype, byte[] file, float minwidth, float maxwidth, float width, float height, float depth, float price, string designer) {
            this.type = type;
            this.userId = userId;
            this.name = name;
            this.room = room;
            this.ptype = ptype;
            this.style = style;
            this.series = series;
            this.htype = htype;
            this.file = file;
            this.minwidth = minwidth;
            this.maxwidth = maxwidth;
            this.width = width;
            this.height = height;
            this.depth = depth;
            this.price = price;
            this.designer = designer;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class UpLoadUnitRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string userId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string name;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string room;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string ptype;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string htype;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public byte[] file;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public float minwidth;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public float maxwidth;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=8)]
        public float width;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=9)]
        public float height;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=10)]
        public float depth;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=11)]
        public float price;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=12)]
        public string designer;
        
        public UpLoadUnitRequestBody() {
        }
        
        public UpLoadUnitRequestBody(string userId, string name, string room, string ptype, string htype, byte[] file, float minwidth, float maxwidth, float width, float height, float depth, float price, string designer) {
            this.userId = userId;
            this.name = name;
            this.room = room;
            this.ptype = ptype;
            this.htype = htype;
            this.file = file;
            this.minwidth = minwidth;
            this.maxwidth = maxwidth;
            this.width = width;
            this.height = height;
            this.depth = depth;
            this.price = price;
            this.designer = designer;
        }
    }
}
