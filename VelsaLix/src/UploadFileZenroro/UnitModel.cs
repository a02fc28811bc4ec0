namespace VelsaLix.UploadFileZenroro {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class UnitModel : object, System.ComponentModel.INotifyPropertyChanged {
        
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
}
