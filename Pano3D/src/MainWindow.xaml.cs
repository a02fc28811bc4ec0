/*
 * Drives the main window of a desktop client that lists cloud render jobs in three tabs: effect
 * images, panoramas and schemes. Each tab loads a page of rows from SqlService and turns them into
 * card controls. The cards are cached by id in the N_All_* dictionaries, and the current page's
 * cards go into the N_Show_* lists and a panel; scrolling to the bottom appends the next page.
 * Finished pictures are downloaded into tempPic and swapped into cards by Dispatcher callbacks,
 * while a background loop re-reads unfinished jobs every 15 seconds using the ids gathered in
 * XiaoGuo_JobId. Other handlers batch-download, delete, re-download with a watermark, and hand
 * selected pictures to external helper programs.
 */
using CloudUpload;
using Newtonsoft.Json;
using Pano3D.DAL;
using Pano3D.Helper;
using Pano3D.MainMenuInfo;
using Pano3D.MainMenuInfo.PicRender;
using Pano3D.Model;
using Pano3D.models;
using Pano3D.SidebarMenuInfo.CloudRendering;
using Pano3D.LandeTec;
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Threading;
using Programme = Pano3D.SidebarMenuInfo.CloudRendering.Programme;
namespace Pano3D
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        #region 首页

        /// <summary>
        /// Window bounds saved by btnMaximize_Click and restored by btnNormal_Click.
        /// </summary>
        private System.Windows.Rect rcnormal;

        //选中的图片
        public static string checkboxList = "";
        //
        public static string productImageId = "";
        /// <summary>
        /// Program folder as given by BaseDirectory. Every local path in this class is built by
        /// string concatenation onto it; some of the appended parts start with a separator and some
        /// do not.
        /// </summary>
        public static string exePath = System.AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// Parameterless delegate type used to marshal lambdas onto the UI thread through
        /// Dispatcher.Invoke.
        /// </summary>
        private delegate void dosomething();

        /// <summary>
        /// Native entry points are bound on their first call; DllImport's default CharSet marshals
        /// the string arguments as ANSI.
        /// </summary>
        [DllImport("cynenor3dm.dll", EntryPoint = "CreateD3dPano")]
        public extern static IntPtr CreateD3dPano(IntPtr hwnd, string CurrentDir);
        [DllImport("cynenor3dm.dll", EntryPoint = "Show3dPano")]
        public extern static Boolean Show3dPano(string PanoFile);
        [DllImport("cynenor3dm.dll", EntryPoint = "MainCommand")]
        public extern static Boolean SendCommand(int cmdID, string args);

        IntPtr HCxD3dWND = IntPtr.Zero;

        private int FuncID_RotView = 5020;
        /// <summary>
        /// 每页显示的数量
        /// </summary>
        private readonly int PageCount = 25;

        /// <summary>
        /// 效果图的某页
        /// </summary>
        private int XiaoGuo_PageIndex = 1;
        /// <summary>
        /// 全景图的某页
        /// </summary>
        private int QuanJin_PageIndex = 1;
        /// <summary>
        /// 方案的某页
        /// </summary>
        private int FangAn_PageIndex = 1;



        /// <summary>
        /// 效果图检索的内容
        /// </summary>
        private string XiaoGuo_SouSuo = "";
        /// <summary>
        /// 全景图检索的内容
        /// </summary>
        private string QuanJin_SouSuo = "";
        /// <summary>
        /// 方案检索的内容
        /// </summary>
        private string FangAn_SouSuo = "";


        public DispatcherTimer timer = new DispatcherTimer();
        /// <summary>
        /// Re-entry guards for effect-image and panorama page loads. They are set and cleared on
        /// the UI thread by the N_Get_* loaders and their callbacks.
        /// </summary>
        public bool XGJ_IsDown = false;
        public bool QJT_IsDown = false;
        public List<string> idssss = new List<string>();
        #region 变量

        /// <summary>
        /// Render server base URL mapped to display name, from N_GetCloud_Ini. It is empty until
        /// First_GetData fills it on its background thread, so a queue lookup made before then asks
        /// no server.
        /// </summary>
        public Dictionary<string, string> N_All_Cloud_IniPath = new Dictionary<string, string>();

        /// <summary>
        /// 程序默认保存的文件目录
        /// </summary>
        public string N_Save_ImageFile = "\\tempPic\\";
        /// <summary>
        /// 临时-- 用以当图片下载完毕之后与图片批处理进行交互
        /// </summary>
        public string N_Temporary_ImageFile = "\\Temporary_ImageFile\\";
        /// <summary>
        /// 当前选项卡首页(-1为首次加载  0为效果图  1为全景  2 为方案  因为方案没有图所以不需要进行异步请求)
        /// </summary>
        public int N_OptPanelIndex = 0;
        #endregion
        /// <summary>
        /// Stop flag for the StartReSetGetDT loop; it is set to true when nothing is left to poll,
        /// and the loop only runs while it is false.
        /// </summary>
        public bool FinishDT = false;

        #region 效果图的数据集合

        /// <summary>
        /// 存储效果图任务ID
        /// </summary>
        private ConcurrentDictionary<string, bool> XiaoGuo_JobId = new ConcurrentDictionary<string, bool>();
        /// <summary>
        /// 全部效果图集合
        /// </summary>
        public Dictionary<string, XiaoGuo> N_All_XiaoGuoImages = new Dictionary<string, XiaoGuo>();
        /// <summary>
        /// 当前显示的效果图
        /// </summary>
        public List<XiaoGuo> N_Show_XiaoGuoImages = new List<XiaoGuo>();

        #endregion
        #region 全景图的数据集合

        /// <summary>
        /// 全部全景图集合
        /// </summary>
        public Dictionary<string, CRQuery> N_All_QuanJinImages = new Dictionary<string, CRQuery>();
        /// <summary>
        /// 当前显示的全景图
        /// </summary>
        public List<CRQuery> N_Show_QuanJinImages = new List<CRQuery>();
        #endregion
        #region 方案
        /// <summary>
        /// 全部方案集合
        /// </summary>
        public Dictionary<string, Programme> N_All_FangAnImages = new Dictionary<string, Programme>();
        /// <summary>
        /// 当前显示的方案
        /// </summary>
        public List<Programme> N_Show_FangAnImages = new List<Programme>();
        #endregion
        #region 客户接口调用信息
        /// <summary>
        /// Reply text from the CRM login helper, written by WndProc and read by Button_Click.
        /// </summary>
        public string ZenroroCRMMessage = "";
        #endregion
        #region  事件
        /// <summary>
        /// 窗体打开   --对窗体的数据进行初始化加载
        /// </summary>
        public MainWindow()
        {
            InitializeComponent();
            // The slideshow and CRM upload buttons appear only when the client setting is
            // "zenroro", compared case-insensitively.
            if (AppSetting.Client.ToLower() == "zenroro")
            {
                this.ppt.Visibility = Visibility.Visible;
                this.uplingshou.Visibility = Visibility.Visible;
            }
            else
            {
                this.ppt.Visibility = Visibility.Collapsed;
                this.uplingshou.Visibility = Visibility.Collapsed;

            }
        }
        /// <summary>
        /// Only the scheme tab loads on selection; the other two tabs are filled at startup by
        /// First_GetData.
        /// </summary>
        private void tabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            SetOptPanelIndex(tabControl.SelectedIndex);
        }
        //窗口重新从网上下载资源
        public void GetPanoChongXin(string JobId, string URL, string MD5, bool retried = false)
        {
            try
            {
                // The file is named after the job id, so a new download replaces the earlier copy
                // of that job's picture.
                string path = exePath + "tempPic\\" + JobId + ".jpg";
                // Windows treats the doubled separator as one, so this is the same tempPic folder
                // as in path.
                if (!Directory.Exists(exePath + "\\tempPic\\"))
                {
                    Directory.CreateDirectory(exePath + "\\tempPic\\");
                }
                WebRequest req = WebRequest.Create(URL);
                // GetResponse throws on connection failures and on error status codes; the catch
                // below logs the exception and the method returns normally.
                HttpWebResponse response = (HttpWebResponse)req.GetResponse();
                // The bytes are saved as sent, so the file hash can match the server's.
                using (Stream stream = response.GetResponseStream())
                using (FileStream fs = new FileStream(path, FileMode.Create))
                {
                    stream.CopyTo(fs);
                }

                // Hash of the saved file, compared to the expected one passed in; a mismatch is
                // downloaded once more.
                string md5 = GetMD5HashFromFile(path);
                if (md5 != MD5 && !retried)
                {
                    // retried=true caps the work at two downloads; after a second mismatch the
                    // file is kept as downloaded.
                    GetPanoChongXin(JobId, URL, MD5, true);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(Pano3D.MainWindow), "全景图重新从网上下载资源" + ex);
            }

        }


        //给图片添加水印
        public void ImageWatermark(string path, string waterpath, string location)
        {
            // Only names ending in .jpg, .jpeg or .bmp are rewritten, and the match is
            // case-sensitive, so ".JPG" or ".png" files stay as they are. Any error is logged
            // rather than thrown.
            try
            {
                string fileExtension = System.IO.Path.GetExtension(path);
                if (fileExtension == ".jpg" || fileExtension == ".bmp" || fileExtension == ".jpeg")
                {
                    DateTime dateTime = DateTime.Now;
                    // Timestamp built from unpadded parts, used only to name the temporary output
                    // file next to the source.
                    string strTime = dateTime.Year.ToString() + dateTime.Month.ToString() + dateTime.Day.ToString() +
                                     dateTime.Hour.ToString() + dateTime.Minute.ToString() + dateTime.Second.ToString() + dateTime.Millisecond.ToString();

                    System.Drawing.Image image = System.Drawing.Image.FromFile(path);

                    float width = image.Width;
                    // The logo is drawn at one eighth of the picture width: a 1200 px wide picture
                    // gives 1200 / 1200 * 150 = 150, a 2400 px one gives 300.
                    int width1 = System.Convert.ToInt32(width / 1200 * 150);
                    System.Drawing.Image waterImage = System.Drawing.Image.FromFile(waterpath); //水印图片

                    System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(image);

                    // Receives the logo's scaled size.
                    ArrayList loca = GetLocation(location, image, width1, width1 * waterImage.Height / waterImage.Width);

                    g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                    g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;

                    // The logo height keeps its aspect ratio with integer maths: a 300x100 logo
                    // drawn 150 wide gets 150 * 100 / 300 = 50 rows. GetLocation returns floats
                    // boxed in an ArrayList, so the position goes through ToString and int.Parse.
                    g.DrawImage(waterImage, new System.Drawing.Rectangle(int.Parse(loca[0].ToString()), int.Parse(loca[1].ToString()), width1, width1 * waterImage.Height / waterImage.Width)); //在图片上面加图片水印
                    //释放对象
                    waterImage.Dispose();
                    g.Dispose();
                    EncoderParameter myEncoderParameter;
                    EncoderParameters myEncoderParameters = new EncoderParameters(1);
                    // Quality 100 is the highest JPEG quality. The encoder is JPEG even for a .bmp
                    // source, while the temporary name keeps the source extension.
                    myEncoderParameter = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, 100L);
                    myEncoderParameters.Param[0] = myEncoderParameter;

                    // Image.FromFile keeps the source file locked until the image is disposed. So
                    // the output goes to a separate file first and is copied over the source only
                    // after Dispose, then removed.
                    string TempSave_Png = System.IO.Path.GetDirectoryName(path) + "\\" + strTime + fileExtension;
                    image.Save(TempSave_Png, GetCodecInfo("image/jpeg"), myEncoderParameters);
                    image.Dispose();

                    File.Copy(TempSave_Png, path, true);
                    if (File.Exists(TempSave_Png))
                    {
                        File.Delete(TempSave_Png);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(Pano3D.MainWindow), "图片水印处理方法" + ex);
            }
        }

        // 获取图形编码信息
        private ImageCodecInfo GetCodecInfo(string mimeType)
        {
            // Returns the first installed GDI+ encoder whose MIME type matches exactly, or null
            // when none does.
            ImageCodecInfo[] CodecInfo = ImageCodecInfo.GetImageEncoders();
            foreach (ImageCodecInfo ici in CodecInfo)
            {
                if (ici.MimeType == mimeType)
                    return ici;
            }
            return null;
        }
        /// <summary>
        /// Maps a position code to the top-left corner for a logo of the given size, starting from
        /// a 10-pixel left and top margin. Codes not listed fall into the bottom-right case.
        /// ImageWatermark reads only the first two entries; the LT and T branches add their pair
        /// before the shared Add calls at the end as well.
        /// </summary>
        private static ArrayList GetLocation(string location, System.Drawing.Image img, int width, int height)
        {
            ArrayList list = new ArrayList();
            float l = 10;
            float t = 10;

            if (location == "LT")
            {
                //左上
                list.Add(l);
                list.Add(t);
            }
            else if (location == "T")
            {
                //中上
                l = img.Width / 2 - width / 2;

                list.Add(l);
                list.Add(t);


            }
            else if (location == "RT")
            {//右上
                // Right placements put the logo flush against the right edge, with no margin.
                l = img.Width - width;


            }
            else if (location == "LC")
            {//左中
                // Middle rows put the logo's top edge at half the picture height.
                t = img.Height / 2;


            }
            else if (location == "C")
            {//中
                // Centring divides as integers before the float assignment: a 2400 px picture and
                // a 300 px logo give 1200 - 150 = 1050.
                l = img.Width / 2 - width / 2;
                t = img.Height / 2;

            }
            else if (location == "RC")
            {//右中
                l = img.Width - width;
                t = img.Height / 2;

            }
            else if (location == "LB")
            {//左下
                // Bottom placements subtract the width argument and 5 more pixels from the picture
                // height: a 1600 px tall picture with a 150 px logo width gives 1600 - 150 - 5 =
                // 1445.
                t = img.Height - width - 5;

            }
            else if (location == "B")
            {//中下
                l = img.Width / 2 - width / 2;
                t = img.Height - width - 5;
            }
            else
            {//右下
                l = img.Width - width; ;
                t = img.Height - width - 5;


            }
            list.Add(l);
            list.Add(t);
            return list;
        }

        //点击“批量下载”  全景图
        private void PL_QuanJin_Copy(object sender, RoutedEventArgs e)
        {
            // Yes in the prompt asks for the watermarked copy. The flag is passed to N_Check_Copy,
            // which is called for every card on the current page.
            bool t = false;
            MessageBoxResult msg = System.Windows.MessageBox.Show("是否要下载有水印的图片？", "下载提醒", System.Windows.MessageBoxButton.YesNo);
            if (msg == MessageBoxResult.Yes)
            {
                t = true;
            }
            else
            {
                t = false;
            }

            System.Windows.Forms.FolderBrowserDialog dlg = new System.Windows.Forms.FolderBrowserDialog();
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string selectPath = dlg.SelectedPath;
                foreach (var item in N_Show_QuanJinImages)
                {
                    item.N_Check_Copy(selectPath, t);
                }
                // This message is shown whenever a folder was chosen, whatever the individual
                // cards did.
                System.Windows.MessageBox.Show("下载成功");
            }
        }

        //点击“批量下载”  效果图
        private void PL_XiaoGuoTu_Copy(object sender, RoutedEventArgs e)
        {
            // Same flow as PL_QuanJin_Copy, for the effect-image cards; the starting value of t is
            // always replaced by the prompt's answer.
            bool t = true;
            MessageBoxResult msg = System.Windows.MessageBox.Show("是否要下载有水印的图片？", "下载提醒", System.Windows.MessageBoxButton.YesNo);
            if (msg == MessageBoxResult.Yes)
            {
                t = true;
            }
            else
            {
                t = false;
            }

            System.Windows.Forms.FolderBrowserDialog dlg = new System.Windows.Forms.FolderBrowserDialog();
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string selectPath = dlg.SelectedPath;
                foreach (var item in N_Show_XiaoGuoImages)
                {
                    item.N_Check_Copy(selectPath, t);
                }
                System.Windows.MessageBox.Show("下载成功");
            }
        }

        //点击“重新下载” 效果图
        #region 批量处理效果图进行重新下载(点击)
        private void XGChongXin(object sender, RoutedEventArgs e)
        {
            try
            {

                // The selection is read from static comma lists on XiaoGuo. TrimEnd drops the
                // trailing comma so Split yields no empty last item: "a,b," becomes "a,b" and
                // splits into two ids.
                string CheckBox = XiaoGuo.id.TrimEnd(',');
                string imgid = XiaoGuo.productImageId.TrimEnd(',');
                if (CheckBox != "")
                {
                    MessageBoxResult msg = System.Windows.MessageBox.Show("确定要重新下载选中的图？", "提示", MessageBoxButton.OKCancel, MessageBoxImage.Question);
                    if (msg == MessageBoxResult.OK)
                    {

                        // Selected job ids and image urls are comma lists kept in static fields
                        // on XiaoGuo, paired by position.
                        string[] sArray = CheckBox.Split(new char[] { ',' });
                        string[] sArray1 = imgid.Split(new char[] { ',' });
                        // Ids and urls are paired by index; when the lists differ in length, the
                        // extra entries of the longer one are not used.
                        for (int i = 0; i < sArray.Length && i < sArray1.Length; i++)
                        {
                            // ChongXin rethrows, so the first failing picture stops the loop. It
                            // also skips the clearing of the selection lists below and leads to
                            // the catch's message.
                            ChongXin(sArray[i], sArray1[i]);
                        }
                        // Called from the click handler, so Dispatcher.Invoke runs this block at
                        // once on the UI thread. The static selections are cleared before the
                        // refresh, which reloads page 1 with the stored search text.
                        Application.Current.Dispatcher.Invoke(new Action(() =>
                        {
                            MessageBox.Show("成功");
                            RoutedEventArgs rout = new RoutedEventArgs();
                            XiaoGuo.id = "";
                            XiaoGuo.productImageId = "";
                            Click_XShuaXin("", rout);
                        }));

                    }
                }
                else
                {
                    Application.Current.Dispatcher.Invoke(new Action(() =>
                    {
                        MessageBox.Show("请先勾选图片");
                    }));
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(Pano3D.MainWindow), "重新下载效果图方法：" + ex);
                MessageBox.Show("图片不存在、无法重新下载");
            }

        }


        //效果图重新下载，并且加上水印
        public void ChongXin(string JobId, string path)
        {
            // Unlike GetXiaoGuoFor, this download has no hash check. The file under tempPic is
            // replaced and then watermarked in the top-left corner.
            try
            {
                string customer = exePath + "tempPic\\" + JobId + ".jpg";
                if (!Directory.Exists(exePath + "\\tempPic\\"))
                {
                    Directory.CreateDirectory(exePath + "\\tempPic\\");
                }

                WebRequest req = WebRequest.Create(path);
                WebResponse response = req.GetResponse();

                if (File.Exists(customer))
                {
                    File.Delete(customer);
                }


                Stream stream = response.GetResponseStream();


                Stream fs = new FileStream(customer, FileMode.Create);
                byte[] bArr = new byte[1024];
                long totalDownloadedByte = 0;
                // Read returns 0 only at the end of the stream, so every received byte is written
                // before the streams are closed.
                int size = stream.Read(bArr, 0, bArr.Length);
                while (size > 0)
                {
                    fs.Write(bArr, 0, size);
                    totalDownloadedByte += size;
                    size = stream.Read(bArr, 0, bArr.Length);
                }
                stream.Close();
                fs.Close();

                string DiLogo = exePath;
                // Each cut removes one trailing part. With exePath "D:\app\bin\", the first cut
                // drops the trailing separator and the second drops "bin", giving
                // "D:\app\logo\logo.png".
                DiLogo = DiLogo.Substring(0, DiLogo.LastIndexOf("\\"));
                DiLogo = DiLogo.Substring(0, DiLogo.LastIndexOf("\\"));
                string LocalPath = DiLogo + "\\logo\\logo.png";
                LogHelper.WriteLog(typeof(Pano3D.SidebarMenuInfo.CloudRendering.XiaoGuo), "本地路径" + LocalPath);
                String path2 = LocalPath;
                ImageWatermark(customer, path2, "LT");
            }
            catch (Exception expd)
            {
                LogHelper.WriteLog(typeof(Pano3D.MainWindow), "效果图重新下载：" + expd);
                // Rethrown after logging so that XGChongXin can show its failure message.
                throw;
            }

        }
        #endregion


        //效果图-从网上重新下载资源并添加法水印
        public void GetXiaoGuoFor(string JobId, string path, string MD5, bool retried = false)
        {
            try
            {

                // A null url does nothing and returns without error.
                if (path != null)
                {
                    string customer = exePath + "tempPic\\" + JobId + ".jpg";

                    if (!Directory.Exists(exePath + "\\tempPic\\"))
                    {
                        Directory.CreateDirectory(exePath + "\\tempPic\\");
                    }

                    WebRequest req = WebRequest.Create(path);
                    WebResponse response = req.GetResponse();

                    if (File.Exists(customer))
                    {
                        File.Delete(customer);
                    }


                    Stream stream = response.GetResponseStream();


                    Stream fs = new FileStream(customer, FileMode.Create);
                    byte[] bArr = new byte[1024];
                    long totalDownloadedByte = 0;
                    int size = stream.Read(bArr, 0, bArr.Length);
                    while (size > 0)
                    {
                        fs.Write(bArr, 0, size);
                        totalDownloadedByte += size;
                        size = stream.Read(bArr, 0, bArr.Length);
                    }
                    stream.Close();
                    fs.Close();
                    req.Abort();
                    // An empty hash from a read error never equals MD5. A mismatch is downloaded
                    // once more, and that call watermarks the file.
                    string md5 = GetMD5HashFromFile(customer);
                    if (MD5 != md5 && !retried)
                    {
                        GetXiaoGuoFor(JobId, path, MD5, true);
                        return;
                    }

                    // The logo lookup is the same as in ChongXin: one folder above the program
                    // folder, then logo\logo.png.
                    string DiLogo = exePath;
                    DiLogo = DiLogo.Substring(0, DiLogo.LastIndexOf("\\"));
                    DiLogo = DiLogo.Substring(0, DiLogo.LastIndexOf("\\"));
                    string LocalPath = DiLogo + "\\logo\\logo.png";
                    LogHelper.WriteLog(typeof(Pano3D.SidebarMenuInfo.CloudRendering.XiaoGuo), "本地路径" + LocalPath);
                    String Logopath = LocalPath;
                    ImageWatermark(customer, Logopath, "LT");
                }

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(Pano3D.MainWindow), "效果图从网上下载资源：" + ex);
                // Rethrown after logging, so callers see download failures; watermark errors are
                // already caught inside ImageWatermark.
                throw;
            }
        }




        //图片MD5校验
        public static string GetMD5HashFromFile(string fileName)
        {
            // Returns the MD5 as 32 lowercase hex characters, two per byte via "x2", or an empty
            // string when the file cannot be opened or read. FileShare.ReadWrite lets the hash be
            // taken while another handle still has the file open.
            try
            {
                using (FileStream file = new FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite))
                {
                    System.Security.Cryptography.MD5 md5 = new MD5CryptoServiceProvider();
                    byte[] retVal = md5.ComputeHash(file);
                    file.Close();

                    StringBuilder sb = new StringBuilder();
                    for (int i = 0; i < retVal.Length; i++)
                    {
                        sb.Append(retVal[i].ToString("x2"));
                    }
                    file.Dispose();
                    file.Close();
                    return sb.ToString();
                }
            }
            catch (Exception)
            {
                return "";
            }
        }
        #endregion

        #region 效果图绑定
        public void XiaoguoGetBang(tb_Jobs imgpath, WrapPanel panel)
        {
            this.Dispatcher.Invoke(new Action<tb_Jobs, WrapPanel>(MainWindow_onXiaoGuoweituo), imgpath, panel);
        }

        private void MainWindow_onXiaoGuoweituo(tb_Jobs item, WrapPanel panel)
        {
        }
        #endregion

        #region 全景图编辑
        /// <summary>
        /// Collects the ids of checked panorama cards and opens a browser page for them. One id
        /// goes through the SOAP call OpenSinNotMap; several go through GetServicePanoramas as a
        /// comma list. Only the several-ids branch shows a reply without "http" as an error; in the
        /// one-id branch such a reply is not shown. Nothing happens when no card is checked.
        /// </summary>
        private void QuanJinBianJi(object sender, RoutedEventArgs e)
        {
            string jobIds = "";
            int checkCount = 0;
            foreach (CRQuery item in N_Show_QuanJinImages)
            {
                string checkedId = item.N_Check_RetJobID();
                if (!string.IsNullOrWhiteSpace(checkedId))
                {
                    // Each id is followed by a comma, so "a" and "b" give "a,b,"; the trailing
                    // comma is trimmed before use.
                    jobIds = jobIds + checkedId + ",";
                    checkCount++;
                }
            }
            if (checkCount > 0)
            {
                if (checkCount == 1)
                {
                    string jobId = jobIds.TrimEnd(',');
                    LandeTecSoapClient client = new LandeTecSoapClient();
                    if (jobId != "" || AppSetting.Client != "")
                    {
                        string url = client.OpenSinNotMap(jobId, AppSetting.Client);
                        if (url.Contains("http")) SerivesHelper.OpenDefaultBrowserUrl(url);
                    }
                }
                else
                {
                    jobIds = jobIds.TrimEnd(',');
                    SqlService service = new SqlService();
                    string result = service.GetServicePanoramas(AppSetting.Software, jobIds, AppSetting.Client);
                    if (result.Contains("http"))
                    {
                        SerivesHelper.OpenDefaultBrowserUrl(result);
                    }
                    else
                    {
                        MessageBox.Show("服务器返回错误信息:" + result);
                    }
                }
            }
        }
        #endregion

        #region 效果图相关操作

        /// <summary>
        /// The first loop only finds out whether any card is checked, stopping at the first one.
        /// After confirmation, N_Check_Delete is called on every card of the page, and the page
        /// index goes back to 1 before the reload with the stored search text.
        /// </summary>
        private void Click_XiaoGuoDelete(object sender, RoutedEventArgs e) /*全局 ---任务来源1   效果图  2  全景图  3方案*/
        {
            bool Check_N_Check_IsCheck = false;
            foreach (XiaoGuo item in N_Show_XiaoGuoImages)
            {
                Check_N_Check_IsCheck = item.N_Check_IsCheck();
                if (Check_N_Check_IsCheck) { break; }
            }

            if (Check_N_Check_IsCheck)
            {
                MessageBoxResult msg = System.Windows.MessageBox.Show("确定要批量删除选中的图？", "提示", MessageBoxButton.OKCancel, MessageBoxImage.Question);
                if (msg != MessageBoxResult.OK) { return; }
                for (int i = 0; i < N_Show_XiaoGuoImages.Count; i++)
                {
                    XiaoGuo item = N_Show_XiaoGuoImages[i];

                    #region 删除
                    item.N_Check_Delete();

                    #endregion
                }
                System.Windows.MessageBox.Show("删除成功");
                XiaoGuo_PageIndex = 1;
                // The reload runs in the background, and if another effect-image load is in
                // flight, XGJ_IsDown makes this one return without loading.
                N_ReSet_XiaoGuoTu_Data();
            }
        }
        #endregion
        #region 全景图相关操作

        /// <summary>
        /// Same check, confirm and delete flow as Click_XiaoGuoDelete, applied to the panorama
        /// cards.
        /// </summary>
        private void Click_QuanJinDelete(object sender, RoutedEventArgs e)
        {
            bool Check_N_Check_IsCheck = false;
            foreach (CRQuery item in N_Show_QuanJinImages)
            {
                Check_N_Check_IsCheck = item.N_Check_IsCheck();
                if (Check_N_Check_IsCheck) { break; }
            }


            if (Check_N_Check_IsCheck)
            {
                MessageBoxResult msg = System.Windows.MessageBox.Show("确定要批量删除选中的图？", "提示", MessageBoxButton.OKCancel, MessageBoxImage.Question);
                if (msg != MessageBoxResult.OK) { return; }
                foreach (CRQuery item in N_Show_QuanJinImages)
                {
                    item.N_Check_Delete();
                }

                System.Windows.MessageBox.Show("删除成功");
                QuanJin_PageIndex = 1;
                N_ReSet_QuanJinTu_Data();
            }
        }
        #endregion

        #region 方案
        /// <summary>
        /// Scheme version of the delete flow. The reload after it runs synchronously on the UI
        /// thread, because scheme loads have no guard flag.
        /// </summary>
        private void ClickDelFAPano(object sender, RoutedEventArgs e)
        {
            bool Check_N_Check_IsCheck = false;
            foreach (Programme item in N_Show_FangAnImages)
            {
                Check_N_Check_IsCheck = item.N_Check_IsCheck();
                if (Check_N_Check_IsCheck) { break; }
            }
            if (Check_N_Check_IsCheck)
            {
                MessageBoxResult msg = System.Windows.MessageBox.Show("确定要批量删除选中的图？", "提示", MessageBoxButton.OKCancel, MessageBoxImage.Question);
                if (msg != MessageBoxResult.OK) { return; }
                foreach (Programme item in N_Show_FangAnImages)
                {
                    item.N_Check_Delete();
                }
                System.Windows.MessageBox.Show("删除成功");
                FangAn_PageIndex = 1;
                N_ReSet_FangAnTu_Data();
            }
        }
        #endregion
        #region 仅在主窗口进行操作
        /// <summary>
        /// 窗体移动事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Grid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // This handler is bound to MouseLeftButtonDown because DragMove throws when the left
            // button is not pressed.
            this.DragMove();
        }

        /// <summary>
        /// 关闭窗体事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_3(object sender, RoutedEventArgs e)
        {
            // Environment.Exit ends the process with code 0, so background work such as the
            // polling loop stops with it.
            this.Hide();
            this.Close();
            System.Environment.Exit(0);

        }
        //最小化
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            this.WindowState = WindowState.Minimized;
        }
        //最大化
        private void btnMaximize_Click(object sender, RoutedEventArgs e)
        {
            // Maximizing is emulated by sizing the window to the work area, which leaves the
            // taskbar visible. The old bounds are saved first so btnNormal_Click can restore them.
            this.btnMaximize.Visibility = Visibility.Collapsed;
            this.btnNormal.Visibility = Visibility.Visible;
            rcnormal = new System.Windows.Rect(this.Left, this.Top, this.Width, this.Height);
            this.Left = 0;
            this.Top = 0;
            System.Windows.Rect rc = System.Windows.SystemParameters.WorkArea;
            this.Width = rc.Width;
            this.Height = rc.Height;
        }
        //取消最大化
        private void btnNormal_Click(object sender, RoutedEventArgs e)
        {
            // Restores the bounds saved by the last btnMaximize_Click and swaps the two buttons
            // back.
            this.Left = rcnormal.Left;
            this.Top = rcnormal.Top;
            this.Width = rcnormal.Width;
            this.Height = rcnormal.Height;
            this.btnMaximize.Visibility = Visibility.Visible;
            this.btnNormal.Visibility = Visibility.Collapsed;
        }



        private void Window_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // When the window grows past the work area, as a system maximize does, the state is
            // set back to Normal and the work-area sizing is applied instead.
            if (this.ActualHeight > System.Windows.SystemParameters.WorkArea.Height || this.ActualWidth > System.Windows.SystemParameters.WorkArea.Width)
            {
                this.WindowState = WindowState.Normal;
                // Null sender and args are accepted because btnMaximize_Click reads neither.
                btnMaximize_Click(null, null);
            }
        }
        private void Grid_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // A double click toggles between the two sizes; a width equal to the work area width
            // counts as maximized.
            if (e.ClickCount == 2)
            {
                if (this.ActualWidth == System.Windows.SystemParameters.WorkArea.Width)
                {
                    btnNormal_Click(null, null);
                }
                else
                {
                    btnMaximize_Click(null, null);
                }
            }
        }
        #endregion

        #region 全景图--文本框内容改变、按钮点击

        private void QuanJin_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // Enter searches from page 1 with the box text. Unlike the effect-image search,
                // the text is not stored in QuanJin_SouSuo here; the scroll handler takes it from
                // the box itself.
                string text = JobName.Text;
                this.QuanJin_PageIndex = 1;
                N_Get_QuanJinTu_Data(text, PageCount, QuanJin_PageIndex);
            }
        }
        /// <summary>
        /// 全景图搜索
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void QuanJinSouSuo(object sender, RoutedEventArgs e)
        {
            // Button version of the Enter search above, with the same page reset.
            string text = JobName.Text;
            this.QuanJin_PageIndex = 1;
            N_Get_QuanJinTu_Data(text, PageCount, QuanJin_PageIndex);
        }
        #endregion

        #region 效果图---文本框内容改变、按钮点击
        /// <summary>
        /// Pressing Enter runs a search from page 1, like the button.
        /// </summary>
        private void XiaoGuo_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                string text = XiaoJobName.Text;
                // Stored so that refreshes and later pages keep the same filter.
                this.XiaoGuo_SouSuo = text;
                this.XiaoGuo_PageIndex = 1;
                N_Get_XiaoGuoTu_Data(text, PageCount, XiaoGuo_PageIndex);
            }
        }

        /// <summary>
        /// 效果图搜索
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Click_XiaoGuosousuo(object sender, RoutedEventArgs e)
        {
            string text = XiaoJobName.Text;
            this.XiaoGuo_SouSuo = text;
            this.XiaoGuo_PageIndex = 1;
            N_Get_XiaoGuoTu_Data(text, PageCount, XiaoGuo_PageIndex);
        }
        #endregion



        #region 方案 -- 文本框内容变更
        /// <summary>
        /// 方案 -- 回车检索
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FanAnName_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // The text is stored before loading because N_Get_FangAnTu_Data queries with
                // FangAn_SouSuo, not with its selectName argument.
                this.FangAn_SouSuo = FanAnName.Text;
                this.FangAn_PageIndex = 1;
                N_Get_FangAnTu_Data(FangAn_SouSuo, PageCount, FangAn_PageIndex);
            }
        }

        /// <summary>
        /// 方案检索按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Click_FangAnsousuo(object sender, RoutedEventArgs e)
        {
            this.FangAn_SouSuo = FanAnName.Text;
            this.FangAn_PageIndex = 1;
            N_Get_FangAnTu_Data(FangAn_SouSuo, PageCount, FangAn_PageIndex);

        }
        #endregion
        #region 刷新
        //静态
        private void Click_ShuaXin(object sender, RoutedEventArgs e)
        {
            // Goes back to page 1 and reloads with QuanJin_SouSuo, the text last taken from the
            // box by the scroll handler.
            this.QuanJin_PageIndex = 1;
            N_ReSet_QuanJinTu_Data();
        }

        /// <summary>
        /// 点击 -- 刷新效果图
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Click_XShuaXin(object sender, RoutedEventArgs e)
        {
            this.XiaoGuo_PageIndex = 1;
            N_ReSet_XiaoGuoTu_Data();
        }
        /// <summary>
        /// 点击 刷新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Click_FAhuaXin(object sender, RoutedEventArgs e)
        {
            this.FangAn_PageIndex = 1;
            N_ReSet_FangAnTu_Data();
        }


        #endregion


        #region  滚动处理逻辑
        private void ListView_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            // ScrollChanged bubbles, so OriginalSource is the inner ScrollViewer that moved; any
            // other source is ignored.
            var scrollViewer = e.OriginalSource as ScrollViewer;
            if (scrollViewer == null) return;
            // Remaining scroll distance: an extent of 2000, an offset of 1400 and a viewport of
            // 600 give 0, which means the bottom is reached.
            var leftHeight = scrollViewer.ExtentHeight - scrollViewer.VerticalOffset - scrollViewer.ViewportHeight;

            // VerticalOffset > 0 keeps a list that fits without scrolling from loading pages by
            // itself. The scheme page that follows loads synchronously, with no guard.
            if (scrollViewer.VerticalOffset > 0 && leftHeight == 0)
            {
                this.FangAn_PageIndex = this.FangAn_PageIndex + 1;
                N_Get_FangAnTu_LanJiaZai_Data(FangAn_SouSuo, PageCount, FangAn_PageIndex);
            }
        }

        private void ListView_ScrollChanged_QJ(object sender, ScrollChangedEventArgs e)
        {
            // The search text is taken from the box on every scroll event, before the bottom
            // check.
            this.QuanJin_SouSuo = JobName.Text;
            var scrollViewer = e.OriginalSource as ScrollViewer;
            if (scrollViewer == null) return;
            var leftHeight = scrollViewer.ExtentHeight - scrollViewer.VerticalOffset - scrollViewer.ViewportHeight;

            if (scrollViewer.VerticalOffset > 0 && leftHeight == 0)
            {
                this.QuanJin_PageIndex = this.QuanJin_PageIndex + 1;
                N_Get_QuanJinTu_LanJiaZai_Data(QuanJin_SouSuo, PageCount, QuanJin_PageIndex);
            }
        }

        private void ListView_ScrollChanged_XG(object sender, ScrollChangedEventArgs e)
        {
            var scrollViewer = e.OriginalSource as ScrollViewer;
            if (scrollViewer == null) return;
            var leftHeight = scrollViewer.ExtentHeight - scrollViewer.VerticalOffset - scrollViewer.ViewportHeight;

            if (scrollViewer.VerticalOffset > 0 && leftHeight == 0)
            {
                // Unlike the panorama handler, this one takes the box text only when the bottom is
                // reached.
                this.XiaoGuo_SouSuo = XiaoJobName.Text;
                this.XiaoGuo_PageIndex = this.XiaoGuo_PageIndex + 1;
                N_Get_XiaoGuoTu_LanJiaZai_Data(XiaoGuo_SouSuo, PageCount, XiaoGuo_PageIndex);
            }
        }

        #endregion

        private void ShowButton_Click(object sender, RoutedEventArgs e)
        {
            _loading.Visibility = Visibility.Visible;
        }

        private void HideButton_Click(object sender, RoutedEventArgs e)
        {
            _loading.Visibility = Visibility.Collapsed;
        }
        //上线下线事件
        //全景
        private void Click_SXXian(object sender, RoutedEventArgs e)
        {
            // N_Check_ShangXianXiaXian is called on each scheme card of the page, and then the
            // page is reloaded at its current index.
            foreach (var item in N_Show_FangAnImages)
            {
                item.N_Check_ShangXianXiaXian();
            }
            N_ReSet_FangAnTu_Data();
        }

        /// <summary>
        /// Reads up to four server and name pairs from cloudrender.ini, found two folders above the
        /// program folder, and returns server URL mapped to display name. A pair is kept only when
        /// both values are non-blank and no kept URL has the same host, so the first pair for a
        /// host wins: if Server1 and Server3 share a host, Server3 is dropped. A value that is not
        /// an absolute URI makes new Uri throw out of this method.
        /// </summary>
        public Dictionary<string, string> N_GetCloud_Ini()
        {
            string strXmlFilePath = exePath + @"../../\cloudrender.ini";
            Dictionary<string, string> urlPaths = new Dictionary<string, string>();
            string Server1 = order.Helper.FileHelper.IniReadValue("RenderServer", "Server1", strXmlFilePath);
            string Server2 = order.Helper.FileHelper.IniReadValue("RenderServer", "Server2", strXmlFilePath);
            string Server3 = order.Helper.FileHelper.IniReadValue("RenderServer", "Server3", strXmlFilePath);
            string Server4 = order.Helper.FileHelper.IniReadValue("RenderServer", "Server4", strXmlFilePath);

            string Name1 = order.Helper.FileHelper.IniReadValue("ServerName", "Name1", strXmlFilePath);
            string Name2 = order.Helper.FileHelper.IniReadValue("ServerName", "Name2", strXmlFilePath);
            string Name3 = order.Helper.FileHelper.IniReadValue("ServerName", "Name3", strXmlFilePath);
            string Name4 = order.Helper.FileHelper.IniReadValue("ServerName", "Name4", strXmlFilePath);


            if (!string.IsNullOrWhiteSpace(Server1) && !string.IsNullOrWhiteSpace(Name1))
            {
                string ServerName = new Uri(Server1).Host;
                // Servers are compared by Uri.Host alone, so two URLs that differ only in port or
                // path count as one server.
                string CurrentXml = urlPaths.Keys.FirstOrDefault(x => new Uri(x).Host == ServerName);

                if (CurrentXml == null)
                {
                    urlPaths.Add(Server1, Name1);
                }
            }
            if (!string.IsNullOrWhiteSpace(Server2) && !string.IsNullOrWhiteSpace(Name2))
            {

                string ServerName = new Uri(Server2).Host;
                string CurrentXml = urlPaths.Keys.FirstOrDefault(x => new Uri(x).Host == ServerName);
                if (CurrentXml == null)
                {
                    urlPaths.Add(Server2, Name2);
                }
            }

            if (!string.IsNullOrWhiteSpace(Server3) && !string.IsNullOrWhiteSpace(Name3))
            {

                string ServerName = new Uri(Server3).Host;
                string CurrentXml = urlPaths.Keys.FirstOrDefault(x => new Uri(x).Host == ServerName);
                if (CurrentXml == null)
                {
                    urlPaths.Add(Server3, Name3);
                }
            }
            if (!string.IsNullOrWhiteSpace(Server4) && !string.IsNullOrWhiteSpace(Name4))
            {

                string ServerName = new Uri(Server4).Host;
                string CurrentXml = urlPaths.Keys.FirstOrDefault(x => new Uri(x).Host == ServerName);
                if (CurrentXml == null)
                {
                    urlPaths.Add(Server4, Name4);
                }
            }

            return urlPaths;
        }

        /// <summary>
        /// Asks every configured render server for its queue by calling the GetJobs web method and
        /// merges the answers into one list. Each job is tagged with its server's display name. A
        /// job id already seen from an earlier server is updated in place, so the last server's
        /// PreCount, Process, ServerFrom and CreationTime win. A failure for one server is
        /// swallowed and that server adds nothing; with no servers, the result is empty.
        /// </summary>
        public List<Model.JobModel> N_Get_PaiDui(Dictionary<string, string> urlPaths)
        {
            List<Model.JobModel> jobs = new List<Model.JobModel>();
            foreach (var item in urlPaths)
            {
                try
                {
                    string url = item.Key + "/CloudRenderService.asmx";
                    string AspxName = "CloudRenderService";
                    string nameSpace = "CloudRenderService";
                    // The web-service proxy is built per call from the service URL, with
                    // "CloudRenderService" as both class name and namespace.
                    CommonServiceHelper helper = new CommonServiceHelper(url, AspxName, nameSpace);
                    object[] args = null;
                    var result = helper.InvokeWebService("GetJobs", args);

                    if (result != null)
                    {
                        // The untyped web-service result is serialized with VelviTro and read back
                        // as JobReturnResult to get a typed shape.
                        var json = VelviTro.SerializeObject(result);
                        JobReturnResult get = VelviTro.DeserializeObject<JobReturnResult>(json);
                        // Jobs are read only when JobCount is positive and the list is not null.
                        if (get.JobCount > 0)
                        {
                            if (get.Jobs != null)
                            {
                                foreach (var job in get.Jobs)
                                {
                                    // ServerFrom holds the display name from the ini, which
                                    // N_SetShowTitle compares with a job's FileServer.
                                    job.ServerFrom = item.Value;
                                    var jobGet = jobs.Find(x => x.JobId == job.JobId);
                                    if (jobGet == null)
                                    {
                                        jobs.Add(job);
                                    }
                                    else
                                    {
                                        jobGet.PreCount = job.PreCount;
                                        jobGet.Process = job.Process;
                                        jobGet.ServerFrom = job.ServerFrom;
                                        jobGet.CreationTime = job.CreationTime;

                                    }

                                }
                            }

                        }
                    }
                }
                catch (Exception)
                {
                }
            }
            return jobs;
        }

        /// <summary>
        /// Builds the queue label for a job below RenderComplete; finished jobs get an empty
        /// string. A job found in the queue shows its PreCount. Otherwise, a waiting job shows how
        /// many queue entries have Process "max" and ServerFrom equal to serverPath, and a
        /// rendering job shows 0; any other unfinished status stays empty. Example: a waiting job
        /// that is absent from the queue, with two "max" entries from its server, reads "排队序号:2".
        /// </summary>
        public string N_SetShowTitle(int RenderStatus, string JobID, string serverPath, List<Model.JobModel> paidui)
        {
            string ShowTitle = "";
            if (RenderStatus < (int)EnumJob_Status.RenderComplete)
            {
                var index = paidui.FindLast(x => x.JobId == JobID);
                if (index != null)
                {
                    ShowTitle = "排队序号:" + index.PreCount;
                }
                else
                {
                    if (RenderStatus == (int)EnumJob_Status.WaitingRendering_OrNot)
                    {
                        var index1 = paidui.Count(x => x.Process == "max" && x.ServerFrom == serverPath); 
                        ShowTitle = "排队序号:" + index1;
                    }
                    if (RenderStatus == (int)EnumJob_Status.Rendering)
                    {
                        ShowTitle = "排队序号:0";
                    }
                }

            }
            return ShowTitle;
        }
        #endregion
        #region 窗口第一次加载这些内容...
        //程序加载完毕之后
        private void Window_ContentRendered(object sender, EventArgs e)
        {
            // Turns the relative folder names into absolute ones under the program folder; path
            // building in the download and lookup methods relies on this having run.
            N_Save_ImageFile = exePath + N_Save_ImageFile;
            N_Temporary_ImageFile = exePath + N_Temporary_ImageFile;

            Directory.CreateDirectory(N_Save_ImageFile);
            Directory.CreateDirectory(N_Temporary_ImageFile);

            //根据当前是哪个产品  改变当前默认显示的界面
            //Software对应的果为来源  1 效果图  2全景图
            string index = new SqlService().GetPanoJobScalar(AppSetting.Software, AppSetting.Client);
            // The scalar chooses the startup tab and its spinner. Any other value leaves the tab
            // as it is, and First_GetData loads both kinds anyway.
            if (index == "1")
            {
                _loading.Visibility = Visibility.Visible;//效果图
                tabControl.SelectedIndex = 0;
            }
            else if (index == "2")
            {
                _QJloading.Visibility = Visibility.Visible;
                tabControl.SelectedIndex = 1;
            }

            // The loads run on a background thread, so the window stays responsive while the
            // spinner shows.
            First_GetData();
        }


        /// <summary>
        /// 开始动态跟新效果图界面数据
        /// </summary>
        public void StartReSetGetDT()
        {
            // Polls unfinished jobs on a pool thread until FinishDT is set. The loop sets it
            // itself when XiaoGuo_JobId is empty, and Get_ReSetData sets it when no id is flagged
            // true. The first round runs at once, before any sleep. If FinishDT is already true
            // when this is called, the loop body never runs.
            Action cc = () =>
            {
                while (!FinishDT)
                {
                    if (XiaoGuo_JobId.Count == 0)
                    {
                        this.FinishDT = true;
                        return;
                    }
                    Get_ReSetData();
                    // 15 * 1000 ms gives one round every 15 seconds, plus however long the round
                    // itself takes.
                    Thread.Sleep(15 * 1000);
                }
            };
            // Delegate BeginInvoke queues the lambda on the thread pool; this works only on .NET
            // Framework, as newer runtimes do not support it.
            cc.BeginInvoke(null, null);
        }

        /// <summary>
        /// 获取到最新的效果图数据
        /// </summary>
        public void Get_ReSetData()
        {
            // Runs one polling round. Ids flagged true are joined into a comma list: A(true),
            // B(true) and C(false) give "A,B". Their rows and the queue are fetched, and each
            // matching card is refreshed. Ids whose card reports done or failed are flipped to
            // false, so with B complete the next round asks only for A. When no flag is true, the
            // loop is told to stop.
            if (XiaoGuo_JobId.Values.Contains(true))
            {
                string JobIds = "";

                foreach (var item in XiaoGuo_JobId)
                {
                    if (item.Value == true)
                    {
                        JobIds = JobIds + item.Key + ",";
                    }
                }

                // Trim removes the trailing comma left by the loop.
                JobIds = JobIds.Trim(',');

                //查询业务数据库 -- 获取任务信息
                List<tb_Jobs> jobs = new SqlService().GetJobList(JobIds);


                //获取 -- 排队信息
                List<JobModel> paidui = N_Get_PaiDui(N_All_Cloud_IniPath);



                List<string> overIds = new List<string>();

                //按照  --需要任务的Id 进行更新效果图数据
                foreach (var item in XiaoGuo_JobId)
                {
                    //获取任务信息
                    tb_Jobs job = jobs.Find(x => x.jobid == item.Key && item.Value);
                    // Ids missing from the query result are skipped and stay true, so they are
                    // asked for again in the next round.
                    if (job != null)
                    {
                        bool IsCenterOrNot = ReSetImage_AndTitle(job, paidui);
                        if (!IsCenterOrNot)
                        {
                            overIds.Add(item.Key);
                        }
                    }
                }

                // Flags are changed after the loop over XiaoGuo_JobId ends. It is a concurrent
                // dictionary because page loads on the UI thread add ids while this loop runs.
                foreach (var item in overIds)
                {
                    XiaoGuo_JobId[item] = false;
                }
            }
            else
            {
                FinishDT = true;
            }
        }



        /// <summary>
        /// Copies a fresh job row into whichever cached card has that id, effect image, panorama or
        /// both, and returns whether polling should continue. It returns false for a card in error
        /// (N_HaveErr &lt; 0), which is left untouched, and for a status at or past RenderComplete;
        /// true means the job is still in progress. Effect cards also get times, sizes and grade
        /// refreshed, while panorama cards get only image, title and status. An id with no card is
        /// judged by status alone.
        /// </summary>
        public bool ReSetImage_AndTitle(tb_Jobs job, List<Model.JobModel> paidui)
        {
            //获取到客户端存储的信息
            if (N_All_XiaoGuoImages.Keys.Contains(job.jobid))
            {
                XiaoGuo cli = N_All_XiaoGuoImages[job.jobid];
                if (cli.N_HaveErr >= 0)
                {
                    // N_TestHave_XiaoGuo_Image may start the download of a finished picture, and
                    // it returns a placeholder until the download callback swaps in the real file.
                    cli.N_OptJobModel.ImagePath = N_TestHave_XiaoGuo_Image(job.RenderStatus, job.jobid, job.imagepath);
                    cli.N_OptJobModel.Show_Title = N_SetShowTitle(job.RenderStatus, job.jobid, job.FileServer, paidui);
                    cli.N_OptJobModel.Job_Status = job.RenderStatus;
                    cli.N_OptJobModel.StartTime = job.StartTime;
                    cli.N_OptJobModel.endtime = job.endtime;
                    cli.N_OptJobModel.UploadTime = job.UploadTime;
                    cli.N_OptJobModel.renderGrade = job.renderGrade;


                    cli.N_OptJobModel.FileProcessingendpro = job.FileProcessingendpro;
                    cli.N_OptJobModel.FileProcessingStartpro = job.FileProcessingStartpro;

                    cli.N_OptJobModel.ImageWidth = job.ImageWidth;
                    cli.N_OptJobModel.ImageHeight = job.ImageHeight;

                    cli.ReSet_TitleAndImage();
                }
                else
                {
                    return false;
                }
            }
            if (N_All_QuanJinImages.Keys.Contains(job.jobid))
            {
                CRQuery cli = N_All_QuanJinImages[job.jobid];
                if (cli.N_HaveErr >= 0)
                {
                    cli.N_OptJobModel.ImagePath = N_TestHave_QuanJin_Image(job.RenderStatus, job.jobid, job.imagepath);
                    cli.N_OptJobModel.Show_Title = N_SetShowTitle(job.RenderStatus, job.jobid, job.FileServer, paidui);
                    cli.N_OptJobModel.Job_Status = job.RenderStatus;
                    cli.ReSet_TitleAndImage();
                }
                else
                {
                    return false;
                }
            }
            if (job.RenderStatus >= (int)EnumJob_Status.RenderComplete)
            {
                return false;
            }
            return true;
        }


        //第一次加载效果图和全景图
        public void First_GetData()
        {
            // Fetches page 1 of effect images (type 1) and of panoramas (type 2) with no search
            // text, then reads the server list and the queue, all off the UI thread. The
            // Dispatcher block then builds and binds the cards. N_All_Cloud_IniPath is filled
            // here, before any later page load reads it.
            Action cc = () =>
            {
                LogHelper.WriteLog(this.GetType(), "服务器获取数据1" + DateTime.Now.ToString("O"));
                List<tb_Jobs> retListXG = new SqlService().GetJobList(AppSetting.Software, 1, "", AppSetting.Client, PageCount, XiaoGuo_PageIndex);
                List<tb_Jobs> retListQJ = new SqlService().GetJobList(AppSetting.Software, 2, "", AppSetting.Client, PageCount, QuanJin_PageIndex);

                LogHelper.WriteLog(this.GetType(), "服务器获取数据1完毕" + DateTime.Now.ToString("O"));


                LogHelper.WriteLog(this.GetType(), "服务器获取排队信息" + DateTime.Now.ToString("O"));
                N_All_Cloud_IniPath = N_GetCloud_Ini();
                List<Model.JobModel> paidui = N_Get_PaiDui(N_All_Cloud_IniPath);
                LogHelper.WriteLog(this.GetType(), "服务器获取排队信息完毕" + DateTime.Now.ToString("O"));



                this.Dispatcher.Invoke(new dosomething(() =>
                {
                    LogHelper.WriteLog(this.GetType(), "首次加载程序处理信息" + DateTime.Now.ToString("O"));
                    _loading.Visibility = Visibility.Collapsed;
                    _QJloading.Visibility = Visibility.Collapsed;
                    N_Show_XiaoGuoImages = N_SetShowXiaoGuoImage(retListXG, paidui);
                    N_Show_QuanJinImages = N_SetShowQuanJinImage(retListQJ, paidui);

                    Bind_Show_XiaoGuo_Image(N_Show_XiaoGuoImages);
                    Bind_Show_QuanJin_Image(N_Show_QuanJinImages);

                    // Polling starts only after the cards are built, because building them is what
                    // puts unfinished ids into XiaoGuo_JobId. Started earlier, the loop would find
                    // the map empty and stop at once.
                    StartReSetGetDT();
                    LogHelper.WriteLog(this.GetType(), "首次加载程序处理信息完毕" + DateTime.Now.ToString("O"));
                }));
            };
            cc.BeginInvoke(null, null);
        }
        public void SetOptPanelIndex(int index)
        {
            // The index is stored for any tab. Choosing the scheme tab resets it to page 1 and
            // loads synchronously with the stored search text.
            N_OptPanelIndex = index;
            if (index == (int)EnumImageType.FangAn)
            {
                this.FangAn_PageIndex = 1;
                N_Get_FangAnTu_Data(FangAn_SouSuo, PageCount, FangAn_PageIndex);
            }
        }

        /// <summary>
        /// 重新点击下载
        /// </summary>
        public void N_ReSet_XiaoGuoTu_Data()
        {
            // Reloads the current page index with the stored search text and replaces the cards in
            // the panel.
            N_Get_XiaoGuoTu_Data(XiaoGuo_SouSuo, PageCount, XiaoGuo_PageIndex);
        }

        /// <summary>
        /// Replaces the effect-image page. XGJ_IsDown is a re-entry guard shared with the scroll
        /// loader: while one request is in flight, others are ignored rather than queued. The flag
        /// is cleared inside the Dispatcher callback, or after a failed load in the BeginInvoke
        /// callback.
        /// </summary>
        public void N_Get_XiaoGuoTu_Data(string selectName, int PageCount, int PageIndex)
        {
            if (XGJ_IsDown) { return; }
            XGJ_IsDown = true;
            _loading.Visibility = Visibility.Visible;
            Action cc = () =>
            {
                // Runs on a pool thread: the database page and the queue are both fetched before
                // anything touches the UI.
                List<tb_Jobs> retList = new SqlService().GetJobList(AppSetting.Software, 1, selectName, AppSetting.Client, PageCount, PageIndex);
                List<Model.JobModel> paidui = N_Get_PaiDui(N_All_Cloud_IniPath);

                this.Dispatcher.Invoke(new dosomething(() =>
                {
                    _loading.Visibility = Visibility.Collapsed;
                    XGJ_IsDown = false;
                    // The old list object is emptied before a new list replaces the field, so any
                    // code still holding the previous reference sees it empty.
                    N_Show_XiaoGuoImages.Clear();
                    N_Show_XiaoGuoImages = N_SetShowXiaoGuoImage(retList, paidui);
                    Bind_Show_XiaoGuo_Image(N_Show_XiaoGuoImages);
                }));
            };
            // A failed load clears the guard here, so later loads still run.
            cc.BeginInvoke(ar =>
            {
                try { cc.EndInvoke(ar); }
                catch (Exception)
                {
                    this.Dispatcher.Invoke(new dosomething(() => { _loading.Visibility = Visibility.Collapsed; XGJ_IsDown = false; }));
                }
            }, null);
        }
        /// <summary>
        /// Appends the next page instead of replacing it: new cards are added to
        /// N_Show_XiaoGuoImages and to the panel one by one. It shares XGJ_IsDown with
        /// N_Get_XiaoGuoTu_Data, so a scroll load and a search load never overlap; the later call
        /// is dropped.
        /// </summary>
        public void N_Get_XiaoGuoTu_LanJiaZai_Data(string selectName, int PageCount, int PageIndex)
        {
            if (XGJ_IsDown) { return; }
            XGJ_IsDown = true;
            _loading.Visibility = Visibility.Visible;
            Action cc = () =>
            {
                List<tb_Jobs> retList = new SqlService().GetJobList(AppSetting.Software, 1, selectName, AppSetting.Client, PageCount, PageIndex);
                List<Model.JobModel> paidui = N_Get_PaiDui(N_All_Cloud_IniPath);
                this.Dispatcher.Invoke(new dosomething(() =>
                {
                    List<XiaoGuo> dd = N_SetShowXiaoGuoImage(retList, paidui);

                    foreach (var item in dd)
                    {
                        N_Show_XiaoGuoImages.Add(item);
                        Add_Show_XiaoGuo_Image(item);
                    }
                    _loading.Visibility = Visibility.Collapsed;
                    XGJ_IsDown = false;
                }));
            };
            // A failed load clears the guard here, so later loads still run.
            cc.BeginInvoke(ar =>
            {
                try { cc.EndInvoke(ar); }
                catch (Exception)
                {
                    this.Dispatcher.Invoke(new dosomething(() => { _loading.Visibility = Visibility.Collapsed; XGJ_IsDown = false; }));
                }
            }, null);

        }

        /// <summary>
        /// Turns a page of rows into cards, in the rows' order. A cached card is refreshed unless
        /// it is in error (N_HaveErr &lt; 0), in which case it is shown unchanged. A new id gets a
        /// new card, which is cached and wired to the option dialog. It must run on the UI thread,
        /// since it touches controls.
        /// </summary>
        public List<XiaoGuo> N_SetShowXiaoGuoImage(List<tb_Jobs> jobs, List<Model.JobModel> paidui)
        {
            //更新数据 并返回
            List<XiaoGuo> showData = new List<XiaoGuo>();
            foreach (var item in jobs)
            {
                if (N_All_XiaoGuoImages.Keys.Contains(item.jobid))
                {
                    // Dictionary Keys and Values enumerate in the same order, so the position of
                    // the key also finds its value.
                    var index = N_All_XiaoGuoImages.Keys.ToList().IndexOf(item.jobid);
                    XiaoGuo cli = N_All_XiaoGuoImages.Values.ToList()[index];
                    if (cli.N_HaveErr >= 0)
                    {
                        // Refreshing a cached card also clears its check box below, so a selection
                        // does not survive a reload or a search.
                        cli.N_OptJobModel.ImagePath = N_TestHave_XiaoGuo_Image(item.RenderStatus, item.jobid, item.imagepath);
                        cli.N_OptJobModel.Show_Title = N_SetShowTitle(item.RenderStatus, item.jobid, item.FileServer, paidui);
                        cli.N_OptJobModel.Job_Status = item.RenderStatus;

                        cli.N_OptJobModel.StartTime = item.StartTime;
                        cli.N_OptJobModel.endtime = item.endtime;
                        cli.N_OptJobModel.UploadTime = item.UploadTime;

                        cli.N_OptJobModel.FileProcessingendpro = item.FileProcessingendpro;
                        cli.N_OptJobModel.FileProcessingStartpro = item.FileProcessingStartpro;


                        cli.N_OptJobModel.ImageWidth = item.ImageWidth;
                        cli.N_OptJobModel.ImageHeight = item.ImageHeight;
                        cli.N_OptJobModel.renderGrade = item.renderGrade;
                        //重新选中是为选中状态
                        cli.Obj_IsCheck.IsChecked = false;
                        cli.ReSet_OptJobModel();
                    }
                }
                else
                {
                    // For a new id, N_TestHave_XiaoGuo_Image runs before the card is cached, so it
                    // takes its not-cached branch and downloads only when the row has a url.
                    New_JobModel ji = new New_JobModel()
                    {
                        Job_Id = item.jobid,
                        Job_Name = item.jobName,
                        MD5 = item.MD5,
                        renderGrade = item.renderGrade,
                        URLImagePath = item.imagepath,

                        Job_Status = item.RenderStatus,
                        StartTime = item.StartTime,
                        endtime = item.endtime,
                        UploadTime = item.UploadTime,

                        FileProcessingendpro = item.FileProcessingendpro,
                        FileProcessingStartpro = item.FileProcessingStartpro,


                        ImageWidth = item.ImageWidth,
                        ImageHeight = item.ImageHeight,

                        ImagePath = N_TestHave_XiaoGuo_Image(item.RenderStatus, item.jobid, item.imagepath),
                        Show_Title = N_SetShowTitle(item.RenderStatus, item.jobid, item.FileServer, paidui)
                    };
                    XiaoGuo cli = new XiaoGuo(ji);
                    cli.OnShowOptionXGT += Xiaoguo_OnShowOptionXGT;
                    N_All_XiaoGuoImages.Add(item.jobid, cli);
                }
                // Always true after the branches above, so every row yields a card in the result.
                if (N_All_XiaoGuoImages.Keys.Contains(item.jobid))
                {
                    var index = N_All_XiaoGuoImages.Keys.ToList().IndexOf(item.jobid);
                    showData.Add(N_All_XiaoGuoImages.Values.ToList()[index]);
                }
            }
            return showData;
        }

        /// <summary>
        /// Opens the picture dialog modally for the clicked job and passes the job models of all
        /// cards on the current page; Contains skips a model that is already in the list.
        /// </summary>
        private void Xiaoguo_OnShowOptionXGT(string jobId)
        {
            List<New_JobModel> xgJobs = new List<New_JobModel>();
            N_Show_XiaoGuoImages.ForEach(x =>
            {
                if (!xgJobs.Contains(x.N_OptJobModel))
                {
                    xgJobs.Add(x.N_OptJobModel);
                }
            });
            picture ss = new picture(jobId, xgJobs);
            ss.ShowDialog();
        }


        /// <summary>
        /// Picks the picture path for a job by status. As a side effect, it registers every job
        /// below RenderComplete in XiaoGuo_JobId for polling. For a finished job, it returns the
        /// saved file if present; otherwise it may start a download and returns the no-image
        /// placeholder, which the download callback later replaces. A status that matches no branch
        /// also gets the no-image placeholder.
        /// </summary>
        public string N_TestHave_XiaoGuo_Image(int RenderStatus, string JobID, string UrlPath = "")
        {
            if (RenderStatus < (int)EnumJob_Status.RenderComplete)
            {
                // TryAdd does not overwrite, and the key check comes first, so an id already
                // flipped to false by Get_ReSetData stays false.
                if (!XiaoGuo_JobId.Keys.Contains(JobID))
                {
                    XiaoGuo_JobId.TryAdd(JobID, true);
                }
            }
            string ImagePath = exePath + @"\NotLoadImage\nothaveImg.png";
            if (RenderStatus == (int)EnumJob_Status.WaitingRendering_OrNot)
            {
                ImagePath = exePath + @"\NotLoadImage\WaitingRendering.png";

            }
            else if (RenderStatus == (int)EnumJob_Status.Rendering)
            {
                ImagePath = exePath + @"\NotLoadImage\WaitingRendering.png";
            }
            else if (RenderStatus == (int)EnumJob_Status.UpLoad_Error)
            {
                ImagePath = exePath + @"\NotLoadImage\Rendering.png";

            }
            else if (RenderStatus == (int)EnumJob_Status.SavingImage)
            {
                ImagePath = exePath + @"\NotLoadImage\NoImageRendering.png";
            }
            else if (RenderStatus == (int)EnumJob_Status.RenderComplete)
            {
                // The saved name is the job id plus ".jpg" in tempPic, the same name
                // DownLoadFileAsync writes to.
                ImagePath = N_Save_ImageFile + JobID + ".jpg";
                if (!File.Exists(ImagePath))
                {
                    // For a cached card, a file in the temporary folder means a download is still
                    // running, so none is started; the url is not checked in this branch.
                    if (N_All_XiaoGuoImages.Keys.Contains(JobID))
                    {
                        //如果存在的话进行订单  JobID  
                        string tempTuPu = N_Temporary_ImageFile + JobID + ".jpg";
                        if (!File.Exists(tempTuPu))
                        {
                            N_DownLoad_XiaoGuo_Image(UrlPath, JobID);
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrWhiteSpace(UrlPath))
                        {
                            N_DownLoad_XiaoGuo_Image(UrlPath, JobID);
                        }
                    }
                    ImagePath = exePath + @"\NotLoadImage\nothaveImg.png";
                }
            }
            else if (RenderStatus == (int)EnumJob_Status.RenderFailed)
            {
                ImagePath = exePath + @"\NotLoadImage\RenderFailure.png";
            }
            else if (RenderStatus == (int)EnumJob_Status.RenderSold)
            {
                ImagePath = exePath + @"\NotLoadImage\SorryYourCredit.png";
            }
            return ImagePath;
        }

        /// <summary>
        /// Downloads on a pool thread. The callback runs after DownLoadFileAsync returns, whether
        /// or not it succeeded, because that method catches its own errors.
        /// </summary>
        public void N_DownLoad_XiaoGuo_Image(string urlPath, string JobId)
        {
            Action cc = () =>
            {
                DownLoadFileAsync(urlPath, JobId);
            };
            cc.BeginInvoke(new AsyncCallback(ret =>
            {
                DownLoad_XiaoGuo_CalBack(JobId);
            }), null);
        }
        /// <summary>
        /// 下载效果图需要当前线程调用
        /// </summary>
        /// <param name="JobId"></param>

        public void DownLoad_XiaoGuo_CalBack(string JobId)
        {
            // Invoke blocks the pool thread until the UI thread has updated the card. A missing
            // saved file means the download failed: the card gets the server-error picture and
            // N_HaveErr = -1, so later refreshes and polling skip it.
            this.Dispatcher.Invoke(new Action(() =>
            {
                if (N_All_XiaoGuoImages.Keys.Contains(JobId))
                {
                    var index = N_All_XiaoGuoImages.Keys.ToList().IndexOf(JobId);
                    XiaoGuo Cli = N_All_XiaoGuoImages.Values.ToList()[index];
                    string ImagePath = N_Save_ImageFile + JobId + ".jpg";
                    if (!File.Exists(ImagePath))
                    {
                        ImagePath = exePath + @"\NotLoadImage\server_Err.png";
                        Cli.N_HaveErr = -1;
                    }
                    Cli.N_OptJobModel.ImagePath = ImagePath;
                    Cli.ReSet_OptJobModel();
                }
            }));
        }
        /// <summary>
        /// Runs synchronously despite its name and is shared by all three tabs. The body goes to
        /// the temporary folder first and is copied into tempPic only after the stream has ended.
        /// File.Delete does nothing for a missing file, so the first call simply clears any
        /// leftover. Errors are logged with the message only and are not rethrown.
        /// </summary>
        public void DownLoadFileAsync(string urlPath, string JobId)
        {
            try
            {
                string OutFilePath = N_Temporary_ImageFile + JobId + ".jpg";
                File.Delete(OutFilePath);
                WebRequest request = WebRequest.Create(urlPath);
                WebResponse response = request.GetResponse();
                Stream stream = response.GetResponseStream();
                Stream fs = new FileStream(OutFilePath, FileMode.Create);
                byte[] bArr = new byte[1024];
                long totalDownloadedByte = 0;
                int size = stream.Read(bArr, 0, bArr.Length);
                while (size > 0)
                {
                    fs.Write(bArr, 0, size);
                    totalDownloadedByte += size;
                    size = stream.Read(bArr, 0, bArr.Length);
                }
                stream.Close();
                fs.Close();

                string filePath = N_Save_ImageFile + JobId + ".jpg";
                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }
                File.Copy(OutFilePath, filePath);
                File.Delete(OutFilePath);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(this.GetType(), "下载图片错误" + ex.Message);
            }
        }
        /// <summary>
        /// Replaces the panel's children with the given cards; the Add_ overloads below append
        /// without clearing.
        /// </summary>
        public void Bind_Show_XiaoGuo_Image(List<XiaoGuo> showData)
        {
            Xiaoguo_Panel.Children.Clear();
            foreach (var item in showData)
            {
                Xiaoguo_Panel.Children.Add(item);
            }
        }
        public void Add_Show_XiaoGuo_Image(List<XiaoGuo> showData)
        {
            foreach (var item in showData)
            {
                Xiaoguo_Panel.Children.Add(item);
            }
        }

        public void Add_Show_XiaoGuo_Image(XiaoGuo showData)
        {
            Xiaoguo_Panel.Children.Add(showData);
        }


        //全景图
        /// <summary>
        /// 重新点击下载
        /// </summary>
        public void N_ReSet_QuanJinTu_Data()
        {
            N_Get_QuanJinTu_Data(QuanJin_SouSuo, PageCount, QuanJin_PageIndex);
        }
        /// <summary>
        /// Panorama counterpart of N_Get_XiaoGuoTu_Data: it loads rows of type 2 and uses the
        /// QJT_IsDown guard and the panorama spinner.
        /// </summary>
        public void N_Get_QuanJinTu_Data(string selectName, int PageCount, int PageIndex)
        {
            if (QJT_IsDown) { return; }
            QJT_IsDown = true;
            _QJloading.Visibility = Visibility.Visible;
            Action cc = () =>
            {
                List<tb_Jobs> retList = new SqlService().GetJobList(AppSetting.Software, 2, selectName, AppSetting.Client, PageCount, PageIndex);
                List<Model.JobModel> paidui = N_Get_PaiDui(N_All_Cloud_IniPath);
                this.Dispatcher.Invoke(new dosomething(() =>
                {
                    N_Show_QuanJinImages.Clear();
                    N_Show_QuanJinImages = N_SetShowQuanJinImage(retList, paidui);
                    Bind_Show_QuanJin_Image(N_Show_QuanJinImages);
                    // The guard is cleared inside the UI callback after the panel has been rebound,
                    // or after a failed load in the BeginInvoke callback.
                    QJT_IsDown = false;
                    _QJloading.Visibility = Visibility.Collapsed;
                }));
            };
            // A failed load clears the guard here, so later loads still run.
            cc.BeginInvoke(ar =>
            {
                try { cc.EndInvoke(ar); }
                catch (Exception)
                {
                    this.Dispatcher.Invoke(new dosomething(() => { _QJloading.Visibility = Visibility.Collapsed; QJT_IsDown = false; }));
                }
            }, null);
        }
        /// <summary>
        /// Appends the next panorama page and shares QJT_IsDown with the full reload.
        /// </summary>
        public void N_Get_QuanJinTu_LanJiaZai_Data(string selectName, int PageCount, int PageIndex)
        {
            if (QJT_IsDown) { return; }
            QJT_IsDown = true;

            _QJloading.Visibility = Visibility.Visible;
            Action cc = () =>
            {
                List<tb_Jobs> retList = new SqlService().GetJobList(AppSetting.Software, 2, selectName, AppSetting.Client, PageCount, PageIndex);
                List<Model.JobModel> paidui = N_Get_PaiDui(N_All_Cloud_IniPath);
                this.Dispatcher.Invoke(new dosomething(() =>
                {
                    List<CRQuery> dd = N_SetShowQuanJinImage(retList, paidui);

                    foreach (var item in dd)
                    {
                        N_Show_QuanJinImages.Add(item);
                        Add_Show_QuanJin_Image(item);
                    }
                    QJT_IsDown = false;
                    _QJloading.Visibility = Visibility.Collapsed;
                }));
            };
            // A failed load clears the guard here, so later loads still run.
            cc.BeginInvoke(ar =>
            {
                try { cc.EndInvoke(ar); }
                catch (Exception)
                {
                    this.Dispatcher.Invoke(new dosomething(() => { _QJloading.Visibility = Visibility.Collapsed; QJT_IsDown = false; }));
                }
            }, null);
        }
        /// <summary>
        /// Uses the same caching as N_SetShowXiaoGuoImage. A cached panorama card gets only a new
        /// image and title. New cards carry the client setting as Company and get no option-dialog
        /// handler.
        /// </summary>
        public List<CRQuery> N_SetShowQuanJinImage(List<tb_Jobs> jobs, List<Model.JobModel> paidui)
        {
            //更新数据 并返回
            List<CRQuery> showData = new List<CRQuery>();
            foreach (var item in jobs)
            {
                if (N_All_QuanJinImages.Keys.Contains(item.jobid))
                {
                    var index = N_All_QuanJinImages.Keys.ToList().IndexOf(item.jobid);
                    CRQuery cli = N_All_QuanJinImages.Values.ToList()[index];

                    if (cli.N_HaveErr >= 0)
                    {
                        cli.N_OptJobModel.ImagePath = N_TestHave_QuanJin_Image(item.RenderStatus, item.jobid, item.imagepath);
                        cli.N_OptJobModel.Show_Title = N_SetShowTitle(item.RenderStatus, item.jobid, item.FileServer, paidui);
                        //重新选中是为选中状态
                        cli.Obj_IsCheck.IsChecked = false;
                        cli.ReSet_OptJobModel();
                    }
                }
                else
                {
                    New_JobModel ji = new New_JobModel()
                    {
                        Job_Id = item.jobid,
                        Job_Name = item.jobName,
                        MD5 = item.MD5,
                        URLImagePath = item.imagepath,
                        Job_Status = item.RenderStatus,
                        Company = AppSetting.Client,
                        ImagePath = N_TestHave_QuanJin_Image(item.RenderStatus, item.jobid, item.imagepath),
                        Show_Title = N_SetShowTitle(item.RenderStatus, item.jobid, item.FileServer, paidui)
                    };
                    CRQuery cli = new CRQuery(ji);
                    N_All_QuanJinImages.Add(item.jobid, cli);
                }
                if (N_All_QuanJinImages.Keys.Contains(item.jobid))
                {
                    var index = N_All_QuanJinImages.Keys.ToList().IndexOf(item.jobid);
                    showData.Add(N_All_QuanJinImages.Values.ToList()[index]);
                }
            }
            return showData;
        }


        /// <summary>
        /// Same status-to-picture mapping and polling registration as N_TestHave_XiaoGuo_Image,
        /// checked against the panorama cache and downloading through N_DownLoad_QuanJin_Image.
        /// </summary>
        public string N_TestHave_QuanJin_Image(int RenderStatus, string JobID, string UrlPath = "")
        {
            if (RenderStatus < (int)EnumJob_Status.RenderComplete)
            {
                if (!XiaoGuo_JobId.Keys.Contains(JobID))
                {
                    XiaoGuo_JobId.TryAdd(JobID, true);

                }
            }

            string ImagePath = exePath + @"\NotLoadImage\nothaveImg.png";
            if (RenderStatus == (int)EnumJob_Status.WaitingRendering_OrNot)
            {
                ImagePath = exePath + @"\NotLoadImage\WaitingRendering.png";

            }
            else if (RenderStatus == (int)EnumJob_Status.Rendering)
            {
                ImagePath = exePath + @"\NotLoadImage\WaitingRendering.png";
            }
            else if (RenderStatus == (int)EnumJob_Status.UpLoad_Error)
            {
                ImagePath = exePath + @"\NotLoadImage\Rendering.png";

            }
            else if (RenderStatus == (int)EnumJob_Status.SavingImage)
            {
                ImagePath = exePath + @"\NotLoadImage\NoImageRendering.png";
            }
            else if (RenderStatus == (int)EnumJob_Status.RenderComplete)
            {
                ImagePath = N_Save_ImageFile + JobID + ".jpg";
                if (!File.Exists(ImagePath))
                {
                    if (N_All_QuanJinImages.Keys.Contains(JobID))
                    {
                        //如果存在的话进行订单  JobID  
                        string tempTuPu = N_Temporary_ImageFile + JobID + ".jpg";
                        if (!File.Exists(tempTuPu))
                        {
                            N_DownLoad_QuanJin_Image(UrlPath, JobID);
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrWhiteSpace(UrlPath))
                        {
                            N_DownLoad_QuanJin_Image(UrlPath, JobID);
                        }
                    }
                    ImagePath = exePath + @"\NotLoadImage\nothaveImg.png";
                }
            }
            else if (RenderStatus == (int)EnumJob_Status.RenderFailed)
            {
                ImagePath = exePath + @"\NotLoadImage\RenderFailure.png";

            }
            else if (RenderStatus == (int)EnumJob_Status.RenderSold)
            {
                ImagePath = exePath + @"\NotLoadImage\SorryYourCredit.png";
            }
            return ImagePath;
        }




        /// <summary>
        /// Each download gets its own background thread at the lowest priority, which does not keep
        /// the process alive. The download and the callback run in sequence on that thread.
        /// </summary>
        public void N_DownLoad_QuanJin_Image(string urlPath, string JobId)
        {
            Thread NewThread = new Thread(() =>
            {
                this.DownLoadFileAsync(urlPath, JobId);
                this.DownLoad_QuanJin_CalBack(JobId);
            });
            NewThread.IsBackground = true;
            NewThread.Priority = ThreadPriority.Lowest;
            NewThread.Start();
        }
        /// <summary>
        /// 下载全景图需要当前线程调用
        /// </summary>
        /// <param name="JobId"></param>

        public void DownLoad_QuanJin_CalBack(string JobId)
        {
            // BeginInvoke at Background priority queues the card update without waiting, so the
            // download thread ends at once. The error marking is the same as in the effect-image
            // callback.
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                if (N_All_QuanJinImages.Keys.Contains(JobId))
                {
                    string ImagePath = N_Save_ImageFile + JobId + ".jpg";
                    if (!File.Exists(ImagePath))
                    {
                        ImagePath = exePath + @"\NotLoadImage\server_Err.png";
                        N_All_QuanJinImages[JobId].N_HaveErr = -1;
                    }
                    N_All_QuanJinImages[JobId].N_OptJobModel.ImagePath = ImagePath;

                    N_All_QuanJinImages[JobId].ReSet_OptJobModel();



                }

            }), System.Windows.Threading.DispatcherPriority.Background);
        }
        public void Bind_Show_QuanJin_Image(List<CRQuery> showData)
        {
            QuanJin_Panel.Children.Clear();
            foreach (var item in showData)
            {
                QuanJin_Panel.Children.Add(item);
            }
        }
        public void Add_Show_QuanJin_Image(List<CRQuery> showData)
        {
            foreach (var item in showData)
            {

                QuanJin_Panel.Children.Add(item);
            }
        }
        public void Add_Show_QuanJin_Image(CRQuery showData)
        {
            QuanJin_Panel.Children.Add(showData);
        }
        //方案
        /// <summary>
        /// 重新点击下载
        /// </summary>
        public void N_ReSet_FangAnTu_Data()
        {
            // Reloads the scheme page at the current index, on the calling thread.
            N_Get_FangAnTu_Data(FangAn_SouSuo, PageCount, FangAn_PageIndex);
        }
        /// <summary>
        /// Runs synchronously on the calling thread. The search text comes from FangAn_SouSuo, so
        /// callers set that field before calling.
        /// </summary>
        public void N_Get_FangAnTu_Data(string selectName, int PageCount, int PageIndex)
        {
            List<models.Programme> retList = new SqlService().GetFanganList(AppSetting.Software, AppSetting.Client, FangAn_SouSuo, PageCount, PageIndex);
            N_Show_FangAnImages.Clear();
            N_Show_FangAnImages = N_SetShowFangAnImage(retList);
            Bind_Show_FangAn_Image(N_Show_FangAnImages);
        }
        /// <summary>
        /// Appends the next scheme page, filtering by the selectName passed in.
        /// </summary>
        public void N_Get_FangAnTu_LanJiaZai_Data(string selectName, int PageCount, int PageIndex)
        {
            List<models.Programme> retList = new SqlService().GetFanganList(AppSetting.Software, AppSetting.Client, selectName, PageCount, PageIndex);
            List<Programme> dd = N_SetShowFangAnImage(retList);

            foreach (var item in dd)
            {
                N_Show_FangAnImages.Add(item);
            }
            Add_Show_FangAn_Image(dd);
        }
        /// <summary>
        /// Scheme rows are keyed by Panoramaid. A cached card in error is shown unchanged. A new
        /// card takes its thumbnail from N_TestHave_FangAn_Image and starts a download when the
        /// local file named by MapPic is missing and a url exists.
        /// </summary>
        public List<Programme> N_SetShowFangAnImage(List<models.Programme> jobs)
        {
            //更新数据 并返回
            List<Programme> showData = new List<Programme>();
            foreach (var item in jobs)
            {
                if (N_All_FangAnImages.Keys.Contains(item.Panoramaid))
                {
                    Programme cli = N_All_FangAnImages[item.Panoramaid];
                    if (cli.N_HaveErr >= 0)
                    {
                        cli.N_OptModel.panoramaname = item.panoramaname;
                        cli.N_OptModel.Panoramaid = item.Panoramaid;
                        cli.N_OptModel.MapUrlPic = item.MapUrlPic;
                        cli.N_OptModel.PanoramaUrl = item.PanoramaUrl;
                        cli.N_OptModel.Effective = item.Effective;

                        //重新选中是为选中状态
                        cli.Obj_IsCheck.IsChecked = false;
                        cli.ReSet_OptJobModel();
                    }
                }
                else
                {
                    N_Panorama npanorama = new N_Panorama();
                    npanorama.panoramaname = item.panoramaname;
                    npanorama.Panoramaid = item.Panoramaid;
                    npanorama.MapUrlPic = item.MapUrlPic;
                    npanorama.PanoramaUrl = item.PanoramaUrl;
                    npanorama.Effective = item.Effective;
                    npanorama.MapPic = N_TestHave_FangAn_Image(item.MapPic);

                    Programme cli = new Programme(npanorama);
                    N_All_FangAnImages.Add(item.Panoramaid, cli);
                    // 本地没有缩略图时从服务器下载
                    if (!File.Exists(N_Save_ImageFile + item.MapPic) && !string.IsNullOrWhiteSpace(item.MapUrlPic))
                    {
                        // The download saves under Panoramaid plus ".jpg", and the callback points
                        // MapPic at that file, whatever name MapPic had before.
                        N_DownLoad_FangAn_Image(item.MapUrlPic, item.Panoramaid);
                    }
                }
                if (N_All_FangAnImages.Keys.Contains(item.Panoramaid))
                {
                    showData.Add(N_All_FangAnImages[item.Panoramaid]);
                }
            }
            return showData;
        }
        /// <summary>
        /// Looks up a scheme thumbnail under tempPic. The value passed in is treated as a file
        /// name, with no ".jpg" appended. If it is missing, ZanWuHx.png is shown until
        /// N_DownLoad_FangAn_Image brings the picture.
        /// </summary>
        public string N_TestHave_FangAn_Image(string JobID)
        {
            string ImagePath = exePath + @"\NotLoadImage\ZanWuHx.png";
            string path = N_Save_ImageFile + JobID;
            if (File.Exists(path))
            {
                ImagePath = path;
            }

            return ImagePath;
        }
        /// <summary>
        /// Runs DownLoadFileAsync through a delegate on the thread pool and calls
        /// DownLoad_FangAn_CalBack when it returns.
        /// </summary>
        public void N_DownLoad_FangAn_Image(string urlPath, string JobId)
        {
            Action<string, string> _calculator = this.DownLoadFileAsync;
            _calculator.BeginInvoke(urlPath, JobId, new AsyncCallback(x =>
            {
                DownLoad_FangAn_CalBack(JobId);
            }), null);
        }
        public void DownLoad_FangAn_CalBack(string JobId)
        {
            // Invoke at SystemIdle priority blocks the pool thread until the UI thread is idle and
            // has applied the update.
            this.Dispatcher.Invoke(new Action(() =>
            {
                if (N_All_FangAnImages.Keys.Contains(JobId))
                {
                    string ImagePath = N_Save_ImageFile + JobId + ".jpg";
                    if (!File.Exists(ImagePath))
                    {
                        ImagePath = exePath + @"\NotLoadImage\server_Err.png";
                        N_All_FangAnImages[JobId].N_HaveErr = -1;
                    }
                    N_All_FangAnImages[JobId].N_OptModel.MapPic = ImagePath;


                    N_All_FangAnImages[JobId].ReSet_OptJobModel();
                }

            }), System.Windows.Threading.DispatcherPriority.SystemIdle);
        }
        public void Bind_Show_FangAn_Image(List<Programme> showData)
        {
            Fangan.Children.Clear();
            foreach (var item in showData)
            {
                Fangan.Children.Add(item);
            }
        }
        public void Add_Show_FangAn_Image(List<Programme> showData)
        {
            foreach (var item in showData)
            {
                Fangan.Children.Add(item);
            }

        }
        #endregion
        #region 客户接口方法
        /// <summary>
        /// Gathers the picture paths of checked effect cards and, if there is at least one, starts
        /// the CRM helper with them joined by '&amp;'. Example: paths p1 and p2 with process id
        /// 1234 give the argument "ConnecCRM_XuanRan!p1&amp;p2!1234". The helper is not waited on,
        /// and a start failure is shown in a message box.
        /// </summary>
        private void Click_ZenroroUpLingShou(object sender, RoutedEventArgs e)
        {
            List<string> Modelspaths = new List<string>();
            foreach (var item in N_Show_XiaoGuoImages)
            {
                string getPath = "";
                if (item.N_Check_IsCheckAnd_GetImagePath(ref getPath))
                {
                    Modelspaths.Add(getPath);
                }
            }
            if (Modelspaths.Count > 0)
            {
                string jobs = string.Join("&", Modelspaths);
                try
                {
                    Process process = ConnecCRM("ConnecCRM_XuanRan", jobs);
                    process.Start();
                }
                catch (Exception e1)
                {
                    System.Windows.Forms.MessageBox.Show(e1.Message);
                }
            }
        }

        /// <summary>
        /// Builds, but does not start, a process for the CRM helper under DesignClient, two Parent
        /// steps above exePath. The arguments are the command, the data and this process's id,
        /// joined by '!'. No window is created for it.
        /// </summary>
        public Process ConnecCRM(string command, string ss)
        {
            Process currentProcess = Process.GetCurrentProcess();
            int processID = currentProcess.Id;
            string formatArgs = $"{command}!{ss}!{processID}";
            DirectoryInfo newFolder = new DirectoryInfo(exePath).Parent.Parent;
            string CRMPath = newFolder.FullName + "/DesignClient/CYNENOR_ConnectCRM.exe";

            Process process = new Process();
            process.StartInfo.CreateNoWindow = true;
            process.StartInfo.FileName = CRMPath;
            process.StartInfo.Arguments = formatArgs;
            return process;
        }

        /// <summary>
        /// Synchronous effect-image reload on the calling thread, without the XGJ_IsDown guard or
        /// the spinner; it blocks on the database and on every queue server.
        /// </summary>
        public void N_Get_Data(string selectName, int PageCount, int PageIndex)
        {
            List<tb_Jobs> retList = new SqlService().GetJobList(AppSetting.Software, 1, selectName, AppSetting.Client, PageCount, PageIndex);
            List<Model.JobModel> paidui = N_Get_PaiDui(N_All_Cloud_IniPath);
            N_Show_XiaoGuoImages.Clear();
            N_Show_XiaoGuoImages = N_SetShowXiaoGuoImage(retList, paidui);
            Bind_Show_XiaoGuo_Image(N_Show_XiaoGuoImages);
        }
        /// <summary>
        /// 提交到 -- 订单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Proceeds only when at least one effect card on the page is checked.
            bool Check_N_Check_IsCheck = false;
            foreach (var item in N_Show_XiaoGuoImages)
            {
                Check_N_Check_IsCheck = item.N_Check_IsCheck();
                if (Check_N_Check_IsCheck) { break; }
            }
            if (Check_N_Check_IsCheck)
            {
                ZenroroCRMMessage = "";
                // The login helper runs and is waited on, so ZenroroCRMMessage has to be filled
                // in by the WndProc hook while this process blocks. It is reset to empty first, so
                // an earlier reply cannot count as this login's result.
                Process proccolog = ConnecCRM("ConnecCRM_LogIn", "0");
                proccolog.Start();
                proccolog.WaitForExit();
                //提取调用接口个Json数据
                if (ZenroroCRMMessage != "")
                {
                    // PPTImage\Image is emptied and recreated, so each submission holds only this
                    // login's data and this page's pictures.
                    string Path = exePath + "PPTImage\\Image\\";
                    if (Directory.Exists(Path))
                    {
                        Directory.Delete(Path, true);
                    }
                    Directory.CreateDirectory(Path);

                    // The reply text is written unchanged, as one line, to userDT.json in that
                    // folder.
                    StreamWriter tt = new StreamWriter(Path + "userDT.json");
                    tt.WriteLine(ZenroroCRMMessage);
                    tt.Close();
                    // CopyPic is called for every card on the current page.
                    foreach (var item in N_Show_XiaoGuoImages)
                    {
                        item.CopyPic(Path);
                    }

                    Progross pro = new Progross();
                    pro.SetTitle("数据已提交", 100);
                    pro.Owner = this;
                    pro.SetStart(97, 7);
                    try
                    {
                        // main.exe runs with PPTImage as its working directory on a pool thread,
                        // and the progress window is closed through the Dispatcher once it exits.
                        // The catch here covers only the queuing of that work.
                        new Action(() =>
                        {
                            string newPath = exePath + "PPTImage\\";
                            Process process = new Process();
                            process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                            process.StartInfo.CreateNoWindow = true;
                            process.StartInfo.WorkingDirectory = newPath;
                            process.StartInfo.FileName = newPath + "main.exe";
                            process.Start();
                            process.WaitForExit();
                            this.Dispatcher.Invoke(new Action(() =>
                            {
                                pro.SetEnd();
                            }));

                        }).BeginInvoke(null, null);
                    }
                    catch (Exception ex)
                    {
                        pro.SetEnd();
                        System.Windows.Forms.MessageBox.Show("调用生成PPT软件出错" + ex.Message);
                    }
                }
            }
        }
        /// <summary>
        /// The hook needs the window's HwndSource, which exists only from OnSourceInitialized
        /// onward.
        /// </summary>
        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);

            HwndSource hwndSource = PresentationSource.FromVisual(this) as HwndSource;
            hwndSource.AddHook(WndProc);//底层注入 读数据。
        }

        /// <summary>
        /// Window hook that reads text sent by another process. Message 74 is WM_COPYDATA. Its
        /// lpData is read as a string, and only payloads containing "ZenroroCRMMessage" are used.
        /// The text after the first '_' is stored for Button_Click to pick up. Any message other
        /// than 74 falls through untouched and returns zero.
        /// </summary>
        private IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            switch (msg)
            {
                case 74:
                    ImportFromDLL.COPYDATASTRUCT RStr = (ImportFromDLL.COPYDATASTRUCT)Marshal.PtrToStructure(lParam, typeof(ImportFromDLL.COPYDATASTRUCT));
                    string V = RStr.lpData;
                    if (V != "")
                    {
                        // The marker may appear anywhere in the text, and everything up to the
                        // first '_' is dropped, so "marker_a_b" stores "a_b".
                        if (V.Contains("ZenroroCRMMessage"))
                        {
                            // Keeps everything after the first '_', so '_' inside the CRM data stays;
                            // a message without '_' carries no data.
                            int sep = V.IndexOf('_');
                            ZenroroCRMMessage = sep < 0 ? "" : V.Substring(sep + 1);
                        }
                    }
                    break;
            }
            // handled is left false, so WPF still passes every message, including 74, on to the
            // window's default handling.
            return IntPtr.Zero;
        }
        #endregion
    }
}
