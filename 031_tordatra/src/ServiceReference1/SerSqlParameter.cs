namespace tordatra.ServiceReference1 {
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Data.SqlDbType))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(tordatra.ServiceReference1.ScalarMessage))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(tordatra.ServiceReference1.CompositeType))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(string[]))]
   [System.Runtime.Serialization.DataContractAttribute(Name="SerSqlParameter", Namespace="http://schemas.datacontract.org/2004/07/WcfService.Helper")]
   [System.Runtime.Serialization.KnownTypeAttribute(typeof(tordatra.ServiceReference1.SerSqlParameter[]))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class SerSqlParameter : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ParaLenField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ParaNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private object ParaValField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Data.SqlDbType SqlDbTypeField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ParaLen {
            get {
                return this.ParaLenField;
            }
            set {
                if ((this.ParaLenField.Equals(value) != true)) {
                    this.ParaLenField = value;
                    this.RaisePropertyChanged("ParaLen");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ParaName {
            get {
                return this.ParaNameField;
            }
            set {
                if ((object.ReferenceEquals(this.ParaNameField, value) != true)) {
                    this.ParaNameField = value;
                    this.RaisePropertyChanged("ParaName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public object ParaVal {
            get {
                return this.ParaValField;
            }
            set {
                if ((object.ReferenceEquals(this.ParaValField, value) != true)) {
                    this.ParaValField = value;
                    this.RaisePropertyChanged("ParaVal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Data.SqlDbType SqlDbType {
            get {
                return this.SqlDbTypeField;
            }
            set {
                if ((this.SqlDbTypeField.Equals(value) != true)) {
                    this.SqlDbTypeField = value;
                    this.RaisePropertyChanged("SqlDbType");
                }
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
