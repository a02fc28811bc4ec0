namespace quarovia.GetPanoServer
{
    // &Auto generated.

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="GetPanoServer.GetPanoServerSoap")]
    public interface GetPanoServerSoap
    {
    
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetServicePanoramas", ReplyAction="*")]
        GetServicePanoramasResponse GetServicePanoramas(GetServicePanoramasRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetServicePanoramas", ReplyAction="*")]
        System.Threading.Tasks.Task<GetServicePanoramasResponse> GetServicePanoramasAsync(GetServicePanoramasRequest request);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetPanoramastuotuo", ReplyAction="*")]
        GetPanoramastuotuoResponse GetPanoramastuotuo(GetPanoramastuotuoRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetPanoramastuotuo", ReplyAction="*")]
        System.Threading.Tasks.Task<GetPanoramastuotuoResponse> GetPanoramastuotuoAsync(GetPanoramastuotuoRequest request);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetServicePano", ReplyAction="*")]
        GetServicePanoResponse GetServicePano(GetServicePanoRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetServicePano", ReplyAction="*")]
        System.Threading.Tasks.Task<GetServicePanoResponse> GetServicePanoAsync(GetServicePanoRequest request);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetPanoList", ReplyAction="*")]
        GetPanoListResponse GetPanoList(GetPanoListRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetPanoList", ReplyAction="*")]
        System.Threading.Tasks.Task<GetPanoListResponse> GetPanoListAsync(GetPanoListRequest request);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetPanoYun", ReplyAction="*")]
        GetPanoYunResponse GetPanoYun(GetPanoYunRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetPanoYun", ReplyAction="*")]
        System.Threading.Tasks.Task<GetPanoYunResponse> GetPanoYunAsync(GetPanoYunRequest request);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/MakeThumbnail", ReplyAction="*")]
        MakeThumbnailResponse MakeThumbnail(MakeThumbnailRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/MakeThumbnail", ReplyAction="*")]
        System.Threading.Tasks.Task<MakeThumbnailResponse> MakeThumbnailAsync(MakeThumbnailRequest request);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetPanoJobScalar", ReplyAction="*")]
        GetPanoJobScalarResponse GetPanoJobScalar(GetPanoJobScalarRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetPanoJobScalar", ReplyAction="*")]
        System.Threading.Tasks.Task<GetPanoJobScalarResponse> GetPanoJobScalarAsync(GetPanoJobScalarRequest request);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetPanoSXXian", ReplyAction="*")]
        GetPanoSXXianResponse GetPanoSXXian(GetPanoSXXianRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetPanoSXXian", ReplyAction="*")]
        System.Threading.Tasks.Task<GetPanoSXXianResponse> GetPanoSXXianAsync(GetPanoSXXianRequest request);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetPanoFangAn", ReplyAction="*")]
        GetPanoFangAnResponse GetPanoFangAn(GetPanoFangAnRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetPanoFangAn", ReplyAction="*")]
        System.Threading.Tasks.Task<GetPanoFangAnResponse> GetPanoFangAnAsync(GetPanoFangAnRequest request);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetFanganIDList", ReplyAction="*")]
        GetFanganIDListResponse GetFanganIDList(GetFanganIDListRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetFanganIDList", ReplyAction="*")]
        System.Threading.Tasks.Task<GetFanganIDListResponse> GetFanganIDListAsync(GetFanganIDListRequest request);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetPanoIdList", ReplyAction="*")]
        GetPanoIdListResponse GetPanoIdList(GetPanoIdListRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetPanoIdList", ReplyAction="*")]
        System.Threading.Tasks.Task<GetPanoIdListResponse> GetPanoIdListAsync(GetPanoIdListRequest request);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DeleteFangAn", ReplyAction="*")]
        DeleteFangAnResponse DeleteFangAn(DeleteFangAnRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DeleteFangAn", ReplyAction="*")]
        System.Threading.Tasks.Task<DeleteFangAnResponse> DeleteFangAnAsync(DeleteFangAnRequest request);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DeleteUpdIfDelete", ReplyAction="*")]
        DeleteUpdIfDeleteResponse DeleteUpdIfDelete(DeleteUpdIfDeleteRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DeleteUpdIfDelete", ReplyAction="*")]
        System.Threading.Tasks.Task<DeleteUpdIfDeleteResponse> DeleteUpdIfDeleteAsync(DeleteUpdIfDeleteRequest request);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UpdJobName", ReplyAction="*")]
        UpdJobNameResponse UpdJobName(UpdJobNameRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UpdJobName", ReplyAction="*")]
        System.Threading.Tasks.Task<UpdJobNameResponse> UpdJobNameAsync(UpdJobNameRequest request);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UpdJobDel", ReplyAction="*")]
        UpdJobDelResponse UpdJobDel(UpdJobDelRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UpdJobDel", ReplyAction="*")]
        System.Threading.Tasks.Task<UpdJobDelResponse> UpdJobDelAsync(UpdJobDelRequest request);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetCybeniaUser", ReplyAction="*")]
        GetCybeniaUserResponse GetCybeniaUser(GetCybeniaUserRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetCybeniaUser", ReplyAction="*")]
        System.Threading.Tasks.Task<GetCybeniaUserResponse> GetCybeniaUserAsync(GetCybeniaUserRequest request);
    }
}
