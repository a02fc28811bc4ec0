/*
 * Edits a single tool entry in an XML settings document: a "Var" element under Config/KnifeSet
 * whose attributes (CallTool, Knife, Diam, X, Y, Direction, Func, Type) come from the header
 * controls, and whose QZ, HZ and End child elements each hold an ordered list of "Command"
 * elements with ID and Value attributes, shown in dgvFront, dgvBack and dgvEnd. The constructor
 * either takes an existing element or appends a new one, and toolNode is then shared by every
 * handler. Each control change is written straight into xmldoc, so the edits are already in the
 * document when either dialog button closes the form. On Load, the three Init methods renumber
 * each command list and rebuild its grid. Command values are entered through fmValueEdit, which is
 * given xmlDocMT.
 */
using System.Xml;
using System.Windows.Forms;

namespace tordatra
{
    public partial class fmCNCEditSetting : Form
    {
        /// <summary>
        /// node is the tool element to edit, or null to create one; _xmldoc is the document that
        /// receives every change; _xmlDocMT is only passed on to fmValueEdit.
        /// </summary>
        public fmCNCEditSetting(XmlNode node, XmlDocument _xmldoc, XmlDocument _xmlDocMT)
        {
            // The controls must exist before CreateNode writes txtID, and before the default
            // selections below trigger their change handlers.
            InitializeComponent();
            toolNode = node;
            xmldoc = _xmldoc;
            xmlDocMT = _xmlDocMT;
            // The fields are assigned before this check because CreateNode needs xmldoc, and the
            // handlers fired by the defaults need toolNode.
            if (toolNode == null)
            {
                CreateNode();
                // These defaults fire the SelectedIndexChanged handlers, so a new tool's Direction,
                // Func and Type are set to "X", the first function and the first tool type. An
                // existing node keeps its own values.
                this.cbDirection.Text = "X";
                this.cbFunction.Text = "钻孔";
                this.cbType.Text = "铣刀";
            }
        }
        /// <summary>
        /// The element being edited: either the one passed in or the one CreateNode appended. The
        /// handlers read it without checking for null, so it must be set before any of them run.
        /// </summary>
        public XmlNode toolNode = null;
        /// <summary>
        /// The settings document that owns toolNode; new elements are created from it so they can
        /// be appended under toolNode.
        /// </summary>
        public XmlDocument xmldoc = null;
        /// <summary>
        /// Not read by this form; it is only handed to each fmValueEdit it opens.
        /// </summary>
        public XmlDocument xmlDocMT = null;

        /// <summary>
        /// Builds a fresh Var element, appends it as the last child of Config/KnifeSet, and makes
        /// it the current toolNode.
        /// </summary>
        private void CreateNode()
        {
            // Config/KnifeSet must already exist; if SelectSingleNode finds nothing, root is null
            // and the next use of it throws.
            XmlNode root = xmldoc.SelectSingleNode("Config/KnifeSet");
            XmlElement node = xmldoc.CreateElement("Var");
            // The new ID is one more than the number of child nodes already under KnifeSet, and
            // ChildNodes counts every child node, not only Var elements. For example, three
            // existing children give the ID "4", which is also shown in the read-only txtID.
            int id = root.ChildNodes.Count + 1;
            txtID.Text = id.ToString();
            node.SetAttribute("ID", id.ToString());
            // Each attribute starts out empty, so later handlers find it through GetNamedItem and
            // update it in place instead of creating it.
            node.SetAttribute("CallTool", "");
            node.SetAttribute("Knife", "");
            node.SetAttribute("Diam", "");
            node.SetAttribute("X", "");
            node.SetAttribute("Y", "");
            node.SetAttribute("Direction", "");
            node.SetAttribute("Func", "");
            node.SetAttribute("Type", "");

            // Appending here places the new tool in the document before the user confirms
            // anything.
            root.AppendChild(node);

            toolNode = node;
        }
        /// <summary>
        /// Appends a command to the QZ list of the tool, creating the QZ element on first use, and
        /// adds the matching row to dgvFront.
        /// </summary>
        private void tsm_QZ_Add_Click(object sender, System.EventArgs e)
        {
            fmValueEdit fm = new fmValueEdit(xmlDocMT);
            if (fm.ShowDialog() == DialogResult.OK)
            {
                // This check runs only after the value dialog is closed with OK, so the entered
                // value is dropped if there is no tool element.
                if (toolNode == null) return;
                XmlNode qzNode = toolNode.SelectSingleNode("QZ");
                if (qzNode != null)
                {
                    XmlNodeList lstNodes = qzNode.SelectNodes("Command");
                    // The next ID is the current command count plus one. For example, two commands
                    // numbered 1 and 2 give the ID 3; this depends on InitQZData having kept the
                    // IDs contiguous.
                    int index = lstNodes.Count + 1;
                    // If a command with that ID already exists, nothing is added to the XML or the
                    // grid, and the entered value is discarded without a message.
                    XmlNode cmdNode = qzNode.SelectSingleNode("Command[@ID='" + index + "']");
                    if (cmdNode == null)
                    {
                        XmlElement root = (XmlElement)qzNode;
                        XmlElement node = xmldoc.CreateElement("Command");
                        node.SetAttribute("ID", index.ToString());
                        node.SetAttribute("Value", fm.txtValue.Text.Trim());
                        root.AppendChild(node);

                        // The row is built by hand to match the two grid columns (ID, value) and
                        // mirrors the element just appended. The ID cell holds an int here but a
                        // string in the other branch; Modify and Delete read it with ToString, so
                        // both forms work.
                        DataGridViewRow dgvrow = new DataGridViewRow();
                        DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell();
                        cell.Value = index;
                        dgvrow.Cells.Add(cell);

                        DataGridViewTextBoxCell cell1 = new DataGridViewTextBoxCell();
                        cell1.Value = fm.txtValue.Text.Trim();
                        dgvrow.Cells.Add(cell1);
                        this.dgvFront.Rows.Add(dgvrow);
                    }
                }
                else
                {
                    // First command for this tool: the QZ container is created, and the command
                    // gets ID "1".
                    XmlElement root = xmldoc.CreateElement("QZ");
                    toolNode.AppendChild(root);

                    XmlElement node = xmldoc.CreateElement("Command");
                    node.SetAttribute("ID", "1");
                    node.SetAttribute("Value", fm.txtValue.Text.Trim());
                    root.AppendChild(node);

                    DataGridViewRow dgvrow = new DataGridViewRow();
                    DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell();
                    cell.Value = "1";
                    dgvrow.Cells.Add(cell);

                    DataGridViewTextBoxCell cell1 = new DataGridViewTextBoxCell();
                    cell1.Value = fm.txtValue.Text.Trim();
                    dgvrow.Cells.Add(cell1);
                    this.dgvFront.Rows.Add(dgvrow);
                }

            }
        }

        /// <summary>
        /// Replaces the Value of the QZ command in the selected dgvFront row, after showing the
        /// current text in fmValueEdit. The grid cell and the XML attribute are updated together.
        /// </summary>
        private void tsm_QZ_Modify_Click(object sender, System.EventArgs e)
        {
            if (dgvFront.CurrentRow != null && !dgvFront.CurrentRow.IsNewRow)
            {
                DataGridViewRow dgvrow = dgvFront.CurrentRow;

                // The ID cell is the key that links the row to its Command element; an empty ID
                // means no usable row and leads to the prompt below.
                string sID = dgvrow.Cells[0].Value != null ? dgvrow.Cells[0].Value.ToString() : "";
                string sValue = dgvrow.Cells[1].Value != null ? dgvrow.Cells[1].Value.ToString() : "";
                if (sID != "")
                {
                    fmValueEdit fm = new fmValueEdit(xmlDocMT);
                    fm.txtValue.Text = sValue;
                    if (fm.ShowDialog() == DialogResult.OK)
                    {
                        if (toolNode == null) return;
                        XmlNode qzNode = toolNode.SelectSingleNode("QZ");
                        // Grid rows are only added by InitQZData or the add handler, and both do
                        // so only once a QZ element exists, so the lookup has a parent to search.
                        XmlNode cmdNode = qzNode.SelectSingleNode("Command[@ID='" + sID + "']");
                        if (cmdNode != null)
                        {
                            // Unlike the add path, the edited text is stored without trimming.
                            dgvrow.Cells[1].Value = fm.txtValue.Text;
                            cmdNode.Attributes.GetNamedItem("Value").Value = fm.txtValue.Text;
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
        /// After confirmation, removes the QZ command that matches the selected row's ID, then
        /// renumbers the list and rebuilds the grid.
        /// </summary>
        private void tsm_QZ_Delete_Click(object sender, System.EventArgs e)
        {
            if (MessageBox.Show("确定删除吗？删除后将不能恢复。", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Hand) == DialogResult.OK)
            {
                if (dgvFront.CurrentRow != null && !dgvFront.CurrentRow.IsNewRow)
                {
                    DataGridViewRow dgvrow = dgvFront.CurrentRow;
                    if (toolNode == null) return;
                    string sID = dgvrow.Cells[0].Value != null ? dgvrow.Cells[0].Value.ToString() : "";
                    XmlNode qzNode = toolNode.SelectSingleNode("QZ");
                    XmlNode cmdNode = qzNode.SelectSingleNode("Command[@ID='" + sID + "']");
                    // The element is removed from the document straight away; the grid is not
                    // updated here, because InitQZData rebuilds it next.
                    qzNode.RemoveChild(cmdNode);
                    // Renumbering closes the gap left by the deletion. For example, IDs 1, 2, 3
                    // with 2 deleted become 1, 2, so the next add gets ID 3 again.
                    InitQZData();
                }
            }
        }

        /// <summary>
        /// Renumbers the QZ commands 1..n in document order, then refills dgvFront from them. It
        /// returns without touching the grid if there is no tool or no QZ element, as with a newly
        /// created tool.
        /// </summary>
        public void InitQZData()
        {
            if (toolNode == null) return;
            XmlNode qzNode = toolNode.SelectSingleNode("QZ");
            if (qzNode == null) return;
            int index = 1;
            // Rewriting the IDs before building the rows keeps each grid row's ID equal to its
            // Command's position. Add, Modify and Delete rely on this to find elements by ID.
            foreach (XmlNode node in qzNode.ChildNodes)
            {
                node.Attributes.GetNamedItem("ID").Value = index.ToString();
                index++;
            }
            // Clearing the grid before rebuilding prevents duplicate rows when this runs again
            // after a delete.
            dgvFront.Rows.Clear();
            foreach (XmlNode node in qzNode.ChildNodes)
            {
                string sID = node.Attributes.GetNamedItem("ID").Value;
                string sValue = node.Attributes.GetNamedItem("Value").Value;
                DataGridViewRow dgvrow = new DataGridViewRow();
                // A row that cannot be built is skipped, and the remaining commands are still
                // listed.
                try
                {
                    DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell();
                    cell.Value = sID;
                    dgvrow.Cells.Add(cell);

                    DataGridViewTextBoxCell cell1 = new DataGridViewTextBoxCell();
                    cell1.Value = sValue;
                    dgvrow.Cells.Add(cell1);
                    this.dgvFront.Rows.Add(dgvrow);
                }
                catch
                {
                    continue;
                }
            }
        }

        /// <summary>
        /// Same steps as the QZ add handler, applied to the HZ element and dgvBack: the next ID is
        /// the command count plus one, the HZ element is created with ID "1" on first use, and
        /// nothing is added if that ID is already taken.
        /// </summary>
        private void tsm_HZ_Add_Click(object sender, System.EventArgs e)
        {
            fmValueEdit fm = new fmValueEdit(xmlDocMT);
            if (fm.ShowDialog() == DialogResult.OK)
            {
                if (toolNode == null) return;
                XmlNode qzNode = toolNode.SelectSingleNode("HZ");
                if (qzNode != null)
                {
                    XmlNodeList lstNodes = qzNode.SelectNodes("Command");
                    int index = lstNodes.Count + 1;
                    XmlNode cmdNode = qzNode.SelectSingleNode("Command[@ID='" + index + "']");
                    if (cmdNode == null)
                    {
                        XmlElement root = (XmlElement)qzNode;
                        XmlElement node = xmldoc.CreateElement("Command");
                        node.SetAttribute("ID", index.ToString());
                        node.SetAttribute("Value", fm.txtValue.Text.Trim());
                        root.AppendChild(node);

                        DataGridViewRow dgvrow = new DataGridViewRow();
                        DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell();
                        cell.Value = index;
                        dgvrow.Cells.Add(cell);

                        DataGridViewTextBoxCell cell1 = new DataGridViewTextBoxCell();
                        cell1.Value = fm.txtValue.Text.Trim();
                        dgvrow.Cells.Add(cell1);
                        this.dgvBack.Rows.Add(dgvrow);
                    }
                }
                else
                {
                    XmlElement root = xmldoc.CreateElement("HZ");
                    toolNode.AppendChild(root);

                    XmlElement node = xmldoc.CreateElement("Command");
                    node.SetAttribute("ID", "1");
                    node.SetAttribute("Value", fm.txtValue.Text.Trim());
                    root.AppendChild(node);

                    DataGridViewRow dgvrow = new DataGridViewRow();
                    DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell();
                    cell.Value = "1";
                    dgvrow.Cells.Add(cell);

                    DataGridViewTextBoxCell cell1 = new DataGridViewTextBoxCell();
                    cell1.Value = fm.txtValue.Text.Trim();
                    dgvrow.Cells.Add(cell1);
                    this.dgvBack.Rows.Add(dgvrow);
                }
            }
        }

        /// <summary>
        /// Same as the QZ modify handler, but for the HZ command picked in dgvBack: the value is
        /// replaced untrimmed in both the grid cell and the Value attribute.
        /// </summary>
        private void tsm_HZ_Modify_Click(object sender, System.EventArgs e)
        {
            if (dgvBack.CurrentRow != null && !dgvBack.CurrentRow.IsNewRow)
            {
                DataGridViewRow dgvrow = dgvBack.CurrentRow;

                string sID = dgvrow.Cells[0].Value != null ? dgvrow.Cells[0].Value.ToString() : "";
                string sValue = dgvrow.Cells[1].Value != null ? dgvrow.Cells[1].Value.ToString() : "";
                if (sID != "")
                {
                    fmValueEdit fm = new fmValueEdit(xmlDocMT);
                    fm.txtValue.Text = sValue;
                    if (fm.ShowDialog() == DialogResult.OK)
                    {
                        if (toolNode == null) return;
                        XmlNode qzNode = toolNode.SelectSingleNode("HZ");
                        XmlNode cmdNode = qzNode.SelectSingleNode("Command[@ID='" + sID + "']");
                        if (cmdNode != null)
                        {
                            dgvrow.Cells[1].Value = fm.txtValue.Text;
                            cmdNode.Attributes.GetNamedItem("Value").Value = fm.txtValue.Text;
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
        /// After confirmation, removes the HZ command that matches the selected dgvBack row, then
        /// calls InitHZData to renumber the remaining commands from 1 and rebuild the grid.
        /// </summary>
        private void tsm_HZ_Delete_Click(object sender, System.EventArgs e)
        {
            if (MessageBox.Show("确定删除吗？删除后将不能恢复。", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Hand) == DialogResult.OK)
            {
                if (dgvBack.CurrentRow != null && !dgvBack.CurrentRow.IsNewRow)
                {
                    DataGridViewRow dgvrow = dgvBack.CurrentRow;
                    if (toolNode == null) return;
                    string sID = dgvrow.Cells[0].Value != null ? dgvrow.Cells[0].Value.ToString() : "";
                    XmlNode hzNode = toolNode.SelectSingleNode("HZ");
                    XmlNode cmdNode = hzNode.SelectSingleNode("Command[@ID='" + sID + "']");
                    hzNode.RemoveChild(cmdNode);
                    InitHZData();
                }
            }
        }

        /// <summary>
        /// Renumbers the HZ commands 1..n in document order, then refills dgvBack; it returns early
        /// when the tool or its HZ element is missing.
        /// </summary>
        public void InitHZData()
        {
            if (toolNode == null) return;
            XmlNode qzNode = toolNode.SelectSingleNode("HZ");
            if (qzNode == null) return;
            int index = 1;
            foreach (XmlNode node in qzNode.ChildNodes)
            {
                node.Attributes.GetNamedItem("ID").Value = index.ToString();
                index++;
            }
            dgvBack.Rows.Clear();
            foreach (XmlNode node in qzNode.ChildNodes)
            {
                string sID = node.Attributes.GetNamedItem("ID").Value;
                string sValue = node.Attributes.GetNamedItem("Value").Value;
                DataGridViewRow dgvrow = new DataGridViewRow();
                try
                {
                    DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell();
                    cell.Value = sID;
                    dgvrow.Cells.Add(cell);

                    DataGridViewTextBoxCell cell1 = new DataGridViewTextBoxCell();
                    cell1.Value = sValue;
                    dgvrow.Cells.Add(cell1);
                    this.dgvBack.Rows.Add(dgvrow);
                }
                catch
                {
                    continue;
                }
            }
        }

        /// <summary>
        /// Same steps as the QZ add handler, applied to the End element and dgvEnd, with the End
        /// element created on the first add.
        /// </summary>
        private void tsm_End_Add_Click(object sender, System.EventArgs e)
        {
            fmValueEdit fm = new fmValueEdit(xmlDocMT);
            if (fm.ShowDialog() == DialogResult.OK)
            {
                if (toolNode == null) return;
                XmlNode qzNode = toolNode.SelectSingleNode("End");
                if (qzNode != null)
                {
                    XmlNodeList lstNodes = qzNode.SelectNodes("Command");
                    int index = lstNodes.Count + 1;
                    XmlNode cmdNode = qzNode.SelectSingleNode("Command[@ID='" + index + "']");
                    if (cmdNode == null)
                    {
                        XmlElement root = (XmlElement)qzNode;
                        XmlElement node = xmldoc.CreateElement("Command");
                        node.SetAttribute("ID", index.ToString());
                        node.SetAttribute("Value", fm.txtValue.Text.Trim());
                        root.AppendChild(node);

                        DataGridViewRow dgvrow = new DataGridViewRow();
                        DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell();
                        cell.Value = index;
                        dgvrow.Cells.Add(cell);

                        DataGridViewTextBoxCell cell1 = new DataGridViewTextBoxCell();
                        cell1.Value = fm.txtValue.Text.Trim();
                        dgvrow.Cells.Add(cell1);
                        this.dgvEnd.Rows.Add(dgvrow);
                    }
                }
                else
                {
                    XmlElement root = xmldoc.CreateElement("End");
                    toolNode.AppendChild(root);

                    XmlElement node = xmldoc.CreateElement("Command");
                    node.SetAttribute("ID", "1");
                    node.SetAttribute("Value", fm.txtValue.Text.Trim());
                    root.AppendChild(node);

                    DataGridViewRow dgvrow = new DataGridViewRow();
                    DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell();
                    cell.Value = "1";
                    dgvrow.Cells.Add(cell);

                    DataGridViewTextBoxCell cell1 = new DataGridViewTextBoxCell();
                    cell1.Value = fm.txtValue.Text.Trim();
                    dgvrow.Cells.Add(cell1);
                    this.dgvEnd.Rows.Add(dgvrow);
                }
            }
        }

        /// <summary>
        /// Replaces the value of the End command selected in dgvEnd, keeping the grid cell and the
        /// XML attribute in step.
        /// </summary>
        private void tsm_End_Modify_Click(object sender, System.EventArgs e)
        {
            if (dgvEnd.CurrentRow != null && !dgvEnd.CurrentRow.IsNewRow)
            {
                DataGridViewRow dgvrow = dgvEnd.CurrentRow;

                string sID = dgvrow.Cells[0].Value != null ? dgvrow.Cells[0].Value.ToString() : "";
                string sValue = dgvrow.Cells[1].Value != null ? dgvrow.Cells[1].Value.ToString() : "";
                if (sID != "")
                {
                    fmValueEdit fm = new fmValueEdit(xmlDocMT);
                    fm.txtValue.Text = sValue;
                    if (fm.ShowDialog() == DialogResult.OK)
                    {

                        if (toolNode == null) return;
                        XmlNode qzNode = toolNode.SelectSingleNode("End");
                        XmlNode cmdNode = qzNode.SelectSingleNode("Command[@ID='" + sID + "']");
                        if (cmdNode != null)
                        {
                            dgvrow.Cells[1].Value = fm.txtValue.Text;
                            cmdNode.Attributes.GetNamedItem("Value").Value = fm.txtValue.Text;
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
        /// After confirmation, removes the End command that matches the selected dgvEnd row, then
        /// calls InitEndData to renumber the remaining commands and rebuild the grid.
        /// </summary>
        private void tsm_End_Delete_Click(object sender, System.EventArgs e)
        {
            if (MessageBox.Show("确定删除吗？删除后将不能恢复。", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Hand) == DialogResult.OK)
            {
                if (dgvEnd.CurrentRow != null && !dgvEnd.CurrentRow.IsNewRow)
                {
                    DataGridViewRow dgvrow = dgvEnd.CurrentRow;
                    if (toolNode == null) return;
                    string sID = dgvrow.Cells[0].Value != null ? dgvrow.Cells[0].Value.ToString() : "";
                    XmlNode qzNode = toolNode.SelectSingleNode("End");
                    XmlNode cmdNode = qzNode.SelectSingleNode("Command[@ID='" + sID + "']");
                    qzNode.RemoveChild(cmdNode);
                    InitEndData();
                }
            }
        }

        /// <summary>
        /// Renumbers the End commands 1..n in document order, then refills dgvEnd; it returns early
        /// when the tool or its End element is missing.
        /// </summary>
        public void InitEndData()
        {
            if (toolNode == null) return;
            XmlNode qzNode = toolNode.SelectSingleNode("End");
            if (qzNode == null) return;
            int index = 1;
            foreach (XmlNode node in qzNode.ChildNodes)
            {
                node.Attributes.GetNamedItem("ID").Value = index.ToString();
                index++;
            }
            dgvEnd.Rows.Clear();
            foreach (XmlNode node in qzNode.ChildNodes)
            {
                string sID = node.Attributes.GetNamedItem("ID").Value;
                string sValue = node.Attributes.GetNamedItem("Value").Value;
                DataGridViewRow dgvrow = new DataGridViewRow();
                try
                {
                    DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell();
                    cell.Value = sID;
                    dgvrow.Cells.Add(cell);

                    DataGridViewTextBoxCell cell1 = new DataGridViewTextBoxCell();
                    cell1.Value = sValue;
                    dgvrow.Cells.Add(cell1);
                    this.dgvEnd.Rows.Add(dgvrow);
                }
                catch
                {
                    continue;
                }
            }
        }

        /// <summary>
        /// Runs on every keystroke and stores the trimmed text as the Knife attribute with no
        /// format check. If the attribute is missing, as it may be on an element this form did not
        /// create, the name and value are passed to XmlHelper.CreateAttribute.
        /// </summary>
        private void txtKnife_TextChanged(object sender, System.EventArgs e)
        {
            string sValue = txtKnife.Text.Trim();
            XmlNode attrnode = toolNode.Attributes.GetNamedItem("Knife");
            if (attrnode == null)
            {
                XmlHelper.CreateAttribute(toolNode, "Knife", sValue);
            }
            else
            {
                attrnode.Value = sValue;
            }
        }

        /// <summary>
        /// Stores the diameter only when the trimmed text parses as a float. Otherwise it shows a
        /// message and leaves the attribute as it was.
        /// </summary>
        private void txtDiam_TextChanged(object sender, System.EventArgs e)
        {
            string sValue = txtDiam.Text.Trim();
            float fDiam = 0.0f;
            // The check runs on each keystroke and float.TryParse follows the current culture. For
            // example, typing "-5" first sees "-", which fails and shows the message, then "-5",
            // which is saved. Clearing the box also fails the parse, so the previous value stays.
            if (!float.TryParse(sValue, out fDiam))
            {
                MessageBox.Show("请输入数值！");
            }
            else
            {
                XmlNode attrnode = toolNode.Attributes.GetNamedItem("Diam");
                if (attrnode == null)
                {
                    XmlHelper.CreateAttribute(toolNode, "Diam", sValue);
                }
                else
                {
                    // The trimmed text is stored, not the parsed number, so "5.50" is kept exactly
                    // as typed.
                    attrnode.Value = sValue;
                }
            }
        }

        /// <summary>
        /// Same numeric rule as the diameter, for the X attribute: text that does not parse raises
        /// the message and is not saved.
        /// </summary>
        private void txtX_TextChanged(object sender, System.EventArgs e)
        {
            string sValue = txtX.Text.Trim();
            float fDiam = 0.0f;
            if (!float.TryParse(sValue, out fDiam))
            {
                MessageBox.Show("请输入数值！");
            }
            else
            {
                XmlNode attrnode = toolNode.Attributes.GetNamedItem("X");
                if (attrnode == null)
                {
                    XmlHelper.CreateAttribute(toolNode, "X", sValue);
                }
                else
                {
                    attrnode.Value = sValue;
                }
            }
        }

        /// <summary>
        /// Same numeric rule as the diameter, for the Y attribute.
        /// </summary>
        private void txtY_TextChanged(object sender, System.EventArgs e)
        {
            string sValue = txtY.Text.Trim();
            float fDiam = 0.0f;
            if (!float.TryParse(sValue, out fDiam))
            {
                MessageBox.Show("请输入数值！");
            }
            else
            {
                XmlNode attrnode = toolNode.Attributes.GetNamedItem("Y");
                if (attrnode == null)
                {
                    XmlHelper.CreateAttribute(toolNode, "Y", sValue);
                }
                else
                {
                    attrnode.Value = sValue;
                }
            }
        }

        /// <summary>
        /// Stores the selected direction text ("X" or "Y") as the Direction attribute. It also runs
        /// when the constructor preselects "X" for a new tool.
        /// </summary>
        private void cbDirection_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            string sValue = cbDirection.Text.Trim();
            XmlNode attrnode = toolNode.Attributes.GetNamedItem("Direction");
            if (attrnode == null)
            {
                XmlHelper.CreateAttribute(toolNode, "Direction", sValue);
            }
            else
            {
                attrnode.Value = sValue;
            }
        }

        /// <summary>
        /// Stores the selected function item's text as the Func attribute. It also runs when the
        /// constructor sets the default for a new tool.
        /// </summary>
        private void cbFunction_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            string sValue = cbFunction.Text.Trim();
            XmlNode attrnode = toolNode.Attributes.GetNamedItem("Func");
            if (attrnode == null)
            {
                XmlHelper.CreateAttribute(toolNode, "Func", sValue);
            }
            else
            {
                attrnode.Value = sValue;
            }
        }

        /// <summary>
        /// Stores the selected tool type text as the Type attribute. It also runs when the
        /// constructor sets the default for a new tool.
        /// </summary>
        private void cbType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            string sValue = cbType.Text.Trim();
            XmlNode attrnode = toolNode.Attributes.GetNamedItem("Type");
            if (attrnode == null)
            {
                XmlHelper.CreateAttribute(toolNode, "Type", sValue);
            }
            else
            {
                attrnode.Value = sValue;
            }
        }

        /// <summary>
        /// Fills all three command grids from toolNode when the form is shown. For a new tool each
        /// Init call returns early, because no QZ, HZ or End element exists yet.
        /// </summary>
        private void fmCNCEditSetting_Load(object sender, System.EventArgs e)
        {
            InitQZData();
            InitHZData();
            InitEndData();
        }

        /// <summary>
        /// Stores the trimmed text as the CallTool attribute on every change, with no format check,
        /// and creates the attribute through XmlHelper.CreateAttribute if it is missing.
        /// </summary>
        private void txtCallToolCmd_TextChanged(object sender, System.EventArgs e)
        {
            string sValue = txtCallToolCmd.Text.Trim();
            XmlNode attrnode = toolNode.Attributes.GetNamedItem("CallTool");
            if (attrnode == null)
            {
                XmlHelper.CreateAttribute(toolNode, "CallTool", sValue);
            }
            else
            {
                attrnode.Value = sValue;
            }
        }
    }
}
