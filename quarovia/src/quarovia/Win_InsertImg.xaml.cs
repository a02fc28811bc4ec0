/*
 * A dialog that shows an image in the ImageDealer control and hands the result to subscribers.
 * AddInserBackSource loads a file into ImageDealer and remembers the file's name. The confirm
 * button takes ImageDealer's output, encodes it as BMP and turns it into a System.Drawing.Bitmap.
 * It then saves that bitmap under BackImg2DCut in the working directory with the remembered name,
 * raises OnGetInserImgBitMap with the bitmap and OnGetInserImgPath with the saved path, and hides
 * the window. Errors are shown in a message box and then rethrown.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using System.IO;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Net.Http;
using ICSharpCode.SharpZipLib.Zip;
using LorriVo;

namespace quarovia
{
    /// <summary>
    /// Win_InsertImg.xaml 的交互逻辑
    /// </summary>
    public partial class Win_InsertImg : Window
    {
        /// <summary>
        /// This default name is used for the saved image until AddInserBackSource replaces it with
        /// the loaded file's name.
        /// </summary>
        public string PathName = "剪切背景图.jpg";

       /// <summary>
       /// The working directory is read once, when the window is built, and the saved image goes
       /// under it, so a later change of current directory does not move the output.
       /// </summary>
       private string AppPtah = System.Environment.CurrentDirectory;

        public Win_InsertImg()
        {
            try
            {
                InitializeComponent();
                // CenterOwner only takes effect when an Owner is set before the window is shown.
                this.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            }
            catch (Exception ex)
            {

                System.Windows.Forms.MessageBox.Show(ex.Message);
                throw;
            }
        }

        /// <summary>
        /// 显示相应图片
        /// </summary>
        /// <param name="path"></param>
        public void AddInserBackSource(string path)
        {
            try
            {
                // Only the name is kept, so C:\a\plan.jpg is later saved as BackImg2DCut\plan.jpg.
                PathName = System.IO.Path.GetFileName(path);
                BitmapImage bitmapImage = new BitmapImage(new Uri(path));
                // new Uri needs an absolute path. A relative one throws and is reported through
                // the catch block.
                ImageDealer.BitSource = new BitmapImage(new Uri(path));
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                throw;
            }

        }
        /// <summary>
        /// 窗口隐藏
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            Hide();
        }
        /// <summary>
        /// 鼠标拖拽到任意地方
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StackPanel_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
                DragMove();
        }

        public delegate void GetInserImgBitMap(Bitmap bitmap);
        public delegate void GetInserImgPath(string savepath);

        public event GetInserImgBitMap OnGetInserImgBitMap;
        public event GetInserImgPath OnGetInserImgPath;

        /// <summary>
        /// 确认开始截取工作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {

            try
            {
                System.Drawing.Bitmap bit = null;
                String temppath = "";
                // A null result means there is nothing to export; the user is told, and the window
                // still hides.
                BitmapSource bitmapSource = ImageDealer.GetImageData();
                if (bitmapSource != null)
                {
                    using (MemoryStream ms = new MemoryStream())
                    {
                        // The WPF image goes through BMP bytes because the bitmap event delivers a
                        // GDI+ Bitmap rather than a BitmapSource.
                        var encoder = new BmpBitmapEncoder();
                        BitmapFrame bitmapFrame = BitmapFrame.Create(bitmapSource);
                        encoder.Frames.Add(bitmapFrame);
                        encoder.Save(ms);
                        // The Bitmap gets its own copy of the stream, which stays open for as long
                        // as the Bitmap, as GDI+ needs for a stream-backed bitmap.
                        bit = new System.Drawing.Bitmap(new MemoryStream(ms.ToArray()));
                      
                        string tempdirectory = System.IO.Path.Combine(AppPtah, "BackImg2DCut");
                        Directory.CreateDirectory(tempdirectory);
                        temppath = tempdirectory + "\\" + PathName; ;
                        // Because the source's file name is reused, exporting the same file again
                        // writes to the same path.
                        bit.Save(temppath);
                    }
                    // Each event is raised only if something has subscribed. The bitmap handler
                    // receives the live Bitmap and the path handler receives the saved file's full
                    // path.
                    if (OnGetInserImgBitMap != null)
                    {
                        OnGetInserImgBitMap(bit);
                    }
                    if (OnGetInserImgPath != null)
                    {
                        OnGetInserImgPath(temppath);
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("导入户型图失败，请重试"); 
                }
                Hide();
            }
            catch(Exception ex)   
            {

                // The message is shown and then the exception is rethrown, so Hide is skipped on
                // this path.
                System.Windows.Forms.MessageBox.Show(ex.Message);
                throw;
            }
       



        }
    }
}
