namespace tordatra
{
    partial class fmCNCEditSetting
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fmCNCEditSetting));
            this.btnCancle = new System.Windows.Forms.Button();
            this.btnCommit = new System.Windows.Forms.Button();
            this.txtDiam = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtKnife = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtID = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.cbFunction = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dgvFront = new System.Windows.Forms.DataGridView();
            this.dgv10ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv10Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.csm_QZ = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsm_QZ_Add = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_QZ_Modify = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_QZ_Delete = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.dgvBack = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.csm_HZ = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsm_HZ_Add = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_HZ_Modify = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_HZ_Delete = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.dgvEnd = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tsm_End = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsm_End_Add = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_End_Modify = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_End_Delete = new System.Windows.Forms.ToolStripMenuItem();
            this.cbType = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtX = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtY = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cbDirection = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtCallToolCmd = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFront)).BeginInit();
            this.csm_QZ.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBack)).BeginInit();
            this.csm_HZ.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEnd)).BeginInit();
            this.tsm_End.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancle
            // 
            this.btnCancle.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancle.Location = new System.Drawing.Point(548, 381);
            this.btnCancle.Name = "btnCancle";
            this.btnCancle.Size = new System.Drawing.Size(106, 43);
            this.btnCancle.TabIndex = 27;
            this.btnCancle.Text = "取消";
            this.btnCancle.UseVisualStyleBackColor = true;
            // 
            // btnCommit
            // 
            this.btnCommit.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnCommit.Location = new System.Drawing.Point(340, 381);
            this.btnCommit.Name = "btnCommit";
            this.btnCommit.Size = new System.Drawing.Size(104, 43);
            this.btnCommit.TabIndex = 26;
            this.btnCommit.Text = "确定";
            this.btnCommit.UseVisualStyleBackColor = true;
            // 
            // txtDiam
            // 
            this.txtDiam.Location = new System.Drawing.Point(334, 24);
            this.txtDiam.Name = "txtDiam";
            this.txtDiam.Size = new System.Drawing.Size(64, 21);
            this.txtDiam.TabIndex = 19;
            this.txtDiam.TextChanged += new System.EventHandler(this.txtDiam_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(303, 27);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 18;
            this.label3.Text = "直径";
            // 
            // txtKnife
            // 
            this.txtKnife.Location = new System.Drawing.Point(235, 23);
            this.txtKnife.Name = "txtKnife";
            this.txtKnife.Size = new System.Drawing.Size(64, 21);
            this.txtKnife.TabIndex = 17;
            this.txtKnife.TextChanged += new System.EventHandler(this.txtKnife_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(203, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 16;
            this.label2.Text = "刀号";
            // 
            // txtID
            // 
            this.txtID.Location = new System.Drawing.Point(44, 22);
            this.txtID.Name = "txtID";
            this.txtID.ReadOnly = true;
            this.txtID.Size = new System.Drawing.Size(45, 21);
            this.txtID.TabIndex = 15;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 14;
            this.label1.Text = "序号";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(728, 29);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 28;
            this.label7.Text = "功能作用";
            // 
            // cbFunction
            // 
            this.cbFunction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFunction.FormattingEnabled = true;
            this.cbFunction.Items.AddRange(new object[] {
            "钻孔",
            "开槽",
            "开料",
            "钻孔开槽",
            "开槽开料",
            "钻孔开料",
            "钻孔开槽开料"});
            this.cbFunction.Location = new System.Drawing.Point(787, 24);
            this.cbFunction.Name = "cbFunction";
            this.cbFunction.Size = new System.Drawing.Size(85, 20);
            this.cbFunction.TabIndex = 29;
            this.cbFunction.SelectedIndexChanged += new System.EventHandler(this.cbFunction_SelectedIndexChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dgvFront);
            this.groupBox1.Location = new System.Drawing.Point(16, 66);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(300, 306);
            this.groupBox1.TabIndex = 30;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "调刀前缀";
            // 
            // dgvFront
            // 
            this.dgvFront.AllowUserToAddRows = false;
            this.dgvFront.AllowUserToDeleteRows = false;
            this.dgvFront.AllowUserToResizeRows = false;
            this.dgvFront.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvFront.BackgroundColor = System.Drawing.Color.White;
            this.dgvFront.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFront.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgv10ID,
            this.dgv10Name});
            this.dgvFront.ContextMenuStrip = this.csm_QZ;
            this.dgvFront.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvFront.Location = new System.Drawing.Point(3, 17);
            this.dgvFront.Name = "dgvFront";
            this.dgvFront.ReadOnly = true;
            this.dgvFront.RowHeadersVisible = false;
            this.dgvFront.RowTemplate.Height = 23;
            this.dgvFront.Size = new System.Drawing.Size(294, 286);
            this.dgvFront.TabIndex = 1;
            // 
            // dgv10ID
            // 
            this.dgv10ID.DataPropertyName = "dgv10ID";
            this.dgv10ID.FillWeight = 50F;
            this.dgv10ID.HeaderText = "序号";
            this.dgv10ID.Name = "dgv10ID";
            this.dgv10ID.ReadOnly = true;
            // 
            // dgv10Name
            // 
            this.dgv10Name.DataPropertyName = "dgv10Name";
            this.dgv10Name.FillWeight = 149.2386F;
            this.dgv10Name.HeaderText = "内容";
            this.dgv10Name.Name = "dgv10Name";
            this.dgv10Name.ReadOnly = true;
            // 
            // csm_QZ
            // 
            this.csm_QZ.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsm_QZ_Add,
            this.tsm_QZ_Modify,
            this.tsm_QZ_Delete});
            this.csm_QZ.Name = "cms_Path";
            this.csm_QZ.Size = new System.Drawing.Size(101, 70);
            // 
            // tsm_QZ_Add
            // 
            this.tsm_QZ_Add.Name = "tsm_QZ_Add";
            this.tsm_QZ_Add.Size = new System.Drawing.Size(100, 22);
            this.tsm_QZ_Add.Text = "新增";
            this.tsm_QZ_Add.Click += new System.EventHandler(this.tsm_QZ_Add_Click);
            // 
            // tsm_QZ_Modify
            // 
            this.tsm_QZ_Modify.Name = "tsm_QZ_Modify";
            this.tsm_QZ_Modify.Size = new System.Drawing.Size(100, 22);
            this.tsm_QZ_Modify.Text = "修改";
            this.tsm_QZ_Modify.Click += new System.EventHandler(this.tsm_QZ_Modify_Click);
            // 
            // tsm_QZ_Delete
            // 
            this.tsm_QZ_Delete.Name = "tsm_QZ_Delete";
            this.tsm_QZ_Delete.Size = new System.Drawing.Size(100, 22);
            this.tsm_QZ_Delete.Text = "删除";
            this.tsm_QZ_Delete.Click += new System.EventHandler(this.tsm_QZ_Delete_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.dgvBack);
            this.groupBox2.Location = new System.Drawing.Point(337, 66);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(320, 309);
            this.groupBox2.TabIndex = 31;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "调刀后缀";
            // 
            // dgvBack
            // 
            this.dgvBack.AllowUserToAddRows = false;
            this.dgvBack.AllowUserToDeleteRows = false;
            this.dgvBack.AllowUserToResizeRows = false;
            this.dgvBack.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvBack.BackgroundColor = System.Drawing.Color.White;
            this.dgvBack.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBack.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2});
            this.dgvBack.ContextMenuStrip = this.csm_HZ;
            this.dgvBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvBack.Location = new System.Drawing.Point(3, 17);
            this.dgvBack.Name = "dgvBack";
            this.dgvBack.ReadOnly = true;
            this.dgvBack.RowHeadersVisible = false;
            this.dgvBack.RowTemplate.Height = 23;
            this.dgvBack.Size = new System.Drawing.Size(314, 289);
            this.dgvBack.TabIndex = 1;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "dgv10ID";
            this.dataGridViewTextBoxColumn1.FillWeight = 50F;
            this.dataGridViewTextBoxColumn1.HeaderText = "序号";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "dgv10Name";
            this.dataGridViewTextBoxColumn2.FillWeight = 149.2386F;
            this.dataGridViewTextBoxColumn2.HeaderText = "内容";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // csm_HZ
            // 
            this.csm_HZ.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsm_HZ_Add,
            this.tsm_HZ_Modify,
            this.tsm_HZ_Delete});
            this.csm_HZ.Name = "cms_Path";
            this.csm_HZ.Size = new System.Drawing.Size(101, 70);
            // 
            // tsm_HZ_Add
            // 
            this.tsm_HZ_Add.Name = "tsm_HZ_Add";
            this.tsm_HZ_Add.Size = new System.Drawing.Size(100, 22);
            this.tsm_HZ_Add.Text = "新增";
            this.tsm_HZ_Add.Click += new System.EventHandler(this.tsm_HZ_Add_Click);
            // 
            // tsm_HZ_Modify
            // 
            this.tsm_HZ_Modify.Name = "tsm_HZ_Modify";
            this.tsm_HZ_Modify.Size = new System.Drawing.Size(100, 22);
            this.tsm_HZ_Modify.Text = "修改";
            this.tsm_HZ_Modify.Click += new System.EventHandler(this.tsm_HZ_Modify_Click);
            // 
            // tsm_HZ_Delete
            // 
            this.tsm_HZ_Delete.Name = "tsm_HZ_Delete";
            this.tsm_HZ_Delete.Size = new System.Drawing.Size(100, 22);
            this.tsm_HZ_Delete.Text = "删除";
            this.tsm_HZ_Delete.Click += new System.EventHandler(this.tsm_HZ_Delete_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.dgvEnd);
            this.groupBox3.Location = new System.Drawing.Point(675, 66);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(341, 309);
            this.groupBox3.TabIndex = 31;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "调刀结束";
            // 
            // dgvEnd
            // 
            this.dgvEnd.AllowUserToAddRows = false;
            this.dgvEnd.AllowUserToDeleteRows = false;
            this.dgvEnd.AllowUserToResizeRows = false;
            this.dgvEnd.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvEnd.BackgroundColor = System.Drawing.Color.White;
            this.dgvEnd.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvEnd.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4});
            this.dgvEnd.ContextMenuStrip = this.tsm_End;
            this.dgvEnd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvEnd.Location = new System.Drawing.Point(3, 17);
            this.dgvEnd.Name = "dgvEnd";
            this.dgvEnd.ReadOnly = true;
            this.dgvEnd.RowHeadersVisible = false;
            this.dgvEnd.RowTemplate.Height = 23;
            this.dgvEnd.Size = new System.Drawing.Size(335, 289);
            this.dgvEnd.TabIndex = 1;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "dgv10ID";
            this.dataGridViewTextBoxColumn3.FillWeight = 50F;
            this.dataGridViewTextBoxColumn3.HeaderText = "序号";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "dgv10Name";
            this.dataGridViewTextBoxColumn4.FillWeight = 149.2386F;
            this.dataGridViewTextBoxColumn4.HeaderText = "内容";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            // 
            // tsm_End
            // 
            this.tsm_End.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsm_End_Add,
            this.tsm_End_Modify,
            this.tsm_End_Delete});
            this.tsm_End.Name = "cms_Path";
            this.tsm_End.Size = new System.Drawing.Size(101, 70);
            // 
            // tsm_End_Add
            // 
            this.tsm_End_Add.Name = "tsm_End_Add";
            this.tsm_End_Add.Size = new System.Drawing.Size(100, 22);
            this.tsm_End_Add.Text = "新增";
            this.tsm_End_Add.Click += new System.EventHandler(this.tsm_End_Add_Click);
            // 
            // tsm_End_Modify
            // 
            this.tsm_End_Modify.Name = "tsm_End_Modify";
            this.tsm_End_Modify.Size = new System.Drawing.Size(100, 22);
            this.tsm_End_Modify.Text = "修改";
            this.tsm_End_Modify.Click += new System.EventHandler(this.tsm_End_Modify_Click);
            // 
            // tsm_End_Delete
            // 
            this.tsm_End_Delete.Name = "tsm_End_Delete";
            this.tsm_End_Delete.Size = new System.Drawing.Size(100, 22);
            this.tsm_End_Delete.Text = "删除";
            this.tsm_End_Delete.Click += new System.EventHandler(this.tsm_End_Delete_Click);
            // 
            // cbType
            // 
            this.cbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbType.FormattingEnabled = true;
            this.cbType.Items.AddRange(new object[] {
            "铣刀",
            "排钻",
            "锯片"});
            this.cbType.Location = new System.Drawing.Point(938, 23);
            this.cbType.Name = "cbType";
            this.cbType.Size = new System.Drawing.Size(86, 20);
            this.cbType.TabIndex = 36;
            this.cbType.SelectedIndexChanged += new System.EventHandler(this.cbType_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(883, 27);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 35;
            this.label4.Text = "刀具类型";
            // 
            // txtX
            // 
            this.txtX.Location = new System.Drawing.Point(440, 24);
            this.txtX.Name = "txtX";
            this.txtX.Size = new System.Drawing.Size(64, 21);
            this.txtX.TabIndex = 38;
            this.txtX.TextChanged += new System.EventHandler(this.txtX_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(402, 28);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(35, 12);
            this.label5.TabIndex = 37;
            this.label5.Text = "X偏移";
            // 
            // txtY
            // 
            this.txtY.Location = new System.Drawing.Point(541, 25);
            this.txtY.Name = "txtY";
            this.txtY.Size = new System.Drawing.Size(64, 21);
            this.txtY.TabIndex = 40;
            this.txtY.TextChanged += new System.EventHandler(this.txtY_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(506, 28);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(35, 12);
            this.label6.TabIndex = 39;
            this.label6.Text = "Y偏移";
            // 
            // cbDirection
            // 
            this.cbDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDirection.FormattingEnabled = true;
            this.cbDirection.Items.AddRange(new object[] {
            "X",
            "Y"});
            this.cbDirection.Location = new System.Drawing.Point(667, 25);
            this.cbDirection.Name = "cbDirection";
            this.cbDirection.Size = new System.Drawing.Size(50, 20);
            this.cbDirection.TabIndex = 42;
            this.cbDirection.SelectedIndexChanged += new System.EventHandler(this.cbDirection_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(612, 29);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 41;
            this.label8.Text = "刀具方向";
            // 
            // txtCallToolCmd
            // 
            this.txtCallToolCmd.Location = new System.Drawing.Point(145, 22);
            this.txtCallToolCmd.Name = "txtCallToolCmd";
            this.txtCallToolCmd.Size = new System.Drawing.Size(52, 21);
            this.txtCallToolCmd.TabIndex = 44;
            this.txtCallToolCmd.TextChanged += new System.EventHandler(this.txtCallToolCmd_TextChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(94, 25);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 43;
            this.label9.Text = "调刀命令";
            // 
            // fmCNCEditSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1036, 430);
            this.Controls.Add(this.txtCallToolCmd);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.cbDirection);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtY);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtX);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cbType);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cbFunction);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.btnCancle);
            this.Controls.Add(this.btnCommit);
            this.Controls.Add(this.txtDiam);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtKnife);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtID);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fmCNCEditSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "CNC刀具编辑";
            this.Load += new System.EventHandler(this.fmCNCEditSetting_Load);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFront)).EndInit();
            this.csm_QZ.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvBack)).EndInit();
            this.csm_HZ.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvEnd)).EndInit();
            this.tsm_End.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Button btnCancle;
        private System.Windows.Forms.Button btnCommit;
        public System.Windows.Forms.TextBox txtDiam;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox txtKnife;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox txtID;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label7;
        public System.Windows.Forms.ComboBox cbFunction;
        private System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.DataGridView dgvFront;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv10ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv10Name;
        private System.Windows.Forms.GroupBox groupBox2;
        public System.Windows.Forms.DataGridView dgvBack;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.GroupBox groupBox3;
        public System.Windows.Forms.DataGridView dgvEnd;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.ContextMenuStrip csm_HZ;
        private System.Windows.Forms.ToolStripMenuItem tsm_HZ_Add;
        private System.Windows.Forms.ToolStripMenuItem tsm_HZ_Modify;
        private System.Windows.Forms.ToolStripMenuItem tsm_HZ_Delete;
        private System.Windows.Forms.ContextMenuStrip csm_QZ;
        private System.Windows.Forms.ToolStripMenuItem tsm_QZ_Add;
        private System.Windows.Forms.ToolStripMenuItem tsm_QZ_Modify;
        private System.Windows.Forms.ToolStripMenuItem tsm_QZ_Delete;
        private System.Windows.Forms.ContextMenuStrip tsm_End;
        private System.Windows.Forms.ToolStripMenuItem tsm_End_Add;
        private System.Windows.Forms.ToolStripMenuItem tsm_End_Modify;
        private System.Windows.Forms.ToolStripMenuItem tsm_End_Delete;
        public System.Windows.Forms.ComboBox cbType;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox txtX;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.TextBox txtY;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.ComboBox cbDirection;
        private System.Windows.Forms.Label label8;
        public System.Windows.Forms.TextBox txtCallToolCmd;
        private System.Windows.Forms.Label label9;
    }
}
