namespace BririVik.UploadImgFile {
    /// <summary>
    /// 表更新信息(TableUpdateInfo 的结果); 客户端不读取其字段, 服务端送来的内容原样保存在 ExtensionData 中
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TableUpdate", Namespace="http://tempuri.org/")]
    public partial class TableUpdate : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData { get; set; }
    }
}
