namespace Pano3D.LandeTec {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="localhost", ConfigurationName="LandeTec.LandeTecSoap")]
    public interface LandeTecSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="localhost/OpenSinNotMap", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string OpenSinNotMap(string Id, string SoftId);
        
        [System.ServiceModel.OperationContractAttribute(Action="localhost/OpenSinPano", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void OpenSinPano(string Id, string SoftId);
        
        [System.ServiceModel.OperationContractAttribute(Action="localhost/OpenPiteNotMap", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Pano3D.LandeTec.OpenPiteNotMapResponse OpenPiteNotMap(Pano3D.LandeTec.OpenPiteNotMapRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="localhost/OpenSphereUrl", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string OpenSphereUrl(string TaskId, string SoftId);
        
        [System.ServiceModel.OperationContractAttribute(Action="localhost/GetServicePano", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetServicePano(string UserName, string PanoList, string GroupId);
        
        [System.ServiceModel.OperationContractAttribute(Action="localhost/GetPanoramastuotuo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetPanoramastuotuo(string UserName, string PanoList, string GroupId);
        
        [System.ServiceModel.OperationContractAttribute(Action="localhost/GetServicePanoramas", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetServicePanoramas(string UserName, string PanoList, string GroupId);
    }
}
