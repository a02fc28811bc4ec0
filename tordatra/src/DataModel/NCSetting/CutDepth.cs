/*
 * XML-serializable model of a cut-depth NC setting: Name and Select are written as attributes, and
 * each item in the Var list becomes its own Var element.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace tordatra.DataModel.NCSetting
{
    /// <summary>
    /// 该类定义切割深度NC操作
    /// </summary>
    public class CutDepth
    {
        private string name;
        /// <summary>
        /// 名称
        /// </summary>
        [XmlAttribute]
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        private string select;
        /// <summary>
        /// 选款
        /// </summary>
        [XmlAttribute]
        public string Select
        {
            get { return select; }
            set { select = value; }
        }

        private List<Var> var;

        /// <summary>
        /// XmlElement on a list writes the items inline as sibling Var elements, with no wrapping
        /// container element.
        /// </summary>
        [XmlElement]
        public List<Var> Var
        {
            get { return var; }
            set { var = value; }
        }
    }
}
