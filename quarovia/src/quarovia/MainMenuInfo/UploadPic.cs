/*
 * Window that uploads a texture image as a product: the user browses for a jpg, uploads it, picks
 * a category from a popup tree, and submits the record to the PartsProduct web service.
 * Button_Click_3 keeps the chosen path in textProduct.Tag and fills the size boxes. Button_Click_2
 * uploads that file on a worker thread, leaving the server path in Package and its name in
 * textNumber. Button_Click_1 refuses to submit until both are set, so upload must come before
 * submit. The category tree is rebuilt through LoadInfo after each add, edit or delete made from
 * its right-click menu.
 */
using BririVik;
using BririVik.PartsProduct;
using LorriVo;
using quarovia.Popup;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Threading;

using WPF3D.Helper;
using System.Text.RegularExpressions;
using System.IO;
using JallaNex;
using Newtonsoft.Json;
using BRIRIVIK;


namespace quarovia.MainMenuInfo
{
    /// <summary>
    /// 贴图上传
    /// </summary>
    public partial class UploadPic : Window
    {
        /// <summary>
        /// Server path of the jpg saved with the product; it is derived from Package at submit
        /// time.
        /// </summary>
        string Imgpath = "";
      
        /// <summary>
        /// Server path returned by the last upload. It stays empty until an upload succeeds and is
        /// written from the upload worker thread.
        /// </summary>
        string Package = "";

        public UploadPic()
        {
            InitializeComponent();
            LoadInfo();
        }

        #region 树形加载
        /// <summary>
        /// Only nodes whose flag is 2 are bound. The method runs again after each category change
        /// to rebuild the tree from the service.
        /// </summary>
        public void LoadInfo()
        {
           
            ViewModelTblType TblType = new ViewModelTblType(UploadModelServices.GetUserPartsType());

            
               this.TreePartsBasePartsType.DataContext = TblType.TreeNodes.Where(m=>m.flag==2);
            
        }
        #endregion
        #region 提交贴图信息
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            if (Package == "")
            {
                CXMessageBox message = new CXMessageBox(BoxType.Error, "请先上传贴图文件");
                message.ShowDialog();
                return;
            }
            if (this.textPName.Text.Trim() == "")
            {
                CXMessageBox message = new CXMessageBox(BoxType.Error, "请填写名称");
                message.ShowDialog();
                return;
            }
            if (this.textNumber.Text.Trim() == "")
            {
                CXMessageBox message = new CXMessageBox(BoxType.Error, "请上传模型获取编码");
                message.ShowDialog();
                return;
            }
            // Only the extension changes: a Package of "files/abc.png" gives "files/abc.jpg", and
            // one already ending in .jpg stays the same.
            Imgpath =Path.ChangeExtension(Package, "jpg");
            int typeid = 0;
            // Tag holds the Id of the category picked in the tree. With no pick, the product is
            // saved under type 0.
            if (textTypeName.Tag == null)
            {
                typeid = 0;
            }
            else
            {
                typeid = int.Parse(textTypeName.Tag.ToString());


            }

            int sizeValue;
            // TryParse fails on empty text and on digit strings beyond the int range, such as
            // "99999999999", so both cases show the size message. The digit-only filter does not
            // stop them.
            if (!int.TryParse(pwidth.Text, out sizeValue) || !int.TryParse(pheight.Text, out sizeValue))
            {
                CXMessageBox message = new CXMessageBox(BoxType.Error, "请填写尺寸");
                message.ShowDialog();
                return;
            }

            PartsProductSoapClient soapClient = new PartsProductSoapClient();//实例化客户端代理类  

            // Both size boxes were checked above to hold an integer. The pixel height is stored as
            // plength.
            BririVik.PartsProduct.tbl_products tbl_products = new BririVik.PartsProduct.tbl_products {
                pname = textPName.Text.Trim(),
                pno = textNumber.Text.Trim(),
                utypeId = typeid,
                package = Package,
                imgpath=Imgpath,
                pwidth=int.Parse(pwidth.Text.ToString()),
                plength=int.Parse(pheight.Text.ToString()),
                sn=AppSettingUser.SerialCode

            };
            // Update returns a JSON string read as ResultClass<string>, and only its Result flag
            // decides success. Setting DialogResult closes this window as accepted.
            string sign = RightMenuServices.GetClient(0);//客户端类型
            ResultClass<string> result = JsonConvert.DeserializeObject<ResultClass<string>> (soapClient.Update(tbl_products,sign)) ;

            if (result.Result)
            {
                CXMessageBox message = new CXMessageBox(BoxType.Info, "上传成功！");
                message.ShowDialog();
                this.DialogResult = true;
            }
            else
            {
                CXMessageBox message = new CXMessageBox(BoxType.Error, "上传失败！");
                message.ShowDialog();
            }
        }
        #endregion
        #region 只允许输入数字
        private void textPicWidth_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // Handled is set when the typed text holds any non-digit, which blocks that input.
            // Digits pass through.
            Regex re = new Regex("[^0-9]+");

            e.Handled = re.IsMatch(e.Text);
        }
        #endregion
        #region 关闭上传
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
        #endregion
        #region 窗体移动
        private void Window_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                DragMove();
            }
        }
        #endregion
        #region 浏览上传文件
        private void Button_Click_3(object sender, RoutedEventArgs e)
        {
            // WinForms dialog whose filter lists only jpg files.
            System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog();
            dialog.Filter = "图片 | *.jpg; *.jpg;";
            dialog.Title = "选择文件";
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string fullname = dialog.FileName;
                textProduct.Text = System.IO.Path.GetFileName(fullname);
                // Only the bare name is shown, while the full path goes into Tag, where
                // Button_Click_2 reads it back.
                textProduct.Tag = dialog.FileName;
                BitmapImage bmImage2 = WPF3D.Helper.FileHelper.LoadImageFreeze(fullname);
                imgMain.Source = bmImage2;
                // The size boxes are prefilled with the image's pixel size, for example 1024 and
                // 768, and stay editable before submit.
                pwidth.Text = bmImage2.PixelWidth.ToString();
                pheight.Text = bmImage2.PixelHeight.ToString();
            }
        }
        #endregion

        #region 上传
        private void Button_Click_2(object sender, RoutedEventArgs e)
        {

            // The shown name stands in for a browsed file. Once it is set, Tag holds the path, so
            // Tag is not tested for null.
            if (textProduct.Text.Trim() == "")
            {
                CXMessageBox message = new CXMessageBox(BoxType.Error, "请先浏览文件");
                message.ShowDialog();
                return;
            }
            string fullname = textProduct.Tag.ToString();

            //开始上传之前进度条显示
            WinProgressBar boxupload = new WinProgressBar();
            // Shown modeless so this handler returns at once. The worker thread closes it when the
            // upload ends.
            boxupload.Show();


            //上传文件
            Thread thread_server = new Thread(() =>
            {


                string uploadMessage = "";
                // An empty return means failure. The message box is opened from this worker
                // thread, which is why the thread is made STA below.
                string urlPath = UploadModelCynenorServices.Upload(fullname, out uploadMessage);//上传文件返回路径
                if (urlPath != "")
                {
                    CXMessageBox message = new CXMessageBox(BoxType.Info, "上传成功");
                    message.ShowDialog();
                }
                else
                {
                    CXMessageBox message = new CXMessageBox(BoxType.Error, "上传失败");
                    message.ShowDialog();
                }



                // The number is the returned path's file name without extension, so "up/AB12.pak"
                // gives "AB12". After a failed upload, both it and Package become empty, which
                // clears textNumber and blocks submit again.
                string strNumber = System.IO.Path.GetFileNameWithoutExtension(urlPath);


                Package = urlPath;
                // Controls belong to the UI thread, so the text box and the progress window are
                // changed through their Dispatchers.
                textNumber.Dispatcher.Invoke(
                   new Action(
                       delegate
                       {
          
                           textNumber.Text = strNumber;

                       }
                   ));



                boxupload.Dispatcher.Invoke(
                new Action(
                    delegate
                    {

                        boxupload.Close();
                    }
                ));


            });
            // WPF windows, including the message boxes above, need an STA thread. IsBackground
            // stops this thread from keeping the process alive if the app exits mid-upload.
            thread_server.SetApartmentState(ApartmentState.STA);
            thread_server.IsBackground = true;
            thread_server.Start();

        }
        #endregion


        #region 加载分类
        private void textTypeName_GotFocus(object sender, RoutedEventArgs e)
        {
            // Focusing the category box opens the popup tree. It closes through Button_Click_6 or
            // when a menu action runs.
            this.popType.IsOpen = true;

        }

        private void textTypeName_LostFocus(object sender, RoutedEventArgs e)
        {
        }


        #endregion
        #region 分类右键菜单
        private void Button_Click_6(object sender, RoutedEventArgs e)
        {
            this.popType.IsOpen = false;
        }
        #endregion
        #region 树型选中
        private void TreePartsBasePartsType_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {

            // Items are tbl_producttype objects. The name is shown and the Id is kept in Tag for
            // Button_Click_1.
            tbl_producttype select = ((sender as TreeView).SelectedItem) as tbl_producttype;
            if (select == null) return;
            else
            {

                this.textTypeName.Text = select.Name;
                this.textTypeName.Tag = select.Id;


                return;
            }
        }
        #endregion


        #region 右键操作

        #region 右键打开菜单
        private void TreePartsBasePartsType_PreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Focusing the node under the pointer selects it, so SelectedItem below is the
            // right-clicked node and not the earlier selection. Handled stops the tree's own
            // handling of the press.
            var person = VisualUpwardSearch<TreeViewItem>(e.OriginalSource as DependencyObject) as TreeViewItem;
            if (person != null)
            {
                person.Focus();
                e.Handled = true;
            }

            DependencyObject depObj = e.OriginalSource as DependencyObject;
            // The same upward walk as VisualUpwardSearch. A null result means the click landed on
            // empty tree space.
            while (depObj != null && depObj.GetType() != typeof(TreeViewItem))
            {
                depObj = VisualTreeHelper.GetParent(depObj);
            }
            if (depObj != null)
            {
                // Each item that acts on a node carries that node in Tag, and the handlers read it
                // back.
                tbl_producttype curNode = this.TreePartsBasePartsType.SelectedItem as tbl_producttype;



                ContextMenu cm = new ContextMenu();
                MenuItem mi = new MenuItem();

                mi = new MenuItem();
                mi.Header = "刷新";
                mi.Click += MenuItem_ClickRefresh;
                cm.Items.Add(mi);

                mi = new MenuItem();
                mi.Header = "添加分类";
                mi.Tag = curNode;
                mi.Click += MenuItem_ClickCreate;
                cm.Items.Add(mi);

                mi = new MenuItem();
                mi.Header = "修改分类";
                mi.Tag = curNode;
                mi.Click += MenuItem_ClickEdit;
                cm.Items.Add(mi);

                mi = new MenuItem();
                mi.Header = "删除分类";
                mi.Tag = curNode;
                mi.Click += MenuItem_ClickDel;
                cm.Items.Add(mi);

                // The menu is rebuilt and assigned on every right-button press, before the tree
                // opens it, so it matches what was clicked.
                TreePartsBasePartsType.ContextMenu = cm;

            }
            else
            {
                // Off any node, only refresh and add are offered. Add has no Tag, so the new
                // category gets an empty parent id.
                ContextMenu cm = new ContextMenu();
                MenuItem mi = new MenuItem();

                mi = new MenuItem();
                mi.Header = "刷新";
                mi.Click += MenuItem_ClickRefresh;
                cm.Items.Add(mi);

                mi = new MenuItem();
                mi.Header = "添加分类";
                mi.Click += MenuItem_ClickCreate;
                cm.Items.Add(mi);
                TreePartsBasePartsType.ContextMenu = cm;
            }
        }
        #region 获取点击右键时的节点
        /// <summary>
        /// 获取点击右键时的节点
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="source"></param>
        /// <returns></returns>
        private static DependencyObject VisualUpwardSearch<T>(DependencyObject source)
        {
            // Compares exact runtime types, so a subclass of T does not match. Returns null when
            // the root is passed without a match.
            while (source != null && source.GetType() != typeof(T))
                source = VisualTreeHelper.GetParent(source);

            return source;
        }
        #endregion
        #endregion
        #region 右键菜单属性
        /// <summary>
        /// 刷新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItem_ClickRefresh(object sender, EventArgs e)
        {
            LoadInfo();
        }
        /// <summary>
        ///添加分类
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItem_ClickCreate(object sender, EventArgs e)
        {
            // The parent id is the tagged node's Id, or empty for a top-level category.
            string pid = "";
            MenuItem mmi = sender as MenuItem;
            if (mmi.Tag != null)
            {
                pid = (mmi.Tag as tbl_producttype).Id.ToString();
            }

            this.popType.IsOpen = false;
            // Focus is moved off textTypeName, whose GotFocus handler reopens the popup.
            this.btnSubmit.Focus();


            
            CreateOrEditProductType create = new CreateOrEditProductType(1) {PId=pid};
            create.ShowDialog();

            // The tree is reloaded only when the dialog reports success.
            if (create.DialogResult == true)
            {
               
                LoadInfo();
            }
        }
        /// <summary>
        ///修改分类
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItem_ClickEdit(object sender, EventArgs e)
        {
            MenuItem mmi = sender as MenuItem;
            if (mmi.Tag != null)
            {
                tbl_producttype tbl_partsbasepartsmaster = mmi.Tag as tbl_producttype;
                this.popType.IsOpen = false;
                this.btnSubmit.Focus();
                // The node's flag and name prefill the dialog, and its Id picks the record to
                // change.
                CreateOrEditProductType create = new CreateOrEditProductType(tbl_partsbasepartsmaster.flag, tbl_partsbasepartsmaster.Name) { Id = tbl_partsbasepartsmaster.Id };

                create.ShowDialog();

                if (create.DialogResult == true)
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
        private void MenuItem_ClickDel(object sender, EventArgs e)
        {
            MenuItem mmi = sender as MenuItem;
            if (mmi.Tag != null)
            {
                tbl_producttype tbl_producttype = mmi.Tag as tbl_producttype;

                CXMessageBox message = new CXMessageBox(BoxType.Ask, "确认删除" + tbl_producttype.Name + "？");
                message.ShowDialog();

                // Deletion goes on only when the box returns true.
                if (message.DialogResult != true) return;

          


                // Result reports success and Msg is shown on failure. The tree is reloaded only
                // after a successful delete.
                var resultDel = UploadModelServices.DelUserPartsType(tbl_producttype.Id.ToString());
                if(resultDel.Result)
                {
                    this.LoadInfo();
                }
                else
                {
                    CXMessageBox message2 = new CXMessageBox(BoxType.Warrning, resultDel.Msg);
                    message2.ShowDialog();
                    return;
                }

            }
        }
        #endregion
        #endregion
    }
}
