using VelsaLix.UploadFileZenroro;
namespace VelsaLix.UpLoadFileZenroroZZ {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="UpLoadFileZenroroZZ.UploadFileSoap")]
    public interface UploadFileSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UploadHouse", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        UploadHouseResponse UploadHouse(UploadHouseRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UploadHouse", ReplyAction="*")]
        System.Threading.Tasks.Task<UploadHouseResponse> UploadHouseAsync(UploadHouseRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UploadHouse2", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        UploadHouse2Response UploadHouse2(UploadHouse2Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UploadHouse2", ReplyAction="*")]
        System.Threading.Tasks.Task<UploadHouse2Response> UploadHouse2Async(UploadHouse2Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/FileUpLoads", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string FileUpLoads(FileUpLoads model);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/FileUpLoads", ReplyAction="*")]
        System.Threading.Tasks.Task<string> FileUpLoadsAsync(FileUpLoads model);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Update", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string Update(ModelHouse model);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Update", ReplyAction="*")]
        System.Threading.Tasks.Task<string> UpdateAsync(ModelHouse model);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Upload", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        UploadResponse Upload(UploadRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Upload", ReplyAction="*")]
        System.Threading.Tasks.Task<UploadResponse> UploadAsync(UploadRequest request);
    }
}
