/*
 * Records for overall styles, the web paths of product assets, and selectable style types.
 * DZ_OverAllStyle also carries a WPF ImageSource, which ties it to the UI layer.
 */
using System.Windows.Media;

namespace LorriVo
{
    /// <summary>
    /// 总体风格
    /// </summary>
    public class DZ_OverAllStyle
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string StyleMark { get; set; }
        public string StyleImgPath { get; set; }
        public string StyleXMLPath { get; set; }
        /// <summary>
        /// XMLMd5 is stored next to StyleXMLPath, but this class neither computes nor compares it.
        /// </summary>
        public string XMLMd5 { get; set; }
        public string DZ_OverAllStyleTypeId { get; set; }
        public string DZ_BigClass { get; set; }
        public bool Status { get; set; }

        /// <summary>
        /// ImgSource is a WPF ImageSource and stays null until code assigns an image.
        /// </summary>
        public ImageSource ImgSource { get; set; }
        public string XMLData { get; set; }
        public string StyleName { get; set; }
        public string BigClassName { get; set; }
    }

    public class DZ_ProductsWebPath
    {
        public string Id { get; set; }
        /// <summary>
        /// 3维模型文件的url路径
        /// </summary>
        public string FilePath { get; set; }
        /// <summary>
        /// 缩略图的url路径
        /// </summary>
        public string ImgPath { get; set; }
        /// <summary>
        /// 纹理的url路径
        /// </summary>
        public string XImgPath { get; set; }
        /// <summary>
        /// 材质贴图的url路径
        /// </summary>
        public string DetailsImgPath { get; set; }
    }

    public class DZ_OverAllStyleType
    {
        public string Id { get; set; }
        public string StyleName { get; set; }
        /// <summary>
        /// IsCheck is a plain auto-property, so ticking it from code raises no change notification.
        /// </summary>
        public bool IsCheck { get; set; }
    }
}
