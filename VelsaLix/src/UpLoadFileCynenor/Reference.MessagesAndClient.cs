namespace VelsaLix.UpLoadFileCynenor {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class UnitModel : object, System.ComponentModel.INotifyPropertyChanged {
        
        private byte[] designFileField;
        
        private byte[] imageFileField;
        
        private int idField;
        
        private int modelIdField;
        
        private int pRoomIdField;
        
        private int pTypeIdField;
        
        private int styleIdField;
        
        private string nameField;
        
        private string numberField;
        
        private int statusField;
        
        private System.Nullable<int> minWidthField;
        
        private System.Nullable<int> maxWidthField;
        
        private System.Nullable<double> priceField;
        
        private string designerField;
        
        private string agencyField;
        
        private System.Nullable<System.DateTime> upTimeField;
        
        private System.Nullable<int> volumeField;
        
        private string imageMaxPathField;
        
        private string imageMinPathField;
        
        private string designPathField;
        
        private string md5CodeField;
        
        private System.Nullable<int> searchCountField;
        
        private System.Nullable<int> clickCountField;
        
        private System.Nullable<int> downLoadCountField;
        
        private string memoField;
        
        private System.Nullable<System.DateTime> updateTimeField;
        
        private System.Nullable<int> cWidthField;
        
        private System.Nullable<int> cHeightField;
        
        private System.Nullable<int> cDepthField;
        
        private System.Nullable<int> userIdField;
        
        private System.Nullable<int> companyIdField;
        
        private System.Nullable<int> tuobiField;
        
        private string fileNameField;
        
        private int faceSignField;
        
        private string companyField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary", Order=0)]
        public byte[] DesignFile {
            get {
                return this.designFileField;
            }
            set {
                this.designFileField = value;
                this.RaisePropertyChanged("DesignFile");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary", Order=1)]
        public byte[] ImageFile {
            get {
                return this.imageFileField;
            }
            set {
                this.imageFileField = value;
                this.RaisePropertyChanged("ImageFile");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                this.RaisePropertyChanged("ID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int ModelId {
            get {
                return this.modelIdField;
            }
            set {
                this.modelIdField = value;
                this.RaisePropertyChanged("ModelId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public int PRoomId {
            get {
                return this.pRoomIdField;
            }
            set {
                this.pRoomIdField = value;
                this.RaisePropertyChanged("PRoomId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public int PTypeId {
            get {
                return this.pTypeIdField;
            }
            set {
                this.pTypeIdField = value;
                this.RaisePropertyChanged("PTypeId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public int StyleId {
            get {
                return this.styleIdField;
            }
            set {
                this.styleIdField = value;
                this.RaisePropertyChanged("StyleId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.RaisePropertyChanged("Name");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string Number {
            get {
                return this.numberField;
            }
            set {
                this.numberField = value;
                this.RaisePropertyChanged("Number");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public int Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
                this.RaisePropertyChanged("Status");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public System.Nullable<int> MinWidth {
            get {
                return this.minWidthField;
            }
            set {
                this.minWidthField = value;
                this.RaisePropertyChanged("MinWidth");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public System.Nullable<int> MaxWidth {
            get {
                return this.maxWidthField;
            }
            set {
                this.maxWidthField = value;
                this.RaisePropertyChanged("MaxWidth");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public System.Nullable<double> Price {
            get {
                return this.priceField;
            }
            set {
                this.priceField = value;
                this.RaisePropertyChanged("Price");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string Designer {
            get {
                return this.designerField;
            }
            set {
                this.designerField = value;
                this.RaisePropertyChanged("Designer");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string Agency {
            get {
                return this.agencyField;
            }
            set {
                this.agencyField = value;
                this.RaisePropertyChanged("Agency");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        public System.Nullable<System.DateTime> UpTime {
            get {
                return this.upTimeField;
            }
            set {
                this.upTimeField = value;
                this.RaisePropertyChanged("UpTime");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        public System.Nullable<int> Volume {
            get {
                return this.volumeField;
            }
            set {
                this.volumeField = value;
                this.RaisePropertyChanged("Volume");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string ImageMaxPath {
            get {
                return this.imageMaxPathField;
            }
            set {
                this.imageMaxPathField = value;
                this.RaisePropertyChanged("ImageMaxPath");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string ImageMinPath {
            get {
                return this.imageMinPathField;
            }
            set {
                this.imageMinPathField = value;
                this.RaisePropertyChanged("ImageMinPath");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string DesignPath {
            get {
                return this.designPathField;
            }
            set {
                this.designPathField = value;
                this.RaisePropertyChanged("DesignPath");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public string Md5Code {
            get {
                return this.md5CodeField;
            }
            set {
                this.md5CodeField = value;
                this.RaisePropertyChanged("Md5Code");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=21)]
        public System.Nullable<int> SearchCount {
            get {
                return this.searchCountField;
            }
            set {
                this.searchCountField = value;
                this.RaisePropertyChanged("SearchCount");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=22)]
        public System.Nullable<int> ClickCount {
            get {
                return this.clickCountField;
            }
            set {
                this.clickCountField = value;
                this.RaisePropertyChanged("ClickCount");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=23)]
        public System.Nullable<int> DownLoadCount {
            get {
                return this.downLoadCountField;
            }
            set {
                this.downLoadCountField = value;
                this.RaisePropertyChanged("DownLoadCount");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public string Memo {
            get {
                return this.memoField;
            }
            set {
                this.memoField = value;
                this.RaisePropertyChanged("Memo");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=25)]
        public System.Nullable<System.DateTime> UpdateTime {
            get {
                return this.updateTimeField;
            }
            set {
                this.updateTimeField = value;
                this.RaisePropertyChanged("UpdateTime");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=26)]
        public System.Nullable<int> CWidth {
            get {
                return this.cWidthField;
            }
            set {
                this.cWidthField = value;
                this.RaisePropertyChanged("CWidth");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=27)]
        public System.Nullable<int> CHeight {
            get {
                return this.cHeightField;
            }
            set {
                this.cHeightField = value;
                this.RaisePropertyChanged("CHeight");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=28)]
        public System.Nullable<int> CDepth {
            get {
                return this.cDepthField;
            }
            set {
                this.cDepthField = value;
                this.RaisePropertyChanged("CDepth");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=29)]
        public System.Nullable<int> UserId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
                this.RaisePropertyChanged("UserId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=30)]
        public System.Nullable<int> CompanyId {
            get {
                return this.companyIdField;
            }
            set {
                this.companyIdField = value;
                this.RaisePropertyChanged("CompanyId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=31)]
        public System.Nullable<int> Tuobi {
            get {
                return this.tuobiField;
            }
            set {
                this.tuobiField = value;
                this.RaisePropertyChanged("Tuobi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=32)]
        public string FileName {
            get {
                return this.fileNameField;
            }
            set {
                this.fileNameField = value;
                this.RaisePropertyChanged("FileName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=33)]
        public int FaceSign {
            get {
                return this.faceSignField;
            }
            set {
                this.faceSignField = value;
                this.RaisePropertyChanged("FaceSign");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=34)]
        public string Company {
            get {
                return this.companyField;
            }
            set {
                this.companyField = value;
                this.RaisePropertyChanged("Company");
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class FileUpLoads : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Nullable<int> idField;
        
        private System.Nullable<int> modelIdField;
        
        private System.Nullable<int> createByField;
        
        private int countField;
        
        private string companyField;
        
        private int companyIdField;
        
        private ModelHouse[] houseListField;
        
        private UnitModel[] unitListField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public System.Nullable<int> ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                this.RaisePropertyChanged("ID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public System.Nullable<int> ModelId {
            get {
                return this.modelIdField;
            }
            set {
                this.modelIdField = value;
                this.RaisePropertyChanged("ModelId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public System.Nullable<int> CreateBy {
            get {
                return this.createByField;
            }
            set {
                this.createByField = value;
                this.RaisePropertyChanged("CreateBy");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int Count {
            get {
                return this.countField;
            }
            set {
                this.countField = value;
                this.RaisePropertyChanged("Count");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string Company {
            get {
                return this.companyField;
            }
            set {
                this.companyField = value;
                this.RaisePropertyChanged("Company");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public int CompanyId {
            get {
                return this.companyIdField;
            }
            set {
                this.companyIdField = value;
                this.RaisePropertyChanged("CompanyId");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=6)]
        public ModelHouse[] HouseList {
            get {
                return this.houseListField;
            }
            set {
                this.houseListField = value;
                this.RaisePropertyChanged("HouseList");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=7)]
        public UnitModel[] UnitList {
            get {
                return this.unitListField;
            }
            set {
                this.unitListField = value;
                this.RaisePropertyChanged("UnitList");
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UploadHouse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class UploadHouseRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] zipfiles;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] imageFile;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public VelsaLix.UpLoadFileCynenor.ModelHouse model;
        
        public UploadHouseRequest() {
        }
        
        public UploadHouseRequest(byte[] zipfiles, byte[] imageFile, VelsaLix.UpLoadFileCynenor.ModelHouse model) {
            this.zipfiles = zipfiles;
            this.imageFile = imageFile;
            this.model = model;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UploadHouseResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class UploadHouseResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string UploadHouseResult;
        
        public UploadHouseResponse() {
        }
        
        public UploadHouseResponse(string UploadHouseResult) {
            this.UploadHouseResult = UploadHouseResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UploadHouse2", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class UploadHouse2Request {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] zipfiles;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] imageFile;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public VelsaLix.UpLoadFileCynenor.ModelHouse model;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public string ext;
        
        public UploadHouse2Request() {
        }
        
        public UploadHouse2Request(byte[] zipfiles, byte[] imageFile, VelsaLix.UpLoadFileCynenor.ModelHouse model, string ext) {
            this.zipfiles = zipfiles;
            this.imageFile = imageFile;
            this.model = model;
            this.ext = ext;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UploadHouse2Response", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class UploadHouse2Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string UploadHouse2Result;
        
        public UploadHouse2Response() {
        }
        
        public UploadHouse2Response(string UploadHouse2Result) {
            this.UploadHouse2Result = UploadHouse2Result;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Upload", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class UploadRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string md5;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string fname;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string company;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] files;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public int index;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public int count;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=6)]
        public long length;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=7)]
        public string type;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=8)]
        public string ext;
        
        public UploadRequest() {
        }
        
        public UploadRequest(string md5, string fname, string company, byte[] files, int index, int count, long length, string type, string ext) {
            this.md5 = md5;
            this.fname = fname;
            this.company = company;
            this.files = files;
            this.index = index;
            this.count = count;
            this.length = length;
            this.type = type;
            this.ext = ext;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UploadResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class UploadResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public VelsaLix.UpLoadFileCynenor.UploadReturnModel UploadResult;
        
        public UploadResponse() {
        }
        
        public UploadResponse(VelsaLix.UpLoadFileCynenor.UploadReturnModel UploadResult) {
            this.UploadResult = UploadResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class UploadFileSoapClient : System.ServiceModel.ClientBase<VelsaLix.UpLoadFileCynenor.UploadFileSoap>, VelsaLix.UpLoadFileCynenor.UploadFileSoap {
        
        public UploadFileSoapClient() {
        }
        
        public UploadFileSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public UploadFileSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public UploadFileSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public UploadFileSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        VelsaLix.UpLoadFileCynenor.UploadHouseResponse VelsaLix.UpLoadFileCynenor.UploadFileSoap.UploadHouse(VelsaLix.UpLoadFileCynenor.UploadHouseRequest request) {
            return base.Channel.UploadHouse(request);
        }
        
        public string UploadHouse(byte[] zipfiles, byte[] imageFile, VelsaLix.UpLoadFileCynenor.ModelHouse model) {
            VelsaLix.UpLoadFileCynenor.UploadHouseRequest inValue = new VelsaLix.UpLoadFileCynenor.UploadHouseRequest();
            inValue.zipfiles = zipfiles;
            inValue.imageFile = imageFile;
            inValue.model = model;
            VelsaLix.UpLoadFileCynenor.UploadHouseResponse retVal = ((VelsaLix.UpLoadFileCynenor.UploadFileSoap)(this)).UploadHouse(inValue);
            return retVal.UploadHouseResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<VelsaLix.UpLoadFileCynenor.UploadHouseResponse> VelsaLix.UpLoadFileCynenor.UploadFileSoap.UploadHouseAsync(VelsaLix.UpLoadFileCynenor.UploadHouseRequest request) {
            return base.Channel.UploadHouseAsync(request);
        }
        
        public System.Threading.Tasks.Task<VelsaLix.UpLoadFileCynenor.UploadHouseResponse> UploadHouseAsync(byte[] zipfiles, byte[] imageFile, VelsaLix.UpLoadFileCynenor.ModelHouse model) {
            VelsaLix.UpLoadFileCynenor.UploadHouseRequest inValue = new VelsaLix.UpLoadFileCynenor.UploadHouseRequest();
            inValue.zipfiles = zipfiles;
            inValue.imageFile = imageFile;
            inValue.model = model;
            return ((VelsaLix.UpLoadFileCynenor.UploadFileSoap)(this)).UploadHouseAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        VelsaLix.UpLoadFileCynenor.UploadHouse2Response VelsaLix.UpLoadFileCynenor.UploadFileSoap.UploadHouse2(VelsaLix.UpLoadFileCynenor.UploadHouse2Request request) {
            return base.Channel.UploadHouse2(request);
        }
        
        public string UploadHouse2(byte[] zipfiles, byte[] imageFile, VelsaLix.UpLoadFileCynenor.ModelHouse model, string ext) {
            VelsaLix.UpLoadFileCynenor.UploadHouse2Request inValue = new VelsaLix.UpLoadFileCynenor.UploadHouse2Request();
            inValue.zipfiles = zipfiles;
            inValue.imageFile = imageFile;
            inValue.model = model;
            inValue.ext = ext;
            VelsaLix.UpLoadFileCynenor.UploadHouse2Response retVal = ((VelsaLix.UpLoadFileCynenor.UploadFileSoap)(this)).UploadHouse2(inValue);
            return retVal.UploadHouse2Result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<VelsaLix.UpLoadFileCynenor.UploadHouse2Response> VelsaLix.UpLoadFileCynenor.UploadFileSoap.UploadHouse2Async(VelsaLix.UpLoadFileCynenor.UploadHouse2Request request) {
            return base.Channel.UploadHouse2Async(request);
        }
        
        public System.Threading.Tasks.Task<VelsaLix.UpLoadFileCynenor.UploadHouse2Response> UploadHouse2Async(byte[] zipfiles, byte[] imageFile, VelsaLix.UpLoadFileCynenor.ModelHouse model, string ext) {
            VelsaLix.UpLoadFileCynenor.UploadHouse2Request inValue = new VelsaLix.UpLoadFileCynenor.UploadHouse2Request();
            inValue.zipfiles = zipfiles;
            inValue.imageFile = imageFile;
            inValue.model = model;
            inValue.ext = ext;
            return ((VelsaLix.UpLoadFileCynenor.UploadFileSoap)(this)).UploadHouse2Async(inValue);
        }
        
        public string FileUpLoads(VelsaLix.UpLoadFileCynenor.FileUpLoads model) {
            return base.Channel.FileUpLoads(model);
        }
        
        public System.Threading.Tasks.Task<string> FileUpLoadsAsync(VelsaLix.UpLoadFileCynenor.FileUpLoads model) {
            return base.Channel.FileUpLoadsAsync(model);
        }
        
        public string Update(VelsaLix.UpLoadFileCynenor.ModelHouse model) {
            return base.Channel.Update(model);
        }
        
        public System.Threading.Tasks.Task<string> UpdateAsync(VelsaLix.UpLoadFileCynenor.ModelHouse model) {
            return base.Channel.UpdateAsync(model);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        VelsaLix.UpLoadFileCynenor.UploadResponse VelsaLix.UpLoadFileCynenor.UploadFileSoap.Upload(VelsaLix.UpLoadFileCynenor.UploadRequest request) {
            return base.Channel.Upload(request);
        }
        
        public VelsaLix.UpLoadFileCynenor.UploadReturnModel Upload(string md5, string fname, string company, byte[] files, int index, int count, long length, string type, string ext) {
            VelsaLix.UpLoadFileCynenor.UploadRequest inValue = new VelsaLix.UpLoadFileCynenor.UploadRequest();
            inValue.md5 = md5;
            inValue.fname = fname;
            inValue.company = company;
            inValue.files = files;
            inValue.index = index;
            inValue.count = count;
            inValue.length = length;
            inValue.type = type;
            inValue.ext = ext;
            VelsaLix.UpLoadFileCynenor.UploadResponse retVal = ((VelsaLix.UpLoadFileCynenor.UploadFileSoap)(this)).Upload(inValue);
            return retVal.UploadResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<VelsaLix.UpLoadFileCynenor.UploadResponse> VelsaLix.UpLoadFileCynenor.UploadFileSoap.UploadAsync(VelsaLix.UpLoadFileCynenor.UploadRequest request) {
            return base.Channel.UploadAsync(request);
        }
        
        public System.Threading.Tasks.Task<VelsaLix.UpLoadFileCynenor.UploadResponse> UploadAsync(string md5, string fname, string company, byte[] files, int index, int count, long length, string type, string ext) {
            VelsaLix.UpLoadFileCynenor.UploadRequest inValue = new VelsaLix.UpLoadFileCynenor.UploadRequest();
            inValue.md5 = md5;
            inValue.fname = fname;
            inValue.company = company;
            inValue.files = files;
            inValue.index = index;
            inValue.count = count;
            inValue.length = length;
            inValue.type = type;
            inValue.ext = ext;
            return ((VelsaLix.UpLoadFileCynenor.UploadFileSoap)(this)).UploadAsync(inValue);
        }
        
        public string HelloWorld() {
            return base.Channel.HelloWorld();
        }
        
        public System.Threading.Tasks.Task<string> HelloWorldAsync() {
            return base.Channel.HelloWorldAsync();
        }
    }
}
