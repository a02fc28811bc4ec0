namespace VelsaLix.UploadFileZenroro {
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UploadHouseResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class UploadHouseResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string UploadHouseResult;
        
        public UploadHouseResponse() {
        }
        
        public UploadHouseResponse(string UploadHouseResult) {
            this.UploadHouseResult = UploadHouseResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UploadHouse2", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class UploadHouse2Request {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] zipfiles;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] imageFile;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public VelsaLix.UploadFileZenroro.ModelHouse model;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public string ext;
        
        public UploadHouse2Request() {
        }
        
        public UploadHouse2Request(byte[] zipfiles, byte[] imageFile, VelsaLix.UploadFileZenroro.ModelHouse model, string ext) {
            this.zipfiles = zipfiles;
            this.imageFile = imageFile;
            this.model = model;
            this.ext = ext;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UploadHouse2Response", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class UploadHouse2Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string UploadHouse2Result;
        
        public UploadHouse2Response() {
        }
        
        public UploadHouse2Response(string UploadHouse2Result) {
            this.UploadHouse2Result = UploadHouse2Result;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Upload", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class UploadRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string md5;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string fname;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string company;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] files;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public int index;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public int count;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=6)]
        public long length;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=7)]
        public string type;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=8)]
        public string ext;
        
        public UploadRequest() {
        }
        
        public UploadRequest(string md5, string fname, string company, byte[] files, int index, int count, long length, string type, string ext) {
            this.md5 = md5;
            this.fname = fname;
            this.company = company;
            this.files = files;
            this.index = index;
            this.count = count;
            this.length = length;
            this.type = type;
            this.ext = ext;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UploadResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class UploadResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public VelsaLix.UploadFileZenroro.UploadReturnModel UploadResult;
        
        public UploadResponse() {
        }
        
        public UploadResponse(VelsaLix.UploadFileZenroro.UploadReturnModel UploadResult) {
            this.UploadResult = UploadResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class UploadFileSoapClient : System.ServiceModel.ClientBase<VelsaLix.UploadFileZenroro.UploadFileSoap>, VelsaLix.UploadFileZenroro.UploadFileSoap {
        
        public UploadFileSoapClient() {
        }
        
        public UploadFileSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public UploadFileSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public UploadFileSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public UploadFileSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        VelsaLix.UploadFileZenroro.UploadHouseResponse VelsaLix.UploadFileZenroro.UploadFileSoap.UploadHouse(VelsaLix.UploadFileZenroro.UploadHouseRequest request) {
            return base.Channel.UploadHouse(request);
        }
        
        public string UploadHouse(byte[] zipfiles, byte[] imageFile, VelsaLix.UploadFileZenroro.ModelHouse model) {
            VelsaLix.UploadFileZenroro.UploadHouseRequest inValue = new VelsaLix.UploadFileZenroro.UploadHouseRequest();
            inValue.zipfiles = zipfiles;
            inValue.imageFile = imageFile;
            inValue.model = model;
            VelsaLix.UploadFileZenroro.UploadHouseResponse retVal = ((VelsaLix.UploadFileZenroro.UploadFileSoap)(this)).UploadHouse(inValue);
            return retVal.UploadHouseResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<VelsaLix.UploadFileZenroro.UploadHouseResponse> VelsaLix.UploadFileZenroro.UploadFileSoap.UploadHouseAsync(VelsaLix.UploadFileZenroro.UploadHouseRequest request) {
            return base.Channel.UploadHouseAsync(request);
        }
        
        public System.Threading.Tasks.Task<VelsaLix.UploadFileZenroro.UploadHouseResponse> UploadHouseAsync(byte[] zipfiles, byte[] imageFile, VelsaLix.UploadFileZenroro.ModelHouse model) {
            VelsaLix.UploadFileZenroro.UploadHouseRequest inValue = new VelsaLix.UploadFileZenroro.UploadHouseRequest();
            inValue.zipfiles = zipfiles;
            inValue.imageFile = imageFile;
            inValue.model = model;
            return ((VelsaLix.UploadFileZenroro.UploadFileSoap)(this)).UploadHouseAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        VelsaLix.UploadFileZenroro.UploadHouse2Response VelsaLix.UploadFileZenroro.UploadFileSoap.UploadHouse2(VelsaLix.UploadFileZenroro.UploadHouse2Request request) {
            return base.Channel.UploadHouse2(request);
        }
        
        public string UploadHouse2(byte[] zipfiles, byte[] imageFile, VelsaLix.UploadFileZenroro.ModelHouse model, string ext) {
            VelsaLix.UploadFileZenroro.UploadHouse2Request inValue = new VelsaLix.UploadFileZenroro.UploadHouse2Request();
            inValue.zipfiles = zipfiles;
            inValue.imageFile = imageFile;
            inValue.model = model;
            inValue.ext = ext;
            VelsaLix.UploadFileZenroro.UploadHouse2Response retVal = ((VelsaLix.UploadFileZenroro.UploadFileSoap)(this)).UploadHouse2(inValue);
            return retVal.UploadHouse2Result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<VelsaLix.UploadFileZenroro.UploadHouse2Response> VelsaLix.UploadFileZenroro.UploadFileSoap.UploadHouse2Async(VelsaLix.UploadFileZenroro.UploadHouse2Request request) {
            return base.Channel.UploadHouse2Async(request);
        }
        
        public System.Threading.Tasks.Task<VelsaLix.UploadFileZenroro.UploadHouse2Response> UploadHouse2Async(byte[] zipfiles, byte[] imageFile, VelsaLix.UploadFileZenroro.ModelHouse model, string ext) {
            VelsaLix.UploadFileZenroro.UploadHouse2Request inValue = new VelsaLix.UploadFileZenroro.UploadHouse2Request();
            inValue.zipfiles = zipfiles;
            inValue.imageFile = imageFile;
            inValue.model = model;
            inValue.ext = ext;
            return ((VelsaLix.UploadFileZenroro.UploadFileSoap)(this)).UploadHouse2Async(inValue);
        }
        
        public string FileUpLoads(VelsaLix.UploadFileZenroro.FileUpLoads model) {
            return base.Channel.FileUpLoads(model);
        }
        
        public System.Threading.Tasks.Task<string> FileUpLoadsAsync(VelsaLix.UploadFileZenroro.FileUpLoads model) {
            return base.Channel.FileUpLoadsAsync(model);
        }
        
        public string Update(VelsaLix.UploadFileZenroro.ModelHouse model) {
            return base.Channel.Update(model);
        }
        
        public System.Threading.Tasks.Task<string> UpdateAsync(VelsaLix.UploadFileZenroro.ModelHouse model) {
            return base.Channel.UpdateAsync(model);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        VelsaLix.UploadFileZenroro.UploadResponse VelsaLix.UploadFileZenroro.UploadFileSoap.Upload(VelsaLix.UploadFileZenroro.UploadRequest request) {
            return base.Channel.Upload(request);
        }
        
        public VelsaLix.UploadFileZenroro.UploadReturnModel Upload(string md5, string fname, string company, byte[] files, int index, int count, long length, string type, string ext) {
            VelsaLix.UploadFileZenroro.UploadRequest inValue = new VelsaLix.UploadFileZenroro.UploadRequest();
            inValue.md5 = md5;
            inValue.fname = fname;
            inValue.company = company;
            inValue.files = files;
            inValue.index = index;
            inValue.count = count;
            inValue.length = length;
            inValue.type = type;
            inValue.ext = ext;
            VelsaLix.UploadFileZenroro.UploadResponse retVal = ((VelsaLix.UploadFileZenroro.UploadFileSoap)(this)).Upload(inValue);
            return retVal.UploadResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<VelsaLix.UploadFileZenroro.UploadResponse> VelsaLix.UploadFileZenroro.UploadFileSoap.UploadAsync(VelsaLix.UploadFileZenroro.UploadRequest request) {
            return base.Channel.UploadAsync(request);
        }
        
        public System.Threading.Tasks.Task<VelsaLix.UploadFileZenroro.UploadResponse> UploadAsync(string md5, string fname, string company, byte[] files, int index, int count, long length, string type, string ext) {
            VelsaLix.UploadFileZenroro.UploadRequest inValue = new VelsaLix.UploadFileZenroro.UploadRequest();
            inValue.md5 = md5;
            inValue.fname = fname;
            inValue.company = company;
            inValue.files = files;
            inValue.index = index;
            inValue.count = count;
            inValue.length = length;
            inValue.type = type;
            inValue.ext = ext;
            return ((VelsaLix.UploadFileZenroro.UploadFileSoap)(this)).UploadAsync(inValue);
        }
        
        public string HelloWorld() {
            return base.Channel.HelloWorld();
        }
        
        public System.Threading.Tasks.Task<string> HelloWorldAsync() {
            return base.Channel.HelloWorldAsync();
        }
    }
}
