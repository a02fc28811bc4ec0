using System.Drawing;
using System.Windows.Forms;

namespace ScenseBase
{
    /// <summary>
    /// 新建方案: 设置层高
    /// </summary>
    public class FormNewProject : Form
    {
        private Scene m_scene = null;
        private TextBox textBoxfloorheigth = new TextBox() { Location = new Point(60, 10) };

        public FormNewProject()
        {
            Text = "新建方案";
            ClientSize = new Size(200, 80);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Controls.Add(new Label() { Text = "层高", Location = new Point(10, 13), Size = new Size(45, 20) });
            Controls.Add(textBoxfloorheigth);
            Button buttonok = new Button() { Text = "确定", Location = new Point(60, 45), DialogResult = DialogResult.OK };
            buttonok.Click += (s, e) =>
            {
                // Text that does not parse leaves the floor height unchanged, yet the dialog still
                // closes with OK. setScene must run before the dialog is shown, because this
                // handler writes through m_scene.
                if (cal.isfloat(textBoxfloorheigth.Text))
                    m_scene.setfloorheigth(float.Parse(textBoxfloorheigth.Text));
            };
            Controls.Add(buttonok);
            AcceptButton = buttonok;
        }
        public void setScene(Scene sc)
        {
            m_scene = sc;
            textBoxfloorheigth.Text = sc.getfloorheigth().ToString();
        }
    }
}
