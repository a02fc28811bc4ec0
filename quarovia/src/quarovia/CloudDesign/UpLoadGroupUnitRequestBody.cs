namespace quarovia.CloudDesign {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class UpLoadGroupUnitRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string userId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string name;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string room;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string ptype;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string style;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string series;
   
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public byte[] file;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public float minwidth;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=8)]
        public float maxwidth;

        [System.Runtime.Serialization.DataMemberAttribute(Order=9)]
        public float price;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public string designer;
        
        public UpLoadGroupUnitRequestBody() {
        }
        
        public UpLoadGroupUnitRequestBody(string userId, string name, string room, string ptype, string style, string series, byte[] file, float minwidth, float maxwidth, float price, string designer) {
            this.userId = userId;
            this.name = name;
            this.room = room;
            this.ptype = ptype;
            this.style = style;
            this.series = series;
            this.file = file;
            this.minwidth = minwidth;
            this.maxwidth = maxwidth;
            this.price = price;
            this.designer = designer;
        }
    }
}
