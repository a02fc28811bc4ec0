#pragma warning disable 1591

namespace Pano3D.LandeTec {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="OpenPiteNotMap", WrapperNamespace="localhost", IsWrapped=true)]
    public partial class OpenPiteNotMapRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="localhost", Order=0)]
        public string TaskId;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="localhost", Order=1)]
        public string SoftId;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="localhost", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] BufferFile;
        
        /// <remarks/>
        public OpenPiteNotMapRequest() {
        }
        
        /// <remarks/>
        public OpenPiteNotMapRequest(string TaskId, string SoftId, byte[] BufferFile) {
            this.TaskId = TaskId;
            this.SoftId = SoftId;
            this.BufferFile = BufferFile;
        }
    }
}
#pragma warning restore 1591
