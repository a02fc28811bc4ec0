using System.Windows.Forms;

namespace tordatra
{
    /// <summary>
    /// 不加工孔位规则编辑窗口
    /// </summary>
    public partial class fmDrillRule : Form
    {
        public fmDrillRule()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 修改规则时带入原类型和直径
        /// </summary>
        public fmDrillRule(string type, string diam) : this()
        {
            // The chained this() builds the controls first. cbType accepts text outside its item
            // list.
            cbType.Text = type;
            txtDiam.Text = diam;
        }
    }
}
