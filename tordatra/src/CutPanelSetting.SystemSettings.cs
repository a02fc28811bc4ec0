/*
 * Keeps in-memory XML settings in step with the controls of the cutting-panel settings form. Two
 * ordered lists, XDQZ and XDHZ under Config/NCSetting in xmlDoc, are shown in grids dgv10 and
 * dgv11. Their add, edit and delete handlers change the XML first and then rebuild or patch the
 * grid. The other handlers each write one option under Config/UserSet in xmlDocMT, usually as an
 * element with Value and Memo attributes that is created on first use and overwritten after that.
 * A few also write a key to an INI file through FileHelper.InitWriteValue.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;

namespace tordatra
{
    public partial class CutPanelSetting : Form
    {
        #region 修得锥柄
        /// <summary>
        /// Renumbers the XDQZ children and then rebuilds dgv10 from its Var elements, one row per
        /// Var with an ID column and a Value column. If XDQZ is missing it returns at once and
        /// leaves the grid as it was.
        /// </summary>
        private void initXDQZData()
        {
            XmlNode node_XDQZ = xmlDoc.SelectSingleNode("Config/NCSetting/XDQZ");

            if (node_XDQZ == null)
                return;

            int iIndex = 1;
            // IDs are rewritten in document order, so they always run 1..n with no gaps. For
            // example, children with IDs 1, 3 and 7 become 1, 2 and 3.
            foreach (XmlNode node in node_XDQZ.ChildNodes)
            {
                node.Attributes.GetNamedItem("ID").Value = iIndex.ToString();
                iIndex++;
            }

            //加载孔位
            XmlNodeList nodeList_Var = node_XDQZ.SelectNodes("Var");
            // Clearing the grid first lets this method run again after a change without leaving
            // stale or duplicate rows.
            dgv10.Rows.Clear();
            foreach (XmlNode node in nodeList_Var)
            {
                // Each Var must carry a Value attribute. ID was set just above, so only Value
                // depends on the stored XML.
                string strID = node.Attributes.GetNamedItem("ID").Value;
                string strValue = node.Attributes.GetNamedItem("Value").Value;

                DataGridViewRow r = new DataGridViewRow();
                // Any exception while building or adding a row is swallowed, so that Var is left
                // out of the grid and loading goes on with the next one.
                try
                {
                    DataGridViewTextBoxCell cell_ID = new DataGridViewTextBoxCell();
                    cell_ID.Value = strID;
                    r.Cells.Add(cell_ID);
                    DataGridViewTextBoxCell cell_Value = new DataGridViewTextBoxCell();
                    cell_Value.Value = strValue;
                    r.Cells.Add(cell_Value);
                    dgv10.Rows.Add(r);
                }
                catch
                { }
            }
        }
        #endregion

        #region 修得杯头
        /// <summary>
        /// 添加修得杯头命令
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsm_XDHZ_Add_Click(object sender, EventArgs e)
        {
            // Nothing changes unless the value editor closes with OK. The new entry takes the
            // number of existing Var elements plus one as its ID. With three Vars, for example,
            // the new one gets ID "4". This works only while IDs stay contiguous, which
            // initXDHZData keeps true by renumbering.
            fmValueEdit f = new fmValueEdit( xmlDocMT);
            if (f.ShowDialog() == DialogResult.OK)
            {
                XmlNode node_XDHZ = xmlDoc.SelectSingleNode("Config/NCSetting/XDHZ");
                if (node_XDHZ != null)
                {
                    XmlNodeList nodeList_Var = node_XDHZ.SelectNodes("Var");
                    int iIndex = nodeList_Var.Count + 1;
                    //将孔位命令添加到对应文件
                    XmlNode node = node_XDHZ.SelectSingleNode("Var[@ID='" + iIndex + "']");
                    if (node == null)
                    {
                        XmlElement nodes_Hole = (XmlElement)node_XDHZ;

                        XmlElement elementAdd = xmlDoc.CreateElement("Var");
                        elementAdd.SetAttribute("ID", iIndex.ToString());
                        // The trimmed editor text goes into both the XML and the grid, so the two
                        // show the same value.
                        elementAdd.SetAttribute("Value", f.txtValue.Text.Trim());
                        nodes_Hole.AppendChild(elementAdd);

                        DataGridViewRow r = new DataGridViewRow();
                        DataGridViewTextBoxCell cell_ID = new DataGridViewTextBoxCell();
                        // The ID cell holds an int here and a string after a reload. The Modify
                        // and Delete handlers read it back with ToString, so either type works.
                        cell_ID.Value = iIndex;
                        r.Cells.Add(cell_ID);
                        DataGridViewTextBoxCell cell_Value = new DataGridViewTextBoxCell();
                        cell_Value.Value = f.txtValue.Text.Trim();
                        r.Cells.Add(cell_Value);
                        dgv11.Rows.Add(r);
                    }
                }
                else
                {
                    // When XDHZ does not exist yet, it is created under Config/NCSetting and given
                    // a first Var with ID 1. The same row is added to dgv11 directly, without a
                    // reload.
                    XmlNode node_body = xmlDoc.SelectSingleNode("Config/NCSetting");
                    XmlElement Nobody_XDHZ = xmlDoc.CreateElement("XDHZ");
                    node_body.AppendChild(Nobody_XDHZ);


                    XmlElement elementAdd = xmlDoc.CreateElement("Var");
                    elementAdd.SetAttribute("ID", "1");
                    elementAdd.SetAttribute("Value", f.txtValue.Text.Trim());
                    Nobody_XDHZ.AppendChild(elementAdd);

                    DataGridViewRow r = new DataGridViewRow();
                    DataGridViewTextBoxCell cell_ID = new DataGridViewTextBoxCell();
                    cell_ID.Value = "1";
                    r.Cells.Add(cell_ID);
                    DataGridViewTextBoxCell cell_Value = new DataGridViewTextBoxCell();
                    cell_Value.Value = f.txtValue.Text.Trim();
                    r.Cells.Add(cell_Value);
                    dgv11.Rows.Add(r);
                }               
            }
        }

        /// <summary>
        /// 修得杯头编辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsm_XDHZ_Modify_Click(object sender, EventArgs e)
        {
            // Acts only on a real selected row, not the grid's new-row placeholder. Null cells are
            // read as empty strings.
            if (dgv11.CurrentRow != null && !dgv11.CurrentRow.IsNewRow)
            {
                DataGridViewRow r = dgv11.CurrentRow;
                string strID = r.Cells[0].Value != null ? r.Cells[0].Value.ToString() : "";
                string strValue = r.Cells[1].Value != null ? r.Cells[1].Value.ToString() : "";
                // The message appears only when the selected row has an empty ID. With no row
                // selected, the handler does nothing.
                if (strID != "")
                {
                    fmValueEdit f = new fmValueEdit(xmlDocMT);
                    // The editor opens pre-filled with the current value, so an unchanged OK
                    // writes the same value back.
                    f.txtValue.Text = strValue;
                    if (f.ShowDialog() == DialogResult.OK)
                    {
                        //更新XML文本
                        XmlNode node = xmlDoc.SelectSingleNode("Config/NCSetting/XDHZ/Var[@ID='" + strID + "']");
                        if (node != null)
                        {
                            r.Cells[1].Value = f.txtValue.Text;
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
        /// 修得杯头删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsm_XDHZ_Delete_Click(object sender, EventArgs e)
        {
            // Confirmation is asked before the selection is checked, so it appears even when no
            // row can be deleted.
            if (MessageBox.Show("确定删除吗？删除后将不能恢复。", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Hand) == DialogResult.OK)
            {
                if (dgv11.CurrentRow != null &&
                !dgv11.CurrentRow.IsNewRow)
                {
                    DataGridViewRow r = dgv11.CurrentRow;
                    string strID = r.Cells[0].Value != null ? r.Cells[0].Value.ToString() : "";

                    //删除孔位点
                    XmlNode node = xmlDoc.SelectSingleNode("Config/NCSetting/XDHZ/Var[@ID='" + strID + "']");
                    XmlNode nodeSetting_XDHZ = xmlDoc.SelectSingleNode("Config/NCSetting/XDHZ");


                    // Only the XML is changed here. The grid row is not removed directly; the
                    // reload below rebuilds it.
                    nodeSetting_XDHZ.RemoveChild(node);
                    
                    // Reloading renumbers the remaining Vars 1..n. That keeps the next Add's
                    // count-plus-one ID free, and it also rebuilds dgv11 to match. Deleting ID 2
                    // of 1, 2, 3, for example, turns the old 3 into 2.
                    initXDHZData();
                }
            }
        }

        /// <summary>
        /// 初始化修得杯头
        /// </summary>
        private void initXDHZData()
        {
            XmlNode node_XDHZ = xmlDoc.SelectSingleNode("Config/NCSetting/XDHZ");

            if (node_XDHZ == null)
                return;

            int iIndex = 1;
            foreach (XmlNode node in node_XDHZ.ChildNodes)
            {
                node.Attributes.GetNamedItem("ID").Value = iIndex.ToString();
                iIndex++;
            }

            //加载孔位
            XmlNodeList nodeList_Var = node_XDHZ.SelectNodes("Var");
            dgv11.Rows.Clear();
            foreach (XmlNode node in nodeList_Var)
            {
                string strID = node.Attributes.GetNamedItem("ID").Value;
                string strValue = node.Attributes.GetNamedItem("Value").Value;

                DataGridViewRow r = new DataGridViewRow();
                try
                {
                    DataGridViewTextBoxCell cell_ID = new DataGridViewTextBoxCell();
                    cell_ID.Value = strID;
                    r.Cells.Add(cell_ID);
                    DataGridViewTextBoxCell cell_Value = new DataGridViewTextBoxCell();
                    cell_Value.Value = strValue;
                    r.Cells.Add(cell_Value);
                    dgv11.Rows.Add(r);
                }
                catch
                { }
            }
        }

        #endregion

        #region 坐标系设置
        /// <summary>
        /// Stores 1 when this radio button is checked and 2 otherwise. The initial "0" is always
        /// overwritten. CheckedChanged fires on both checking and unchecking, so switching to the
        /// other radio button also stores 2.
        /// </summary>
        private void rb_lefttopandrightbottom_CheckedChanged(object sender, EventArgs e)
        {
            string strValue = "0";
            if (rb_lefttopandrightbottom.Checked)
            {
                strValue = "1";
            }
            else
            {
                strValue = "2";
            }
            // Config/UserSet must already exist, because it is used without a null check. The Memo
            // attribute is rewritten on every change along with Value.
            XmlNode nodelist = xmlDocMT.SelectSingleNode("Config/UserSet");
            XmlNode nodeCoordinate = nodelist.SelectSingleNode("Coordinate");
            if (nodeCoordinate == null)
            {
                XmlElement nodenF = xmlDocMT.CreateElement("Coordinate");
                nodelist.AppendChild(nodenF);
                nodenF.SetAttribute("Value", strValue);
                nodenF.SetAttribute("Memo", "1 左上角/右下角  2 右上角/左下角");
            }
            else
            {
                XmlElement nodenF = (XmlElement)nodeCoordinate;
                nodenF.SetAttribute("Value", strValue);
                nodenF.SetAttribute("Memo", "1 左上角/右下角  2 右上角/左下角");
            }
        }      
        #endregion

        #region 系统设置
        /// <summary>
        /// Appends one row to dgv12 per key/value pair of SystemParamsList.SystemParamsList, in its
        /// enumeration order, with a 1-based running number, the key and the value. The rows are
        /// read-only copies here; nothing writes edits back. dgv12 is not cleared, so each call
        /// adds a full set of rows.
        /// </summary>
        private void LoadUserParams()
        {
            //加载标签参数
            int iIndex = 1;
            foreach (KeyValuePair<string, string> item in SystemParamsList.SystemParamsList)
            {
                DataGridViewRow r = new DataGridViewRow();

                DataGridViewTextBoxCell cell_Num = new DataGridViewTextBoxCell();
                cell_Num.Value = iIndex;
                r.Cells.Add(cell_Num);

                DataGridViewTextBoxCell cell_Name = new DataGridViewTextBoxCell();
                cell_Name.Value = item.Key;
                r.Cells.Add(cell_Name);

                DataGridViewTextBoxCell cell_Value = new DataGridViewTextBoxCell();
                cell_Value.Value = item.Value;
                r.Cells.Add(cell_Value);


                dgv12.Rows.Add(r);
                iIndex++;
            }
        }

        #endregion

        #region 先x后y每行命令结束后添加 ；
        /// <summary>
        /// 每行幼师后面添加 ；
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbCmdEnd_CheckedChanged(object sender, EventArgs e)
        {
            XmlNode nodelist = xmlDocMT.SelectSingleNode("Config/UserSet");
            // If UserSet is missing, a message is shown and the handler returns, so the checkbox
            // state is not stored anywhere.
            if (nodelist == null)
            {
                MessageBox.Show("是否在每行命令结束位置添加分号！");
                return;
            }

            XmlNode nodebufa = nodelist.SelectSingleNode("CmdEndSigle");
            if (nodebufa == null)
            {
                XmlElement nodenF = xmlDocMT.CreateElement("CmdEndSigle");
                nodelist.AppendChild(nodenF);
                // CmdEndSigle stores "1" when checked and "0" when unchecked.
                nodenF.SetAttribute("Value", cbCmdEnd.Checked ? "1" : "0");
                nodenF.SetAttribute("Memo", "0 表示不添加  1 表示添加");
            }
            else
            {
                XmlElement nodenF = (XmlElement)nodebufa;
                nodenF.SetAttribute("Value", cbCmdEnd.Checked ? "1" : "0");
                nodenF.SetAttribute("Memo", "0 表示不添加  1 表示添加");
            }
        }
        #endregion

        #region  启用X/Y坐标取负值
        /// <summary>
        /// Writes to an INI file rather than the XML: key FlipLabel in section Global of
        /// data\config.ini under InstalPath, with "1" when checked and "0" otherwise.
        /// </summary>
        private void cbFlipLabel_CheckedChanged(object sender, EventArgs e)
        {
            string strValue = "0";
            if (cbFlipLabel.Checked)
            {
                strValue = "1";
            }
            else
            {
                strValue = "0";
            }
            string strConfigPath = InstalPath + "\\data\\config.ini";
            FileHelper.InitWriteValue("Global", "FlipLabel", strValue, strConfigPath);
        }

        /// <summary>
        /// X and Y share one Negative element. This handler writes only XValue, so a stored YValue
        /// survives. If X creates the element first, YValue stays absent until the Y handler runs.
        /// </summary>
        private void cbXNegative_CheckedChanged(object sender, EventArgs e)
        {
            XmlNode nodelist = xmlDocMT.SelectSingleNode("Config/UserSet");
            XmlNode nodebufa = nodelist.SelectSingleNode("Negative");
            if (nodebufa == null)
            {
                XmlElement nodenF = xmlDocMT.CreateElement("Negative");
                nodelist.AppendChild(nodenF);
                nodenF.SetAttribute("XValue", cbXNegative.Checked ? "1" : "0");
                nodenF.SetAttribute("Memo", "0 表示默认正直  1 表示需要出负值");
            }
            else
            {
                XmlElement nodenF = (XmlElement)nodebufa;
                nodenF.SetAttribute("XValue", cbXNegative.Checked ? "1" : "0");
                nodenF.SetAttribute("Memo", "0 表示默认正直  1 表示需要出负值");
            }
        }

        /// <summary>
        /// Mirrors the X handler but writes only YValue on the shared Negative element.
        /// </summary>
        private void cbYNegative_CheckedChanged(object sender, EventArgs e)
        {
            XmlNode nodelist = xmlDocMT.SelectSingleNode("Config/UserSet");
            XmlNode nodebufa = nodelist.SelectSingleNode("Negative");
            if (nodebufa == null)
            {
                XmlElement nodenF = xmlDocMT.CreateElement("Negative");
                nodelist.AppendChild(nodenF);
                nodenF.SetAttribute("YValue", cbYNegative.Checked ? "1" : "0");
                nodenF.SetAttribute("Memo", "0 表示默认正直  1 表示需要出负值");
            }
            else
            {
                XmlElement nodenF = (XmlElement)nodebufa;
                nodenF.SetAttribute("YValue", cbYNegative.Checked ? "1" : "0");
                nodenF.SetAttribute("Memo", "0 表示默认正直  1 表示需要出负值");
            }
        }
        #endregion

        #region 编码格式
        /// <summary>
        /// 编码格式 1=GBK   2=Unicode
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbCodeFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo box's displayed text is stored as Value exactly as shown, not its selected
            // index.
            XmlNode nodelist = xmlDocMT.SelectSingleNode("Config/UserSet");
            XmlNode nodeCode = nodelist.SelectSingleNode("CodedFormat");
            if (nodeCode == null)
            {
                XmlElement nodenF = xmlDocMT.CreateElement("CodedFormat");
                nodelist.AppendChild(nodenF);
                nodenF.SetAttribute("Value", cbCodeFormat.Text);
                nodenF.SetAttribute("Memo", "编码格式");
            }
            else
            {
                XmlElement nodenF = (XmlElement)nodeCode;
                nodenF.SetAttribute("Value", cbCodeFormat.Text);
                nodenF.SetAttribute("Memo", "编码格式");
            }
        }
        #endregion

        #region 铣边设置
        private void cbFlipMillingMargin_CheckedChanged(object sender, EventArgs e)
        {
            XmlNode nodelist = xmlDocMT.SelectSingleNode("Config/UserSet");
            XmlNode nodebufa = nodelist.SelectSingleNode("MillingMargin");
            if (nodebufa == null)
            {
                XmlElement nodenF = xmlDocMT.CreateElement("MillingMargin");
                nodelist.AppendChild(nodenF);
                // Inverted mapping: checked stores "0" and unchecked stores "1", which matches the
                // memo where 0 means milling the edge.
                nodenF.SetAttribute("Value", cbFlipMillingMargin.Checked ? "0" : "1");
                nodenF.SetAttribute("Memo", "铣边 0表示铣边 1表示不铣边");
            }
            else
            {
                XmlElement nodeBottom = (XmlElement)nodebufa;
                nodeBottom.SetAttribute("Value", cbFlipMillingMargin.Checked ? "0" : "1");
                nodeBottom.SetAttribute("Memo", "铣边 0表示铣边 1表示不铣边");
            }
        }
        #endregion

        #region 文件名称
        private void txtFileName_DoubleClick(object sender, EventArgs e)
        {
            // The editor is pre-filled from the stored FileName Value, or with "" when the element
            // or the attribute is missing.
            fmValueEdit f = new fmValueEdit(xmlDocMT);
            XmlNode nodeeFileName = xmlDocMT.SelectSingleNode("Config/UserSet/FileName");
            XmlNode nodeeFileNameValue = nodeeFileName != null ? nodeeFileName.Attributes.GetNamedItem("Value") : null;
            f.txtValue.Text = nodeeFileNameValue != null ? nodeeFileNameValue.Value : "";
            if (f.ShowDialog() == DialogResult.OK)
            {
                // Setting Text raises TextChanged when the text differs, and that handler writes
                // the XML, so the change is stored there rather than here.
                txtFileName.Text = f.txtValue.Text.Trim();
            }
        }

        private void txtFileName_TextChanged(object sender, EventArgs e)
        {
            // An empty name shows a warning, but execution continues and the empty string is still
            // stored. Since this runs on every text change, clearing the box in order to retype
            // also triggers the warning.
            if (txtFileName.Text.Trim() == "")
            {
                MessageBox.Show("文件名称不允许为空！\n默认情况文件名为大板流水号+花色+基材+厚度。");
            }
            XmlNode nodelist = xmlDocMT.SelectSingleNode("Config/UserSet");
            XmlNode nodebufa = nodelist.SelectSingleNode("FileName");
            if (nodebufa == null)
            {
                XmlElement nodenF = xmlDocMT.CreateElement("FileName");
                nodelist.AppendChild(nodenF);
                nodenF.SetAttribute("Value", txtFileName.Text.Trim());
                nodenF.SetAttribute("Memo", "配置文件名 默认为大板流水号花色基材厚度");
            }
            else
            {
                XmlElement nodenF = (XmlElement)nodebufa;
                nodenF.SetAttribute("Value", txtFileName.Text.Trim());
                nodenF.SetAttribute("Memo", "配置文件名 默认为大板流水号花色基材厚度");
            }
        }

        #endregion
        #region 特定格式
        /// <summary>
        /// 特定格式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbOutPutSet_SelectedIndexChanged(object sender, EventArgs e)
        {
            XmlNode nodelist = xmlDocMT.SelectSingleNode("Config/UserSet");
            XmlNode nodebufa = nodelist.SelectSingleNode("OutPut");
            string tyep = cbOutPutSet.Text;
            // Both delay boxes are locked first, and only the option that maps to code 3 unlocks
            // them. Every other choice leaves them read-only.
            txtSecondDelay.ReadOnly = true;
            txtDiamDelay.ReadOnly = true;
            // Empty text maps to "0" and each recognized entry maps to a code from "1" to "7".
            // Text matching no case falls through unchanged and is stored verbatim as Value.
            switch (tyep)
            {
                case "":
                    tyep = "0";
                    break;
                case "输出晓峰雕刻机特定格式":
                    tyep = "1";
                    break;
                case "输出快客UB481雕刻机自动贴标特定格式":
                    tyep = "2";
                    break;
                case "输出星辉E4雕刻机特定格式":
                    tyep = "3";
                    txtSecondDelay.ReadOnly = false;
                    txtDiamDelay.ReadOnly = false;
                    break;
                case "输出瑞诺雕刻机自动贴标":
                    tyep = "4";
                    break;
                case "输出尚克雕刻机自动贴标":
                    tyep = "5";
                    break;
                case "输出鼎力雕刻机自动贴标":
                    tyep = "6";
                    break;
                case "输出先达雕刻机自动贴标":
                    tyep = "7";
                    break;
            }
            if (nodebufa == null)
            {
                XmlElement node = xmlDocMT.CreateElement("OutPut");
                nodelist.AppendChild(node);
                node.SetAttribute("Value", tyep);
                node.SetAttribute("Memo", "特定输出设置 0不输出输出 1输出");
            }
            else
            {
                XmlElement node = (XmlElement)nodebufa;
                node.SetAttribute("Value", tyep);
                node.SetAttribute("Memo", "特定输出设置 0不输出输出 1输出");
            }
        }
        /// <summary>
        /// 标签宽度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtLableWidth_TextChanged(object sender, EventArgs e)
        {
            float fValue = 0;
            // TextChanged fires on each edit. Text that is not a number, such as the empty box
            // while retyping, shows a message and returns before anything is written. The XML and
            // the INI keep their previous width.
            if (!float.TryParse(txtLableWidth.Text.Trim(), out fValue))
            {
                MessageBox.Show("请输入标签宽度！");
                return;
            }
          
            XmlNode nodelist = xmlDocMT.SelectSingleNode("Config/UserSet");
            XmlNode nodebufa = xmlDocMT.SelectSingleNode("Config/UserSet/LableInfo");
            // If LableInfo is missing, it is created with both Width and Height from the current
            // boxes. The Height text is not validated on this path.
            if (nodebufa == null)
            {
                XmlElement node = xmlDocMT.CreateElement("LableInfo");
                nodelist.AppendChild(node);
                node.SetAttribute("Width", txtLableWidth.Text.Trim());
                node.SetAttribute("Height", txtLableHeight.Text.Trim());
            }
            else
            {
                // When the element exists, only Width is touched. The attribute is created if it
                // is absent and overwritten otherwise.
                XmlNode node = nodebufa.Attributes.GetNamedItem("Width");
                if (node == null)
                {
                    XmlHelper.CreateAttribute(nodebufa, "Width", txtLableWidth.Text.Trim());
                }
                else
                {
                    nodebufa.Attributes.GetNamedItem("Width").Value = txtLableWidth.Text.Trim();
                }
            }
            //写备份文件
            FileHelper.InitWriteValue("Global", "LabelWidth", txtLableWidth.Text.Trim(), ConfigIniPath);
        }
        /// <summary>
        /// 标签高度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtLableHeight_TextChanged(object sender, EventArgs e)
        {
            // Mirrors the width handler for Height. It validates only the height text and writes
            // key LabelHeight to the same INI file.
            float fValue = 0;
            if (!float.TryParse(txtLableHeight.Text.Trim(), out fValue))
            {
                MessageBox.Show("请输入标签高度！");
                return;
            }
            XmlNode nodelist = xmlDocMT.SelectSingleNode("Config/UserSet");
            XmlNode nodebufa = xmlDocMT.SelectSingleNode("Config/UserSet/LableInfo");
            if (nodebufa == null)
            {
                XmlElement node = xmlDocMT.CreateElement("LableInfo");
                nodelist.AppendChild(node);
                node.SetAttribute("Width", txtLableWidth.Text.Trim());
                node.SetAttribute("Height", txtLableHeight.Text.Trim());
            }
            else
            {
                XmlNode node = nodebufa.Attributes.GetNamedItem("Height");
                if (node == null)
                {
                    XmlHelper.CreateAttribute(nodebufa, "Height", txtLableHeight.Text.Trim());
                }
                else
                {
                    nodebufa.Attributes.GetNamedItem("Height").Value = txtLableHeight.Text.Trim();
                }
            }
            FileHelper.InitWriteValue("Global", "LabelHeight", txtLableHeight.Text.Trim(), ConfigIniPath);
        }

        /// <summary>
        /// DelayInfo holds IsDelay, Diam and Second. Whichever of the three handlers runs first
        /// creates the element with all three values from the current controls. After that, each
        /// handler updates only its own attribute.
        /// </summary>
        private void IscbDelay_CheckedChanged(object sender, EventArgs e)
        {
            XmlNode nodelist = xmlDocMT.SelectSingleNode("Config/UserSet");
            XmlNode nodebufa = xmlDocMT.SelectSingleNode("Config/UserSet/DelayInfo");
            if (nodebufa == null)
            {
                XmlElement node = xmlDocMT.CreateElement("DelayInfo");
                nodelist.AppendChild(node);
                // IsDelay is "1" when checked and "0" otherwise. Diam and Second are copied here
                // without a numeric check.
                node.SetAttribute("IsDelay", IscbDelay.Checked ? "1" : "0");
                node.SetAttribute("Diam", txtDiamDelay.Text.Trim());
                node.SetAttribute("Second", txtSecondDelay.Text.Trim());
            }
            else
            {
                XmlNode node = nodebufa.Attributes.GetNamedItem("IsDelay");
                if (node == null)
                {
                    XmlHelper.CreateAttribute(nodebufa, "IsDelay", IscbDelay.Checked ? "1" : "0");

                }
                else
                {
                    nodebufa.Attributes.GetNamedItem("IsDelay").Value = IscbDelay.Checked ? "1" : "0";

                }
            }
        }

        private void txtDiamDelay_TextChanged(object sender, EventArgs e)
        {
            float fValue = 0;
            // Text that is not a number stops the handler with a message, so the stored Diam keeps
            // its last valid value.
            if (!float.TryParse(txtDiamDelay.Text.Trim(), out fValue))
            {
                MessageBox.Show("请输入孔位直径！");
                return;
            }
            XmlNode nodelist = xmlDocMT.SelectSingleNode("Config/UserSet");
            XmlNode nodebufa = xmlDocMT.SelectSingleNode("Config/UserSet/DelayInfo");
            if (nodebufa == null)
            {
                XmlElement node = xmlDocMT.CreateElement("DelayInfo");
                nodelist.AppendChild(node);
                node.SetAttribute("IsDelay", IscbDelay.Checked ? "1" : "0");
                node.SetAttribute("Diam", txtDiamDelay.Text.Trim());
                node.SetAttribute("Second", txtSecondDelay.Text.Trim());
            }
            else
            {
                XmlNode node = nodebufa.Attributes.GetNamedItem("Diam");
                if (node == null)
                {
                    XmlHelper.CreateAttribute(nodebufa, "Diam", txtDiamDelay.Text.Trim());
                }
                else
                {
                    nodebufa.Attributes.GetNamedItem("Diam").Value = txtDiamDelay.Text.Trim();
                }
            }
        }

        private void txtSecondDelay_TextChanged(object sender, EventArgs e)
        {
            float fValue = 0;
            // Validated like the diameter. On failure the stored Second is left unchanged.
            if (!float.TryParse(txtSecondDelay.Text.Trim(), out fValue))
            {
                MessageBox.Show("请输入延迟时间，单位秒！");
                return;
            }
            XmlNode nodelist = xmlDocMT.SelectSingleNode("Config/UserSet");
            XmlNode nodebufa = xmlDocMT.SelectSingleNode("Config/UserSet/DelayInfo");
            if (nodebufa == null)
            {
                XmlElement node = xmlDocMT.CreateElement("DelayInfo");
                nodelist.AppendChild(node);
                node.SetAttribute("IsDelay", IscbDelay.Checked ? "1" : "0");
                node.SetAttribute("Diam", txtDiamDelay.Text.Trim());
                node.SetAttribute("Second", txtSecondDelay.Text.Trim());
            }
            else
            {
                XmlNode node = nodebufa.Attributes.GetNamedItem("Second");
                if (node == null)
                {
                    XmlHelper.CreateAttribute(nodebufa, "Second", txtSecondDelay.Text.Trim());
                }
                else
                {
                    nodebufa.Attributes.GetNamedItem("Second").Value = txtSecondDelay.Text.Trim();
                }
            }
        }

        #endregion
        #region  是否换刀转场
        /// <summary>
        /// 过行后优先换刀默认cbTranslateTool
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbTranslateTool_CheckedChanged(object sender, EventArgs e)
        {
            XmlNode nodelist = xmlDocMT.SelectSingleNode("Config/UserSet");
            XmlNode nodebufa = nodelist.SelectSingleNode("ToolChange");
            if (nodebufa == null)
            {
                XmlElement nodenF = xmlDocMT.CreateElement("ToolChange");
                nodelist.AppendChild(nodenF);
                // ToolChange stores "1" when checked and "0" when unchecked.
                nodenF.SetAttribute("Value", cbTranslateTool.Checked ? "1" : "0");
                nodenF.SetAttribute("Memo", "0 表示默认优先打孔  1 表示优先换刀");
            }
            else
            {
                XmlElement nodenF = (XmlElement)nodebufa;
                nodenF.SetAttribute("Value", cbTranslateTool.Checked ? "1" : "0");
                nodenF.SetAttribute("Memo", "0 表示默认优先打孔  1 表示优先换刀");
            }
        }
        #endregion

        #region 优先XY方向
        private void cbPriority_CheckedChanged(object sender, EventArgs e)
        {
            XmlNode nodelist = xmlDocMT.SelectSingleNode("Config/UserSet");
            XmlNode nodebufa = nodelist.SelectSingleNode("Priority");
            if (nodebufa == null)
            {
                XmlElement nodenF = xmlDocMT.CreateElement("Priority");
                nodelist.AppendChild(nodenF);
                // Priority stores "1" for Y-first and "0" for the X-first default.
                nodenF.SetAttribute("Value", cbPriority.Checked ? "1" : "0");
                nodenF.SetAttribute("Memo", "0 表示默认X优先打孔  1 表示Y优先打孔");
            }
            else
            {
                XmlElement nodenF = (XmlElement)nodebufa;
                nodenF.SetAttribute("Value", cbPriority.Checked ? "1" : "0");
                nodenF.SetAttribute("Memo", "0 表示默认X优先打孔  1 表示Y优先打孔");
            }
        }
        #endregion
        #region 漏磨设置

        private void cbPremilling_CheckedChanged(object sender, EventArgs e)
        {
            // float.TryParse sets f to 0 when it fails, so the 0.25 fallback has to be assigned
            // again inside the if. Text such as "abc" stores Value2 "0.25".
            float f = 0.25f;
            if (!float.TryParse(txtPremilling.Text.Trim(), out f))
            {
                f = 0.25f;
            }
            XmlNode nodelist = xmlDocMT.SelectSingleNode("Config/UserSet");
            XmlNode nodePremilling = nodelist.SelectSingleNode("Premilling");
            if (nodePremilling == null)
            {
                XmlElement nodenF = xmlDocMT.CreateElement("Premilling");
                nodelist.AppendChild(nodenF);
                nodenF.SetAttribute("Value", cbPremilling.Checked ? "1" : "0");
                // Value2 is the parsed number formatted again, not the raw text. For example, "
                // 0.50 " is stored as "0.5".
                nodenF.SetAttribute("Value2", f.ToString() );
                nodenF.SetAttribute("Memo", "0 表示默认不预铣  1 表示预铣");
            }
            else
            {
                XmlElement nodenF = (XmlElement)nodePremilling;
                nodenF.SetAttribute("Value", cbPremilling.Checked ? "1" : "0");
                nodenF.SetAttribute("Value2", f.ToString());
                nodenF.SetAttribute("Memo", "0 表示默认不预铣  1 表示预铣");
            }
            // The amount box is editable only while the checkbox is checked.
            txtPremilling.ReadOnly = true;
            if (cbPremilling.Checked)
            {
                txtPremilling.ReadOnly = false;
            }
        }

        /// <summary>
        /// Writes the same Premilling element as the checkbox handler. Invalid text silently stores
        /// 0.25 instead of showing a message, and the box's ReadOnly state is not changed here.
        /// </summary>
        private void txtPremilling_TextChanged(object sender, EventArgs e)
        {
            float f = 0.25f;
            if (!float.TryParse(txtPremilling.Text.Trim(), out f))
            {
                f = 0.25f;
            }
            XmlNode nodelist = xmlDocMT.SelectSingleNode("Config/UserSet");
            XmlNode nodePremilling = nodelist.SelectSingleNode("Premilling");
            if (nodePremilling == null)
            {
                XmlElement nodenF = xmlDocMT.CreateElement("Premilling");
                nodelist.AppendChild(nodenF);
                nodenF.SetAttribute("Value", cbPremilling.Checked ? "1" : "0");
                nodenF.SetAttribute("Value2", f.ToString());
                nodenF.SetAttribute("Memo", "0 表示默认不预铣  1 表示预铣");
            }
            else
            {
                XmlElement nodenF = (XmlElement)nodePremilling;
                nodenF.SetAttribute("Value", cbPremilling.Checked ? "1" : "0");
                nodenF.SetAttribute("Value2", f.ToString());
                nodenF.SetAttribute("Memo", "0 表示默认不预铣  1 表示预铣");
            }
        }
        #endregion
       
        #region 云端配置信息设置
        private void groupBox16_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Edits the address in a separate dialog pre-filled with the current text. Cancel changes
        /// nothing. On OK the text box is updated first, and its trimmed text is then stored as
        /// CloudUrl's Value.
        /// </summary>
        private void txtCloudUrl_DoubleClick(object sender, EventArgs e)
        {
            fmSettingDataTemplate f = new fmSettingDataTemplate();
            f.txtCloudUrl.Text = txtCloudUrl.Text;
            if (f.ShowDialog() == DialogResult.OK)
            {
                txtCloudUrl.Text = f.txtCloudUrl.Text;

                XmlNode nodelist = xmlDocMT.SelectSingleNode("Config/UserSet");
                XmlNode nodeCloudUrl = nodelist.SelectSingleNode("CloudUrl");
                if (nodeCloudUrl == null)
                {
                    XmlElement nodenF = xmlDocMT.CreateElement("CloudUrl");
                    nodelist.AppendChild(nodenF);
                    nodenF.SetAttribute("Value", txtCloudUrl.Text.Trim());
                    nodenF.SetAttribute("Memo", "云标签地址");
                }
                else
                {
                    XmlElement nodenF = (XmlElement)nodeCloudUrl;
                    nodenF.SetAttribute("Value", txtCloudUrl.Text.Trim());
                    nodenF.SetAttribute("Memo", "云标签地址");
                }
            }
        }
        #endregion

        #region 挖槽点槽

        private void cb_SoltGroov_CheckedChanged(object sender, EventArgs e)
        {
            XmlNode nodelist = xmlDocMT.SelectSingleNode("Config/UserSet");
            XmlNode nodebufa = nodelist.SelectSingleNode("GrooveDrill");
            if (nodebufa == null)
            {
                XmlElement nodenF = xmlDocMT.CreateElement("GrooveDrill");
                nodelist.AppendChild(nodenF);
                // GrooveDrill stores "1" when checked and "0" when unchecked.
                nodenF.SetAttribute("Value", cb_SoltGroov.Checked ? "1" : "0");
                nodenF.SetAttribute("Memo", "0 表示默认开槽  1 表示点槽");
            }
            else
            {
                XmlElement nodenF = (XmlElement)nodebufa;
                nodenF.SetAttribute("Value", cb_SoltGroov.Checked ? "1" : "0");
                nodenF.SetAttribute("Memo", "0 表示默认开槽  1 表示点槽");
            }
        }
        #endregion
        #region 标签坐标系
        /// <summary>
        /// Unlike Negative, each label axis has its own element, LableX here, storing "1" for
        /// mirrored and "0" otherwise.
        /// </summary>
        private void cbLableX_CheckedChanged(object sender, EventArgs e)
        {
            XmlNode nodelist = xmlDocMT.SelectSingleNode("Config/UserSet");
            XmlNode nodebufa = nodelist.SelectSingleNode("LableX");
            if (nodebufa == null)
            {
                XmlElement nodenF = xmlDocMT.CreateElement("LableX");
                nodelist.AppendChild(nodenF);
                nodenF.SetAttribute("Value", cbLableX.Checked ? "1" : "0");
                nodenF.SetAttribute("Memo", "0 表示默认不镜像  1 表示X镜像");
            }
            else
            {
                XmlElement nodenF = (XmlElement)nodebufa;
                nodenF.SetAttribute("Value", cbLableX.Checked ? "1" : "0");
                nodenF.SetAttribute("Memo", "0 表示默认不镜像  1 表示X镜像");
            }
        }

        /// <summary>
        /// Writes the separate LableY element. "1" means mirrored on Y.
        /// </summary>
        private void cbLableY_CheckedChanged(object sender, EventArgs e)
        {
            XmlNode nodelist = xmlDocMT.SelectSingleNode("Config/UserSet");
            XmlNode nodebufa = nodelist.SelectSingleNode("LableY");
            if (nodebufa == null)
            {
                XmlElement nodenF = xmlDocMT.CreateElement("LableY");
                nodelist.AppendChild(nodenF);
                nodenF.SetAttribute("Value", cbLableY.Checked ? "1" : "0");
                nodenF.SetAttribute("Memo", "0 表示默认不镜像  1 表示Y镜像");
            }
            else
            {
                XmlElement nodenF = (XmlElement)nodebufa;
                nodenF.SetAttribute("Value", cbLableY.Checked ? "1" : "0");
                nodenF.SetAttribute("Memo", "0 表示默认不镜像  1 表示Y镜像");
            }
        }
        #endregion
    }
}
