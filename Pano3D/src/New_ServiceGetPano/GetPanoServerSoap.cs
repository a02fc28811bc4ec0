namespace Pano3D.New_ServiceGetPano {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="New_ServiceGetPano.GetPanoServerSoap")]
    public interface GetPanoServerSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetServicePanoramas", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetServicePanoramas(string UserName, string PanoList, string GroupId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetServicePano", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetServicePano(string UserName, string PanoList, string GroupId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetPanoList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetPanoList(string UserName, string GroupName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetPanoYun", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetPanoYun(string Softwares, int RenderType, string jobname, string Company, int pagecount, int pageindex);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/MakeThumbnail", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void MakeThumbnail(string sourcePath, string newPath, int width);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetPanoJobScalar", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetPanoJobScalar(string Softwares, string Company);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetPanoSXXian", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetPanoSXXian(string id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetPanoFangAn", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetPanoFangAn(string username, string Company, string name, int pagecount, int pageindex);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetFanganIDList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetFanganIDList(string Panoramaid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetPanoIdList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetPanoIdList(string Panoramaid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DeleteFangAn", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string DeleteFangAn(string id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DeleteUpdIfDelete", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int DeleteUpdIfDelete(string id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UpdJobName", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int UpdJobName(string id, string JobName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UpdJobDel", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int UpdJobDel(string id);
    }
}
