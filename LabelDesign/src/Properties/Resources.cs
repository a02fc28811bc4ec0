using System.Drawing;
using System.IO;

namespace LabelDesign.Properties
{
    /// <summary>
    /// 工具栏图片资源，嵌入在程序集中（Resources\*.png）
    /// </summary>
    internal class Resources
    {
        internal static Bitmap _1111 { get { return GetImage("1111.png"); } }
        internal static Bitmap _523 { get { return GetImage("523.png"); } }
        internal static Bitmap bottom { get { return GetImage("bottom.png"); } }
        internal static Bitmap graphic_designer { get { return GetImage("graphic_designer.png"); } }
        internal static Bitmap import { get { return GetImage("import.png"); } }
        internal static Bitmap preview { get { return GetImage("preview.png"); } }
        internal static Bitmap print { get { return GetImage("print.png"); } }
        internal static Bitmap save { get { return GetImage("save.png"); } }
        internal static Bitmap top { get { return GetImage("top.png"); } }
        internal static Bitmap 清单 { get { return GetImage("清单.png"); } }
        internal static Bitmap 清单__1_ { get { return GetImage("清单 (1).png"); } }

        private static Bitmap GetImage(string name)
        {
            // The resource name is the default namespace, then the folder, then the file name. If
            // no resource has that name, the stream is null and the Bitmap constructor throws.
            using (Stream stream = typeof(Resources).Assembly.GetManifestResourceStream("LabelDesign.Resources." + name))
            using (Bitmap bitmap = new Bitmap(stream))
            {
                // A Bitmap built on a stream needs that stream to stay open. The copy does not, so
                // it stays usable after both using blocks close.
                return new Bitmap(bitmap);
            }
        }
    }
}
