namespace quarovia.CloudDesign {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class UpLoadProductRequestBody {
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string type;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string userId;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string name;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string room;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string ptype;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string style;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string series;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string htype;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public byte[] file;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=9)]
        public float minwidth;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=10)]
        public float maxwidth;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=11)]
        public float width;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=12)]
        public float height;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=13)]
        public float depth;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=14)]
        public float price;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=15)]
        public string designer;
        
        public UpLoadProductRequestBody() {
        }
        
        public UpLoadProductRequestBody(string type, string userId, string name, string room, string ptype, string style, string series, string htype, byte[] file, float minwidth, float maxwidth, float width, float height, float depth, float price, string designer) {
            this.type = type;
            this.userId = userId;
            this.name = name;
            this.room = room;
            this.ptype = ptype;
            this.style = style;
            this.series = series;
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
