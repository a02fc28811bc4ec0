namespace BririVik.ZenroroPartsProduct {
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class PartsProductSoapClient : System.ServiceModel.ClientBase<PartsProductSoap>, PartsProductSoap {
        
        public PartsProductSoapClient() {
        }
        
        public PartsProductSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public PartsProductSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public PartsProductSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateResponse PartsProductSoap.Update(UpdateRequest request) {
            return base.Channel.Update(request);
        }
        
        public string Update(tbl_products model, string client) {
            UpdateRequest inValue = new UpdateRequest();
            inValue.Body = new UpdateRequestBody();
            inValue.Body.model = model;
            inValue.Body.client = client;
            UpdateResponse retVal = ((PartsProductSoap)(this)).Update(inValue);
            return retVal.Body.UpdateResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<UpdateResponse> PartsProductSoap.UpdateAsync(UpdateRequest request) {
            return base.Channel.UpdateAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UploadResponse PartsProductSoap.Upload(UploadRequest request) {
            return base.Channel.Upload(request);
        }
        
        public UploadReturnModel Upload(string md5, string fname, byte[] files, int index, int count, long length, string type, string ext, string company) {
            UploadRequest inValue = new UploadRequest();
            inValue.Body = new UploadRequestBody();
            inValue.Body.md5 = md5;
            inValue.Body.fname = fname;
            inValue.Body.files = files;
            inValue.Body.index = index;
            inValue.Body.count = count;
            inValue.Body.length = length;
            inValue.Body.type = type;
            inValue.Body.ext = ext;
            inValue.Body.company = company;
            UploadResponse retVal = ((PartsProductSoap)(this)).Upload(inValue);
            return retVal.Body.UploadResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<UploadResponse> PartsProductSoap.UploadAsync(UploadRequest request) {
            return base.Channel.UploadAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CUploadResponse PartsProductSoap.CUpload(CUploadRequest request) {
            return base.Channel.CUpload(request);
        }
        
        public UploadReturnModel CUpload(string md5, string fname, byte[] files, int index, int count, long length, string type, string ext, string mess) {
            CUploadRequest inValue = new CUploadRequest();
            inValue.Body = new CUploadRequestBody();
            inValue.Body.md5 = md5;
            inValue.Body.fname = fname;
            inValue.Body.files = files;
            inValue.Body.index = index;
            inValue.Body.count = count;
            inValue.Body.length = length;
            inValue.Body.type = type;
            inValue.Body.ext = ext;
            inValue.Body.mess = mess;
            CUploadResponse retVal = ((PartsProductSoap)(this)).CUpload(inValue);
            return retVal.Body.CUploadResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CUploadResponse> PartsProductSoap.CUploadAsync(CUploadRequest request) {
            return base.Channel.CUploadAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UploadMatResponse PartsProductSoap.UploadMat(UploadMatRequest request) {
            return base.Channel.UploadMat(request);
        }
        
        public AjaxResult UploadMat(UpLoadMaterial model, string company) {
            UploadMatRequest inValue = new UploadMatRequest();
            inValue.Body = new UploadMatRequestBody();
            inValue.Body.model = model;
            inValue.Body.company = company;
            UploadMatResponse retVal = ((PartsProductSoap)(this)).UploadMat(inValue);
            return retVal.Body.UploadMatResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<UploadMatResponse> PartsProductSoap.UploadMatAsync(UploadMatRequest request) {
            return base.Channel.UploadMatAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpPlanImgResponse PartsProductSoap.UpPlanImg(UpPlanImgRequest request) {
            return base.Channel.UpPlanImg(request);
        }
        
        public string UpPlanImg(string fname, byte[] files) {
            UpPlanImgRequest inValue = new UpPlanImgRequest();
            inValue.Body = new UpPlanImgRequestBody();
            inValue.Body.fname = fname;
            inValue.Body.files = files;
            UpPlanImgResponse retVal = ((PartsProductSoap)(this)).UpPlanImg(inValue);
            return retVal.Body.UpPlanImgResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<UpPlanImgResponse> PartsProductSoap.UpPlanImgAsync(UpPlanImgRequest request) {
            return base.Channel.UpPlanImgAsync(request);
        }
    }
}
