namespace tordatra.ServiceReference1 {
   [System.Runtime.Serialization.DataContractAttribute(Name="ScalarMessage", Namespace="http://schemas.datacontract.org/2004/07/WcfService.Model")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ScalarMessage : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CurrentOrderField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MessageInfoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PackIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ProductionOrderIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool StatusField;
        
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
        public string CurrentOrder {
            get {
                return this.CurrentOrderField;
            }
            set {
                if ((object.ReferenceEquals(this.CurrentOrderField, value) != true)) {
                    this.CurrentOrderField = value;
                    this.RaisePropertyChanged("CurrentOrder");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MessageInfo {
            get {
                return this.MessageInfoField;
            }
            set {
                if ((object.ReferenceEquals(this.MessageInfoField, value) != true)) {
                    this.MessageInfoField = value;
                    this.RaisePropertyChanged("MessageInfo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PackId {
            get {
                return this.PackIdField;
            }
            set {
                if ((object.ReferenceEquals(this.PackIdField, value) != true)) {
                    this.PackIdField = value;
                    this.RaisePropertyChanged("PackId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProductionOrderId {
            get {
                return this.ProductionOrderIdField;
            }
            set {
                if ((object.ReferenceEquals(this.ProductionOrderIdField, value) != true)) {
                    this.ProductionOrderIdField = value;
                    this.RaisePropertyChanged("ProductionOrderId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Status {
            get {
                return this.StatusField;
            }
            set {
                if ((this.StatusField.Equals(value) != true)) {
                    this.StatusField = value;
                    this.RaisePropertyChanged("Status");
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
