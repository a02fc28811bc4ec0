/*
 * Board-thickness node shaped like GroovSet: a Name attribute plus the Var entries, each
 * serialized as its own Var element directly under this node without a wrapping element.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace tordatra.DataModel.NCSetting
{
    public class PanelThick
    {
        private string name;

        private List<Var> var;


        [XmlAttribute]
        public string Name
        {
            get { return this.name; }
            set { this.name = value; }

        }

        [XmlElement]
        public List<Var> Var
        {
            get { return this.var; }
            set { this.var = value; }

        }
    }
}
