namespace SelbeRio
{
    partial class BalconyPropertyForm
    {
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.labeldoorwidth = new System.Windows.Forms.Label();
            this.textboxwidth = new System.Windows.Forms.TextBox();
            this.Groupdoordistance = new System.Windows.Forms.GroupBox();
            this.radioButtonrightdim = new System.Windows.Forms.RadioButton();
            this.radioButtonleftdim = new System.Windows.Forms.RadioButton();
            this.numericUpDownrightdim = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownleftdim = new System.Windows.Forms.NumericUpDown();
            this.btnOK = new System.Windows.Forms.Button();
            this.textBoxthickness = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxKKheight = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxheight = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.checkBoxmaxKK = new System.Windows.Forms.CheckBox();
            this.Groupdoordistance.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownrightdim)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownleftdim)).BeginInit();
            this.SuspendLayout();
            // 
            // labeldoorwidth
            // 
            this.labeldoorwidth.AutoSize = true;
            this.labeldoorwidth.Location = new System.Drawing.Point(18, 102);
            this.labeldoorwidth.Name = "labeldoorwidth";
            this.labeldoorwidth.Size = new System.Drawing.Size(53, 12);
            this.labeldoorwidth.TabIndex = 0;
            this.labeldoorwidth.Text = "阳台宽度";
            // 
            // textboxwidth
            // 
            this.textboxwidth.Location = new System.Drawing.Point(77, 98);
            this.textboxwidth.Name = "textboxwidth";
            this.textboxwidth.Size = new System.Drawing.Size(61, 21);
            this.textboxwidth.TabIndex = 3;
            // 
            // Groupdoordistance
            // 
            this.Groupdoordistance.Controls.Add(this.radioButtonrightdim);
            this.Groupdoordistance.Controls.Add(this.radioButtonleftdim);
            this.Groupdoordistance.Controls.Add(this.numericUpDownrightdim);
            this.Groupdoordistance.Controls.Add(this.numericUpDownleftdim);
            this.Groupdoordistance.Location = new System.Drawing.Point(12, 10);
            this.Groupdoordistance.Name = "Groupdoordistance";
            this.Groupdoordistance.Size = new System.Drawing.Size(137, 82);
            this.Groupdoordistance.TabIndex = 6;
            this.Groupdoordistance.TabStop = false;
            this.Groupdoordistance.Text = "离墙端距离";
            // 
            // radioButtonrightdim
            // 
            this.radioButtonrightdim.AutoSize = true;
            this.radioButtonrightdim.Location = new System.Drawing.Point(8, 47);
            this.radioButtonrightdim.Name = "radioButtonrightdim";
            this.radioButtonrightdim.Size = new System.Drawing.Size(47, 16);
            this.radioButtonrightdim.TabIndex = 12;
            this.radioButtonrightdim.TabStop = true;
            this.radioButtonrightdim.Text = "右端";
            this.radioButtonrightdim.UseVisualStyleBackColor = true;
            this.radioButtonrightdim.Click += new System.EventHandler(this.radioButtonrightdim_Click);
            // 
            // radioButtonleftdim
            // 
            this.radioButtonleftdim.AutoSize = true;
            this.radioButtonleftdim.Location = new System.Drawing.Point(7, 20);
            this.radioButtonleftdim.Name = "radioButtonleftdim";
            this.radioButtonleftdim.Size = new System.Drawing.Size(47, 16);
            this.radioButtonleftdim.TabIndex = 11;
            this.radioButtonleftdim.TabStop = true;
            this.radioButtonleftdim.Text = "左端";
            this.radioButtonleftdim.UseVisualStyleBackColor = true;
            this.radioButtonleftdim.Click += new System.EventHandler(this.radioButtonleftdim_Click);
            // 
            // numericUpDownrightdim
            // 
            this.numericUpDownrightdim.Location = new System.Drawing.Point(56, 45);
            this.numericUpDownrightdim.Name = "numericUpDownrightdim";
            this.numericUpDownrightdim.Size = new System.Drawing.Size(71, 21);
            this.numericUpDownrightdim.TabIndex = 10;
            this.numericUpDownrightdim.ValueChanged += new System.EventHandler(this.numericUpDownrightdim_ValueChanged);
            // 
            // numericUpDownleftdim
            // 
            this.numericUpDownleftdim.Location = new System.Drawing.Point(56, 18);
            this.numericUpDownleftdim.Name = "numericUpDownleftdim";
            this.numericUpDownleftdim.Size = new System.Drawing.Size(71, 21);
            this.numericUpDownleftdim.TabIndex = 9;
            this.numericUpDownleftdim.ValueChanged += new System.EventHandler(this.numericUpDownleftdim_ValueChanged);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(33, 248);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(93, 28);
            this.btnOK.TabIndex = 9;
            this.btnOK.Text = "确认";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // textBoxthickness
            // 
            this.textBoxthickness.Location = new System.Drawing.Point(77, 152);
            this.textBoxthickness.Name = "textBoxthickness";
            this.textBoxthickness.Size = new System.Drawing.Size(61, 21);
            this.textBoxthickness.TabIndex = 11;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 156);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 10;
            this.label1.Text = "阳台厚度";
            // 
            // textBoxKKheight
            // 
            this.textBoxKKheight.Location = new System.Drawing.Point(77, 210);
            this.textBoxKKheight.Name = "textBoxKKheight";
            this.textBoxKKheight.Size = new System.Drawing.Size(61, 21);
            this.textBoxKKheight.TabIndex = 15;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(18, 214);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 14;
            this.label2.Text = "开口高度";
            // 
            // textBoxheight
            // 
            this.textBoxheight.Location = new System.Drawing.Point(77, 181);
            this.textBoxheight.Name = "textBoxheight";
            this.textBoxheight.Size = new System.Drawing.Size(61, 21);
            this.textBoxheight.TabIndex = 13;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(18, 185);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 12;
            this.label3.Text = "阳台高度";
            // 
            // checkBoxmaxKK
            // 
            this.checkBoxmaxKK.AutoSize = true;
            this.checkBoxmaxKK.Location = new System.Drawing.Point(19, 125);
            this.checkBoxmaxKK.Name = "checkBoxmaxKK";
            this.checkBoxmaxKK.Size = new System.Drawing.Size(72, 16);
            this.checkBoxmaxKK.TabIndex = 16;
            this.checkBoxmaxKK.Text = "最大宽度";
            this.checkBoxmaxKK.UseVisualStyleBackColor = true;
            this.checkBoxmaxKK.CheckedChanged += new System.EventHandler(this.checkBoxmaxKK_CheckedChanged);
            // 
            // BalconyPropertyForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(161, 288);
            this.Controls.Add(this.checkBoxmaxKK);
            this.Controls.Add(this.textBoxKKheight);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxheight);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBoxthickness);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.Groupdoordistance);
            this.Controls.Add(this.textboxwidth);
            this.Controls.Add(this.labeldoorwidth);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BalconyPropertyForm";
            this.Text = "阳台参数";
            this.Load += new System.EventHandler(this.OnDoorLoad);
            this.Groupdoordistance.ResumeLayout(false);
            this.Groupdoordistance.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownrightdim)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownleftdim)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
