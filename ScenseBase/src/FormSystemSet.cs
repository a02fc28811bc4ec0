/*
 * Edits the settings reached through a SystemSet's scene, across four tabs. The furniture tab
 * reads a three-level type tree and its parts from a database through CXMTDBSQL. It shows the
 * parts of the selected node as a grid of thumbnails, and clicking a thumbnail fills the edit
 * boxes. The door tab lists jpg/dwg file pairs under product\dwg and edits their stored sizes. The
 * style tab edits house styles, the shared inner and outer wall styles, and room color styles. The
 * basic tab edits grid, scene and connection settings. Load fills the tabs in a fixed order.
 * Handlers check input with cal.isfloat, write into the systeminfo objects, then call set() and,
 * in most cases, save().
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ScenseBase
{
    public partial class FormSystemSet : Form
    {
        /// <summary>
        /// Every handler reaches the scene, its app path and its systeminfo through this reference.
        /// It is assigned once in the constructor and never replaced.
        /// </summary>
        SystemSet m_systemset = null;
        
        /// <summary>
        /// PartsID of the thumbnail last left-clicked in the furniture tab, kept as text. The empty
        /// string means nothing is selected. buttonDel_Click and buttonModify_Click run it through
        /// int.Parse inside a try, so with an empty value they do nothing.
        /// </summary>
        string m_selectmodelId = "";
        /// <summary>
        /// Only stores the settings source and builds the controls. The tabs are filled later, in
        /// FormSystemSet_Load.
        /// </summary>
        public FormSystemSet(SystemSet systemset)
        {
            m_systemset = systemset;
            InitializeComponent();
        }

        /// <summary>
        /// Selecting the first node when a tab opens raises that tree's AfterSelect, which loads
        /// the edit boxes for it. Index 1 is the door tab and index 2 the style tab, following the
        /// order in which the designer adds the pages.
        /// </summary>
        private void tabControlSystemSet_Selected(object sender, TabControlEventArgs e)
        {
            if (e.TabPageIndex == 1)
            {
                if (treeViewdoor.Nodes.Count != 0)
                {
                    treeViewdoor.SelectedNode = treeViewdoor.Nodes[0];
                }
            }
            if (e.TabPageIndex == 2)
            {
                if (treeViewstyle.Nodes.Count != 0)
                {
                    treeViewstyle.SelectedNode = treeViewstyle.Nodes[0];
                }
            }
        }
        /// <summary>
        /// Rebuilds treeViewModel from two queries. Master types with a non-empty PMTypeMemo,
        /// ordered by that memo, become roots. Subtypes with ParentID -1 and a matching PMTypeID
        /// become second-level nodes, and subtypes whose ParentID equals a second-level id become
        /// third-level nodes. Each node's Name holds the database id as text and its Text holds the
        /// display name. Other handlers call int.Parse on Name to pass the id back to
        /// CXMTDBSQL.ImageCom.
        /// </summary>
        private void BindTreeView()
        {
            CXMTDBSQL.ConnAccess dbop = new CXMTDBSQL.ConnAccess();
            DataSet ds = dbop.Query("select * from TablePartsMasterType where PMTypeMemo<>''  order by PMTypeMemo");
            DataSet ds1 = dbop.Query("select * from TablePartsSubType");
            bool bflag = true;
            // Placeholder until the first root is added. bflag makes sure only the first root that
            // is kept is stored here.
            TreeNode selectnode = new TreeNode();
            if (ds.Tables.Count > 0)
            {
                DataTable dt = ds.Tables[0];
                treeViewModel.Nodes.Clear();
                foreach (DataRow row in dt.Rows)
                {
                    TreeNode node = new TreeNode();
                    // Master types named "门" are left out of this tree. Door templates are handled
                    // by the door tab from files on disk.
                    if (row["PMTypeName"].ToString() == "门")
                    {
                        continue;
                    }
                    else
                    {
                        node.Text = row["PMTypeName"].ToString();
                        node.Name = row["PMTypeID"].ToString();
                        treeViewModel.Nodes.Add(node);
                        if (bflag)
                        {
                            selectnode = node;
                            bflag = false;
                        }
                        if (ds1.Tables.Count > 0)
                        {
                            // The filter is built by concatenating the numeric id held in
                            // node.Name, for example "PMTypeID=3 and ParentID=-1".
                            DataRow[] rows = ds1.Tables[0].Select("PMTypeID=" + node.Name + " and ParentID=-1");
                            foreach (DataRow row1 in rows)
                            {
                                TreeNode node1 = new TreeNode();
                                node1.Text = row1["PSTypeName"].ToString();
                                node1.Name = row1["PSTypeID"].ToString();
                                node.Nodes.Add(node1);
                                // Selects the children of the subtype just added, matched by their
                                // ParentID.
                                DataRow[] rows2 = ds1.Tables[0].Select("ParentID=" + node1.Name + " and ParentID>-1");
                                foreach (DataRow row2 in rows2)
                                {
                                    TreeNode node2 = new TreeNode();
                                    node2.Text = row2["PSTypeName"].ToString();
                                    node2.Name = row2["PSTypeID"].ToString();
                                    node1.Nodes.Add(node2);
                                }
                            }
                        }
                    }
                }
            }
            // Setting SelectedNode raises treeViewModel_AfterSelect, which loads the thumbnails
            // for the first root.
            treeViewModel.SelectedNode = selectnode;
            selectnode.Expand();
        }


        /// <summary>
        /// The tabs are filled in this order. doorinit and styleinit also attach their trees'
        /// AfterSelect handlers, so those handlers run only on later selections.
        /// </summary>
        private void FormSystemSet_Load(object sender, EventArgs e)
        {
            BindTreeView();
            doorinit();
            styleinit();
            standardinit();
        }

        private void treeViewModel_MouseDown(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Adds a root type. The new node's Name is the id that AddRootNode returns, so the later
        /// int.Parse calls on it succeed. An empty name from FormName adds nothing.
        /// </summary>
        private void ToolStripMenuItemAddNode1_Click(object sender, EventArgs e)
        {
            FormName formName = new FormName();
            if (formName.ShowDialog() == DialogResult.OK)
            {
                if (formName.m_Nodename == "") return;
                TreeNode node = new TreeNode();
                node.Text = formName.m_Nodename;
                node.Name = CXMTDBSQL.ImageCom.AddRootNode(formName.m_Nodename).ToString();
                treeViewModel.Nodes.Add(node);
            }
        }

        /// <summary>
        /// A second-level node is added only when the selected node is a root. For any other
        /// selection the dialog closes with no effect. AddSecondNode receives the root's id taken
        /// from its Name.
        /// </summary>
        private void ToolStripMenuItemAddNode2_Click(object sender, EventArgs e)
        {
            if (treeViewModel.SelectedNode == null) return;
            FormName formName = new FormName();
            if (formName.ShowDialog() == DialogResult.OK)
            {
                if (treeViewModel.SelectedNode.Parent == null && treeViewModel.SelectedNode != null)
                {
                    if (formName.m_Nodename == "") return;
                    TreeNode node = new TreeNode();
                    node.Text = formName.m_Nodename;
                    node.Name = CXMTDBSQL.ImageCom.AddSecondNode(formName.m_Nodename, int.Parse(treeViewModel.SelectedNode.Name)).ToString();
                    treeViewModel.SelectedNode.Nodes.Add(node);
                }
            }
        }

        /// <summary>
        /// A part is stored only when the selected node is second-level, meaning its parent is a
        /// root. The subtype id, file name, model name and spec come from FormModel. showPictures
        /// then reloads the grid.
        /// </summary>
        private void ToolStripMenuItemAddModel_Click(object sender, EventArgs e)
        {
            if (treeViewModel.SelectedNode == null) return;
            FormModel formModel = new FormModel();
            formModel.setscene(m_systemset.getscene());
            if (formModel.ShowDialog() == DialogResult.OK)
            {
                if (treeViewModel.SelectedNode.Parent != null && treeViewModel.SelectedNode.Parent.Parent == null && treeViewModel.SelectedNode != null)
                {
                    CXMTDBSQL.ImageCom.AddModel(int.Parse(treeViewModel.SelectedNode.Name), formModel.m_filename, formModel.m_modelname, formModel.m_spec);
                    showPictures();
                }
            }
        }

        /// <summary>
        /// Renames the selected node in the database and in the tree. Roots go through
        /// modifyRootNode and second-level nodes through modifySecondNode. A third-level selection
        /// matches neither branch, so nothing changes.
        /// </summary>
        private void ToolStripMenuItemModifyNode_Click(object sender, EventArgs e)
        {

            FormName formName = new FormName();
            if (formName.ShowDialog() == DialogResult.OK)
            {
                if (formName.m_Nodename == "") return;
                if (treeViewModel.SelectedNode.Parent == null)
                {

                    CXMTDBSQL.ImageCom.modifyRootNode(int.Parse(treeViewModel.SelectedNode.Name), formName.m_Nodename);
                    treeViewModel.SelectedNode.Text = formName.m_Nodename;

                }
                else if (treeViewModel.SelectedNode.Parent != null && treeViewModel.SelectedNode.Parent.Parent == null)
                {
                    CXMTDBSQL.ImageCom.modifySecondNode(int.Parse(treeViewModel.SelectedNode.Name), formName.m_Nodename);
                    treeViewModel.SelectedNode.Text = formName.m_Nodename;

                }

            }
        }

        /// <summary>
        /// Deletes a root or second-level node in the database first, then removes it from the
        /// tree. A third-level selection is left alone.
        /// </summary>
        private void ToolStripMenuItemDel_Click(object sender, EventArgs e)
        {
            if (treeViewModel.SelectedNode == null) return;
            if (treeViewModel.SelectedNode.Parent == null)
            {
                CXMTDBSQL.ImageCom.delRootNode(int.Parse(treeViewModel.SelectedNode.Name));
                treeViewModel.Nodes.Remove(treeViewModel.SelectedNode);
                if (treeViewModel.SelectedNode != null)
                {
                    treeViewModel.SelectedNode = treeViewModel.Nodes[0];
                }


            }
            else if (treeViewModel.SelectedNode.Parent != null && treeViewModel.SelectedNode.Parent.Parent == null)
            {
                CXMTDBSQL.ImageCom.delSecondNode(int.Parse(treeViewModel.SelectedNode.Name));
                treeViewModel.SelectedNode.Parent.Nodes.Remove(treeViewModel.SelectedNode);
                // This runs after the node has been removed from its parent's Nodes.
                treeViewModel.SelectedNode = treeViewModel.SelectedNode.Parent;
            }
        }

        /// <summary>
        /// Picks a thumbnail image, starting in product\xjpg under the scene's app path. Only the
        /// file name without its extension is kept in textBoxFileName. For example, "chair01.jpg"
        /// becomes "chair01", and buttonModify_Click later passes that name to modifyModel.
        /// </summary>
        private void buttonpicchange_Click(object sender, EventArgs e)
        {         
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.InitialDirectory = m_systemset.getscene().getAppPath()+"\\product\\xjpg";
            openFileDialog.Filter = "JPG文件|*.jpg|PNG文件|*.png|所有文件|*.*"; 
            openFileDialog.RestoreDirectory = false;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                string filename = System.IO.Path.GetFileName(openFileDialog.FileName);
                textBoxFileName.Text  = filename.Substring(0,filename.LastIndexOf('.'));
            }
        }

           //删除
        private void buttonDel_Click(object sender, EventArgs e)
        {
            // Exceptions, including the FormatException from an empty m_selectmodelId, are
            // swallowed. In that case the fields and the grid are left as they were.
            try
            {
                // The part is deleted in the database before the grid is rebuilt, so the removed
                // thumbnail is gone after showPictures.
                CXMTDBSQL.ImageCom.delmodel(int.Parse(m_selectmodelId));
                m_selectmodelId = "";
                showPictures();
                textBoxmodelgao.Text = "";
                textBoxmodelkuan.Text = "";
                textBoxmodelchang.Text = "";            
                textBoxmodelname.Text = "";
                textBoxFileName.Text = "";
                m_selectmodelId = "";
            }
            catch
            {
            }

        }

        //修改
        private void buttonModify_Click(object sender, EventArgs e)
        {
            // All three sizes must pass cal.isfloat, or the click does nothing.
            if (!cal.isfloat(textBoxmodelchang.Text)) return;
            if (!cal.isfloat(textBoxmodelkuan.Text)) return;
            if (!cal.isfloat(textBoxmodelgao.Text)) return;
            try
            {
                // The spec is stored as "length*width*height", for example "120*60*75".
                // pc_MouseDown splits the same format on '*' to fill the boxes again.
                string sizeText = textBoxmodelchang.Text + "*" + textBoxmodelkuan.Text + "*" + textBoxmodelgao.Text;
                CXMTDBSQL.ImageCom.modifyModel(int.Parse(m_selectmodelId), textBoxFileName.Text, textBoxmodelname.Text, sizeText);
                showPictures();
            }
            catch
            {
            }

        }
        /// <summary>
        /// Clearing the boxes and m_selectmodelId after reloading stops a save or delete from
        /// acting on a part picked under the previous node.
        /// </summary>
        private void treeViewModel_AfterSelect(object sender, TreeViewEventArgs e)
        {
            showPictures();
            textBoxmodelgao.Text = "";
            textBoxmodelkuan.Text = "";
            textBoxmodelchang.Text = "";
            textBoxmodelname.Text = "";
            textBoxFileName.Text = "";            
            m_selectmodelId = "";
        }

        /// <summary>
        /// The thumbnail with the raised border, so the next click can clear that border.
        /// showPictures resets it because the boxes it points to are disposed.
        /// </summary>
        PictureBox m_lastpicturebox = null;
        /// <summary>
        /// Shows the parts of the selected node as 80x60 thumbnails with name labels, laid out
        /// column by column in panelModelimg. A root matches rows on PMTypeName. A child of a node
        /// whose Text is "家具" matches every part whose subtype's ParentID is the selected id. Any
        /// other node matches on PSTypeName. A part appears only if both a thumbnail file and a
        /// model file exist for its PartsNumber.
        /// </summary>
        private void showPictures()
        {
            if (treeViewModel.SelectedNode != null)
            {
                string lastnodeText = treeViewModel.SelectedNode.Text;
                CXMTDBSQL.ConnAccess dbop = new CXMTDBSQL.ConnAccess();
                DataSet ds = dbop.Query("select * from TableParts_View");
                // Single quotes are doubled for the DataTable.Select literal, so the name O'Neil
                // becomes 'O''Neil'.
                DataRow[] rows = ds.Tables[0].Select("PMTypeName='" + treeViewModel.SelectedNode.Text.Replace("'", "''") + "'");
                if (treeViewModel.SelectedNode.Parent == null)
                {
                    ds = dbop.Query("select * from TableParts_View");
                    rows = ds.Tables[0].Select("PMTypeName='" + treeViewModel.SelectedNode.Text.Replace("'", "''") + "'");
                }
                else if (treeViewModel.SelectedNode.Parent.Text == "家具")
                {
                    ds = dbop.Query("select * from TableParts_View where PSTypeID in (select PSTypeID  from TablePartsSubType where ParentID=" + int.Parse(treeViewModel.SelectedNode.Name) + ")");
                    rows = ds.Tables[0].Select("1=1");
                }
                else
                {
                    ds = dbop.Query("select * from TableParts_View ");
                    rows = ds.Tables[0].Select("PSTypeName='" + treeViewModel.SelectedNode.Text.Replace("'", "''") + "'");
                }
                if(ds.Tables.Count>0)
                {
                    string path = System.Windows.Forms.Application.StartupPath + "\\product\\xjpg\\";

                    // The old controls are disposed from the end of the list backward. Their
                    // images are disposed first, because Image.FromFile keeps the file open until
                    // the image is disposed.
                    for (int k = panelModelimg.Controls.Count - 1; k >= 0; k--)
                    {
                        Control oldcontrol = panelModelimg.Controls[k];
                        PictureBox oldpc = oldcontrol as PictureBox;
                        if (oldpc != null && oldpc.Image != null) oldpc.Image.Dispose();
                        oldcontrol.Dispose();
                    }
                    m_lastpicturebox = null;
                    panelModelimg.Controls.Clear();
                    // This box is used only to size the layout. The loop creates a new PictureBox
                    // for each part.
                    PictureBox pc = new PictureBox();
                    pc.Width = 80; pc.Height = 60;
                    pc.SizeMode = PictureBoxSizeMode.Zoom;
                    
                    int num = 0;
                    // The number of thumbnails per column. With a panel 404 pixels high, 404 / (60
                    // + 22) = 4. A panel shorter than 82 pixels still gets 1, so the later
                    // division and modulo never divide by zero.
                    int row_num = panelModelimg.Height / (pc.Height + 22);
                    if(row_num==0)
                    {
                        row_num = 1;
                    }
                    // The vertical step between rows: 60 for the image plus 20 for the label.
                    int LINE_HEIGHT = pc.Height + 20;
                    for (int m = 0; m < rows.Count(); m++)
                    {
                        DataRow row = rows[m];
                        pc = new PictureBox();
                        pc.Width = 80; pc.Height = 60;
                        // The thumbnail is looked up as PartsNumber.jpg, then PartsNumber.png,
                        // under product\xjpg. A part with neither is skipped without advancing
                        // num, so no empty slot is left in the grid.
                        string picpath = path + row["PartsNumber"].ToString() + ".jpg";
                        if (!System.IO.File.Exists(picpath))
                        {
                            picpath = path + row["PartsNumber"].ToString() + ".png";
                            if (!System.IO.File.Exists(picpath))
                            {
                                continue;
                            }
                        }
                        Image image = Image.FromFile(System.IO.Path.GetFullPath(picpath));
                        List<KeyValuePair<string, string>> iminfo = new List<KeyValuePair<string, string>>();
                        string modelpath = "";

                        // The model file is looked up in order: models\*.dwg, then models\*.png,
                        // then maps\*.jpg.
                        modelpath = System.Windows.Forms.Application.StartupPath + "\\product\\models\\" + row["PartsNumber"].ToString() + ".dwg";
                        if (!System.IO.File.Exists(modelpath))
                        {
                            modelpath = System.Windows.Forms.Application.StartupPath + "\\product\\models\\" + row["PartsNumber"].ToString() + ".png";
                            if (!System.IO.File.Exists(modelpath))
                            {
                                modelpath = System.Windows.Forms.Application.StartupPath + "\\product\\maps\\" + row["PartsNumber"].ToString() + ".jpg";
                            }
                        }
                        
                            // The image is already open at this point, so it is disposed before
                            // the part is skipped.
                            if (!System.IO.File.Exists(modelpath)) { image.Dispose(); continue; }

                            // The order of these entries matters. pc_MouseDown reads them by
                            // position: 0 is the path, 1 the spec, 2 the name and 4 the PartsID.
                            iminfo.Add(new KeyValuePair<string, string>("imgFilePath", modelpath));
                            iminfo.Add(new KeyValuePair<string, string>("imgSpecs", row["PartsSpecs"].ToString()));
                            iminfo.Add(new KeyValuePair<string, string>("imgProName", row["PartsName"].ToString()));
                            iminfo.Add(new KeyValuePair<string, string>("imgPrice", row["PartsPrice"].ToString()));
                            iminfo.Add(new KeyValuePair<string, string>("PartsID", row["PartsID"].ToString()));

                            image.Tag = iminfo;
                            pc.Image = image;
                            pc.SizeMode = PictureBoxSizeMode.Zoom;
                            panelModelimg.Controls.Add(pc);
                            Label label = new Label() { AutoSize = false, Width = pc.Width, Height = 15 };
                            label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                            label.Text = row["PartsName"].ToString();
                            label.Width = pc.Width - 20;
                            // The column is num / row_num and the row is num % row_num. With
                            // row_num 4 and num 5: column 1, row 1, so x = 1*85+5 = 90, y = 80,
                            // and the label's y = 80+60+2 = 142. For column 0 both branches give x
                            // = 5.
                            if (num / row_num == 0)
                            {
                                pc.Location = new Point(5, num % row_num * LINE_HEIGHT);
                                label.Location = new Point(5, num % row_num * LINE_HEIGHT + pc.Height + 2);
                            }
                            else
                            {
                                pc.Location = new Point((num / row_num) * (pc.Width + 5) + 5, num % row_num * LINE_HEIGHT);
                                label.Location = new Point((num / row_num) * (pc.Width + 5) + 5, num % row_num * LINE_HEIGHT + pc.Height + 2);
                            }

                            panelModelimg.Controls.Add(label);
                            num++;

                            pc.MouseDown += new MouseEventHandler(pc_MouseDown);
                            pc.MouseUp += new MouseEventHandler(pc_MouseUp);
                            // The tag records which node's text the grid was built for.
                            pc.Tag = lastnodeText;

                    }
                }
   
            }
        }

        void pc_MouseUp(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Removes the border from the previous thumbnail, then records this one, whatever the
        /// mouse button. Only a left click on a thumbnail whose image carries the info list
        /// highlights it and fills the edit boxes and m_selectmodelId.
        /// </summary>
        void pc_MouseDown(object sender, MouseEventArgs e)
        {
            if (m_lastpicturebox != null)
            {
                m_lastpicturebox.BorderStyle = BorderStyle.None;
            }
            PictureBox pc = (PictureBox)sender;
            m_lastpicturebox = pc;
          
            if (pc.Image == null)
            {
                return;
            }
            if(pc.Image.Tag==null)
            {
                return;
            }
                if (e.Button == MouseButtons.Left)
                {              
                    pc.BorderStyle = BorderStyle.Fixed3D;
                    List<KeyValuePair<string, string>> iminfo = (List<KeyValuePair<string, string>>)pc.Image.Tag;
                    textBoxmodelchang.Text = "";
                    textBoxmodelkuan.Text = "";
                    textBoxmodelgao.Text = "";
                    // Lists with fewer than five entries would fail the index reads below, so the
                    // boxes are left cleared instead.
                    if(iminfo.Count()<5)
                    {
                        return;
                    }
                    // Splits the spec "120*60*75" into length 120, width 60 and height 75. A spec
                    // with fewer parts leaves the later boxes empty.
                    string[] values = iminfo[1].Value.ToString().Split('*');
                    if (values.Count() > 0) textBoxmodelchang.Text = values[0];
                    if (values.Count() > 1) textBoxmodelkuan.Text = values[1];
                    try
                    {
                        if (values.Count() > 2) textBoxmodelgao.Text = values[2];
                    }
                    catch
                    {
                    }
                    m_selectmodelId = iminfo[4].Value.ToString();
                    // The file name shown is the model file's name without its extension. It
                    // shares PartsNumber with the thumbnail file.
                    string filepath = System.IO.Path.GetFileName(iminfo[0].Value.ToString());
                    textBoxFileName.Text = filepath.Substring(0, filepath.LastIndexOf('.'));
                    textBoxmodelname.Text = iminfo[2].Value.ToString();
                }
          
        }
        #region 门窗设置
        /// <summary>
        /// Lists door and window templates as the .jpg files in product\dwg under the scene's app
        /// path. The file name without its extension becomes both Name and Text, so the name can be
        /// found through Nodes[name]. The AfterSelect handler is attached only when the directory
        /// exists.
        /// </summary>
        private void doorinit()
        {
            List<string> filelist = new List<string>();
            string appPath = m_systemset.getscene().getAppPath();
            if (!System.IO.Directory.Exists(appPath + "\\product\\dwg")) return;
            string[] filelist1 = System.IO.Directory.GetFiles(appPath + "\\product\\dwg");
            foreach(string str in filelist1)
            {
                // EndsWith here is an ordinal, case-sensitive match, so a file ending in ".JPG" is
                // not listed.
                if(str.EndsWith(".jpg"))
                {
                    filelist.Add(str);
                }
            }
            for (int i = 0; i < filelist.Count; i++)
            {
                TreeNode node = new TreeNode();
                // For "...\\dwg\\Door1.jpg", slashIndex is at the last backslash and dotIndex at
                // the dot. The substring of length dotIndex - slashIndex - 1 is "Door1".
                int slashIndex = filelist[i].LastIndexOf("\\");
                int dotIndex = filelist[i].LastIndexOf(".");
                string name = filelist[i].Substring(slashIndex + 1, dotIndex - slashIndex-1);
                node.Name = name;
                node.Text = name;
                treeViewdoor.Nodes.Add(node);
            }
            treeViewdoor.AfterSelect+=new TreeViewEventHandler(treeViewdoor_AfterSelect);
        }

        /// <summary>
        /// Loads the stored size for the selected template by its name. The boxes map to fields as
        /// follows: width to m_witdth, thickness to m_heigth, height to m_length, and ground height
        /// to m_groundheigth. buttondoorset_Click and buttonnewdooradd_Click use the same mapping.
        /// </summary>
        private void treeViewdoor_AfterSelect(object sender, TreeViewEventArgs e)
        {
            systeminfo systeminfo = m_systemset.getscene().getsysteminfo();
            BuildStruoct build=systeminfo.getStructSize(e.Node.Text);
            // No stored size: three boxes are cleared, and the ground-height box keeps whatever
            // text it had.
            if (build == null)
            {
                textBoxdoorwidth.Text = "";
                textBoxdoorthickness.Text = "";
                textBoxdoorheight.Text = "";
            }
            else
            {
                textBoxdoorwidth.Text = build.m_witdth.ToString();
                textBoxdoorthickness.Text = build.m_heigth.ToString();
                textBoxdoorheight.Text = build.m_length.ToString();
                textBoxGroundHeigth.Text = build.m_groundheigth.ToString();
            }
        }

        /// <summary>
        /// All four values must parse before the stored template is changed. The change is written
        /// with set() and persisted with save(). A template with no stored size gets a new entry.
        /// </summary>
        private void buttondoorset_Click(object sender, EventArgs e)
        {
            if (treeViewdoor.SelectedNode == null) return;
            if (!cal.isfloat(textBoxdoorwidth.Text)) return;
            if (!cal.isfloat(textBoxdoorthickness.Text)) return;
            if (!cal.isfloat(textBoxdoorheight.Text)) return;
            if (!cal.isfloat(textBoxGroundHeigth.Text)) return;
            systeminfo systeminfo = m_systemset.getscene().getsysteminfo();
            BuildStruoct build = systeminfo.getStructSize(treeViewdoor.SelectedNode.Text);
            if (build == null)
            {
                build = new BuildStruoct();
                build.m_name = treeViewdoor.SelectedNode.Text;
                systeminfo.AddBuildStruoct(build);
            }
            // The same box-to-field mapping as treeViewdoor_AfterSelect. The thickness box is
            // written to m_heigth and the height box to m_length.
            build.m_witdth = float.Parse(textBoxdoorwidth .Text);
            build.m_heigth = float.Parse(textBoxdoorthickness.Text);
            build.m_length = float.Parse(textBoxdoorheight.Text);
            build.m_groundheigth = float.Parse(textBoxGroundHeigth.Text);
            build.set();
            systeminfo.save();
        }
        #endregion

        #region 门窗列表设置
        /// <summary>
        /// Fills the path box only. The file is copied when buttonnewdooradd_Click runs.
        /// </summary>
        private void buttonnewdoorjpgfind_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.InitialDirectory = "c:\\";
            openFileDialog.Filter = "JPG文件|*.jpg";
            openFileDialog.RestoreDirectory = true ;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {            
                textBoxnewdoorjpgpath.Text = openFileDialog.FileName;
            }
        }

        /// <summary>
        /// Same as the jpg picker, for the dwg file.
        /// </summary>
        private void buttonnewdoordwgfind_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.InitialDirectory = "c:\\";
            openFileDialog.Filter = "DWG文件|*.dwg";
            openFileDialog.RestoreDirectory = true;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                textBoxnewdoordwgpath.Text = openFileDialog.FileName;
            }
        }

        /// <summary>
        /// Adds a door or window template. The name must be non-empty and end in "门", "窗" or "阳台";
        /// only the ending check shows a message. Both source files must exist and all four sizes
        /// must pass cal.isfloat, otherwise nothing happens. The files are copied into product\dwg
        /// as name.dwg and name.jpg, replacing any files of that name. The size entry is added and
        /// saved, and the new node is selected.
        /// </summary>
        private void buttonnewdooradd_Click(object sender, EventArgs e)
        {
            if (textBoxnewdoorname.Text == "") return;
            if (!textBoxnewdoorname.Text.EndsWith("门") && !textBoxnewdoorname.Text.EndsWith("窗") && !textBoxnewdoorname.Text.EndsWith("阳台"))
            {
                System.Windows.Forms.MessageBox.Show("名称请以“门”“窗”或“阳台”结尾", "提示", System.Windows.Forms.MessageBoxButtons.OK);
                return;
            }
              if (!System.IO.File.Exists(textBoxnewdoordwgpath.Text)) return;
            if (!System.IO.File.Exists(textBoxnewdoorjpgpath.Text)) return;
            if (!cal.isfloat(textBoxnewdoorwidth.Text)) return;
            if (!cal.isfloat(textBoxnewdoorthickness.Text)) return;
            if (!cal.isfloat(textBoxnewdoorheight.Text)) return;
            if (!cal.isfloat(textBoxtextBoxGroundHeigth2.Text)) return;
            TreeNode node = new TreeNode();
            node.Name = textBoxnewdoorname.Text;
            node.Text = textBoxnewdoorname.Text;
            treeViewdoor.Nodes.Add(node);
            
            if(!System.IO.Directory.Exists(m_systemset.getscene().getAppPath() + "\\product\\dwg\\"))
            {
                System.IO.Directory.CreateDirectory(m_systemset.getscene().getAppPath() + "\\product\\dwg\\");
            }
            System.IO.File.Copy(textBoxnewdoordwgpath.Text, m_systemset.getscene().getAppPath() + "\\product\\dwg\\" + textBoxnewdoorname.Text + ".dwg", true);
            System.IO.File.Copy(textBoxnewdoorjpgpath.Text, m_systemset.getscene().getAppPath() + "\\product\\dwg\\" + textBoxnewdoorname.Text + ".jpg", true);
            systeminfo systeminfo=m_systemset.getscene().getsysteminfo();
            BuildStruoct build=new BuildStruoct();
            build.m_name = textBoxnewdoorname.Text;
            build.m_witdth = float.Parse(textBoxnewdoorwidth.Text);
            build.m_heigth =float.Parse( textBoxnewdoorthickness.Text);
            build.m_length = float.Parse(textBoxnewdoorheight.Text);
            build.m_groundheigth = float.Parse(textBoxtextBoxGroundHeigth2.Text); 
            systeminfo.AddBuildStruoct(build);
            systeminfo.save();
            // Nodes[key] looks nodes up by Name, which was set to the entered name above.
            // Selecting the node fills the size boxes through AfterSelect.
            treeViewdoor.SelectedNode = treeViewdoor.Nodes[textBoxnewdoorname.Text];
            textBoxnewdoorname.Text = "";
            textBoxnewdoordwgpath.Text = "";
            textBoxnewdoorjpgpath.Text = "";
            textBoxnewdoorwidth.Text = "";
            textBoxnewdoorthickness.Text = "";
            textBoxnewdoorheight.Text = "";
        }

        /// <summary>
        /// Removes the selected template, but not when it is the only node in the tree. Its jpg and
        /// dwg are copied to product\back, replacing earlier copies with the same name, and then
        /// deleted from product\dwg. The stored size entry is then removed and saved.
        /// </summary>
        private void buttondoordel_Click(object sender, EventArgs e)
        {
            if (treeViewdoor.Nodes.Count == 1) return;
            if (treeViewdoor.SelectedNode == null) return;
            systeminfo systeminfo = m_systemset.getscene().getsysteminfo();
            BuildStruoct build = systeminfo.getStructSize(treeViewdoor.SelectedNode.Text);
            string srcdir = m_systemset.getscene().getAppPath() + "\\product\\dwg\\";
            string dstdir = m_systemset.getscene().getAppPath() + "\\product\\back\\";
            if (!System.IO.Directory.Exists(dstdir))
            {
                System.IO.Directory.CreateDirectory(dstdir);
            }
            // The copies are made before the deletes, so the files are in product\back before they
            // leave product\dwg.
            System.IO.File.Copy(srcdir + treeViewdoor.SelectedNode.Text + ".jpg", dstdir + treeViewdoor.SelectedNode.Text + ".jpg",true);
            System.IO.File.Copy(srcdir + treeViewdoor.SelectedNode.Text + ".dwg", dstdir + treeViewdoor.SelectedNode.Text + ".dwg", true);
            System.IO.File.Delete(srcdir + treeViewdoor.SelectedNode.Text + ".jpg");
            System.IO.File.Delete(srcdir + treeViewdoor.SelectedNode.Text + ".dwg");
            textBoxdoorwidth.Text = "";
            textBoxdoorthickness.Text = "";
            textBoxdoorheight.Text = "";
            systeminfo.delBuildStruoct(treeViewdoor.SelectedNode.Text);
            treeViewdoor.Nodes.Remove(treeViewdoor.SelectedNode);
            if (treeViewdoor.Nodes[0] != null)
            {
                treeViewdoor.SelectedNode = treeViewdoor.Nodes[0];
            }
                systeminfo.save();
        }
        #endregion
        #region 样式设置
        /// <summary>
        /// Fills the style tree from getHouseStyleList, using each style's m_name as both Text and
        /// Name. It then attaches the color-panel and color-tree handlers for the style tab; the
        /// basic tab's panels are wired in the designer.
        /// </summary>
        private void styleinit()
        {
            systeminfo systeminfo = m_systemset.getscene().getsysteminfo();
            Dictionary<string, HouseStyle> styles = systeminfo.getHouseStyleList();
            foreach (KeyValuePair<string, HouseStyle> style in styles)
            {
                TreeNode node = new TreeNode();
                node.Text = style.Value.m_name;
                node.Name = style.Value.m_name;
                treeViewstyle.Nodes.Add(node);
            }
            treeViewstyle.AfterSelect+=new TreeViewEventHandler(treeViewstyle_AfterSelect);

            panelfillcolor.Click += new EventHandler(panelfillcolor_Click);
            panelbodycolor.Click += new EventHandler(panelbodycolor_Click);
            panellinecolor.Click += new EventHandler(panellinecolor_Click);
            panelinwallcolor.Click += new EventHandler(panelinwallcolor_Click);
            paneloutwallcolor.Click += new EventHandler(paneloutwallcolor_Click);
            panelinwalllinecolor.Click += new EventHandler(panelinwalllinecolor_Click);
            paneloutwalllinecolor.Click += new EventHandler(paneloutwalllinecolor_Click);
            panelcolorstylecolor.Click += new EventHandler(panelcolorstylecolor_Click);
            treeViewcolorstyle.AfterSelect += new TreeViewEventHandler(treeViewcolorstyle_AfterSelect);
        }

        /// <summary>
        /// Changes the default color of the selected room color style. The color is written into
        /// the ColorStyle and set() is called right away, but systeminfo.save() is not called here.
        /// </summary>
        private void panelcolorstylecolor_Click(object sender, EventArgs e)
        {
            if (treeViewcolorstyle.SelectedNode == null||treeViewstyle.SelectedNode==null) return;
            systeminfo systeminfo = m_systemset.getscene().getsysteminfo();
            HouseStyle housestyle = systeminfo.getHoueStyle(treeViewstyle.SelectedNode.Text);
            ColorStyle colorstyle = housestyle.getColorStyle(treeViewcolorstyle.SelectedNode.Text);
            ColorDialog colorDialog = new ColorDialog();
            colorDialog.Color = panelcolorstylecolor.BackColor;
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
               panelcolorstylecolor.BackColor= colorDialog.Color;
               colorstyle.m_Color = panelcolorstylecolor.BackColor;
               colorstyle.set();
            }
        }

        /// <summary>
        /// The panels on this tab only hold the chosen color. buttonstyleOK_Click copies it into
        /// the style.
        /// </summary>
        private void panellinecolor_Click(object sender, EventArgs e)
        {
            ColorDialog colorDialog = new ColorDialog();
            colorDialog.Color = panellinecolor.BackColor;
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                panellinecolor.BackColor = colorDialog.Color;
            }
        }

        private void panelbodycolor_Click(object sender, EventArgs e)
        {
            ColorDialog colorDialog = new ColorDialog();
            colorDialog.Color = panelbodycolor.BackColor;
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                panelbodycolor.BackColor = colorDialog.Color;
            }
        }

        private void panelfillcolor_Click(object sender, EventArgs e)
        {
            ColorDialog colorDialog = new ColorDialog();
            colorDialog.Color = panelfillcolor.BackColor;
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                panelfillcolor.BackColor = colorDialog.Color;
            }
        }

        /// <summary>
        /// Loads the selected house style's colors and line width. The inner and outer wall values
        /// come from getWallStyleNoClone with the fixed names "内墙" and "外墙", so they do not depend
        /// on which house style is selected. The room color tree is then rebuilt and its first node
        /// selected, which raises treeViewcolorstyle_AfterSelect.
        /// </summary>
        private void treeViewstyle_AfterSelect(object sender, TreeViewEventArgs e)
        {
            systeminfo systeminfo =m_systemset.getscene().getsysteminfo();
            HouseStyle housestyle=systeminfo.getHoueStyle(e.Node.Text);
            panelfillcolor.BackColor=housestyle.m_MouleFillColor ;
            panelbodycolor.BackColor=housestyle.m_MouleBodyColr ;
            panellinecolor.BackColor=housestyle.m_linecolor ;
            textBoxlinewidth.Text=housestyle.m_linewidth .ToString();

            WallStyle inwallstyle = systeminfo.getWallStyleNoClone("内墙");
            textBoxinwalllinewidth.Text = inwallstyle.m_linewidth.ToString();
            textBoxinwallwidth.Text = inwallstyle.m_Wallwith.ToString();
            panelinwallcolor.BackColor = inwallstyle.m_wallcolor;
            panelinwalllinecolor.BackColor = inwallstyle.m_linecolor;
            WallStyle outwallstyle = systeminfo.getWallStyleNoClone("外墙");
            textBoxoutwalllinewidth.Text = outwallstyle.m_linewidth.ToString();
            textBoxoutwallwidth.Text = outwallstyle.m_Wallwith.ToString();
            paneloutwallcolor.BackColor = outwallstyle.m_wallcolor;
            paneloutwalllinecolor.BackColor = outwallstyle.m_linecolor;
            treeViewcolorstyle.Nodes.Clear();
            Dictionary<string, ColorStyle> colorstyles = housestyle.getColorStyles();
            foreach (KeyValuePair<string,ColorStyle> style in colorstyles)
            {
                TreeNode node = new TreeNode();
                node.Text = style.Value.m_name;
                node.Name = style.Value.m_name;
                treeViewcolorstyle.Nodes.Add(node);
            }
            if (treeViewcolorstyle.Nodes.Count != 0)
            {
                treeViewcolorstyle.SelectedNode = treeViewcolorstyle.Nodes[0];
            }
            
        }

        private void paneloutwallcolor_Click(object sender, EventArgs e)
        {
            ColorDialog colorDialog = new ColorDialog();
            colorDialog.Color = paneloutwallcolor.BackColor;
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                paneloutwallcolor.BackColor = colorDialog.Color ;
            }
        }

        private void panelinwallcolor_Click(object sender, EventArgs e)
        {
            ColorDialog colorDialog = new ColorDialog();
            colorDialog.Color = panelinwallcolor.BackColor;
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                panelinwallcolor.BackColor = colorDialog.Color;
            }
        }

        private void paneloutwalllinecolor_Click(object sender, EventArgs e)
        {
            ColorDialog colorDialog = new ColorDialog();
            colorDialog.Color = paneloutwalllinecolor.BackColor;
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                paneloutwalllinecolor.BackColor = colorDialog.Color;
            }
        }

        private void panelinwalllinecolor_Click(object sender, EventArgs e)
        {
            ColorDialog colorDialog = new ColorDialog();
            colorDialog.Color = panelinwalllinecolor.BackColor;
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                panelinwalllinecolor.BackColor = colorDialog.Color;
            }
        }

        /// <summary>
        /// Shows the selected room color style's color and picture. The picture is looked for as
        /// product\jpg\&lt;m_pic&gt;.jpg under the app path. If m_pic is set but that file is
        /// missing, the previous text and picture stay on screen.
        /// </summary>
        private void treeViewcolorstyle_AfterSelect(object sender, TreeViewEventArgs e)
        {

            if (treeViewstyle.SelectedNode == null) return;
            systeminfo systeminfo = m_systemset.getscene().getsysteminfo();
            HouseStyle housestyle = systeminfo.getHoueStyle(treeViewstyle.SelectedNode .Text);
            ColorStyle colorstyle=housestyle.getColorStyle(e.Node.Text);
            panelcolorstylecolor.BackColor = colorstyle.m_Color;
            if (colorstyle.m_pic!="")
            {
                string filename = m_systemset.getscene().getAppPath() + "\\product\\jpg\\" + colorstyle.m_pic + ".jpg";
                if (System.IO.File.Exists(filename))
                {
                    textBoxcolorstylepic.Text = colorstyle.m_pic;                    
                    pictureBoxcolorstyle.SizeMode = PictureBoxSizeMode.StretchImage;
                    pictureBoxcolorstyle.ImageLocation = filename;
                }
            }
            else
            {
                textBoxcolorstylepic.Text = "";
                pictureBoxcolorstyle.ImageLocation = "";
            }
        }

        /// <summary>
        /// Creates a new style by cloning the selected one under the first unused name "样式N",
        /// counting N up from 1. For example, with 样式1 and 样式2 in the tree, N = 1 and N = 2 match,
        /// and N = 3 matches nothing, so the name is 样式3. The clone is added and saved, and
        /// selecting its node loads it into the editors.
        /// </summary>
        private void buttonstylenew_Click(object sender, EventArgs e)
        {
            if (treeViewstyle.SelectedNode == null) return;
            int num = 0;
            bool bflag = true;
            do
            {
                num++;
                string str = "样式" + num.ToString();
                TreeNodeCollection tnc = treeViewstyle.Nodes;
                foreach (TreeNode tn in tnc)
                {
                    if (tn.Text == str)
                    {
                        bflag = false;
                        break;
                    }
                    else
                    {
                        bflag = true;
                    }
                }
            } while (!bflag);
            string stylename = "样式" + num.ToString();
            TreeNode node = new TreeNode();
            node.Text = stylename;
            node.Name = stylename;
            treeViewstyle.Nodes.Add(node);
            systeminfo systeminfo = m_systemset.getscene().getsysteminfo();
            // Clone() keeps the new style separate from the selected one, so later edits to either
            // do not reach the other.
            HouseStyle style = systeminfo.getHoueStyle(treeViewstyle.SelectedNode.Text).Clone();
            style.m_name = stylename;
            systeminfo.addHouseStyle(style);
            systeminfo.save();
            treeViewstyle.SelectedNode = treeViewstyle.Nodes[stylename];
        }

        /// <summary>
        /// Sets the picture of the selected room color style. Only the file name without its
        /// extension is stored in m_pic, and set() is called. The file itself is not copied;
        /// treeViewcolorstyle_AfterSelect later looks for that name under product\jpg.
        /// </summary>
        private void buttoncolorstylepicchange_Click(object sender, EventArgs e)
        {
            if (treeViewcolorstyle.SelectedNode == null) return;
            systeminfo systeminfo = m_systemset.getscene().getsysteminfo();
            HouseStyle housestyle = systeminfo.getHoueStyle(treeViewstyle.SelectedNode.Text);
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.InitialDirectory = "c:\\";
            openFileDialog.Filter = "JPG文件|*.jpg";
            openFileDialog.RestoreDirectory = true;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                pictureBoxcolorstyle.ImageLocation = openFileDialog.FileName;
                string filename = System.IO.Path.GetFileName(openFileDialog.FileName);
                textBoxcolorstylepic.Text = filename.Substring(0, filename.LastIndexOf('.'));
                ColorStyle colorstyle = housestyle.getColorStyle(treeViewcolorstyle.SelectedNode.Text);
                colorstyle.m_pic = textBoxcolorstylepic.Text;
                colorstyle.set();
            }
        }

        /// <summary>
        /// All five widths must pass cal.isfloat before anything is written. The house style is
        /// updated first, then the shared inner and outer wall styles, each with set(). A single
        /// save() at the end stores them together.
        /// </summary>
        private void buttonstyleOK_Click(object sender, EventArgs e)
        {
            if (treeViewstyle.SelectedNode == null) return;
            if (!cal.isfloat(textBoxinwallwidth.Text)) return;
            if (!cal.isfloat(textBoxinwalllinewidth.Text)) return;
            if (!cal.isfloat(textBoxoutwallwidth.Text)) return;
            if (!cal.isfloat(textBoxoutwalllinewidth.Text)) return;
            if (!cal.isfloat(textBoxlinewidth.Text)) return;
            systeminfo systeminfo = m_systemset.getscene().getsysteminfo();
            HouseStyle housestyle = systeminfo.getHoueStyle(treeViewstyle.SelectedNode.Text);
            housestyle.m_MouleBodyColr = panelbodycolor.BackColor;
            housestyle.m_MouleFillColor = panelfillcolor.BackColor;
            housestyle.m_linecolor = panellinecolor.BackColor;
            housestyle.m_linewidth = float.Parse(textBoxlinewidth.Text);
            housestyle.set();
            
            WallStyle inwallstyle=systeminfo.getWallStyleNoClone("内墙");
            inwallstyle.m_Wallwith = float.Parse(textBoxinwallwidth.Text);
            inwallstyle.m_linewidth = float.Parse(textBoxinwalllinewidth.Text);
            inwallstyle.m_wallcolor = panelinwallcolor.BackColor;
            inwallstyle.m_linecolor = panelinwalllinecolor.BackColor;
            inwallstyle.set();
            WallStyle outwallstyle = systeminfo.getWallStyleNoClone("外墙");
            outwallstyle.m_Wallwith = float.Parse(textBoxoutwallwidth.Text);
            outwallstyle.m_linewidth = float.Parse(textBoxoutwalllinewidth.Text);
            outwallstyle.m_wallcolor = paneloutwallcolor.BackColor;
            outwallstyle.m_linecolor = paneloutwalllinecolor.BackColor;
            outwallstyle.set();
            systeminfo.save();
        }

        /// <summary>
        /// Deletes the selected house style, but not when it is the only one. The style is removed
        /// and saved before its node is removed, and the first remaining node is then selected.
        /// </summary>
        private void buttonstyledel_Click(object sender, EventArgs e)
        {
            if (treeViewstyle.Nodes.Count == 1) return;
            if (treeViewstyle.SelectedNode == null) return;
            systeminfo systeminfo=m_systemset.getscene().getsysteminfo();
            systeminfo.delHouse(treeViewstyle.SelectedNode.Text);
            systeminfo.save();
            treeViewstyle.Nodes.Remove(treeViewstyle.SelectedNode);
            if (treeViewstyle.Nodes[0] != null)
            {
                treeViewstyle.SelectedNode = treeViewstyle.Nodes[0];
            }
        }

        /// <summary>
        /// Adds a room color style named with the first unused "房间N", found the same way as in
        /// buttonstylenew_Click. It is cloned from the selected room color style and added to the
        /// selected house style. No save() is called here.
        /// </summary>
        private void buttongroundstyleadd_Click(object sender, EventArgs e)
        {
            if (treeViewstyle.SelectedNode == null || treeViewcolorstyle.SelectedNode == null) return;
            int num = 0;
            bool bflag = true;
            do
            {
                num++;
                string str = "房间" + num.ToString();
                TreeNodeCollection tnc = treeViewcolorstyle.Nodes;
                foreach (TreeNode tn in tnc)
                {
                    if (tn.Text == str)
                    {
                        bflag = false;
                        break;
                    }
                    else
                    {
                        bflag = true;
                    }
                }
            } while (!bflag);
            string stylename = "房间" + num.ToString();
            TreeNode node = new TreeNode();
            node.Text = stylename;
            node.Name = stylename;
            treeViewcolorstyle.Nodes.Add(node);
            systeminfo systeminfo = m_systemset.getscene().getsysteminfo();
            HouseStyle housestyle = systeminfo.getHoueStyle(treeViewstyle.SelectedNode.Text);
            ColorStyle colorstyle = housestyle.getColorStyle(treeViewcolorstyle.SelectedNode.Text).Clone();
            colorstyle.m_name = stylename;
            housestyle.addColorStyle(colorstyle);
            treeViewcolorstyle.SelectedNode = treeViewcolorstyle.Nodes[stylename];
        }

        /// <summary>
        /// Removes the selected room color style from the selected house style, but not when it is
        /// the only one. No save() is called here.
        /// </summary>
        private void buttongroundstyledel_Click(object sender, EventArgs e)
        {
            if (treeViewstyle.SelectedNode == null) return;
            if (treeViewcolorstyle.Nodes.Count == 1) return;
            if (treeViewcolorstyle.SelectedNode == null) return;
            systeminfo systeminfo = m_systemset.getscene().getsysteminfo();
            HouseStyle housestyle = systeminfo.getHoueStyle(treeViewstyle.SelectedNode.Text);
            housestyle.delColorStyle(treeViewcolorstyle.SelectedNode.Text);
            treeViewcolorstyle.Nodes.Remove(treeViewcolorstyle.SelectedNode);
            if (treeViewcolorstyle.Nodes[0] != null)
            {
                treeViewcolorstyle.SelectedNode = treeViewcolorstyle.Nodes[0];
            }
        }
        #endregion
        #region 基础设置

        /// <summary>
        /// Copies systeminfo into the basic tab: grid settings, the frame-style widths and fonts
        /// (shown in a group the designer hides), floor height, background color, URL and FTP
        /// fields, scene size and scale.
        /// </summary>
        private void standardinit()
        {
            systeminfo systeminfo = m_systemset.getscene().getsysteminfo();
            textBoxgridlinewith.Text=systeminfo.Grid.gridlinewith.ToString();
            textBoxGridUint.Text = systeminfo.Grid.GridUint.ToString();
            panelgridcolor1.BackColor = systeminfo.Grid.GridColor1;
            panelgridcolor5.BackColor = systeminfo.Grid.GridColor5;
            panelgridcolor10.BackColor = systeminfo.Grid.GridColor10;


            textBoxlinehousewidth.Text =systeminfo.m_FrameStyle.m_Linehouseswidth.ToString();
            textBoxoutlinehousewidth.Text =systeminfo.m_FrameStyle.m_OutLinehouseswidth .ToString();
            textBoxTextLineFont.Text =systeminfo.m_FrameStyle.m_TextLineFont.Name;
            textBoxtextlinefontsize.Text =systeminfo.m_FrameStyle.m_TextLineFont.Size.ToString();
            textBoxTextAreaFont.Text=systeminfo.m_FrameStyle.m_TextAreaFont.Name ;
            textBoxtextareafontsize.Text =systeminfo.m_FrameStyle.m_TextAreaFont.Size.ToString();
            textBoxTexthousesFont.Text = systeminfo.m_FrameStyle.m_TexthousesFont.Name;
            textBoxtexthousefontsize.Text =systeminfo.m_FrameStyle.m_TexthousesFont.Size.ToString();
            textBoxTextRoomareaFont.Text = systeminfo.m_FrameStyle.m_TextRoomareaFont.Name;
            textBoxtextroomareafontsize.Text = systeminfo.m_FrameStyle.m_TextRoomareaFont.Size.ToString();
            textBoxTextRoomFont.Text = systeminfo.m_FrameStyle.m_TextRoomFont.Name;
            textBoxtextroomfontsize.Text = systeminfo.m_FrameStyle.m_TextRoomFont.Size.ToString();
        
            textBoxfloorheigth.Text= systeminfo.m_floorheigth.ToString();
            panelbackColor.BackColor = systeminfo.m_backColor;
            textBoxUrl.Text = systeminfo.m_Url;
            textBoxFtp.Text = systeminfo.m_Ftp;
            textBoxusername.Text = systeminfo.m_username;
            textBoxpassword.Text = systeminfo.m_password;        
            textBoxScenseSizewidth.Text=systeminfo.ScenseSize.Width.ToString();
            textBoxScenseSizeheight.Text=systeminfo.ScenseSize.Height.ToString();
            textBoxscale.Text =systeminfo.scale.ToString();
        }

        /// <summary>
        /// Each font button writes the chosen font straight into m_FrameStyle and shows its name
        /// and size. These buttons are set invisible in the designer.
        /// </summary>
        private void buttontextlinefont_Click(object sender, EventArgs e)
        {
            systeminfo systeminfo = m_systemset.getscene().getsysteminfo();
            FontDialog fontDialog = new FontDialog();
            if (fontDialog.ShowDialog() == DialogResult.OK)
            {
                systeminfo.m_FrameStyle.m_TextLineFont=fontDialog.Font;
                textBoxTextLineFont.Text =fontDialog.Font.Name;
                textBoxtextlinefontsize.Text = fontDialog.Font.Size.ToString();
            }
        }

        private void buttontextroomfont_Click(object sender, EventArgs e)
        {
            systeminfo systeminfo = m_systemset.getscene().getsysteminfo();
            FontDialog fontDialog = new FontDialog();
            if (fontDialog.ShowDialog() == DialogResult.OK)
            {
                systeminfo.m_FrameStyle.m_TextRoomFont = fontDialog.Font;
                textBoxTextRoomFont.Text =fontDialog.Font.Name;
                textBoxtextroomfontsize.Text = fontDialog.Font.Size.ToString();
            }
        }

        private void buttontextroomareafont_Click(object sender, EventArgs e)
        {
            systeminfo systeminfo = m_systemset.getscene().getsysteminfo();
            FontDialog fontDialog = new FontDialog();
            if (fontDialog.ShowDialog() == DialogResult.OK)
            {
                systeminfo.m_FrameStyle.m_TextRoomareaFont = fontDialog.Font;
                textBoxTextRoomareaFont.Text = fontDialog.Font.Name;
                textBoxtextroomareafontsize.Text = fontDialog.Font.Size.ToString();
            }
        }

        private void buttontextareafont_Click(object sender, EventArgs e)
        {
            systeminfo systeminfo = m_systemset.getscene().getsysteminfo();
            FontDialog fontDialog = new FontDialog();
            if (fontDialog.ShowDialog() == DialogResult.OK)
            {
                systeminfo.m_FrameStyle.m_TextAreaFont = fontDialog.Font;
                textBoxTextAreaFont.Text = fontDialog.Font.Name;
                textBoxtextareafontsize.Text = fontDialog.Font.Size.ToString();
            }
        }

        private void buttontexthousefont_Click(object sender, EventArgs e)
        {
            systeminfo systeminfo = m_systemset.getscene().getsysteminfo();
            FontDialog fontDialog = new FontDialog();
            if (fontDialog.ShowDialog() == DialogResult.OK)
            {
                systeminfo.m_FrameStyle.m_TexthousesFont = fontDialog.Font;
                textBoxTexthousesFont.Text = fontDialog.Font.Name;
                textBoxtexthousefontsize.Text = fontDialog.Font.Size.ToString();
            }
        }

        /// <summary>
        /// Writes the basic tab back only when all eight numeric boxes pass cal.isfloat and both
        /// the username and the password are non-empty. The scene size is cut to whole numbers by
        /// the (int) cast, so "1200.7" becomes 1200. set() and then save() store the result.
        /// </summary>
        private void buttonstandardsave_Click(object sender, EventArgs e)
        {
            if (!cal.isfloat(textBoxlinehousewidth.Text)) return;
            if (!cal.isfloat(textBoxoutlinehousewidth.Text)) return;
            if (!cal.isfloat(textBoxfloorheigth.Text)) return;
            if (!cal.isfloat(textBoxScenseSizewidth.Text)) return;
            if (!cal.isfloat(textBoxScenseSizeheight.Text)) return;
            if (!cal.isfloat(textBoxscale.Text)) return;
            if (!cal.isfloat(textBoxgridlinewith.Text)) return;
            if (!cal.isfloat(textBoxGridUint.Text)) return;
            if (textBoxusername.Text == "")return;
            if (textBoxpassword.Text == "") return;
            systeminfo systeminfo = m_systemset.getscene().getsysteminfo();
            systeminfo.m_FrameStyle.m_Linehouseswidth=float.Parse(textBoxlinehousewidth .Text);
            systeminfo.m_FrameStyle.m_OutLinehouseswidth=float.Parse(textBoxoutlinehousewidth.Text);
            systeminfo.m_floorheigth=float.Parse(textBoxfloorheigth.Text);
            systeminfo.m_backColor=panelbackColor.BackColor;            
            systeminfo.m_Url = textBoxUrl.Text;
            systeminfo.m_Ftp = textBoxFtp.Text;
            systeminfo.m_username = textBoxusername.Text;
            systeminfo.m_password = textBoxpassword.Text;
            systeminfo.ScenseSize = new Size((int)float.Parse(textBoxScenseSizewidth.Text), (int)float.Parse(textBoxScenseSizeheight.Text));
            systeminfo.scale = float.Parse(textBoxscale.Text);
            systeminfo.Grid.gridlinewith =float.Parse(textBoxgridlinewith.Text) ;
            systeminfo.Grid.GridUint = float.Parse(textBoxGridUint.Text);
            systeminfo.Grid.GridColor1 = panelgridcolor1.BackColor;
            systeminfo.Grid.GridColor5 = panelgridcolor5.BackColor;
            systeminfo.Grid.GridColor10 = panelgridcolor10.BackColor;
            systeminfo.set();
            systeminfo.save();
        }

        /// <summary>
        /// The background and grid color panels only hold the chosen color.
        /// buttonstandardsave_Click copies them into systeminfo.
        /// </summary>
        private void panelbackColor_Click(object sender, EventArgs e)
        {
            ColorDialog colorDialog = new ColorDialog();
            colorDialog.Color = panelbackColor.BackColor;
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                panelbackColor.BackColor = colorDialog.Color;
            }
        }

        private void panelgridcolor1_Click(object sender, EventArgs e)
        {
            ColorDialog colorDialog = new ColorDialog();
            colorDialog.Color = panelgridcolor1.BackColor;
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                panelgridcolor1.BackColor = colorDialog.Color;
            }
        }

        private void panelgridcolor5_Click(object sender, EventArgs e)
        {
            ColorDialog colorDialog = new ColorDialog();
            colorDialog.Color = panelgridcolor5.BackColor;
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                panelgridcolor5.BackColor = colorDialog.Color;
            }
        }

        private void panelgridcolor10_Click(object sender, EventArgs e)
        {
            ColorDialog colorDialog = new ColorDialog();
            colorDialog.Color = panelgridcolor10.BackColor;
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                panelgridcolor10.BackColor = colorDialog.Color;
            }
        }
        #endregion

        /// <summary>
        /// Renames a node through the menu shared by both style trees. SourceControl tells which
        /// tree opened the menu. A house style rename changes m_name and calls set() and save(). A
        /// room color style rename calls set() only. Only the node's Text changes; its Name keeps
        /// the old value. Any exception, such as a SourceControl that is not a TreeView, is
        /// swallowed.
        /// </summary>
        private void ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                TreeView tree = (TreeView)contextMenuStripsetname.SourceControl;
                if (tree == treeViewstyle)
                {
                    if (treeViewstyle.SelectedNode == null) return;
                    FormName formName = new FormName();
                    if (formName.ShowDialog() == DialogResult.OK)
                    {
                        systeminfo systeminfo = m_systemset.getscene().getsysteminfo();
                        HouseStyle housestyle = systeminfo.getHoueStyle(treeViewstyle.SelectedNode.Text);
                        Dictionary<string, ColorStyle> style = housestyle.getColorStyles();
                        housestyle.m_name = formName.m_Nodename;
                        style = housestyle.getColorStyles();
                        housestyle.set();
                        systeminfo.save();
                        treeViewstyle.SelectedNode.Text = formName.m_Nodename;
                    }
                }
                else if (tree == treeViewcolorstyle)
                {
                    if (treeViewcolorstyle.SelectedNode == null) return;
                    if (treeViewstyle.SelectedNode == null) return;
                    FormName formName = new FormName();
                    if (formName.ShowDialog() == DialogResult.OK)
                    {
                        systeminfo systeminfo = m_systemset.getscene().getsysteminfo();
                        HouseStyle housestyle = systeminfo.getHoueStyle(treeViewstyle.SelectedNode.Text);
                        ColorStyle style = housestyle.getColorStyle(treeViewcolorstyle.SelectedNode.Text);
                        style.m_name = formName.m_Nodename;
                        style.set();
                        treeViewcolorstyle.SelectedNode.Text = formName.m_Nodename;
                    }
                }
            }
            catch
            {
            }

        }
    }
}
