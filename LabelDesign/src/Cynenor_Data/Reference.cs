namespace LabelDesign.Cynenor_Data {
    using VelbeNex.ServiceReference1;
    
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
        
        public int ExcelInsertBatchOrderOptimize(System.Data.DataTable table) {
            return base.Channel.ExcelInsertBatchOrderOptimize(table);
        }
        
        public System.Data.DataSet GetDataSet(string sql) {
            return base.Channel.GetDataSet(sql);
        }
        
        public System.Data.DataSet GetDataSetPara(string sql, SerSqlParameter[] arParams) {
            return base.Channel.GetDataSetPara(sql, arParams);
        }
        
        public System.Data.DataTable GetDataTable(string sql) {
            return base.Channel.GetDataTable(sql);
        }
        
        public System.Data.DataTable GetDataTablePara(string sql, SerSqlParameter[] arParams) {
            return base.Channel.GetDataTablePara(sql, arParams);
        }
        
        public int GetDataCount(string sql) {
            return base.Channel.GetDataCount(sql);
        }
        
        public int GetDataCountPara(string sql, SerSqlParameter[] arParams) {
            return base.Channel.GetDataCountPara(sql, arParams);
        }
        
        public object GetDataSetScalar(string sql) {
            return base.Channel.GetDataSetScalar(sql);
        }
        
        public object GetDataSetScalarPara(string sql, SerSqlParameter[] arParams) {
            return base.Channel.GetDataSetScalarPara(sql, arParams);
        }
        
        public System.Data.DataSet GetDataProcSet(string proc, SerSqlParameter[] sqlParameters) {
            return base.Channel.GetDataProcSet(proc, sqlParameters);
        }
        
        public System.Data.DataTable GetDataProcTable(string sql, SerSqlParameter[] sqlParameters) {
            return base.Channel.GetDataProcTable(sql, sqlParameters);
        }
        
        public void GetDataProcTableVoid(string sql, SerSqlParameter[] sqlParameters) {
            base.Channel.GetDataProcTableVoid(sql, sqlParameters);
        }
        
        public LabelDesign.Cynenor_Data.CompositeType GetDataUsingDataContract(LabelDesign.Cynenor_Data.CompositeType composite) {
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
    }
}
