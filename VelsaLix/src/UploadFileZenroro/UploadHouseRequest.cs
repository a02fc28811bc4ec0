namespace VelsaLix.UploadFileZenroro {
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UploadHouse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class UploadHouseRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] zipfiles;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] imageFile;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public VelsaLix.UploadFileZenroro.ModelHouse model;
        
        public UploadHouseRequest() {
        }
        
        public UploadHouseRequest(byte[] zipfiles, byte[] imageFile, VelsaLix.UploadFileZenroro.ModelHouse model) {
            this.zipfiles = zipfiles;
            this.imageFile = imageFile;
            this.model = model;
        }
    }
}
