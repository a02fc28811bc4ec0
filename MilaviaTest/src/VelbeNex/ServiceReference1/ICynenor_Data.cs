using System.Data;
namespace VelbeNex.ServiceReference1 {
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ServiceReference1.ICynenor_Data")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface ICynenor_Data {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICynenor_Data/GetDataSet", ReplyAction="http://tempuri.org/ICynenor_Data/GetDataSetResponse")]
        System.Data.DataSet GetDataSet(string sql);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICynenor_Data/GetDataSetPara", ReplyAction="http://tempuri.org/ICynenor_Data/GetDataSetParaResponse")]
        System.Data.DataSet GetDataSetPara(string sql, SerSqlParameter[] arParams);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICynenor_Data/GetDataTable", ReplyAction="http://tempuri.org/ICynenor_Data/GetDataTableResponse")]
        System.Data.DataTable GetDataTable(string sql);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICynenor_Data/GetDataTablePara", ReplyAction="http://tempuri.org/ICynenor_Data/GetDataTableParaResponse")]
        System.Data.DataTable GetDataTablePara(string sql, SerSqlParameter[] arParams);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICynenor_Data/GetDataCount", ReplyAction="http://tempuri.org/ICynenor_Data/GetDataCountResponse")]
        int GetDataCount(string sql);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICynenor_Data/GetDataCountPara", ReplyAction="http://tempuri.org/ICynenor_Data/GetDataCountParaResponse")]
        int GetDataCountPara(string sql, SerSqlParameter[] arParams);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICynenor_Data/GetDataSetScalar", ReplyAction="http://tempuri.org/ICynenor_Data/GetDataSetScalarResponse")]

        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(byte[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SerSqlParameter))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ScalarMessage))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(string[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.SqlDbType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(CompositeType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SerSqlParameter[]))]
        object GetDataSetScalar(string sql);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICynenor_Data/GetDataSetScalarPara", ReplyAction="http://tempuri.org/ICynenor_Data/GetDataSetScalarParaResponse")]

        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(byte[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SerSqlParameter[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SerSqlParameter))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ScalarMessage))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.SqlDbType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(CompositeType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(string[]))]
        object GetDataSetScalarPara(string sql, SerSqlParameter[] arParams);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ICynenor_Data/GetDataProcSet", ReplyAction = "http://tempuri.org/ICynenor_Data/GetDataProcSetResponse")]
        System.Data.DataSet GetDataProcSet(string proc, SerSqlParameter[] sqlParameters);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICynenor_Data/GetDataProcTable", ReplyAction="http://tempuri.org/ICynenor_Data/GetDataProcTableResponse")]
        System.Data.DataTable GetDataProcTable(string sql, SerSqlParameter[] sqlParameters);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ICynenor_Data/GetDataProcTableVoid", ReplyAction = "http://tempuri.org/ICynenor_Data/GetDataProcTableVoidResponse")]
        void GetDataProcTableVoid(string sql, SerSqlParameter[] sqlParameters);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICynenor_Data/GetDataUsingDataContract", ReplyAction="http://tempuri.org/ICynenor_Data/GetDataUsingDataContractResponse")]
        CompositeType GetDataUsingDataContract(CompositeType composite);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICynenor_Data/UpLoadFileDeposit", ReplyAction="http://tempuri.org/ICynenor_Data/UpLoadFileDepositResponse")]
        UpFileResult UpLoadFileDeposit(UpFile request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICynenor_Data/UpLoadFile", ReplyAction="http://tempuri.org/ICynenor_Data/UpLoadFileResponse")]
        UpFileResult UpLoadFile(UpFile request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICynenor_Data/DownLoadFile", ReplyAction="http://tempuri.org/ICynenor_Data/DownLoadFileResponse")]
        DownFileResult DownLoadFile(DownFile request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICynenor_Data/DownLoadFileForTB", ReplyAction="http://tempuri.org/ICynenor_Data/DownLoadFileForTBResponse")]
        DownFileResult DownLoadFileForTB(DownFile request);
        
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

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ICynenor_Data/DownLoadBatchFile", ReplyAction = "http://tempuri.org/ICynenor_Data/DownLoadBatchFileResponse")]
        DownFileResult DownLoadBatchFile(DownFile request);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICynenor_Data/GetBatchBomByBatchNo", ReplyAction="http://tempuri.org/ICynenor_Data/GetBatchBomByBatchNoResponse")]
        void GetBatchBomByBatchNo(string BatchNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICynenor_Data/UpdateOrderCxb", ReplyAction="http://tempuri.org/ICynenor_Data/UpdateOrderCxbResponse")]
        UpFileResult UpdateOrderCxb(UpFile request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICynenor_Data/RestartWinService", ReplyAction="http://tempuri.org/ICynenor_Data/RestartWinServiceResponse")]
        int RestartWinService();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICynenor_Data/UpdateBatchOptimizeStatus", ReplyAction="http://tempuri.org/ICynenor_Data/UpdateBatchOptimizeStatusResponse")]
        int UpdateBatchOptimizeStatus(string BatchNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICynenor_Data/CopyOrders", ReplyAction="http://tempuri.org/ICynenor_Data/CopyOrdersResponse")]
        int CopyOrders(string orderId, int count, string oIsU, string oOrderType, string oShipmentPromiseDate);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ICynenor_Data/ScannerCode", ReplyAction = "http://tempuri.org/ICynenor_Data/ScannerCodeResponse")]
        ScalarMessage ScannerCode(string code, int type, string ProductId, string mId, string UserName);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ICynenor_Data/UpLoadFileForCutPlan", ReplyAction = "http://tempuri.org/ICynenor_Data/UpLoadFileForCutPlanResponse")]
        UpFileResult UpLoadFileForCutPlan(UpFileStream request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ICynenor_Data/UpLoadFileForCutPlanConfig", ReplyAction = "http://tempuri.org/ICynenor_Data/UpLoadFileForCutPlanConfigResponse")]
        UpFileResult UpLoadFileForCutPlanConfig(UpFileStream request);

    }
}
