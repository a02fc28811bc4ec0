namespace BririVik.UploadImgFile {
    /// <summary>
    /// 渲染任务(服务端 tb_Jobs 表的一行)
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="tb_Jobs", Namespace="http://tempuri.org/")]
    public partial class tb_Jobs : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string jobid { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string jobName { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string imagepath { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RenderStatus { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string MD5 { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string FileServer { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ReallyServer { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string StartTime { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string endtime { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string UploadTime { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int renderGrade { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string FileProcessingStartpro { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string FileProcessingendpro { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ImageWidth { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ImageHeight { get; set; }
    }
}
