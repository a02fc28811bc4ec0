namespace VelbeNex.ServiceReference1 {
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Data.SqlDbType))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(VelbeNex.ServiceReference1.ScalarMessage))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(VelbeNex.ServiceReference1.CompositeType))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(string[]))]
   [System.Runtime.Serialization.DataContractAttribute(Name="SerSqlParameter", Namespace="http://schemas.datacontract.org/2004/07/WcfService.Helper")]
   [System.Runtime.Serialization.KnownTypeAttribute(typeof(VelbeNex.ServiceReference1.SerSqlParameter[]))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class SerSqlParameter : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ParaLenField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ParaNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private object ParaValField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Data.SqlDbType SqlDbTypeField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ParaLen {
            get {
                return this.ParaLenField;
            }
            set {
                if ((this.ParaLenField.Equals(value) != true)) {
                    this.ParaLenField = value;
                    this.RaisePropertyChanged("ParaLen");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ParaName {
            get {
                return this.ParaNameField;
            }
            set {
                if ((object.ReferenceEquals(this.ParaNameField, value) != true)) {
                    this.ParaNameField = value;
                    this.RaisePropertyChanged("ParaName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public object ParaVal {
            get {
                return this.ParaValField;
            }
            set {
                if ((object.ReferenceEquals(this.ParaValField, value) != true)) {
                    this.ParaValField = value;
                    this.RaisePropertyChanged("ParaVal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Data.SqlDbType SqlDbType {
            get {
                return this.SqlDbTypeField;
            }
            set {
                if ((this.SqlDbTypeField.Equals(value) != true)) {
                    this.SqlDbTypeField = value;
                    this.RaisePropertyChanged("SqlDbType");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
   [System.Runtime.Serialization.DataContractAttribute(Name="CompositeType", Namespace="http://schemas.datacontract.org/2004/07/WcfService")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class CompositeType : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool BoolValueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StringValueField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool BoolValue {
            get {
                return this.BoolValueField;
            }
            set {
                if ((this.BoolValueField.Equals(value) != true)) {
                    this.BoolValueField = value;
                    this.RaisePropertyChanged("BoolValue");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StringValue {
            get {
                return this.StringValueField;
            }
            set {
                if ((object.ReferenceEquals(this.StringValueField, value) != true)) {
                    this.StringValueField = value;
                    this.RaisePropertyChanged("StringValue");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
   [System.Runtime.Serialization.DataContractAttribute(Name="ScalarMessage", Namespace="http://schemas.datacontract.org/2004/07/WcfService.Model")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ScalarMessage : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CurrentOrderField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MessageInfoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PackIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ProductionOrderIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool StatusField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CurrentOrder {
            get {
                return this.CurrentOrderField;
            }
            set {
                if ((object.ReferenceEquals(this.CurrentOrderField, value) != true)) {
                    this.CurrentOrderField = value;
                    this.RaisePropertyChanged("CurrentOrder");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MessageInfo {
            get {
                return this.MessageInfoField;
            }
            set {
                if ((object.ReferenceEquals(this.MessageInfoField, value) != true)) {
                    this.MessageInfoField = value;
                    this.RaisePropertyChanged("MessageInfo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PackId {
            get {
                return this.PackIdField;
            }
            set {
                if ((object.ReferenceEquals(this.PackIdField, value) != true)) {
                    this.PackIdField = value;
                    this.RaisePropertyChanged("PackId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProductionOrderId {
            get {
                return this.ProductionOrderIdField;
            }
            set {
                if ((object.ReferenceEquals(this.ProductionOrderIdField, value) != true)) {
                    this.ProductionOrderIdField = value;
                    this.RaisePropertyChanged("ProductionOrderId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Status {
            get {
                return this.StatusField;
            }
            set {
                if ((this.StatusField.Equals(value) != true)) {
                    this.StatusField = value;
                    this.RaisePropertyChanged("Status");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class Cynenor_DataClient : System.ServiceModel.ClientBase<ICynenor_Data>, ICynenor_Data {
        
        public Cynenor_DataClient() {
        }
        
        public Cynenor_DataClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public Cynenor_DataClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public Cynenor_DataClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public Cynenor_DataClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public System.Data.DataSet GetDataSet(string sql) {
            return base.Channel.GetDataSet(sql);
        }
        
        public System.Data.DataSet GetDataSetPara(string sql, VelbeNex.ServiceReference1.SerSqlParameter[] arParams) {
            return base.Channel.GetDataSetPara(sql, arParams);
        }
        
        public System.Data.DataTable GetDataTable(string sql) {
            return base.Channel.GetDataTable(sql);
        }
        
        public System.Data.DataTable GetDataTablePara(string sql, VelbeNex.ServiceReference1.SerSqlParameter[] arParams) {
            return base.Channel.GetDataTablePara(sql, arParams);
        }
        
        public int GetDataCount(string sql) {
            return base.Channel.GetDataCount(sql);
        }
        
        public int GetDataCountPara(string sql, VelbeNex.ServiceReference1.SerSqlParameter[] arParams) {
            return base.Channel.GetDataCountPara(sql, arParams);
        }
        
        public object GetDataSetScalar(string sql) {
            return base.Channel.GetDataSetScalar(sql);
        }
        
        public object GetDataSetScalarPara(string sql, VelbeNex.ServiceReference1.SerSqlParameter[] arParams) {
            return base.Channel.GetDataSetScalarPara(sql, arParams);
        }
        
        public System.Data.DataSet GetDataProcSet(string proc, VelbeNex.ServiceReference1.SerSqlParameter[] sqlParameters) {
            return base.Channel.GetDataProcSet(proc, sqlParameters);
        }
        
        public System.Data.DataTable GetDataProcTable(string sql, VelbeNex.ServiceReference1.SerSqlParameter[] sqlParameters) {
            return base.Channel.GetDataProcTable(sql, sqlParameters);
        }
        
        public void GetDataProcTableVoid(string sql, VelbeNex.ServiceReference1.SerSqlParameter[] sqlParameters) {
            base.Channel.GetDataProcTableVoid(sql, sqlParameters);
        }
        
        public VelbeNex.ServiceReference1.CompositeType GetDataUsingDataContract(VelbeNex.ServiceReference1.CompositeType composite) {
            return base.Channel.GetDataUsingDataContract(composite);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpFileResult ICynenor_Data.UpLoadFileDeposit(UpFile request) {
            return base.Channel.UpLoadFileDeposit(request);
        }
        
        public bool UpLoadFileDeposit(string Creater, string FileCode, string FileName, long FileSize, string FileType, string OrderId, System.IO.Stream FileStream, out string Message) {
            UpFile inValue = new UpFile();
            inValue.Creater = Creater;
            inValue.FileCode = FileCode;
            inValue.FileName = FileName;
            inValue.FileSize = FileSize;
            inValue.FileType = FileType;
            inValue.OrderId = OrderId;
            inValue.FileStream = FileStream;
            UpFileResult retVal = ((ICynenor_Data)(this)).UpLoadFileDeposit(inValue);
            Message = retVal.Message;
            return retVal.IsSuccess;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpFileResult ICynenor_Data.UpLoadFile(UpFile request) {
            return base.Channel.UpLoadFile(request);
        }
        
        public bool UpLoadFile(string Creater, string FileCode, string FileName, long FileSize, string FileType, string OrderId, System.IO.Stream FileStream, out string Message) {
            UpFile inValue = new UpFile();
            inValue.Creater = Creater;
            inValue.FileCode = FileCode;
            inValue.FileName = FileName;
            inValue.FileSize = FileSize;
            inValue.FileType = FileType;
            inValue.OrderId = OrderId;
            inValue.FileStream = FileStream;
            UpFileResult retVal = ((ICynenor_Data)(this)).UpLoadFile(inValue);
            Message = retVal.Message;
            return retVal.IsSuccess;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DownFileResult ICynenor_Data.DownLoadFile(DownFile request) {
            return base.Channel.DownLoadFile(request);
        }
        
        public long DownLoadFile(string Creater, string FileName, string FilePath, string FileType, string OrderId, out bool IsSuccess, out string Message, out System.IO.Stream FileStream) {
            DownFile inValue = new DownFile();
            inValue.Creater = Creater;
            inValue.FileName = FileName;
            inValue.FilePath = FilePath;
            inValue.FileType = FileType;
            inValue.OrderId = OrderId;
            DownFileResult retVal = ((ICynenor_Data)(this)).DownLoadFile(inValue);
            IsSuccess = retVal.IsSuccess;
            Message = retVal.Message;
            FileStream = retVal.FileStream;
            return retVal.FileSize;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DownFileResult ICynenor_Data.DownLoadFileForTB(DownFile request) {
            return base.Channel.DownLoadFileForTB(request);
        }
        
        public long DownLoadFileForTB(string Creater, string FileName, string FilePath, string FileType, string OrderId, out bool IsSuccess, out string Message, out System.IO.Stream FileStream) {
            DownFile inValue = new DownFile();
            inValue.Creater = Creater;
            inValue.FileName = FileName;
            inValue.FilePath = FilePath;
            inValue.FileType = FileType;
            inValue.OrderId = OrderId;
            DownFileResult retVal = ((ICynenor_Data)(this)).DownLoadFileForTB(inValue);
            IsSuccess = retVal.IsSuccess;
            Message = retVal.Message;
            FileStream = retVal.FileStream;
            return retVal.FileSize;
        }
        
        public int DeleteFiles(string orderId, string Uploader) {
            return base.Channel.DeleteFiles(orderId, Uploader);
        }
        
        public void DeleteFileOnly(string filePath) {
            base.Channel.DeleteFileOnly(filePath);
        }
        
        public string DetectionOrderDataPath(string orderId) {
            return base.Channel.DetectionOrderDataPath(orderId);
        }
        
        public string[] DownLoadEquipmentFile(string OrderId, string EquipmentList, string FileName) {
            return base.Channel.DownLoadEquipmentFile(OrderId, EquipmentList, FileName);
        }
        
        public void GetCarvingBomByBatchId(string BatchId, string BatchNo) {
            base.Channel.GetCarvingBomByBatchId(BatchId, BatchNo);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DownFileResult ICynenor_Data.DownLoadBatchFile(DownFile request) {
            return base.Channel.DownLoadBatchFile(request);
        }
        
        public long DownLoadBatchFile(string Creater, string FileName, string FilePath, string FileType, string OrderId, out bool IsSuccess, out string Message, out System.IO.Stream FileStream) {
            DownFile inValue = new DownFile();
            inValue.Creater = Creater;
            inValue.FileName = FileName;
            inValue.FilePath = FilePath;
            inValue.FileType = FileType;
            inValue.OrderId = OrderId;
            DownFileResult retVal = ((ICynenor_Data)(this)).DownLoadBatchFile(inValue);
            IsSuccess = retVal.IsSuccess;
            Message = retVal.Message;
            FileStream = retVal.FileStream;
            return retVal.FileSize;
        }
        
        public void GetBatchBomByBatchNo(string BatchNo) {
            base.Channel.GetBatchBomByBatchNo(BatchNo);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpFileResult ICynenor_Data.UpdateOrderCxb(UpFile request) {
            return base.Channel.UpdateOrderCxb(request);
        }
        
        public bool UpdateOrderCxb(string Creater, string FileCode, string FileName, long FileSize, string FileType, string OrderId, System.IO.Stream FileStream, out string Message) {
            UpFile inValue = new UpFile();
            inValue.Creater = Creater;
            inValue.FileCode = FileCode;
            inValue.FileName = FileName;
            inValue.FileSize = FileSize;
            inValue.FileType = FileType;
            inValue.OrderId = OrderId;
            inValue.FileStream = FileStream;
            UpFileResult retVal = ((ICynenor_Data)(this)).UpdateOrderCxb(inValue);
            Message = retVal.Message;
            return retVal.IsSuccess;
        }
        
        public int RestartWinService() {
            return base.Channel.RestartWinService();
        }
        
        public int UpdateBatchOptimizeStatus(string BatchNo) {
            return base.Channel.UpdateBatchOptimizeStatus(BatchNo);
        }
        
        public int CopyOrders(string orderId, int count, string oIsU, string oOrderType, string oShipmentPromiseDate) {
            return base.Channel.CopyOrders(orderId, count, oIsU, oOrderType, oShipmentPromiseDate);
        }
        
        public VelbeNex.ServiceReference1.ScalarMessage ScannerCode(string code, int type, string ProductId, string mId, string UserName) {
            return base.Channel.ScannerCode(code, type, ProductId, mId, UserName);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpFileResult ICynenor_Data.UpLoadFileForCutPlan(UpFileStream request) {
            return base.Channel.UpLoadFileForCutPlan(request);
        }
        
        public bool UpLoadFileForCutPlan(long FileSize, string Value, System.IO.Stream FileStream, out string Message) {
            UpFileStream inValue = new UpFileStream();
            inValue.FileSize = FileSize;
            inValue.Value = Value;
            inValue.FileStream = FileStream;
            UpFileResult retVal = ((ICynenor_Data)(this)).UpLoadFileForCutPlan(inValue);
            Message = retVal.Message;
            return retVal.IsSuccess;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpFileResult ICynenor_Data.UpLoadFileForCutPlanConfig(UpFileStream request) {
            return base.Channel.UpLoadFileForCutPlanConfig(request);
        }
        
        public bool UpLoadFileForCutPlanConfig(long FileSize, string Value, System.IO.Stream FileStream, out string Message) {
            UpFileStream inValue = new UpFileStream();
            inValue.FileSize = FileSize;
            inValue.Value = Value;
            inValue.FileStream = FileStream;
            UpFileResult retVal = ((ICynenor_Data)(this)).UpLoadFileForCutPlanConfig(inValue);
            Message = retVal.Message;
            return retVal.IsSuccess;
        }
    }
}
