/*
 * Names a knife set and holds its Var entries, serialized as a Name attribute with repeated Var
 * child elements.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using DataModel;
using DataModel.Helper;

namespace DataModel.NCSetting
{
    public class KnifeSet
    {
            [XmlAttribute]
            public string Name { get; set; }
            [XmlElement]
            public List<Var> Var { get; set; }


    }
}
