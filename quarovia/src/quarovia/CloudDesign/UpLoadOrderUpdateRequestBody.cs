namespace quarovia.CloudDesign {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class UpLoadOrderUpdateRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public byte[] file;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string username;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string MD5NameID;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public int tbpay;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string cabinetsName;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string cabinetsColor;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string cabinetMaterial;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string orderId;
        
        public UpLoadOrderUpdateRequestBody() {
        }
        
        public UpLoadOrderUpdateRequestBody(byte[] file, string username, string MD5NameID, int tbpay, string cabinetsName, string cabinetsColor, string cabinetMaterial, string orderId) {
            this.file = file;
            this.username = username;
            this.MD5NameID = MD5NameID;
            this.tbpay = tbpay;
            this.cabinetsName = cabinetsName;
            this.cabinetsColor = cabinetsColor;
            this.cabinetMaterial = cabinetMaterial;
            this.orderId = orderId;
        }
    }
}
