namespace quarovia.UploadImgFile {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="UploadImgFile.UploadImgFileSoap")]
    public interface UploadImgFileSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UpLoadImgFile", ReplyAction="*")]
        UpLoadImgFileResponse UpLoadImgFile(UpLoadImgFileRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UpLoadImgFile", ReplyAction="*")]
        System.Threading.Tasks.Task<UpLoadImgFileResponse> UpLoadImgFileAsync(UpLoadImgFileRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetUserIdList", ReplyAction="*")]
        GetUserIdListResponse GetUserIdList(GetUserIdListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetUserIdList", ReplyAction="*")]
        System.Threading.Tasks.Task<GetUserIdListResponse> GetUserIdListAsync(GetUserIdListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetTbZrUpdList", ReplyAction="*")]
        GetTbZrUpdListResponse GetTbZrUpdList(GetTbZrUpdListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetTbZrUpdList", ReplyAction="*")]
        System.Threading.Tasks.Task<GetTbZrUpdListResponse> GetTbZrUpdListAsync(GetTbZrUpdListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetTbZRSelectList", ReplyAction="*")]
        GetTbZRSelectListResponse GetTbZRSelectList(GetTbZRSelectListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetTbZRSelectList", ReplyAction="*")]
        System.Threading.Tasks.Task<GetTbZRSelectListResponse> GetTbZRSelectListAsync(GetTbZRSelectListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetTbXFSelectList", ReplyAction="*")]
        GetTbXFSelectListResponse GetTbXFSelectList(GetTbXFSelectListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetTbXFSelectList", ReplyAction="*")]
        System.Threading.Tasks.Task<GetTbXFSelectListResponse> GetTbXFSelectListAsync(GetTbXFSelectListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CopyImgFile", ReplyAction="*")]
        CopyImgFileResponse CopyImgFile(CopyImgFileRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CopyImgFile", ReplyAction="*")]
        System.Threading.Tasks.Task<CopyImgFileResponse> CopyImgFileAsync(CopyImgFileRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AddInfo", ReplyAction="*")]
        AddInfoResponse AddInfo(AddInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AddInfo", ReplyAction="*")]
        System.Threading.Tasks.Task<AddInfoResponse> AddInfoAsync(AddInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetRenderStatus", ReplyAction="*")]
        GetRenderStatusResponse GetRenderStatus(GetRenderStatusRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetRenderStatus", ReplyAction="*")]
        System.Threading.Tasks.Task<GetRenderStatusResponse> GetRenderStatusAsync(GetRenderStatusRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetUserJobs", ReplyAction="*")]
        GetUserJobsResponse GetUserJobs(GetUserJobsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetUserJobs", ReplyAction="*")]
        System.Threading.Tasks.Task<GetUserJobsResponse> GetUserJobsAsync(GetUserJobsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetCostValue", ReplyAction="*")]
        float GetCostValue(int RenderGrade, int RenderType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetCostValue", ReplyAction="*")]
        System.Threading.Tasks.Task<float> GetCostValueAsync(int RenderGrade, int RenderType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetCostValues", ReplyAction="*")]
        GetCostValuesResponse GetCostValues(GetCostValuesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetCostValues", ReplyAction="*")]
        System.Threading.Tasks.Task<GetCostValuesResponse> GetCostValuesAsync(GetCostValuesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetUserJobids", ReplyAction="*")]
        GetUserJobidsResponse GetUserJobids(GetUserJobidsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetUserJobids", ReplyAction="*")]
        System.Threading.Tasks.Task<GetUserJobidsResponse> GetUserJobidsAsync(GetUserJobidsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CreateJob", ReplyAction="*")]
        CreateJobResponse CreateJob(CreateJobRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CreateJob", ReplyAction="*")]
        System.Threading.Tasks.Task<CreateJobResponse> CreateJobAsync(CreateJobRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getJobsTop", ReplyAction="*")]
        getJobsTopResponse getJobsTop(getJobsTopRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getJobsTop", ReplyAction="*")]
        System.Threading.Tasks.Task<getJobsTopResponse> getJobsTopAsync(getJobsTopRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getOneList", ReplyAction="*")]
        getOneListResponse getOneList(getOneListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getOneList", ReplyAction="*")]
        System.Threading.Tasks.Task<getOneListResponse> getOneListAsync(getOneListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/updateRenderStatus", ReplyAction="*")]
        updateRenderStatusResponse updateRenderStatus(updateRenderStatusRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/updateRenderStatus", ReplyAction="*")]
        System.Threading.Tasks.Task<updateRenderStatusResponse> updateRenderStatusAsync(updateRenderStatusRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/QueryRenderServer", ReplyAction="*")]
        QueryRenderServerResponse QueryRenderServer(QueryRenderServerRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/QueryRenderServer", ReplyAction="*")]
        System.Threading.Tasks.Task<QueryRenderServerResponse> QueryRenderServerAsync(QueryRenderServerRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getJob", ReplyAction="*")]
        getJobResponse getJob(getJobRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getJob", ReplyAction="*")]
        System.Threading.Tasks.Task<getJobResponse> getJobAsync(getJobRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ChangFirstRenderserver", ReplyAction="*")]
        ChangFirstRenderserverResponse ChangFirstRenderserver(ChangFirstRenderserverRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ChangFirstRenderserver", ReplyAction="*")]
        System.Threading.Tasks.Task<ChangFirstRenderserverResponse> ChangFirstRenderserverAsync(ChangFirstRenderserverRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/updateRenderStatusServer", ReplyAction="*")]
        updateRenderStatusServerResponse updateRenderStatusServer(updateRenderStatusServerRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/updateRenderStatusServer", ReplyAction="*")]
        System.Threading.Tasks.Task<updateRenderStatusServerResponse> updateRenderStatusServerAsync(updateRenderStatusServerRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/InsertLogDetails", ReplyAction="*")]
        InsertLogDetailsResponse InsertLogDetails(InsertLogDetailsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/InsertLogDetails", ReplyAction="*")]
        System.Threading.Tasks.Task<InsertLogDetailsResponse> InsertLogDetailsAsync(InsertLogDetailsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/insertRenderJobLogFiles", ReplyAction="*")]
        insertRenderJobLogFilesResponse insertRenderJobLogFiles(insertRenderJobLogFilesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/insertRenderJobLogFiles", ReplyAction="*")]
        System.Threading.Tasks.Task<insertRenderJobLogFilesResponse> insertRenderJobLogFilesAsync(insertRenderJobLogFilesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/updateRenderJobLogFiles", ReplyAction="*")]
        updateRenderJobLogFilesResponse updateRenderJobLogFiles(updateRenderJobLogFilesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/updateRenderJobLogFiles", ReplyAction="*")]
        System.Threading.Tasks.Task<updateRenderJobLogFilesResponse> updateRenderJobLogFilesAsync(updateRenderJobLogFilesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/selectRenderJobLogFiles", ReplyAction="*")]
        selectRenderJobLogFilesResponse selectRenderJobLogFiles(selectRenderJobLogFilesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/selectRenderJobLogFiles", ReplyAction="*")]
        System.Threading.Tasks.Task<selectRenderJobLogFilesResponse> selectRenderJobLogFilesAsync(selectRenderJobLogFilesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/updateJobServer", ReplyAction="*")]
        updateJobServerResponse updateJobServer(updateJobServerRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/updateJobServer", ReplyAction="*")]
        System.Threading.Tasks.Task<updateJobServerResponse> updateJobServerAsync(updateJobServerRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/LoginChack", ReplyAction="*")]
        LoginChackResponse LoginChack(LoginChackRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/LoginChack", ReplyAction="*")]
        System.Threading.Tasks.Task<LoginChackResponse> LoginChackAsync(LoginChackRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/updatePassWord", ReplyAction="*")]
        updatePassWordResponse updatePassWord(updatePassWordRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/updatePassWord", ReplyAction="*")]
        System.Threading.Tasks.Task<updatePassWordResponse> updatePassWordAsync(updatePassWordRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/TableUpdateInfo", ReplyAction="*")]
        TableUpdateInfoResponse TableUpdateInfo(TableUpdateInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/TableUpdateInfo", ReplyAction="*")]
        System.Threading.Tasks.Task<TableUpdateInfoResponse> TableUpdateInfoAsync(TableUpdateInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DeleteJob", ReplyAction="*")]
        DeleteJobResponse DeleteJob(DeleteJobRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DeleteJob", ReplyAction="*")]
        System.Threading.Tasks.Task<DeleteJobResponse> DeleteJobAsync(DeleteJobRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getJobs", ReplyAction="*")]
        getJobsResponse getJobs(getJobsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getJobs", ReplyAction="*")]
        System.Threading.Tasks.Task<getJobsResponse> getJobsAsync(getJobsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UpdateJodMd5", ReplyAction="*")]
        UpdateJodMd5Response UpdateJodMd5(UpdateJodMd5Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UpdateJodMd5", ReplyAction="*")]
        System.Threading.Tasks.Task<UpdateJodMd5Response> UpdateJodMd5Async(UpdateJodMd5Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/outviptime", ReplyAction="*")]
        outviptimeResponse outviptime(outviptimeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/outviptime", ReplyAction="*")]
        System.Threading.Tasks.Task<outviptimeResponse> outviptimeAsync(outviptimeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SaveJobPicture", ReplyAction="*")]
        SaveJobPictureResponse SaveJobPicture(SaveJobPictureRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SaveJobPicture", ReplyAction="*")]
        System.Threading.Tasks.Task<SaveJobPictureResponse> SaveJobPictureAsync(SaveJobPictureRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetUserJobData", ReplyAction="*")]
        GetUserJobDataResponse GetUserJobData(GetUserJobDataRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetUserJobData", ReplyAction="*")]
        System.Threading.Tasks.Task<GetUserJobDataResponse> GetUserJobDataAsync(GetUserJobDataRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CreateJobNew", ReplyAction="*")]
        CreateJobNewResponse CreateJobNew(CreateJobNewRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CreateJobNew", ReplyAction="*")]
        System.Threading.Tasks.Task<CreateJobNewResponse> CreateJobNewAsync(CreateJobNewRequest request);
    }
}
