namespace Pano3D.ServiceGetPano {
    using System.Runtime.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetServicePanoramasRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetServicePanoramas", Namespace="http://tempuri.org/", Order=0)]
        public Pano3D.ServiceGetPano.GetServicePanoramasRequestBody Body;
        
        public GetServicePanoramasRequest() {
        }
        
        public GetServicePanoramasRequest(Pano3D.ServiceGetPano.GetServicePanoramasRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class GetServicePanoramasRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string UserName;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string PanoList;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string GroupId;
        
        public GetServicePanoramasRequestBody() {
        }
        
        public GetServicePanoramasRequestBody(string UserName, string PanoList, string GroupId) {
            this.UserName = UserName;
            this.PanoList = PanoList;
            this.GroupId = GroupId;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetServicePanoramasResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetServicePanoramasResponse", Namespace="http://tempuri.org/", Order=0)]
        public Pano3D.ServiceGetPano.GetServicePanoramasResponseBody Body;
        
        public GetServicePanoramasResponse() {
        }
        
        public GetServicePanoramasResponse(Pano3D.ServiceGetPano.GetServicePanoramasResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class GetServicePanoramasResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string GetServicePanoramasResult;
        
        public GetServicePanoramasResponseBody() {
        }
        
        public GetServicePanoramasResponseBody(string GetServicePanoramasResult) {
            this.GetServicePanoramasResult = GetServicePanoramasResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetPanoramasittRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetPanoramasitt", Namespace="http://tempuri.org/", Order=0)]
        public Pano3D.ServiceGetPano.GetPanoramasittRequestBody Body;
        
        public GetPanoramasittRequest() {
        }
        
        public GetPanoramasittRequest(Pano3D.ServiceGetPano.GetPanoramasittRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class GetPanoramasittRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string UserName;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string Tb;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string GroupId;
        
        public GetPanoramasittRequestBody() {
        }
        
        public GetPanoramasittRequestBody(string UserName, string Tb, string GroupId) {
            this.UserName = UserName;
            this.Tb = Tb;
            this.GroupId = GroupId;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetPanoramasittResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetPanoramasittResponse", Namespace="http://tempuri.org/", Order=0)]
        public Pano3D.ServiceGetPano.GetPanoramasittResponseBody Body;
        
        public GetPanoramasittResponse() {
        }
        
        public GetPanoramasittResponse(Pano3D.ServiceGetPano.GetPanoramasittResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class GetPanoramasittResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string GetPanoramasittResult;
        
        public GetPanoramasittResponseBody() {
        }
        
        public GetPanoramasittResponseBody(string GetPanoramasittResult) {
            this.GetPanoramasittResult = GetPanoramasittResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetPanoramastuotuoRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetPanoramastuotuo", Namespace="http://tempuri.org/", Order=0)]
        public Pano3D.ServiceGetPano.GetPanoramastuotuoRequestBody Body;
        
        public GetPanoramastuotuoRequest() {
        }
        
        public GetPanoramastuotuoRequest(Pano3D.ServiceGetPano.GetPanoramastuotuoRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class GetPanoramastuotuoRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string UserName;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string PanoList;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string GroupId;
        
        public GetPanoramastuotuoRequestBody() {
        }
        
        public GetPanoramastuotuoRequestBody(string UserName, string PanoList, string GroupId) {
            this.UserName = UserName;
            this.PanoList = PanoList;
            this.GroupId = GroupId;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetPanoramastuotuoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetPanoramastuotuoResponse", Namespace="http://tempuri.org/", Order=0)]
        public Pano3D.ServiceGetPano.GetPanoramastuotuoResponseBody Body;
        
        public GetPanoramastuotuoResponse() {
        }
        
        public GetPanoramastuotuoResponse(Pano3D.ServiceGetPano.GetPanoramastuotuoResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class GetPanoramastuotuoResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string GetPanoramastuotuoResult;
        
        public GetPanoramastuotuoResponseBody() {
        }
        
        public GetPanoramastuotuoResponseBody(string GetPanoramastuotuoResult) {
            this.GetPanoramastuotuoResult = GetPanoramastuotuoResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetServicePanoRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetServicePano", Namespace="http://tempuri.org/", Order=0)]
        public Pano3D.ServiceGetPano.GetServicePanoRequestBody Body;
        
        public GetServicePanoRequest() {
        }
        
        public GetServicePanoRequest(Pano3D.ServiceGetPano.GetServicePanoRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class GetServicePanoRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string UserName;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string PanoList;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string GroupId;
        
        public GetServicePanoRequestBody() {
        }
        
        public GetServicePanoRequestBody(string UserName, string PanoList, string GroupId) {
            this.UserName = UserName;
            this.PanoList = PanoList;
            this.GroupId = GroupId;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetServicePanoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetServicePanoResponse", Namespace="http://tempuri.org/", Order=0)]
        public Pano3D.ServiceGetPano.GetServicePanoResponseBody Body;
        
        public GetServicePanoResponse() {
        }
        
        public GetServicePanoResponse(Pano3D.ServiceGetPano.GetServicePanoResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class GetServicePanoResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string GetServicePanoResult;
        
        public GetServicePanoResponseBody() {
        }
        
        public GetServicePanoResponseBody(string GetServicePanoResult) {
            this.GetServicePanoResult = GetServicePanoResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetPanoListRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetPanoList", Namespace="http://tempuri.org/", Order=0)]
        public Pano3D.ServiceGetPano.GetPanoListRequestBody Body;
        
        public GetPanoListRequest() {
        }
        
        public GetPanoListRequest(Pano3D.ServiceGetPano.GetPanoListRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class GetPanoListRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string UserName;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string GroupName;
        
        public GetPanoListRequestBody() {
        }
        
        public GetPanoListRequestBody(string UserName, string GroupName) {
            this.UserName = UserName;
            this.GroupName = GroupName;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetPanoListResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetPanoListResponse", Namespace="http://tempuri.org/", Order=0)]
        public Pano3D.ServiceGetPano.GetPanoListResponseBody Body;
        
        public GetPanoListResponse() {
        }
        
        public GetPanoListResponse(Pano3D.ServiceGetPano.GetPanoListResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class GetPanoListResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string GetPanoListResult;
        
        public GetPanoListResponseBody() {
        }
        
        public GetPanoListResponseBody(string GetPanoListResult) {
            this.GetPanoListResult = GetPanoListResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetPanoYunRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetPanoYun", Namespace="http://tempuri.org/", Order=0)]
        public Pano3D.ServiceGetPano.GetPanoYunRequestBody Body;
        
        public GetPanoYunRequest() {
        }
        
        public GetPanoYunRequest(Pano3D.ServiceGetPano.GetPanoYunRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class GetPanoYunRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string Softwares;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int RenderType;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string jobname;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string Company;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public int pagecount;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public int pageindex;
        
        public GetPanoYunRequestBody() {
        }
        
        public GetPanoYunRequestBody(string Softwares, int RenderType, string jobname, string Company, int pagecount, int pageindex) {
            this.Softwares = Softwares;
            this.RenderType = RenderType;
            this.jobname = jobname;
            this.Company = Company;
            this.pagecount = pagecount;
            this.pageindex = pageindex;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetPanoYunResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetPanoYunResponse", Namespace="http://tempuri.org/", Order=0)]
        public Pano3D.ServiceGetPano.GetPanoYunResponseBody Body;
        
        public GetPanoYunResponse() {
        }
        
        public GetPanoYunResponse(Pano3D.ServiceGetPano.GetPanoYunResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class GetPanoYunResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string GetPanoYunResult;
        
        public GetPanoYunResponseBody() {
        }
        
        public GetPanoYunResponseBody(string GetPanoYunResult) {
            this.GetPanoYunResult = GetPanoYunResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class MakeThumbnailRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="MakeThumbnail", Namespace="http://tempuri.org/", Order=0)]
        public Pano3D.ServiceGetPano.MakeThumbnailRequestBody Body;
        
        public MakeThumbnailRequest() {
        }
        
        public MakeThumbnailRequest(Pano3D.ServiceGetPano.MakeThumbnailRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class MakeThumbnailRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string sourcePath;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string newPath;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int width;
        
        public MakeThumbnailRequestBody() {
        }
        
        public MakeThumbnailRequestBody(string sourcePath, string newPath, int width) {
            this.sourcePath = sourcePath;
            this.newPath = newPath;
            this.width = width;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class MakeThumbnailResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="MakeThumbnailResponse", Namespace="http://tempuri.org/", Order=0)]
        public Pano3D.ServiceGetPano.MakeThumbnailResponseBody Body;
        
        public MakeThumbnailResponse() {
        }
        
        public MakeThumbnailResponse(Pano3D.ServiceGetPano.MakeThumbnailResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class MakeThumbnailResponseBody {
        
        public MakeThumbnailResponseBody() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetPanoJobScalarRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetPanoJobScalar", Namespace="http://tempuri.org/", Order=0)]
        public Pano3D.ServiceGetPano.GetPanoJobScalarRequestBody Body;
        
        public GetPanoJobScalarRequest() {
        }
        
        public GetPanoJobScalarRequest(Pano3D.ServiceGetPano.GetPanoJobScalarRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class GetPanoJobScalarRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string Softwares;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string Company;
        
        public GetPanoJobScalarRequestBody() {
        }
        
        public GetPanoJobScalarRequestBody(string Softwares, string Company) {
            this.Softwares = Softwares;
            this.Company = Company;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetPanoJobScalarResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetPanoJobScalarResponse", Namespace="http://tempuri.org/", Order=0)]
        public Pano3D.ServiceGetPano.GetPanoJobScalarResponseBody Body;
        
        public GetPanoJobScalarResponse() {
        }
        
        public GetPanoJobScalarResponse(Pano3D.ServiceGetPano.GetPanoJobScalarResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class GetPanoJobScalarResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string GetPanoJobScalarResult;
        
        public GetPanoJobScalarResponseBody() {
        }
        
        public GetPanoJobScalarResponseBody(string GetPanoJobScalarResult) {
            this.GetPanoJobScalarResult = GetPanoJobScalarResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetPanoSXXianRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetPanoSXXian", Namespace="http://tempuri.org/", Order=0)]
        public Pano3D.ServiceGetPano.GetPanoSXXianRequestBody Body;
        
        public GetPanoSXXianRequest() {
        }
        
        public GetPanoSXXianRequest(Pano3D.ServiceGetPano.GetPanoSXXianRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class GetPanoSXXianRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string id;
        
        public GetPanoSXXianRequestBody() {
        }
        
        public GetPanoSXXianRequestBody(string id) {
            this.id = id;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetPanoSXXianResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetPanoSXXianResponse", Namespace="http://tempuri.org/", Order=0)]
        public Pano3D.ServiceGetPano.GetPanoSXXianResponseBody Body;
        
        public GetPanoSXXianResponse() {
        }
        
        public GetPanoSXXianResponse(Pano3D.ServiceGetPano.GetPanoSXXianResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class GetPanoSXXianResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string GetPanoSXXianResult;
        
        public GetPanoSXXianResponseBody() {
        }
        
        public GetPanoSXXianResponseBody(string GetPanoSXXianResult) {
            this.GetPanoSXXianResult = GetPanoSXXianResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetPanoFangAnRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetPanoFangAn", Namespace="http://tempuri.org/", Order=0)]
        public Pano3D.ServiceGetPano.GetPanoFangAnRequestBody Body;
        
        public GetPanoFangAnRequest() {
        }
        
        public GetPanoFangAnRequest(Pano3D.ServiceGetPano.GetPanoFangAnRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class GetPanoFangAnRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string username;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string Company;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string name;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public int pagecount;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public int pageindex;
        
        public GetPanoFangAnRequestBody() {
        }
        
        public GetPanoFangAnRequestBody(string username, string Company, string name, int pagecount, int pageindex) {
            this.username = username;
            this.Company = Company;
            this.name = name;
            this.pagecount = pagecount;
            this.pageindex = pageindex;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetPanoFangAnResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetPanoFangAnResponse", Namespace="http://tempuri.org/", Order=0)]
        public Pano3D.ServiceGetPano.GetPanoFangAnResponseBody Body;
        
        public GetPanoFangAnResponse() {
        }
        
        public GetPanoFangAnResponse(Pano3D.ServiceGetPano.GetPanoFangAnResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class GetPanoFangAnResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string GetPanoFangAnResult;
        
        public GetPanoFangAnResponseBody() {
        }
        
        public GetPanoFangAnResponseBody(string GetPanoFangAnResult) {
            this.GetPanoFangAnResult = GetPanoFangAnResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetFanganIDListRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetFanganIDList", Namespace="http://tempuri.org/", Order=0)]
        public Pano3D.ServiceGetPano.GetFanganIDListRequestBody Body;
        
        public GetFanganIDListRequest() {
        }
        
        public GetFanganIDListRequest(Pano3D.ServiceGetPano.GetFanganIDListRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class GetFanganIDListRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string Panoramaid;
        
        public GetFanganIDListRequestBody() {
        }
        
        public GetFanganIDListRequestBody(string Panoramaid) {
            this.Panoramaid = Panoramaid;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetFanganIDListResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetFanganIDListResponse", Namespace="http://tempuri.org/", Order=0)]
        public Pano3D.ServiceGetPano.GetFanganIDListResponseBody Body;
        
        public GetFanganIDListResponse() {
        }
        
        public GetFanganIDListResponse(Pano3D.ServiceGetPano.GetFanganIDListResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class GetFanganIDListResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string GetFanganIDListResult;
        
        public GetFanganIDListResponseBody() {
        }
        
        public GetFanganIDListResponseBody(string GetFanganIDListResult) {
            this.GetFanganIDListResult = GetFanganIDListResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetPanoIdListRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetPanoIdList", Namespace="http://tempuri.org/", Order=0)]
        public Pano3D.ServiceGetPano.GetPanoIdListRequestBody Body;
        
        public GetPanoIdListRequest() {
        }
        
        public GetPanoIdListRequest(Pano3D.ServiceGetPano.GetPanoIdListRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class GetPanoIdListRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string Panoramaid;
        
        public GetPanoIdListRequestBody() {
        }
        
        public GetPanoIdListRequestBody(string Panoramaid) {
            this.Panoramaid = Panoramaid;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetPanoIdListResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetPanoIdListResponse", Namespace="http://tempuri.org/", Order=0)]
        public Pano3D.ServiceGetPano.GetPanoIdListResponseBody Body;
        
        public GetPanoIdListResponse() {
        }
        
        public GetPanoIdListResponse(Pano3D.ServiceGetPano.GetPanoIdListResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class GetPanoIdListResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string GetPanoIdListResult;
        
        public GetPanoIdListResponseBody() {
        }
        
        public GetPanoIdListResponseBody(string GetPanoIdListResult) {
            this.GetPanoIdListResult = GetPanoIdListResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class DeleteFangAnRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="DeleteFangAn", Namespace="http://tempuri.org/", Order=0)]
        public Pano3D.ServiceGetPano.DeleteFangAnRequestBody Body;
        
        public DeleteFangAnRequest() {
        }
        
        public DeleteFangAnRequest(Pano3D.ServiceGetPano.DeleteFangAnRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class DeleteFangAnRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string id;
        
        public DeleteFangAnRequestBody() {
        }
        
        public DeleteFangAnRequestBody(string id) {
            this.id = id;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class DeleteFangAnResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="DeleteFangAnResponse", Namespace="http://tempuri.org/", Order=0)]
        public Pano3D.ServiceGetPano.DeleteFangAnResponseBody Body;
        
        public DeleteFangAnResponse() {
        }
        
        public DeleteFangAnResponse(Pano3D.ServiceGetPano.DeleteFangAnResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class DeleteFangAnResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string DeleteFangAnResult;
        
        public DeleteFangAnResponseBody() {
        }
        
        public DeleteFangAnResponseBody(string DeleteFangAnResult) {
            this.DeleteFangAnResult = DeleteFangAnResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class DeleteUpdIfDeleteRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="DeleteUpdIfDelete", Namespace="http://tempuri.org/", Order=0)]
        public Pano3D.ServiceGetPano.DeleteUpdIfDeleteRequestBody Body;
        
        public DeleteUpdIfDeleteRequest() {
        }
        
        public DeleteUpdIfDeleteRequest(Pano3D.ServiceGetPano.DeleteUpdIfDeleteRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class DeleteUpdIfDeleteRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string id;
        
        public DeleteUpdIfDeleteRequestBody() {
        }
        
        public DeleteUpdIfDeleteRequestBody(string id) {
            this.id = id;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class DeleteUpdIfDeleteResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="DeleteUpdIfDeleteResponse", Namespace="http://tempuri.org/", Order=0)]
        public Pano3D.ServiceGetPano.DeleteUpdIfDeleteResponseBody Body;
        
        public DeleteUpdIfDeleteResponse() {
        }
        
        public DeleteUpdIfDeleteResponse(Pano3D.ServiceGetPano.DeleteUpdIfDeleteResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class DeleteUpdIfDeleteResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int DeleteUpdIfDeleteResult;
        
        public DeleteUpdIfDeleteResponseBody() {
        }
        
        public DeleteUpdIfDeleteResponseBody(int DeleteUpdIfDeleteResult) {
            this.DeleteUpdIfDeleteResult = DeleteUpdIfDeleteResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UpdJobNameRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UpdJobName", Namespace="http://tempuri.org/", Order=0)]
        public Pano3D.ServiceGetPano.UpdJobNameRequestBody Body;
        
        public UpdJobNameRequest() {
        }
        
        public UpdJobNameRequest(Pano3D.ServiceGetPano.UpdJobNameRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class UpdJobNameRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string id;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string JobName;
        
        public UpdJobNameRequestBody() {
        }
        
        public UpdJobNameRequestBody(string id, string JobName) {
            this.id = id;
            this.JobName = JobName;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UpdJobNameResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UpdJobNameResponse", Namespace="http://tempuri.org/", Order=0)]
        public Pano3D.ServiceGetPano.UpdJobNameResponseBody Body;
        
        public UpdJobNameResponse() {
        }
        
        public UpdJobNameResponse(Pano3D.ServiceGetPano.UpdJobNameResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class UpdJobNameResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int UpdJobNameResult;
        
        public UpdJobNameResponseBody() {
        }
        
        public UpdJobNameResponseBody(int UpdJobNameResult) {
            this.UpdJobNameResult = UpdJobNameResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UpdJobDelRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UpdJobDel", Namespace="http://tempuri.org/", Order=0)]
        public Pano3D.ServiceGetPano.UpdJobDelRequestBody Body;
        
        public UpdJobDelRequest() {
        }
        
        public UpdJobDelRequest(Pano3D.ServiceGetPano.UpdJobDelRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class UpdJobDelRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string id;
        
        public UpdJobDelRequestBody() {
        }
        
        public UpdJobDelRequestBody(string id) {
            this.id = id;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UpdJobDelResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UpdJobDelResponse", Namespace="http://tempuri.org/", Order=0)]
        public Pano3D.ServiceGetPano.UpdJobDelResponseBody Body;
        
        public UpdJobDelResponse() {
        }
        
        public UpdJobDelResponse(Pano3D.ServiceGetPano.UpdJobDelResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class UpdJobDelResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int UpdJobDelResult;
        
        public UpdJobDelResponseBody() {
        }
        
        public UpdJobDelResponseBody(int UpdJobDelResult) {
            this.UpdJobDelResult = UpdJobDelResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetCybeniaUserRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetCybeniaUser", Namespace="http://tempuri.org/", Order=0)]
        public Pano3D.ServiceGetPano.GetCybeniaUserRequestBody Body;
        
        public GetCybeniaUserRequest() {
        }
        
        public GetCybeniaUserRequest(Pano3D.ServiceGetPano.GetCybeniaUserRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class GetCybeniaUserRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string Softwares;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string Company;
        
        public GetCybeniaUserRequestBody() {
        }
        
        public GetCybeniaUserRequestBody(string Softwares, string Company) {
            this.Softwares = Softwares;
            this.Company = Company;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetCybeniaUserResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetCybeniaUserResponse", Namespace="http://tempuri.org/", Order=0)]
        public Pano3D.ServiceGetPano.GetCybeniaUserResponseBody Body;
        
        public GetCybeniaUserResponse() {
        }
        
        public GetCybeniaUserResponse(Pano3D.ServiceGetPano.GetCybeniaUserResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class GetCybeniaUserResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string GetCybeniaUserResult;
        
        public GetCybeniaUserResponseBody() {
        }
        
        public GetCybeniaUserResponseBody(string GetCybeniaUserResult) {
            this.GetCybeniaUserResult = GetCybeniaUserResult;
        }
    }
    
}
