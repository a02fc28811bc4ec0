namespace quarovia.WebCloudOperation {
    using System.Xml.Serialization;
    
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
}
