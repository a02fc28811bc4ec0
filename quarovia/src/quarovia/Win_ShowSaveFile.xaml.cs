/*
 * Dialog that lists the .cxf and .cxd files of BasePath as thumbnail cards and reports the user's
 * choice through two events, one for saving and one for opening. ShowThis picks save or open mode
 * from its argument. On the first show after hiding, it reloads the folder into InitialData,
 * copies it into Show_accordings and draws a page. Filtering, sorting and paging work on
 * Show_accordings using the SelectModel in SelectWhere, and CreateElement rebuilds the visible
 * cards each time. Cards and their buttons carry the file's Id in their Name, which the click
 * handlers parse to find the file in InitialData.
 */
using quarovia;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
namespace quarovia
{
    /// <summary>
    /// Win_ShowSaveFile.xaml 的交互逻辑
    /// </summary>
    public partial class Win_ShowSaveFile : Window
    {
        /// <summary>
        /// 当前exe的路径
        /// </summary>
        public string exePath = "";
        /// <summary>
        /// 存储方案和打开方案的路径
        /// </summary>
        public string BasePath = "";
        public bool IsXinJian = false;
        public bool IsClose = false;
        /// <summary>
        /// True while the dialog is shown. ShowThis reloads and redraws only when this is false, so
        /// calling it again while the dialog is open changes just the mode and title.
        /// </summary>
        private bool IsShow = false;
        /// <summary>
        /// 进行新建和打开的操作回调
        /// </summary>
        /// <param name="path"></param>
        public delegate void SelectPath(string path);

        /// <summary>
        /// 打开选中事件
        /// </summary>
        public event SelectPath OnEnterSelectPath;
        /// <summary>
        /// 保存的时候选中事件
        /// </summary>
        public event SelectPath OnEnterSavePath;
        /// <summary>
        /// Every matching file from the last load. Id lookups always search this list, not the
        /// filtered one.
        /// </summary>
        private readonly List<According_Model> InitialData = new List<According_Model>();
        /// <summary>
        /// Filtered, sorted list that the current page is cut from. It holds copies made by
        /// According_Model.Clone.
        /// </summary>
        private List<According_Model> Show_accordings = new List<According_Model>();
        private SelectModel SelectWhere = new SelectModel();
        /// <summary>
        /// Save-mode flag set by ShowThis. True means a double click overwrites and there are no
        /// hover buttons. False means a double click opens, and the open and delete buttons show on
        /// hover.
        /// </summary>
        private bool IsBaoCun = true;

        public Win_ShowSaveFile()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Reloads InitialData from BasePath when the folder exists. A file is kept when its
        /// lower-cased extension contains cxf or cxd. Ids run 1, 2, 3 in the order GetFiles
        /// returns, so they are renumbered on every load. The thumbnail is looked for as a .jpg
        /// with the same base name in the same folder. Show_accordings then gets an unfiltered copy
        /// of each entry.
        /// </summary>
        public void GetFileData()
        {
            if (Directory.Exists(BasePath))
            {
                InitialData.Clear();
                Show_accordings.Clear();
                DirectoryInfo root = new DirectoryInfo(BasePath);
                //找到文件
                foreach (FileInfo item in root.GetFiles())//添加数据
                {
                    string file_path = item.FullName;
                    string ext = Path.GetExtension(file_path);
                    if (ext.ToLower().Contains("cxf") || ext.ToLower().Contains("cxd"))
                    {
                        string file_name = Path.GetFileNameWithoutExtension(file_path);
                        According_Model account = new According_Model()
                        {
                            FileName = file_name,
                            CreateTime = item.LastWriteTime,
                            FilePath = file_path,
                            Id = InitialData.Count + 1,
                            ImgPath = item.DirectoryName + "\\" + file_name + ".jpg"
                        };
                        InitialData.Add(account);
                    }
                }
            }
            InitialData.ForEach(x => { Show_accordings.Add(x.Clone()); });
        }
        /// <summary>
        /// 当前显示相关的显示
        /// </summary>
        public void ShowThis(string filename = "")
        {
            IsBaoCun = false;
            obj_biaoti.Text = "设计方案";
            obj_addfile.Visibility = Visibility.Collapsed;
            // Any non-empty filename selects save mode and pre-fills the name box. An empty one
            // keeps the open-mode title with the new-file area collapsed.
            if (filename != "")
            {
                obj_biaoti.Text = "保存方案";
                IsBaoCun = true;
                obj_addfile.Visibility = Visibility.Visible;
                obj_selectPath.Text = filename;
            }
            if (!IsShow)
            {
                // A fresh SelectModel and cleared inputs mean each new showing starts unfiltered,
                // on page 0, newest first.
                SelectWhere = new SelectModel();
                select_name.Text = "";
                select_starttime.SelectedDate = null;
                select_endtime.SelectedDate = null;
                // The folder is created before loading, so a folder that did not exist yields an
                // empty list.
                Directory.CreateDirectory(BasePath);
                GetFileData();
                CreateElement();
                this.Show();
                IsShow = true;
            }
        }
        /// <summary>
        /// 关闭当前窗体
        /// </summary>
        public void HiddenThis()
        {
            ((MainWindow)this.Owner).N_SetTitle_Hidden();
            // The Owner cast in the previous statement requires this dialog to be owned by a
            // MainWindow. Clearing the lists and IsShow makes the next ShowThis reload from disk.
            IsXinJian = false;
            IsClose = false;
            InitialData.Clear();
            Show_accordings.Clear();
            this.Hide();
            IsShow = false;
        }
        /// <summary>
        /// Rebuilds Show_accordings from InitialData. The name filter matches case-insensitive
        /// substrings of FileName. StartTime and EndTime are tick bounds where 0 means no bound. A
        /// file is dropped when written before StartTime or after EndTime, so times equal to a
        /// bound are included.
        /// </summary>
        private List<According_Model> SelectAccording(SelectModel @where)
        {
            Show_accordings.Clear();
            Show_accordings = InitialData.Where(x =>
            {
                //筛查名字
                if (!string.IsNullOrEmpty(where.SelectName) && !x.FileName.ToLower().Contains(where.SelectName.ToLower())) return false;
                //筛查时间 开启时间0值不查
                if (where.StartTime != 0 && where.StartTime - x.CreateTime.Ticks > 0) return false;
                //筛查时间 结束时间0值不查
                if (where.EndTime != 0 && where.EndTime - x.CreateTime.Ticks < 0) return false;
                return true;
            }).ToList();
            return Show_accordings;
        }
        private void Btn_Click_SelectContext(object sender, RoutedEventArgs e)
        {
            SelectWhere.SelectName = select_name.Text;
            if (select_starttime.SelectedDate != null) { SelectWhere.StartTime = ((DateTime)select_starttime.SelectedDate).Ticks; }
            else { SelectWhere.StartTime = 0; }
            // One day is added to the picked end date, so files written at any hour of the chosen
            // end day still pass.
            if (select_endtime.SelectedDate != null) { var time = ((DateTime)select_endtime.SelectedDate).AddDays(1); SelectWhere.EndTime = time.Ticks; }
            else { SelectWhere.EndTime = 0; }
            // New criteria always start at the first page.
            SelectWhere.NowPage = 0;
            SelectAccording(SelectWhere);
            CreateElement();
        }
        /// <summary>
        /// Sorts Show_accordings by write time ascending and reverses it when Orderby is true, so
        /// true lists newest first. The page count is the ceiling of TotalCount over ShowCount,
        /// e.g. 19 files at 9 per page give 3 pages with 9, 9 and 1 cards. With no files the count
        /// is 0, while the page label still shows 1.
        /// </summary>
        private void CreateElement()
        {
            Show_accordings = Show_accordings.OrderBy(x => x.CreateTime).ToList();
            if (SelectWhere.Orderby)
            {
                Show_accordings.Reverse();
            }
            SelectWhere.TotalCount = Show_accordings.Count;
            SelectWhere.PageCount = Convert.ToInt32(Math.Ceiling(SelectWhere.TotalCount * 1.0 / SelectWhere.ShowCount));
            // Page NowPage starts at item NowPage*ShowCount and takes up to ShowCount items; near
            // the end Skip and Take simply return fewer.
            List<According_Model> showList = Show_accordings.Skip(SelectWhere.NowPage * SelectWhere.ShowCount).Take(SelectWhere.ShowCount).ToList();
            wrap.Children.Clear();
            foreach (var item in showList)
            {
                Border border = CreateTemp(item);
                wrap.Children.Add(border);
            }
            obj_pageindex.Text = (SelectWhere.NowPage + 1).ToString();
            obj_totalcount.Text = SelectWhere.PageCount.ToString();
        }
        /// <summary>
        /// Reads the whole file into memory and decodes from that stream. Freeze makes the finished
        /// image usable from other threads. Any exception, such as an absent or unreadable file,
        /// returns false, and bitmap may already have been replaced by then.
        /// </summary>
        public bool LoadImage(string imgpath, ref BitmapImage bitmap)
        {
            try
            {
                using (MemoryStream ms = new MemoryStream(File.ReadAllBytes(imgpath)))
                {
                    bitmap = new BitmapImage();
                    // Decoding at 100 pixels high keeps thumbnails small in memory; the card's
                    // Image is 120 high.
                    bitmap.DecodePixelHeight = 100;
                    bitmap.BeginInit();
                    bitmap.CacheOption = BitmapCacheOption.OnLoad;
                    bitmap.StreamSource = ms;
                    //位图的CacheOption属性为BitmapCacheOption.OnLoad，
                    //可以在调用 EndInit 方法之后立即释放流
                    bitmap.EndInit();
                    bitmap.Freeze();
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Builds one card: a Border named Click_&lt;Id&gt; around a StackPanel holding the
        /// thumbnail, the file name and a hidden button bar. When the thumbnail file does not exist
        /// or fails to load, the placeholder under exePath\Image is used. If that does not exist
        /// either, Source remains a BitmapImage that was never initialised.
        /// </summary>
        private Border CreateTemp(According_Model model)
        {
            string filepath = model.ImgPath;
            bool exl = File.Exists(filepath);
            string no_img = exePath + "\\Image\\缺少图片.png";
            if (!exl)
            {
                filepath = exePath + "\\Image\\缺少图片.png";
            }
            BitmapImage Source = new BitmapImage();
            if (File.Exists(filepath))
            {
                if (!LoadImage(filepath, ref Source))
                {
                    LoadImage(no_img, ref Source);
                }
            }


            Thickness BorderThickness = new Thickness(1);
            Thickness Margin1 = new Thickness(10, 10, 0, 0);
            Thickness Margin2 = new Thickness(5, 10, 5, 0);
            Thickness Margin3 = new Thickness(20, 10, 0, 0);
            Thickness Margin4 = new Thickness(5, 5, 0, 5);
            Thickness Margin5 = new Thickness(0, 0, 0, 0);
            Thickness Margin6 = new Thickness(20, 0, 0, 0);
            Brush foreground = obj_biaoti.Foreground;
            Brush bg = obj_body.Background;
            Border border = new Border()
            {
                Margin = Margin1,
                Width = 260,
                Height = 168,
                BorderThickness = BorderThickness,
                BorderBrush = Brushes.Black,
            };
            // Img_MouseLeftButtonDown reads the Id back from this name, e.g. Click_7 gives 7.
            border.Name = "Click_" + model.Id.ToString();
            StackPanel stackPanel = new StackPanel()
            {
                Margin = Margin2,
                Background = bg,
                Cursor = Cursors.Hand,
            };
            if (IsBaoCun)
            {
                stackPanel.ToolTip = "双击替换保存";
            }
            else
            {
                stackPanel.ToolTip = "双击直接打开";
            }
            stackPanel.MouseDown += Img_MouseLeftButtonDown;
            stackPanel.MouseEnter += Img_MouseEnter;
            stackPanel.MouseLeave += Img_MouseLeave;
            Image image = new Image() { Height = 120, Source = (ImageSource)Source };
            TextBlock textBlock = new TextBlock() { Text = model.FileName, HorizontalAlignment = HorizontalAlignment.Center, Margin = Margin3, FontSize = 12 };
            // The negative top margin pulls the bar 90 pixels up over the thumbnail. It starts
            // Hidden, and only the hover handlers in open mode show it.
            StackPanel buttonBar = new StackPanel()
            {
                Width = 160,
                Orientation = Orientation.Horizontal,
                Height = 23,
                Margin = new Thickness(0, -90, 0, 0),
                Visibility = Visibility.Hidden,
            };
            // Both buttons carry the same Click_<Id> name, which BtnOpen_Click and BtnDel_Click
            // split on the underscore.
            System.Windows.Controls.Button btnOpen = new System.Windows.Controls.Button()
            {
                Name = "Click_" + model.Id.ToString(),
                Width = 70,
                Height = 23,
                Content = "打开",
                Foreground = Brushes.White,
                Margin = Margin5,
                Background = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 68, 72, 81))
            };
            btnOpen.Click += BtnOpen_Click;
            System.Windows.Controls.Button btnDel = new System.Windows.Controls.Button()
            {
                Name = "Click_" + model.Id.ToString(),
                Width = 70,
                Height = 25,
                Content = "删除",
                Foreground = Brushes.White,
                Margin = Margin6,
                Background = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 68, 72, 81))
            };
            btnDel.Click += BtnDel_Click;
            border.Child = stackPanel;
            // Child order matters: the hover handlers fetch the button bar as visual child index
            // 2, so it must stay third, after the image and the name.
            stackPanel.Children.Add(image);
            stackPanel.Children.Add(textBlock);
            stackPanel.Children.Add(buttonBar);

            buttonBar.Children.Add(btnOpen);
            buttonBar.Children.Add(btnDel);

            return border;
        }


        private void Img_MouseLeave(object sender, MouseEventArgs e)
        {
            if (!IsBaoCun)
            {
                StackPanel stackPanel = (StackPanel)sender;
                StackPanel buttonBar = (StackPanel)VisualTreeHelper.GetChild(stackPanel, 2);
                buttonBar.Visibility = Visibility.Hidden;
            }
        }

        private void Img_MouseEnter(object sender, MouseEventArgs e)
        {
            if (!IsBaoCun)
            {
                StackPanel stackPanel = (StackPanel)sender;
                StackPanel buttonBar = (StackPanel)VisualTreeHelper.GetChild(stackPanel, 2);
                buttonBar.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Finds the clicked card's file by Id through the parent Border's name, using -1 when the
        /// name has no underscore part, so no entry matches. One click resets the other cards via
        /// Clear, highlights this card in white and puts its name in the name box. A double click
        /// asks before overwriting in save mode, or opens directly in open mode. WPF reports
        /// ClickCount 1 on the first press, so a double click also runs the single-click case
        /// first.
        /// </summary>
        private void Img_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Border border = (Border)VisualTreeHelper.GetParent((StackPanel)sender);
            string id = border.Name.Split('_').Length > 1 ? border.Name.Split('_')[1] : "-1";
            var x = InitialData.Find(item => item.Id.ToString() == id);
            
            switch (e.ClickCount)
            {
                case 1:
                    if (x != null)
                    {
                        Clear();
                        obj_selectPath.Text = x.FileName;
                        border.BorderBrush = new SolidColorBrush(Color.FromArgb(255, 255, 255, 255));
                    }
                    break;
                case 2:
                    if (x != null)
                    {
                        if (IsBaoCun)
                        {
                            //x.FilePath保存方案路径（直接替换该路径下的文件）
                            if (System.Windows.Forms.MessageBox.Show("已存在当前文件是否替换？", "存在", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                            {
                                OnEnterSavePath?.Invoke(x.FilePath);
                            }
                        }
                        else
                        {
                            //x.FilePath打开户型路径（关闭当前文件，打开该路径下户型文件）
                            OnEnterSelectPath(x.FilePath);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// 清除选中样式
        /// </summary>
        public void Clear()
        {
            // Walks the direct visual children of wrap, which CreateElement fills only with card
            // Borders, and sets each border back to black.
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(wrap); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(wrap, i);
                if (child.GetType() == typeof(Border))
                {
                    (child as Border).BorderBrush = Brushes.Black;
                }
            }
        }
 
        /// <summary>
        /// Raises OnEnterSelectPath with the card's file path; an Id no longer in InitialData does
        /// nothing.
        /// </summary>
        private void BtnOpen_Click(object sender, RoutedEventArgs e)
        {
            Button button = (Button)sender;
            string id = button.Name.Split('_')[1];
            According_Model according = InitialData.Find(x => x.Id.ToString() == id);
            if (according != null)
            {
                OnEnterSelectPath(according.FilePath);
            }
        }

        /// <summary>
        /// After confirmation, deletes the design file and its thumbnail when each exists. It then
        /// reloads the folder, reapplies the current filter and redraws. The reload renumbers Ids,
        /// and the current page index is kept.
        /// </summary>
        private void BtnDel_Click(object sender, RoutedEventArgs e)
        {
            if (System.Windows.Forms.MessageBox.Show("确认删除？", "删除", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                Button button = (Button)sender;
                string id = button.Name.Split('_')[1];
                According_Model according = InitialData.Find(x => x.Id.ToString() == id);
                if (according != null)
                {
                    if (File.Exists(according.FilePath))
                    {
                        File.Delete(according.FilePath);
                    }
                    if (File.Exists(according.ImgPath))
                    {
                        File.Delete(according.ImgPath);
                    }
                    GetFileData();
                    SelectAccording(SelectWhere);
                    CreateElement();
                }
            }
        }
        /// <summary>
        /// Both order buttons return to the first page and re-sort the current filtered list
        /// without filtering again; Orderby true makes CreateElement list newest first.
        /// </summary>
        private void Btn_Click_OrderByAsc(object sender, RoutedEventArgs e)
        {
            SelectWhere.NowPage = 0;
            SelectWhere.Orderby = true;
            CreateElement();
        }

        private void Btn_Click_OrderByDesc(object sender, RoutedEventArgs e)
        {
            SelectWhere.NowPage = 0;
            SelectWhere.Orderby = false;
            CreateElement();
        }
        /// <summary>
        /// Lets the dialog be dragged by holding the left button on any part that passes this event
        /// up to the window.
        /// </summary>
        private void Window_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                DragMove();
            }
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            HiddenThis();
        }
        /// <summary>
        /// Moves back only when NowPage is above 0.
        /// </summary>
        private void Btn_Click_PerPage(object sender, RoutedEventArgs e)
        {
            if (SelectWhere.NowPage - 1 >= 0)
            {
                SelectWhere.NowPage--;
                CreateElement();
            }
        }

        /// <summary>
        /// Moves forward only while NowPage + 1 is below PageCount, e.g. with 3 pages NowPage stops
        /// at 2.
        /// </summary>
        private void Btn_Click_NextPage(object sender, RoutedEventArgs e)
        {
            if (SelectWhere.NowPage + 1 < SelectWhere.PageCount)
            {
                SelectWhere.NowPage++;
                CreateElement();
            }
        }


        /// <summary>
        /// Saves under the typed name. An exact, case-sensitive match with an existing FileName
        /// asks before overwriting; otherwise it saves straight away. The path passed on is
        /// BasePath plus the bare name with no extension, so the subscriber adds one. Empty or
        /// whitespace-only input does nothing.
        /// </summary>
        private void Btn_Click_Enter(object sender, RoutedEventArgs e)
        {
            string path = obj_selectPath.Text;
            if (!string.IsNullOrWhiteSpace(obj_selectPath.Text))
            {
                var x = InitialData.Find(item => item.FileName == path);
                if (x != null)
                {
                    if (System.Windows.Forms.MessageBox.Show("已存在当前文件是否替换？", "存在", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                    {
                        //替换当前信息（新建户型文件）
                        OnEnterSavePath?.Invoke(BasePath + "\\" + path);
                    }
                }
                else
                {
                    //新建户型信息
                    OnEnterSavePath?.Invoke(BasePath + "\\" + path);
                }
            }
        }
    }
    /// <summary>
    /// One listed design file. Id is its position in the last folder load.
    /// </summary>
    internal class According_Model : ICloneable
    {
        /// <summary>
        /// Id值
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// 户型的名字
        /// </summary>
        public string FileName { get; set; }
        /// <summary>
        /// 户型的地址
        /// </summary>
        public string FilePath { get; set; }
        /// <summary>
        /// 户型的图片
        /// </summary>
        public string ImgPath { get; set; }
        /// <summary>
        /// 户型的创建时间
        /// </summary>
        public DateTime CreateTime { get; set; }
        /// <summary>
        /// MemberwiseClone copies all five properties. They are ints, strings and a DateTime, so
        /// the copy shares no mutable state with the original.
        /// </summary>
        public According_Model Clone()
        {
            return (According_Model)this.MemberwiseClone();
        }
        #region ICloneable 成员
        object ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion
    }
    /// <summary>
    /// Filter, sort and paging state for the dialog, kept in SelectWhere. ShowCount fixes 9 cards
    /// per page, and StartTime and EndTime are DateTime ticks where 0 disables that bound.
    /// </summary>
    internal class SelectModel : According_Model
    {
        public int NowPage = 0;
        public int ShowCount = 9;
        /// <summary>
        /// True means newest first, because CreateElement reverses an ascending sort.
        /// </summary>
        public bool Orderby = true;
        public int PageCount = 0;
        public int TotalCount = 0;
        /// <summary>
        /// 户型的名字
        /// </summary>
        public string SelectName { get; set; }
        /// <summary>
        /// 户型的开始创建时间
        /// </summary>
        public long StartTime { get; set; }
        /// <summary>
        /// 户型的结束创建时间
        /// </summary>
        public long EndTime { get; set; }
    }
}
