#pragma warning disable 1591

namespace Pano3D.WebCloudOperation {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class CRJob : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string jobIdField;
        
        private string jobNameField;
        
        private int userIdField;
        
        private string uploadTimeField;
        
        private string designFileField;
        
        private int renderTypeField;
        
        private int renderGradeField;
        
        private float lightNessField;
        
        private int imageWidthField;
        
        private int imageHeightField;
        
        private int renderStatusField;
        
        private int renderServerField;
        
        private string maxFileField;
        
        private string imagePathField;
        
        private string startTimeField;
        
        private string endTimeField;
        
        private int costTypeField;
        
        private float costValueField;
        
        private int payFlagField;
        
        private string memoField;
        
        private string clientNameField;
        
        private string sampleRoomField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string JobId {
            get {
                return this.jobIdField;
            }
            set {
                this.jobIdField = value;
                this.RaisePropertyChanged("JobId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string JobName {
            get {
                return this.jobNameField;
            }
            set {
                this.jobNameField = value;
                this.RaisePropertyChanged("JobName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int UserId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
                this.RaisePropertyChanged("UserId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string UploadTime {
            get {
                return this.uploadTimeField;
            }
            set {
                this.uploadTimeField = value;
                this.RaisePropertyChanged("UploadTime");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string DesignFile {
            get {
                return this.designFileField;
            }
            set {
                this.designFileField = value;
                this.RaisePropertyChanged("DesignFile");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public int RenderType {
            get {
                return this.renderTypeField;
            }
            set {
                this.renderTypeField = value;
                this.RaisePropertyChanged("RenderType");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public int RenderGrade {
            get {
                return this.renderGradeField;
            }
            set {
                this.renderGradeField = value;
                this.RaisePropertyChanged("RenderGrade");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public float LightNess {
            get {
                return this.lightNessField;
            }
            set {
                this.lightNessField = value;
                this.RaisePropertyChanged("LightNess");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public int ImageWidth {
            get {
                return this.imageWidthField;
            }
            set {
                this.imageWidthField = value;
                this.RaisePropertyChanged("ImageWidth");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public int ImageHeight {
            get {
                return this.imageHeightField;
            }
            set {
                this.imageHeightField = value;
                this.RaisePropertyChanged("ImageHeight");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public int RenderStatus {
            get {
                return this.renderStatusField;
            }
            set {
                this.renderStatusField = value;
                this.RaisePropertyChanged("RenderStatus");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public int RenderServer {
            get {
                return this.renderServerField;
            }
            set {
                this.renderServerField = value;
                this.RaisePropertyChanged("RenderServer");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string MaxFile {
            get {
                return this.maxFileField;
            }
            set {
                this.maxFileField = value;
                this.RaisePropertyChanged("MaxFile");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string ImagePath {
            get {
                return this.imagePathField;
            }
            set {
                this.imagePathField = value;
                this.RaisePropertyChanged("ImagePath");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string StartTime {
            get {
                return this.startTimeField;
            }
            set {
                this.startTimeField = value;
                this.RaisePropertyChanged("StartTime");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string EndTime {
            get {
                return this.endTimeField;
            }
            set {
                this.endTimeField = value;
                this.RaisePropertyChanged("EndTime");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public int CostType {
            get {
                return this.costTypeField;
            }
            set {
                this.costTypeField = value;
                this.RaisePropertyChanged("CostType");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public float CostValue {
            get {
                return this.costValueField;
            }
            set {
                this.costValueField = value;
                this.RaisePropertyChanged("CostValue");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public int PayFlag {
            get {
                return this.payFlagField;
            }
            set {
                this.payFlagField = value;
                this.RaisePropertyChanged("PayFlag");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string Memo {
            get {
                return this.memoField;
            }
            set {
                this.memoField = value;
                this.RaisePropertyChanged("Memo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public string ClientName {
            get {
                return this.clientNameField;
            }
            set {
                this.clientNameField = value;
                this.RaisePropertyChanged("ClientName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public string SampleRoom {
            get {
                return this.sampleRoomField;
            }
            set {
                this.sampleRoomField = value;
                this.RaisePropertyChanged("SampleRoom");
            }
        }
        
        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <remarks/>
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
#pragma warning restore 1591

namespace Pano3D.WebCloudOperation {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CloudCreatetaskPart", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class CloudCreatetaskPartRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string JobName;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int UserId;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] DesignFile;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public int RenderType;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public int RenderGrade;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public int ImageWidth;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=6)]
        public int ImageHeight;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=7)]
        public float LightNess;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=8)]
        public string ClientName;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=9)]
        public string SampleRoom;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=10)]
        public int CostType;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=11)]
        public float CostValue;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=12)]
        public int BuserID;

        /// <remarks/>
        public CloudCreatetaskPartRequest() {
        }
        
        /// <remarks/>
        public CloudCreatetaskPartRequest(string JobName, int UserId, byte[] DesignFile, int RenderType, int RenderGrade, int ImageWidth, int ImageHeight, float LightNess, string ClientName, string SampleRoom, int CostType, float CostValue, int BuserID) {
            this.JobName = JobName;
            this.UserId = UserId;
            this.DesignFile = DesignFile;
            this.RenderType = RenderType;
            this.RenderGrade = RenderGrade;
            this.ImageWidth = ImageWidth;
            this.ImageHeight = ImageHeight;
            this.LightNess = LightNess;
            this.ClientName = ClientName;
            this.SampleRoom = SampleRoom;
            this.CostType = CostType;
            this.CostValue = CostValue;
            this.BuserID = BuserID;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CloudCreatetask", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class CloudCreatetaskRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string JobName;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int UserId;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] DesignFile;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public int RenderType;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public int RenderGrade;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public int ImageWidth;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=6)]
        public int ImageHeight;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=7)]
        public float LightNess;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=8)]
        public string ClientName;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=9)]
        public string SampleRoom;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=10)]
        public int CostType;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=11)]
        public float CostValue;
        
        /// <remarks/>
        public CloudCreatetaskRequest() {
        }
        
        /// <remarks/>
        public CloudCreatetaskRequest(string JobName, int UserId, byte[] DesignFile, int RenderType, int RenderGrade, int ImageWidth, int ImageHeight, float LightNess, string ClientName, string SampleRoom, int CostType, float CostValue) {
            this.JobName = JobName;
            this.UserId = UserId;
            this.DesignFile = DesignFile;
            this.RenderType = RenderType;
            this.RenderGrade = RenderGrade;
            this.ImageWidth = ImageWidth;
            this.ImageHeight = ImageHeight;
            this.LightNess = LightNess;
            this.ClientName = ClientName;
            this.SampleRoom = SampleRoom;
            this.CostType = CostType;
            this.CostValue = CostValue;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="PutRenderJobEnd", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class PutRenderJobEndRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int ServerID;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string JobId;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public int RenderStatus;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public string StartTime;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public string EndTime;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] ImageData;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=6)]
        public string Memo;
        
        /// <remarks/>
        public PutRenderJobEndRequest() {
        }
        
        /// <remarks/>
        public PutRenderJobEndRequest(int ServerID, string JobId, int RenderStatus, string StartTime, string EndTime, byte[] ImageData, string Memo) {
            this.ServerID = ServerID;
            this.JobId = JobId;
            this.RenderStatus = RenderStatus;
            this.StartTime = StartTime;
            this.EndTime = EndTime;
            this.ImageData = ImageData;
            this.Memo = Memo;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpLoadImgFile", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class UpLoadImgFileRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string JobID;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] imageFile;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public int wight;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public int hight;
        
        /// <remarks/>
        public UpLoadImgFileRequest() {
        }
        
        /// <remarks/>
        public UpLoadImgFileRequest(string JobID, byte[] imageFile, int wight, int hight) {
            this.JobID = JobID;
            this.imageFile = imageFile;
            this.wight = wight;
            this.hight = hight;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpLoadImgFilePart", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class UpLoadImgFilePartRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string JobID;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] imageFile;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public int wight;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public int hight;
        
        /// <remarks/>
        public UpLoadImgFilePartRequest() {
        }
        
        /// <remarks/>
        public UpLoadImgFilePartRequest(string JobID, byte[] imageFile, int wight, int hight) {
            this.JobID = JobID;
            this.imageFile = imageFile;
            this.wight = wight;
            this.hight = hight;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class WebCloudOperationSoapClient : System.ServiceModel.ClientBase<WebCloudOperationSoap>, WebCloudOperationSoap {
        
        /// <remarks/>
        public WebCloudOperationSoapClient() {
        }
        
        /// <remarks/>
        public WebCloudOperationSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        /// <remarks/>
        public WebCloudOperationSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <remarks/>
        public WebCloudOperationSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <remarks/>
        public WebCloudOperationSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CloudCreatetaskPartResponse WebCloudOperationSoap.CloudCreatetaskPart(CloudCreatetaskPartRequest request) {
            return base.Channel.CloudCreatetaskPart(request);
        }
        
        /// <remarks/>
        public Pano3D.WebCloudOperation.RetJob CloudCreatetaskPart(string JobName, int UserId, byte[] DesignFile, int RenderType, int RenderGrade, int ImageWidth, int ImageHeight, float LightNess, string ClientName, string SampleRoom, int CostType, float CostValue, int BuserID) {
            CloudCreatetaskPartRequest inValue = new CloudCreatetaskPartRequest();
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
            CloudCreatetaskPartResponse retVal = ((Pano3D.WebCloudOperation.WebCloudOperationSoap)(this)).CloudCreatetaskPart(inValue);
            return retVal.CloudCreatetaskPartResult;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CloudCreatetaskResponse WebCloudOperationSoap.CloudCreatetask(CloudCreatetaskRequest request) {
            return base.Channel.CloudCreatetask(request);
        }
        
        /// <remarks/>
        public Pano3D.WebCloudOperation.RetJob CloudCreatetask(string JobName, int UserId, byte[] DesignFile, int RenderType, int RenderGrade, int ImageWidth, int ImageHeight, float LightNess, string ClientName, string SampleRoom, int CostType, float CostValue) {
            CloudCreatetaskRequest inValue = new CloudCreatetaskRequest();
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
            CloudCreatetaskResponse retVal = ((Pano3D.WebCloudOperation.WebCloudOperationSoap)(this)).CloudCreatetask(inValue);
            return retVal.CloudCreatetaskResult;
        }
        
        /// <remarks/>
        public Pano3D.WebCloudOperation.CRJob GetClientJob(string JobID) {
            return base.Channel.GetClientJob(JobID);
        }
        
        /// <remarks/>
        public Pano3D.WebCloudOperation.UserInfo Clouduserverify(string username, string password, string codekey, string opcode, int Type) {
            return base.Channel.Clouduserverify(username, password, codekey, opcode, Type);
        }
        
        /// <remarks/>
        public Pano3D.WebCloudOperation.UserInfo GetUserInfo(int userid, string codekey) {
            return base.Channel.GetUserInfo(userid, codekey);
        }
        
        /// <remarks/>
        public Pano3D.WebCloudOperation.CRJob GetPro3dJob(string ServerName) {
            return base.Channel.GetPro3dJob(ServerName);
        }
        
        /// <remarks/>
        public Pano3D.WebCloudOperation.returnverify PutPro3dJob(int ServerID, string JobId, string MaxFile, string Memo) {
            return base.Channel.PutPro3dJob(ServerID, JobId, MaxFile, Memo);
        }
        
        /// <remarks/>
        public Pano3D.WebCloudOperation.CRJob GetRenderJob(string ServerName) {
            return base.Channel.GetRenderJob(ServerName);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PutRenderJobEndResponse WebCloudOperationSoap.PutRenderJobEnd(PutRenderJobEndRequest request) {
            return base.Channel.PutRenderJobEnd(request);
        }
        
        /// <remarks/>
        public Pano3D.WebCloudOperation.returnverify PutRenderJobEnd(int ServerID, string JobId, int RenderStatus, string StartTime, string EndTime, byte[] ImageData, string Memo) {
            PutRenderJobEndRequest inValue = new PutRenderJobEndRequest();
            inValue.ServerID = ServerID;
            inValue.JobId = JobId;
            inValue.RenderStatus = RenderStatus;
            inValue.StartTime = StartTime;
            inValue.EndTime = EndTime;
            inValue.ImageData = ImageData;
            inValue.Memo = Memo;
            PutRenderJobEndResponse retVal = ((Pano3D.WebCloudOperation.WebCloudOperationSoap)(this)).PutRenderJobEnd(inValue);
            return retVal.PutRenderJobEndResult;
        }
        
        /// <remarks/>
        public Pano3D.WebCloudOperation.returnverify PutRenderJob(int ServerID, string JobId, int RenderStatus, string StartTime, string EndTime, string Memo) {
            return base.Channel.PutRenderJob(ServerID, JobId, RenderStatus, StartTime, EndTime, Memo);
        }
        
        /// <remarks/>
        public Pano3D.WebCloudOperation.returnverify PayTuobi(int UserID, float Money, string CodeKey) {
            return base.Channel.PayTuobi(UserID, Money, CodeKey);
        }
        
        /// <remarks/>
        public Pano3D.WebCloudOperation.UserInfo QueryMoney(int userid) {
            return base.Channel.QueryMoney(userid);
        }
        
        /// <remarks/>
        public float QueryPreMoney(string LastSN) {
            return base.Channel.QueryPreMoney(LastSN);
        }
        
        /// <remarks/>
        public Pano3D.WebCloudOperation.returnverify SendMail(int userid, string jobID) {
            return base.Channel.SendMail(userid, jobID);
        }
        
        /// <remarks/>
        public string GetUserJobs(int UserID) {
            return base.Channel.GetUserJobs(UserID);
        }
        
        /// <remarks/>
        public string GetUserJobsPart(int BUserID) {
            return base.Channel.GetUserJobsPart(BUserID);
        }
        
        /// <remarks/>
        public string GetJobFilePath(int count, int renderServer) {
            return base.Channel.GetJobFilePath(count, renderServer);
        }
        
        /// <remarks/>
        public Pano3D.WebCloudOperation.returnverify ChangFirstRenderserver(int RenderServer, string clientname) {
            return base.Channel.ChangFirstRenderserver(RenderServer, clientname);
        }
        
        /// <remarks/>
        public Pano3D.WebCloudOperation.returnverify ChangFirstRenderserverYsh(int RenderServer, string clientname) {
            return base.Channel.ChangFirstRenderserverYsh(RenderServer, clientname);
        }
        
        /// <remarks/>
        public Pano3D.WebCloudOperation.returnverify MulChangRenderStatus(string[] JobIDs) {
            return base.Channel.MulChangRenderStatus(JobIDs);
        }
        
        /// <remarks/>
        public Pano3D.WebCloudOperation.returnverify ChangRenderStatus(string JobID, int status) {
            return base.Channel.ChangRenderStatus(JobID, status);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpLoadImgFileResponse WebCloudOperationSoap.UpLoadImgFile(UpLoadImgFileRequest request) {
            return base.Channel.UpLoadImgFile(request);
        }
        
        /// <remarks/>
        public Pano3D.WebCloudOperation.returnverify UpLoadImgFile(string JobID, byte[] imageFile, int wight, int hight) {
            UpLoadImgFileRequest inValue = new UpLoadImgFileRequest();
            inValue.JobID = JobID;
            inValue.imageFile = imageFile;
            inValue.wight = wight;
            inValue.hight = hight;
            UpLoadImgFileResponse retVal = ((Pano3D.WebCloudOperation.WebCloudOperationSoap)(this)).UpLoadImgFile(inValue);
            return retVal.UpLoadImgFileResult;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpLoadImgFilePartResponse WebCloudOperationSoap.UpLoadImgFilePart(UpLoadImgFilePartRequest request) {
            return base.Channel.UpLoadImgFilePart(request);
        }
        
        /// <remarks/>
        public Pano3D.WebCloudOperation.returnverify UpLoadImgFilePart(string JobID, byte[] imageFile, int wight, int hight) {
            UpLoadImgFilePartRequest inValue = new UpLoadImgFilePartRequest();
            inValue.JobID = JobID;
            inValue.imageFile = imageFile;
            inValue.wight = wight;
            inValue.hight = hight;
            UpLoadImgFilePartResponse retVal = ((Pano3D.WebCloudOperation.WebCloudOperationSoap)(this)).UpLoadImgFilePart(inValue);
            return retVal.UpLoadImgFilePartResult;
        }
        
        /// <remarks/>
        public Pano3D.WebCloudOperation.CRJob GetProTopJob(int status, int serverID) {
            return base.Channel.GetProTopJob(status, serverID);
        }
        
        /// <remarks/>
        public Pano3D.WebCloudOperation.CRJob GetProTopJobAgain(int status, int serverID, string JobID) {
            return base.Channel.GetProTopJobAgain(status, serverID, JobID);
        }
        
        /// <remarks/>
        public Pano3D.WebCloudOperation.CRJob GetPayTopJob(int status, int PayFlag) {
            return base.Channel.GetPayTopJob(status, PayFlag);
        }
        
        /// <remarks/>
        public Pano3D.WebCloudOperation.returnverify ChangeRenderServer(string JobID, int ServerID) {
            return base.Channel.ChangeRenderServer(JobID, ServerID);
        }
        
        /// <remarks/>
        public Pano3D.WebCloudOperation.returnverify QueryRenderServer(string ServerName) {
            return base.Channel.QueryRenderServer(ServerName);
        }
        
        /// <remarks/>
        public Pano3D.WebCloudOperation.returnverify QueryCost(int flagpay) {
            return base.Channel.QueryCost(flagpay);
        }
        
        /// <remarks/>
        public Pano3D.WebCloudOperation.returnverify ChangeCost(int flagpay, float costvalue, string JobID) {
            return base.Channel.ChangeCost(flagpay, costvalue, JobID);
        }
    }
}
#pragma warning restore 1591
