/*
 * Handles the title-bar image buttons of the right-hand menu window and the save and open flows
 * that run through the shared Win_ShowSaveFile dialog. Each image's MouseDown raises its opacity
 * and runs its action. Its MouseUp resets the picture and fades it out. Both handlers choose what
 * to do from the image's Name. Saving and opening both point the one dialog instance at a folder
 * under the working directory, subscribe once to its path event, then hand the chosen path to
 * mainWindow, which reports back through a bool callback.
 */
using JallaNex;
using LorriVo;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using Newtonsoft.Json;
using WpfAnimatedGif;
using static quarovia.UC_Control.Uc_HardDecorate;

namespace quarovia
{
    public partial class Win_RightMenu : Window
    {
        /// <summary>
        /// Plain data holder with no logic. ChinderLoadModel refers to another LoadingModel, so
        /// instances can form a chain.
        /// </summary>
        public class LoadingModel
        {
            public long LoadID;
            public int Load_Index { get; set; }
            public List<FileInfo> LoadDT { get; set; }
            public string LoadPath { get; set; }
            public MainType mainType { get; set; }
            public string BigClass { get; set; }
            public LoadingModel ChinderLoadModel { get; set; }
        }

        #region 界面动画效果


        /// <summary>
        /// Shared MouseDown handler for the title-bar images. It switches on the sender's Name, so
        /// a renamed XAML element falls into the default case and does nothing. Each case first
        /// brightens the pressed image by 0.2 opacity, e.g. 0.4 becomes 0.6, or sets it to 1 once
        /// it has reached 1, and then runs that image's action. IsMouseDown stays true until
        /// Uc_Image_MouseUp clears it.
        /// </summary>
        private void Uc_Image_MouseDown(object sender, MouseButtonEventArgs e)
        {
            IsMouseDown = true;

            Image img = (Image)sender;
            // The sender is cast to Image, so this handler must only be attached to Image
            // elements.
            switch (img.Name)
            {
                case "Back":

                    if (Back.Opacity >= 1)
                    {
                        Back.Opacity = 1;
                    }
                    else
                    {
                        Back.Opacity += 0.2d;
                    }
                    // Back closes this window directly on the press, not on release.
                    this.Close();
                    break;
                case "image_Left":

                    if (image_Left.Opacity >= 1)
                    {
                        image_Left.Opacity = 1;

                    }
                    else
                    {
                        image_Left.Opacity += 0.2d;
                        // While the user option panel is open, image_Left is held at 0.8 instead
                        // of the raised value.
                        if (IsOpenUserOption)
                        {
                            image_Left.Opacity = 0.8d;
                        }
                    }

                    break;
                case "Enlargement":

                    if (Enlargement.Opacity >= 1)
                    {
                        Enlargement.Opacity = 1;
                    }
                    else
                    {
                        Enlargement.Opacity += 0.2d;
                    }
                    // WorkingArea excludes the taskbar. The enlarged size below is that area minus
                    // 3 pixels, and that exact height is what marks the window as enlarged.
                    System.Drawing.Rectangle rectangle = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea;
                    System.Drawing.Rectangle rectangle1 = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
                    // Toggle test: a height of working height minus 3, e.g. 1037 for a 1040-pixel
                    // working area, means the window is enlarged. In that case it goes back to the
                    // stored WinHigh by WinWidth, centred in the working area. Any other height
                    // enlarges it.
                    if (this.Height == ((double)rectangle.Height - 3))
                    {
                        this.Height = WinHigh;
                        this.Width = WinWidth;
                        // Centring example: a working area 1040 high and a 600-high window give
                        // Top = (1040 - 600) / 2 = 220.
                        this.Top = (rectangle.Height - this.Height) / 2;
                        this.Left = (rectangle.Width - this.Width) / 2;
                    }
                    else
                    {
                        this.Top = rectangle.Top;
                        this.Left = rectangle.Left;
                        this.Height = (double)rectangle.Height - 3;
                        this.Width = (double)rectangle.Width - 3;
                    }

                    break;
                case "Button_Top":
                    if (Button_Top.Opacity >= 1)
                    {
                        Button_Top.Opacity = 1;
                    }
                    else
                    {
                        Button_Top.Opacity += 0.2d;
                    }
                    // Forwards to image_Left_Click with the pressed image as sender and this mouse
                    // event as its arguments. The next three buttons follow the same pattern.
                    image_Left_Click(Button_Top, e);
                    break;
                case "Button_Save":
                    if (Button_Save.Opacity >= 1)
                    {
                        Button_Save.Opacity = 1;
                    }
                    else
                    {
                        Button_Save.Opacity += 0.2d;
                    }
                    image_Left_Click(Button_Save, e);
                    break;
                case "Button_StyleBar":
                    if (Button_StyleBar.Opacity >= 1)
                    {
                        Button_StyleBar.Opacity = 1;
                    }
                    else
                    {
                        Button_StyleBar.Opacity += 0.2d;
                    }
                    // As with image_Left, an open user option panel pins this image at 0.8 before
                    // its action runs.
                    if (IsOpenUserOption)
                    {
                        Button_StyleBar.Opacity = 0.8d;
                    }
                    image_Left_Click(Button_StyleBar, e);
                    break;
                case "Button_ImportStyle":
                    if (Button_ImportStyle.Opacity >= 1)
                    {
                        Button_ImportStyle.Opacity = 1;
                    }
                    else
                    {
                        Button_ImportStyle.Opacity += 0.2d;
                    }
                    image_Left_Click(Button_ImportStyle, e);
                    break;
                case "Button_FrieaeClick":
                    if (Button_FrieaeClick.Opacity >= 1)
                    {
                        Button_FrieaeClick.Opacity = 1;
                    }
                    else
                    {
                        Button_FrieaeClick.Opacity += 0.2d;
                    }
                    friendClick();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Shared MouseUp handler. It clears IsMouseDown, reloads the image's resource picture and
        /// animates its opacity from the current value to 0 over 100 ms, so the button fades back
        /// out after the press. As in MouseDown, names not listed here are ignored.
        /// </summary>
        private void Uc_Image_MouseUp(object sender, MouseButtonEventArgs e)
        {
            IsMouseDown = false;
            Image img = (Image)sender;
            switch (img.Name)
            {
                case "Back":
                    // Relative pack-style URI into this assembly's resources; the path must match
                    // a resource compiled into the quarovia assembly.
                    Back.Source = new BitmapImage(new Uri(@"/quarovia;component/Resources/立即退出res/立即退出.png", UriKind.Relative));
                    DoubleAnimation animationBack = new DoubleAnimation(Back.Opacity, 0, TimeSpan.FromMilliseconds(100));
                    Back.BeginAnimation(Image.OpacityProperty, animationBack);
                    break;
                case "image_Left":
                    image_Left.Source = new BitmapImage(new Uri(@"/quarovia;component/Resources/立即退出res/返回.png", UriKind.Relative));
                    DoubleAnimation animationLeft = new DoubleAnimation(image_Left.Opacity, 0, TimeSpan.FromMilliseconds(100));
                    image_Left.BeginAnimation(Image.OpacityProperty, animationLeft);
                    break;
                case "Enlargement":
                    Enlargement.Source = new BitmapImage(new Uri(@"/quarovia;component/Resources/立即退出res/放大缩小.png", UriKind.Relative));
                    DoubleAnimation animationEnlargement = new DoubleAnimation(Enlargement.Opacity, 0, TimeSpan.FromMilliseconds(100));
                    Enlargement.BeginAnimation(Image.OpacityProperty, animationEnlargement);
                    break;
                case "Button_Top":
                    Button_Top.Source = new BitmapImage(new Uri(@"/quarovia;component/Resources/立即退出res/js换肤_旧版.png", UriKind.Relative));
                    DoubleAnimation animationTop = new DoubleAnimation(Button_Top.Opacity, 0, TimeSpan.FromMilliseconds(100));
                    Button_Top.BeginAnimation(Image.OpacityProperty, animationTop);
                    break;
                case "Button_Save":
                    Button_Save.Source = new BitmapImage(new Uri(@"/quarovia;component/Resources/立即退出res/保存.png", UriKind.Relative));
                    DoubleAnimation animationSave = new DoubleAnimation(Button_Save.Opacity, 0, TimeSpan.FromMilliseconds(100));
                    Button_Save.BeginAnimation(Image.OpacityProperty, animationSave);
                    break;
                case "Button_StyleBar":
                    Button_StyleBar.Source = new BitmapImage(new Uri(@"/quarovia;component/Resources/立即退出res/工具.png", UriKind.Relative));
                    DoubleAnimation animationStyle = new DoubleAnimation(Button_StyleBar.Opacity, 0, TimeSpan.FromMilliseconds(100));
                    Button_StyleBar.BeginAnimation(Image.OpacityProperty, animationStyle);
                    break;
                case "Button_ImportStyle":
                    Button_ImportStyle.Source = new BitmapImage(new Uri(@"/quarovia;component/Resources/立即退出res/导出apk.png", UriKind.Relative));
                    DoubleAnimation animationImport = new DoubleAnimation(Button_ImportStyle.Opacity, 0, TimeSpan.FromMilliseconds(100));
                    Button_ImportStyle.BeginAnimation(Image.OpacityProperty, animationImport);
                    break;
                case "Button_FrieaeClick":
                    Button_FrieaeClick.Source = new BitmapImage(new Uri(@"/quarovia;component/Resources/立即退出res/社区.png", UriKind.Relative));
                    DoubleAnimation animationFrieae = new DoubleAnimation(Button_FrieaeClick.Opacity, 0, TimeSpan.FromMilliseconds(100));
                    Button_FrieaeClick.BeginAnimation(Image.OpacityProperty, animationFrieae);
                    break;
                default:
                    break;
            }
        }

        #endregion

        // 保存方案功能

        private Win_ShowSaveFile win_SaveFolder = new Win_ShowSaveFile();

        /// <summary>
        /// Opens the shared dialog on &lt;working directory&gt;\Save\. Any non-empty name passed to
        /// ShowThis switches the dialog to save mode and pre-fills its name box, here with the
        /// current house name. An empty house name text opens it in listing mode instead.
        /// </summary>
        private void BtnSave_Click(object sender, RoutedEventArgs e)
        {
            //使用保存文件管理界面
            mainWindow.mainWindow.home_page.SelectPage();
            string SaveFilePath = System.IO.Directory.GetCurrentDirectory() + @"\Save\";
            win_SaveFolder.BasePath = SaveFilePath;
            win_SaveFolder.IsXinJian = false;
            win_SaveFolder.ShowThis(mainWindow.mainWindow.HoseNameText.Text);
            // win_SaveFolder is one instance reused for every click, so the handler is removed
            // before it is added. Without the removal, each click would add another subscription,
            // and one save would run once per earlier click.
            win_SaveFolder.OnEnterSavePath -= Win_SaveFolder_OnEnterSavePath;
            win_SaveFolder.OnEnterSavePath += Win_SaveFolder_OnEnterSavePath;
            // Hides this menu window while the dialog is in use.
            Opacity = 0;
        }

        #region 保存方案

        /// <summary>
        /// Runs when the dialog reports a save target. The path is given a .cxf ending if it lacks
        /// one. The save itself runs on a thread-pool thread, so the UI keeps drawing the loading
        /// indicator. addSaveModel receives MakeSaveFiles' bool result on that same worker thread.
        /// </summary>
        private void Win_SaveFolder_OnEnterSavePath(string path)
        {
            HandyControl.Controls.EasyLoading.InvokeShow("请稍后...");
            Action<bool> addSaveModel = new Action<bool>((b) =>
            {
                if (b)
                {
                    //保存成功
                    win_SaveFolder.HiddenThis();
                    HandyControl.Controls.EasyLoading.HideGlobal();
                    MessageBox.Show("保存成功");
                    // Selecting the home page and refreshing the data grid go through the
                    // application dispatcher, so those controls are touched on the UI thread.
                    App.Current.Dispatcher.Invoke(new Action(() => { mainWindow.mainWindow.home_page.SelectPage(); home_page_power.Instance.UpdateDataGrid();}));
                }
                else
                {
                    HandyControl.Controls.EasyLoading.HideGlobal();
                    MessageBox.Show("保存失败");
                }
            });

            string SaveFilePath = System.IO.Directory.GetCurrentDirectory() + @"\Save\";
            List<string> Ext = new List<string>() { ".cxf", ".cxd" };

            FileInfo file = new FileInfo(path);
            // The comparison ignores case. Any other extension is kept and .cxf is appended, e.g.
            // "plan" becomes "plan.cxf" and "plan.cxd" becomes "plan.cxd.cxf".
            if (file.Extension.ToLower() != ".cxf")
            {
                path = path + ".cxf";
            }
            // Converts SelectHomeType into a MainType, passing MainType.基础 as the fallback value.
            // This is read here on the UI thread, before the worker starts.
            MainType type = JallaNex.HelperExtn.GetEnum<MainType>(mainWindow.SelectHomeType, MainType.基础);
            ThreadPool.QueueUserWorkItem(o =>
            {
                addSaveModel(mainWindow.MakeSaveFiles(path, type));
            });
        }
        #endregion

        /// <summary>
        /// Same dialog, pointed at &lt;working directory&gt;\myDesigns\. The chosen file comes back
        /// through OnEnterSelectPath, again subscribed only once by the remove-then-add pair.
        /// </summary>
        private void BtnOpen_Click(object sender, RoutedEventArgs e)
        {
            #region 打开户型文件功能
            mainWindow.mainWindow.home_page.SelectPage();
            string SaveFilePath = System.IO.Directory.GetCurrentDirectory() + @"\myDesigns\";
            win_SaveFolder.BasePath = SaveFilePath;
            win_SaveFolder.IsXinJian = false;
            win_SaveFolder.ShowThis("不显示路径id");
            win_SaveFolder.OnEnterSelectPath -= Win_SaveFolder_OnEnterSelectPath;
            win_SaveFolder.OnEnterSelectPath += Win_SaveFolder_OnEnterSelectPath;
            Opacity = 0;
            #endregion
        }

        #region 打开户型设计
        /// <summary>
        /// Opening flow: the dialog is hidden first, and a nonexistent file stops with a message.
        /// Otherwise mainWindow.NewSave receives the path plus a callback. When that callback gets
        /// true, it waits 500 ms, opens the file through Scence_Set.New_OpenFile and, on success,
        /// passes the result to SetStyleIs2DOr3D. Its int argument is not read.
        /// </summary>
        private void Win_SaveFolder_OnEnterSelectPath(string path)
        {
            //新界面下载完后替换旧界面
            //打开新户型
            //①关闭窗口
            win_SaveFolder.HiddenThis();
            if (!File.Exists(path))
            {
                MessageBox.Show("保存方案不存在请重新选择！");
                return;
            }

            // The lambda is async, so as an Action it returns to its caller at the first await,
            // and the caller does not wait for the file to open.
            Action<bool, int> action = new Action<bool, int>(async (b, status) =>
            {
                if (b)
                {
                    await Task.Delay(500);
                    bool a = mainWindow.Scence_Set.New_OpenFile(path, true, null);
                    if (!a)
                    {
                        MessageBox.Show("打开文件失败！");
                    }
                    else
                    {
                        mainWindow.SetStyleIs2DOr3D(a, true);
                    }
                }
            });
            // Restores the menu window, which BtnOpen_Click set to 0 opacity.
            Opacity = 1;
            HandyControl.Controls.EasyLoading.InvokeShow("请稍后...");
            mainWindow.NewSave(path, action);
        }
        #endregion
    }
 
    //户型收藏类
    public class DownClassShoucang
    {
        /// <summary>
        /// Public fields only: a Uc_HardDecorate control, a success flag and a Thread. The type has
        /// no behaviour of its own.
        /// </summary>
        public UC_Control.Uc_HardDecorate uc_HardDecorate;
        public bool success;
        public Thread DownThread;
    }
}
