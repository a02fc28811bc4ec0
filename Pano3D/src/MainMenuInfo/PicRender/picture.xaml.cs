using OpenCvSharp;
using OpenCvSharp.Extensions;
using Pano3D.BLL.Service;
using Pano3D.Helper;
using Pano3D.MainMenuInfo.PicRender;
using Pano3D.Model;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Point = System.Windows.Point;
using Window = System.Windows.Window;
using Bitmap = System.Drawing.Bitmap;
using Rectangle = System.Drawing.Rectangle;
using Graphics = System.Drawing.Graphics;
using SolidBrush = System.Drawing.SolidBrush;

namespace Pano3D.MainMenuInfo.PicRender
{
    /// <summary>
    /// picture.xaml 的交互逻辑
    /// </summary>
    public partial class picture : Window
    {
        private int contrastValue;
        private int brightValue;
        /// <summary>
        /// 图片路径
        /// </summary>
        private string Y_ImagePath = "";

        /// <summary>
        /// 图片对象
        /// </summary>
        Mat Opt_MatData = new Mat();

        Mat Show_MatData = new Mat();

        /// <summary>
        /// 画面是否改变
        /// </summary>
        bool Show_Title = false;

        public string N_LogoImagePath = AppDomain.CurrentDomain.BaseDirectory + "\\Logo\\logo.png";

        public string N_WenZiImagePath = AppDomain.CurrentDomain.BaseDirectory + "\\Logo\\WenZi.png";

        public string N_DengGuangPath = AppDomain.CurrentDomain.BaseDirectory + "\\DengGuang\\";

        public double Logo_Width = 0;
        public double Logo_Height = 0;
        public List<New_JobModel> allJobs = null;

        public string nowJobId = "";

        /// <summary>
        /// 裁剪或水印
        /// </summary>

        Point firstPT;

        private const int max_increment = 100;

        public int MoveLoction = 0;

        public bool isDengBiLi = false;

        /// <summary>
        /// 标记使用水印
        /// </summary>
        public bool isshuiying = false;

        public System.Drawing.Color wenzi_color = System.Drawing.Color.Black;

        public int WenZi_A = 255;

        List<WenZi> shuiyingS = new List<WenZi>();

        public Border ShuiYing_OptBorder = null;

        public WenZi ShuiYing_OptWenZi = null;

        /// <summary>
        /// Loads the image only when an id is given. allJobs stays null, so the previous and next
        /// buttons rely on the other constructor.
        /// </summary>
        public picture(string id, string ImagePath)
        {
            InitializeComponent();
            if (id != null && id != "")
            {
                if (File.Exists(ImagePath))
                {
                    Y_LoadImage(ImagePath);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("检查" + ImagePath + "路径是否有此图片");
                }
            }
        }

        public picture(string optJobID, List<New_JobModel> xgJobs)
        {
            InitializeComponent();
            allJobs = xgJobs;
            BindPic(optJobID);
        }

        private void UpPic_Click(object sender, RoutedEventArgs e)
        {
            CutPicImage(-1);
        }

        private void DownPic_Click(object sender, RoutedEventArgs e)
        {
            CutPicImage(1);
        }

        /// <summary>
        /// tp greater than 0 moves to the next job and anything else moves to the previous one.
        /// Unsaved changes must be discarded first, or the move is cancelled. If the current job is
        /// not in allJobs, nothing happens.
        /// </summary>
        public void CutPicImage(int tp)
        {
            if (Show_Title)
            {
                var res = System.Windows.Forms.MessageBox.Show("是否放弃当前修改？", "提示", System.Windows.Forms.MessageBoxButtons.YesNo);
                if(res==System.Windows.Forms.DialogResult.Yes)
                {
                    Show_Title = false;
                }
                else
                {
                    return;
                }
            }
            // nowJobId stays "" when the window was opened with the single-image constructor.
            // allJobs is then null, so stepping through jobs needs the job-list constructor.
            int ind = allJobs == null ? -1 : allJobs.FindIndex(x => x.Job_Id == nowJobId);
            if (ind >= 0)
            {
                if (tp > 0)
                {
                    if (ind == allJobs.Count - 1)
                    {
                        System.Windows.Forms.MessageBox.Show("已经到最后一张图片了哦");
                        return;
                    }
                    New_JobModel nJ = allJobs[ind + 1];
                    BindPic(nJ.Job_Id);
                }
                else
                {
                    if (ind == 0)
                    {
                        System.Windows.Forms.MessageBox.Show("已经到第一张图片了哦");
                        return;
                    }
                    New_JobModel nJ = allJobs[ind - 1];
                    BindPic(nJ.Job_Id);
                }
            }
        }

        /// <summary>
        /// nowJobId, the image and the title change only when the job's file exists. Otherwise the
        /// previous image stays loaded and the current position in the list is unchanged.
        /// </summary>
        public void BindPic(string jobId)
        {
            New_JobModel job = allJobs.Find(x => x.Job_Id == jobId);
            if (job != null)
            {
                string imgpath = job.ImagePath;
                if (File.Exists(imgpath))
                {
                    nowJobId = job.Job_Id;
                    Y_LoadImage(imgpath);
                    obj_name.Text = "当前渲染任务名称：" + job.Job_Name;
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("检查" + imgpath + "路径是否有此图片");
                }
            }
        }

        private void Window_ContentRendered(object sender, EventArgs e)
        {
            // This runs after the first layout pass, when ActualHeight is known. The 80 leaves
            // room for the controls above the filter list.
            lvjing_scroll.Height = stackpanel.ActualHeight - 80;
        }

        /// <summary>
        /// 配置全屏
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Left = 0;
            Top = 0;
            // WorkArea excludes the taskbar, so the borderless window fills the usable screen, not
            // the full monitor.
            System.Windows.Rect rect = SystemParameters.WorkArea; //获取工作区大小
            this.Width = rect.Width;
            this.Height = rect.Height;
        }

        /// <summary>
        /// 关闭窗口事件
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 调色 亮度 对比度
        /// </summary>
        private void Liang_DragStarted(object sender, System.Windows.Controls.Primitives.DragStartedEventArgs e)
        {
        }

        /// <summary>
        /// 调色 亮度 对比度 拖动结束事件
        /// </summary>
        private void Liang_DragCompleted(object sender, System.Windows.Controls.Primitives.DragCompletedEventArgs e)
        {
            int Duibi = Convert.ToInt32(DuiBi.Value);
            int liang = Convert.ToInt32(Liang.Value);
            float Baohe1 = Convert.ToSingle(Baohe.Value);
            // Maps the -100..100 saturation slider to a factor of 0..2, where 0 gives 1.0 (no
            // change). For example, -50 gives 0.5.
            float saturationt = (Convert.ToSingle((Baohe1) + 100) / 100);
            ImagePro(liang, Duibi, saturationt);
            DuiBiVul.Text = Duibi.ToString();
            LiangVul.Text = liang.ToString();
            BaoheVul.Text = Baohe1.ToString();
        }

        /// <summary>
        /// 调色 亮度 对比度
        /// </summary>
        private void Liang_DragDelta(object sender, System.Windows.Controls.Primitives.DragDeltaEventArgs e)
        {
        }

        //调色 亮度 对比度
        private void ImagePro(float lightness, float contrast, double sat)
        {
            // Marks the preview as differing from Opt_MatData. CutPicImage and Save_ShowMat ask
            // before discarding or keeping it.
            Show_Title = true;
            Mat xxx = SetImageData(Opt_MatData, contrast, lightness, sat);
            xxx.CopyTo(Show_MatData);
            Y_ReSetShowImage();
        }

        /// <summary>
        /// 保存按钮
        /// </summary>
        private void LingCun(object sender, RoutedEventArgs e)
        {
            Save_ShowMat();
            // Pending edits are resolved before saving. Only Opt_MatData is written, so a preview
            // the user declines is not saved.
            System.Windows.Forms.SaveFileDialog saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            saveFileDialog1.Filter = "文本文件(*.jpg)|*.jpg|所有文件(*.jpg)|*.jpg";
            saveFileDialog1.FileName = DateTime.Now.ToString("yyyyMMddHHmmssffffff") + ".jpg";
            if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Opt_MatData.SaveImage(saveFileDialog1.FileName);
                System.Windows.MessageBox.Show("保存成功");
            }
        }

        /// <summary>
        /// 重置
        /// </summary>
        private void ChongZhi(object sender, RoutedEventArgs e)
        {
            DuiBi.Value = 0;
            Liang.Value = 0;
            Baohe.Value = 0;

            LiangVul.Text = "0";
            DuiBiVul.Text = "0";
            BaoheVul.Text = "0";
            Y_LoadImage(Y_ImagePath);
            Show_Title = false;
        }

        /// <summary>
        /// 界面移动
        /// </summary>
        private void mouseleft(object sender, MouseButtonEventArgs e)
        {
            DragMove();
        }

        /// <summary>
        /// 色彩
        /// </summary>
        private void Secai_Click(object sender, RoutedEventArgs e)
        {
            HiddenAllOpt();
            CanShu.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// 截图
        /// </summary>
        private void JieTu_Click(object sender, RoutedEventArgs e)
        {
            HiddenAllOpt();
            cut_image.Visibility = Visibility.Visible;
            SetCutBorder(1);
            isDengBiLi = false;
        }

        /// <summary>
        /// 滤镜
        /// </summary>
        private void LvJing_Click(object sender, RoutedEventArgs e)
        {
            HiddenAllOpt();
            AddFilter_Image.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// 水印
        /// </summary>
        private void ShuiYin_Click(object sender, RoutedEventArgs e)
        {
            HiddenAllOpt();
            ShuiYing.Visibility = Visibility.Visible;
            WenZi.Visibility = Visibility.Visible;
            ShuiYing_OptWenZi = null;
            SetRight_WenZi(null);
            isDengBiLi = true;
        }

        /// <summary>
        /// 变样处理
        /// </summary>
        public void HiddenAllOpt()
        {
            Save_ShowMat();
            ShuiYing.Visibility = Visibility.Hidden;
            cut_image.Visibility = Visibility.Hidden;
            CanShu.Visibility = Visibility.Hidden;
            Cut_Border.Visibility = Visibility.Hidden;
            WenZi.Visibility = Visibility.Hidden;
            Border_ZuoShang.Visibility = Visibility.Hidden;
            Border_ZuoXia.Visibility = Visibility.Hidden;
            Border_YouShang.Visibility = Visibility.Hidden;
            Border_YouXia.Visibility = Visibility.Hidden;
            Border_shanchu.Visibility = Visibility.Hidden;
            AddFilter_Image.Visibility = Visibility.Hidden;
            DengGuang.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// 图片地址
        /// </summary>

        public void Y_LoadImage(string ImagePath)
        {
            Y_ImagePath = ImagePath;
            Opt_MatData = new Mat(ImagePath, ImreadModes.Color);
            Opt_MatData.CopyTo(Show_MatData);
            Y_ReSetShowImage();
        }

        /// <summary>
        /// Copies into the existing Opt_MatData rather than replacing the reference.
        /// Y_LoadImage(Opt_MatData) therefore copies the Mat onto itself and only refreshes
        /// Show_MatData and the view.
        /// </summary>
        public void Y_LoadImage(Mat optmat)
        {
            optmat.CopyTo(Opt_MatData);
            Opt_MatData.CopyTo(Show_MatData);
            Y_ReSetShowImage();
        }

        /// <summary>
        /// 刷新显示图片
        /// </summary>
        public void Y_ReSetShowImage()
        {
            try
            {
                ImageJob.Source = Show_MatData.ToBitmapSource();
            }
            catch (Exception)
            {
            }
            // Forces a collection after each refresh so the large native buffers held by
            // superseded Mats and bitmaps are reclaimed promptly.
            GC.Collect();
        }

        /// <summary>
        /// 图片边缘
        /// </summary>
        private void CutBorder_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (ShuiYing_OptBorder == null)
                return;
            firstPT = Mouse.GetPosition(ImageJob);
            Point currentMousePT = Mouse.GetPosition(ShuiYing_OptBorder);
            double currentMousePTX = currentMousePT.X;
            double currentMousePTY = currentMousePT.Y;
            double borderWidth = ShuiYing_OptBorder.Width;
            double borderHeight = ShuiYing_OptBorder.Height;
            int fanwei = 10;
            if (currentMousePTX <= fanwei && currentMousePTY <= fanwei)
            {
                //左上角
                MoveLoction = 2;
            }
            else if (borderWidth - currentMousePTX <= fanwei && borderHeight - currentMousePTY <= fanwei)
            {
                //右下角
                MoveLoction = 6;
            }
            else if (currentMousePTX <= fanwei && borderHeight - currentMousePTY <= fanwei)
            {
                //左下角
                MoveLoction = 4;
            }
            else if (borderWidth - currentMousePTX <= fanwei && currentMousePTY <= fanwei)
            {
                //右上角
                MoveLoction = 8;
            }
            else
            {
                //整体移动
                MoveLoction = 1;
            }
        }

        /// <summary>
        /// 裁剪控件边框的事件
        /// </summary>
        private void CutBorde_MouseMove(object sender, MouseEventArgs e)
        {
            Point mPt = Mouse.GetPosition(ImageJob);

            if (MoveLoction != 0 && (mPt.X != firstPT.X || mPt.Y != firstPT.Y))
            {
                //计算鼠标在当前控件移动的位置
                double moveX = mPt.X - firstPT.X;
                double moveY = mPt.Y - firstPT.Y;

                //获取拖动控件水印的margin值
                double left = ShuiYing_OptBorder.Margin.Left;
                double top = ShuiYing_OptBorder.Margin.Top;

                //获取拖动控件水印的宽度和高度
                double width = ShuiYing_OptBorder.Width;
                double height = ShuiYing_OptBorder.Height;

                if (MoveLoction == 1)
                {
                    //整体移动
                    left = ShuiYing_OptBorder.Margin.Left + moveX;
                    top = ShuiYing_OptBorder.Margin.Top + moveY;
                }
                else if (MoveLoction == 2)
                {
                    //左上角按下拖动
                    if (isDengBiLi)
                    {
                        double newWidth = width - moveX;
                        double newHeight = height - moveY;
                        double widthScale = newWidth / width;
                        double heightScale = newHeight / height;

                        double scale = widthScale > heightScale ? heightScale : widthScale;

                        moveX = width - width * scale;
                        moveY = height - height * scale;
                        
                    }

                    width = width - moveX;
                    height = height - moveY;

                    left = ShuiYing_OptBorder.Margin.Left + moveX;
                    top = ShuiYing_OptBorder.Margin.Top + moveY;
                }
                else if (MoveLoction == 6)
                {
                    //右下角按下拖动
                    if (isDengBiLi)
                    {
                        double newWidth = width - moveX;
                        double newHeight = height - moveY;
                        double widthScale = newWidth / width;
                        double heightScale = newHeight / height;
                        
                        double scale = widthScale > heightScale ? heightScale : widthScale;

                        moveX = width - width * scale;
                        moveY = height - height * scale;
                    }

                    width = width + moveX;
                    height = height + moveY;
                }
                else if (MoveLoction == 4)
                {
                    //左下角按下拖动
                    if (isDengBiLi)
                    {
                        double newWidth = width - moveX;
                        double newHeight = height + moveY;
                        double widthScale = newWidth / width;
                        double heightScale = newHeight / height;

                        double scale = widthScale > heightScale ? heightScale : widthScale;

                        moveX = width - width * scale;
                        moveY = -height + height * scale;
                    }
                    width = width - moveX;
                    height = height + moveY;

                    left = ShuiYing_OptBorder.Margin.Left + moveX;
                }
                else if (MoveLoction == 8)
                {
                    //右上角按下拖动
                    if (isDengBiLi)
                    {
                        double newWidth = width - moveX;
                        double newHeight = height + moveY;
                        double widthScale = newWidth / width;
                        double heightScale = newHeight / height;

                        double scale = widthScale > heightScale ? heightScale : widthScale;

                        moveX = width - width * scale;
                        moveY = -height + height * scale;
                    }
                    width = width + moveX;
                    height = height - moveY;

                    top = ShuiYing_OptBorder.Margin.Top + moveY;
                }

                // A change that would make either side 20 units or less is rejected entirely.
                // firstPT is not advanced either, so the drag keeps measuring from the last
                // accepted point.
                if (width <= 20 || height <= 20)
                {
                    return;
                }
                ShuiYing_OptBorder.Width = width;
                ShuiYing_OptBorder.Height = height;
                ShuiYing_OptBorder.Margin = new Thickness(left, top, 0, 0);
                SetSidePoints(left, top, width, height);
                firstPT.X = moveX + firstPT.X;
                firstPT.Y = moveY + firstPT.Y;
            }
        }

        /// <summary>
        /// 裁剪控件边框的事件
        /// </summary>
        private void CutBorde_MouseUp(object sender, MouseButtonEventArgs e)
        {
            MoveLoction = 0;
        }

        /// <summary>
        /// 截图——确认按钮
        /// </summary>
        private void EnterCutImage(object sender, RoutedEventArgs e)
        {
            //图片原本显示的尺寸
            double Image_Width = ImageJob.ActualWidth;
            double Image_Height = ImageJob.ActualHeight;

            //窗口宽高
            double Grid_Img_Width = grid_box.ActualWidth;
            double Grid_Img_Height = grid_box.ActualHeight;

            //图片距离左边和右边的尺寸
            double Image_Left_Size = (Grid_Img_Width - Image_Width) / 2;
            double Image_Top_Size = (Grid_Img_Height - Image_Height) / 2;

            //获取图片放大倍数
            double scaleX = (double)Opt_MatData.Width / Image_Width;
            double scaleY = (double)Opt_MatData.Height / Image_Height;

            //计算实际裁剪尺寸
            //裁剪框距左边的实际尺寸开始
            int Cut_LeftSize = Convert.ToInt32((Cut_Border.Margin.Left - Image_Left_Size) * scaleX);
            int Cut_TopSize = Convert.ToInt32((Cut_Border.Margin.Top - Image_Top_Size) * scaleY);

            int Cut_Width = Convert.ToInt32(Cut_Border.Width * scaleX);
            int Cut_Height = Convert.ToInt32(Cut_Border.Height * scaleY);

            // The end edges are clamped to the Mat size before the start edges are clamped to 0,
            // so a box hanging off the left or top keeps its original end edge and is only trimmed
            // at the start.
            int Cut_Width_End = Cut_Width + Cut_LeftSize <= Opt_MatData.Width ? (Cut_Width + Cut_LeftSize) : Opt_MatData.Width;
            int Cut_Height_End = Cut_Height + Cut_TopSize <= Opt_MatData.Height ? (Cut_Height + Cut_TopSize) : Opt_MatData.Height;
            Cut_LeftSize = Cut_LeftSize < 0 ? 0 : Cut_LeftSize;
            Cut_TopSize = Cut_TopSize < 0 ? 0 : Cut_TopSize;
            if (Cut_Width_End <= Cut_LeftSize || Cut_Height_End <= Cut_TopSize)
            {
                return;
            }
            // Indexing as [rowStart, rowEnd, colStart, colEnd] gives a sub-region header over the
            // same pixel buffer, not a copy.
            Opt_MatData = Opt_MatData[Cut_TopSize, Cut_Height_End, Cut_LeftSize, Cut_Width_End];
            Opt_MatData.CopyTo(Show_MatData);
            Y_ReSetShowImage();
            HiddenAllOpt();
        }

        /// <summary>
        /// Pending watermarks take priority. When any exist, only the watermark question is asked,
        /// and the colour preview is left in Show_MatData without being committed or reverted.
        /// </summary>
        public void Save_ShowMat()
        {
            if (shuiyingS.Count > 0)
            {
                var res = System.Windows.Forms.MessageBox.Show("是否保存添加水印内容？", "提示", System.Windows.Forms.MessageBoxButtons.YesNo);
                if (res == System.Windows.Forms.DialogResult.Yes)
                {
                    AddImage_(shuiyingS);
                }
                // Watermark borders are hidden and the list is cleared whichever answer is given,
                // so "No" discards them.
                ShuiYingDelete();
            }
            else
            {
                if (Show_Title)
                {
                    var res = System.Windows.Forms.MessageBox.Show("是否保留当前修改？", "提示", System.Windows.Forms.MessageBoxButtons.YesNo);
                    if (res == System.Windows.Forms.DialogResult.Yes)
                    {
                        Y_LoadImage(Show_MatData);
                    }
                    else
                    {
                        // Reloading from Opt_MatData copies it back over Show_MatData, which
                        // throws away the preview.
                        Y_LoadImage(Opt_MatData);
                    }
                    Show_Title = false;
                }
            }
        }

        /// <summary>
        /// 调色——确认
        /// </summary>
        private void EnterUpImg(object sender, RoutedEventArgs e)
        {
            Show_Title = false;
            Y_LoadImage(Show_MatData);
            HiddenAllOpt();
        }

        public void SetSidePoints(double x, double y, double width, double height)
        {
            //左上角小圆圈大小
            double len = 5;

            //坐标赋值—左上角
            Border_ZuoShang.Margin = new Thickness(x - len, y - len, 0, 0);

            //坐标赋值—左下角
            Border_ZuoXia.Margin = new Thickness(x - len, y + height - len, 0, 0);

            //坐标赋值—右上角
            Border_YouShang.Margin = new Thickness(x + width - len, y - len, 0, 0);

            //坐标赋值—右下角
            Border_YouXia.Margin = new Thickness(x - len + width, y + height - len, 0, 0);

            //显示左上角
            Border_ZuoShang.Visibility = Visibility.Visible;
            //显示左下角
            Border_ZuoXia.Visibility = Visibility.Visible;
            //显示右上角
            Border_YouShang.Visibility = Visibility.Visible;
            //显示右下角
            Border_YouXia.Visibility = Visibility.Visible;
            Border_shanchu.Margin = new Thickness(x + width + 15, y - 25, 0, 0);
        }

        public void SetSidePoints_Hidden()
        {
            Border_shanchu.Visibility = Visibility.Hidden;
            Border_ZuoShang.Visibility = Visibility.Hidden;
            Border_ZuoXia.Visibility = Visibility.Hidden;
            Border_YouShang.Visibility = Visibility.Hidden;
            Border_YouXia.Visibility = Visibility.Hidden;
        }

        public void FinishCut()
        {
            MoveLoction = 0;
        }

        private void Finish_MouseUp(object sender, MouseButtonEventArgs e)
        {
            FinishCut();
        }

        /// <summary>
        /// 调整主页面的 亮度 对比度 饱和度
        /// </summary>
        /// <param name="optMat">原始图片</param>
        /// <param name="threshold">对比度</param>
        /// <param name="lightness">亮度</param>
        /// <param name="sat">饱和度</param>
        public Mat SetImageData(Mat optMat, float threshold, float lightness, double sat)
        {
            //亮度和饱和度本质上都是灰度变化——所以使用图片灰度值去处理
            Mat pSrc = new Mat();
            Cv2.CvtColor(optMat, pSrc, ColorConversionCodes.BGRA2GRAY);
            Scalar aa = pSrc.Mean();
            pSrc.Dispose();

            Bitmap bit = optMat.ToBitmap();
            Rectangle rect = new Rectangle(0, 0, bit.Width, bit.Height);

            // The pixels are locked as 24bpp, so DisPostRGBValues always sees 3 bytes per pixel,
            // whatever the source format.
            System.Drawing.Imaging.BitmapData bmpData = bit.LockBits(rect, System.Drawing.Imaging.ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            IntPtr ptr = bmpData.Scan0;

            int bytes = bmpData.Stride * bmpData.Height;
            byte[] rgbValues = new byte[bytes];

            System.Runtime.InteropServices.Marshal.Copy(ptr, rgbValues, 0, bytes);

            rgbValues = DisPostRGBValues(rgbValues, aa.Val0, threshold, lightness, sat);

            System.Runtime.InteropServices.Marshal.Copy(rgbValues, 0, ptr, bytes);

            bit.UnlockBits(bmpData);
            // Returns a new Mat. The optMat passed in is left untouched, which is why the sliders
            // always start from Opt_MatData.
            return BitmapConverter.ToMat(bit);
        }

        public Mat New_SetImageData(Mat optMat, float threshold, float lightness, double sat) {
            return OpenCV_ImageHelper.HSV(optMat, threshold, lightness);
        }

        /// <summary>
        /// 处理变化
        /// </summary>
        public byte[] DisPostRGBValues(byte[] srcRGBValues, double gray, float threshold, float lightness, double sat)
        {
            double aa = gray;
            // Maps the -100..100 contrast slider to a factor of 0..2. For example, -100 gives 0
            // and every channel collapses to the mean grey, while 50 gives 1.5.
            double dife = ((threshold + 100) / 100d);
            // The loop steps 3 bytes at a time over the whole Stride*Height buffer, so row padding
            // bytes are also treated as pixels. The "i + 3 <" test skips the final triple when the
            // buffer length is an exact multiple of 3.
            for (int i = 0; i + 3 < srcRGBValues.Length; i += 3)
            {
                short R = srcRGBValues[i];
                short G = srcRGBValues[i + 1];
                short B = srcRGBValues[i + 2];

                // Channels are kept as short, so an overshoot such as (250 - 100) * 2 + 100 = 400
                // survives until the clamp below instead of wrapping as a byte.
                R = Convert.ToInt16((R - aa) * dife + aa);
                G = Convert.ToInt16((G - aa) * dife + aa);
                B = Convert.ToInt16((B - aa) * dife + aa);
                double maxColor = Math.Max(R, Math.Max(G, B));
                double minColor = Math.Min(R, Math.Min(G, B));
                // Diff is the midpoint of the channel range, which is HSL lightness. Scaling each
                // channel's distance from it by sat changes saturation while keeping that
                // midpoint. sat 0 makes the pixel grey and sat 2 doubles the spread.
                double Diff = (maxColor + minColor) / 2;

                double NewR = (R - Diff) * sat + Diff + lightness;
                double NewG = (G - Diff) * sat + Diff + lightness;
                double NewB = (B - Diff) * sat + Diff + lightness;

                NewR = NewR > 255 ? 255 : NewR;
                NewR = NewR < 0 ? 0 : NewR;

                NewG = NewG > 255 ? 255 : NewG;
                NewG = NewG < 0 ? 0 : NewG;

                NewB = NewB > 255 ? 255 : NewB;
                NewB = NewB < 0 ? 0 : NewB;

                //设置像素
                srcRGBValues[i] = (byte)NewR;
                srcRGBValues[i + 1] = (byte)NewG;
                srcRGBValues[i + 2] = (byte)NewB;
            }
            return srcRGBValues;
        }

        /// <summary>
        /// 添加滤镜的处理
        /// </summary>
        public void Add_Filter(Mat optMat,Filter_Type filter_Type)
        {
            Bitmap bit = optMat.ToBitmap();
            Rectangle rect = new Rectangle(0, 0, bit.Width, bit.Height);
            System.Drawing.Imaging.BitmapData bmpData = bit.LockBits(rect, System.Drawing.Imaging.ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            IntPtr ptr = bmpData.Scan0;
            int bytes = bmpData.Stride * bmpData.Height;
            byte[] rgbaValues = new byte[bytes];
            System.Runtime.InteropServices.Marshal.Copy(ptr, rgbaValues, 0, bytes);
            var sss = Filter_Calculate.DisPost_RGB(filter_Type);
            if (sss != null)
            {
                for (int i = 0; i + 4 < rgbaValues.Length; i += 4)
                {
                    int B = rgbaValues[i];
                    int G = rgbaValues[i + 1];
                    int R = rgbaValues[i + 2];
                    int A = rgbaValues[i + 3];
                    sss.Cal_RGBA(ref R, ref G, ref B, ref A);
                    R = R > 255 ? 255 : R;
                    R = R < 0 ? 0 : R;
                    G = G > 255 ? 255 : G;
                    G = G < 0 ? 0 : G;
                    B = B > 255 ? 255 : B;
                    B = B < 0 ? 0 : B;
                    A = A > 255 ? 255 : A;
                    A = A < 0 ? 0 : A;
                    rgbaValues[i] = (byte)B;
                    rgbaValues[i + 1] = (byte)G;
                    rgbaValues[i + 2] = (byte)R;
                    rgbaValues[i + 3] = (byte)A;
                }
            }

            System.Runtime.InteropServices.Marshal.Copy(rgbaValues, 0, ptr, bytes);

            bit.UnlockBits(bmpData);
            Show_MatData = BitmapConverter.ToMat(bit);
            Y_ReSetShowImage();
            Show_Title = true;
        }

        /// <summary>
        /// 添加滤镜的处理
        /// </summary>
        public void Add_Filter_FuZa(Mat optMat, Filter_Type filter_Type)
        {
            Bitmap bit = optMat.ToBitmap();
            Rectangle rect = new Rectangle(0, 0, bit.Width, bit.Height);
            System.Drawing.Imaging.BitmapData bmpData = bit.LockBits(rect, System.Drawing.Imaging.ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            IntPtr ptr = bmpData.Scan0;
            int bytes = bmpData.Stride * bmpData.Height;
            byte[] rgbaValues = new byte[bytes];
            System.Runtime.InteropServices.Marshal.Copy(ptr, rgbaValues, 0, bytes);
            var sss = Filter_Calculate.DisPost_RGB(filter_Type);
            if (sss != null)
            {
                for (int i = 0; i + 4 < rgbaValues.Length; i += 4)
                {
                    int B = rgbaValues[i];
                    int G = rgbaValues[i + 1];
                    int R = rgbaValues[i + 2];
                    int A = rgbaValues[i + 3];
                    sss.Cal_RGBA(ref R, ref G, ref B, ref A);
                    R = R > 255 ? 255 : R;
                    R = R < 0 ? 0 : R;
                    G = G > 255 ? 255 : G;
                    G = G < 0 ? 0 : G;
                    B = B > 255 ? 255 : B;
                    B = B < 0 ? 0 : B;
                    A = A > 255 ? 255 : A;
                    A = A < 0 ? 0 : A;
                    rgbaValues[i] = (byte)B;
                    rgbaValues[i + 1] = (byte)G;
                    rgbaValues[i + 2] = (byte)R;
                    rgbaValues[i + 3] = (byte)A;
                }
            }

            System.Runtime.InteropServices.Marshal.Copy(rgbaValues, 0, ptr, bytes);

            bit.UnlockBits(bmpData);
            Mat xxx = BitmapConverter.ToMat(bit);
            Show_MatData = xxx;
            Y_ReSetShowImage();
            Show_Title = true;
        }

        private void EnterFilter(object sender, RoutedEventArgs e)
        {
            Show_Title = false;
            Y_LoadImage(Show_MatData);
            HiddenAllOpt();
        }

        public void SetLvJingSelectStyleIsNull()
        {
            var uiC_wrap = LV_wrapPanel.Children;
        }

        private void HuaiJiu_MouseDown(object sender, MouseButtonEventArgs e)
        {
            Add_Filter(Opt_MatData, Filter_Type.HuaiJiu);
            Show_Title = true;
        }
        private void HuiDu_MouseDown(object sender, MouseButtonEventArgs e)
        {
            Add_Filter(Opt_MatData, Filter_Type.HuiDu);
            Show_Title = true;
        }
        private void HeiBai_MouseDown(object sender, MouseButtonEventArgs e)
        {
            Add_Filter(Opt_MatData, Filter_Type.HeiBai);
            Show_Title = true;
        }

        private void AnDiao_MouseDown(object sender, MouseButtonEventArgs e)
        {
            Add_Filter(Opt_MatData, Filter_Type.AnDiao);
            Show_Title = true;
        }

        private void FanZhuan_MouseDown(object sender, MouseButtonEventArgs e)
        {
            Show_MatData = new Mat();
            Cv2.BitwiseNot(Opt_MatData, Show_MatData);
            Y_ReSetShowImage();
            Show_Title = true;
        }

        private void MoPi_MouseDown(object sender, MouseButtonEventArgs e)
        {
            Show_MatData = new Mat();
            // A 15-pixel bilateral filter with both sigmas at 35 smooths flat areas while keeping
            // edges.
            Cv2.BilateralFilter(Opt_MatData, Show_MatData, 15, 35, 35, BorderTypes.Default);
            Y_ReSetShowImage();
            Show_Title = true;
        }

        private void Liang_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Return)
            {
                // The three boxes are checked in order, brightness then contrast then saturation.
                // Each valid value is pushed to its slider before the next is checked, so a later
                // bad value leaves the earlier sliders already moved but the image not
                // re-rendered.
                bool liangdu = int.TryParse(LiangVul.Text, out int liang);
                if (!liangdu)
                {
                    System.Windows.Forms.MessageBox.Show("输入亮度不合法");
                    LiangVul.SelectAll();
                    return;
                }
                if (liang < -100 || liang > 100)
                {
                    System.Windows.Forms.MessageBox.Show("请输入亮度在-100到100之间");
                    LiangVul.SelectAll();
                    return;
                }
                Liang.Value = liang;

                bool duibi = int.TryParse(DuiBiVul.Text, out int dui);
                if (!duibi)
                {
                    System.Windows.Forms.MessageBox.Show("输入对比度不合法");
                    DuiBiVul.SelectAll();
                    return;
                }
                if (dui < -100 || dui > 100)
                {
                    System.Windows.Forms.MessageBox.Show("请输入对比度在-100到100之间");
                    DuiBiVul.SelectAll();
                    return;
                }
                DuiBi.Value = dui;

                bool baohedu = int.TryParse(BaoheVul.Text, out int baohe);
                if (!baohedu)
                {
                    System.Windows.Forms.MessageBox.Show("输入饱和度不合法");
                    BaoheVul.SelectAll();
                    return;
                }
                if (baohe < -100 || baohe > 100)
                {
                    System.Windows.Forms.MessageBox.Show("请输入饱和度在-100到100之间");
                    BaoheVul.SelectAll();
                    return;
                }
                Baohe.Value = baohe;
                Set_TiaoSe(liang, dui, baohe);
            }
        }

        /// <summary>
        /// 截图
        /// </summary>
        public bool SetCutBorder(int type)
        {
            #region 设置宽度和高度
            if (type == 1)
            {
                Cut_Border.Width = 400;
                Cut_Border.Height = 300;
                Cut_Border.Background = System.Windows.Media.Brushes.Transparent;
                ShuiYing_OptBorder = Cut_Border;
            }
            else if (type == 2)
            {
                if (!File.Exists(N_LogoImagePath))
                {
                    System.Windows.Forms.MessageBox.Show("请检查" + N_LogoImagePath + "下是否有logo图片");
                    HiddenAllOpt();
                    return false;
                }

                BitmapImage bi3 = new BitmapImage(new Uri(N_LogoImagePath));
                ImageBrush brush = new ImageBrush() { ImageSource = bi3 };
                Logo_Width = bi3.Width;
                Logo_Height = bi3.Height;
                // Divides by the larger of the two /150 ratios, so the longer side becomes 150.
                // For example, a 600x300 logo gives ab = 4 and a 150x75 box. A side of zero leaves
                // ab at 1.
                double widthL = bi3.Width / 150;
                double heightL = bi3.Height / 150;
                double ab = 1;
                if (widthL >= heightL && heightL > 0)
                {
                    ab = widthL;
                }
                if (heightL >= widthL && widthL > 0)
                {
                    ab = heightL;
                }
                Cut_Border.Width = (bi3.Width / ab);
                Cut_Border.Height = (bi3.Height / ab);

                Cut_Border.Background = brush;
            }
            else if (type == 3)
            {
                addWenZi.Text = "";
                CreateWenZiImage(addWenZi.Text);

                var mat_11 = reset_wenzi();

                Cut_Border.Width = (double)mat_11.Width;
                Cut_Border.Height = (double)mat_11.Height;

                Logo_Width = mat_11.Width;
                Logo_Height = mat_11.Height;
            }
            #endregion

            double left_Left = 0;
            double left_Top = 0;

            double Grid_Img_Width = grid_box.ActualWidth;
            double Grid_Img_Height = grid_box.ActualHeight;

            //裁剪边框区域尺寸
            double Cut_Width = Cut_Border.Width;
            double Cut_Height = Cut_Border.Height;

            if (type == 1)
            {
                left_Left = (Grid_Img_Width / 2) - (Cut_Width / 2);
                left_Top = (Grid_Img_Height / 2) - (Cut_Height / 2);
            }
            else if (type == 2)
            {
                //图片原本显示的尺寸
                double Image_Width = ImageJob.ActualWidth;
                double Image_Height = ImageJob.ActualHeight;
                //放在图片左上角
                double Cut_LeftSize = (Grid_Img_Width - Image_Width) / 2;
                double Cut_TopSize = (Grid_Img_Height - Image_Height) / 2;
                left_Left = Cut_LeftSize;
                left_Top = Cut_TopSize;
            }
            else if (type == 3)
            {
                left_Left = (Grid_Img_Width / 2) - (Cut_Width / 2);
                left_Top = (Grid_Img_Height / 2) - (Cut_Height / 2);
            }
            Cut_Border.Margin = new Thickness(left_Left, left_Top, 0, 0);
            SetSidePoints(left_Left, left_Top, Cut_Width, Cut_Height);
            Cut_Border.Visibility = Visibility.Visible;
            Border_ZuoShang.Visibility = Visibility.Visible;
            Border_ZuoXia.Visibility = Visibility.Visible;
            Border_YouShang.Visibility = Visibility.Visible;
            Border_YouXia.Visibility = Visibility.Visible;
            return true;
        }

        /// <summary>
        /// The bitmap is (fontsize + 5) per byte wide in the default code page and two lines high.
        /// Empty text falls back to a width of 50. For example, with fontsize 40, three bytes give
        /// 135x90.
        /// </summary>
        public void CreateWenZiImage(string txt, int fontsize = 40)
        {
            // The old text image is removed first because the same fixed path is rewritten for
            // every text watermark.
            File.Delete(N_WenZiImagePath);
            //计算这个字符串一共有多少个字节
            int num = System.Text.Encoding.Default.GetByteCount(txt);
            //根据这个来计算宽度
            int height = (fontsize + 5) * num;
            if (height <= 0)
                height = 50;
            Bitmap bm = new Bitmap(height, (fontsize + 5) * 2);
            //画笔
            Graphics grap = Graphics.FromImage(bm);
            grap.Clear(System.Drawing.Color.Transparent);
            grap.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixel;
            grap.DrawString(txt, new System.Drawing.Font("微软雅黑", fontsize), new SolidBrush(wenzi_color), 0, 0);
            bm.Save(N_WenZiImagePath, System.Drawing.Imaging.ImageFormat.Png);
            grap.Dispose();
            bm.Dispose();
        }


        public void CreateWenZiImage(string txt, System.Drawing.Color brushColor, int fontsize = 100)
        {
            File.Delete(N_WenZiImagePath);
            //计算这个字符串一共有多少个字节
            int num = System.Text.Encoding.Default.GetByteCount(txt);
            //根据这个来计算宽度
            int height = (fontsize + 5) * num;
            if (height <= 0)
                height = 50;
            Bitmap bm = new Bitmap(height, (fontsize + 5) * 2);
            //画笔
            Graphics grap = Graphics.FromImage(bm);
            grap.Clear(System.Drawing.Color.Transparent);
            //设置高质量,低速度呈现平滑程度
            grap.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            //设置高质量插值法
            grap.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            grap.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            grap.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
            grap.DrawString(txt, new System.Drawing.Font("微软雅黑", fontsize), new SolidBrush(brushColor), 0, 0);
            bm.Save(N_WenZiImagePath, System.Drawing.Imaging.ImageFormat.Png);
            grap.Dispose();
            bm.Dispose();
        }

        /// <summary>
        /// Same mapping as Liang_DragCompleted: saturation -100..100 becomes a factor of 0..2.
        /// </summary>
        public void Set_TiaoSe(int liangdu, int duibidu, int baohedu)
        {
            brightValue = liangdu;
            contrastValue = duibidu;
            double saturationValue = (baohedu * 1.0 + 100) / 100;
            ImagePro(brightValue, contrastValue, saturationValue);
        }

        /// <summary>
        /// 黄色调
        /// </summary>
        private void HuangSe_MouseDown(object sender, MouseButtonEventArgs e)
        {
            Mat xxx = OpenCV_ImageHelper.Set_AddColorImage(Opt_MatData, "黄色");
            Show_MatData = xxx;
            Y_ReSetShowImage();
            Show_Title = true;
        }

        /// <summary>
        /// 紫色调
        /// </summary>
        private void ZiSe_MouseDown(object sender, MouseButtonEventArgs e)
        {
            Mat xxx = OpenCV_ImageHelper.Set_AddColorImage(Opt_MatData, "紫色");
            Show_MatData = xxx;
            Y_ReSetShowImage();
            Show_Title = true;
        }

        /// <summary>
        /// 蓝色调
        /// </summary>
        private void LanSe_MouseDown(object sender, MouseButtonEventArgs e)
        {
            Mat xxx = OpenCV_ImageHelper.Set_AddColorImage(Opt_MatData, "蓝色");
            Show_MatData = xxx;
            Y_ReSetShowImage();
            Show_Title = true;
        }

        #region 水印设置
        private void Enter_AddShuiYing(object sender, RoutedEventArgs e)
        {
            AddImage(N_LogoImagePath);
        }

        private void Enter_AddWenZi(object sender, RoutedEventArgs e)
        {
            AddImage_(shuiyingS);
            ShuiYingDelete();
            HiddenAllOpt();
        }

        /// <summary>
        /// Uses the same screen-to-pixel mapping as EnterCutImage. Negative offsets are clamped to
        /// 0, but the width and height are not clamped to the Mat.
        /// </summary>
        public void AddImage(string imagepath)
        {
            //图片原本显示的尺寸
            double Image_Width = ImageJob.ActualWidth;
            double Image_Height = ImageJob.ActualHeight;

            //窗口宽高
            double Grid_Img_Width = grid_box.ActualWidth;
            double Grid_Img_Height = grid_box.ActualHeight;

            //图片距离左边和右边的尺寸
            double Image_Left_Size = (Grid_Img_Width - Image_Width) / 2;
            double Image_Top_Size = (Grid_Img_Height - Image_Height) / 2;

            //获取图片放大倍数
            double scaleX = (double)Opt_MatData.Width / Image_Width;
            double scaleY = (double)Opt_MatData.Height / Image_Height;

            //计算实际裁剪尺寸
            //裁剪框距左边的实际尺寸开始
            int Cut_LeftSize = Convert.ToInt32((Cut_Border.Margin.Left - Image_Left_Size) * scaleX);
            int Cut_TopSize = Convert.ToInt32((Cut_Border.Margin.Top - Image_Top_Size) * scaleY);

            int Cut_Width = Convert.ToInt32((Cut_Border.Width) * scaleX);
            int Cut_Height = Convert.ToInt32((Cut_Border.Height) * scaleY);
            Cut_LeftSize = Cut_LeftSize < 0 ? 0 : Cut_LeftSize;
            Cut_TopSize = Cut_TopSize < 0 ? 0 : Cut_TopSize;

            Mat img = new Mat(imagepath, ImreadModes.Unchanged);
            Cv2.Resize(img, img, new OpenCvSharp.Size(Cut_Width, Cut_Height));

            Bitmap kkb = OpenCvSharp.Extensions.BitmapConverter.ToBitmap(Opt_MatData);
            Bitmap img2 = OpenCvSharp.Extensions.BitmapConverter.ToBitmap(img);

            //将LOGO加到图片上
            Bitmap bit_wmark = ImageHelper.AddWater(kkb, img2, Cut_LeftSize, Cut_TopSize, Cut_Width, Cut_Height);

            // AddWater returns a 4-channel bitmap. Converting back to BGR keeps Opt_MatData
            // 3-channel, which SetImageData and RongHe_Mat expect.
            Cv2.CvtColor(OpenCvSharp.Extensions.BitmapConverter.ToMat(bit_wmark), Opt_MatData, ColorConversionCodes.BGRA2BGR);
            Y_LoadImage(Opt_MatData);
            HiddenAllOpt();
        }

        /// <summary>
        /// Each watermark is burned into Opt_MatData in list order, so later ones are drawn over
        /// earlier ones. Each item's imageMat is resized in place to its on-screen box, scaled to
        /// Mat pixels.
        /// </summary>
        public void AddImage_(List<WenZi> wenzis)
        {
            //图片原本显示的尺寸
            double Image_Width = ImageJob.ActualWidth;
            double Image_Height = ImageJob.ActualHeight;

            //窗口宽高
            double Grid_Img_Width = grid_box.ActualWidth;
            double Grid_Img_Height = grid_box.ActualHeight;

            //图片距离左边和右边的尺寸
            double Image_Left_Size = (Grid_Img_Width - Image_Width) / 2;
            double Image_Top_Size = (Grid_Img_Height - Image_Height) / 2;

            //获取图片放大倍数
            double scaleX = (double)Opt_MatData.Width / Image_Width;
            double scaleY = (double)Opt_MatData.Height / Image_Height;
            foreach (var item in wenzis)
            {
                var bor = item.borderS;
                //计算实际裁剪尺寸
                //裁剪框距左边的实际尺寸开始
                int Cut_LeftSize = Convert.ToInt32((bor.Margin.Left - Image_Left_Size) * scaleX);
                int Cut_TopSize = Convert.ToInt32((bor.Margin.Top - Image_Top_Size) * scaleY);

                int Cut_Width = Convert.ToInt32((bor.Width) * scaleX);
                int Cut_Height = Convert.ToInt32((bor.Height) * scaleY);

                Cut_LeftSize = Cut_LeftSize < 0 ? 0 : Cut_LeftSize;
                Cut_TopSize = Cut_TopSize < 0 ? 0 : Cut_TopSize;

                Cv2.Resize(item.imageMat, item.imageMat, new OpenCvSharp.Size(Cut_Width, Cut_Height));

                Bitmap img2 = OpenCvSharp.Extensions.BitmapConverter.ToBitmap(item.imageMat);

                //将LOGO加到图片上
                Bitmap bit_wmark = ImageHelper.AddWater(OpenCvSharp.Extensions.BitmapConverter.ToBitmap(Opt_MatData), img2, Cut_LeftSize, Cut_TopSize, Cut_Width, Cut_Height);

                Cv2.CvtColor(OpenCvSharp.Extensions.BitmapConverter.ToMat(bit_wmark), Opt_MatData, ColorConversionCodes.BGRA2BGR);
            }
            Y_LoadImage(Opt_MatData);
            SetSidePoints_Hidden();
        }

        private void Cancel_AddShuiYing(object sender, RoutedEventArgs e)
        {
            HiddenAllOpt();
        }

        private void Slider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            byte a = (byte)val_slider_a.Value;
            byte r = (byte)val_slider_r.Value;
            byte g = (byte)val_slider_g.Value;
            byte b = (byte)val_slider_b.Value;
            val_txt_a.Text = a.ToString();
            val_txt_r.Text = r.ToString();
            val_txt_g.Text = g.ToString();
            val_txt_b.Text = b.ToString();
            SetColor(a, r, g, b);
        }

        /// <summary>
        /// The A slider runs 0..100 and is used as a 0..1 blend weight. The preview swatch always
        /// shows full opacity.
        /// </summary>
        public void SetColor(byte A, byte R, byte G, byte B)
        {
            var ddd = Convert.ToDouble(A) / 100;
            var alpha = Convert.ToByte((ddd) * 255);
            System.Windows.Media.Color color = System.Windows.Media.Color.FromArgb(255, R, G, B);
            SolidColorBrush brush = new SolidColorBrush(color);
            n_showColor.Background = brush;
            RongHe_Mat(Opt_MatData, new Scalar(B, G, R), ddd);
            Show_Title = true;
        }

        /// <summary>
        /// Blends the image with a solid colour of the same size: dst = mat1 * (1 - alpha) + colour
        /// * alpha. mat1 must be 3-channel 8-bit to match the constant Mat.
        /// </summary>
        public void RongHe_Mat(Mat mat1, Scalar scal, double alpha = 0.5)
        {
            Mat dstimg = new Mat();
            Mat src5 = new Mat(mat1.Rows, mat1.Cols, MatType.CV_8UC3, scal);
            Cv2.AddWeighted(mat1, 1.0 - alpha, src5, alpha, 0, dstimg);
            Show_MatData = dstimg;
            Y_ReSetShowImage();
        }

        private void val_slider_a_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            Slider optslider = (Slider)sender;
            double valu = optslider.Value;
            if (e.Delta > 0)
            {
                valu = valu + 1;
            }
            else
            {
                valu = valu - 1;
            }
            valu = Convert.ToInt32(valu);
            if (valu > optslider.Maximum)
            {
                valu = optslider.Maximum;
            }
            else if (valu < optslider.Minimum)
            {
                valu = optslider.Minimum;
            }
            optslider.Value = valu;
        }

        private void val_txt_a_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Return)
            {
                TextBox textBox = (TextBox)sender;
                bool duibi = int.TryParse(textBox.Text, out int a);
                if (!duibi || a < 0 || a > 100)
                {
                    System.Windows.Forms.MessageBox.Show("请输入0-100");
                    textBox.SelectAll();
                }
                else
                {
                    val_slider_a.Value = a;
                    ByTxtBoxSetColor();
                }
            }
        }

        private void val_txt_r_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Return)
            {
                TextBox textBox = (TextBox)sender;
                bool duibi = int.TryParse(textBox.Text, out int a);
                if (!duibi || a < 0 || a > 255)
                {
                    System.Windows.Forms.MessageBox.Show("请输入0-255");
                    textBox.SelectAll();
                }
                else
                {
                    val_slider_r.Value = a;
                    ByTxtBoxSetColor();
                }
            }
        }

        private void val_txt_g_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Return)
            {
                TextBox textBox = (TextBox)sender;
                bool duibi = int.TryParse(textBox.Text, out int a);
                if (!duibi || a < 0 || a > 255)
                {
                    System.Windows.Forms.MessageBox.Show("请输入0-255");
                    textBox.SelectAll();
                }
                else
                {
                    val_slider_g.Value = a;
                    ByTxtBoxSetColor();
                }
            }
        }

        private void val_txt_b_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Return)
            {
                TextBox textBox = (TextBox)sender;
                bool duibi = int.TryParse(textBox.Text, out int a);
                if (!duibi || a < 0 || a > 255)
                {
                    System.Windows.Forms.MessageBox.Show("请输入0-255");
                    textBox.SelectAll();
                }
                else
                {
                    val_slider_b.Value = a;
                    ByTxtBoxSetColor();
                }
            }
        }

        private void ByTxtBoxSetColor()
        {
            byte a = (byte)val_slider_a.Value;
            byte r = (byte)val_slider_r.Value;
            byte g = (byte)val_slider_g.Value;
            byte b = (byte)val_slider_b.Value;
            SetColor(a, r, g, b);
        }

        private void n_showColor_MouseUp(object sender, MouseButtonEventArgs e)
        {
            var colordialog = new System.Windows.Forms.ColorDialog();
            if (colordialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // A colour picked from the dialog starts at a 10% tint.
                val_slider_a.Value = 10;
                val_slider_r.Value = colordialog.Color.R;
                val_slider_g.Value = colordialog.Color.G;
                val_slider_b.Value = colordialog.Color.B;
                BySliderSetColor();
            }
        }

        private void val_slider_a_DragDelta(object sender, System.Windows.Controls.Primitives.DragDeltaEventArgs e)
        {
            BySliderSetColor();
        }

        private void BySliderSetColor()
        {
            byte a = (byte)val_slider_a.Value;
            byte r = (byte)val_slider_r.Value;
            byte g = (byte)val_slider_g.Value;
            byte b = (byte)val_slider_b.Value;
            val_txt_a.Text = a.ToString();
            val_txt_r.Text = r.ToString();
            val_txt_g.Text = g.ToString();
            val_txt_b.Text = b.ToString();
            SetColor(a, r, g, b);
        }

        #endregion
        #region 文字设置
        private void WenZi_Click(object sender, RoutedEventArgs e)
        {
            HiddenAllOpt();
            bool isOk = SetCutBorder(3);
            if (isOk)
            {
                WenZi.Visibility = Visibility.Visible;
            }
        }
        #endregion

        #region 灯光
        public List<DengGuang> allDGs { get; set; }

        /// <summary>
        /// 点击灯光
        /// </summary>
        private void DengGuang_Click(object sender, RoutedEventArgs e)
        {
            HiddenAllOpt();
            DengGuang.Visibility = Visibility.Visible;
            ImgsHeight.Height = rightPanel.ActualHeight - 200;
            // Reloads the list on every click, so allDGs is rebuilt and earlier brightness and
            // duration edits are lost.
            Directory.CreateDirectory(N_DengGuangPath);
            ReadFileDengGuang(N_DengGuangPath);
            LoadDGImg();
        }

        /// <summary>
        /// 叠加灯光主图显示
        /// </summary>
        public void LoadDengGuangImage(Mat mat1)
        {
            Mat mainMat = new Mat(N_DengGuangPath + "effectsResult.tif", ImreadModes.Color);
            Mat dstMat = new Mat();
            Cv2.AddWeighted(mainMat, 0.8, mat1, 0.2, 0, dstMat);
            ImageJob.Source = dstMat.ToBitmapSource();
        }

        private void addWenZi_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
        }

        /// <summary>
        /// 读取文字图片并设置为裁剪框背景
        /// </summary>
        public Mat reset_wenzi()
        {
            Mat wenziMat = new Mat(N_WenZiImagePath, ImreadModes.Unchanged);
            BitmapSource source = wenziMat.ToBitmapSource();
            ImageBrush brush = new ImageBrush() { ImageSource = source };
            Cut_Border.Background = brush;
            return wenziMat;
        }

        public void reset_wenzi_size(double width, double height)
        {
            Cut_Border.Width = width;
            Cut_Border.Height = height;
            Logo_Width = width;
            Logo_Height = height;
            double left = Cut_Border.Margin.Left;
            double top = Cut_Border.Margin.Top;
            double borderWidth = Cut_Border.Width;
            double borderHeight = Cut_Border.Height;
            Cut_Border.Margin = new Thickness(left, top, 0, 0);
            SetSidePoints(left, top, borderWidth, borderHeight);
        }

        /// <summary>
        /// 选择文字颜色
        /// </summary>
        private void cut_color(object sender, RoutedEventArgs e)
        {
            var colordialog = new System.Windows.Forms.ColorDialog();
            if (colordialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                System.Drawing.Color selColor = colordialog.Color;
                double toumindu = logoToumindu.Value;
                // Maps the 0..100 opacity to 0..255 alpha. For example, 50 gives 127.
                int alpha = Convert.ToInt32(255 * toumindu / 100);
                WenZi_A = alpha < 0 ? 0 : alpha;
                WenZi_A = WenZi_A > 255 ? 255 : WenZi_A;
                wenzi_color = System.Drawing.Color.FromArgb(WenZi_A, selColor.R, selColor.G, selColor.B);
                SolidBrush drawBrush = new SolidBrush(wenzi_color);
                SolidColorBrush brush = new SolidColorBrush(System.Windows.Media.Color.FromArgb(drawBrush.Color.A, drawBrush.Color.R, drawBrush.Color.G, drawBrush.Color.B));
                wenzicolor.Background = brush;
                ClickAddShuiYing();
            }
        }

        /// <summary>
        /// 输入文字透明度
        /// </summary>
        private void wenzi_toumindu_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (int.TryParse(wenzi_toumindu.Text, out int toumindu))
            {
                // The integer product is divided before the conversion, so 50 gives 127. Values
                // outside 0..100 are clamped after scaling.
                int alpha = Convert.ToInt32(255 * toumindu / max_increment);
                WenZi_A = alpha < 0 ? 0 : alpha;
                WenZi_A = WenZi_A > 255 ? 255 : WenZi_A;
                wenzi_color = System.Drawing.Color.FromArgb(WenZi_A, wenzi_color.R, wenzi_color.G, wenzi_color.B);
                SolidBrush drawBrush = new SolidBrush(wenzi_color);
                SolidColorBrush brush = new SolidColorBrush(System.Windows.Media.Color.FromArgb(drawBrush.Color.A, drawBrush.Color.R, drawBrush.Color.G, drawBrush.Color.B));
                wenzicolor.Background = brush;
                if (e.Key == System.Windows.Input.Key.Return)
                {
                    ClickAddShuiYing();
                }
            }
            else
            {
                // Non-numeric input is replaced with 0 in the box, but the current alpha is left
                // unchanged.
                wenzi_toumindu.Text = "0";
            }
        }

        /// <summary>
        /// 添加Logo水印
        /// </summary>
        private void Enter_AddLogo(object sender, RoutedEventArgs e)
        {
            if (!File.Exists(N_LogoImagePath))
            {
                System.Windows.Forms.MessageBox.Show("请检查" + N_LogoImagePath + "下是否有logo图片");
                HiddenAllOpt();
                return;
            }
            CreateBrush_ShuiYing(N_LogoImagePath, "LF", "logo", max_increment, "");
        }

        private void Enter_WenZi(object sender, RoutedEventArgs e)
        {
            ClickAddShuiYing();
        }

        /// <summary>
        /// 添加或修改文字水印
        /// </summary>
        public void ClickAddShuiYing()
        {
            // Edits the selected text watermark in place, or adds a new one when none is selected.
            // Whitespace-only text does nothing.
            if (!string.IsNullOrWhiteSpace(addWenZi.Text))
            {
                if (ShuiYing_OptWenZi != null && ShuiYing_OptWenZi.type == "文字")
                {
                    int toumindu = Convert.ToInt32(logoToumindu.Value);
                    CreateWenZiImage(addWenZi.Text, wenzi_color, max_increment);
                    ReCreateBrush_ShuiYing(N_WenZiImagePath, ShuiYing_OptWenZi, addWenZi.Text, toumindu);
                }
                else
                {
                    int toumindu = Convert.ToInt32(logoToumindu.Value);
                    CreateWenZiImage(addWenZi.Text, wenzi_color, max_increment);
                    CreateBrush_ShuiYing(N_WenZiImagePath, "", "文字", toumindu, addWenZi.Text);
                    SetRight_WenZi(null);
                }
            }
        }

        /// <summary>
        /// 设置右侧文字面板
        /// </summary>
        public void SetRight_WenZi(WenZi wen)
        {
            if (wen != null && wen.type == "文字")
            {
                SolidColorBrush brush = new SolidColorBrush(System.Windows.Media.Color.FromArgb(wen.color.A, wen.color.R, wen.color.G, wen.color.B));
                wenzicolor.Background = brush;
                wenzi_toumindu.Text = wen.color_A.ToString();
                logoToumindu.Value = wen.color_A;
                addWenZi.Text = wen.wenziStr;
                showaddstr.Text = "修改文字";
            }
            else
            {
                SolidColorBrush brush = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, wenzi_color.R, wenzi_color.G, wenzi_color.B));
                wenzicolor.Background = brush;
                wenzi_toumindu.Text = "100";
                logoToumindu.Value = 100;
                addWenZi.Text = "";
                showaddstr.Text = "添加文字";
            }
        }

        /// <summary>
        /// 重新生成已有水印的图片
        /// </summary>
        public void ReCreateBrush_ShuiYing(string imagePath, WenZi wenzi, string wenziStr, int toumindu)
        {
            Mat imgMat = new Mat(imagePath, ImreadModes.Unchanged);
            BitmapSource source = imgMat.ToBitmapSource();
            ImageBrush brush = new ImageBrush() { ImageSource = source };
            //保持高度不变，按比例计算宽度
            double height = wenzi.borderS.Height;
            double scale = height / imgMat.Height;
            double width = imgMat.Width * scale;
            wenzi.borderS.Background = brush;
            wenzi.borderS.Width = width;
            wenzi.borderS.Height = height;
            SetSidePoints(wenzi.borderS.Margin.Left, wenzi.borderS.Margin.Top, width, height);
            wenzi.color = System.Drawing.Color.FromArgb(wenzi_color.A, wenzi_color.R, wenzi_color.G, wenzi_color.B);
            wenzi.imageMat = imgMat;
            wenzi.color_A = toumindu;
            wenzi.wenziStr = wenziStr;
        }

        /// <summary>
        /// 创建新的水印
        /// </summary>
        public void CreateBrush_ShuiYing(string imagePath, string loction, string type, int color_a = 100, string inputstr = "")
        {
            Mat imgMat = new Mat(imagePath, ImreadModes.Unchanged);
            BitmapSource source = imgMat.ToBitmapSource();
            ImageBrush brush = new ImageBrush() { ImageSource = source };
            // For text, widthL stays 0.1 and heightL becomes height/35, so a text image of 35 px
            // or more is scaled to 35 units high. Logos are scaled so the longer side is 150
            // units, as in SetCutBorder.
            double widthL = 0.1;
            double heightL = 0.1;
            if (type == "文字")
            {
                heightL = imgMat.Height / 35d;
            }
            else
            {
                widthL = imgMat.Width / 150d;
                heightL = imgMat.Height / 150d;
            }
            double ab = 1;
            if (widthL >= heightL && heightL > 0)
            {
                ab = widthL;
            }
            if (heightL >= widthL && widthL > 0)
            {
                ab = heightL;
            }
            double width = imgMat.Width / ab;
            double height = imgMat.Height / ab;

            double Grid_Img_Width = grid_box.ActualWidth;
            double Grid_Img_Height = grid_box.ActualHeight;

            //默认居中
            double left = (Grid_Img_Width / 2) - (width / 2);
            double top = (Grid_Img_Height / 2) - (height / 2);
            if (loction == "LF")
            {
                //放在图片左上角
                double Image_Width = ImageJob.ActualWidth;
                double Image_Height = ImageJob.ActualHeight;
                left = (Grid_Img_Width - Image_Width) / 2;
                top = (Grid_Img_Height - Image_Height) / 2;
            }
            // The border is added to grid_box and shuiyingS, and stays there until ShuiYingDelete
            // or the delete button. Those only hide it, so it remains a child of grid_box.
            Border border = CreateBorder_ShuiYing(brush, left, top, width, height);
            WenZi wenzi = new WenZi();
            wenzi.borderS = border;
            wenzi.color = System.Drawing.Color.FromArgb(wenzi_color.A, wenzi_color.R, wenzi_color.G, wenzi_color.B);
            wenzi.imageMat = imgMat;
            wenzi.color_A = color_a;
            wenzi.wenziStr = inputstr;
            wenzi.type = type;
            shuiyingS.Add(wenzi);
        }

        /// <summary>
        /// 创建水印的边框控件
        /// </summary>
        public Border CreateBorder_ShuiYing(ImageBrush brush, double x, double y, double width, double height)
        {
            Border border = new Border();
            border.Width = width;
            border.Height = height;
            border.HorizontalAlignment = HorizontalAlignment.Left;
            border.VerticalAlignment = VerticalAlignment.Top;
            border.Margin = new Thickness(x, y, 0, 0);
            border.Background = brush;
            border.MouseDown += Border_MouseDown;
            border.MouseMove += CutBorde_MouseMove;
            border.MouseUp += CutBorde_MouseUp;
            grid_box.Children.Add(border);
            return border;
        }

        /// <summary>
        /// 清除所有水印
        /// </summary>
        public void ShuiYingDelete()
        {
            foreach (var item in shuiyingS)
            {
                item.borderS.Visibility = Visibility.Hidden;
            }
            shuiyingS.Clear();
        }

        /// <summary>
        /// 选中水印或裁剪框
        /// </summary>
        private void Border_MouseDown(object sender, MouseButtonEventArgs e)
        {
            Border optBor = (Border)sender;
            WenZi optWenZi = shuiyingS.Find(x => x.borderS == optBor);
            if (optWenZi != null)
            {
                Border_shanchu.Visibility = Visibility.Visible;
                if (optWenZi.type == "文字")
                {
                    SetRight_WenZi(optWenZi);
                }
                else
                {
                    SetRight_WenZi(null);
                }
                ShuiYing_OptWenZi = optWenZi;
                ShuiYing_OptBorder = optBor;
                SetSidePoints(optBor.Margin.Left, optBor.Margin.Top, optBor.Width, optBor.Height);
                // Starts the drag directly because the border's own handler replaces the handles'
                // MouseDown handler for move and resize.
                CutBorder_MouseLeftButtonDown(sender, e);
            }
            else if (optBor.Name == "Cut_Border")
            {
                Border_shanchu.Visibility = Visibility.Hidden;
                ShuiYing_OptBorder = Cut_Border;
                SetSidePoints(Cut_Border.Margin.Left, Cut_Border.Margin.Top, Cut_Border.Width, Cut_Border.Height);
                CutBorder_MouseLeftButtonDown(sender, e);
            }
            else
            {
                ShuiYing_OptWenZi = null;
            }
        }

        private void ImageJob_MouseDown(object sender, MouseButtonEventArgs e)
        {
            ShuiYing_OptBorder = null;
            ShuiYing_OptWenZi = null;
            SetRight_WenZi(null);
            SetSidePoints_Hidden();
        }

        /// <summary>
        /// 删除选中的水印
        /// </summary>
        private void Border_shanchu_MouseUp(object sender, MouseButtonEventArgs e)
        {
            if (ShuiYing_OptWenZi != null)
            {
                ShuiYing_OptWenZi.borderS.Visibility = Visibility.Hidden;
                shuiyingS.Remove(ShuiYing_OptWenZi);
                SetSidePoints_Hidden();
            }
        }

        private void addWenZi_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Return)
            {
                ClickAddShuiYing();
            }
        }

        /// <summary>
        /// 拖动文字透明度
        /// </summary>
        private void Slider_DragDelta(object sender, System.Windows.Controls.Primitives.DragDeltaEventArgs e)
        {
            int toumindu = Convert.ToInt32(logoToumindu.Value);
            int alpha = Convert.ToInt32(255 * toumindu / max_increment);
            WenZi_A = alpha < 0 ? 0 : alpha;
            WenZi_A = WenZi_A > 255 ? 255 : WenZi_A;
            wenzi_color = System.Drawing.Color.FromArgb(WenZi_A, wenzi_color.R, wenzi_color.G, wenzi_color.B);
            SolidBrush drawBrush = new SolidBrush(wenzi_color);
            SolidColorBrush brush = new SolidColorBrush(System.Windows.Media.Color.FromArgb(drawBrush.Color.A, drawBrush.Color.R, drawBrush.Color.G, drawBrush.Color.B));
            wenzicolor.Background = brush;
            if (ShuiYing_OptWenZi != null && ShuiYing_OptWenZi.type == "文字")
            {
                ClickAddShuiYing();
            }
        }

        /// <summary>
        /// 读取灯光
        /// </summary>
        /// <param name="dicPath"></param>
        public void ReadFileDengGuang(string dicPath)
        {
            var allTifPath = Directory.GetFiles(dicPath, "*.tif"); 
            List<DengGuang> dengGuangs = new List<DengGuang>();
            int Id = 0;
            foreach (var item in allTifPath)
            {
                DengGuang optDG = new DengGuang();
                // Every light starts at brightness 50 and lasts 1 second. Id and SortId follow the
                // directory listing order.
                optDG.Brightness = 50;
                optDG.DurationTime = 1;
                optDG.ImgPath = item;
                optDG.SortId = Id;
                optDG.Id = Id;
                string txtName = Path.GetFileNameWithoutExtension(item);
                if (txtName == "effectsResult")
                {
                    optDG.ImgType = 1;
                }
                else
                {
                    optDG.ImgType = 0;
                }
                dengGuangs.Add(optDG);
                Id = Id + 1;
            }

            allDGs = dengGuangs;
        }

        /// <summary>
        /// 加载灯光图
        /// </summary>
        public void LoadDGImg()
        {
            dengguangs.Children.Clear();
            var items = allDGs.FindAll(x => x.ImgType == 0);
            foreach (var item in items)
            {
                RadioButton rdo = new RadioButton();
                rdo.Style = (Style)FindResource("RanderLiButtonRDObt");
                StackPanel sp1 = new StackPanel();
                sp1.Orientation = Orientation.Vertical;
                Image img1 = new Image();
                img1.Source = item.GetBitmapSource();
                img1.Width = 100;

                TextBlock tb1 = new TextBlock();
                tb1.FontSize = 12;
                tb1.Foreground = System.Windows.Media.Brushes.Black;
                tb1.Margin = new Thickness(0, 0, 0, 5);
                tb1.Text = Path.GetFileNameWithoutExtension(item.ImgPath);
                tb1.HorizontalAlignment = HorizontalAlignment.Center;

                rdo.Content = sp1;
                rdo.Tag = item;
                rdo.Checked += Radio_Checked;
                rdo.MouseMove += Radio_MouseMove;
                sp1.Children.Add(img1);
                sp1.Children.Add(tb1);

                dengguangs.Children.Add(rdo);
            }
            // Exactly one file named effectsResult is expected. Without one, Main_DG is null and
            // the main brightness is left as it is.
            var mainmatitem = allDGs.Find(x => x.ImgType == 1);
            Main_DG = mainmatitem;
            if (Main_DG != null)
            {
                obj_dg_liang_Main.Value = Main_DG.Brightness;
            }
            if (dengguangs.Children.Count > 0)
            {
                RadioButton rdo = dengguangs.Children[0] as RadioButton;
                rdo.IsChecked = true;
            }
        }


        /// <summary>
        /// 光圈触碰
        /// </summary>
        private void Radio_MouseMove(object sender, MouseEventArgs e)
        {
        }

        private DengGuang Main_DG = null;

        /// <summary>
        /// 光圈点击
        /// </summary>
        private void Radio_Checked(object sender, RoutedEventArgs e)
        {
            RadioButton optBtn = sender as RadioButton;
            if (optBtn != null)
            {
                DengGuang optItem = optBtn.Tag as DengGuang;
                if (optItem != null)
                {
                    obj_dg_liang.Value = optItem.Brightness;
                    obj_time.Text = optItem.DurationTime.ToString();
                    opt_dengguang = optItem;
                    AddWeighted(Main_DG, opt_dengguang);
                }
            }
        }

        /// <summary>
        /// 灯光融合
        /// </summary>
        public Mat AddWeighted(DengGuang main, DengGuang add)
        {
            if (main == null || add == null)
            {
                return null;
            }

            Mat main_Mat = main.ResetMat();
            Mat add_Mat = add.ResetMat();

            double beta = add.Brightness / 100;
            double alpha = main.Brightness / 100;
            Cv2.AddWeighted(main_Mat, alpha, add_Mat, beta, 0, Show_MatData);
            Y_ReSetShowImage();
            return Show_MatData;
        }

        public DengGuang opt_dengguang = null;

        private void obj_dg_liang_DragCompleted(object sender, System.Windows.Controls.Primitives.DragCompletedEventArgs e)
        {
            if (opt_dengguang != null)
            {
                opt_dengguang.Brightness = obj_dg_liang.Value;
                AddWeighted(Main_DG, opt_dengguang);
            }
        }

        private void obj_time_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            if (opt_dengguang != null)
            {
                if (int.TryParse(obj_time.Text, out int tt))
                {
                    opt_dengguang.DurationTime = tt;
                }
            }
        }

        private void obj_dg_liang_Main_DragCompleted(object sender, System.Windows.Controls.Primitives.DragCompletedEventArgs e)
        {
            if (Main_DG != null)
            {
                Main_DG.Brightness = obj_dg_liang_Main.Value;
                AddWeighted(Main_DG, opt_dengguang);
            }
        }

        private void CreateVideo(object sender, RoutedEventArgs e)
        {
            if (Main_DG == null)
            {
                return;
            }
            // The frame size is taken from the first file in directory order, which may be the
            // main image. The VideoWriter expects every frame at that size.
            OpenCvSharp.Size size = allDGs[0].GetMat().Size();

            VideoWriter writer = new VideoWriter(N_DengGuangPath + "aa.avi",
                            VideoWriter.FourCC("XVID"), 20, size);

            var items = allDGs.FindAll(x => x.ImgType == 0);
            foreach (var item in items)
            {
                var iidd = AddWeighted(Main_DG, item);
                Video(writer, iidd, item.DurationTime, 20);
            }
            writer.Release();
        }

        /// <summary>
        /// Writes the same frame time * zheng times. For example, 1.5 s at 20 fps gives 30 frames.
        /// A fractional count rounds up because the loop runs while i &lt; num.
        /// </summary>
        public void Video(VideoWriter writer, Mat mat, double time, int zheng)
        {
            double num = time * zheng;
            for (int i = 0; i < num; i++)
            {
                writer.Write(mat);
            }
        }


        #endregion

        public class ImgModel
        {
            public string name { get; set; }

            public string imgPath { get; set; }
        }
    }
}
