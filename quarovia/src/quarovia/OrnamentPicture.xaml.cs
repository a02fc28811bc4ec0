using System;
using System.Windows;

namespace quarovia
{
    /// <summary>
    /// 饰品方案图悬浮显示
    /// </summary>
    public partial class OrnamentPicture : Window
    {
        public OrnamentPicture()
        {
            InitializeComponent();
        }

        /// <summary>
        /// tp=1 显示在 x 左侧，其他显示在 x 处；图片可为本地路径或网址
        /// </summary>
        public void Show(bool isshow, string imagePath, double x, double y, int tp)
        {
            if (!isshow || string.IsNullOrEmpty(imagePath))
            {
                Hide();
                return;
            }
            // Any path containing "http" anywhere is loaded as a URI.
            bool isOK = imagePath.Contains("http") ? quarovia.MainMenuInfo.StyleHelper.Bind_Image_URI(image, imagePath) : quarovia.MainMenuInfo.StyleHelper.Bind_Image(image, imagePath, true);
            if (!isOK)
            {
                Hide();
                return;
            }
            // With tp 1, the right edge sits at x. For example, x 500 and Width 300 give Left 200.
            Left = tp == 1 ? x - Width : x;
            Top = y;
            Show();
        }
    }
}
