namespace BririVik.UploadImgFile {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="ArrayOfTb_Jobs", Namespace="http://tempuri.org/", ItemName="tb_Jobs")]
    public class ArrayOfTb_Jobs : System.Collections.Generic.List<BririVik.UploadImgFile.tb_Jobs> {
    }
}
