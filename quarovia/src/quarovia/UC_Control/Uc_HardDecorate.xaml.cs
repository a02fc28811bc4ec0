using BririVik;
using BRIRIVIK.Helper;
using GarraVia;
using JallaNex.EnumClass;
using LorriVo;
using LorriVo.MotorFurnitureModel;
using NorvaLin.Service_Business.DownFile;
using quarovia.UC_Control.Operation3D;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace quarovia.UC_Control
{
    /// <summary>
    /// 硬装/软装/贴图 列表中的一个产品项：图片、名称、勾选、收藏、分享、替换
    /// </summary>
    public partial class Uc_HardDecorate : UserControl
    {
        public delegate void SetTitle(string showTitle);
        /// <summary>
        /// 鼠标移入时显示提示标题
        /// </summary>
        public event SetTitle OnSetTitle;

        /// <summary>
        /// 产品信息
        /// </summary>
        public ModelProducts ModelProduct { get; set; }

        /// <summary>
        /// 拖入三维时发送的指令
        /// </summary>
        public CommandTo3DModel modelInfo = new CommandTo3DModel();

        private MainWindow mainWindow;

        private ModelInfomation winInfo;

        /// <summary>
        /// main may be null, as the other constructors pass; GetInfoString then returns "".
        /// </summary>
        public Uc_HardDecorate(ModelProducts model, MainWindow main)
        {
            InitializeComponent();
            ModelProduct = model;
            mainWindow = main;
            // The list shows the name without its extension, and the tooltip keeps the full name.
            textName.Text = Path.GetFileNameWithoutExtension(model.Product.pname);
            ToolTip = model.Product.pname;
            checkCollect.IsChecked = model.IsCollect;
            string img = WebSetting.exePath + "\\webbase\\files\\" + model.Product.pno + ".jpg";
            // A local jpg is preferred over the server image. It is the same path
            // MainImage_MouseDown2 writes for Flag 2 items.
            SetImage(File.Exists(img) ? img : WebSetting.UrlPartsBaseDownLoad + model.Product.imgpath);
        }

        /// <summary>
        /// 显示产品图片；图片地址无效时保留空白
        /// </summary>
        private void SetImage(string path)
        {
            try
            {
                MainImage.Source = new BitmapImage(new Uri(path, UriKind.Absolute));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 本地产品库(PRODUCT.cdb)的产品
        /// </summary>
        public Uc_HardDecorate(TableParts parts)
            : this(new ModelProducts()
            {
                Product = new tbl_products() { id = parts.PartsID, pno = parts.PartsNumber, pname = parts.PartsNumber, specs = parts.PartsSpecs, price = parts.PartsPrice, imgpath = parts.PartsPicture },
                SalesName = parts.SalesName,
                PMTypeName = parts.PMTypeName,
                PSTypeName = parts.PSTypeName
            }, null)
        {
            // This runs after the chained constructor, so the local picture replaces the one set
            // there, but only if the file exists.
            string img = WebSetting.exePath + "\\product\\xjpg\\" + parts.PartsPicture;
            if (File.Exists(img))
            {
                SetImage(img);
            }
        }

        /// <summary>
        /// 三维中隐藏的产品
        /// </summary>
        public LorriVo._3DModel.PartsClass PubPartsClass { get; set; }

        public Uc_HardDecorate(LorriVo._3DModel.PartsClass parts)
            : this(new ModelProducts()
            {
                Product = new tbl_products() { pno = parts.PartsNumber, pname = parts.Name, imgpath = parts.PicPath, package = parts.UrlPath }
            }, null)
        {
            PubPartsClass = parts;
            // A non-numeric PartsID leaves id at 0, and MainImage_MouseEnter then shows no info
            // window.
            int.TryParse(parts.PartsID, out int id);
            ModelProduct.Product.id = id;
            if (!string.IsNullOrEmpty(parts.PicPath))
            {
                SetImage(parts.PicPath);
            }
        }

        /// <summary>
        /// 布置参数，与一键布置的格式相同
        /// </summary>
        public string GetInfoString(int type)
        {
            if (mainWindow == null)
            {
                return "";
            }
            return mainWindow.win_rightmenu.GetInfoString(type, ModelProduct);
        }

        private string GetCommandString()
        {
            var k = ModelProduct;
            // The format is Key=value pairs joined by "&", with "!" after Info, for example
            // "Name=a&PlaceType=b&...&Info=!" when there is no main window.
            string str = "Name=" + k.Product.pname;
            str += "&PlaceType=" + k.PlantTypeName;
            str += "&PartsID=" + k.Product.id.ToString();
            str += "&SubType=" + k.Flag.ToString();
            str += "&PartsNumber=" + k.Product.pno;
            str += "&Zpos=" + k.Zpos;
            str += "&Ypos=" + k.Ypos;
            str += "&Xpos=" + k.Xpos;
            str += "&Zrot=" + k.Zrot;
            str += "&Yrot=" + k.Yrot;
            str += "&Xrot=" + k.Xrot;
            str += "&ComposeType=" + k.ComposeType;
            str += "&GoodsType=" + k.GoodsType;
            str += "&RoomType=" + k.RoomType;
            str += "&Info=" + GetInfoString(k.Flag) + "!";
            return str;
        }

        /// <summary>
        /// 按下图片：下载文件后拖入三维
        /// </summary>
        private void MainImage_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.LeftButton != MouseButtonState.Pressed)
            {
                return;
            }
            // The download finishes before the drag starts, so the file is on disk when the 3D
            // view gets the drop.
            MainImage_MouseDown2(sender, e);
            modelInfo.CommandId = (int)CommdException.LoadOneClickPartsScenese;
            modelInfo.TypeId = ModelProduct.Flag;
            modelInfo.CommandInfo = GetCommandString();
            // DoDragDrop blocks until the drop ends. The payload is modelInfo serialized to JSON.
            DragDrop.DoDragDrop(this, JsonConvert.SerializeObject(modelInfo), DragDropEffects.Copy);
        }

        /// <summary>
        /// 下载产品文件到 webbase\files（贴图为 jpg，模型为 cxp 包）
        /// </summary>
        public void MainImage_MouseDown2(object sender, MouseButtonEventArgs e)
        {
            var k = ModelProduct.Product;
            string path = WebSetting.exePath + "\\webbase\\files\\";
            // Dispatcher.Invoke lets this run from a worker thread; on the UI thread it executes
            // inline.
            Dispatcher.Invoke(new Action(() => { winProgressBar.Visibility = Visibility.Visible; }));
            try
            {
                // Flag 2 items are saved as a jpg texture; every other flag is fetched as a cxp
                // package.
                if (ModelProduct.Flag == 2)
                {
                    if (!File.Exists(path + k.pno + ".jpg"))
                    {
                        Directory.CreateDirectory(path);
                        using (WebClient client = new WebClient())
                        {
                            client.DownloadFile(WebSetting.UrlPartsBaseDownLoad + k.package, path + k.pno + ".jpg");
                        }
                    }
                }
                else if (!Down_Online_Product.TestHaveFile_Cxp(k.pno))
                {
                    Down_Online_Product.Fast_DownCXPFile(k.pno, WebSetting.UrlPartsBaseDownLoad + k.package);
                }
            }
            catch (Exception)
            {
            }
            // This sits after the catch, so the progress bar hides even when the download fails.
            Dispatcher.Invoke(new Action(() => { winProgressBar.Visibility = Visibility.Hidden; }));
        }

        private void MainImage_MouseEnter(object sender, MouseEventArgs e)
        {
            OnSetTitle?.Invoke(ModelProduct.Product.pname);
            if (ModelProduct.Product.id == 0)
            {
                return;
            }
            Point p = PointToScreen(new Point(0, 0));
            // Each item creates one info window lazily and reuses it on every hover.
            if (winInfo == null)
            {
                winInfo = new ModelInfomation();
            }
            winInfo.SetLoction(p.X, p.Y, 1, 1, ModelProduct);
        }

        private void MainImage_MouseLeave(object sender, MouseEventArgs e)
        {
            if (winInfo != null)
            {
                winInfo.Hide();
            }
        }

        /// <summary>
        /// 替换选中的三维对象
        /// </summary>
        private void btnReplaceOne_Click(object sender, RoutedEventArgs e)
        {
            // Null arguments are fine because MainImage_MouseDown2 uses neither. The replace
            // command goes out only after the download returns.
            MainImage_MouseDown2(null, null);
            Panel_3D.SendCommand_Str(CommandSetting.FuncID_ReplaceNode, GetCommandString());
        }

        private void btnShare_Click(object sender, RoutedEventArgs e)
        {
            Operation3D.ShareProSelectType win = new Operation3D.ShareProSelectType();
            win.ShowDialog();
            if (win.DialogResult == true)
            {
                MainMenuInfo.StyleHelper.ShowMessageBox_Info(SharProduct(win.Id) ? "分享成功" : "分享失败");
            }
        }

        /// <summary>
        /// 把上传的产品分享到所选分类
        /// </summary>
        public bool SharProduct(string productTypeId)
        {
            var k = ModelProduct.Product;
            BririVik.PartsProduct.UpLoadMaterialModel model = new BririVik.PartsProduct.UpLoadMaterialModel();
            // int.Parse is outside the try, so a non-numeric type Id throws to the caller instead
            // of returning false.
            model.item = new BririVik.PartsProduct.tbl_products() { pname = k.pname, pno = k.pno, ptypeid = k.ptypeid, utypeId = int.Parse(productTypeId), package = k.package, imgpath = k.imgpath, pwidth = k.pwidth, plength = k.plength };
            try
            {
                var result = UploadModelCynenorServices.UploadMat(new System.Collections.Generic.List<BririVik.PartsProduct.UpLoadMaterialModel>() { model });
                // A null result counts as failure.
                return result != null && result.Success;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
