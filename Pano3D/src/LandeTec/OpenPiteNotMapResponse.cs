#pragma warning disable 1591
namespace Pano3D.LandeTec {

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="OpenPiteNotMapResponse", WrapperNamespace="localhost", IsWrapped=true)]
    public partial class OpenPiteNotMapResponse {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="localhost", Order=0)]
        public string OpenPiteNotMapResult;
        
        /// <remarks/>
        public OpenPiteNotMapResponse() {
        }
        
        /// <remarks/>
        public OpenPiteNotMapResponse(string OpenPiteNotMapResult) {
            this.OpenPiteNotMapResult = OpenPiteNotMapResult;
        }
    }
}
#pragma warning restore 1591
