/*
 * Wraps a single MsSqlDataConnection in a backing field and serializes it as a child element of
 * Dictionary.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using DataModel;
using DataModel.Helper;


namespace DataModel.ReportModel
{
    public class Dictionary
    {
        private MsSqlDataConnection msSqlDataConnection;

        [XmlElement]
        public MsSqlDataConnection MsSqlDataConnection
        {
            get { return msSqlDataConnection; }
            set { msSqlDataConnection = value; }
        }
    }
}
