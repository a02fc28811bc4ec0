using System;
using System.Drawing;
using System.Windows.Forms;

namespace ElteRel
{
    /// <summary>
    /// 房间矩阵复制: 行数, 列数
    /// </summary>
    public class RoomMatrixForm : Form
    {
        public int m_hangnumber = 1;
        public int m_lienumber = 1;
        /// <summary>
        /// Both spinners are limited to 1 to 50, so the counts read back always fall in that range.
        /// Leaving both at 1 gives a 1x1 grid, and roommatrix does nothing for that.
        /// </summary>
        private NumericUpDown numericUpDownhang = new NumericUpDown() { Minimum = 1, Maximum = 50, Value = 1, Location = new Point(60, 10) };
        private NumericUpDown numericUpDownlie = new NumericUpDown() { Minimum = 1, Maximum = 50, Value = 1, Location = new Point(60, 40) };

        public RoomMatrixForm()
        {
            Text = "矩阵复制";
            ClientSize = new Size(200, 110);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Controls.Add(new Label() { Text = "行数", Location = new Point(10, 13), Size = new Size(45, 20) });
            Controls.Add(new Label() { Text = "列数", Location = new Point(10, 43), Size = new Size(45, 20) });
            Controls.Add(numericUpDownhang);
            Controls.Add(numericUpDownlie);
            Button buttonok = new Button() { Text = "确定", Location = new Point(60, 75), DialogResult = DialogResult.OK };
            // The counts are copied only when OK is clicked, so a dialog closed any other way
            // leaves both fields at 1.
            buttonok.Click += (s, e) =>
            {
                m_hangnumber = (int)numericUpDownhang.Value;
                m_lienumber = (int)numericUpDownlie.Value;
            };
            Controls.Add(buttonok);
            AcceptButton = buttonok;
        }
    }
}
