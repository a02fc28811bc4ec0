namespace tordatra
{
    partial class fmValueEdit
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fmValueEdit));
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dgv12 = new System.Windows.Forms.DataGridView();
            this.dgv12ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv12Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv12Memo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgv12)).BeginInit();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button1.Location = new System.Drawing.Point(208, 211);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(84, 37);
            this.button1.TabIndex = 0;
            this.button1.Text = "确定";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Location = new System.Drawing.Point(329, 211);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(84, 37);
            this.button2.TabIndex = 1;
            this.button2.Text = "取消";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(35, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 20);
            this.label2.TabIndex = 3;
            this.label2.Text = "命令";
            // 
            // txtValue
            // 
            this.txtValue.Location = new System.Drawing.Point(81, 21);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(444, 30);
            this.txtValue.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(35, 78);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 20);
            this.label1.TabIndex = 5;
            this.label1.Text = "变量";
            // 
            // dgv12
            // 
            this.dgv12.AllowUserToAddRows = false;
            this.dgv12.AllowUserToDeleteRows = false;
            this.dgv12.AllowUserToResizeRows = false;
            this.dgv12.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv12.BackgroundColor = System.Drawing.Color.White;
            this.dgv12.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv12.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgv12ID,
            this.dgv12Name,
            this.dgv12Memo});
            this.dgv12.Location = new System.Drawing.Point(81, 66);
            this.dgv12.Name = "dgv12";
            this.dgv12.RowTemplate.Height = 23;
            this.dgv12.Size = new System.Drawing.Size(444, 127);
            this.dgv12.TabIndex = 6;
            this.dgv12.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv12_CellDoubleClick);
            // 
            // dgv12ID
            // 
            this.dgv12ID.FillWeight = 50F;
            this.dgv12ID.HeaderText = "序号";
            this.dgv12ID.Name = "dgv12ID";
            this.dgv12ID.ReadOnly = true;
            // 
            // dgv12Name
            // 
            this.dgv12Name.DataPropertyName = "Name";
            this.dgv12Name.FillWeight = 84.95453F;
            this.dgv12Name.HeaderText = "变量名称";
            this.dgv12Name.Name = "dgv12Name";
            this.dgv12Name.ReadOnly = true;
            // 
            // dgv12Memo
            // 
            this.dgv12Memo.DataPropertyName = "Memo";
            this.dgv12Memo.FillWeight = 154.1318F;
            this.dgv12Memo.HeaderText = "备注";
            this.dgv12Memo.Name = "dgv12Memo";
            this.dgv12Memo.ReadOnly = true;
            // 
            // fmValueEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(569, 260);
            this.Controls.Add(this.dgv12);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fmValueEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "编辑值";
            ((System.ComponentModel.ISupportInitialize)(this.dgv12)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox txtValue;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView dgv12;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv12ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv12Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv12Memo;
    }
}
