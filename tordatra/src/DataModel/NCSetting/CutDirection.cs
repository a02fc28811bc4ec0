using System.Collections.Generic;
using System.Xml.Serialization;

namespace tordatra.DataModel.NCSetting
{
    /// <summary>
    /// 切割方向
    /// </summary>
    public class CutDirection
    {
        private string name;
        [XmlAttribute]
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        private string select;
        /// <summary>
        /// Select is kept as raw attribute text and is not parsed here.
        /// </summary>
        [XmlAttribute]
        public string Select
        {
            get { return select; }
            set { select = value; }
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
