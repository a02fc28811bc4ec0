/*
 * Lets the user maintain parts of two XML configuration documents through grids on this form: the
 * local and network path lists in xmlBase, and the stand sizes and the PZQZ, PZHZ and XDQZ value
 * lists under Config/NCSetting in xmlDoc. Each init method clears and rebuilds one grid from its
 * XML node. The StandSize, PZQZ and PZHZ inits first renumber the node's children to IDs 1..n, and
 * the add handlers rely on that to give a new Var the ID count + 1. Add, modify and delete
 * handlers change the XML node and the grid together: they append or edit a row directly, or
 * rebuild the grid after a removal. Only the stand-size edit and command handlers write xmlDoc to
 * this.path; the other handlers change only the documents in memory.
 */
using System;
using System.Xml;
using System.IO;
using System.Windows.Forms;

namespace tordatra
{
    public partial class CutPanelSetting : Form
    {
        private void tsm_ModifyNetPath_Click(object sender, EventArgs e)
        {
            // Needs a real selected row; the new-row placeholder at the bottom of the grid has no
            // Var behind it.
            if(dgv7.CurrentRow!=null&&dgv7.CurrentCell!=null&&!dgv7.CurrentRow.IsNewRow)
            {
                DataGridViewRow dr = dgv7.CurrentRow;
                // A null cell becomes an empty string, which is then rejected with a message
                // before any XPath query is built.
                string id=dr.Cells[1].Value != null ? dr.Cells[1].Value.ToString() : "";
                if (id == "")
                {
                    MessageBox.Show("检查选择的路径是否存在！");
                    return;
                }
                else
                {
                    // The name is compared as a quoted string, so it must equal the Name attribute
                    // exactly.
                    XmlNode xmlNode = xmlBase.SelectSingleNode("Config/NetPath/Var[@Name='" + id+"']");
                    XmlNode attPath = xmlNode != null ? xmlNode.Attributes.GetNamedItem("Value") : null;
                    // Returns silently if no Var has that Name or if the Var has no Value
                    // attribute.
                    if (attPath == null) return;
                    string xpath = attPath.Value;
                    FolderBrowserDialog folder = new FolderBrowserDialog();

                    // File.Exists is false both for a directory and for a missing path, so a
                    // stored folder path preselects that folder in the dialog. The dialog starts
                    // from the desktop only when the stored value names an existing file.
                    if (!File.Exists(xpath))
                    {
                        folder.SelectedPath = xpath;
                    }
                    else
                    {
                        folder.RootFolder = Environment.SpecialFolder.DesktopDirectory;
                    }
                    if (folder.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        // Writes the chosen folder straight into the attribute in xmlBase. A
                        // cancelled dialog leaves the value as it was.
                        attPath.Value = folder.SelectedPath;
                    }
                    // Reloads dgv7 from xmlBase whether or not the value changed, so the grid
                    // always shows what is stored.
                    this.initNetPath();
                }
            }
        }
       
       

        /// <summary>
        /// Rebuilds dgv6 from the Var children of Config/LocalPath, one row per Var with cells ID,
        /// Name and Value in that order. If the LocalPath node is absent, the method returns before
        /// clearing, so the grid keeps its old rows.
        /// </summary>
        private void initLocalPath()
        {
            XmlNode root = xmlBase.SelectSingleNode("Config/LocalPath");
            if (root == null) return;
            XmlNodeList vars = root.SelectNodes("Var");
            dgv6.Rows.Clear();
            foreach (System.Xml.XmlNode var in vars)
            {
                // Each Var needs ID, Name and Value attributes. They are read before the try
                // block, so the empty catch only covers building and adding the row.
                String ID = var.Attributes.GetNamedItem("ID").Value;
                String Name = var.Attributes.GetNamedItem("Name").Value;
                String Value = var.Attributes.GetNamedItem("Value").Value;

                DataGridViewRow dr = new DataGridViewRow();
                try
                {
                    DataGridViewTextBoxCell cellName = new DataGridViewTextBoxCell();
                    cellName.Value = ID;
                    dr.Cells.Add(cellName);

                    DataGridViewTextBoxCell cellType = new DataGridViewTextBoxCell();
                    cellType.Value = Name;
                    dr.Cells.Add(cellType);

                    DataGridViewTextBoxCell cellValue = new DataGridViewTextBoxCell();
                    cellValue.Value =Value;
                    dr.Cells.Add(cellValue);
                    // The row is added only after all three cells exist; if any step throws, that
                    // Var gets no row and the loop continues.
                    dgv6.Rows.Add(dr);
                }
                catch { }
            }
        }

        /// <summary>
        /// Same rebuild as initLocalPath, but from Config/NetPath into dgv7.
        /// tsm_ModifyNetPath_Click depends on the Name landing in column 1.
        /// </summary>
        private void initNetPath()
        {
            XmlNode root = xmlBase.SelectSingleNode("Config/NetPath");
            if (root == null) return;
            XmlNodeList vars = root.SelectNodes("Var");
            dgv7.Rows.Clear();
            foreach (System.Xml.XmlNode var in vars)
            {
                String ID = var.Attributes.GetNamedItem("ID").Value;
                String Name = var.Attributes.GetNamedItem("Name").Value;
                String Value = var.Attributes.GetNamedItem("Value").Value;

                DataGridViewRow dr = new DataGridViewRow();
                try
                {
                    DataGridViewTextBoxCell cellName = new DataGridViewTextBoxCell();
                    cellName.Value = ID;
                    dr.Cells.Add(cellName);

                    DataGridViewTextBoxCell cellType = new DataGridViewTextBoxCell();
                    cellType.Value = Name;
                    dr.Cells.Add(cellType);

                    DataGridViewTextBoxCell cellValue = new DataGridViewTextBoxCell();
                    cellValue.Value = Value;
                    dr.Cells.Add(cellValue);
                    dgv7.Rows.Add(dr);
                }
                catch { }
            }
        }
        /// <summary>
        /// Edits the length and width of the selected stand size. The ID, length and width come
        /// from columns 0 to 2 of the current row. The new size is rejected if either field is
        /// empty or if another Var already has the same pair. This handler does not save the
        /// document; tsm_dgv13_edit_Click calls it and then saves.
        /// </summary>
        private void dgv13_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Reads CurrentRow rather than e.RowIndex, which is what lets tsm_dgv13_edit_Click
            // call this with null arguments.
            if(this.dgv13.CurrentRow!=null&&!this.dgv13.CurrentRow.IsNewRow)
            {
                DataGridViewRow dr = this.dgv13.CurrentRow;
                string id = dr.Cells[0].Value != null ? dr.Cells[0].Value.ToString() : "";
                string len = dr.Cells[1].Value != null ? dr.Cells[1].Value.ToString() : "";
                string wid = dr.Cells[2].Value != null ? dr.Cells[2].Value.ToString() : "";
                // A row with an empty ID cell cannot be matched to a Var, so it only produces a
                // message.
                if(id!="")
                {
                    fmStandSize fs = new fmStandSize();
                    fs.txtLenth.Text = len;
                    fs.txtWidth.Text =wid;
                    if(fs.ShowDialog()==DialogResult.OK)
                    {
                        len = fs.txtLenth.Text.Trim();
                        wid = fs.txtWidth.Text.Trim();
                        // Both values are trimmed before this check, so input made only of spaces
                        // counts as empty.
                        if(string.IsNullOrEmpty(len)||string.IsNullOrEmpty(wid))
                        {
                            MessageBox.Show("修改后的尺寸不能为空！");
                            return;
                        }
                        // The ID, length and width are placed in the XPath without quotes, so they
                        // are compared as numbers. For example, editing ID 2 to 2440 x 1220
                        // clashes with a Var ID 1 that holds Length "2440.0" and Width "1220". @ID
                        // != id leaves out the row being edited, so keeping its size unchanged is
                        // allowed.
                        XmlNode varNode = this.xmlDoc.SelectSingleNode("Config/NCSetting/StandSize/Var[@ID != "+id+" and @Length="+len+" and @Width="+wid+"]");
                        if(varNode!=null)
                        {
                            MessageBox.Show("修改以后的原板已经存在！");
                          
                        }
                        else
                        {
                            // Looks up the edited Var by its numeric ID. The grid cells and the
                            // attributes then receive the same trimmed strings.
                            varNode = this.xmlDoc.SelectSingleNode("Config/NCSetting/StandSize/Var[@ID = " + id + "]");

                            dr.Cells[1].Value = len;
                            dr.Cells[2].Value = wid;
                            varNode.Attributes.GetNamedItem("Length").Value = len;
                            varNode.Attributes.GetNamedItem("Width").Value = wid;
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
        /// Adds a stand size entered in fmStandSize, with the dialog starting at 0 x 0. Creates the
        /// StandSize element under Config/NCSetting if it is missing, refuses a pair that already
        /// exists, and appends both a new Var and a matching dgv13 row.
        /// </summary>
        private void tsm_dgv13_add_Click(object sender, EventArgs e)
        {
            fmStandSize fs = new fmStandSize();
            fs.txtLenth.Text = "0";
            fs.txtWidth.Text = "0";
            if (fs.ShowDialog() == DialogResult.OK)
            {
                string len = fs.txtLenth.Text.Trim();
                string wid = fs.txtWidth.Text.Trim();
                if (string.IsNullOrEmpty(len) || string.IsNullOrEmpty(wid))
                {
                    MessageBox.Show("请输入需要添加的尺寸！");
                    return;
                }
                // Both nodes are fetched up front because a missing StandSize is created under
                // NCSetting, which therefore must exist.
                XmlNode root= this.xmlDoc.SelectSingleNode("Config/NCSetting/StandSize");
                XmlNode ncSettingNode = this.xmlDoc.SelectSingleNode("Config/NCSetting");
                
                if (root == null)
                {
                    System.Xml.XmlElement ele = (System.Xml.XmlElement)ncSettingNode;
                    XmlElement eleNew = xmlDoc.CreateElement("StandSize");
                    ele.AppendChild(eleNew);
                    // Re-selects StandSize from NCSetting so that root points at the element just
                    // appended.
                    root = ncSettingNode.SelectSingleNode("StandSize");
               
                }
                // Unquoted values give a numeric match, so "1220" and "1220.0" count as the same
                // size.
                XmlNodeList vars = root.SelectNodes("Var[@Length=" + len + " and @Width=" + wid+"]");
                if (vars.Count > 0)
                {
                    MessageBox.Show("原板尺寸已经存在！");
                }
                else
                {
                    // Re-queries all Vars to count them; the earlier result held only the matching
                    // duplicates.
                    vars= root.SelectNodes("Var");
                    // The new ID is count + 1. It is free only while IDs stay numbered 1..n, as
                    // initStandSizeData keeps them. For example, with Vars 1, 2 and 3 the new Var
                    // gets ID 4.
                    int id = vars.Count+1;


                    XmlNode varNode = root.SelectSingleNode("Var[@ID='" + id + "']");
                    // If some Var already carries that ID, nothing is added and no message is
                    // shown.
                    if (varNode == null)
                    {
                        System.Xml.XmlElement ele = (System.Xml.XmlElement)root;
                        XmlElement eleNew = xmlDoc.CreateElement("Var");
                        eleNew.SetAttribute("ID", id.ToString());
                        eleNew.SetAttribute("Length", len);
                        eleNew.SetAttribute("Width", wid);
                        ele.AppendChild(eleNew);

                        DataGridViewRow dr = new DataGridViewRow();
                        DataGridViewTextBoxCell cellID = new DataGridViewTextBoxCell();
                        // The ID cell holds an int here, while initStandSizeData fills it with
                        // strings. The other handlers call ToString on cell values, so both forms
                        // read the same.
                        cellID.Value = id;
                        dr.Cells.Add(cellID);

                        DataGridViewTextBoxCell cellLen = new DataGridViewTextBoxCell();
                        cellLen.Value = len;
                        dr.Cells.Add(cellLen);

                        DataGridViewTextBoxCell cellWid = new DataGridViewTextBoxCell();
                        cellWid.Value = wid;
                        dr.Cells.Add(cellWid);
                        dgv13.Rows.Add(dr);
                    }
                }


            }
        }

        /// <summary>
        /// Runs the same edit as a double-click on the current row, then writes xmlDoc to
        /// this.path. The save happens even when the edit was cancelled or rejected, or when no row
        /// is selected.
        /// </summary>
        private void tsm_dgv13_edit_Click(object sender, EventArgs e)
        {
            this.dgv13_CellDoubleClick(null, null);
            this.xmlDoc.Save(this.path);
        }

        /// <summary>
        /// Opens fmStandSizeCmd for the selected stand size and hands it xmlDoc and the selected
        /// Var node. When the form returns OK, the whole document is saved to this.path and a
        /// confirmation is shown.
        /// </summary>
        private void tsm_dgv13_editcmd_Click(object sender, EventArgs e)
        {
            if (this.dgv13.CurrentRow != null && !this.dgv13.CurrentRow.IsNewRow)
            {
                DataGridViewRow dr = this.dgv13.CurrentRow;
                string id = dr.Cells[0].Value != null ? dr.Cells[0].Value.ToString() : "";
                string len = dr.Cells[1].Value != null ? dr.Cells[1].Value.ToString() : "";
                string wid = dr.Cells[2].Value != null ? dr.Cells[2].Value.ToString() : "";
                if (id != "")
                {
                    // The unquoted ID gives a numeric match. If no Var matches, the form receives
                    // a null node.
                    XmlNode varNode = this.xmlDoc.SelectSingleNode("Config/NCSetting/StandSize/Var[@ID=" + id+ "]");
                    fmStandSizeCmd fs = new fmStandSizeCmd();
                    fs.XmlDoc = xmlDoc;
                    fs.XmlNode = varNode;
                    if(fs.ShowDialog()==DialogResult.OK)
                    {
                        this.xmlDoc.Save(this.path);
                        MessageBox.Show("保存成功！");
                    }
                }
                else
                {
                    MessageBox.Show("请选择命令行！");
                }
            }
        }

        /// <summary>
        /// Removes the selected stand size after confirmation, then rebuilds the grid, which also
        /// renumbers the remaining IDs. For example, deleting ID 2 of 1, 2, 3 turns the former ID 3
        /// into ID 2. The removal is not saved here.
        /// </summary>
        private void tsm_dgv13_del_Click(object sender, EventArgs e)
        {
            // The confirmation is asked before the selection is checked, so it appears even when
            // no row is selected.
            if (MessageBox.Show("确定删除吗？删除后将不能恢复。", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Stop) == DialogResult.OK)
            {
                if (this.dgv13.CurrentRow != null && !this.dgv13.CurrentRow.IsNewRow)
                {
                    DataGridViewRow dr = this.dgv13.CurrentRow;
                    string id = dr.Cells[0].Value != null ? dr.Cells[0].Value.ToString() : "";
                    // Here the ID is matched as a quoted string, so the cell text must equal the
                    // attribute text exactly.
                    XmlNode varNode = this.xmlDoc.SelectSingleNode("Config/NCSetting/StandSize/Var[@ID='" + id + "']");

                    XmlNode root = this.xmlDoc.SelectSingleNode("Config/NCSetting/StandSize");
                    root.RemoveChild(varNode);

                    // Rebuilding instead of removing just the grid row keeps the IDs shown in the
                    // grid equal to the renumbered attributes.
                    this.initStandSizeData();

                }
            }
        }

        /// <summary>
        /// Renumbers every child of Config/NCSetting/StandSize to 1..n in document order, then
        /// rebuilds dgv13 from the Var children with cells ID, Length and Width. Needs the
        /// StandSize node to exist, and each child must have an ID attribute.
        /// </summary>
        private void initStandSizeData()
        {
            XmlNode root = this.xmlDoc.SelectSingleNode("Config/NCSetting/StandSize");
            int id=1;
            // This renumbering keeps the count + 1 ID used by the add handler free after
            // deletions.
            foreach (XmlNode penal in root.ChildNodes)
            {
                penal.Attributes.GetNamedItem("ID").Value =id.ToString();
                id+=1;
            }

            XmlNodeList vars = root.SelectNodes("Var");
            // The grid is cleared only after renumbering, so the rows always show the new IDs.
            dgv13.Rows.Clear();
            foreach (System.Xml.XmlNode var in vars)
            {
                String ID = var.Attributes.GetNamedItem("ID").Value;
                String Length = var.Attributes.GetNamedItem("Length").Value;

                String Width = var.Attributes.GetNamedItem("Width").Value;
          
                DataGridViewRow dr = new DataGridViewRow();
                try
                {
                    DataGridViewTextBoxCell cellName = new DataGridViewTextBoxCell();
                    cellName.Value = ID;
                    dr.Cells.Add(cellName);

                    DataGridViewTextBoxCell cellType = new DataGridViewTextBoxCell();
                    cellType.Value = Length;
                    dr.Cells.Add(cellType);

                    DataGridViewTextBoxCell cellValue = new DataGridViewTextBoxCell();
                    cellValue.Value = Width;
                    dr.Cells.Add(cellValue);

                    dgv13.Rows.Add(dr);
                }
                catch { }
            }
        }

        #region 配置前置
        /// <summary>
        /// Adds a value entered in fmValueEdit to the PZQZ list under Config/NCSetting and to dgv8.
        /// The dialog is given xmlDocMT, and the value is written to xmlDoc. When PZQZ does not
        /// exist yet, it is created with a first Var of ID 1; otherwise the new Var gets ID count +
        /// 1.
        /// </summary>
        private void tsm_PZQZ_Add_Click(object sender, EventArgs e)
        {
            fmValueEdit fm = new fmValueEdit(xmlDocMT);
            if(fm.ShowDialog()==DialogResult.OK)
            {
                XmlNode root = this.xmlDoc.SelectSingleNode("Config/NCSetting/PZQZ");
                if(root!=null)
                {
                    XmlNodeList vars = root.SelectNodes("Var");
                    // With IDs kept at 1..n by initPZQZData, count + 1 is the next free ID; for
                    // example, two Vars give ID 3.
                    int id = vars.Count + 1;


                    XmlNode varNode = root.SelectSingleNode("Var[@ID='" + id + "']");
                    // If that ID is already taken, the value is dropped without a message.
                    if (varNode == null)
                    {
                        System.Xml.XmlElement ele = (System.Xml.XmlElement)root;
                        XmlElement eleNew = xmlDoc.CreateElement("Var");
                        eleNew.SetAttribute("ID", id.ToString());
                        // The value is trimmed before it is stored, and the grid cell gets the
                        // same trimmed text.
                        eleNew.SetAttribute("Value",fm.txtValue.Text.Trim());
                       
                        ele.AppendChild(eleNew);

                        DataGridViewRow dr = new DataGridViewRow();
                        DataGridViewTextBoxCell cellID = new DataGridViewTextBoxCell();
                        cellID.Value = id;
                        dr.Cells.Add(cellID);

                        DataGridViewTextBoxCell cellValue = new DataGridViewTextBoxCell();
                        cellValue.Value = fm.txtValue.Text.Trim();
                        dr.Cells.Add(cellValue);

                        dgv8.Rows.Add(dr);
                    }
                }
                else
                {
                    // Creating PZQZ requires Config/NCSetting to exist.
                    XmlNode ncSettingNode = this.xmlDoc.SelectSingleNode("Config/NCSetting");
                 
                    System.Xml.XmlElement ele = (System.Xml.XmlElement)ncSettingNode;
                    XmlElement eleNew1 = xmlDoc.CreateElement("PZQZ");
                    ele.AppendChild(eleNew1);
                    XmlElement eleNew = xmlDoc.CreateElement("Var");
                    eleNew.SetAttribute("ID","1");
                    eleNew.SetAttribute("Value", fm.txtValue.Text.Trim());
                    eleNew1.AppendChild(eleNew);

                    DataGridViewRow dr = new DataGridViewRow();
                    DataGridViewTextBoxCell cellID = new DataGridViewTextBoxCell();
                    cellID.Value = "1";
                    dr.Cells.Add(cellID);

                    DataGridViewTextBoxCell cellValue = new DataGridViewTextBoxCell();
                    cellValue.Value = fm.txtValue.Text.Trim();
                    dr.Cells.Add(cellValue);

                    dgv8.Rows.Add(dr);
                }
            }
                
        }
        /// <summary>
        /// Replaces the value of the selected PZQZ row. The grid cell and the attribute get the
        /// dialog text as typed, without the trim used when adding. Nothing changes if no Var has
        /// the row's ID.
        /// </summary>
        private void tsm_PZQZ_Modify_Click(object sender, EventArgs e)
        {
            if(dgv8.CurrentRow!=null&&!dgv8.CurrentRow.IsNewRow)
            {
                DataGridViewRow dr = dgv8.CurrentRow;
                string id = dr.Cells[0].Value != null ? dr.Cells[0].Value.ToString() : "";
                string penal = dr.Cells[1].Value != null ? dr.Cells[1].Value.ToString() : "";
                if(id!="")
                {
                    fmValueEdit fm = new fmValueEdit(xmlDocMT);
                    fm.txtValue.Text =penal;
                    if(fm.ShowDialog()==DialogResult.OK)
                    {
                        // The ID is matched as a quoted string against the attribute.
                        XmlNode varNode = this.xmlDoc.SelectSingleNode("Config/NCSetting/PZQZ/Var[@ID='"+id+"']");
                        if(varNode!=null)
                        {
                            dr.Cells[1].Value =fm.txtValue.Text;
                            varNode.Attributes.GetNamedItem("Value").Value = fm.txtValue.Text;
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
        /// Deletes the selected PZQZ entry after confirmation and rebuilds dgv8, which renumbers
        /// the remaining IDs to 1..n. The change is made only in xmlDoc in memory.
        /// </summary>
        private void tsm_PZQZ_Delete_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定删除吗？删除后将不能恢复。", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Stop) == DialogResult.OK)
            {
                if (this.dgv8.CurrentRow != null && !this.dgv8.CurrentRow.IsNewRow)
                {
                    DataGridViewRow dr = this.dgv8.CurrentRow;
                    string id = dr.Cells[0].Value != null ? dr.Cells[0].Value.ToString() : "";
                    XmlNode varNode = this.xmlDoc.SelectSingleNode("Config/NCSetting/PZQZ/Var[@ID='" + id + "']");
                    // Both the Var and its parent are looked up from the document root, so the Var
                    // is removed from the PZQZ element that holds it.
                    XmlNode root = this.xmlDoc.SelectSingleNode("Config/NCSetting/PZQZ");
                    root.RemoveChild(varNode);

                    this.initPZQZData();

                }
            }
        }
        /// <summary>
        /// Renumbers the children of PZQZ to 1..n and rebuilds dgv8 with ID and Value cells. If
        /// PZQZ is absent, the method returns before clearing, so dgv8 keeps its rows.
        /// </summary>
        private void initPZQZData()
        {
            XmlNode root = this.xmlDoc.SelectSingleNode("Config/NCSetting/PZQZ");
            if (root == null) return;
            // Renumbering happens on every load as well as after a delete, so IDs read from the
            // file are rewritten in memory to 1..n.
            int id=1;
            foreach (XmlNode penal in root.ChildNodes)
            {
                penal.Attributes.GetNamedItem("ID").Value = id.ToString();
                id += 1;
            }
            XmlNodeList vars = root.SelectNodes("Var");
            dgv8.Rows.Clear();
            foreach (System.Xml.XmlNode var in vars)
            {
                String ID = var.Attributes.GetNamedItem("ID").Value;
                String Value = var.Attributes.GetNamedItem("Value").Value;

                DataGridViewRow dr = new DataGridViewRow();
                try
                {
                    DataGridViewTextBoxCell cellName = new DataGridViewTextBoxCell();
                    cellName.Value = ID;
                    dr.Cells.Add(cellName);

                    DataGridViewTextBoxCell cellValue = new DataGridViewTextBoxCell();
                    cellValue.Value =Value;
                    dr.Cells.Add(cellValue);
                    dgv8.Rows.Add(dr);
                }
                catch { }
            }
        }

        #endregion
        #region 配置后置
        /// <summary>
        /// Same flow as the PZQZ add, but for the PZHZ list and dgv9: creates PZHZ with ID 1 when
        /// it is absent, and otherwise appends a Var with ID count + 1.
        /// </summary>
        private void tsm_PZHZ_Add_Click(object sender, EventArgs e)
        {
            fmValueEdit fm = new fmValueEdit(xmlDocMT);
            if (fm.ShowDialog() == DialogResult.OK)
            {
                XmlNode root = this.xmlDoc.SelectSingleNode("Config/NCSetting/PZHZ");
                if (root != null)
                {
                    XmlNodeList vars = root.SelectNodes("Var");
                    int id = vars.Count + 1;


                    XmlNode varNode = root.SelectSingleNode("Var[@ID='" + id + "']");
                    // A clash with an existing ID silently skips the add, as in the other add
                    // handlers.
                    if (varNode == null)
                    {
                        System.Xml.XmlElement ele = (System.Xml.XmlElement)root;
                        XmlElement eleNew = xmlDoc.CreateElement("Var");
                        eleNew.SetAttribute("ID", id.ToString());
                        eleNew.SetAttribute("Value", fm.txtValue.Text.Trim());

                        ele.AppendChild(eleNew);

                        DataGridViewRow dr = new DataGridViewRow();
                        DataGridViewTextBoxCell cellID = new DataGridViewTextBoxCell();
                        cellID.Value = id;
                        dr.Cells.Add(cellID);

                        DataGridViewTextBoxCell cellValue = new DataGridViewTextBoxCell();
                        cellValue.Value = fm.txtValue.Text.Trim();
                        dr.Cells.Add(cellValue);

                        dgv9.Rows.Add(dr);
                    }
                }
                else
                {
                    XmlNode ncSettingNode = this.xmlDoc.SelectSingleNode("Config/NCSetting");

                    System.Xml.XmlElement ele = (System.Xml.XmlElement)ncSettingNode;
                    XmlElement eleNew1 = xmlDoc.CreateElement("PZHZ");
                    ele.AppendChild(eleNew1);
                    XmlElement eleNew = xmlDoc.CreateElement("Var");
                    eleNew.SetAttribute("ID", "1");
                    eleNew.SetAttribute("Value", fm.txtValue.Text.Trim());
                    eleNew1.AppendChild(eleNew);

                    DataGridViewRow dr = new DataGridViewRow();
                    DataGridViewTextBoxCell cellID = new DataGridViewTextBoxCell();
                    cellID.Value = "1";
                    dr.Cells.Add(cellID);

                    DataGridViewTextBoxCell cellValue = new DataGridViewTextBoxCell();
                    cellValue.Value = fm.txtValue.Text.Trim();
                    dr.Cells.Add(cellValue);

                    dgv9.Rows.Add(dr);
                }
            }
        }
        /// <summary>
        /// Same as the PZQZ modify, but against PZHZ and dgv9. The dialog text is stored untrimmed
        /// in both the cell and the attribute.
        /// </summary>
        private void tsm_PZHZ_Modify_Click(object sender, EventArgs e)
        {
            if (dgv9.CurrentRow != null && !dgv9.CurrentRow.IsNewRow)
            {
                DataGridViewRow dr = dgv9.CurrentRow;
                string id = dr.Cells[0].Value != null ? dr.Cells[0].Value.ToString() : "";
                string penal = dr.Cells[1].Value != null ? dr.Cells[1].Value.ToString() : "";
                if (id != "")
                {
                    fmValueEdit fm = new fmValueEdit(xmlDocMT);
                    fm.txtValue.Text = penal;
                    if (fm.ShowDialog() == DialogResult.OK)
                    {
                        XmlNode varNode = this.xmlDoc.SelectSingleNode("Config/NCSetting/PZHZ/Var[@ID='" + id + "']");
                        if (varNode != null)
                        {
                            dr.Cells[1].Value = fm.txtValue.Text;
                            varNode.Attributes.GetNamedItem("Value").Value = fm.txtValue.Text;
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
        /// Deletes the selected PZHZ entry after confirmation, then rebuilds dgv9 through
        /// initPZHZData, which renumbers the remaining entries.
        /// </summary>
        private void tsm_PZHZ_Delete_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定删除吗？删除后将不能恢复。", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Stop) == DialogResult.OK)
            {
                if (this.dgv9.CurrentRow != null && !this.dgv9.CurrentRow.IsNewRow)
                {
                    DataGridViewRow dr = this.dgv9.CurrentRow;
                    string id = dr.Cells[0].Value != null ? dr.Cells[0].Value.ToString() : "";
                    XmlNode varNode = this.xmlDoc.SelectSingleNode("Config/NCSetting/PZHZ/Var[@ID='" + id + "']");
                    XmlNode root = this.xmlDoc.SelectSingleNode("Config/NCSetting/PZHZ");
                    root.RemoveChild(varNode);

                    this.initPZHZData();

                }
            }
        }
        /// <summary>
        /// Renumbers the PZHZ children to 1..n and rebuilds dgv9. If PZHZ is missing, the method
        /// returns without clearing the grid.
        /// </summary>
        private void initPZHZData()
        {
            XmlNode root = this.xmlDoc.SelectSingleNode("Config/NCSetting/PZHZ");
            if (root == null) return;
            int id = 1;
            foreach (XmlNode penal in root.ChildNodes)
            {
                penal.Attributes.GetNamedItem("ID").Value = id.ToString();
                id += 1;
            }
            XmlNodeList vars = root.SelectNodes("Var");
            dgv9.Rows.Clear();
            foreach (System.Xml.XmlNode var in vars)
            {
                String ID = var.Attributes.GetNamedItem("ID").Value;
                String Value = var.Attributes.GetNamedItem("Value").Value;

                DataGridViewRow dr = new DataGridViewRow();
                try
                {
                    DataGridViewTextBoxCell cellName = new DataGridViewTextBoxCell();
                    cellName.Value = ID;
                    dr.Cells.Add(cellName);

                    DataGridViewTextBoxCell cellValue = new DataGridViewTextBoxCell();
                    cellValue.Value = Value;
                    dr.Cells.Add(cellValue);
                    dgv9.Rows.Add(dr);
                }
                catch { }
            }
        }

        #endregion
        #region 线顶前置
        /// <summary>
        /// Adds a value to the XDQZ list and to dgv10. Creates XDQZ under NCSetting with ID 1 when
        /// it is absent; otherwise the new Var gets ID count + 1.
        /// </summary>
        private void tsm_XDQZ_Add_Click(object sender, EventArgs e)
        {
            fmValueEdit fm = new fmValueEdit(xmlDocMT);
            if (fm.ShowDialog() == DialogResult.OK)
            {
                XmlNode root = this.xmlDoc.SelectSingleNode("Config/NCSetting/XDQZ");
                if (root != null)
                {
                    XmlNodeList vars = root.SelectNodes("Var");
                    int id = vars.Count + 1;


                    // With three existing Vars, this looks for ID '4' and adds the new Var only
                    // when none has it.
                    XmlNode varNode = root.SelectSingleNode("Var[@ID='" + id + "']");
                    if (varNode == null)
                    {
                        System.Xml.XmlElement ele = (System.Xml.XmlElement)root;
                        XmlElement eleNew = xmlDoc.CreateElement("Var");
                        eleNew.SetAttribute("ID", id.ToString());
                        eleNew.SetAttribute("Value", fm.txtValue.Text.Trim());

                        ele.AppendChild(eleNew);

                        DataGridViewRow dr = new DataGridViewRow();
                        DataGridViewTextBoxCell cellID = new DataGridViewTextBoxCell();
                        cellID.Value = id;
                        dr.Cells.Add(cellID);

                        DataGridViewTextBoxCell cellValue = new DataGridViewTextBoxCell();
                        cellValue.Value = fm.txtValue.Text.Trim();
                        dr.Cells.Add(cellValue);

                        dgv10.Rows.Add(dr);
                    }
                }
                else
                {
                    // Like the other lists, creating XDQZ needs Config/NCSetting to be present.
                    XmlNode ncSettingNode = this.xmlDoc.SelectSingleNode("Config/NCSetting");

                    System.Xml.XmlElement ele = (System.Xml.XmlElement)ncSettingNode;
                    XmlElement eleNew1 = xmlDoc.CreateElement("XDQZ");
                    ele.AppendChild(eleNew1);
                    XmlElement eleNew = xmlDoc.CreateElement("Var");
                    eleNew.SetAttribute("ID", "1");
                    eleNew.SetAttribute("Value", fm.txtValue.Text.Trim());
                    eleNew1.AppendChild(eleNew);

                    DataGridViewRow dr = new DataGridViewRow();
                    DataGridViewTextBoxCell cellID = new DataGridViewTextBoxCell();
                    cellID.Value = "1";
                    dr.Cells.Add(cellID);

                    DataGridViewTextBoxCell cellValue = new DataGridViewTextBoxCell();
                    cellValue.Value = fm.txtValue.Text.Trim();
                    dr.Cells.Add(cellValue);

                    dgv10.Rows.Add(dr);
                }
            }
        }
        /// <summary>
        /// Replaces the value of the selected XDQZ row in dgv10 and in the Var with the same ID,
        /// storing the dialog text untrimmed.
        /// </summary>
        private void tsm_XDQZ_Modify_Click(object sender, EventArgs e)
        {
            if (dgv10.CurrentRow != null && !dgv10.CurrentRow.IsNewRow)
            {
                DataGridViewRow drNew = dgv10.CurrentRow;
                string id = drNew.Cells[0].Value != null ? drNew.Cells[0].Value.ToString() : "";
                string penal = drNew.Cells[1].Value != null ? drNew.Cells[1].Value.ToString() : "";
                if (id != "")
                {
                    fmValueEdit fm = new fmValueEdit(xmlDocMT);
                    fm.txtValue.Text = penal;
                    if (fm.ShowDialog() == DialogResult.OK)
                    {
                        XmlNode varNode = this.xmlDoc.SelectSingleNode("Config/NCSetting/XDQZ/Var[@ID='" + id + "']");
                        if (varNode != null)
                        {
                            drNew.Cells[1].Value = fm.txtValue.Text;
                            varNode.Attributes.GetNamedItem("Value").Value = fm.txtValue.Text;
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
        /// Deletes the selected XDQZ entry after confirmation, then reloads dgv10 through
        /// initXDQZData.
        /// </summary>
        private void tsm_XDQZ_Delete_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定删除吗？删除后将不能恢复。", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Stop) == DialogResult.OK)
            {
                if (this.dgv10.CurrentRow != null && !this.dgv10.CurrentRow.IsNewRow)
                {
                    DataGridViewRow dr = this.dgv10.CurrentRow;
                    string id = dr.Cells[0].Value != null ? dr.Cells[0].Value.ToString() : "";
                    XmlNode varNode = this.xmlDoc.SelectSingleNode("Config/NCSetting/XDQZ/Var[@ID='" + id + "']");
                    XmlNode root = this.xmlDoc.SelectSingleNode("Config/NCSetting/XDQZ");
                    root.RemoveChild(varNode);

                    this.initXDQZData();

                }
            }
        }
#endregion
    }
}
