/*
 * Shows one material part as a tile, with its name and a preview image found under product\xjpg in
 * the current directory. A second click on the image within 300 ms counts as a double-click. The
 * part's fields are then packed into a comma-separated key=value string, and the map path, map
 * size, product info and selected base material are set on the hosting Materials window. That
 * window is then closed with DialogResult true. The click counter i is shared between clicks and
 * goes back to zero on a timer tick or after a double-click.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using LorriVo.MotorFurnitureModel;

namespace WPF3D.MainMenuInfo.Material
{
    /// <summary>
    /// UC_MaterialObject.xaml 的交互逻辑
    /// </summary>
    public partial class UC_MaterialObject : UserControl
    {
        public TableParts pInfo { get; set; }
        public string pdata { get; set; }
        public string StrImagePath { get; set; }
        private int i = 0;
        public UC_MaterialObject(TableParts info)
        {
            InitializeComponent();
            pInfo = info;
            label1.Text = info.PartsName;
            // Subfolders are searched for PartsNumber.jpg and the first match is used; with no
            // match the image stays empty and PicPath is later written empty.
            string[] strArr = Directory.GetFiles(Environment.CurrentDirectory + @"\product\xjpg\", info.PartsNumber + ".jpg", SearchOption.AllDirectories);
            if (strArr.Count() > 0)
            {
                BitmapImage myBitampimage = new BitmapImage();
                myBitampimage.BeginInit();
                myBitampimage.UriSource = new Uri(strArr[0]);
                myBitampimage.EndInit();
                StrImagePath = strArr[0];
                productImage.Source = myBitampimage;
            }
        }

        private void ProductImage_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            i += 1;

            System.Windows.Threading.DispatcherTimer DTm = new System.Windows.Threading.DispatcherTimer();//说明此b时器，间隔为300毫秒
            DTm.Interval = new TimeSpan(0, 0, 0, 0, 300);
            // Each click starts its own timer; if no second click comes within 300 ms, the tick
            // resets the counter so the next click starts a new pair.
            DTm.Tick += new EventHandler((s, e1) =>
            {
                DTm.IsEnabled = false;
                i = 0;

            });
            DTm.IsEnabled = true;
            // An even count means this is the second click of a pair.
            if (i % 2 == 0)
            {
                //这儿是双击之后执行的代码

                DTm.IsEnabled = false;
                i = 0;
                string strInfo = "";
                strInfo = "PartsID=" + pInfo.PartsID + ",PartsNumber=" + pInfo.PartsNumber + ",PartsName=" + pInfo.PartsName;
                strInfo += ",PartsPrice=" + pInfo.PartsPrice + ",SalesName=" + pInfo.SalesName;
                strInfo += ",SalesTel=111,PMTypeName=" + pInfo.PMTypeName + ",PSTypeName=" + pInfo.PSTypeName + ",SubType=2";
                strInfo += ",PicPath=" + StrImagePath;
                string strTou = pInfo.TouMingDu;
                //板材类型为玻璃时，设置透射0->200
                if ((pInfo.PSTypeName.Contains("玻璃") && strTou == "0"))
                {
                    // A glass part with TouMingDu "0" gets 200, a glass part with "50" gets 0, and
                    // any non-glass part always gets 0.
                    strTou = "200";
                }
                else
                {
                    strTou = "0";
                }
                if (pInfo.PSTypeName.Contains("玻璃"))
                {
                    // This writes to pInfo itself, so the reflection value of 100 stays on the
                    // part object after the dialog closes.
                    pInfo.FanSheXiShu = "100";
                }
                strInfo += ",FanSheXiShu=" + pInfo.FanSheXiShu;
                strInfo += ",PingHuaDu=" + pInfo.PingHuaDu;
                strInfo += ",AoTuDu=" + pInfo.AoTuDu;
                strInfo += ",TouMingDu=" + strTou;
                // PartsSpecs must be "W*H" with integers, e.g. "600*400" gives 600 by 400. A
                // missing part defaults to 200; a non-integer throws.
                string[] arrs = pInfo.PartsSpecs.Split('*');
                string strW = arrs.Length != 0 && arrs[0] != "" ? arrs[0] : "200";
                string strH = arrs.Length > 1 ? arrs[1] : "200";
                // The map file is looked up under the exe path, while the preview image was
                // searched under the current directory.
                string filepath = BRIRIVIK.Helper.WebSetting.exePath + @"\product\maps\" + pInfo.PartsNumber + ".jpg";
                // The tile must sit inside a Materials window; the cast throws otherwise.
                GarviMex.Operation3D.Materials frm = (GarviMex.Operation3D.Materials)Window.GetWindow(this);
                frm.MapFile = filepath;
                frm.MapWidth = int.Parse(strW);
                frm.MapHeight = int.Parse(strH);
                frm.ProductInfo = strInfo;
                LorriVo.MatType mm = frm.comBaseMat.SelectedItem as LorriVo.MatType;
                // With no base material selected, BaseMat and BaseName keep their earlier values.
                if (mm != null)
                {
                    frm.BaseMat = mm.code;
                    frm.BaseName = mm.name;
                }
                frm.DialogResult = true;
                frm.Close();
            }
        }
    }
}
