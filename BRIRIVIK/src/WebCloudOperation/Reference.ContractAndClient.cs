namespace BririVik.WebCloudOperation {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="WebCloudOperation.WebCloudOperationSoap")]
    public interface WebCloudOperationSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CloudCreatetaskPart", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        CloudCreatetaskPartResponse CloudCreatetaskPart(CloudCreatetaskPartRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CloudCreatetaskPart", ReplyAction="*")]
        System.Threading.Tasks.Task<CloudCreatetaskPartResponse> CloudCreatetaskPartAsync(CloudCreatetaskPartRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CloudCreatetask", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        CloudCreatetaskResponse CloudCreatetask(CloudCreatetaskRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CloudCreatetask", ReplyAction="*")]
        System.Threading.Tasks.Task<CloudCreatetaskResponse> CloudCreatetaskAsync(CloudCreatetaskRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetClientJob", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        CRJob GetClientJob(string JobID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetClientJob", ReplyAction="*")]
        System.Threading.Tasks.Task<CRJob> GetClientJobAsync(string JobID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Clouduserverify", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        UserInfo Clouduserverify(string username, string password, string codekey, string opcode, int Type);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Clouduserverify", ReplyAction="*")]
        System.Threading.Tasks.Task<UserInfo> ClouduserverifyAsync(string username, string password, string codekey, string opcode, int Type);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetUserInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        UserInfo GetUserInfo(int userid, string codekey);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetUserInfo", ReplyAction="*")]
        System.Threading.Tasks.Task<UserInfo> GetUserInfoAsync(int userid, string codekey);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetPro3dJob", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        CRJob GetPro3dJob(string ServerName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetPro3dJob", ReplyAction="*")]
        System.Threading.Tasks.Task<CRJob> GetPro3dJobAsync(string ServerName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/PutPro3dJob", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        returnverify PutPro3dJob(int ServerID, string JobId, string MaxFile, string Memo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/PutPro3dJob", ReplyAction="*")]
        System.Threading.Tasks.Task<returnverify> PutPro3dJobAsync(int ServerID, string JobId, string MaxFile, string Memo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetRenderJob", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        CRJob GetRenderJob(string ServerName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetRenderJob", ReplyAction="*")]
        System.Threading.Tasks.Task<CRJob> GetRenderJobAsync(string ServerName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/PutRenderJobEnd", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PutRenderJobEndResponse PutRenderJobEnd(PutRenderJobEndRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/PutRenderJobEnd", ReplyAction="*")]
        System.Threading.Tasks.Task<PutRenderJobEndResponse> PutRenderJobEndAsync(PutRenderJobEndRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/PutRenderJob", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        returnverify PutRenderJob(int ServerID, string JobId, int RenderStatus, string StartTime, string EndTime, string Memo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/PutRenderJob", ReplyAction="*")]
        System.Threading.Tasks.Task<returnverify> PutRenderJobAsync(int ServerID, string JobId, int RenderStatus, string StartTime, string EndTime, string Memo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/PayTuobi", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        returnverify PayTuobi(int UserID, float Money, string CodeKey);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/PayTuobi", ReplyAction="*")]
        System.Threading.Tasks.Task<returnverify> PayTuobiAsync(int UserID, float Money, string CodeKey);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/QueryMoney", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        UserInfo QueryMoney(int userid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/QueryMoney", ReplyAction="*")]
        System.Threading.Tasks.Task<UserInfo> QueryMoneyAsync(int userid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/QueryPreMoney", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        float QueryPreMoney(string LastSN);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/QueryPreMoney", ReplyAction="*")]
        System.Threading.Tasks.Task<float> QueryPreMoneyAsync(string LastSN);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SendMail", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        returnverify SendMail(int userid, string jobID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SendMail", ReplyAction="*")]
        System.Threading.Tasks.Task<returnverify> SendMailAsync(int userid, string jobID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetUserJobs", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetUserJobs(int UserID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetUserJobs", ReplyAction="*")]
        System.Threading.Tasks.Task<string> GetUserJobsAsync(int UserID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetUserJobsPart", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetUserJobsPart(int BUserID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetUserJobsPart", ReplyAction="*")]
        System.Threading.Tasks.Task<string> GetUserJobsPartAsync(int BUserID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetJobFilePath", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetJobFilePath(int count, int renderServer);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetJobFilePath", ReplyAction="*")]
        System.Threading.Tasks.Task<string> GetJobFilePathAsync(int count, int renderServer);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ChangFirstRenderserver", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        returnverify ChangFirstRenderserver(int RenderServer, string clientname);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ChangFirstRenderserver", ReplyAction="*")]
        System.Threading.Tasks.Task<returnverify> ChangFirstRenderserverAsync(int RenderServer, string clientname);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ChangFirstRenderserverYsh", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        returnverify ChangFirstRenderserverYsh(int RenderServer, string clientname);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ChangFirstRenderserverYsh", ReplyAction="*")]
        System.Threading.Tasks.Task<returnverify> ChangFirstRenderserverYshAsync(int RenderServer, string clientname);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/MulChangRenderStatus", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        returnverify MulChangRenderStatus(string[] JobIDs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/MulChangRenderStatus", ReplyAction="*")]
        System.Threading.Tasks.Task<returnverify> MulChangRenderStatusAsync(string[] JobIDs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ChangRenderStatus", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        returnverify ChangRenderStatus(string JobID, int status);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ChangRenderStatus", ReplyAction="*")]
        System.Threading.Tasks.Task<returnverify> ChangRenderStatusAsync(string JobID, int status);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UpLoadImgFile", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        UpLoadImgFileResponse UpLoadImgFile(UpLoadImgFileRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UpLoadImgFile", ReplyAction="*")]
        System.Threading.Tasks.Task<UpLoadImgFileResponse> UpLoadImgFileAsync(UpLoadImgFileRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UpLoadImgFilePart", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        UpLoadImgFilePartResponse UpLoadImgFilePart(UpLoadImgFilePartRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UpLoadImgFilePart", ReplyAction="*")]
        System.Threading.Tasks.Task<UpLoadImgFilePartResponse> UpLoadImgFilePartAsync(UpLoadImgFilePartRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetProTopJob", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        CRJob GetProTopJob(int status, int serverID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetProTopJob", ReplyAction="*")]
        System.Threading.Tasks.Task<CRJob> GetProTopJobAsync(int status, int serverID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetProTopJobAgain", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        CRJob GetProTopJobAgain(int status, int serverID, string JobID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetProTopJobAgain", ReplyAction="*")]
        System.Threading.Tasks.Task<CRJob> GetProTopJobAgainAsync(int status, int serverID, string JobID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetPayTopJob", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        CRJob GetPayTopJob(int status, int PayFlag);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetPayTopJob", ReplyAction="*")]
        System.Threading.Tasks.Task<CRJob> GetPayTopJobAsync(int status, int PayFlag);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ChangeRenderServer", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        returnverify ChangeRenderServer(string JobID, int ServerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ChangeRenderServer", ReplyAction="*")]
        System.Threading.Tasks.Task<returnverify> ChangeRenderServerAsync(string JobID, int ServerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/QueryRenderServer", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        returnverify QueryRenderServer(string ServerName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/QueryRenderServer", ReplyAction="*")]
        System.Threading.Tasks.Task<returnverify> QueryRenderServerAsync(string ServerName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/QueryCost", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        returnverify QueryCost(int flagpay);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/QueryCost", ReplyAction="*")]
        System.Threading.Tasks.Task<returnverify> QueryCostAsync(int flagpay);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ChangeCost", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        returnverify ChangeCost(int flagpay, float costvalue, string JobID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ChangeCost", ReplyAction="*")]
        System.Threading.Tasks.Task<returnverify> ChangeCostAsync(int flagpay, float costvalue, string JobID);
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/")]
    public partial class returnverify {
        
        private int sN;
        
        private string fVerifyResult;
        
        public returnverify() {
        }
        
        /// <remarks/>
        public int SN {
            get {
                return this.sN;
            }
            set {
                this.sN = value;
            }
        }
        
        /// <remarks/>
        public string FVerifyResult {
            get {
                return this.fVerifyResult;
            }
            set {
                this.fVerifyResult = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/")]
    public partial class UserInfo {
        
        private int fUserID;
        
        private string fUserName;
        
        private string fCompany;
        
        private float fMoney;
        
        public UserInfo() {
        }
        
        /// <remarks/>
        public int FUserID {
            get {
                return this.fUserID;
            }
            set {
                this.fUserID = value;
            }
        }
        
        /// <remarks/>
        public string FUserName {
            get {
                return this.fUserName;
            }
            set {
                this.fUserName = value;
            }
        }
        
        /// <remarks/>
        public string FCompany {
            get {
                return this.fCompany;
            }
            set {
                this.fCompany = value;
            }
        }
        
        /// <remarks/>
        public float FMoney {
            get {
                return this.fMoney;
            }
            set {
                this.fMoney = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/")]
    public partial class CRJob {
        
        private string fJobID;
        
        private string fLSN;
        
        private int fuserID;
        
        private int fcreateFormNum;
        
        private int fmatCount;
    
        private int flabelCount;
        
        private int fRenderStatus;
        
        private string fSpecialInstructions;
        
        private int ftaskRequire;
        
        private int frenderServerID;
        
        private string fclientname;
        
        private int fPayFlag;
        
        private int fcreatestatus;
        
        private System.DateTime fsubmitTime;
        
        private System.DateTime fstartTime;
        
        private System.DateTime fendTime;
        
        private float fInvoiceMoney;
        
        private float fCost;
        
        private System.DateTime fPayTime;
        
        private string fFurnitureType;

        private decimal ffixCharge;

        private string fBuyer;

        private string fBuyerBranch;

        private string fDesigner;

        private string fSalesMan;
        
        private System.DateTime fPreSendTime;
        
        private float fcostfee;

        private string zx_keeper;

        /// <remarks/>
        public string ZX_Keeper {
            get {
                return this.zx_keeper;
            }
            set {
                this.zx_keeper = value;
            }
        }

        /// <remarks/>
        public System.DateTime FPreSendTime {
            get {
                return this.fPreSendTime;
            }
            set {
                this.fPreSendTime = value;
            }
        }

        /// <remarks/>
        public decimal FixCharge {
            get
            {
                return this.ffixCharge;
            }
            set
            {
                this.ffixCharge = value;
            }
        }

        /// <remarks/>
        public string Buyer
        {
            get
            {
                return this.fBuyer;
            }
            set
            {
                this.fBuyer = value;
            }
        }

        /// <remarks/>
        public string BuyerBranch
        {
            get
            {
                return this.fBuyerBranch;
            }
            set
            {
                this.fBuyerBranch = value;
            }
        }


        /// <remarks/>
        public string Designer
        {
            get
            {
                return this.fDesigner;
            }
            set
            {
                this.fDesigner = value;
            }
        }


        /// <remarks/>
        public string SalesMan
        {
            get
            {
                return this.fSalesMan;
            }
            set
            {
                this.fSalesMan = value;
            }
        }


        /// <remarks/>
        public string FurnitureType
        {
            get
            {
                return this.fFurnitureType;
            }
            set
            {
                this.fFurnitureType = value;
            }
        }

        /// <remarks/>
        public string JobID {
            get {
                return this.fJobID;
            }
            set {
                this.fJobID = value;
            }
        }
        
        /// <remarks/>
        public string LSN {
            get {
                return this.fLSN;
            }
            set {
                this.fLSN = value;
            }
        }
        
        /// <remarks/>
        public int userID {
            get {
                return this.fuserID;
            }
            set {
                this.fuserID = value;
            }
        }
        
        /// <remarks/>
        public int createFormNum {
            get {
                return this.fcreateFormNum;
            }
            set {
                this.fcreateFormNum = value;
            }
        }
        
        /// <remarks/>
        public int matCount {
            get {
                return this.fmatCount;
            }
            set {
                this.fmatCount = value;
            }
        }
        
        /// <remarks/>
        public int labelCount {
            get {
                return this.flabelCount;
            }
            set {
                this.flabelCount = value;
            }
        }
        
        /// <remarks/>
        public int RenderStatus {
            get {
                return this.fRenderStatus;
            }
            set {
                this.fRenderStatus = value;
            }
        }
        
        /// <remarks/>
        public string SpecialInstructions {
            get {
                return this.fSpecialInstructions;
            }
            set {
                this.fSpecialInstructions = value;
            }
        }
        
        /// <remarks/>
        public int taskRequire {
            get {
                return this.ftaskRequire;
            }
            set {
                this.ftaskRequire = value;
            }
        }
        
        /// <remarks/>
        public int renderServerID {
            get {
                return this.frenderServerID;
            }
            set {
                this.frenderServerID = value;
            }
        }
        
        /// <remarks/>
        public string clientname {
            get {
                return this.fclientname;
            }
            set {
                this.fclientname = value;
            }
        }
        
        /// <remarks/>
        public int PayFlag {
            get {
                return this.fPayFlag;
            }
            set {
                this.fPayFlag = value;
            }
        }
        
        /// <remarks/>
        public int createstatus {
            get {
                return this.fcreatestatus;
            }
            set {
                this.fcreatestatus = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime submitTime {
            get {
                return this.fsubmitTime;
            }
            set {
                this.fsubmitTime = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime startTime {
            get {
                return this.fstartTime;
            }
            set {
                this.fstartTime = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime endTime {
            get {
                return this.fendTime;
            }
            set {
                this.fendTime = value;
            }
        }
        
        /// <remarks/>
        public float InvoiceMoney {
            get {
                return this.fInvoiceMoney;
            }
            set {
                this.fInvoiceMoney = value;
            }
        }
        
        /// <remarks/>
        public float Cost {
            get {
                return this.fCost;
            }
            set {
                this.fCost = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime PayTime {
            get {
                return this.fPayTime;
            }
            set {
                this.fPayTime = value;
            }
        }
        
        /// <remarks/>
        public float costfee {
            get {
                return this.fcostfee;
            }
            set {
                this.fcostfee = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/")]
    public partial class returnverifybak {
        
        private int nSN;
        
        private string fVerifyResult;
        
        public returnverifybak() {
        }
        
        /// <remarks/>
        public int SN {
            get {
                return this.nSN;
            }
            set {
                this.nSN = value;
            }
        }
        
        /// <remarks/>
        public string FVerifyResult {
            get {
                return this.fVerifyResult;
            }
            set {
                this.fVerifyResult = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CloudCreatetaskPartRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CloudCreatetaskPart", Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("code", IsNullable=true)]
        public string code;
        
        public CloudCreatetaskPartRequest() {
        }
        
        public CloudCreatetaskPartRequest(string code) {
            this.code = code;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CloudCreatetaskPartResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CloudCreatetaskPartResponse", Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("result", IsNullable=true)]
        public string result;
        
        public CloudCreatetaskPartResponse() {
        }
        
        public CloudCreatetaskPartResponse(string result) {
            this.result = result;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CloudCreatetaskRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CloudCreatetask", Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("code", IsNullable=true)]
        public string code;
        
        public CloudCreatetaskRequest() {
        }
        
        public CloudCreatetaskRequest(string code) {
            this.code = code;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CloudCreatetaskResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CloudCreatetaskResponse", Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("result", IsNullable=true)]
        public string result;
        
        public CloudCreatetaskResponse() {
        }
        
        public CloudCreatetaskResponse(string result) {
            this.result = result;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class PutRenderJobEndRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="PutRenderJobEnd", Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("code", IsNullable=true)]
        public string code;
        
        public PutRenderJobEndRequest() {
        }
        
        public PutRenderJobEndRequest(string code) {
            this.code = code;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class PutRenderJobEndResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="PutRenderJobEndResponse", Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("result", IsNullable=true)]
        public string result;
        
        public PutRenderJobEndResponse() {
        }
        
        public PutRenderJobEndResponse(string result) {
            this.result = result;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UpLoadImgFileRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UpLoadImgFile", Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("code", IsNullable=true)]
        public string code;
        
        public UpLoadImgFileRequest() {
        }
        
        public UpLoadImgFileRequest(string code) {
            this.code = code;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UpLoadImgFileResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UpLoadImgFileResponse", Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("result", IsNullable=true)]
        public string result;
        
        public UpLoadImgFileResponse() {
        }
        
        public UpLoadImgFileResponse(string result) {
            this.result = result;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UpLoadImgFilePartRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UpLoadImgFilePart", Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("code", IsNullable=true)]
        public string code;
        
        public UpLoadImgFilePartRequest() {
        }
        
        public UpLoadImgFilePartRequest(string code) {
            this.code = code;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UpLoadImgFilePartResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UpLoadImgFilePartResponse", Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("result", IsNullable=true)]
        public string result;
        
        public UpLoadImgFilePartResponse() {
        }
        
        public UpLoadImgFilePartResponse(string result) {
            this.result = result;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    public interface WebCloudOperationSoapChannel : WebCloudOperationSoap, System.ServiceModel.IClientChannel {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class WebCloudOperationSoapClient : System.ServiceModel.ClientBase<WebCloudOperationSoap>, WebCloudOperationSoap {
        
        /// <summary>
        /// Implement this partial method to configure the service endpoint.
        /// </summary>
        /// <param name="serviceEndpoint">The endpoint to configure</param>
        /// <param name="clientCredentials">The client credentials</param>
        static partial void ConfigureEndpoint(System.ServiceModel.Description.ServiceEndpoint serviceEndpoint, System.ServiceModel.Description.ClientCredentials clientCredentials);
        
        public WebCloudOperationSoapClient(EndpointConfiguration endpointConfiguration) : 
                base(WebCloudOperationSoapClient.GetBindingForEndpoint(endpointConfiguration), WebCloudOperationSoapClient.GetEndpointAddress(endpointConfiguration)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
            ConfigureEndpoint(this.Endpoint, this.ClientCredentials);
        }
        
        public WebCloudOperationSoapClient(EndpointConfiguration endpointConfiguration, string remoteAddress) : 
                base(WebCloudOperationSoapClient.GetBindingForEndpoint(endpointConfiguration), new System.ServiceModel.EndpointAddress(remoteAddress)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
            ConfigureEndpoint(this.Endpoint, this.ClientCredentials);
        }
        
        public WebCloudOperationSoapClient(EndpointConfiguration endpointConfiguration, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(WebCloudOperationSoapClient.GetBindingForEndpoint(endpointConfiguration), remoteAddress) {
            this.Endpoint.Name = endpointConfiguration.ToString();
            ConfigureEndpoint(this.Endpoint, this.ClientCredentials);
        }
        
        public WebCloudOperationSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CloudCreatetaskPartResponse WebCloudOperationSoap.CloudCreatetaskPart(CloudCreatetaskPartRequest request) {
            return base.Channel.CloudCreatetaskPart(request);
        }
        
        public string CloudCreatetaskPart(string code) {
            CloudCreatetaskPartRequest inValue = new CloudCreatetaskPartRequest();
            inValue.code = code;
            CloudCreatetaskPartResponse retVal = ((WebCloudOperationSoap)(this)).CloudCreatetaskPart(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Threading.Tasks.Task<CloudCreatetaskPartResponse> CloudCreatetaskPartAsync(CloudCreatetaskPartRequest request) {
            return base.Channel.CloudCreatetaskPartAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CloudCreatetaskResponse WebCloudOperationSoap.CloudCreatetask(CloudCreatetaskRequest request) {
            return base.Channel.CloudCreatetask(request);
        }
        
        public string CloudCreatetask(string code) {
            CloudCreatetaskRequest inValue = new CloudCreatetaskRequest();
            inValue.code = code;
            CloudCreatetaskResponse retVal = ((WebCloudOperationSoap)(this)).CloudCreatetask(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Threading.Tasks.Task<CloudCreatetaskResponse> CloudCreatetaskAsync(CloudCreatetaskRequest request) {
            return base.Channel.CloudCreatetaskAsync(request);
        }
        
        public CRJob GetClientJob(string JobID) {
            return base.Channel.GetClientJob(JobID);
        }
        
        public System.Threading.Tasks.Task<CRJob> GetClientJobAsync(string JobID) {
            return base.Channel.GetClientJobAsync(JobID);
        }
        
        public UserInfo Clouduserverify(string username, string password, string codekey, string opcode, int Type) {
            return base.Channel.Clouduserverify(username, password, codekey, opcode, Type);
        }
        
        public System.Threading.Tasks.Task<UserInfo> ClouduserverifyAsync(string username, string password, string codekey, string opcode, int Type) {
            return base.Channel.ClouduserverifyAsync(username, password, codekey, opcode, Type);
        }
        
        public UserInfo GetUserInfo(int userid, string codekey) {
            return base.Channel.GetUserInfo(userid, codekey);
        }
        
        public System.Threading.Tasks.Task<UserInfo> GetUserInfoAsync(int userid, string codekey) {
            return base.Channel.GetUserInfoAsync(userid, codekey);
        }
        
        public CRJob GetPro3dJob(string ServerName) {
            return base.Channel.GetPro3dJob(ServerName);
        }
        
        public System.Threading.Tasks.Task<CRJob> GetPro3dJobAsync(string ServerName) {
            return base.Channel.GetPro3dJobAsync(ServerName);
        }
        
        public returnverify PutPro3dJob(int ServerID, string JobId, string MaxFile, string Memo) {
            return base.Channel.PutPro3dJob(ServerID, JobId, MaxFile, Memo);
        }
        
        public System.Threading.Tasks.Task<returnverify> PutPro3dJobAsync(int ServerID, string JobId, string MaxFile, string Memo) {
            return base.Channel.PutPro3dJobAsync(ServerID, JobId, MaxFile, Memo);
        }
        
        public CRJob GetRenderJob(string ServerName) {
            return base.Channel.GetRenderJob(ServerName);
        }
        
        public System.Threading.Tasks.Task<CRJob> GetRenderJobAsync(string ServerName) {
            return base.Channel.GetRenderJobAsync(ServerName);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PutRenderJobEndResponse WebCloudOperationSoap.PutRenderJobEnd(PutRenderJobEndRequest request) {
            return base.Channel.PutRenderJobEnd(request);
        }
        
        public string PutRenderJobEnd(string code) {
            PutRenderJobEndRequest inValue = new PutRenderJobEndRequest();
            inValue.code = code;
            PutRenderJobEndResponse retVal = ((WebCloudOperationSoap)(this)).PutRenderJobEnd(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Threading.Tasks.Task<PutRenderJobEndResponse> PutRenderJobEndAsync(PutRenderJobEndRequest request) {
            return base.Channel.PutRenderJobEndAsync(request);
        }
        
        public returnverify PutRenderJob(int ServerID, string JobId, int RenderStatus, string StartTime, string EndTime, string Memo) {
            return base.Channel.PutRenderJob(ServerID, JobId, RenderStatus, StartTime, EndTime, Memo);
        }
        
        public System.Threading.Tasks.Task<returnverify> PutRenderJobAsync(int ServerID, string JobId, int RenderStatus, string StartTime, string EndTime, string Memo) {
            return base.Channel.PutRenderJobAsync(ServerID, JobId, RenderStatus, StartTime, EndTime, Memo);
        }
        
        public returnverify PayTuobi(int UserID, float Money, string CodeKey) {
            return base.Channel.PayTuobi(UserID, Money, CodeKey);
        }
        
        public System.Threading.Tasks.Task<returnverify> PayTuobiAsync(int UserID, float Money, string CodeKey) {
            return base.Channel.PayTuobiAsync(UserID, Money, CodeKey);
        }
        
        public UserInfo QueryMoney(int userid) {
            return base.Channel.QueryMoney(userid);
        }
        
        public System.Threading.Tasks.Task<UserInfo> QueryMoneyAsync(int userid) {
            return base.Channel.QueryMoneyAsync(userid);
        }
        
        public float QueryPreMoney(string LastSN) {
            return base.Channel.QueryPreMoney(LastSN);
        }
        
        public System.Threading.Tasks.Task<float> QueryPreMoneyAsync(string LastSN) {
            return base.Channel.QueryPreMoneyAsync(LastSN);
        }
        
        public returnverify SendMail(int userid, string jobID) {
            return base.Channel.SendMail(userid, jobID);
        }
        
        public System.Threading.Tasks.Task<returnverify> SendMailAsync(int userid, string jobID) {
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
        
        public returnverify ChangFirstRenderserver(int RenderServer, string clientname) {
            return base.Channel.ChangFirstRenderserver(RenderServer, clientname);
        }
        
        public System.Threading.Tasks.Task<returnverify> ChangFirstRenderserverAsync(int RenderServer, string clientname) {
            return base.Channel.ChangFirstRenderserverAsync(RenderServer, clientname);
        }
        
        public returnverify ChangFirstRenderserverYsh(int RenderServer, string clientname) {
            return base.Channel.ChangFirstRenderserverYsh(RenderServer, clientname);
        }
        
        public System.Threading.Tasks.Task<returnverify> ChangFirstRenderserverYshAsync(int RenderServer, string clientname) {
            return base.Channel.ChangFirstRenderserverYshAsync(RenderServer, clientname);
        }
        
        public returnverify MulChangRenderStatus(string[] JobIDs) {
            return base.Channel.MulChangRenderStatus(JobIDs);
        }
        
        public System.Threading.Tasks.Task<returnverify> MulChangRenderStatusAsync(string[] JobIDs) {
            return base.Channel.MulChangRenderStatusAsync(JobIDs);
        }
        
        public returnverify ChangRenderStatus(string JobID, int status) {
            return base.Channel.ChangRenderStatus(JobID, status);
        }
        
        public System.Threading.Tasks.Task<returnverify> ChangRenderStatusAsync(string JobID, int status) {
            return base.Channel.ChangRenderStatusAsync(JobID, status);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpLoadImgFileResponse WebCloudOperationSoap.UpLoadImgFile(UpLoadImgFileRequest request) {
            return base.Channel.UpLoadImgFile(request);
        }
        
        public string UpLoadImgFile(string code) {
            UpLoadImgFileRequest inValue = new UpLoadImgFileRequest();
            inValue.code = code;
            UpLoadImgFileResponse retVal = ((WebCloudOperationSoap)(this)).UpLoadImgFile(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Threading.Tasks.Task<UpLoadImgFileResponse> UpLoadImgFileAsync(UpLoadImgFileRequest request) {
            return base.Channel.UpLoadImgFileAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpLoadImgFilePartResponse WebCloudOperationSoap.UpLoadImgFilePart(UpLoadImgFilePartRequest request) {
            return base.Channel.UpLoadImgFilePart(request);
        }
        
        public string UpLoadImgFilePart(string code) {
            UpLoadImgFilePartRequest inValue = new UpLoadImgFilePartRequest();
            inValue.code = code;
            UpLoadImgFilePartResponse retVal = ((WebCloudOperationSoap)(this)).UpLoadImgFilePart(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Threading.Tasks.Task<UpLoadImgFilePartResponse> UpLoadImgFilePartAsync(UpLoadImgFilePartRequest request) {
            return base.Channel.UpLoadImgFilePartAsync(request);
        }
        
        public CRJob GetProTopJob(int status, int serverID) {
            return base.Channel.GetProTopJob(status, serverID);
        }
        
        public System.Threading.Tasks.Task<CRJob> GetProTopJobAsync(int status, int serverID) {
            return base.Channel.GetProTopJobAsync(status, serverID);
        }
        
        public CRJob GetProTopJobAgain(int status, int serverID, string JobID) {
            return base.Channel.GetProTopJobAgain(status, serverID, JobID);
        }
        
        public System.Threading.Tasks.Task<CRJob> GetProTopJobAgainAsync(int status, int serverID, string JobID) {
            return base.Channel.GetProTopJobAgainAsync(status, serverID, JobID);
        }
        
        public CRJob GetPayTopJob(int status, int PayFlag) {
            return base.Channel.GetPayTopJob(status, PayFlag);
        }
        
        public System.Threading.Tasks.Task<CRJob> GetPayTopJobAsync(int status, int PayFlag) {
            return base.Channel.GetPayTopJobAsync(status, PayFlag);
        }
        
        public returnverify ChangeRenderServer(string JobID, int ServerID) {
            return base.Channel.ChangeRenderServer(JobID, ServerID);
        }
        
        public System.Threading.Tasks.Task<returnverify> ChangeRenderServerAsync(string JobID, int ServerID) {
            return base.Channel.ChangeRenderServerAsync(JobID, ServerID);
        }
        
        public returnverify QueryRenderServer(string ServerName) {
            return base.Channel.QueryRenderServer(ServerName);
        }
        
        public System.Threading.Tasks.Task<returnverify> QueryRenderServerAsync(string ServerName) {
            return base.Channel.QueryRenderServerAsync(ServerName);
        }
        
        public returnverify QueryCost(int flagpay) {
            return base.Channel.QueryCost(flagpay);
        }
        
        public System.Threading.Tasks.Task<returnverify> QueryCostAsync(int flagpay) {
            return base.Channel.QueryCostAsync(flagpay);
        }
        
        public returnverify ChangeCost(int flagpay, float costvalue, string JobID) {
            return base.Channel.ChangeCost(flagpay, costvalue, JobID);
        }
        
        public System.Threading.Tasks.Task<returnverify> ChangeCostAsync(int flagpay, float costvalue, string JobID) {
            return base.Channel.ChangeCostAsync(flagpay, costvalue, JobID);
        }
    }
}
