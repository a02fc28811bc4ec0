/*
 * Models the report element with three string attributes for script language, double pass and text
 * quality, plus Dictionary and ReportPage children, each held in a backing field.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using DataModel;
using DataModel.Helper;

namespace DataModel.ReportModel
{
    public class Report
    {
        [XmlAttribute]
        public string ScriptLanguage { get; set; }
        [XmlAttribute]
        public string DoublePass { get; set; }
        [XmlAttribute]
        public string TextQuality { get; set; }

        /// <summary>
        /// A null Dictionary or ReportPage is omitted when the report is written.
        /// </summary>
        private Dictionary dictionary;
        [XmlElement]
        public Dictionary Dictionary
        {
            get { return dictionary; }
            set { dictionary = value; }
        }
        private ReportPage reportPage;
        [XmlElement]
        public ReportPage ReportPage
        {
            get { return reportPage; }
            set { reportPage = value; }
        }
    }
}
