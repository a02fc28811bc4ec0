/*
 * Describes one Var entry for XML serialization. Its ID, Knife, Diam, position, type, direction,
 * Func and CallTool are string attributes, and the QZ, HZ and End objects are nested child
 * elements.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using DataModel;
using DataModel.Helper;

namespace DataModel.NCSetting
{
    public class Var
    {
            [XmlAttribute]
            public string ID { get; set; }
            [XmlAttribute]
            public string Knife { get; set; }
            [XmlAttribute]
            public string Diam { get; set; }
            [XmlAttribute]
            public string X { get; set; }
            [XmlAttribute]
            public string Y { get; set; }
            [XmlAttribute]
            public string Type { get; set; }
            [XmlAttribute]
            public string Direction { get; set; }
            [XmlAttribute]
            public string Func { get; set; }
            [XmlAttribute]
            public string CallTool { get; set; }
            /// <summary>
            /// A null QZ, HZ or End is not written.
            /// </summary>
            [XmlElement]
            public QZ QZ { get; set; }
            [XmlElement]
            public HZ HZ { get; set; }
            [XmlElement]
            public End End { get; set; }
    }



}
