using System;

namespace quarovia.CloudDesign
{
    // &Auto generated.

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="CloudDesign.Web3DCloudDesignSoap")]
    public interface Web3DCloudDesignSoap
    {
    
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/LoginUser", ReplyAction="*")]
        LoginUserResponse LoginUser(LoginUserRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/LoginUser", ReplyAction="*")]
        System.Threading.Tasks.Task<LoginUserResponse> LoginUserAsync(LoginUserRequest request);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UpLoadProduct", ReplyAction="*")]
        UpLoadProductResponse UpLoadProduct(UpLoadProductRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UpLoadProduct", ReplyAction="*")]
        System.Threading.Tasks.Task<UpLoadProductResponse> UpLoadProductAsync(UpLoadProductRequest request);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UserNameId", ReplyAction="*")]
        UserNameIdResponse UserNameId(UserNameIdRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UserNameId", ReplyAction="*")]
        System.Threading.Tasks.Task<UserNameIdResponse> UserNameIdAsync(UserNameIdRequest request);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UpLoadUnit", ReplyAction="*")]
        UpLoadUnitResponse UpLoadUnit(UpLoadUnitRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UpLoadUnit", ReplyAction="*")]
        System.Threading.Tasks.Task<UpLoadUnitResponse> UpLoadUnitAsync(UpLoadUnitRequest request);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UpLoadUnitUpdate", ReplyAction="*")]
        UpLoadUnitUpdateResponse UpLoadUnitUpdate(UpLoadUnitUpdateRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UpLoadUnitUpdate", ReplyAction="*")]
        System.Threading.Tasks.Task<UpLoadUnitUpdateResponse> UpLoadUnitUpdateAsync(UpLoadUnitUpdateRequest request);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UpLoadOrderUpdate", ReplyAction="*")]
        UpLoadOrderUpdateResponse UpLoadOrderUpdate(UpLoadOrderUpdateRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UpLoadOrderUpdate", ReplyAction="*")]
        System.Threading.Tasks.Task<UpLoadOrderUpdateResponse> UpLoadOrderUpdateAsync(UpLoadOrderUpdateRequest request);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UpLoadGroupUnitUpdate", ReplyAction="*")]
        UpLoadGroupUnitUpdateResponse UpLoadGroupUnitUpdate(UpLoadGroupUnitUpdateRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UpLoadGroupUnitUpdate", ReplyAction="*")]
        System.Threading.Tasks.Task<UpLoadGroupUnitUpdateResponse> UpLoadGroupUnitUpdateAsync(UpLoadGroupUnitUpdateRequest request);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UpLoadGroupUnit", ReplyAction="*")]
        UpLoadGroupUnitResponse UpLoadGroupUnit(UpLoadGroupUnitRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UpLoadGroupUnit", ReplyAction="*")]
        System.Threading.Tasks.Task<UpLoadGroupUnitResponse> UpLoadGroupUnitAsync(UpLoadGroupUnitRequest request);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SearchRoomType", ReplyAction="*")]
        SearchRoomTypeResponse SearchRoomType(SearchRoomTypeRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SearchRoomType", ReplyAction="*")]
        System.Threading.Tasks.Task<SearchRoomTypeResponse> SearchRoomTypeAsync(SearchRoomTypeRequest request);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SearchUnitProductType", ReplyAction="*")]
        SearchUnitProductTypeResponse SearchUnitProductType(SearchUnitProductTypeRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SearchUnitProductType", ReplyAction="*")]
        System.Threading.Tasks.Task<SearchUnitProductTypeResponse> SearchUnitProductTypeAsync(SearchUnitProductTypeRequest request);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SearchGroupProductType", ReplyAction="*")]
        SearchGroupProductTypeResponse SearchGroupProductType(SearchGroupProductTypeRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SearchGroupProductType", ReplyAction="*")]
        System.Threading.Tasks.Task<SearchGroupProductTypeResponse> SearchGroupProductTypeAsync(SearchGroupProductTypeRequest request);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SearchProductSeries", ReplyAction="*")]
        SearchProductSeriesResponse SearchProductSeries(SearchProductSeriesRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SearchProductSeries", ReplyAction="*")]
        System.Threading.Tasks.Task<SearchProductSeriesResponse> SearchProductSeriesAsync(SearchProductSeriesRequest request);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SearchProductStyle", ReplyAction="*")]
        SearchProductStyleResponse SearchProductStyle(SearchProductStyleRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SearchProductStyle", ReplyAction="*")]
        System.Threading.Tasks.Task<SearchProductStyleResponse> SearchProductStyleAsync(SearchProductStyleRequest request);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SearchProductHeight", ReplyAction="*")]
        SearchProductHeightResponse SearchProductHeight(SearchProductHeightRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SearchProductHeight", ReplyAction="*")]
        System.Threading.Tasks.Task<SearchProductHeightResponse> SearchProductHeightAsync(SearchProductHeightRequest request);
    }
}
