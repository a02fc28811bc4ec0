// Stand-in for ReportDataModel (the BOM document model of bom.xml, not in the repository): Vars.
using System.Collections.Generic;
using System.Xml.Serialization;
using ReportDataModel.DataModel;

namespace ReportDataModel.DocumentStructModel
{
    /// <summary>
    /// 单组的变量表
    /// </summary>
    public class Vars
    {
        [XmlElement("Var")]
        public List<Var> VarLists { get; set; }
    }
}
