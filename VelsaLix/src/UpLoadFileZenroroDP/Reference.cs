namespace VelsaLix.UpLoadFileZenroroDP {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class ModelHouse : object, System.ComponentModel.INotifyPropertyChanged {
        
        private byte[] cxpFileField;
        
        private byte[] imageFileField;
        
        private string companyField;
        
        private int iDField;
        
        private int faceSignField;
        
        private string nameField;
        
        private string numberField;
        
        private string fileNameField;
        
        private int roomIdField;
        
        private int pStyleIdField;
        
        private int sTypeIdField;
        
        private int cityIdField;
        
        private int seriesIdField;
        
        private string estateField;
        
        private string ownerField;
        
        private int statusField;
        
        private System.Nullable<double> areaField;
        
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
        
        private System.Nullable<int> companyIdField;
        
        private System.Nullable<double> minAreaField;
        
        private System.Nullable<double> maxAreaField;
        
        private System.Nullable<int> userIdField;
        
        private System.Nullable<int> tuobiField;
        
        private string viewUrlField;
        
        private System.Nullable<int> isSampleField;
        
        private System.Nullable<System.DateTime> topTimeField;
        
        private string phoneField;
        
        private int isMatchField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary", Order=0)]
        public byte[] CxpFile {
            get {
                return this.cxpFileField;
            }
            set {
                this.cxpFileField = value;
                this.RaisePropertyChanged("CxpFile");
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
        public string Company {
            get {
                return this.companyField;
            }
            set {
                this.companyField = value;
                this.RaisePropertyChanged("Company");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int ID {
            get {
                return this.iDField;
            }
            set {
                this.iDField = value;
                this.RaisePropertyChanged("ID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public int FaceSign {
            get {
                return this.faceSignField;
            }
            set {
                this.faceSignField = value;
                this.RaisePropertyChanged("FaceSign");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.RaisePropertyChanged("Name");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string Number {
            get {
                return this.numberField;
            }
            set {
                this.numberField = value;
                this.RaisePropertyChanged("Number");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string FileName {
            get {
                return this.fileNameField;
            }
            set {
                this.fileNameField = value;
                this.RaisePropertyChanged("FileName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public int RoomId {
            get {
                return this.roomIdField;
            }
            set {
                this.roomIdField = value;
                this.RaisePropertyChanged("RoomId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public int PStyleId {
            get {
                return this.pStyleIdField;
            }
            set {
                this.pStyleIdField = value;
                this.RaisePropertyChanged("PStyleId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public int STypeId {
            get {
                return this.sTypeIdField;
            }
            set {
                this.sTypeIdField = value;
                this.RaisePropertyChanged("STypeId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public int CityId {
            get {
                return this.cityIdField;
            }
            set {
                this.cityIdField = value;
                this.RaisePropertyChanged("CityId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public int SeriesId {
            get {
                return this.seriesIdField;
            }
            set {
                this.seriesIdField = value;
                this.RaisePropertyChanged("SeriesId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string Estate {
            get {
                return this.estateField;
            }
            set {
                this.estateField = value;
                this.RaisePropertyChanged("Estate");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string Owner {
            get {
                return this.ownerField;
            }
            set {
                this.ownerField = value;
                this.RaisePropertyChanged("Owner");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public int Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
                this.RaisePropertyChanged("Status");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        public System.Nullable<double> Area {
            get {
                return this.areaField;
            }
            set {
                this.areaField = value;
                this.RaisePropertyChanged("Area");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        public System.Nullable<double> Price {
            get {
                return this.priceField;
            }
            set {
                this.priceField = value;
                this.RaisePropertyChanged("Price");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string Designer {
            get {
                return this.designerField;
            }
            set {
                this.designerField = value;
                this.RaisePropertyChanged("Designer");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string Agency {
            get {
                return this.agencyField;
            }
            set {
                this.agencyField = value;
                this.RaisePropertyChanged("Agency");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=20)]
        public System.Nullable<System.DateTime> UpTime {
            get {
                return this.upTimeField;
            }
            set {
                this.upTimeField = value;
                this.RaisePropertyChanged("UpTime");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=21)]
        public System.Nullable<int> Volume {
            get {
                return this.volumeField;
            }
            set {
                this.volumeField = value;
                this.RaisePropertyChanged("Volume");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public string ImageMaxPath {
            get {
                return this.imageMaxPathField;
            }
            set {
                this.imageMaxPathField = value;
                this.RaisePropertyChanged("ImageMaxPath");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public string ImageMinPath {
            get {
                return this.imageMinPathField;
            }
            set {
                this.imageMinPathField = value;
                this.RaisePropertyChanged("ImageMinPath");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public string DesignPath {
            get {
                return this.designPathField;
            }
            set {
                this.designPathField = value;
                this.RaisePropertyChanged("DesignPath");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public string Md5Code {
            get {
                return this.md5CodeField;
            }
            set {
                this.md5CodeField = value;
                this.RaisePropertyChanged("Md5Code");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=26)]
        public System.Nullable<int> SearchCount {
            get {
                return this.searchCountField;
            }
            set {
                this.searchCountField = value;
                this.RaisePropertyChanged("SearchCount");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=27)]
        public System.Nullable<int> ClickCount {
            get {
                return this.clickCountField;
            }
            set {
                this.clickCountField = value;
                this.RaisePropertyChanged("ClickCount");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=28)]
        public System.Nullable<int> DownLoadCount {
            get {
                return this.downLoadCountField;
            }
            set {
                this.downLoadCountField = value;
                this.RaisePropertyChanged("DownLoadCount");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=29)]
        public string Memo {
            get {
                return this.memoField;
            }
            set {
                this.memoField = value;
                this.RaisePropertyChanged("Memo");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=30)]
        public System.Nullable<System.DateTime> UpdateTime {
            get {
                return this.updateTimeField;
            }
            set {
                this.updateTimeField = value;
                this.RaisePropertyChanged("UpdateTime");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=31)]
        public System.Nullable<int> CompanyId {
            get {
                return this.companyIdField;
            }
            set {
                this.companyIdField = value;
                this.RaisePropertyChanged("CompanyId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=32)]
        public System.Nullable<double> MinArea {
            get {
                return this.minAreaField;
            }
            set {
                this.minAreaField = value;
                this.RaisePropertyChanged("MinArea");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=33)]
        public System.Nullable<double> MaxArea {
            get {
                return this.maxAreaField;
            }
            set {
                this.maxAreaField = value;
                this.RaisePropertyChanged("MaxArea");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=34)]
        public System.Nullable<int> UserId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
                this.RaisePropertyChanged("UserId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=35)]
        public System.Nullable<int> Tuobi {
            get {
                return this.tuobiField;
            }
            set {
                this.tuobiField = value;
                this.RaisePropertyChanged("Tuobi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=36)]
        public string ViewUrl {
            get {
                return this.viewUrlField;
            }
            set {
                this.viewUrlField = value;
                this.RaisePropertyChanged("ViewUrl");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=37)]
        public System.Nullable<int> IsSample {
            get {
                return this.isSampleField;
            }
            set {
                this.isSampleField = value;
                this.RaisePropertyChanged("IsSample");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=38)]
        public System.Nullable<System.DateTime> TopTime {
            get {
                return this.topTimeField;
            }
            set {
                this.topTimeField = value;
                this.RaisePropertyChanged("TopTime");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=39)]
        public string Phone {
            get {
                return this.phoneField;
            }
            set {
                this.phoneField = value;
                this.RaisePropertyChanged("Phone");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=40)]
        public int IsMatch {
            get {
                return this.isMatchField;
            }
            set {
                this.isMatchField = value;
                this.RaisePropertyChanged("IsMatch");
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
    public class UploadReturnModel : object, System.ComponentModel.INotifyPropertyChanged {
        
        private bool statusField;
        
        private string fileNameField;
        
        private string mD5CodeField;
        
        private string urlPathField;
        
        private string urlMinPathField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
                this.RaisePropertyChanged("Status");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string FileName {
            get {
                return this.fileNameField;
            }
            set {
                this.fileNameField = value;
                this.RaisePropertyChanged("FileName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string MD5Code {
            get {
                return this.mD5CodeField;
            }
            set {
                this.mD5CodeField = value;
                this.RaisePropertyChanged("MD5Code");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string UrlPath {
            get {
                return this.urlPathField;
            }
            set {
                this.urlPathField = value;
                this.RaisePropertyChanged("UrlPath");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string UrlMinPath {
            get {
                return this.urlMinPathField;
            }
            set {
                this.urlMinPathField = value;
                this.RaisePropertyChanged("UrlMinPath");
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
