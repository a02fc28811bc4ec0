#pragma warning disable 1591
namespace Pano3D.WebCloudOperation {

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CloudCreatetaskPartResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class CloudCreatetaskPartResponse {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Pano3D.WebCloudOperation.RetJob CloudCreatetaskPartResult;
        
        /// <remarks/>
        public CloudCreatetaskPartResponse() {
        }
        
        /// <remarks/>
        public CloudCreatetaskPartResponse(Pano3D.WebCloudOperation.RetJob CloudCreatetaskPartResult) {
            this.CloudCreatetaskPartResult = CloudCreatetaskPartResult;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CloudCreatetaskResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class CloudCreatetaskResponse {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Pano3D.WebCloudOperation.RetJob CloudCreatetaskResult;
        
        /// <remarks/>
        public CloudCreatetaskResponse() {
        }
        
        /// <remarks/>
        public CloudCreatetaskResponse(Pano3D.WebCloudOperation.RetJob CloudCreatetaskResult) {
            this.CloudCreatetaskResult = CloudCreatetaskResult;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="PutRenderJobEndResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class PutRenderJobEndResponse {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Pano3D.WebCloudOperation.returnverify PutRenderJobEndResult;
        
        /// <remarks/>
        public PutRenderJobEndResponse() {
        }
        
        /// <remarks/>
        public PutRenderJobEndResponse(Pano3D.WebCloudOperation.returnverify PutRenderJobEndResult) {
            this.PutRenderJobEndResult = PutRenderJobEndResult;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpLoadImgFileResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class UpLoadImgFileResponse {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Pano3D.WebCloudOperation.returnverify UpLoadImgFileResult;
        
        /// <remarks/>
        public UpLoadImgFileResponse() {
        }
        
        /// <remarks/>
        public UpLoadImgFileResponse(Pano3D.WebCloudOperation.returnverify UpLoadImgFileResult) {
            this.UpLoadImgFileResult = UpLoadImgFileResult;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpLoadImgFilePartResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class UpLoadImgFilePartResponse {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Pano3D.WebCloudOperation.returnverify UpLoadImgFilePartResult;
        
        /// <remarks/>
        public UpLoadImgFilePartResponse() {
        }
        
        /// <remarks/>
        public UpLoadImgFilePartResponse(Pano3D.WebCloudOperation.returnverify UpLoadImgFilePartResult) {
            this.UpLoadImgFilePartResult = UpLoadImgFilePartResult;
        }
    }
}
#pragma warning restore 1591
