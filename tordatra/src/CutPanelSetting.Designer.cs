namespace tordatra
{
    partial class CutPanelSetting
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.dg2 = new System.Windows.Forms.DataGridView();
            this.ccbCutDirection = new tordatra.ComponentGallery.CustomCombox();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txbSafetyHeight = new System.Windows.Forms.TextBox();
            this.txtMinPanelLength = new System.Windows.Forms.TextBox();
            this.txtDowbKnifeHeight = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cbMinPanel = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.ccbMinPanelCutDepth = new tordatra.ComponentGallery.CustomCombox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtCutAutoValut = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.btnCancle = new tordatra.ComponentGallery.ButtonEx();
            this.btnSave = new tordatra.ComponentGallery.ButtonEx();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.dataGridView5 = new System.Windows.Forms.DataGridView();
            this.ccbMachineType = new tordatra.ComponentGallery.CustomCombox();
            this.label12 = new System.Windows.Forms.Label();
            this.tabPage10 = new System.Windows.Forms.TabPage();
            this.dg2ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dg2Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dg2Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txbCarvingMachineY = new System.Windows.Forms.TextBox();
            this.txbCarvingMachineX = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.ccPoint = new tordatra.ComponentGallery.CustomCombox();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dg1 = new System.Windows.Forms.DataGridView();
            this.cmsDg1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsm_AddCut = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_ModifyCut = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.txtMillingCutter = new System.Windows.Forms.TextBox();
            this.cbMillingCutter = new System.Windows.Forms.CheckBox();
            this.label14 = new System.Windows.Forms.Label();
            this.cbDrillSet = new System.Windows.Forms.ComboBox();
            this.dgv1 = new System.Windows.Forms.DataGridView();
            this.dgv1_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv1_Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv2 = new System.Windows.Forms.DataGridView();
            this.dgv2_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv2_Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cms_QZSetting = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tms_NewAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.tms_ModifyCmd = new System.Windows.Forms.ToolStripMenuItem();
            this.tms_DeleteCmd = new System.Windows.Forms.ToolStripMenuItem();
            this.cms_HZSetting = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsm_HZNewAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_HZModify = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_HZDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.dgv3 = new System.Windows.Forms.DataGridView();
            this.cms_DrillDiam = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsm_NewAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_Modify = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_Delete = new System.Windows.Forms.ToolStripMenuItem();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Diam = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tsm_DeleteCut = new System.Windows.Forms.ToolStripMenuItem();
            this.cms_PanelThick = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cms_addthick = new System.Windows.Forms.ToolStripMenuItem();
            this.cms_modifythick = new System.Windows.Forms.ToolStripMenuItem();
            this.cms_deletethick = new System.Windows.Forms.ToolStripMenuItem();
            this.txtMinWidth = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.Column1ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1Knife = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1Sb = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1DoubleCut = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1CutDepth = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cbIsLable = new System.Windows.Forms.CheckBox();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.dgv7 = new System.Windows.Forms.DataGridView();
            this.dgv6 = new System.Windows.Forms.DataGridView();
            this.cms_LocalPath = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsm_PathModify = new System.Windows.Forms.ToolStripMenuItem();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv7Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv6Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cms_NetPath = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsm_ModifyNetPath = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_HZAddParam = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_AddParam = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.dgv9 = new System.Windows.Forms.DataGridView();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.dgv8 = new System.Windows.Forms.DataGridView();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.dgv11 = new System.Windows.Forms.DataGridView();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.dgv10 = new System.Windows.Forms.DataGridView();
            this.dgv11ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv11Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv10ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv10Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv8ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv8Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv9ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv9Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cms_pzQZ = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.csm_pzHZ = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.csm_xdQZ = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.csm_xdHZ = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsm_PZHZ_Add = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_PZHZ_Modify = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_PZHZ_Delete = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_PZQZ_Add = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_PZQZ_Modify = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_PZQZ_Delete = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_XDQZ_Add = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_XDQZ_Modify = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_XDQZ_Delete = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_XDHZ_Add = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_XDHZ_Modify = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_XDHZ_Delete = new System.Windows.Forms.ToolStripMenuItem();
            this.rb_righttopandleftbottom = new System.Windows.Forms.RadioButton();
            this.rb_lefttopandrightbottom = new System.Windows.Forms.RadioButton();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.dgv12 = new System.Windows.Forms.DataGridView();
            this.dgv12ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv12Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv12Memo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cbCmdEnd = new System.Windows.Forms.CheckBox();
            this.cbFlipLabel = new System.Windows.Forms.CheckBox();
            this.cbXNegative = new System.Windows.Forms.CheckBox();
            this.cbYNegative = new System.Windows.Forms.CheckBox();
            this.cbCodeFormat = new System.Windows.Forms.ComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this.cbFlipMillingMargin = new System.Windows.Forms.CheckBox();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.tabPage11 = new System.Windows.Forms.TabPage();
            this.cbOutPutSet = new System.Windows.Forms.ComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.txtLableHeight = new System.Windows.Forms.TextBox();
            this.txtLableWidth = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label28 = new System.Windows.Forms.Label();
            this.txtDiamDelay = new System.Windows.Forms.TextBox();
            this.IscbDelay = new System.Windows.Forms.CheckBox();
            this.txtSecondDelay = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.cbTranslateTool = new System.Windows.Forms.CheckBox();
            this.cbPriority = new System.Windows.Forms.CheckBox();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.cbPremilling = new System.Windows.Forms.CheckBox();
            this.label32 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.txtPremilling = new System.Windows.Forms.TextBox();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.cbRemnant = new System.Windows.Forms.CheckBox();
            this.txtMinWidthRem = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.txtMinLengthRem = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.groupBox17 = new System.Windows.Forms.GroupBox();
            this.txtCloudUrl = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.groupBox18 = new System.Windows.Forms.GroupBox();
            this.cb_SoltGroov = new System.Windows.Forms.CheckBox();
            this.txtMoveCutTool = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.txtCudCmd = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.groupBox19 = new System.Windows.Forms.GroupBox();
            this.cbLableY = new System.Windows.Forms.CheckBox();
            this.cbLableX = new System.Windows.Forms.CheckBox();
            this.groupBox20 = new System.Windows.Forms.GroupBox();
            this.txtLableOffsetY = new System.Windows.Forms.TextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.txtLableOffsetX = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.groupBox21 = new System.Windows.Forms.GroupBox();
            this.cbIsInclination = new System.Windows.Forms.CheckBox();
            this.groupBox22 = new System.Windows.Forms.GroupBox();
            this.txtMinPanelWidth = new System.Windows.Forms.TextBox();
            this.label43 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.cbAutoBoard = new System.Windows.Forms.CheckBox();
            this.cbRealRate = new System.Windows.Forms.CheckBox();
            this.cbDrinkDoubleCut = new System.Windows.Forms.CheckBox();
            this.cbLastPanelDoubleCut = new System.Windows.Forms.CheckBox();
            this.cbSmallMiddle = new System.Windows.Forms.CheckBox();
            this.txtMinTrim = new System.Windows.Forms.TextBox();
            this.label46 = new System.Windows.Forms.Label();
            this.txtRelsutPath = new System.Windows.Forms.TextBox();
            this.groupBox23 = new System.Windows.Forms.GroupBox();
            this.btnRelsutPath = new System.Windows.Forms.Button();
            this.groupBox25 = new System.Windows.Forms.GroupBox();
            this.btnBatchPath = new System.Windows.Forms.Button();
            this.txtBatchPath = new System.Windows.Forms.TextBox();
            this.groupBox24 = new System.Windows.Forms.GroupBox();
            this.btnOrderData = new System.Windows.Forms.Button();
            this.txtOrderData = new System.Windows.Forms.TextBox();
            this.label47 = new System.Windows.Forms.Label();
            this.cbGroveEdge = new System.Windows.Forms.ComboBox();
            this.cbCutPanelEdge = new System.Windows.Forms.CheckBox();
            this.txtG2 = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.txtG3 = new System.Windows.Forms.TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.cb_FlipCutZeroEdge = new System.Windows.Forms.CheckBox();
            this.groupBox26 = new System.Windows.Forms.GroupBox();
            this.dgv_Suffix = new System.Windows.Forms.DataGridView();
            this.groupBox27 = new System.Windows.Forms.GroupBox();
            this.dgv_prefix = new System.Windows.Forms.DataGridView();
            this.csm_prefix_cmd = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.csm_Suffix_cmd = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsm_prefix_add = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_prefix_modify = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_prefix_delete = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_prefix_addparam = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_suffix_add = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_suffix_modify = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_suffix_delete = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_suffix_addparam = new System.Windows.Forms.ToolStripMenuItem();
            this.dgv_prefix_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_prefix_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_suffix_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_suffix_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cb_IsEnableDocument = new System.Windows.Forms.CheckBox();
            this.cb_IsEnableDoubleRowDrill = new System.Windows.Forms.CheckBox();
            this.cbSplitDir = new System.Windows.Forms.CheckBox();
            this.dg1ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dg1CallTool = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dg1Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dg1Diam = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv1X = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv1Y = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv1Direction = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv1Function = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dg1Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox28 = new System.Windows.Forms.GroupBox();
            this.cb_IsCutHorizontal = new System.Windows.Forms.CheckBox();
            this.cb_IsNoGrove = new System.Windows.Forms.CheckBox();
            this.cbCutDrillOnceCycle = new System.Windows.Forms.CheckBox();
            this.txtR = new System.Windows.Forms.TextBox();
            this.label48 = new System.Windows.Forms.Label();
            this.groupBox29 = new System.Windows.Forms.GroupBox();
            this.tWorkPathInfo = new System.Windows.Forms.Button();
            this.txtWorkPathInfo = new System.Windows.Forms.TextBox();
            this.tabPage12 = new System.Windows.Forms.TabPage();
            this.dgv13 = new System.Windows.Forms.DataGridView();
            this.dgv13Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv13Length = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv13Width = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv13PreCmd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cms_dgv13 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsm_dgv13_add = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_dgv13_edit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_dgv13_del = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.修改加工命令ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cbPriorityMinPanel = new System.Windows.Forms.CheckBox();
            this.chOneFileCut = new System.Windows.Forms.CheckBox();
            this.tabPage13 = new System.Windows.Forms.TabPage();
            this.groupBox32 = new System.Windows.Forms.GroupBox();
            this.dgvH = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox31 = new System.Windows.Forms.GroupBox();
            this.dgvZ = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox30 = new System.Windows.Forms.GroupBox();
            this.dgvQ = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cms_DQZSetting = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.cms_DHZSetting = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripMenuItem();
            this.cms_DZZSetting = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.chSquarePathIn = new System.Windows.Forms.CheckBox();
            this.buttonEx1 = new tordatra.ComponentGallery.ButtonEx();
            this.label49 = new System.Windows.Forms.Label();
            this.textCS = new System.Windows.Forms.TextBox();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg2)).BeginInit();
            this.groupBox5.SuspendLayout();
            this.tabPage8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView5)).BeginInit();
            this.tabPage10.SuspendLayout();
            this.tabPage9.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg1)).BeginInit();
            this.cmsDg1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv2)).BeginInit();
            this.cms_QZSetting.SuspendLayout();
            this.cms_HZSetting.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv3)).BeginInit();
            this.cms_DrillDiam.SuspendLayout();
            this.cms_PanelThick.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv6)).BeginInit();
            this.cms_LocalPath.SuspendLayout();
            this.cms_NetPath.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.groupBox9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv9)).BeginInit();
            this.groupBox10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv8)).BeginInit();
            this.groupBox11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv11)).BeginInit();
            this.groupBox12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv10)).BeginInit();
            this.cms_pzQZ.SuspendLayout();
            this.csm_pzHZ.SuspendLayout();
            this.csm_xdQZ.SuspendLayout();
            this.csm_xdHZ.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.groupBox14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv12)).BeginInit();
            this.tabPage11.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox15.SuspendLayout();
            this.groupBox16.SuspendLayout();
            this.groupBox17.SuspendLayout();
            this.groupBox18.SuspendLayout();
            this.groupBox19.SuspendLayout();
            this.groupBox20.SuspendLayout();
            this.groupBox21.SuspendLayout();
            this.groupBox22.SuspendLayout();
            this.groupBox23.SuspendLayout();
            this.groupBox25.SuspendLayout();
            this.groupBox24.SuspendLayout();
            this.groupBox26.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Suffix)).BeginInit();
            this.groupBox27.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_prefix)).BeginInit();
            this.csm_prefix_cmd.SuspendLayout();
            this.csm_Suffix_cmd.SuspendLayout();
            this.groupBox28.SuspendLayout();
            this.groupBox29.SuspendLayout();
            this.tabPage12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv13)).BeginInit();
            this.cms_dgv13.SuspendLayout();
            this.tabPage13.SuspendLayout();
            this.groupBox32.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvH)).BeginInit();
            this.groupBox31.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvZ)).BeginInit();
            this.groupBox30.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvQ)).BeginInit();
            this.cms_DQZSetting.SuspendLayout();
            this.cms_DHZSetting.SuspendLayout();
            this.cms_DZZSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage9);
            this.tabControl1.Controls.Add(this.tabPage8);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage10);
            this.tabControl1.Controls.Add(this.tabPage11);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage12);
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Location = new System.Drawing.Point(10, 10);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(860, 526);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox16);
            this.tabPage1.Controls.Add(this.groupBox3);
            this.tabPage1.Controls.Add(this.groupBox22);
            this.tabPage1.Controls.Add(this.groupBox13);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(852, 500);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "切割设置";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.tabControl2);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(852, 500);
            this.tabPage2.TabIndex = 3;
            this.tabPage2.Text = "NC指令";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage3);
            this.tabControl2.Controls.Add(this.tabPage4);
            this.tabControl2.Controls.Add(this.tabPage6);
            this.tabControl2.Controls.Add(this.tabPage7);
            this.tabControl2.Controls.Add(this.tabPage13);
            this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.TabIndex = 0;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.groupBox14);
            this.tabPage3.Controls.Add(this.groupBox18);
            this.tabPage3.Controls.Add(this.dgv2);
            this.tabPage3.Controls.Add(this.dgv1);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(852, 500);
            this.tabPage3.TabIndex = 0;
            this.tabPage3.Text = "开始/结束指令";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.dg2);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(852, 500);
            this.tabPage4.TabIndex = 1;
            this.tabPage4.Text = "转速设置";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // dg2
            // 
            this.dg2.AllowUserToAddRows = false;
            this.dg2.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dg2.BackgroundColor = System.Drawing.Color.White;
            this.dg2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dg2ID,
            this.dg2Name,
            this.dg2Value});
            this.dg2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dg2.MultiSelect = false;
            this.dg2.Name = "dg2";
            this.dg2.RowTemplate.Height = 23;
            this.dg2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dg2.TabIndex = 0;
            this.dg2.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg2_CellValueChanged);
            // 
            // ccbCutDirection
            // 
            this.ccbCutDirection.Location = new System.Drawing.Point(103, 20);
            this.ccbCutDirection.Name = "ccbCutDirection";
            this.ccbCutDirection.Size = new System.Drawing.Size(302, 21);
            this.ccbCutDirection.TabIndex = 1;
            this.ccbCutDirection.FormattingEnabled = true;
            this.ccbCutDirection.SelectedIndexChanged += new System.EventHandler(this.ccbCutDirection_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "切割方向";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 52);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(89, 12);
            this.label4.TabIndex = 1;
            this.label4.Text = "最小板长度";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 80);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(89, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "下刀前高度";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 52);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "安全高度";
            // 
            // txbSafetyHeight
            // 
            this.txbSafetyHeight.Location = new System.Drawing.Point(103, 48);
            this.txbSafetyHeight.Name = "txbSafetyHeight";
            this.txbSafetyHeight.Size = new System.Drawing.Size(257, 21);
            this.txbSafetyHeight.TabIndex = 3;
            this.txbSafetyHeight.TextChanged += new System.EventHandler(this.txbSafetyHeight_TextChanged);
            // 
            // txtMinPanelLength
            // 
            this.txtMinPanelLength.Location = new System.Drawing.Point(103, 48);
            this.txtMinPanelLength.Name = "txtMinPanelLength";
            this.txtMinPanelLength.Size = new System.Drawing.Size(257, 21);
            this.txtMinPanelLength.TabIndex = 2;
            this.txtMinPanelLength.TextChanged += new System.EventHandler(this.txtMinPanelSpec_TextChanged);
            // 
            // txtDowbKnifeHeight
            // 
            this.txtDowbKnifeHeight.Location = new System.Drawing.Point(103, 76);
            this.txtDowbKnifeHeight.Name = "txtDowbKnifeHeight";
            this.txtDowbKnifeHeight.Size = new System.Drawing.Size(257, 21);
            this.txtDowbKnifeHeight.TabIndex = 6;
            this.txtDowbKnifeHeight.TextChanged += new System.EventHandler(this.txtDowbKnifeHeight_TextChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(365, 80);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(35, 12);
            this.label7.TabIndex = 7;
            this.label7.Text = "mm";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(365, 52);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(35, 12);
            this.label6.TabIndex = 4;
            this.label6.Text = "mm";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(365, 52);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(35, 12);
            this.label5.TabIndex = 4;
            this.label5.Text = "mm";
            // 
            // cbMinPanel
            // 
            this.cbMinPanel.AutoSize = true;
            this.cbMinPanel.Location = new System.Drawing.Point(10, 22);
            this.cbMinPanel.Name = "cbMinPanel";
            this.cbMinPanel.Size = new System.Drawing.Size(387, 16);
            this.cbMinPanel.TabIndex = 0;
            this.cbMinPanel.Text = "启用最小板切割";
            this.cbMinPanel.UseVisualStyleBackColor = true;
            this.cbMinPanel.CheckedChanged += new System.EventHandler(this.cbMinPanel_CheckedChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(365, 108);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(35, 12);
            this.label8.TabIndex = 10;
            this.label8.Text = "0~1mm";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.txtMinTrim);
            this.groupBox5.Controls.Add(this.label46);
            this.groupBox5.Controls.Add(this.cbSmallMiddle);
            this.groupBox5.Controls.Add(this.cbAutoBoard);
            this.groupBox5.Controls.Add(this.cbRealRate);
            this.groupBox5.Location = new System.Drawing.Point(429, 254);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(417, 112);
            this.groupBox5.TabIndex = 6;
            this.groupBox5.Text = "排版设置";
            this.groupBox5.TabStop = false;
            // 
            // ccbMinPanelCutDepth
            // 
            this.ccbMinPanelCutDepth.Location = new System.Drawing.Point(103, 104);
            this.ccbMinPanelCutDepth.Name = "ccbMinPanelCutDepth";
            this.ccbMinPanelCutDepth.Size = new System.Drawing.Size(302, 21);
            this.ccbMinPanelCutDepth.TabIndex = 8;
            this.ccbMinPanelCutDepth.FormattingEnabled = true;
            this.ccbMinPanelCutDepth.SelectedIndexChanged += new System.EventHandler(this.ccbMinPanelCutDepth_SelectedIndexChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(8, 108);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(89, 12);
            this.label9.TabIndex = 7;
            this.label9.Text = "一次切割深度";
            // 
            // txtCutAutoValut
            // 
            this.txtCutAutoValut.Location = new System.Drawing.Point(103, 104);
            this.txtCutAutoValut.Name = "txtCutAutoValut";
            this.txtCutAutoValut.Size = new System.Drawing.Size(257, 21);
            this.txtCutAutoValut.TabIndex = 9;
            this.txtCutAutoValut.TextChanged += new System.EventHandler(this.txtCutAutoValut_TextChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(8, 108);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(89, 12);
            this.label11.TabIndex = 8;
            this.label11.Text = "切透附加值";
            // 
            // btnCancle
            // 
            this.btnCancle.Location = new System.Drawing.Point(780, 546);
            this.btnCancle.Name = "btnCancle";
            this.btnCancle.Size = new System.Drawing.Size(80, 28);
            this.btnCancle.TabIndex = 5;
            this.btnCancle.Text = "取消";
            this.btnCancle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancle.UseVisualStyleBackColor = true;
            this.btnCancle.Click += new System.EventHandler(this.btnCancle_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(690, 546);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 28);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "保存";
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.groupBox4);
            this.tabPage8.Controls.Add(this.dataGridView5);
            this.tabPage8.Location = new System.Drawing.Point(4, 22);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage8.Size = new System.Drawing.Size(852, 500);
            this.tabPage8.TabIndex = 2;
            this.tabPage8.Text = "板厚及孔位过滤";
            this.tabPage8.UseVisualStyleBackColor = true;
            // 
            // dataGridView5
            // 
            this.dataGridView5.AllowUserToAddRows = false;
            this.dataGridView5.AllowUserToDeleteRows = false;
            this.dataGridView5.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView5.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView5.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView5.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1ID,
            this.Column1Value,
            this.Column1Knife,
            this.Column1Sb,
            this.Column1DoubleCut,
            this.Column1CutDepth});
            this.dataGridView5.ContextMenuStrip = this.cms_PanelThick;
            this.dataGridView5.Location = new System.Drawing.Point(6, 6);
            this.dataGridView5.MultiSelect = false;
            this.dataGridView5.Name = "dataGridView5";
            this.dataGridView5.ReadOnly = true;
            this.dataGridView5.RowTemplate.Height = 23;
            this.dataGridView5.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView5.Size = new System.Drawing.Size(417, 488);
            this.dataGridView5.TabIndex = 0;
            // 
            // ccbMachineType
            // 
            this.ccbMachineType.Location = new System.Drawing.Point(103, 20);
            this.ccbMachineType.Name = "ccbMachineType";
            this.ccbMachineType.Size = new System.Drawing.Size(302, 21);
            this.ccbMachineType.TabIndex = 1;
            this.ccbMachineType.FormattingEnabled = true;
            this.ccbMachineType.SelectedIndexChanged += new System.EventHandler(this.ccbMachineType_SelectedIndexChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(8, 24);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(89, 12);
            this.label12.TabIndex = 0;
            this.label12.Text = "设备类型";
            // 
            // tabPage10
            // 
            this.tabPage10.Controls.Add(this.groupBox26);
            this.tabPage10.Controls.Add(this.groupBox27);
            this.tabPage10.Controls.Add(this.cb_IsEnableDocument);
            this.tabPage10.Location = new System.Drawing.Point(4, 22);
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage10.Size = new System.Drawing.Size(852, 500);
            this.tabPage10.TabIndex = 4;
            this.tabPage10.Text = "加工文档前后缀";
            this.tabPage10.UseVisualStyleBackColor = true;
            // 
            // dg2ID
            // 
            this.dg2ID.HeaderText = "编号";
            this.dg2ID.Name = "dg2ID";
            this.dg2ID.ReadOnly = true;
            // 
            // dg2Name
            // 
            this.dg2Name.HeaderText = "名称";
            this.dg2Name.Name = "dg2Name";
            // 
            // dg2Value
            // 
            this.dg2Value.HeaderText = "转速";
            this.dg2Value.Name = "dg2Value";
            // 
            // txbCarvingMachineY
            // 
            this.txbCarvingMachineY.Location = new System.Drawing.Point(103, 76);
            this.txbCarvingMachineY.Name = "txbCarvingMachineY";
            this.txbCarvingMachineY.Size = new System.Drawing.Size(257, 21);
            this.txbCarvingMachineY.TabIndex = 6;
            this.txbCarvingMachineY.TextChanged += new System.EventHandler(this.txbCarvingMachineY_TextChanged);
            // 
            // txbCarvingMachineX
            // 
            this.txbCarvingMachineX.Location = new System.Drawing.Point(103, 48);
            this.txbCarvingMachineX.Name = "txbCarvingMachineX";
            this.txbCarvingMachineX.Size = new System.Drawing.Size(257, 21);
            this.txbCarvingMachineX.TabIndex = 3;
            this.txbCarvingMachineX.TextChanged += new System.EventHandler(this.txbCarvingMachineX_TextChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(8, 52);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(89, 12);
            this.label16.TabIndex = 2;
            this.label16.Text = "台面长度";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(8, 80);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(89, 12);
            this.label15.TabIndex = 5;
            this.label15.Text = "台面宽度";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(365, 80);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(35, 12);
            this.label18.TabIndex = 7;
            this.label18.Text = "mm";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(365, 52);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(35, 12);
            this.label17.TabIndex = 4;
            this.label17.Text = "mm";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(8, 108);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(89, 12);
            this.label19.TabIndex = 8;
            this.label19.Text = "坐标原点";
            // 
            // ccPoint
            // 
            this.ccPoint.Location = new System.Drawing.Point(103, 104);
            this.ccPoint.Name = "ccPoint";
            this.ccPoint.Size = new System.Drawing.Size(302, 21);
            this.ccPoint.TabIndex = 9;
            this.ccPoint.FormattingEnabled = true;
            this.ccPoint.SelectedIndexChanged += new System.EventHandler(this.ccPoint_SelectedIndexChanged);
            // 
            // tabPage9
            // 
            this.tabPage9.Controls.Add(this.dg1);
            this.tabPage9.Location = new System.Drawing.Point(4, 22);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage9.Size = new System.Drawing.Size(852, 500);
            this.tabPage9.TabIndex = 1;
            this.tabPage9.Text = "刀具设置";
            this.tabPage9.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.txtCutAutoValut);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.txtDowbKnifeHeight);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.txbSafetyHeight);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.ccbCutDirection);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Location = new System.Drawing.Point(6, 152);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(417, 140);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.Text = "切割设置";
            this.groupBox2.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ccPoint);
            this.groupBox1.Controls.Add(this.label19);
            this.groupBox1.Controls.Add(this.label18);
            this.groupBox1.Controls.Add(this.txbCarvingMachineY);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.txbCarvingMachineX);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.ccbMachineType);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Location = new System.Drawing.Point(6, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(417, 140);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.Text = "设备设置";
            this.groupBox1.TabStop = false;
            // 
            // dg1
            // 
            this.dg1.AllowUserToAddRows = false;
            this.dg1.AllowUserToDeleteRows = false;
            this.dg1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dg1.BackgroundColor = System.Drawing.Color.White;
            this.dg1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dg1ID,
            this.dg1CallTool,
            this.dg1Name,
            this.dg1Diam,
            this.dgv1X,
            this.dgv1Y,
            this.dgv1Direction,
            this.dgv1Function,
            this.dg1Type});
            this.dg1.ContextMenuStrip = this.cmsDg1;
            this.dg1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dg1.MultiSelect = false;
            this.dg1.Name = "dg1";
            this.dg1.ReadOnly = true;
            this.dg1.RowTemplate.Height = 23;
            this.dg1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dg1.TabIndex = 0;
            this.dg1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg1_CellDoubleClick);
            // 
            // cmsDg1
            // 
            this.cmsDg1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsm_AddCut,
            this.tsm_ModifyCut,
            this.tsm_DeleteCut});
            this.cmsDg1.Name = "cmsDg1";
            this.cmsDg1.Size = new System.Drawing.Size(149, 78);
            this.cmsDg1.Opening += new System.ComponentModel.CancelEventHandler(this.cmsDg1_Opening);
            // 
            // tsm_AddCut
            // 
            this.tsm_AddCut.Name = "tsm_AddCut";
            this.tsm_AddCut.Size = new System.Drawing.Size(148, 22);
            this.tsm_AddCut.Text = "新增刀具";
            this.tsm_AddCut.Click += new System.EventHandler(this.tsm_AddCut_Click);
            // 
            // tsm_ModifyCut
            // 
            this.tsm_ModifyCut.Name = "tsm_ModifyCut";
            this.tsm_ModifyCut.Size = new System.Drawing.Size(148, 22);
            this.tsm_ModifyCut.Text = "修改刀具";
            this.tsm_ModifyCut.Click += new System.EventHandler(this.tsm_ModifyCut_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Controls.Add(this.txtMillingCutter);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this.cbMillingCutter);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.txtMinWidth);
            this.groupBox3.Controls.Add(this.label20);
            this.groupBox3.Controls.Add(this.cbDrillSet);
            this.groupBox3.Controls.Add(this.label14);
            this.groupBox3.Location = new System.Drawing.Point(429, 152);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(417, 140);
            this.groupBox3.TabIndex = 4;
            this.groupBox3.Text = "孔位设置";
            this.groupBox3.TabStop = false;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(365, 108);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(35, 12);
            this.label13.TabIndex = 8;
            this.label13.Text = "mm";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(8, 108);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(89, 12);
            this.label10.TabIndex = 6;
            this.label10.Text = "最小孔直径";
            // 
            // txtMillingCutter
            // 
            this.txtMillingCutter.Location = new System.Drawing.Point(103, 104);
            this.txtMillingCutter.Name = "txtMillingCutter";
            this.txtMillingCutter.Size = new System.Drawing.Size(257, 21);
            this.txtMillingCutter.TabIndex = 7;
            this.txtMillingCutter.TextChanged += new System.EventHandler(this.txtMillingCutter_TextChanged);
            // 
            // cbMillingCutter
            // 
            this.cbMillingCutter.AutoSize = true;
            this.cbMillingCutter.Location = new System.Drawing.Point(10, 78);
            this.cbMillingCutter.Name = "cbMillingCutter";
            this.cbMillingCutter.Size = new System.Drawing.Size(387, 16);
            this.cbMillingCutter.TabIndex = 5;
            this.cbMillingCutter.Text = "调用铣刀开孔";
            this.cbMillingCutter.UseVisualStyleBackColor = true;
            this.cbMillingCutter.CheckedChanged += new System.EventHandler(this.cbMillingCutter_CheckedChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(8, 24);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(89, 12);
            this.label14.TabIndex = 0;
            this.label14.Text = "外侧孔位";
            // 
            // cbDrillSet
            // 
            this.cbDrillSet.Location = new System.Drawing.Point(103, 20);
            this.cbDrillSet.Name = "cbDrillSet";
            this.cbDrillSet.Size = new System.Drawing.Size(302, 21);
            this.cbDrillSet.TabIndex = 1;
            this.cbDrillSet.FormattingEnabled = true;
            this.cbDrillSet.Items.AddRange(new object[] {
            "不打孔",
            "单面打孔",
            "双面打孔",
            "只开单面槽",
            "指定宽度板件打孔开槽"});
            this.cbDrillSet.SelectedIndexChanged += new System.EventHandler(this.cbDrillSet_SelectedIndexChanged);
            // 
            // dgv1
            // 
            this.dgv1.AllowUserToAddRows = false;
            this.dgv1.AllowUserToDeleteRows = false;
            this.dgv1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv1.BackgroundColor = System.Drawing.Color.White;
            this.dgv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgv1_ID,
            this.dgv1_Value});
            this.dgv1.ContextMenuStrip = this.cms_QZSetting;
            this.dgv1.Location = new System.Drawing.Point(6, 6);
            this.dgv1.MultiSelect = false;
            this.dgv1.Name = "dgv1";
            this.dgv1.ReadOnly = true;
            this.dgv1.RowTemplate.Height = 23;
            this.dgv1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv1.Size = new System.Drawing.Size(417, 241);
            this.dgv1.TabIndex = 0;
            this.dgv1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv1_CellContentClick);
            this.dgv1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv1_CellDoubleClick);
            // 
            // dgv1_ID
            // 
            this.dgv1_ID.HeaderText = "编号";
            this.dgv1_ID.Name = "dgv1_ID";
            // 
            // dgv1_Value
            // 
            this.dgv1_Value.HeaderText = "开始指令";
            this.dgv1_Value.Name = "dgv1_Value";
            // 
            // dgv2
            // 
            this.dgv2.AllowUserToAddRows = false;
            this.dgv2.AllowUserToDeleteRows = false;
            this.dgv2.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv2.BackgroundColor = System.Drawing.Color.White;
            this.dgv2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgv2_ID,
            this.dgv2_Value});
            this.dgv2.ContextMenuStrip = this.cms_HZSetting;
            this.dgv2.Location = new System.Drawing.Point(6, 253);
            this.dgv2.MultiSelect = false;
            this.dgv2.Name = "dgv2";
            this.dgv2.ReadOnly = true;
            this.dgv2.RowTemplate.Height = 23;
            this.dgv2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv2.Size = new System.Drawing.Size(417, 241);
            this.dgv2.TabIndex = 1;
            this.dgv2.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv2_CellDoubleClick);
            // 
            // dgv2_ID
            // 
            this.dgv2_ID.HeaderText = "编号";
            this.dgv2_ID.Name = "dgv2_ID";
            // 
            // dgv2_Value
            // 
            this.dgv2_Value.HeaderText = "结束指令";
            this.dgv2_Value.Name = "dgv2_Value";
            // 
            // cms_QZSetting
            // 
            this.cms_QZSetting.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tms_NewAdd,
            this.tms_ModifyCmd,
            this.tms_DeleteCmd,
            this.tsm_AddParam});
            this.cms_QZSetting.Name = "cms_QZSetting";
            this.cms_QZSetting.Size = new System.Drawing.Size(149, 104);
            // 
            // tms_NewAdd
            // 
            this.tms_NewAdd.Name = "tms_NewAdd";
            this.tms_NewAdd.Size = new System.Drawing.Size(148, 22);
            this.tms_NewAdd.Text = "新增";
            this.tms_NewAdd.Click += new System.EventHandler(this.tms_NewAdd_Click);
            // 
            // tms_ModifyCmd
            // 
            this.tms_ModifyCmd.Name = "tms_ModifyCmd";
            this.tms_ModifyCmd.Size = new System.Drawing.Size(148, 22);
            this.tms_ModifyCmd.Text = "修改";
            this.tms_ModifyCmd.Click += new System.EventHandler(this.tms_ModifyCmd_Click);
            // 
            // tms_DeleteCmd
            // 
            this.tms_DeleteCmd.Name = "tms_DeleteCmd";
            this.tms_DeleteCmd.Size = new System.Drawing.Size(148, 22);
            this.tms_DeleteCmd.Text = "删除";
            this.tms_DeleteCmd.Click += new System.EventHandler(this.tms_DeleteCmd_Click);
            // 
            // cms_HZSetting
            // 
            this.cms_HZSetting.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsm_HZNewAdd,
            this.tsm_HZModify,
            this.tsm_HZDelete,
            this.tsm_HZAddParam});
            this.cms_HZSetting.Name = "cms_HZSetting";
            this.cms_HZSetting.Size = new System.Drawing.Size(149, 104);
            // 
            // tsm_HZNewAdd
            // 
            this.tsm_HZNewAdd.Name = "tsm_HZNewAdd";
            this.tsm_HZNewAdd.Size = new System.Drawing.Size(148, 22);
            this.tsm_HZNewAdd.Text = "新增";
            this.tsm_HZNewAdd.Click += new System.EventHandler(this.tsm_HZNewAdd_Click);
            // 
            // tsm_HZModify
            // 
            this.tsm_HZModify.Name = "tsm_HZModify";
            this.tsm_HZModify.Size = new System.Drawing.Size(148, 22);
            this.tsm_HZModify.Text = "修改";
            this.tsm_HZModify.Click += new System.EventHandler(this.tsm_HZModify_Click);
            // 
            // tsm_HZDelete
            // 
            this.tsm_HZDelete.Name = "tsm_HZDelete";
            this.tsm_HZDelete.Size = new System.Drawing.Size(148, 22);
            this.tsm_HZDelete.Text = "删除";
            this.tsm_HZDelete.Click += new System.EventHandler(this.tsm_HZDelete_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.dgv3);
            this.groupBox4.Location = new System.Drawing.Point(429, 6);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(417, 488);
            this.groupBox4.TabIndex = 1;
            this.groupBox4.Text = "不加工的孔位";
            this.groupBox4.TabStop = false;
            // 
            // dgv3
            // 
            this.dgv3.AllowUserToAddRows = false;
            this.dgv3.AllowUserToDeleteRows = false;
            this.dgv3.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv3.BackgroundColor = System.Drawing.Color.White;
            this.dgv3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv3.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID,
            this.Type,
            this.Diam});
            this.dgv3.ContextMenuStrip = this.cms_DrillDiam;
            this.dgv3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv3.MultiSelect = false;
            this.dgv3.Name = "dgv3";
            this.dgv3.ReadOnly = true;
            this.dgv3.RowTemplate.Height = 23;
            this.dgv3.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv3.TabIndex = 0;
            // 
            // cms_DrillDiam
            // 
            this.cms_DrillDiam.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsm_NewAdd,
            this.tsm_Modify,
            this.tsm_Delete});
            this.cms_DrillDiam.Name = "cms_DrillDiam";
            this.cms_DrillDiam.Size = new System.Drawing.Size(149, 78);
            // 
            // tsm_NewAdd
            // 
            this.tsm_NewAdd.Name = "tsm_NewAdd";
            this.tsm_NewAdd.Size = new System.Drawing.Size(148, 22);
            this.tsm_NewAdd.Text = "新增";
            this.tsm_NewAdd.Click += new System.EventHandler(this.tsm_NewAdd_Click);
            // 
            // tsm_Modify
            // 
            this.tsm_Modify.Name = "tsm_Modify";
            this.tsm_Modify.Size = new System.Drawing.Size(148, 22);
            this.tsm_Modify.Text = "修改";
            this.tsm_Modify.Click += new System.EventHandler(this.tsm_Modify_Click);
            // 
            // tsm_Delete
            // 
            this.tsm_Delete.Name = "tsm_Delete";
            this.tsm_Delete.Size = new System.Drawing.Size(148, 22);
            this.tsm_Delete.Text = "删除";
            this.tsm_Delete.Click += new System.EventHandler(this.tsm_Delete_Click);
            // 
            // ID
            // 
            this.ID.HeaderText = "编号";
            this.ID.Name = "ID";
            // 
            // Type
            // 
            this.Type.HeaderText = "类型";
            this.Type.Name = "Type";
            // 
            // Diam
            // 
            this.Diam.HeaderText = "直径";
            this.Diam.Name = "Diam";
            // 
            // tsm_DeleteCut
            // 
            this.tsm_DeleteCut.Name = "tsm_DeleteCut";
            this.tsm_DeleteCut.Size = new System.Drawing.Size(148, 22);
            this.tsm_DeleteCut.Text = "删除刀具";
            this.tsm_DeleteCut.Click += new System.EventHandler(this.tsm_DeleteCut_Click);
            // 
            // cms_PanelThick
            // 
            this.cms_PanelThick.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cms_addthick,
            this.cms_modifythick,
            this.cms_deletethick});
            this.cms_PanelThick.Name = "cms_PanelThick";
            this.cms_PanelThick.Size = new System.Drawing.Size(149, 78);
            // 
            // cms_addthick
            // 
            this.cms_addthick.Name = "cms_addthick";
            this.cms_addthick.Size = new System.Drawing.Size(148, 22);
            this.cms_addthick.Text = "新增";
            this.cms_addthick.Click += new System.EventHandler(this.cms_addthick_Click);
            // 
            // cms_modifythick
            // 
            this.cms_modifythick.Name = "cms_modifythick";
            this.cms_modifythick.Size = new System.Drawing.Size(148, 22);
            this.cms_modifythick.Text = "修改";
            this.cms_modifythick.Click += new System.EventHandler(this.cms_modifythick_Click);
            // 
            // cms_deletethick
            // 
            this.cms_deletethick.Name = "cms_deletethick";
            this.cms_deletethick.Size = new System.Drawing.Size(148, 22);
            this.cms_deletethick.Text = "删除";
            this.cms_deletethick.Click += new System.EventHandler(this.cms_deletethick_Click);
            // 
            // txtMinWidth
            // 
            this.txtMinWidth.Location = new System.Drawing.Point(103, 48);
            this.txtMinWidth.Name = "txtMinWidth";
            this.txtMinWidth.Size = new System.Drawing.Size(257, 21);
            this.txtMinWidth.TabIndex = 3;
            this.txtMinWidth.TextChanged += new System.EventHandler(this.txtMinWidth_TextChanged);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(8, 52);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(89, 12);
            this.label20.TabIndex = 2;
            this.label20.Text = "指定最小宽度";
            // 
            // Column1ID
            // 
            this.Column1ID.HeaderText = "编号";
            this.Column1ID.Name = "Column1ID";
            // 
            // Column1Value
            // 
            this.Column1Value.HeaderText = "板厚";
            this.Column1Value.Name = "Column1Value";
            // 
            // Column1Knife
            // 
            this.Column1Knife.HeaderText = "刀具直径";
            this.Column1Knife.Name = "Column1Knife";
            // 
            // Column1Sb
            // 
            this.Column1Sb.HeaderText = "间隙";
            this.Column1Sb.Name = "Column1Sb";
            // 
            // Column1DoubleCut
            // 
            this.Column1DoubleCut.HeaderText = "是否两刀切";
            this.Column1DoubleCut.Name = "Column1DoubleCut";
            // 
            // Column1CutDepth
            // 
            this.Column1CutDepth.HeaderText = "第一刀深度";
            this.Column1CutDepth.Name = "Column1CutDepth";
            // 
            // cbIsLable
            // 
            this.cbIsLable.AutoSize = true;
            this.cbIsLable.Location = new System.Drawing.Point(138, 190);
            this.cbIsLable.Name = "cbIsLable";
            this.cbIsLable.Size = new System.Drawing.Size(118, 16);
            this.cbIsLable.TabIndex = 13;
            this.cbIsLable.Text = "自动打印标签";
            this.cbIsLable.UseVisualStyleBackColor = true;
            this.cbIsLable.CheckedChanged += new System.EventHandler(this.cbIsLable_CheckedChanged);
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.groupBox5);
            this.tabPage5.Controls.Add(this.groupBox29);
            this.tabPage5.Controls.Add(this.groupBox25);
            this.tabPage5.Controls.Add(this.groupBox24);
            this.tabPage5.Controls.Add(this.groupBox23);
            this.tabPage5.Controls.Add(this.groupBox8);
            this.tabPage5.Controls.Add(this.groupBox7);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(852, 500);
            this.tabPage5.TabIndex = 6;
            this.tabPage5.Text = "路径设置";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.dgv7);
            this.groupBox8.Location = new System.Drawing.Point(6, 253);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(417, 241);
            this.groupBox8.TabIndex = 1;
            this.groupBox8.Text = "网络路径";
            this.groupBox8.TabStop = false;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.dgv6);
            this.groupBox7.Location = new System.Drawing.Point(6, 6);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(417, 241);
            this.groupBox7.TabIndex = 0;
            this.groupBox7.Text = "本地路径";
            this.groupBox7.TabStop = false;
            // 
            // dgv7
            // 
            this.dgv7.AllowUserToAddRows = false;
            this.dgv7.AllowUserToDeleteRows = false;
            this.dgv7.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv7.BackgroundColor = System.Drawing.Color.White;
            this.dgv7.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv7.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn7,
            this.dgv7Name,
            this.dataGridViewTextBoxColumn8});
            this.dgv7.ContextMenuStrip = this.cms_NetPath;
            this.dgv7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv7.MultiSelect = false;
            this.dgv7.Name = "dgv7";
            this.dgv7.ReadOnly = true;
            this.dgv7.RowTemplate.Height = 23;
            this.dgv7.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv7.TabIndex = 0;
            // 
            // dgv6
            // 
            this.dgv6.AllowUserToAddRows = false;
            this.dgv6.AllowUserToDeleteRows = false;
            this.dgv6.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv6.BackgroundColor = System.Drawing.Color.White;
            this.dgv6.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv6.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dgv6Name,
            this.dataGridViewTextBoxColumn2});
            this.dgv6.ContextMenuStrip = this.cms_LocalPath;
            this.dgv6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv6.MultiSelect = false;
            this.dgv6.Name = "dgv6";
            this.dgv6.ReadOnly = true;
            this.dgv6.RowTemplate.Height = 23;
            this.dgv6.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv6.TabIndex = 0;
            // 
            // cms_LocalPath
            // 
            this.cms_LocalPath.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsm_PathModify});
            this.cms_LocalPath.Name = "cms_LocalPath";
            this.cms_LocalPath.Size = new System.Drawing.Size(149, 26);
            // 
            // tsm_PathModify
            // 
            this.tsm_PathModify.Name = "tsm_PathModify";
            this.tsm_PathModify.Size = new System.Drawing.Size(148, 22);
            this.tsm_PathModify.Text = "修改路径";
            this.tsm_PathModify.Click += new System.EventHandler(this.tsm_PathModify_Click);
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.HeaderText = "编号";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            // 
            // dgv7Name
            // 
            this.dgv7Name.HeaderText = "名称";
            this.dgv7Name.Name = "dgv7Name";
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.HeaderText = "路径";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "编号";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // dgv6Name
            // 
            this.dgv6Name.HeaderText = "名称";
            this.dgv6Name.Name = "dgv6Name";
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "路径";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            // 
            // cms_NetPath
            // 
            this.cms_NetPath.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsm_ModifyNetPath});
            this.cms_NetPath.Name = "cms_NetPath";
            this.cms_NetPath.Size = new System.Drawing.Size(149, 26);
            // 
            // tsm_ModifyNetPath
            // 
            this.tsm_ModifyNetPath.Name = "tsm_ModifyNetPath";
            this.tsm_ModifyNetPath.Size = new System.Drawing.Size(148, 22);
            this.tsm_ModifyNetPath.Text = "修改路径";
            this.tsm_ModifyNetPath.Click += new System.EventHandler(this.tsm_ModifyNetPath_Click);
            // 
            // tsm_HZAddParam
            // 
            this.tsm_HZAddParam.Name = "tsm_HZAddParam";
            this.tsm_HZAddParam.Size = new System.Drawing.Size(148, 22);
            this.tsm_HZAddParam.Text = "添加默认参数";
            this.tsm_HZAddParam.Click += new System.EventHandler(this.tsm_HZAddParam_Click);
            // 
            // tsm_AddParam
            // 
            this.tsm_AddParam.Name = "tsm_AddParam";
            this.tsm_AddParam.Size = new System.Drawing.Size(148, 22);
            this.tsm_AddParam.Text = "添加默认参数";
            this.tsm_AddParam.Click += new System.EventHandler(this.tsm_AddParam_Click);
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.groupBox9);
            this.tabPage6.Controls.Add(this.groupBox10);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(852, 500);
            this.tabPage6.TabIndex = 2;
            this.tabPage6.Text = "配置前后置";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.groupBox11);
            this.tabPage7.Controls.Add(this.groupBox12);
            this.tabPage7.Location = new System.Drawing.Point(4, 22);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.Size = new System.Drawing.Size(852, 500);
            this.tabPage7.TabIndex = 3;
            this.tabPage7.Text = "修得前后置";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.dgv9);
            this.groupBox9.Location = new System.Drawing.Point(429, 6);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(417, 488);
            this.groupBox9.TabIndex = 1;
            this.groupBox9.Text = "配置后置";
            this.groupBox9.TabStop = false;
            // 
            // dgv9
            // 
            this.dgv9.AllowUserToAddRows = false;
            this.dgv9.AllowUserToDeleteRows = false;
            this.dgv9.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv9.BackgroundColor = System.Drawing.Color.White;
            this.dgv9.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv9.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgv9ID,
            this.dgv9Name});
            this.dgv9.ContextMenuStrip = this.csm_pzHZ;
            this.dgv9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv9.MultiSelect = false;
            this.dgv9.Name = "dgv9";
            this.dgv9.ReadOnly = true;
            this.dgv9.RowTemplate.Height = 23;
            this.dgv9.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv9.TabIndex = 0;
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.dgv8);
            this.groupBox10.Location = new System.Drawing.Point(6, 6);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(417, 488);
            this.groupBox10.TabIndex = 0;
            this.groupBox10.Text = "配置前置";
            this.groupBox10.TabStop = false;
            // 
            // dgv8
            // 
            this.dgv8.AllowUserToAddRows = false;
            this.dgv8.AllowUserToDeleteRows = false;
            this.dgv8.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv8.BackgroundColor = System.Drawing.Color.White;
            this.dgv8.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv8.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgv8ID,
            this.dgv8Name});
            this.dgv8.ContextMenuStrip = this.cms_pzQZ;
            this.dgv8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv8.MultiSelect = false;
            this.dgv8.Name = "dgv8";
            this.dgv8.ReadOnly = true;
            this.dgv8.RowTemplate.Height = 23;
            this.dgv8.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv8.TabIndex = 0;
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.dgv11);
            this.groupBox11.Location = new System.Drawing.Point(429, 6);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(417, 488);
            this.groupBox11.TabIndex = 1;
            this.groupBox11.Text = "修得杯头";
            this.groupBox11.TabStop = false;
            // 
            // dgv11
            // 
            this.dgv11.AllowUserToAddRows = false;
            this.dgv11.AllowUserToDeleteRows = false;
            this.dgv11.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv11.BackgroundColor = System.Drawing.Color.White;
            this.dgv11.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv11.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgv11ID,
            this.dgv11Name});
            this.dgv11.ContextMenuStrip = this.csm_xdHZ;
            this.dgv11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv11.MultiSelect = false;
            this.dgv11.Name = "dgv11";
            this.dgv11.ReadOnly = true;
            this.dgv11.RowTemplate.Height = 23;
            this.dgv11.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv11.TabIndex = 0;
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.dgv10);
            this.groupBox12.Location = new System.Drawing.Point(6, 6);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(417, 488);
            this.groupBox12.TabIndex = 0;
            this.groupBox12.Text = "修得锥柄";
            this.groupBox12.TabStop = false;
            // 
            // dgv10
            // 
            this.dgv10.AllowUserToAddRows = false;
            this.dgv10.AllowUserToDeleteRows = false;
            this.dgv10.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv10.BackgroundColor = System.Drawing.Color.White;
            this.dgv10.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv10.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgv10ID,
            this.dgv10Name});
            this.dgv10.ContextMenuStrip = this.csm_xdQZ;
            this.dgv10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv10.MultiSelect = false;
            this.dgv10.Name = "dgv10";
            this.dgv10.ReadOnly = true;
            this.dgv10.RowTemplate.Height = 23;
            this.dgv10.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv10.TabIndex = 0;
            // 
            // dgv11ID
            // 
            this.dgv11ID.HeaderText = "编号";
            this.dgv11ID.Name = "dgv11ID";
            // 
            // dgv11Name
            // 
            this.dgv11Name.HeaderText = "指令";
            this.dgv11Name.Name = "dgv11Name";
            // 
            // dgv10ID
            // 
            this.dgv10ID.HeaderText = "编号";
            this.dgv10ID.Name = "dgv10ID";
            // 
            // dgv10Name
            // 
            this.dgv10Name.HeaderText = "指令";
            this.dgv10Name.Name = "dgv10Name";
            // 
            // dgv8ID
            // 
            this.dgv8ID.HeaderText = "编号";
            this.dgv8ID.Name = "dgv8ID";
            // 
            // dgv8Name
            // 
            this.dgv8Name.HeaderText = "指令";
            this.dgv8Name.Name = "dgv8Name";
            // 
            // dgv9ID
            // 
            this.dgv9ID.HeaderText = "编号";
            this.dgv9ID.Name = "dgv9ID";
            // 
            // dgv9Name
            // 
            this.dgv9Name.HeaderText = "指令";
            this.dgv9Name.Name = "dgv9Name";
            // 
            // cms_pzQZ
            // 
            this.cms_pzQZ.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsm_PZQZ_Add,
            this.tsm_PZQZ_Modify,
            this.tsm_PZQZ_Delete});
            this.cms_pzQZ.Name = "cms_pzQZ";
            this.cms_pzQZ.Size = new System.Drawing.Size(149, 78);
            // 
            // csm_pzHZ
            // 
            this.csm_pzHZ.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsm_PZHZ_Add,
            this.tsm_PZHZ_Modify,
            this.tsm_PZHZ_Delete});
            this.csm_pzHZ.Name = "csm_pzHZ";
            this.csm_pzHZ.Size = new System.Drawing.Size(149, 78);
            // 
            // csm_xdQZ
            // 
            this.csm_xdQZ.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsm_XDQZ_Add,
            this.tsm_XDQZ_Modify,
            this.tsm_XDQZ_Delete});
            this.csm_xdQZ.Name = "csm_xdQZ";
            this.csm_xdQZ.Size = new System.Drawing.Size(149, 78);
            // 
            // csm_xdHZ
            // 
            this.csm_xdHZ.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsm_XDHZ_Add,
            this.tsm_XDHZ_Modify,
            this.tsm_XDHZ_Delete});
            this.csm_xdHZ.Name = "csm_xdHZ";
            this.csm_xdHZ.Size = new System.Drawing.Size(149, 78);
            // 
            // tsm_PZHZ_Add
            // 
            this.tsm_PZHZ_Add.Name = "tsm_PZHZ_Add";
            this.tsm_PZHZ_Add.Size = new System.Drawing.Size(148, 22);
            this.tsm_PZHZ_Add.Text = "新增";
            this.tsm_PZHZ_Add.Click += new System.EventHandler(this.tsm_PZHZ_Add_Click);
            // 
            // tsm_PZHZ_Modify
            // 
            this.tsm_PZHZ_Modify.Name = "tsm_PZHZ_Modify";
            this.tsm_PZHZ_Modify.Size = new System.Drawing.Size(148, 22);
            this.tsm_PZHZ_Modify.Text = "修改";
            this.tsm_PZHZ_Modify.Click += new System.EventHandler(this.tsm_PZHZ_Modify_Click);
            // 
            // tsm_PZHZ_Delete
            // 
            this.tsm_PZHZ_Delete.Name = "tsm_PZHZ_Delete";
            this.tsm_PZHZ_Delete.Size = new System.Drawing.Size(148, 22);
            this.tsm_PZHZ_Delete.Text = "删除";
            this.tsm_PZHZ_Delete.Click += new System.EventHandler(this.tsm_PZHZ_Delete_Click);
            // 
            // tsm_PZQZ_Add
            // 
            this.tsm_PZQZ_Add.Name = "tsm_PZQZ_Add";
            this.tsm_PZQZ_Add.Size = new System.Drawing.Size(148, 22);
            this.tsm_PZQZ_Add.Text = "新增";
            this.tsm_PZQZ_Add.Click += new System.EventHandler(this.tsm_PZQZ_Add_Click);
            // 
            // tsm_PZQZ_Modify
            // 
            this.tsm_PZQZ_Modify.Name = "tsm_PZQZ_Modify";
            this.tsm_PZQZ_Modify.Size = new System.Drawing.Size(148, 22);
            this.tsm_PZQZ_Modify.Text = "修改";
            this.tsm_PZQZ_Modify.Click += new System.EventHandler(this.tsm_PZQZ_Modify_Click);
            // 
            // tsm_PZQZ_Delete
            // 
            this.tsm_PZQZ_Delete.Name = "tsm_PZQZ_Delete";
            this.tsm_PZQZ_Delete.Size = new System.Drawing.Size(148, 22);
            this.tsm_PZQZ_Delete.Text = "删除";
            this.tsm_PZQZ_Delete.Click += new System.EventHandler(this.tsm_PZQZ_Delete_Click);
            // 
            // tsm_XDQZ_Add
            // 
            this.tsm_XDQZ_Add.Name = "tsm_XDQZ_Add";
            this.tsm_XDQZ_Add.Size = new System.Drawing.Size(148, 22);
            this.tsm_XDQZ_Add.Text = "新增";
            this.tsm_XDQZ_Add.Click += new System.EventHandler(this.tsm_XDQZ_Add_Click);
            // 
            // tsm_XDQZ_Modify
            // 
            this.tsm_XDQZ_Modify.Name = "tsm_XDQZ_Modify";
            this.tsm_XDQZ_Modify.Size = new System.Drawing.Size(148, 22);
            this.tsm_XDQZ_Modify.Text = "修改";
            this.tsm_XDQZ_Modify.Click += new System.EventHandler(this.tsm_XDQZ_Modify_Click);
            // 
            // tsm_XDQZ_Delete
            // 
            this.tsm_XDQZ_Delete.Name = "tsm_XDQZ_Delete";
            this.tsm_XDQZ_Delete.Size = new System.Drawing.Size(148, 22);
            this.tsm_XDQZ_Delete.Text = "删除";
            this.tsm_XDQZ_Delete.Click += new System.EventHandler(this.tsm_XDQZ_Delete_Click);
            // 
            // tsm_XDHZ_Add
            // 
            this.tsm_XDHZ_Add.Name = "tsm_XDHZ_Add";
            this.tsm_XDHZ_Add.Size = new System.Drawing.Size(148, 22);
            this.tsm_XDHZ_Add.Text = "新增";
            this.tsm_XDHZ_Add.Click += new System.EventHandler(this.tsm_XDHZ_Add_Click);
            // 
            // tsm_XDHZ_Modify
            // 
            this.tsm_XDHZ_Modify.Name = "tsm_XDHZ_Modify";
            this.tsm_XDHZ_Modify.Size = new System.Drawing.Size(148, 22);
            this.tsm_XDHZ_Modify.Text = "修改";
            this.tsm_XDHZ_Modify.Click += new System.EventHandler(this.tsm_XDHZ_Modify_Click);
            // 
            // tsm_XDHZ_Delete
            // 
            this.tsm_XDHZ_Delete.Name = "tsm_XDHZ_Delete";
            this.tsm_XDHZ_Delete.Size = new System.Drawing.Size(148, 22);
            this.tsm_XDHZ_Delete.Text = "删除";
            this.tsm_XDHZ_Delete.Click += new System.EventHandler(this.tsm_XDHZ_Delete_Click);
            // 
            // rb_righttopandleftbottom
            // 
            this.rb_righttopandleftbottom.AutoSize = true;
            this.rb_righttopandleftbottom.Location = new System.Drawing.Point(10, 50);
            this.rb_righttopandleftbottom.Name = "rb_righttopandleftbottom";
            this.rb_righttopandleftbottom.Size = new System.Drawing.Size(387, 16);
            this.rb_righttopandleftbottom.TabIndex = 1;
            this.rb_righttopandleftbottom.Text = "右上角/左下角";
            this.rb_righttopandleftbottom.UseVisualStyleBackColor = true;
            // 
            // rb_lefttopandrightbottom
            // 
            this.rb_lefttopandrightbottom.AutoSize = true;
            this.rb_lefttopandrightbottom.Location = new System.Drawing.Point(10, 22);
            this.rb_lefttopandrightbottom.Name = "rb_lefttopandrightbottom";
            this.rb_lefttopandrightbottom.Size = new System.Drawing.Size(387, 16);
            this.rb_lefttopandrightbottom.TabIndex = 0;
            this.rb_lefttopandrightbottom.Text = "左上角/右下角";
            this.rb_lefttopandrightbottom.UseVisualStyleBackColor = true;
            this.rb_lefttopandrightbottom.CheckedChanged += new System.EventHandler(this.rb_lefttopandrightbottom_CheckedChanged);
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.rb_righttopandleftbottom);
            this.groupBox13.Controls.Add(this.rb_lefttopandrightbottom);
            this.groupBox13.Location = new System.Drawing.Point(6, 298);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(417, 84);
            this.groupBox13.TabIndex = 2;
            this.groupBox13.Text = "NC坐标方向";
            this.groupBox13.TabStop = false;
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.dgv12);
            this.groupBox14.Location = new System.Drawing.Point(429, 180);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(417, 314);
            this.groupBox14.TabIndex = 3;
            this.groupBox14.Text = "系统参数";
            this.groupBox14.TabStop = false;
            // 
            // dgv12
            // 
            this.dgv12.AllowUserToAddRows = false;
            this.dgv12.AllowUserToDeleteRows = false;
            this.dgv12.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv12.BackgroundColor = System.Drawing.Color.White;
            this.dgv12.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv12.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgv12ID,
            this.dgv12Name,
            this.dgv12Memo});
            this.dgv12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv12.MultiSelect = false;
            this.dgv12.Name = "dgv12";
            this.dgv12.ReadOnly = true;
            this.dgv12.RowTemplate.Height = 23;
            this.dgv12.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv12.TabIndex = 0;
            // 
            // dgv12ID
            // 
            this.dgv12ID.HeaderText = "序号";
            this.dgv12ID.Name = "dgv12ID";
            // 
            // dgv12Name
            // 
            this.dgv12Name.HeaderText = "变量名称";
            this.dgv12Name.Name = "dgv12Name";
            // 
            // dgv12Memo
            // 
            this.dgv12Memo.HeaderText = "备注";
            this.dgv12Memo.Name = "dgv12Memo";
            // 
            // cbCmdEnd
            // 
            this.cbCmdEnd.AutoSize = true;
            this.cbCmdEnd.Location = new System.Drawing.Point(10, 190);
            this.cbCmdEnd.Name = "cbCmdEnd";
            this.cbCmdEnd.Size = new System.Drawing.Size(118, 16);
            this.cbCmdEnd.TabIndex = 12;
            this.cbCmdEnd.Text = "行尾添加分号";
            this.cbCmdEnd.UseVisualStyleBackColor = true;
            this.cbCmdEnd.CheckedChanged += new System.EventHandler(this.cbCmdEnd_CheckedChanged);
            // 
            // cbFlipLabel
            // 
            this.cbFlipLabel.AutoSize = true;
            this.cbFlipLabel.Location = new System.Drawing.Point(10, 78);
            this.cbFlipLabel.Name = "cbFlipLabel";
            this.cbFlipLabel.Size = new System.Drawing.Size(246, 16);
            this.cbFlipLabel.TabIndex = 4;
            this.cbFlipLabel.Text = "翻转标签";
            this.cbFlipLabel.UseVisualStyleBackColor = true;
            this.cbFlipLabel.CheckedChanged += new System.EventHandler(this.cbFlipLabel_CheckedChanged);
            // 
            // cbXNegative
            // 
            this.cbXNegative.AutoSize = true;
            this.cbXNegative.Location = new System.Drawing.Point(10, 50);
            this.cbXNegative.Name = "cbXNegative";
            this.cbXNegative.Size = new System.Drawing.Size(118, 16);
            this.cbXNegative.TabIndex = 2;
            this.cbXNegative.Text = "X取负值";
            this.cbXNegative.UseVisualStyleBackColor = true;
            this.cbXNegative.CheckedChanged += new System.EventHandler(this.cbXNegative_CheckedChanged);
            // 
            // cbYNegative
            // 
            this.cbYNegative.AutoSize = true;
            this.cbYNegative.Location = new System.Drawing.Point(138, 50);
            this.cbYNegative.Name = "cbYNegative";
            this.cbYNegative.Size = new System.Drawing.Size(118, 16);
            this.cbYNegative.TabIndex = 3;
            this.cbYNegative.Text = "Y取负值";
            this.cbYNegative.UseVisualStyleBackColor = true;
            this.cbYNegative.CheckedChanged += new System.EventHandler(this.cbYNegative_CheckedChanged);
            // 
            // cbCodeFormat
            // 
            this.cbCodeFormat.Location = new System.Drawing.Point(103, 48);
            this.cbCodeFormat.Name = "cbCodeFormat";
            this.cbCodeFormat.Size = new System.Drawing.Size(161, 21);
            this.cbCodeFormat.TabIndex = 3;
            this.cbCodeFormat.FormattingEnabled = true;
            this.cbCodeFormat.Items.AddRange(new object[] {
            "ansi",
            "gb2312",
            "utf-8",
            "utf-8-bom"});
            this.cbCodeFormat.SelectedIndexChanged += new System.EventHandler(this.cbCodeFormat_SelectedIndexChanged);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(8, 52);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(89, 12);
            this.label22.TabIndex = 2;
            this.label22.Text = "编码格式";
            // 
            // cbFlipMillingMargin
            // 
            this.cbFlipMillingMargin.AutoSize = true;
            this.cbFlipMillingMargin.Location = new System.Drawing.Point(10, 106);
            this.cbFlipMillingMargin.Name = "cbFlipMillingMargin";
            this.cbFlipMillingMargin.Size = new System.Drawing.Size(246, 16);
            this.cbFlipMillingMargin.TabIndex = 6;
            this.cbFlipMillingMargin.Text = "铣槽正负方向";
            this.cbFlipMillingMargin.UseVisualStyleBackColor = true;
            this.cbFlipMillingMargin.CheckedChanged += new System.EventHandler(this.cbFlipMillingMargin_CheckedChanged);
            // 
            // txtFileName
            // 
            this.txtFileName.Location = new System.Drawing.Point(103, 76);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new System.Drawing.Size(161, 21);
            this.txtFileName.TabIndex = 5;
            this.txtFileName.DoubleClick += new System.EventHandler(this.txtFileName_DoubleClick);
            this.txtFileName.TextChanged += new System.EventHandler(this.txtFileName_TextChanged);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(8, 80);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(89, 12);
            this.label23.TabIndex = 4;
            this.label23.Text = "文件名称";
            // 
            // tabPage11
            // 
            this.tabPage11.Controls.Add(this.groupBox17);
            this.tabPage11.Controls.Add(this.groupBox20);
            this.tabPage11.Controls.Add(this.groupBox19);
            this.tabPage11.Controls.Add(this.groupBox15);
            this.tabPage11.Controls.Add(this.groupBox6);
            this.tabPage11.Controls.Add(this.groupBox28);
            this.tabPage11.Controls.Add(this.groupBox21);
            this.tabPage11.Location = new System.Drawing.Point(4, 22);
            this.tabPage11.Name = "tabPage11";
            this.tabPage11.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage11.Size = new System.Drawing.Size(852, 500);
            this.tabPage11.TabIndex = 5;
            this.tabPage11.Text = "功能设置";
            this.tabPage11.UseVisualStyleBackColor = true;
            // 
            // cbOutPutSet
            // 
            this.cbOutPutSet.Location = new System.Drawing.Point(103, 20);
            this.cbOutPutSet.Name = "cbOutPutSet";
            this.cbOutPutSet.Size = new System.Drawing.Size(161, 21);
            this.cbOutPutSet.TabIndex = 1;
            this.cbOutPutSet.FormattingEnabled = true;
            this.cbOutPutSet.Items.AddRange(new object[] {
            "",
            "输出晓峰雕刻机特定格式",
            "输出快客UB481雕刻机自动贴标特定格式",
            "输出星辉E4雕刻机特定格式",
            "输出瑞诺雕刻机自动贴标",
            "输出尚克雕刻机自动贴标",
            "输出鼎力雕刻机自动贴标",
            "输出先达雕刻机自动贴标"});
            this.cbOutPutSet.SelectedIndexChanged += new System.EventHandler(this.cbOutPutSet_SelectedIndexChanged);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(8, 24);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(89, 12);
            this.label24.TabIndex = 0;
            this.label24.Text = "特定格式";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(224, 108);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(35, 12);
            this.label21.TabIndex = 9;
            this.label21.Text = "mm";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(8, 80);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(89, 12);
            this.label25.TabIndex = 4;
            this.label25.Text = "标签宽度";
            // 
            // txtLableHeight
            // 
            this.txtLableHeight.Location = new System.Drawing.Point(103, 104);
            this.txtLableHeight.Name = "txtLableHeight";
            this.txtLableHeight.Size = new System.Drawing.Size(116, 21);
            this.txtLableHeight.TabIndex = 8;
            this.txtLableHeight.TextChanged += new System.EventHandler(this.txtLableHeight_TextChanged);
            // 
            // txtLableWidth
            // 
            this.txtLableWidth.Location = new System.Drawing.Point(103, 76);
            this.txtLableWidth.Name = "txtLableWidth";
            this.txtLableWidth.Size = new System.Drawing.Size(116, 21);
            this.txtLableWidth.TabIndex = 5;
            this.txtLableWidth.TextChanged += new System.EventHandler(this.txtLableWidth_TextChanged);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(224, 80);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(35, 12);
            this.label26.TabIndex = 6;
            this.label26.Text = "mm";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(8, 108);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(89, 12);
            this.label27.TabIndex = 7;
            this.label27.Text = "标签高度";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.label31);
            this.groupBox6.Controls.Add(this.txtSecondDelay);
            this.groupBox6.Controls.Add(this.label29);
            this.groupBox6.Controls.Add(this.label30);
            this.groupBox6.Controls.Add(this.txtDiamDelay);
            this.groupBox6.Controls.Add(this.label28);
            this.groupBox6.Controls.Add(this.IscbDelay);
            this.groupBox6.Location = new System.Drawing.Point(288, 6);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(276, 112);
            this.groupBox6.TabIndex = 2;
            this.groupBox6.Text = "延时设置";
            this.groupBox6.TabStop = false;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(8, 52);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(89, 12);
            this.label28.TabIndex = 1;
            this.label28.Text = "孔位直径";
            // 
            // txtDiamDelay
            // 
            this.txtDiamDelay.Location = new System.Drawing.Point(103, 48);
            this.txtDiamDelay.Name = "txtDiamDelay";
            this.txtDiamDelay.Size = new System.Drawing.Size(116, 21);
            this.txtDiamDelay.TabIndex = 2;
            this.txtDiamDelay.ReadOnly = true;
            this.txtDiamDelay.TextChanged += new System.EventHandler(this.txtDiamDelay_TextChanged);
            // 
            // IscbDelay
            // 
            this.IscbDelay.AutoSize = true;
            this.IscbDelay.Location = new System.Drawing.Point(10, 22);
            this.IscbDelay.Name = "IscbDelay";
            this.IscbDelay.Size = new System.Drawing.Size(246, 16);
            this.IscbDelay.TabIndex = 0;
            this.IscbDelay.Text = "启用延时";
            this.IscbDelay.UseVisualStyleBackColor = true;
            this.IscbDelay.CheckedChanged += new System.EventHandler(this.IscbDelay_CheckedChanged);
            // 
            // txtSecondDelay
            // 
            this.txtSecondDelay.Location = new System.Drawing.Point(103, 76);
            this.txtSecondDelay.Name = "txtSecondDelay";
            this.txtSecondDelay.Size = new System.Drawing.Size(116, 21);
            this.txtSecondDelay.TabIndex = 5;
            this.txtSecondDelay.ReadOnly = true;
            this.txtSecondDelay.TextChanged += new System.EventHandler(this.txtSecondDelay_TextChanged);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(224, 52);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(35, 12);
            this.label30.TabIndex = 3;
            this.label30.Text = "mm";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(8, 80);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(89, 12);
            this.label29.TabIndex = 4;
            this.label29.Text = "延迟时间";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(224, 80);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(35, 12);
            this.label31.TabIndex = 6;
            this.label31.Text = "秒";
            // 
            // cbTranslateTool
            // 
            this.cbTranslateTool.AutoSize = true;
            this.cbTranslateTool.Location = new System.Drawing.Point(10, 22);
            this.cbTranslateTool.Name = "cbTranslateTool";
            this.cbTranslateTool.Size = new System.Drawing.Size(118, 16);
            this.cbTranslateTool.TabIndex = 0;
            this.cbTranslateTool.Text = "换刀";
            this.cbTranslateTool.UseVisualStyleBackColor = true;
            this.cbTranslateTool.CheckedChanged += new System.EventHandler(this.cbTranslateTool_CheckedChanged);
            // 
            // cbPriority
            // 
            this.cbPriority.AutoSize = true;
            this.cbPriority.Location = new System.Drawing.Point(138, 22);
            this.cbPriority.Name = "cbPriority";
            this.cbPriority.Size = new System.Drawing.Size(118, 16);
            this.cbPriority.TabIndex = 1;
            this.cbPriority.Text = "优先级";
            this.cbPriority.UseVisualStyleBackColor = true;
            this.cbPriority.CheckedChanged += new System.EventHandler(this.cbPriority_CheckedChanged);
            // 
            // groupBox15
            // 
            this.groupBox15.Controls.Add(this.label33);
            this.groupBox15.Controls.Add(this.txtPremilling);
            this.groupBox15.Controls.Add(this.label32);
            this.groupBox15.Controls.Add(this.cbPremilling);
            this.groupBox15.Location = new System.Drawing.Point(288, 124);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(276, 84);
            this.groupBox15.TabIndex = 3;
            this.groupBox15.Text = "切割预铣";
            this.groupBox15.TabStop = false;
            // 
            // cbPremilling
            // 
            this.cbPremilling.AutoSize = true;
            this.cbPremilling.Location = new System.Drawing.Point(10, 22);
            this.cbPremilling.Name = "cbPremilling";
            this.cbPremilling.Size = new System.Drawing.Size(246, 16);
            this.cbPremilling.TabIndex = 0;
            this.cbPremilling.Text = "启用预铣";
            this.cbPremilling.UseVisualStyleBackColor = true;
            this.cbPremilling.CheckedChanged += new System.EventHandler(this.cbPremilling_CheckedChanged);
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(8, 52);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(89, 12);
            this.label32.TabIndex = 1;
            this.label32.Text = "预铣深度";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(224, 52);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(35, 12);
            this.label33.TabIndex = 3;
            this.label33.Text = "mm";
            // 
            // txtPremilling
            // 
            this.txtPremilling.Location = new System.Drawing.Point(103, 48);
            this.txtPremilling.Name = "txtPremilling";
            this.txtPremilling.Size = new System.Drawing.Size(116, 21);
            this.txtPremilling.TabIndex = 2;
            this.txtPremilling.TextChanged += new System.EventHandler(this.txtPremilling_TextChanged);
            // 
            // groupBox16
            // 
            this.groupBox16.Controls.Add(this.txtMinWidthRem);
            this.groupBox16.Controls.Add(this.label35);
            this.groupBox16.Controls.Add(this.txtMinLengthRem);
            this.groupBox16.Controls.Add(this.label34);
            this.groupBox16.Controls.Add(this.cbRemnant);
            this.groupBox16.Location = new System.Drawing.Point(429, 298);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Size = new System.Drawing.Size(417, 112);
            this.groupBox16.TabIndex = 5;
            this.groupBox16.Text = "余料设置";
            this.groupBox16.TabStop = false;
            this.groupBox16.Enter += new System.EventHandler(this.groupBox16_Enter);
            // 
            // cbRemnant
            // 
            this.cbRemnant.AutoSize = true;
            this.cbRemnant.Location = new System.Drawing.Point(10, 22);
            this.cbRemnant.Name = "cbRemnant";
            this.cbRemnant.Size = new System.Drawing.Size(387, 16);
            this.cbRemnant.TabIndex = 0;
            this.cbRemnant.Text = "切余料";
            this.cbRemnant.UseVisualStyleBackColor = true;
            // 
            // txtMinWidthRem
            // 
            this.txtMinWidthRem.Location = new System.Drawing.Point(103, 76);
            this.txtMinWidthRem.Name = "txtMinWidthRem";
            this.txtMinWidthRem.Size = new System.Drawing.Size(302, 21);
            this.txtMinWidthRem.TabIndex = 4;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(8, 80);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(89, 12);
            this.label35.TabIndex = 3;
            this.label35.Text = "余料最小宽度";
            // 
            // txtMinLengthRem
            // 
            this.txtMinLengthRem.Location = new System.Drawing.Point(103, 48);
            this.txtMinLengthRem.Name = "txtMinLengthRem";
            this.txtMinLengthRem.Size = new System.Drawing.Size(302, 21);
            this.txtMinLengthRem.TabIndex = 2;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(8, 52);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(89, 12);
            this.label34.TabIndex = 1;
            this.label34.Text = "余料最小长度";
            // 
            // groupBox17
            // 
            this.groupBox17.Controls.Add(this.txtCloudUrl);
            this.groupBox17.Controls.Add(this.label36);
            this.groupBox17.Controls.Add(this.txtFileName);
            this.groupBox17.Controls.Add(this.label23);
            this.groupBox17.Controls.Add(this.cbCodeFormat);
            this.groupBox17.Controls.Add(this.label22);
            this.groupBox17.Controls.Add(this.cbOutPutSet);
            this.groupBox17.Controls.Add(this.label24);
            this.groupBox17.Location = new System.Drawing.Point(570, 152);
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.Size = new System.Drawing.Size(276, 140);
            this.groupBox17.TabIndex = 6;
            this.groupBox17.Text = "输出设置";
            this.groupBox17.TabStop = false;
            // 
            // txtCloudUrl
            // 
            this.txtCloudUrl.Location = new System.Drawing.Point(103, 104);
            this.txtCloudUrl.Name = "txtCloudUrl";
            this.txtCloudUrl.Size = new System.Drawing.Size(161, 21);
            this.txtCloudUrl.TabIndex = 7;
            this.txtCloudUrl.DoubleClick += new System.EventHandler(this.txtCloudUrl_DoubleClick);
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(8, 108);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(89, 12);
            this.label36.TabIndex = 6;
            this.label36.Text = "云标签地址";
            // 
            // groupBox18
            // 
            this.groupBox18.Controls.Add(this.txtR);
            this.groupBox18.Controls.Add(this.label48);
            this.groupBox18.Controls.Add(this.txtG3);
            this.groupBox18.Controls.Add(this.label40);
            this.groupBox18.Controls.Add(this.txtG2);
            this.groupBox18.Controls.Add(this.label38);
            this.groupBox18.Controls.Add(this.txtCudCmd);
            this.groupBox18.Controls.Add(this.label39);
            this.groupBox18.Controls.Add(this.txtMoveCutTool);
            this.groupBox18.Controls.Add(this.label37);
            this.groupBox18.Location = new System.Drawing.Point(429, 6);
            this.groupBox18.Name = "groupBox18";
            this.groupBox18.Size = new System.Drawing.Size(417, 168);
            this.groupBox18.TabIndex = 2;
            this.groupBox18.Text = "NC指令格式";
            this.groupBox18.TabStop = false;
            // 
            // cb_SoltGroov
            // 
            this.cb_SoltGroov.AutoSize = true;
            this.cb_SoltGroov.Location = new System.Drawing.Point(138, 50);
            this.cb_SoltGroov.Name = "cb_SoltGroov";
            this.cb_SoltGroov.Size = new System.Drawing.Size(118, 16);
            this.cb_SoltGroov.TabIndex = 3;
            this.cb_SoltGroov.Text = "点槽";
            this.cb_SoltGroov.UseVisualStyleBackColor = true;
            this.cb_SoltGroov.CheckedChanged += new System.EventHandler(this.cb_SoltGroov_CheckedChanged);
            // 
            // txtMoveCutTool
            // 
            this.txtMoveCutTool.Location = new System.Drawing.Point(103, 20);
            this.txtMoveCutTool.Name = "txtMoveCutTool";
            this.txtMoveCutTool.Size = new System.Drawing.Size(302, 21);
            this.txtMoveCutTool.TabIndex = 1;
            this.txtMoveCutTool.TextChanged += new System.EventHandler(this.txtMoveCutTool_TextChanged);
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(8, 24);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(89, 12);
            this.label37.TabIndex = 0;
            this.label37.Text = "移动刀具G0";
            // 
            // txtCudCmd
            // 
            this.txtCudCmd.Location = new System.Drawing.Point(103, 48);
            this.txtCudCmd.Name = "txtCudCmd";
            this.txtCudCmd.Size = new System.Drawing.Size(302, 21);
            this.txtCudCmd.TabIndex = 3;
            this.txtCudCmd.TextChanged += new System.EventHandler(this.txtCudCmd_TextChanged);
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(8, 52);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(89, 12);
            this.label39.TabIndex = 2;
            this.label39.Text = "加工G1";
            // 
            // groupBox19
            // 
            this.groupBox19.Controls.Add(this.cbFlipLabel);
            this.groupBox19.Controls.Add(this.cbYNegative);
            this.groupBox19.Controls.Add(this.cbXNegative);
            this.groupBox19.Controls.Add(this.cbLableY);
            this.groupBox19.Controls.Add(this.cbLableX);
            this.groupBox19.Location = new System.Drawing.Point(288, 214);
            this.groupBox19.Name = "groupBox19";
            this.groupBox19.Size = new System.Drawing.Size(276, 112);
            this.groupBox19.TabIndex = 4;
            this.groupBox19.Text = "标签坐标";
            this.groupBox19.TabStop = false;
            // 
            // cbLableY
            // 
            this.cbLableY.AutoSize = true;
            this.cbLableY.Location = new System.Drawing.Point(138, 22);
            this.cbLableY.Name = "cbLableY";
            this.cbLableY.Size = new System.Drawing.Size(118, 16);
            this.cbLableY.TabIndex = 1;
            this.cbLableY.Text = "Y镜像";
            this.cbLableY.UseVisualStyleBackColor = true;
            this.cbLableY.CheckedChanged += new System.EventHandler(this.cbLableY_CheckedChanged);
            // 
            // cbLableX
            // 
            this.cbLableX.AutoSize = true;
            this.cbLableX.Location = new System.Drawing.Point(10, 22);
            this.cbLableX.Name = "cbLableX";
            this.cbLableX.Size = new System.Drawing.Size(118, 16);
            this.cbLableX.TabIndex = 0;
            this.cbLableX.Text = "X镜像";
            this.cbLableX.UseVisualStyleBackColor = true;
            this.cbLableX.CheckedChanged += new System.EventHandler(this.cbLableX_CheckedChanged);
            // 
            // groupBox20
            // 
            this.groupBox20.Controls.Add(this.label21);
            this.groupBox20.Controls.Add(this.txtLableHeight);
            this.groupBox20.Controls.Add(this.label27);
            this.groupBox20.Controls.Add(this.label26);
            this.groupBox20.Controls.Add(this.txtLableWidth);
            this.groupBox20.Controls.Add(this.label25);
            this.groupBox20.Controls.Add(this.txtLableOffsetY);
            this.groupBox20.Controls.Add(this.label42);
            this.groupBox20.Controls.Add(this.txtLableOffsetX);
            this.groupBox20.Controls.Add(this.label41);
            this.groupBox20.Location = new System.Drawing.Point(570, 6);
            this.groupBox20.Name = "groupBox20";
            this.groupBox20.Size = new System.Drawing.Size(276, 140);
            this.groupBox20.TabIndex = 5;
            this.groupBox20.Text = "标签设置";
            this.groupBox20.TabStop = false;
            // 
            // txtLableOffsetY
            // 
            this.txtLableOffsetY.Location = new System.Drawing.Point(103, 48);
            this.txtLableOffsetY.Name = "txtLableOffsetY";
            this.txtLableOffsetY.Size = new System.Drawing.Size(161, 21);
            this.txtLableOffsetY.TabIndex = 3;
            this.txtLableOffsetY.TextChanged += new System.EventHandler(this.txtLableOffsetY_TextChanged);
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(8, 52);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(89, 12);
            this.label42.TabIndex = 2;
            this.label42.Text = "Y方向偏移";
            // 
            // txtLableOffsetX
            // 
            this.txtLableOffsetX.Location = new System.Drawing.Point(103, 20);
            this.txtLableOffsetX.Name = "txtLableOffsetX";
            this.txtLableOffsetX.Size = new System.Drawing.Size(161, 21);
            this.txtLableOffsetX.TabIndex = 1;
            this.txtLableOffsetX.TextChanged += new System.EventHandler(this.txtLableOffsetX_TextChanged);
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(8, 24);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(89, 12);
            this.label41.TabIndex = 0;
            this.label41.Text = "X方向偏移";
            // 
            // groupBox21
            // 
            this.groupBox21.Controls.Add(this.cbIsLable);
            this.groupBox21.Controls.Add(this.cbCmdEnd);
            this.groupBox21.Controls.Add(this.chSquarePathIn);
            this.groupBox21.Controls.Add(this.chOneFileCut);
            this.groupBox21.Controls.Add(this.cbPriorityMinPanel);
            this.groupBox21.Controls.Add(this.cb_IsEnableDoubleRowDrill);
            this.groupBox21.Controls.Add(this.cbLastPanelDoubleCut);
            this.groupBox21.Controls.Add(this.cbDrinkDoubleCut);
            this.groupBox21.Controls.Add(this.cbSplitDir);
            this.groupBox21.Controls.Add(this.cbIsInclination);
            this.groupBox21.Controls.Add(this.cb_FlipCutZeroEdge);
            this.groupBox21.Controls.Add(this.cbCutPanelEdge);
            this.groupBox21.Controls.Add(this.cbPriority);
            this.groupBox21.Controls.Add(this.cbTranslateTool);
            this.groupBox21.Location = new System.Drawing.Point(6, 6);
            this.groupBox21.Name = "groupBox21";
            this.groupBox21.Size = new System.Drawing.Size(276, 224);
            this.groupBox21.TabIndex = 0;
            this.groupBox21.Text = "切割选项";
            this.groupBox21.TabStop = false;
            // 
            // cbIsInclination
            // 
            this.cbIsInclination.AutoSize = true;
            this.cbIsInclination.Location = new System.Drawing.Point(10, 78);
            this.cbIsInclination.Name = "cbIsInclination";
            this.cbIsInclination.Size = new System.Drawing.Size(118, 16);
            this.cbIsInclination.TabIndex = 4;
            this.cbIsInclination.Text = "斜下刀";
            this.cbIsInclination.UseVisualStyleBackColor = true;
            this.cbIsInclination.CheckedChanged += new System.EventHandler(this.cbIsInclination_CheckedChanged);
            // 
            // groupBox22
            // 
            this.groupBox22.Controls.Add(this.ccbMinPanelCutDepth);
            this.groupBox22.Controls.Add(this.label9);
            this.groupBox22.Controls.Add(this.label45);
            this.groupBox22.Controls.Add(this.txtMinPanelWidth);
            this.groupBox22.Controls.Add(this.label43);
            this.groupBox22.Controls.Add(this.label44);
            this.groupBox22.Controls.Add(this.txtMinPanelLength);
            this.groupBox22.Controls.Add(this.label4);
            this.groupBox22.Controls.Add(this.cbMinPanel);
            this.groupBox22.Location = new System.Drawing.Point(429, 6);
            this.groupBox22.Name = "groupBox22";
            this.groupBox22.Size = new System.Drawing.Size(417, 140);
            this.groupBox22.TabIndex = 3;
            this.groupBox22.Text = "最小板设置";
            this.groupBox22.TabStop = false;
            // 
            // txtMinPanelWidth
            // 
            this.txtMinPanelWidth.Location = new System.Drawing.Point(103, 76);
            this.txtMinPanelWidth.Name = "txtMinPanelWidth";
            this.txtMinPanelWidth.Size = new System.Drawing.Size(257, 21);
            this.txtMinPanelWidth.TabIndex = 5;
            this.txtMinPanelWidth.TextChanged += new System.EventHandler(this.txtMinPanelWidth_TextChanged);
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(8, 80);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(89, 12);
            this.label43.TabIndex = 4;
            this.label43.Text = "最小板宽度";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(365, 80);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(35, 12);
            this.label45.TabIndex = 6;
            this.label45.Text = "mm";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(365, 52);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(35, 12);
            this.label44.TabIndex = 3;
            this.label44.Text = "mm";
            // 
            // cbAutoBoard
            // 
            this.cbAutoBoard.AutoSize = true;
            this.cbAutoBoard.Location = new System.Drawing.Point(208, 22);
            this.cbAutoBoard.Name = "cbAutoBoard";
            this.cbAutoBoard.Size = new System.Drawing.Size(188, 16);
            this.cbAutoBoard.TabIndex = 1;
            this.cbAutoBoard.Text = "自动判别版式";
            this.cbAutoBoard.UseVisualStyleBackColor = true;
            this.cbAutoBoard.CheckedChanged += new System.EventHandler(this.cbAutoBoard_CheckedChanged);
            // 
            // cbRealRate
            // 
            this.cbRealRate.AutoSize = true;
            this.cbRealRate.Location = new System.Drawing.Point(10, 22);
            this.cbRealRate.Name = "cbRealRate";
            this.cbRealRate.Size = new System.Drawing.Size(188, 16);
            this.cbRealRate.TabIndex = 0;
            this.cbRealRate.Text = "实际利用率";
            this.cbRealRate.UseVisualStyleBackColor = true;
            this.cbRealRate.CheckedChanged += new System.EventHandler(this.cbRealRate_CheckedChanged);
            // 
            // cbDrinkDoubleCut
            // 
            this.cbDrinkDoubleCut.AutoSize = true;
            this.cbDrinkDoubleCut.Location = new System.Drawing.Point(10, 106);
            this.cbDrinkDoubleCut.Name = "cbDrinkDoubleCut";
            this.cbDrinkDoubleCut.Size = new System.Drawing.Size(118, 16);
            this.cbDrinkDoubleCut.TabIndex = 6;
            this.cbDrinkDoubleCut.Text = "酒格架两刀开";
            this.cbDrinkDoubleCut.UseVisualStyleBackColor = true;
            this.cbDrinkDoubleCut.CheckedChanged += new System.EventHandler(this.cbDrinkDoubleCut_CheckedChanged);
            // 
            // cbLastPanelDoubleCut
            // 
            this.cbLastPanelDoubleCut.AutoSize = true;
            this.cbLastPanelDoubleCut.Location = new System.Drawing.Point(138, 106);
            this.cbLastPanelDoubleCut.Name = "cbLastPanelDoubleCut";
            this.cbLastPanelDoubleCut.Size = new System.Drawing.Size(118, 16);
            this.cbLastPanelDoubleCut.TabIndex = 7;
            this.cbLastPanelDoubleCut.Text = "最后一块板两刀开";
            this.cbLastPanelDoubleCut.UseVisualStyleBackColor = true;
            this.cbLastPanelDoubleCut.CheckedChanged += new System.EventHandler(this.cbLastPanelDoubleCut_CheckedChanged);
            // 
            // cbSmallMiddle
            // 
            this.cbSmallMiddle.AutoSize = true;
            this.cbSmallMiddle.Location = new System.Drawing.Point(10, 50);
            this.cbSmallMiddle.Name = "cbSmallMiddle";
            this.cbSmallMiddle.Size = new System.Drawing.Size(387, 16);
            this.cbSmallMiddle.TabIndex = 2;
            this.cbSmallMiddle.Text = "小板居中";
            this.cbSmallMiddle.UseVisualStyleBackColor = true;
            this.cbSmallMiddle.CheckedChanged += new System.EventHandler(this.cbSmallMiddle_CheckedChanged);
            // 
            // txtMinTrim
            // 
            this.txtMinTrim.Location = new System.Drawing.Point(103, 76);
            this.txtMinTrim.Name = "txtMinTrim";
            this.txtMinTrim.Size = new System.Drawing.Size(302, 21);
            this.txtMinTrim.TabIndex = 4;
            this.txtMinTrim.TextChanged += new System.EventHandler(this.txtMinTrim_TextChanged);
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(8, 80);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(89, 12);
            this.label46.TabIndex = 3;
            this.label46.Text = "最小修边";
            // 
            // txtRelsutPath
            // 
            this.txtRelsutPath.Location = new System.Drawing.Point(10, 20);
            this.txtRelsutPath.Name = "txtRelsutPath";
            this.txtRelsutPath.Size = new System.Drawing.Size(317, 21);
            this.txtRelsutPath.TabIndex = 0;
            this.txtRelsutPath.TextChanged += new System.EventHandler(this.txtRelsutPath_TextChanged);
            // 
            // groupBox23
            // 
            this.groupBox23.Controls.Add(this.btnRelsutPath);
            this.groupBox23.Controls.Add(this.txtRelsutPath);
            this.groupBox23.Location = new System.Drawing.Point(429, 6);
            this.groupBox23.Name = "groupBox23";
            this.groupBox23.Size = new System.Drawing.Size(417, 56);
            this.groupBox23.TabIndex = 2;
            this.groupBox23.Text = "优化结果保存路径";
            this.groupBox23.TabStop = false;
            // 
            // btnRelsutPath
            // 
            this.btnRelsutPath.Location = new System.Drawing.Point(335, 19);
            this.btnRelsutPath.Name = "btnRelsutPath";
            this.btnRelsutPath.Size = new System.Drawing.Size(70, 23);
            this.btnRelsutPath.TabIndex = 1;
            this.btnRelsutPath.Text = "浏览";
            this.btnRelsutPath.UseVisualStyleBackColor = true;
            this.btnRelsutPath.Click += new System.EventHandler(this.btnRelsutPath_Click);
            // 
            // groupBox25
            // 
            this.groupBox25.Controls.Add(this.btnBatchPath);
            this.groupBox25.Controls.Add(this.txtBatchPath);
            this.groupBox25.Location = new System.Drawing.Point(429, 130);
            this.groupBox25.Name = "groupBox25";
            this.groupBox25.Size = new System.Drawing.Size(417, 56);
            this.groupBox25.TabIndex = 4;
            this.groupBox25.Text = "排版批次路径";
            this.groupBox25.TabStop = false;
            // 
            // btnBatchPath
            // 
            this.btnBatchPath.Location = new System.Drawing.Point(335, 19);
            this.btnBatchPath.Name = "btnBatchPath";
            this.btnBatchPath.Size = new System.Drawing.Size(70, 23);
            this.btnBatchPath.TabIndex = 1;
            this.btnBatchPath.Text = "浏览";
            this.btnBatchPath.UseVisualStyleBackColor = true;
            this.btnBatchPath.Click += new System.EventHandler(this.btnBatchPath_Click);
            // 
            // txtBatchPath
            // 
            this.txtBatchPath.Location = new System.Drawing.Point(10, 20);
            this.txtBatchPath.Name = "txtBatchPath";
            this.txtBatchPath.Size = new System.Drawing.Size(317, 21);
            this.txtBatchPath.TabIndex = 0;
            this.txtBatchPath.TextChanged += new System.EventHandler(this.txtBatchPath_TextChanged);
            // 
            // groupBox24
            // 
            this.groupBox24.Controls.Add(this.btnOrderData);
            this.groupBox24.Controls.Add(this.txtOrderData);
            this.groupBox24.Location = new System.Drawing.Point(429, 68);
            this.groupBox24.Name = "groupBox24";
            this.groupBox24.Size = new System.Drawing.Size(417, 56);
            this.groupBox24.TabIndex = 3;
            this.groupBox24.Text = "订单数据路径";
            this.groupBox24.TabStop = false;
            // 
            // btnOrderData
            // 
            this.btnOrderData.Location = new System.Drawing.Point(335, 19);
            this.btnOrderData.Name = "btnOrderData";
            this.btnOrderData.Size = new System.Drawing.Size(70, 23);
            this.btnOrderData.TabIndex = 1;
            this.btnOrderData.Text = "浏览";
            this.btnOrderData.UseVisualStyleBackColor = true;
            this.btnOrderData.Click += new System.EventHandler(this.btnOrderData_Click);
            // 
            // txtOrderData
            // 
            this.txtOrderData.Location = new System.Drawing.Point(10, 20);
            this.txtOrderData.Name = "txtOrderData";
            this.txtOrderData.Size = new System.Drawing.Size(317, 21);
            this.txtOrderData.TabIndex = 0;
            this.txtOrderData.TextChanged += new System.EventHandler(this.txtOrderData_TextChanged);
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(8, 80);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(89, 12);
            this.label47.TabIndex = 4;
            this.label47.Text = "铣边";
            // 
            // cbGroveEdge
            // 
            this.cbGroveEdge.Location = new System.Drawing.Point(103, 76);
            this.cbGroveEdge.Name = "cbGroveEdge";
            this.cbGroveEdge.Size = new System.Drawing.Size(161, 21);
            this.cbGroveEdge.TabIndex = 5;
            this.cbGroveEdge.FormattingEnabled = true;
            this.cbGroveEdge.Items.AddRange(new object[] {
            "1号铣边",
            "2号铣边",
            "3号铣边",
            "4号铣边"});
            this.cbGroveEdge.SelectedIndexChanged += new System.EventHandler(this.cbGroveEdge_SelectedIndexChanged);
            // 
            // cbCutPanelEdge
            // 
            this.cbCutPanelEdge.AutoSize = true;
            this.cbCutPanelEdge.Location = new System.Drawing.Point(10, 50);
            this.cbCutPanelEdge.Name = "cbCutPanelEdge";
            this.cbCutPanelEdge.Size = new System.Drawing.Size(118, 16);
            this.cbCutPanelEdge.TabIndex = 2;
            this.cbCutPanelEdge.Text = "切斜口不走Z";
            this.cbCutPanelEdge.UseVisualStyleBackColor = true;
            this.cbCutPanelEdge.CheckedChanged += new System.EventHandler(this.cbCutPanelEdge_CheckedChanged);
            // 
            // txtG2
            // 
            this.txtG2.Location = new System.Drawing.Point(103, 76);
            this.txtG2.Name = "txtG2";
            this.txtG2.Size = new System.Drawing.Size(302, 21);
            this.txtG2.TabIndex = 5;
            this.txtG2.TextChanged += new System.EventHandler(this.txtG2_TextChanged);
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(8, 80);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(89, 12);
            this.label38.TabIndex = 4;
            this.label38.Text = "顺时针G2";
            // 
            // txtG3
            // 
            this.txtG3.Location = new System.Drawing.Point(103, 104);
            this.txtG3.Name = "txtG3";
            this.txtG3.Size = new System.Drawing.Size(302, 21);
            this.txtG3.TabIndex = 7;
            this.txtG3.TextChanged += new System.EventHandler(this.txtG3_TextChanged);
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(8, 108);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(89, 12);
            this.label40.TabIndex = 6;
            this.label40.Text = "逆时针G3";
            // 
            // cb_FlipCutZeroEdge
            // 
            this.cb_FlipCutZeroEdge.AutoSize = true;
            this.cb_FlipCutZeroEdge.Location = new System.Drawing.Point(138, 50);
            this.cb_FlipCutZeroEdge.Name = "cb_FlipCutZeroEdge";
            this.cb_FlipCutZeroEdge.Size = new System.Drawing.Size(118, 16);
            this.cb_FlipCutZeroEdge.TabIndex = 3;
            this.cb_FlipCutZeroEdge.Text = "翻板铣零点边";
            this.cb_FlipCutZeroEdge.UseVisualStyleBackColor = true;
            this.cb_FlipCutZeroEdge.CheckedChanged += new System.EventHandler(this.cb_FlipCutZeroEdge_CheckedChanged);
            // 
            // groupBox26
            // 
            this.groupBox26.Controls.Add(this.dgv_Suffix);
            this.groupBox26.Location = new System.Drawing.Point(429, 6);
            this.groupBox26.Name = "groupBox26";
            this.groupBox26.Size = new System.Drawing.Size(417, 488);
            this.groupBox26.TabIndex = 2;
            this.groupBox26.Text = "加工文档后缀";
            this.groupBox26.TabStop = false;
            // 
            // dgv_Suffix
            // 
            this.dgv_Suffix.AllowUserToAddRows = false;
            this.dgv_Suffix.AllowUserToDeleteRows = false;
            this.dgv_Suffix.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_Suffix.BackgroundColor = System.Drawing.Color.White;
            this.dgv_Suffix.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_Suffix.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgv_suffix_ID,
            this.dgv_suffix_Name});
            this.dgv_Suffix.ContextMenuStrip = this.csm_Suffix_cmd;
            this.dgv_Suffix.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_Suffix.MultiSelect = false;
            this.dgv_Suffix.Name = "dgv_Suffix";
            this.dgv_Suffix.ReadOnly = true;
            this.dgv_Suffix.RowTemplate.Height = 23;
            this.dgv_Suffix.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_Suffix.TabIndex = 0;
            this.dgv_Suffix.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_Suffix_CellDoubleClick);
            // 
            // groupBox27
            // 
            this.groupBox27.Controls.Add(this.dgv_prefix);
            this.groupBox27.Location = new System.Drawing.Point(6, 40);
            this.groupBox27.Name = "groupBox27";
            this.groupBox27.Size = new System.Drawing.Size(417, 454);
            this.groupBox27.TabIndex = 1;
            this.groupBox27.Text = "加工文档前缀";
            this.groupBox27.TabStop = false;
            // 
            // dgv_prefix
            // 
            this.dgv_prefix.AllowUserToAddRows = false;
            this.dgv_prefix.AllowUserToDeleteRows = false;
            this.dgv_prefix.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_prefix.BackgroundColor = System.Drawing.Color.White;
            this.dgv_prefix.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_prefix.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgv_prefix_ID,
            this.dgv_prefix_Name});
            this.dgv_prefix.ContextMenuStrip = this.csm_prefix_cmd;
            this.dgv_prefix.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_prefix.MultiSelect = false;
            this.dgv_prefix.Name = "dgv_prefix";
            this.dgv_prefix.ReadOnly = true;
            this.dgv_prefix.RowTemplate.Height = 23;
            this.dgv_prefix.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_prefix.TabIndex = 0;
            this.dgv_prefix.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_prefix_CellDoubleClick);
            // 
            // csm_prefix_cmd
            // 
            this.csm_prefix_cmd.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsm_prefix_add,
            this.tsm_prefix_modify,
            this.tsm_prefix_delete,
            this.tsm_prefix_addparam});
            this.csm_prefix_cmd.Name = "csm_prefix_cmd";
            this.csm_prefix_cmd.Size = new System.Drawing.Size(149, 104);
            // 
            // csm_Suffix_cmd
            // 
            this.csm_Suffix_cmd.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsm_suffix_add,
            this.tsm_suffix_modify,
            this.tsm_suffix_delete,
            this.tsm_suffix_addparam});
            this.csm_Suffix_cmd.Name = "csm_Suffix_cmd";
            this.csm_Suffix_cmd.Size = new System.Drawing.Size(149, 104);
            // 
            // tsm_prefix_add
            // 
            this.tsm_prefix_add.Name = "tsm_prefix_add";
            this.tsm_prefix_add.Size = new System.Drawing.Size(148, 22);
            this.tsm_prefix_add.Text = "新增";
            this.tsm_prefix_add.Click += new System.EventHandler(this.tsm_prefix_add_Click);
            // 
            // tsm_prefix_modify
            // 
            this.tsm_prefix_modify.Name = "tsm_prefix_modify";
            this.tsm_prefix_modify.Size = new System.Drawing.Size(148, 22);
            this.tsm_prefix_modify.Text = "修改";
            this.tsm_prefix_modify.Click += new System.EventHandler(this.tsm_prefix_modify_Click);
            // 
            // tsm_prefix_delete
            // 
            this.tsm_prefix_delete.Name = "tsm_prefix_delete";
            this.tsm_prefix_delete.Size = new System.Drawing.Size(148, 22);
            this.tsm_prefix_delete.Text = "删除";
            this.tsm_prefix_delete.Click += new System.EventHandler(this.tsm_prefix_delete_Click);
            // 
            // tsm_prefix_addparam
            // 
            this.tsm_prefix_addparam.Name = "tsm_prefix_addparam";
            this.tsm_prefix_addparam.Size = new System.Drawing.Size(148, 22);
            this.tsm_prefix_addparam.Text = "添加默认参数";
            this.tsm_prefix_addparam.Click += new System.EventHandler(this.tsm_prefix_addparam_Click);
            // 
            // tsm_suffix_add
            // 
            this.tsm_suffix_add.Name = "tsm_suffix_add";
            this.tsm_suffix_add.Size = new System.Drawing.Size(148, 22);
            this.tsm_suffix_add.Text = "新增";
            this.tsm_suffix_add.Click += new System.EventHandler(this.tsm_suffix_add_Click);
            // 
            // tsm_suffix_modify
            // 
            this.tsm_suffix_modify.Name = "tsm_suffix_modify";
            this.tsm_suffix_modify.Size = new System.Drawing.Size(148, 22);
            this.tsm_suffix_modify.Text = "修改";
            this.tsm_suffix_modify.Click += new System.EventHandler(this.tsm_suffix_modify_Click);
            // 
            // tsm_suffix_delete
            // 
            this.tsm_suffix_delete.Name = "tsm_suffix_delete";
            this.tsm_suffix_delete.Size = new System.Drawing.Size(148, 22);
            this.tsm_suffix_delete.Text = "删除";
            this.tsm_suffix_delete.Click += new System.EventHandler(this.tsm_suffix_delete_Click);
            // 
            // tsm_suffix_addparam
            // 
            this.tsm_suffix_addparam.Name = "tsm_suffix_addparam";
            this.tsm_suffix_addparam.Size = new System.Drawing.Size(148, 22);
            this.tsm_suffix_addparam.Text = "添加默认参数";
            this.tsm_suffix_addparam.Click += new System.EventHandler(this.tsm_suffix_addparam_Click);
            // 
            // dgv_prefix_ID
            // 
            this.dgv_prefix_ID.HeaderText = "编号";
            this.dgv_prefix_ID.Name = "dgv_prefix_ID";
            // 
            // dgv_prefix_Name
            // 
            this.dgv_prefix_Name.HeaderText = "指令";
            this.dgv_prefix_Name.Name = "dgv_prefix_Name";
            // 
            // dgv_suffix_ID
            // 
            this.dgv_suffix_ID.HeaderText = "编号";
            this.dgv_suffix_ID.Name = "dgv_suffix_ID";
            // 
            // dgv_suffix_Name
            // 
            this.dgv_suffix_Name.HeaderText = "指令";
            this.dgv_suffix_Name.Name = "dgv_suffix_Name";
            // 
            // cb_IsEnableDocument
            // 
            this.cb_IsEnableDocument.AutoSize = true;
            this.cb_IsEnableDocument.Location = new System.Drawing.Point(10, 10);
            this.cb_IsEnableDocument.Name = "cb_IsEnableDocument";
            this.cb_IsEnableDocument.Size = new System.Drawing.Size(409, 16);
            this.cb_IsEnableDocument.TabIndex = 0;
            this.cb_IsEnableDocument.Text = "启用加工文档前后缀独立设置";
            this.cb_IsEnableDocument.UseVisualStyleBackColor = true;
            this.cb_IsEnableDocument.CheckedChanged += new System.EventHandler(this.cb_IsEnableDocument_CheckedChanged);
            // 
            // cb_IsEnableDoubleRowDrill
            // 
            this.cb_IsEnableDoubleRowDrill.AutoSize = true;
            this.cb_IsEnableDoubleRowDrill.Location = new System.Drawing.Point(10, 134);
            this.cb_IsEnableDoubleRowDrill.Name = "cb_IsEnableDoubleRowDrill";
            this.cb_IsEnableDoubleRowDrill.Size = new System.Drawing.Size(118, 16);
            this.cb_IsEnableDoubleRowDrill.TabIndex = 8;
            this.cb_IsEnableDoubleRowDrill.Text = "启用双排钻";
            this.cb_IsEnableDoubleRowDrill.UseVisualStyleBackColor = true;
            this.cb_IsEnableDoubleRowDrill.CheckedChanged += new System.EventHandler(this.cb_IsEnableDoubleRowDrill_CheckedChanged);
            // 
            // cbSplitDir
            // 
            this.cbSplitDir.AutoSize = true;
            this.cbSplitDir.Location = new System.Drawing.Point(138, 78);
            this.cbSplitDir.Name = "cbSplitDir";
            this.cbSplitDir.Size = new System.Drawing.Size(118, 16);
            this.cbSplitDir.TabIndex = 5;
            this.cbSplitDir.Text = "分目录生成文件";
            this.cbSplitDir.UseVisualStyleBackColor = true;
            this.cbSplitDir.CheckedChanged += new System.EventHandler(this.cbSplitDir_CheckedChanged);
            // 
            // dg1ID
            // 
            this.dg1ID.HeaderText = "编号";
            this.dg1ID.Name = "dg1ID";
            // 
            // dg1CallTool
            // 
            this.dg1CallTool.HeaderText = "换刀指令";
            this.dg1CallTool.Name = "dg1CallTool";
            // 
            // dg1Name
            // 
            this.dg1Name.HeaderText = "刀号";
            this.dg1Name.Name = "dg1Name";
            // 
            // dg1Diam
            // 
            this.dg1Diam.HeaderText = "直径";
            this.dg1Diam.Name = "dg1Diam";
            // 
            // dgv1X
            // 
            this.dgv1X.HeaderText = "X";
            this.dgv1X.Name = "dgv1X";
            // 
            // dgv1Y
            // 
            this.dgv1Y.HeaderText = "Y";
            this.dgv1Y.Name = "dgv1Y";
            // 
            // dgv1Direction
            // 
            this.dgv1Direction.HeaderText = "方向";
            this.dgv1Direction.Name = "dgv1Direction";
            // 
            // dgv1Function
            // 
            this.dgv1Function.HeaderText = "功能";
            this.dgv1Function.Name = "dgv1Function";
            // 
            // dg1Type
            // 
            this.dg1Type.HeaderText = "类型";
            this.dg1Type.Name = "dg1Type";
            // 
            // groupBox28
            // 
            this.groupBox28.Controls.Add(this.cbFlipMillingMargin);
            this.groupBox28.Controls.Add(this.cbGroveEdge);
            this.groupBox28.Controls.Add(this.label47);
            this.groupBox28.Controls.Add(this.cb_SoltGroov);
            this.groupBox28.Controls.Add(this.cbCutDrillOnceCycle);
            this.groupBox28.Controls.Add(this.cb_IsNoGrove);
            this.groupBox28.Controls.Add(this.cb_IsCutHorizontal);
            this.groupBox28.Location = new System.Drawing.Point(6, 236);
            this.groupBox28.Name = "groupBox28";
            this.groupBox28.Size = new System.Drawing.Size(276, 140);
            this.groupBox28.TabIndex = 1;
            this.groupBox28.Text = "开槽设置";
            this.groupBox28.TabStop = false;
            // 
            // cb_IsCutHorizontal
            // 
            this.cb_IsCutHorizontal.AutoSize = true;
            this.cb_IsCutHorizontal.Location = new System.Drawing.Point(10, 22);
            this.cb_IsCutHorizontal.Name = "cb_IsCutHorizontal";
            this.cb_IsCutHorizontal.Size = new System.Drawing.Size(118, 16);
            this.cb_IsCutHorizontal.TabIndex = 0;
            this.cb_IsCutHorizontal.Text = "只切割横向";
            this.cb_IsCutHorizontal.UseVisualStyleBackColor = true;
            this.cb_IsCutHorizontal.CheckedChanged += new System.EventHandler(this.cb_IsCutHorizontal_CheckedChanged);
            // 
            // cb_IsNoGrove
            // 
            this.cb_IsNoGrove.AutoSize = true;
            this.cb_IsNoGrove.Location = new System.Drawing.Point(138, 22);
            this.cb_IsNoGrove.Name = "cb_IsNoGrove";
            this.cb_IsNoGrove.Size = new System.Drawing.Size(118, 16);
            this.cb_IsNoGrove.TabIndex = 1;
            this.cb_IsNoGrove.Text = "不加工槽";
            this.cb_IsNoGrove.UseVisualStyleBackColor = true;
            this.cb_IsNoGrove.CheckedChanged += new System.EventHandler(this.cb_IsNoGrove_CheckedChanged);
            // 
            // cbCutDrillOnceCycle
            // 
            this.cbCutDrillOnceCycle.AutoSize = true;
            this.cbCutDrillOnceCycle.Location = new System.Drawing.Point(10, 50);
            this.cbCutDrillOnceCycle.Name = "cbCutDrillOnceCycle";
            this.cbCutDrillOnceCycle.Size = new System.Drawing.Size(118, 16);
            this.cbCutDrillOnceCycle.TabIndex = 2;
            this.cbCutDrillOnceCycle.Text = "铣孔只铣一圈";
            this.cbCutDrillOnceCycle.UseVisualStyleBackColor = true;
            this.cbCutDrillOnceCycle.CheckedChanged += new System.EventHandler(this.cbCutDrillOnceCycle_CheckedChanged);
            // 
            // txtR
            // 
            this.txtR.Location = new System.Drawing.Point(103, 132);
            this.txtR.Name = "txtR";
            this.txtR.Size = new System.Drawing.Size(302, 21);
            this.txtR.TabIndex = 9;
            this.txtR.TextChanged += new System.EventHandler(this.txtR_TextChanged);
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(8, 136);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(89, 12);
            this.label48.TabIndex = 8;
            this.label48.Text = "圆弧R";
            // 
            // groupBox29
            // 
            this.groupBox29.Controls.Add(this.tWorkPathInfo);
            this.groupBox29.Controls.Add(this.txtWorkPathInfo);
            this.groupBox29.Location = new System.Drawing.Point(429, 192);
            this.groupBox29.Name = "groupBox29";
            this.groupBox29.Size = new System.Drawing.Size(417, 56);
            this.groupBox29.TabIndex = 5;
            this.groupBox29.Text = "工作路径";
            this.groupBox29.TabStop = false;
            // 
            // tWorkPathInfo
            // 
            this.tWorkPathInfo.Location = new System.Drawing.Point(335, 19);
            this.tWorkPathInfo.Name = "tWorkPathInfo";
            this.tWorkPathInfo.Size = new System.Drawing.Size(70, 23);
            this.tWorkPathInfo.TabIndex = 1;
            this.tWorkPathInfo.Text = "浏览";
            this.tWorkPathInfo.UseVisualStyleBackColor = true;
            this.tWorkPathInfo.Click += new System.EventHandler(this.tWorkPathInfo_Click);
            // 
            // txtWorkPathInfo
            // 
            this.txtWorkPathInfo.Location = new System.Drawing.Point(10, 20);
            this.txtWorkPathInfo.Name = "txtWorkPathInfo";
            this.txtWorkPathInfo.Size = new System.Drawing.Size(317, 21);
            this.txtWorkPathInfo.TabIndex = 0;
            this.txtWorkPathInfo.TextChanged += new System.EventHandler(this.txtWorkPathInfo_TextChanged);
            // 
            // tabPage12
            // 
            this.tabPage12.Controls.Add(this.dgv13);
            this.tabPage12.Location = new System.Drawing.Point(4, 22);
            this.tabPage12.Name = "tabPage12";
            this.tabPage12.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage12.Size = new System.Drawing.Size(852, 500);
            this.tabPage12.TabIndex = 7;
            this.tabPage12.Text = "原板尺寸";
            this.tabPage12.UseVisualStyleBackColor = true;
            // 
            // dgv13
            // 
            this.dgv13.AllowUserToAddRows = false;
            this.dgv13.AllowUserToDeleteRows = false;
            this.dgv13.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv13.BackgroundColor = System.Drawing.Color.White;
            this.dgv13.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv13.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgv13Id,
            this.dgv13Length,
            this.dgv13Width,
            this.dgv13PreCmd});
            this.dgv13.ContextMenuStrip = this.cms_dgv13;
            this.dgv13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv13.MultiSelect = false;
            this.dgv13.Name = "dgv13";
            this.dgv13.ReadOnly = true;
            this.dgv13.RowTemplate.Height = 23;
            this.dgv13.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv13.TabIndex = 0;
            this.dgv13.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv13_CellDoubleClick);
            // 
            // dgv13Id
            // 
            this.dgv13Id.HeaderText = "编号";
            this.dgv13Id.Name = "dgv13Id";
            // 
            // dgv13Length
            // 
            this.dgv13Length.HeaderText = "长度";
            this.dgv13Length.Name = "dgv13Length";
            // 
            // dgv13Width
            // 
            this.dgv13Width.HeaderText = "宽度";
            this.dgv13Width.Name = "dgv13Width";
            // 
            // dgv13PreCmd
            // 
            this.dgv13PreCmd.HeaderText = "加工命令";
            this.dgv13PreCmd.Name = "dgv13PreCmd";
            // 
            // cms_dgv13
            // 
            this.cms_dgv13.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsm_dgv13_add,
            this.tsm_dgv13_edit,
            this.tsm_dgv13_del,
            this.toolStripSeparator1,
            this.修改加工命令ToolStripMenuItem});
            this.cms_dgv13.Name = "cms_dgv13";
            this.cms_dgv13.Size = new System.Drawing.Size(149, 130);
            // 
            // tsm_dgv13_add
            // 
            this.tsm_dgv13_add.Name = "tsm_dgv13_add";
            this.tsm_dgv13_add.Size = new System.Drawing.Size(148, 22);
            this.tsm_dgv13_add.Text = "新增";
            this.tsm_dgv13_add.Click += new System.EventHandler(this.tsm_dgv13_add_Click);
            // 
            // tsm_dgv13_edit
            // 
            this.tsm_dgv13_edit.Name = "tsm_dgv13_edit";
            this.tsm_dgv13_edit.Size = new System.Drawing.Size(148, 22);
            this.tsm_dgv13_edit.Text = "修改";
            this.tsm_dgv13_edit.Click += new System.EventHandler(this.tsm_dgv13_edit_Click);
            // 
            // tsm_dgv13_del
            // 
            this.tsm_dgv13_del.Name = "tsm_dgv13_del";
            this.tsm_dgv13_del.Size = new System.Drawing.Size(148, 22);
            this.tsm_dgv13_del.Text = "删除";
            this.tsm_dgv13_del.Click += new System.EventHandler(this.tsm_dgv13_del_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(148, 6);
            // 
            // 修改加工命令ToolStripMenuItem
            // 
            this.修改加工命令ToolStripMenuItem.Name = "修改加工命令ToolStripMenuItem";
            this.修改加工命令ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.修改加工命令ToolStripMenuItem.Text = "修改加工命令";
            this.修改加工命令ToolStripMenuItem.Click += new System.EventHandler(this.tsm_dgv13_editcmd_Click);
            // 
            // cbPriorityMinPanel
            // 
            this.cbPriorityMinPanel.AutoSize = true;
            this.cbPriorityMinPanel.Location = new System.Drawing.Point(138, 134);
            this.cbPriorityMinPanel.Name = "cbPriorityMinPanel";
            this.cbPriorityMinPanel.Size = new System.Drawing.Size(118, 16);
            this.cbPriorityMinPanel.TabIndex = 9;
            this.cbPriorityMinPanel.Text = "优先小板开料";
            this.cbPriorityMinPanel.UseVisualStyleBackColor = true;
            this.cbPriorityMinPanel.CheckedChanged += new System.EventHandler(this.cbPriorityMinPanel_CheckedChanged);
            // 
            // chOneFileCut
            // 
            this.chOneFileCut.AutoSize = true;
            this.chOneFileCut.Location = new System.Drawing.Point(10, 162);
            this.chOneFileCut.Name = "chOneFileCut";
            this.chOneFileCut.Size = new System.Drawing.Size(118, 16);
            this.chOneFileCut.TabIndex = 10;
            this.chOneFileCut.Text = "正反面一个文件";
            this.chOneFileCut.UseVisualStyleBackColor = true;
            this.chOneFileCut.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // tabPage13
            // 
            this.tabPage13.Controls.Add(this.groupBox32);
            this.tabPage13.Controls.Add(this.groupBox31);
            this.tabPage13.Controls.Add(this.groupBox30);
            this.tabPage13.Location = new System.Drawing.Point(4, 22);
            this.tabPage13.Name = "tabPage13";
            this.tabPage13.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage13.Size = new System.Drawing.Size(852, 500);
            this.tabPage13.TabIndex = 4;
            this.tabPage13.Text = "单文件前后缀";
            this.tabPage13.UseVisualStyleBackColor = true;
            // 
            // groupBox32
            // 
            this.groupBox32.Controls.Add(this.dgvH);
            this.groupBox32.Location = new System.Drawing.Point(570, 6);
            this.groupBox32.Name = "groupBox32";
            this.groupBox32.Size = new System.Drawing.Size(276, 488);
            this.groupBox32.TabIndex = 2;
            this.groupBox32.Text = "单文件加工后缀";
            this.groupBox32.TabStop = false;
            // 
            // dgvH
            // 
            this.dgvH.AllowUserToAddRows = false;
            this.dgvH.AllowUserToDeleteRows = false;
            this.dgvH.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvH.BackgroundColor = System.Drawing.Color.White;
            this.dgvH.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvH.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn9,
            this.dataGridViewTextBoxColumn10});
            this.dgvH.ContextMenuStrip = this.cms_DHZSetting;
            this.dgvH.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvH.MultiSelect = false;
            this.dgvH.Name = "dgvH";
            this.dgvH.ReadOnly = true;
            this.dgvH.RowTemplate.Height = 23;
            this.dgvH.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvH.TabIndex = 0;
            this.dgvH.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvH_CellContentClick);
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.HeaderText = "编号";
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            // 
            // dataGridViewTextBoxColumn10
            // 
            this.dataGridViewTextBoxColumn10.HeaderText = "指令";
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            // 
            // groupBox31
            // 
            this.groupBox31.Controls.Add(this.dgvZ);
            this.groupBox31.Location = new System.Drawing.Point(288, 6);
            this.groupBox31.Name = "groupBox31";
            this.groupBox31.Size = new System.Drawing.Size(276, 488);
            this.groupBox31.TabIndex = 1;
            this.groupBox31.Text = "单文件加工中间指令";
            this.groupBox31.TabStop = false;
            // 
            // dgvZ
            // 
            this.dgvZ.AllowUserToAddRows = false;
            this.dgvZ.AllowUserToDeleteRows = false;
            this.dgvZ.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvZ.BackgroundColor = System.Drawing.Color.White;
            this.dgvZ.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvZ.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn5,
            this.dataGridViewTextBoxColumn6});
            this.dgvZ.ContextMenuStrip = this.cms_DZZSetting;
            this.dgvZ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvZ.MultiSelect = false;
            this.dgvZ.Name = "dgvZ";
            this.dgvZ.ReadOnly = true;
            this.dgvZ.RowTemplate.Height = 23;
            this.dgvZ.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvZ.TabIndex = 0;
            this.dgvZ.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvZ_CellContentClick);
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.HeaderText = "编号";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.HeaderText = "指令";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            // 
            // groupBox30
            // 
            this.groupBox30.Controls.Add(this.dgvQ);
            this.groupBox30.Location = new System.Drawing.Point(6, 6);
            this.groupBox30.Name = "groupBox30";
            this.groupBox30.Size = new System.Drawing.Size(276, 488);
            this.groupBox30.TabIndex = 0;
            this.groupBox30.Text = "单文件加工前缀";
            this.groupBox30.TabStop = false;
            // 
            // dgvQ
            // 
            this.dgvQ.AllowUserToAddRows = false;
            this.dgvQ.AllowUserToDeleteRows = false;
            this.dgvQ.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvQ.BackgroundColor = System.Drawing.Color.White;
            this.dgvQ.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvQ.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4});
            this.dgvQ.ContextMenuStrip = this.cms_DQZSetting;
            this.dgvQ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvQ.MultiSelect = false;
            this.dgvQ.Name = "dgvQ";
            this.dgvQ.ReadOnly = true;
            this.dgvQ.RowTemplate.Height = 23;
            this.dgvQ.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvQ.TabIndex = 0;
            this.dgvQ.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvQ_CellContentClick);
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "编号";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.HeaderText = "指令";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            // 
            // cms_DQZSetting
            // 
            this.cms_DQZSetting.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItem2,
            this.toolStripMenuItem3,
            this.toolStripMenuItem4});
            this.cms_DQZSetting.Name = "cms_DQZSetting";
            this.cms_DQZSetting.Size = new System.Drawing.Size(149, 104);
            this.cms_DQZSetting.Opening += new System.ComponentModel.CancelEventHandler(this.cms_DQZSetting_Opening);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(148, 22);
            this.toolStripMenuItem1.Text = "新增";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(148, 22);
            this.toolStripMenuItem2.Text = "修改";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(148, 22);
            this.toolStripMenuItem3.Text = "删除";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(148, 22);
            this.toolStripMenuItem4.Text = "添加默认参数";
            // 
            // cms_DHZSetting
            // 
            this.cms_DHZSetting.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem9,
            this.toolStripMenuItem10,
            this.toolStripMenuItem11,
            this.toolStripMenuItem12});
            this.cms_DHZSetting.Name = "cms_DHZSetting";
            this.cms_DHZSetting.Size = new System.Drawing.Size(149, 104);
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(148, 22);
            this.toolStripMenuItem9.Text = "新增";
            this.toolStripMenuItem9.Click += new System.EventHandler(this.toolStripMenuItem9_Click);
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Size = new System.Drawing.Size(148, 22);
            this.toolStripMenuItem10.Text = "修改";
            this.toolStripMenuItem10.Click += new System.EventHandler(this.toolStripMenuItem10_Click);
            // 
            // toolStripMenuItem11
            // 
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            this.toolStripMenuItem11.Size = new System.Drawing.Size(148, 22);
            this.toolStripMenuItem11.Text = "删除";
            this.toolStripMenuItem11.Click += new System.EventHandler(this.toolStripMenuItem11_Click);
            // 
            // toolStripMenuItem12
            // 
            this.toolStripMenuItem12.Name = "toolStripMenuItem12";
            this.toolStripMenuItem12.Size = new System.Drawing.Size(148, 22);
            this.toolStripMenuItem12.Text = "添加默认参数";
            // 
            // cms_DZZSetting
            // 
            this.cms_DZZSetting.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem5,
            this.toolStripMenuItem6,
            this.toolStripMenuItem7,
            this.toolStripMenuItem8});
            this.cms_DZZSetting.Name = "cms_DZZSetting";
            this.cms_DZZSetting.Size = new System.Drawing.Size(149, 104);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(148, 22);
            this.toolStripMenuItem5.Text = "新增";
            this.toolStripMenuItem5.Click += new System.EventHandler(this.toolStripMenuItem5_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(148, 22);
            this.toolStripMenuItem6.Text = "修改";
            this.toolStripMenuItem6.Click += new System.EventHandler(this.toolStripMenuItem6_Click);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(148, 22);
            this.toolStripMenuItem7.Text = "删除";
            this.toolStripMenuItem7.Click += new System.EventHandler(this.toolStripMenuItem7_Click);
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(148, 22);
            this.toolStripMenuItem8.Text = "添加默认参数";
            // 
            // chSquarePathIn
            // 
            this.chSquarePathIn.AutoSize = true;
            this.chSquarePathIn.Location = new System.Drawing.Point(138, 162);
            this.chSquarePathIn.Name = "chSquarePathIn";
            this.chSquarePathIn.Size = new System.Drawing.Size(118, 16);
            this.chSquarePathIn.TabIndex = 11;
            this.chSquarePathIn.Text = "方形孔按路径开";
            this.chSquarePathIn.UseVisualStyleBackColor = true;
            this.chSquarePathIn.CheckedChanged += new System.EventHandler(this.chSquarePathIn_CheckedChanged);
            // 
            // buttonEx1
            // 
            this.buttonEx1.Location = new System.Drawing.Point(590, 546);
            this.buttonEx1.Name = "buttonEx1";
            this.buttonEx1.Size = new System.Drawing.Size(90, 28);
            this.buttonEx1.TabIndex = 3;
            this.buttonEx1.Text = "上传配置";
            this.buttonEx1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonEx1.UseVisualStyleBackColor = true;
            this.buttonEx1.Click += new System.EventHandler(this.buttonEx1_Click);
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(14, 554);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(29, 12);
            this.label49.TabIndex = 1;
            this.label49.Text = "厂商";
            this.label49.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            // 
            // textCS
            // 
            this.textCS.Location = new System.Drawing.Point(50, 550);
            this.textCS.Name = "textCS";
            this.textCS.Size = new System.Drawing.Size(200, 21);
            this.textCS.TabIndex = 2;
            this.textCS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            // 
            // CutPanelSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(880, 586);
            this.Controls.Add(this.btnCancle);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.buttonEx1);
            this.Controls.Add(this.textCS);
            this.Controls.Add(this.label49);
            this.Controls.Add(this.tabControl1);
            this.Name = "CutPanelSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "切割设置";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CutPanelSetting_FormClosed);
            this.Load += new System.EventHandler(this.CutPanelSetting_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabControl2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dg2)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.tabPage8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView5)).EndInit();
            this.tabPage10.ResumeLayout(false);
            this.tabPage10.PerformLayout();
            this.tabPage9.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg1)).EndInit();
            this.cmsDg1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv2)).EndInit();
            this.cms_QZSetting.ResumeLayout(false);
            this.cms_HZSetting.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv3)).EndInit();
            this.cms_DrillDiam.ResumeLayout(false);
            this.cms_PanelThick.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv6)).EndInit();
            this.cms_LocalPath.ResumeLayout(false);
            this.cms_NetPath.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.tabPage7.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv9)).EndInit();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv8)).EndInit();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv11)).EndInit();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv10)).EndInit();
            this.cms_pzQZ.ResumeLayout(false);
            this.csm_pzHZ.ResumeLayout(false);
            this.csm_xdQZ.ResumeLayout(false);
            this.csm_xdHZ.ResumeLayout(false);
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv12)).EndInit();
            this.tabPage11.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox15.ResumeLayout(false);
            this.groupBox15.PerformLayout();
            this.groupBox16.ResumeLayout(false);
            this.groupBox16.PerformLayout();
            this.groupBox17.ResumeLayout(false);
            this.groupBox17.PerformLayout();
            this.groupBox18.ResumeLayout(false);
            this.groupBox18.PerformLayout();
            this.groupBox19.ResumeLayout(false);
            this.groupBox19.PerformLayout();
            this.groupBox20.ResumeLayout(false);
            this.groupBox20.PerformLayout();
            this.groupBox21.ResumeLayout(false);
            this.groupBox21.PerformLayout();
            this.groupBox22.ResumeLayout(false);
            this.groupBox22.PerformLayout();
            this.groupBox23.ResumeLayout(false);
            this.groupBox23.PerformLayout();
            this.groupBox25.ResumeLayout(false);
            this.groupBox25.PerformLayout();
            this.groupBox24.ResumeLayout(false);
            this.groupBox24.PerformLayout();
            this.groupBox26.ResumeLayout(false);
            this.groupBox26.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Suffix)).EndInit();
            this.groupBox27.ResumeLayout(false);
            this.groupBox27.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_prefix)).EndInit();
            this.csm_prefix_cmd.ResumeLayout(false);
            this.csm_Suffix_cmd.ResumeLayout(false);
            this.groupBox28.ResumeLayout(false);
            this.groupBox28.PerformLayout();
            this.groupBox29.ResumeLayout(false);
            this.groupBox29.PerformLayout();
            this.tabPage12.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv13)).EndInit();
            this.cms_dgv13.ResumeLayout(false);
            this.tabPage13.ResumeLayout(false);
            this.groupBox32.ResumeLayout(false);
            this.groupBox32.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvH)).EndInit();
            this.groupBox31.ResumeLayout(false);
            this.groupBox31.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvZ)).EndInit();
            this.groupBox30.ResumeLayout(false);
            this.groupBox30.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvQ)).EndInit();
            this.cms_DQZSetting.ResumeLayout(false);
            this.cms_DHZSetting.ResumeLayout(false);
            this.cms_DZZSetting.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
