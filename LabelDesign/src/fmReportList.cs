using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace LabelDesign
{
    /// <summary>
    /// 设置标签模板：列出 Report\ 下的 .frx，选中的写入 Config\ReportConfig.xml 的 Config@Name
    /// </summary>
    public partial class fmReportList : Form
    {
        public DataTable CurData;

        public fmReportList(DataTable table)
        {
            InitializeComponent();
            CurData = table;
        }

        private void fmReportList_Load(object sender, EventArgs e)
        {
            // Only file names are listed, so the preview and saved config rebuild the path from
            // the Report folder.
            string ReportPath = Environment.CurrentDirectory + "\\Report";
            if (Directory.Exists(ReportPath))
            {
                foreach (string file in Directory.GetFiles(ReportPath, "*.frx"))
                {
                    lbReports.Items.Add(Path.GetFileName(file));
                }
            }
            XmlDocument doc = LoadConfig();
            XmlNode node = doc.SelectSingleNode("Config");
            XmlNode name = node != null ? node.Attributes.GetNamedItem("Name") : null;
            // With no saved Name the default template is picked. A name that is not in the list
            // leaves nothing selected.
            lbReports.SelectedItem = name != null ? name.Value : "PartsLable.frx";
        }

        private XmlDocument LoadConfig()
        {
            XmlDocument doc = new XmlDocument();
            string ConfigPath = Environment.CurrentDirectory + "\\Config\\ReportConfig.xml";
            if (File.Exists(ConfigPath))
            {
                doc.Load(ConfigPath);
            }
            return doc;
        }

        /// <summary>
        /// 用当前数据预览选中的模板
        /// </summary>
        private void btnPreview_Click(object sender, EventArgs e)
        {
            if (lbReports.SelectedItem != null)
            {
                // The copy belongs to no DataSet, so fmReport can add it to its own DataSet.
                fmReport fmReport = new fmReport(CurData.Copy(), Environment.CurrentDirectory + "\\Report\\" + lbReports.SelectedItem);
                fmReport.ShowDialog();
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (lbReports.SelectedItem == null)
            {
                MessageBox.Show("请选择标签模板！");
                return;
            }
            XmlDocument doc = LoadConfig();
            XmlNode node = doc.SelectSingleNode("Config");
            if (node == null)
            {
                // A missing or empty config file gets a new Config root here.
                node = doc.AppendChild(doc.CreateElement("Config"));
            }
            Helper.XmlHelper.CreateAttribute(node, "Name", lbReports.SelectedItem.ToString());
            doc.Save(Environment.CurrentDirectory + "\\Config\\ReportConfig.xml");
            // Setting DialogResult closes the modal form and reports OK to the caller.
            DialogResult = DialogResult.OK;
        }
    }
}
