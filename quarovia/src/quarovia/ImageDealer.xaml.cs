/*
 * A crop control: an image is shown in MainGrid, and the ImageArea element marks the region to
 * cut. The user resizes that region by its handle rectangles or moves it by dragging anywhere
 * else. Mouse down chooses the action and handle. Mouse move computes the new region in MainGrid
 * coordinates, clamps it inside the control by MaxMargin and applies it as ImageArea's size and
 * top-left margin. CutImage then scales that region into source pixels and passes the cropped
 * Bgr32 bitmap to OnCutImage, while GetImageData runs the same mapping on demand. Action,
 * MouseLocation and the mouse-down points are the state the handlers share.
 */
using JallaNex.Helper;
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;

namespace quarovia
{
    /// <summary>
    /// ImageDealer.xaml 的交互逻辑
    /// </summary>
    public partial class ImageDealer : UserControl
    {
        #region property/变量

        public delegate void CutImageDelegate(BitmapSource bit);
        /// <summary>
        /// CutImage raises this with each new crop. If it is left null, crops are still computed
        /// but not delivered.
        /// </summary>
        public CutImageDelegate OnCutImage;

        BitmapImage _BitSource;
        Transform transform = new ScaleTransform();
        /// <summary>
        /// Stays Arrow. The drag branch assigns it to Cursor just before CalculatedArea replaces it
        /// with a resize cursor.
        /// </summary>
        Cursor MouseCursor = Cursors.Arrow;
        /// <summary>
        /// Which handle the current press grabbed. It is chosen on mouse down and read by
        /// CalculatedArea.
        /// </summary>
        MouseLocationEnum MouseLocation = MouseLocationEnum.None;
        double BorderWidth = 1;

        /// <summary>
        /// 最大的边距0-1;
        /// </summary>
        public double MaxMargin = 0;


        /// <summary>
        /// The mouse position and ImageArea's top-left, in MainGrid coordinates, at the start of a
        /// move drag. Each move offsets the area from these, not from the previous move.
        /// </summary>
        Point MouseDownPoint;
        Point MouseDownLocate;

        public Rectangle optRectangle;

        #endregion property/变量

        #region 构造函数

        public ImageDealer()
        {
            // The 0.5 scale set next holds only until BitSource is assigned, which recomputes both
            // scales.
            InitializeComponent();

            ((ScaleTransform)transform).ScaleX = 0.5;
        }
        /// <summary>
        /// 图片源
        /// </summary>
        public BitmapImage BitSource
        {
            get
            {
                return _BitSource;
            }
            set
            {
                // value must not be null, because the scale line reads its Width after Source has
                // already been replaced. Both axes use the same factor, ActualHeight over image
                // width, so a 400-high control and an 800-wide image give 0.5.
                _BitSource = value;
                this.SoureceImage.Source = value;
                this.SoureceImage.RenderTransform = transform;
                ((ScaleTransform)transform).ScaleX = this.ActualHeight / _BitSource.Width;
                ((ScaleTransform)transform).ScaleY = ((ScaleTransform)transform).ScaleX;
            }
        }


        /// <summary>
        /// 鼠标动作
        /// </summary>
        MouseActionEx Action
        {
            // None when idle, Drag while a handle is held, DragMove while the whole area is moved.
            // It is set on press and cleared on release or leave.
            get;
            set;
        }
        #endregion


        #region method/函数


        /// <summary>
        /// 计算剪裁区域
        /// </summary>
        private RectangleAreaModel CalculatedArea(Point MouseButtonLocate)
        {
            // Returns the area ImageArea would take with the dragged handle at MouseButtonLocate,
            // in MainGrid coordinates, and sets the resize cursor as a side effect. The edge or
            // corner under the mouse follows it while the opposite sides stay put. If a resulting
            // width or height would be 100 or less, the whole area comes back unchanged for that
            // handle. MouseLocation None returns null, so the mouse move does nothing.
            Point ImageLocate = ImageArea.TransformToAncestor(MainGrid).Transform(new Point(0, 0));
            double ImageWidth = this.ImageArea.ActualWidth;
            double ImageHeight = this.ImageArea.ActualHeight;

            double W = ImageArea.ActualWidth;
            double H = this.ImageArea.ActualHeight;
            Point NewLocate = new Point(0, 0);

            double NewWidth;
            double NewHeight;


            switch (MouseLocation)
            {
                case MouseLocationEnum.Left:
                    Cursor = Cursors.SizeWE;

                    // The width keeps the right edge fixed. With the area at X 50 and 200 wide
                    // (right edge 250), a mouse at X 30 gives 220 and a new X of 30. A mouse at X
                    // 180 gives 70, which is too small, so nothing changes.
                    double left = ImageLocate.X - MouseButtonLocate.X + ImageWidth;
                    if (left <= 100)
                    {
                        NewWidth = W;
                        NewLocate = new Point(ImageLocate.X, ImageLocate.Y);
                    }
                    else
                    {
                        NewWidth = left;
                        NewLocate = new Point(MouseButtonLocate.X, ImageLocate.Y);
                    }
                    NewHeight = H;
                    break;
                case MouseLocationEnum.LeftUp:
                    Cursor = Cursors.SizeNWSE;

                    double x1 = ImageLocate.X - MouseButtonLocate.X + ImageWidth;
                    // The height keeps the bottom edge fixed, and the new top is simply the mouse
                    // Y.
                    double x2 = -(MouseButtonLocate.Y - ImageLocate.Y) + H;
                    if (x1 <= 100 || x2 <= 100)
                    {
                        NewWidth = W;
                        NewHeight = H;
                        NewLocate = new Point(ImageLocate.X, ImageLocate.Y);
                    }
                    else
                    {
                        NewWidth = x1;
                        NewHeight = x2;
                        NewLocate = new Point(MouseButtonLocate.X, ImageLocate.Y + (MouseButtonLocate.Y - ImageLocate.Y));
                    }
                    break;
                case MouseLocationEnum.Up:
                    Cursor = Cursors.SizeNS;

                    double y2 = -(MouseButtonLocate.Y - ImageLocate.Y) + H;
                    if (y2 <= 100)
                    {
                        NewLocate = new Point(ImageLocate.X, ImageLocate.Y);
                        NewHeight = H;
                    }
                    else
                    {
                        NewLocate = new Point(ImageLocate.X, ImageLocate.Y + (MouseButtonLocate.Y - ImageLocate.Y));
                        NewHeight = y2;
                    }
                    NewWidth = W;
                    break;
                case MouseLocationEnum.RightUp:
                    Cursor = Cursors.SizeNESW;
                    // The left and bottom edges stay fixed here, so only Y moves.
                    double x5 = MouseButtonLocate.X - ImageLocate.X;
                    double x6 = -(MouseButtonLocate.Y - ImageLocate.Y) + H;


                    if (x5 <= 100 || x6 <= 100)
                    {
                        NewWidth = W;
                        NewHeight = H;

                        NewLocate = new Point(ImageLocate.X, ImageLocate.Y);
                    }
                    else
                    {
                        NewWidth = x5;
                        NewHeight = x6;

                        NewLocate = new Point(ImageLocate.X, ImageLocate.Y + (MouseButtonLocate.Y - ImageLocate.Y));
                    }
                    break;
                case MouseLocationEnum.Right:
                    Cursor = Cursors.SizeWE;
                    double x4 = MouseButtonLocate.X - ImageLocate.X;
                    if (x4 <= 100)
                        NewWidth = W;
                    else
                        NewWidth = x4;

                    NewLocate = new Point(ImageLocate.X, ImageLocate.Y);
                    NewHeight = H;
                    break;
                case MouseLocationEnum.RightDown:
                    Cursor = Cursors.SizeNWSE;
                    double x7 = MouseButtonLocate.X - ImageLocate.X;
                    double x8 = MouseButtonLocate.Y - ImageLocate.Y;

                    // Both dimensions grow from the fixed top-left corner.
                    if (x8 <= 100 || x7 <= 100)
                    {
                        NewWidth = W;
                        NewHeight = H;
                        NewLocate = new Point(ImageLocate.X, ImageLocate.Y);
                    }
                    else
                    {
                        NewWidth = x7;
                        NewHeight = x8;
                        NewLocate = new Point(ImageLocate.X, ImageLocate.Y);
                    }
                    break;
                case MouseLocationEnum.Down:
                    Cursor = Cursors.SizeNS;
                    double y3 = MouseButtonLocate.Y - ImageLocate.Y;
                    if (y3 <= 100)
                        NewHeight = H;
                    else
                        NewHeight = y3;

                    NewLocate = new Point(ImageLocate.X, ImageLocate.Y);
                    NewWidth = W;
                    break;
                case MouseLocationEnum.LeftDown:
                    Cursor = Cursors.SizeNESW;
                    // The left edge follows the mouse with the right edge fixed, and the bottom
                    // follows with the top fixed.
                    double x9 = ImageLocate.X - MouseButtonLocate.X + ImageWidth;
                    double x10 = MouseButtonLocate.Y - ImageLocate.Y;
                    if (x9 <= 100 || x10 <= 100)
                    {
                        NewHeight = H;
                        NewWidth = W;
                        NewLocate = new Point(ImageLocate.X, ImageLocate.Y);
                    }
                    else
                    {
                        NewWidth = x9;
                        NewHeight = x10;
                        NewLocate = new Point(MouseButtonLocate.X, ImageLocate.Y);
                    }
                    break;
                default:
                    return null;
            }
            return new RectangleAreaModel()
            {
                X = NewLocate.X,
                Y = NewLocate.Y,
                Width = NewWidth,
                Height = NewHeight
            };
        }

        /// <summary>
        /// 获取图片数据
        /// </summary>
        public BitmapSource GetImageData()
        {
            // Gives the same crop as CutImage without raising OnCutImage. It returns null when no
            // image is set or when any step throws, such as a region that reaches past the image.
            BitmapSource result;
            if (BitSource != null)
            {


                try
                {
                    //当前切割区域大小
                    double CutImageAreaWidth = ImageArea.ActualWidth;
                    double CutImageAreaHeight = ImageArea.ActualHeight;


                    double ImageWidth = MainGrid.ActualWidth;
                    double ImageHeight = MainGrid.ActualHeight;
                    BitmapSource source = BitSource;
                    //切割位置
                    Point Locate = ImageArea.TransformToAncestor(MainGrid).Transform(new Point(0, 0));

                    int CutWidth = (int)(CutImageAreaWidth * 1.0 / ImageWidth * source.PixelWidth);
                    int CutHeight = (int)(CutImageAreaHeight * 1.0 / ImageHeight * source.PixelHeight);
                    int CutX = (int)(Locate.X * 1.0 / ImageWidth * source.PixelWidth);
                    int CutY = (int)(Locate.Y * 1.0 / ImageHeight * source.PixelHeight);



                    Int32Rect srcRect = new Int32Rect(CutX, CutY, CutWidth, CutHeight);



                    source = new FormatConvertedBitmap(source, PixelFormats.Bgr32, null, 0);
                    var format = source.Format;
                    // The stride has no row padding. The source is converted to Bgr32 first, so
                    // the buffer matches the Bgr32 result whatever the image's own format.
                    int stride = (format.BitsPerPixel * srcRect.Width) / 8; //源跨度
                    byte[] buffer = new byte[srcRect.Height * stride];
                    source.CopyPixels(srcRect, buffer, stride, 0);
                    var cutSource = BitmapSource.Create(CutWidth, CutHeight, 0, 0, PixelFormats.Bgr32, null, buffer, stride);

                    result = cutSource;
                }
                catch
                {
                    result = null;
                }
            }
            else
            {
                return null;
            }

            return result;

        }

        /// <summary>
        /// 剪切图片发生改变
        /// </summary>
        public void CutImage()
        {
            // Called after every move or resize step and on each ImageArea size change, so one
            // drag step can raise OnCutImage more than once. Any exception, such as CopyPixels
            // rejecting a rectangle outside the image, is swallowed and no event is raised.
            if (BitSource != null)
            {
                try
                {
                    //当前切割区域大小
                    double CutImageAreaWidth = ImageArea.ActualWidth;
                    double CutImageAreaHeight = ImageArea.ActualHeight;


                    double ImageWidth = MainGrid.ActualWidth;
                    double ImageHeight = MainGrid.ActualHeight;
                    BitmapSource source = BitSource;
                    //切割位置
                    Point Locate = ImageArea.TransformToAncestor(MainGrid).Transform(new Point(0, 0));

                    // ImageArea's size and offset are taken as fractions of MainGrid, scaled to
                    // source pixels and truncated. With MainGrid at 400 by 300, the area 200 by
                    // 150 at (100, 50) and a 1600 by 1200 image, the crop is 800 by 600 pixels at
                    // (400, 200).
                    int CutWidth = (int)(CutImageAreaWidth * 1.0 / ImageWidth * source.PixelWidth);
                    int CutHeight = (int)(CutImageAreaHeight * 1.0 / ImageHeight * source.PixelHeight);
                    int CutX = (int)(Locate.X * 1.0 / ImageWidth * source.PixelWidth);
                    int CutY = (int)(Locate.Y * 1.0 / ImageHeight * source.PixelHeight);



                    Int32Rect srcRect = new Int32Rect(CutX, CutY, CutWidth, CutHeight);



                    source = new FormatConvertedBitmap(source, PixelFormats.Bgr32, null, 0);
                    var format = source.Format;
                    // Bgr32 has 32 bits per pixel, so an 800-pixel-wide crop has a 3200-byte
                    // stride and a 600-row buffer of 1,920,000 bytes.
                    int stride = (format.BitsPerPixel * srcRect.Width) / 8; //源跨度
                    byte[] buffer = new byte[srcRect.Height * stride];
                    source.CopyPixels(srcRect, buffer, stride, 0);
                    var cutSource = BitmapSource.Create(CutWidth, CutHeight, 0, 0, PixelFormats.Bgr32, null, buffer, stride);

                    if (OnCutImage != null)
                    {
                        OnCutImage(cutSource);
                    }
                }
                catch
                {

                }
            }
        }
        /// <summary>
        /// 获取地方指定范围的图片
        /// </summary>
        /// <param name="vsual">范围</param>
        /// <param name="nLeft">左</param>
        /// <param name="nTop">上</param>
        /// <param name="nWidth">宽度</param>
        /// <param name="nHeight">高度</param>
        /// <returns>图片</returns>
        RenderTargetBitmap RenderVisaulToBitmap(Visual vsual, int nLeft, int nTop, int nWidth, int nHeight)
        {
            RenderTargetBitmap bmp = new RenderTargetBitmap(nWidth, nHeight, nLeft, nTop, PixelFormats.Default);
            bmp.Render(vsual);
            return bmp;
        }

        /// <summary>
        /// bitamp转bitmapsource BitmapSource bs = ToBitmapSource(myBitmap);
        /// </summary>
        /// <param name="bmp"></param>
        /// <returns></returns>
        public BitmapSource ToBitmapSource(System.Drawing.Bitmap bmp)
        {
            // Converts a GDI+ bitmap into a WPF BitmapSource of the whole image, returning null if
            // getting the handle or making the copy fails.
            IntPtr hBitmap = IntPtr.Zero;
            try
            {
                // GetHbitmap creates a GDI handle that is released once the copy is made.
                hBitmap = bmp.GetHbitmap();
                return System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(hBitmap, IntPtr.Zero, System.Windows.Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
            }
            catch
            {
                return null;
            }
            finally
            {
                // The handle stays zero when GetHbitmap throws, and then there is nothing to
                // release.
                if (hBitmap != IntPtr.Zero)
                {
                    DeleteObject(hBitmap);
                }
            }
        }
        /// <summary>
        /// Releases the GDI object that ToBitmapSource gets from GetHbitmap.
        /// </summary>
        [DllImport("gdi32.dll")]
        private static extern bool DeleteObject(IntPtr hObject);
        #endregion


        #region UI操作
        private void UserControl_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Each press starts from None, so no handle carries over from the previous drag.
            MouseLocation = MouseLocationEnum.None;
            // Only a press whose original source is a Rectangle starts a resize. Every other press
            // that reaches this handler starts a move drag, even one outside ImageArea.
            if (e.OriginalSource.GetType() == typeof(Rectangle))
            {
                Rectangle rect = e.OriginalSource as Rectangle;
                // The name tests run in this order and the first substring found decides, so a
                // name that matches several patterns takes the earliest. A rectangle that matches
                // none still sets Action to Drag, but CalculatedArea then returns null and nothing
                // moves.
                if (rect.Name.Contains("_R_Left"))
                {
                    MouseLocation = MouseLocationEnum.Left;
                }
                else if (rect.Name.Contains("R_LeftUp"))
                {
                    MouseLocation = MouseLocationEnum.LeftUp;
                }
                else if (rect.Name.Contains("_R_Up"))
                {
                    MouseLocation = MouseLocationEnum.Up;
                }
                else if (rect.Name.Contains("R_RightUp"))
                {
                    MouseLocation = MouseLocationEnum.RightUp;
                }
                else if (rect.Name.Contains("_R_Right"))
                {
                    MouseLocation = MouseLocationEnum.Right;
                }
                else if (rect.Name.Contains("R_RightDown"))
                {
                    MouseLocation = MouseLocationEnum.RightDown;
                }
                else if (rect.Name.Contains("_R_Down"))
                {
                    MouseLocation = MouseLocationEnum.Down;
                }
                else if (rect.Name.Contains("R_LeftDown"))
                {
                    MouseLocation = MouseLocationEnum.LeftDown;
                }
                else
                {
                    MouseLocation = MouseLocationEnum.None;
                }
                Action = MouseActionEx.Drag;
            }
            else
            {
                MouseDownPoint = Mouse.GetPosition(MainGrid);
                MouseDownLocate = this.ImageArea.TransformToAncestor(MainGrid).Transform(new Point(0, 0));
                Action = MouseActionEx.DragMove;
            }
        }

        /// <summary>
        /// Ends any drag and restores the arrow after a resize cursor.
        /// </summary>
        private void UserControl_MouseUp(object sender, MouseButtonEventArgs e)
        {
            Action = MouseActionEx.None;
            Cursor = Cursors.Arrow;
        }

        private void UserControl_MouseMove(object sender, MouseEventArgs e)
        {
            #region 更改鼠标手势
            //检测鼠标位置在图片内
            Point MouseLocate = e.GetPosition(MainGrid);
            Point ImageLocate = this.ImageArea.TransformToAncestor(MainGrid).Transform(new Point(0, 0));

            // The hand cursor shows while the mouse is over ImageArea; a resize drag overrides it
            // below.
            if (ImageLocate.X <= MouseLocate.X && MouseLocate.X <= ImageLocate.X + ImageArea.ActualWidth
                && ImageLocate.Y <= MouseLocate.Y && MouseLocate.Y <= ImageLocate.Y + ImageArea.ActualHeight)
            {
                Cursor = Cursors.Hand;
            }
            else
            {
                Cursor = Cursors.Arrow;
            }

            #endregion


            if (Action == MouseActionEx.Drag)
            {
                Cursor = MouseCursor;
                //计算区域
                RectangleAreaModel model = CalculatedArea(MouseLocate);

                if (model != null)
                {
                    //计数图片大小
                    double CutImageAreaWidth = ImageArea.ActualWidth;
                    double CutImageAreaHeight = ImageArea.ActualHeight;
                    double X = model.X;
                    double Y = model.Y;

                    // Clamping works per axis. If the new area would cross the MaxMargin border on
                    // one side, its size on that axis reverts to the current size and the area is
                    // pinned to the border, so pushing an edge past the limit cancels that axis of
                    // the resize. X and Y are MainGrid coordinates, compared with this control's
                    // ActualWidth and ActualHeight.
                    if (X < MaxMargin)
                    {
                        model.Width = CutImageAreaWidth;
                        model.X = MaxMargin;
                    }
                    else if (X + model.Width + MaxMargin > ActualWidth)
                    {
                        model.Width = CutImageAreaWidth;
                        model.X = ActualWidth - ImageArea.ActualWidth - MaxMargin;
                    }

                    if (Y < MaxMargin)
                    {
                        model.Height = CutImageAreaHeight;
                        model.Y = MaxMargin;
                    }
                    else if (Y + model.Height + MaxMargin > ActualHeight)
                    {
                        model.Height = CutImageAreaHeight;
                        model.Y = ActualHeight - ImageArea.ActualHeight - MaxMargin;
                    }

                    ImageArea.Height = model.Height;
                    ImageArea.Width = model.Width;
                    // Top-left alignment makes the margin an absolute offset from the cell's
                    // corner; with other alignments the same margin would place the area
                    // elsewhere.
                    ImageArea.SetValue(HorizontalAlignmentProperty, HorizontalAlignment.Left);
                    ImageArea.SetValue(VerticalAlignmentProperty, VerticalAlignment.Top);
                    ImageArea.SetValue(MarginProperty, new Thickness(model.X, model.Y, 0, 0));

                    //剪切图片
                    CutImage();
                }
            }
            else if (Action == MouseActionEx.DragMove)
            {
                // The area moves by the mouse offset since the press. With the press at (100, 100)
                // and the area then at (40, 30), a mouse at (130, 90) gives (70, 20). With
                // MaxMargin 25, that Y is raised to 25.
                double X = MouseDownLocate.X + (MouseLocate.X - MouseDownPoint.X);
                double Y = MouseDownLocate.Y + (MouseLocate.Y - MouseDownPoint.Y);

                //计数图片大小
                double CutImageAreaWidth = ImageArea.ActualWidth;
                double CutImageAreaHeight = ImageArea.ActualHeight;



                if (X < MaxMargin)
                {
                    X = MaxMargin;
                }
                else if (X + CutImageAreaWidth + MaxMargin > ActualWidth)
                {
                    // Past the right border, X becomes ActualWidth minus the area width minus
                    // MaxMargin. For example, 500, 200 and 10 give 290.
                    X = ActualWidth - ImageArea.ActualWidth - MaxMargin;
                }

                if (Y < MaxMargin)
                {
                    Y = MaxMargin;
                }
                else if (Y + CutImageAreaHeight + MaxMargin > ActualHeight)
                {
                    Y = ActualHeight - ImageArea.ActualHeight - MaxMargin;
                }

                // Fixing Width and Height at the current actual size keeps the area from
                // stretching when its alignment switches to Left and Top.
                ImageArea.Width = ImageArea.ActualWidth;
                ImageArea.Height = ImageArea.ActualHeight;
                ImageArea.SetValue(HorizontalAlignmentProperty, HorizontalAlignment.Left);
                ImageArea.SetValue(VerticalAlignmentProperty, VerticalAlignment.Top);
                ImageArea.SetValue(MarginProperty, new Thickness(X, Y, 0, 0));
                //剪切图片
                CutImage();
            }
        }

        /// <summary>
        /// Leaving the control ends the drag but, unlike mouse up, does not reset the cursor.
        /// </summary>
        private void UserControl_MouseLeave(object sender, MouseEventArgs e)
        {
            Action = MouseActionEx.None;
        }

        /// <summary>
        /// Raises a new crop whenever layout changes ImageArea's size, including after the sizes a
        /// drag sets.
        /// </summary>
        private void ImageArea_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            CutImage();
        }
        #endregion UI操作


    }


    /// <summary>
    /// A plain holder for a candidate crop area in MainGrid coordinates. CalculatedArea fills it,
    /// and the mouse move handler clamps and applies it.
    /// </summary>
    class RectangleAreaModel
    {
        public double X { get; set; }
        public double Y { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
    }
}
