using System.Data;
using System.Windows.Forms;

namespace LabelDesign
{
    /// <summary>
    /// 预览优化清单：每种板材的张数、开料面积和利用率
    /// </summary>
    public partial class fmOptimizationLists : Form
    {
        public DataTable CurData;

        public fmOptimizationLists(DataTable table)
        {
            InitializeComponent();
            CurData = table;
            // The grid binds the caller's own table, so later changes to it show.
            dgv.DataSource = CurData;
        }
    }
}
