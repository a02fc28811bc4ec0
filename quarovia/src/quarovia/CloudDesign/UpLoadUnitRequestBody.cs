namespace quarovia.CloudDesign {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class UpLoadUnitRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string userId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string name;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string room;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string ptype;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string htype;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public byte[] file;

        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public float minwidth;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public float maxwidth;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=8)]
        public float width;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=9)]
        public float height;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=10)]
        public float depth;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=11)]
        public float price;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=12)]
        public string designer;
        
        public UpLoadUnitRequestBody() {
        }
        
        public UpLoadUnitRequestBody(string userId, string name, string room, string ptype, string htype, byte[] file, float minwidth, float maxwidth, float width, float height, float depth, float price, string designer) {
            this.userId = userId;
            this.name = name;
            this.room = room;
            this.ptype = ptype;
            this.htype = htype;
            this.file = file;
            this.minwidth = minwidth;
            this.maxwidth = maxwidth;
            this.width = width;
            this.height = height;
            this.depth = depth;
            this.price = price;
            this.designer = designer;
        }
    }
}
