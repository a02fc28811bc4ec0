using System.Windows.Forms;

namespace tordatra
{
    /// <summary>
    /// 原板尺寸编辑窗口
    /// </summary>
    public partial class fmStandSize : Form
    {
        public fmStandSize()
        {
            // Length and width stay raw text. The OK and Cancel buttons set DialogResult.
            InitializeComponent();
        }
    }
}
