using System;
using System.Drawing;
using System.Windows.Forms;

namespace ElteRel
{
    /// <summary>
    /// 输入墙长和角度画墙
    /// </summary>
    public class FormCreateWall : Form
    {
        private WallOperate m_wallOperate = null;
        private TextBox textBoxlength = new TextBox();
        private TextBox textBoxangle = new TextBox();
        private Button buttonok = new Button();

        public FormCreateWall(WallOperate op)
        {
            m_wallOperate = op;
            Text = "画墙";
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ClientSize = new Size(200, 100);
            TopMost = true;
            Controls.Add(new Label() { Text = "长度", Location = new Point(10, 13), Size = new Size(40, 20) });
            Controls.Add(new Label() { Text = "角度", Location = new Point(10, 43), Size = new Size(40, 20) });
            textBoxlength.Location = new Point(55, 10);
            textBoxangle.Location = new Point(55, 40);
            buttonok.Text = "确定";
            buttonok.Location = new Point(55, 70);
            buttonok.Click += buttonok_Click;
            Controls.Add(textBoxlength);
            Controls.Add(textBoxangle);
            Controls.Add(buttonok);
            AcceptButton = buttonok;
        }

        /// <summary>
        /// 显示当前墙的长度和角度(度)
        /// </summary>
        public void set(float length, float angle)
        {
            textBoxlength.Text = string.Format("{0:F0}", length);
            textBoxangle.Text = string.Format("{0:F0}", angle);
        }

        private void buttonok_Click(object sender, EventArgs e)
        {
            float length, angle;
            if (!float.TryParse(textBoxlength.Text, out length) || !float.TryParse(textBoxangle.Text, out angle))
            {
                return;
            }
            m_wallOperate.createwall(length, (float)(angle * Math.PI / 180));
        }
    }
}
