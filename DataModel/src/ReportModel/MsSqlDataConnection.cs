/*
 * Maps a database connection whose single table data source appears as a child element.
 */
using System.Xml.Serialization;

namespace DataModel.ReportModel
{
    public class MsSqlDataConnection
    {
        [XmlAttribute]
        public string Name { get; set; }

        [XmlAttribute]
        public string ConnectionString { get; set; }

        [XmlElement]
        public TableDataSource TableDataSource { get; set; }
    }
}
