namespace VelsaLix.UpLoadFileZenroroZZ {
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
        public VelsaLix.UploadFileZenroro.UploadReturnModel UploadResult;
        
        public UploadResponse() {
        }
        
        public UploadResponse(VelsaLix.UploadFileZenroro.UploadReturnModel UploadResult) {
            this.UploadResult = UploadResult;
        }
    }


    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class UploadFileSoapClient : System.ServiceModel.ClientBase<VelsaLix.UpLoadFileZenroroZZ.UploadFileSoap>, VelsaLix.UpLoadFileZenroroZZ.UploadFileSoap {
        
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
        VelsaLix.UploadFileZenroro.UploadHouseResponse VelsaLix.UpLoadFileZenroroZZ.UploadFileSoap.UploadHouse(VelsaLix.UploadFileZenroro.UploadHouseRequest request) {
            return base.Channel.UploadHouse(request);
        }
        
        public string UploadHouse(byte[] zipfiles, byte[] imageFile, VelsaLix.UploadFileZenroro.ModelHouse model) {
            VelsaLix.UploadFileZenroro.UploadHouseRequest inValue = new VelsaLix.UploadFileZenroro.UploadHouseRequest();
            inValue.zipfiles = zipfiles;
            inValue.imageFile = imageFile;
            inValue.model = model;
            VelsaLix.UploadFileZenroro.UploadHouseResponse retVal = ((VelsaLix.UpLoadFileZenroroZZ.UploadFileSoap)(this)).UploadHouse(inValue);
            return retVal.UploadHouseResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<VelsaLix.UploadFileZenroro.UploadHouseResponse> VelsaLix.UpLoadFileZenroroZZ.UploadFileSoap.UploadHouseAsync(VelsaLix.UploadFileZenroro.UploadHouseRequest request) {
            return base.Channel.UploadHouseAsync(request);
        }
        
        public System.Threading.Tasks.Task<VelsaLix.UploadFileZenroro.UploadHouseResponse> UploadHouseAsync(byte[] zipfiles, byte[] imageFile, VelsaLix.UploadFileZenroro.ModelHouse model) {
            VelsaLix.UploadFileZenroro.UploadHouseRequest inValue = new VelsaLix.UploadFileZenroro.UploadHouseRequest();
            inValue.zipfiles = zipfiles;
            inValue.imageFile = imageFile;
            inValue.model = model;
            return ((VelsaLix.UpLoadFileZenroroZZ.UploadFileSoap)(this)).UploadHouseAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        VelsaLix.UploadFileZenroro.UploadHouse2Response VelsaLix.UpLoadFileZenroroZZ.UploadFileSoap.UploadHouse2(VelsaLix.UploadFileZenroro.UploadHouse2Request request) {
            return base.Channel.UploadHouse2(request);
        }
        
        public string UploadHouse2(byte[] zipfiles, byte[] imageFile, VelsaLix.UploadFileZenroro.ModelHouse model, string ext) {
            VelsaLix.UploadFileZenroro.UploadHouse2Request inValue = new VelsaLix.UploadFileZenroro.UploadHouse2Request();
            inValue.zipfiles = zipfiles;
            inValue.imageFile = imageFile;
            inValue.model = model;
            inValue.ext = ext;
            VelsaLix.UploadFileZenroro.UploadHouse2Response retVal = ((VelsaLix.UpLoadFileZenroroZZ.UploadFileSoap)(this)).UploadHouse2(inValue);
            return retVal.UploadHouse2Result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<VelsaLix.UploadFileZenroro.UploadHouse2Response> VelsaLix.UpLoadFileZenroroZZ.UploadFileSoap.UploadHouse2Async(VelsaLix.UploadFileZenroro.UploadHouse2Request request) {
            return base.Channel.UploadHouse2Async(request);
        }
        
        public System.Threading.Tasks.Task<VelsaLix.UploadFileZenroro.UploadHouse2Response> UploadHouse2Async(byte[] zipfiles, byte[] imageFile, VelsaLix.UploadFileZenroro.ModelHouse model, string ext) {
            VelsaLix.UploadFileZenroro.UploadHouse2Request inValue = new VelsaLix.UploadFileZenroro.UploadHouse2Request();
            inValue.zipfiles = zipfiles;
            inValue.imageFile = imageFile;
            inValue.model = model;
            inValue.ext = ext;
            return ((VelsaLix.UpLoadFileZenroroZZ.UploadFileSoap)(this)).UploadHouse2Async(inValue);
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
        VelsaLix.UpLoadFileZenroroZZ.UploadResponse VelsaLix.UpLoadFileZenroroZZ.UploadFileSoap.Upload(VelsaLix.UpLoadFileZenroroZZ.UploadRequest request) {
            return base.Channel.Upload(request);
        }
        
        public VelsaLix.UploadFileZenroro.UploadReturnModel Upload(string md5, string fname, string company, byte[] files, int index, int count, long length, string type, string ext) {
            VelsaLix.UpLoadFileZenroroZZ.UploadRequest inValue = new VelsaLix.UpLoadFileZenroroZZ.UploadRequest();
            inValue.md5 = md5;
            inValue.fname = fname;
            inValue.company = company;
            inValue.files = files;
            inValue.index = index;
            inValue.count = count;
            inValue.length = length;
            inValue.type = type;
            inValue.ext = ext;
            VelsaLix.UpLoadFileZenroroZZ.UploadResponse retVal = ((VelsaLix.UpLoadFileZenroroZZ.UploadFileSoap)(this)).Upload(inValue);
            return retVal.UploadResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<VelsaLix.UpLoadFileZenroroZZ.UploadResponse> VelsaLix.UpLoadFileZenroroZZ.UploadFileSoap.UploadAsync(VelsaLix.UpLoadFileZenroroZZ.UploadRequest request) {
            return base.Channel.UploadAsync(request);
        }
        
        public System.Threading.Tasks.Task<VelsaLix.UpLoadFileZenroroZZ.UploadResponse> UploadAsync(string md5, string fname, string company, byte[] files, int index, int count, long length, string type, string ext) {
            VelsaLix.UpLoadFileZenroroZZ.UploadRequest inValue = new VelsaLix.UpLoadFileZenroroZZ.UploadRequest();
            inValue.md5 = md5;
            inValue.fname = fname;
            inValue.company = company;
            inValue.files = files;
            inValue.index = index;
            inValue.count = count;
            inValue.length = length;
            inValue.type = type;
            inValue.ext = ext;
            return ((VelsaLix.UpLoadFileZenroroZZ.UploadFileSoap)(this)).UploadAsync(inValue);
        }
    }
}
