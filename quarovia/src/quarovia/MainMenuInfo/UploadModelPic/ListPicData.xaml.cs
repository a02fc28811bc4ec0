/*
 * Shows one picked picture as a row of an upload list. The constructor fills the name, width,
 * height and size boxes from the model and loads the image. Text input is restricted to digits in
 * any box using the preview handler. Clicking delete hides the row and reports its size to the
 * owner through onClickDelSize.
 */
using BririVik.PartsProduct;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using WPF3D.Helper;

namespace quarovia.MainMenuInfo.UploadModelPic
{
    /// <summary>
    /// ListPicData.xaml 的交互逻辑
    /// </summary>
    public partial class ListPicData : System.Windows.Controls.UserControl
    {
        public UpLoadMaterialModel UpLoadMaterialModel = new UpLoadMaterialModel();
        public ListPicData(UpLoadMaterialModel upLoad,string filePath)
        {
            InitializeComponent();
            UpLoadMaterialModel = upLoad;
            textName.Text = upLoad.item.pname;
            textWidth.Text = upLoad.item.pwidth.ToString();
            textHeight.Text = upLoad.item.plength.ToString();
            // Bytes are converted to MB and shown with two decimals, e.g. 3,145,728 bytes shows as
            // 3.00.
            var size = (float)upLoad.files.Length / 1024 / 1024;
            textSize.Text = size.ToString("0.00");
            imgMain.Source = WPF3D.Helper.FileHelper.LoadImageFreeze(filePath, false);
        }
        private void textPicWidth_PreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            Regex re = new Regex("[^0-9]+");
            // Setting Handled cancels input that contains any non-digit, so typing "5a" is
            // rejected as a whole.
            e.Handled = re.IsMatch(e.Text);
        }

        public event btn_DelSize onClickDelSize;
        public delegate void btn_DelSize(float fsize);

        private void TextBlock_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The row is only hidden, not removed; the owner skips collapsed rows on submit. The
            // size sent back is the rounded text, e.g. 3.00.
            this.Visibility = Visibility.Collapsed;

            onClickDelSize?.Invoke(float.Parse(textSize.Text));
        }
    }
}
