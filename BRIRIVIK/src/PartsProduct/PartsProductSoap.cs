namespace BririVik.PartsProduct {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="PartsProduct.PartsProductSoap")]
    public interface PartsProductSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Update", ReplyAction="*")]
        UpdateResponse Update(UpdateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Update", ReplyAction="*")]
        System.Threading.Tasks.Task<UpdateResponse> UpdateAsync(UpdateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Upload", ReplyAction="*")]
        UploadResponse Upload(UploadRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Upload", ReplyAction="*")]
        System.Threading.Tasks.Task<UploadResponse> UploadAsync(UploadRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CUpload", ReplyAction="*")]
        CUploadResponse CUpload(CUploadRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CUpload", ReplyAction="*")]
        System.Threading.Tasks.Task<CUploadResponse> CUploadAsync(CUploadRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/New_CUpload_CXB", ReplyAction="*")]
        New_CUpload_CXBResponse New_CUpload_CXB(New_CUpload_CXBRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/New_CUpload_CXB", ReplyAction="*")]
        System.Threading.Tasks.Task<New_CUpload_CXBResponse> New_CUpload_CXBAsync(New_CUpload_CXBRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UploadMat", ReplyAction="*")]
        UploadMatResponse UploadMat(UploadMatRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UploadMat", ReplyAction="*")]
        System.Threading.Tasks.Task<UploadMatResponse> UploadMatAsync(UploadMatRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UpPlanImg", ReplyAction="*")]
        UpPlanImgResponse UpPlanImg(UpPlanImgRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UpPlanImg", ReplyAction="*")]
        System.Threading.Tasks.Task<UpPlanImgResponse> UpPlanImgAsync(UpPlanImgRequest request);
    }
}
