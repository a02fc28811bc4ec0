namespace quarovia.Web3DCloudDesignCynenor {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class Web3DCloudDesignSoapClient : System.ServiceModel.ClientBase<quarovia.Web3DCloudDesignCynenor.Web3DCloudDesignSoap>, quarovia.Web3DCloudDesignCynenor.Web3DCloudDesignSoap {
        
        public Web3DCloudDesignSoapClient() {
        }
        
        public Web3DCloudDesignSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public Web3DCloudDesignSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public Web3DCloudDesignSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public Web3DCloudDesignSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        quarovia.Web3DCloudDesignCynenor.LoginUserResponse quarovia.Web3DCloudDesignCynenor.Web3DCloudDesignSoap.LoginUser(quarovia.Web3DCloudDesignCynenor.LoginUserRequest request) {
            return base.Channel.LoginUser(request);
        }
        
        public string LoginUser(string username, string password) {
            quarovia.Web3DCloudDesignCynenor.LoginUserRequest inValue = new quarovia.Web3DCloudDesignCynenor.LoginUserRequest();
            inValue.Body = new quarovia.Web3DCloudDesignCynenor.LoginUserRequestBody();
            inValue.Body.username = username;
            inValue.Body.password = password;
            quarovia.Web3DCloudDesignCynenor.LoginUserResponse retVal = ((quarovia.Web3DCloudDesignCynenor.Web3DCloudDesignSoap)(this)).LoginUser(inValue);
            return retVal.Body.LoginUserResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<quarovia.Web3DCloudDesignCynenor.LoginUserResponse> quarovia.Web3DCloudDesignCynenor.Web3DCloudDesignSoap.LoginUserAsync(quarovia.Web3DCloudDesignCynenor.LoginUserRequest request) {
            return base.Channel.LoginUserAsync(request);
        }
        
        public System.Threading.Tasks.Task<quarovia.Web3DCloudDesignCynenor.LoginUserResponse> LoginUserAsync(string username, string password) {
            quarovia.Web3DCloudDesignCynenor.LoginUserRequest inValue = new quarovia.Web3DCloudDesignCynenor.LoginUserRequest();
            inValue.Body = new quarovia.Web3DCloudDesignCynenor.LoginUserRequestBody();
            inValue.Body.username = username;
            inValue.Body.password = password;
            return ((quarovia.Web3DCloudDesignCynenor.Web3DCloudDesignSoap)(this)).LoginUserAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        quarovia.Web3DCloudDesignCynenor.UpLoadProductResponse quarovia.Web3DCloudDesignCynenor.Web3DCloudDesignSoap.UpLoadProduct(quarovia.Web3DCloudDesignCynenor.UpLoadProductRequest request) {
            return base.Channel.UpLoadProduct(request);
        }
        
        public string UpLoadProduct(string type, string userId, string name, string room, string ptype, string style, string series, string htype, byte[] file, float minwidth, float maxwidth, float width, float height, float depth, float price, string designer) {
            quarovia.Web3DCloudDesignCynenor.UpLoadProductRequest inValue = new quarovia.Web3DCloudDesignCynenor.UpLoadProductRequest();
            inValue.Body = new quarovia.Web3DCloudDesignCynenor.UpLoadProductRequestBody();
            inValue.Body.type = type;
            inValue.Body.userId = userId;
            inValue.Body.name = name;
            inValue.Body.room = room;
            inValue.Body.ptype = ptype;
            inValue.Body.style = style;
            inValue.Body.series = series;
            inValue.Body.htype = htype;
            inValue.Body.file = file;
            inValue.Body.minwidth = minwidth;
            inValue.Body.maxwidth = maxwidth;
            inValue.Body.width = width;
            inValue.Body.height = height;
            inValue.Body.depth = depth;
            inValue.Body.price = price;
            inValue.Body.designer = designer;
            quarovia.Web3DCloudDesignCynenor.UpLoadProductResponse retVal = ((quarovia.Web3DCloudDesignCynenor.Web3DCloudDesignSoap)(this)).UpLoadProduct(inValue);
            return retVal.Body.UpLoadProductResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<quarovia.Web3DCloudDesignCynenor.UpLoadProductResponse> quarovia.Web3DCloudDesignCynenor.Web3DCloudDesignSoap.UpLoadProductAsync(quarovia.Web3DCloudDesignCynenor.UpLoadProductRequest request) {
            return base.Channel.UpLoadProductAsync(request);
        }
        
        public System.Threading.Tasks.Task<quarovia.Web3DCloudDesignCynenor.UpLoadProductResponse> UpLoadProductAsync(string type, string userId, string name, string room, string ptype, string style, string series, string htype, byte[] file, float minwidth, float maxwidth, float width, float height, float depth, float price, string designer) {
            quarovia.Web3DCloudDesignCynenor.UpLoadProductRequest inValue = new quarovia.Web3DCloudDesignCynenor.UpLoadProductRequest();
            inValue.Body = new quarovia.Web3DCloudDesignCynenor.UpLoadProductRequestBody();
            inValue.Body.type = type;
            inValue.Body.userId = userId;
            inValue.Body.name = name;
            inValue.Body.room = room;
            inValue.Body.ptype = ptype;
            inValue.Body.style = style;
            inValue.Body.series = series;
            inValue.Body.htype = htype;
            inValue.Body.file = file;
            inValue.Body.minwidth = minwidth;
            inValue.Body.maxwidth = maxwidth;
            inValue.Body.width = width;
            inValue.Body.height = height;
            inValue.Body.depth = depth;
            inValue.Body.price = price;
            inValue.Body.designer = designer;
            return ((quarovia.Web3DCloudDesignCynenor.Web3DCloudDesignSoap)(this)).UpLoadProductAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        quarovia.Web3DCloudDesignCynenor.UpLoadUnitResponse quarovia.Web3DCloudDesignCynenor.Web3DCloudDesignSoap.UpLoadUnit(quarovia.Web3DCloudDesignCynenor.UpLoadUnitRequest request) {
            return base.Channel.UpLoadUnit(request);
        }
        
        public string UpLoadUnit(string userId, string name, string room, string ptype, string htype, byte[] file, float minwidth, float maxwidth, float width, float height, float depth, float price, string designer) {
            quarovia.Web3DCloudDesignCynenor.UpLoadUnitRequest inValue = new quarovia.Web3DCloudDesignCynenor.UpLoadUnitRequest();
            inValue.Body = new quarovia.Web3DCloudDesignCynenor.UpLoadUnitRequestBody();
            inValue.Body.userId = userId;
            inValue.Body.name = name;
            inValue.Body.room = room;
            inValue.Body.ptype = ptype;
            inValue.Body.htype = htype;
            inValue.Body.file = file;
            inValue.Body.minwidth = minwidth;
            inValue.Body.maxwidth = maxwidth;
            inValue.Body.width = width;
            inValue.Body.height = height;
            inValue.Body.depth = depth;
            inValue.Body.price = price;
            inValue.Body.designer = designer;
            quarovia.Web3DCloudDesignCynenor.UpLoadUnitResponse retVal = ((quarovia.Web3DCloudDesignCynenor.Web3DCloudDesignSoap)(this)).UpLoadUnit(inValue);
            return retVal.Body.UpLoadUnitResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<quarovia.Web3DCloudDesignCynenor.UpLoadUnitResponse> quarovia.Web3DCloudDesignCynenor.Web3DCloudDesignSoap.UpLoadUnitAsync(quarovia.Web3DCloudDesignCynenor.UpLoadUnitRequest request) {
            return base.Channel.UpLoadUnitAsync(request);
        }
        
        public System.Threading.Tasks.Task<quarovia.Web3DCloudDesignCynenor.UpLoadUnitResponse> UpLoadUnitAsync(string userId, string name, string room, string ptype, string htype, byte[] file, float minwidth, float maxwidth, float width, float height, float depth, float price, string designer) {
            quarovia.Web3DCloudDesignCynenor.UpLoadUnitRequest inValue = new quarovia.Web3DCloudDesignCynenor.UpLoadUnitRequest();
            inValue.Body = new quarovia.Web3DCloudDesignCynenor.UpLoadUnitRequestBody();
            inValue.Body.userId = userId;
            inValue.Body.name = name;
            inValue.Body.room = room;
            inValue.Body.ptype = ptype;
            inValue.Body.htype = htype;
            inValue.Body.file = file;
            inValue.Body.minwidth = minwidth;
            inValue.Body.maxwidth = maxwidth;
            inValue.Body.width = width;
            inValue.Body.height = height;
            inValue.Body.depth = depth;
            inValue.Body.price = price;
            inValue.Body.designer = designer;
            return ((quarovia.Web3DCloudDesignCynenor.Web3DCloudDesignSoap)(this)).UpLoadUnitAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        quarovia.Web3DCloudDesignCynenor.UpLoadGroupUnitResponse quarovia.Web3DCloudDesignCynenor.Web3DCloudDesignSoap.UpLoadGroupUnit(quarovia.Web3DCloudDesignCynenor.UpLoadGroupUnitRequest request) {
            return base.Channel.UpLoadGroupUnit(request);
        }
        
        public string UpLoadGroupUnit(string userId, string name, string room, string ptype, string style, string series, byte[] file, float minwidth, float maxwidth, float price, string designer) {
            quarovia.Web3DCloudDesignCynenor.UpLoadGroupUnitRequest inValue = new quarovia.Web3DCloudDesignCynenor.UpLoadGroupUnitRequest();
            inValue.Body = new quarovia.Web3DCloudDesignCynenor.UpLoadGroupUnitRequestBody();
            inValue.Body.userId = userId;
            inValue.Body.name = name;
            inValue.Body.room = room;
            inValue.Body.ptype = ptype;
            inValue.Body.style = style;
            inValue.Body.series = series;
            inValue.Body.file = file;
            inValue.Body.minwidth = minwidth;
            inValue.Body.maxwidth = maxwidth;
            inValue.Body.price = price;
            inValue.Body.designer = designer;
            quarovia.Web3DCloudDesignCynenor.UpLoadGroupUnitResponse retVal = ((quarovia.Web3DCloudDesignCynenor.Web3DCloudDesignSoap)(this)).UpLoadGroupUnit(inValue);
            return retVal.Body.UpLoadGroupUnitResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<quarovia.Web3DCloudDesignCynenor.UpLoadGroupUnitResponse> quarovia.Web3DCloudDesignCynenor.Web3DCloudDesignSoap.UpLoadGroupUnitAsync(quarovia.Web3DCloudDesignCynenor.UpLoadGroupUnitRequest request) {
            return base.Channel.UpLoadGroupUnitAsync(request);
        }
        
        public System.Threading.Tasks.Task<quarovia.Web3DCloudDesignCynenor.UpLoadGroupUnitResponse> UpLoadGroupUnitAsync(string userId, string name, string room, string ptype, string style, string series, byte[] file, float minwidth, float maxwidth, float price, string designer) {
            quarovia.Web3DCloudDesignCynenor.UpLoadGroupUnitRequest inValue = new quarovia.Web3DCloudDesignCynenor.UpLoadGroupUnitRequest();
            inValue.Body = new quarovia.Web3DCloudDesignCynenor.UpLoadGroupUnitRequestBody();
            inValue.Body.userId = userId;
            inValue.Body.name = name;
            inValue.Body.room = room;
            inValue.Body.ptype = ptype;
            inValue.Body.style = style;
            inValue.Body.series = series;
            inValue.Body.file = file;
            inValue.Body.minwidth = minwidth;
            inValue.Body.maxwidth = maxwidth;
            inValue.Body.price = price;
            inValue.Body.designer = designer;
            return ((quarovia.Web3DCloudDesignCynenor.Web3DCloudDesignSoap)(this)).UpLoadGroupUnitAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        quarovia.Web3DCloudDesignCynenor.SearchRoomTypeResponse quarovia.Web3DCloudDesignCynenor.Web3DCloudDesignSoap.SearchRoomType(quarovia.Web3DCloudDesignCynenor.SearchRoomTypeRequest request) {
            return base.Channel.SearchRoomType(request);
        }
        
        public string SearchRoomType() {
            quarovia.Web3DCloudDesignCynenor.SearchRoomTypeRequest inValue = new quarovia.Web3DCloudDesignCynenor.SearchRoomTypeRequest();
            inValue.Body = new quarovia.Web3DCloudDesignCynenor.SearchRoomTypeRequestBody();
            quarovia.Web3DCloudDesignCynenor.SearchRoomTypeResponse retVal = ((quarovia.Web3DCloudDesignCynenor.Web3DCloudDesignSoap)(this)).SearchRoomType(inValue);
            return retVal.Body.SearchRoomTypeResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<quarovia.Web3DCloudDesignCynenor.SearchRoomTypeResponse> quarovia.Web3DCloudDesignCynenor.Web3DCloudDesignSoap.SearchRoomTypeAsync(quarovia.Web3DCloudDesignCynenor.SearchRoomTypeRequest request) {
            return base.Channel.SearchRoomTypeAsync(request);
        }
        
        public System.Threading.Tasks.Task<quarovia.Web3DCloudDesignCynenor.SearchRoomTypeResponse> SearchRoomTypeAsync() {
            quarovia.Web3DCloudDesignCynenor.SearchRoomTypeRequest inValue = new quarovia.Web3DCloudDesignCynenor.SearchRoomTypeRequest();
            inValue.Body = new quarovia.Web3DCloudDesignCynenor.SearchRoomTypeRequestBody();
            return ((quarovia.Web3DCloudDesignCynenor.Web3DCloudDesignSoap)(this)).SearchRoomTypeAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        quarovia.Web3DCloudDesignCynenor.SearchUnitProductTypeResponse quarovia.Web3DCloudDesignCynenor.Web3DCloudDesignSoap.SearchUnitProductType(quarovia.Web3DCloudDesignCynenor.SearchUnitProductTypeRequest request) {
            return base.Channel.SearchUnitProductType(request);
        }
        
        public string SearchUnitProductType() {
            quarovia.Web3DCloudDesignCynenor.SearchUnitProductTypeRequest inValue = new quarovia.Web3DCloudDesignCynenor.SearchUnitProductTypeRequest();
            inValue.Body = new quarovia.Web3DCloudDesignCynenor.SearchUnitProductTypeRequestBody();
            quarovia.Web3DCloudDesignCynenor.SearchUnitProductTypeResponse retVal = ((quarovia.Web3DCloudDesignCynenor.Web3DCloudDesignSoap)(this)).SearchUnitProductType(inValue);
            return retVal.Body.SearchUnitProductTypeResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<quarovia.Web3DCloudDesignCynenor.SearchUnitProductTypeResponse> quarovia.Web3DCloudDesignCynenor.Web3DCloudDesignSoap.SearchUnitProductTypeAsync(quarovia.Web3DCloudDesignCynenor.SearchUnitProductTypeRequest request) {
            return base.Channel.SearchUnitProductTypeAsync(request);
        }
        
        public System.Threading.Tasks.Task<quarovia.Web3DCloudDesignCynenor.SearchUnitProductTypeResponse> SearchUnitProductTypeAsync() {
            quarovia.Web3DCloudDesignCynenor.SearchUnitProductTypeRequest inValue = new quarovia.Web3DCloudDesignCynenor.SearchUnitProductTypeRequest();
            inValue.Body = new quarovia.Web3DCloudDesignCynenor.SearchUnitProductTypeRequestBody();
            return ((quarovia.Web3DCloudDesignCynenor.Web3DCloudDesignSoap)(this)).SearchUnitProductTypeAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        quarovia.Web3DCloudDesignCynenor.SearchGroupProductTypeResponse quarovia.Web3DCloudDesignCynenor.Web3DCloudDesignSoap.SearchGroupProductType(quarovia.Web3DCloudDesignCynenor.SearchGroupProductTypeRequest request) {
            return base.Channel.SearchGroupProductType(request);
        }
        
        public string SearchGroupProductType() {
            quarovia.Web3DCloudDesignCynenor.SearchGroupProductTypeRequest inValue = new quarovia.Web3DCloudDesignCynenor.SearchGroupProductTypeRequest();
            inValue.Body = new quarovia.Web3DCloudDesignCynenor.SearchGroupProductTypeRequestBody();
            quarovia.Web3DCloudDesignCynenor.SearchGroupProductTypeResponse retVal = ((quarovia.Web3DCloudDesignCynenor.Web3DCloudDesignSoap)(this)).SearchGroupProductType(inValue);
            return retVal.Body.SearchGroupProductTypeResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<quarovia.Web3DCloudDesignCynenor.SearchGroupProductTypeResponse> quarovia.Web3DCloudDesignCynenor.Web3DCloudDesignSoap.SearchGroupProductTypeAsync(quarovia.Web3DCloudDesignCynenor.SearchGroupProductTypeRequest request) {
            return base.Channel.SearchGroupProductTypeAsync(request);
        }
        
        public System.Threading.Tasks.Task<quarovia.Web3DCloudDesignCynenor.SearchGroupProductTypeResponse> SearchGroupProductTypeAsync() {
            quarovia.Web3DCloudDesignCynenor.SearchGroupProductTypeRequest inValue = new quarovia.Web3DCloudDesignCynenor.SearchGroupProductTypeRequest();
            inValue.Body = new quarovia.Web3DCloudDesignCynenor.SearchGroupProductTypeRequestBody();
            return ((quarovia.Web3DCloudDesignCynenor.Web3DCloudDesignSoap)(this)).SearchGroupProductTypeAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        quarovia.Web3DCloudDesignCynenor.SearchProductSeriesResponse quarovia.Web3DCloudDesignCynenor.Web3DCloudDesignSoap.SearchProductSeries(quarovia.Web3DCloudDesignCynenor.SearchProductSeriesRequest request) {
            return base.Channel.SearchProductSeries(request);
        }
        
        public string SearchProductSeries() {
            quarovia.Web3DCloudDesignCynenor.SearchProductSeriesRequest inValue = new quarovia.Web3DCloudDesignCynenor.SearchProductSeriesRequest();
            inValue.Body = new quarovia.Web3DCloudDesignCynenor.SearchProductSeriesRequestBody();
            quarovia.Web3DCloudDesignCynenor.SearchProductSeriesResponse retVal = ((quarovia.Web3DCloudDesignCynenor.Web3DCloudDesignSoap)(this)).SearchProductSeries(inValue);
            return retVal.Body.SearchProductSeriesResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<quarovia.Web3DCloudDesignCynenor.SearchProductSeriesResponse> quarovia.Web3DCloudDesignCynenor.Web3DCloudDesignSoap.SearchProductSeriesAsync(quarovia.Web3DCloudDesignCynenor.SearchProductSeriesRequest request) {
            return base.Channel.SearchProductSeriesAsync(request);
        }
        
        public System.Threading.Tasks.Task<quarovia.Web3DCloudDesignCynenor.SearchProductSeriesResponse> SearchProductSeriesAsync() {
            quarovia.Web3DCloudDesignCynenor.SearchProductSeriesRequest inValue = new quarovia.Web3DCloudDesignCynenor.SearchProductSeriesRequest();
            inValue.Body = new quarovia.Web3DCloudDesignCynenor.SearchProductSeriesRequestBody();
            return ((quarovia.Web3DCloudDesignCynenor.Web3DCloudDesignSoap)(this)).SearchProductSeriesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        quarovia.Web3DCloudDesignCynenor.SearchProductStyleResponse quarovia.Web3DCloudDesignCynenor.Web3DCloudDesignSoap.SearchProductStyle(quarovia.Web3DCloudDesignCynenor.SearchProductStyleRequest request) {
            return base.Channel.SearchProductStyle(request);
        }
        
        public string SearchProductStyle() {
            quarovia.Web3DCloudDesignCynenor.SearchProductStyleRequest inValue = new quarovia.Web3DCloudDesignCynenor.SearchProductStyleRequest();
            inValue.Body = new quarovia.Web3DCloudDesignCynenor.SearchProductStyleRequestBody();
            quarovia.Web3DCloudDesignCynenor.SearchProductStyleResponse retVal = ((quarovia.Web3DCloudDesignCynenor.Web3DCloudDesignSoap)(this)).SearchProductStyle(inValue);
            return retVal.Body.SearchProductStyleResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<quarovia.Web3DCloudDesignCynenor.SearchProductStyleResponse> quarovia.Web3DCloudDesignCynenor.Web3DCloudDesignSoap.SearchProductStyleAsync(quarovia.Web3DCloudDesignCynenor.SearchProductStyleRequest request) {
            return base.Channel.SearchProductStyleAsync(request);
        }
        
        public System.Threading.Tasks.Task<quarovia.Web3DCloudDesignCynenor.SearchProductStyleResponse> SearchProductStyleAsync() {
            quarovia.Web3DCloudDesignCynenor.SearchProductStyleRequest inValue = new quarovia.Web3DCloudDesignCynenor.SearchProductStyleRequest();
            inValue.Body = new quarovia.Web3DCloudDesignCynenor.SearchProductStyleRequestBody();
            return ((quarovia.Web3DCloudDesignCynenor.Web3DCloudDesignSoap)(this)).SearchProductStyleAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        quarovia.Web3DCloudDesignCynenor.SearchProductHeightResponse quarovia.Web3DCloudDesignCynenor.Web3DCloudDesignSoap.SearchProductHeight(quarovia.Web3DCloudDesignCynenor.SearchProductHeightRequest request) {
            return base.Channel.SearchProductHeight(request);
        }
        
        public string SearchProductHeight() {
            quarovia.Web3DCloudDesignCynenor.SearchProductHeightRequest inValue = new quarovia.Web3DCloudDesignCynenor.SearchProductHeightRequest();
            inValue.Body = new quarovia.Web3DCloudDesignCynenor.SearchProductHeightRequestBody();
            quarovia.Web3DCloudDesignCynenor.SearchProductHeightResponse retVal = ((quarovia.Web3DCloudDesignCynenor.Web3DCloudDesignSoap)(this)).SearchProductHeight(inValue);
            return retVal.Body.SearchProductHeightResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<quarovia.Web3DCloudDesignCynenor.SearchProductHeightResponse> quarovia.Web3DCloudDesignCynenor.Web3DCloudDesignSoap.SearchProductHeightAsync(quarovia.Web3DCloudDesignCynenor.SearchProductHeightRequest request) {
            return base.Channel.SearchProductHeightAsync(request);
        }
        
        public System.Threading.Tasks.Task<quarovia.Web3DCloudDesignCynenor.SearchProductHeightResponse> SearchProductHeightAsync() {
            quarovia.Web3DCloudDesignCynenor.SearchProductHeightRequest inValue = new quarovia.Web3DCloudDesignCynenor.SearchProductHeightRequest();
            inValue.Body = new quarovia.Web3DCloudDesignCynenor.SearchProductHeightRequestBody();
            return ((quarovia.Web3DCloudDesignCynenor.Web3DCloudDesignSoap)(this)).SearchProductHeightAsync(inValue);
        }
    }
}
