/*
 * Dialog for composing a command text. It lists the system parameters in dgv12, and
 * double-clicking a row appends that parameter's name to the public txtValue, which the caller
 * reads after OK closes the form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using tordatra.DataModel;
using System.Xml;

namespace tordatra
{
    /// <summary>
    /// 编辑值窗口
    /// </summary>
    public partial class fmValueEdit : Form
    {
        SystemParamsListModel SystemParamsList = null;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="xmldoc">配置文档</param>
        public fmValueEdit(XmlDocument xmldoc)
        {
            //系统参数 
            SystemParamsList = new SystemParamsListModel();

            // Must run before LoadUserParams, because dgv12 and its columns only exist after it.
            InitializeComponent();
            
            LoadUserParams(xmldoc);  
            
            txtValue.Focus();
        }
        /// <summary>
        /// 自定义变量
        /// </summary>
        private void LoadUserParams(XmlDocument xmldoc)
        {             
            int i = 1;
            DataGridViewRow dgvRow = null;
            DataGridViewTextBoxCell Cell1,Cell2,Cell3;
            foreach (KeyValuePair<string, string> param in SystemParamsList.SystemParamsList)
            {
                // Cells are added in column order number, name, note, so Cells[1] holds the key
                // that the double-click handler reads.
                dgvRow = new DataGridViewRow();
                Cell1 = new DataGridViewTextBoxCell();
                Cell1.Value = i;
                dgvRow.Cells.Add(Cell1);

                Cell2 = new DataGridViewTextBoxCell();
                Cell2.Value = param.Key;
                dgvRow.Cells.Add(Cell2);

                Cell3 = new DataGridViewTextBoxCell();
                Cell3.Value = param.Value;
                dgvRow.Cells.Add(Cell3); 

                this.dgv12.Rows.Add(dgvRow);
                i++;
            }            
        }
      
      
        private void dgv12_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks report index -1, so only real cells append text.
            if (e.ColumnIndex>=0&&e.RowIndex>=0)
            {
                DataGridViewRow rowSellect = dgv12.Rows[e.RowIndex];
                string VarName = rowSellect.Cells[1].Value.ToString();
                txtValue.Text = txtValue.Text+VarName;
            }  
        }
        private void button1_Click(object sender, EventArgs e)
        {
                    
        }
    }
}
