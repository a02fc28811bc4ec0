namespace quarovia.CloudDesign {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class Web3DCloudDesignSoapClient : System.ServiceModel.ClientBase<Web3DCloudDesignSoap>, Web3DCloudDesignSoap {
        
        /// <summary>
        /// 实现类构造方法
        /// </summary>
        public Web3DCloudDesignSoapClient() {
        }
        
        /// <summary>
        /// 实现类构造方法
        /// </summary>
        public Web3DCloudDesignSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        /// <summary>
        /// 实现类构造方法
        /// </summary>
        public Web3DCloudDesignSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <summary>
        /// 实现类构造方法
        /// </summary>
        public Web3DCloudDesignSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <summary>
        /// 实现类构造方法
        /// </summary>
        public Web3DCloudDesignSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        /// <summary>
        /// 用户登录
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LoginUserResponse Web3DCloudDesignSoap.LoginUser(LoginUserRequest request) {
            return base.Channel.LoginUser(request);
        }
        
        /// <summary>
        /// 用户登录
        /// </summary>
        public string LoginUser(string username, string password) {
            LoginUserRequest inValue = new LoginUserRequest();
            inValue.Body = new LoginUserRequestBody();
            inValue.Body.username = username;
            inValue.Body.password = password;
            LoginUserResponse retVal = ((Web3DCloudDesignSoap)(this)).LoginUser(inValue);
            return retVal.Body.LoginUserResult;
        }
        
        /// <summary>
        /// 用户登录
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<LoginUserResponse> Web3DCloudDesignSoap.LoginUserAsync(LoginUserRequest request) {
            return base.Channel.LoginUserAsync(request);
        }
        
        /// <summary>
        /// 用户登录
        /// </summary>
        public System.Threading.Tasks.Task<LoginUserResponse> LoginUserAsync(string username, string password) {
            LoginUserRequest inValue = new LoginUserRequest();
            inValue.Body = new LoginUserRequestBody();
            inValue.Body.username = username;
            inValue.Body.password = password;
            return ((Web3DCloudDesignSoap)(this)).LoginUserAsync(inValue);
        }
        
        /// <summary>
        /// 系统产品上传
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpLoadProductResponse Web3DCloudDesignSoap.UpLoadProduct(UpLoadProductRequest request) {
            return base.Channel.UpLoadProduct(request);
        }
        
        /// <summary>
        /// 系统产品上传
        /// </summary>
        public string UpLoadProduct(string type, string userId, string name, string room, string ptype, string style, string series, string htype, byte[] file, float minwidth, float maxwidth, float width, float height, float depth, float price, string designer) {
            UpLoadProductRequest inValue = new UpLoadProductRequest();
            inValue.Body = new UpLoadProductRequestBody();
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
            UpLoadProductResponse retVal = ((Web3DCloudDesignSoap)(this)).UpLoadProduct(inValue);
            return retVal.Body.UpLoadProductResult;
        }
        
        /// <summary>
        /// 系统产品上传
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<UpLoadProductResponse> Web3DCloudDesignSoap.UpLoadProductAsync(UpLoadProductRequest request) {
            return base.Channel.UpLoadProductAsync(request);
        }
        
        /// <summary>
        /// 系统产品上传
        /// </summary>
        public System.Threading.Tasks.Task<UpLoadProductResponse> UpLoadProductAsync(string type, string userId, string name, string room, string ptype, string style, string series, string htype, byte[] file, float minwidth, float maxwidth, float width, float height, float depth, float price, string designer) {
            UpLoadProductRequest inValue = new UpLoadProductRequest();
            inValue.Body = new UpLoadProductRequestBody();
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
            return ((Web3DCloudDesignSoap)(this)).UpLoadProductAsync(inValue);
        }
        
        /// <summary>
        /// 设计师用户验证
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UserNameIdResponse Web3DCloudDesignSoap.UserNameId(UserNameIdRequest request) {
            return base.Channel.UserNameId(request);
        }
        
        /// <summary>
        /// 设计师用户验证
        /// </summary>
        public string UserNameId(string userName, string passWord) {
            UserNameIdRequest inValue = new UserNameIdRequest();
            inValue.Body = new UserNameIdRequestBody();
            inValue.Body.userName = userName;
            inValue.Body.passWord = passWord;
            UserNameIdResponse retVal = ((Web3DCloudDesignSoap)(this)).UserNameId(inValue);
            return retVal.Body.UserNameIdResult;
        }
        
        /// <summary>
        /// 设计师用户验证
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<UserNameIdResponse> Web3DCloudDesignSoap.UserNameIdAsync(UserNameIdRequest request) {
            return base.Channel.UserNameIdAsync(request);
        }
        
        /// <summary>
        /// 设计师用户验证
        /// </summary>
        public System.Threading.Tasks.Task<UserNameIdResponse> UserNameIdAsync(string userName, string passWord) {
            UserNameIdRequest inValue = new UserNameIdRequest();
            inValue.Body = new UserNameIdRequestBody();
            inValue.Body.userName = userName;
            inValue.Body.passWord = passWord;
            return ((Web3DCloudDesignSoap)(this)).UserNameIdAsync(inValue);
        }
        
        /// <summary>
        /// 单件产品上传设计师与产品关联
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpLoadUnitResponse Web3DCloudDesignSoap.UpLoadUnit(UpLoadUnitRequest request) {
            return base.Channel.UpLoadUnit(request);
        }
        
        /// <summary>
        /// 单件产品上传设计师与产品关联
        /// </summary>
        public string UpLoadUnit(string userId, string name, string room, string ptype, string htype, byte[] file, float minwidth, float maxwidth, float width, float height, float depth, float price, string designer) {
            UpLoadUnitRequest inValue = new UpLoadUnitRequest();
            inValue.Body = new UpLoadUnitRequestBody();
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
            UpLoadUnitResponse retVal = ((Web3DCloudDesignSoap)(this)).UpLoadUnit(inValue);
            return retVal.Body.UpLoadUnitResult;
        }
        
        /// <summary>
        /// 单件产品上传设计师与产品关联
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<UpLoadUnitResponse> Web3DCloudDesignSoap.UpLoadUnitAsync(UpLoadUnitRequest request) {
            return base.Channel.UpLoadUnitAsync(request);
        }
        
        /// <summary>
        /// 单件产品上传设计师与产品关联
        /// </summary>
        public System.Threading.Tasks.Task<UpLoadUnitResponse> UpLoadUnitAsync(string userId, string name, string room, string ptype, string htype, byte[] file, float minwidth, float maxwidth, float width, float height, float depth, float price, string designer) {
            UpLoadUnitRequest inValue = new UpLoadUnitRequest();
            inValue.Body = new UpLoadUnitRequestBody();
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
            return ((Web3DCloudDesignSoap)(this)).UpLoadUnitAsync(inValue);
        }
        
        /// <summary>
        /// 单件产品上传设计师与产品关联
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpLoadUnitUpdateResponse Web3DCloudDesignSoap.UpLoadUnitUpdate(UpLoadUnitUpdateRequest request) {
            return base.Channel.UpLoadUnitUpdate(request);
        }
        
        /// <summary>
        /// 单件产品上传设计师与产品关联
        /// </summary>
        public string UpLoadUnitUpdate(byte[] file, string username, string MD5NameID, int tbpay, string cabinetsName, string cabinetsColor, string cabinetMaterial) {
            UpLoadUnitUpdateRequest inValue = new UpLoadUnitUpdateRequest();
            inValue.Body = new UpLoadUnitUpdateRequestBody();
            inValue.Body.file = file;
            inValue.Body.username = username;
            inValue.Body.MD5NameID = MD5NameID;
            inValue.Body.tbpay = tbpay;
            inValue.Body.cabinetsName = cabinetsName;
            inValue.Body.cabinetsColor = cabinetsColor;
            inValue.Body.cabinetMaterial = cabinetMaterial;
            UpLoadUnitUpdateResponse retVal = ((Web3DCloudDesignSoap)(this)).UpLoadUnitUpdate(inValue);
            return retVal.Body.UpLoadUnitUpdateResult;
        }
        
        /// <summary>
        /// 单件产品上传设计师与产品关联
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<UpLoadUnitUpdateResponse> Web3DCloudDesignSoap.UpLoadUnitUpdateAsync(UpLoadUnitUpdateRequest request) {
            return base.Channel.UpLoadUnitUpdateAsync(request);
        }
        
        /// <summary>
        /// 单件产品上传设计师与产品关联
        /// </summary>
        public System.Threading.Tasks.Task<UpLoadUnitUpdateResponse> UpLoadUnitUpdateAsync(byte[] file, string username, string MD5NameID, int tbpay, string cabinetsName, string cabinetsColor, string cabinetMaterial) {
            UpLoadUnitUpdateRequest inValue = new UpLoadUnitUpdateRequest();
            inValue.Body = new UpLoadUnitUpdateRequestBody();
            inValue.Body.file = file;
            inValue.Body.username = username;
            inValue.Body.MD5NameID = MD5NameID;
            inValue.Body.tbpay = tbpay;
            inValue.Body.cabinetsName = cabinetsName;
            inValue.Body.cabinetsColor = cabinetsColor;
            inValue.Body.cabinetMaterial = cabinetMaterial;
            return ((Web3DCloudDesignSoap)(this)).UpLoadUnitUpdateAsync(inValue);
        }
        
        /// <summary>
        /// 承接单单件产品上传
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpLoadOrderUpdateResponse Web3DCloudDesignSoap.UpLoadOrderUpdate(UpLoadOrderUpdateRequest request) {
            return base.Channel.UpLoadOrderUpdate(request);
        }
        
        /// <summary>
        /// 承接单单件产品上传
        /// </summary>
        public string UpLoadOrderUpdate(byte[] file, string username, string MD5NameID, int tbpay, string cabinetsName, string cabinetsColor, string cabinetMaterial, string orderId) {
            UpLoadOrderUpdateRequest inValue = new UpLoadOrderUpdateRequest();
            inValue.Body = new UpLoadOrderUpdateRequestBody();
            inValue.Body.file = file;
            inValue.Body.username = username;
            inValue.Body.MD5NameID = MD5NameID;
            inValue.Body.tbpay = tbpay;
            inValue.Body.cabinetsName = cabinetsName;
            inValue.Body.cabinetsColor = cabinetsColor;
            inValue.Body.cabinetMaterial = cabinetMaterial;
            inValue.Body.orderId = orderId;
            UpLoadOrderUpdateResponse retVal = ((Web3DCloudDesignSoap)(this)).UpLoadOrderUpdate(inValue);
            return retVal.Body.UpLoadOrderUpdateResult;
        }
        
        /// <summary>
        /// 承接单单件产品上传
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<UpLoadOrderUpdateResponse> Web3DCloudDesignSoap.UpLoadOrderUpdateAsync(UpLoadOrderUpdateRequest request) {
            return base.Channel.UpLoadOrderUpdateAsync(request);
        }
        
        /// <summary>
        /// 承接单单件产品上传
        /// </summary>
        public System.Threading.Tasks.Task<UpLoadOrderUpdateResponse> UpLoadOrderUpdateAsync(byte[] file, string username, string MD5NameID, int tbpay, string cabinetsName, string cabinetsColor, string cabinetMaterial, string orderId) {
            UpLoadOrderUpdateRequest inValue = new UpLoadOrderUpdateRequest();
            inValue.Body = new UpLoadOrderUpdateRequestBody();
            inValue.Body.file = file;
            inValue.Body.username = username;
            inValue.Body.MD5NameID = MD5NameID;
            inValue.Body.tbpay = tbpay;
            inValue.Body.cabinetsName = cabinetsName;
            inValue.Body.cabinetsColor = cabinetsColor;
            inValue.Body.cabinetMaterial = cabinetMaterial;
            inValue.Body.orderId = orderId;
            return ((Web3DCloudDesignSoap)(this)).UpLoadOrderUpdateAsync(inValue);
        }
        
        /// <summary>
        /// 组合产品上传设计师与产品关联
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpLoadGroupUnitUpdateResponse Web3DCloudDesignSoap.UpLoadGroupUnitUpdate(UpLoadGroupUnitUpdateRequest request) {
            return base.Channel.UpLoadGroupUnitUpdate(request);
        }
        
        /// <summary>
        /// 组合产品上传设计师与产品关联
        /// </summary>
        public string UpLoadGroupUnitUpdate(string userId, string name, string room, string ptype, string style, string series, byte[] file, float minwidth, float maxwidth, float width, float height, float depth, float price, string designer, string username, string MD5NameID, int tbpay, string cabinetsName, string cabinetsColor, string cabinetMaterial) {
            UpLoadGroupUnitUpdateRequest inValue = new UpLoadGroupUnitUpdateRequest();
            inValue.Body = new UpLoadGroupUnitUpdateRequestBody();
            inValue.Body.userId = userId;
            inValue.Body.name = name;
            inValue.Body.room = room;
            inValue.Body.ptype = ptype;
            inValue.Body.style = style;
            inValue.Body.series = series;
            inValue.Body.file = file;
            inValue.Body.minwidth = minwidth;
            inValue.Body.maxwidth = maxwidth;
            inValue.Body.width = width;
            inValue.Body.height = height;
            inValue.Body.depth = depth;
            inValue.Body.price = price;
            inValue.Body.designer = designer;
            inValue.Body.username = username;
            inValue.Body.MD5NameID = MD5NameID;
            inValue.Body.tbpay = tbpay;
            inValue.Body.cabinetsName = cabinetsName;
            inValue.Body.cabinetsColor = cabinetsColor;
            inValue.Body.cabinetMaterial = cabinetMaterial;
            UpLoadGroupUnitUpdateResponse retVal = ((Web3DCloudDesignSoap)(this)).UpLoadGroupUnitUpdate(inValue);
            return retVal.Body.UpLoadGroupUnitUpdateResult;
        }
        
        /// <summary>
        /// 组合产品上传设计师与产品关联
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<UpLoadGroupUnitUpdateResponse> Web3DCloudDesignSoap.UpLoadGroupUnitUpdateAsync(UpLoadGroupUnitUpdateRequest request) {
            return base.Channel.UpLoadGroupUnitUpdateAsync(request);
        }
        
        /// <summary>
        /// 组合产品上传设计师与产品关联
        /// </summary>
        public System.Threading.Tasks.Task<UpLoadGroupUnitUpdateResponse> UpLoadGroupUnitUpdateAsync(string userId, string name, string room, string ptype, string style, string series, byte[] file, float minwidth, float maxwidth, float width, float height, float depth, float price, string designer, string username, string MD5NameID, int tbpay, string cabinetsName, string cabinetsColor, string cabinetMaterial) {
            UpLoadGroupUnitUpdateRequest inValue = new UpLoadGroupUnitUpdateRequest();
            inValue.Body = new UpLoadGroupUnitUpdateRequestBody();
            inValue.Body.userId = userId;
            inValue.Body.name = name;
            inValue.Body.room = room;
            inValue.Body.ptype = ptype;
            inValue.Body.style = style;
            inValue.Body.series = series;
            inValue.Body.file = file;
            inValue.Body.minwidth = minwidth;
            inValue.Body.maxwidth = maxwidth;
            inValue.Body.width = width;
            inValue.Body.height = height;
            inValue.Body.depth = depth;
            inValue.Body.price = price;
            inValue.Body.designer = designer;
            inValue.Body.username = username;
            inValue.Body.MD5NameID = MD5NameID;
            inValue.Body.tbpay = tbpay;
            inValue.Body.cabinetsName = cabinetsName;
            inValue.Body.cabinetsColor = cabinetsColor;
            inValue.Body.cabinetMaterial = cabinetMaterial;
            return ((Web3DCloudDesignSoap)(this)).UpLoadGroupUnitUpdateAsync(inValue);
        }
        
        /// <summary>
        /// 组合产品上传设计师与产品关联
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpLoadGroupUnitResponse Web3DCloudDesignSoap.UpLoadGroupUnit(UpLoadGroupUnitRequest request) {
            return base.Channel.UpLoadGroupUnit(request);
        }
        
        /// <summary>
        /// 组合产品上传设计师与产品关联
        /// </summary>
        public string UpLoadGroupUnit(string userId, string name, string room, string ptype, string style, string series, byte[] file, float minwidth, float maxwidth, float price, string designer) {
            UpLoadGroupUnitRequest inValue = new UpLoadGroupUnitRequest();
            inValue.Body = new UpLoadGroupUnitRequestBody();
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
            UpLoadGroupUnitResponse retVal = ((Web3DCloudDesignSoap)(this)).UpLoadGroupUnit(inValue);
            return retVal.Body.UpLoadGroupUnitResult;
        }
        
        /// <summary>
        /// 组合产品上传设计师与产品关联
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<UpLoadGroupUnitResponse> Web3DCloudDesignSoap.UpLoadGroupUnitAsync(UpLoadGroupUnitRequest request) {
            return base.Channel.UpLoadGroupUnitAsync(request);
        }
        
        /// <summary>
        /// 组合产品上传设计师与产品关联
        /// </summary>
        public System.Threading.Tasks.Task<UpLoadGroupUnitResponse> UpLoadGroupUnitAsync(string userId, string name, string room, string ptype, string style, string series, byte[] file, float minwidth, float maxwidth, float price, string designer) {
            UpLoadGroupUnitRequest inValue = new UpLoadGroupUnitRequest();
            inValue.Body = new UpLoadGroupUnitRequestBody();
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
            return ((Web3DCloudDesignSoap)(this)).UpLoadGroupUnitAsync(inValue);
        }
        
        /// <summary>
        /// 搜索房间类型
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SearchRoomTypeResponse Web3DCloudDesignSoap.SearchRoomType(SearchRoomTypeRequest request) {
            return base.Channel.SearchRoomType(request);
        }
        
        /// <summary>
        /// 搜索房间类型
        /// </summary>
        public string SearchRoomType() {
            SearchRoomTypeRequest inValue = new SearchRoomTypeRequest();
            inValue.Body = new SearchRoomTypeRequestBody();
            SearchRoomTypeResponse retVal = ((Web3DCloudDesignSoap)(this)).SearchRoomType(inValue);
            return retVal.Body.SearchRoomTypeResult;
        }
        
        /// <summary>
        /// 搜索房间类型
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SearchRoomTypeResponse> Web3DCloudDesignSoap.SearchRoomTypeAsync(SearchRoomTypeRequest request) {
            return base.Channel.SearchRoomTypeAsync(request);
        }
        
        /// <summary>
        /// 搜索房间类型
        /// </summary>
        public System.Threading.Tasks.Task<SearchRoomTypeResponse> SearchRoomTypeAsync() {
            SearchRoomTypeRequest inValue = new SearchRoomTypeRequest();
            inValue.Body = new SearchRoomTypeRequestBody();
            return ((Web3DCloudDesignSoap)(this)).SearchRoomTypeAsync(inValue);
        }
        
        /// <summary>
        /// 搜索单件类型
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SearchUnitProductTypeResponse Web3DCloudDesignSoap.SearchUnitProductType(SearchUnitProductTypeRequest request) {
            return base.Channel.SearchUnitProductType(request);
        }
        
        /// <summary>
        /// 搜索单件类型
        /// </summary>
        public string SearchUnitProductType() {
            SearchUnitProductTypeRequest inValue = new SearchUnitProductTypeRequest();
            inValue.Body = new SearchUnitProductTypeRequestBody();
            SearchUnitProductTypeResponse retVal = ((Web3DCloudDesignSoap)(this)).SearchUnitProductType(inValue);
            return retVal.Body.SearchUnitProductTypeResult;
        }
        
        /// <summary>
        /// 搜索单件类型
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SearchUnitProductTypeResponse> Web3DCloudDesignSoap.SearchUnitProductTypeAsync(SearchUnitProductTypeRequest request) {
            return base.Channel.SearchUnitProductTypeAsync(request);
        }
        
        /// <summary>
        /// 搜索单件类型
        /// </summary>
        public System.Threading.Tasks.Task<SearchUnitProductTypeResponse> SearchUnitProductTypeAsync() {
            SearchUnitProductTypeRequest inValue = new SearchUnitProductTypeRequest();
            inValue.Body = new SearchUnitProductTypeRequestBody();
            return ((Web3DCloudDesignSoap)(this)).SearchUnitProductTypeAsync(inValue);
        }
        
        /// <summary>
        /// 搜索组合产品类型
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SearchGroupProductTypeResponse Web3DCloudDesignSoap.SearchGroupProductType(SearchGroupProductTypeRequest request) {
            return base.Channel.SearchGroupProductType(request);
        }
        
        /// <summary>
        /// 搜索组合产品类型
        /// </summary>
        public string SearchGroupProductType() {
            SearchGroupProductTypeRequest inValue = new SearchGroupProductTypeRequest();
            inValue.Body = new SearchGroupProductTypeRequestBody();
            SearchGroupProductTypeResponse retVal = ((Web3DCloudDesignSoap)(this)).SearchGroupProductType(inValue);
            return retVal.Body.SearchGroupProductTypeResult;
        }
        
        /// <summary>
        /// 搜索组合产品类型
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SearchGroupProductTypeResponse> Web3DCloudDesignSoap.SearchGroupProductTypeAsync(SearchGroupProductTypeRequest request) {
            return base.Channel.SearchGroupProductTypeAsync(request);
        }
        
        /// <summary>
        /// 搜索组合产品类型
        /// </summary>
        public System.Threading.Tasks.Task<SearchGroupProductTypeResponse> SearchGroupProductTypeAsync() {
            SearchGroupProductTypeRequest inValue = new SearchGroupProductTypeRequest();
            inValue.Body = new SearchGroupProductTypeRequestBody();
            return ((Web3DCloudDesignSoap)(this)).SearchGroupProductTypeAsync(inValue);
        }
        
        /// <summary>
        /// 搜索产品系列
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SearchProductSeriesResponse Web3DCloudDesignSoap.SearchProductSeries(SearchProductSeriesRequest request) {
            return base.Channel.SearchProductSeries(request);
        }
        
        /// <summary>
        /// 搜索产品系列
        /// </summary>
        public string SearchProductSeries() {
            SearchProductSeriesRequest inValue = new SearchProductSeriesRequest();
            inValue.Body = new SearchProductSeriesRequestBody();
            SearchProductSeriesResponse retVal = ((Web3DCloudDesignSoap)(this)).SearchProductSeries(inValue);
            return retVal.Body.SearchProductSeriesResult;
        }
        
        /// <summary>
        /// 搜索产品系列
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SearchProductSeriesResponse> Web3DCloudDesignSoap.SearchProductSeriesAsync(SearchProductSeriesRequest request) {
            return base.Channel.SearchProductSeriesAsync(request);
        }
        
        /// <summary>
        /// 搜索产品系列
        /// </summary>
        public System.Threading.Tasks.Task<SearchProductSeriesResponse> SearchProductSeriesAsync() {
            SearchProductSeriesRequest inValue = new SearchProductSeriesRequest();
            inValue.Body = new SearchProductSeriesRequestBody();
            return ((Web3DCloudDesignSoap)(this)).SearchProductSeriesAsync(inValue);
        }
        
        /// <summary>
        /// 搜索产品风格
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SearchProductStyleResponse Web3DCloudDesignSoap.SearchProductStyle(SearchProductStyleRequest request) {
            return base.Channel.SearchProductStyle(request);
        }
        
        /// <summary>
        /// 搜索产品风格
        /// </summary>
        public string SearchProductStyle() {
            SearchProductStyleRequest inValue = new SearchProductStyleRequest();
            inValue.Body = new SearchProductStyleRequestBody();
            SearchProductStyleResponse retVal = ((Web3DCloudDesignSoap)(this)).SearchProductStyle(inValue);
            return retVal.Body.SearchProductStyleResult;
        }
        
        /// <summary>
        /// 搜索产品风格
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SearchProductStyleResponse> Web3DCloudDesignSoap.SearchProductStyleAsync(SearchProductStyleRequest request) {
            return base.Channel.SearchProductStyleAsync(request);
        }
        
        /// <summary>
        /// 搜索产品风格
        /// </summary>
        public System.Threading.Tasks.Task<SearchProductStyleResponse> SearchProductStyleAsync() {
            SearchProductStyleRequest inValue = new SearchProductStyleRequest();
            inValue.Body = new SearchProductStyleRequestBody();
            return ((Web3DCloudDesignSoap)(this)).SearchProductStyleAsync(inValue);
        }
        
        /// <summary>
        /// 搜索产品高度
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SearchProductHeightResponse Web3DCloudDesignSoap.SearchProductHeight(SearchProductHeightRequest request) {
            return base.Channel.SearchProductHeight(request);
        }
        
        /// <summary>
        /// 搜索产品高度
        /// </summary>
        public string SearchProductHeight() {
            SearchProductHeightRequest inValue = new SearchProductHeightRequest();
            inValue.Body = new SearchProductHeightRequestBody();
            SearchProductHeightResponse retVal = ((Web3DCloudDesignSoap)(this)).SearchProductHeight(inValue);
            return retVal.Body.SearchProductHeightResult;
        }
        
        /// <summary>
        /// 搜索产品高度
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SearchProductHeightResponse> Web3DCloudDesignSoap.SearchProductHeightAsync(SearchProductHeightRequest request) {
            return base.Channel.SearchProductHeightAsync(request);
        }
        
        /// <summary>
        /// 搜索产品高度
        /// </summary>
        public System.Threading.Tasks.Task<SearchProductHeightResponse> SearchProductHeightAsync() {
            SearchProductHeightRequest inValue = new SearchProductHeightRequest();
            inValue.Body = new SearchProductHeightRequestBody();
            return ((Web3DCloudDesignSoap)(this)).SearchProductHeightAsync(inValue);
        }
    }
}
