namespace ScenseBase
{
    partial class FormSystemSet
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControlSystemSet = new System.Windows.Forms.TabControl();
            this.tabPageModel = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.treeViewModel = new System.Windows.Forms.TreeView();
            this.contextMenuStripModel = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItemAddNode1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemAddNode2 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemAddModel = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemModifyNode = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemDel = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.panelModelimg = new System.Windows.Forms.Panel();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.label51 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.buttonDel = new System.Windows.Forms.Button();
            this.buttonModify = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.label35 = new System.Windows.Forms.Label();
            this.textBoxFileName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxmodelname = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxmodelgao = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxmodelkuan = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxmodelchang = new System.Windows.Forms.TextBox();
            this.tabPageDoor = new System.Windows.Forms.TabPage();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.treeViewdoor = new System.Windows.Forms.TreeView();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.textBoxtextBoxGroundHeigth2 = new System.Windows.Forms.TextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.textBoxnewdoorheight = new System.Windows.Forms.TextBox();
            this.textBoxnewdoorthickness = new System.Windows.Forms.TextBox();
            this.textBoxnewdoorwidth = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.buttonnewdooradd = new System.Windows.Forms.Button();
            this.buttonnewdoordwgfind = new System.Windows.Forms.Button();
            this.textBoxnewdoordwgpath = new System.Windows.Forms.TextBox();
            this.buttonnewdoorjpgfind = new System.Windows.Forms.Button();
            this.textBoxnewdoorjpgpath = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.textBoxnewdoorname = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBoxdoorsize = new System.Windows.Forms.GroupBox();
            this.textBoxGroundHeigth = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.buttondoordel = new System.Windows.Forms.Button();
            this.buttondoorset = new System.Windows.Forms.Button();
            this.textBoxdoorheight = new System.Windows.Forms.TextBox();
            this.textBoxdoorthickness = new System.Windows.Forms.TextBox();
            this.textBoxdoorwidth = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label = new System.Windows.Forms.Label();
            this.tabPageStyle = new System.Windows.Forms.TabPage();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.buttonstyledel = new System.Windows.Forms.Button();
            this.treeViewstyle = new System.Windows.Forms.TreeView();
            this.contextMenuStripsetname = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.修改ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonstylenew = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.buttonstyleOK = new System.Windows.Forms.Button();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.pictureBoxcolorstyle = new System.Windows.Forms.PictureBox();
            this.label26 = new System.Windows.Forms.Label();
            this.buttoncolorstylepicchange = new System.Windows.Forms.Button();
            this.textBoxcolorstylepic = new System.Windows.Forms.TextBox();
            this.panelcolorstylecolor = new System.Windows.Forms.Panel();
            this.label24 = new System.Windows.Forms.Label();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.treeViewcolorstyle = new System.Windows.Forms.TreeView();
            this.buttongroundstyledel = new System.Windows.Forms.Button();
            this.buttongroundstyleadd = new System.Windows.Forms.Button();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.paneloutwalllinecolor = new System.Windows.Forms.Panel();
            this.textBoxoutwalllinewidth = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.textBoxoutwallwidth = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.paneloutwallcolor = new System.Windows.Forms.Panel();
            this.label20 = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.panelinwalllinecolor = new System.Windows.Forms.Panel();
            this.textBoxinwalllinewidth = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.textBoxinwallwidth = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.panelinwallcolor = new System.Windows.Forms.Panel();
            this.label19 = new System.Windows.Forms.Label();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.label25 = new System.Windows.Forms.Label();
            this.panellinecolor = new System.Windows.Forms.Panel();
            this.panelbodycolor = new System.Windows.Forms.Panel();
            this.panelfillcolor = new System.Windows.Forms.Panel();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.textBoxlinewidth = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.tabPageBasic = new System.Windows.Forms.TabPage();
            this.buttonstandardsave = new System.Windows.Forms.Button();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.textBoxgridlinewith = new System.Windows.Forms.TextBox();
            this.label45 = new System.Windows.Forms.Label();
            this.textBoxGridUint = new System.Windows.Forms.TextBox();
            this.panelgridcolor10 = new System.Windows.Forms.Panel();
            this.label49 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.panelgridcolor1 = new System.Windows.Forms.Panel();
            this.panelgridcolor5 = new System.Windows.Forms.Panel();
            this.label46 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.textBoxScenseSizeheight = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.textBoxfloorheigth = new System.Windows.Forms.TextBox();
            this.panelbackColor = new System.Windows.Forms.Panel();
            this.label37 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.textBoxscale = new System.Windows.Forms.TextBox();
            this.textBoxUrl = new System.Windows.Forms.TextBox();
            this.textBoxScenseSizewidth = new System.Windows.Forms.TextBox();
            this.label43 = new System.Windows.Forms.Label();
            this.textBoxpassword = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.textBoxusername = new System.Windows.Forms.TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.textBoxFtp = new System.Windows.Forms.TextBox();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.buttontexthousefont = new System.Windows.Forms.Button();
            this.buttontextareafont = new System.Windows.Forms.Button();
            this.buttontextroomareafont = new System.Windows.Forms.Button();
            this.buttontextroomfont = new System.Windows.Forms.Button();
            this.buttontextlinefont = new System.Windows.Forms.Button();
            this.textBoxtexthousefontsize = new System.Windows.Forms.TextBox();
            this.textBoxtextareafontsize = new System.Windows.Forms.TextBox();
            this.textBoxtextroomareafontsize = new System.Windows.Forms.TextBox();
            this.textBoxtextroomfontsize = new System.Windows.Forms.TextBox();
            this.textBoxtextlinefontsize = new System.Windows.Forms.TextBox();
            this.textBoxTexthousesFont = new System.Windows.Forms.TextBox();
            this.textBoxTextAreaFont = new System.Windows.Forms.TextBox();
            this.textBoxTextRoomareaFont = new System.Windows.Forms.TextBox();
            this.textBoxTextRoomFont = new System.Windows.Forms.TextBox();
            this.textBoxTextLineFont = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.textBoxoutlinehousewidth = new System.Windows.Forms.TextBox();
            this.textBoxlinehousewidth = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.tabControlSystemSet.SuspendLayout();
            this.tabPageModel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.contextMenuStripModel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).BeginInit();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            this.groupBox15.SuspendLayout();
            this.tabPageDoor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBoxdoorsize.SuspendLayout();
            this.tabPageStyle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.contextMenuStripsetname.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxcolorstyle)).BeginInit();
            this.groupBox10.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.tabPageBasic.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlSystemSet
            // 
            this.tabControlSystemSet.Controls.Add(this.tabPageModel);
            this.tabControlSystemSet.Controls.Add(this.tabPageDoor);
            this.tabControlSystemSet.Controls.Add(this.tabPageStyle);
            this.tabControlSystemSet.Controls.Add(this.tabPageBasic);
            this.tabControlSystemSet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlSystemSet.Location = new System.Drawing.Point(0, 0);
            this.tabControlSystemSet.Name = "tabControlSystemSet";
            this.tabControlSystemSet.SelectedIndex = 0;
            this.tabControlSystemSet.Size = new System.Drawing.Size(811, 562);
            this.tabControlSystemSet.TabIndex = 0;
            this.tabControlSystemSet.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControlSystemSet_Selected);
            // 
            // tabPageModel
            // 
            this.tabPageModel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPageModel.Controls.Add(this.splitContainer1);
            this.tabPageModel.Location = new System.Drawing.Point(4, 21);
            this.tabPageModel.Name = "tabPageModel";
            this.tabPageModel.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageModel.Size = new System.Drawing.Size(803, 537);
            this.tabPageModel.TabIndex = 0;
            this.tabPageModel.Text = "设置家具";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(3, 3);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.treeViewModel);
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer4);
            this.splitContainer1.Size = new System.Drawing.Size(797, 531);
            this.splitContainer1.SplitterDistance = 241;
            this.splitContainer1.TabIndex = 0;
            // 
            // treeViewModel
            // 
            this.treeViewModel.ContextMenuStrip = this.contextMenuStripModel;
            this.treeViewModel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewModel.HideSelection = false;
            this.treeViewModel.Location = new System.Drawing.Point(0, 0);
            this.treeViewModel.Name = "treeViewModel";
            this.treeViewModel.Size = new System.Drawing.Size(241, 531);
            this.treeViewModel.TabIndex = 0;
            this.treeViewModel.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewModel_AfterSelect);
            // 
            // contextMenuStripModel
            // 
            this.contextMenuStripModel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemAddNode1,
            this.ToolStripMenuItemAddNode2,
            this.ToolStripMenuItemAddModel,
            this.ToolStripMenuItemModifyNode,
            this.ToolStripMenuItemDel});
            this.contextMenuStripModel.Name = "contextMenuStripModel";
            this.contextMenuStripModel.Size = new System.Drawing.Size(143, 114);
            // 
            // ToolStripMenuItemAddNode1
            // 
            this.ToolStripMenuItemAddNode1.Name = "ToolStripMenuItemAddNode1";
            this.ToolStripMenuItemAddNode1.Size = new System.Drawing.Size(142, 22);
            this.ToolStripMenuItemAddNode1.Text = "添加一级节点";
            this.ToolStripMenuItemAddNode1.Click += new System.EventHandler(this.ToolStripMenuItemAddNode1_Click);
            // 
            // ToolStripMenuItemAddNode2
            // 
            this.ToolStripMenuItemAddNode2.Name = "ToolStripMenuItemAddNode2";
            this.ToolStripMenuItemAddNode2.Size = new System.Drawing.Size(142, 22);
            this.ToolStripMenuItemAddNode2.Text = "添加二级节点";
            this.ToolStripMenuItemAddNode2.Click += new System.EventHandler(this.ToolStripMenuItemAddNode2_Click);
            // 
            // ToolStripMenuItemAddModel
            // 
            this.ToolStripMenuItemAddModel.Name = "ToolStripMenuItemAddModel";
            this.ToolStripMenuItemAddModel.Size = new System.Drawing.Size(142, 22);
            this.ToolStripMenuItemAddModel.Text = "添加家具";
            this.ToolStripMenuItemAddModel.Click += new System.EventHandler(this.ToolStripMenuItemAddModel_Click);
            // 
            // ToolStripMenuItemModifyNode
            // 
            this.ToolStripMenuItemModifyNode.Name = "ToolStripMenuItemModifyNode";
            this.ToolStripMenuItemModifyNode.Size = new System.Drawing.Size(142, 22);
            this.ToolStripMenuItemModifyNode.Text = "修改节点";
            this.ToolStripMenuItemModifyNode.Click += new System.EventHandler(this.ToolStripMenuItemModifyNode_Click);
            // 
            // ToolStripMenuItemDel
            // 
            this.ToolStripMenuItemDel.Name = "ToolStripMenuItemDel";
            this.ToolStripMenuItemDel.Size = new System.Drawing.Size(142, 22);
            this.ToolStripMenuItemDel.Text = "删除节点";
            this.ToolStripMenuItemDel.Click += new System.EventHandler(this.ToolStripMenuItemDel_Click);
            // 
            // splitContainer4
            // 
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.Location = new System.Drawing.Point(0, 0);
            this.splitContainer4.Name = "splitContainer4";
            this.splitContainer4.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer4.Panel1.Controls.Add(this.panelModelimg);
            this.splitContainer4.Panel2.Controls.Add(this.groupBox15);
            this.splitContainer4.Size = new System.Drawing.Size(552, 531);
            this.splitContainer4.SplitterDistance = 404;
            this.splitContainer4.TabIndex = 0;
            // 
            // panelModelimg
            // 
            this.panelModelimg.AutoScroll = true;
            this.panelModelimg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelModelimg.Location = new System.Drawing.Point(0, 0);
            this.panelModelimg.Name = "panelModelimg";
            this.panelModelimg.Size = new System.Drawing.Size(552, 404);
            this.panelModelimg.TabIndex = 0;
            // 
            // groupBox15
            // 
            this.groupBox15.Controls.Add(this.label51);
            this.groupBox15.Controls.Add(this.textBox1);
            this.groupBox15.Controls.Add(this.buttonDel);
            this.groupBox15.Controls.Add(this.buttonModify);
            this.groupBox15.Controls.Add(this.button1);
            this.groupBox15.Controls.Add(this.label35);
            this.groupBox15.Controls.Add(this.textBoxFileName);
            this.groupBox15.Controls.Add(this.label4);
            this.groupBox15.Controls.Add(this.textBoxmodelname);
            this.groupBox15.Controls.Add(this.label3);
            this.groupBox15.Controls.Add(this.textBoxmodelgao);
            this.groupBox15.Controls.Add(this.label2);
            this.groupBox15.Controls.Add(this.textBoxmodelkuan);
            this.groupBox15.Controls.Add(this.label1);
            this.groupBox15.Controls.Add(this.textBoxmodelchang);
            this.groupBox15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox15.Location = new System.Drawing.Point(0, 0);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(552, 123);
            this.groupBox15.TabIndex = 0;
            this.groupBox15.TabStop = false;
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(405, 23);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(53, 12);
            this.label51.TabIndex = 14;
            this.label51.Text = "离地高度";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(459, 20);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(90, 21);
            this.textBox1.TabIndex = 13;
            // 
            // buttonDel
            // 
            this.buttonDel.Location = new System.Drawing.Point(242, 92);
            this.buttonDel.Name = "buttonDel";
            this.buttonDel.Size = new System.Drawing.Size(75, 23);
            this.buttonDel.TabIndex = 12;
            this.buttonDel.Text = "删除";
            this.buttonDel.UseVisualStyleBackColor = true;
            this.buttonDel.Click += new System.EventHandler(this.buttonDel_Click);
            // 
            // buttonModify
            // 
            this.buttonModify.Location = new System.Drawing.Point(137, 93);
            this.buttonModify.Name = "buttonModify";
            this.buttonModify.Size = new System.Drawing.Size(75, 23);
            this.buttonModify.TabIndex = 11;
            this.buttonModify.Text = "保存";
            this.buttonModify.UseVisualStyleBackColor = true;
            this.buttonModify.Click += new System.EventHandler(this.buttonModify_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(275, 44);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(46, 25);
            this.button1.TabIndex = 10;
            this.button1.Text = "更换";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.buttonpicchange_Click);
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(134, 50);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(41, 12);
            this.label35.TabIndex = 9;
            this.label35.Text = "图片名";
            // 
            // textBoxFileName
            // 
            this.textBoxFileName.Location = new System.Drawing.Point(178, 47);
            this.textBoxFileName.Name = "textBoxFileName";
            this.textBoxFileName.Size = new System.Drawing.Size(90, 21);
            this.textBoxFileName.TabIndex = 8;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(5, 50);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 12);
            this.label4.TabIndex = 7;
            this.label4.Text = "名称";
            // 
            // textBoxmodelname
            // 
            this.textBoxmodelname.Location = new System.Drawing.Point(40, 47);
            this.textBoxmodelname.Name = "textBoxmodelname";
            this.textBoxmodelname.Size = new System.Drawing.Size(90, 21);
            this.textBoxmodelname.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(279, 23);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "高度";
            // 
            // textBoxmodelgao
            // 
            this.textBoxmodelgao.Location = new System.Drawing.Point(314, 20);
            this.textBoxmodelgao.Name = "textBoxmodelgao";
            this.textBoxmodelgao.Size = new System.Drawing.Size(90, 21);
            this.textBoxmodelgao.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(143, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "宽度";
            // 
            // textBoxmodelkuan
            // 
            this.textBoxmodelkuan.Location = new System.Drawing.Point(178, 20);
            this.textBoxmodelkuan.Name = "textBoxmodelkuan";
            this.textBoxmodelkuan.Size = new System.Drawing.Size(90, 21);
            this.textBoxmodelkuan.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "长度";
            // 
            // textBoxmodelchang
            // 
            this.textBoxmodelchang.Location = new System.Drawing.Point(40, 20);
            this.textBoxmodelchang.Name = "textBoxmodelchang";
            this.textBoxmodelchang.Size = new System.Drawing.Size(90, 21);
            this.textBoxmodelchang.TabIndex = 0;
            // 
            // tabPageDoor
            // 
            this.tabPageDoor.Controls.Add(this.splitContainer2);
            this.tabPageDoor.Location = new System.Drawing.Point(4, 21);
            this.tabPageDoor.Name = "tabPageDoor";
            this.tabPageDoor.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDoor.Size = new System.Drawing.Size(803, 537);
            this.tabPageDoor.TabIndex = 1;
            this.tabPageDoor.Text = "门窗设置";
            this.tabPageDoor.UseVisualStyleBackColor = true;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(3, 3);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Panel1.Controls.Add(this.groupBox1);
            this.splitContainer2.Panel2.Controls.Add(this.groupBox2);
            this.splitContainer2.Panel2.Controls.Add(this.groupBoxdoorsize);
            this.splitContainer2.Size = new System.Drawing.Size(797, 531);
            this.splitContainer2.SplitterDistance = 264;
            this.splitContainer2.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.treeViewdoor);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(264, 531);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "门窗列表";
            // 
            // treeViewdoor
            // 
            this.treeViewdoor.HideSelection = false;
            this.treeViewdoor.Location = new System.Drawing.Point(6, 19);
            this.treeViewdoor.Name = "treeViewdoor";
            this.treeViewdoor.Size = new System.Drawing.Size(244, 505);
            this.treeViewdoor.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.textBoxtextBoxGroundHeigth2);
            this.groupBox2.Controls.Add(this.label42);
            this.groupBox2.Controls.Add(this.textBoxnewdoorheight);
            this.groupBox2.Controls.Add(this.textBoxnewdoorthickness);
            this.groupBox2.Controls.Add(this.textBoxnewdoorwidth);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.buttonnewdooradd);
            this.groupBox2.Controls.Add(this.buttonnewdoordwgfind);
            this.groupBox2.Controls.Add(this.textBoxnewdoordwgpath);
            this.groupBox2.Controls.Add(this.buttonnewdoorjpgfind);
            this.groupBox2.Controls.Add(this.textBoxnewdoorjpgpath);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.textBoxnewdoorname);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Location = new System.Drawing.Point(16, 237);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(333, 263);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "添加新门窗";
            // 
            // textBoxtextBoxGroundHeigth2
            // 
            this.textBoxtextBoxGroundHeigth2.Location = new System.Drawing.Point(71, 222);
            this.textBoxtextBoxGroundHeigth2.Name = "textBoxtextBoxGroundHeigth2";
            this.textBoxtextBoxGroundHeigth2.Size = new System.Drawing.Size(87, 21);
            this.textBoxtextBoxGroundHeigth2.TabIndex = 19;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(17, 225);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(53, 12);
            this.label42.TabIndex = 18;
            this.label42.Text = "离地高度";
            // 
            // textBoxnewdoorheight
            // 
            this.textBoxnewdoorheight.Location = new System.Drawing.Point(71, 189);
            this.textBoxnewdoorheight.Name = "textBoxnewdoorheight";
            this.textBoxnewdoorheight.Size = new System.Drawing.Size(87, 21);
            this.textBoxnewdoorheight.TabIndex = 14;
            // 
            // textBoxnewdoorthickness
            // 
            this.textBoxnewdoorthickness.Location = new System.Drawing.Point(71, 150);
            this.textBoxnewdoorthickness.Name = "textBoxnewdoorthickness";
            this.textBoxnewdoorthickness.Size = new System.Drawing.Size(87, 21);
            this.textBoxnewdoorthickness.TabIndex = 13;
            // 
            // textBoxnewdoorwidth
            // 
            this.textBoxnewdoorwidth.Location = new System.Drawing.Point(71, 112);
            this.textBoxnewdoorwidth.Name = "textBoxnewdoorwidth";
            this.textBoxnewdoorwidth.Size = new System.Drawing.Size(87, 21);
            this.textBoxnewdoorwidth.TabIndex = 12;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(26, 192);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(29, 12);
            this.label9.TabIndex = 11;
            this.label9.Text = "高度";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(26, 153);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(29, 12);
            this.label10.TabIndex = 10;
            this.label10.Text = "厚度";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(26, 116);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(29, 12);
            this.label11.TabIndex = 9;
            this.label11.Text = "宽度";
            // 
            // buttonnewdooradd
            // 
            this.buttonnewdooradd.Location = new System.Drawing.Point(205, 146);
            this.buttonnewdooradd.Name = "buttonnewdooradd";
            this.buttonnewdooradd.Size = new System.Drawing.Size(75, 25);
            this.buttonnewdooradd.TabIndex = 8;
            this.buttonnewdooradd.Text = "添加";
            this.buttonnewdooradd.UseVisualStyleBackColor = true;
            this.buttonnewdooradd.Click += new System.EventHandler(this.buttonnewdooradd_Click);
            // 
            // buttonnewdoordwgfind
            // 
            this.buttonnewdoordwgfind.Location = new System.Drawing.Point(288, 76);
            this.buttonnewdoordwgfind.Name = "buttonnewdoordwgfind";
            this.buttonnewdoordwgfind.Size = new System.Drawing.Size(33, 23);
            this.buttonnewdoordwgfind.TabIndex = 7;
            this.buttonnewdoordwgfind.Text = "...";
            this.buttonnewdoordwgfind.UseVisualStyleBackColor = true;
            this.buttonnewdoordwgfind.Click += new System.EventHandler(this.buttonnewdoordwgfind_Click);
            // 
            // textBoxnewdoordwgpath
            // 
            this.textBoxnewdoordwgpath.Location = new System.Drawing.Point(92, 77);
            this.textBoxnewdoordwgpath.Name = "textBoxnewdoordwgpath";
            this.textBoxnewdoordwgpath.Size = new System.Drawing.Size(188, 21);
            this.textBoxnewdoordwgpath.TabIndex = 6;
            // 
            // buttonnewdoorjpgfind
            // 
            this.buttonnewdoorjpgfind.Location = new System.Drawing.Point(287, 46);
            this.buttonnewdoorjpgfind.Name = "buttonnewdoorjpgfind";
            this.buttonnewdoorjpgfind.Size = new System.Drawing.Size(33, 23);
            this.buttonnewdoorjpgfind.TabIndex = 5;
            this.buttonnewdoorjpgfind.Text = "...";
            this.buttonnewdoorjpgfind.UseVisualStyleBackColor = true;
            this.buttonnewdoorjpgfind.Click += new System.EventHandler(this.buttonnewdoorjpgfind_Click);
            // 
            // textBoxnewdoorjpgpath
            // 
            this.textBoxnewdoorjpgpath.Location = new System.Drawing.Point(92, 49);
            this.textBoxnewdoorjpgpath.Name = "textBoxnewdoorjpgpath";
            this.textBoxnewdoorjpgpath.Size = new System.Drawing.Size(188, 21);
            this.textBoxnewdoorjpgpath.TabIndex = 4;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(17, 82);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(71, 12);
            this.label8.TabIndex = 3;
            this.label8.Text = "DWG图形路径";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(17, 53);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(71, 12);
            this.label7.TabIndex = 2;
            this.label7.Text = "JPG图形路径";
            // 
            // textBoxnewdoorname
            // 
            this.textBoxnewdoorname.Location = new System.Drawing.Point(52, 20);
            this.textBoxnewdoorname.Name = "textBoxnewdoorname";
            this.textBoxnewdoorname.Size = new System.Drawing.Size(75, 21);
            this.textBoxnewdoorname.TabIndex = 1;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(17, 24);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(29, 12);
            this.label6.TabIndex = 0;
            this.label6.Text = "名称";
            // 
            // groupBoxdoorsize
            // 
            this.groupBoxdoorsize.Controls.Add(this.textBoxGroundHeigth);
            this.groupBoxdoorsize.Controls.Add(this.label36);
            this.groupBoxdoorsize.Controls.Add(this.buttondoordel);
            this.groupBoxdoorsize.Controls.Add(this.buttondoorset);
            this.groupBoxdoorsize.Controls.Add(this.textBoxdoorheight);
            this.groupBoxdoorsize.Controls.Add(this.textBoxdoorthickness);
            this.groupBoxdoorsize.Controls.Add(this.textBoxdoorwidth);
            this.groupBoxdoorsize.Controls.Add(this.label5);
            this.groupBoxdoorsize.Controls.Add(this.label12);
            this.groupBoxdoorsize.Controls.Add(this.label);
            this.groupBoxdoorsize.Location = new System.Drawing.Point(20, 19);
            this.groupBoxdoorsize.Name = "groupBoxdoorsize";
            this.groupBoxdoorsize.Size = new System.Drawing.Size(194, 212);
            this.groupBoxdoorsize.TabIndex = 0;
            this.groupBoxdoorsize.TabStop = false;
            this.groupBoxdoorsize.Text = "规格设置";
            // 
            // textBoxGroundHeigth
            // 
            this.textBoxGroundHeigth.Location = new System.Drawing.Point(67, 145);
            this.textBoxGroundHeigth.Name = "textBoxGroundHeigth";
            this.textBoxGroundHeigth.Size = new System.Drawing.Size(87, 21);
            this.textBoxGroundHeigth.TabIndex = 17;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(13, 148);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(53, 12);
            this.label36.TabIndex = 16;
            this.label36.Text = "离地高度";
            // 
            // buttondoordel
            // 
            this.buttondoordel.Location = new System.Drawing.Point(102, 181);
            this.buttondoordel.Name = "buttondoordel";
            this.buttondoordel.Size = new System.Drawing.Size(75, 25);
            this.buttondoordel.TabIndex = 15;
            this.buttondoordel.Text = "删除";
            this.buttondoordel.UseVisualStyleBackColor = true;
            this.buttondoordel.Click += new System.EventHandler(this.buttondoordel_Click);
            // 
            // buttondoorset
            // 
            this.buttondoorset.Location = new System.Drawing.Point(24, 181);
            this.buttondoorset.Name = "buttondoorset";
            this.buttondoorset.Size = new System.Drawing.Size(72, 25);
            this.buttondoorset.TabIndex = 6;
            this.buttondoorset.Text = "修改";
            this.buttondoorset.UseVisualStyleBackColor = true;
            this.buttondoorset.Click += new System.EventHandler(this.buttondoorset_Click);
            // 
            // textBoxdoorheight
            // 
            this.textBoxdoorheight.Location = new System.Drawing.Point(67, 107);
            this.textBoxdoorheight.Name = "textBoxdoorheight";
            this.textBoxdoorheight.Size = new System.Drawing.Size(87, 21);
            this.textBoxdoorheight.TabIndex = 5;
            // 
            // textBoxdoorthickness
            // 
            this.textBoxdoorthickness.Location = new System.Drawing.Point(67, 68);
            this.textBoxdoorthickness.Name = "textBoxdoorthickness";
            this.textBoxdoorthickness.Size = new System.Drawing.Size(87, 21);
            this.textBoxdoorthickness.TabIndex = 4;
            // 
            // textBoxdoorwidth
            // 
            this.textBoxdoorwidth.Location = new System.Drawing.Point(67, 30);
            this.textBoxdoorwidth.Name = "textBoxdoorwidth";
            this.textBoxdoorwidth.Size = new System.Drawing.Size(87, 21);
            this.textBoxdoorwidth.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(22, 110);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(29, 12);
            this.label5.TabIndex = 2;
            this.label5.Text = "高度";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(22, 71);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(29, 12);
            this.label12.TabIndex = 1;
            this.label12.Text = "厚度";
            // 
            // label
            // 
            this.label.AutoSize = true;
            this.label.Location = new System.Drawing.Point(22, 34);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(29, 12);
            this.label.TabIndex = 0;
            this.label.Text = "宽度";
            // 
            // tabPageStyle
            // 
            this.tabPageStyle.Controls.Add(this.splitContainer3);
            this.tabPageStyle.Location = new System.Drawing.Point(4, 21);
            this.tabPageStyle.Name = "tabPageStyle";
            this.tabPageStyle.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageStyle.Size = new System.Drawing.Size(803, 537);
            this.tabPageStyle.TabIndex = 2;
            this.tabPageStyle.Text = "设置样式";
            this.tabPageStyle.UseVisualStyleBackColor = true;
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(3, 3);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Panel1.Controls.Add(this.groupBox3);
            this.splitContainer3.Panel2.Controls.Add(this.groupBox4);
            this.splitContainer3.Size = new System.Drawing.Size(797, 531);
            this.splitContainer3.SplitterDistance = 207;
            this.splitContainer3.TabIndex = 1;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.buttonstyledel);
            this.groupBox3.Controls.Add(this.treeViewstyle);
            this.groupBox3.Controls.Add(this.buttonstylenew);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Location = new System.Drawing.Point(0, 0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(207, 531);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "样式列表";
            // 
            // buttonstyledel
            // 
            this.buttonstyledel.Location = new System.Drawing.Point(100, 485);
            this.buttonstyledel.Name = "buttonstyledel";
            this.buttonstyledel.Size = new System.Drawing.Size(75, 27);
            this.buttonstyledel.TabIndex = 7;
            this.buttonstyledel.Text = "删除样式";
            this.buttonstyledel.UseVisualStyleBackColor = true;
            this.buttonstyledel.Click += new System.EventHandler(this.buttonstyledel_Click);
            // 
            // treeViewstyle
            // 
            this.treeViewstyle.ContextMenuStrip = this.contextMenuStripsetname;
            this.treeViewstyle.HideSelection = false;
            this.treeViewstyle.Location = new System.Drawing.Point(6, 20);
            this.treeViewstyle.Name = "treeViewstyle";
            this.treeViewstyle.Size = new System.Drawing.Size(188, 450);
            this.treeViewstyle.TabIndex = 0;
            // 
            // contextMenuStripsetname
            // 
            this.contextMenuStripsetname.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.修改ToolStripMenuItem});
            this.contextMenuStripsetname.Name = "contextMenuStripsetname";
            this.contextMenuStripsetname.Size = new System.Drawing.Size(143, 26);
            // 
            // 修改ToolStripMenuItem
            // 
            this.修改ToolStripMenuItem.Name = "修改ToolStripMenuItem";
            this.修改ToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.修改ToolStripMenuItem.Text = "修改节点名称";
            this.修改ToolStripMenuItem.Click += new System.EventHandler(this.ToolStripMenuItem_Click);
            // 
            // buttonstylenew
            // 
            this.buttonstylenew.Location = new System.Drawing.Point(19, 485);
            this.buttonstylenew.Name = "buttonstylenew";
            this.buttonstylenew.Size = new System.Drawing.Size(75, 27);
            this.buttonstylenew.TabIndex = 6;
            this.buttonstylenew.Text = "新建样式";
            this.buttonstylenew.UseVisualStyleBackColor = true;
            this.buttonstylenew.Click += new System.EventHandler(this.buttonstylenew_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.buttonstyleOK);
            this.groupBox4.Controls.Add(this.groupBox9);
            this.groupBox4.Controls.Add(this.groupBox8);
            this.groupBox4.Controls.Add(this.groupBox7);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox4.Location = new System.Drawing.Point(0, 0);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(586, 531);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "样式参数";
            // 
            // buttonstyleOK
            // 
            this.buttonstyleOK.Location = new System.Drawing.Point(236, 485);
            this.buttonstyleOK.Name = "buttonstyleOK";
            this.buttonstyleOK.Size = new System.Drawing.Size(75, 27);
            this.buttonstyleOK.TabIndex = 5;
            this.buttonstyleOK.Text = "保存设置";
            this.buttonstyleOK.UseVisualStyleBackColor = true;
            this.buttonstyleOK.Click += new System.EventHandler(this.buttonstyleOK_Click);
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.groupBox11);
            this.groupBox9.Controls.Add(this.label26);
            this.groupBox9.Controls.Add(this.buttoncolorstylepicchange);
            this.groupBox9.Controls.Add(this.textBoxcolorstylepic);
            this.groupBox9.Controls.Add(this.panelcolorstylecolor);
            this.groupBox9.Controls.Add(this.label24);
            this.groupBox9.Controls.Add(this.groupBox10);
            this.groupBox9.Location = new System.Drawing.Point(6, 237);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(524, 233);
            this.groupBox9.TabIndex = 4;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "图案样式";
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.pictureBoxcolorstyle);
            this.groupBox11.Location = new System.Drawing.Point(353, 40);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(131, 132);
            this.groupBox11.TabIndex = 11;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "预览";
            // 
            // pictureBoxcolorstyle
            // 
            this.pictureBoxcolorstyle.Location = new System.Drawing.Point(6, 16);
            this.pictureBoxcolorstyle.Name = "pictureBoxcolorstyle";
            this.pictureBoxcolorstyle.Size = new System.Drawing.Size(119, 110);
            this.pictureBoxcolorstyle.TabIndex = 5;
            this.pictureBoxcolorstyle.TabStop = false;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(230, 97);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(41, 12);
            this.label26.TabIndex = 8;
            this.label26.Text = "图案名";
            // 
            // buttoncolorstylepicchange
            // 
            this.buttoncolorstylepicchange.Location = new System.Drawing.Point(232, 144);
            this.buttoncolorstylepicchange.Name = "buttoncolorstylepicchange";
            this.buttoncolorstylepicchange.Size = new System.Drawing.Size(61, 27);
            this.buttoncolorstylepicchange.TabIndex = 7;
            this.buttoncolorstylepicchange.Text = "图案替换";
            this.buttoncolorstylepicchange.UseVisualStyleBackColor = true;
            this.buttoncolorstylepicchange.Click += new System.EventHandler(this.buttoncolorstylepicchange_Click);
            // 
            // textBoxcolorstylepic
            // 
            this.textBoxcolorstylepic.Enabled = false;
            this.textBoxcolorstylepic.Location = new System.Drawing.Point(230, 117);
            this.textBoxcolorstylepic.Name = "textBoxcolorstylepic";
            this.textBoxcolorstylepic.Size = new System.Drawing.Size(100, 21);
            this.textBoxcolorstylepic.TabIndex = 6;
            // 
            // panelcolorstylecolor
            // 
            this.panelcolorstylecolor.Location = new System.Drawing.Point(230, 58);
            this.panelcolorstylecolor.Name = "panelcolorstylecolor";
            this.panelcolorstylecolor.Size = new System.Drawing.Size(65, 23);
            this.panelcolorstylecolor.TabIndex = 2;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(228, 34);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(53, 12);
            this.label24.TabIndex = 1;
            this.label24.Text = "默认颜色";
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.treeViewcolorstyle);
            this.groupBox10.Controls.Add(this.buttongroundstyledel);
            this.groupBox10.Controls.Add(this.buttongroundstyleadd);
            this.groupBox10.Location = new System.Drawing.Point(12, 20);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(176, 207);
            this.groupBox10.TabIndex = 0;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "房间样式";
            // 
            // treeViewcolorstyle
            // 
            this.treeViewcolorstyle.ContextMenuStrip = this.contextMenuStripsetname;
            this.treeViewcolorstyle.HideSelection = false;
            this.treeViewcolorstyle.Location = new System.Drawing.Point(35, 20);
            this.treeViewcolorstyle.Name = "treeViewcolorstyle";
            this.treeViewcolorstyle.Size = new System.Drawing.Size(158, 146);
            this.treeViewcolorstyle.TabIndex = 0;
            // 
            // buttongroundstyledel
            // 
            this.buttongroundstyledel.Location = new System.Drawing.Point(92, 172);
            this.buttongroundstyledel.Name = "buttongroundstyledel";
            this.buttongroundstyledel.Size = new System.Drawing.Size(51, 27);
            this.buttongroundstyledel.TabIndex = 10;
            this.buttongroundstyledel.Text = "删除";
            this.buttongroundstyledel.UseVisualStyleBackColor = true;
            this.buttongroundstyledel.Click += new System.EventHandler(this.buttongroundstyledel_Click);
            // 
            // buttongroundstyleadd
            // 
            this.buttongroundstyleadd.Location = new System.Drawing.Point(35, 172);
            this.buttongroundstyleadd.Name = "buttongroundstyleadd";
            this.buttongroundstyleadd.Size = new System.Drawing.Size(51, 27);
            this.buttongroundstyleadd.TabIndex = 9;
            this.buttongroundstyleadd.Text = "添加";
            this.buttongroundstyleadd.UseVisualStyleBackColor = true;
            this.buttongroundstyleadd.Click += new System.EventHandler(this.buttongroundstyleadd_Click);
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.groupBox5);
            this.groupBox8.Controls.Add(this.groupBox6);
            this.groupBox8.Location = new System.Drawing.Point(6, 81);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(524, 150);
            this.groupBox8.TabIndex = 3;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "墙体样式";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.paneloutwalllinecolor);
            this.groupBox5.Controls.Add(this.textBoxoutwalllinewidth);
            this.groupBox5.Controls.Add(this.label14);
            this.groupBox5.Controls.Add(this.label15);
            this.groupBox5.Controls.Add(this.textBoxoutwallwidth);
            this.groupBox5.Controls.Add(this.label13);
            this.groupBox5.Controls.Add(this.paneloutwallcolor);
            this.groupBox5.Controls.Add(this.label20);
            this.groupBox5.Location = new System.Drawing.Point(12, 20);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(498, 55);
            this.groupBox5.TabIndex = 0;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "外墙样式";
            // 
            // paneloutwalllinecolor
            // 
            this.paneloutwalllinecolor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.paneloutwalllinecolor.Location = new System.Drawing.Point(299, 19);
            this.paneloutwalllinecolor.Name = "paneloutwalllinecolor";
            this.paneloutwalllinecolor.Size = new System.Drawing.Size(65, 23);
            this.paneloutwalllinecolor.TabIndex = 8;
            // 
            // textBoxoutwalllinewidth
            // 
            this.textBoxoutwalllinewidth.Location = new System.Drawing.Point(427, 20);
            this.textBoxoutwalllinewidth.Name = "textBoxoutwalllinewidth";
            this.textBoxoutwalllinewidth.Size = new System.Drawing.Size(45, 21);
            this.textBoxoutwalllinewidth.TabIndex = 7;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(370, 25);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(53, 12);
            this.label14.TabIndex = 6;
            this.label14.Text = "墙线宽度";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(240, 25);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(53, 12);
            this.label15.TabIndex = 4;
            this.label15.Text = "墙线颜色";
            // 
            // textBoxoutwallwidth
            // 
            this.textBoxoutwallwidth.Location = new System.Drawing.Point(188, 21);
            this.textBoxoutwallwidth.Name = "textBoxoutwallwidth";
            this.textBoxoutwallwidth.Size = new System.Drawing.Size(45, 21);
            this.textBoxoutwallwidth.TabIndex = 3;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(134, 25);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(53, 12);
            this.label13.TabIndex = 2;
            this.label13.Text = "墙体厚度";
            // 
            // paneloutwallcolor
            // 
            this.paneloutwallcolor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.paneloutwallcolor.Location = new System.Drawing.Point(64, 20);
            this.paneloutwallcolor.Name = "paneloutwallcolor";
            this.paneloutwallcolor.Size = new System.Drawing.Size(65, 23);
            this.paneloutwallcolor.TabIndex = 1;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(10, 25);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(53, 12);
            this.label20.TabIndex = 0;
            this.label20.Text = "填充颜色";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.panelinwalllinecolor);
            this.groupBox6.Controls.Add(this.textBoxinwalllinewidth);
            this.groupBox6.Controls.Add(this.label16);
            this.groupBox6.Controls.Add(this.label17);
            this.groupBox6.Controls.Add(this.textBoxinwallwidth);
            this.groupBox6.Controls.Add(this.label18);
            this.groupBox6.Controls.Add(this.panelinwallcolor);
            this.groupBox6.Controls.Add(this.label19);
            this.groupBox6.Location = new System.Drawing.Point(12, 81);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(498, 55);
            this.groupBox6.TabIndex = 1;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "内墙样式";
            // 
            // panelinwalllinecolor
            // 
            this.panelinwalllinecolor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelinwalllinecolor.Location = new System.Drawing.Point(299, 19);
            this.panelinwalllinecolor.Name = "panelinwalllinecolor";
            this.panelinwalllinecolor.Size = new System.Drawing.Size(65, 23);
            this.panelinwalllinecolor.TabIndex = 8;
            // 
            // textBoxinwalllinewidth
            // 
            this.textBoxinwalllinewidth.Location = new System.Drawing.Point(427, 20);
            this.textBoxinwalllinewidth.Name = "textBoxinwalllinewidth";
            this.textBoxinwalllinewidth.Size = new System.Drawing.Size(45, 21);
            this.textBoxinwalllinewidth.TabIndex = 7;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(370, 25);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(53, 12);
            this.label16.TabIndex = 6;
            this.label16.Text = "墙线宽度";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(240, 25);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(53, 12);
            this.label17.TabIndex = 4;
            this.label17.Text = "墙线颜色";
            // 
            // textBoxinwallwidth
            // 
            this.textBoxinwallwidth.Location = new System.Drawing.Point(188, 21);
            this.textBoxinwallwidth.Name = "textBoxinwallwidth";
            this.textBoxinwallwidth.Size = new System.Drawing.Size(45, 21);
            this.textBoxinwallwidth.TabIndex = 3;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(134, 25);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(53, 12);
            this.label18.TabIndex = 2;
            this.label18.Text = "墙体厚度";
            // 
            // panelinwallcolor
            // 
            this.panelinwallcolor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelinwallcolor.Location = new System.Drawing.Point(64, 20);
            this.panelinwallcolor.Name = "panelinwallcolor";
            this.panelinwallcolor.Size = new System.Drawing.Size(65, 23);
            this.panelinwallcolor.TabIndex = 1;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(10, 25);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(53, 12);
            this.label19.TabIndex = 0;
            this.label19.Text = "填充颜色";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.label25);
            this.groupBox7.Controls.Add(this.panellinecolor);
            this.groupBox7.Controls.Add(this.panelbodycolor);
            this.groupBox7.Controls.Add(this.panelfillcolor);
            this.groupBox7.Controls.Add(this.label21);
            this.groupBox7.Controls.Add(this.label22);
            this.groupBox7.Controls.Add(this.textBoxlinewidth);
            this.groupBox7.Controls.Add(this.label23);
            this.groupBox7.Location = new System.Drawing.Point(6, 20);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(524, 55);
            this.groupBox7.TabIndex = 2;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "基本样式";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(402, 25);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(29, 12);
            this.label25.TabIndex = 11;
            this.label25.Text = "线宽";
            // 
            // panellinecolor
            // 
            this.panellinecolor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panellinecolor.Location = new System.Drawing.Point(333, 20);
            this.panellinecolor.Name = "panellinecolor";
            this.panellinecolor.Size = new System.Drawing.Size(65, 23);
            this.panellinecolor.TabIndex = 10;
            // 
            // panelbodycolor
            // 
            this.panelbodycolor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelbodycolor.Location = new System.Drawing.Point(201, 20);
            this.panelbodycolor.Name = "panelbodycolor";
            this.panelbodycolor.Size = new System.Drawing.Size(65, 23);
            this.panelbodycolor.TabIndex = 9;
            // 
            // panelfillcolor
            // 
            this.panelfillcolor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelfillcolor.Location = new System.Drawing.Point(72, 20);
            this.panelfillcolor.Name = "panelfillcolor";
            this.panelfillcolor.Size = new System.Drawing.Size(65, 23);
            this.panelfillcolor.TabIndex = 8;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(268, 26);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(41, 12);
            this.label21.TabIndex = 6;
            this.label21.Text = "线色彩";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(141, 26);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(53, 12);
            this.label22.TabIndex = 4;
            this.label22.Text = "主题色彩";
            // 
            // textBoxlinewidth
            // 
            this.textBoxlinewidth.Location = new System.Drawing.Point(466, 21);
            this.textBoxlinewidth.Name = "textBoxlinewidth";
            this.textBoxlinewidth.Size = new System.Drawing.Size(52, 21);
            this.textBoxlinewidth.TabIndex = 3;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(10, 26);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(41, 12);
            this.label23.TabIndex = 2;
            this.label23.Text = "填充色";
            // 
            // tabPageBasic
            // 
            this.tabPageBasic.Controls.Add(this.buttonstandardsave);
            this.tabPageBasic.Controls.Add(this.groupBox13);
            this.tabPageBasic.Controls.Add(this.groupBox12);
            this.tabPageBasic.Location = new System.Drawing.Point(4, 21);
            this.tabPageBasic.Name = "tabPageBasic";
            this.tabPageBasic.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageBasic.Size = new System.Drawing.Size(803, 537);
            this.tabPageBasic.TabIndex = 3;
            this.tabPageBasic.Text = "基础设置";
            this.tabPageBasic.UseVisualStyleBackColor = true;
            // 
            // buttonstandardsave
            // 
            this.buttonstandardsave.Location = new System.Drawing.Point(443, 256);
            this.buttonstandardsave.Name = "buttonstandardsave";
            this.buttonstandardsave.Size = new System.Drawing.Size(75, 23);
            this.buttonstandardsave.TabIndex = 34;
            this.buttonstandardsave.Text = "保存";
            this.buttonstandardsave.UseVisualStyleBackColor = true;
            this.buttonstandardsave.Click += new System.EventHandler(this.buttonstandardsave_Click);
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.groupBox14);
            this.groupBox13.Controls.Add(this.textBoxScenseSizeheight);
            this.groupBox13.Controls.Add(this.label34);
            this.groupBox13.Controls.Add(this.label50);
            this.groupBox13.Controls.Add(this.textBoxfloorheigth);
            this.groupBox13.Controls.Add(this.panelbackColor);
            this.groupBox13.Controls.Add(this.label37);
            this.groupBox13.Controls.Add(this.label44);
            this.groupBox13.Controls.Add(this.textBoxscale);
            this.groupBox13.Controls.Add(this.textBoxUrl);
            this.groupBox13.Controls.Add(this.textBoxScenseSizewidth);
            this.groupBox13.Controls.Add(this.label43);
            this.groupBox13.Controls.Add(this.textBoxpassword);
            this.groupBox13.Controls.Add(this.label41);
            this.groupBox13.Controls.Add(this.label38);
            this.groupBox13.Controls.Add(this.label39);
            this.groupBox13.Controls.Add(this.textBoxusername);
            this.groupBox13.Controls.Add(this.label40);
            this.groupBox13.Controls.Add(this.textBoxFtp);
            this.groupBox13.Location = new System.Drawing.Point(29, 24);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(347, 282);
            this.groupBox13.TabIndex = 33;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "基础设置";
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.textBoxgridlinewith);
            this.groupBox14.Controls.Add(this.label45);
            this.groupBox14.Controls.Add(this.textBoxGridUint);
            this.groupBox14.Controls.Add(this.panelgridcolor10);
            this.groupBox14.Controls.Add(this.label49);
            this.groupBox14.Controls.Add(this.label48);
            this.groupBox14.Controls.Add(this.panelgridcolor1);
            this.groupBox14.Controls.Add(this.panelgridcolor5);
            this.groupBox14.Controls.Add(this.label46);
            this.groupBox14.Controls.Add(this.label47);
            this.groupBox14.Location = new System.Drawing.Point(179, 13);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(156, 170);
            this.groupBox14.TabIndex = 35;
            this.groupBox14.TabStop = false;
            this.groupBox14.Text = "网格设置";
            // 
            // textBoxgridlinewith
            // 
            this.textBoxgridlinewith.Location = new System.Drawing.Point(77, 20);
            this.textBoxgridlinewith.Name = "textBoxgridlinewith";
            this.textBoxgridlinewith.Size = new System.Drawing.Size(67, 21);
            this.textBoxgridlinewith.TabIndex = 32;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(13, 50);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(53, 12);
            this.label45.TabIndex = 23;
            this.label45.Text = "网格单位";
            // 
            // textBoxGridUint
            // 
            this.textBoxGridUint.Location = new System.Drawing.Point(77, 47);
            this.textBoxGridUint.Name = "textBoxGridUint";
            this.textBoxGridUint.Size = new System.Drawing.Size(67, 21);
            this.textBoxGridUint.TabIndex = 24;
            // 
            // panelgridcolor10
            // 
            this.panelgridcolor10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelgridcolor10.Location = new System.Drawing.Point(77, 135);
            this.panelgridcolor10.Name = "panelgridcolor10";
            this.panelgridcolor10.Size = new System.Drawing.Size(67, 24);
            this.panelgridcolor10.TabIndex = 30;
            this.panelgridcolor10.Click += new System.EventHandler(this.panelgridcolor10_Click);
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(13, 24);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(53, 12);
            this.label49.TabIndex = 31;
            this.label49.Text = "网格线宽";
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(28, 141);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(35, 12);
            this.label48.TabIndex = 29;
            this.label48.Text = "色彩3";
            // 
            // panelgridcolor1
            // 
            this.panelgridcolor1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelgridcolor1.Location = new System.Drawing.Point(77, 75);
            this.panelgridcolor1.Name = "panelgridcolor1";
            this.panelgridcolor1.Size = new System.Drawing.Size(67, 24);
            this.panelgridcolor1.TabIndex = 26;
            this.panelgridcolor1.Click += new System.EventHandler(this.panelgridcolor1_Click);
            // 
            // panelgridcolor5
            // 
            this.panelgridcolor5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelgridcolor5.Location = new System.Drawing.Point(77, 105);
            this.panelgridcolor5.Name = "panelgridcolor5";
            this.panelgridcolor5.Size = new System.Drawing.Size(67, 24);
            this.panelgridcolor5.TabIndex = 28;
            this.panelgridcolor5.Click += new System.EventHandler(this.panelgridcolor5_Click);
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(28, 84);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(35, 12);
            this.label46.TabIndex = 25;
            this.label46.Text = "色彩1";
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(28, 111);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(35, 12);
            this.label47.TabIndex = 27;
            this.label47.Text = "色彩2";
            // 
            // textBoxScenseSizeheight
            // 
            this.textBoxScenseSizeheight.Location = new System.Drawing.Point(92, 154);
            this.textBoxScenseSizeheight.Name = "textBoxScenseSizeheight";
            this.textBoxScenseSizeheight.Size = new System.Drawing.Size(61, 21);
            this.textBoxScenseSizeheight.TabIndex = 35;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(20, 37);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(29, 12);
            this.label34.TabIndex = 1;
            this.label34.Text = "层高";
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(19, 157);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(53, 12);
            this.label50.TabIndex = 34;
            this.label50.Text = "场景高度";
            // 
            // textBoxfloorheigth
            // 
            this.textBoxfloorheigth.Location = new System.Drawing.Point(92, 34);
            this.textBoxfloorheigth.Name = "textBoxfloorheigth";
            this.textBoxfloorheigth.Size = new System.Drawing.Size(61, 21);
            this.textBoxfloorheigth.TabIndex = 2;
            // 
            // panelbackColor
            // 
            this.panelbackColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelbackColor.Location = new System.Drawing.Point(92, 63);
            this.panelbackColor.Name = "panelbackColor";
            this.panelbackColor.Size = new System.Drawing.Size(61, 21);
            this.panelbackColor.TabIndex = 8;
            this.panelbackColor.Click += new System.EventHandler(this.panelbackColor_Click);
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(20, 67);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(53, 12);
            this.label37.TabIndex = 7;
            this.label37.Text = "背景颜色";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(20, 95);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(53, 12);
            this.label44.TabIndex = 21;
            this.label44.Text = "缩放比例";
            // 
            // textBoxscale
            // 
            this.textBoxscale.Location = new System.Drawing.Point(92, 92);
            this.textBoxscale.Name = "textBoxscale";
            this.textBoxscale.Size = new System.Drawing.Size(61, 21);
            this.textBoxscale.TabIndex = 22;
            // 
            // textBoxUrl
            // 
            this.textBoxUrl.Location = new System.Drawing.Point(35, 189);
            this.textBoxUrl.Name = "textBoxUrl";
            this.textBoxUrl.Size = new System.Drawing.Size(300, 21);
            this.textBoxUrl.TabIndex = 10;
            // 
            // textBoxScenseSizewidth
            // 
            this.textBoxScenseSizewidth.Location = new System.Drawing.Point(92, 123);
            this.textBoxScenseSizewidth.Name = "textBoxScenseSizewidth";
            this.textBoxScenseSizewidth.Size = new System.Drawing.Size(61, 21);
            this.textBoxScenseSizewidth.TabIndex = 20;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(20, 126);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(53, 12);
            this.label43.TabIndex = 19;
            this.label43.Text = "场景宽度";
            // 
            // textBoxpassword
            // 
            this.textBoxpassword.Location = new System.Drawing.Point(235, 248);
            this.textBoxpassword.Name = "textBoxpassword";
            this.textBoxpassword.Size = new System.Drawing.Size(100, 21);
            this.textBoxpassword.TabIndex = 16;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(180, 252);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(47, 12);
            this.label41.TabIndex = 15;
            this.label41.Text = "Ftp密码";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(9, 193);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(23, 12);
            this.label38.TabIndex = 9;
            this.label38.Text = "Url";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(9, 223);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(23, 12);
            this.label39.TabIndex = 11;
            this.label39.Text = "Ftp";
            // 
            // textBoxusername
            // 
            this.textBoxusername.Location = new System.Drawing.Point(68, 247);
            this.textBoxusername.Name = "textBoxusername";
            this.textBoxusername.Size = new System.Drawing.Size(100, 21);
            this.textBoxusername.TabIndex = 14;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(8, 250);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(59, 12);
            this.label40.TabIndex = 13;
            this.label40.Text = "Ftp用户名";
            // 
            // textBoxFtp
            // 
            this.textBoxFtp.Location = new System.Drawing.Point(35, 217);
            this.textBoxFtp.Name = "textBoxFtp";
            this.textBoxFtp.Size = new System.Drawing.Size(300, 21);
            this.textBoxFtp.TabIndex = 12;
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.buttontexthousefont);
            this.groupBox12.Controls.Add(this.buttontextareafont);
            this.groupBox12.Controls.Add(this.buttontextroomareafont);
            this.groupBox12.Controls.Add(this.buttontextroomfont);
            this.groupBox12.Controls.Add(this.buttontextlinefont);
            this.groupBox12.Controls.Add(this.textBoxtexthousefontsize);
            this.groupBox12.Controls.Add(this.textBoxtextareafontsize);
            this.groupBox12.Controls.Add(this.textBoxtextroomareafontsize);
            this.groupBox12.Controls.Add(this.textBoxtextroomfontsize);
            this.groupBox12.Controls.Add(this.textBoxtextlinefontsize);
            this.groupBox12.Controls.Add(this.textBoxTexthousesFont);
            this.groupBox12.Controls.Add(this.textBoxTextAreaFont);
            this.groupBox12.Controls.Add(this.textBoxTextRoomareaFont);
            this.groupBox12.Controls.Add(this.textBoxTextRoomFont);
            this.groupBox12.Controls.Add(this.textBoxTextLineFont);
            this.groupBox12.Controls.Add(this.label33);
            this.groupBox12.Controls.Add(this.label32);
            this.groupBox12.Controls.Add(this.label31);
            this.groupBox12.Controls.Add(this.label30);
            this.groupBox12.Controls.Add(this.label29);
            this.groupBox12.Controls.Add(this.textBoxoutlinehousewidth);
            this.groupBox12.Controls.Add(this.textBoxlinehousewidth);
            this.groupBox12.Controls.Add(this.label28);
            this.groupBox12.Controls.Add(this.label27);
            this.groupBox12.Location = new System.Drawing.Point(403, 24);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(347, 210);
            this.groupBox12.TabIndex = 0;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "打印页面样式";
            this.groupBox12.Visible = false;
            // 
            // buttontexthousefont
            // 
            this.buttontexthousefont.Location = new System.Drawing.Point(295, 176);
            this.buttontexthousefont.Name = "buttontexthousefont";
            this.buttontexthousefont.Size = new System.Drawing.Size(39, 21);
            this.buttontexthousefont.TabIndex = 23;
            this.buttontexthousefont.Text = "...";
            this.buttontexthousefont.UseVisualStyleBackColor = true;
            this.buttontexthousefont.Visible = false;
            this.buttontexthousefont.Click += new System.EventHandler(this.buttontexthousefont_Click);
            // 
            // buttontextareafont
            // 
            this.buttontextareafont.Location = new System.Drawing.Point(295, 147);
            this.buttontextareafont.Name = "buttontextareafont";
            this.buttontextareafont.Size = new System.Drawing.Size(39, 21);
            this.buttontextareafont.TabIndex = 22;
            this.buttontextareafont.Text = "...";
            this.buttontextareafont.UseVisualStyleBackColor = true;
            this.buttontextareafont.Visible = false;
            this.buttontextareafont.Click += new System.EventHandler(this.buttontextareafont_Click);
            // 
            // buttontextroomareafont
            // 
            this.buttontextroomareafont.Location = new System.Drawing.Point(295, 118);
            this.buttontextroomareafont.Name = "buttontextroomareafont";
            this.buttontextroomareafont.Size = new System.Drawing.Size(39, 21);
            this.buttontextroomareafont.TabIndex = 21;
            this.buttontextroomareafont.Text = "...";
            this.buttontextroomareafont.UseVisualStyleBackColor = true;
            this.buttontextroomareafont.Visible = false;
            this.buttontextroomareafont.Click += new System.EventHandler(this.buttontextroomareafont_Click);
            // 
            // buttontextroomfont
            // 
            this.buttontextroomfont.Location = new System.Drawing.Point(295, 89);
            this.buttontextroomfont.Name = "buttontextroomfont";
            this.buttontextroomfont.Size = new System.Drawing.Size(39, 21);
            this.buttontextroomfont.TabIndex = 20;
            this.buttontextroomfont.Text = "...";
            this.buttontextroomfont.UseVisualStyleBackColor = true;
            this.buttontextroomfont.Visible = false;
            this.buttontextroomfont.Click += new System.EventHandler(this.buttontextroomfont_Click);
            // 
            // buttontextlinefont
            // 
            this.buttontextlinefont.Location = new System.Drawing.Point(295, 60);
            this.buttontextlinefont.Name = "buttontextlinefont";
            this.buttontextlinefont.Size = new System.Drawing.Size(39, 21);
            this.buttontextlinefont.TabIndex = 19;
            this.buttontextlinefont.Text = "...";
            this.buttontextlinefont.UseVisualStyleBackColor = true;
            this.buttontextlinefont.Visible = false;
            this.buttontextlinefont.Click += new System.EventHandler(this.buttontextlinefont_Click);
            // 
            // textBoxtexthousefontsize
            // 
            this.textBoxtexthousefontsize.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxtexthousefontsize.Enabled = false;
            this.textBoxtexthousefontsize.Location = new System.Drawing.Point(247, 176);
            this.textBoxtexthousefontsize.Name = "textBoxtexthousefontsize";
            this.textBoxtexthousefontsize.Size = new System.Drawing.Size(42, 21);
            this.textBoxtexthousefontsize.TabIndex = 18;
            this.textBoxtexthousefontsize.Visible = false;
            // 
            // textBoxtextareafontsize
            // 
            this.textBoxtextareafontsize.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxtextareafontsize.Enabled = false;
            this.textBoxtextareafontsize.Location = new System.Drawing.Point(247, 147);
            this.textBoxtextareafontsize.Name = "textBoxtextareafontsize";
            this.textBoxtextareafontsize.Size = new System.Drawing.Size(42, 21);
            this.textBoxtextareafontsize.TabIndex = 17;
            this.textBoxtextareafontsize.Visible = false;
            // 
            // textBoxtextroomareafontsize
            // 
            this.textBoxtextroomareafontsize.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxtextroomareafontsize.Enabled = false;
            this.textBoxtextroomareafontsize.Location = new System.Drawing.Point(247, 118);
            this.textBoxtextroomareafontsize.Name = "textBoxtextroomareafontsize";
            this.textBoxtextroomareafontsize.Size = new System.Drawing.Size(42, 21);
            this.textBoxtextroomareafontsize.TabIndex = 16;
            this.textBoxtextroomareafontsize.Visible = false;
            // 
            // textBoxtextroomfontsize
            // 
            this.textBoxtextroomfontsize.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxtextroomfontsize.Enabled = false;
            this.textBoxtextroomfontsize.Location = new System.Drawing.Point(247, 89);
            this.textBoxtextroomfontsize.Name = "textBoxtextroomfontsize";
            this.textBoxtextroomfontsize.Size = new System.Drawing.Size(42, 21);
            this.textBoxtextroomfontsize.TabIndex = 15;
            this.textBoxtextroomfontsize.Visible = false;
            // 
            // textBoxtextlinefontsize
            // 
            this.textBoxtextlinefontsize.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxtextlinefontsize.Enabled = false;
            this.textBoxtextlinefontsize.Location = new System.Drawing.Point(247, 60);
            this.textBoxtextlinefontsize.Name = "textBoxtextlinefontsize";
            this.textBoxtextlinefontsize.Size = new System.Drawing.Size(42, 21);
            this.textBoxtextlinefontsize.TabIndex = 14;
            this.textBoxtextlinefontsize.Visible = false;
            // 
            // textBoxTexthousesFont
            // 
            this.textBoxTexthousesFont.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxTexthousesFont.Enabled = false;
            this.textBoxTexthousesFont.Location = new System.Drawing.Point(114, 176);
            this.textBoxTexthousesFont.Name = "textBoxTexthousesFont";
            this.textBoxTexthousesFont.Size = new System.Drawing.Size(127, 21);
            this.textBoxTexthousesFont.TabIndex = 13;
            this.textBoxTexthousesFont.Visible = false;
            // 
            // textBoxTextAreaFont
            // 
            this.textBoxTextAreaFont.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxTextAreaFont.Enabled = false;
            this.textBoxTextAreaFont.Location = new System.Drawing.Point(114, 147);
            this.textBoxTextAreaFont.Name = "textBoxTextAreaFont";
            this.textBoxTextAreaFont.Size = new System.Drawing.Size(127, 21);
            this.textBoxTextAreaFont.TabIndex = 12;
            this.textBoxTextAreaFont.Visible = false;
            // 
            // textBoxTextRoomareaFont
            // 
            this.textBoxTextRoomareaFont.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxTextRoomareaFont.Enabled = false;
            this.textBoxTextRoomareaFont.Location = new System.Drawing.Point(114, 118);
            this.textBoxTextRoomareaFont.Name = "textBoxTextRoomareaFont";
            this.textBoxTextRoomareaFont.Size = new System.Drawing.Size(127, 21);
            this.textBoxTextRoomareaFont.TabIndex = 11;
            this.textBoxTextRoomareaFont.Visible = false;
            // 
            // textBoxTextRoomFont
            // 
            this.textBoxTextRoomFont.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxTextRoomFont.Enabled = false;
            this.textBoxTextRoomFont.Location = new System.Drawing.Point(114, 89);
            this.textBoxTextRoomFont.Name = "textBoxTextRoomFont";
            this.textBoxTextRoomFont.Size = new System.Drawing.Size(127, 21);
            this.textBoxTextRoomFont.TabIndex = 10;
            this.textBoxTextRoomFont.Visible = false;
            // 
            // textBoxTextLineFont
            // 
            this.textBoxTextLineFont.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxTextLineFont.Enabled = false;
            this.textBoxTextLineFont.Location = new System.Drawing.Point(114, 60);
            this.textBoxTextLineFont.Name = "textBoxTextLineFont";
            this.textBoxTextLineFont.Size = new System.Drawing.Size(127, 21);
            this.textBoxTextLineFont.TabIndex = 9;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(12, 180);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(89, 12);
            this.label33.TabIndex = 8;
            this.label33.Text = "TexthousesFont";
            this.label33.Visible = false;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(12, 151);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(77, 12);
            this.label32.TabIndex = 7;
            this.label32.Text = "TextAreaFont";
            this.label32.Visible = false;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(12, 122);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(101, 12);
            this.label31.TabIndex = 6;
            this.label31.Text = "TextRoomareaFont";
            this.label31.Visible = false;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(12, 92);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(77, 12);
            this.label30.TabIndex = 5;
            this.label30.Text = "TextRoomFont";
            this.label30.Visible = false;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(12, 64);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(77, 12);
            this.label29.TabIndex = 4;
            this.label29.Text = "TextLineFont";
            this.label29.Visible = false;
            // 
            // textBoxoutlinehousewidth
            // 
            this.textBoxoutlinehousewidth.Location = new System.Drawing.Point(286, 22);
            this.textBoxoutlinehousewidth.Name = "textBoxoutlinehousewidth";
            this.textBoxoutlinehousewidth.Size = new System.Drawing.Size(48, 21);
            this.textBoxoutlinehousewidth.TabIndex = 3;
            this.textBoxoutlinehousewidth.Visible = false;
            // 
            // textBoxlinehousewidth
            // 
            this.textBoxlinehousewidth.Location = new System.Drawing.Point(113, 22);
            this.textBoxlinehousewidth.Name = "textBoxlinehousewidth";
            this.textBoxlinehousewidth.Size = new System.Drawing.Size(49, 21);
            this.textBoxlinehousewidth.TabIndex = 2;
            this.textBoxlinehousewidth.Visible = false;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(169, 26);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(113, 12);
            this.label28.TabIndex = 1;
            this.label28.Text = "OutLinehouseswidth";
            this.label28.Visible = false;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(12, 26);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(53, 12);
            this.label27.TabIndex = 0;
            this.label27.Text = "房子线宽";
            this.label27.Visible = false;
            // 
            // FormSystemSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(811, 562);
            this.Controls.Add(this.tabControlSystemSet);
            this.Name = "FormSystemSet";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "绘图系统设置客户端";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FormSystemSet_Load);
            this.tabControlSystemSet.ResumeLayout(false);
            this.tabPageModel.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.contextMenuStripModel.ResumeLayout(false);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).EndInit();
            this.splitContainer4.ResumeLayout(false);
            this.groupBox15.ResumeLayout(false);
            this.groupBox15.PerformLayout();
            this.tabPageDoor.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBoxdoorsize.ResumeLayout(false);
            this.groupBoxdoorsize.PerformLayout();
            this.tabPageStyle.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.contextMenuStripsetname.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxcolorstyle)).EndInit();
            this.groupBox10.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.tabPageBasic.ResumeLayout(false);
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControlSystemSet;
        private System.Windows.Forms.TabPage tabPageModel;
        private System.Windows.Forms.TabPage tabPageDoor;
        private System.Windows.Forms.TabPage tabPageStyle;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripModel;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemAddNode1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemAddNode2;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemAddModel;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemModifyNode;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemDel;
        private System.Windows.Forms.TabPage tabPageBasic;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TreeView treeViewdoor;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox textBoxnewdoorheight;
        private System.Windows.Forms.TextBox textBoxnewdoorthickness;
        private System.Windows.Forms.TextBox textBoxnewdoorwidth;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button buttonnewdooradd;
        private System.Windows.Forms.Button buttonnewdoordwgfind;
        private System.Windows.Forms.TextBox textBoxnewdoordwgpath;
        private System.Windows.Forms.Button buttonnewdoorjpgfind;
        private System.Windows.Forms.TextBox textBoxnewdoorjpgpath;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBoxnewdoorname;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox groupBoxdoorsize;
        private System.Windows.Forms.Button buttondoorset;
        private System.Windows.Forms.TextBox textBoxdoorheight;
        private System.Windows.Forms.TextBox textBoxdoorthickness;
        private System.Windows.Forms.TextBox textBoxdoorwidth;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TreeView treeViewstyle;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button buttonstyleOK;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.PictureBox pictureBoxcolorstyle;
        private System.Windows.Forms.Panel panelcolorstylecolor;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.TreeView treeViewcolorstyle;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Panel paneloutwalllinecolor;
        private System.Windows.Forms.TextBox textBoxoutwalllinewidth;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox textBoxoutwallwidth;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Panel paneloutwallcolor;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Panel panelinwalllinecolor;
        private System.Windows.Forms.TextBox textBoxinwalllinewidth;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox textBoxinwallwidth;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Panel panelinwallcolor;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Panel panellinecolor;
        private System.Windows.Forms.Panel panelbodycolor;
        private System.Windows.Forms.Panel panelfillcolor;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox textBoxlinewidth;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Button buttonstylenew;
        private System.Windows.Forms.Button buttoncolorstylepicchange;
        private System.Windows.Forms.TextBox textBoxcolorstylepic;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Button buttondoordel;
        private System.Windows.Forms.Button buttonstyledel;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.Button buttongroundstyledel;
        private System.Windows.Forms.Button buttongroundstyleadd;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.TextBox textBoxTexthousesFont;
        private System.Windows.Forms.TextBox textBoxTextAreaFont;
        private System.Windows.Forms.TextBox textBoxTextRoomareaFont;
        private System.Windows.Forms.TextBox textBoxTextRoomFont;
        private System.Windows.Forms.TextBox textBoxTextLineFont;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox textBoxoutlinehousewidth;
        private System.Windows.Forms.TextBox textBoxlinehousewidth;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Button buttontexthousefont;
        private System.Windows.Forms.Button buttontextareafont;
        private System.Windows.Forms.Button buttontextroomareafont;
        private System.Windows.Forms.Button buttontextroomfont;
        private System.Windows.Forms.Button buttontextlinefont;
        private System.Windows.Forms.TextBox textBoxtexthousefontsize;
        private System.Windows.Forms.TextBox textBoxtextareafontsize;
        private System.Windows.Forms.TextBox textBoxtextroomareafontsize;
        private System.Windows.Forms.TextBox textBoxtextroomfontsize;
        private System.Windows.Forms.TextBox textBoxtextlinefontsize;
        private System.Windows.Forms.TextBox textBoxgridlinewith;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Panel panelgridcolor10;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Panel panelgridcolor5;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Panel panelgridcolor1;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.TextBox textBoxGridUint;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.TextBox textBoxscale;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.TextBox textBoxScenseSizewidth;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.TextBox textBoxpassword;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.TextBox textBoxusername;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.TextBox textBoxFtp;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.TextBox textBoxUrl;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Panel panelbackColor;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TextBox textBoxfloorheigth;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.GroupBox groupBox13;
        private System.Windows.Forms.TextBox textBoxScenseSizeheight;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Button buttonstandardsave;
        private System.Windows.Forms.GroupBox groupBox14;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TreeView treeViewModel;
        private System.Windows.Forms.SplitContainer splitContainer4;
        private System.Windows.Forms.Panel panelModelimg;
        private System.Windows.Forms.GroupBox groupBox15;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.TextBox textBoxFileName;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBoxmodelname;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxmodelgao;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxmodelkuan;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxmodelchang;
        private System.Windows.Forms.Button buttonDel;
        private System.Windows.Forms.Button buttonModify;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripsetname;
        private System.Windows.Forms.ToolStripMenuItem 修改ToolStripMenuItem;
        private System.Windows.Forms.TextBox textBoxGroundHeigth;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.TextBox textBoxtextBoxGroundHeigth2;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.TextBox textBox1;
    }
}
