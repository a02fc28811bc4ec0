namespace BririVik.WebCloudOperation {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class RetJob : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int retidField;
        
        private string jobIdField;
        
        private string retmesField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int Retid {
            get {
                return this.retidField;
            }
            set {
                this.retidField = value;
                this.RaisePropertyChanged("Retid");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Retmes {
            get {
                return this.retmesField;
            }
            set {
                this.retmesField = value;
                this.RaisePropertyChanged("Retmes");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class returnverify : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int retidField;
        
        private string retmesField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int Retid {
            get {
                return this.retidField;
            }
            set {
                this.retidField = value;
                this.RaisePropertyChanged("Retid");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Retmes {
            get {
                return this.retmesField;
            }
            set {
                this.retmesField = value;
                this.RaisePropertyChanged("Retmes");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class UserInfo : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int flagField;
        
        private int userIDField;
        
        private string userNameField;
        
        private float userMoneyField;
        
        private string lastSNField;
        
        private string userMailField;
        
        private float preMoneyField;
        
        private string mD5PwdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int Flag {
            get {
                return this.flagField;
            }
            set {
                this.flagField = value;
                this.RaisePropertyChanged("Flag");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int UserID {
            get {
                return this.userIDField;
            }
            set {
                this.userIDField = value;
                this.RaisePropertyChanged("UserID");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string UserName {
            get {
                return this.userNameField;
            }
            set {
                this.userNameField = value;
                this.RaisePropertyChanged("UserName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public float UserMoney {
            get {
                return this.userMoneyField;
            }
            set {
                this.userMoneyField = value;
                this.RaisePropertyChanged("UserMoney");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string LastSN {
            get {
                return this.lastSNField;
            }
            set {
                this.lastSNField = value;
                this.RaisePropertyChanged("LastSN");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string UserMail {
            get {
                return this.userMailField;
            }
            set {
                this.userMailField = value;
                this.RaisePropertyChanged("UserMail");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public float PreMoney {
            get {
                return this.preMoneyField;
            }
            set {
                this.preMoneyField = value;
                this.RaisePropertyChanged("PreMoney");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string MD5Pwd {
            get {
                return this.mD5PwdField;
            }
            set {
                this.mD5PwdField = value;
                this.RaisePropertyChanged("MD5Pwd");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class CRJob : object, System.ComponentModel.INotifyPropertyChanged {
        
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
        [System.Xml.Serialization.XmlElementAttribute(Order = 5)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order = 6)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order = 7)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order = 8)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order = 9)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order = 10)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order = 11)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order = 12)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order = 13)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order = 14)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order = 15)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order = 16)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order = 17)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order = 18)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order = 19)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order = 20)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order = 21)]
        public string SampleRoom {
            get {
                return this.sampleRoomField;
            }
            set {
                this.sampleRoomField = value;
                this.RaisePropertyChanged("SampleRoom");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

namespace BririVik.WebCloudOperation {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CloudCreatetaskPart", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class CloudCreatetaskPartRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string JobName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int UserId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] DesignFile;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public int RenderType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public int RenderGrade;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public int ImageWidth;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=6)]
        public int ImageHeight;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=7)]
        public float LightNess;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=8)]
        public string ClientName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=9)]
        public string SampleRoom;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=10)]
        public int CostType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=11)]
        public float CostValue;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=12)]
        public int BuserID;
        
        public CloudCreatetaskPartRequest() {
        }
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CloudCreatetaskPartResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class CloudCreatetaskPartResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public RetJob CloudCreatetaskPartResult;
        
        public CloudCreatetaskPartResponse() {
        }
        
        public CloudCreatetaskPartResponse(RetJob CloudCreatetaskPartResult) {
            this.CloudCreatetaskPartResult = CloudCreatetaskPartResult;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CloudCreatetask", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class CloudCreatetaskRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string JobName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int UserId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] DesignFile;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public int RenderType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public int RenderGrade;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public int ImageWidth;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=6)]
        public int ImageHeight;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=7)]
        public float LightNess;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=8)]
        public string ClientName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=9)]
        public string SampleRoom;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=10)]
        public int CostType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=11)]
        public float CostValue;
        
        public CloudCreatetaskRequest() {
        }
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CloudCreatetaskResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class CloudCreatetaskResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public RetJob CloudCreatetaskResult;
        
        public CloudCreatetaskResponse() {
        }
        
        public CloudCreatetaskResponse(RetJob CloudCreatetaskResult) {
            this.CloudCreatetaskResult = CloudCreatetaskResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="PutRenderJobEnd", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class PutRenderJobEndRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int ServerID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string JobId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public int RenderStatus;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public string StartTime;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public string EndTime;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] ImageData;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=6)]
        public string Memo;
        
        public PutRenderJobEndRequest() {
        }
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="PutRenderJobEndResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class PutRenderJobEndResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public returnverify PutRenderJobEndResult;
        
        public PutRenderJobEndResponse() {
        }
        
        public PutRenderJobEndResponse(returnverify PutRenderJobEndResult) {
            this.PutRenderJobEndResult = PutRenderJobEndResult;
        }
    }
}
