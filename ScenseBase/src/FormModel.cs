using System.Drawing;
using System.Windows.Forms;

namespace ScenseBase
{
    /// <summary>
    /// 添加模型: 文件, 名称, 规格
    /// </summary>
    public class FormModel : Form
    {
        public string m_filename = "";
        public string m_modelname = "";
        public string m_spec = "";
        private Scene m_scene = null;
        private TextBox textBoxfile = new TextBox() { Location = new Point(60, 10), Width = 150 };
        private TextBox textBoxname = new TextBox() { Location = new Point(60, 40), Width = 150 };
        private TextBox textBoxspec = new TextBox() { Location = new Point(60, 70), Width = 150 };

        public FormModel()
        {
            Text = "添加模型";
            ClientSize = new Size(250, 140);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Controls.Add(new Label() { Text = "文件", Location = new Point(10, 13), Size = new Size(45, 20) });
            Controls.Add(new Label() { Text = "名称", Location = new Point(10, 43), Size = new Size(45, 20) });
            Controls.Add(new Label() { Text = "规格", Location = new Point(10, 73), Size = new Size(45, 20) });
            Controls.Add(textBoxfile);
            Controls.Add(textBoxname);
            Controls.Add(textBoxspec);
            Button buttonfile = new Button() { Text = "...", Location = new Point(215, 9), Width = 30 };
            buttonfile.Click += (s, e) =>
            {
                OpenFileDialog dlg = new OpenFileDialog();
                dlg.Filter = "模型|*.dwg;*.png;*.jpg";
                // setscene must be called before the dialog is used for the file browser to start
                // in the models folder. Otherwise the dialog opens in its default folder.
                if (m_scene != null)
                    dlg.InitialDirectory = m_scene.getAppPath() + "\\product\\models";
                if (dlg.ShowDialog() == DialogResult.OK)
                    textBoxfile.Text = dlg.FileName;
            };
            Controls.Add(buttonfile);
            // The button's DialogResult closes the form with OK after Click runs. The fields are
            // filled only on OK and stay empty if the form is cancelled.
            Button buttonok = new Button() { Text = "确定", Location = new Point(60, 105), DialogResult = DialogResult.OK };
            buttonok.Click += (s, e) =>
            {
                m_filename = textBoxfile.Text;
                m_modelname = textBoxname.Text;
                m_spec = textBoxspec.Text;
            };
            Controls.Add(buttonok);
            // Pressing Enter clicks this button, so the fields are filled the same way.
            AcceptButton = buttonok;
        }
        public void setscene(Scene sc)
        {
            m_scene = sc;
        }
    }
}
