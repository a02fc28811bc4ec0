using System.CodeDom.Compiler;
using System.ServiceModel;
using System.Xml.Serialization;

namespace Pano3D.WebCloudOperation {
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ServiceModel.ServiceContractAttribute(ConfigurationName="WebCloudOperation.WebCloudOperationSoap")]
public interface WebCloudOperationSoap {
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CloudCreatetaskPart", ReplyAction="*")]
    [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
    CloudCreatetaskPartResponse CloudCreatetaskPart(CloudCreatetaskPartRequest request);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CloudCreatetask", ReplyAction="*")]
    [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
    CloudCreatetaskResponse CloudCreatetask(CloudCreatetaskRequest request);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetClientJob", ReplyAction="*")]
    [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
    CRJob GetClientJob(string JobID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Clouduserverify", ReplyAction="*")]
    [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
    UserInfo Clouduserverify(string username, string password, string codekey, string opcode, int Type);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetUserInfo", ReplyAction="*")]
    [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
    UserInfo GetUserInfo(int userid, string codekey);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetPro3dJob", ReplyAction="*")]
    [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
    CRJob GetPro3dJob(string ServerName);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/PutPro3dJob", ReplyAction="*")]
    [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
    returnverify PutPro3dJob(int ServerID, string JobId, string MaxFile, string Memo);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetRenderJob", ReplyAction="*")]
    [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
    CRJob GetRenderJob(string ServerName);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/PutRenderJobEnd", ReplyAction="*")]
    [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
    PutRenderJobEndResponse PutRenderJobEnd(PutRenderJobEndRequest request);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/PutRenderJob", ReplyAction="*")]
    [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
    returnverify PutRenderJob(int ServerID, string JobId, int RenderStatus, string StartTime, string EndTime, string Memo);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/PayTuobi", ReplyAction="*")]
    [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
    returnverify PayTuobi(int UserID, float Money, string CodeKey);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/QueryMoney", ReplyAction="*")]
    [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
    UserInfo QueryMoney(int userid);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/QueryPreMoney", ReplyAction="*")]
    [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
    float QueryPreMoney(string LastSN);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SendMail", ReplyAction="*")]
    [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
    returnverify SendMail(int userid, string jobID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetUserJobs", ReplyAction="*")]
    [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
    string GetUserJobs(int UserID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetUserJobsPart", ReplyAction="*")]
    [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
    string GetUserJobsPart(int BUserID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetJobFilePath", ReplyAction="*")]
    [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
    string GetJobFilePath(int count, int renderServer);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ChangFirstRenderserver", ReplyAction="*")]
    [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
    returnverify ChangFirstRenderserver(int RenderServer, string clientname);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ChangFirstRenderserverYsh", ReplyAction="*")]
    [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
    returnverify ChangFirstRenderserverYsh(int RenderServer, string clientname);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/MulChangRenderStatus", ReplyAction="*")]
    [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
    returnverify MulChangRenderStatus(string[] JobIDs);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ChangRenderStatus", ReplyAction="*")]
    [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
    returnverify ChangRenderStatus(string JobID, int status);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UpLoadImgFile", ReplyAction="*")]
    [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
    UpLoadImgFileResponse UpLoadImgFile(UpLoadImgFileRequest request);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UpLoadImgFilePart", ReplyAction="*")]
    [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
    UpLoadImgFilePartResponse UpLoadImgFilePart(UpLoadImgFilePartRequest request);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetProTopJob", ReplyAction="*")]
    [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
    CRJob GetProTopJob(int status, int serverID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetProTopJobAgain", ReplyAction="*")]
    [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
    CRJob GetProTopJobAgain(int status, int serverID, string JobID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetPayTopJob", ReplyAction="*")]
    [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
    CRJob GetPayTopJob(int status, int PayFlag);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ChangeRenderServer", ReplyAction="*")]
    [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
    returnverify ChangeRenderServer(string JobID, int ServerID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/QueryRenderServer", ReplyAction="*")]
    [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
    returnverify QueryRenderServer(string ServerName);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/QueryCost", ReplyAction="*")]
    [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
    returnverify QueryCost(int flagpay);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ChangeCost", ReplyAction="*")]
    [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
    returnverify ChangeCost(int flagpay, float costvalue, string JobID);
}
}
