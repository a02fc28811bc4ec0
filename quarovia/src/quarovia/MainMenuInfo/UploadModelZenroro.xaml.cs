/*
 * Lets a user publish a 3D model package with a preview image and a category to a remote parts
 * service. On construction the window fills the web-link combo box from ModelWeb.xml or from
 * UploadModelServices, then loads the category tree and makes sure a default category exists. The
 * user picks a zip or rar archive, which must contain a .max entry. It is uploaded on a background
 * thread, and the returned server URL is kept in Package; its file name becomes the code in
 * textNumber. The preview image is either uploaded in 20 MB chunks into Imgpath, or, when
 * ckeckAuto is checked, derived from Package at submit time. Submit validates these fields plus
 * name, insertion point and category before sending one record through
 * PartsProductSoapClient.Update.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using BririVik;
using System.IO;
using System.Threading;
using Microsoft.Win32;
using quarovia.Popup;
using System.Diagnostics;
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Zip;
using JallaNex.Helper;
using Newtonsoft.Json;
using LorriVo;
using BririVik.ZenroroPartsProduct;
using BRIRIVIK;
using System.Drawing;
using WPF3D.Helper;

namespace quarovia.MainMenuInfo
{
    /// <summary>
    /// UploadModelZenroro.xaml 的交互逻辑
    /// </summary>
    public partial class UploadModelZenroro : Window
    {
        /// <summary>
        /// Empty string means no image has been uploaded yet, and submit tests for exactly that. It
        /// is set by the last successful chunk in Button_Click_5, or at submit time from Package
        /// when ckeckAuto is checked.
        /// </summary>
        private string Imgpath = ""; //图片在服务器的Url
        /// <summary>
        /// Assigned by the background upload in Button_Click_2 even when that upload fails. A
        /// failed upload leaves it empty, so submit keeps refusing.
        /// </summary>
        private string Package = "";//模型文件在服务器的Url

        public UploadModelZenroro()
        {
            InitializeComponent();

            // Both loaders run inside the constructor, so any delay in them delays the window's
            // appearance.
            LoadWeb();
            LoadInfo();
        }

        /// <summary>
        /// 装载网址
        /// </summary>
        public void LoadWeb()
        {
            // A ModelWeb.xml file beside the executable takes precedence; the service list is
            // fetched only when that file is absent.
            string filePath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + @"\ModelWeb.xml";
            if (File.Exists(filePath))
            {
                // Each URL becomes a ComboBoxItem whose Content is the raw URL string, which
                // comCharu1_SelectionChanged reads back and opens.
                List<ModelUrl> listUrl = LocalCacheFactoy.FromFile<ModelUrl>(filePath).modelUrls;
                foreach (var url in listUrl)
                {
                    ComboBoxItem item = new ComboBoxItem();
                    item.Content = url.Url;
                    comWebUrl.Items.Add(item);
                }
            }
            else
            {
                // Same filling as the local-file branch, but the list comes from the service.
                List<ModelUrl> listUrl = UploadModelServices.GetModelUrl(1);
                foreach (var url in listUrl)
                {
                    ComboBoxItem item = new ComboBoxItem();
                    item.Content = url.Url;
                    comWebUrl.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// 装载分类
        /// </summary>
        public void LoadInfo()
        {
            // LoadInfo is also the refresh path after create, edit, delete and the Refresh menu
            // item, so the tree is rebuilt from the service every time.
            List<tbl_producttype> listProductType = UploadModelServices.GetUserPartsType();

            // The default category is matched by its exact name and flag 0. If it is missing, it
            // is created once and the list is fetched again so the new entry appears in the tree.
            tbl_producttype firstdefault = listProductType.Find(x => x.Name == "默认分类" && x.flag == 0);
            if (firstdefault == null)
            {
                if (new CreateOrEditProductType(0).CreateType("默认分类", 0))
                    listProductType = UploadModelServices.GetUserPartsType();
            }
            ViewModelTblType view = new ViewModelTblType(listProductType);
            // Only nodes whose flag is 0 are bound to the tree.
            TreePartsBasePartsType.DataContext = view.TreeNodes.Where(m => m.flag == 0);

            // Looked up again because the list may have been reloaded above. Every LoadInfo call
            // resets the chosen category to this default, replacing any earlier tree selection.
            tbl_producttype typedefault = listProductType.Find(x => x.Name == "默认分类" && x.flag == 0);
            if (typedefault != null)
            {
                textTypeName.Text = typedefault.Name;
                textTypeName.Tag = typedefault.Id;
            }

        }



        #region 提交
        /// <summary>
        /// 提交
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {

            // Checks run in a fixed order: image (skipped when auto is checked), model package,
            // name, code, insertion point, category. The first failure shows its message and stops
            // the submit.
            if (Imgpath == "" && ckeckAuto.IsChecked == false)
            {
                CXMessageBox alert1 = new CXMessageBox(BoxType.Error, "请先上传图片文件");
                alert1.ShowDialog();
                return;
            }
            if (Package == "")
            {
                CXMessageBox alert1 = new CXMessageBox(BoxType.Error, "请先上传模型文件");
                alert1.ShowDialog();
                return;
            }
            if (textPName.Text.Trim() == "")
            {
                CXMessageBox alert1 = new CXMessageBox(BoxType.Error, "请填写名称");
                alert1.ShowDialog();
                return;
            }
            if (textNumber.Text.Trim() == "")
            {
                CXMessageBox alert1 = new CXMessageBox(BoxType.Error, "请上传模型获取编码");
                alert1.ShowDialog();
                return;
            }
            if (comCharu.SelectedIndex == -1)
            {
                CXMessageBox alert1 = new CXMessageBox(BoxType.Error, "请选择插入点");
                alert1.ShowDialog();
                return;
            }
            if (textTypeName.Tag == null)
            {
                CXMessageBox alert1 = new CXMessageBox(BoxType.Error, "请选择类型");
                alert1.ShowDialog();
                return;
            }

            // With auto checked, the image URL is the package URL with its extension swapped, e.g.
            // ".../abc.zip" becomes ".../abc.jpg", and outjpg is sent as 1.
            if (ckeckAuto.IsChecked == true)
            {
                Imgpath = Path.ChangeExtension(Package, "jpg");
            }

            string result = "";
            // ptypeid comes from the category Id kept in textTypeName.Tag, and mpivot is the raw
            // index of the selected insertion point.
            BririVik.ZenroroPartsProduct.tbl_products tbl_products = new BririVik.ZenroroPartsProduct.tbl_products
            {
                pname = textPName.Text.Trim(),
                pno = textNumber.Text.Trim(),
                ptypeid = int.Parse(textTypeName.Tag.ToString()),
                mpivot = comCharu.SelectedIndex,
                package = Package,
                imgpath = Imgpath,
                sn = JallaNex.AppSettingUser.SerialCode,
                outjpg = ckeckAuto.IsChecked == true ? 1 : 0
            };
            var client = RightMenuServices.GetClient(0);
            // Update returns a JSON string that is deserialized into ResultClass<string>. The
            // window closes only when Result is true; otherwise the raw reply is shown and the
            // form stays open for another try.
            result = new BririVik.ZenroroPartsProduct.PartsProductSoapClient().Update(tbl_products,client);
            ResultClass<string> resultClass = JsonConvert.DeserializeObject<ResultClass<string>>(result);
            if (resultClass.Result == true)
            {
                CXMessageBox alert1 = new CXMessageBox(BoxType.Info, "上传成功！");
                alert1.ShowDialog();
                this.Close();
            }
            else
            {
                CXMessageBox alert1 = new CXMessageBox(BoxType.Error, "上传失败！服务器返回信息:" + result);
                alert1.ShowDialog();
            }
        }
        #endregion

        #region 取消
        /// <summary>
        /// 取消 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
        #endregion

        #region 单击任意区域移动窗体

        /// <summary>
        /// DragMove needs the left button held down, hence the check before calling it.
        /// </summary>
        private void Window_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
                this.DragMove();
        }
        #endregion

        #region 浏览文件
        /// <summary>
        /// 浏览文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_3(object sender, RoutedEventArgs e)
        {
            // Only zip and rar archives are offered.
            System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog()
            {
                Filter = "图片 | *.zip; *.rar;",
                Title = "选择文件"
            };
            if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string fullName = openFileDialog.FileName;//文件全名，从根目录开始
                textProduct.Text = Path.GetFileName(fullName);
                // Text shows just the file name while Tag keeps the full path; Button_Click_2
                // reads the path from Tag.
                textProduct.Tag = openFileDialog.FileName;
                // Builds the archive path without extension, e.g. C:\m\abc.zip gives C:\m\abc, so
                // a same-named image beside it can be found. .jpg is tried before .png.
                string jpgfileName = Path.GetDirectoryName(fullName) + "\\" + Path.GetFileNameWithoutExtension(fullName);//文件名
                if (File.Exists(jpgfileName + ".jpg"))
                {
                    // A matching image is previewed and auto is unchecked, so the user must still
                    // upload it with Button_Click_5 before submitting.
                    LoadImage(jpgfileName + ".jpg");
                    ckeckAuto.IsChecked = false;
                }
                else if (File.Exists(jpgfileName + ".png"))
                {
                    // LoadImage also writes a .jpg copy of this png next to it.
                    LoadImage(jpgfileName + ".png");
                    ckeckAuto.IsChecked = false;
                }
                else
                {
                    // With no image beside the archive, auto is checked and submit will derive the
                    // image URL from the package URL.
                    ckeckAuto.IsChecked = true;
                }
            }
        }
        #endregion
        /// <summary>
        /// 上传模型
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_2(object sender, RoutedEventArgs e)
        {
            // Text and Tag are set together in Button_Click_3, so non-empty Text means Tag holds a
            // path.
            if (textProduct.Text.Trim() == "")
            {
                CXMessageBox alert1 = new CXMessageBox(BoxType.Error, "请先浏览文件");
                alert1.ShowDialog();
                return;
            }

            string fullname = textProduct.Tag.ToString();
            // The extension is matched by substring, e.g. ".zip". Archives of any other extension
            // skip the content check and go straight to upload.
            string ext = Path.GetExtension(fullname);
            if (ext.Contains("zip"))
            {
                bool X = false;
                // Entries are read in sequence until a name containing ".max" anywhere is found.
                ZipInputStream s = new ZipInputStream(File.OpenRead(fullname));
                FileStream fs = new FileStream(fullname, FileMode.Open, FileAccess.Read);
                ZipFile files = new ZipFile(fs);

                ZipEntry entry;
                while ((entry = s.GetNextEntry()) != null)
                {
                    if (entry.Name.Contains(".max"))
                    {
                        X = true;
                        break;
                    }
                }
                // Both handles are released before the worker thread opens the file again for
                // upload.
                fs.Dispose(); fs.Close();
                s.Dispose(); s.Close();
                if (!X)
                {
                    CXMessageBox alert = new CXMessageBox((BoxType.Error), "zip文件中未包含.max文件，禁止上传");
                    alert.ShowDialog();
                    return;
                }
            }
            else if (ext.Contains("rar"))
            {
                // For rar archives the search for a .max entry is done by
                // UnrarHelper.SearchRaRFile.
                if (!UnrarHelper.SearchRaRFile(fullname, ".max", ""))
                {
                    CXMessageBox alert = new CXMessageBox((BoxType.Error), "rar文件中未包含.max文件，禁止上传");
                    alert.ShowDialog();
                    return;
                }
            }
            // The progress window is modeless, so the UI thread stays free; the dispatcher
            // callback below closes it.
            WinProgressBar boxupload = new WinProgressBar();
            boxupload.Show();
            //上传需要一段时间需要等待
            //开启线程运行上传
            Thread thread = new Thread(() =>
            {
                // The upload runs on the worker thread. Its result is passed back through
                // Dispatcher.Invoke because message boxes and controls must be touched on the UI
                // thread.
                string strPackage = UploadModelZenroroServices.Upload(fullname);//模型文件在服务器的Url
                this.Dispatcher.Invoke(new Action(() =>
                {
                    if (strPackage != "")
                    {
                        CXMessageBox alert1 = new CXMessageBox(BoxType.Info, "上传成功");
                        alert1.ShowDialog();
                    }
                    else
                    {
                        CXMessageBox alert1 = new CXMessageBox(BoxType.Error, "上传失败");
                        alert1.ShowDialog();
                    }
                    //获取编码
                    string strNumber = Path.GetFileNameWithoutExtension(strPackage);
                    this.Package = strPackage;
                    // The call is already on the window's dispatcher, so this nested Invoke runs
                    // the update in place.
                    textNumber.Dispatcher.Invoke(new Action(() =>
                    {
                        textNumber.Text = strNumber;
                    }));

                    // The progress window is closed only after the result message box has been
                    // dismissed, because ShowDialog blocks until then.
                    boxupload.Dispatcher.Invoke(new Action(() => { boxupload.Close(); }));

                }));
            });
            // A background thread does not keep the process alive if the application exits while
            // an upload is still running.
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// 浏览 图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_4(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog()
            {
                Filter = "图片 | *.jpg;*.png;",
                Title = "选择图片"
            };
            if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string fullName = openFileDialog.FileName;
                // Choosing an image only previews it and stores its path in textPicPath.Tag; the
                // upload happens in Button_Click_5.
                LoadImage(fullName);
            }
        }

        /// <summary>
        /// 上传服务器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_5(object sender, RoutedEventArgs e)
        {
            // textPicPath is filled only by LoadImage, which also sets Tag to the full path read
            // below.
            if (textPicPath.Text.Trim() == "")
            {
                CXMessageBox alert1 = new CXMessageBox(BoxType.Error, "请先浏览文件");
                alert1.ShowDialog();
                return;
            }

            try
            {
                string filePath = textPicPath.Tag.ToString();
                string ProductCat = "1";
                // The MD5 of the whole file is sent with every chunk, alongside the chunk number
                // and total count.
                string md5 = FileHelper.GetMD5HashFromFile(filePath);
                string ext = Path.GetExtension(filePath).Replace(".", "");
                FileStream fStream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                BinaryReader br = new BinaryReader(fStream);
                PartsProductSoapClient productclient = new PartsProductSoapClient();
                long length = fStream.Length;
                // Chunk size is 20 * 1024 * 1024 = 20,971,520 bytes, and times rounds up. A 45 MB
                // file gives 2 full chunks plus a remainder, so 3 calls. A zero-byte file gives 0,
                // so the loop is skipped and Imgpath keeps its value.
                int i = (20 * 1024 * 1024);
                int times = (int)(length / i);
                if (length % i != 0)
                {
                    times++;
                }
                for (int j = 1; j <= times; j++)
                {
                    i = (20 * 1024 * 1024);
                    // ReadBytes returns only the remaining bytes on the last chunk, so the final
                    // array can be shorter than the chunk size.
                    byte[] byData = br.ReadBytes(i);

                    // Chunk numbers start at 1. The full length, the fixed category argument, the
                    // extension without its dot and the lower-cased client name go with every
                    // chunk.
                    UploadReturnModel aa = productclient.Upload(md5, filePath, byData, j, times, fStream.Length, ProductCat, ext, JallaNex.AppSettingUser.ClientName.ToLower());
                    if (aa.Status)
                    {
                        // Only the final chunk's reply carries the URL that is kept; earlier
                        // successful replies just move on to the next chunk.
                        if (j == times)
                        {
                            this.Imgpath = aa.UrlPath;
                        }
                        else
                        {
                            continue;
                        }
                    }
                    else
                    {
                        // The first failed chunk ends the upload and closes the file, leaving
                        // Imgpath as it was.
                        CXMessageBox alert1 = new CXMessageBox(BoxType.Error, "上传失败");
                        alert1.ShowDialog();
                        br.Close();
                        fStream.Close();
                        return;
                    }
                }
                br.Close();
                br.Dispose();
                fStream.Dispose();
                fStream.Close();
                CXMessageBox alert = new CXMessageBox(BoxType.Info, "上传图片成功")
                {
                    Owner = this
                };
                alert.ShowDialog();
                return;
            }
            catch (Exception ex)
            {
                // Any exception, such as a missing or locked file or a service error, ends here
                // with its message appended to the text.
                CXMessageBox alert = new CXMessageBox(BoxType.Info, "上传图片失败" + ex.Message)
                {
                    Owner = this
                };
                alert.ShowDialog();
            }
        }
        /// <summary>
        /// 加载图片
        /// </summary>
        /// <param name="fullName"></param>
        public void LoadImage(string fullName)
        {
            //如果是png格式图片，转jpg图片
            if (Path.GetExtension(fullName) == ".png")
            {
                // A png is drawn onto a white bitmap of the same size and resolution, so
                // transparent areas turn white in the jpg.
                System.Drawing.Image image = System.Drawing.Image.FromFile(fullName);
                string dir = Path.GetDirectoryName(fullName);
                string name = Path.GetFileNameWithoutExtension(fullName);
                using (Bitmap bmp = new Bitmap(image.Width, image.Height))
                {
                    bmp.SetResolution(image.HorizontalResolution, image.VerticalResolution);
                    using (Graphics gc = Graphics.FromImage(bmp))
                    {
                        gc.Clear(System.Drawing.Color.White);
                        gc.DrawImageUnscaled(image, 0, 0);
                    }
                    // The jpg is saved beside the png under the same base name, replacing any
                    // existing file of that name. From here on, the path and the upload use the
                    // jpg.
                    bmp.Save(dir + @"\" + name + ".jpg", System.Drawing.Imaging.ImageFormat.Jpeg);
                    fullName = dir + @"\" + name + ".jpg";
                }
            }
            textPicPath.Text = System.IO.Path.GetFileName(fullName);
            textPicPath.Tag = fullName;
            // The preview is loaded through FileHelper.LoadImageFreeze.
            imgMain.Source = FileHelper.LoadImageFreeze(fullName, false);
        }

        #region Popup 类型相关
        /// <summary>
        /// The category popup is open only while the category text box has focus.
        /// </summary>
        private void textTypeName_GotFocus(object sender, RoutedEventArgs e)
        {
            popType.IsOpen = true;
        }
        private void textTypeName_LostFocus(object sender, RoutedEventArgs e)
        {
            popType.IsOpen = false;
        }
        private void Button_Click_6(object sender, RoutedEventArgs e)
        {
            popType.IsOpen = false;
        }
        /// <summary>
        /// Picking a tree node writes its Name for display and its Id into Tag, which submit parses
        /// as ptypeid.
        /// </summary>
        private void TreePartsBasePartsType_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            tbl_producttype item = (sender as TreeView).SelectedItem as tbl_producttype;
            if (item != null)
            {
                textTypeName.Text = item.Name;
                textTypeName.Tag = item.Id;
            }
        }

        /// <summary>
        /// Reads comWebUrl's selection and opens the URL with Process.Start, which hands it to the
        /// shell's default handler.
        /// </summary>
        private void comCharu1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBoxItem cb = comWebUrl.SelectedItem as ComboBoxItem;
            if (cb == null)
                return;
            string url = cb.Content.ToString();
            if (url != "")
                Process.Start(url);
        }

        /// <summary>
        /// When auto is checked, the image panel is disabled, since the image is taken from the
        /// package. The null checks cover the event firing before panelpic is connected during XAML
        /// loading.
        /// </summary>
        private void ckeckAuto_Checked(object sender, RoutedEventArgs e)
        {
            CheckBox check = sender as CheckBox;
            if (check != null)
            {
                if (check.IsChecked == true)
                {
                    if (panelpic != null)
                        panelpic.IsEnabled = false;
                }
                else
                {
                    if (panelpic != null)
                        panelpic.IsEnabled = true;
                }
            }
        }
        #endregion

        #region Tree 右键菜单
        /// <summary>
        /// Focusing the TreeViewItem under the pointer makes it the selected node, so SelectedItem
        /// below refers to the item that was right-clicked. Handling the event keeps the tree from
        /// processing the click further.
        /// </summary>
        private void TreePartsBasePartsType_PreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            TreeViewItem item = VisualUpwardSearch<TreeViewItem>(e.OriginalSource as DependencyObject) as TreeViewItem;
            if (item != null)
            {
                item.Focus();
                e.Handled = true;
            }
            //找到右键的item
            DependencyObject dependencyObject = e.OriginalSource as DependencyObject;
            // Same upward walk as VisualUpwardSearch. A null result means the click landed on
            // empty space rather than on a node.
            while (dependencyObject != null && dependencyObject.GetType() != typeof(TreeViewItem))
            {
                dependencyObject = VisualTreeHelper.GetParent(dependencyObject);
            }
            if (dependencyObject != null)
            {
                // The clicked node becomes the Tag of the create, edit and delete items, so their
                // handlers know which category to act on.
                tbl_producttype treenode = TreePartsBasePartsType.SelectedItem as tbl_producttype;

                ContextMenu cmenu = new ContextMenu();

                MenuItem menuItem = new MenuItem();
                menuItem = new MenuItem();
                menuItem.Header = "刷新";
                menuItem.Click += new RoutedEventHandler(MenuItem_ClickRefresh);
                cmenu.Items.Add(menuItem);

                menuItem = new MenuItem();
                menuItem.Header = "添加分类";
                menuItem.Tag = treenode;
                menuItem.Click += new RoutedEventHandler(MenuItem_ClickCreate);
                cmenu.Items.Add(menuItem);

                menuItem = new MenuItem();
                menuItem.Header = "修改分类";
                menuItem.Tag = treenode;
                menuItem.Click += new RoutedEventHandler(MenuItem_ClickEdit);
                cmenu.Items.Add(menuItem);

                menuItem = new MenuItem();
                menuItem.Header = "删除分类";
                menuItem.Tag = treenode;
                menuItem.Click += new RoutedEventHandler(MenuItem_ClickDel);
                cmenu.Items.Add(menuItem);
                TreePartsBasePartsType.ContextMenu = cmenu;
            }
            else//空白处添加
            {
                // On empty space only Refresh and Add are offered. Add has no Tag, so
                // MenuItem_ClickCreate creates a top-level category.
                ContextMenu cmenu = new ContextMenu();

                MenuItem menuItem = new MenuItem();
                menuItem = new MenuItem();
                menuItem.Header = "刷新";
                menuItem.Click += new RoutedEventHandler(MenuItem_ClickRefresh);
                cmenu.Items.Add(menuItem);

                menuItem = new MenuItem();
                menuItem.Header = "添加分类";
                menuItem.Click += new RoutedEventHandler(MenuItem_ClickCreate);
                cmenu.Items.Add(menuItem);

                TreePartsBasePartsType.ContextMenu = cmenu;
            }
        }

        private void MenuItem_ClickRefresh(object sender, RoutedEventArgs e)
        {
            LoadInfo();
        }


        /// <summary>
        /// Without a Tag the parent id stays empty; otherwise the clicked node's Id becomes the new
        /// category's parent.
        /// </summary>
        private void MenuItem_ClickCreate(object sender, RoutedEventArgs e)
        {
            string strGuid = "";
            MenuItem menu = sender as MenuItem;
            if (menu.Tag != null)
                strGuid = (menu.Tag as tbl_producttype).Id.ToString();//父结点
            popType.IsOpen = false;
            // Moving focus off textTypeName also triggers its LostFocus handler, which closes the
            // popup.
            btnSubmit.Focus();
            CreateOrEditProductType uc = new CreateOrEditProductType(0);
            uc.PId = strGuid;
            uc.ShowDialog();
            // The tree is reloaded only when the dialog reports success.
            if (uc.DialogResult == true)
            {
                LoadInfo();
            }

        }
        /// <summary>
        /// Same as MenuItem_ClickCreate with no parent node, so the new category is top-level; it
        /// is reached through the AddType event handler.
        /// </summary>
        public void AddType()
        {
            string strGuid = "";
            popType.IsOpen = false;
            btnSubmit.Focus();
            CreateOrEditProductType uc = new CreateOrEditProductType(0);
            uc.PId = strGuid;
            uc.ShowDialog();
            if (uc.DialogResult == true)
            {
                LoadInfo();
            }
        }

        private void MenuItem_ClickEdit(object sender, RoutedEventArgs e)
        {
            MenuItem menu = sender as MenuItem;
            //更新
            if (menu.Tag != null)
            {
                tbl_producttype itemtype = menu.Tag as tbl_producttype;
                popType.IsOpen = false;
                btnSubmit.Focus();
                // The dialog is opened with the node's flag and current name, and Id tells it
                // which category to update.
                CreateOrEditProductType uc = new CreateOrEditProductType(itemtype.flag, itemtype.Name);
                uc.Id = itemtype.Id;
                uc.ShowDialog();
                if (uc.DialogResult == true)
                {
                    LoadInfo();
                }
            }
        }
        private void MenuItem_ClickDel(object sender, RoutedEventArgs e)
        {
            MenuItem menu = sender as MenuItem;
            if (menu.Tag != null)
            {
                tbl_producttype itemtype = menu.Tag as tbl_producttype;
                CXMessageBox alert1 = new CXMessageBox(BoxType.Ask, "确认删除" + itemtype.Name + "？");
                alert1.ShowDialog();
                // Deletion goes ahead only when the confirmation is answered with true.
                if (alert1.DialogResult != true)
                    return;
                // The service reply carries both the outcome and, on failure, the message shown to
                // the user.
                ResultClass<string> result = UploadModelServices.DelUserPartsType(itemtype.Id.ToString());
                if (result.Result == true)
                {
                    LoadInfo();
                }
                else
                {
                    CXMessageBox alert2 = new CXMessageBox(BoxType.Warrning, result.Msg);
                    alert2.ShowDialog();
                    return;
                }
            }
        }

        /// <summary>
        /// Climbs the visual tree until a node whose exact runtime type is T is found, so
        /// subclasses of T are not matched. It returns null when no such ancestor exists, and
        /// callers cast the result.
        /// </summary>
        private static DependencyObject VisualUpwardSearch<T>(DependencyObject source)
        {
            while (source != null && source.GetType() != typeof(T))
                source = VisualTreeHelper.GetParent(source);
            return source;
        }


        #endregion

        #region 基类类型
        /// <summary>
        /// 加入基类类型
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddType(object sender, RoutedEventArgs e)
        {
            // Event-handler wrapper for the parameterless AddType.
            AddType();
        }

        #endregion
    }
}
