/*
 * Shows a floating tip window for one entry of a list of tip records, and keeps which entries the
 * user dismissed as JSON in a file under the folder given to SetPath. GetTitledate runs on a
 * background delegate: it loads the saved JSON and, unless the saved switch turns tips off,
 * rebuilds the list from the service records, keeping a dismissal only while an entry's
 * UpdateTimes is unchanged. Set_ShowData looks up an entry by Sign and hands it to SetShowContext,
 * which sizes, places, fills and shows the window. Dismissing an entry or changing the switch
 * writes the JSON and then reloads the list. SetPath has to run before any load or save, since all
 * of them use SaveFilePath.
 */
using GarraVia;
using VelsaLix;
using Newtonsoft.Json;
using WpfAnimatedGif;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.Diagnostics;
using System.IO;

namespace quarovia.ChildForm
{
    /// <summary>
    /// Win_Title.xaml 的交互逻辑
    /// </summary>
    public partial class Win_Title : Window
    {
        /// <summary>
        /// 当前操作头条
        /// </summary>
        public TitleModel optTitle;

        /// <summary>
        /// 父容器坐标
        /// </summary>
        double Parent_H = 0;
        /// <summary>
        /// Origin passed to SetLoction; the window's Left and Top are this origin plus the offsets
        /// below.
        /// </summary>
        double Parent_V = 0;

        /// <summary>
        /// 容器偏移量
        /// </summary>
        double H_OffSet = 0;
        /// <summary>
        /// SetOffSetLoction resets these to 240 and 80 on every call, and StackPanel_MouseLeave
        /// overwrites them with the offset left by a drag.
        /// </summary>
        double V_OffSet = 0;

        /// <summary>
        /// 父容器宽度
        /// </summary>
        public double Parent_Width;
        public double Parent_Height;

        /// <summary>
        /// 需要隐藏的头条数据 序列化到本地
        /// </summary>
        public TitleModelS modelS = new TitleModelS();

        /// <summary>
        /// 保存头条的路径
        /// </summary>
        public String SaveFilePath = "";

        public Win_Title()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 根据标识展示头条
        /// </summary>
        /// <param name="sign"></param>
        /// <returns>是否可用</returns>
        public bool Set_ShowData(string sign)
        {
            bool canShow = false;
            // While allModel is null the window is left as it is and false is returned.
            if (modelS.allModel != null)
            {
                // Only entries still enabled for the user match, so a dismissed or unknown sign
                // goes to the branch that hides the window.
                TitleModel model = modelS.allModel.Find(x => x.Sign == sign && x.User_ShowState == true);
                if (model != null)
                {
                    if (optTitle != null)
                    {
                        // The same entry already on screen returns true without redrawing, so
                        // repeated calls keep the current size and position.
                        if (optTitle.Sign == model.Sign)
                        {
                            return true;
                        }
                    }
                    //模型叫教程
                    if (string.IsNullOrWhiteSpace(model.VdioUrl))
                    {
                        // The video button is visible only when the entry has a non-blank VdioUrl.
                        Btn_GKYS.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        Btn_GKYS.Visibility = Visibility.Visible;
                    }
                    // canShow is true once an entry is found, even when SetShowContext then hides
                    // the window because the entry's ShowState is false.
                    canShow = true;
                    SetShowContext(model);
                }
                else
                {
                    ThisHidden();
                }
            }
            return canShow;
        }

        /// <summary>
        /// 设置保存路径
        /// </summary>
        /// <param name="exePath">编辑器路径</param>
        public void SetPath(String exePath)
        {
            // Plain concatenation, so exePath needs its own trailing separator: a folder path
            // ending in a backslash gives TitleCache.txt inside that folder.
            SaveFilePath = exePath + @"TitleCache.txt";
        }

        /// <summary>
        /// 获取数据
        /// </summary>
        public void GetTitledate()
        {
            //异步调用方式
            new Action(() =>
            {
                //查看本地隐藏的设置
                var oldModelS = ReadNotTitle();
                // Saved state replaces modelS, so its allModel is the list the merge below
                // compares against.
                if (oldModelS != null)
                {
                    modelS = oldModelS;
                    // With the saved switch off, the list is emptied and the service is not asked,
                    // so Set_ShowData finds nothing to show.
                    if (!modelS.IsShowTitle)
                    {
                        modelS.allModel.Clear();
                        return;
                    }
                }
                //用户缓存
                List<TitleModel> allmodels = new List<TitleModel>();
                List<LorriVo.Result_TitleModel> datas = BRIRIVIK.RightMenuServices.GetTiTleData();
                if (datas != null)
                {
                    foreach (var item in datas)
                    {
                        // Records with ShowState false are dropped and never reach allModel.
                        if (item.ShowState)
                        {
                            TitleModel tmodel = new TitleModel();
                            tmodel.Sign = item.Sign;
                            tmodel.Title = item.Title;
                            tmodel.Content = item.Content;
                            tmodel.ShowState = item.ShowState;
                            tmodel.UpdateTimes = item.UpdateTimes;
                            tmodel.XLoc = item.XLoc;
                            tmodel.YLoc = item.YLoc;
                            tmodel.Width = item.Width;
                            tmodel.Height = item.Height;
                            tmodel.User_ShowState = true;
                            // Enum.Parse throws when the direction text is not a member name,
                            // which ends this load before allModel is replaced.
                            tmodel.H_Direction = (HorizontalDirection)Enum.Parse(typeof(HorizontalDirection), item.H_Direction);
                            tmodel.V_Direction = (VerticalDirection)Enum.Parse(typeof(VerticalDirection), item.V_Direction);
                            tmodel.VdioUrl = item.VdioUrl;
                            if (modelS.allModel != null)
                            {
                                TitleModel model = modelS.allModel.Find(x => x.Sign == item.Sign);
                                if (model != null)
                                {
                                    // A dismissal survives only while UpdateTimes matches: saved
                                    // entry with UpdateTimes 3 and User_ShowState false, service
                                    // sends 3, it stays hidden; service sends 4, User_ShowState
                                    // stays true and it shows again.
                                    if (model.UpdateTimes == item.UpdateTimes)
                                    {
                                        tmodel.User_ShowState = model.User_ShowState;
                                    }
                                }
                            }
                            allmodels.Add(tmodel);
                        }
                    }
                }
                // allModel is replaced only after the whole new list is built, so the previous
                // list stays in place until then.
                modelS.allModel = allmodels;
                return;
            }).BeginInvoke(null, null);//异步
        }
        /// <summary>
        /// 展示头条
        /// </summary>
        /// <param name="title"></param>
        /// <returns></returns>
        public void SetShowContext(TitleModel title)
        {
            // The window is hidden before resizing and moving, and shown again only for an entry
            // whose ShowState is true.
            Hide();
            if (title.ShowState)
            {
                optTitle = title;
                SetThisWidthAndHeight(title.Width, title.Height);
                SetOffSetLoction();
                SetShowText(title.Title, title.Content, title.ImagePath);
                Show();
                // After Show the height is set again from the laid-out text:
                // txtContext.ActualHeight plus 60, e.g. 120 gives 180, replacing the clamped
                // height from SetThisWidthAndHeight.
                double h = txtContext.ActualHeight;
                this.Height = h + 40 + 20;
                this.Height = txtContext.ActualHeight + 40 + 20;
            }
            else
            {
                optTitle = null;
                ThisHidden();
            }
        }

        public void SetParent_WindthHeight(double width, double height)
        {
            Parent_Width = width;
            Parent_Height = height;
        }

        /// <summary>
        /// 设置大小
        /// </summary>
        /// <param name="width"></param>
        /// <param name="height"></param>
        public void SetThisWidthAndHeight(double width, double height)
        {
            // Sizes are raised to at least 150 wide and 100 high, e.g. 120 by 300 becomes 150 by
            // 300.
            width = width < 150 ? 150 : width;
            height = height < 100 ? 100 : height;
            this.Width = width;
            this.Height = height;
        }

        /// <summary>
        /// 设置位置
        /// </summary>
        public void SetOffSetLoction()
        {
            // Without a current entry the window is not moved and the offsets keep their values.
            if (optTitle == null)
            {
                return;
            }

            // Fixed offsets of 240 right and 80 down from the origin, e.g. origin 200, 100 gives
            // Left 440 and Top 180.
            V_OffSet = 80;
            H_OffSet = 240;
            Left = Parent_H + H_OffSet;
            Top = Parent_V + V_OffSet;
        }

        /// <summary>
        /// 设置原点
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        public void SetLoction(double x, double y)
        {
            // Stores the new origin and repositions at once, which also resets the offsets.
            Parent_H = x;
            Parent_V = y;
            SetOffSetLoction();
        }

        /// <summary>
        /// 设置展示内容
        /// </summary>
        /// <param name="title">标题</param>
        /// <param name="context">内容</param>
        /// <param name="imgPath">图片</param>
        public void SetShowText(String title, String context, String imgPath)
        {
            txtTitle.Text = title;
            txtContext.Text = context;
            // A blank imgPath collapses the image element.
            if (!String.IsNullOrWhiteSpace(imgPath))
            {
                BitmapImage image = new BitmapImage();

                image.BeginInit();
                // The image shown is the TitleImageUrl address whatever imgPath holds; imgPath only
                // decides whether an image is loaded.
                image.UriSource = new Uri(System.Configuration.ConfigurationManager.AppSettings["TitleImageUrl"] ?? "http://203.0.113.25/vtour/timg.gif", UriKind.Absolute);
                image.EndInit();

                // ImageBehavior from WpfAnimatedGif plays the image frames when the source is an
                // animated GIF.
                ImageBehavior.SetAnimatedSource(img, image);
                img.Visibility = Visibility.Visible;
            }
            else
            {
                img.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// 按下鼠标时拖动窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StackPanel_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            var ddd = Left;
            var ggg = Top;
            // DragMove returns when the mouse button is released; the new offset is recorded when
            // the pointer leaves the panel.
            this.DragMove();
        }
        /// <summary>
        /// 停止拖动时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StackPanel_MouseLeave(object sender, MouseEventArgs e)
        {
            // Offset of the dragged window from the origin, e.g. Left 500 with Parent_H 200 stores
            // 300.
            H_OffSet = Left - Parent_H;
            V_OffSet = Top - Parent_V;
        }

        /// <summary>
        /// 默认隐藏这个条
        /// </summary>
        public void ThisHidden()
        {
            // Clearing the current entry makes the next Set_ShowData redraw even for the same
            // sign.
            if (optTitle != null)
            {
                optTitle = null;
            }
            this.Hide();
        }

        /// <summary>
        /// Marks the given entry as dismissed and saves it before hiding.
        /// </summary>
        public void ThisHidden(TitleModel optTitle)
        {
            if (optTitle != null)
            {
                SaveToNotTitle(optTitle);
                optTitle = null;
            }
            this.Hide();
        }

        /// <summary>
        /// 用户点击关闭时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SetNotTitle(object sender, RoutedEventArgs e)
        {
            // Closing only hides: the entry stays enabled in allModel and shows again on the next
            // Set_ShowData with its sign.
            ThisHidden();

        }

        /// <summary>
        /// 用户点击下一次不再显示时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ThisNotTitle(object sender, RoutedEventArgs e)
        {
            // Dismisses the current entry until the service sends a different UpdateTimes for it.
            ThisHidden(optTitle);

        }

        /// <summary>
        /// 用户剔除列表
        /// </summary>
        public void SaveToNotTitle(TitleModel model)
        {
            if (modelS != null)
            {
                // An unknown sign changes nothing and writes no file.
                TitleModel changeModle = modelS.allModel.Find(x => x.Sign == model.Sign);
                if (changeModle != null) { changeModle.User_ShowState = false;
                    SaveToNotTitle();
                }
            }
        }
        /// <summary>
        /// 保存用户取消的通知
        /// </summary>
        public void SaveToNotTitle()
        {
            // Overwrites the file with all of modelS, shown entries and IsShowTitle included, then
            // reloads so the merge starts from what was just written.
            string jsonstr = JsonConvert.SerializeObject(modelS);
            StreamWriter sw = new StreamWriter(SaveFilePath, false);
            sw.Write(jsonstr);
            sw.Close();
            GetTitledate();
        }

        /// <summary>
        /// 读取...
        /// </summary>
        /// <returns></returns>
        public TitleModelS ReadNotTitle()
        {
            // A new, empty TitleModelS is returned when there is no file or when parsing throws.
            TitleModelS models = new TitleModelS();
            if (File.Exists(SaveFilePath))
            {
                //1.1创建输入流对象
                StreamReader sr = new StreamReader(SaveFilePath, Encoding.UTF8);
                string jsonText = "";
                string data = "";
                //3.进行读取流，指导最后为止
                while ((data = sr.ReadLine()) != null)
                {
                    // Lines are joined without line breaks; the JSON written by SaveToNotTitle is
                    // on one line.
                    jsonText = jsonText + data;
                }
                //4.关闭流
                sr.Close();
                try
                {
                    //反序列化本地保存的设置
                    models = JsonConvert.DeserializeObject<TitleModelS>(jsonText);
                }
                catch (Exception)
                {
                    //为空可以吞掉
                }
            }

            return models;
        }

        /// <summary>
        /// 删除本地缓存并重新获取数据
        /// </summary>
        public void DeleteCache()
        {
            // Only an existing file leads to a reload; with no file nothing happens.
            if (System.IO.File.Exists(SaveFilePath))
            {
                System.IO.File.Delete(SaveFilePath);
                GetTitledate();
            }
        }
        public void SetShowTitle(bool isShow)
        {
            // An unchanged value leads to no save and no reload.
            if (modelS.IsShowTitle == isShow)
            {
                return;
            }
            if (!isShow)
            {
                // Turning tips off hides the window first; the reload started by the save then
                // clears the list because IsShowTitle is false.
                ThisHidden();
            }
            modelS.IsShowTitle = isShow;
            SaveToNotTitle();
        }
        public bool GetIsShowTitle()
        {
            return modelS.IsShowTitle;
        }
        /// <summary>
        /// 关闭向导窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_GBXD_Click(object sender, RoutedEventArgs e)
        {
            // The dialog blocks until closed, and only then is the switch turned off and saved.
            quarovia.Popup.CXMessageBox box = new Popup.CXMessageBox(Popup.BoxType.Info, "今后不再显示向导窗口，如果要重新显示请到参数设置开启。");
            box.ShowDialog();
            this.SetShowTitle(false);
        }
        /// <summary>
        /// 跳转教程页面 或 VDio
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_GKYS_Click(object sender, RoutedEventArgs e)
        {
            Uri videoUri;
            // Only an absolute http or https address is opened through the shell; any other value
            // does nothing.
            if (optTitle != null && optTitle.VdioUrl != ""
                && Uri.TryCreate(optTitle.VdioUrl, UriKind.Absolute, out videoUri)
                && (videoUri.Scheme == Uri.UriSchemeHttp || videoUri.Scheme == Uri.UriSchemeHttps))
            {
                Process.Start(videoUri.AbsoluteUri);
            }
        }
    }
}
