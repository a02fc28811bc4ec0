namespace Pano3D.LandeTec {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class LandeTecSoapClient : System.ServiceModel.ClientBase<Pano3D.LandeTec.LandeTecSoap>, Pano3D.LandeTec.LandeTecSoap {
        
        public LandeTecSoapClient() {
        }
        
        public LandeTecSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public LandeTecSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public LandeTecSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public LandeTecSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public string OpenSinNotMap(string Id, string SoftId) {
            return base.Channel.OpenSinNotMap(Id, SoftId);
        }
        
        public void OpenSinPano(string Id, string SoftId) {
            base.Channel.OpenSinPano(Id, SoftId);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Pano3D.LandeTec.OpenPiteNotMapResponse Pano3D.LandeTec.LandeTecSoap.OpenPiteNotMap(Pano3D.LandeTec.OpenPiteNotMapRequest request) {
            return base.Channel.OpenPiteNotMap(request);
        }
        
        public string OpenPiteNotMap(string TaskId, string SoftId, byte[] BufferFile) {
            Pano3D.LandeTec.OpenPiteNotMapRequest inValue = new Pano3D.LandeTec.OpenPiteNotMapRequest();
            inValue.TaskId = TaskId;
            inValue.SoftId = SoftId;
            inValue.BufferFile = BufferFile;
            Pano3D.LandeTec.OpenPiteNotMapResponse retVal = ((Pano3D.LandeTec.LandeTecSoap)(this)).OpenPiteNotMap(inValue);
            return retVal.OpenPiteNotMapResult;
        }
        
        public string OpenSphereUrl(string TaskId, string SoftId) {
            return base.Channel.OpenSphereUrl(TaskId, SoftId);
        }
        
        public string GetServicePano(string UserName, string PanoList, string GroupId) {
            return base.Channel.GetServicePano(UserName, PanoList, GroupId);
        }
        
        public string GetPanoramastuotuo(string UserName, string PanoList, string GroupId) {
            return base.Channel.GetPanoramastuotuo(UserName, PanoList, GroupId);
        }
        
        public string GetServicePanoramas(string UserName, string PanoList, string GroupId) {
            return base.Channel.GetServicePanoramas(UserName, PanoList, GroupId);
        }
    }
}
