namespace EditWidget
{
    partial class Edit_Widget
    {
        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.TxtPlateH = new System.Windows.Forms.TextBox();
            this.TxtPlateW = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.BtnRoundHole = new System.Windows.Forms.Button();
            this.BtnAddSquareHole = new System.Windows.Forms.Button();
            this.ComR = new System.Windows.Forms.ComboBox();
            this.ComY = new System.Windows.Forms.ComboBox();
            this.ComX = new System.Windows.Forms.ComboBox();
            this.TxtR = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.TxtY = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.TxtX = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lblPointId = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.ContexMenStrNotIn = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.AddtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MoveSigntoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SelectSigntoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DeleteSignToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MoveConvarsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.刷新画布ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ImgPan = new EditWidget.PanelLib2();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.button1 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.一键还原ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SelectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DeleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MoveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MoveConversToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ContexMenStrIn = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.增加顶点ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.移动顶点ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.删除顶点ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.选择顶点ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.button2 = new System.Windows.Forms.Button();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.一键还原ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.button3 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.TxtPlateD = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.TxtExR = new System.Windows.Forms.TextBox();
            this.TxtExY = new System.Windows.Forms.TextBox();
            this.TxtExX = new System.Windows.Forms.TextBox();
            this.button5 = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.button8 = new System.Windows.Forms.Button();
            this.button9 = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.点击绘图ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.点击绘图ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.点击绘制半透洞口ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.Check_Close = new System.Windows.Forms.CheckBox();
            this.X_TxtBox = new System.Windows.Forms.TextBox();
            this.Y_TxtBox = new System.Windows.Forms.TextBox();
            this.button11 = new System.Windows.Forms.Button();
            this.button10 = new System.Windows.Forms.Button();
            this.button12 = new System.Windows.Forms.Button();
            this.label16 = new System.Windows.Forms.Label();
            this.check_duandian = new System.Windows.Forms.CheckBox();
            this.button13 = new System.Windows.Forms.Button();
            this.label17 = new System.Windows.Forms.Label();
            this.halfOpt = new System.Windows.Forms.Button();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.button14 = new System.Windows.Forms.Button();
            this.button15 = new System.Windows.Forms.Button();
            this.button16 = new System.Windows.Forms.Button();
            this.bili = new System.Windows.Forms.CheckBox();
            this.button17 = new System.Windows.Forms.Button();
            this.label18 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.ImgPan.SuspendLayout();
            this.ContexMenStrNotIn.SuspendLayout();
            this.ContexMenStrIn.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(260, 510);
            this.groupBox1.Text = "";
            this.groupBox1.Controls.Add(this.label18);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.groupBox4);
            this.groupBox1.Controls.Add(this.Check_Close);
            this.groupBox1.Controls.Add(this.check_duandian);
            this.groupBox1.Controls.Add(this.bili);
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.groupBox6);
            this.groupBox1.Controls.Add(this.button4);
            this.groupBox1.Controls.Add(this.button10);
            this.groupBox1.Controls.Add(this.button11);
            this.groupBox1.Controls.Add(this.halfOpt);
            this.groupBox1.Controls.Add(this.button14);
            this.groupBox1.Controls.Add(this.button15);
            this.groupBox1.Controls.Add(this.button16);
            this.groupBox1.Controls.Add(this.button12);
            this.groupBox1.Controls.Add(this.linkLabel1);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.groupBox5);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Right;
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(8, 14);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(244, 18);
            this.label18.Text = "";
            this.label18.AutoSize = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Location = new System.Drawing.Point(6, 32);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(248, 92);
            this.groupBox2.Text = "尺寸";
            this.groupBox2.Controls.Add(this.tableLayoutPanel1);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 86F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.TxtPlateW, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label13, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.TxtPlateH, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label14, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.label12, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.TxtPlateD, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label15, 2, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.3F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.3F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.3F));
            // 
            // label2
            // 
            this.label2.Name = "label2";
            this.label2.Text = "板件宽度W:";
            this.label2.AutoSize = true;
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // 
            // TxtPlateW
            // 
            this.TxtPlateW.Name = "TxtPlateW";
            this.TxtPlateW.Size = new System.Drawing.Size(120, 21);
            this.TxtPlateW.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.TxtPlateW.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Txt_KeyPress);
            // 
            // label13
            // 
            this.label13.Name = "label13";
            this.label13.Text = "mm";
            this.label13.AutoSize = true;
            this.label13.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // 
            // label3
            // 
            this.label3.Name = "label3";
            this.label3.Text = "板件高度H:";
            this.label3.AutoSize = true;
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // 
            // TxtPlateH
            // 
            this.TxtPlateH.Name = "TxtPlateH";
            this.TxtPlateH.Size = new System.Drawing.Size(120, 21);
            this.TxtPlateH.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.TxtPlateH.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Txt_KeyPress);
            // 
            // label14
            // 
            this.label14.Name = "label14";
            this.label14.Text = "mm";
            this.label14.AutoSize = true;
            this.label14.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // 
            // label12
            // 
            this.label12.Name = "label12";
            this.label12.Text = "板件深度D:";
            this.label12.AutoSize = true;
            this.label12.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // 
            // TxtPlateD
            // 
            this.TxtPlateD.Name = "TxtPlateD";
            this.TxtPlateD.Size = new System.Drawing.Size(120, 21);
            this.TxtPlateD.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.TxtPlateD.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Txt_KeyPress);
            // 
            // label15
            // 
            this.label15.Name = "label15";
            this.label15.Text = "mm";
            this.label15.AutoSize = true;
            this.label15.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // 
            // groupBox4
            // 
            this.groupBox4.Location = new System.Drawing.Point(6, 126);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(248, 128);
            this.groupBox4.Text = "点坐标";
            this.groupBox4.Controls.Add(this.label10);
            this.groupBox4.Controls.Add(this.lblPointId);
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Controls.Add(this.TxtX);
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Controls.Add(this.TxtExX);
            this.groupBox4.Controls.Add(this.ComX);
            this.groupBox4.Controls.Add(this.label6);
            this.groupBox4.Controls.Add(this.TxtY);
            this.groupBox4.Controls.Add(this.label7);
            this.groupBox4.Controls.Add(this.TxtExY);
            this.groupBox4.Controls.Add(this.ComY);
            this.groupBox4.Controls.Add(this.label8);
            this.groupBox4.Controls.Add(this.TxtR);
            this.groupBox4.Controls.Add(this.label9);
            this.groupBox4.Controls.Add(this.TxtExR);
            this.groupBox4.Controls.Add(this.ComR);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(8, 20);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(40, 16);
            this.label10.Text = "点号:";
            this.label10.AutoSize = true;
            // 
            // lblPointId
            // 
            this.lblPointId.Location = new System.Drawing.Point(52, 20);
            this.lblPointId.Name = "lblPointId";
            this.lblPointId.Size = new System.Drawing.Size(40, 16);
            this.lblPointId.Text = "";
            this.lblPointId.AutoSize = true;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(6, 45);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(20, 16);
            this.label4.Text = "X:";
            this.label4.AutoSize = true;
            // 
            // TxtX
            // 
            this.TxtX.Location = new System.Drawing.Point(26, 42);
            this.TxtX.Name = "TxtX";
            this.TxtX.Size = new System.Drawing.Size(62, 21);
            this.TxtX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Txt_KeyPress);
            this.TxtX.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TxtX_KeyUp);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(92, 45);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(20, 16);
            this.label5.Text = "式:";
            this.label5.AutoSize = true;
            // 
            // TxtExX
            // 
            this.TxtExX.Location = new System.Drawing.Point(114, 42);
            this.TxtExX.Name = "TxtExX";
            this.TxtExX.Size = new System.Drawing.Size(86, 21);
            this.TxtExX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtEx_KeyPress);
            this.TxtExX.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtExX_KeyDown);
            this.TxtExX.TextChanged += new System.EventHandler(this.TxtExX_TextChanged);
            // 
            // ComX
            // 
            this.ComX.Location = new System.Drawing.Point(204, 42);
            this.ComX.Name = "ComX";
            this.ComX.Size = new System.Drawing.Size(38, 21);
            this.ComX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComX.Items.AddRange(new object[] { "W", "H" });
            this.ComX.SelectedIndexChanged += new System.EventHandler(this.ComX_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(6, 73);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(20, 16);
            this.label6.Text = "Y:";
            this.label6.AutoSize = true;
            // 
            // TxtY
            // 
            this.TxtY.Location = new System.Drawing.Point(26, 70);
            this.TxtY.Name = "TxtY";
            this.TxtY.Size = new System.Drawing.Size(62, 21);
            this.TxtY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Txt_KeyPress);
            this.TxtY.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TxtY_KeyUp);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(92, 73);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(20, 16);
            this.label7.Text = "式:";
            this.label7.AutoSize = true;
            // 
            // TxtExY
            // 
            this.TxtExY.Location = new System.Drawing.Point(114, 70);
            this.TxtExY.Name = "TxtExY";
            this.TxtExY.Size = new System.Drawing.Size(86, 21);
            this.TxtExY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtEx_KeyPress);
            this.TxtExY.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtExY_KeyDown);
            this.TxtExY.TextChanged += new System.EventHandler(this.TxtExY_TextChanged);
            // 
            // ComY
            // 
            this.ComY.Location = new System.Drawing.Point(204, 70);
            this.ComY.Name = "ComY";
            this.ComY.Size = new System.Drawing.Size(38, 21);
            this.ComY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComY.Items.AddRange(new object[] { "W", "H" });
            this.ComY.SelectedIndexChanged += new System.EventHandler(this.ComY_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(6, 101);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(20, 16);
            this.label8.Text = "R:";
            this.label8.AutoSize = true;
            // 
            // TxtR
            // 
            this.TxtR.Location = new System.Drawing.Point(26, 98);
            this.TxtR.Name = "TxtR";
            this.TxtR.Size = new System.Drawing.Size(62, 21);
            this.TxtR.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Txt_KeyPress);
            this.TxtR.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TxtR_KeyUp);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(92, 101);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(20, 16);
            this.label9.Text = "式:";
            this.label9.AutoSize = true;
            // 
            // TxtExR
            // 
            this.TxtExR.Location = new System.Drawing.Point(114, 98);
            this.TxtExR.Name = "TxtExR";
            this.TxtExR.Size = new System.Drawing.Size(86, 21);
            this.TxtExR.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtEx_KeyPress);
            this.TxtExR.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtExR_KeyDown);
            this.TxtExR.TextChanged += new System.EventHandler(this.TxtExR_TextChanged);
            // 
            // ComR
            // 
            this.ComR.Location = new System.Drawing.Point(204, 98);
            this.ComR.Name = "ComR";
            this.ComR.Size = new System.Drawing.Size(38, 21);
            this.ComR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComR.Items.AddRange(new object[] { "W", "H" });
            this.ComR.SelectedIndexChanged += new System.EventHandler(this.ComR_SelectedIndexChanged);
            // 
            // Check_Close
            // 
            this.Check_Close.Location = new System.Drawing.Point(8, 256);
            this.Check_Close.Name = "Check_Close";
            this.Check_Close.Size = new System.Drawing.Size(60, 20);
            this.Check_Close.Text = "闭合";
            this.Check_Close.Visible = false;
            this.Check_Close.Checked = true;
            this.Check_Close.Click += new System.EventHandler(this.Check_Close_Click);
            // 
            // check_duandian
            // 
            this.check_duandian.Location = new System.Drawing.Point(76, 256);
            this.check_duandian.Name = "check_duandian";
            this.check_duandian.Size = new System.Drawing.Size(60, 20);
            this.check_duandian.Text = "断点";
            this.check_duandian.Visible = false;
            this.check_duandian.Click += new System.EventHandler(this.check_duandian_Click);
            // 
            // bili
            // 
            this.bili.Location = new System.Drawing.Point(150, 256);
            this.bili.Name = "bili";
            this.bili.Size = new System.Drawing.Size(80, 20);
            this.bili.Text = "等比例";
            this.bili.Visible = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Location = new System.Drawing.Point(6, 278);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(248, 78);
            this.groupBox3.Text = "洞口";
            this.groupBox3.Controls.Add(this.BtnRoundHole);
            this.groupBox3.Controls.Add(this.BtnAddSquareHole);
            this.groupBox3.Controls.Add(this.button17);
            this.groupBox3.Controls.Add(this.button3);
            this.groupBox3.Controls.Add(this.button2);
            // 
            // BtnRoundHole
            // 
            this.BtnRoundHole.Location = new System.Drawing.Point(6, 18);
            this.BtnRoundHole.Name = "BtnRoundHole";
            this.BtnRoundHole.Size = new System.Drawing.Size(76, 25);
            this.BtnRoundHole.Text = "圆洞";
            this.BtnRoundHole.Click += new System.EventHandler(this.BtnRoundHole_Click);
            // 
            // BtnAddSquareHole
            // 
            this.BtnAddSquareHole.Location = new System.Drawing.Point(86, 18);
            this.BtnAddSquareHole.Name = "BtnAddSquareHole";
            this.BtnAddSquareHole.Size = new System.Drawing.Size(76, 25);
            this.BtnAddSquareHole.Text = "多边形洞";
            this.BtnAddSquareHole.Click += new System.EventHandler(this.BtnAddSquareHole_Click);
            // 
            // button17
            // 
            this.button17.Location = new System.Drawing.Point(166, 18);
            this.button17.Name = "button17";
            this.button17.Size = new System.Drawing.Size(76, 25);
            this.button17.Text = "导入洞口";
            this.button17.Visible = false;
            this.button17.Click += new System.EventHandler(this.button17_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(6, 47);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(76, 25);
            this.button3.Text = "半开圆槽";
            this.button3.Click += new System.EventHandler(this.Button3_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(86, 47);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(96, 25);
            this.button2.Text = "半开多边形槽";
            this.button2.Click += new System.EventHandler(this.Button2_Click);
            // 
            // groupBox6
            // 
            this.groupBox6.Location = new System.Drawing.Point(6, 358);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(248, 42);
            this.groupBox6.Text = "纹理方向";
            this.groupBox6.Controls.Add(this.radioButton1);
            this.groupBox6.Controls.Add(this.radioButton2);
            // 
            // radioButton1
            // 
            this.radioButton1.Location = new System.Drawing.Point(10, 16);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(70, 20);
            this.radioButton1.Text = "0°";
            this.radioButton1.Checked = true;
            // 
            // radioButton2
            // 
            this.radioButton2.Location = new System.Drawing.Point(90, 16);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(70, 20);
            this.radioButton2.Text = "90°";
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(6, 404);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(60, 25);
            this.button4.Text = "居中";
            this.button4.Click += new System.EventHandler(this.Button4_Click);
            // 
            // button10
            // 
            this.button10.Location = new System.Drawing.Point(68, 404);
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(60, 25);
            this.button10.Text = "水平镜像";
            this.button10.Click += new System.EventHandler(this.button10_Click);
            // 
            // button11
            // 
            this.button11.Location = new System.Drawing.Point(130, 404);
            this.button11.Name = "button11";
            this.button11.Size = new System.Drawing.Size(60, 25);
            this.button11.Text = "垂直镜像";
            this.button11.Click += new System.EventHandler(this.button11_Click);
            // 
            // halfOpt
            // 
            this.halfOpt.Location = new System.Drawing.Point(192, 404);
            this.halfOpt.Name = "halfOpt";
            this.halfOpt.Size = new System.Drawing.Size(60, 25);
            this.halfOpt.Text = "破半";
            this.halfOpt.Click += new System.EventHandler(this.button14_Click);
            // 
            // button14
            // 
            this.button14.Location = new System.Drawing.Point(6, 404);
            this.button14.Name = "button14";
            this.button14.Size = new System.Drawing.Size(60, 25);
            this.button14.Text = "破半";
            this.button14.Visible = false;
            this.button14.Click += new System.EventHandler(this.button14_Click);
            // 
            // button15
            // 
            this.button15.Location = new System.Drawing.Point(6, 404);
            this.button15.Name = "button15";
            this.button15.Size = new System.Drawing.Size(60, 25);
            this.button15.Text = "";
            this.button15.Visible = false;
            // 
            // button16
            // 
            this.button16.Location = new System.Drawing.Point(6, 432);
            this.button16.Name = "button16";
            this.button16.Size = new System.Drawing.Size(80, 25);
            this.button16.Text = "导入DXF";
            this.button16.Visible = false;
            this.button16.Click += new System.EventHandler(this.button16_Click);
            // 
            // button12
            // 
            this.button12.Location = new System.Drawing.Point(90, 432);
            this.button12.Name = "button12";
            this.button12.Size = new System.Drawing.Size(50, 25);
            this.button12.Text = "帮助";
            this.button12.Click += new System.EventHandler(this.button12_Click);
            // 
            // linkLabel1
            // 
            this.linkLabel1.Location = new System.Drawing.Point(148, 437);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(60, 16);
            this.linkLabel1.Text = "操作指南";
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabel1_LinkClicked);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(6, 468);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 16);
            this.label1.Text = "比例:";
            this.label1.AutoSize = true;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(46, 468);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(40, 16);
            this.label11.Text = "1";
            this.label11.AutoSize = true;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(170, 462);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(80, 30);
            this.button1.Text = "确定";
            this.button1.Click += new System.EventHandler(this.Btn_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Location = new System.Drawing.Point(6, 462);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(150, 40);
            this.groupBox5.Text = "";
            this.groupBox5.Visible = false;
            this.groupBox5.Controls.Add(this.button5);
            this.groupBox5.Controls.Add(this.button6);
            this.groupBox5.Controls.Add(this.button7);
            this.groupBox5.Controls.Add(this.button8);
            this.groupBox5.Controls.Add(this.button9);
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(4, 14);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(26, 22);
            this.button5.Text = "撤销";
            this.button5.Click += new System.EventHandler(this.Button5_Click);
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(32, 14);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(26, 22);
            this.button6.Text = "取消";
            this.button6.Click += new System.EventHandler(this.Button6_Click);
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(60, 14);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(26, 22);
            this.button7.Text = "";
            // 
            // button8
            // 
            this.button8.Location = new System.Drawing.Point(88, 14);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(26, 22);
            this.button8.Text = "清空选择";
            this.button8.Click += new System.EventHandler(this.Button8_Click);
            // 
            // button9
            // 
            this.button9.Location = new System.Drawing.Point(116, 14);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(26, 22);
            this.button9.Text = "选择标注";
            this.button9.Click += new System.EventHandler(this.Button9_Click);
            // 
            // ImgPan
            // 
            this.ImgPan.Name = "ImgPan";
            this.ImgPan.BackColor = System.Drawing.Color.White;
            this.ImgPan.Controls.Add(this.label16);
            this.ImgPan.Controls.Add(this.X_TxtBox);
            this.ImgPan.Controls.Add(this.Y_TxtBox);
            this.ImgPan.Controls.Add(this.button13);
            this.ImgPan.Controls.Add(this.label17);
            this.ImgPan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ImgPan.Paint += new System.Windows.Forms.PaintEventHandler(this.ImgPan_Paint);
            this.ImgPan.DoubleClick += new System.EventHandler(this.ImgPan_DoubleClick);
            this.ImgPan.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ImgPan_MouseDown);
            this.ImgPan.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ImgPan_MouseMove);
            this.ImgPan.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ImgPan_MouseUp);
            this.ImgPan.Resize += new System.EventHandler(this.ImgPan_Resize);
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(4, 4);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(10, 16);
            this.label16.Text = "";
            this.label16.AutoSize = true;
            this.label16.BackColor = System.Drawing.Color.Transparent;
            // 
            // X_TxtBox
            // 
            this.X_TxtBox.Location = new System.Drawing.Point(0, 0);
            this.X_TxtBox.Name = "X_TxtBox";
            this.X_TxtBox.Size = new System.Drawing.Size(50, 21);
            this.X_TxtBox.Visible = false;
            this.X_TxtBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.X_TxtBox_KeyUp);
            // 
            // Y_TxtBox
            // 
            this.Y_TxtBox.Location = new System.Drawing.Point(0, 0);
            this.Y_TxtBox.Name = "Y_TxtBox";
            this.Y_TxtBox.Size = new System.Drawing.Size(50, 21);
            this.Y_TxtBox.Visible = false;
            this.Y_TxtBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Y_TxtBox_KeyUp_1);
            // 
            // button13
            // 
            this.button13.Location = new System.Drawing.Point(0, 450);
            this.button13.Name = "button13";
            this.button13.Size = new System.Drawing.Size(88, 25);
            this.button13.Text = "提示";
            this.button13.Visible = false;
            this.button13.Click += new System.EventHandler(this.button13_Click);
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(92, 457);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(10, 16);
            this.label17.Text = "";
            this.label17.AutoSize = true;
            this.label17.Visible = false;
            // 
            // splitter1
            // 
            this.splitter1.Name = "splitter1";
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Right;
            // 
            // ContexMenStrIn
            // 
            this.ContexMenStrIn.Name = "ContexMenStrIn";
            this.ContexMenStrIn.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.SelectToolStripMenuItem, this.MoveToolStripMenuItem, this.DeleteToolStripMenuItem, this.toolStripSeparator1, this.MoveConversToolStripMenuItem1, this.点击绘图ToolStripMenuItem1, this.点击绘制半透洞口ToolStripMenuItem, this.toolStripSeparator2, this.一键还原ToolStripMenuItem1 });
            // 
            // SelectToolStripMenuItem
            // 
            this.SelectToolStripMenuItem.Name = "SelectToolStripMenuItem";
            this.SelectToolStripMenuItem.Text = "选择洞口";
            this.SelectToolStripMenuItem.Click += new System.EventHandler(this.Select_ToolStripMenuItem_Click);
            // 
            // MoveToolStripMenuItem
            // 
            this.MoveToolStripMenuItem.Name = "MoveToolStripMenuItem";
            this.MoveToolStripMenuItem.Text = "移动洞口";
            this.MoveToolStripMenuItem.Click += new System.EventHandler(this.MoveToolStripMenuItem_Click);
            // 
            // DeleteToolStripMenuItem
            // 
            this.DeleteToolStripMenuItem.Name = "DeleteToolStripMenuItem";
            this.DeleteToolStripMenuItem.Text = "删除洞口";
            this.DeleteToolStripMenuItem.Click += new System.EventHandler(this.Delete_ToolStripMenuItem_Click);
            // 
            // MoveConversToolStripMenuItem1
            // 
            this.MoveConversToolStripMenuItem1.Name = "MoveConversToolStripMenuItem1";
            this.MoveConversToolStripMenuItem1.Text = "移动画布";
            this.MoveConversToolStripMenuItem1.Click += new System.EventHandler(this.MoveCanvasToolStripMenuItem_Click);
            // 
            // 点击绘图ToolStripMenuItem1
            // 
            this.点击绘图ToolStripMenuItem1.Name = "点击绘图ToolStripMenuItem1";
            this.点击绘图ToolStripMenuItem1.Text = "点击绘制洞口";
            this.点击绘图ToolStripMenuItem1.Click += new System.EventHandler(this.点击绘制洞口ToolStripMenuItem_Click);
            // 
            // 点击绘制半透洞口ToolStripMenuItem
            // 
            this.点击绘制半透洞口ToolStripMenuItem.Name = "点击绘制半透洞口ToolStripMenuItem";
            this.点击绘制半透洞口ToolStripMenuItem.Text = "点击绘制半透洞口";
            this.点击绘制半透洞口ToolStripMenuItem.Click += new System.EventHandler(this.点击绘制半透洞口ToolStripMenuItem_Click);
            // 
            // 一键还原ToolStripMenuItem1
            // 
            this.一键还原ToolStripMenuItem1.Name = "一键还原ToolStripMenuItem1";
            this.一键还原ToolStripMenuItem1.Text = "一键还原";
            this.一键还原ToolStripMenuItem1.Click += new System.EventHandler(this.ReferenceToolStripMenuItem_Click);
            // 
            // ContexMenStrNotIn
            // 
            this.ContexMenStrNotIn.Name = "ContexMenStrNotIn";
            this.ContexMenStrNotIn.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.增加顶点ToolStripMenuItem, this.移动顶点ToolStripMenuItem, this.删除顶点ToolStripMenuItem, this.选择顶点ToolStripMenuItem, this.toolStripSeparator3, this.AddtoolStripMenuItem, this.MoveSigntoolStripMenuItem, this.SelectSigntoolStripMenuItem, this.DeleteSignToolStripMenuItem, this.toolStripSeparator4, this.MoveConvarsToolStripMenuItem, this.点击绘图ToolStripMenuItem, this.toolStripSeparator5, this.刷新画布ToolStripMenuItem, this.toolStripSeparator7, this.一键还原ToolStripMenuItem, this.toolStripSeparator8 });
            // 
            // 增加顶点ToolStripMenuItem
            // 
            this.增加顶点ToolStripMenuItem.Name = "增加顶点ToolStripMenuItem";
            this.增加顶点ToolStripMenuItem.Text = "增加顶点";
            this.增加顶点ToolStripMenuItem.Click += new System.EventHandler(this.AddSignToolStripMenuItem_Click);
            // 
            // 移动顶点ToolStripMenuItem
            // 
            this.移动顶点ToolStripMenuItem.Name = "移动顶点ToolStripMenuItem";
            this.移动顶点ToolStripMenuItem.Text = "移动顶点";
            this.移动顶点ToolStripMenuItem.Click += new System.EventHandler(this.MoveSignToolStripMenuItem_Click);
            // 
            // 删除顶点ToolStripMenuItem
            // 
            this.删除顶点ToolStripMenuItem.Name = "删除顶点ToolStripMenuItem";
            this.删除顶点ToolStripMenuItem.Text = "删除顶点";
            this.删除顶点ToolStripMenuItem.Click += new System.EventHandler(this.RemoveSignToolStripMenuItem_Click);
            // 
            // 选择顶点ToolStripMenuItem
            // 
            this.选择顶点ToolStripMenuItem.Name = "选择顶点ToolStripMenuItem";
            this.选择顶点ToolStripMenuItem.Text = "选择顶点";
            this.选择顶点ToolStripMenuItem.Click += new System.EventHandler(this.SelectSignToolStripMenuItem_Click);
            // 
            // AddtoolStripMenuItem
            // 
            this.AddtoolStripMenuItem.Name = "AddtoolStripMenuItem";
            this.AddtoolStripMenuItem.Text = "增加标注";
            this.AddtoolStripMenuItem.Click += new System.EventHandler(this.AddSignToolStripMenuItem_Click);
            // 
            // MoveSigntoolStripMenuItem
            // 
            this.MoveSigntoolStripMenuItem.Name = "MoveSigntoolStripMenuItem";
            this.MoveSigntoolStripMenuItem.Text = "移动标注";
            this.MoveSigntoolStripMenuItem.Click += new System.EventHandler(this.MoveSignToolStripMenuItem_Click);
            // 
            // SelectSigntoolStripMenuItem
            // 
            this.SelectSigntoolStripMenuItem.Name = "SelectSigntoolStripMenuItem";
            this.SelectSigntoolStripMenuItem.Text = "选择标注";
            this.SelectSigntoolStripMenuItem.Click += new System.EventHandler(this.SelectSignToolStripMenuItem_Click);
            // 
            // DeleteSignToolStripMenuItem
            // 
            this.DeleteSignToolStripMenuItem.Name = "DeleteSignToolStripMenuItem";
            this.DeleteSignToolStripMenuItem.Text = "取消选择";
            this.DeleteSignToolStripMenuItem.Click += new System.EventHandler(this.CancleOptionToolStripMenuItem_Click);
            // 
            // MoveConvarsToolStripMenuItem
            // 
            this.MoveConvarsToolStripMenuItem.Name = "MoveConvarsToolStripMenuItem";
            this.MoveConvarsToolStripMenuItem.Text = "移动画布";
            this.MoveConvarsToolStripMenuItem.Click += new System.EventHandler(this.MoveCanvasToolStripMenuItem_Click);
            // 
            // 点击绘图ToolStripMenuItem
            // 
            this.点击绘图ToolStripMenuItem.Name = "点击绘图ToolStripMenuItem";
            this.点击绘图ToolStripMenuItem.Text = "点击绘制洞口";
            this.点击绘图ToolStripMenuItem.Click += new System.EventHandler(this.点击绘制洞口ToolStripMenuItem_Click);
            // 
            // 刷新画布ToolStripMenuItem
            // 
            this.刷新画布ToolStripMenuItem.Name = "刷新画布ToolStripMenuItem";
            this.刷新画布ToolStripMenuItem.Text = "刷新画布";
            this.刷新画布ToolStripMenuItem.Click += new System.EventHandler(this.RefreachToolStripMenuItem_Click);
            // 
            // 一键还原ToolStripMenuItem
            // 
            this.一键还原ToolStripMenuItem.Name = "一键还原ToolStripMenuItem";
            this.一键还原ToolStripMenuItem.Text = "一键还原";
            this.一键还原ToolStripMenuItem.Click += new System.EventHandler(this.ReferenceToolStripMenuItem_Click);
            // 
            // Edit_Widget
            // 
            this.Controls.Add(this.ImgPan);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.groupBox1);
            this.Name = "Edit_Widget";
            this.Size = new System.Drawing.Size(750, 510);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Edit_Widget_Paint);
            this.Resize += new System.EventHandler(this.Edit_Widget_Resize);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ImgPan.ResumeLayout(false);
            this.ImgPan.PerformLayout();
            this.ContexMenStrNotIn.ResumeLayout(false);
            this.ContexMenStrIn.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
