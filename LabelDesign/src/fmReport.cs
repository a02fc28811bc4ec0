/*
 * A form that previews label rows through a FastReport template and lets the user print them, open
 * the template in the designer, and copy .bmp label images to a network folder. The constructor
 * renders the preview from the table and template path it receives. The Load handler then reads
 * Config\BaseConfig.xml into xmlBase and fills the source-folder box. The image upload reads both
 * xmlBase and CurData and expects PiciCode and CncCode columns in the table.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Xml;

namespace LabelDesign
{
    public partial class fmReport : Form
    {
        /// <summary>
        /// Filled in fmReport_Load; it stays an empty document when the config file is missing, so
        /// later SelectSingleNode calls return null.
        /// </summary>
        public XmlDocument xmlBase;
        /// <summary>
        /// Empty means the folder dialog opens at the desktop instead of a preselected folder.
        /// </summary>
        public string DefaultSourcePath = "";
        /// <summary>
        /// Rows drive the upload: each row receives one image, copied under its CncCode.
        /// </summary>
        public DataTable CurData;
        /// <summary>
        /// Path to the .frx template; its existence is checked before the report loads it.
        /// </summary>
        public string DefaultLableTemplate = "";

        private ToolStrip toolStrip1;
        private ToolStripButton tsb_Print;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tsb_Design;
        private FastReport.Preview.PreviewControl previewControl1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton tsb_UpImage;
        private ToolStripTextBox tsb_Path;
        private ToolStripButton tsb_SourcePath;
        public fmReport(DataTable table, string _DefaultLableTemplate)
        {
            InitializeComponent();
            DefaultLableTemplate = _DefaultLableTemplate;
            // The preview is built before Load runs, so it does not depend on BaseConfig.xml.
            // CurData is assigned only after this call.
            OutPutLable(table);
            CurData = table;
        }

        private void fmReport_Load(object sender, EventArgs e)
        {
            xmlBase = new XmlDocument();
            // The path is resolved from the process's current working directory, which need not be
            // the executable's folder.
            string ConfigPath = Environment.CurrentDirectory + "\\Config\\BaseConfig.xml";
            if (System.IO.File.Exists(ConfigPath))
            {
                xmlBase.Load(ConfigPath);
            }
            if (xmlBase != null && xmlBase.InnerXml != "")
            {
                // Expects a structure like <Config><LocalPath><Var ID="2"
                // Value="..."/></LocalPath></Config>; a missing node or Value attribute leaves the
                // default path empty.
                XmlNode node_path = xmlBase.SelectSingleNode("Config/LocalPath/Var[@ID='2']");
                XmlNode node_LocalPath = node_path != null ? node_path.Attributes.GetNamedItem("Value") : null;
                DefaultSourcePath = node_LocalPath != null ? node_LocalPath.Value : "";
                tsb_Path.Text = DefaultSourcePath;
            }
        }

        /// <summary>
        /// 根据标签配置模板和数据源输出标签样式
        /// </summary>
        /// <param name="table"></param>
        private void OutPutLable(DataTable table)
        {
            // A null or empty table only shows a message; no report is loaded into the preview.
            if (table == null || table.Rows.Count == 0)
            {
                MessageBox.Show("请检查是否获取到数据！");
            }
            else
            {
                DataSet ds = new DataSet();
                // A DataTable can belong to only one DataSet, so a table already in another
                // DataSet makes this throw ArgumentException.
                ds.Tables.Add(table);
                if (System.IO.File.Exists(DefaultLableTemplate))
                {
                    FastReport.Report report = new FastReport.Report();
                    report.Load(DefaultLableTemplate);
                    report.RegisterData(ds);
                    // RegisterData only registers the table; the data source named after it is
                    // enabled so the template can bind to its rows.
                    report.GetDataSource(ds.Tables[0].TableName).Enabled = true;
                    previewControl1.BringToFront();
                    // The preview control is attached before Prepare so ShowPrepared draws the
                    // pages into this form rather than a separate window.
                    report.Preview = previewControl1;
                    if (report.Prepare())
                        report.ShowPrepared();
                }
                else
                {
                    MessageBox.Show("请确定标签模板是否存在！");
                }
            }
        }

        private void tsb_Print_Click(object sender, EventArgs e)
        {
            if (previewControl1 != null)
            {
                // Prints whatever pages the preview currently holds.
                previewControl1.Print();
            }
        }

        private void tsb_Design_Click(object sender, EventArgs e)
        {
            if (previewControl1 != null && previewControl1.Report != null)
            {
                previewControl1.Report.Design();
            }
        }

        private void tsb_LableList_Click(object sender, EventArgs e)
        {
        }

        private void imageItem_Click(object sender, EventArgs e)
        {
        }

        private void previewControl1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
        }

        private void previewControl1_RightToLeftChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 上传bmp到指定位置
        /// </summary>
        private void tsb_UpImage_Click(object sender, EventArgs e)
        {
            string source = tsb_Path.Text.Trim();
            if (System.IO.Directory.Exists(source) && CurData != null)
            {
                // Built like the local path but under NetPath; a missing node leaves NetPath
                // empty, so the target becomes a relative path starting with a backslash.
                XmlNode node_path = xmlBase.SelectSingleNode("Config/NetPath/Var[@ID='2']");
                XmlNode node_NetPath = node_path != null ? node_path.Attributes.GetNamedItem("Value") : null;
                string NetPath = node_NetPath != null ? node_NetPath.Value : "";
                string PiciCode = "";
                if (CurData.Rows.Count > 0)
                {
                    // Only the first row's PiciCode names the folder; Field<string> throws if the
                    // column is missing. With NetPath "Root" and PiciCode "P1", the target is
                    // Root\P1\Lables.
                    PiciCode = CurData.Rows[0].Field<string>("PiciCode");
                }
                NetPath = NetPath + "\\" + PiciCode + "\\Lables";
                if (System.IO.File.Exists(NetPath))
                {
                    bool uploaded = UpLoadImage(source, NetPath);
                    if (uploaded)
                    {
                        MessageBox.Show("上传成功！");
                    }
                    else
                    {
                        MessageBox.Show("上传失败！");
                    }
                }
                else
                {
                    System.IO.DirectoryInfo netFolder = new System.IO.DirectoryInfo(NetPath);
                    // Create also makes missing parent folders and does nothing when the folder
                    // already exists.
                    netFolder.Create();
                    bool uploaded = UpLoadImage(source, NetPath);
                    if (uploaded)
                    {
                        MessageBox.Show("上传成功！");
                    }
                    else
                    {
                        MessageBox.Show("上传失败！");
                    }
                }
            }
        }

        /// <summary>
        /// 上传图片
        /// </summary>
        /// <param name="source">原始资源地址</param>
        /// <param name="dest">网络路径</param>
        private bool UpLoadImage(string source, string dest)
        {
            // Uses the first .bmp found to get the base code, then expects one numbered file per
            // row: for base L100 and three rows, L100.bmp, L100.02.bmp and L100.03.bmp are copied
            // to dest\<CncCode>.bmp in row order.
            System.IO.DirectoryInfo mydir = new System.IO.DirectoryInfo(source);
            System.IO.FileInfo[] fs = mydir.GetFiles("*.bmp");
            if (fs.Length == 0)
            {
                MessageBox.Show("请确认*.bmp标签图片是否存在！");
                return false;
            }
            else
            {
                string fileName = fs[0].Name;
                string fileType = fileName.Replace(".", "");
                // Takes the text before the first dot, so both L100.bmp and L100.02.bmp yield
                // L100.
                string fileCode = fileName.Split('.')[0];//标签图片的Code
                int x = 1;
                string sourceName = "";
                string destName = "";
                foreach (DataRow r in CurData.Rows)
                {
                    sourceName = "";
                    if (x == 1)//不是第一张图的增加顺序
                    {
                        sourceName = fileCode + ".bmp";
                    }
                    else
                    {
                        sourceName = fileCode + "." + DealWidthChar(x) + ".bmp";
                    }
                    // A null CncCode makes the target file name just .bmp.
                    destName = r.Field<string>("CncCode");
                    // Overwrites an existing destination file. A missing numbered source ends the
                    // upload as failed, and the copies already made are kept.
                    if (!System.IO.File.Exists(source + "\\" + sourceName))
                    {
                        return false;
                    }
                    System.IO.File.Copy(source + "\\" + sourceName, dest + "\\" + destName + ".bmp", true);
                    x++;
                }
                return true;
            }
        }

        /// <summary>
        /// 输出两位数字序号
        /// </summary>
        /// <param name="num"></param>
        /// <returns></returns>
        private string DealWidthChar(int num)
        {
            // Pads to two digits: 2 gives "02" and 12 gives "12". From 100 upward the number is
            // written in full, for example "100".
            if (num < 10)
            {
                return "0" + num.ToString();
            }
            else
            {
                return num.ToString();
            }
        }

        private void tsb_SourcePath_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dirDialog = new FolderBrowserDialog();
            if (DefaultSourcePath == "")
            {
                dirDialog.RootFolder = System.Environment.SpecialFolder.DesktopDirectory;
            }
            else
            {
                dirDialog.SelectedPath = DefaultSourcePath;
            }
            // Only an OK result updates the path box; DefaultSourcePath keeps its configured
            // value.
            if (dirDialog.ShowDialog() == DialogResult.OK)
            {
                string dir = dirDialog.SelectedPath;
                tsb_Path.Text = dir;
            }
        }

        private void fmReport_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (System.IO.Directory.Exists(tsb_Path.Text.Trim()))
            {
            }
        }
    }
}
