using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using AutoCreateLabelImg;

namespace LabelDesign
{
    /// <summary>
    /// 设置数据模板：编辑 Config\ReportDataConfig.xml 的数据列（标签和列表取值的来源）
    /// </summary>
    public partial class fmSettingDataTemplate : Form
    {
        private string ConfigPath = Environment.CurrentDirectory + "\\Config\\ReportDataConfig.xml";
        private BindingList<DataModel.Template.DataColumn> Columns;

        public fmSettingDataTemplate()
        {
            InitializeComponent();
        }

        private void fmSettingDataTemplate_Load(object sender, EventArgs e)
        {
            DataModel.Template.DataTable table = null;
            if (File.Exists(ConfigPath))
            {
                table = LocalCacheFactoy.FromFile<DataModel.Template.DataTable>(ConfigPath);
            }
            // A missing file or a file without columns starts an empty list, and saving then
            // writes no columns.
            Columns = new BindingList<DataModel.Template.DataColumn>(table != null && table.DataColumn != null ? table.DataColumn : new System.Collections.Generic.List<DataModel.Template.DataColumn>());
            dgv.DataSource = Columns;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // EndEdit commits the cell being edited so its value reaches Columns before saving.
            dgv.EndEdit();
            // Only DataColumn is set on the table that is saved.
            LocalCacheFactoy.ToFile(ConfigPath, new DataModel.Template.DataTable { DataColumn = new System.Collections.Generic.List<DataModel.Template.DataColumn>(Columns) });
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
