/*
 * Edits several lists of machining settings held in XmlDocument objects and mirrors each list in a
 * DataGridView. The QZ and HZ command lists under Config/NCSetting live in xmlDoc and show in dgv1
 * and dgv2; drill filter rules, panel thickness rows, the minimum width and the label flag live in
 * xmlDocMT, and local paths live in xmlBase. Each list is a set of Var elements keyed by a 1-based
 * ID attribute, and grid column 0 holds the same ID, so a selected row finds its XML node by ID.
 * Deleting removes the Var; an init method then renumbers the IDs 1..n and rebuilds the grid so
 * the two stay aligned.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using tordatra.ComponentGallery;
using System.Data.SqlClient;
using System.IO;
namespace tordatra
{
    public partial class CutPanelSetting : Form
    {
        /// <summary>
        /// 新增
        /// </summary>
        private void tms_NewAdd_Click(object sender, EventArgs e)
        {
            // Opens the value editor first; the XML and the grid are touched only when the dialog
            // returns OK, so cancelling leaves both unchanged.
            fmValueEdit fc = new fmValueEdit(xmlDocMT);
            if (fc.ShowDialog() == DialogResult.OK)
            {

                // If xmlDoc has no Config/NCSetting/QZ node, the entered value is dropped without
                // a message.
                XmlNode std = xmlDoc.SelectSingleNode("Config/NCSetting/QZ");
                if (std != null)
                {
                    XmlNodeList starr = std.SelectNodes("Var");
                    // The new ID is one past the number of Var children, e.g. three entries with
                    // IDs 1,2,3 give ID 4. This relies on IDs being contiguous, which initQZData
                    // restores after each delete.
                    int curNum = starr.Count + 1;
                    XmlNode stdnow = std.SelectSingleNode("Var[@ID='" + curNum + "']");
                    // If a Var already carries that ID, nothing is added and no message is shown.
                    if (stdnow == null)
                    {
                        XmlElement XMLchd1 = (XmlElement)std;
                        XmlElement itemele = xmlDoc.CreateElement("Var");
                        itemele.SetAttribute("ID", curNum.ToString());
                        // The value is trimmed before it is stored, and the same trimmed text goes
                        // to the grid below.
                        itemele.SetAttribute("Value", fc.txtValue.Text.Trim());
                        XMLchd1.AppendChild(itemele);

                        // The row is appended to dgv1 directly instead of rebuilding the grid, so
                        // the XML and the grid both gain the new entry at the end.
                        DataGridViewRow row = new DataGridViewRow();

                        DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell();
                        // The ID cell holds an int here but a string after initQZData; lookups
                        // call ToString on it, so both forms build the same XPath.
                        cell.Value = curNum;//编号
                        row.Cells.Add(cell);

                        DataGridViewTextBoxCell cell2 = new DataGridViewTextBoxCell();
                        cell2.Value = fc.txtValue.Text.Trim();//值
                        row.Cells.Add(cell2);

                        dgv1.Rows.Add(row);


                    }

                }


            }
        }

        /// <summary>
        /// 修改
        /// </summary>
        private void tms_ModifyCmd_Click(object sender, EventArgs e)
        {
            // Delegates to the dgv1 cell double-click handler, passing no sender or event data.
            dgv1_CellDoubleClick(null, null);
        }

        /// <summary>
        /// 删除
        /// </summary>
        private void tms_DeleteCmd_Click(object sender, EventArgs e)
        {
            // Asks for confirmation first; anything other than OK leaves the list untouched.
            if (MessageBox.Show("确定删除吗？删除后将不能恢复。", "提示",
                 MessageBoxButtons.OKCancel, MessageBoxIcon.Hand) == DialogResult.OK)
            {
                if (dgv1.CurrentRow != null && !dgv1.CurrentRow.IsNewRow)//如果现正选中行不为空  且这一行不是“新建行”即空行
                {
                    DataGridViewRow row = dgv1.CurrentRow;

                    // The ID in column 0 is the key back into the XML; an empty cell yields an
                    // empty string.
                    string curNum = row.Cells[0].Value != null ? row.Cells[0].Value.ToString() : "";

                    XmlNode stdnow = xmlDoc.SelectSingleNode("Config/NCSetting/QZ/Var[@ID='" + curNum + "']");
                    XmlNode std = xmlDoc.SelectSingleNode("Config/NCSetting/QZ");
                    // Removing a middle entry leaves a gap in the IDs, e.g. 1,3 after deleting 2
                    // from 1,2,3.
                    std.RemoveChild(stdnow);

                    // Rebuilding renumbers the remaining entries, so 1,3 becomes 1,2 and the next
                    // add gets ID 3 again.
                    initQZData();
                }
            }
        }

        /// <summary>
        /// 添加默认参数
        /// </summary>
        private void tsm_AddParam_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Reloads dgv1 from the QZ node. Renumbering comes first so that grid IDs and XML IDs
        /// match, which the later edit and delete lookups by ID depend on.
        /// </summary>
        private void initQZData()
        {
            XmlNode std = xmlDoc.SelectSingleNode("Config/NCSetting/QZ");

            #region 重新修正序号为了修改的时候xml与grid一致
            int xh = 1;
            // Renumbers in document order over all child nodes, giving them ID values 1, 2, 3 and
            // so on.
            foreach (XmlNode temnode in std.ChildNodes)
            {

                temnode.Attributes.GetNamedItem("ID").Value = xh.ToString();
                xh++;
            }
            #endregion
            XmlNodeList List = std.SelectNodes("Var");
            // Clears the grid so the rows added below replace, rather than extend, what was shown.
            dgv1.Rows.Clear();
            foreach (XmlNode temnode in List)
            {
                string ID = temnode.Attributes.GetNamedItem("ID").Value;
                string Value = temnode.Attributes.GetNamedItem("Value").Value;
                DataGridViewRow row = new DataGridViewRow();
                // A row that fails to add is skipped silently, and the loop continues with the
                // next entry.
                try
                {
                    DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell();
                    cell.Value =ID;//编号
                    row.Cells.Add(cell);

                    DataGridViewTextBoxCell cell2 = new DataGridViewTextBoxCell();
                    cell2.Value = Value;//值
                    row.Cells.Add(cell2);


                    dgv1.Rows.Add(row);
                }
                catch { }
            }
        }
        /// <summary>
        /// Edits the value of the selected HZ command. It reads the current row rather than sender
        /// or e, which is why tsm_HZModify_Click can call it with null arguments.
        /// </summary>
        private void dgv2_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgv2.CurrentRow != null && !dgv2.CurrentRow.IsNewRow)//如果现正选中行不为空  且这一行不是“新建行”即空行
            {

                DataGridViewRow row = dgv2.CurrentRow;
                string ID = row.Cells[0].Value != null ? row.Cells[0].Value.ToString() : "";
                string Value = row.Cells[1].Value != null ? row.Cells[1].Value.ToString() : "";
                // A row without an ID cannot be matched to a Var, so the user is asked to select a
                // command row.
                if (ID != "")
                {
                    fmValueEdit fc = new fmValueEdit(xmlDocMT);
                    // The dialog is prefilled with the current value so the user edits it rather
                    // than retyping it.
                    fc.txtValue.Text = Value;
                    if (fc.ShowDialog() == DialogResult.OK)
                    {
                        XmlNode std = xmlDoc.SelectSingleNode("Config/NCSetting/HZ/Var[@ID='" + ID + "']");
                        // If no Var with this ID exists, the dialog result is discarded and the
                        // grid keeps its old value.
                        if (std != null)
                        {
                            // The grid cell and the Value attribute both get the text as entered;
                            // unlike the add path, it is not trimmed here.
                            row.Cells[1].Value = fc.txtValue.Text;
                            std.Attributes.GetNamedItem("Value").Value = fc.txtValue.Text;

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
        /// 新增
        /// </summary>
        private void tsm_HZNewAdd_Click(object sender, EventArgs e)
        {
            // Same flow as the QZ add, but against Config/NCSetting/HZ and dgv2.
            fmValueEdit fc = new fmValueEdit(xmlDocMT);
            if (fc.ShowDialog() == DialogResult.OK)
            {

                XmlNode std = xmlDoc.SelectSingleNode("Config/NCSetting/HZ");
                if (std != null)
                {
                    XmlNodeList starr = std.SelectNodes("Var");
                    // The new ID is count+1, e.g. two HZ entries give ID 3; if that ID already
                    // exists, nothing is added.
                    int curNum = starr.Count + 1;
                    XmlNode stdnow = std.SelectSingleNode("Var[@ID='" + curNum + "']");
                    if (stdnow == null)
                    {
                        XmlElement XMLchd1 = (XmlElement)std;
                        XmlElement itemele = xmlDoc.CreateElement("Var");
                        itemele.SetAttribute("ID", curNum.ToString());
                        itemele.SetAttribute("Value", fc.txtValue.Text.Trim());
                        XMLchd1.AppendChild(itemele);

                        DataGridViewRow row = new DataGridViewRow();

                        DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell();
                        cell.Value = curNum;//编号
                        row.Cells.Add(cell);

                        DataGridViewTextBoxCell cell2 = new DataGridViewTextBoxCell();
                        cell2.Value = fc.txtValue.Text.Trim();//值
                        row.Cells.Add(cell2);

                        dgv2.Rows.Add(row);


                    }

                }


            }
        }

        /// <summary>
        /// 修改
        /// </summary>
        private void tsm_HZModify_Click(object sender, EventArgs e)
        {
            // Reuses the double-click handler, which needs only dgv2's current row.
            dgv2_CellDoubleClick(null, null);
        }

        /// <summary>
        /// 删除
        /// </summary>
        private void tsm_HZDelete_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定删除吗？删除后将不能恢复。", "提示",
                 MessageBoxButtons.OKCancel, MessageBoxIcon.Hand) == DialogResult.OK)
            {
                if (dgv2.CurrentRow != null && !dgv2.CurrentRow.IsNewRow)//如果现正选中行不为空  且这一行不是“新建行”即空行
                {
                    DataGridViewRow row = dgv2.CurrentRow;

                    // Column 0 holds the ID used to find the Var to remove.
                    string curNum = row.Cells[0].Value != null ? row.Cells[0].Value.ToString() : "";

                    XmlNode stdnow = xmlDoc.SelectSingleNode("Config/NCSetting/HZ/Var[@ID='" + curNum + "']");
                    XmlNode std = xmlDoc.SelectSingleNode("Config/NCSetting/HZ");
                    std.RemoveChild(stdnow);

                    // Renumbers the remaining HZ entries to 1..n and reloads dgv2.
                    initHZData();
                }
            }
        }

        /// <summary>
        /// 添加默认参数
        /// </summary>
        private void tsm_HZAddParam_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Same as initQZData but for the HZ node and dgv2: it renumbers the IDs in document order,
        /// then rebuilds the grid from the Var elements.
        /// </summary>
        private void initHZData()
        {
            XmlNode std = xmlDoc.SelectSingleNode("Config/NCSetting/HZ");

            #region 重新修正序号为了修改的时候xml与grid一致
            int xh = 1;
            foreach (XmlNode temnode in std.ChildNodes)
            {

                temnode.Attributes.GetNamedItem("ID").Value = xh.ToString();
                xh++;
            }
            #endregion
            XmlNodeList List = std.SelectNodes("Var");
            dgv2.Rows.Clear();
            foreach (XmlNode temnode in List)
            {
                string ID = temnode.Attributes.GetNamedItem("ID").Value;
                string Value = temnode.Attributes.GetNamedItem("Value").Value;
                DataGridViewRow row = new DataGridViewRow();
                try
                {
                    DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell();
                    cell.Value =ID;//编号
                    row.Cells.Add(cell);

                    DataGridViewTextBoxCell cell2 = new DataGridViewTextBoxCell();
                    cell2.Value = Value;//值
                    row.Cells.Add(cell2);
                   

                    dgv2.Rows.Add(row);
                }
                catch { }
            }
        }
        /// <summary>
        /// 新增
        /// </summary>
        private void tsm_NewAdd_Click(object sender, EventArgs e)
        {
            // Adds a drill filter rule, made of a type and a diameter, to xmlDocMT, creating the
            // UserSet and DeleteDrill containers when they are missing.
            fmDrillRule fc = new fmDrillRule();
            if (fc.ShowDialog() == DialogResult.OK)
            {
                string Type = fc.cbType.Text.Trim();//孔位类型
                string Diam = fc.txtDiam.Text.Trim();//孔位直径
                float x;
                // The diameter must parse as a float before anything is written; otherwise the
                // method stops after a message.
                if (!float.TryParse(Diam, out x))
                {
                    MessageBox.Show("孔位直径必须为数值！");
                    return;
                }
                XmlNode xmlConfig = xmlDocMT.SelectSingleNode("Config");
                XmlElement XMLConfig = (XmlElement)xmlConfig;
                XmlNode nodeuser = xmlConfig.SelectSingleNode("UserSet");
                XmlElement XMLUser, XMLDrill, XMLVar;
                XmlNode DeleteDrill, nodevar;
                // Three cases follow: no UserSet at all, UserSet without DeleteDrill, and an
                // existing DeleteDrill list. Only the last one checks for duplicates, since the
                // first two start an empty list.
                if (nodeuser == null)
                {
                    XMLUser = xmlDocMT.CreateElement("UserSet");
                    XMLDrill = xmlDocMT.CreateElement("DeleteDrill");
                    XMLVar = xmlDocMT.CreateElement("Var");

                    XMLDrill.AppendChild(XMLVar);
                    XMLUser.AppendChild(XMLDrill);

                    XMLConfig.AppendChild(XMLUser);

                    // ID "1" is provisional in every branch; initDrillFilter renumbers all rules
                    // afterwards, so the new rule ends up with its position as its ID, e.g. 4 when
                    // three rules already exist.
                    XMLVar.SetAttribute("ID", "1");
                    XMLVar.SetAttribute("Type", Type);
                    // The diameter is normalized to one decimal, e.g. "6" becomes "6.0", so the
                    // duplicate checks compare the same text form.
                    XMLVar.SetAttribute("Diam", Convert.ToSingle(Diam).ToString("0.0"));

                    initDrillFilter();

                }
                else
                {
                    DeleteDrill = xmlConfig.SelectSingleNode("UserSet/DeleteDrill");
                    if (DeleteDrill == null)
                    {
                        XMLUser = (XmlElement)nodeuser;
                        XMLDrill = xmlDocMT.CreateElement("DeleteDrill");
                        XMLVar = xmlDocMT.CreateElement("Var");

                        XMLDrill.AppendChild(XMLVar);

                        XMLUser.AppendChild(XMLDrill);

                        XMLVar.SetAttribute("ID", "1");
                        XMLVar.SetAttribute("Type", Type);
                        XMLVar.SetAttribute("Diam", Convert.ToSingle(Diam).ToString("0.0"));


                        initDrillFilter();
                    }
                    else
                    {
                        // Looks for an existing rule with the same type and normalized diameter;
                        // entering "6" when "6.0" is stored finds it.
                        nodevar = DeleteDrill.SelectSingleNode("Var[@Type='" + Type + "' and @Diam='" + Convert.ToSingle(Diam).ToString("0.0") + "']");
                        if (nodevar == null)
                        {
                            XMLDrill = (XmlElement)DeleteDrill;
                            XMLVar = xmlDocMT.CreateElement("Var");

                            XMLDrill.AppendChild(XMLVar);

                            XMLVar.SetAttribute("ID", "1");
                            XMLVar.SetAttribute("Type", Type);
                            XMLVar.SetAttribute("Diam", Convert.ToSingle(Diam).ToString("0.0"));


                            // Rebuilds dgv3 from the XML, so the new rule appears with its final
                            // ID.
                            initDrillFilter();
                        }
                        else
                        {
                            MessageBox.Show("输入的类型的直径的孔或槽已经存在！");
                        }
                    }

                }




            }
        }

        /// <summary>
        /// 修改
        /// </summary>
        private void tsm_Modify_Click(object sender, EventArgs e)
        {
            // Edits the selected drill filter rule. The rule is located by the ID in column 0, and
            // the dialog is prefilled with the row's type and diameter.
            if (dgv3.CurrentRow != null && !dgv3.CurrentRow.IsNewRow)//如果现正选中行不为空  且这一行不是“新建行”即空行
            {
                DataGridViewRow row = dgv3.CurrentRow;

                string ID = row.Cells[0].Value != null ? row.Cells[0].Value.ToString() : "";
                string Type = row.Cells[1].Value != null ? row.Cells[1].Value.ToString() : "";
                string Diam = row.Cells[2].Value != null ? row.Cells[2].Value.ToString() : "";
                if (ID != "")
                {
                    fmDrillRule fc = new fmDrillRule(Type, Diam);
                    if (fc.ShowDialog() == DialogResult.OK)
                    {

                        Type = fc.cbType.Text.Trim();//孔位类型
                        Diam = fc.txtDiam.Text.Trim();//孔位直径
                        float x;
                        if (!float.TryParse(Diam, out x))
                        {
                            MessageBox.Show("孔位直径必须为数值！");
                            return;
                        }
                        XmlNode std = xmlDocMT.SelectSingleNode("Config/UserSet/DeleteDrill/Var[@ID='" + ID + "']");
                        // The duplicate check excludes the rule being edited: saving rule 2
                        // unchanged passes, but changing rule 2 to the type and diameter of rule 3
                        // is refused.
                        if (xmlDocMT.SelectSingleNode("Config/UserSet/DeleteDrill/Var[@ID!='"+ID+"' and @Type='" + Type + "' and @Diam='" + Convert.ToSingle(Diam).ToString("0.0") + "']") == null)
                        {
                            // The grid gets the raw dialog text, but initDrillFilter below
                            // rebuilds dgv3 from the XML, so the normalized diameter, such as
                            // "6.0", is what finally shows.
                            row.Cells[1].Value = fc.cbType.Text;
                            row.Cells[2].Value = fc.txtDiam.Text;

                            std.Attributes.GetNamedItem("Type").Value = Type;
                            std.Attributes.GetNamedItem("Diam").Value = Convert.ToSingle( Diam).ToString("0.0");
                        }
                        else
                        {
                            MessageBox.Show("输入的类型的直径的孔或槽已经存在！");
                        }
                        // Runs after both branches, so a refused edit also reloads dgv3 from the
                        // stored rules.
                        initDrillFilter();
                    }
                }
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        private void tsm_Delete_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定删除吗？删除后将不能恢复。", "提示",
                 MessageBoxButtons.OKCancel, MessageBoxIcon.Hand) == DialogResult.OK)
            {
                if (dgv3.CurrentRow != null && !dgv3.CurrentRow.IsNewRow)//如果现正选中行不为空  且这一行不是“新建行”即空行
                {
                    DataGridViewRow row = dgv3.CurrentRow;

                    // The ID from column 0 selects the Var element to remove from DeleteDrill.
                    string curNum = row.Cells[0].Value != null ? row.Cells[0].Value.ToString() : "";

                    XmlNode stdnow = xmlDocMT.SelectSingleNode("Config/UserSet/DeleteDrill/Var[@ID='" + curNum + "']");
                    XmlNode std = xmlDocMT.SelectSingleNode("Config/UserSet/DeleteDrill");
                    std.RemoveChild(stdnow);

                    // Renumbers the remaining rules and reloads dgv3.
                    initDrillFilter();
                }
            }
        }

        /// <summary>
        /// Reloads dgv3 from the drill filter rules; when xmlDocMT has no DeleteDrill node, the
        /// grid is left as it is.
        /// </summary>
        private void initDrillFilter()
        {
            XmlNode std = xmlDocMT.SelectSingleNode("Config/UserSet/DeleteDrill");
            if (std == null)
                return;

            #region 重新修正序号为了修改的时候xml与grid一致
            int xh = 1;
            // Each child gets a new ID from its 1-based position, which is what the grid and later
            // lookups use.
            foreach (XmlNode temnode in std.ChildNodes)
            {

                temnode.Attributes.GetNamedItem("ID").Value = xh.ToString();
                xh++;
            }
            #endregion
            XmlNodeList List = std.SelectNodes("Var");
            dgv3.Rows.Clear();
            foreach (XmlNode temnode in List)
            {
                string ID = temnode.Attributes.GetNamedItem("ID").Value;
                string Type = temnode.Attributes.GetNamedItem("Type").Value;
                string Diam = temnode.Attributes.GetNamedItem("Diam").Value;

                DataGridViewRow row = new DataGridViewRow();
                 try
                 {
                    DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell();
                    cell.Value = ID;//编号
                    row.Cells.Add(cell);

                    DataGridViewTextBoxCell cell2 = new DataGridViewTextBoxCell();
                    cell2.Value = Type;//类型
                    row.Cells.Add(cell2);

                    DataGridViewTextBoxCell cell3 = new DataGridViewTextBoxCell();
                    cell3.Value = Diam;//直径
                    row.Cells.Add(cell3);

                    dgv3.Rows.Add(row);
                }
                catch { }
            }
        }
        //新建
        private void cms_addthick_Click(object sender, EventArgs e)
        {
            // Adds a panel thickness row with knife diameter, gap, double-cut flag and cut depth
            // to Config/PanelThick and to dataGridView5.
            fmPanelThickEdit fc = new fmPanelThickEdit();
            if (fc.ShowDialog() == DialogResult.OK)
            {
                string Thick = fc.txtThick.Text.Trim();
                string Knife = fc.txtCutDiam.Text.Trim();
                string SpaceBetween = fc.txtSpaceBetween.Text.Trim();
                string IsDoubleCut = fc.cbIsDoubleCut.Text;
                string CutDepth = fc.ccbMinPanelCutDepth.Text;
                float x;
                // All three numeric fields must parse as float; one failing field rejects the
                // whole entry.
                if (!float.TryParse(Thick, out x) || !float.TryParse(Knife, out x) || !float.TryParse(SpaceBetween, out x))
                {
                    MessageBox.Show("板厚、刀具直径、间隙必须为数值！");
                    return;
                }
                


                XmlNode panelThickNode = xmlDocMT.SelectSingleNode("Config/PanelThick");
                if (panelThickNode != null)
                {
                    XmlNodeList starr = panelThickNode.SelectNodes("Var");
                    // The new ID is count+1, e.g. four thickness rows give ID 5; if that ID
                    // already exists, nothing is added.
                    int curNum = starr.Count + 1;
                    XmlNode stdnow = panelThickNode.SelectSingleNode("Var[@ID='" + curNum + "']");
                    if (stdnow == null)
                    {
                        XmlElement XMLchd1 = (XmlElement)panelThickNode;
                        XmlElement itemele = xmlDocMT.CreateElement("Var");
                        itemele.SetAttribute("ID", curNum.ToString());
                        // Thickness, knife diameter and gap are stored to one decimal place. For
                        // example, "18" is stored as "18.0". The text was checked as numeric
                        // above, so Convert.ToSingle does not fail here.
                        itemele.SetAttribute("Value", Convert.ToSingle( Thick).ToString("0.0") );
                        itemele.SetAttribute("Knife", Convert.ToSingle(Knife).ToString("0.0"));
                        itemele.SetAttribute("SpaceBetween", Convert.ToSingle(SpaceBetween).ToString("0.0"));
                        // The double-cut choice is stored as "1" only for the text 是; any other
                        // text is stored as "0".
                        itemele.SetAttribute("IsDoubleCut", IsDoubleCut == "是" ? "1" : "0");
                        // Cut depth is kept only when double cut is not 否; with 否, an empty depth
                        // is stored and shown.
                        if (IsDoubleCut == "否") CutDepth = "";
                        itemele.SetAttribute("CutDepth", CutDepth);
                        XMLchd1.AppendChild(itemele);
                        

                        DataGridViewRow row = new DataGridViewRow();

                       

                        // Grid values use the same one-decimal form as the XML, so a later edit
                        // and the rebuilt grid show identical text. A failure while building the
                        // row is swallowed after the XML has already been changed.
                        try { 

                DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell();
                cell.Value = curNum;//编号
                row.Cells.Add(cell);

                DataGridViewTextBoxCell cell2 = new DataGridViewTextBoxCell();
                cell2.Value = Convert.ToSingle(Thick).ToString("0.0");//板厚
                row.Cells.Add(cell2);

                DataGridViewTextBoxCell cell3 = new DataGridViewTextBoxCell();
                cell3.Value = Convert.ToSingle(Knife).ToString("0.0");//刀具直径
                row.Cells.Add(cell3);

                DataGridViewTextBoxCell cell4 = new DataGridViewTextBoxCell();
                cell4.Value = Convert.ToSingle(SpaceBetween).ToString("0.0");//间隙
                row.Cells.Add(cell4);

                DataGridViewTextBoxCell cell5 = new DataGridViewTextBoxCell();
                // The grid shows the combo text itself, while initPanelThickData maps the stored
                // flag back to 是 or 否.
                cell5.Value = IsDoubleCut;//是否有槽
                row.Cells.Add(cell5);

                DataGridViewTextBoxCell cell6 = new DataGridViewTextBoxCell();
                cell6.Value = CutDepth;//打槽深
                row.Cells.Add(cell6);

                dataGridView5.Rows.Add(row);

            }
            catch { }
                    }

                }


            }
        }

        //修改
        private void cms_modifythick_Click(object sender, EventArgs e)
        {
            // Edits the selected thickness row; all six cells are read first to prefill the
            // dialog.
            if (dataGridView5.CurrentRow != null && !dataGridView5.CurrentRow.IsNewRow)//如果现正选中行不为空  且这一行不是“新建行”即空行
            {

                DataGridViewRow row = dataGridView5.CurrentRow;
                string ID = row.Cells[0].Value != null ? row.Cells[0].Value.ToString() : "";//1 编号
                string Thick = row.Cells[1].Value != null ? row.Cells[1].Value.ToString() : "";//板厚
                string Knife = row.Cells[2].Value != null ? row.Cells[2].Value.ToString() : "";//刀具直径
                string SpaceBetween = row.Cells[3].Value != null ? row.Cells[3].Value.ToString() : "";//间隙
                string IsDoubleCut = row.Cells[4].Value != null ? row.Cells[4].Value.ToString() : "";//是否有槽
                string CutDepth = row.Cells[5].Value != null ? row.Cells[5].Value.ToString() : "";//打槽深
                if (ID != "")
                {
                    fmPanelThickEdit fc = new fmPanelThickEdit();
                    fc.txtThick.Text = Thick;
                    fc.txtCutDiam.Text = Knife;
                    fc.txtSpaceBetween.Text = SpaceBetween;
                    fc.cbIsDoubleCut.Text = IsDoubleCut;
                    fc.ccbMinPanelCutDepth.Text = CutDepth;

                    if (fc.ShowDialog() == DialogResult.OK)
                    {
                        float x;
                        // Validation happens after the dialog closes; a non-numeric value aborts
                        // the edit and leaves both the grid and the XML unchanged.
                        if (!float.TryParse(fc.txtThick.Text.Trim(), out x) || !float.TryParse(fc.txtCutDiam.Text.Trim(), out x) || !float.TryParse(fc.txtSpaceBetween.Text.Trim(), out x))
                        {
                            MessageBox.Show("板厚、刀具直径、间隙必须为数值！");
                            return;
                        }
                        // If no Var with this ID exists, the dialog result is discarded.
                        XmlNode std = xmlDocMT.SelectSingleNode("Config/PanelThick/Var[@ID='" + ID + "']");
                        if (std != null)
                        {
                            row.Cells[1].Value = Convert.ToSingle( fc.txtThick.Text.Trim()).ToString("0.0");
                            row.Cells[2].Value = Convert.ToSingle(fc.txtCutDiam.Text.Trim()).ToString("0.0");
                            row.Cells[3].Value = Convert.ToSingle(fc.txtSpaceBetween.Text.Trim()).ToString("0.0");
                            row.Cells[4].Value = fc.cbIsDoubleCut.Text;
                            // Mirrors the add path: cut depth is blanked when double cut is 否.
                            row.Cells[5].Value = fc.cbIsDoubleCut.Text == "否" ? "" : fc.ccbMinPanelCutDepth.Text;


                            // The XML gets the same normalized values as the grid cells above,
                            // e.g. "18" becomes "18.0" in both.
                            std.Attributes.GetNamedItem("Value").Value = Convert.ToSingle(fc.txtThick.Text.Trim()).ToString("0.0");
                            std.Attributes.GetNamedItem("SpaceBetween").Value = Convert.ToSingle(fc.txtSpaceBetween.Text.Trim()).ToString("0.0");
                            std.Attributes.GetNamedItem("Knife").Value = Convert.ToSingle(fc.txtCutDiam.Text.Trim()).ToString("0.0");
                            std.Attributes.GetNamedItem("IsDoubleCut").Value = fc.cbIsDoubleCut.Text == "是" ? "1" : "0";
                            std.Attributes.GetNamedItem("CutDepth").Value = fc.cbIsDoubleCut.Text == "否" ? "" : fc.ccbMinPanelCutDepth.Text;
                            
                        }
                    }

                }
                else
                {
                    MessageBox.Show("请选择命令行！");
                }

            }
        }

        //删除
        private void cms_deletethick_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定删除吗？删除后将不能恢复。", "提示",
                 MessageBoxButtons.OKCancel, MessageBoxIcon.Hand) == DialogResult.OK)
            {
                if (dataGridView5.CurrentRow != null && !dataGridView5.CurrentRow.IsNewRow)//如果现正选中行不为空  且这一行不是“新建行”即空行
                {
                    DataGridViewRow row = dataGridView5.CurrentRow;

                    // The ID in column 0 selects the PanelThick Var to remove.
                    string curNum = row.Cells[0].Value != null ? row.Cells[0].Value.ToString() : "";

                    XmlNode stdnow = xmlDocMT.SelectSingleNode("Config/PanelThick/Var[@ID='" + curNum + "']");
                    XmlNode panelThickNode = xmlDocMT.SelectSingleNode("Config/PanelThick");
                    panelThickNode.RemoveChild(stdnow);

                    // Renumbers the remaining thickness rows to 1..n and reloads dataGridView5.
                    initPanelThickData();
                }
            }
        }

        /// <summary>
        /// Reloads dataGridView5 from Config/PanelThick after renumbering the IDs in document
        /// order.
        /// </summary>
        private void initPanelThickData()
        {
            XmlNode std = xmlDocMT.SelectSingleNode("Config/PanelThick");

            #region 重新修正序号为了修改的时候xml与grid一致
            int xh = 1;
            foreach (XmlNode temnode in std.ChildNodes)
            {

                temnode.Attributes.GetNamedItem("ID").Value = xh.ToString();
                xh++;
            }
            #endregion
            XmlNodeList List = std.SelectNodes("Var");
            dataGridView5.Rows.Clear();
            foreach (XmlNode temnode in List)
            {
                string ID = temnode.Attributes.GetNamedItem("ID").Value;
                string Thick = temnode.Attributes.GetNamedItem("Value").Value;
                string SpaceBetween = temnode.Attributes.GetNamedItem("SpaceBetween").Value;
                string Knife = temnode.Attributes.GetNamedItem("Knife").Value;
                // The stored flag "1" becomes 是 and any other value becomes 否.
                string IsDoubleCut = temnode.Attributes.GetNamedItem("IsDoubleCut").Value == "1" ? "是" : "否";
                string CutDepth = temnode.Attributes.GetNamedItem("CutDepth").Value;
                DataGridViewRow row = new DataGridViewRow();
                try
                {

                    DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell();
                    cell.Value = ID;//编号
                    row.Cells.Add(cell);

                    DataGridViewTextBoxCell cell2 = new DataGridViewTextBoxCell();
                    cell2.Value = Thick;//板厚
                    row.Cells.Add(cell2);

                    DataGridViewTextBoxCell cell3 = new DataGridViewTextBoxCell();
                    cell3.Value = Knife;//刀具直径
                    row.Cells.Add(cell3);

                    DataGridViewTextBoxCell cell4 = new DataGridViewTextBoxCell();
                    cell4.Value = SpaceBetween;//间隙
                    row.Cells.Add(cell4);

                    DataGridViewTextBoxCell cell5 = new DataGridViewTextBoxCell();
                    cell5.Value = IsDoubleCut;//是否有槽
                    row.Cells.Add(cell5);

                    DataGridViewTextBoxCell cell6 = new DataGridViewTextBoxCell();
                    cell6.Value =CutDepth;//打槽深
                    row.Cells.Add(cell6);

                    dataGridView5.Rows.Add(row);
                }
                catch { }
            }
        }
        /// <summary>
        /// 修改决定要保留的最小尺寸
        /// </summary>
        private void txtMinWidth_TextChanged(object sender, EventArgs e)
        {
            // Runs on every text change, so any text that is not a float, including an empty box
            // while retyping, shows the message and leaves the XML unchanged.
            float x;
            if (!float.TryParse(txtMinWidth.Text.Trim(), out x))
            {
                MessageBox.Show("最小宽度只能是数值！");
                return;
            }
            
            // The width is stored only when a Config/OutDrill node exists; otherwise the user is
            // told to select that option first.
            XmlNode std = xmlDocMT.SelectSingleNode("Config/OutDrill");
            if (std == null)
            {
                MessageBox.Show("请选择“指定宽度板件打孔开槽”！");
                return;
            }
            XmlNode node = xmlDocMT.SelectSingleNode("Config");
           XmlNode Minvalue=node.Attributes.GetNamedItem("MinWidth");
            if (Minvalue == null)
            {
                // Creates the MinWidth attribute on the OutDrill node through XmlHelper.
                XmlHelper.CreateAttribute(std, "MinWidth", txtMinWidth.Text.Trim());
            }
            else
            {
                // Overwrites OutDrill's MinWidth with the trimmed text.
                std.Attributes.GetNamedItem("MinWidth").Value = txtMinWidth.Text.Trim();
            }
        }

        /// <summary>
        /// 修改是否自动打印标签
        /// </summary>
        private void cbIsLable_CheckedChanged(object sender, EventArgs e)
        {
            // Stores the label flag under Config/UserSet; if UserSet is missing, a message is
            // shown and nothing is stored.
            XmlNode std = xmlDocMT.SelectSingleNode("Config/UserSet");
            if (std == null)
            {
                MessageBox.Show("是否自动打印标签！");
                return;
            }
            XmlNode lableNode = std.SelectSingleNode("Lable");
            XmlElement XML1;
            // Creates the Lable element on first use; both branches then write the same IsLable
            // and Memo attributes.
            if (lableNode == null)
            {
                 XML1 = xmlDocMT.CreateElement("Lable");
                std.AppendChild(XML1);
                

                // Checked maps to "1" and unchecked maps to "0".
                XML1.SetAttribute("IsLable", cbIsLable.Checked ? "1" : "0");
                XML1.SetAttribute("Memo", "0 表示不打印  1 表示打印");
            }
            else
            {
                 XML1 = (XmlElement)lableNode;

                 XML1.SetAttribute("IsLable", cbIsLable.Checked ? "1" : "0");
                 XML1.SetAttribute("Memo", "0 表示不打印  1 表示打印");
            }
        }
        //修改路径
        private void tsm_PathModify_Click(object sender, EventArgs e)
        {
            // Changes a local path in xmlBase; it requires a selected cell on a row that is not
            // the new row.
            if (dgv6.CurrentRow != null && dgv6.CurrentCell != null && !dgv6.CurrentRow.IsNewRow)//如果现正选中行不为空  且这一行不是“新建行”即空行
            {
                #region     修改路径
                DataGridViewRow row = dgv6.CurrentRow;
               
                // Column 1 holds the path name used as the key into Config/LocalPath.
                string Name = row.Cells[1].Value != null ? row.Cells[1].Value.ToString() : "";
               
               
                if (Name == "")
                {
                    MessageBox.Show("检查选择的路径是否存在！");
                    return;
                }
                XmlNode stnode = xmlBase.SelectSingleNode("Config/LocalPath/Var[@Name='" + Name + "']");
                XmlNode stvalue= stnode!=null ? stnode.Attributes.GetNamedItem("Value"):null;
                // A name with no matching Var, or a Var without a Value attribute, ends the method
                // silently.
                if (stvalue == null) return;
                string curValue = stvalue.Value;

                FolderBrowserDialog dlg = new FolderBrowserDialog();
                // When the stored value is not an existing file, it is used as the starting
                // folder; when it names a file, the dialog starts at the desktop instead.
                if (!File.Exists(curValue))
                {
                    dlg.SelectedPath = curValue;
                }
                else
                {
                    dlg.RootFolder = Environment.SpecialFolder.DesktopDirectory;
                }


                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // Only an OK result replaces the stored path; initLocalPath is then called.
                    stvalue.Value = dlg.SelectedPath;
                    initLocalPath();

                }



                #endregion
            }
        }
    }
}
