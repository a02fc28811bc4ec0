using System.Windows.Forms;

namespace tordatra
{
    /// <summary>
    /// 板厚对应切割刀具编辑窗口
    /// </summary>
    public partial class fmPanelThickEdit : Form
    {
        public fmPanelThickEdit()
        {
            // Inputs are public controls. The OK and Cancel buttons set DialogResult.
            InitializeComponent();
        }
    }
}
