/*
 * Lets the user pick JPEG pictures, edit each one's name and size, choose a category, a material
 * and an optional style, and upload them as materials. Window_Loaded calls LoadInfo, which fills
 * the category tree and the combo boxes; LoadInfo runs again after every category refresh, add,
 * edit or delete. btnAdd_Click adds one ListPicData row per file to panelList and keeps AllSize, a
 * running total in MB that each row's delete event lowers. btnSubmit_Click validates, gathers the
 * visible rows and uploads them on a background thread, returning the result through the
 * Dispatcher. PTypeId, the chosen category id, is set by LoadInfo and by tree selection.
 */
using BririVik;
using BririVik.PartsProduct;
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using WPF3D.Helper;
using LorriVo;

namespace quarovia.MainMenuInfo.UploadModelPic
{
    /// <summary>
    /// UpdatePicList.xaml 的交互逻辑
    /// </summary>
    public partial class UpdatePicList : Window
    {
        /// <summary>
        /// Category id written into every uploaded item; LoadInfo sets it to the default category
        /// and tree selection changes it. It stays 0 until one of them finds a category.
        /// </summary>
        int PTypeId;
        /// <summary>
        /// Running total of picked file sizes in MB, each added already rounded to two decimals;
        /// btnSubmit_Click refuses to upload when it is above 20.
        /// </summary>
        public float AllSize = 0;
        public UpdatePicList()
        {
            InitializeComponent();
        }


        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            LoadInfo();
        }

        /// <summary>
        /// Reloads the category tree, the material list and the style list from
        /// UploadModelServices. Each run resets the chosen category to the default one, so a
        /// refresh or a category edit drops any other selection.
        /// </summary>
        private void LoadInfo()
        {
            var treelist = UploadModelServices.GetUserPartsType();

            #region 树节点
            // The default category is matched by exact name and flag 2, the same flag the tree
            // below is filtered to.
            var types = treelist.Find(x => x.Name == "贴图默认分类" && x.flag == 2);
            if (types == null)
            {
                // Creates the default category when the user has none; the list is fetched again
                // only if creation reports success, otherwise the tree is built without it.
                var createType = new CreateOrEditProductType(0).CreateType("贴图默认分类", 2);
                if (createType)
                {
                    treelist = UploadModelServices.GetUserPartsType();
                }
            }
            ViewModelTblType m = new ViewModelTblType(treelist);
            // Only nodes with flag 2 are bound, so categories with other flags in the same list
            // never appear in the picker.
            TreePartsBasePartsType.DataContext = m.TreeNodes.Where(t => t.flag == 2);
            #endregion
            // Searched again because treelist may have been refetched above; if the default is
            // still missing, the label and PTypeId keep their previous values.
            types = treelist.Find(x => x.Name == "贴图默认分类" && x.flag == 2);
            if (types != null)
            {
                select_name.Text = types.Name;
                PTypeId = types.Id;
            }

            #region 材质

            var mats = UploadModelServices.GetMat();
            // comMat.SelectedValue is later parsed with int.Parse for matid, so each material's
            // value must convert to an integer string.
            comMat.ItemsSource = mats;

            #endregion

            #region 类型
            var styles = UploadModelServices.GetStyle();
            comStyle.ItemsSource = styles;
            #endregion
        }

        /// <summary>
        /// Lets the window be dragged by any left press that reaches it.
        /// </summary>
        private void Window_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                this.DragMove();
            }
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Validates the form, builds one upload model per visible row and sends the list on a
        /// background thread. Every early return after the progress window opens closes that window
        /// first.
        /// </summary>
        private void btnSubmit_Click(object sender, RoutedEventArgs e)
        {
            if (comMat.SelectedIndex == -1)
            {
                quarovia.MainMenuInfo.StyleHelper.ShowMessageBox_Error("请选择材质");
                return;
            }
            // Collapsed rows still count as children here; a panel whose rows were all deleted is
            // caught later by the empty-list check.
            if (panelList.Children.Count == 0)
            {
                quarovia.MainMenuInfo.StyleHelper.ShowMessageBox_Error("请添加贴图");
                return;
            }
            // AllSize is in MB, so a total of 20.01 is rejected while exactly 20.00 passes.
            if (AllSize > 20)
            {
                quarovia.MainMenuInfo.StyleHelper.ShowMessageBox_Error("超过20MB,不允许上传");
                return;
            }
            // -1 marks no style chosen; styleid is written below only when the value is greater
            // than 0, otherwise the model keeps its own value.
            int testXcoder = -1;

            if (comStyle.SelectedItem != null)
            {
                testXcoder = Convert.ToInt32(comStyle.SelectedValue);
            }
            var matID = comMat.SelectedValue;
            // Shown before the row loop, so it is already up during validation; each exit path
            // below closes it.
            WinProgressBar boxupload = new WinProgressBar();
            boxupload.Show();
            // One client name selects a second upload service and a second set of model types; the
            // two branches otherwise follow the same steps.
            if (JallaNex.AppSettingUser.ClientName == "ZENRORO")
            {
                #region
                List<BririVik.ZenroroPartsProduct.UpLoadMaterialModel> UpLoadMaterialList = new List<BririVik.ZenroroPartsProduct.UpLoadMaterialModel>();
                foreach (System.Windows.UIElement ctl in panelList.Children)
                {
                    if (ctl is ListPicData)
                    {
                        // This branch builds fresh models of that client's types and copies the
                        // row's data into them, leaving the row's own UpLoadMaterialModel
                        // untouched.
                        BririVik.ZenroroPartsProduct.UpLoadMaterialModel upLoadMiaodel = new BririVik.ZenroroPartsProduct.UpLoadMaterialModel() { item = new BririVik.ZenroroPartsProduct.tbl_products() };
                        var p = ctl as ListPicData;
                        // Rows hidden by their delete link are skipped, which is how deleting a
                        // row keeps it out of the upload.
                        if (p.Visibility != Visibility.Collapsed)
                        {
                            upLoadMiaodel.item.utypeId = PTypeId;
                            upLoadMiaodel.item.pname = p.textName.Text.ToString();
                            // The width and height text must parse as int; an empty box is reported
                            // and the upload stops.
                            int pwidth, plength;
                            if (!int.TryParse(p.textWidth.Text.ToString(), out pwidth) || !int.TryParse(p.textHeight.Text.ToString(), out plength))
                            {
                                boxupload.Close();
                                quarovia.MainMenuInfo.StyleHelper.ShowMessageBox_Error("请填写宽高");
                                return;
                            }
                            upLoadMiaodel.item.pwidth = pwidth;
                            upLoadMiaodel.item.plength = plength;
                            // The material's value text must parse as int, or int.Parse throws
                            // here on the UI thread.
                            upLoadMiaodel.item.matid = int.Parse(matID.ToString());
                            if (testXcoder > 0)
                            {
                                upLoadMiaodel.item.styleid = testXcoder;
                            }

                            // The file bytes come from the row's model, read when the file was
                            // added in btnAdd_Click.
                            upLoadMiaodel.files = p.UpLoadMaterialModel.files;

                            // The serial code is set here because this model is new; the other
                            // branch reuses the one btnAdd_Click already stored.
                            upLoadMiaodel.item.sn = JallaNex.AppSettingUser.SerialCode;

                            UpLoadMaterialList.Add(upLoadMiaodel);

                        }
                    }
                }
                // Reached when every row has been deleted: the panel still has children, but all
                // of them are collapsed.
                if (UpLoadMaterialList.Count == 0)
                {
                    boxupload.Close();
                    var upqueWin = new quarovia.Popup.CXMessageBox(Popup.BoxType.Error, "请添加贴图");
                    upqueWin.ShowDialog();
                    return;
                }
                // The upload runs off the UI thread so the progress window stays responsive;
                // everything that touches a window goes back through Dispatcher.Invoke.
                Thread ThreadCollections = new Thread(() =>
                {
                    BririVik.ZenroroPartsProduct.AjaxResult ajaxResult = BririVik.UploadModelZenroroServices.UploadMat(UpLoadMaterialList);
                    // Invoke blocks the worker until the message box below is dismissed, since
                    // ShowDialog runs inside the invoked delegate.
                    this.Dispatcher.Invoke(() =>
                    {
                        if (ajaxResult.Success)
                        {
                            new quarovia.Popup.CXMessageBox(Popup.BoxType.Info, ajaxResult.Msg).ShowDialog();

                            // This code already runs on the UI thread, so the nested Invoke runs
                            // at once. Setting DialogResult to true closes the window when it was
                            // opened with ShowDialog, handing success to the caller.
                            this.Dispatcher.Invoke(() =>
                            {
                                this.DialogResult = true;
                            });
                        }
                        else
                        {
                            new quarovia.Popup.CXMessageBox(Popup.BoxType.Error, ajaxResult.Msg).ShowDialog();
                        }
                        // The progress window uses the same UI dispatcher. It closes after the
                        // result box in both cases, and on failure this window stays open so the
                        // user can submit again.
                        boxupload.Dispatcher.Invoke(() =>
                        {
                            boxupload.Close();
                        });
                    });
                })
                {
                    //SetApartmentState必须在线程start之前使用,否则会出错!
                    //STA:单线程应用程序(Single-threaded apartment) ,一个进程有且仅有一个STA线程。
                    //MTA:多线程应用程序(multi-threaded apartment) ,一个进程可以拥有多个MTA线程。
                    IsBackground = true
                };
                // STA must be set before Start. The thread is also a background thread, so it does
                // not keep the process alive if the app exits mid-upload.
                ThreadCollections.SetApartmentState(ApartmentState.STA);
                ThreadCollections.Start();
                #endregion
            }
            else
            {
                #region
                // This branch adds each row's own model object, so the fields written below stay
                // on the row even when the upload fails.
                List<UpLoadMaterialModel> UpLoadMaterialList = new List<UpLoadMaterialModel>();
                foreach (System.Windows.UIElement ctl in panelList.Children)
                {
                    if (ctl is ListPicData)
                    {
                        var p = ctl as ListPicData;
                        if (p.Visibility != Visibility.Collapsed)
                        {
                            // The chosen category and the edited name replace the values
                            // btnAdd_Click filled in.
                            p.UpLoadMaterialModel.item.utypeId = PTypeId;
                            p.UpLoadMaterialModel.item.pname = p.textName.Text.ToString();
                            int pwidth, plength;
                            if (!int.TryParse(p.textWidth.Text.ToString(), out pwidth) || !int.TryParse(p.textHeight.Text.ToString(), out plength))
                            {
                                boxupload.Close();
                                quarovia.MainMenuInfo.StyleHelper.ShowMessageBox_Error("请填写宽高");
                                return;
                            }
                            p.UpLoadMaterialModel.item.pwidth = pwidth;
                            p.UpLoadMaterialModel.item.plength = plength;
                            p.UpLoadMaterialModel.item.matid = int.Parse(matID.ToString());
                            if (testXcoder > 0)
                            {
                                p.UpLoadMaterialModel.item.styleid = testXcoder;
                            }
                            // Files and serial code were already set on this model in
                            // btnAdd_Click, so only the form fields are written here.
                            UpLoadMaterialList.Add(p.UpLoadMaterialModel);

                        }
                    }
                }
                if (UpLoadMaterialList.Count == 0)
                {
                    boxupload.Close();
                    new Popup.CXMessageBox(Popup.BoxType.Error, "请添加贴图").ShowDialog();
                    return;
                }
                // Same flow as the branch above, using the default upload service and its result
                // type.
                Thread ThreadCollections = new Thread(() =>
                {
                    BririVik.PartsProduct.AjaxResult ajaxResult = BririVik.UploadModelCynenorServices.UploadMat(UpLoadMaterialList);
                    this.Dispatcher.Invoke(() =>
                    {
                        if (ajaxResult.Success)
                        {
                            new quarovia.Popup.CXMessageBox(Popup.BoxType.Info, ajaxResult.Msg).ShowDialog();

                            this.Dispatcher.Invoke(() =>
                            {
                                this.DialogResult = true;
                            });
                        }
                        else
                        {
                            new quarovia.Popup.CXMessageBox(Popup.BoxType.Error, ajaxResult.Msg).ShowDialog();
                        }
                        boxupload.Dispatcher.Invoke(() =>
                        {
                            boxupload.Close();
                        });
                    });

                })
                {
                    IsBackground = true
                };
                ThreadCollections.SetApartmentState(ApartmentState.STA);
                ThreadCollections.Start();
                #endregion
            }
        }

        /// <summary>
        /// Opens a multi-select file dialog and adds one row per chosen file, reading its bytes and
        /// pixel size when it is added.
        /// </summary>
        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.OpenFileDialog ofd = new System.Windows.Forms.OpenFileDialog()
            {
                Filter = "图片 | *.jpg; *.jpg;",
                Title = "选择文件",
                Multiselect = true
            };
            if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                foreach (var file in ofd.FileNames)
                {
                    var upLoadMiaodel = new UpLoadMaterialModel();
                    upLoadMiaodel.files = WPF3D.Helper.FileHelper.GetFileData(file);
                    // Each size is rounded to two decimals before adding, e.g. 1,572,864 bytes
                    // adds 1.50. This is the same two-decimal figure the row shows and later sends
                    // back on delete.
                    AllSize += float.Parse((upLoadMiaodel.files.Length / 1024f / 1024f).ToString("0.00"));
                    BitmapImage bitmapImage = WPF3D.Helper.FileHelper.LoadImageFreeze(file, false);
                    // The row name defaults to the file name without its extension, e.g. oak.jpg
                    // becomes oak.
                    var pname = System.IO.Path.GetFileNameWithoutExtension(file);

                    upLoadMiaodel.item = new BririVik.PartsProduct.tbl_products();
                    upLoadMiaodel.item.pname = pname;
                    // Width and height default to the image's pixel size, e.g. 1024 by 768, and
                    // can be edited in the row before submitting.
                    upLoadMiaodel.item.pwidth = bitmapImage.PixelWidth;
                    upLoadMiaodel.item.plength = bitmapImage.PixelHeight;
                    upLoadMiaodel.item.sn = JallaNex.AppSettingUser.SerialCode;
                    var picData = new ListPicData(upLoadMiaodel, file);
                    // The row's delete link reports its size through this handler, so AllSize
                    // drops by the same amount.
                    picData.onClickDelSize += ListPicData_onClickDelSize;
                    panelList.Children.Add(picData);
                }
                // Updated once after all files are added; a cancelled dialog leaves the total
                // unchanged.
                textAllSize.Text = AllSize.ToString("0.00") + "MB";
            }
        }

        private void ListPicData_onClickDelSize(float fsize)
        {
            // E.g. rows of 3.00 and 1.25 give a total of 4.25; deleting the 1.25 row leaves 3.00.
            AllSize -= fsize;
            textAllSize.Text = AllSize.ToString("0.00") + "MB";
        }

        private void select_name_GotFocus(object sender, RoutedEventArgs e)
        {
            popType.IsOpen = true;
        }

        private void Button_Click_6(object sender, RoutedEventArgs e)
        {
            popType.IsOpen = false;
        }

        /// <summary>
        /// A right-click on the tree builds a fresh context menu: the full set over a node, only
        /// refresh and add over empty space. The menu is attached to the tree, and WPF shows it
        /// when the right button is released.
        /// </summary>
        private void TreePartsBasePartsType_PreviewMouseRightButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Focusing the clicked TreeViewItem selects it, so the SelectedItem read below is the
            // node under the cursor and not the previous selection.
            TreeViewItem viItem = VisualUpwardSearch<TreeViewItem>(e.OriginalSource as DependencyObject) as TreeViewItem;
            if (viItem != null)
            {
                viItem.Focus();
                e.Handled = true;
            }
            popType.IsOpen = true;
            // Same upward walk as VisualUpwardSearch, repeated to choose which menu to build; null
            // means the click was not on a node.
            DependencyObject dep = e.OriginalSource as DependencyObject;
            while ((dep != null) && dep.GetType() != typeof(TreeViewItem))
            {
                dep = VisualTreeHelper.GetParent(dep);
            }

            if (dep != null)
            {
                var selectedItem = this.TreePartsBasePartsType.SelectedItem as tbl_producttype; // 所属分类
                ContextMenu cm = new ContextMenu();
                MenuItem cmr = new MenuItem();

                cmr = new MenuItem();
                cmr.Header = "刷新";
                cmr.Click += MenuItem_ClickRefresh;
                cm.Items.Add(cmr);

                cmr = new MenuItem();
                cmr.Header = "添加分类";
                // Add, edit and delete carry the node in Tag; add uses it as the parent of the new
                // category.
                cmr.Tag = selectedItem;
                cmr.Click += MenuItem_ClickCreate;
                cm.Items.Add(cmr);

                cmr = new MenuItem();
                cmr.Header = "修改分类";
                cmr.Tag = selectedItem;
                cmr.Click += MenuItem_ClickEdit;
                cm.Items.Add(cmr);

                cmr = new MenuItem();
                cmr.Header = "删除分类";
                cmr.Tag = selectedItem;
                cmr.Click += MenuItem_ClickDel;
                cm.Items.Add(cmr);



                TreePartsBasePartsType.ContextMenu = cm;
            }
            else
            {
                // Over empty space, add has no Tag, so MenuItem_ClickCreate sends an empty parent
                // id.
                ContextMenu cm = new System.Windows.Controls.ContextMenu();
                MenuItem cmi = new MenuItem();

                cmi = new MenuItem();
                cmi.Header = "刷新";
                cmi.Click += MenuItem_ClickRefresh;
                cm.Items.Add(cmi);

                cmi = new MenuItem();
                cmi.Header = "添加分类";
                cmi.Click += MenuItem_ClickCreate;
                cm.Items.Add(cmi);

                TreePartsBasePartsType.ContextMenu = cm;

            }
        }
        /// <summary>
        /// 刷新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItem_ClickRefresh(object sender, RoutedEventArgs e)
        {
            LoadInfo();
        }

        /// <summary>
        /// 添加分类
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItem_ClickCreate(object sender, RoutedEventArgs e)
        {
            // An empty pid means no parent; with a tagged node, that node's id becomes the parent
            // of the new category.
            string pid = "";
            MenuItem menuItem = sender as MenuItem;
            if (menuItem.Tag != null)
            {
                tbl_producttype Patype = (tbl_producttype)menuItem.Tag;
                pid = Patype.Id.ToString();
            }
            popType.IsOpen = false;
            btnSubmit.Focus();
            var createDialog = new CreateOrEditProductType(1);
            createDialog.PId = pid;
            createDialog.ShowDialog();
            // The tree is reloaded only when the dialog returns true; cancelling leaves it as it
            // was.
            if (createDialog.DialogResult == true)
            {
                LoadInfo();
            }
        }
        /// <summary>
        /// 修改分类
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItem_ClickEdit(object sender, RoutedEventArgs e)
        {
            MenuItem menuItem = sender as MenuItem;
            if (menuItem.Tag != null)
            {
                tbl_producttype Patype = (tbl_producttype)menuItem.Tag;
                popType.IsOpen = false;
                btnSubmit.Focus();
                // Edit passes the node's flag and current name to the dialog, and its Id below.
                var editDialog = new CreateOrEditProductType(Patype.flag, Patype.Name);
                editDialog.Id = Patype.Id;
                editDialog.ShowDialog();
                if (editDialog.DialogResult == true)
                {
                    LoadInfo();
                }
            }
        }
        /// <summary>
        /// 删除分类
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItem_ClickDel(object sender, RoutedEventArgs e)
        {
            MenuItem menuItem = sender as MenuItem;
            if (menuItem.Tag != null)
            {
                tbl_producttype Patype = (tbl_producttype)menuItem.Tag;
                var result = new quarovia.Popup.CXMessageBox(Popup.BoxType.Ask, "确认删除" + Patype.Name + "？");
                result.ShowDialog();
                if (result.DialogResult != true)
                {
                    return;
                }
                // Runs only after the user confirms; the id is sent as a string. On failure the
                // service's message is shown and the tree is not reloaded.
                var res = UploadModelServices.DelUserPartsType(Patype.Id.ToString());
                if (res.Result)
                {
                    LoadInfo();
                }
                else
                {
                    var upqueWin = new quarovia.Popup.CXMessageBox(Popup.BoxType.Warrning, res.Msg);
                    upqueWin.ShowDialog();
                }
            }
        }


        /// <summary>
        /// Walks up the visual tree to the first element whose runtime type is exactly T, returning
        /// null past the root. Subclasses of T do not match, because the test is type equality.
        /// </summary>
        private static DependencyObject VisualUpwardSearch<T>(DependencyObject source)
        {
            while (source != null && source.GetType() != typeof(T))
            {
                source = VisualTreeHelper.GetParent(source);
            }
            return source;
        }

        private void TreePartsBasePartsType_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            // A null selection is ignored, so the current category name and PTypeId stay as they
            // were.
            var obj = (sender as System.Windows.Controls.TreeView).SelectedItem as tbl_producttype;
            if (obj == null)
            {
                return;
            }
            select_name.Text = obj.Name;
            PTypeId = obj.Id;
        }

        /// <summary>
        /// Closes the picker when the pointer leaves this area, unless it has moved onto the popup
        /// itself, and moves focus to btnAdd.
        /// </summary>
        private void top_MouseLeave(object sender, MouseEventArgs e)
        {
            if (!popType.IsMouseOver)
            {
                popType.IsOpen = false;
                btnAdd.Focus();
            }
        }

        private void popType_MouseLeave(object sender, MouseEventArgs e)
        {

        }

        private void TreePartsBasePartsType_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {

        }

        private void select_name_LostFocus(object sender, RoutedEventArgs e)
        {

            // The popup stays open when focus has gone to the tree control itself.
            if (!TreePartsBasePartsType.IsFocused)
            {
                popType.IsOpen = false;
            }
        }
        /// <summary>
        /// 添加类型
        /// </summary>
        public void AddType()
        {
            // Creates a top-level category through CreateOrEditProductType(0) with an empty parent
            // id, where the context menu's add uses 1; the tree reloads on success.
            string pid = "";
            popType.IsOpen = false;
            btnSubmit.Focus();
            var createDialog = new CreateOrEditProductType(0);
            createDialog.PId = pid;
            createDialog.ShowDialog();
            if (createDialog.DialogResult == true)
            {
                LoadInfo();
            }
        }
        /// <summary>
        /// These overloads let both a routed click and a mouse press call AddType.
        /// </summary>
        private void AddType(object sender, RoutedEventArgs e)
        {
            AddType();
        }


        private void AddType_Mousedown(object sender, MouseButtonEventArgs e)
        {
            AddType();
        }
    }
}
