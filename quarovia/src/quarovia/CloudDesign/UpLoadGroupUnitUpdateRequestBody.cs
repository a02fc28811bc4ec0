namespace quarovia.CloudDesign {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class UpLoadGroupUnitUpdateRequestBody {
        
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
        public float width;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=10)]
        public float height;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=11)]
        public float depth;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=12)]
        public float price;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=13)]
        public string designer;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=14)]
        public string username;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=15)]
        public string MD5NameID;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public int tbpay;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=17)]
        public string cabinetsName;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=18)]
        public string cabinetsColor;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=19)]
        public string cabinetMaterial;
        
        public UpLoadGroupUnitUpdateRequestBody() {
        }
        
        public UpLoadGroupUnitUpdateRequestBody(string userId, string name, string room, string ptype, string style, string series, byte[] file, float minwidth, float maxwidth, float width, float height, float depth, float price, string designer, string username, string MD5NameID, int tbpay, string cabinetsName, string cabinetsColor, string cabinetMaterial) {
            this.userId = userId;
            this.name = name;
            this.room = room;
            this.ptype = ptype;
            this.style = style;
            this.series = series;
            this.file = file;
            this.minwidth = minwidth;
            this.maxwidth = maxwidth;
            this.width = width;
            this.height = height;
            this.depth = depth;
            this.price = price;
            this.designer = designer;
            this.username = username;
            this.MD5NameID = MD5NameID;
            this.tbpay = tbpay;
            this.cabinetsName = cabinetsName;
            this.cabinetsColor = cabinetsColor;
            this.cabinetMaterial = cabinetMaterial;
        }
    }
}
