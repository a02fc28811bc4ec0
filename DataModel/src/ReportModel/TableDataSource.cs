/*
 * Maps a table data source. Enabled is kept as a string, so whatever text the XML holds is stored
 * unparsed. The Column list is serialized as repeated Column elements with no wrapper.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DataModel.ReportModel
{
    /// <summary>
    /// 表数据源
    /// </summary>
    public class TableDataSource
    {
        [XmlAttribute]
        public string Name { get; set; }

        [XmlAttribute]
        public string Alias { get; set; }

        [XmlAttribute]
        public string DataType { get; set; }

        [XmlAttribute]
        public string Enabled { get; set; }

        [XmlAttribute]
        public string TableName { get; set; }

        [XmlElement]
        public List<Column> Column { get; set; }
    }
}
