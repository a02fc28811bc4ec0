namespace BririVik.UploadImgFile {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class AddInfoRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string JobName;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int UserId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public byte[] DesignFile;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public int RenderType;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public int RenderGrade;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public int ImageWidth;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public int ImageHeight;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public float LightNess;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string ClientName;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string SampleRoom;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=10)]
        public int CostType;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=11)]
        public float CostValue;
        
        public AddInfoRequestBody() {
        }
        
        public AddInfoRequestBody(string JobName, int UserId, byte[] DesignFile, int RenderType, int RenderGrade, int ImageWidth, int ImageHeight, float LightNess, string ClientName, string SampleRoom, int CostType, float CostValue) {
            this.JobName = JobName;
            this.UserId = UserId;
            this.DesignFile = DesignFile;
            this.RenderType = RenderType;
            this.RenderGrade = RenderGrade;
            this.ImageWidth = ImageWidth;
            this.ImageHeight = ImageHeight;
            this.LightNess = LightNess;
            this.ClientName = ClientName;
            this.SampleRoom = SampleRoom;
            this.CostType = CostType;
            this.CostValue = CostValue;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class CreateJobRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string JobName;
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int UserId;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int RenderType;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public int RenderGrade;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public int ImageWidth;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public int ImageHeight;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public float LightNess;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string ClientName;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string SampleRoom;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=9)]
        public int CostType;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=10)]
        public float CostValue;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=11)]
        public string FileServer;
        
        public CreateJobRequestBody() {
        }
        
        public CreateJobRequestBody(string JobName, int UserId, int RenderType, int RenderGrade, int ImageWidth, int ImageHeight, float LightNess, string ClientName, string SampleRoom, int CostType, float CostValue, string FileServer) {
            this.JobName = JobName;
            this.UserId = UserId;
            this.RenderType = RenderType;
            this.RenderGrade = RenderGrade;
            this.ImageWidth = ImageWidth;
            this.ImageHeight = ImageHeight;
            this.LightNess = LightNess;
            this.ClientName = ClientName;
            this.SampleRoom = SampleRoom;
            this.CostType = CostType;
            this.CostValue = CostValue;
            this.FileServer = FileServer;
        }
    }
}
