using System.Windows.Forms;

namespace EditWidget
{
    partial class InputMB
    {
        private System.ComponentModel.IContainer components = null;
        private Label LblLen;
        private Label LblWid;
        private Label LblDep;
        private Label LblTiao;
        private TextBox TxtLen;
        private TextBox TxtWid;
        private TextBox TxtDep;
        private ComboBox CombTiao;
        private Button BtnSure;
        private Button BtnCancel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.LblLen = new Label();
            this.LblWid = new Label();
            this.LblDep = new Label();
            this.LblTiao = new Label();
            this.TxtLen = new TextBox();
            this.TxtWid = new TextBox();
            this.TxtDep = new TextBox();
            this.CombTiao = new ComboBox();
            this.BtnSure = new Button();
            this.BtnCancel = new Button();
            this.SuspendLayout();
            this.LblLen.Location = new System.Drawing.Point(12, 15);
            this.LblLen.Size = new System.Drawing.Size(60, 20);
            this.LblLen.Text = "边长:";
            this.TxtLen.Location = new System.Drawing.Point(80, 12);
            this.TxtLen.Name = "TxtLen";
            this.TxtLen.Size = new System.Drawing.Size(120, 21);
            this.TxtLen.Text = "100";
            this.LblWid.Location = new System.Drawing.Point(12, 45);
            this.LblWid.Size = new System.Drawing.Size(60, 20);
            this.LblWid.Text = "宽度:";
            this.TxtWid.Location = new System.Drawing.Point(80, 42);
            this.TxtWid.Name = "TxtWid";
            this.TxtWid.Size = new System.Drawing.Size(120, 21);
            this.TxtWid.Text = "10";
            this.LblDep.Location = new System.Drawing.Point(12, 75);
            this.LblDep.Size = new System.Drawing.Size(60, 20);
            this.LblDep.Text = "深度:";
            this.TxtDep.Location = new System.Drawing.Point(80, 72);
            this.TxtDep.Name = "TxtDep";
            this.TxtDep.Size = new System.Drawing.Size(120, 21);
            this.TxtDep.Text = "5";
            this.LblTiao.Location = new System.Drawing.Point(12, 105);
            this.LblTiao.Size = new System.Drawing.Size(60, 20);
            this.LblTiao.Text = "形状:";
            this.CombTiao.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CombTiao.Items.AddRange(new object[] { "三角形", "正方形", "五边形", "六边形", "七边形", "八边形", "九边形", "十边形", "十一边形", "十二边形", "十四边形", "十六边形", "十八边形" });
            this.CombTiao.Location = new System.Drawing.Point(80, 102);
            this.CombTiao.Name = "CombTiao";
            this.CombTiao.Size = new System.Drawing.Size(120, 21);
            this.CombTiao.SelectedIndex = 1;
            this.BtnSure.Location = new System.Drawing.Point(30, 140);
            this.BtnSure.Size = new System.Drawing.Size(75, 25);
            this.BtnSure.Text = "确定";
            this.BtnSure.Click += new System.EventHandler(this.BtnSure_Click);
            this.BtnCancel.Location = new System.Drawing.Point(120, 140);
            this.BtnCancel.Size = new System.Drawing.Size(75, 25);
            this.BtnCancel.Text = "取消";
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            this.ClientSize = new System.Drawing.Size(220, 180);
            this.Controls.AddRange(new Control[] { this.LblLen, this.TxtLen, this.LblWid, this.TxtWid, this.LblDep, this.TxtDep, this.LblTiao, this.CombTiao, this.BtnSure, this.BtnCancel });
            this.ControlBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.Text = "添加洞口";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
