namespace tordatra
{
    partial class fmPanelThickEdit
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtThick = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtCutDiam = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtSpaceBetween = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbIsDoubleCut = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.ccbMinPanelCutDepth = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button1.Location = new System.Drawing.Point(170, 180);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 28);
            this.button1.TabIndex = 5;
            this.button1.Text = "确定";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Location = new System.Drawing.Point(260, 180);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 28);
            this.button2.TabIndex = 6;
            this.button2.Text = "取消";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 12);
            this.label1.TabIndex = 10;
            this.label1.Text = "板厚";
            // 
            // txtThick
            // 
            this.txtThick.Location = new System.Drawing.Point(120, 20);
            this.txtThick.Name = "txtThick";
            this.txtThick.Size = new System.Drawing.Size(220, 21);
            this.txtThick.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 54);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 12);
            this.label2.TabIndex = 12;
            this.label2.Text = "刀具直径";
            // 
            // txtCutDiam
            // 
            this.txtCutDiam.Location = new System.Drawing.Point(120, 50);
            this.txtCutDiam.Name = "txtCutDiam";
            this.txtCutDiam.Size = new System.Drawing.Size(220, 21);
            this.txtCutDiam.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 84);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(89, 12);
            this.label3.TabIndex = 14;
            this.label3.Text = "间隙";
            // 
            // txtSpaceBetween
            // 
            this.txtSpaceBetween.Location = new System.Drawing.Point(120, 80);
            this.txtSpaceBetween.Name = "txtSpaceBetween";
            this.txtSpaceBetween.Size = new System.Drawing.Size(220, 21);
            this.txtSpaceBetween.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 114);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(89, 12);
            this.label4.TabIndex = 16;
            this.label4.Text = "是否两刀切";
            // 
            // cbIsDoubleCut
            // 
            this.cbIsDoubleCut.FormattingEnabled = true;
            this.cbIsDoubleCut.Items.AddRange(new object[] {
            "是",
            "否"});
            this.cbIsDoubleCut.Location = new System.Drawing.Point(120, 110);
            this.cbIsDoubleCut.Name = "cbIsDoubleCut";
            this.cbIsDoubleCut.Size = new System.Drawing.Size(220, 21);
            this.cbIsDoubleCut.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(20, 144);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(89, 12);
            this.label5.TabIndex = 18;
            this.label5.Text = "第一刀深度";
            // 
            // ccbMinPanelCutDepth
            // 
            this.ccbMinPanelCutDepth.FormattingEnabled = true;
            this.ccbMinPanelCutDepth.Items.AddRange(new object[] {
            "板厚6:4",
            "板厚5:5",
            "板厚4:6",
            "留1mm",
            "留2mm",
            "留3mm",
            "留4mm"});
            this.ccbMinPanelCutDepth.Location = new System.Drawing.Point(120, 140);
            this.ccbMinPanelCutDepth.Name = "ccbMinPanelCutDepth";
            this.ccbMinPanelCutDepth.Size = new System.Drawing.Size(220, 21);
            this.ccbMinPanelCutDepth.TabIndex = 4;
            // 
            // fmPanelThickEdit
            // 
            this.AcceptButton = this.button1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button2;
            this.ClientSize = new System.Drawing.Size(360, 225);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.txtThick);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtCutDiam);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtSpaceBetween);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbIsDoubleCut);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.ccbMinPanelCutDepth);
            this.Controls.Add(this.label5);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fmPanelThickEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "板厚设置";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox txtThick;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox txtCutDiam;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox txtSpaceBetween;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.ComboBox cbIsDoubleCut;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.ComboBox ccbMinPanelCutDepth;
    }
}
