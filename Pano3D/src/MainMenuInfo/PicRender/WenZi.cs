using System.Drawing;
using OpenCvSharp;
using System.Windows.Controls;

namespace Pano3D.MainMenuInfo.PicRender
{
    /// <summary>
    /// 文字
    /// </summary>
    public class WenZi
    {
        /// <summary>
        /// Kept apart from color because the drawing code may need the alpha value as a plain int.
        /// </summary>
        public int color_A { get; set; }
        public string type { get; set; }
        public Color color { get; set; }
        
        /// <summary>
        /// 输出时要绘制到背景图中  READ-ONLY,只有初始化时要传入
        /// </summary>
        public Mat imageMat { get; set; }

        /// <summary>
        /// UI上的显示
        /// </summary>
        public string wenziStr { get; set; }
        /// <summary>
        /// UI面板  读写,根据UI改变而改变
        /// </summary>
        public Border borderS { get; set; }


    }
}
