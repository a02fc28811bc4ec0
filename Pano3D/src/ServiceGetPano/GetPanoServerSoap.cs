namespace Pano3D.ServiceGetPano {
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ServiceGetPano.GetPanoServerSoap")]
    public interface GetPanoServerSoap {
        
        // CODEGEN: 命名空间 http://tempuri.org/ 的元素名称 request 未标记为 nillable
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetServicePanoramas", ReplyAction="*")]
        Pano3D.ServiceGetPano.GetServicePanoramasResponse GetServicePanoramas(Pano3D.ServiceGetPano.GetServicePanoramasRequest request);
        
        // CODEGEN: 命名空间 http://tempuri.org/ 的元素名称 request 未标记为 nillable
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetPanoramasitt", ReplyAction="*")]
        Pano3D.ServiceGetPano.GetPanoramasittResponse GetPanoramasitt(Pano3D.ServiceGetPano.GetPanoramasittRequest request);
        
        // CODEGEN: 命名空间 http://tempuri.org/ 的元素名称 request 未标记为 nillable
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetPanoramastuotuo", ReplyAction="*")]
        Pano3D.ServiceGetPano.GetPanoramastuotuoResponse GetPanoramastuotuo(Pano3D.ServiceGetPano.GetPanoramastuotuoRequest request);
        
        // CODEGEN: 命名空间 http://tempuri.org/ 的元素名称 request 未标记为 nillable
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetServicePano", ReplyAction="*")]
        Pano3D.ServiceGetPano.GetServicePanoResponse GetServicePano(Pano3D.ServiceGetPano.GetServicePanoRequest request);
        
        // CODEGEN: 命名空间 http://tempuri.org/ 的元素名称 request 未标记为 nillable
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetPanoList", ReplyAction="*")]
        Pano3D.ServiceGetPano.GetPanoListResponse GetPanoList(Pano3D.ServiceGetPano.GetPanoListRequest request);
        
        // CODEGEN: 命名空间 http://tempuri.org/ 的元素名称 request 未标记为 nillable
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetPanoYun", ReplyAction="*")]
        Pano3D.ServiceGetPano.GetPanoYunResponse GetPanoYun(Pano3D.ServiceGetPano.GetPanoYunRequest request);
        
        // CODEGEN: 命名空间 http://tempuri.org/ 的元素名称 request 未标记为 nillable
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/MakeThumbnail", ReplyAction="*")]
        Pano3D.ServiceGetPano.MakeThumbnailResponse MakeThumbnail(Pano3D.ServiceGetPano.MakeThumbnailRequest request);
        
        // CODEGEN: 命名空间 http://tempuri.org/ 的元素名称 request 未标记为 nillable
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetPanoJobScalar", ReplyAction="*")]
        Pano3D.ServiceGetPano.GetPanoJobScalarResponse GetPanoJobScalar(Pano3D.ServiceGetPano.GetPanoJobScalarRequest request);
        
        // CODEGEN: 命名空间 http://tempuri.org/ 的元素名称 request 未标记为 nillable
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetPanoSXXian", ReplyAction="*")]
        Pano3D.ServiceGetPano.GetPanoSXXianResponse GetPanoSXXian(Pano3D.ServiceGetPano.GetPanoSXXianRequest request);
        
        // CODEGEN: 命名空间 http://tempuri.org/ 的元素名称 request 未标记为 nillable
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetPanoFangAn", ReplyAction="*")]
        Pano3D.ServiceGetPano.GetPanoFangAnResponse GetPanoFangAn(Pano3D.ServiceGetPano.GetPanoFangAnRequest request);
        
        // CODEGEN: 命名空间 http://tempuri.org/ 的元素名称 request 未标记为 nillable
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetFanganIDList", ReplyAction="*")]
        Pano3D.ServiceGetPano.GetFanganIDListResponse GetFanganIDList(Pano3D.ServiceGetPano.GetFanganIDListRequest request);
        
        // CODEGEN: 命名空间 http://tempuri.org/ 的元素名称 request 未标记为 nillable
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetPanoIdList", ReplyAction="*")]
        Pano3D.ServiceGetPano.GetPanoIdListResponse GetPanoIdList(Pano3D.ServiceGetPano.GetPanoIdListRequest request);
        
        // CODEGEN: 命名空间 http://tempuri.org/ 的元素名称 request 未标记为 nillable
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DeleteFangAn", ReplyAction="*")]
        Pano3D.ServiceGetPano.DeleteFangAnResponse DeleteFangAn(Pano3D.ServiceGetPano.DeleteFangAnRequest request);
        
        // CODEGEN: 命名空间 http://tempuri.org/ 的元素名称 request 未标记为 nillable
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DeleteUpdIfDelete", ReplyAction="*")]
        Pano3D.ServiceGetPano.DeleteUpdIfDeleteResponse DeleteUpdIfDelete(Pano3D.ServiceGetPano.DeleteUpdIfDeleteRequest request);
        
        // CODEGEN: 命名空间 http://tempuri.org/ 的元素名称 request 未标记为 nillable
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UpdJobName", ReplyAction="*")]
        Pano3D.ServiceGetPano.UpdJobNameResponse UpdJobName(Pano3D.ServiceGetPano.UpdJobNameRequest request);
        
        // CODEGEN: 命名空间 http://tempuri.org/ 的元素名称 request 未标记为 nillable
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UpdJobDel", ReplyAction="*")]
        Pano3D.ServiceGetPano.UpdJobDelResponse UpdJobDel(Pano3D.ServiceGetPano.UpdJobDelRequest request);
        
        // CODEGEN: 命名空间 http://tempuri.org/ 的元素名称 request 未标记为 nillable
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetCybeniaUser", ReplyAction="*")]
        Pano3D.ServiceGetPano.GetCybeniaUserResponse GetCybeniaUser(Pano3D.ServiceGetPano.GetCybeniaUserRequest request);
    }
}
