/*
 * Edits four lists of command strings stored under a caller-supplied XML element, in a dialog that
 * shows one read-only grid per list. Each list is a child section of that element (ZM_QZ, FM_QZ,
 * ZM_HZ, FM_HZ) holding Command elements with ID and Value attributes; the grid captions label
 * them as prefixes and suffixes for the cutting face and the reverse face. The caller must assign
 * XmlDoc and XmlNode before the form loads, because the Load handler runs the four init methods,
 * which create any missing section, renumber the IDs and fill the grids. Add, edit and delete,
 * reached through each grid's context menu or a double-click, write straight into the shared XML
 * and the grid. The document therefore already holds every change, whichever button closes the
 * dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace tordatra
{
    /// <summary>
    /// Each of the four section/grid pairs has the same set of handlers: a double-click editor, an
    /// add item, an edit item that reuses the double-click editor, a delete item, and an init
    /// method that rebuilds the grid from the XML.
    /// </summary>
    public class fmStandSizeCmd : Form
    {
        private GroupBox groupBox27;
        /// <summary>
        /// Public grid listing the FM_QZ commands. Column 0 holds the ID text and column 1 the
        /// Value text.
        /// </summary>
        public DataGridView dgv_prefix;
        private DataGridViewTextBoxColumn dgv_prefix_ID;
        private DataGridViewTextBoxColumn dgv_prefix_Name;
        private Button button2;
        private Button button1;
        private GroupBox groupBox1;
        /// <summary>
        /// Public grid for the ZM_QZ commands, with the same two-column layout as the other three
        /// grids.
        /// </summary>
        public DataGridView dgv1;
        private DataGridViewTextBoxColumn dgv1_ID;
        private DataGridViewTextBoxColumn dgv1_Value;
        /// <summary>
        /// Each grid gets its own context strip with add, edit and delete items, wired in
        /// InitializeComponent.
        /// </summary>
        private ContextMenuStrip cms_zm_qz;
        private ContextMenuStrip cms_fm_qz;
        private ToolStripMenuItem cms_zm_qz_add;
        private ToolStripMenuItem cms_zm_qz_edit;
        private ToolStripMenuItem cms_zm_qz_del;
        private ToolStripMenuItem cms_fm_qz_add;
        private ToolStripMenuItem cms_fm_qz_edit;
        private ToolStripMenuItem cms_fm_qz_del;
        private GroupBox groupBox2;
        /// <summary>
        /// Grid for the FM_HZ commands.
        /// </summary>
        public DataGridView dgv_fm_hz;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private GroupBox groupBox3;
        /// <summary>
        /// Grid for the ZM_HZ commands.
        /// </summary>
        public DataGridView dgv_zm_hz;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private ContextMenuStrip cms_zm_hz;
        private ToolStripMenuItem cms_zm_hz_add;
        private ToolStripMenuItem cms_zm_hz_edit;
        private ToolStripMenuItem cms_zm_hz_del;
        private ContextMenuStrip csm_fm_hz;
        private ToolStripMenuItem csm_fm_hz_add;
        private ToolStripMenuItem csm_fm_hz_edit;
        private ToolStripMenuItem csm_fm_hz_del;
        /// <summary>
        /// Owner document of xmlNode. New section and Command elements are created from it so they
        /// can be appended under xmlNode, and it is handed to every value-edit dialog.
        /// </summary>
        private XmlDocument xmlDoc;
        /// <summary>
        /// Parent element whose child sections are read and changed. Every XPath in this class is
        /// evaluated relative to it.
        /// </summary>
        private XmlNode xmlNode;

        /// <summary>
        /// Frees the components container, which owns the four context menus, only on an explicit
        /// dispose; base disposal runs in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds four group boxes side by side, each holding a fill-docked, read-only grid that
        /// blocks user row add and delete and carries its own context menu. The OK and Cancel
        /// buttons close the dialog through their DialogResult values, and Load is hooked here so
        /// the grids are filled only when the form is shown.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(tordatra.fmStandSizeCmd));
            this.groupBox27 = new System.Windows.Forms.GroupBox();
            this.dgv_prefix = new System.Windows.Forms.DataGridView();
            this.dgv_prefix_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_prefix_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cms_fm_qz = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cms_fm_qz_add = new System.Windows.Forms.ToolStripMenuItem();
            this.cms_fm_qz_edit = new System.Windows.Forms.ToolStripMenuItem();
            this.cms_fm_qz_del = new System.Windows.Forms.ToolStripMenuItem();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dgv1 = new System.Windows.Forms.DataGridView();
            this.dgv1_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv1_Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cms_zm_qz = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cms_zm_qz_add = new System.Windows.Forms.ToolStripMenuItem();
            this.cms_zm_qz_edit = new System.Windows.Forms.ToolStripMenuItem();
            this.cms_zm_qz_del = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.dgv_fm_hz = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.csm_fm_hz = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.csm_fm_hz_add = new System.Windows.Forms.ToolStripMenuItem();
            this.csm_fm_hz_edit = new System.Windows.Forms.ToolStripMenuItem();
            this.csm_fm_hz_del = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.dgv_zm_hz = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cms_zm_hz = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cms_zm_hz_add = new System.Windows.Forms.ToolStripMenuItem();
            this.cms_zm_hz_edit = new System.Windows.Forms.ToolStripMenuItem();
            this.cms_zm_hz_del = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox27.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_prefix)).BeginInit();
            this.cms_fm_qz.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.cms_zm_qz.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_fm_hz)).BeginInit();
            this.csm_fm_hz.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_zm_hz)).BeginInit();
            this.cms_zm_hz.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox27
            // 
            this.groupBox27.Controls.Add(this.dgv_prefix);
            this.groupBox27.Location = new System.Drawing.Point(329, 15);
            this.groupBox27.Name = "groupBox27";
            this.groupBox27.Size = new System.Drawing.Size(262, 334);
            this.groupBox27.TabIndex = 19;
            this.groupBox27.TabStop = false;
            this.groupBox27.Text = "反面加工前缀";
            // 
            // dgv_prefix
            // 
            this.dgv_prefix.AllowUserToAddRows = false;
            this.dgv_prefix.AllowUserToDeleteRows = false;
            this.dgv_prefix.AllowUserToResizeRows = false;
            this.dgv_prefix.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_prefix.BackgroundColor = System.Drawing.Color.White;
            this.dgv_prefix.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_prefix.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgv_prefix_ID,
            this.dgv_prefix_Name});
            this.dgv_prefix.ContextMenuStrip = this.cms_fm_qz;
            this.dgv_prefix.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_prefix.Location = new System.Drawing.Point(3, 22);
            this.dgv_prefix.Name = "dgv_prefix";
            this.dgv_prefix.ReadOnly = true;
            this.dgv_prefix.RowHeadersVisible = false;
            this.dgv_prefix.RowTemplate.Height = 23;
            this.dgv_prefix.Size = new System.Drawing.Size(256, 309);
            this.dgv_prefix.TabIndex = 0;
            this.dgv_prefix.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_prefix_CellDoubleClick);
            // 
            // dgv_prefix_ID
            // 
            this.dgv_prefix_ID.FillWeight = 50F;
            this.dgv_prefix_ID.HeaderText = "序号";
            this.dgv_prefix_ID.Name = "dgv_prefix_ID";
            this.dgv_prefix_ID.ReadOnly = true;
            // 
            // dgv_prefix_Name
            // 
            this.dgv_prefix_Name.FillWeight = 149.2386F;
            this.dgv_prefix_Name.HeaderText = "内容";
            this.dgv_prefix_Name.Name = "dgv_prefix_Name";
            this.dgv_prefix_Name.ReadOnly = true;
            // 
            // cms_fm_qz
            // 
            this.cms_fm_qz.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cms_fm_qz_add,
            this.cms_fm_qz_edit,
            this.cms_fm_qz_del});
            this.cms_fm_qz.Name = "cms_fm_qz";
            this.cms_fm_qz.Size = new System.Drawing.Size(101, 70);
            // 
            // cms_fm_qz_add
            // 
            this.cms_fm_qz_add.Name = "cms_fm_qz_add";
            this.cms_fm_qz_add.Size = new System.Drawing.Size(100, 22);
            this.cms_fm_qz_add.Text = "新增";
            this.cms_fm_qz_add.Click += new System.EventHandler(this.cms_fm_qz_add_Click);
            // 
            // cms_fm_qz_edit
            // 
            this.cms_fm_qz_edit.Name = "cms_fm_qz_edit";
            this.cms_fm_qz_edit.Size = new System.Drawing.Size(100, 22);
            this.cms_fm_qz_edit.Text = "修改";
            this.cms_fm_qz_edit.Click += new System.EventHandler(this.cms_fm_qz_edit_Click);
            // 
            // cms_fm_qz_del
            // 
            this.cms_fm_qz_del.Name = "cms_fm_qz_del";
            this.cms_fm_qz_del.Size = new System.Drawing.Size(100, 22);
            this.cms_fm_qz_del.Text = "删除";
            this.cms_fm_qz_del.Click += new System.EventHandler(this.cms_fm_qz_del_Click);
            // 
            // button2
            // 
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Location = new System.Drawing.Point(615, 373);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(84, 37);
            this.button2.TabIndex = 18;
            this.button2.Text = "取消";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button1.Location = new System.Drawing.Point(487, 373);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(84, 37);
            this.button1.TabIndex = 17;
            this.button1.Text = "确定";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dgv1);
            this.groupBox1.Location = new System.Drawing.Point(27, 15);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(263, 334);
            this.groupBox1.TabIndex = 16;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "开料面加工前缀";
            // 
            // dgv1
            // 
            this.dgv1.AllowUserToAddRows = false;
            this.dgv1.AllowUserToDeleteRows = false;
            this.dgv1.AllowUserToResizeRows = false;
            this.dgv1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv1.BackgroundColor = System.Drawing.Color.White;
            this.dgv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgv1_ID,
            this.dgv1_Value});
            this.dgv1.ContextMenuStrip = this.cms_zm_qz;
            this.dgv1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv1.Location = new System.Drawing.Point(3, 22);
            this.dgv1.Name = "dgv1";
            this.dgv1.ReadOnly = true;
            this.dgv1.RowHeadersVisible = false;
            this.dgv1.RowTemplate.Height = 23;
            this.dgv1.Size = new System.Drawing.Size(257, 309);
            this.dgv1.TabIndex = 0;
            this.dgv1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv1_CellDoubleClick);
            // 
            // dgv1_ID
            // 
            this.dgv1_ID.FillWeight = 50F;
            this.dgv1_ID.HeaderText = "序号";
            this.dgv1_ID.Name = "dgv1_ID";
            this.dgv1_ID.ReadOnly = true;
            // 
            // dgv1_Value
            // 
            this.dgv1_Value.FillWeight = 149.2386F;
            this.dgv1_Value.HeaderText = "内容";
            this.dgv1_Value.Name = "dgv1_Value";
            this.dgv1_Value.ReadOnly = true;
            // 
            // cms_zm_qz
            // 
            this.cms_zm_qz.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cms_zm_qz_add,
            this.cms_zm_qz_edit,
            this.cms_zm_qz_del});
            this.cms_zm_qz.Name = "cms_zm_qz";
            this.cms_zm_qz.Size = new System.Drawing.Size(101, 70);
            // 
            // cms_zm_qz_add
            // 
            this.cms_zm_qz_add.Name = "cms_zm_qz_add";
            this.cms_zm_qz_add.Size = new System.Drawing.Size(100, 22);
            this.cms_zm_qz_add.Text = "新增";
            this.cms_zm_qz_add.Click += new System.EventHandler(this.cms_zm_qz_add_Click);
            // 
            // cms_zm_qz_edit
            // 
            this.cms_zm_qz_edit.Name = "cms_zm_qz_edit";
            this.cms_zm_qz_edit.Size = new System.Drawing.Size(100, 22);
            this.cms_zm_qz_edit.Text = "修改";
            this.cms_zm_qz_edit.Click += new System.EventHandler(this.cms_zm_qz_edit_Click);
            // 
            // cms_zm_qz_del
            // 
            this.cms_zm_qz_del.Name = "cms_zm_qz_del";
            this.cms_zm_qz_del.Size = new System.Drawing.Size(100, 22);
            this.cms_zm_qz_del.Text = "删除";
            this.cms_zm_qz_del.Click += new System.EventHandler(this.cms_zm_qz_del_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.dgv_fm_hz);
            this.groupBox2.Location = new System.Drawing.Point(917, 15);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(262, 334);
            this.groupBox2.TabIndex = 21;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "反面加工后缀";
            // 
            // dgv_fm_hz
            // 
            this.dgv_fm_hz.AllowUserToAddRows = false;
            this.dgv_fm_hz.AllowUserToDeleteRows = false;
            this.dgv_fm_hz.AllowUserToResizeRows = false;
            this.dgv_fm_hz.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_fm_hz.BackgroundColor = System.Drawing.Color.White;
            this.dgv_fm_hz.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_fm_hz.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2});
            this.dgv_fm_hz.ContextMenuStrip = this.csm_fm_hz;
            this.dgv_fm_hz.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_fm_hz.Location = new System.Drawing.Point(3, 22);
            this.dgv_fm_hz.Name = "dgv_fm_hz";
            this.dgv_fm_hz.ReadOnly = true;
            this.dgv_fm_hz.RowHeadersVisible = false;
            this.dgv_fm_hz.RowTemplate.Height = 23;
            this.dgv_fm_hz.Size = new System.Drawing.Size(256, 309);
            this.dgv_fm_hz.TabIndex = 0;
            this.dgv_fm_hz.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_fm_hz_CellDoubleClick);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.FillWeight = 50F;
            this.dataGridViewTextBoxColumn1.HeaderText = "序号";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.FillWeight = 149.2386F;
            this.dataGridViewTextBoxColumn2.HeaderText = "内容";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // csm_fm_hz
            // 
            this.csm_fm_hz.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.csm_fm_hz_add,
            this.csm_fm_hz_edit,
            this.csm_fm_hz_del});
            this.csm_fm_hz.Name = "cms_zm_qz";
            this.csm_fm_hz.Size = new System.Drawing.Size(101, 70);
            // 
            // csm_fm_hz_add
            // 
            this.csm_fm_hz_add.Name = "csm_fm_hz_add";
            this.csm_fm_hz_add.Size = new System.Drawing.Size(100, 22);
            this.csm_fm_hz_add.Text = "新增";
            this.csm_fm_hz_add.Click += new System.EventHandler(this.csm_fm_hz_add_Click);
            // 
            // csm_fm_hz_edit
            // 
            this.csm_fm_hz_edit.Name = "csm_fm_hz_edit";
            this.csm_fm_hz_edit.Size = new System.Drawing.Size(100, 22);
            this.csm_fm_hz_edit.Text = "修改";
            this.csm_fm_hz_edit.Click += new System.EventHandler(this.csm_fm_hz_edit_Click);
            // 
            // csm_fm_hz_del
            // 
            this.csm_fm_hz_del.Name = "csm_fm_hz_del";
            this.csm_fm_hz_del.Size = new System.Drawing.Size(100, 22);
            this.csm_fm_hz_del.Text = "删除";
            this.csm_fm_hz_del.Click += new System.EventHandler(this.csm_fm_hz_del_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.dgv_zm_hz);
            this.groupBox3.Location = new System.Drawing.Point(615, 15);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(263, 334);
            this.groupBox3.TabIndex = 20;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "开料面加工后缀";
            // 
            // dgv_zm_hz
            // 
            this.dgv_zm_hz.AllowUserToAddRows = false;
            this.dgv_zm_hz.AllowUserToDeleteRows = false;
            this.dgv_zm_hz.AllowUserToResizeRows = false;
            this.dgv_zm_hz.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_zm_hz.BackgroundColor = System.Drawing.Color.White;
            this.dgv_zm_hz.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_zm_hz.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4});
            this.dgv_zm_hz.ContextMenuStrip = this.cms_zm_hz;
            this.dgv_zm_hz.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_zm_hz.Location = new System.Drawing.Point(3, 22);
            this.dgv_zm_hz.Name = "dgv_zm_hz";
            this.dgv_zm_hz.ReadOnly = true;
            this.dgv_zm_hz.RowHeadersVisible = false;
            this.dgv_zm_hz.RowTemplate.Height = 23;
            this.dgv_zm_hz.Size = new System.Drawing.Size(257, 309);
            this.dgv_zm_hz.TabIndex = 0;
            this.dgv_zm_hz.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_zm_hz_CellDoubleClick);
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.FillWeight = 50F;
            this.dataGridViewTextBoxColumn3.HeaderText = "序号";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.FillWeight = 149.2386F;
            this.dataGridViewTextBoxColumn4.HeaderText = "内容";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            // 
            // cms_zm_hz
            // 
            this.cms_zm_hz.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cms_zm_hz_add,
            this.cms_zm_hz_edit,
            this.cms_zm_hz_del});
            this.cms_zm_hz.Name = "cms_fm_qz";
            this.cms_zm_hz.Size = new System.Drawing.Size(101, 70);
            // 
            // cms_zm_hz_add
            // 
            this.cms_zm_hz_add.Name = "cms_zm_hz_add";
            this.cms_zm_hz_add.Size = new System.Drawing.Size(100, 22);
            this.cms_zm_hz_add.Text = "新增";
            this.cms_zm_hz_add.Click += new System.EventHandler(this.cms_zm_hz_add_Click);
            // 
            // cms_zm_hz_edit
            // 
            this.cms_zm_hz_edit.Name = "cms_zm_hz_edit";
            this.cms_zm_hz_edit.Size = new System.Drawing.Size(100, 22);
            this.cms_zm_hz_edit.Text = "修改";
            this.cms_zm_hz_edit.Click += new System.EventHandler(this.cms_zm_hz_edit_Click);
            // 
            // cms_zm_hz_del
            // 
            this.cms_zm_hz_del.Name = "cms_zm_hz_del";
            this.cms_zm_hz_del.Size = new System.Drawing.Size(100, 22);
            this.cms_zm_hz_del.Text = "删除";
            this.cms_zm_hz_del.Click += new System.EventHandler(this.cms_zm_hz_del_Click);
            // 
            // fmStandSizeCmd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1215, 422);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox27);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("宋体", 12F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fmStandSizeCmd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "修改标准板材加工命令";
            this.Load += new System.EventHandler(this.fmStandSizeCmd_Load);
            this.groupBox27.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_prefix)).EndInit();
            this.cms_fm_qz.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.cms_zm_qz.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_fm_hz)).EndInit();
            this.csm_fm_hz.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_zm_hz)).EndInit();
            this.cms_zm_hz.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Must be set before the form loads; the add and init paths call CreateElement on it.
        /// </summary>
        public XmlDocument XmlDoc
        {
            get { return xmlDoc; }
            set { xmlDoc = value; }
        }

        /// <summary>
        /// Must be set before the form loads. It is cast to XmlElement whenever a missing section
        /// has to be appended, so it must be an element.
        /// </summary>
        public XmlNode XmlNode
        {
            get { return xmlNode; }
            set { xmlNode = value; }
        }

        /// <summary>
        /// Created in InitializeComponent and passed to each context menu so that Dispose releases
        /// them together.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Only builds the controls. No XML is read until Load, so the two properties can be
        /// assigned between construction and showing the dialog.
        /// </summary>
        public fmStandSizeCmd()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Edits the Value of the selected ZM_QZ row. The event arguments are never read, which
        /// lets the context-menu edit item call it with nulls.
        /// </summary>
        private void dgv1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgv1.CurrentRow != null && !dgv1.CurrentRow.IsNewRow)
            {
                DataGridViewRow row = dgv1.CurrentRow;
                // A null ID cell becomes an empty string, which sends the handler to the "select a
                // command row" message instead of the editor.
                string sID = row.Cells[0].Value != null ? row.Cells[0].Value.ToString() : "";
                string sValue = row.Cells[1].Value != null ? row.Cells[1].Value.ToString() : "";
                if (sID != "")
                {
                    // The edit dialog opens prefilled with the current value. Nothing changes
                    // unless it returns OK.
                    fmValueEdit fm = new fmValueEdit(XmlDoc);
                    fm.txtValue.Text = sValue;
                    if (fm.ShowDialog() == DialogResult.OK)
                    {
                        // The row's ID text matches the Command's ID attribute because init and
                        // add keep the grid and the XML numbered in step.
                        XmlNode xn = XmlNode.SelectSingleNode("ZM_QZ/Command[@ID='" + sID + "']");
                        if (xn != null)
                        {
                            // Grid and XML are updated together only when the node is found. The
                            // text is stored untrimmed here, while the add path trims it.
                            row.Cells[1].Value = fm.txtValue.Text;
                            xn.Attributes.GetNamedItem("Value").Value = fm.txtValue.Text;
                        }
                    }
                }
                else {
                    MessageBox.Show("请选择命令行！");
                }
            }
        }

        /// <summary>
        /// Appends a new ZM_QZ Command with the next sequential ID after the dialog returns OK.
        /// </summary>
        private void cms_zm_qz_add_Click(object sender, EventArgs e)
        {
            fmValueEdit fm = new fmValueEdit(XmlDoc);
            if (fm.ShowDialog() == DialogResult.OK)
            {
                // Creates the section on first use, as initZM_QZData does.
                XmlNode xn = XmlNode.SelectSingleNode("ZM_QZ");
                if (xn == null)
                {
                    XmlElement xe = (XmlElement)XmlNode;
                    XmlElement xe1 = XmlDoc.CreateElement("ZM_QZ");
                    xe.AppendChild(xe1);
                    xn = XmlNode.SelectSingleNode("ZM_QZ");
                }
                XmlNodeList xnl = xn.SelectNodes("Command");
                // IDs are assumed to be 1..n. For example, three Commands numbered 1, 2, 3 give
                // nID 4.
                int nID = xnl.Count + 1;
                XmlNode xn2 = xn.SelectSingleNode("Command[@ID='" + nID + "']");
                // If a Command already carries that ID (possible only when the IDs are not
                // contiguous, such as 1, 2, 4), nothing is added and no message is shown.
                if (xn2 == null)
                {
                    XmlElement xe = (XmlElement)xn;
                    XmlElement xe1 = XmlDoc.CreateElement("Command");
                    xe1.SetAttribute("ID", nID.ToString());
                    xe1.SetAttribute("Value", fm.txtValue.Text.Trim());
                    xe.AppendChild(xe1);
                    DataGridViewRow row1 = new DataGridViewRow();
                    DataGridViewTextBoxCell dc = new DataGridViewTextBoxCell();
                    // The ID cell gets an int here, but a string in init. The editors call
                    // ToString, so both forms work.
                    dc.Value = nID;
                    row1.Cells.Add(dc);
                    DataGridViewTextBoxCell dc1 = new DataGridViewTextBoxCell();
                    dc1.Value = fm.txtValue.Text.Trim();
                    row1.Cells.Add(dc1);
                    dgv1.Rows.Add(row1);
                }
            }
        }

        /// <summary>
        /// Delegates to the double-click editor, which works from CurrentRow alone.
        /// </summary>
        private void cms_zm_qz_edit_Click(object sender, EventArgs e)
        {
            dgv1_CellDoubleClick(null, null);
        }

        /// <summary>
        /// Removes the selected ZM_QZ Command after confirmation, then rebuilds the grid.
        /// </summary>
        private void cms_zm_qz_del_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定删除吗？删除后将不能恢复。", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Stop) == DialogResult.OK)
            {
                if (dgv1.CurrentRow != null && !dgv1.CurrentRow.IsNewRow)
                {
                    DataGridViewRow row = dgv1.CurrentRow;
                    string sID = row.Cells[0].Value != null ? row.Cells[0].Value.ToString() : "";

                    // Both the Command and its parent section are looked up by XPath from the
                    // row's ID.
                    XmlNode xn = XmlNode.SelectSingleNode("ZM_QZ/Command[@ID='" + sID + "']");
                    XmlNode xnp = XmlNode.SelectSingleNode("ZM_QZ");
                    xnp.RemoveChild(xn);
                    // The rebuild renumbers the remaining Commands. Deleting ID 2 from 1, 2, 3
                    // leaves IDs 1 and 2, which keeps the add path's count+1 rule valid.
                    initZM_QZData();
                }
            }
        }

        /// <summary>
        /// 初始化开料面开料命令
        /// </summary>
        private void initZM_QZData()
        {
            // A missing section is appended empty, so the grid loads with no rows and later adds
            // have a parent.
            XmlNode xn = XmlNode.SelectSingleNode("ZM_QZ");
            if (xn == null)
            {
                XmlElement xe = (XmlElement)XmlNode;
                XmlElement xe1 = XmlDoc.CreateElement("ZM_QZ");
                xe.AppendChild(xe1);
                xn = XmlNode.SelectSingleNode("ZM_QZ");
            }
            // Rewrites the ID of each child in document order to 1, 2, 3 and so on, whatever the
            // stored values were. For example, stored IDs 5, 9 become 1, 2.
            int nID = 1;
            foreach (XmlNode x in xn.ChildNodes)
            {
                x.Attributes.GetNamedItem("ID").Value = nID.ToString();
                nID++;
            }

            // The grid is cleared and refilled from the renumbered Commands, so its rows match the
            // XML order.
            XmlNodeList xnl = xn.SelectNodes("Command");
            dgv1.Rows.Clear();
            foreach (XmlNode x in xnl)
            {
                string sID = x.Attributes.GetNamedItem("ID").Value;
                string sValue = x.Attributes.GetNamedItem("Value").Value;
                DataGridViewRow row = new DataGridViewRow();
                // An exception while building a row is swallowed, and that row is left out of the
                // grid.
                try
                {
                    DataGridViewTextBoxCell dc = new DataGridViewTextBoxCell();
                    dc.Value = sID;
                    row.Cells.Add(dc);
                    DataGridViewTextBoxCell dc1 = new DataGridViewTextBoxCell();
                    dc1.Value = sValue;
                    row.Cells.Add(dc1);
                    dgv1.Rows.Add(row);
                }
                catch { }
            }
        }

        /// <summary>
        /// Same editor as for dgv1, working against the FM_QZ section.
        /// </summary>
        private void dgv_prefix_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgv_prefix.CurrentRow != null && !dgv_prefix.CurrentRow.IsNewRow)
            {
                DataGridViewRow row = dgv_prefix.CurrentRow;
                string sID = row.Cells[0].Value != null ? row.Cells[0].Value.ToString() : "";
                string sValue = row.Cells[1].Value != null ? row.Cells[1].Value.ToString() : "";
                if (sID != "")
                {
                    fmValueEdit fm = new fmValueEdit(XmlDoc);
                    fm.txtValue.Text = sValue;
                    if (fm.ShowDialog() == DialogResult.OK)
                    {
                        // Looks up the Command by the row's ID inside FM_QZ. If it is not found,
                        // neither the grid nor the XML changes.
                        XmlNode xn = XmlNode.SelectSingleNode("FM_QZ/Command[@ID='" + sID + "']");
                        if (xn != null)
                        {
                            row.Cells[1].Value = fm.txtValue.Text;
                            xn.Attributes.GetNamedItem("Value").Value = fm.txtValue.Text;
                        }
                    }
                }
                else
                {
                    MessageBox.Show("请选择命令行！");
                }
            }
        }

        /// <summary>
        /// Adds to FM_QZ with the same count+1 numbering. For example, two existing Commands give
        /// ID 3.
        /// </summary>
        private void cms_fm_qz_add_Click(object sender, EventArgs e)
        {
            fmValueEdit fm = new fmValueEdit(XmlDoc);
            if (fm.ShowDialog() == DialogResult.OK)
            {
                XmlNode xn = XmlNode.SelectSingleNode("FM_QZ");
                // Creates the FM_QZ section under XmlNode if this is the first command.
                if (xn == null)
                {
                    XmlElement xe = (XmlElement)XmlNode;
                    XmlElement xe1 = XmlDoc.CreateElement("FM_QZ");
                    xe.AppendChild(xe1);
                    xn = XmlNode.SelectSingleNode("FM_QZ");
                }
                XmlNodeList xnl = xn.SelectNodes("Command");
                int nID = xnl.Count + 1;
                // An ID that is already taken makes the add a silent no-op.
                XmlNode xn2 = xn.SelectSingleNode("Command[@ID='" + nID + "']");
                if (xn2 == null)
                {
                    XmlElement xe = (XmlElement)xn;
                    XmlElement xe1 = XmlDoc.CreateElement("Command");
                    xe1.SetAttribute("ID", nID.ToString());
                    xe1.SetAttribute("Value", fm.txtValue.Text.Trim());
                    xe.AppendChild(xe1);
                    DataGridViewRow row1 = new DataGridViewRow();
                    DataGridViewTextBoxCell dc = new DataGridViewTextBoxCell();
                    dc.Value = nID;
                    row1.Cells.Add(dc);
                    DataGridViewTextBoxCell dc1 = new DataGridViewTextBoxCell();
                    dc1.Value = fm.txtValue.Text.Trim();
                    row1.Cells.Add(dc1);
                    dgv_prefix.Rows.Add(row1);
                }
            }
        }

        /// <summary>
        /// Routes the edit menu item to the FM_QZ double-click editor.
        /// </summary>
        private void cms_fm_qz_edit_Click(object sender, EventArgs e)
        {
            dgv_prefix_CellDoubleClick(null, null);
        }

        /// <summary>
        /// Deletes the selected FM_QZ Command after confirmation.
        /// </summary>
        private void cms_fm_qz_del_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定删除吗？删除后将不能恢复。", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Stop) == DialogResult.OK)
            {
                if (dgv_prefix.CurrentRow != null && !dgv_prefix.CurrentRow.IsNewRow)
                {
                    DataGridViewRow row = dgv_prefix.CurrentRow;
                    string sID = row.Cells[0].Value != null ? row.Cells[0].Value.ToString() : "";

                    XmlNode xn = XmlNode.SelectSingleNode("FM_QZ/Command[@ID='" + sID + "']");
                    XmlNode xnp = XmlNode.SelectSingleNode("FM_QZ");
                    xnp.RemoveChild(xn);
                    // Renumbering through init closes the gap left by the removed Command.
                    initFM_QZData();
                }
            }
        }

        /// <summary>
        /// 初始化反面加开料命令
        /// </summary>
        private void initFM_QZData()
        {
            // Ensures the FM_QZ section exists before numbering and listing it.
            XmlNode xn = XmlNode.SelectSingleNode("FM_QZ");
            if (xn == null)
            {
                XmlElement xe = (XmlElement)XmlNode;
                XmlElement xe1 = XmlDoc.CreateElement("FM_QZ");
                xe.AppendChild(xe1);
                xn = XmlNode.SelectSingleNode("FM_QZ");
            }
            // Renumbers the children 1..n in document order.
            int nID = 1;
            foreach (XmlNode x in xn.ChildNodes)
            {
                x.Attributes.GetNamedItem("ID").Value = nID.ToString();
                nID++;
            }

            XmlNodeList xnl = xn.SelectNodes("Command");
            // The grid is rebuilt from scratch on each call, including after every delete.
            dgv_prefix.Rows.Clear();
            foreach (XmlNode x in xnl)
            {
                string sID = x.Attributes.GetNamedItem("ID").Value;
                string sValue = x.Attributes.GetNamedItem("Value").Value;
                DataGridViewRow row = new DataGridViewRow();
                // Rows that fail to build are dropped without notice.
                try
                {
                    DataGridViewTextBoxCell dc = new DataGridViewTextBoxCell();
                    dc.Value = sID;
                    row.Cells.Add(dc);
                    DataGridViewTextBoxCell dc1 = new DataGridViewTextBoxCell();
                    dc1.Value = sValue;
                    row.Cells.Add(dc1);
                    dgv_prefix.Rows.Add(row);
                }
                catch { }
            }
        }

        /// <summary>
        /// Fills all four grids. When sections are missing they are appended in the call order
        /// ZM_QZ, FM_QZ, FM_HZ, ZM_HZ, and the renumbering here also normalises any stored IDs.
        /// </summary>
        private void fmStandSizeCmd_Load(object sender, EventArgs e)
        {
            initZM_QZData();
            initFM_QZData();
            initFM_HZData();
            initZM_HZData();
        }

        /// <summary>
        /// Editor for the ZM_HZ grid, following the same rules as the other three editors.
        /// </summary>
        private void dgv_zm_hz_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgv_zm_hz.CurrentRow != null && !dgv_zm_hz.CurrentRow.IsNewRow)
            {
                DataGridViewRow row = dgv_zm_hz.CurrentRow;
                string sID = row.Cells[0].Value != null ? row.Cells[0].Value.ToString() : "";
                string sValue = row.Cells[1].Value != null ? row.Cells[1].Value.ToString() : "";
                if (sID != "")
                {
                    fmValueEdit fm = new fmValueEdit(XmlDoc);
                    fm.txtValue.Text = sValue;
                    if (fm.ShowDialog() == DialogResult.OK)
                    {
                        // Looks up the Command by ID inside ZM_HZ. The grid cell is updated only
                        // if the node exists.
                        XmlNode xn = XmlNode.SelectSingleNode("ZM_HZ/Command[@ID='" + sID + "']");
                        if (xn != null)
                        {
                            row.Cells[1].Value = fm.txtValue.Text;
                            xn.Attributes.GetNamedItem("Value").Value = fm.txtValue.Text;
                        }
                    }
                }
                else
                {
                    MessageBox.Show("请选择命令行！");
                }
            }
        }

        /// <summary>
        /// Adds a ZM_HZ Command whose ID is one more than the current Command count.
        /// </summary>
        private void cms_zm_hz_add_Click(object sender, EventArgs e)
        {
            fmValueEdit fm = new fmValueEdit(XmlDoc);
            if (fm.ShowDialog() == DialogResult.OK)
            {
                XmlNode xn = XmlNode.SelectSingleNode("ZM_HZ");
                // Creates the ZM_HZ section on first use.
                if (xn == null)
                {
                    XmlElement xe = (XmlElement)XmlNode;
                    XmlElement xe1 = XmlDoc.CreateElement("ZM_HZ");
                    xe.AppendChild(xe1);
                    xn = XmlNode.SelectSingleNode("ZM_HZ");
                }
                XmlNodeList xnl = xn.SelectNodes("Command");
                int nID = xnl.Count + 1;
                XmlNode xn2 = xn.SelectSingleNode("Command[@ID='" + nID + "']");
                // Appends only when the computed ID is free. The new row is added at the bottom,
                // matching its position in the XML.
                if (xn2 == null)
                {
                    XmlElement xe = (XmlElement)xn;
                    XmlElement xe1 = XmlDoc.CreateElement("Command");
                    xe1.SetAttribute("ID", nID.ToString());
                    xe1.SetAttribute("Value", fm.txtValue.Text.Trim());
                    xe.AppendChild(xe1);
                    DataGridViewRow row1 = new DataGridViewRow();
                    DataGridViewTextBoxCell dc = new DataGridViewTextBoxCell();
                    dc.Value = nID;
                    row1.Cells.Add(dc);
                    DataGridViewTextBoxCell dc1 = new DataGridViewTextBoxCell();
                    dc1.Value = fm.txtValue.Text.Trim();
                    row1.Cells.Add(dc1);
                    dgv_zm_hz.Rows.Add(row1);
                }
            }
        }

        /// <summary>
        /// Routes the edit menu item to the ZM_HZ editor with null arguments.
        /// </summary>
        private void cms_zm_hz_edit_Click(object sender, EventArgs e)
        {
            dgv_zm_hz_CellDoubleClick(null, null);
        }

        /// <summary>
        /// Deletes the selected ZM_HZ Command after confirmation.
        /// </summary>
        private void cms_zm_hz_del_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定删除吗？删除后将不能恢复。", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Stop) == DialogResult.OK)
            {
                if (dgv_zm_hz.CurrentRow != null && !dgv_zm_hz.CurrentRow.IsNewRow)
                {
                    DataGridViewRow row = dgv_zm_hz.CurrentRow;
                    string sID = row.Cells[0].Value != null ? row.Cells[0].Value.ToString() : "";

                    XmlNode xn = XmlNode.SelectSingleNode("ZM_HZ/Command[@ID='" + sID + "']");
                    XmlNode xnp = XmlNode.SelectSingleNode("ZM_HZ");
                    xnp.RemoveChild(xn);
                    // Rebuilding renumbers the remaining ZM_HZ Commands to 1..n.
                    initZM_HZData();
                }
            }
        }

        /// <summary>
        /// 初始化开料面后缀
        /// </summary>
        private void initZM_HZData()
        {
            // A missing ZM_HZ section is created empty.
            XmlNode xn = XmlNode.SelectSingleNode("ZM_HZ");
            if (xn == null)
            {
                XmlElement xe = (XmlElement)XmlNode;
                XmlElement xe1 = XmlDoc.CreateElement("ZM_HZ");
                xe.AppendChild(xe1);
                xn = XmlNode.SelectSingleNode("ZM_HZ");
            }
            // Sequential renumbering in document order, the same as in the other init methods.
            int nID = 1;
            foreach (XmlNode x in xn.ChildNodes)
            {
                x.Attributes.GetNamedItem("ID").Value = nID.ToString();
                nID++;
            }

            XmlNodeList xnl = xn.SelectNodes("Command");
            // The ZM_HZ grid is cleared, then refilled row by row.
            dgv_zm_hz.Rows.Clear();
            foreach (XmlNode x in xnl)
            {
                string sID = x.Attributes.GetNamedItem("ID").Value;
                string sValue = x.Attributes.GetNamedItem("Value").Value;
                DataGridViewRow row = new DataGridViewRow();
                try
                {
                    DataGridViewTextBoxCell dc = new DataGridViewTextBoxCell();
                    dc.Value = sID;
                    row.Cells.Add(dc);
                    DataGridViewTextBoxCell dc1 = new DataGridViewTextBoxCell();
                    dc1.Value = sValue;
                    row.Cells.Add(dc1);
                    dgv_zm_hz.Rows.Add(row);
                }
                catch { }
            }
        }

        /// <summary>
        /// Editor for the FM_HZ grid.
        /// </summary>
        private void dgv_fm_hz_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgv_fm_hz.CurrentRow != null && !dgv_fm_hz.CurrentRow.IsNewRow)
            {
                DataGridViewRow row = dgv_fm_hz.CurrentRow;
                string sID = row.Cells[0].Value != null ? row.Cells[0].Value.ToString() : "";
                string sValue = row.Cells[1].Value != null ? row.Cells[1].Value.ToString() : "";
                if (sID != "")
                {
                    fmValueEdit fm = new fmValueEdit(XmlDoc);
                    fm.txtValue.Text = sValue;
                    if (fm.ShowDialog() == DialogResult.OK)
                    {
                        // Looks up the Command by ID inside FM_HZ. The new text is stored
                        // untrimmed.
                        XmlNode xn = XmlNode.SelectSingleNode("FM_HZ/Command[@ID='" + sID + "']");
                        if (xn != null)
                        {
                            row.Cells[1].Value = fm.txtValue.Text;
                            xn.Attributes.GetNamedItem("Value").Value = fm.txtValue.Text;
                        }
                    }
                }
                else
                {
                    MessageBox.Show("请选择命令行！");
                }
            }
        }

        /// <summary>
        /// Adds an FM_HZ Command using count+1 numbering.
        /// </summary>
        private void csm_fm_hz_add_Click(object sender, EventArgs e)
        {
            fmValueEdit fm = new fmValueEdit(XmlDoc);
            if (fm.ShowDialog() == DialogResult.OK)
            {
                XmlNode xn = XmlNode.SelectSingleNode("FM_HZ");
                // Creates the FM_HZ section under XmlNode when absent.
                if (xn == null)
                {
                    XmlElement xe = (XmlElement)XmlNode;
                    XmlElement xe1 = XmlDoc.CreateElement("FM_HZ");
                    xe.AppendChild(xe1);
                    xn = XmlNode.SelectSingleNode("FM_HZ");
                }
                XmlNodeList xnl = xn.SelectNodes("Command");
                int nID = xnl.Count + 1;
                XmlNode xn2 = xn.SelectSingleNode("Command[@ID='" + nID + "']");
                // Skips the add silently if the ID is taken.
                if (xn2 == null)
                {
                    XmlElement xe = (XmlElement)xn;
                    XmlElement xe1 = XmlDoc.CreateElement("Command");
                    xe1.SetAttribute("ID", nID.ToString());
                    xe1.SetAttribute("Value", fm.txtValue.Text.Trim());
                    xe.AppendChild(xe1);
                    DataGridViewRow row1 = new DataGridViewRow();
                    DataGridViewTextBoxCell dc = new DataGridViewTextBoxCell();
                    dc.Value = nID;
                    row1.Cells.Add(dc);
                    DataGridViewTextBoxCell dc1 = new DataGridViewTextBoxCell();
                    dc1.Value = fm.txtValue.Text.Trim();
                    row1.Cells.Add(dc1);
                    dgv_fm_hz.Rows.Add(row1);
                }
            }
        }

        /// <summary>
        /// Routes the edit menu item to the FM_HZ editor.
        /// </summary>
        private void csm_fm_hz_edit_Click(object sender, EventArgs e)
        {
            dgv_fm_hz_CellDoubleClick(null, null);
        }

        /// <summary>
        /// Deletes the selected FM_HZ Command after confirmation.
        /// </summary>
        private void csm_fm_hz_del_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定删除吗？删除后将不能恢复。", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Stop) == DialogResult.OK)
            {
                if (dgv_fm_hz.CurrentRow != null && !dgv_fm_hz.CurrentRow.IsNewRow)
                {
                    DataGridViewRow row = dgv_fm_hz.CurrentRow;
                    string sID = row.Cells[0].Value != null ? row.Cells[0].Value.ToString() : "";

                    XmlNode xn = XmlNode.SelectSingleNode("FM_HZ/Command[@ID='" + sID + "']");
                    XmlNode xnp = XmlNode.SelectSingleNode("FM_HZ");
                    xnp.RemoveChild(xn);
                    // The rebuild renumbers the rest. For example, deleting 1 of 1, 2 leaves a
                    // single Command with ID 1.
                    initFM_HZData();
                }
            }
        }
        /// <summary>
        /// 初始化反面后缀
        /// </summary>
        private void initFM_HZData()
        {
            // Ensures the FM_HZ section exists.
            XmlNode xn = XmlNode.SelectSingleNode("FM_HZ");
            if (xn == null)
            {
                XmlElement xe = (XmlElement)XmlNode;
                XmlElement xe1 = XmlDoc.CreateElement("FM_HZ");
                xe.AppendChild(xe1);
                xn = XmlNode.SelectSingleNode("FM_HZ");
            }
            // Renumbers the FM_HZ children 1..n.
            int nID = 1;
            foreach (XmlNode x in xn.ChildNodes)
            {
                x.Attributes.GetNamedItem("ID").Value = nID.ToString();
                nID++;
            }

            XmlNodeList xnl = xn.SelectNodes("Command");
            // Clears the FM_HZ grid before refilling it from the XML.
            dgv_fm_hz.Rows.Clear();
            foreach (XmlNode x in xnl)
            {
                string sID = x.Attributes.GetNamedItem("ID").Value;
                string sValue = x.Attributes.GetNamedItem("Value").Value;
                DataGridViewRow row = new DataGridViewRow();
                // A row that throws while being built is skipped.
                try
                {
                    DataGridViewTextBoxCell dc = new DataGridViewTextBoxCell();
                    dc.Value = sID;
                    row.Cells.Add(dc);
                    DataGridViewTextBoxCell dc1 = new DataGridViewTextBoxCell();
                    dc1.Value = sValue;
                    row.Cells.Add(dc1);
                    dgv_fm_hz.Rows.Add(row);
                }
                catch { }
            }
        }
    }
}
