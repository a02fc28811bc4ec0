namespace BririVik.UploadImgFile {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="ArrayOfTb_RenderJobLogFiles", Namespace="http://tempuri.org/", ItemName="tb_RenderJobLogFiles")]
    public class ArrayOfTb_RenderJobLogFiles : System.Collections.Generic.List<BririVik.UploadImgFile.tb_RenderJobLogFiles> {
    }
}
