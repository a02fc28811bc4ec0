/*
 * Loads the cut-panel settings form from three XML documents and INI values, keeps edits in
 * memory, and writes them to disk on save. initConfig runs the load in stages: BaseConfig.xml into
 * xmlBase, then NCMachineType.xml into xmlDocMT, then the file named by the Path attribute of
 * xmlDocMT's Config root into xmlDoc, and last the INI-backed fields. The three documents and
 * their paths are shared form state. The change handlers below write each edit into xmlDoc or
 * xmlDocMT right away. btnSave_Click then saves all three documents. Every handler dereferences
 * these fields, so initConfig must have loaded them first.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using tordatra.Log;

namespace tordatra
{
    /// <summary>
    /// 切割设置界面
    /// </summary>
    public partial class CutPanelSetting : Form
    {
        /// <summary>
        /// Fills every control in a fixed order; later stages overwrite controls that earlier
        /// stages set. All of it sits in one try, so an exception at any step skips every later
        /// step, including InitConfigIni, and is only logged. The early returns below likewise
        /// leave every later control at its designer value.
        /// </summary>
        private void initConfig()
        {          
            try
            {
                // Built from the process working directory, not the executable's folder, so the
                // file is found only when the program is started from its install folder.
                basePath = System.Environment.CurrentDirectory + "\\Config\\BaseConfig.xml";
                // Without this file nothing else is loaded and xmlBase is not replaced, so the
                // later saves act on whatever the fields held before.
                if (!File.Exists(basePath))
                {
                    MessageBox.Show("请检查读取基础配置文件是否存在！");
                    return;
                }
                // xmlBase is assigned before the two init calls below, so they run against the
                // newly loaded document.
                xmlBase = new XmlDocument();
                xmlBase.Load(basePath);
                initLocalPath();
                initNetPath();


                // Found relative to the working directory, the same way as basePath.
                machinePath = System.Environment.CurrentDirectory + "\\Config\\NCMachineType.xml";
                if (!File.Exists(machinePath))
                {
                    MessageBox.Show("请检查设备配置文件是否存在！");
                    return;
                }
                xmlDocMT = new XmlDocument();
                xmlDocMT.Load(machinePath);

                // With no Config root the method returns here, so xmlDoc is never loaded and none
                // of the user settings below reach the controls.
                XmlNode node = xmlDocMT.SelectSingleNode("Config");
                string parh = "";
                if (node == null)
                {
                    return;
                }

                // Path is taken relative to the working directory: Path="Config\\Cut.xml" gives
                // CurrentDirectory + "\\Config\\Cut.xml". A missing attribute gives
                // CurrentDirectory + "\\", a folder, which fails the File.Exists check further
                // down.
                XmlNode nodeP = node == null ? null : node.Attributes.GetNamedItem("Path");
                parh = nodeP == null ? "" : nodeP.Value;
                path = System.Environment.CurrentDirectory + "\\" + parh;



                //-------------------打印标签、优先级--------------------
                //显示或隐藏打印标签  lable
                XmlNode nodeLable = xmlDocMT.SelectSingleNode("Config/UserSet/Lable");
                // Only the exact string "1" checks the box; any other value, including empty,
                // leaves it unchecked. A missing node leaves the box as designed.
                if (nodeLable != null)
                {
                    string isLable = XmlHelper.ReadAttribute(nodeLable, "IsLable", "");
                    cbIsLable.Checked = isLable == "1";
                }
                //换刀  ToolChange Value
                ReadCheckUserSetNode(cbTranslateTool, "ToolChange", "Value");
                //优先级 Priority
                ReadCheckUserSetNode(cbPriority, "Priority", "Value");
                //切险口不走Z
                ReadCheckUserSetNode(cbCutPanelEdge, "CutPanelEdge", "Value");
                ///翻转后后Y轴方向做为切割坐标原点系

                ReadCheckUserSetNode(cb_FlipCutZeroEdge, "FlipCutZeroEdge", "Value");
                ///排版优化走刀文档

                ReadCheckUserSetNode(cb_IsEnableDocument, "IsEnableDocument", "Value");


                //切割预铣设置 Premilling
                txtPremilling.ReadOnly = true;
                // The premilling text box was just forced read-only and becomes editable only when
                // Value is "1".
                XmlNode node1Premilling = xmlDocMT.SelectSingleNode("Config/UserSet/Premilling");
                if (node1Premilling != null)
                {
                    string isPre = XmlHelper.ReadAttribute(node1Premilling, "Value", "");
                    cbPremilling.Checked = (isPre == "1");
                    if (XmlHelper.ReadAttribute(node1Premilling, "Value", "") == "1")
                    {
                        txtPremilling.ReadOnly = false;
                    }
                    // An empty or missing Value2 falls back to "0.25"; Value2="0.5" shows 0.5
                    // whatever the Value flag is.
                    txtPremilling.Text = XmlHelper.ReadAttribute(node1Premilling, "Value2", "") != "" ? XmlHelper.ReadAttribute(node1Premilling, "Value2", "") : "0.25";

                }

                //指定宽度贴线头尺寸
                XmlNode nodeLAbelInfo = xmlDocMT.SelectSingleNode("Config/UserSet/LableInfo");
                // These two boxes are overwritten again by the LabelWidth and LabelHeight INI keys
                // in InitConfigIni, which runs last, so these values only remain if that step
                // never runs.
                if (nodeLAbelInfo != null)
                {
                    txtLableWidth.Text = XmlHelper.ReadAttribute(nodeLAbelInfo, "Width", "50");
                    txtLableHeight.Text = XmlHelper.ReadAttribute(nodeLAbelInfo, "Height", "50");
                }
                XmlNode nodeLAbelOffset = xmlDocMT.SelectSingleNode("Config/UserSet/LableOffset");
                if (nodeLAbelOffset != null)
                {
                    txtLableOffsetX.Text = XmlHelper.ReadAttribute(nodeLAbelOffset, "X", "0");
                    txtLableOffsetY.Text = XmlHelper.ReadAttribute(nodeLAbelOffset, "Y", "0");
                }
                //订单编码格式设置
                XmlNode nodeCodeFormat = xmlDocMT.SelectSingleNode("Config/UserSet/CodedFormat");//客户标签格式
                // Shows whatever Value string the node holds, even one that is not among the
                // combo's items.
                cbCodeFormat.Text = XmlHelper.ReadAttribute(nodeCodeFormat, "Value", "");
                XmlNode nodeFileName = xmlDocMT.SelectSingleNode("Config/UserSet/FileName");//nc文件名称
                txtFileName.Text = XmlHelper.ReadAttribute(nodeFileName, "Value", "");

                //负方向设置
                XmlNode nodeNegative = xmlDocMT.SelectSingleNode("Config/UserSet/Negative");
                // Each axis is read on its own; only "1" marks that axis as negative.
                if (nodeNegative != null)
                {
                    string isNX = XmlHelper.ReadAttribute(nodeNegative, "XValue", "");
                    cbXNegative.Checked = (isNX == "1");
                    string isNY = XmlHelper.ReadAttribute(nodeNegative, "YValue", "");
                    cbYNegative.Checked = (isNY == "1");
                }
                ///单个NC结束指令 CmdEndSigle
                ReadCheckUserSetNode(cbCmdEnd, "CmdEndSigle", "Value");


                //----系统设置-------用户参数设置--加工中心设备NC设置----
                LoadUserParams();

                //--------优化功能设置-------打孔、优先级、余料相关-----
                #region 优化功能设置-------打孔、优先级、余料相关

                //NC矩阵坐标方向设置
                XmlNode nodeCoordinate = xmlDocMT.SelectSingleNode("Config/UserSet/Coordinate");
                // "1", or a node with no Value attribute (default "1"), selects
                // left-top/right-bottom. "0" and every unknown value select right-top/left-bottom.
                // A missing node selects neither radio button here.
                if (nodeCoordinate != null)
                {
                    string coordinate = XmlHelper.ReadAttribute(nodeCoordinate, "Value", "1");
                    switch (coordinate)
                    {
                        case "0":
                            rb_righttopandleftbottom.Checked = true;
                            break;
                        case "1":
                            rb_lefttopandrightbottom.Checked = true;
                            break;
                        default:
                            rb_righttopandleftbottom.Checked = true;
                            break;
                    }
                }

                //开槽雕刻机设置
                #region 开槽雕刻机设置

                //开槽雕刻机图标设置  FlipLabel 
                string configIni = InstalPath + "\\data\\config.ini";
                // This INI path comes from InstalPath, while InitConfigIni reads ConfigIniPath, so
                // the two may be different files.
                string flpPara = FileHelper.IniReadValue("Global", "FlipLabel", configIni);
                cbFlipLabel.Checked = (flpPara == "1");              

                //余料设置
                //小块余料设置	RemnantBorder
                XmlNode nodeRemnant = xmlDocMT.SelectSingleNode("Config/Remnant");
                // Value "1" checks the box and unlocks both size boxes; any other value locks
                // them. Missing attributes show 500 and 100.
                if (nodeRemnant != null)
                {
                    txtMinLengthRem.Text = XmlHelper.ReadAttribute(nodeRemnant, "MinLengthRem", "500");
                    txtMinWidthRem.Text = XmlHelper.ReadAttribute(nodeRemnant, "MinWidthRem", "100");
                    if (XmlHelper.ReadAttribute(nodeRemnant, "Value", "") == "1")
                    {
                        cbRemnant.Checked = true;
                        txtMinLengthRem.ReadOnly = false;
                        txtMinWidthRem.ReadOnly = false;
                    }
                    else
                    {
                        cbRemnant.Checked = false;
                        txtMinLengthRem.ReadOnly = true;
                        txtMinWidthRem.ReadOnly = true;
                    }
                }
                //增加事件2017-01-19
                this.cbRemnant.CheckedChanged += new System.EventHandler(this.cbRemnant_CheckedChanged);
                this.txtMinLengthRem.TextChanged += new System.EventHandler(this.txtMinLengthRem_TextChanged);
                this.txtMinWidthRem.TextChanged += new System.EventHandler(this.txtMinWidthRem_TextChanged);

                //切割后退刀 PanelCutDepth
                XmlNode nodeCutAutoValut = xmlDocMT.SelectSingleNode("Config/PanelCutDepth");
                // The PanelCutDepth node is read straight under the Config root of xmlDocMT, not
                // under UserSet; txtCutAutoValut_TextChanged writes it back to the same place.
                txtCutAutoValut.Text = XmlHelper.ReadAttribute(nodeCutAutoValut, "Value", "0");

                //轻量图形界面路径 CloundUrl
                XmlNode nodeCloudUrl = xmlDocMT.SelectSingleNode("Config/UserSet/CloudUrl");
                // The URL text is shown as stored, with no format check.
                txtCloudUrl.Text = XmlHelper.ReadAttribute(nodeCloudUrl, "Value", "");
                #endregion


                //槽开榫头版式设置 先切除内部板件，再开槽开榫头 GrooveDrill
                ReadCheckUserSetNode(cb_SoltGroov, "GrooveDrill", "Value");
                //碰条贴靠指定边 LableX - Value
                ReadCheckUserSetNode(cbLableX, "LableX", "Value");
                //踢脚线指定边Y贴靠 LableY - Value
                ReadCheckUserSetNode(cbLableY, "LableY", "Value");
                //板件倾斜  Inclination - Value
                ReadCheckUserSetNode(cbIsInclination, "Inclination", "Value");
                //板件切割方向 IsSplitDir - Value
                ReadCheckUserSetNode(cbSplitDir, "IsSplitDir", "Value");
                //横向优化  IsCutHorizontal - Value
                ReadCheckUserSetNode(cb_IsCutHorizontal, "IsCutHorizontal", "Value");
                //不开槽  IsNoGrove - Value
                ReadCheckUserSetNode(cb_IsNoGrove, "IsNoGrove", "Value");
                //一步法前后开刀  CutAndDrillOnceCycle
                ReadCheckUserSetNode(cbCutDrillOnceCycle, "CutDrillOnceCycle", "Value");
                //加工外侧孔位设置 

                XmlNode nodeOutDrillInfo = xmlDocMT.SelectSingleNode("Config/OutDrill");
                // An empty Value leaves the combo and txtMinWidth untouched. Values "0" to "3"
                // lock the minimum-width box. Only "4" reads MinWidth and unlocks it. Any other
                // value does nothing.
                if (XmlHelper.ReadAttribute(nodeOutDrillInfo, "Value", "")!="")
                {
                    switch (XmlHelper.ReadAttribute(nodeOutDrillInfo, "Value", ""))
                    {
                        case "0": cbDrillSet.Text = "不打孔";
                            txtMinWidth.ReadOnly = true;
                            break;
                        case "1": cbDrillSet.Text = "单面打孔";
                            txtMinWidth.ReadOnly = true;
                            break;
                        case "2": cbDrillSet.Text = "双面打孔";
                            txtMinWidth.ReadOnly = true;
                            break;
                        case "3": cbDrillSet.Text = "只开单面槽";
                            txtMinWidth.ReadOnly = true;
                            break;
                        case "4":
                            txtMinWidth.Text = XmlHelper.ReadAttribute(nodeOutDrillInfo, "MinWidth", "");
                            txtMinWidth.ReadOnly = false;
                            cbDrillSet.Text = "指定宽度板件打孔开槽";
                            break;
                        default:
                            break;

                    }
                }
                //铣刀半径设置
                XmlNode nodeMilllingCutter = xmlDocMT.SelectSingleNode("Config/MillingCutter"); ;
                // Enable is compared with the string "true", unlike most flags here, which use
                // "1". The value box is enabled only when the box is checked.
                cbMillingCutter.Checked = (XmlHelper.ReadAttribute(nodeMilllingCutter, "Enable", "") == "true");
                txtMillingCutter.Enabled = cbMillingCutter.Checked;
                txtMillingCutter.Text = XmlHelper.ReadAttribute(nodeMilllingCutter, "Value", "0");

                //铣槽正负方向 MillingMargin
                XmlNode nodeMilllingMargin = xmlDocMT.SelectSingleNode("Config/UserSet/MillingMargin");
                // Inverted flag: the box is checked when Value is "0", not "1".
                cbFlipMillingMargin.Checked = (XmlHelper.ReadAttribute(nodeMilllingMargin, "Value", "") == "0");

                XmlNode nodeGroveEdge = xmlDocMT.SelectSingleNode("Config/UserSet/GroveEdge");
                string grove = XmlHelper.ReadAttribute(nodeGroveEdge, "Value", "");
                // Values "1" to "4" pick the matching edge text. Anything else leaves the combo
                // text unchanged.
                switch (grove)
                {
                    case "1":
                        this.cbGroveEdge.Text = "1号铣边";
                        break;
                    case "2":
                        this.cbGroveEdge.Text = "2号铣边";
                        break;
                    case "3":
                        this.cbGroveEdge.Text = "3号铣边";
                        break;
                    case "4":
                        this.cbGroveEdge.Text = "4号铣边";
                        break;
                    default:
                        break;
                }
                #endregion
                //NC文件指令设置--支持用户自定义NC指令--G00   G01指令  txtMoveCutTool2016/9/21 增加G02,G03 设置
                XmlNode nodeG0 = xmlDocMT.SelectSingleNode("Config/UserSet/G0");//NC文件指令G0
                // Each NC command template is shown as stored, with no check; an empty attribute
                // gives an empty box.
                txtMoveCutTool.Text = XmlHelper.ReadAttribute(nodeG0, "Value", "");
                XmlNode nodeG1 = xmlDocMT.SelectSingleNode("Config/UserSet/G1");//NC文件坐标                                                         
                txtCudCmd.Text = XmlHelper.ReadAttribute(nodeG1, "Value", "");
                XmlNode nodeG2 = xmlDocMT.SelectSingleNode("Config/UserSet/G2");//G2指令输出格式
                txtG2.Text = XmlHelper.ReadAttribute(nodeG2, "Value", "");
                XmlNode nodeG3 = xmlDocMT.SelectSingleNode("Config/UserSet/G3");//G3指令输出格式
                txtG3.Text = XmlHelper.ReadAttribute(nodeG3, "Value", "");
                XmlNode nodeR = xmlDocMT.SelectSingleNode("Config/UserSet/R");//G2/G3指令输出格式
                txtR.Text = XmlHelper.ReadAttribute(nodeR, "Value", "");


                //Nc输出路径
                XmlNode nodeOut = xmlDocMT.SelectSingleNode("Config/UserSet/OutPut");
                string outPut = XmlHelper.ReadAttribute(nodeOut, "Value", "");
                // "0" clears the combo text and "1" to "7" each pick one fixed option text. Only
                // "3" also unlocks the two delay boxes; other values leave their ReadOnly state
                // unchanged.
                switch (outPut)
                {
                    case "0":
                        cbOutPutSet.Text = "";
                        break;
                    case "1":
                        this.cbOutPutSet.Text = "输出晓峰雕刻机特定格式";
                        break;
                    case "2":
                        this.cbOutPutSet.Text = "输出快客UB481雕刻机自动贴标特定格式";
                        break;
                    case "3":
                        this.cbOutPutSet.Text = "输出星辉E4雕刻机特定格式";
                        txtSecondDelay.ReadOnly = false;
                        txtDiamDelay.ReadOnly = false;
                        break;
                    case "4":
                        this.cbOutPutSet.Text = "输出瑞诺雕刻机自动贴标";

                        break;
                    case "5":
                        this.cbOutPutSet.Text = "输出尚克雕刻机自动贴标";

                        break;

                    case "6":
                        this.cbOutPutSet.Text = "输出鼎力雕刻机自动贴标";

                        break;
                    case "7":
                        this.cbOutPutSet.Text = "输出先达雕刻机自动贴标";

                        break;
                    default:
                        break;
                }

                //初始化地址板等
                XmlNode nodeDelay = xmlDocMT.SelectSingleNode("Config/UserSet/DelayInfo");
                // IsDelay must be "1" to check the box. Diam and Second default to "0" when
                // absent.
                IscbDelay.Checked = (XmlHelper.ReadAttribute(nodeDelay, "IsDelay", "") == "1");
                txtDiamDelay.Text = XmlHelper.ReadAttribute(nodeDelay, "Diam", "0");
                txtSecondDelay.Text = XmlHelper.ReadAttribute(nodeDelay, "Second", "0");

                // These two loaders run before the check on the Path-derived file, so they run
                // even when that file is missing.
                initPanelThickData();//板厚对应切割深度设置

                initDrillFilter();//过滤孔位

                // When the file named by Path is missing, the method stops here: the checkboxes
                // below, xmlDoc and InitConfigIni are all skipped.
                if (!File.Exists(path))
                {
                    MessageBox.Show("请检查配置文件是否存在！");
                    return;
                }
                //铣边优化  DrinkDoubleCut 
                ReadCheckUserSetNode(cbDrinkDoubleCut, "DrinkDoubleCut", "Value");
                //最后一块板双切
                ReadCheckUserSetNode(cbLastPanelDoubleCut, "LastPanelDoubleCut", "Value");
                //双排钻
                ReadCheckUserSetNode(cb_IsEnableDoubleRowDrill, "IsEnableDoubleRowDrill", "Value");
                //小块优先
                ReadCheckUserSetNode(cbPriorityMinPanel, "PriorityMinPanel", "Value");
                //一体化文件切割
                ReadCheckUserSetNode(chOneFileCut, "OneFileCut", "Value");
                //割完一条边，从最近的角切割下一个板件
                ReadCheckUserSetNode(chSquarePathIn, "SquarePathIn", "Value");
                // Load throws on malformed XML; the outer catch only logs it, so every control
                // after this point keeps its designer value.
                xmlDoc = new XmlDocument();
                xmlDoc.Load(path);
                if (xmlDoc == null) return;
                //-----------------------------设备设置---------------------------------
                XmlNode rootNode = xmlDoc.SelectSingleNode("Config");
                if (rootNode != null)
                {
                    // The machine list, the selected name and the size come from xmlDoc, the
                    // Path-derived file. ccbMachineType_SelectedIndexChanged writes the selection
                    // into xmlDocMT instead.
                    XmlNode mNode = xmlDoc.SelectSingleNode("Config/Machine");
                    string selMType = "";
                    if (mNode != null)
                    {
                        selMType = XmlHelper.ReadAttribute(mNode, "Select", "");
                        XmlNodeList mChildNodes = mNode.SelectNodes("Var");

                        // Cleared first so the combo holds exactly the Var names now in the file.
                        // The empty catch drops any single item that fails.
                        ccbMachineType.Items.Clear();
                        foreach (XmlNode child in mChildNodes)
                        {
                            try
                            {
                                ccbMachineType.Items.Add(XmlHelper.ReadAttribute(child, "Name", ""));
                            }
                            catch { }
                        }
                        // Point children fill ccPoint the same way as the Var names above.
                        XmlNodeList mChilds = mNode.SelectNodes("Point");
                        ccPoint.Items.Clear();
                        foreach (XmlNode child in mChilds)
                        {
                            try
                            {
                                ccPoint.Items.Add(XmlHelper.ReadAttribute(child, "Name", ""));
                            }
                            catch { }
                        }
                        // Set after both lists are filled. The Select text is shown even if no Var
                        // carries that name.
                        ccbMachineType.Text = XmlHelper.ReadAttribute(mNode, "Select", "");
                        // SelectSingleNode returns the first Var, so the length, width and point
                        // shown come from the first machine in document order, not from the one
                        // named by Select.
                        XmlNode mSelect = mNode.SelectSingleNode("Var");
                        if (mSelect != null)
                        {
                            txbCarvingMachineX.Text = XmlHelper.ReadAttribute(mSelect, "Length", "");
                            txbCarvingMachineY.Text = XmlHelper.ReadAttribute(mSelect, "Width", "");

                            ccPoint.Text = XmlHelper.ReadAttribute(mSelect, "Point", "");
                        }
                    }
                    //-------------------------切割方向---------------------------------------

                    XmlNode cNode = rootNode.SelectSingleNode("CutDirection");
                    // Cleared even when CutDirection is missing, so the combo then stays empty.
                    // Each child's Name becomes one item.
                    ccbCutDirection.Items.Clear();
                    if (cNode != null)
                    {
                        foreach (XmlNode subNode in cNode.ChildNodes)
                        {
                            try
                            {
                                ccbCutDirection.Items.Add(XmlHelper.ReadAttribute(subNode, "Name", ""));
                            }
                            catch { }
                        }
                        ccbCutDirection.Text = XmlHelper.ReadAttribute(cNode, "Select", "");
                    }
                    //--------------------------安全高度---------------------

                    XmlNode sNode = rootNode.SelectSingleNode("SafetyHeight");
                    // Safety height and the pre-plunge height below default to "0" when their node
                    // or attribute is missing.
                    txbSafetyHeight.Text = XmlHelper.ReadAttribute(sNode, "Value", "0");
                    //-------------------------下刀前高度-------------------------

                    XmlNode dNode = rootNode.SelectSingleNode("DownKnifeHeight");
                    txtDowbKnifeHeight.Text = XmlHelper.ReadAttribute(dNode, "Value", "0");
                    //--------------------------最小板尺寸------------------
                    XmlNode pNode = rootNode.SelectSingleNode("MinPanel");
                    // Checked must be "true" to enable the three min-panel inputs. If the CutDepth
                    // child is missing, the foreach throws and the empty catch leaves the depth
                    // combo empty with no selection, while the size boxes keep the values already
                    // set.
                    if (pNode != null)
                    {
                        try
                        {
                            if (XmlHelper.ReadAttribute(pNode, "Checked", "") == "true")
                            {
                                cbMinPanel.Checked = true;
                                txtMinPanelLength.Enabled = true;
                                txtMinPanelWidth.Enabled = true;
                                ccbMinPanelCutDepth.Enabled = true;
                            }
                            else
                            {
                                cbMinPanel.Checked = false;
                                txtMinPanelLength.Enabled = false;
                                txtMinPanelWidth.Enabled = false;
                                ccbMinPanelCutDepth.Enabled = false;
                            }
                            txtMinPanelLength.Text = XmlHelper.ReadAttribute(pNode, "Length", "0");
                            txtMinPanelWidth.Text = XmlHelper.ReadAttribute(pNode, "Width", "0");

                            XmlNode nodeCutLayer = pNode.SelectSingleNode("CutDepth");
                            ccbMinPanelCutDepth.Items.Clear();
                            foreach (XmlNode subNode in nodeCutLayer.ChildNodes)
                            {
                                ccbMinPanelCutDepth.Items.Add(XmlHelper.ReadAttribute(subNode, "Value", ""));
                            }
                            ccbMinPanelCutDepth.Text = XmlHelper.ReadAttribute(nodeCutLayer, "Select", "");


                        }
                        catch { }
                    }
                    //-------------------------刀具转速设置-----------------------------
                    initCutTool();
                    //-------------------------刀具转速设置-----------------------------

                    dg2.Rows.Clear();
                    // Each SpeedSet child becomes one row whose cells go ID, Name, Value.
                    // dg2_CellValueChanged reads cells 0, 1 and 2 in that order, so the two must
                    // stay in step.
                    XmlNode speedNode = rootNode.SelectSingleNode("SpeedSet");
                    if (speedNode != null && speedNode.ChildNodes.Count > 0)
                    {
                        foreach (XmlNode subNode in speedNode.ChildNodes)
                        {
                            DataGridViewRow row = new DataGridViewRow();
                            try
                            {

                                //加载铣刀编号   
                                DataGridViewTextBoxCell cellCutterCode = new DataGridViewTextBoxCell();
                                cellCutterCode.Value = XmlHelper.ReadAttribute(subNode, "ID", "");
                                row.Cells.Add(cellCutterCode);

                                //加载铣刀类型        
                                DataGridViewTextBoxCell cell2 = new DataGridViewTextBoxCell();
                                cell2.Value = XmlHelper.ReadAttribute(subNode, "Name", "");
                                row.Cells.Add(cell2);

                                //加载转速  Value     
                                DataGridViewTextBoxCell cell3 = new DataGridViewTextBoxCell();
                                cell3.Value = XmlHelper.ReadAttribute(subNode, "Value", "");
                                row.Cells.Add(cell3);
                                dg2.Rows.Add(row);
                            }
                            catch { }
                        }
                    }
                    //-----------------------NC设置----------------------

                    XmlNode ncNode = rootNode.SelectSingleNode("NCSetting");

                    // The NC tables load only when NCSetting has children. Each table loader
                    // assumes its own section exists; a missing section throws and ends initConfig
                    // through the outer catch.
                    if (ncNode != null && ncNode.ChildNodes.Count > 0)
                    {
                        initHZData();
                        initQZData();
                        initDQZData();
                        initDZZData();
                        initDHZData();
                        initPrefixData();
                        //后缀
                        initSuffixData();

                        //规格切割深度
                        initStandSizeData();
                    }
                }
                // Runs last, so its INI values overwrite the label size boxes filled earlier from
                // LableInfo.
                InitConfigIni();
            }
            catch (Exception ex)
            {
                // The full exception text is logged; the user sees no message, and the form opens
                // with partly filled controls.
                LogHelper.WriteLog(typeof(CutPanelSetting), "调用NC设置异常！" + ex);
            }
        }

        /// <summary>
        /// dhz板厚对应刀具切割深度
        /// </summary>
        private void initDHZData()
        {
            // First renumbers the ID attribute of every child of DHZ to 1, 2, 3 in document order,
            // changing xmlDoc in memory, so the next save writes the new IDs. Children with IDs 5,
            // 9 and 2 become 1, 2 and 3. Every child counts, so a non-Var child placed first
            // pushes the first Var to ID 2. A child with no ID attribute, or a comment node,
            // throws here.
            XmlNode priorityNode = xmlDoc.SelectSingleNode("Config/NCSetting/DHZ");
            int id = 1;
            foreach (XmlNode childNode in priorityNode.ChildNodes)
            {
                childNode.Attributes.GetNamedItem("ID").Value = id.ToString();
                id++;
            }
            XmlNodeList childs = priorityNode.SelectNodes("Var");
            dgvH.Rows.Clear();
            foreach (XmlNode child in childs)
            {
                // These reads sit outside the try, so a Var missing ID or Value throws out to
                // initConfig's catch instead of skipping only its own row.
                string ID = child.Attributes.GetNamedItem("ID").Value;
                string dyValue = child.Attributes.GetNamedItem("Value").Value;
                DataGridViewRow row = new DataGridViewRow();
                try
                {
                    DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell();
                    cell.Value = ID;
                    row.Cells.Add(cell);
                    DataGridViewTextBoxCell cell2 = new DataGridViewTextBoxCell();
                    cell2.Value = dyValue;
                    row.Cells.Add(cell2);
                    dgvH.Rows.Add(row);//绑定到Grid
                }
                catch { }
            }
        }

        /// <summary>
        /// dzz板厚对应刀具切割深度
        /// </summary>
        private void initDZZData()
        {
            // Same renumber-then-list steps as initDHZData, for the DZZ section and the dgvZ grid;
            // a missing DZZ section throws at the foreach.
            XmlNode priorityNode = xmlDoc.SelectSingleNode("Config/NCSetting/DZZ");
            int id = 1;
            foreach (XmlNode childNode in priorityNode.ChildNodes)
            {
                childNode.Attributes.GetNamedItem("ID").Value = id.ToString();
                id++;
            }
            XmlNodeList childs = priorityNode.SelectNodes("Var");
            dgvZ.Rows.Clear();
            foreach (XmlNode child in childs)
            {
                // As in initDHZData, a missing ID or Value attribute throws past the try around
                // the row building.
                string ID = child.Attributes.GetNamedItem("ID").Value;
                string dyValue = child.Attributes.GetNamedItem("Value").Value;
                DataGridViewRow row = new DataGridViewRow();
                try
                {
                    DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell();
                    cell.Value = ID;
                    row.Cells.Add(cell);
                    DataGridViewTextBoxCell cell2 = new DataGridViewTextBoxCell();
                    cell2.Value = dyValue;
                    row.Cells.Add(cell2);
                    dgvZ.Rows.Add(row);//绑定到Grid
                }
                catch { }
            }
        }

        /// <summary>
        /// dqz板厚对应刀具切割深度
        /// </summary>
        private void initDQZData()
        {
            // Same renumber-then-list steps for the DQZ section and the dgvQ grid. The IDs written
            // here are the ones shown in the ID column.
            XmlNode priorityNode = xmlDoc.SelectSingleNode("Config/NCSetting/DQZ");
            int id = 1;
            foreach (XmlNode childNode in priorityNode.ChildNodes)
            {
                childNode.Attributes.GetNamedItem("ID").Value = id.ToString();
                id++;
            }
            XmlNodeList childs = priorityNode.SelectNodes("Var");
            dgvQ.Rows.Clear();
            foreach (XmlNode child in childs)
            {
                // Both attributes must exist on every Var, or the whole load stops at initConfig's
                // catch.
                string ID = child.Attributes.GetNamedItem("ID").Value;
                string dyValue = child.Attributes.GetNamedItem("Value").Value;
                DataGridViewRow row = new DataGridViewRow();
                try
                {
                    DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell();
                    cell.Value = ID;
                    row.Cells.Add(cell);
                    DataGridViewTextBoxCell cell2 = new DataGridViewTextBoxCell();
                    cell2.Value = dyValue;
                    row.Cells.Add(cell2);
                    dgvQ.Rows.Add(row);//绑定到Grid
                }
                catch { }
            }
        }

        #region 配置基础设置

        /// <summary>
        /// 得到基础设置
        /// </summary>
        private void InitConfigIni()
        {
            //小板移动是否自动判别版式，//Global  RealRate    AutoBoard    SmallMiddle              
            cbRealRate.Checked = (FileHelper.IniReadValue("Global", "RealRate", ConfigIniPath) == "1");
            // Inverted flag: AutoBoard checks the box when it is "0", while RealRate and
            // SmallMiddle check on "1".
            cbAutoBoard.Checked = (FileHelper.IniReadValue("Global", "AutoBoard", ConfigIniPath) == "0");
            cbSmallMiddle.Checked = (FileHelper.IniReadValue("Global", "SmallMiddle", ConfigIniPath) == "1");
            //MinTrim 最小切边, AutoBoard  LabelWidth  LabelHeight                         
            txtMinTrim.Text = FileHelper.IniReadValue("Global", "MinTrim", ConfigIniPath);
            // These overwrite the label size set from LableInfo in initConfig, so the INI value is
            // what the user finally sees.
            txtLableWidth.Text = FileHelper.IniReadValue("Global", "LabelWidth", ConfigIniPath);
            txtLableHeight.Text = FileHelper.IniReadValue("Global", "LabelHeight", ConfigIniPath);
            //NcSavePath 优化结果保存路径   OrderData 订单保存路径    BatchPath 队列路径  WorkPath                  
            txtRelsutPath.Text = FileHelper.IniReadValue("PlantPath", "NcSavePath", ConfigIniPath);
            txtOrderData.Text = FileHelper.IniReadValue("PlantPath", "OrderData", ConfigIniPath);
            txtBatchPath.Text = FileHelper.IniReadValue("PlantPath", "BatchPath", ConfigIniPath);
            txtWorkPathInfo.Text = FileHelper.IniReadValue("PlantPath", "WorkPath", ConfigIniPath);
            //公司标识
            textCS.Text = FileHelper.IniReadValue("Global", "Company", ConfigIniPath);
        }
        #endregion

        /// <summary>
        /// 切割最小板设置尺寸
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbMinPanel_CheckedChanged(object sender, EventArgs e)
        {
            //选择最小板设置
            XmlNode nodeMinPanel = xmlDoc.SelectSingleNode("Config/MinPanel");
            // Writes "true"/"false", the same strings the loader compares with. The MinPanel node
            // must already carry a Checked attribute, or GetNamedItem returns null and the
            // assignment throws.
            if (nodeMinPanel != null)
            {
                nodeMinPanel.Attributes.GetNamedItem("Checked").Value = cbMinPanel.Checked ? "true" : "false";
            }

         

            // The three min-panel inputs follow the checkbox, as they do on load.
            if (cbMinPanel.Checked)
            {
                txtMinPanelLength.Enabled = true;
                txtMinPanelWidth.Enabled = true;
                ccbMinPanelCutDepth.Enabled = true;
            }
            else
            {
                txtMinPanelLength.Enabled = false;
                txtMinPanelWidth.Enabled = false;
                ccbMinPanelCutDepth.Enabled = false;
            }
        }

        /// <summary>
        /// 保存设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Saves in a fixed order: machine types, then settings, then base config. An
                // exception partway leaves the earlier files written and the later ones not, and
                // is logged and shown. The form then stays open, and the success message shows only
                // when all three save.
                xmlDocMT.Save(machinePath);
                // The settings file is written to the Path-derived location read in initConfig. If
                // no earlier load assigned the document or its path, this call throws and the
                // catch below reports it.
                xmlDoc.Save(path);
                xmlBase.Save(basePath);
                MessageBox.Show("修改配置，请重新启动优化软件后生效！");
                
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(CutPanelSetting), ex);
                MessageBox.Show("保存配置失败！\n" + ex.Message);
                return;
            }
            Close();
        }

        /// <summary>
        /// 取消或关闭窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancle_Click(object sender, EventArgs e)
        {
            // Closes without saving; edits already written into the in-memory documents by the
            // handlers are dropped with the form, since only btnSave_Click writes them to disk.
            Close();
        }
        private void CutPanelSetting_FormClosed(object sender, FormClosedEventArgs e)
        {
        }
        
        /// <summary>
        /// 转速设置改变时触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dg2_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Returns when the grid has no current cell, as can happen while rows are being
                // cleared or added.
                if (dg2.CurrentCell == null) return;
                // A header edit gives RowIndex -1; Rows[-1] then throws and the catch logs it.
                int rowIndex = e.RowIndex;//修改行
                int colIndex = e.ColumnIndex;//修改的列
                DataGridViewRow row = dg2.Rows[rowIndex];
                // All three cells are re-read whatever column changed, and the whole node is
                // rewritten from the row.
                string ID = Convert.ToString(row.Cells[0].Value);
                string Name = Convert.ToString(row.Cells[1].Value);
                string cutterSpeed = Convert.ToString(row.Cells[2].Value);
                // The node is found by the ID now in cell 0. If the user changes row ID 3 to 7,
                // this looks for Var[@ID='7']; if none exists the edit is dropped, and if one
                // does, that other node takes this row's name and speed. An ID holding an
                // apostrophe makes an invalid XPath, which throws and is logged.
                string strXpath = "Config/SpeedSet/Var[@ID='" + ID + "']";
                XmlNode toolNode = xmlDoc.SelectSingleNode(strXpath);
                if (toolNode != null)
                {
                    toolNode.Attributes.GetNamedItem("ID").Value = ID;
                    toolNode.Attributes.GetNamedItem("Name").Value = Name;
                    toolNode.Attributes.GetNamedItem("Value").Value = cutterSpeed;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(CutPanelSetting), "转速内容发生变化时处理！\n " + ex);
            }
        }

        /// <summary>
        /// 下拉设备类型时触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ccbMachineType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Writes the chosen name into xmlDocMT's Config/Machine, while the list itself was
                // filled from xmlDoc. An empty combo text changes nothing.
                XmlNode nodeMachine = xmlDocMT.SelectSingleNode("Config/Machine");
                if (nodeMachine != null && ccbMachineType.Text != "")
                {
                    nodeMachine.Attributes.GetNamedItem("Select").Value = ccbMachineType.Text;//更改Select值
                    // The Var is found by name in the same xmlDocMT node. Only its Point is copied
                    // to ccPoint; the length and width boxes are not refreshed.
                    XmlNode nodeVar = nodeMachine.SelectSingleNode("Var[@Name='" + ccbMachineType.Text + "']");//根据选择的名字值带出Var
                    if (nodeVar != null)
                    {
                        ccPoint.Text = XmlHelper.ReadAttribute(nodeVar, "Point", "");
                    }                
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(CutPanelSetting), "选择设备类型！\n " + ex);
            }
        }

        /// <summary>
        /// 选择切割方向
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ccbCutDirection_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Stores the chosen direction text in xmlDoc's CutDirection Select attribute; an
                // empty text is ignored.
                XmlNode nodeCutDirection = xmlDoc.SelectSingleNode("Config/CutDirection");
                if (nodeCutDirection != null && ccbCutDirection.Text != "")
                {
                    nodeCutDirection.Attributes.GetNamedItem("Select").Value = ccbCutDirection.Text;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(CutPanelSetting), "切割方向！\n " + ex);
            }
        }
        /// <summary>
        /// 安全高度改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txbSafetyHeight_TextChanged(object sender, EventArgs e)
        {
            try
            {
                XmlNode nodeSH = xmlDoc.SelectSingleNode("Config/SafetyHeight");
                // Fires on each keystroke, so typing "12" writes "1" and then "12". An empty box
                // is skipped, so clearing it keeps the last non-empty value. The text is stored
                // with no numeric check.
                if (nodeSH != null && txbSafetyHeight.Text!="")
                {
                    nodeSH.Attributes.GetNamedItem("Value").Value = txbSafetyHeight.Text;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(CutPanelSetting), "安全高度！\n " + ex);
            }
        }
        /// <summary>
        /// 下刀前高度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtDowbKnifeHeight_TextChanged(object sender, EventArgs e)
        {
            try
            {
                XmlNode nodeDKH = xmlDoc.SelectSingleNode("Config/DownKnifeHeight");
                // Same rules as the safety height: empty text is skipped and any other text is
                // stored as typed.
                if (nodeDKH != null && txtDowbKnifeHeight.Text!="")
                {
                    nodeDKH.Attributes.GetNamedItem("Value").Value = txtDowbKnifeHeight.Text;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(CutPanelSetting), "下刀前高度！\n " + ex);
            }
        }
        /// <summary>
        /// 小板尺寸 长度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtMinPanelSpec_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Unlike the height handlers, there is no empty-text check here, so a cleared box
                // stores an empty trimmed Length.
                XmlNode nodeMinPanelLength = xmlDoc.SelectSingleNode("Config/MinPanel");
                if (nodeMinPanelLength != null)
                {
                    XmlHelper.ModifyAttribute(nodeMinPanelLength, "Length", txtMinPanelLength.Text.Trim());
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(CutPanelSetting), "小板尺寸长度！\n " + ex);
            }
        }
        /// <summary>
        /// 小板尺寸  宽度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtMinPanelWidth_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Mirrors the length handler for Width, storing the trimmed text even when it is
                // empty.
                XmlNode nodeMinPanelWidth = xmlDoc.SelectSingleNode("Config/MinPanel");
                if (nodeMinPanelWidth != null)
                {
                    XmlHelper.ModifyAttribute(nodeMinPanelWidth, "Width", txtMinPanelWidth.Text.Trim());
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(CutPanelSetting), "小板尺寸宽度！\n " + ex);
            }
        }

        /// <summary>
        /// 一次切割深度改变时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ccbMinPanelCutDepth_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Stores the chosen depth in the Select attribute of MinPanel/CutDepth, the same
                // attribute the loader reads back; empty text is ignored.
                XmlNode nodeMinPanelCutDepth = xmlDoc.SelectSingleNode("Config/MinPanel/CutDepth");
                {
                    if (nodeMinPanelCutDepth != null && ccbMinPanelCutDepth.Text != "")
                    {
                        nodeMinPanelCutDepth.Attributes.GetNamedItem("Select").Value = ccbMinPanelCutDepth.Text;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(CutPanelSetting), "一次切割深度！\n " + ex);
            }
        }

        /// <summary>
        /// 板件切割投附加值输入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtCutAutoValut_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string cutValut = txtCutAutoValut.Text.Trim();
                float fCutValut = 0.0f;
                // Accepts only numbers from 0 to 1 inclusive: "0.5" is stored, while "1.5", "-1",
                // "abc" or an emptied box show the warning. Because it runs on every keystroke, a
                // partial entry such as "-" also shows the warning.
                if (!float.TryParse(cutValut, out fCutValut) || fCutValut < 0 || fCutValut > 1)
                {
                    MessageBox.Show("请输入板件切投附加值！并且切割附件深度不能大于1毫米。");
                }
                else
                {
                    // Stores the trimmed text, not the parsed float, so "0.50" is kept as "0.50".
                    // If PanelCutDepth is missing, a new element with Name, Value and Memo is
                    // appended under the Config root of xmlDocMT.
                    XmlNode nodePanelCutDepth = xmlDocMT.SelectSingleNode("Config/PanelCutDepth");
                    if (nodePanelCutDepth == null)
                    {
                        XmlNode nodeRoot = xmlDocMT.SelectSingleNode("Config");
                        XmlElement nodeCutDepth = XmlHelper.CreatElement(nodeRoot, "PanelCutDepth");
                        XmlHelper.CreateAttribute(nodeCutDepth, "Name", "板件切投附加值");
                        XmlHelper.CreateAttribute(nodeCutDepth, "Value", cutValut);
                        XmlHelper.CreateAttribute(nodeCutDepth, "Memo", "板件切投附加值");
                        nodeRoot.AppendChild(nodeCutDepth);
                    }
                    else
                    {
                        nodePanelCutDepth.Attributes.GetNamedItem("Value").Value = cutValut;
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures, such as a missing Config root, are only logged; the box keeps its
                // text.
                LogHelper.WriteLog(typeof(CutPanelSetting), ex);
            }
        }
    }
}
