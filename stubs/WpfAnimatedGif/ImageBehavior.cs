// Stand-in for WpfAnimatedGif: shows the image's first frame instead of animating it.
using System.Windows.Controls;
using System.Windows.Media;

namespace WpfAnimatedGif
{
    public static class ImageBehavior
    {
        public static void SetAnimatedSource(Image obj, ImageSource value)
        {
            obj.Source = value;
        }
    }
}
