/*
 * Lets the user queue product XML files, each paired with an effect image and an optional detail
 * image found beside it, pick a category, and upload the whole batch to the server. Files come in
 * from a folder or a file picker through AddBatchs, which adds one Batch_MVVM per new path to
 * AllBatchs. The grid is rebound to that list after every add or remove. StartUpFile checks the
 * queue, then runs the uploads off the UI thread and sends each row's status and the progress bar
 * back through the Dispatcher. The chosen category id travels in obj_fenlei.Tag from the tree
 * selection to the upload call, and isUploading stops a second upload from starting while one
 * runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using quarovia.Popup;
using LorriVo;
using System.ComponentModel;
using BRIRIVIK;
using BRIRIVIK.Helper;

namespace quarovia.MainMenuInfo
{
    /// <summary>
    /// BatchUpload.xaml 的交互逻辑
    /// </summary>
    public partial class BatchUpload : System.Windows.Window
    {
        /// <summary>
        /// Every queued row; the grid is bound to this same list, and removals, image changes and
        /// uploads all look rows up in it by Id or XMLPath.
        /// </summary>
        List<Batch_MVVM> AllBatchs = new List<Batch_MVVM>();
        /// <summary>
        /// Set just before the background upload starts and cleared on the UI thread after its
        /// final summary, so StartUpFile ignores clicks in between.
        /// </summary>
        bool isUploading = false;
        public BatchUpload()
        {
            InitializeComponent();
            this.BindCombbox("0");
        }
        //绑定大类分类
        public void BindCombbox(string BigClass = "0")
        {
            List<DZ_BigClass> bigCategorys = RightMenuServices.Get_DZ_BigClass();
            this.obj_dalei.ItemsSource = bigCategorys;
            this.obj_dalei.DisplayMemberPath = "Name";
            this.obj_dalei.SelectedValuePath = "Code";
            // Subscribed before SelectedIndex is assigned, so the selections below load the
            // product types for the chosen category straight away.
            this.obj_dalei.SelectionChanged += Obj_dalei_SelectionChanged;
            // Index 0 is selected first, then the index whose Code matches BigClass; when no
            // category has that code FindIndex returns -1, so the combo ends with no selection,
            // while the default "0" selects the category whose Code is "0".
            this.obj_dalei.SelectedIndex = 0;
            if (!string.IsNullOrEmpty(BigClass))
            {
                var index = bigCategorys.FindIndex(x => x.Code == BigClass);
                this.obj_dalei.SelectedIndex = index;
            }

        }

        private void Obj_dalei_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Loads the product-type tree for the chosen big category by making the type list the
            // tree's DataContext.
            DZ_BigClass selectBigCategory = this.obj_dalei.SelectedItem as DZ_BigClass;
            if (selectBigCategory != null)
            {
                var typeList = RightMenuServices.Get_DZ_ProductType(selectBigCategory.Code);
                var dataList = typeList.Data;
                this.obj_liulan.DataContext = dataList;
                // Clearing the chosen type forces a new pick under the new category, because
                // StartUpFile rejects an empty Tag.
                this.obj_fenlei.Text = "";
                this.obj_fenlei.Tag = "";
            }
        }


        private void TreePartsBasePartsType_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {

            DZ_ProductType dZ_ProductType = e.NewValue as DZ_ProductType;
            if (dZ_ProductType != null)
            {
                // The Title is only shown; the Id kept in Tag is what StartUpFile later sends as
                // the product's TypeId.
                this.obj_fenlei.Text = dZ_ProductType.Title;
                this.obj_fenlei.Tag = dZ_ProductType.Id;//这样才能保留参数
            }

        }
        //绑定橱柜类型列表滚动条
        private void TreePartsBasePartsType_PreviewMouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e)
        {
            // Builds a fresh MouseWheel event with the same device, timestamp and delta and raises
            // it on the ComboBox's second item, so that element receives the scrolling; this
            // requires the sender to be a ComboBox whose Items[1] is a ComboBoxItem.
            MouseWheelEventArgs mwea = new MouseWheelEventArgs(e.MouseDevice, e.Timestamp, e.Delta);
            mwea.RoutedEvent = UIElement.MouseWheelEvent;
            mwea.Source = sender;
            var treeItem = (sender as ComboBox).Items[1] as ComboBoxItem;
            treeItem.RaiseEvent(mwea as RoutedEventArgs);
        }

        //选择文件夹 
        private void SelectDirect(object sender, RoutedEventArgs e)
        {
            string directPath = StyleHelper.Pop_SelectBrowser();
            // An empty path means no folder was chosen; GetFiles with a pattern only takes .xml
            // files directly in the folder, not in its subfolders.
            if (directPath!="")
            {
                var files=System.IO.Directory.GetFiles(directPath,"*.xml");
                this.AddBatchs(files.ToList());
            }
        }


        //选择文件
        private void SelectXMLFile(object sender, RoutedEventArgs e)
        {
            var files=StyleHelper.Pop_SelectFiles("xml文件(*.xml)|*.xml","选择文件");
            // A count of zero means the dialog was cancelled or nothing was picked.
            if (files.Count>0)
            {
                this.AddBatchs(files.ToList());
            }
        }
        /// <summary>
        /// Skips any path already queued, so adding the same file twice keeps one row. For
        /// folder\k1.xml it looks for folder\k1.jpg as the effect image and folder\jpg\k1.jpg as
        /// the detail image. Either image that is missing or fails the image check is replaced by
        /// the built-in placeholder picture, and its Have flag stays false.
        /// </summary>
        public  void  AddBatchs(List<string> files)
        {
            foreach (var item in files)
            {
                if (AllBatchs.Find(x => x.XMLPath == item) == null)
                {
                    string directPath = System.IO.Path.GetDirectoryName(item);
                    string fileName = System.IO.Path.GetFileNameWithoutExtension(item);
                    string xgPath=StyleHelper.TestHaveFile(directPath,fileName,".jpg");
                    string xqPath=StyleHelper.TestHaveFile(directPath + @"\jpg",fileName,".jpg");
                    Batch_MVVM mvvm = new Batch_MVVM() { Id=Guid.NewGuid().ToString(),XMLPath = item, FileName = fileName };
                    // A row without a good effect image later blocks the whole upload, but a
                    // missing detail image is allowed and is simply not uploaded.
                    if (!StyleHelper.TestImageHaveErr(xgPath))
                    {
                        mvvm.XiaoGuoPath = xgPath;
                        mvvm.HaveXiaoGuo = true;
                    }
                    else
                    {
                        mvvm.HaveXiaoGuo = false;
                        mvvm.XiaoGuoPath = "pack://application:,,,/image2/选择文件.jpg";
                    }
                    
                    if (!StyleHelper.TestImageHaveErr(xqPath))
                    {
                        mvvm.XiangQinPath = xqPath;
                        mvvm.HaveXiangQin = true;
                    }
                    else
                    {
                        mvvm.HaveXiangQin = false;
                        mvvm.XiangQinPath = "pack://application:,,,/image2/选择文件.jpg";
                    }
                    // White with empty text is the neutral state, which StartUpFile later turns
                    // red or yellow after its checks and uploads.
                    mvvm.TitleColor = Brushes.White;
                    mvvm.Title = "";
                    mvvm.UpSuccess = false;
                    AllBatchs.Add(mvvm);
                }
            }

            BindData(AllBatchs);
        }
        
        public void BindData(List<Batch_MVVM> batchs)
        {
            // List<T> raises no collection-change notifications, so the source is cleared and then
            // reassigned to make the grid rebuild its rows.
            this.Batch_Data.ItemsSource = null;
            this.Batch_Data.ItemsSource = batchs;
        }

        // 移除资讯
        private void RemoveObj(object sender, RoutedEventArgs e)
        {
           
            // Each row's button carries its row Id in Tag, which is how the click finds its
            // Batch_MVVM.
            string id = StyleHelper.GetControl_TagData<System.Windows.Controls.Button>(sender, "Tag");
            var dleTarg = AllBatchs.Find(x => x.Id == id);
            if (dleTarg != null)
            {
                AllBatchs.Remove(dleTarg);
                this.BindData(AllBatchs);
            }
        }

        //换图
        private void ChangeXiangQinImg(object sender, MouseButtonEventArgs e)
        {
            string id = StyleHelper.GetControl_TagData<System.Windows.Controls.Image>(sender, "Tag");
            var dleTarg = AllBatchs.Find(x => x.Id == id);
            if (dleTarg != null)
            {
                string file=StyleHelper.Pop_SelectFile("|*.jpg","选择文件");
                // A cancelled dialog or a file that fails the image check leaves the row
                // unchanged; a good file also clears any red warning title.
                if (!string.IsNullOrWhiteSpace(file)&&!StyleHelper.TestImageHaveErr(file))
                {
                    dleTarg.XiangQinPath = file;
                    dleTarg.HaveXiangQin = true;
                    dleTarg.Title = "";
                    dleTarg.TitleColor = Brushes.White;
                }
            }
            // Marks the click as handled so the mouse event goes no further up the element tree.
            e.Handled = true;
        }
        //换图
        private void ChangeXiaoGuoImg(object sender, MouseButtonEventArgs e)
        {
            string id = StyleHelper.GetControl_TagData<System.Windows.Controls.Image>(sender, "Tag");
            var dleTarg = AllBatchs.Find(x => x.Id == id);
            if (dleTarg != null)
            {
                string file = StyleHelper.Pop_SelectFile("|*.jpg", "选择文件");
                if (!string.IsNullOrWhiteSpace(file)&&!StyleHelper.TestImageHaveErr(file))
                {
                    dleTarg.XiaoGuoPath = file;
                    dleTarg.HaveXiaoGuo = true;
                    dleTarg.Title = "";
                    dleTarg.TitleColor = Brushes.White;
                }
            }
            e.Handled = true;
        }

        // 关闭窗口
        private void Close(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        //  上传
        private void StartUpFile(object sender, RoutedEventArgs e)
        {
            // A second click while the background loop is running does nothing.
            if (isUploading) return;
          var count = AllBatchs.Count;
            obj_progross.Value = 0;
            // The maximum counts all rows, but the loop only advances the bar for rows not yet
            // uploaded; the final step sets it to the full count, so a retry of 2 failed rows out
            // of 5 still ends full.
            obj_progross.Maximum = count;
            if (count <= 0)
            {
                StyleHelper.ShowMessageBox_Error("请选择XML文件后上传!");
                return;
            }

            // Tag is reset to an empty string whenever the big category changes, so this catches a
            // type that was not picked again.
            if (String.IsNullOrWhiteSpace(this.obj_fenlei.Tag.ToString()))
            {
                StyleHelper.ShowMessageBox_Error("请选择分类");
                return;
            }
            //先检查效果图是否有未填充
            var findHaveNoXiaoGuo = AllBatchs.FindAll(x => !x.HaveXiaoGuo);
            // Nothing is uploaded while any row lacks an effect image; those rows are flagged red
            // instead, so the user can fix them through ChangeXiaoGuoImg.
            if (findHaveNoXiaoGuo.Count > 0)
            {
              StyleHelper.ShowMessageBox_Error("检测出有未选择效果图文件");
                foreach (var item in findHaveNoXiaoGuo)
                {
                    item.Title = "缺效果图";
                    item.TitleColor = Brushes.Red;
                }
                return;
            }

            // Read here on the UI thread, because the background delegate may not touch WPF
            // controls directly.
            string typeID = this.obj_fenlei.Tag.ToString();
            Action action = delegate
              {//处理逻辑
                  // Rows already marked UpSuccess are skipped, so pressing upload again after a
                  // partial failure sends only the failed or newly added rows. DisPoseFile runs on
                  // the background thread; only the row status and progress updates go through
                  // Dispatcher.Invoke.
                  foreach (var item in AllBatchs.FindAll(x => !x.UpSuccess))
                  {
                       bool success=  DisPoseFile(item, typeID);
                      this.Dispatcher.Invoke(new Action(() =>
                          {
                              if (success)
                              {
                                  item.Title = "上传成功";
                                  item.TitleColor = Brushes.Yellow;
                                  item.UpSuccess = true;

                              }
                              else
                              {
                                  item.Title = "上传失败";
                                  item.TitleColor = Brushes.Red;
                                  item.UpSuccess = false;
                              }
                              // Advances once per processed row, whether it succeeded or failed.
                              obj_progross.Value++;
                          }));
                  }
                  // After the loop, any row still not UpSuccess triggers a failure message;
                  // otherwise the user may clear the queue to start a new batch. isUploading is
                  // released only here, on the UI thread.
                  this.Dispatcher.Invoke(new Action(()=> {
                      obj_progross.Value = count;
                      if (AllBatchs.Find(x => !x.UpSuccess) != null)
                      {
                          StyleHelper.ShowMessageBox_Error("发现有上传失败文件，请检查文件");
                      }
                      else
                      {
                          if (StyleHelper.ShowMessageBox_Ask("全部上传成功，是否继续上传"))
                          {
                              AllBatchs.Clear();
                              this.BindData(AllBatchs);
                          }
                      }
                      // Reset only after the message box closes, ready for the next run.
                      obj_progross.Value = 0;
                      isUploading = false;
                  }));
                  
              };
            isUploading = true;
            // Runs the loop asynchronously, so StartUpFile returns at once and the window stays
            // responsive.
            action.BeginInvoke(null, null);
        }

        //上传单个文件
        public bool DisPoseFile(Batch_MVVM batch,string typeID)
        {
            // Uploads the XML and effect image first, then builds the product record from the
            // results: file URL, MD5, FuncTypeId and NodeTypeId come from the XML upload, and the
            // effect image URL becomes ImgPath. The detail image is uploaded only when
            // HaveXiangQin is set. Any exception, including one from a file upload, returns false
            // instead of stopping the batch.
            bool success = false;
            try
            {
                var upXMLFile = UpFile(batch.XMLPath);
                var upXiaoGuoFile = UpFile(batch.XiaoGuoPath);
                LorriVo.OnlineDecor.ShareModel.Up_DZ_Products up_DZ_Products = new LorriVo.OnlineDecor.ShareModel.Up_DZ_Products();
                up_DZ_Products.Name = batch.FileName;
                up_DZ_Products.FuncTypeId = upXMLFile.FuncTypeId;
                up_DZ_Products.NodeTypeId = upXMLFile.NodeTypeId;
                
                up_DZ_Products.TypeId= typeID;
                up_DZ_Products.FilePath = upXMLFile.url;
                up_DZ_Products.MD5Code = upXMLFile.md5;
               
               
                if (batch.HaveXiangQin)
                {
                    var upXiaoQingFile = UpFile(batch.XiangQinPath);
                    up_DZ_Products.DetailsImgPath = upXiaoQingFile.url;
                }
                up_DZ_Products.ImgPath = upXiaoGuoFile.url;
                // Company and creator fields come from the logged-in session held in WebSetting.
                up_DZ_Products.CompanyId = WebSetting.LoginResultData.CompanyId;
                up_DZ_Products.CreatorId = WebSetting.LoginResultData.Id;
                up_DZ_Products.CreatorRealName = WebSetting.LoginResultData.NickName;
                // Only the Success flag of the service result decides the row's status.
                var result = (ResultClass<object>)RightMenuServices.Up_DZ_Products(up_DZ_Products);
                if (result.Success)
                {
                    success = true;
                }
            }
            catch (Exception)
            {

                success = false;
            }
            return success;
        }
        //上传单个文件
        public UpFileResult UpFile(string imgPath)
        {
           // Used alike for the XML, effect and detail files.
           return RightMenuServices.Up_ImageFile(imgPath);
        }

        private void Grid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Lets the user move the window by dragging this grid with the left button.
            this.DragMove();
        }
    }

    /// <summary>
    /// One queued upload row bound to the grid. Title, TitleColor, FileName and the three path
    /// properties raise PropertyChanged only when the value actually changes, so status set from
    /// the Dispatcher reaches the UI. UpSuccess and Id do not notify, and HaveXiangQin and
    /// HaveXiaoGuo are plain fields, which WPF bindings cannot target.
    /// </summary>
    public class Batch_MVVM : INotifyPropertyChanged
    {
      
        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = "")
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #region 绑定字段
        public bool UpSuccess { get; set; }

        string title;
        public string Title
        {
            get { return title; }
            set
            {
                if (value != this.title)
                {
                    this.title = value;
                    NotifyPropertyChanged("Title");
                }
            }
        }

        System.Windows.Media.Brush titleBtush;

        public System.Windows.Media.Brush TitleColor
        {
            get { return titleBtush; }
            set
            {
                if (value != this.titleBtush)
                {
                    this.titleBtush = value;
                    NotifyPropertyChanged("TitleColor");
                }
            }
        }

        public string Id { get; set; }
        string fileName;
        public string FileName
        {
            get
            {
                return fileName;
            }
            set
            {
                if (value != fileName)
                {
                    this.fileName = value;
                    NotifyPropertyChanged("FileName");
                }
            }
        }
        

        public bool HaveXiangQin = false;
        string xiangqinPath;
        /// <summary>
        /// 详情图
        /// </summary>
        public string XiangQinPath
        {
            get
            {
                return xiangqinPath;
            }
            set
            {
                if (value != xiangqinPath)
                {
                    this.xiangqinPath = value;
                    NotifyPropertyChanged("XiangQinPath");
                }
            }
        }

        string xiaoguoPath;
        /// <summary>
        /// 效果图
        /// </summary>
        public string XiaoGuoPath
        {
            get
            {
                return xiaoguoPath;
            }
            set
            {
                if (value != xiaoguoPath)
                {
                    this.xiaoguoPath = value;
                    NotifyPropertyChanged("XiaoGuoPath");
                }
            }
        }
        public bool HaveXiaoGuo = false;

        string xmlPath;
        public string XMLPath
        {
            get
            {
                return xmlPath;
            }
            set
            {
                if (xmlPath != value)
                {
                    this.xmlPath = value;
                    NotifyPropertyChanged("XMLPath");
                }
            }
        }
        #endregion

    }
}
