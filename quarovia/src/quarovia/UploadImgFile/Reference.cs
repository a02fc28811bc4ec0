namespace quarovia.UploadImgFile {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class UpLoadImgFileRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string JobID;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public byte[] imageFile;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int wight;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public int hight;
        
        public UpLoadImgFileRequestBody() {
        }
        
        public UpLoadImgFileRequestBody(string JobID, byte[] imageFile, int wight, int hight) {
            this.JobID = JobID;
            this.imageFile = imageFile;
            this.wight = wight;
            this.hight = hight;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class GetUserIdListRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string listUsers;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int type;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int RenderGrade;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public int wight;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public int hight;
        
        public GetUserIdListRequestBody() {
        }
        
        public GetUserIdListRequestBody(string listUsers, int type, int RenderGrade, int wight, int hight) {
            this.listUsers = listUsers;
            this.type = type;
            this.RenderGrade = RenderGrade;
            this.wight = wight;
            this.hight = hight;
        }
    }
}
