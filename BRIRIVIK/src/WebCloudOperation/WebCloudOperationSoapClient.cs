namespace BririVik.WebCloudOperation {
    
    public partial class WebCloudOperationSoapClient {
        
        /// <summary>
        /// 使用 app.config 中契约为 WebCloudOperation.WebCloudOperationSoap 的终结点
        /// </summary>
        public WebCloudOperationSoapClient() {
        }
        
        /// <summary>
        /// Only WebCloudOperationSoap has a binding; any other value throws
        /// InvalidOperationException.
        /// </summary>
        private static System.ServiceModel.Channels.Binding GetBindingForEndpoint(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.WebCloudOperationSoap)) {
                System.ServiceModel.BasicHttpBinding result = new System.ServiceModel.BasicHttpBinding();
                // MaxBufferSize and MaxReceivedMessageSize are kept equal, as buffered
                // BasicHttpBinding requires, and raised with the reader quotas so large replies
                // pass the default limits.
                result.MaxBufferSize = int.MaxValue;
                result.ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max;
                result.MaxReceivedMessageSize = int.MaxValue;
                // Cookies the service sets are sent back on later calls from the same client.
                result.AllowCookies = true;
                return result;
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        /// <summary>
        /// 服务地址取自 app.config 中同名的 client endpoint
        /// </summary>
        private static System.ServiceModel.EndpointAddress GetEndpointAddress(EndpointConfiguration endpointConfiguration) {
            // With no client section, or no endpoint whose name equals the enum text exactly, this
            // throws; the first match wins.
            System.ServiceModel.Configuration.ClientSection section = (System.ServiceModel.Configuration.ClientSection)System.Configuration.ConfigurationManager.GetSection("system.serviceModel/client");
            if (section != null) {
                foreach (System.ServiceModel.Configuration.ChannelEndpointElement endpoint in section.Endpoints) {
                    if (endpoint.Name == endpointConfiguration.ToString()) {
                        return new System.ServiceModel.EndpointAddress(endpoint.Address);
                    }
                }
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
    }
}
