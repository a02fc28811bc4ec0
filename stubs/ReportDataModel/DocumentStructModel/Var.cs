// Stand-in for ReportDataModel (the BOM document model of bom.xml, not in the repository): Var.
using System.Xml.Serialization;

namespace ReportDataModel.DocumentStructModel
{
    /// <summary>
    /// 变量(名称、值、别名, 分段的值以逗号连接在 ValueList 中)
    /// </summary>
    public class Var
    {
        [XmlAttribute]
        public string Name { get; set; }
        [XmlAttribute]
        public string Value { get; set; }
        [XmlAttribute]
        public string NickName { get; set; }
        [XmlAttribute]
        public string ValueList { get; set; }

        public Var()
        {
        }

        public Var(string name, string value, string nickName)
        {
            Name = name;
            Value = value;
            NickName = nickName;
        }

        public Var(string name, string value, string nickName, string valueList) : this(name, value, nickName)
        {
            ValueList = valueList;
        }
    }
}
