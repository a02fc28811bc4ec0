/*
 * Holds the parameters of a job-creation request as a WCF data contract, written by the
 * DataContractSerializer in the element order set by each Order value, 0 through 12. Callers fill
 * the public fields directly or through the full constructor before the message is serialized.
 * Warning 1591, missing XML doc comments, is switched off for the file and restored at its end.
 */
#pragma warning disable 1591

namespace BririVik.UploadImgFile {
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class CreateJobNewRequestBody {
        
        /// <summary>
        /// Because of EmitDefaultValue=false, a string field left null is dropped from the
        /// serialized body entirely, so no JobName element is sent at all, rather than an empty
        /// one.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string JobName;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string SoftID;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string GroupID;
        
        /// <summary>
        /// Numeric members keep default emission, so a RenderType of 0 is still written as an
        /// element with value 0, unlike a null string.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public int RenderType;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public int RenderGrade;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public int ImageWidth;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public int ImageHeight;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public float LightNess;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string ClientName;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string SampleRoom;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=10)]
        public int CostType;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=11)]
        public float CostValue;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=12)]
        public string FileServer;
        
        /// <summary>
        /// Leaves every string null and every number zero, so the serialized body then carries only
        /// the seven numeric elements.
        /// </summary>
        public CreateJobNewRequestBody() {
        }
        
        /// <summary>
        /// Copies each argument into its same-named field without checks; null strings are accepted
        /// and are later omitted on serialization.
        /// </summary>
        public CreateJobNewRequestBody(string JobName, string SoftID, string GroupID, int RenderType, int RenderGrade, int ImageWidth, int ImageHeight, float LightNess, string ClientName, string SampleRoom, int CostType, float CostValue, string FileServer) {
            this.JobName = JobName;
            this.SoftID = SoftID;
            this.GroupID = GroupID;
            this.RenderType = RenderType;
            this.RenderGrade = RenderGrade;
            this.ImageWidth = ImageWidth;
            this.ImageHeight = ImageHeight;
            this.LightNess = LightNess;
            this.ClientName = ClientName;
            this.SampleRoom = SampleRoom;
            this.CostType = CostType;
            this.CostValue = CostValue;
            this.FileServer = FileServer;
        }
    }
}
#pragma warning restore 1591
