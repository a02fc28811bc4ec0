/*
 * Gathers the details of a model package, uploads its files and registers the product with a SOAP
 * service. The constructor fills the site list from a local ModelWeb.xml file or from the service,
 * and loads the category tree, creating a default category if none exists. The user picks a zip or
 * rar package, which is checked for a .max entry and uploaded in the background; this sets Package
 * and the model number. The user then picks an image, which is uploaded in 20 MB slices and sets
 * Imgpath. Submit requires both uploads to have succeeded, unless the auto-image box is checked,
 * and then sends everything through Update.
 */
using JallaNex.Helper;
using quarovia.Popup;
using ICSharpCode.SharpZipLib.Zip;
using Microsoft.Win32;
using Newtonsoft.Json;
using LorriVo;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using quarovia.MainMenuInfo;
using BririVik;
using JallaNex;
using WPF3D.Helper;

namespace quarovia.ChildForm
{
    /// <summary>
    /// UploadModel.xaml 的交互逻辑
    /// </summary>
    public partial class UploadModel : Window
    {
        /// <summary>
        /// InitializeComponent has to run first because LoadWeb and LoadInfo fill the named
        /// controls it creates.
        /// </summary>
        public UploadModel()
        {
            InitializeComponent();
            LoadWeb();
            LoadInfo();//加载分类列表
        }

        /// <summary>
        /// Stays empty until the last slice of an image upload succeeds. When the auto-image box is
        /// checked, submit instead derives it from Package.
        /// </summary>
        string Imgpath = "";    //图片地址url
        /// <summary>
        /// Set only when a background package upload succeeds; while it is empty, submit is
        /// refused.
        /// </summary>
        string Package = "";    //模型文件url

        /// <summary>
        /// 加载所有上传链接列表
        /// </summary>
        public void LoadWeb()
        {
            // The file is looked for directly in the application base folder, joined with a
            // backslash.
            string path = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + @"\ModelWeb.xml";
            if (System.IO.File.Exists(path))
            {
                // When the local file exists it is the only source, and the service is not
                // queried.
                var temps = LocalCacheFactoy.FromFile<ModelUrl>(path).modelUrls;
                foreach (var item in temps)
                {
                    ComboBoxItem cbi = new ComboBoxItem();
                    cbi.Content = item.Url;
                    this.comWebUrl.Items.Add(cbi);
                }
            }
            else
            {
                // Fallback used only when ModelWeb.xml is absent; each returned Url becomes one
                // combo item.
                var pageCommon = UploadModelServices.GetModelUrl(1);
                foreach (var item in pageCommon)
                {
                    ComboBoxItem cbi = new ComboBoxItem();
                    cbi.Content = item.Url;
                    this.comWebUrl.Items.Add(cbi);
                }
            }
        }

        /// <summary>
        /// 加载模型分类列表
        /// </summary>
        public void LoadInfo()
        {
            // A category counts as the default only when its Name is 默认分类 and its flag is 0.
            List<LorriVo.tbl_producttype> types = UploadModelServices.GetUserPartsType();

            var defaultType = types.Find(x => x.Name == "默认分类" && x.flag == 0);
            if (defaultType == null)
            {
                // If CreateType returns false, the list is not reloaded, and the default text and
                // Tag below stay unset.
                CreateOrEditProductType win = new CreateOrEditProductType(0);
                if (win.CreateType("默认分类", 0))
                {
                    types = UploadModelServices.GetUserPartsType();
                }
            }

            //分级显示
            var viewModel = new LorriVo.ViewModelTblType(types);
            // ViewModelTblType builds the hierarchy, and only top-level nodes with flag 0 are
            // bound to the tree.
            TreePartsBasePartsType.DataContext = viewModel.TreeNodes.Where(m => m.flag == 0);

            //默认分类
            defaultType = types.Find(x => x.Name == "默认分类" && x.flag == 0);
            // The lookup is repeated because the list may have been reloaded above. Tag holds the
            // Id, which submit parses into utypeId.
            if (defaultType != null)
            {
                textTypeName.Text = defaultType.Name;
                textTypeName.Tag = defaultType.Id;
            }
        }

        /// <summary>
        /// 提交
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            // Checks run in a fixed order and stop at the first failure. The image check is
            // skipped while the auto-image box is checked.
            if (Imgpath == "")  //判断是否上传成功有图片url
            {
                if (ckeckAuto.IsChecked == false)
                {
                    CXMessageBox cxd = new CXMessageBox(BoxType.Error, "请先上传图片文件");
                    cxd.ShowDialog();
                    return;
                }
            }
            if (Package == "")      //判断是否上传成功有模型url
            {
                CXMessageBox cxd = new CXMessageBox(BoxType.Error, "请先上传模型文件");
                cxd.ShowDialog();
                return;
            }
            if (textPName.Text.Trim() == "")    //判断是否名称为空
            {
                CXMessageBox cxd = new CXMessageBox(BoxType.Error, "请填写名称");
                cxd.ShowDialog();
                return;
            }

            if (textNumber.Text.Trim() == "")    //判断是否模型编号为空
            {
                CXMessageBox cxd = new CXMessageBox(BoxType.Error, "请上传模型获取编码");
                cxd.ShowDialog();
                return;
            }

            if (this.comCharu.SelectedIndex == -1)  //判断是否插入点没选择
            {
                CXMessageBox cxd = new CXMessageBox(BoxType.Error, "请选择插入点");
                cxd.ShowDialog();
                return;
            }

            // The image URL is derived from the package URL by swapping the extension, so a
            // Package ending in /A01.zip gives /A01.jpg.
            if (ckeckAuto.IsChecked == true)   //截面图关闭图片是否自动化
            {
                Imgpath = System.IO.Path.ChangeExtension(Package, "jpg");
            }

            // The 15 is never sent: TryParse overwrites it, and on a parse failure the method
            // returns before building the request.
            int compressRate = 15;        //上传压缩图片参数
            if (!int.TryParse(this.obj_Jianmian.Text, out compressRate))
            {
                StyleHelper.ShowMessageBox_Error("请检查压缩率是否正确");
                return;
            }

            //发送数据到数据库的数据
            string json = "";      //结果
            int utypeId = 0;
            // With no category chosen, the Tag is null and the type id sent is 0. Otherwise the Id
            // is parsed from its string form.
            if (this.textTypeName.Tag == null)
            {
                utypeId = 0;
            }
            else
            {
                utypeId = Int32.Parse(this.textTypeName.Tag.ToString());
            }
            // mpivot is the index of the selected insertion-point item, and outjpg records the
            // auto-image choice as 1 or 0.
            var jsonPost = new BririVik.PartsProduct.tbl_products()
            {
                pname = textPName.Text.Trim(),          //名称
                pno = textNumber.Text.Trim(),           //编号         
                utypeId = utypeId,                      //类型
                mpivot = comCharu.SelectedIndex,        //插入点
                package = Package,     //模型
                imgpath = Imgpath,      //图片
                sn = AppSettingUser.SerialCode,//序列号
                outjpg = ckeckAuto.IsChecked == true ? 1 : 0,
                isonsale = 0,               //上线只用
                VertPercent = compressRate, //压缩率   
            };
            string userName = JallaNex.AppSettingUser.GetProductShar_ClientName();
            var partsource = new BririVik.PartsProduct.PartsProductSoapClient();
            // This is a synchronous service call on the UI thread, and its reply is a JSON string.
            json = partsource.Update(jsonPost, userName);


            //解析服务器返回数据
            ResultClass<string> result = JsonConvert.DeserializeObject<ResultClass<string>>(json);
            // On success, setting DialogResult to true closes the window and returns true to
            // whoever called ShowDialog.
            if (result.Result)
            {
                CXMessageBox cxd = new CXMessageBox(BoxType.Info, "上传成功！");
                cxd.ShowDialog();
                this.DialogResult = true;
            }
            else if (result.Result == false)
            {
                // On failure, the raw JSON reply is appended to the message so the server's answer
                // is visible.
                CXMessageBox cxd = new CXMessageBox(BoxType.Error, "上传失败！" + json);
                cxd.ShowDialog();
            }
        }

        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 窗口移动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove works only while the left button is down, so other buttons are ignored.
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                this.DragMove();
            }
        }

        /// <summary>
        /// 打开包文件夹
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_3(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.OpenFileDialog fileDialog = new System.Windows.Forms.OpenFileDialog(); //选择包文件地址
            // Only zip and rar archives can be picked here.
            fileDialog.Filter = "图片 | *.zip; *.rar;";
            fileDialog.Title = "选择文件";
            if (fileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string path1 = fileDialog.FileName;
                this.textProduct.Text = System.IO.Path.GetFileName(path1);
                // Text shows only the file name, while Tag keeps the full path that the package
                // upload reads.
                this.textProduct.Tag = fileDialog.FileName;
                // A same-named image is looked for next to the package, jpg first, then png. For
                // C:\m\A01.zip that means C:\m\A01.jpg and then C:\m\A01.png. If one is found it
                // is loaded and auto-image is turned off; otherwise auto-image is turned on.
                string paths = System.IO.Path.GetDirectoryName(path1) + "\\" + System.IO.Path.GetFileNameWithoutExtension(path1);
                if (System.IO.File.Exists(paths + ".jpg"))
                {
                    LoadImage(paths + ".jpg");
                    ckeckAuto.IsChecked = false;
                }
                else if (System.IO.File.Exists(paths + ".png"))
                {
                    LoadImage(paths + ".png");
                    ckeckAuto.IsChecked = false;
                }
                else
                {
                    ckeckAuto.IsChecked = true;
                }
            }
        }

        /// <summary>
        /// 上传包文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_2(object sender, RoutedEventArgs e)
        {
            // Text and Tag are set together when a package is browsed, so a non-empty Text means
            // Tag holds a path.
            if (this.textProduct.Text.Trim() == "")
            {
                CXMessageBox cxd = new CXMessageBox(BoxType.Error, "请先浏览文件");
                cxd.ShowDialog();
                return;
            }
            string pathString = this.textProduct.Tag.ToString();                //所有文件集合

            // GetExtension includes the dot, for example ".zip", and the branch is chosen by a
            // substring test.
            string fileType = System.IO.Path.GetExtension(pathString);
            #region 检查是否有max文件
            if (fileType.Contains("zip"))
            {
                bool zhaDao = false;
                using (FileStream fs = new FileStream(pathString, FileMode.Open, FileAccess.Read))
                {
                    ZipFile file = new ZipFile(fs);
                    // Entries are read in order until the first name containing ".max". Because
                    // this is a substring test, a name like a.max.bak also counts.
                    using (ZipInputStream s = new ZipInputStream(File.OpenRead(pathString)))
                    {
                        ZipEntry theEntry;
                        while ((theEntry = s.GetNextEntry()) != null)
                        {
                            if (theEntry.Name.Contains(".max"))
                            {
                                zhaDao = true;
                                break;
                            }
                        }
                    }
                }
                if (!zhaDao)
                {
                    StyleHelper.ShowMessageBox_Error("zip文件中未包含.max文件，禁止上传");
                    return;
                }
            }
            else if (fileType.Contains("rar"))
            {
                // For rar archives, the search for a .max entry is left to
                // UnrarHelper.SearchRaRFile.
                if (!UnrarHelper.SearchRaRFile(pathString, ".max", ""))
                {
                    StyleHelper.ShowMessageBox_Error("rar文件中未包含.max文件，禁止上传");
                    return;
                }
            }
            #endregion

            // The progress window is shown without blocking, and the dispatcher callback closes it
            // in both the success and error branches.
            WinProgressBar boxupload = new WinProgressBar();
            boxupload.Show();
            // The upload runs on a pool thread. Its results are applied through Dispatcher.Invoke
            // because Package and textNumber belong to the UI thread.
            Task.Factory.StartNew(() =>
            {
                string ErrMess = "";
                string strPackage = UploadModelCynenorServices.Upload(pathString, out ErrMess);
                this.Dispatcher.Invoke(() =>
                {
                    // An empty ErrMess means success. The model number is the returned file name
                    // without its extension, so /files/A01.zip gives A01, which submit then
                    // requires.
                    if (ErrMess != "")
                    {
                        StyleHelper.ShowMessageBox_Error(ErrMess);
                    }
                    else
                    {
                        StyleHelper.ShowMessageBox_Info("上传成功");
                        string nameNo = System.IO.Path.GetFileNameWithoutExtension(strPackage);
                        Package = strPackage;
                        textNumber.Text = nameNo;
                    }
                    boxupload.Close();
                });
            });
        }

        /// <summary>
        /// 打开截面图
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_4(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.OpenFileDialog fileDialog = new System.Windows.Forms.OpenFileDialog();            //选择图片地址
            // Only jpg and png images can be picked; LoadImage turns png files into jpg.
            fileDialog.Filter = "图片 | *.jpg;*.png;";
            fileDialog.Title = "选择图片";
            if (fileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string path1 = fileDialog.FileName;
                LoadImage(path1);
            }
        }

        /// <summary>
        /// 加载图片
        /// </summary>
        /// <param name="fullName"></param>
        public void LoadImage(string fullName)
        {
            // A png is drawn unscaled onto a white bitmap of the same size and resolution, so
            // transparent areas become white. It is saved as a jpg with the same base name in the
            // same folder, and fullName then points to that jpg. The comparison is exact, so
            // ".PNG" is not converted.
            if (System.IO.Path.GetExtension(fullName) == ".png")
            {
                System.Drawing.Image sourceImage = System.Drawing.Image.FromFile(fullName);

                string path = System.IO.Path.GetDirectoryName(fullName);
                string tempN = System.IO.Path.GetFileNameWithoutExtension(fullName);
                using (Bitmap newImage = new Bitmap(sourceImage.Width, sourceImage.Height))
                {
                    newImage.SetResolution(sourceImage.HorizontalResolution, sourceImage.VerticalResolution);

                    using (Graphics graphics = Graphics.FromImage(newImage))
                    {
                        graphics.Clear(System.Drawing.Color.White);
                        graphics.DrawImageUnscaled(sourceImage, 0, 0);
                    }

                    newImage.Save(path + "\\" + tempN + ".jpg", System.Drawing.Imaging.ImageFormat.Jpeg);
                    fullName = path + "\\" + tempN + ".jpg";
                }
            }
            // Text shows the file name, and Tag keeps the full path that the image upload reads.
            this.textPicPath.Text = System.IO.Path.GetFileName(fullName);
            this.textPicPath.Tag = fullName;
            StyleHelper.Bind_OnlyImage(imgMain, fullName, false);
        }

        /// <summary>
        /// 上传图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_5(object sender, RoutedEventArgs e)
        {
            if (this.textPicPath.Text.Trim() == "")
            {
                CXMessageBox cxd = new CXMessageBox(BoxType.Error, "请先浏览文件");
                cxd.ShowDialog();
                return;
            }

            // showType is always "1". The MD5 is taken over the whole file, and the type is the
            // extension without its dot, such as "jpg".
            string path = this.textPicPath.Tag.ToString();
            string showType = "1";
            string md5 = FileHelper.GetMD5HashFromFile(path);
            string fileType = System.IO.Path.GetExtension(path).Replace(".", "");
            using (FileStream PdfFile = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                using (BinaryReader reader = new BinaryReader(PdfFile))
                {
                    BririVik.PartsProduct.PartsProductSoapClient partsource = new BririVik.PartsProduct.PartsProductSoapClient();
                    long fileSize = PdfFile.Length;
                    // Slices are 20 MB (20971520 bytes), and Total is rounded up. A 47185920-byte
                    // file gives 2 full slices plus a remainder, so 3 slices. An empty file gives
                    // 0 slices, and Imgpath stays unchanged.
                    int sliceSize = 20 * 1024 * 1024;
                    int Total = (int)(fileSize / sliceSize);
                    if (fileSize % sliceSize != 0)
                    {
                        Total++;
                    }
                    byte[] buffer;
                    string userName = JallaNex.AppSettingUser.GetProductShar_ClientName();//使用id
                    // Index runs from 1 to Total, and every call also sends the total count and
                    // the full length. ReadBytes returns whatever remains, so the last slice can
                    // be shorter.
                    for (int Index = 1; Index <= Total; Index++)
                    {
                        sliceSize = 20971520;

                        buffer = reader.ReadBytes(sliceSize);
                        // The user name is lowercased here but not in the Update call made on
                        // submit.
                        var r = partsource.Upload(md5, path, buffer, Index, Total, PdfFile.Length, showType, fileType, userName.ToLower());
                        if (r.Status)
                        {
                            // Imgpath is taken only from the last slice's response. A failed slice
                            // shows an error and ends the upload.
                            if (Index == Total)
                            {
                                Imgpath = r.UrlPath;
                            }
                        }
                        else
                        {
                            CXMessageBox cxd = new CXMessageBox(BoxType.Error, "上传失败");
                            cxd.ShowDialog();
                            break;
                        }
                    }
                    reader.Dispose();
                    reader.Close();
                    PdfFile.Dispose();
                    PdfFile.Close();
                }
            }
        }

        /// <summary>
        /// 显示分类树
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textTypeName_GotFocus(object sender, RoutedEventArgs e)
        {
            // The popup opens on focus. It is closed by the hide button and before the create and
            // edit dialogs are shown.
            popType.IsOpen = true;
        }

        private void textTypeName_LostFocus(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// 隐藏分类树
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_6(object sender, RoutedEventArgs e)
        {
            popType.IsOpen = false;
        }

        /// <summary>
        /// 分类树选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TreePartsBasePartsType_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            // A null result covers a cleared selection or an item that is not a tbl_producttype;
            // in both cases the chosen category is kept.
            TreeView tv = sender as TreeView; //选中分类
            var selecttype = tv.SelectedItem as LorriVo.tbl_producttype;
            if (selecttype == null)
            {
                return;
            }
            textTypeName.Text = selecttype.Name;
            textTypeName.Tag = selecttype.Id;
        }

        /// <summary>
        /// 网址选择打开网页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comCharu1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The selected URL is passed to Process.Start, which opens it with the shell's default
            // handler. Empty entries are skipped.
            ComboBoxItem cbi = this.comWebUrl.SelectedItem as ComboBoxItem;
            if (cbi == null)
            {
                return;
            }
            string url = cbi.Content.ToString();
            if (url != "")
            {
                System.Diagnostics.Process.Start(url);
            }
        }

        private void ckeckAuto_Checked(object sender, RoutedEventArgs e)
        {
            // panelpic is disabled while auto-image is checked. The null checks make the handler
            // do nothing if it runs before that field is assigned.
            CheckBox checkBox = sender as CheckBox;
            if (checkBox != null)
            {
                if (checkBox.IsChecked == true)
                {
                    if (panelpic != null)
                    {
                        panelpic.IsEnabled = false;
                    }
                }
                else
                {
                    if (panelpic != null)
                    {
                        panelpic.IsEnabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// 右键点击分类选中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TreePartsBasePartsType_PreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            //处理右键选择焦点丢失问题
            TreeViewItem tr = VisualUpwardSearch<TreeViewItem>(e.OriginalSource as DependencyObject) as TreeViewItem;
            // Focusing the item under the cursor selects it, so SelectedItem below refers to the
            // right-clicked node. Marking the event handled stops further handling of this
            // right-button press.
            if (tr != null)
            {
                tr.Focus();
                e.Handled = true;
            }
            DependencyObject dep = e.OriginalSource as DependencyObject;

            // Walks up the parents until a TreeViewItem is found. If none is found, the click
            // landed on blank space, and the menu offers only refresh and add.
            while ((dep != null) && !(dep is TreeViewItem))//判断是否右击到TreeView空白区域，TreeViewItem为TreeView的元素，可以扩展到ListView的item等
            {
                dep = VisualTreeHelper.GetParent(dep);
            }
            if (dep != null)
            {
                // The clicked node is stored in the Tag of add, edit and delete, and each handler
                // reads it from there.
                LorriVo.tbl_producttype tblType = this.TreePartsBasePartsType.SelectedItem as LorriVo.tbl_producttype;

                ContextMenu cmenu = new ContextMenu();
                MenuItem itemR = new MenuItem();
                itemR = new MenuItem();
                itemR.Header = "刷新";
                itemR.Click += new RoutedEventHandler(MenuItem_ClickRefresh);
                cmenu.Items.Add(itemR);
                itemR = new MenuItem();
                itemR.Header = "添加分类";
                itemR.Tag = tblType;
                itemR.Click += new RoutedEventHandler(MenuItem_ClickCreate);
                cmenu.Items.Add(itemR);
                itemR = new MenuItem();
                itemR.Header = "修改分类";
                itemR.Tag = tblType;
                itemR.Click += new RoutedEventHandler(MenuItem_ClickEdit);
                cmenu.Items.Add(itemR);
                itemR = new MenuItem();
                itemR.Header = "删除分类";
                itemR.Tag = tblType;
                itemR.Click += new RoutedEventHandler(MenuItem_ClickDel);
                cmenu.Items.Add(itemR);
                TreePartsBasePartsType.ContextMenu = cmenu;
            }
            else
            {
                // This menu's add item has no Tag, so the new category is created with an empty
                // parent id.
                ContextMenu cmenu = new ContextMenu();
                MenuItem itemR = new MenuItem();
                itemR = new MenuItem();
                itemR.Header = "刷新";
                itemR.Click += new RoutedEventHandler(MenuItem_ClickRefresh);
                cmenu.Items.Add(itemR);
                itemR = new MenuItem();
                itemR.Header = "添加分类";
                itemR.Click += new RoutedEventHandler(MenuItem_ClickCreate);
                cmenu.Items.Add(itemR);
                TreePartsBasePartsType.ContextMenu = cmenu;
            }
        }

        private void MenuItem_ClickRefresh(object sender, RoutedEventArgs e)
        {
            // Reloads the whole category list and rebinds the tree.
            LoadInfo();
        }

        private void MenuItem_ClickCreate(object sender, RoutedEventArgs e)
        {
            // An empty PId means the new category has no parent; otherwise it is the clicked
            // node's Id as a string.
            string PId = "";

            MenuItem mi = sender as MenuItem;
            if (mi.Tag != null)
            {
                tbl_producttype tblNew = mi.Tag as tbl_producttype;
                PId = tblNew.Id.ToString();
            }

            // The popup is closed and focus is moved to the submit button before the modal dialog
            // opens.
            popType.IsOpen = false;
            this.btnSubmit.Focus();

            CreateOrEditProductType win = new CreateOrEditProductType(0);
            win.PId = PId;
            win.ShowDialog();
            if (win.DialogResult == true)
            {
                LoadInfo();
            }
        }

        private void MenuItem_ClickEdit(object sender, RoutedEventArgs e)
        {
            MenuItem mi = sender as MenuItem;
            if (mi.Tag != null)
            {
                tbl_producttype tblNew = mi.Tag as tbl_producttype;

                popType.IsOpen = false;
                this.btnSubmit.Focus();

                // The edit dialog gets the node's flag and Name, and Id is set afterwards so it
                // knows which record to change.
                CreateOrEditProductType win = new CreateOrEditProductType(tblNew.flag, tblNew.Name);
                win.Id = tblNew.Id;
                win.ShowDialog();
                if (win.DialogResult == true)
                {
                    LoadInfo();
                }
            }
        }

        private void MenuItem_ClickDel(object sender, RoutedEventArgs e)
        {
            MenuItem mi = sender as MenuItem;
            if (mi.Tag != null)
            {
                tbl_producttype tblNew = mi.Tag as tbl_producttype;

                // Only a DialogResult of true continues. On success the tree is reloaded;
                // otherwise the server's Msg is shown as a warning.
                CXMessageBox bx = new CXMessageBox(BoxType.Ask, "确认删除" + tblNew.Name + "？");
                bx.ShowDialog();
                if (bx.DialogResult != true)
                {
                    return;//取消
                }

                var result = UploadModelServices.DelUserPartsType(tblNew.Id.ToString());
                if (result.Result)
                {
                    LoadInfo(); //刷新
                }
                else
                {
                    CXMessageBox box = new CXMessageBox(BoxType.Warrning, result.Msg);
                    box.ShowDialog();
                }
            }
        }

        /// <summary>
        /// 向上查找我们所需要的TreeViewItem
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="source"></param>
        /// <returns></returns>
        private static DependencyObject VisualUpwardSearch<T>(DependencyObject source)
        {
            // The type must match exactly, so a subclass of T is skipped. The result is null when
            // no ancestor matches.
            while (source != null && source.GetType() != typeof(T))
            {
                source = VisualTreeHelper.GetParent(source);
            }
            return source;
        }

        private void obj_Jianmian_KeyUp(object sender, KeyEventArgs e)
        {
            // Validates the compression rate as an int after each key release, using Test_TextBox.
            StyleHelper.Test_TextBox<int>(sender, "请输入正确的数值", false);
        }
    }
}
