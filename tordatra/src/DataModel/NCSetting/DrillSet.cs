using System.Collections.Generic;
using System.Xml.Serialization;

namespace tordatra.DataModel.NCSetting
{
    /// <summary>
    /// 钻孔设置
    /// </summary>
    public class DrillSet
    {
        private string name;
        [XmlAttribute]
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// Each item is written as a repeated &lt;Var&gt; child with no wrapper element.
        /// </summary>
        private List<Var> var;
        [XmlElement]
        public List<Var> Var
        {
            get { return var; }
            set { var = value; }
        }
    }
}
