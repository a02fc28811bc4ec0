#pragma warning disable 1591

namespace tordatra.ServiceReference1 {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class Cynenor_DataClient : System.ServiceModel.ClientBase<tordatra.ServiceReference1.ICynenor_Data>, tordatra.ServiceReference1.ICynenor_Data {
        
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
        
        public System.Data.DataSet GetDataSetPara(string sql, tordatra.ServiceReference1.SerSqlParameter[] arParams) {
            return base.Channel.GetDataSetPara(sql, arParams);
        }
        
        public System.Data.DataTable GetDataTable(string sql) {
            return base.Channel.GetDataTable(sql);
        }
        
        public System.Data.DataTable GetDataTablePara(string sql, tordatra.ServiceReference1.SerSqlParameter[] arParams) {
            return base.Channel.GetDataTablePara(sql, arParams);
        }
        
        public int GetDataCount(string sql) {
            return base.Channel.GetDataCount(sql);
        }
        
        public int GetDataCountPara(string sql, tordatra.ServiceReference1.SerSqlParameter[] arParams) {
            return base.Channel.GetDataCountPara(sql, arParams);
        }
        
        public object GetDataSetScalar(string sql) {
            return base.Channel.GetDataSetScalar(sql);
        }
        
        public object GetDataSetScalarPara(string sql, tordatra.ServiceReference1.SerSqlParameter[] arParams) {
            return base.Channel.GetDataSetScalarPara(sql, arParams);
        }
        
        public System.Data.DataSet GetDataProcSet(string proc, tordatra.ServiceReference1.SerSqlParameter[] sqlParameters) {
            return base.Channel.GetDataProcSet(proc, sqlParameters);
        }
        
        public System.Data.DataTable GetDataProcTable(string sql, tordatra.ServiceReference1.SerSqlParameter[] sqlParameters) {
            return base.Channel.GetDataProcTable(sql, sqlParameters);
        }
        
        public void GetDataProcTableVoid(string sql, tordatra.ServiceReference1.SerSqlParameter[] sqlParameters) {
            base.Channel.GetDataProcTableVoid(sql, sqlParameters);
        }
        
        public tordatra.ServiceReference1.CompositeType GetDataUsingDataContract(tordatra.ServiceReference1.CompositeType composite) {
            return base.Channel.GetDataUsingDataContract(composite);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        tordatra.ServiceReference1.UpFileResult tordatra.ServiceReference1.ICynenor_Data.UpLoadFileDeposit(tordatra.ServiceReference1.UpFile request) {
            return base.Channel.UpLoadFileDeposit(request);
        }
        
        public bool UpLoadFileDeposit(string Creater, string FileCode, string FileName, long FileSize, string FileType, string OrderId, System.IO.Stream FileStream, out string Message) {
            tordatra.ServiceReference1.UpFile inValue = new tordatra.ServiceReference1.UpFile();
            inValue.Creater = Creater;
            inValue.FileCode = FileCode;
            inValue.FileName = FileName;
            inValue.FileSize = FileSize;
            inValue.FileType = FileType;
            inValue.OrderId = OrderId;
            inValue.FileStream = FileStream;
            tordatra.ServiceReference1.UpFileResult retVal = ((tordatra.ServiceReference1.ICynenor_Data)(this)).UpLoadFileDeposit(inValue);
            Message = retVal.Message;
            return retVal.IsSuccess;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        tordatra.ServiceReference1.UpFileResult tordatra.ServiceReference1.ICynenor_Data.UpLoadFile(tordatra.ServiceReference1.UpFile request) {
            return base.Channel.UpLoadFile(request);
        }
        
        public bool UpLoadFile(string Creater, string FileCode, string FileName, long FileSize, string FileType, string OrderId, System.IO.Stream FileStream, out string Message) {
            tordatra.ServiceReference1.UpFile inValue = new tordatra.ServiceReference1.UpFile();
            inValue.Creater = Creater;
            inValue.FileCode = FileCode;
            inValue.FileName = FileName;
            inValue.FileSize = FileSize;
            inValue.FileType = FileType;
            inValue.OrderId = OrderId;
            inValue.FileStream = FileStream;
            tordatra.ServiceReference1.UpFileResult retVal = ((tordatra.ServiceReference1.ICynenor_Data)(this)).UpLoadFile(inValue);
            Message = retVal.Message;
            return retVal.IsSuccess;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        tordatra.ServiceReference1.DownFileResult tordatra.ServiceReference1.ICynenor_Data.DownLoadFile(tordatra.ServiceReference1.DownFile request) {
            return base.Channel.DownLoadFile(request);
        }
        
        public long DownLoadFile(string Creater, string FileName, string FilePath, string FileType, string OrderId, out bool IsSuccess, out string Message, out System.IO.Stream FileStream) {
            tordatra.ServiceReference1.DownFile inValue = new tordatra.ServiceReference1.DownFile();
            inValue.Creater = Creater;
            inValue.FileName = FileName;
            inValue.FilePath = FilePath;
            inValue.FileType = FileType;
            inValue.OrderId = OrderId;
            tordatra.ServiceReference1.DownFileResult retVal = ((tordatra.ServiceReference1.ICynenor_Data)(this)).DownLoadFile(inValue);
            IsSuccess = retVal.IsSuccess;
            Message = retVal.Message;
            FileStream = retVal.FileStream;
            return retVal.FileSize;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        tordatra.ServiceReference1.DownFileResult tordatra.ServiceReference1.ICynenor_Data.DownLoadFileForTB(tordatra.ServiceReference1.DownFile request) {
            return base.Channel.DownLoadFileForTB(request);
        }
        
        public long DownLoadFileForTB(string Creater, string FileName, string FilePath, string FileType, string OrderId, out bool IsSuccess, out string Message, out System.IO.Stream FileStream) {
            tordatra.ServiceReference1.DownFile inValue = new tordatra.ServiceReference1.DownFile();
            inValue.Creater = Creater;
            inValue.FileName = FileName;
            inValue.FilePath = FilePath;
            inValue.FileType = FileType;
            inValue.OrderId = OrderId;
            tordatra.ServiceReference1.DownFileResult retVal = ((tordatra.ServiceReference1.ICynenor_Data)(this)).DownLoadFileForTB(inValue);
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
        tordatra.ServiceReference1.DownFileResult tordatra.ServiceReference1.ICynenor_Data.DownLoadBatchFile(tordatra.ServiceReference1.DownFile request) {
            return base.Channel.DownLoadBatchFile(request);
        }
        
        public long DownLoadBatchFile(string Creater, string FileName, string FilePath, string FileType, string OrderId, out bool IsSuccess, out string Message, out System.IO.Stream FileStream) {
            tordatra.ServiceReference1.DownFile inValue = new tordatra.ServiceReference1.DownFile();
            inValue.Creater = Creater;
            inValue.FileName = FileName;
            inValue.FilePath = FilePath;
            inValue.FileType = FileType;
            inValue.OrderId = OrderId;
            tordatra.ServiceReference1.DownFileResult retVal = ((tordatra.ServiceReference1.ICynenor_Data)(this)).DownLoadBatchFile(inValue);
            IsSuccess = retVal.IsSuccess;
            Message = retVal.Message;
            FileStream = retVal.FileStream;
            return retVal.FileSize;
        }
        
        public void GetBatchBomByBatchNo(string BatchNo) {
            base.Channel.GetBatchBomByBatchNo(BatchNo);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        tordatra.ServiceReference1.UpFileResult tordatra.ServiceReference1.ICynenor_Data.UpdateOrderCxb(tordatra.ServiceReference1.UpFile request) {
            return base.Channel.UpdateOrderCxb(request);
        }
        
        public bool UpdateOrderCxb(string Creater, string FileCode, string FileName, long FileSize, string FileType, string OrderId, System.IO.Stream FileStream, out string Message) {
            tordatra.ServiceReference1.UpFile inValue = new tordatra.ServiceReference1.UpFile();
            inValue.Creater = Creater;
            inValue.FileCode = FileCode;
            inValue.FileName = FileName;
            inValue.FileSize = FileSize;
            inValue.FileType = FileType;
            inValue.OrderId = OrderId;
            inValue.FileStream = FileStream;
            tordatra.ServiceReference1.UpFileResult retVal = ((tordatra.ServiceReference1.ICynenor_Data)(this)).UpdateOrderCxb(inValue);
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
        
        public tordatra.ServiceReference1.ScalarMessage ScannerCode(string code, int type, string ProductId, string mId, string UserName) {
            return base.Channel.ScannerCode(code, type, ProductId, mId, UserName);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        tordatra.ServiceReference1.UpFileResult tordatra.ServiceReference1.ICynenor_Data.UpLoadFileForCutPlan(tordatra.ServiceReference1.UpFileStream request) {
            return base.Channel.UpLoadFileForCutPlan(request);
        }
        
        public bool UpLoadFileForCutPlan(long FileSize, string Value, System.IO.Stream FileStream, out string Message) {
            tordatra.ServiceReference1.UpFileStream inValue = new tordatra.ServiceReference1.UpFileStream();
            inValue.FileSize = FileSize;
            inValue.Value = Value;
            inValue.FileStream = FileStream;
            tordatra.ServiceReference1.UpFileResult retVal = ((tordatra.ServiceReference1.ICynenor_Data)(this)).UpLoadFileForCutPlan(inValue);
            Message = retVal.Message;
            return retVal.IsSuccess;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        tordatra.ServiceReference1.UpFileResult tordatra.ServiceReference1.ICynenor_Data.UpLoadFileForCutPlanConfig(tordatra.ServiceReference1.UpFileStream request) {
            return base.Channel.UpLoadFileForCutPlanConfig(request);
        }
        
        public bool UpLoadFileForCutPlanConfig(long FileSize, string Value, System.IO.Stream FileStream, out string Message) {
            tordatra.ServiceReference1.UpFileStream inValue = new tordatra.ServiceReference1.UpFileStream();
            inValue.FileSize = FileSize;
            inValue.Value = Value;
            inValue.FileStream = FileStream;
            tordatra.ServiceReference1.UpFileResult retVal = ((tordatra.ServiceReference1.ICynenor_Data)(this)).UpLoadFileForCutPlanConfig(inValue);
            Message = retVal.Message;
            return retVal.IsSuccess;
        }
    }
}

#pragma warning restore 1591
