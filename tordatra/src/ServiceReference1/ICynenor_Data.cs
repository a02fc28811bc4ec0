namespace tordatra.ServiceReference1 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ServiceReference1.ICynenor_Data")]
    public interface ICynenor_Data {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICynenor_Data/GetDataSet", ReplyAction="http://tempuri.org/ICynenor_Data/GetDataSetResponse")]
        System.Data.DataSet GetDataSet(string sql);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICynenor_Data/GetDataSetPara", ReplyAction="http://tempuri.org/ICynenor_Data/GetDataSetParaResponse")]
        System.Data.DataSet GetDataSetPara(string sql, tordatra.ServiceReference1.SerSqlParameter[] arParams);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICynenor_Data/GetDataTable", ReplyAction="http://tempuri.org/ICynenor_Data/GetDataTableResponse")]
        System.Data.DataTable GetDataTable(string sql);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICynenor_Data/GetDataTablePara", ReplyAction="http://tempuri.org/ICynenor_Data/GetDataTableParaResponse")]
        System.Data.DataTable GetDataTablePara(string sql, tordatra.ServiceReference1.SerSqlParameter[] arParams);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICynenor_Data/GetDataCount", ReplyAction="http://tempuri.org/ICynenor_Data/GetDataCountResponse")]
        int GetDataCount(string sql);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICynenor_Data/GetDataCountPara", ReplyAction="http://tempuri.org/ICynenor_Data/GetDataCountParaResponse")]
        int GetDataCountPara(string sql, tordatra.ServiceReference1.SerSqlParameter[] arParams);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICynenor_Data/GetDataSetScalar", ReplyAction="http://tempuri.org/ICynenor_Data/GetDataSetScalarResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.SqlDbType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(tordatra.ServiceReference1.CompositeType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(tordatra.ServiceReference1.SerSqlParameter[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(tordatra.ServiceReference1.ScalarMessage))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(tordatra.ServiceReference1.SerSqlParameter))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(string[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(byte[]))]
        object GetDataSetScalar(string sql);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICynenor_Data/GetDataSetScalarPara", ReplyAction="http://tempuri.org/ICynenor_Data/GetDataSetScalarParaResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(tordatra.ServiceReference1.SerSqlParameter))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(byte[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(string[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.SqlDbType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(tordatra.ServiceReference1.SerSqlParameter[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(tordatra.ServiceReference1.CompositeType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(tordatra.ServiceReference1.ScalarMessage))]
        object GetDataSetScalarPara(string sql, tordatra.ServiceReference1.SerSqlParameter[] arParams);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICynenor_Data/GetDataProcSet", ReplyAction="http://tempuri.org/ICynenor_Data/GetDataProcSetResponse")]
        System.Data.DataSet GetDataProcSet(string proc, tordatra.ServiceReference1.SerSqlParameter[] sqlParameters);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICynenor_Data/GetDataProcTable", ReplyAction="http://tempuri.org/ICynenor_Data/GetDataProcTableResponse")]
        System.Data.DataTable GetDataProcTable(string sql, tordatra.ServiceReference1.SerSqlParameter[] sqlParameters);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICynenor_Data/GetDataProcTableVoid", ReplyAction="http://tempuri.org/ICynenor_Data/GetDataProcTableVoidResponse")]
        void GetDataProcTableVoid(string sql, tordatra.ServiceReference1.SerSqlParameter[] sqlParameters);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICynenor_Data/GetDataUsingDataContract", ReplyAction="http://tempuri.org/ICynenor_Data/GetDataUsingDataContractResponse")]
        tordatra.ServiceReference1.CompositeType GetDataUsingDataContract(tordatra.ServiceReference1.CompositeType composite);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICynenor_Data/UpLoadFileDeposit", ReplyAction="http://tempuri.org/ICynenor_Data/UpLoadFileDepositResponse")]
        tordatra.ServiceReference1.UpFileResult UpLoadFileDeposit(tordatra.ServiceReference1.UpFile request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICynenor_Data/UpLoadFile", ReplyAction="http://tempuri.org/ICynenor_Data/UpLoadFileResponse")]
        tordatra.ServiceReference1.UpFileResult UpLoadFile(tordatra.ServiceReference1.UpFile request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICynenor_Data/DownLoadFile", ReplyAction="http://tempuri.org/ICynenor_Data/DownLoadFileResponse")]
        tordatra.ServiceReference1.DownFileResult DownLoadFile(tordatra.ServiceReference1.DownFile request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICynenor_Data/DownLoadFileForTB", ReplyAction="http://tempuri.org/ICynenor_Data/DownLoadFileForTBResponse")]
        tordatra.ServiceReference1.DownFileResult DownLoadFileForTB(tordatra.ServiceReference1.DownFile request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICynenor_Data/DeleteFiles", ReplyAction="http://tempuri.org/ICynenor_Data/DeleteFilesResponse")]
        int DeleteFiles(string orderId, string Uploader);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICynenor_Data/DeleteFileOnly", ReplyAction="http://tempuri.org/ICynenor_Data/DeleteFileOnlyResponse")]
        void DeleteFileOnly(string filePath);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICynenor_Data/DetectionOrderDataPath", ReplyAction="http://tempuri.org/ICynenor_Data/DetectionOrderDataPathResponse")]
        string DetectionOrderDataPath(string orderId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICynenor_Data/DownLoadEquipmentFile", ReplyAction="http://tempuri.org/ICynenor_Data/DownLoadEquipmentFileResponse")]
        string[] DownLoadEquipmentFile(string OrderId, string EquipmentList, string FileName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICynenor_Data/GetCarvingBomByBatchId", ReplyAction="http://tempuri.org/ICynenor_Data/GetCarvingBomByBatchIdResponse")]
        void GetCarvingBomByBatchId(string BatchId, string BatchNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICynenor_Data/DownLoadBatchFile", ReplyAction="http://tempuri.org/ICynenor_Data/DownLoadBatchFileResponse")]
        tordatra.ServiceReference1.DownFileResult DownLoadBatchFile(tordatra.ServiceReference1.DownFile request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICynenor_Data/GetBatchBomByBatchNo", ReplyAction="http://tempuri.org/ICynenor_Data/GetBatchBomByBatchNoResponse")]
        void GetBatchBomByBatchNo(string BatchNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICynenor_Data/UpdateOrderCxb", ReplyAction="http://tempuri.org/ICynenor_Data/UpdateOrderCxbResponse")]
        tordatra.ServiceReference1.UpFileResult UpdateOrderCxb(tordatra.ServiceReference1.UpFile request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICynenor_Data/RestartWinService", ReplyAction="http://tempuri.org/ICynenor_Data/RestartWinServiceResponse")]
        int RestartWinService();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICynenor_Data/UpdateBatchOptimizeStatus", ReplyAction="http://tempuri.org/ICynenor_Data/UpdateBatchOptimizeStatusResponse")]
        int UpdateBatchOptimizeStatus(string BatchNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICynenor_Data/CopyOrders", ReplyAction="http://tempuri.org/ICynenor_Data/CopyOrdersResponse")]
        int CopyOrders(string orderId, int count, string oIsU, string oOrderType, string oShipmentPromiseDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICynenor_Data/ScannerCode", ReplyAction="http://tempuri.org/ICynenor_Data/ScannerCodeResponse")]
        tordatra.ServiceReference1.ScalarMessage ScannerCode(string code, int type, string ProductId, string mId, string UserName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICynenor_Data/UpLoadFileForCutPlan", ReplyAction="http://tempuri.org/ICynenor_Data/UpLoadFileForCutPlanResponse")]
        tordatra.ServiceReference1.UpFileResult UpLoadFileForCutPlan(tordatra.ServiceReference1.UpFileStream request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICynenor_Data/UpLoadFileForCutPlanConfig", ReplyAction="http://tempuri.org/ICynenor_Data/UpLoadFileForCutPlanConfigResponse")]
        tordatra.ServiceReference1.UpFileResult UpLoadFileForCutPlanConfig(tordatra.ServiceReference1.UpFileStream request);
    }
}
