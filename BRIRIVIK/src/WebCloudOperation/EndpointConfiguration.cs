namespace BririVik.WebCloudOperation {
    
    /// <summary>
    /// 终结点名称, 与 app.config 中 system.serviceModel/client 的 endpoint name 对应
    /// </summary>
    public enum EndpointConfiguration {
        
        WebCloudOperationSoap,
    }
}
