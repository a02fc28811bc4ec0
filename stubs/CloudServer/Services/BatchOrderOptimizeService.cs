// WCF ICynenor_Data.ExcelInsertBatchOrderOptimize as LabelDesign calls it: the batch's material use
// (DataTable 批次号, 花色, 基材, 张数, 原材料编码, 厚度) is inserted into the store, one record per row, each also
// kept with the uploader from the username SOAP header; the rows of each call are written to
// <data>/BatchOrderOptimize/<批次号>.xml. The reply is the number of rows inserted.
using System.Collections.Generic;
using System.Data;
using System.Xml;

namespace CloudServer.Services
{
    public class BatchOrderOptimizeService : IService
    {
        public void Register(Routes routes)
        {
            routes.Soap(Cynenor_DataService.Actions + "ExcelInsertBatchOrderOptimize", ExcelInsertBatchOrderOptimize);
        }

        static void ExcelInsertBatchOrderOptimize(SoapRequest req, System.Net.HttpListenerResponse resp, Store store)
        {
            DataTable table = ReadTable(req.Body);
            string user;
            req.Headers.TryGetValue("username", out user);
            var records = store.Table("BatchOrderOptimize");
            int inserted = 0;
            if (table != null && table.Rows.Count > 0)
            {
                foreach (DataRow row in table.Rows)
                {
                    var record = new Dictionary<string, string> { { "上传人", user ?? "" } };
                    foreach (DataColumn column in table.Columns)
                        record[column.ColumnName] = row[column].ToString();
                    records[records.Count + 1 + ""] = record;
                    inserted++;
                }
                string batch = table.Columns.Contains("批次号") ? table.Rows[0]["批次号"].ToString() : "";
                table.WriteXml(store.FilePath("BatchOrderOptimize", (batch == "" ? "batch" : batch) + ".xml"), XmlWriteMode.WriteSchema);
            }
            string ns = Cynenor_DataService.Ns;
            req.Reply(resp, ns, null, "<ExcelInsertBatchOrderOptimizeResponse xmlns=\"" + ns + "\"><ExcelInsertBatchOrderOptimizeResult>" +
                inserted + "</ExcelInsertBatchOrderOptimizeResult></ExcelInsertBatchOrderOptimizeResponse>");
        }

        /// <summary>
        /// The table parameter as DataContractSerializer writes a DataTable: an inline xs:schema, then a diffgram.
        /// </summary>
        static DataTable ReadTable(XmlReader body)
        {
            if (body.NodeType != XmlNodeType.Element || body.IsEmptyElement) return null;
            body.ReadStartElement();
            body.MoveToContent();
            if (body.NodeType != XmlNodeType.Element || body.LocalName != "table") return null;
            var doc = new XmlDocument();
            doc.LoadXml(body.ReadOuterXml());
            XmlNode schema = null, diffgram = null;
            foreach (XmlNode child in doc.DocumentElement.ChildNodes)
            {
                if (child.LocalName == "schema") schema = child;
                else if (child.LocalName == "diffgram") diffgram = child;
            }
            if (schema == null) return null;
            var set = new DataSet();
            set.ReadXmlSchema(new XmlNodeReader(schema));
            if (diffgram != null) set.ReadXml(new XmlNodeReader(diffgram), XmlReadMode.DiffGram);
            return set.Tables.Count > 0 ? set.Tables[0] : null;
        }
    }
}
