/*
 * Event handlers for the CutPanelSetting form, each writing a control's new state straight into
 * the settings it stands for. Cutting options go into the in-memory XML document xmlDocMT under
 * Config/UserSet, path and rate options go to the INI file at ConfigIniPath through
 * FileHelper.InitWriteValue, and the DQZ, DZZ and DHZ grids mirror lists of Var elements in xmlDoc
 * under Config/NCSetting. Most UserSet writes go through UpdateCutConfig or SetCheckUserSetNode,
 * which create the element on first use and otherwise overwrite its Value and Memo attributes.
 * buttonEx1_Click saves the XML documents to disk, packs the Config, data and Report folders into
 * a zip and uploads it under the maker name typed in textCS.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using ICSharpCode.SharpZipLib.Zip;
using tordatra.Log;
using System.IO;
namespace tordatra
{
    public partial class CutPanelSetting : Form
    {
        #region 公共函数
        /// <summary>
        /// Runs on every edit of the X box. Text that float.TryParse rejects, such as an empty box
        /// or "abc", shows the prompt and changes nothing. Text that passes, such as "12.5", is
        /// stored as typed and trimmed, not as the parsed float, in the X attribute of
        /// Config/UserSet/LableOffset in xmlDocMT.
        /// </summary>
        private void txtLableOffsetX_TextChanged(object sender, EventArgs e)
        {
            float _f;
            if (!float.TryParse(txtLableOffsetX.Text.Trim(), out _f))
            {
                MessageBox.Show("请输入标签X方向偏移数值！");
                return;
            }
            // Config/UserSet is taken to be present in xmlDocMT, because a new LableOffset element
            // is appended to it below.
            XmlNode root = xmlDocMT.SelectSingleNode("Config/UserSet");
            XmlNode node = xmlDocMT.SelectSingleNode("Config/UserSet/LableOffset");
            if (node == null)
            {
                // When there is no LableOffset yet, it is created with both X and Y taken from the
                // two boxes' current text. After that, an edit in either box only has to update
                // one attribute.
                XmlElement elOffset = xmlDocMT.CreateElement("LableOffset");
                root.AppendChild(elOffset);
                elOffset.SetAttribute("X", txtLableOffsetX.Text.Trim());
                elOffset.SetAttribute("Y", txtLableOffsetY.Text.Trim());
            }
            else
            {
                // An existing LableOffset that has no X attribute gets one through
                // XmlHelper.CreateAttribute; otherwise the value of the existing X attribute is
                // overwritten. Y is not touched on this path.
                XmlNode att = node.Attributes.GetNamedItem("X");
                if (att == null)
                {
                    XmlHelper.CreateAttribute(node, "X", txtLableOffsetX.Text.Trim());
                }
                else
                {
                    node.Attributes.GetNamedItem("X").Value = txtLableOffsetX.Text.Trim();
                }
            }
        }
        /// <summary>
        /// Works like the X handler, with the same validation and the same element, and it also
        /// creates both attributes when LableOffset is missing. On an existing element only Y is
        /// written.
        /// </summary>
        private void txtLableOffsetY_TextChanged(object sender, EventArgs e)
        {
            float _f;
            if (!float.TryParse(txtLableOffsetY.Text.Trim(), out _f))
            {
                MessageBox.Show("请输入标签Y方向偏移数值！");
                return;
            }
            XmlNode root = xmlDocMT.SelectSingleNode("Config/UserSet");
            XmlNode node = xmlDocMT.SelectSingleNode("Config/UserSet/LableOffset");
            if (node == null)
            {
                //没有就增加这个节点
                XmlElement elOffset = xmlDocMT.CreateElement("LableOffset");
                root.AppendChild(elOffset);
                elOffset.SetAttribute("X", txtLableOffsetX.Text.Trim());
                elOffset.SetAttribute("Y", txtLableOffsetY.Text.Trim());
            }
            else
            {
                // Adds Y if it is absent, or else overwrites it. X keeps whatever value it already
                // had.
                XmlNode att = node.Attributes.GetNamedItem("Y");
                if (att == null)
                {
                    XmlHelper.CreateAttribute(node, "Y", txtLableOffsetY.Text.Trim());
                }
                else
                {
                    node.Attributes.GetNamedItem("Y").Value = txtLableOffsetY.Text.Trim();
                }
            }
        }

       
        /// <summary>
        /// Stored in xmlDocMT as Config/UserSet/Inclination, with Value "1" when checked and "0"
        /// when not. UpdateCutConfig also writes the Memo again on each call.
        /// </summary>
        private void cbIsInclination_CheckedChanged(object sender, EventArgs e)
        {
            string t = cbIsInclination.Checked ? "1" : "0";
            UpdateCutConfig("Config/UserSet", "Inclination", t, "0 表示默认不铣到下一个点  1 表示斜下刀铣到下一个点");
        }
        /// <summary>
        /// RealRate goes to section Global of the INI file at ConfigIniPath, not to the XML
        /// documents, so the save button's XML saves do not include it.
        /// </summary>
        private void cbRealRate_CheckedChanged(object sender, EventArgs e)
        {
            string t = cbRealRate.Checked ? "1" : "0";
            tordatra.FileHelper.InitWriteValue("Global", "RealRate", t, ConfigIniPath);
        }

        private void cbAutoBoard_CheckedChanged(object sender, EventArgs e)
        {
            // This value is stored inverted: a checked box writes "0" and an unchecked box writes
            // "1". Code that reads Global/AutoBoard must therefore treat "0" as the checked state.
            string t = cbAutoBoard.Checked ? "0" : "1";
            tordatra.FileHelper.InitWriteValue("Global", "AutoBoard", t, ConfigIniPath);
        }

        /// <summary>
        /// Writes "1" or "0" to Config/UserSet/LastPanelDoubleCut, using the same create-or-update
        /// path as Inclination.
        /// </summary>
        private void cbLastPanelDoubleCut_CheckedChanged(object sender, EventArgs e)
        {
            string t = cbLastPanelDoubleCut.Checked ? "1" : "0";
            UpdateCutConfig("Config/UserSet", "LastPanelDoubleCut", t, "0 表示默认规则  1 表示最后一个工件两刀开");
        }

        private void cbDrinkDoubleCut_CheckedChanged(object sender, EventArgs e)
        {
            string t = cbDrinkDoubleCut.Checked ? "1" : "0";
            UpdateCutConfig("Config/UserSet", "DrinkDoubleCut", t, "0 表示默认正常规则  1 表示酒格架两刀开");
        }

        private void cbSmallMiddle_CheckedChanged(object sender, EventArgs e)
        {
            string t = cbSmallMiddle.Checked ? "1" : "0";
            // SmallMiddle is a Global INI key, like RealRate, and uses the direct mapping: checked
            // writes "1".
            tordatra.FileHelper.InitWriteValue("Global", "SmallMiddle", t, ConfigIniPath);
        }


        /// <summary>
        /// The text only has to parse as a float; the trimmed text itself is what is written to
        /// Global/MinTrim. If parsing fails, the prompt is shown and the old INI value stays.
        /// </summary>
        private void txtMinTrim_TextChanged(object sender, EventArgs e)
        {
            float t = 0;
            if (!float.TryParse(txtMinTrim.Text.Trim(), out t))
            {
                MessageBox.Show("请输入数字！");
                return;
            }
            tordatra.FileHelper.InitWriteValue("Global", "MinTrim", txtMinTrim.Text.Trim(), ConfigIniPath);
        }

        /// <summary>
        /// The dialog only fills txtRelsutPath. Storing the path is left to
        /// txtRelsutPath_TextChanged, which fires when the text actually changes, so cancelling the
        /// dialog or choosing the same folder again writes nothing.
        /// </summary>
        private void btnRelsutPath_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fb = new FolderBrowserDialog();
            if (fb.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                txtRelsutPath.Text = fb.SelectedPath;
            }

        }

        /// <summary>
        /// The path is written to PlantPath/NcSavePath only if the folder exists. Because this runs
        /// on each keystroke, a path typed by hand is checked at every partial step, and each step
        /// that does not exist shows the prompt.
        /// </summary>
        private void txtRelsutPath_TextChanged(object sender, EventArgs e)
        {
            string folderPath = txtRelsutPath.Text.Trim();  //生成文件路径
            if (!System.IO.Directory.Exists(folderPath))
            {
                MessageBox.Show("路径不存在！");
                return;
            }
            tordatra.FileHelper.InitWriteValue("PlantPath", "NcSavePath", folderPath, ConfigIniPath);
        }

        private void btnOrderData_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fb = new FolderBrowserDialog();
            if (fb.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                txtOrderData.Text = fb.SelectedPath;
            }
        }

        /// <summary>
        /// Follows the same rule as the result path: only an existing folder is written, here to
        /// PlantPath/OrderData.
        /// </summary>
        private void txtOrderData_TextChanged(object sender, EventArgs e)
        {
            string folderPath = txtOrderData.Text.Trim();  //订单数据txt路径
            if (!System.IO.Directory.Exists(folderPath))
            {
                MessageBox.Show("路径不存在！");
                return;
            }
             tordatra.FileHelper.InitWriteValue("PlantPath", "OrderData", folderPath, ConfigIniPath);
        }

        private void btnBatchPath_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fb = new FolderBrowserDialog();
            if (fb.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                txtBatchPath.Text = fb.SelectedPath;
            }
        }

        /// <summary>
        /// Only an existing folder is written, here to PlantPath/BatchPath.
        /// </summary>
        private void txtBatchPath_TextChanged(object sender, EventArgs e)
        {
            string folderPath = txtBatchPath.Text.Trim();  //排版批次数据路径
            if (!System.IO.Directory.Exists(folderPath))
            {
                MessageBox.Show("路径不存在！");
                return;
            }
              tordatra.FileHelper.InitWriteValue("PlantPath", "BatchPath", folderPath, ConfigIniPath);
        }




        private void tWorkPathInfo_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fb = new FolderBrowserDialog();
            if (fb.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                txtWorkPathInfo.Text = fb.SelectedPath;
            }
        }
        /// <summary>
        /// Unlike the other three path boxes, WorkPath is written with no existence check, so empty
        /// text or a path that does not exist is stored as it is.
        /// </summary>
        private void txtWorkPathInfo_TextChanged(object sender, EventArgs e)
        {
            string folderPath = txtWorkPathInfo.Text.Trim();
            tordatra.FileHelper.InitWriteValue("PlantPath", "WorkPath", folderPath, ConfigIniPath);
        }
        /// <summary>
        /// Maps the combo's display text to a digit, so that "3号铣边" is stored as Value "3".
        /// Config/UserSet must exist, since its GroveEdge child is looked up and, if needed,
        /// appended to it.
        /// </summary>
        private void cbGroveEdge_SelectedIndexChanged(object sender, EventArgs e)
        {
            XmlNode root = xmlDocMT.SelectSingleNode("Config/UserSet");
            XmlNode node = root.SelectSingleNode("GroveEdge");
            string t = cbGroveEdge.Text;
            switch (t)
            {
                case "1号铣边":
                    t = "1";
                    break;
                case "2号铣边":
                    t = "2";
                    break;
                case "3号铣边":
                    t = "3";
                    break;
                case "4号铣边":
                    t = "4";
                    break;
                // Any text outside the four listed entries is stored unchanged as Value.
                default:
                    break;
            }
            // Uses the same create-or-update steps as UpdateCutConfig, with the path fixed to
            // Config/UserSet/GroveEdge. The Memo is written again on every change.
            if (node == null)
            {
                XmlElement element = xmlDocMT.CreateElement("GroveEdge");
                root.AppendChild(element);
                element.SetAttribute("Value", t);
                element.SetAttribute("Memo", "默认 1号铣边 2 表示2号铣边  3表示3号铣边 4 表示4号铣边");
            }
            else
            {
                XmlElement element = (XmlElement)node;
                element.SetAttribute("Value", t);
                element.SetAttribute("Memo", "默认 1号铣边 2 表示2号铣边  3表示3号铣边 4 表示4号铣边");
            }
        }

        private void cbCutPanelEdge_CheckedChanged(object sender, EventArgs e)
        {
            string t = cbCutPanelEdge.Checked ? "1" : "0";
            UpdateCutConfig("Config/UserSet", "CutPanelEdge", t, "0 表示默认不铣边  1 表示铣边");
        }
        /// <summary>
        /// Finds the parent element by the absolute XPath toolExp, then the child named curExp
        /// under it. If the child is missing it is created and appended; in both cases Value and
        /// Memo are set, and any earlier Memo is replaced.
        /// </summary>
        private void UpdateCutConfig(string toolExp, string curExp, string value, string memo)
        {
            XmlNode root = xmlDocMT.SelectSingleNode(toolExp);
            XmlNode node = root.SelectSingleNode(curExp);
            if (node == null)
            {
                // curExp serves both as the relative XPath and as the new element's name, so it
                // must be a plain element name such as "G0" and not a path.
                XmlElement element = xmlDocMT.CreateElement(curExp);
                root.AppendChild(element);
                element.SetAttribute("Value", value);
                element.SetAttribute("Memo", memo);
            }
            else
            {
                XmlElement element = (XmlElement)node;
                element.SetAttribute("Value", value);
                element.SetAttribute("Memo", memo);
            }
        }

        /// <summary>
        /// An empty box falls back to the key itself, so clearing txtMoveCutTool stores Value "G0"
        /// rather than an empty command.
        /// </summary>
        private void txtMoveCutTool_TextChanged(object sender, EventArgs e)
        {
            string t = txtMoveCutTool.Text.Trim();
            UpdateCutConfig("Config/UserSet", "G0", t == "" ? "G0" : t, "移动刀具命令");
        }

        private void txtCudCmd_TextChanged(object sender, EventArgs e)
        {
            string t = txtCudCmd.Text.Trim();
            // G1 uses the same empty-text fallback: blank text stores "G1".
            UpdateCutConfig("Config/UserSet", "G1", t == "" ? "G1" : t, "移动加工刀具命令");
        }

        private void txtG2_TextChanged(object sender, EventArgs e)
        {
            string t = txtG2.Text.Trim();
            UpdateCutConfig("Config/UserSet", "G2", t == "" ? "G2" : t, "顺时针铣圆弧命令");
        }

        private void txtG3_TextChanged(object sender, EventArgs e)
        {
            string t = txtG3.Text.Trim();
            UpdateCutConfig("Config/UserSet", "G3", t == "" ? "G3" : t, "逆时针铣圆弧命令");
        }

        /// <summary>
        /// The R element follows the same fallback, so blank text stores "R".
        /// </summary>
        private void txtR_TextChanged(object sender, EventArgs e)
        {
            string t = txtR.Text.Trim();
            UpdateCutConfig("Config/UserSet", "R", t == "" ? "R" : t, "铣圆弧命令");
        }

        private void cb_FlipCutZeroEdge_CheckedChanged(object sender, EventArgs e)
        {
            string t = cb_FlipCutZeroEdge.Checked ? "1" : "0";
            UpdateCutConfig("Config/UserSet", "FlipCutZeroEdge", t, "翻板前铣边是否铣零点边 0 表示默认不铣边  1 表示铣");
        }

        /// <summary>
        /// Checkbox options from here on go through SetCheckUserSetNode rather than
        /// UpdateCutConfig. Both write the same Value and Memo shape under Config/UserSet.
        /// </summary>
        private void cb_IsEnableDocument_CheckedChanged(object sender, EventArgs e)
        {
            string t = cb_IsEnableDocument.Checked ? "1" : "0";
            SetCheckUserSetNode("IsEnableDocument", t, "是否启用 加工文档前后缀独立设置 0 表示默认不启用  1 表示铣 启用");
        }

        /// <summary>
        /// Does the same as UpdateCutConfig("Config/UserSet", element, value, memo): it finds or
        /// creates the named child of Config/UserSet and overwrites its Value and Memo.
        /// </summary>
        private void SetCheckUserSetNode(string element,string value,string memo)
        {
            XmlNode root = xmlDocMT.SelectSingleNode("Config/UserSet");
            XmlNode node = root.SelectSingleNode(element);
            if (node == null)
            {
                XmlElement element_N = xmlDocMT.CreateElement(element);
                root.AppendChild(element_N);
                element_N.SetAttribute("Value", value);
                element_N.SetAttribute("Memo", memo);
            }
            else
            {
                XmlElement element_N = (XmlElement)node;
                element_N.SetAttribute("Value", value);
                element_N.SetAttribute("Memo", memo);
            }
        }

        /// <summary>
        /// The reading side of the checkbox settings. The box is checked only when the read
        /// attribute is exactly "1"; any other text, such as "0" or "true", leaves it unchecked.
        /// </summary>
        private void ReadCheckUserSetNode(CheckBox checkBox,string element,string attr="Value")
        {
            XmlNode root = xmlDocMT.SelectSingleNode("Config/UserSet");
            XmlNode node = root.SelectSingleNode(element);
            // "0" is passed as the default that XmlHelper.ReadAttribute receives along with the
            // node, which may be null when the element does not exist.
            string t = tordatra.XmlHelper.ReadAttribute(node, attr, "0");
            checkBox.Checked = t == "1" ? true : false;
        }

        private void cb_IsEnableDoubleRowDrill_CheckedChanged(object sender, EventArgs e)
        {
            string t = cb_IsEnableDoubleRowDrill.Checked ? "1" : "0";
            SetCheckUserSetNode("IsEnableDoubleRowDrill", t, "是否启用双排钻打孔 0 表示默认不启用  1 表示启用");
        }

        private void cbSplitDir_CheckedChanged(object sender, EventArgs e)
        {
            string t = cbSplitDir.Checked ? "1" : "0";
            SetCheckUserSetNode("IsSplitDir", t, "是否分目录生成生产文件 0 表示默认不启用  1 表示启用");
        }

        private void cb_IsCutHorizontal_CheckedChanged(object sender, EventArgs e)
        {
            string t = cb_IsCutHorizontal.Checked ? "1" : "0";
            SetCheckUserSetNode("IsCutHorizontal", t, "是否只切割横向/默认铣一圈 0 表示默认铣一圈  1 表示只切割横向");
        }

        private void cb_IsNoGrove_CheckedChanged(object sender, EventArgs e)
        {
            string t = cb_IsNoGrove.Checked ? "1" : "0";
            SetCheckUserSetNode("IsNoGrove", t, "是否不加工槽 0 表示默加工  1 表示不加工");
        }

        private void cbCutDrillOnceCycle_CheckedChanged(object sender, EventArgs e)
        {
            string t = cbCutDrillOnceCycle.Checked ? "1" : "0";
            SetCheckUserSetNode("CutDrillOnceCycle", t, "铣刀铣孔是否只铣一圈 0 表示默大于等于1圈  1 表示只铣一圈");
        }


        private void cbPriorityMinPanel_CheckedChanged(object sender, EventArgs e)
        {
            string t = cbPriorityMinPanel.Checked ? "1" : "0";
            SetCheckUserSetNode("PriorityMinPanel", t, "优先小板开料 1 不优先小板开料 0");
        }

        /// <summary>
        /// Stores the state of chOneFileCut, whatever the handler is called, as
        /// Config/UserSet/OneFileCut.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            string t = chOneFileCut.Checked ? "1" : "0";
            SetCheckUserSetNode("OneFileCut", t, "正反面打孔只输出一个文件 1  正反面打孔只输出两个个文件0");
        }
        private void dgv1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }
        /// <summary>
        /// Runs the edit for the selected DQZ row. The grid handler never reads sender or e, so
        /// passing null for both is enough.
        /// </summary>
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            dgvQ_CellContentClick(null, null);
        }

        /// <summary>
        /// Adds a DQZ prefix entry. After the dialog returns OK, its txtValue text becomes a new
        /// Var in xmlDoc and a matching row in dgvQ.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {

            fmValueEdit f = new fmValueEdit(xmlDocMT);
            if (f.ShowDialog() == DialogResult.OK)
            {
                // The new Var goes into xmlDoc, even though the dialog was built with xmlDocMT.
                XmlNode node = xmlDoc.SelectSingleNode("Config/NCSetting/DQZ");
                if (node == null)
                {    //没有就增加这个节点
                    // The DQZ container is created only when Config/NCSetting exists. Otherwise
                    // node stays null and the text entered in the dialog is dropped without a
                    // message.
                    XmlNode root = xmlDoc.SelectSingleNode("Config/NCSetting");
                    if (root != null)
                    {
                        XmlElement element = (XmlElement)root;
                        XmlElement elOffset = xmlDoc.CreateElement("DQZ");
                        elOffset.SetAttribute("ID", "单文件加工前缀");
                        element.AppendChild(elOffset);
                        node = elOffset;
                    }
                }
                if (node != null)
                {
                    XmlNodeList list = node.SelectNodes("Var");
                    // The new ID is the number of existing Vars plus one; with IDs 1 and 2
                    // present, the new Var gets ID 3.
                    int t = list.Count + 1;
                    // If a Var already has the computed ID, nothing is added and no message is
                    // shown. For example, after deleting ID 1 from 1, 2 and 3, the count is 2, so
                    // t is 3, which is taken.
                    XmlNode varNood = node.SelectSingleNode("Var[@ID='" + t + "']");
                    if (varNood == null)
                    {
                        XmlElement element = (XmlElement)node;
                        XmlElement elOffset = xmlDoc.CreateElement("Var");
                        elOffset.SetAttribute("ID", t.ToString());
                        elOffset.SetAttribute("Value", f.txtValue.Text.Trim());
                        element.AppendChild(elOffset);

                        // The row holds the ID in cell 0 and the value in cell 1, the same order
                        // the edit and delete handlers read back.
                        DataGridViewRow row = new DataGridViewRow();
                        DataGridViewTextBoxCell tb_ID = new DataGridViewTextBoxCell();
                        tb_ID.Value = t;
                        row.Cells.Add(tb_ID);
                        DataGridViewTextBoxCell tb_Value = new DataGridViewTextBoxCell();
                        tb_Value.Value = f.txtValue.Text.Trim();
                        row.Cells.Add(tb_Value);
                        dgvQ.Rows.Add(row);
                    }
                }

            }
        }

        private void cms_DQZSetting_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        /// <summary>
        /// Adds an entry to DZZ and dgvZ, with the same ID rule, duplicate skip and missing-parent
        /// behaviour as the DQZ add.
        /// </summary>
        private void toolStripMenuItem5_Click(object sender, EventArgs e)
        {
            fmValueEdit f = new fmValueEdit(xmlDocMT);
            if (f.ShowDialog() == DialogResult.OK)
            {
                XmlNode node = xmlDoc.SelectSingleNode("Config/NCSetting/DZZ");
                if (node == null)
                {    //没有就增加这个节点
                    XmlNode root = xmlDoc.SelectSingleNode("Config/NCSetting");
                    if (root != null)
                    {
                        XmlElement element = (XmlElement)root;
                        XmlElement elOffset = xmlDoc.CreateElement("DZZ");
                        elOffset.SetAttribute("ID", "单文件加工中缀");
                        element.AppendChild(elOffset);
                        node = elOffset;
                    }
                }
                if (node != null)
                {
                    XmlNodeList list = node.SelectNodes("Var");
                    int t = list.Count + 1;
                    XmlNode varNood = node.SelectSingleNode("Var[@ID='" + t + "']");
                    if (varNood == null)
                    {
                        XmlElement element = (XmlElement)node;
                        XmlElement elOffset = xmlDoc.CreateElement("Var");
                        elOffset.SetAttribute("ID", t.ToString());
                        elOffset.SetAttribute("Value", f.txtValue.Text.Trim());
                        element.AppendChild(elOffset);

                        DataGridViewRow row = new DataGridViewRow();
                        DataGridViewTextBoxCell tb_ID = new DataGridViewTextBoxCell();
                        tb_ID.Value = t;
                        row.Cells.Add(tb_ID);
                        DataGridViewTextBoxCell tb_Value = new DataGridViewTextBoxCell();
                        tb_Value.Value = f.txtValue.Text.Trim();
                        row.Cells.Add(tb_Value);
                        dgvZ.Rows.Add(row);
                    }
                }

            }
        }

        /// <summary>
        /// Adds an entry to DHZ and dgvH, with the same ID rule and duplicate skip as the other two
        /// lists.
        /// </summary>
        private void toolStripMenuItem9_Click(object sender, EventArgs e)
        {
            fmValueEdit f = new fmValueEdit(xmlDocMT);
            if (f.ShowDialog() == DialogResult.OK)
            {
                XmlNode node = xmlDoc.SelectSingleNode("Config/NCSetting/DHZ");
                if (node == null)
                {    //没有就增加这个节点
                    XmlNode root = xmlDoc.SelectSingleNode("Config/NCSetting");
                    if (root != null)
                    {
                        XmlElement element = (XmlElement)root;
                        XmlElement elOffset = xmlDoc.CreateElement("DHZ");
                        elOffset.SetAttribute("ID", "单文件加工中缀");
                        element.AppendChild(elOffset);
                        node = elOffset;
                    }
                }
                if (node != null)
                {
                    XmlNodeList list = node.SelectNodes("Var");
                    int t = list.Count + 1;
                    XmlNode varNood = node.SelectSingleNode("Var[@ID='" + t + "']");
                    if (varNood == null)
                    {
                        XmlElement element = (XmlElement)node;
                        XmlElement elOffset = xmlDoc.CreateElement("Var");
                        elOffset.SetAttribute("ID", t.ToString());
                        elOffset.SetAttribute("Value", f.txtValue.Text.Trim());
                        element.AppendChild(elOffset);

                        DataGridViewRow row = new DataGridViewRow();
                        DataGridViewTextBoxCell tb_ID = new DataGridViewTextBoxCell();
                        tb_ID.Value = t;
                        row.Cells.Add(tb_ID);
                        DataGridViewTextBoxCell tb_Value = new DataGridViewTextBoxCell();
                        tb_Value.Value = f.txtValue.Text.Trim();
                        row.Cells.Add(tb_Value);
                        dgvH.Rows.Add(row);
                    }
                }

            }
        }

        /// <summary>
        /// Edits the grid's current row, not necessarily the cell that was clicked, which lets the
        /// menu item call it with null arguments. The placeholder new row is ignored.
        /// </summary>
        private void dgvQ_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvQ.CurrentRow != null && !dgvQ.CurrentRow.IsNewRow)
            {
                DataGridViewRow row = dgvQ.CurrentRow;
                string id = row.Cells[0].Value != null ? row.Cells[0].Value.ToString() : "";
                string value = row.Cells[1].Value != null ? row.Cells[1].Value.ToString() : "";

                // A row whose ID cell is empty cannot be matched to a Var, so the user is asked to
                // choose a command row.
                if (id != "")
                {
                    fmValueEdit f = new fmValueEdit(xmlDocMT);
                    f.txtValue.Text = value;
                    if (f.ShowDialog() == DialogResult.OK)
                    {
                        // The Var is found by its ID attribute. The grid cell and the XML are
                        // changed together, and only when that Var exists, so if it is missing
                        // both keep their old value.
                        XmlNode node = xmlDoc.SelectSingleNode("Config/NCSetting/DQZ/Var[@ID='" + id + "']");
                        if (node != null)
                        {
                            row.Cells[1].Value = f.txtValue.Text;
                            // The Var must already carry a Value attribute. The edited text is
                            // stored as typed, without the trim applied when adding.
                            node.Attributes.GetNamedItem("Value").Value = f.txtValue.Text;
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
        /// Edits the current dgvZ row against Config/NCSetting/DZZ in the same way as the DQZ edit.
        /// </summary>
        private void dgvZ_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvZ.CurrentRow != null && !dgvZ.CurrentRow.IsNewRow)
            {
                DataGridViewRow row = dgvZ.CurrentRow;
                string id = row.Cells[0].Value != null ? row.Cells[0].Value.ToString() : "";
                string value = row.Cells[1].Value != null ? row.Cells[1].Value.ToString() : "";

                if (id != "")
                {
                    fmValueEdit f = new fmValueEdit(xmlDocMT);
                    f.txtValue.Text = value;
                    if (f.ShowDialog() == DialogResult.OK)
                    {
                        XmlNode node = xmlDoc.SelectSingleNode("Config/NCSetting/DZZ/Var[@ID='" + id + "']");
                        if (node != null)
                        {
                            row.Cells[1].Value = f.txtValue.Text;
                            node.Attributes.GetNamedItem("Value").Value = f.txtValue.Text;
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
        /// Reuses the DZZ grid edit for the current row; the null arguments are never read.
        /// </summary>
        private void toolStripMenuItem6_Click(object sender, EventArgs e)
        {
            dgvZ_CellContentClick(null, null);
        }

        /// <summary>
        /// Edits the current dgvH row against Config/NCSetting/DHZ in the same way as the DQZ edit.
        /// </summary>
        private void dgvH_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvH.CurrentRow != null && !dgvH.CurrentRow.IsNewRow)
            {
                DataGridViewRow row = dgvH.CurrentRow;
                string id = row.Cells[0].Value != null ? row.Cells[0].Value.ToString() : "";
                string value = row.Cells[1].Value != null ? row.Cells[1].Value.ToString() : "";

                if (id != "")
                {
                    fmValueEdit f = new fmValueEdit(xmlDocMT);
                    f.txtValue.Text = value;
                    if (f.ShowDialog() == DialogResult.OK)
                    {
                        XmlNode node = xmlDoc.SelectSingleNode("Config/NCSetting/DHZ/Var[@ID='" + id + "']");
                        if (node != null)
                        {
                            row.Cells[1].Value = f.txtValue.Text;
                            node.Attributes.GetNamedItem("Value").Value = f.txtValue.Text;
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
        /// Reuses the DHZ grid edit for the current row.
        /// </summary>
        private void toolStripMenuItem10_Click(object sender, EventArgs e)
        {
            dgvH_CellContentClick(null, null);
        }

        /// <summary>
        /// Deletes the selected DQZ entry, but only after the user confirms. The ID in cell 0 must
        /// match a Var under Config/NCSetting/DQZ.
        /// </summary>
        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {

            if (MessageBox.Show("确定删除吗？删除后将不能恢复。", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Hand) == DialogResult.OK)
            {
                if (dgvQ.CurrentRow != null && !dgvQ.CurrentRow.IsNewRow)
                {
                    DataGridViewRow row = dgvQ.CurrentRow;
                    string id = row.Cells[0].Value != null ? row.Cells[0].Value.ToString() : "";
                    XmlNode node = xmlDoc.SelectSingleNode("Config/NCSetting/DQZ/Var[@ID='" + id + "']");
                    XmlNode root = xmlDoc.SelectSingleNode("Config/NCSetting/DQZ");
                    // The Var is removed from xmlDoc before initDQZData is called. The remaining
                    // IDs are not renumbered here, so deleting ID 2 of 1, 2 and 3 leaves 1 and 3.
                    root.RemoveChild(node);
                    initDQZData();

                }
            }
        }

        /// <summary>
        /// Confirms, then removes the current row's Var from DZZ and calls initDZZData.
        /// </summary>
        private void toolStripMenuItem7_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定删除吗？删除后将不能恢复。", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Hand) == DialogResult.OK)
            {
                if (dgvZ.CurrentRow != null && !dgvZ.CurrentRow.IsNewRow)
                {
                    DataGridViewRow row = dgvZ.CurrentRow;
                    string id = row.Cells[0].Value != null ? row.Cells[0].Value.ToString() : "";
                    XmlNode node = xmlDoc.SelectSingleNode("Config/NCSetting/DZZ/Var[@ID='" + id + "']");
                    XmlNode root = xmlDoc.SelectSingleNode("Config/NCSetting/DZZ");
                    root.RemoveChild(node);
                    initDZZData();
                }
            }
        }

        /// <summary>
        /// Confirms, then removes the current row's Var from DHZ and calls initDHZData.
        /// </summary>
        private void toolStripMenuItem11_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定删除吗？删除后将不能恢复。", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Hand) == DialogResult.OK)
            {
                if (dgvH.CurrentRow != null && !dgvH.CurrentRow.IsNewRow)
                {
                    DataGridViewRow row = dgvH.CurrentRow;
                    string id = row.Cells[0].Value != null ? row.Cells[0].Value.ToString() : "";
                    XmlNode node = xmlDoc.SelectSingleNode("Config/NCSetting/DHZ/Var[@ID='" + id + "']");
                    XmlNode root = xmlDoc.SelectSingleNode("Config/NCSetting/DHZ");
                    root.RemoveChild(node);
                    initDHZData();
                }
            }
        }

        /// <summary>
        /// Stores "1" when square holes are to be cut along their path and "0" for the general
        /// rule, under Config/UserSet/SquarePathIn.
        /// </summary>
        private void chSquarePathIn_CheckedChanged(object sender, EventArgs e)
        {
            string t = chSquarePathIn.Checked ? "1" : "0";
            SetCheckUserSetNode("SquarePathIn", t, "方形孔按照路径开 1  方形孔按照一般规则开0");
        }

        #endregion
        /// <summary>
        /// 压缩 xml文件到zip下面
        /// </summary>
        public static void CompressZip(string soruceDir, string zipFileName)
        {
            // soruceDir must be non-empty. A trailing separator is added when it is missing, so
            // "C:\app\configg" is passed to zip as "C:\app\configg\".
            if (soruceDir[soruceDir.Length - 1] != Path.DirectorySeparatorChar)
            {
                soruceDir += Path.DirectorySeparatorChar;
            }
            // File.Create overwrites any existing file of that name. SetLevel takes SharpZipLib's
            // 0 to 9 scale, where 6 is a middle setting between speed and size.
            ZipOutputStream zipOut = new ZipOutputStream(File.Create(zipFileName));
            zipOut.SetLevel(6);
            zip(soruceDir, zipOut, soruceDir, zipFileName);
            // Finish writes the zip's closing directory, and Close then releases the underlying
            // file. Both must run after zip has added every entry.
            zipOut.Finish();
            zipOut.Close();
        }

        /// <summary>
        /// Saves the three XML documents, copies the Config, data and Report folders into a
        /// temporary configg folder beside the application, zips it to configg.zip, deletes the
        /// folder, and uploads the zip under the maker name. Any exception is logged and not shown
        /// to the user.
        /// </summary>
        private void buttonEx1_Click(object sender, EventArgs e)
        {
            try
            {
                // The saves come first, so any of these documents stored inside the copied folders
                // is copied in its newly saved state.
                xmlDocMT.Save(machinePath);
                xmlDoc.Save(path);
                xmlBase.Save(basePath);
                string applicationBase= AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
                // With an application base of "C:\app\", the staging folder is "C:\app\\configg"
                // and the archive is "C:\app\\configg.zip".
                string stagingDir = applicationBase + "\\"+ "configg";
                if (!Directory.Exists(stagingDir))
                {
                    Directory.CreateDirectory(stagingDir);
                }
                CopyFolder(applicationBase + "\\" + "Config", stagingDir + "\\" + "Config");
                CopyFolder(applicationBase + "\\" + "data", stagingDir + "\\" + "data");
                CopyFolder(applicationBase + "\\" + "Report", stagingDir + "\\" + "Report");
                // A zip from an earlier run is removed before the new one is built.
                if (File.Exists(stagingDir+".zip"))File.Delete(stagingDir + ".zip");
               CompressZip(stagingDir, stagingDir+".zip");
                // The staging copy is deleted recursively once it has been zipped, so only the
                // archive remains.
                Directory.Delete(stagingDir,true);
                // The maker name is checked only after the save and the zip have run. An empty
                // name stops before the upload and leaves configg.zip on disk.
                string customer = textCS.Text.Trim();
                if (customer == "")
                {
                    MessageBox.Show("请填写厂商!");
                    return;
                }
                VelbeNex.ServiceReference1.Cynenor_DataClient dataClient = new VelbeNex.ServiceReference1.Cynenor_DataClient();
                // The archive is opened read-only, and the using block closes it after the upload
                // call returns or throws.
                using (System.IO.Stream zipStream = new FileStream(stagingDir + ".zip", FileMode.Open, FileAccess.Read))//using结束自动释放
                {

                    string resultmsg = "";

                    // The stream length and the maker name are passed together with the stream. On
                    // failure the service's resultmsg text is what the user sees.
                    bool IsSucceed = dataClient.UpLoadFileForCutPlanConfig( zipStream.Length,customer, zipStream, out resultmsg);
                    
                    if (IsSucceed)
                        MessageBox.Show("上传成功!", "提示", MessageBoxButtons.OK);
                    else
                        MessageBox.Show(resultmsg, "提示", MessageBoxButtons.OK);
                }
            }
            catch (Exception ex)
            {
                // Failures from saving, copying, zipping or uploading all end here and are only
                // written to the log.
                LogHelper.WriteLog(typeof(CutPanelSetting), ex);
            }
        }
    }
}
