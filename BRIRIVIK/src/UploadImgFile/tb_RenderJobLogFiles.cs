namespace BririVik.UploadImgFile {
    /// <summary>
    /// 渲染任务日志文件记录; 客户端不读取其字段, 服务端送来的内容原样保存在 ExtensionData 中
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="tb_RenderJobLogFiles", Namespace="http://tempuri.org/")]
    public partial class tb_RenderJobLogFiles : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData { get; set; }
    }
}
