namespace VelsaLix.UploadFileZenroro {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class UploadReturnModel : object, System.ComponentModel.INotifyPropertyChanged {
        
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
