/*
 * Reads a panel layout file (data\AutoCut.xml), normalises it once on disk, and shows its panels
 * in a checkbox grid. From that grid, labels are previewed, printed, saved as images or designed
 * with FastReport. On load, configuration files supply the source paths, the output setting and a
 * cloud URL template. The disk normalisation must run before the file is loaded into AutoCuts,
 * because the grid and the label tables sort panels by the SN attribute it writes. The grid's 选择
 * column feeds OutPutPanels: InitSelect rebuilds it after every selection change, and
 * SelectPanelData("0") uses it to keep only the chosen panels. Other handlers summarise boards
 * into material and usage lists, export them to Excel, send them to a WCF service, or copy .nc
 * files to a network folder.
 */
using DataModel.CutModel;
using FastReport;
using FastReport.Data;
using FastReport.Export.Image;
using LabelDesign.Cynenor_Data;
using LabelDesign.Helper;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Windows.Forms;
using System.Xml;
using ImageHelper = AutoCreateLabelImg.Helper.ImageHelper;
using LocalCacheFactoy = AutoCreateLabelImg.LocalCacheFactoy;

namespace LabelDesign
{
	/// <summary>
	/// Main window. The handlers share the state that ReportMain_Load builds (AutoCuts,
	/// CurrentData, OutPutPanels, xmlBase, xmldoc), so they depend on Load having run first.
	/// </summary>
	public class ReportMain : Form
	{
		/// <summary>
		/// Contents of Config\BaseConfig.xml. It stays an empty document when the file is missing,
		/// and the InnerXml != "" checks detect that case.
		/// </summary>
		public XmlDocument xmlBase;

		/// <summary>
		/// Contents of Config\NCMachineType.xml, read for the OutPut, CloudUrl and Coordinate
		/// values under Config/UserSet. Missing nodes fall back to "", or to "1" for Coordinate.
		/// </summary>
		public XmlDocument xmldoc;

		private ToolStrip toolStrip1;

		private StatusStrip statusStrip1;

		private DataGridView dgv;

		private ToolStripSeparator toolStripSeparator1;

		private ToolStripSeparator toolStripSeparator2;

		private ToolStripButton tsbSelect;

		private ToolStripSeparator toolStripSeparator3;

		private ToolStripSeparator toolStripSeparator4;

		private ToolStripButton tsb_UpLoad;

		private ToolStripTextBox tsb_Path;

		private ToolStripSeparator toolStripSeparator5;

		private ToolStripButton tsb_SourcePath;

		private ToolStripButton tsb_SaveLable;

		private ToolStripDropDownButton tsb_Setting;

		private ToolStripMenuItem tsm_SetingDataTemplate;

		private ToolStripSeparator toolStripSeparator6;

		private ToolStripDropDownButton toolStripDropDownButton1;

		private ToolStripMenuItem tsbPreviewLable;

		private ToolStripMenuItem tsbIselectPreview;

		private ToolStripDropDownButton toolStripDropDownButton2;

		private ToolStripMenuItem tsbPrintAll;

		private ToolStripMenuItem tsbPrint;

		private ToolStripLabel toolStripLabel1;

		private ToolStripComboBox cbBorads;

		private ToolStripLabel toolStripLabel2;

		private ToolStripSeparator toolStripSeparator7;

		private ToolStripMenuItem tsm_PreviewLists;

		private ToolStripButton tsb_Design;

		private ToolStripSeparator toolStripSeparator8;

		private ToolStripMenuItem tsm_Template;

		private ToolStripDropDownButton toolStripDropDownButton3;

		private ToolStripMenuItem tsm_ExportOptimizationLists;

		private ToolStripMenuItem tsm_FirstKeyUpload;

		private ToolStripMenuItem tsm_PriviewOptimizationList;

		private ToolStripMenuItem tsm_ExportOpList;

		private ToolStripMenuItem tsm_ExportOpListNew;

		/// <summary>
		/// Value of Config/UserSet/OutPut, passed unchanged to the label-image generator in
		/// SaveLable.
		/// </summary>
		private string outPut;

		/// <summary>
		/// URL template from Config/UserSet/CloudUrl. Each row copies it and fills its [Name]
		/// placeholders with that row's cell values.
		/// </summary>
		private string cloudUrl;

		public string DefaultSourcePath = "";

		/// <summary>
		/// Full path of the .frx label template used by print, preview, design and save.
		/// InitLableTemplate sets it and resets it after the template dialog is confirmed.
		/// </summary>
		public string DefaultLableTemplate = "";

		/// <summary>
		/// In-memory copy of AutoCut.xml, loaded after the on-disk normalisation. The label tables
		/// and the optimisation exports read it, while the list previews and GetDatas reread the
		/// file instead.
		/// </summary>
		public XmlDocument AutoCuts = null;

		/// <summary>
		/// Table bound to the grid. cbBorads_SelectedIndexChanged writes its 选择 values directly,
		/// and InitSelect then reads them back through the grid rows.
		/// </summary>
		public DataTable CurrentData = null;

		/// <summary>
		/// Keys are the 工件序号 values of the checked rows, and the values are always empty.
		/// SelectPanelData("0") keeps a panel only when its PN attribute is one of these keys.
		/// </summary>
		public Dictionary<string, string> OutPutPanels = new Dictionary<string, string>();

		private IContainer components = null;

		public string OutPut
		{
			get
			{
				return this.outPut;
			}
			set
			{
				this.outPut = value;
			}
		}

		public string CloudUrl
		{
			get
			{
				return this.cloudUrl;
			}
			set
			{
				this.cloudUrl = value;
			}
		}

		/// <summary>
		/// The template path is fixed here, before Load, so every toolbar action has a path to test
		/// with File.Exists.
		/// </summary>
		public ReportMain()
		{
			this.InitializeComponent();
			this.InitLableTemplate();
		}

		/// <summary>
		/// Takes the template file name from the Name attribute of the root Config element in
		/// Config\ReportConfig.xml and resolves it under the Report folder. A missing file, element
		/// or attribute, or an empty name, falls back to Report\PartsLable.frx.
		/// </summary>
		private void InitLableTemplate()
		{
			string reportConfigPath = Environment.CurrentDirectory + "\\Config\\ReportConfig.xml";
			if (File.Exists(reportConfigPath))
			{
				XmlDocument xmlDocument = new XmlDocument();
				xmlDocument.Load(reportConfigPath);
				XmlNode configNode = xmlDocument.SelectSingleNode("Config");
				XmlNode nameAttribute = (configNode != null) ? configNode.Attributes.GetNamedItem("Name") : null;
				string templateName = (nameAttribute != null) ? nameAttribute.Value : "";
				// Example: Name="Small.frx" gives <current dir>\Report\Small.frx. The name is not
				// checked for existence here; the callers test the resulting path with
				// File.Exists.
				if (templateName != "")
				{
					this.DefaultLableTemplate = Environment.CurrentDirectory + "\\Report\\" + templateName;
				}
				else
				{
					this.DefaultLableTemplate = Environment.CurrentDirectory + "\\Report\\PartsLable.frx";
				}
			}
			else
			{
				this.DefaultLableTemplate = Environment.CurrentDirectory + "\\Report\\PartsLable.frx";
			}
		}

		/// <summary>
		/// Loads configuration, normalises and reads AutoCut.xml, then fills the grid. The
		/// XmlDocument fields are created first so that later handlers never see null, even when a
		/// config file is absent.
		/// </summary>
		private void ReportMain_Load(object sender, EventArgs e)
		{
			this.xmlBase = new XmlDocument();
			this.xmldoc = new XmlDocument();
			this.AutoCuts = new XmlDocument();
			string baseConfigPath = Environment.CurrentDirectory + "\\Config\\BaseConfig.xml";
			string machineTypePath = Environment.CurrentDirectory + "\\Config\\NCMachineType.xml";
			if (File.Exists(baseConfigPath))
			{
				this.xmlBase.Load(baseConfigPath);
			}
			if (File.Exists(machineTypePath))
			{
				this.xmldoc.Load(machineTypePath);
			}
			// An empty BaseConfig leaves DefaultSourcePath at "" and the path box blank.
			if (this.xmlBase != null && this.xmlBase.InnerXml != "")
			{
				XmlNode localPathNode = this.xmlBase.SelectSingleNode("Config/LocalPath/Var[@ID='1']");
				XmlNode localPathValue = (localPathNode != null) ? localPathNode.Attributes.GetNamedItem("Value") : null;
				this.DefaultSourcePath = (localPathValue != null) ? localPathValue.Value : "";
				this.tsb_Path.Text = this.DefaultSourcePath;
			}
			// These lookups run even when NCMachineType.xml was missing; SelectSingleNode on the
			// empty document returns null, so OutPut and CloudUrl become "".
			XmlNode outPutNode = this.xmldoc.SelectSingleNode("Config/UserSet/OutPut");
			XmlNode outPutValue = (outPutNode != null) ? outPutNode.Attributes.GetNamedItem("Value") : null;
			this.OutPut = (outPutValue != null) ? outPutValue.Value : "";
			XmlNode cloudUrlNode = this.xmldoc.SelectSingleNode("Config/UserSet/CloudUrl");
			XmlNode cloudUrlValue = (cloudUrlNode != null) ? cloudUrlNode.Attributes.GetNamedItem("Value") : null;
			this.CloudUrl = (cloudUrlValue != null) ? cloudUrlValue.Value : "";
			string autoCutPath = Environment.CurrentDirectory + "\\data\\AutoCut.xml";
			// Without AutoCut.xml there is nothing to label, so the form closes itself during
			// Load.
			if (!File.Exists(autoCutPath))
			{
				MessageBox.Show("请检查标签信息数据是否生成！");
				base.Close();
				return;
			}
			// Rewrites the file on disk with SN, PN and leftover panels before it is read. The
			// sorts by SN in DealWidthData(XmlDocument) and SelectPanelData would fail on panels
			// that lack SN.
			ReportMain.DealWidthData();
			this.AutoCuts.Load(autoCutPath);
			this.CurrentData = this.DealWidthData(this.AutoCuts);
			this.dgv.DataSource = this.CurrentData;
			// Every row starts with 选择 = true, so this first call puts every row's 工件序号 into
			// OutPutPanels.
			this.InitSelect("");
		}

		/// <summary>
		/// Renumbers panels in document order, without sorting or adding leftovers. SN restarts at
		/// 0001 on each board, and PN counts P0001, P0002 and so on across all boards. BoardCount
		/// and PanelCount are written on the Config element before the file is saved back.
		/// </summary>
		private static void DeaWidthLables()
		{
			string autoCutPath = Environment.CurrentDirectory + "\\\\data\\\\AutoCut.xml";
			if (!File.Exists(autoCutPath))
			{
				return;
			}
			XmlDocument xmlDocument = new XmlDocument();
			xmlDocument.Load(autoCutPath);
			XmlNode configNode = xmlDocument.SelectSingleNode("Config");
			XmlNodeList boards = xmlDocument.SelectNodes("Config/Board");
			XmlHelper.CreateAttribute(configNode, "BoardCount", boards.Count.ToString());
			XmlNodeList allPanels = xmlDocument.SelectNodes("Config/Board/Panel");
			XmlHelper.CreateAttribute(configNode, "PanelCount", allPanels.Count.ToString());
			// panelNumber runs across boards and boardPanelNumber resets per board. Example: a
			// board with 2 panels, then a board with 1 panel, gives SN 0001/0002/0001 and PN
			// P0001/P0002/P0003.
			int panelNumber = 1;
			foreach (XmlNode board in boards)
			{
				XmlNodeList panels = board.SelectNodes("Panel");
				int boardPanelNumber = 1;
				foreach (XmlNode panel in panels)
				{
					XmlNode snNode = panel.SelectSingleNode("SN");
					if (snNode == null)
					{
						XmlHelper.CreateAttribute(panel, "SN", ReportMain.FormatNumber(boardPanelNumber.ToString(), 4));
					}
					else
					{
						XmlHelper.ModifyAttribute(panel, "SN", ReportMain.FormatNumber(boardPanelNumber.ToString(), 4));
					}
					XmlNode pnNode = panel.SelectSingleNode("PN");
					if (pnNode == null)
					{
						XmlHelper.CreateAttribute(panel, "PN", "P" + ReportMain.FormatNumber(panelNumber.ToString(), 4));
					}
					else
					{
						XmlHelper.ModifyAttribute(panel, "PN", "P" + ReportMain.FormatNumber(panelNumber.ToString(), 4));
					}
					boardPanelNumber++;
					panelNumber++;
				}
			}
			xmlDocument.Save(autoCutPath);
		}

		/// <summary>
		/// One-time normalisation of AutoCut.xml. Once IsDealWidth="1" is written, later calls
		/// return at once, so the leftover panels and the numbering are added only once.
		/// </summary>
		private static void DealWidthData()
		{
			string autoCutPath = Environment.CurrentDirectory + "\\\\data\\\\AutoCut.xml";
			if (!File.Exists(autoCutPath))
			{
				return;
			}
			XmlDocument xmlDocument = new XmlDocument();
			xmlDocument.Load(autoCutPath);
			XmlNode configNode = xmlDocument.SelectSingleNode("Config");
			XmlNode isDealWidth = configNode.Attributes.GetNamedItem("IsDealWidth");
			if (isDealWidth != null && isDealWidth.Value == "1")
			{
				return;
			}
			XmlHelper.CreateAttribute(configNode, "IsDealWidth", "1");
			int panelNumber = 1;
			// Counts every child node of Config, not only Board elements, because it uses
			// ChildNodes.
			XmlHelper.CreateAttribute(configNode, "BoardCount", configNode.ChildNodes.Count.ToString());
			int panelCount = 0;
			// The loop also walks every child of Config, and each child's panel numbering restarts
			// at 0001 while PN keeps counting across children.
			foreach (XmlNode board in configNode.ChildNodes)
			{
				XmlNodeList lostBoards = board.SelectNodes("LostPanels/LostBoard");
				foreach (XmlNode lostBoard in lostBoards)
				{
					// Each LostBoard must carry width, length, X and Y attributes; a missing one
					// throws on .Value and aborts the whole normalisation before anything is
					// saved.
					string width = lostBoard.Attributes.GetNamedItem("width").Value;
					string length = lostBoard.Attributes.GetNamedItem("length").Value;
					string x = lostBoard.Attributes.GetNamedItem("X").Value;
					string y = lostBoard.Attributes.GetNamedItem("Y").Value;
					XmlElement leftover = XmlHelper.CreatElement(board, "Panel");
					string outline = "";
					// Builds a closed rectangle of four "x,y,0.0," points joined by ';', with
					// length added to X and width added to Y. Example: X=10, Y=20, length=100,
					// width=50 gives "10,20,0.0,;10,70.0,0.0,;110.0,70.0,0.0,;110.0,20,0.0,".
					outline = string.Concat(new string[]
					{
						x,
						",",
						y,
						",0.0,;",
						x,
						",",
						(Convert.ToSingle(y) + Convert.ToSingle(width)).ToString("0.0"),
						",0.0,;",
						(Convert.ToSingle(x) + Convert.ToSingle(length)).ToString("0.0"),
						",",
						(Convert.ToSingle(y) + Convert.ToSingle(width)).ToString("0.0"),
						",0.0,;",
						(Convert.ToSingle(x) + Convert.ToSingle(length)).ToString("0.0"),
						",",
						y,
						",0.0,"
					});
					XmlHelper.CreateAttribute(leftover, "Name", "余料");
					XmlHelper.CreateAttribute(leftover, "Data", outline);
					XmlHelper.CreateAttribute(leftover, "Length", length);
					XmlHelper.CreateAttribute(leftover, "Width", width);
					XmlHelper.CreateAttribute(leftover, "Length0", length);
					XmlHelper.CreateAttribute(leftover, "Width0", width);
					XmlHelper.CreateAttribute(leftover, "X", x);
					XmlHelper.CreateAttribute(leftover, "Y", y);
					// The label anchor is the rectangle's centre. In the same example it is (10 +
					// 100/2, 20 + 50/2) = (60.0, 45.0).
					string labelX = (Convert.ToSingle(x) + Convert.ToSingle(length) / 2f).ToString("0.0");
					string labelY = (Convert.ToSingle(y) + Convert.ToSingle(width) / 2f).ToString("0.0");
					XmlHelper.CreateAttribute(leftover, "LabelXpos", labelX);
					XmlHelper.CreateAttribute(leftover, "LabelYpos", labelY);
					board.AppendChild(leftover);
				}
				// The leftovers are panels now; LostPanels itself has no X and Y to sort by.
				XmlNode lostPanels = board.SelectSingleNode("LostPanels");
				if (lostPanels != null)
				{
					board.RemoveChild(lostPanels);
				}
				// XmlSort returns a sorted list without reordering the XML, so only the numbering
				// follows the sort; the saved file keeps document order.
				List<XmlNode> sortedChildren = ReportMain.XmlSort(board);
				// PanelCount totals the sorted children of every board, including the leftover
				// panels just appended.
				panelCount += sortedChildren.Count;
				int boardPanelNumber = 1;
				foreach (XmlNode panel in sortedChildren)
				{
					XmlNode panelEdge = panel.Attributes.GetNamedItem("PanelEdge");
					// Only values of at least four characters are split, one character each into
					// Edge1 to Edge4. Example: "1010" gives Edge1="1", Edge2="0", Edge3="1",
					// Edge4="0".
					if (panelEdge != null && panelEdge.Value != null && panelEdge.Value.Length > 3)
					{
						XmlHelper.CreateAttribute(panel, "Edge1", panelEdge.Value[0].ToString());
						XmlHelper.CreateAttribute(panel, "Edge2", panelEdge.Value[1].ToString());
						XmlHelper.CreateAttribute(panel, "Edge3", panelEdge.Value[2].ToString());
						XmlHelper.CreateAttribute(panel, "Edge4", panelEdge.Value[3].ToString());
					}
					// SN is the position within this board after sorting, and PN is the running
					// position over all boards, both zero-padded to four digits by FormatNumber.
					XmlHelper.CreateAttribute(panel, "SN", ReportMain.FormatNumber(boardPanelNumber.ToString(), 4));
					XmlHelper.CreateAttribute(panel, "PN", "P" + ReportMain.FormatNumber(panelNumber.ToString(), 4));
					XmlNode idAttribute = panel.Attributes.GetNamedItem("ID");
					// An ID such as "A12(3)" splits on '(' and ')' into "A12", "3" and "". The
					// first part replaces ID and the second becomes WorkCount.
					if (idAttribute != null && idAttribute.Value != null && idAttribute.Value.Contains("("))
					{
						string[] idParts = idAttribute.Value.Split(new char[]
						{
							'(',
							')'
						});
						XmlHelper.ModifyAttribute(panel, "ID", idParts[0]);
						XmlHelper.CreateAttribute(panel, "WorkCount", idParts[1]);
					}
					ReportMain.JudgeWorkSeting(panel);
					boardPanelNumber++;
					panelNumber++;
				}
			}
			XmlHelper.CreateAttribute(configNode, "PanelCount", panelCount.ToString());
			// Month, day, hour and minute of the normalisation run, formatted with Chinese unit
			// characters.
			XmlHelper.CreateAttribute(configNode, "C_DateTime", DateTime.Now.ToString("MM月dd日HH时mm分"));
			xmlDocument.Save(autoCutPath);
		}

		/// <summary>
		/// Builds the C_Memo text from the panel's Drill children and its PanelType. Drill names
		/// containing 孔 add 打孔, and those containing 槽 without ShapeType add 开槽. PanelType 异形板 adds
		/// 做型, and 槽 with ShapeType=1 adds 开拉手槽. Any exception is logged and the panel is left
		/// without a memo.
		/// </summary>
		private static void JudgeWorkSeting(XmlNode node)
		{
			try
			{
				string memo = "";
				XmlNodeList holes = node.SelectNodes("Drill[contains(@Name,'孔')]");
				memo += ((holes.Count > 0) ? "打孔/" : "");
				XmlNodeList slots = node.SelectNodes("Drill[contains(@Name,'槽') and not(@ShapeType)]");
				memo += ((slots.Count > 0) ? "开槽/" : "");
				XmlNode panelTypeAttribute = node.Attributes.GetNamedItem("PanelType");
				string panelType = (panelTypeAttribute != null) ? panelTypeAttribute.Value : "";
				if (panelType != null)
				{
					memo += ((panelType == "异形板") ? "做型/" : "");
				}
				XmlNodeList handleSlots = node.SelectNodes("Drill[contains(@Name,'槽') and @ShapeType=1]");
				memo += ((handleSlots.Count > 0) ? "开拉手槽/" : "");
				// Each part ends in '/', so the last character is dropped. Example: holes and
				// plain slots give "打孔/开槽/", which becomes "打孔/开槽". No match leaves "".
				if (memo.Length > 0)
				{
					memo = memo.Substring(0, memo.Length - 1);
				}
				XmlNode memoAttribute = node.Attributes.GetNamedItem("C_Memo");
				// An existing C_Memo is never overwritten, only created when absent.
				if (memoAttribute == null)
				{
					XmlHelper.CreateAttribute(node, "C_Memo", memo);
				}
			}
			catch (Exception ex)
			{
				LogHelper.WriteLog(typeof(Program), "判断加工设置异常！\n 请见查数据文件是否生成。" + ex);
			}
		}

		private static List<XmlNode> XmlSort(XmlNode node)
		{
			List<XmlNode> children = new List<XmlNode>();
			foreach (XmlNode child in node.ChildNodes)
			{
				children.Add(child);
			}
			return (from a in (from a in children
			orderby Convert.ToDouble(a.Attributes.GetNamedItem("Y").Value) descending
			select a).ThenByDescending((XmlNode a) => Convert.ToDouble(a.Attributes.GetNamedItem("X").Value))
			select a).ToList<XmlNode>();
		}

		/// <summary>
		/// Left-pads a non-negative integer string with zeros to num digits. Example: ("7", 4)
		/// parses 7, which is below 10^4 - 1, and 4 - 1 = 3 gives "0007". The switch covers gaps of
		/// 1 to 5, so a num above 6 can return the value unpadded.
		/// </summary>
		public static string FormatNumber(string value, int num)
		{
			int number = int.Parse(value);
			double max = Math.Pow(10.0, num);
			if (number > max - 1.0)
			{
				return "1" + number.ToString();
			}
			// A string already at least num characters long is returned as given, including any
			// zeros it already has.
			if (num <= value.Length)
			{
				return value;
			}
			string result = value;
			switch (num - number.ToString().Length)
			{
			case 1:
				result = "0" + number.ToString();
				break;
			case 2:
				result = "00" + number.ToString();
				break;
			case 3:
				result = "000" + number.ToString();
				break;
			case 4:
				result = "0000" + number.ToString();
				break;
			case 5:
				result = "00000" + number.ToString();
				break;
			}
			return result;
		}

		/// <summary>
		/// Builds the grid table from AutoCut data and the column list in
		/// Config\ReportDataConfig.xml. Column 0 is the bool 选择, followed by one column per
		/// configured entry and then 云发布. It also refills cbBorads with " " followed by each Board
		/// ID.
		/// </summary>
		private DataTable DealWidthData(XmlDocument autocuts)
		{
			DataTable dataTable = new DataTable("Table");
			string reportDataConfigPath = Environment.CurrentDirectory + "\\Config\\ReportDataConfig.xml";
			DataModel.Template.DataTable dataColumns = new DataModel.Template.DataTable();
			if (File.Exists(reportDataConfigPath))
			{
				dataColumns = LocalCacheFactoy.FromFile<DataModel.Template.DataTable>(reportDataConfigPath);
			}
			dataTable.Columns.Add(new DataColumn
			{
				ColumnName = "选择",
				Caption = "选择",
				DataType = typeof(bool)
			});
			foreach (DataModel.Template.DataColumn dataColumn in dataColumns.DataColumn)
			{
				DataColumn gridColumn = new DataColumn();
				// Grid columns are keyed by Caption when set, otherwise by Name. Two entries
				// resolving to the same key would make Columns.Add throw DuplicateNameException.
				gridColumn.ColumnName = ((dataColumn.Caption != null && dataColumn.Caption != "") ? dataColumn.Caption : dataColumn.Name);
				gridColumn.Caption = dataColumn.Caption;
				dataTable.Columns.Add(gridColumn);
			}
			dataTable.Columns.Add(new DataColumn
			{
				ColumnName = "云发布",
				Caption = "云发布"
			});
			XmlNode configNode = autocuts.SelectSingleNode("Config");
			XmlNodeList boards = autocuts.SelectNodes("Config/Board");
			List<XmlNode> panels = new List<XmlNode>();
			foreach (XmlNode board in boards)
			{
				XmlNodeList boardPanelNodes = board.SelectNodes("Panel");
				List<XmlNode> boardPanels = new List<XmlNode>();
				foreach (XmlNode panelNode in boardPanelNodes)
				{
					boardPanels.Add(panelNode);
				}
				// Panels are ordered per board by the numeric SN written during normalisation, and
				// boards keep document order.
				List<XmlNode> sortedPanels = (from a in boardPanels
				orderby Convert.ToDouble(a.Attributes.GetNamedItem("SN").Value)
				select a).ToList<XmlNode>();
				panels.AddRange(sortedPanels);
			}
			foreach (XmlNode panel in panels)
			{
				// Each row starts from a fresh copy of the template, so placeholders filled for
				// one panel never leak into the next.
				string cloudUrl = this.CloudUrl;
				DataRow dataRow = dataTable.NewRow();
				dataRow["选择"] = true;
				foreach (DataModel.Template.DataColumn column in dataColumns.DataColumn)
				{
					string key = (column.Caption != null && column.Caption != "") ? column.Caption : column.Name;
					string cellValue = "";
					if (column.Path == null)
					{
						dataRow[key] = "";
					}
					else
					{
						// Path only picks the element the attribute is read from: the panel, its
						// parent board, or the root Config. A Path matching none of these leaves
						// the cell null.
						if (column.Path.Contains("Panel"))
						{
							XmlNode panelAttribute = panel.Attributes.GetNamedItem(column.AttrName);
							cellValue = ((panelAttribute != null) ? panelAttribute.Value : null);
							dataRow[key] = (cellValue ?? "");
						}
						else if (column.Path.Contains("Board"))
						{
							XmlNode boardAttribute = panel.ParentNode.Attributes.GetNamedItem(column.AttrName);
							cellValue = ((boardAttribute != null) ? boardAttribute.Value : null);
							dataRow[key] = (cellValue ?? "");
						}
						else if (column.Path.Contains("Config"))
						{
							XmlNode configAttribute = configNode.Attributes.GetNamedItem(column.AttrName);
							cellValue = ((configAttribute != null) ? configAttribute.Value : null);
							dataRow[key] = (cellValue ?? "");
						}
						// Placeholders use the configured Name, not the Caption used as the cell
						// key. Example: "…?no=[PN]" with PN value P0003 becomes "…?no=P0003".
						if (cloudUrl != "" && cloudUrl.Contains("[" + column.Name + "]"))
						{
							cloudUrl = cloudUrl.Replace("[" + column.Name + "]", cellValue ?? "");
						}
						// Any cell equal to 余料 marks a leftover panel, and its row gets an empty
						// cloud URL.
						if (cellValue == "余料")
						{
							cloudUrl = "";
						}
					}
				}
				dataRow["云发布"] = cloudUrl;
				dataTable.Rows.Add(dataRow);
			}
			this.cbBorads.Items.Clear();
			this.cbBorads.Items.Add(" ");
			// Every Board must have an ID attribute, or .Value throws here.
			foreach (XmlNode board in boards)
			{
				string boardId = board.Attributes.GetNamedItem("ID").Value;
				this.cbBorads.Items.Add(boardId);
			}
			return dataTable;
		}

		/// <summary>
		/// Builds the table that FastReport and the image generator bind to, named "Table". Its
		/// columns are keyed by the configured Name rather than the Caption, image columns hold PNG
		/// bytes, and S_CloudUrl is appended. type "0" keeps only panels whose PN is in
		/// OutPutPanels or which have no PN; any other type keeps every panel.
		/// </summary>
		private DataTable SelectPanelData(string type)
		{
			DataTable dataTable = new DataTable("Table");
			string reportDataConfigPath = Environment.CurrentDirectory + "\\Config\\ReportDataConfig.xml";
			DataModel.Template.DataTable dataColumns = new DataModel.Template.DataTable();
			if (File.Exists(reportDataConfigPath))
			{
				dataColumns = LocalCacheFactoy.FromFile<DataModel.Template.DataTable>(reportDataConfigPath);
			}
			foreach (DataModel.Template.DataColumn dataColumn in dataColumns.DataColumn)
			{
				DataColumn tableColumn = new DataColumn();
				tableColumn.ColumnName = dataColumn.Name;
				string dataType = dataColumn.DataType;
				if (dataType == "图片")
				{
					tableColumn.DataType = typeof(byte[]);
				}
				dataTable.Columns.Add(tableColumn);
			}
			dataTable.Columns.Add(new DataColumn
			{
				ColumnName = "S_CloudUrl"
			});
			XmlNode configNode = this.AutoCuts.SelectSingleNode("Config");
			XmlNodeList boards = this.AutoCuts.SelectNodes("Config/Board");
			List<XmlNode> panels = new List<XmlNode>();
			foreach (XmlNode board in boards)
			{
				XmlNodeList boardPanelNodes = board.SelectNodes("Panel");
				List<XmlNode> boardPanels = new List<XmlNode>();
				foreach (XmlNode panelNode in boardPanelNodes)
				{
					boardPanels.Add(panelNode);
				}
				List<XmlNode> sortedPanels = (from a in boardPanels
				orderby Convert.ToDouble(a.Attributes.GetNamedItem("SN").Value)
				select a).ToList<XmlNode>();
				panels.AddRange(sortedPanels);
			}
			foreach (XmlNode panel in panels)
			{
				XmlNode pnAttribute = panel.Attributes.GetNamedItem("PN");
				string pn = (pnAttribute != null) ? pnAttribute.Value : "";
				// The condition keeps a row when PN is empty, or type is not "0", or PN is
				// selected. Example: type "0" with PN P0005 absent from OutPutPanels skips that
				// panel.
				if (!(pn != "") || !(type == "0") || this.OutPutPanels.ContainsKey(pn))
				{
					string cloudUrl = this.CloudUrl;
					DataRow dataRow = dataTable.NewRow();
					foreach (DataModel.Template.DataColumn column in dataColumns.DataColumn)
					{
						string columnName = column.Name;
						string cellValue = "";
						// As in the grid builder, an entry with no Path leaves its cell empty.
						if (column.Path == null)
						{
							dataRow[columnName] = DBNull.Value;
						}
						else if (column.Path.Contains("Panel"))
						{
							XmlNode panelAttribute = panel.Attributes.GetNamedItem(column.AttrName);
							if (column.Name == "ImagePath" && column.DataType == "图片")
							{
								// The image comes from data\layout\<CncCode>_<PanelIndex>.png, or
								// <CncCode>.png when PanelIndex is empty. No CncCode stores null,
								// and a missing file stores an empty byte array.
								XmlNode cncCodeAttribute = panel.Attributes.GetNamedItem("CncCode");
								string cncCode = (cncCodeAttribute != null && cncCodeAttribute.Value != null) ? cncCodeAttribute.Value : "";
								XmlNode panelIndexAttribute = panel.Attributes.GetNamedItem("PanelIndex");
								string panelIndex = (panelIndexAttribute != null && panelIndexAttribute.Value != null) ? panelIndexAttribute.Value : "";
								byte[] image = null;
								if (cncCode != "")
								{
									string imagePath = string.Concat(new string[]
									{
										Environment.CurrentDirectory,
										"\\data\\layout\\",
										cncCode,
										"_",
										panelIndex,
										".png"
									});
									if (panelIndex == "")
									{
										imagePath = Environment.CurrentDirectory + "\\data\\layout\\" + cncCode + ".png";
									}
									if (File.Exists(imagePath))
									{
										if (this.xmldoc != null)
										{
											XmlNode coordinateNode = this.xmldoc.SelectSingleNode("Config/UserSet/Coordinate");
											XmlNode coordinateValue = (coordinateNode != null) ? coordinateNode.Attributes.GetNamedItem("Value") : null;
											string coordinate = (coordinateValue != null) ? coordinateValue.Value : "1";
											// A Coordinate value of "2" in NCMachineType.xml is
											// passed through to ImageHelper.SaveImage; any other
											// value passes "".
											if (coordinate == "2")
											{
												image = ImageHelper.SaveImage(imagePath, "2");
											}
											else
											{
												image = ImageHelper.SaveImage(imagePath, "");
											}
										}
										else
										{
											image = ImageHelper.SaveImage(imagePath, "");
										}
									}
									else
									{
										image = new byte[0];
									}
								}
								dataRow[columnName] = image;
							}
							else
							{
								cellValue = ((panelAttribute != null) ? panelAttribute.Value : null) ?? "";
								// Applies only when the column name ends in '-' followed by one
								// digit: that digit sets how many trailing characters of OrderCode
								// are kept. Example: name "单号-4" with value "AB123456" stores
								// "3456". A value no longer than the digit is stored whole.
								if (column.AttrName == "OrderCode" && columnName.IndexOf("-") == columnName.Length - 2)
								{
									int keepLength = 0;
									if (int.TryParse(columnName[columnName.Length - 1].ToString(), out keepLength) && cellValue.Length > keepLength)
									{
										dataRow[columnName] = cellValue.Substring(cellValue.Length - keepLength);
									}
									else
									{
										dataRow[columnName] = cellValue;
									}
								}
								else
								{
									dataRow[columnName] = cellValue;
								}
							}
						}
						else if (column.Path.Contains("Board"))
						{
							XmlNode boardAttribute = panel.ParentNode.Attributes.GetNamedItem(column.AttrName);
							// Unlike the grid builder, missing board or config attributes become
							// "" here rather than null.
							cellValue = ((boardAttribute != null) ? boardAttribute.Value : "");
							dataRow[columnName] = cellValue;
						}
						else if (column.Path.Contains("Config"))
						{
							XmlNode configAttribute = configNode.Attributes.GetNamedItem(column.AttrName);
							cellValue = ((configAttribute != null) ? configAttribute.Value : "");
							dataRow[columnName] = cellValue;
						}
						if (cloudUrl != "" && cloudUrl.Contains("[" + columnName + "]"))
						{
							cloudUrl = cloudUrl.Replace("[" + columnName + "]", cellValue);
						}
						if (cellValue == "余料")
						{
							cloudUrl = "";
						}
					}
					dataRow["S_CloudUrl"] = cloudUrl;
					dataTable.Rows.Add(dataRow);
				}
			}
			return dataTable;
		}

		/// <summary>
		/// Prints only the checked panels straight to the printer with the current template.
		/// Nothing happens when the template file is missing.
		/// </summary>
		private void tsbPrint_Click(object sender, EventArgs e)
		{
			DataTable dataTable = this.SelectPanelData("0");
			DataSet dataSet = new DataSet();
			dataSet.Tables.Add(dataTable);
			if (File.Exists(this.DefaultLableTemplate))
			{
				Report report = new Report();
				report.Load(this.DefaultLableTemplate);
				// After the DataSet is registered, the next line enables the data source named
				// after the table ("Table") so the template's bands can bind to it.
				report.RegisterData(dataSet);
				((DataComponentBase)report.GetDataSource(dataTable.TableName)).Enabled = true;
				report.Print();
			}
		}

		/// <summary>
		/// Previews labels for all panels, ignoring the grid selection.
		/// </summary>
		private void tsbPreviewLable_Click(object sender, EventArgs e)
		{
			DataTable dt = this.SelectPanelData("1");
			fmReport fmReport = new fmReport(dt, this.DefaultLableTemplate);
			fmReport.ShowDialog();
		}

		/// <summary>
		/// Inverts every row's checkbox rather than checking them all, then rebuilds OutPutPanels
		/// from the new states.
		/// </summary>
		private void tsbSelect_Click(object sender, EventArgs e)
		{
			this.OutPutPanels.Clear();
			foreach (DataGridViewRow dataGridViewRow in this.dgv.Rows)
			{
				object value = dataGridViewRow.Cells["选择"].Value;
				if (value.ToString() == "True")
				{
					dataGridViewRow.Cells["选择"].Value = false;
				}
				else
				{
					dataGridViewRow.Cells["选择"].Value = true;
				}
			}
			this.InitSelect("");
		}

		/// <summary>
		/// Rebuilds OutPutPanels from the grid's 选择 cells. A non-empty bid checks the rows whose
		/// 大板ID equals it and unchecks and skips the others. 工件序号 values must be unique, because
		/// Dictionary.Add throws ArgumentException on a repeated key.
		/// </summary>
		private void InitSelect(string bid = "")
		{
			this.OutPutPanels.Clear();
			foreach (DataGridViewRow dataGridViewRow in this.dgv.Rows)
			{
				object selected = dataGridViewRow.Cells["选择"].Value;
				if (bid != "")
				{
					object boardId = dataGridViewRow.Cells["大板ID"].Value;
					if (boardId != null && boardId.ToString() != bid)
					{
						dataGridViewRow.Cells["选择"].Value = false;
						continue;
					}
					dataGridViewRow.Cells["选择"].Value = true;
					this.dgv.Refresh();
				}
				// Reads the value captured before any bid change above, and compares its text with
				// "True", the string form of a boxed true.
				if (selected.ToString() == "True")
				{
					object panelNumber = dataGridViewRow.Cells["工件序号"].Value;
					this.OutPutPanels.Add(panelNumber.ToString(), "");
				}
			}
		}

		/// <summary>
		/// Previews only the checked panels. When no row passes the filter, the method shows a
		/// message instead of an empty report.
		/// </summary>
		private void tsbIselectPreview_Click(object sender, EventArgs e)
		{
			DataTable dataTable = this.SelectPanelData("0");
			if (dataTable == null || dataTable.Rows.Count == 0)
			{
				MessageBox.Show("请检查是否获取到数据！");
				return;
			}
			fmReport fmReport = new fmReport(dataTable, this.DefaultLableTemplate);
			fmReport.ShowDialog();
		}

		/// <summary>
		/// Column 0 is 选择, the first column added by the grid builder. A double-click toggles it;
		/// since the grid is read-only, clicks alone do not. The selection is rebuilt after any
		/// double-click.
		/// </summary>
		private void dgv_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.ColumnIndex == 0 && e.RowIndex >= 0)
			{
				object value = this.dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
				string text = (value != null) ? value.ToString() : "";
				if (text == "True")
				{
					this.dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = false;
				}
				else
				{
					this.dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = true;
				}
			}
			this.InitSelect("");
		}

		/// <summary>
		/// Prints every panel, regardless of the checkboxes.
		/// </summary>
		private void tsbPrintAll_Click(object sender, EventArgs e)
		{
			DataTable dataTable = this.SelectPanelData("1");
			DataSet dataSet = new DataSet();
			dataSet.Tables.Add(dataTable);
			if (File.Exists(this.DefaultLableTemplate))
			{
				Report report = new Report();
				report.Load(this.DefaultLableTemplate);
				report.RegisterData(dataSet);
				((DataComponentBase)report.GetDataSource(dataTable.TableName)).Enabled = true;
				report.Print();
			}
		}

		/// <summary>
		/// Exports the checked panels as BMP images through FastReport's image export dialog.
		/// </summary>
		private void tsb_SaveBmp_Click(object sender, EventArgs e)
		{
			DataTable dataTable = this.SelectPanelData("0");
			DataSet dataSet = new DataSet();
			dataSet.Tables.Add(dataTable);
			if (File.Exists(this.DefaultLableTemplate))
			{
				Report report = new Report();
				report.Load(this.DefaultLableTemplate);
				report.RegisterData(dataSet);
				((DataComponentBase)report.GetDataSource(dataTable.TableName)).Enabled = true;
				ImageExport imageExport = new ImageExport();
				imageExport.SetReport(report);
				imageExport.ImageFormat = ImageExportFormat.Bmp;
				imageExport.ShowDialog();
			}
		}

		/// <summary>
		/// Copies the .nc files from the folder in the path box to &lt;NetPath Var ID
		/// 1&gt;\&lt;batch number&gt;\&lt;fixed machine folder&gt;. The batch number comes from the
		/// 优化批次号 column of the first grid row, so the grid must have at least one row. A source
		/// folder that does not exist does nothing.
		/// </summary>
		private void tsb_UpLoad_Click(object sender, EventArgs e)
		{
			string sourceDir = this.tsb_Path.Text.Trim();
			if (Directory.Exists(sourceDir))
			{
				XmlNode netPathNode = this.xmlBase.SelectSingleNode("Config/NetPath/Var[@ID='1']");
				XmlNode netPathValue = (netPathNode != null) ? netPathNode.Attributes.GetNamedItem("Value") : null;
				string destDir = (netPathValue != null) ? netPathValue.Value : "";
				object batchCell = this.dgv.Rows[0].Cells["优化批次号"].Value;
				string batchNumber = batchCell.ToString();
				destDir = destDir + "\\" + batchNumber + "\\南兴NCG2512L";
				if (Directory.Exists(destDir))
				{
					if (this.UpLoadImage(sourceDir, destDir))
					{
						MessageBox.Show("上传成功！");
					}
					else
					{
						MessageBox.Show("上传失败！");
					}
					return;
				}
				// The target folder is created only when absent, and the copy then runs as in the
				// branch above.
				DirectoryInfo directoryInfo = new DirectoryInfo(destDir);
				directoryInfo.Create();
				if (this.UpLoadImage(sourceDir, destDir))
				{
					MessageBox.Show("上传成功！");
				}
				else
				{
					MessageBox.Show("上传失败！");
				}
			}
		}

		/// <summary>
		/// Copies every *.nc file from the top level of source, replacing same-named files in dest.
		/// It returns false, after showing a message, only when no .nc file exists; copy errors
		/// propagate as exceptions.
		/// </summary>
		private bool UpLoadImage(string source, string dest)
		{
			DirectoryInfo directoryInfo = new DirectoryInfo(source);
			FileInfo[] files = directoryInfo.GetFiles("*.nc");
			if (files.Length == 0)
			{
				MessageBox.Show("请确认*.nc是否存在！");
				return false;
			}
			FileInfo[] array = files;
			for (int i = 0; i < array.Length; i++)
			{
				FileInfo fileInfo = array[i];
				fileInfo.CopyTo(dest + "\\" + fileInfo.Name, true);
			}
			return true;
		}

		/// <summary>
		/// Lets the user pick the NC source folder, starting from DefaultSourcePath or the desktop.
		/// The choice is written only to the path box.
		/// </summary>
		private void tsb_SourcePath_Click(object sender, EventArgs e)
		{
			FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
			if (this.DefaultSourcePath == "")
			{
				folderBrowserDialog.RootFolder = Environment.SpecialFolder.DesktopDirectory;
			}
			else
			{
				folderBrowserDialog.SelectedPath = this.DefaultSourcePath;
			}
			if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
			{
				string selectedPath = folderBrowserDialog.SelectedPath;
				this.tsb_Path.Text = selectedPath;
			}
		}

		private void tsb_SaveLable_Click(object sender, EventArgs e)
		{
			this.SaveLable();
		}

		/// <summary>
		/// Writes label images for all panels into a folder the user picks, starting from LocalPath
		/// Var ID 2 in BaseConfig or the desktop. Nothing happens when the template is missing or
		/// the dialog is cancelled.
		/// </summary>
		public void SaveLable()
		{
			DataTable dt = this.SelectPanelData("1");
			if (File.Exists(this.DefaultLableTemplate))
			{
				FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
				if (this.xmlBase != null && this.xmlBase.InnerXml != "")
				{
					XmlNode xmlNode = this.xmlBase.SelectSingleNode("Config/LocalPath/Var[@ID='2']");
					XmlNode namedItem = (xmlNode != null) ? xmlNode.Attributes.GetNamedItem("Value") : null;
					if (namedItem == null)
					{
						folderBrowserDialog.RootFolder = Environment.SpecialFolder.DesktopDirectory;
					}
					else
					{
						folderBrowserDialog.SelectedPath = namedItem.Value;
					}
				}
				else
				{
					folderBrowserDialog.RootFolder = Environment.SpecialFolder.DesktopDirectory;
				}
				if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
				{
					string selectedPath = folderBrowserDialog.SelectedPath;
					AutoCreateLabelImg.CreateLabelImg.CreateLabelimg(this.DefaultLableTemplate, dt, selectedPath, this.OutPut);
				}
			}
		}

		private void tsm_SetingDataTemplate_Click(object sender, EventArgs e)
		{
			fmSettingDataTemplate fmSettingDataTemplate = new fmSettingDataTemplate();
			fmSettingDataTemplate.ShowDialog();
		}

		private void cbBorads_Click(object sender, EventArgs e)
		{
		}

		private void cbBorads_TextChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// " " is the first combo item, so its text is non-empty and passes the outer check, then
		/// trims to "" and checks every row. Picking a board ID checks only rows whose 大板ID matches
		/// and unchecks the rest.
		/// </summary>
		private void cbBorads_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.cbBorads.Text != "" && this.CurrentData != null && this.CurrentData.Rows.Count > 0)
			{
				foreach (DataRow dataRow in this.CurrentData.Rows)
				{
					if (this.cbBorads.Text.Trim() == "")
					{
						dataRow.SetField("选择", true);
					}
					else
					{
						string boardId = dataRow.Field<string>("大板ID");
						if (this.cbBorads.Text.Trim() == boardId)
						{
							dataRow.SetField("选择", true);
						}
						else
						{
							dataRow.SetField("选择", false);
						}
					}
				}
				this.dgv.DataSource = this.CurrentData;
				this.dgv.Refresh();
				// The rows were edited on the table, not through the grid, so OutPutPanels is
				// rebuilt from them afterwards.
				this.InitSelect("");
			}
		}

		/// <summary>
		/// Builds the material pick list: one row per distinct board Name, with names taken in
		/// ascending thickness. The count is the number of boards with that name, and the first of
		/// them supplies colour, base, size and thickness.
		/// </summary>
		private void tsm_PreviewLists_Click(object sender, EventArgs e)
		{
			string autoCutPath = Environment.CurrentDirectory + "\\\\data\\\\AutoCut.xml";
			if (!File.Exists(autoCutPath))
			{
				return;
			}
			Config config = LocalCacheFactoy.FromFile<Config>(autoCutPath);
			DataTable dataTable = new DataTable("Table");
			dataTable.Columns.Add(new DataColumn
			{
				ColumnName = "ID"
			});
			dataTable.Columns.Add(new DataColumn
			{
				ColumnName = "Name"
			});
			dataTable.Columns.Add(new DataColumn
			{
				ColumnName = "Count",
				DataType = typeof(int)
			});
			dataTable.Columns.Add(new DataColumn
			{
				ColumnName = "ColorName"
			});
			dataTable.Columns.Add(new DataColumn
			{
				ColumnName = "BaseName"
			});
			dataTable.Columns.Add(new DataColumn
			{
				ColumnName = "Length"
			});
			dataTable.Columns.Add(new DataColumn
			{
				ColumnName = "Width"
			});
			dataTable.Columns.Add(new DataColumn
			{
				ColumnName = "Thickness"
			});
			dataTable.Columns.Add(new DataColumn
			{
				ColumnName = "Rate"
			});
			dataTable.Columns.Add(new DataColumn
			{
				ColumnName = "PiciCode"
			});
			List<string> boardNames = (from a in config.Board
			orderby Convert.ToSingle(a.thickness)
			select a.Name).Distinct<string>().ToList<string>();
			int rowNumber = 1;
			foreach (string boardName in boardNames)
			{
				List<Board> sameNameBoards = (from b in config.Board
				where b.Name == boardName
				orderby Convert.ToSingle(b.thickness)
				select b).ToList<Board>();
				DataRow dataRow = dataTable.NewRow();
				dataRow["ID"] = rowNumber.ToString();
				dataRow["Name"] = boardName;
				dataRow["Count"] = sameNameBoards.Count;
				dataRow["ColorName"] = sameNameBoards[0].colorname;
				dataRow["BaseName"] = sameNameBoards[0].basename;
				dataRow["Length"] = sameNameBoards[0].length;
				dataRow["Width"] = sameNameBoards[0].width;
				dataRow["Thickness"] = sameNameBoards[0].thickness;
				// The rate is the fixed text "100" on every row.
				dataRow["Rate"] = "100";
				dataRow["PiciCode"] = config.PiciCode;
				dataTable.Rows.Add(dataRow);
				rowNumber++;
			}
			fmReportLists fmReportLists = new fmReportLists(dataTable);
			fmReportLists.ShowDialog();
		}

		private void tsb_Design_Click(object sender, EventArgs e)
		{
			if (File.Exists(this.DefaultLableTemplate))
			{
				Report report = new Report();
				report.Load(this.DefaultLableTemplate);
				report.Design();
			}
		}

		/// <summary>
		/// After the template dialog returns OK, ReportConfig.xml is reread so later actions use
		/// the newly chosen template.
		/// </summary>
		private void tsm_Template_Click(object sender, EventArgs e)
		{
			DataTable dt = this.SelectPanelData("1");
			fmReportList fmReportList = new fmReportList(dt);
			if (fmReportList.ShowDialog() == DialogResult.OK)
			{
				this.InitLableTemplate();
			}
		}

		/// <summary>
		/// Saves the per-SapCode board counts from OptDatas as an .xls material list. The default
		/// file name is the batch code, or 优化清单.xls when PiciCode is absent.
		/// </summary>
		private void tsm_ExportOptimizationLists_Click(object sender, EventArgs e)
		{
			XmlNode configNode = this.AutoCuts.SelectSingleNode("Config");
			string piciCode = AutoCreateLabelImg.Helper.XmlHelper.ReadAttribute(configNode, "PiciCode");
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			saveFileDialog.Filter = "优化清单（*.xls）|*.xls";
			saveFileDialog.RestoreDirectory = true;
			saveFileDialog.FileName = (piciCode ?? "优化清单.xls");
			if (saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				string fileName = saveFileDialog.FileName;
				List<Model.DataModel> datas = this.OptDatas();
				ExcelHelper.CreateMaterialList(fileName, datas);
			}
		}

		/// <summary>
		/// Groups boards by the SapCode of each board's first Panel and counts the boards per code.
		/// Example: three boards whose first panels share code X give one entry with Count 3. Name
		/// and thickness come from the first board seen with that code.
		/// </summary>
		private List<Model.DataModel> OptDatas()
		{
			XmlNode configNode = this.AutoCuts.SelectSingleNode("Config");
			string piciCode = AutoCreateLabelImg.Helper.XmlHelper.ReadAttribute(configNode, "PiciCode");
			XmlNodeList boards = this.AutoCuts.SelectNodes("Config/Board");
			List<Model.DataModel> datas = new List<Model.DataModel>();
			foreach (XmlNode board in boards)
			{
				XmlNode firstPanel = board.SelectSingleNode("Panel");
				string sapName = AutoCreateLabelImg.Helper.XmlHelper.ReadAttribute(firstPanel, "SapName");
				string sapCode = AutoCreateLabelImg.Helper.XmlHelper.ReadAttribute(firstPanel, "SapCode");
				string thickness = AutoCreateLabelImg.Helper.XmlHelper.ReadAttribute(board, "thickness");
				List<Model.DataModel> sameCode = (from a in datas
				where a.SapCode == sapCode
				select a).ToList<Model.DataModel>();
				// Each code is added once, so a match is found either once or not at all.
				if (sameCode.Count == 1)
				{
					sameCode[0].Count += 1;
				}
				else
				{
					Model.DataModel dataModel = new Model.DataModel();
					dataModel.PiciCode = piciCode;
					dataModel.SapCode = sapCode;
					dataModel.SapName = sapName;
					dataModel.Thick = thickness;
					dataModel.Count = 1;
					datas.Add(dataModel);
				}
			}
			return datas;
		}

		/// <summary>
		/// Converts OptDatas into the "001" table uploaded by tsm_FirstKeyUpload_Click, with
		/// Chinese column names and 基材 fixed at "0".
		/// </summary>
		private DataTable TransData()
		{
			DataTable dataTable = new DataTable("001");
			dataTable.Columns.Add(new DataColumn("批次号"));
			dataTable.Columns.Add(new DataColumn("花色"));
			dataTable.Columns.Add(new DataColumn("基材"));
			dataTable.Columns.Add(new DataColumn("张数"));
			dataTable.Columns.Add(new DataColumn("原材料编码"));
			dataTable.Columns.Add(new DataColumn("厚度"));
			List<Model.DataModel> list = this.OptDatas();
			foreach (Model.DataModel dataModel in list)
			{
				DataRow dataRow = dataTable.NewRow();
				dataRow["批次号"] = dataModel.PiciCode;
				dataRow["花色"] = dataModel.SapName;
				dataRow["基材"] = "0";
				dataRow["张数"] = dataModel.Count;
				dataRow["原材料编码"] = dataModel.SapCode;
				dataRow["厚度"] = dataModel.Thick;
				dataTable.Rows.Add(dataRow);
			}
			return dataTable;
		}

		/// <summary>
		/// After confirmation, sends the OptDatas table to the WCF service with username and
		/// password message headers. A result above 0 counts as success. No request is sent when
		/// there are no boards.
		/// </summary>
		private void tsm_FirstKeyUpload_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show("确定上传云工厂？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
			{
				using (Cynenor_DataClient cynenor_DataClient = new Cynenor_DataClient())
				{
					// The headers are added to OperationContext.Current, which belongs to this
					// scope's channel, so they reach only calls made inside this block.
					using (new OperationContextScope(cynenor_DataClient.InnerChannel))
					{
						MessageHeader userNameHeader = MessageHeader.CreateHeader("username", Appsetting.WcfUrl, Appsetting.WcfUserName);
						OperationContext.Current.OutgoingMessageHeaders.Add(userNameHeader);
						MessageHeader pwdHeader = MessageHeader.CreateHeader("pwd", Appsetting.WcfUrl, Appsetting.WcfPwd);
						OperationContext.Current.OutgoingMessageHeaders.Add(pwdHeader);
						DataTable dataTable = this.TransData();
						if (dataTable.Rows.Count > 0)
						{
							int result = cynenor_DataClient.ExcelInsertBatchOrderOptimize(dataTable);
							if (result > 0)
							{
								MessageBox.Show("优化后的数据导入MES成功!请到MES系统优化用料查询。\n如有变动请删除MES系统中的优化用料。再重新导入。");
							}
							else
							{
								MessageBox.Show("请检查数据是否完整！");
							}
						}
						cynenor_DataClient.Close();
					}
				}
			}
		}

		/// <summary>
		/// Builds the optimisation preview per key of Name + length + width, for example "A" +
		/// "2440" + "1220" gives "A24401220". Panel areas come from the outline polygon, preferring
		/// ShapeData over Data. Panels with empty Data are skipped.
		/// </summary>
		private void tsm_PriviewOptimizationList_Click(object sender, EventArgs e)
		{
			string autoCutPath = Environment.CurrentDirectory + "\\\\data\\\\AutoCut.xml";
			if (!File.Exists(autoCutPath))
			{
				return;
			}
			Config config = LocalCacheFactoy.FromFile<Config>(autoCutPath);
			DataTable dataTable = new DataTable("Table");
			dataTable.Columns.Add(new DataColumn
			{
				ColumnName = "ID"
			});
			dataTable.Columns.Add(new DataColumn
			{
				ColumnName = "Name"
			});
			dataTable.Columns.Add(new DataColumn
			{
				ColumnName = "Count",
				DataType = typeof(int)
			});
			dataTable.Columns.Add(new DataColumn
			{
				ColumnName = "ColorName"
			});
			dataTable.Columns.Add(new DataColumn
			{
				ColumnName = "BaseName"
			});
			dataTable.Columns.Add(new DataColumn
			{
				ColumnName = "Length"
			});
			dataTable.Columns.Add(new DataColumn
			{
				ColumnName = "Width"
			});
			dataTable.Columns.Add(new DataColumn
			{
				ColumnName = "Thickness"
			});
			dataTable.Columns.Add(new DataColumn
			{
				ColumnName = "CutArea"
			});
			dataTable.Columns.Add(new DataColumn
			{
				ColumnName = "Rate"
			});
			List<string> keys = (from a in config.Board
			orderby Convert.ToSingle(a.thickness)
			select a.Name + a.length + a.width).Distinct<string>().ToList<string>();
			int rowNumber = 1;
			foreach (string nameId in keys)
			{
				List<Board> boards = (from b in config.Board
				where nameId == b.Name + b.length + b.width
				orderby Convert.ToSingle(b.thickness)
				select b).ToList<Board>();
				double panelArea = 0.0;
				double boardArea = 0.0;
				foreach (Board board in boards)
				{
					foreach (DataModel.CutModel.Panel panel in board.Panel)
					{
						if (panel.Data != null && !(panel.Data == ""))
						{
							string outline = (panel.ShapeData != null && !(panel.ShapeData == "")) ? panel.ShapeData : panel.Data;
							List<Position> originalPoint = Arc.GetOriginalPoint(outline);
							double area = Arc.Get_Pline_Area(originalPoint);
							panelArea += Math.Abs(area);
						}
					}
					boardArea += Convert.ToDouble(board.length) * Convert.ToDouble(board.width);
				}
				DataRow dataRow = dataTable.NewRow();
				dataRow["ID"] = rowNumber.ToString();
				dataRow["Name"] = nameId;
				dataRow["Count"] = boards.Count;
				dataRow["ColorName"] = boards[0].colorname;
				dataRow["BaseName"] = boards[0].basename;
				dataRow["Length"] = boards[0].length;
				dataRow["Width"] = boards[0].width;
				dataRow["Thickness"] = boards[0].thickness;
				// Example: panels of 600×400 and 500×300 sum to 390000, giving CutArea 390000 /
				// 1000 / 1000 = "0.390".
				dataRow["CutArea"] = (panelArea / 1000.0 / 1000.0).ToString("0.000");
				// Rate is panel area over total board area. With one 2440×1220 board (2976800),
				// 390000 / 2976800 gives "0.131".
				dataRow["Rate"] = (panelArea / boardArea).ToString("0.000");
				dataTable.Rows.Add(dataRow);
				rowNumber++;
			}
			fmOptimizationLists fmOptimizationLists = new fmOptimizationLists(dataTable);
			fmOptimizationLists.ShowDialog();
		}

		/// <summary>
		/// Exports the GetDatas summary as a usage report. Unlike the other exports, GetDatas runs
		/// before the dialog opens.
		/// </summary>
		private void tsm_ExportOpList_Click(object sender, EventArgs e)
		{
			List<Model.DataModel> datas = this.GetDatas();
			XmlNode configNode = this.AutoCuts.SelectSingleNode("Config");
			string piciCode = AutoCreateLabelImg.Helper.XmlHelper.ReadAttribute(configNode, "PiciCode");
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			saveFileDialog.Filter = "优化清单（*.xls）|*.xls";
			saveFileDialog.RestoreDirectory = true;
			saveFileDialog.FileName = (piciCode ?? "优化清单.xls");
			if (saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				string fileName = saveFileDialog.FileName;
				ExcelHelper.CreateUsageReport(fileName, datas);
			}
		}

		/// <summary>
		/// Wired to the tsm_ExportOpListNew item; it exports the GetDatas summary as a pick list
		/// and also passes the batch code.
		/// </summary>
		private void toolStripMenuItem1_Click(object sender, EventArgs e)
		{
			List<Model.DataModel> datas = this.GetDatas();
			XmlNode configNode = this.AutoCuts.SelectSingleNode("Config");
			string piciCode = AutoCreateLabelImg.Helper.XmlHelper.ReadAttribute(configNode, "PiciCode");
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			saveFileDialog.Filter = "优化清单（*.xls）|*.xls";
			saveFileDialog.RestoreDirectory = true;
			saveFileDialog.FileName = (piciCode ?? "优化清单.xls");
			if (saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				string fileName = saveFileDialog.FileName;
				ExcelHelper.CreatePickList(fileName, datas, piciCode);
			}
		}

		/// <summary>
		/// Like the optimisation preview, but the key also includes thickness. Each entry gathers
		/// the distinct panel UserName values, numbers itself from 1 in key order, and sets SapName
		/// to colour + base + thickness. It returns null when AutoCut.xml is missing, so callers
		/// hand null on to ExcelHelper.
		/// </summary>
		private List<Model.DataModel> GetDatas()
		{
			List<Model.DataModel> datas = new List<Model.DataModel>();
			string autoCutPath = Environment.CurrentDirectory + "\\\\data\\\\AutoCut.xml";
			if (!File.Exists(autoCutPath))
			{
				return null;
			}
			Config config = LocalCacheFactoy.FromFile<Config>(autoCutPath);
			List<string> keys = (from a in config.Board
			orderby Convert.ToSingle(a.thickness)
			select a.Name + a.length + a.width + a.thickness).Distinct<string>().ToList<string>();
			int sn = 1;
			foreach (string key in keys)
			{
				List<Board> boards = (from b in config.Board
				where key == b.Name + b.length + b.width + b.thickness
				select b).ToList<Board>();
				double panelArea = 0.0;
				double boardArea = 0.0;
				List<string> userNames = new List<string>();
				foreach (Board board in boards)
				{
					foreach (DataModel.CutModel.Panel panel in board.Panel)
					{
						userNames.Add(panel.UserName);
						if (panel.Data != null && !(panel.Data == ""))
						{
							string outline = (panel.ShapeData != null && !(panel.ShapeData == "")) ? panel.ShapeData : panel.Data;
							List<Position> originalPoint = Arc.GetOriginalPoint(outline);
							double area = Arc.Get_Pline_Area(originalPoint);
							panelArea += Math.Abs(area);
						}
					}
					boardArea += Convert.ToDouble(board.length) * Convert.ToDouble(board.width);
				}
				Model.DataModel dataModel = new Model.DataModel();
				dataModel.SN = sn;
				dataModel.SapName = boards[0].colorname + boards[0].basename + boards[0].thickness;
				dataModel.Count = boards.Count;
				dataModel.ColorName = boards[0].colorname;
				dataModel.BaseName = boards[0].basename;
				dataModel.length = boards[0].length;
				dataModel.width = boards[0].width;
				dataModel.Thick = boards[0].thickness;
				dataModel.CutArea = (panelArea / 1000.0 / 1000.0).ToString("0.000");
				dataModel.Rate = (panelArea / boardArea).ToString("0.000");
				dataModel.UserNames = userNames.Distinct<string>().ToList<string>();
				datas.Add(dataModel);
				sn++;
			}
			return datas;
		}

		/// <summary>
		/// Disposes the designer container; the base class disposes the controls added to the form.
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
		/// Builds the toolbar, status strip and read-only grid, and wires the handlers.
		/// tsm_ExportOpListNew goes to toolStripMenuItem1_Click, and cbBorads is a drop-down list,
		/// so its text is always one of the items filled by DealWidthData.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(ReportMain));
			this.toolStrip1 = new ToolStrip();
			this.tsb_Setting = new ToolStripDropDownButton();
			this.tsm_SetingDataTemplate = new ToolStripMenuItem();
			this.tsm_Template = new ToolStripMenuItem();
			this.toolStripSeparator6 = new ToolStripSeparator();
			this.toolStripDropDownButton2 = new ToolStripDropDownButton();
			this.tsbPrintAll = new ToolStripMenuItem();
			this.tsbPrint = new ToolStripMenuItem();
			this.toolStripSeparator3 = new ToolStripSeparator();
			this.toolStripDropDownButton1 = new ToolStripDropDownButton();
			this.tsbPreviewLable = new ToolStripMenuItem();
			this.tsbIselectPreview = new ToolStripMenuItem();
			this.tsm_PreviewLists = new ToolStripMenuItem();
			this.tsm_PriviewOptimizationList = new ToolStripMenuItem();
			this.toolStripSeparator1 = new ToolStripSeparator();
			this.toolStripDropDownButton3 = new ToolStripDropDownButton();
			this.tsm_ExportOptimizationLists = new ToolStripMenuItem();
			this.tsm_ExportOpList = new ToolStripMenuItem();
			this.tsm_ExportOpListNew = new ToolStripMenuItem();
			this.tsm_FirstKeyUpload = new ToolStripMenuItem();
			this.tsb_Design = new ToolStripButton();
			this.toolStripSeparator8 = new ToolStripSeparator();
			this.toolStripLabel1 = new ToolStripLabel();
			this.cbBorads = new ToolStripComboBox();
			this.toolStripLabel2 = new ToolStripLabel();
			this.toolStripSeparator7 = new ToolStripSeparator();
			this.tsb_SaveLable = new ToolStripButton();
			this.toolStripSeparator2 = new ToolStripSeparator();
			this.tsbSelect = new ToolStripButton();
			this.toolStripSeparator4 = new ToolStripSeparator();
			this.tsb_UpLoad = new ToolStripButton();
			this.tsb_Path = new ToolStripTextBox();
			this.toolStripSeparator5 = new ToolStripSeparator();
			this.tsb_SourcePath = new ToolStripButton();
			this.statusStrip1 = new StatusStrip();
			this.dgv = new DataGridView();
			this.toolStrip1.SuspendLayout();
			((ISupportInitialize)this.dgv).BeginInit();
			base.SuspendLayout();
			this.toolStrip1.Font = new Font("Microsoft YaHei UI", 12f);
			this.toolStrip1.Items.AddRange(new ToolStripItem[]
			{
				this.tsb_Setting,
				this.toolStripSeparator6,
				this.toolStripDropDownButton2,
				this.toolStripSeparator3,
				this.toolStripDropDownButton1,
				this.toolStripSeparator1,
				this.toolStripDropDownButton3,
				this.tsb_Design,
				this.toolStripSeparator8,
				this.toolStripLabel1,
				this.cbBorads,
				this.toolStripLabel2,
				this.toolStripSeparator7,
				this.tsb_SaveLable,
				this.toolStripSeparator2,
				this.tsbSelect,
				this.toolStripSeparator4,
				this.tsb_UpLoad,
				this.tsb_Path,
				this.toolStripSeparator5,
				this.tsb_SourcePath
			});
			this.toolStrip1.Location = new Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new Size(1226, 34);
			this.toolStrip1.TabIndex = 0;
			this.toolStrip1.Text = "toolStrip1";
			this.tsb_Setting.DropDownItems.AddRange(new ToolStripItem[]
			{
				this.tsm_SetingDataTemplate,
				this.tsm_Template
			});
			this.tsb_Setting.Image = LabelDesign.Properties.Resources._1111;
			this.tsb_Setting.ImageTransparentColor = Color.Magenta;
			this.tsb_Setting.Name = "tsb_Setting";
			this.tsb_Setting.Size = new Size(81, 31);
			this.tsb_Setting.Text = "设置";
			this.tsm_SetingDataTemplate.Image = LabelDesign.Properties.Resources.清单;
			this.tsm_SetingDataTemplate.Name = "tsm_SetingDataTemplate";
			this.tsm_SetingDataTemplate.Size = new Size(204, 32);
			this.tsm_SetingDataTemplate.Text = "设置数据模板";
			this.tsm_SetingDataTemplate.Click += new EventHandler(this.tsm_SetingDataTemplate_Click);
			this.tsm_Template.Image = LabelDesign.Properties.Resources.清单__1_;
			this.tsm_Template.Name = "tsm_Template";
			this.tsm_Template.Size = new Size(204, 32);
			this.tsm_Template.Text = "设置标签模板";
			this.tsm_Template.Click += new EventHandler(this.tsm_Template_Click);
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new Size(6, 34);
			this.toolStripDropDownButton2.DropDownItems.AddRange(new ToolStripItem[]
			{
				this.tsbPrintAll,
				this.tsbPrint
			});
			this.toolStripDropDownButton2.Image = LabelDesign.Properties.Resources.print;
			this.toolStripDropDownButton2.ImageTransparentColor = Color.Magenta;
			this.toolStripDropDownButton2.Name = "toolStripDropDownButton2";
			this.toolStripDropDownButton2.Size = new Size(81, 31);
			this.toolStripDropDownButton2.Text = "打印";
			this.tsbPrintAll.Image = LabelDesign.Properties.Resources.print;
			this.tsbPrintAll.Name = "tsbPrintAll";
			this.tsbPrintAll.Size = new Size(164, 32);
			this.tsbPrintAll.Text = "打印全部";
			this.tsbPrintAll.Click += new EventHandler(this.tsbPrintAll_Click);
			this.tsbPrint.Image = LabelDesign.Properties.Resources.print;
			this.tsbPrint.Name = "tsbPrint";
			this.tsbPrint.Size = new Size(164, 32);
			this.tsbPrint.Text = "打印选中";
			this.tsbPrint.Click += new EventHandler(this.tsbPrint_Click);
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new Size(6, 34);
			this.toolStripDropDownButton1.DropDownItems.AddRange(new ToolStripItem[]
			{
				this.tsbPreviewLable,
				this.tsbIselectPreview,
				this.tsm_PreviewLists,
				this.tsm_PriviewOptimizationList
			});
			this.toolStripDropDownButton1.Image = LabelDesign.Properties.Resources.preview;
			this.toolStripDropDownButton1.ImageTransparentColor = Color.Magenta;
			this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
			this.toolStripDropDownButton1.Size = new Size(81, 31);
			this.toolStripDropDownButton1.Text = "预览";
			this.tsbPreviewLable.Image = LabelDesign.Properties.Resources.preview;
			this.tsbPreviewLable.Name = "tsbPreviewLable";
			this.tsbPreviewLable.Size = new Size(204, 32);
			this.tsbPreviewLable.Text = "预览全部标签";
			this.tsbPreviewLable.Click += new EventHandler(this.tsbPreviewLable_Click);
			this.tsbIselectPreview.Image = LabelDesign.Properties.Resources.preview;
			this.tsbIselectPreview.Name = "tsbIselectPreview";
			this.tsbIselectPreview.Size = new Size(204, 32);
			this.tsbIselectPreview.Text = "预览选中标签";
			this.tsbIselectPreview.Click += new EventHandler(this.tsbIselectPreview_Click);
			this.tsm_PreviewLists.Image = LabelDesign.Properties.Resources.preview;
			this.tsm_PreviewLists.Name = "tsm_PreviewLists";
			this.tsm_PreviewLists.Size = new Size(204, 32);
			this.tsm_PreviewLists.Text = "预览领料清单";
			this.tsm_PreviewLists.Click += new EventHandler(this.tsm_PreviewLists_Click);
			this.tsm_PriviewOptimizationList.Image = LabelDesign.Properties.Resources.preview;
			this.tsm_PriviewOptimizationList.Name = "tsm_PriviewOptimizationList";
			this.tsm_PriviewOptimizationList.Size = new Size(204, 32);
			this.tsm_PriviewOptimizationList.Text = "预览优化清单";
			this.tsm_PriviewOptimizationList.Click += new EventHandler(this.tsm_PriviewOptimizationList_Click);
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new Size(6, 34);
			this.toolStripDropDownButton3.DropDownItems.AddRange(new ToolStripItem[]
			{
				this.tsm_ExportOptimizationLists,
				this.tsm_ExportOpList,
				this.tsm_ExportOpListNew,
				this.tsm_FirstKeyUpload
			});
			this.toolStripDropDownButton3.Image = LabelDesign.Properties.Resources.bottom;
			this.toolStripDropDownButton3.ImageTransparentColor = Color.Magenta;
			this.toolStripDropDownButton3.Name = "toolStripDropDownButton3";
			this.toolStripDropDownButton3.Size = new Size(81, 31);
			this.toolStripDropDownButton3.Text = "导出";
			this.tsm_ExportOptimizationLists.Image = LabelDesign.Properties.Resources.清单;
			this.tsm_ExportOptimizationLists.Name = "tsm_ExportOptimizationLists";
			this.tsm_ExportOptimizationLists.Size = new Size(264, 32);
			this.tsm_ExportOptimizationLists.Text = "导出优化清单";
			this.tsm_ExportOptimizationLists.Click += new EventHandler(this.tsm_ExportOptimizationLists_Click);
			this.tsm_ExportOpList.Image = LabelDesign.Properties.Resources._523;
			this.tsm_ExportOpList.Name = "tsm_ExportOpList";
			this.tsm_ExportOpList.Size = new Size(264, 32);
			this.tsm_ExportOpList.Text = "导出优化清单报表";
			this.tsm_ExportOpList.Click += new EventHandler(this.tsm_ExportOpList_Click);
			this.tsm_ExportOpListNew.Image = LabelDesign.Properties.Resources._523;
			this.tsm_ExportOpListNew.Name = "tsm_ExportOpListNew";
			this.tsm_ExportOpListNew.Size = new Size(264, 32);
			this.tsm_ExportOpListNew.Text = "导出优化清单报表新";
			this.tsm_ExportOpListNew.Click += new EventHandler(this.toolStripMenuItem1_Click);
			this.tsm_FirstKeyUpload.Image = LabelDesign.Properties.Resources.top;
			this.tsm_FirstKeyUpload.Name = "tsm_FirstKeyUpload";
			this.tsm_FirstKeyUpload.Size = new Size(264, 32);
			this.tsm_FirstKeyUpload.Text = "一键上传云工厂";
			this.tsm_FirstKeyUpload.Click += new EventHandler(this.tsm_FirstKeyUpload_Click);
			this.tsb_Design.AutoSize = false;
			this.tsb_Design.Image = LabelDesign.Properties.Resources.graphic_designer;
			this.tsb_Design.ImageTransparentColor = Color.Magenta;
			this.tsb_Design.Name = "tsb_Design";
			this.tsb_Design.Size = new Size(93, 24);
			this.tsb_Design.Text = "标签设计";
			this.tsb_Design.Click += new EventHandler(this.tsb_Design_Click);
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			this.toolStripSeparator8.Size = new Size(6, 34);
			this.toolStripLabel1.Name = "toolStripLabel1";
			this.toolStripLabel1.Size = new Size(32, 31);
			this.toolStripLabel1.Text = "第";
			this.cbBorads.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbBorads.Name = "cbBorads";
			this.cbBorads.Size = new Size(75, 34);
			this.cbBorads.SelectedIndexChanged += new EventHandler(this.cbBorads_SelectedIndexChanged);
			this.cbBorads.Click += new EventHandler(this.cbBorads_Click);
			this.cbBorads.TextChanged += new EventHandler(this.cbBorads_TextChanged);
			this.toolStripLabel2.Name = "toolStripLabel2";
			this.toolStripLabel2.Size = new Size(32, 31);
			this.toolStripLabel2.Text = "张";
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			this.toolStripSeparator7.Size = new Size(6, 34);
			this.tsb_SaveLable.Image = LabelDesign.Properties.Resources.save;
			this.tsb_SaveLable.ImageTransparentColor = Color.Magenta;
			this.tsb_SaveLable.Name = "tsb_SaveLable";
			this.tsb_SaveLable.Size = new Size(112, 31);
			this.tsb_SaveLable.Text = "保存标签";
			this.tsb_SaveLable.Click += new EventHandler(this.tsb_SaveLable_Click);
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new Size(6, 34);
			this.tsbSelect.Image = LabelDesign.Properties.Resources._1111;
			this.tsbSelect.ImageTransparentColor = Color.Magenta;
			this.tsbSelect.Name = "tsbSelect";
			this.tsbSelect.Size = new Size(112, 31);
			this.tsbSelect.Text = "选择全部";
			this.tsbSelect.Click += new EventHandler(this.tsbSelect_Click);
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new Size(6, 34);
			this.tsb_UpLoad.Image = LabelDesign.Properties.Resources.top;
			this.tsb_UpLoad.ImageTransparentColor = Color.Magenta;
			this.tsb_UpLoad.Name = "tsb_UpLoad";
			this.tsb_UpLoad.Size = new Size(141, 31);
			this.tsb_UpLoad.Text = "上传NC文件";
			this.tsb_UpLoad.Click += new EventHandler(this.tsb_UpLoad_Click);
			this.tsb_Path.Name = "tsb_Path";
			this.tsb_Path.Size = new Size(250, 27);
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new Size(6, 34);
			this.tsb_SourcePath.Image = LabelDesign.Properties.Resources.import;
			this.tsb_SourcePath.ImageTransparentColor = Color.Magenta;
			this.tsb_SourcePath.Name = "tsb_SourcePath";
			this.tsb_SourcePath.Size = new Size(112, 31);
			this.tsb_SourcePath.Text = "资源路径";
			this.tsb_SourcePath.Click += new EventHandler(this.tsb_SourcePath_Click);
			this.statusStrip1.Location = new Point(0, 431);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new Size(1226, 22);
			this.statusStrip1.TabIndex = 1;
			this.statusStrip1.Text = "statusStrip1";
			this.dgv.AllowUserToAddRows = false;
			this.dgv.AllowUserToDeleteRows = false;
			this.dgv.AllowUserToResizeRows = false;
			this.dgv.BackgroundColor = Color.White;
			this.dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgv.Dock = DockStyle.Fill;
			this.dgv.Location = new Point(0, 34);
			this.dgv.Name = "dgv";
			this.dgv.ReadOnly = true;
			this.dgv.RowTemplate.Height = 23;
			this.dgv.Size = new Size(1226, 397);
			this.dgv.TabIndex = 2;
			this.dgv.CellDoubleClick += new DataGridViewCellEventHandler(this.dgv_CellDoubleClick);
			base.AutoScaleDimensions = new SizeF(10f, 20f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(1226, 453);
			base.Controls.Add(this.dgv);
			base.Controls.Add(this.statusStrip1);
			base.Controls.Add(this.toolStrip1);
			this.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			base.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
			base.Margin = new Padding(4);
			base.Name = "ReportMain";
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = "报表清单";
			base.WindowState = FormWindowState.Maximized;
			base.Load += new EventHandler(this.ReportMain_Load);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			((ISupportInitialize)this.dgv).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
