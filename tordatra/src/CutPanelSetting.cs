/*
 * Defines part of a Windows Forms settings form. The constructor builds the controls, takes the
 * process's current working directory as the install folder, derives a config.ini path under its
 * data subfolder, and creates an empty system-parameter list. When the form loads, initConfig runs
 * first, followed by four data loaders in a fixed sequence. Every other field is a form control:
 * tab pages, grids and their columns, text boxes, check boxes, combo boxes, buttons and context
 * menus. There are also three XML documents and three path strings that start empty.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using tordatra.ComponentGallery;
using System.Xml;
using System.Xml.Serialization;
using tordatra.DataModel;

namespace tordatra
{
    public partial class CutPanelSetting : Form
    {
        /// <summary>
        /// These three XML documents start as null. Any member that reads them must run only after
        /// they have been assigned; otherwise a call on them throws NullReferenceException.
        /// </summary>
        private XmlDocument xmlDoc = null;
        private XmlDocument xmlDocMT = null;
        private XmlDocument xmlBase = null;
        /// <summary>
        /// Declared without a modifier, so it is private. The constructor replaces the null with a
        /// new, empty model, so after construction it is non-null unless something reassigns it.
        /// </summary>
        SystemParamsListModel SystemParamsList = null;
        public CutPanelSetting()
        {
            // InitializeComponent runs before anything else in the constructor, so the control
            // fields declared below exist before any later step touches them.
            InitializeComponent();
            // Environment.CurrentDirectory is the process working directory at the moment the form
            // is constructed. It is not necessarily the folder of the executable, so starting the
            // program from another directory changes every path derived from it.
            InstalPath = Environment.CurrentDirectory;
            // Built by plain string concatenation with backslashes, giving a Windows-style path.
            // For a working directory of C:\Tools the result is C:\Tools\data\config.ini. For a
            // drive root, reported as D:\, the result is D:\\data\config.ini.
            ConfigIniPath = InstalPath + "\\data\\config.ini";
            SystemParamsList = new SystemParamsListModel();
        }
        /// <summary>
        /// Field initializers run before the constructor body, even though these fields appear
        /// after the constructor. InstalPath and ConfigIniPath are first set to empty strings and
        /// then overwritten by the constructor. path, machinePath and basePath stay empty until
        /// other code assigns them.
        /// </summary>
        private string path = "";
        private string machinePath = "";
        private string basePath = "";
        private string InstalPath = "";
        private string ConfigIniPath = "";
        /// <summary>
        /// Runs the five initializers one after another on the UI thread. If any of them throws,
        /// the ones after it are skipped, and the controls they would fill keep whatever state they
        /// already had.
        /// </summary>
        private void CutPanelSetting_Load(object sender, EventArgs e)
        {
            initConfig();
            initPZQZData();
            initPZHZData();
            initXDQZData();
            initXDHZData();
        }

        private IContainer components = null;
        /// <summary>
        /// From here on the fields are control references declared without initializers. Each is
        /// null until something assigns it, and touching one earlier throws NullReferenceException.
        /// </summary>
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TabControl tabControl2;
        private TabPage tabPage3;
        private TabPage tabPage4;
        private DataGridView dg2;
        private CustomCombox ccbCutDirection;
        private Label label1;
        private Label label4;
        private Label label3;
        private Label label2;
        /// <summary>
        /// Text boxes hold raw strings. Numeric settings such as heights and lengths must be parsed
        /// before use, and empty or non-numeric entries have to be handled by whoever reads them.
        /// </summary>
        private TextBox txbSafetyHeight;
        private TextBox txtMinPanelLength;
        private TextBox txtDowbKnifeHeight;
        private Label label7;
        private Label label6;
        private Label label5;
        private CheckBox cbMinPanel;
        private Label label8;
        private GroupBox groupBox5;
        private CustomCombox ccbMinPanelCutDepth;
        private Label label9;
        private TextBox txtCutAutoValut;
        private Label label11;
        private ButtonEx btnCancle;
        private ButtonEx btnSave;
        private TabPage tabPage8;
        private DataGridView dataGridView5;
        private CustomCombox ccbMachineType;
        private Label label12;
        private TabPage tabPage10;
        /// <summary>
        /// The three text columns of dg2. DataGridViewTextBoxColumn cells are edited as text, so
        /// numeric values typed into these columns arrive as strings, or as null for an untouched
        /// cell.
        /// </summary>
        private DataGridViewTextBoxColumn dg2ID;
        private DataGridViewTextBoxColumn dg2Name;
        private DataGridViewTextBoxColumn dg2Value;
        private TextBox txbCarvingMachineY;
        private TextBox txbCarvingMachineX;
        private Label label16;
        private Label label15;
        private Label label18;
        private Label label17;
        private Label label19;
        private CustomCombox ccPoint;
        private TabPage tabPage9;
        private GroupBox groupBox2;
        private GroupBox groupBox1;
        private DataGridView dg1;
        /// <summary>
        /// A context menu appears on right-click only over a control whose ContextMenuStrip
        /// property points at it. The items declared with it do nothing until a Click handler is
        /// attached.
        /// </summary>
        private ContextMenuStrip cmsDg1;
        private ToolStripMenuItem tsm_AddCut;
        private ToolStripMenuItem tsm_ModifyCut;
        private GroupBox groupBox3;
        private Label label13;
        private Label label10;
        private TextBox txtMillingCutter;
        private CheckBox cbMillingCutter;
        private Label label14;
        /// <summary>
        /// For a ComboBox with nothing chosen, SelectedIndex is -1 and SelectedItem is null. Code
        /// that reads this control's selection has to cover that case before indexing or casting.
        /// </summary>
        private ComboBox cbDrillSet;
        private DataGridView dgv1;
        private DataGridViewTextBoxColumn dgv1_ID;
        private DataGridViewTextBoxColumn dgv1_Value;
        private DataGridView dgv2;
        private DataGridViewTextBoxColumn dgv2_ID;
        private DataGridViewTextBoxColumn dgv2_Value;
        private ContextMenuStrip cms_QZSetting;
        private ToolStripMenuItem tms_NewAdd;
        private ToolStripMenuItem tms_ModifyCmd;
        private ToolStripMenuItem tms_DeleteCmd;
        private ContextMenuStrip cms_HZSetting;
        private ToolStripMenuItem tsm_HZNewAdd;
        private ToolStripMenuItem tsm_HZModify;
        private ToolStripMenuItem tsm_HZDelete;
        private GroupBox groupBox4;
        private DataGridView dgv3;
        private ContextMenuStrip cms_DrillDiam;
        private ToolStripMenuItem tsm_NewAdd;
        private ToolStripMenuItem tsm_Modify;
        private ToolStripMenuItem tsm_Delete;
        /// <summary>
        /// These column fields reuse common type names. Inside this class, the simple name Type in
        /// an expression refers to this column field rather than System.Type, so code here that
        /// wants the reflection type has to qualify it.
        /// </summary>
        private DataGridViewTextBoxColumn ID;
        private DataGridViewTextBoxColumn Type;
        private DataGridViewTextBoxColumn Diam;
        private ToolStripMenuItem tsm_DeleteCut;
        private ContextMenuStrip cms_PanelThick;
        private ToolStripMenuItem cms_addthick;
        private ToolStripMenuItem cms_modifythick;
        private ToolStripMenuItem cms_deletethick;
        private TextBox txtMinWidth;
        private Label label20;
        /// <summary>
        /// Six column objects sharing the Column1 prefix. Their order in the owning grid's Columns
        /// collection, not their declaration order here, decides which cell index each maps to.
        /// </summary>
        private DataGridViewTextBoxColumn Column1ID;
        private DataGridViewTextBoxColumn Column1Value;
        private DataGridViewTextBoxColumn Column1Knife;
        private DataGridViewTextBoxColumn Column1Sb;
        private DataGridViewTextBoxColumn Column1DoubleCut;
        private DataGridViewTextBoxColumn Column1CutDepth;
        private CheckBox cbIsLable;
        private TabPage tabPage5;
        private GroupBox groupBox8;
        private GroupBox groupBox7;
        private DataGridView dgv7;
        private DataGridView dgv6;
        private ContextMenuStrip cms_LocalPath;
        private ToolStripMenuItem tsm_PathModify;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private DataGridViewTextBoxColumn dgv7Name;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dgv6Name;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private ContextMenuStrip cms_NetPath;
        private ToolStripMenuItem tsm_ModifyNetPath;
        private ToolStripMenuItem tsm_HZAddParam;
        private ToolStripMenuItem tsm_AddParam;
        private TabPage tabPage6;
        private TabPage tabPage7;
        private GroupBox groupBox9;
        private DataGridView dgv9;
        private GroupBox groupBox10;
        private DataGridView dgv8;
        private GroupBox groupBox11;
        private DataGridView dgv11;
        private GroupBox groupBox12;
        private DataGridView dgv10;
        private DataGridViewTextBoxColumn dgv11ID;
        private DataGridViewTextBoxColumn dgv11Name;
        private DataGridViewTextBoxColumn dgv10ID;
        private DataGridViewTextBoxColumn dgv10Name;
        private DataGridViewTextBoxColumn dgv8ID;
        private DataGridViewTextBoxColumn dgv8Name;
        private DataGridViewTextBoxColumn dgv9ID;
        private DataGridViewTextBoxColumn dgv9Name;
        /// <summary>
        /// Four context menus, each paired with Add, Modify and Delete items declared after them.
        /// Items are matched to a menu by the menu's Items collection, not by the shared prefix in
        /// their names.
        /// </summary>
        private ContextMenuStrip cms_pzQZ;
        private ContextMenuStrip csm_pzHZ;
        private ContextMenuStrip csm_xdQZ;
        private ContextMenuStrip csm_xdHZ;
        private ToolStripMenuItem tsm_PZHZ_Add;
        private ToolStripMenuItem tsm_PZHZ_Modify;
        private ToolStripMenuItem tsm_PZHZ_Delete;
        private ToolStripMenuItem tsm_PZQZ_Add;
        private ToolStripMenuItem tsm_PZQZ_Modify;
        private ToolStripMenuItem tsm_PZQZ_Delete;
        private ToolStripMenuItem tsm_XDQZ_Add;
        private ToolStripMenuItem tsm_XDQZ_Modify;
        private ToolStripMenuItem tsm_XDQZ_Delete;
        private ToolStripMenuItem tsm_XDHZ_Add;
        private ToolStripMenuItem tsm_XDHZ_Modify;
        private ToolStripMenuItem tsm_XDHZ_Delete;
        /// <summary>
        /// Windows Forms makes radio buttons that share the same parent container mutually
        /// exclusive. If these two share a parent, checking one unchecks the other, so at most one
        /// of them is ever checked.
        /// </summary>
        private RadioButton rb_righttopandleftbottom;
        private RadioButton rb_lefttopandrightbottom;
        private GroupBox groupBox13;
        private GroupBox groupBox14;
        private DataGridView dgv12;
        private DataGridViewTextBoxColumn dgv12ID;
        private DataGridViewTextBoxColumn dgv12Name;
        private DataGridViewTextBoxColumn dgv12Memo;
        private CheckBox cbCmdEnd;
        private CheckBox cbFlipLabel;
        private CheckBox cbXNegative;
        private CheckBox cbYNegative;
        /// <summary>
        /// A plain ComboBox whose Text can differ from its selected item when the drop-down style
        /// allows typing. Reading Text and reading SelectedItem can therefore give different
        /// answers.
        /// </summary>
        private ComboBox cbCodeFormat;
        private Label label22;
        private CheckBox cbFlipMillingMargin;
        private TextBox txtFileName;
        private Label label23;
        private TabPage tabPage11;
        private ComboBox cbOutPutSet;
        private Label label24;
        private Label label21;
        private Label label25;
        private TextBox txtLableHeight;
        private TextBox txtLableWidth;
        private Label label26;
        private Label label27;
        private GroupBox groupBox6;
        private Label label28;
        private TextBox txtDiamDelay;
        private CheckBox IscbDelay;
        private TextBox txtSecondDelay;
        private Label label30;
        private Label label29;
        private Label label31;
        private CheckBox cbTranslateTool;
        private CheckBox cbPriority;
        private GroupBox groupBox15;
        private CheckBox cbPremilling;
        private Label label32;
        private Label label33;
        private TextBox txtPremilling;
        private GroupBox groupBox16;
        private CheckBox cbRemnant;
        private TextBox txtMinWidthRem;
        private Label label35;
        private TextBox txtMinLengthRem;
        private Label label34;
        private GroupBox groupBox17;
        private TextBox txtCloudUrl;
        private Label label36;
        private GroupBox groupBox18;
        private CheckBox cb_SoltGroov;
        private TextBox txtMoveCutTool;
        private Label label37;
        private TextBox txtCudCmd;
        private Label label39;
        private GroupBox groupBox19;
        private CheckBox cbLableY;
        private CheckBox cbLableX;
        private GroupBox groupBox20;
        private TextBox txtLableOffsetY;
        private Label label42;
        private TextBox txtLableOffsetX;
        private Label label41;
        private GroupBox groupBox21;
        private CheckBox cbIsInclination;
        private GroupBox groupBox22;
        private TextBox txtMinPanelWidth;
        private Label label43;
        private Label label45;
        private Label label44;
        private CheckBox cbAutoBoard;
        private CheckBox cbRealRate;
        private CheckBox cbDrinkDoubleCut;
        private CheckBox cbLastPanelDoubleCut;
        private CheckBox cbSmallMiddle;
        private TextBox txtMinTrim;
        private Label label46;
        private TextBox txtRelsutPath;
        private GroupBox groupBox23;
        private Button btnRelsutPath;
        private GroupBox groupBox25;
        private Button btnBatchPath;
        private TextBox txtBatchPath;
        private GroupBox groupBox24;
        private Button btnOrderData;
        private TextBox txtOrderData;
        private Label label47;
        private ComboBox cbGroveEdge;
        private CheckBox cbCutPanelEdge;
        private TextBox txtG2;
        private Label label38;
        private TextBox txtG3;
        private Label label40;
        private CheckBox cb_FlipCutZeroEdge;
        private GroupBox groupBox26;
        private DataGridView dgv_Suffix;
        private GroupBox groupBox27;
        private DataGridView dgv_prefix;
        private ContextMenuStrip csm_prefix_cmd;
        private ContextMenuStrip csm_Suffix_cmd;
        private ToolStripMenuItem tsm_prefix_add;
        private ToolStripMenuItem tsm_prefix_modify;
        private ToolStripMenuItem tsm_prefix_delete;
        private ToolStripMenuItem tsm_prefix_addparam;
        private ToolStripMenuItem tsm_suffix_add;
        private ToolStripMenuItem tsm_suffix_modify;
        private ToolStripMenuItem tsm_suffix_delete;
        private ToolStripMenuItem tsm_suffix_addparam;
        /// <summary>
        /// Prefix and suffix grid columns. The grids they belong to each have add, modify, delete
        /// and add-parameter menu items declared above.
        /// </summary>
        private DataGridViewTextBoxColumn dgv_prefix_ID;
        private DataGridViewTextBoxColumn dgv_prefix_Name;
        private DataGridViewTextBoxColumn dgv_suffix_ID;
        private DataGridViewTextBoxColumn dgv_suffix_Name;
        private CheckBox cb_IsEnableDocument;
        private CheckBox cb_IsEnableDoubleRowDrill;
        private CheckBox cbSplitDir;
        /// <summary>
        /// Nine text columns whose names mix the dg1 and dgv1 prefixes. The prefix alone does not
        /// show which grid holds a column; its owning grid's Columns collection does.
        /// </summary>
        private DataGridViewTextBoxColumn dg1ID;
        private DataGridViewTextBoxColumn dg1CallTool;
        private DataGridViewTextBoxColumn dg1Name;
        private DataGridViewTextBoxColumn dg1Diam;
        private DataGridViewTextBoxColumn dgv1X;
        private DataGridViewTextBoxColumn dgv1Y;
        private DataGridViewTextBoxColumn dgv1Direction;
        private DataGridViewTextBoxColumn dgv1Function;
        private DataGridViewTextBoxColumn dg1Type;
        private GroupBox groupBox28;
        private CheckBox cb_IsCutHorizontal;
        private CheckBox cb_IsNoGrove;
        private CheckBox cbCutDrillOnceCycle;
        private TextBox txtR;
        private Label label48;
        private GroupBox groupBox29;
        private Button tWorkPathInfo;
        private TextBox txtWorkPathInfo;
        private TabPage tabPage12;
        private DataGridView dgv13;
        private DataGridViewTextBoxColumn dgv13Id;
        private DataGridViewTextBoxColumn dgv13Length;
        private DataGridViewTextBoxColumn dgv13Width;
        private DataGridViewTextBoxColumn dgv13PreCmd;
        private ContextMenuStrip cms_dgv13;
        private ToolStripMenuItem tsm_dgv13_add;
        private ToolStripMenuItem tsm_dgv13_edit;
        private ToolStripMenuItem tsm_dgv13_del;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem 修改加工命令ToolStripMenuItem;
        private CheckBox cbPriorityMinPanel;
        private CheckBox chOneFileCut;
        private TabPage tabPage13;
        private GroupBox groupBox32;
        private DataGridView dgvH;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private GroupBox groupBox31;
        private DataGridView dgvZ;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private GroupBox groupBox30;
        private DataGridView dgvQ;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        /// <summary>
        /// Three more context menus whose items carry generic numbered names. The menu an item
        /// belongs to is found only from that menu's Items collection.
        /// </summary>
        private ContextMenuStrip cms_DQZSetting;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripMenuItem toolStripMenuItem4;
        private ContextMenuStrip cms_DHZSetting;
        private ToolStripMenuItem toolStripMenuItem9;
        private ToolStripMenuItem toolStripMenuItem10;
        private ToolStripMenuItem toolStripMenuItem11;
        private ToolStripMenuItem toolStripMenuItem12;
        private ContextMenuStrip cms_DZZSetting;
        private ToolStripMenuItem toolStripMenuItem5;
        private ToolStripMenuItem toolStripMenuItem6;
        private ToolStripMenuItem toolStripMenuItem7;
        private ToolStripMenuItem toolStripMenuItem8;
        private CheckBox chSquarePathIn;
        private ButtonEx buttonEx1;
        private Label label49;
        /// <summary>
        /// TextBox.Text does not return null; it returns an empty string when nothing has been
        /// entered. Code reading this field's Text should treat an empty string, not null, as no
        /// input.
        /// </summary>
        private TextBox textCS;
    }
}
