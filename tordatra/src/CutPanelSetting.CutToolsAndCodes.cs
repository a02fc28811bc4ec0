/*
 * Lets the user edit a cutting-machine setup held in two XML documents that the form shares.
 * xmlDoc holds the selected machine's table size and origin, the KnifeSet tool list and the
 * NCSetting prefix, suffix and QZ command lines. xmlDocMT holds the Remnant, MillingCutter and
 * OutDrill options, and it is also what the value and tool edit dialogs receive. Each handler
 * writes its control's value straight into the matching node and creates a missing section with
 * default attributes where it can. Grids are rebuilt by initCutTool, initSuffixData and
 * initPrefixData, which first renumber the ID attributes 1..n in document order, so rows and XML
 * IDs stay matched after a delete.
 */
using tordatra.Log;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace tordatra
{
    public partial class CutPanelSetting : Form
    {
        /// <summary>
        /// 微调雕刻机 X值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txbCarvingMachineX_TextChanged(object sender, EventArgs e)
        {
            // The table X size is stored on the machine entry whose Name equals the Select
            // attribute of Config/Machine, so changing Select elsewhere redirects where later
            // edits land.
            try
            {
                if (this.xmlDoc == null)
                { return; }

                // A null form document or empty text makes the handler return without writing,
                // which leaves the stored Length unchanged while the box is being cleared and
                // retyped.
                XmlNode xmlNode = this.xmlDoc.SelectSingleNode("Config/Machine");

                if (xmlNode != null && this.txbCarvingMachineX.Text != "")
                {

                    string select = XmlHelper.ReadAttribute(xmlNode, "Select", "");

                    // The XPath is built by quoting the Select value inside single quotes. Any
                    // exception raised during the lookup or the write is logged with the Chinese
                    // label below instead of reaching the user.
                    XmlNode xmlNode_Var = this.xmlDoc.SelectSingleNode("Config/Machine/Var[@Name='" + select + "']");
                    // The raw text is stored without checking that it is a number, so a partly
                    // typed value such as "12." is saved as it is.
                    xmlNode_Var.Attributes.GetNamedItem("Length").Value = this.txbCarvingMachineX.Text;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(CutPanelSetting), "雕刻机台面大小X \n " + ex);
            }
        }

        /// <summary>
        /// 微调雕刻机 Y值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txbCarvingMachineY_TextChanged(object sender, EventArgs e)
        {
            // Same path as the X handler, but the Y text box writes the Width attribute of the
            // selected machine entry.
            try
            {
                if (this.xmlDoc == null)
                { return; }

                XmlNode xmlNode = this.xmlDoc.SelectSingleNode("Config/Machine");

                if (xmlNode != null && this.txbCarvingMachineY.Text != "")
                {
                    string select = XmlHelper.ReadAttribute(xmlNode, "Select", "");

                    XmlNode xmlNode_Var = this.xmlDoc.SelectSingleNode("Config/Machine/Var[@Name='" + select + "']");
                    xmlNode_Var.Attributes.GetNamedItem("Width").Value = this.txbCarvingMachineY.Text;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(CutPanelSetting), "雕刻机台面大小Y \n " + ex);
            }
        }


        /// <summary>
        ///选择机器的坐标原点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ccPoint_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Unlike the two size handlers, there is no early return on a null xmlDoc here.
                // Any failure, including a Var node without a Point attribute, ends in the logged
                // catch.
                XmlNode xmlNode = xmlDoc.SelectSingleNode("Config/Machine");

                if (xmlNode != null && ccPoint.Text != "")
                {
                    string select = XmlHelper.ReadAttribute(xmlNode, "Select", "");

                    XmlNode xmlNode_Var = this.xmlDoc.SelectSingleNode("Config/Machine/Var[@Name='" + select + "']");
                    // When no machine entry matches the Select name, the origin choice is dropped
                    // silently and nothing is logged.
                    if (xmlNode_Var != null)
                    {
                        xmlNode_Var.Attributes.GetNamedItem("Point").Value = ccPoint.Text;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(CutPanelSetting), "选择机器的坐标原点 \n " + ex);
            }
        }

        private void dg1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double click on the tool grid opens the same edit dialog as the Modify menu item,
            // working on the current row.
            tsm_ModifyCut_Click(sender, e);
        }

        #region 切割刀具操作
        private void tsm_AddCut_Click(object sender, EventArgs e)
        {
            XmlNode xmlNode = null;

            // The dialog gets a null node together with both documents. After OK, the grid is
            // rebuilt from KnifeSet, so whatever the dialog put there appears, renumbered from 1.
            fmCNCEditSetting ef = new fmCNCEditSetting(xmlNode, this.xmlDoc, this.xmlDocMT);
            if (ef.ShowDialog() == DialogResult.OK)
            {
                initCutTool();
            }
        }

        /// <summary>
        /// 修改刀具
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsm_ModifyCut_Click(object sender, EventArgs e)
        {
            // All three checks are needed: with no current row, no current cell or the placeholder
            // new row, the user is asked to select a row instead.
            if (this.dg1.CurrentRow != null && this.dg1.CurrentCell != null && !dg1.CurrentRow.IsNewRow)
            {
                DataGridViewRow dr = dg1.CurrentRow;

                // Each cell is read as a string with "" for null. The column order follows
                // initCutTool: ID, CallTool, Knife, Diam, X, Y, Direction, Func, Type.
                string id = dr.Cells[0].Value != null ? dr.Cells[0].Value.ToString() : "";
                string calltool = dr.Cells[1].Value != null ? dr.Cells[1].Value.ToString() : "";
                string konghao = dr.Cells[2].Value != null ? dr.Cells[2].Value.ToString() : "";
                string diam = dr.Cells[3].Value != null ? dr.Cells[3].Value.ToString() : "";
                string x = dr.Cells[4].Value != null ? dr.Cells[4].Value.ToString() : "";
                string y = dr.Cells[5].Value != null ? dr.Cells[5].Value.ToString() : "";
                string func = dr.Cells[6].Value != null ? dr.Cells[6].Value.ToString() : "";
                string Direction = dr.Cells[7].Value != null ? dr.Cells[7].Value.ToString() : "";
                string type = dr.Cells[8].Value != null ? dr.Cells[8].Value.ToString() : "";

                // The node found here by the row's ID is handed to the dialog. It is null when the
                // ID is blank or not in KnifeSet.
                XmlNode xmlNode = xmlDoc.SelectSingleNode("Config/KnifeSet/Var[@ID='" + id + "']");

                fmCNCEditSetting ef = new fmCNCEditSetting(xmlNode, this.xmlDoc, this.xmlDocMT);
                ef.txtCallToolCmd.Text = calltool;
                ef.txtID.Text = id;
                ef.txtKnife.Text = konghao;
                ef.txtDiam.Text = diam;
                ef.txtX.Text = x;
                ef.txtY.Text = y;
                // Cell 6 holds the Direction attribute and cell 7 the Func attribute, so the
                // variable func fills cbDirection and Direction fills cbFunction. The write-back
                // below keeps the same pairing.
                ef.cbDirection.Text = func;
                ef.cbFunction.Text = Direction;
                ef.cbType.Text = type;

                // The parsed float is thrown away. It only decides whether the trimmed text is
                // kept or replaced by "0". For example, a diameter of "abc" becomes "0" and X
                // "15.5" stays "15.5".
                float xy = 0;
                if (ef.ShowDialog() == DialogResult.OK)
                {
                    id = ef.txtID.Text.Trim();
                    calltool = ef.txtCallToolCmd.Text.Trim();
                    konghao = ef.txtKnife.Text.Trim();
                    diam = float.TryParse(ef.txtDiam.Text.Trim(), out xy) ? ef.txtDiam.Text.Trim() : "0";
                    x = float.TryParse(ef.txtX.Text.Trim(), out xy) ? ef.txtX.Text.Trim() : "0";
                    y = float.TryParse(ef.txtY.Text.Trim(), out xy) ? ef.txtY.Text.Trim() : "0";
                    func = ef.cbDirection.Text.Trim();
                    Direction = ef.cbFunction.Text.Trim();
                    type = ef.cbType.Text.Trim();

                    // In this method only the grid row is rewritten from the dialog fields. If OK
                    // is not pressed, the row keeps its old values.
                    dr.Cells[0].Value = id;
                    dr.Cells[1].Value = calltool;
                    dr.Cells[2].Value = konghao;
                    // Diam was already checked as a float, so the conversion succeeds and the
                    // value is shown with one decimal: "12" becomes "12.0" and "0" becomes "0.0".
                    dr.Cells[3].Value = Convert.ToSingle(diam).ToString("0.0");
                    dr.Cells[4].Value = x;
                    dr.Cells[5].Value = y;
                    dr.Cells[6].Value = func;
                    dr.Cells[7].Value = Direction;
                    dr.Cells[8].Value = type;
                }
            }
            else
            { MessageBox.Show("请选择需要修改的行！"); }
        }

        /// <summary>
        ///删除刀具
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsm_DeleteCut_Click(object sender, EventArgs e)
        {
            // Confirmation comes before the row check, so the prompt appears even when no valid
            // row is selected.
            if (MessageBox.Show("确定删除吗？删除后将不能恢复。", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Stop) == DialogResult.OK)
            {
                if (this.dg1.CurrentRow != null && this.dg1.CurrentCell != null && !dg1.CurrentRow.IsNewRow)
                {
                    DataGridViewRow dr = dg1.CurrentRow;

                    string id = dr.Cells[0].Value != null ? dr.Cells[0].Value.ToString() : "";
                    // The XML node is found by the ID in the row's first cell. That ID lines up
                    // because initCutTool renumbers the nodes and the grid rows together.
                    XmlNode xmlnode = xmlDoc.SelectSingleNode("Config/KnifeSet/Var[@ID='" + id + "']");
                    XmlNode xml_PN = xmlDoc.SelectSingleNode("Config/KnifeSet");
                    xml_PN.RemoveChild(xmlnode);
                    // Rebuilding after removal renumbers the remaining tools. For example,
                    // deleting ID 2 of 1,2,3 leaves IDs 1,2 in both the XML and the grid.
                    initCutTool();
                }
            }
        }

        /// <summary>
        /// 初始化刀具
        /// </summary>
        private void initCutTool()
        {
            // A document without a KnifeSet section leaves the grid as it is, not cleared.
            XmlNode xmlnode = xmlDoc.SelectSingleNode("Config/KnifeSet");

            if (xmlnode == null)
            { return; }

            // IDs are rewritten in document order starting at 1 before any row is built, so the ID
            // column always shows position, not whatever the file held before.
            int i = 1;
            foreach (XmlNode chid in xmlnode.ChildNodes)
            {
                chid.Attributes.GetNamedItem("ID").Value = i.ToString();
                i++;
            }

            // The grid is cleared and refilled from scratch, so manual edits to rows that were
            // never written to XML are lost on every rebuild.
            dg1.Rows.Clear();
            foreach (XmlNode id in xmlnode.ChildNodes)
            {
                DataGridViewRow row = new DataGridViewRow();
                // The cell order built here fixes the column indices that tsm_ModifyCut_Click
                // reads and writes.
                try
                {
                    DataGridViewTextBoxCell cel = new DataGridViewTextBoxCell();
                    cel.Value = XmlHelper.ReadAttribute(id, "ID", "");
                    row.Cells.Add(cel);

                    DataGridViewTextBoxCell cel2 = new DataGridViewTextBoxCell();
                    cel2.Value = XmlHelper.ReadAttribute(id, "CallTool", "");
                    row.Cells.Add(cel2);

                    DataGridViewTextBoxCell cel3 = new DataGridViewTextBoxCell();
                    cel3.Value = XmlHelper.ReadAttribute(id, "Knife", "");
                    row.Cells.Add(cel3);

                    DataGridViewTextBoxCell cel4 = new DataGridViewTextBoxCell();
                    cel4.Value = XmlHelper.ReadAttribute(id, "Diam", "");
                    row.Cells.Add(cel4);

                    DataGridViewTextBoxCell cel5 = new DataGridViewTextBoxCell();
                    // Missing X, Y and Direction attributes are added to the node itself with
                    // defaults "0", "0" and "X". Simply showing the grid therefore changes the XML
                    // document.
                    if(id.Attributes.GetNamedItem("X") ==null)
                    {
                        XmlHelper.CreateAttribute(id, "X", "0");
                    }
                    cel5.Value = XmlHelper.ReadAttribute(id, "X", "");
                    row.Cells.Add(cel5);

                    DataGridViewTextBoxCell cel6 = new DataGridViewTextBoxCell();

                    if (id.Attributes.GetNamedItem("Y") == null)
                    {
                       XmlHelper.CreateAttribute(id, "Y", "0");
                    }
                    cel6.Value = XmlHelper.ReadAttribute(id, "Y", "");
                    row.Cells.Add(cel6);

                    DataGridViewTextBoxCell cel7 = new DataGridViewTextBoxCell();

                    if(id.Attributes.GetNamedItem("Direction")==null)
                    {
                        XmlHelper.CreateAttribute(id, "Direction", "X");
                    }
                    cel7.Value = XmlHelper.ReadAttribute(id, "Direction", "");
                    row.Cells.Add(cel7);

                    DataGridViewTextBoxCell cel8 = new DataGridViewTextBoxCell();
                    // Func and Type get no default attribute; when they are missing the cell shows
                    // the "" fallback.
                    cel8.Value = XmlHelper.ReadAttribute(id, "Func", "");
                    row.Cells.Add(cel8);

                    DataGridViewTextBoxCell cel9 = new DataGridViewTextBoxCell();
                    cel9.Value = XmlHelper.ReadAttribute(id, "Type", "");
                    row.Cells.Add(cel9);

                    dg1.Rows.Add(row);
                }
                catch
                {
                }
            }
        }
        #endregion

        private void cmsDg1_Opening(object sender, CancelEventArgs e)
        {

        }

        /// <summary>
        /// 切余料
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbRemnant_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Only this caller wraps CutRemnant in a try. The two text handlers below call it
                // directly.
                CutRemnant();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(CutPanelSetting), ex);
            }
        }

        private void txtMinLengthRem_TextChanged(object sender, EventArgs e)
        {
            // Each keystroke in either size box rewrites the Remnant node, so the stored sizes
            // follow the text as it is typed.
            CutRemnant();
        }

        private void txtMinWidthRem_TextChanged(object sender, EventArgs e)
        {
            CutRemnant();
        }

        private void CutRemnant()
        {
            // The minimum size boxes can be edited only while cutting remnants is switched on, yet
            // their values are still saved in both states.
            if (this.cbRemnant.Checked)
            {
                this.txtMinLengthRem.ReadOnly = false;
                this.txtMinWidthRem.ReadOnly = false;
            }
            else
            {
                this.txtMinLengthRem.ReadOnly = true;
                this.txtMinWidthRem.ReadOnly = true;
            }

            // The Remnant node lives in xmlDocMT. A missing node is created under Config with
            // Name, Value, Memo and both minimum sizes.
            XmlNode xmlNode = this.xmlDocMT.SelectSingleNode("Config/Remnant");
            if (xmlNode == null)
            {
                XmlNode xmlConfigNode = this.xmlDocMT.SelectSingleNode("Config");
                XmlElement element = XmlHelper.CreatElement(xmlConfigNode, "Remnant");
                XmlHelper.CreateAttribute(element, "Name", "切余料");
                XmlHelper.CreateAttribute(element, "Value", this.cbRemnant.Checked ? "1" : "0");
                XmlHelper.CreateAttribute(element, "Memo", "0 表示不切余料 1 表示切余料");
                float x = 0;
                // Text that does not parse as a float is replaced by a default: length "500" and
                // width "100". For example, an empty box stores "500".
                XmlHelper.CreateAttribute(element, "MinLengthRem", float.TryParse(txtMinLengthRem.Text.Trim(), out x) ? txtMinLengthRem.Text.Trim() : "500");
                XmlHelper.CreateAttribute(element, "MinWidthRem", float.TryParse(txtMinWidthRem.Text.Trim(), out x) ? txtMinWidthRem.Text.Trim() : "100");


                xmlConfigNode.AppendChild(element);
            }
            else
            {
                float x = 0;
                // Both branches write the same two size attributes, and only Value differs, "1"
                // when checked and "0" when not. An existing node without a Value attribute throws
                // here.
                if (this.cbRemnant.Checked)
                {
                   
                    xmlNode.Attributes.GetNamedItem("Value").Value = "1";
                    XmlHelper.ModifyAttribute(xmlNode, "MinLengthRem", float.TryParse(txtMinLengthRem.Text.Trim(), out x) ? txtMinLengthRem.Text.Trim() : "500");
                    XmlHelper.ModifyAttribute(xmlNode, "MinWidthRem", float.TryParse(txtMinWidthRem.Text.Trim(), out x) ? txtMinWidthRem.Text.Trim() : "100");
                }
                else
                {
                    xmlNode.Attributes.GetNamedItem("Value").Value = "0";
                    XmlHelper.ModifyAttribute(xmlNode, "MinLengthRem", float.TryParse(txtMinLengthRem.Text.Trim(), out x) ? txtMinLengthRem.Text.Trim() : "500");
                    XmlHelper.ModifyAttribute(xmlNode, "MinWidthRem", float.TryParse(txtMinWidthRem.Text.Trim(), out x) ? txtMinWidthRem.Text.Trim() : "100");
                }
            }
        }



        private void txtMillingCutter_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string value = this.txtMillingCutter.Text.Trim();
                float x = 0;
                // A failed parse leaves x at 0, so the prompt appears whenever the text is not a
                // float. Otherwise the trimmed text is stored exactly as typed.
                if (!float.TryParse(value, out x) && x <= 0)
                {
                    MessageBox.Show("请输入调用铣刀最小孔直径！");
                    return;
                }
                // If the MillingCutter section is missing, it is created with Name, Value and Memo
                // but no Enable attribute. Enable is added by the checkbox handler.
                XmlNode xmlNode = this.xmlDocMT.SelectSingleNode("Config/MillingCutter");
                if (xmlNode == null)
                {
                    XmlNode xmlConfigNode = this.xmlDocMT.SelectSingleNode("Config");
                    XmlElement element = XmlHelper.CreatElement(xmlConfigNode, "MillingCutter");
                    XmlHelper.CreateAttribute(element, "Name", "最小孔直径");
                    XmlHelper.CreateAttribute(element, "Value", value);
                    XmlHelper.CreateAttribute(element, "Memo", "调用铣刀开孔的孔直径");
                    xmlConfigNode.AppendChild(element);
                }
                else
                {
                    // A node created by the checkbox handler has only Enable, so Value is added
                    // here when it is missing.
                    XmlHelper.ModifyAttribute(xmlNode, "Value", value);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(CutPanelSetting), ex);
            }
        }

        private void cbMillingCutter_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                string value = "";
                // The checkbox also switches the diameter box on or off. The flag is stored as the
                // strings "true" and "false", not "1" and "0".
                if (this.cbMillingCutter.Checked)
                {
                    value = "true";
                    this.txtMillingCutter.Enabled = true;
                }
                else
                {
                    value = "false";
                    this.txtMillingCutter.Enabled = false;
                }
                // Either handler may create the MillingCutter node first. Here Enable is added
                // when it is missing and overwritten when it is present, so the order of the two
                // handlers does not matter.
                XmlNode xmlNode = this.xmlDocMT.SelectSingleNode("Config/MillingCutter");
                if (xmlNode == null)
                {
                    XmlNode xmlConfigNode = this.xmlDocMT.SelectSingleNode("Config");
                    XmlElement element = XmlHelper.CreatElement(xmlConfigNode, "MillingCutter");
                    XmlHelper.CreateAttribute(element, "Enable", value);
                    xmlConfigNode.AppendChild(element);
                }
                else
                {
                    XmlNode attribute = xmlNode.Attributes.GetNamedItem("Enable");
                    if (attribute == null)
                    {
                        XmlHelper.CreateAttribute(xmlNode, "Enable", value);
                    }
                    else
                    {
                        attribute.Value = value;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(CutPanelSetting), ex);
            }
        }

        /// <summary>
        /// 设置打孔方式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbDrillSet_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An empty selection does nothing. A text that matches none of the five cases keeps
            // code "0" and leaves txtMinWidth's read-only state unchanged.
            string value = this.cbDrillSet.Text.Trim();
            if (value != "")
            {
                try
                {
                    string dValue = "0";
                    // Each option text is mapped to the stored code 0 to 4, which matches the Memo
                    // text written below. For example, "双面打孔" stores Value "2".
                    switch (value)
                    {
                        case "不打孔":
                            dValue = "0";
                            this.txtMinWidth.ReadOnly = true;
                            break;
                        case "单面打孔":
                            dValue = "1";
                            this.txtMinWidth.ReadOnly = true;
                            break;
                        case "双面打孔":
                            dValue = "2";
                            this.txtMinWidth.ReadOnly = true;
                            break;
                        case "只开单面槽":
                            dValue = "3";
                            txtMinWidth.ReadOnly = true;
                            break;
                        // Only code 4 makes the minimum width box editable, because only that mode
                        // uses MinWidth.
                        case "指定宽度板件打孔开槽":
                            dValue = "4";
                            txtMinWidth.ReadOnly = false;
                            break;
                    }
                    // The width is stored as trimmed raw text with no number check, and it is
                    // written for every mode, not only for code 4.
                    string minWidtdh = txtMinWidth.Text.Trim();
                    XmlNode xmlNode = this.xmlDocMT.SelectSingleNode("Config/OutDrill");
                    if (xmlNode == null)
                    {
                        XmlNode xmlConfigNode = this.xmlDocMT.SelectSingleNode("Config");
                        XmlElement element = XmlHelper.CreatElement(xmlConfigNode, "OutDrill");
                        XmlHelper.CreateAttribute(element, "Name", "输出孔位");
                        XmlHelper.CreateAttribute(element, "Value", dValue);
                        XmlHelper.CreateAttribute(element, "MinWidth", minWidtdh);
                        XmlHelper.CreateAttribute(element, "Memo", "0 表示不输出孔位 1 表示输出单面孔位 2 输出双面孔位 3 表示只开单面槽 4 指定宽度板件打孔开槽");
                        xmlConfigNode.AppendChild(element);
                    }
                    else
                    {
                        // An existing OutDrill node must already have Value, MinWidth and Memo
                        // attributes. If one is missing, the exception is logged and the node is
                        // left partly updated.
                        xmlNode.Attributes.GetNamedItem("Value").Value = dValue;
                        xmlNode.Attributes.GetNamedItem("MinWidth").Value = minWidtdh;
                        xmlNode.Attributes.GetNamedItem("Memo").Value = "0 表示不输出孔位 1 表示输出单面孔位 2 输出双面孔位 3 表示只开单面槽 4 指定宽度板件打孔开槽";
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(typeof(CutPanelSetting), ex);
                }
            }
        }

        /// <summary>
        /// 后缀参数修改事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgv_Suffix_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // The suffix grid has the columns ID and Value. Editing needs a real, non-placeholder
            // current row, and a blank ID asks the user to pick a command line.
            if (dgv_Suffix.CurrentRow != null && !dgv_Suffix.CurrentRow.IsNewRow)
            {
                DataGridViewRow dr = dgv_Suffix.CurrentRow;

                string vid = dr.Cells[0].Value != null ? dr.Cells[0].Value.ToString() : "";
                string value = dr.Cells[1].Value != null ? dr.Cells[1].Value.ToString() : "";

                if (vid != "")
                {
                    // The dialog receives xmlDocMT, but the line it edits is in xmlDoc under
                    // NCSetting/Suffix.
                    fmValueEdit fmve = new fmValueEdit(this.xmlDocMT);
                    fmve.txtValue.Text = value;
                    if (fmve.ShowDialog() == DialogResult.OK)
                    {
                        // The grid cell is updated only when a Var with that ID exists, so the
                        // grid and the XML are either both changed or both left alone.
                        XmlNode xmlnode = xmlDoc.SelectSingleNode("Config/NCSetting/Suffix/Var[@ID='" + vid + "']");
                        if (xmlnode != null)
                        {
                            dr.Cells[1].Value = fmve.txtValue.Text;
                            xmlnode.Attributes.GetNamedItem("Value").Value = fmve.txtValue.Text;
                        }
                    }
                }
                else
                {
                    MessageBox.Show("请选择命令行！");
                }
            }
        }

        private void tsm_suffix_add_Click(object sender, EventArgs e)
        {
            fmValueEdit fmve = new fmValueEdit(this.xmlDocMT);
            if (fmve.ShowDialog() == DialogResult.OK)
            {
                // A missing Suffix section is created under NCSetting and then looked up again, so
                // parentNode refers to the attached node.
                XmlNode parentNode = xmlDoc.SelectSingleNode("Config/NCSetting/Suffix");
                if (parentNode == null)
                {
                    XmlNode xml_PN = xmlDoc.SelectSingleNode("Config/NCSetting");
                    XmlElement elem_Child = xmlDoc.CreateElement("Suffix");
                    xml_PN.AppendChild(elem_Child);
                    parentNode = xmlDoc.SelectSingleNode("Config/NCSetting/Suffix");
                }

                XmlNodeList nodeList = parentNode.SelectNodes("Var");
                // The new ID is the count of existing Var children plus one. For example, three
                // lines numbered 1 to 3 give ID 4.
                int vCount = nodeList.Count + 1;


                // If a Var already has that ID, nothing is added and the entered text is discarded
                // without a message. initSuffixData keeps IDs contiguous, so this happens only
                // with out-of-order IDs in the file.
                XmlNode nodeTemp = parentNode.SelectSingleNode("Var[@ID='" + vCount + "']");

                if (nodeTemp == null)
                {
                    XmlElement element = (XmlElement)parentNode;
                    XmlElement elem_Child = xmlDoc.CreateElement("Var");
                    elem_Child.SetAttribute("ID", vCount.ToString());
                    elem_Child.SetAttribute("Value", fmve.txtValue.Text.Trim());
                    element.AppendChild(elem_Child);

                    // The row is appended directly instead of rebuilding the grid, so the new line
                    // shows at the bottom with the same ID as its XML node.
                    DataGridViewRow row = new DataGridViewRow();
                    DataGridViewTextBoxCell cel = new DataGridViewTextBoxCell();
                    cel.Value = vCount;
                    row.Cells.Add(cel);

                    DataGridViewTextBoxCell cel2 = new DataGridViewTextBoxCell();
                    cel2.Value = fmve.txtValue.Text.Trim();
                    row.Cells.Add(cel2);

                    dgv_Suffix.Rows.Add(row);
                }
            }
        }

        private void tsm_suffix_modify_Click(object sender, EventArgs e)
        {
            // The cell event ignores sender and e and uses CurrentRow, so it can be called with
            // nulls to reuse the edit path from the menu.
            dgv_Suffix_CellDoubleClick(null, null);
        }

        private void tsm_suffix_delete_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定删除吗？删除后将不能恢复。", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Stop) == DialogResult.OK)
            {
                if (dgv_Suffix.CurrentRow != null && !dgv_Suffix.CurrentRow.IsNewRow)
                {
                    DataGridViewRow dr = dgv_Suffix.CurrentRow;

                    // The row's ID locates the node. initSuffixData then renumbers the remaining
                    // lines, e.g. deleting 2 of 1,2,3 leaves 1,2.
                    string vid = dr.Cells[0].Value != null ? dr.Cells[0].Value.ToString() : "";
                    XmlNode xmlnode = xmlDoc.SelectSingleNode("Config/NCSetting/Suffix/Var[@ID='" + vid + "']");
                    XmlNode xml_PN = xmlDoc.SelectSingleNode("Config/NCSetting/Suffix");
                    xml_PN.RemoveChild(xmlnode);
                    initSuffixData();
                }
            }
        }

        private void tsm_suffix_addparam_Click(object sender, EventArgs e)
        {

        }

        private void initSuffixData()
        {
            XmlNode xmlnode = xmlDoc.SelectSingleNode("Config/NCSetting/Suffix");

            if (xmlnode == null)
            { return; }

            // Renumbering walks every child node, while the grid below is filled only from the Var
            // children.
            int i = 1;
            foreach (XmlNode id in xmlnode.ChildNodes)
            {
                id.Attributes.GetNamedItem("ID").Value = i.ToString();
                i++;
            }

            XmlNodeList nodeList = xmlnode.SelectNodes("Var");
            dgv_Suffix.Rows.Clear();
            foreach (XmlNode id in nodeList)
            {
                // ID and Value are read before the try, so a Var missing either attribute throws
                // outside the per-row catch.
                string vid = id.Attributes.GetNamedItem("ID").Value;
                string value = id.Attributes.GetNamedItem("Value").Value;
                DataGridViewRow row = new DataGridViewRow();
                try
                {
                    DataGridViewTextBoxCell cel = new DataGridViewTextBoxCell();
                    cel.Value = vid;
                    row.Cells.Add(cel);

                    DataGridViewTextBoxCell cel2 = new DataGridViewTextBoxCell();
                    cel2.Value = value;
                    row.Cells.Add(cel2);

                    dgv_Suffix.Rows.Add(row);
                }
                catch
                {
                }
            }
        }


        /// <summary>
        /// 前缀菜单参数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgv_prefix_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Mirrors the suffix edit path for the NCSetting/Prefix lines: the same ID and Value
            // columns, the same dialog, and both grid and XML updated only when the node exists.
            if (dgv_prefix.CurrentRow != null && !dgv_prefix.CurrentRow.IsNewRow)
            {
                DataGridViewRow dr = dgv_prefix.CurrentRow;

                string vid = dr.Cells[0].Value != null ? dr.Cells[0].Value.ToString() : "";
                string value = dr.Cells[1].Value != null ? dr.Cells[1].Value.ToString() : "";

                if (vid != "")
                {
                    fmValueEdit fmve = new fmValueEdit(this.xmlDocMT);
                    fmve.txtValue.Text = value;
                    if (fmve.ShowDialog() == DialogResult.OK)
                    {
                        XmlNode xmlnode = xmlDoc.SelectSingleNode("Config/NCSetting/Prefix/Var[@ID='" + vid + "']");
                        if (xmlnode != null)
                        {
                            dr.Cells[1].Value = fmve.txtValue.Text;
                            xmlnode.Attributes.GetNamedItem("Value").Value = fmve.txtValue.Text;
                        }
                    }
                }
                else
                {
                    MessageBox.Show("请选择命令行！");
                }
            }
        }

        private void tsm_prefix_add_Click(object sender, EventArgs e)
        {
            fmValueEdit fmve = new fmValueEdit(this.xmlDocMT);
            if (fmve.ShowDialog() == DialogResult.OK)
            {
                // Same creation path as for suffixes: a missing Prefix section is added under
                // NCSetting and then fetched again.
                XmlNode parentNode = xmlDoc.SelectSingleNode("Config/NCSetting/Prefix");
                if (parentNode == null)
                {
                    XmlNode xml_PN = xmlDoc.SelectSingleNode("Config/NCSetting");
                    XmlElement elem_Child = xmlDoc.CreateElement("Prefix");
                    xml_PN.AppendChild(elem_Child);
                    parentNode = xmlDoc.SelectSingleNode("Config/NCSetting/Prefix");
                }

                XmlNodeList nodeList = parentNode.SelectNodes("Var");
                // The new prefix ID is count plus one, e.g. two lines give ID 3. It is added only
                // if no Var already carries that ID.
                int vCount = nodeList.Count + 1;


                XmlNode nodeTemp = parentNode.SelectSingleNode("Var[@ID='" + vCount + "']");

                if (nodeTemp == null)
                {
                    XmlElement element = (XmlElement)parentNode;
                    XmlElement elem_Child = xmlDoc.CreateElement("Var");
                    elem_Child.SetAttribute("ID", vCount.ToString());
                    elem_Child.SetAttribute("Value", fmve.txtValue.Text.Trim());
                    element.AppendChild(elem_Child);

                    DataGridViewRow row = new DataGridViewRow();
                    DataGridViewTextBoxCell cel = new DataGridViewTextBoxCell();
                    cel.Value = vCount;
                    row.Cells.Add(cel);

                    DataGridViewTextBoxCell cel2 = new DataGridViewTextBoxCell();
                    cel2.Value = fmve.txtValue.Text.Trim();
                    row.Cells.Add(cel2);

                    dgv_prefix.Rows.Add(row);
                }
            }

        }

        private void tsm_prefix_modify_Click(object sender, EventArgs e)
        {
            // The menu item reuses the double-click handler, which works on the current prefix row
            // and ignores its arguments.
            dgv_prefix_CellDoubleClick(null, null);
        }

        private void tsm_prefix_delete_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定删除吗？删除后将不能恢复。", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Stop) == DialogResult.OK)
            {
                if (dgv_prefix.CurrentRow != null && !dgv_prefix.CurrentRow.IsNewRow)
                {
                    DataGridViewRow dr = dgv_prefix.CurrentRow;

                    string vid = dr.Cells[0].Value != null ? dr.Cells[0].Value.ToString() : "";
                    XmlNode xmlnode = xmlDoc.SelectSingleNode("Config/NCSetting/Prefix/Var[@ID='" + vid + "']");
                    XmlNode xml_PN = xmlDoc.SelectSingleNode("Config/NCSetting/Prefix");
                    xml_PN.RemoveChild(xmlnode);
                    // Rebuilding after removal renumbers the remaining prefix lines so the grid
                    // IDs match the XML IDs again.
                    initPrefixData();
                }
            }
        }

        private void tsm_prefix_addparam_Click(object sender, EventArgs e)
        {

        }

        private void initPrefixData()
        {
            XmlNode xmlnode = xmlDoc.SelectSingleNode("Config/NCSetting/Prefix");

            if (xmlnode == null)
            { return; }

            // Same renumber-then-fill pass as initSuffixData, here for Prefix. A section without a
            // Prefix node leaves the grid as it is.
            int i = 1;
            foreach (XmlNode id in xmlnode.ChildNodes)
            {
                id.Attributes.GetNamedItem("ID").Value = i.ToString();
                i++;
            }

            XmlNodeList nodeList = xmlnode.SelectNodes("Var");
            dgv_prefix.Rows.Clear();
            foreach (XmlNode id in nodeList)
            {
                string vid = id.Attributes.GetNamedItem("ID").Value;
                string value = id.Attributes.GetNamedItem("Value").Value;
                DataGridViewRow row = new DataGridViewRow();
                try
                {
                    DataGridViewTextBoxCell cel = new DataGridViewTextBoxCell();
                    cel.Value = vid;
                    row.Cells.Add(cel);

                    DataGridViewTextBoxCell cel2 = new DataGridViewTextBoxCell();
                    cel2.Value = value;
                    row.Cells.Add(cel2);

                    dgv_prefix.Rows.Add(row);
                }
                catch
                {
                }
            }
        }

        private void dgv1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Edits one line of the QZ section of NCSetting through the same value dialog. The
            // grid and the node are changed together, and only when a Var with the row's ID
            // exists.
            if (dgv1.CurrentRow != null && !dgv1.CurrentRow.IsNewRow)
            {
                DataGridViewRow dr = dgv1.CurrentRow;

                string vid = dr.Cells[0].Value != null ? dr.Cells[0].Value.ToString() : "";
                string value = dr.Cells[1].Value != null ? dr.Cells[1].Value.ToString() : "";

                if (vid != "")
                {
                    fmValueEdit fmve = new fmValueEdit(this.xmlDocMT);
                    fmve.txtValue.Text = value;
                    if (fmve.ShowDialog() == DialogResult.OK)
                    {
                        // QZ lines are looked up by their ID attribute in xmlDoc, like the prefix
                        // and suffix lines.
                        XmlNode xmlnode = xmlDoc.SelectSingleNode("Config/NCSetting/QZ/Var[@ID='" + vid + "']");
                        if (xmlnode != null)
                        {
                            dr.Cells[1].Value = fmve.txtValue.Text;
                            xmlnode.Attributes.GetNamedItem("Value").Value = fmve.txtValue.Text;
                        }
                    }
                }
                else
                {
                    MessageBox.Show("请选择命令行！");
                }
            }
        }
    }
}
