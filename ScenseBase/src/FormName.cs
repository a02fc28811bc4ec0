using System.Drawing;
using System.Windows.Forms;

namespace ScenseBase
{
    /// <summary>
    /// 输入节点名称
    /// </summary>
    public class FormName : Form
    {
        public string m_Nodename = "";
        private TextBox textBoxname = new TextBox() { Location = new Point(60, 10) };

        public FormName()
        {
            Text = "名称";
            ClientSize = new Size(200, 80);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Controls.Add(new Label() { Text = "名称", Location = new Point(10, 13), Size = new Size(45, 20) });
            Controls.Add(textBoxname);
            Button buttonok = new Button() { Text = "确定", Location = new Point(60, 45), DialogResult = DialogResult.OK };
            // The trimmed text is stored on click, before the OK result closes the dialog. A name
            // of only spaces therefore comes back as "", which the catalogue add and rename
            // handlers reject.
            buttonok.Click += (s, e) => m_Nodename = textBoxname.Text.Trim();
            Controls.Add(buttonok);
            AcceptButton = buttonok;
        }
    }
}
