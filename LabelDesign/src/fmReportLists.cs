/*
 * A form that previews a DataTable through the fixed template Report\BoradsList.frx under the
 * current working directory and can open that report in the FastReport designer. The constructor
 * only stores the table. Rendering waits for the Load event, which hands CurData to OutPutLable.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace LabelDesign
{
    public partial class fmReportLists : Form
    {
        private ToolStrip toolStrip1;
        private FastReport.Preview.PreviewControl previewControl1;
        public DataTable CurData;

        private ToolStripButton tsb_Design;
        public fmReportLists(DataTable table)
        {
            InitializeComponent();
            CurData = table;
        }

        private void fmReportLists_Load(object sender, EventArgs e)
        {
            // Runs once the form's controls exist, so the preview control is ready to receive the
            // prepared pages.
            OutPutLable(CurData);
        }

        /// <summary>
        /// 根据标签配置模板和数据源输出标签样式
        /// </summary>
        /// <param name="table"></param>
        private void OutPutLable(DataTable table)
        {
            if (table == null || table.Rows.Count == 0)
            {
                MessageBox.Show("请检查是否获取到数据！");
            }
            else
            {
                DataSet ds = new DataSet();
                // The table can belong to only one DataSet, so this throws ArgumentException if it
                // is already in another.
                ds.Tables.Add(table);
                // Resolved from the current working directory, so starting the program from
                // another folder makes the report appear missing.
                string DefaultTemplatePath = Environment.CurrentDirectory + "\\Report\\BoradsList.frx";
                if (System.IO.File.Exists(DefaultTemplatePath))
                {
                    FastReport.Report report = new FastReport.Report();
                    report.Load(DefaultTemplatePath);
                    report.RegisterData(ds);
                    report.GetDataSource(ds.Tables[0].TableName).Enabled = true;
                    previewControl1.BringToFront();
                    report.Preview = previewControl1;
                    if (report.Prepare())
                        report.ShowPrepared();
                }
                else
                {
                    MessageBox.Show("请确定报表是否存在！");
                }
            }
        }

        private void tsb_Design_Click(object sender, EventArgs e)
        {
            // Opens the designer on the report currently shown; edits there do not re-render this
            // preview on their own.
            if (previewControl1 != null && previewControl1.Report != null)
            {
                previewControl1.Report.Design();
            }
        }
    }
}
