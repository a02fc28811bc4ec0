/*
 * Maps a table's columns as repeated DataColumn child elements with no wrapper element.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DataModel.Template
{
    /// <summary>
    /// 数据库表模型
    /// </summary>
    public class DataTable
    {
        [XmlElement]
        public List<DataColumn> DataColumn { get; set; }
    }
}
