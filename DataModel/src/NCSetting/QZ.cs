/*
 * Holds the list of Command entries that the XML serializer reads as repeated Command child
 * elements.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DataModel.NCSetting
{
    /// <summary>
    /// 起止指令
    /// </summary>
    public class QZ
    {
        [XmlElement]
        public List<Command> Command { get; set; }
    }
}
