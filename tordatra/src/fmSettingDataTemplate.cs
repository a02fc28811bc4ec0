using System.Windows.Forms;

namespace tordatra
{
    /// <summary>
    /// 云标签地址编辑窗口
    /// </summary>
    public partial class fmSettingDataTemplate : Form
    {
        public fmSettingDataTemplate()
        {
            // txtCloudUrl is public for reading. The OK and Cancel buttons close the dialog.
            InitializeComponent();
        }
    }
}
