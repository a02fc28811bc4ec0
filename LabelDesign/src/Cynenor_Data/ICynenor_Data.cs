namespace LabelDesign.Cynenor_Data
{
    using System.Data;
    using System.ServiceModel;
    using VelbeNex.ServiceReference1;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="Cynenor_Data.ICynenor_Data")]
    public interface ICynenor_Data
    {
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICynenor_Data/ExcelInsertBatchOrderOptimize", ReplyAction="http://tempuri.org/ICynenor_Data/ExcelInsertBatchOrderOptimizeResponse")]
        int ExcelInsertBatchOrderOptimize(System.Data.DataTable table);
        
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
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.SqlDbType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SerSqlParameter[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SerSqlParameter))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(CompositeType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(byte[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(string[]))]
        object GetDataSetScalar(string sql);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICynenor_Data/GetDataSetScalarPara", ReplyAction="http://tempuri.org/ICynenor_Data/GetDataSetScalarParaResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(CompositeType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.SqlDbType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SerSqlParameter))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(byte[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(string[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SerSqlParameter[]))]
        object GetDataSetScalarPara(string sql, SerSqlParameter[] arParams);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICynenor_Data/GetDataProcSet", ReplyAction="http://tempuri.org/ICynenor_Data/GetDataProcSetResponse")]
        System.Data.DataSet GetDataProcSet(string proc, SerSqlParameter[] sqlParameters);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICynenor_Data/GetDataProcTable", ReplyAction="http://tempuri.org/ICynenor_Data/GetDataProcTableResponse")]
        System.Data.DataTable GetDataProcTable(string sql, SerSqlParameter[] sqlParameters);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICynenor_Data/GetDataProcTableVoid", ReplyAction="http://tempuri.org/ICynenor_Data/GetDataProcTableVoidResponse")]
        void GetDataProcTableVoid(string sql, SerSqlParameter[] sqlParameters);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICynenor_Data/GetDataUsingDataContract", ReplyAction="http://tempuri.org/ICynenor_Data/GetDataUsingDataContractResponse")]
        LabelDesign.Cynenor_Data.CompositeType GetDataUsingDataContract(LabelDesign.Cynenor_Data.CompositeType composite);
        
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
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICynenor_Data/DownLoadBatchFile", ReplyAction="http://tempuri.org/ICynenor_Data/DownLoadBatchFileResponse")]
        DownFileResult DownLoadBatchFile(DownFile request);
    }
}
