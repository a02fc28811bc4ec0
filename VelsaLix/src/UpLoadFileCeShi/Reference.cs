using VelsaLix.UploadFileZenroro;
namespace VelsaLix.UpLoadFileCeShi {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UploadResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class UploadResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public UploadReturnModel UploadResult;
        
        public UploadResponse() {
        }
        
        public UploadResponse(UploadReturnModel UploadResult) {
            this.UploadResult = UploadResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="UpLoadFileCeShi.UploadFileSoap")]
    public interface UploadFileSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UploadHouse", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        UploadHouseResponse UploadHouse(UploadHouseRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UploadHouse", ReplyAction="*")]
        System.Threading.Tasks.Task<UploadHouseResponse> UploadHouseAsync(UploadHouseRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UploadHouse2", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        UploadHouse2Response UploadHouse2(UploadHouse2Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UploadHouse2", ReplyAction="*")]
        System.Threading.Tasks.Task<UploadHouse2Response> UploadHouse2Async(UploadHouse2Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/FileUpLoads", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string FileUpLoads(FileUpLoads model);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/FileUpLoads", ReplyAction="*")]
        System.Threading.Tasks.Task<string> FileUpLoadsAsync(FileUpLoads model);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Update", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string Update(ModelHouse model);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Update", ReplyAction="*")]
        System.Threading.Tasks.Task<string> UpdateAsync(ModelHouse model);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Upload", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        UploadResponse Upload(UploadRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Upload", ReplyAction="*")]
        System.Threading.Tasks.Task<UploadResponse> UploadAsync(UploadRequest request);
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class UploadFileSoapClient : System.ServiceModel.ClientBase<UploadFileSoap>, UploadFileSoap {
        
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
        UploadHouseResponse UploadFileSoap.UploadHouse(UploadHouseRequest request) {
            return base.Channel.UploadHouse(request);
        }
        
        public string UploadHouse(byte[] zipfiles, byte[] imageFile, ModelHouse model) {
            UploadHouseRequest inValue = new UploadHouseRequest();
            inValue.zipfiles = zipfiles;
            inValue.imageFile = imageFile;
            inValue.model = model;
            UploadHouseResponse retVal = ((UploadFileSoap)(this)).UploadHouse(inValue);
            return retVal.UploadHouseResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<UploadHouseResponse> UploadFileSoap.UploadHouseAsync(UploadHouseRequest request) {
            return base.Channel.UploadHouseAsync(request);
        }
        
        public System.Threading.Tasks.Task<UploadHouseResponse> UploadHouseAsync(byte[] zipfiles, byte[] imageFile, ModelHouse model) {
            UploadHouseRequest inValue = new UploadHouseRequest();
            inValue.zipfiles = zipfiles;
            inValue.imageFile = imageFile;
            inValue.model = model;
            return ((UploadFileSoap)(this)).UploadHouseAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UploadHouse2Response UploadFileSoap.UploadHouse2(UploadHouse2Request request) {
            return base.Channel.UploadHouse2(request);
        }
        
        public string UploadHouse2(byte[] zipfiles, byte[] imageFile, ModelHouse model, string ext) {
            UploadHouse2Request inValue = new UploadHouse2Request();
            inValue.zipfiles = zipfiles;
            inValue.imageFile = imageFile;
            inValue.model = model;
            inValue.ext = ext;
            UploadHouse2Response retVal = ((UploadFileSoap)(this)).UploadHouse2(inValue);
            return retVal.UploadHouse2Result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<UploadHouse2Response> UploadFileSoap.UploadHouse2Async(UploadHouse2Request request) {
            return base.Channel.UploadHouse2Async(request);
        }
        
        public System.Threading.Tasks.Task<UploadHouse2Response> UploadHouse2Async(byte[] zipfiles, byte[] imageFile, ModelHouse model, string ext) {
            UploadHouse2Request inValue = new UploadHouse2Request();
            inValue.zipfiles = zipfiles;
            inValue.imageFile = imageFile;
            inValue.model = model;
            inValue.ext = ext;
            return ((UploadFileSoap)(this)).UploadHouse2Async(inValue);
        }
        
        public string FileUpLoads(FileUpLoads model) {
            return base.Channel.FileUpLoads(model);
        }
        
        public System.Threading.Tasks.Task<string> FileUpLoadsAsync(FileUpLoads model) {
            return base.Channel.FileUpLoadsAsync(model);
        }
        
        public string Update(ModelHouse model) {
            return base.Channel.Update(model);
        }
        
        public System.Threading.Tasks.Task<string> UpdateAsync(ModelHouse model) {
            return base.Channel.UpdateAsync(model);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UploadResponse UploadFileSoap.Upload(UploadRequest request) {
            return base.Channel.Upload(request);
        }
        
        public UploadReturnModel Upload(string md5, string fname, string company, byte[] files, int index, int count, long length, string type, string ext) {
            UploadRequest inValue = new UploadRequest();
            inValue.md5 = md5;
            inValue.fname = fname;
            inValue.company = company;
            inValue.files = files;
            inValue.index = index;
            inValue.count = count;
            inValue.length = length;
            inValue.type = type;
            inValue.ext = ext;
            UploadResponse retVal = ((UploadFileSoap)(this)).Upload(inValue);
            return retVal.UploadResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<UploadResponse> UploadFileSoap.UploadAsync(UploadRequest request) {
            return base.Channel.UploadAsync(request);
        }
        
        public System.Threading.Tasks.Task<UploadResponse> UploadAsync(string md5, string fname, string company, byte[] files, int index, int count, long length, string type, string ext) {
            UploadRequest inValue = new UploadRequest();
            inValue.md5 = md5;
            inValue.fname = fname;
            inValue.company = company;
            inValue.files = files;
            inValue.index = index;
            inValue.count = count;
            inValue.length = length;
            inValue.type = type;
            inValue.ext = ext;
            return ((UploadFileSoap)(this)).UploadAsync(inValue);
        }
    }
}
