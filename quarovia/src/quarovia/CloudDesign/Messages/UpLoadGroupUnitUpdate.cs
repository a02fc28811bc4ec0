namespace quarovia.CloudDesign {
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class UpLoadGroupUnitUpdateRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UpLoadGroupUnitUpdate", Namespace="http://tempuri.org/", Order=0)]
        public quarovia.CloudDesign.UpLoadGroupUnitUpdateRequestBody Body;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class UpLoadGroupUnitUpdateResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UpLoadGroupUnitUpdateResponse", Namespace="http://tempuri.org/", Order=0)]
        public quarovia.CloudDesign.UpLoadGroupUnitUpdateResponseBody Body;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class UpLoadGroupUnitUpdateResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string UpLoadGroupUnitUpdateResult;
    }
}
