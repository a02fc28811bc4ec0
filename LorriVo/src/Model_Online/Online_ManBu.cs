/*
 * Three bindable models: Online_ZhengTiFengGe_XML holds a category code plus lists of
 * Online_ZhengTiFengGe_GuiTi and Online_ZhengTiFengGe_ZJ items. Each class inherits BaseModel.
 * Each keeps Ang, IsShow and, where present, Material and Photo in private fields, and their
 * setters raise PropertyChanged with the property's name so bound views refresh. The other
 * properties, including the GT and ZJs lists, are plain auto-properties that raise nothing, so
 * replacing a list or adding to it does not notify bindings. The ImageSource properties sit beside
 * string paths, but nothing here loads an image from a path, so a caller must set both.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace LorriVo.Model_Online
{
    /// <summary>
    /// 整体风格
    /// </summary>
    public class Online_ZhengTiFengGe_XML : BaseModel
    {
        private double ang;
        /// <summary>
        /// issshow starts as Visibility.Visible, the enum's zero value, until IsShow is assigned.
        /// </summary>
        private Visibility issshow;
        /// <summary>
        /// 分类
        /// </summary>
        public string BigClass { get; set; }

        /// <summary>
        /// 分类code
        /// </summary>
        public string BigClassCode { get; set; }
        public double Ang
        {
            get { return ang; }
            // The setter raises PropertyChanged on every assignment, even when the new value
            // equals the old one.
            set
            {
                ang = value;
                // The name passed must match the property name exactly, or bindings to Ang are not
                // refreshed.
                OnPropertyChanged("Ang");
            }
        }
        public Visibility IsShow
        {
            get { return issshow; }
            set
            {
                issshow = value;
                OnPropertyChanged("IsShow");
            }
        }
        
        /// <summary>
        /// 柜体集合
        /// </summary>
        public List<Online_ZhengTiFengGe_GuiTi> GT { get; set; }
        /// <summary>
        /// 展架集合
        /// </summary>
        public List<Online_ZhengTiFengGe_ZJ> ZJs { get; set; }
    }
    /// <summary>
    /// 柜体
    /// </summary>
    public class Online_ZhengTiFengGe_GuiTi : BaseModel
    {
        /// <summary>
        /// _material stays null until a caller assigns Material. MaterialPath is not used to fill
        /// it.
        /// </summary>
        private ImageSource _material;

        private double ang;
        /// <summary>
        /// These back Ang and IsShow with the same notify-on-set pattern as in
        /// Online_ZhengTiFengGe_XML.
        /// </summary>
        private Visibility issshow;
        /// <summary>
        /// 柜体id
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// 柜体名
        /// </summary>
        public string GT_Name { get; set; }
        /// <summary>
        /// 材料名
        /// </summary>
        public string MaterialName { get; set; }
      
        /// <summary>
        /// 材料路径
        /// </summary>
        public string MaterialPath { get; set; }
        /// <summary>
        /// 材料为展示
        /// </summary>
        public ImageSource Material
        {
            get { return _material; }
            set
            {
                _material = value;
                // Raising "Material" here lets an image bound to this property redraw when a new
                // ImageSource is assigned.
                OnPropertyChanged("Material");
            }
        }
        public double Ang
        {
            get { return ang; }
            set
            {
                ang = value;
                OnPropertyChanged("Ang");
            }
        }
        public Visibility IsShow
        {
            get { return issshow; }
            set
            {
                issshow = value;
                OnPropertyChanged("IsShow");
            }
        }
    }
    /// <summary>
    /// 柜体-展架
    /// </summary>
    public class Online_ZhengTiFengGe_ZJ:BaseModel
    {
        private ImageSource _material;
        /// <summary>
        /// _photo backs Photo and, like _material, stays null until it is set. It is not loaded
        /// from PhotoPath.
        /// </summary>
        private ImageSource _photo;
        private double ang;
        private Visibility issshow;
        /// <summary>
        /// id
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// 分类
        /// </summary>
        public string BigClassCode { get; set; }
        /// <summary>
        /// 类型比如门头、门板
        /// </summary>
        public string GoodsType { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 图片路径
        /// </summary>
        public string PhotoPath { get; set; }
        /// <summary>
        /// 材料名
        /// </summary>
        public string MaterialName { get; set; }
        /// <summary>
        /// 材料路径
        /// </summary>
        public string MaterialPath { get; set; }
        /// <summary>
        /// 材料图片
        /// </summary>
        public ImageSource Material
        {
            get { return _material; }
            set
            {
                _material = value;
                OnPropertyChanged("Material");
            }
        }
        /// <summary>
        /// 门头图片
        /// </summary>
        public ImageSource Photo
        {
            get { return _photo; }
            set
            {
                _photo = value;
                // Photo and Material raise separate notifications, so changing one does not
                // refresh bindings to the other.
                OnPropertyChanged("Photo");
            }
        }
        public double Ang
        {
            get { return ang; }
            set
            {
                ang = value;
                OnPropertyChanged("Ang");
            }
        }
        /// <summary>
        /// IsShow uses the WPF Visibility type, so it binds straight to an element's Visibility
        /// with no converter.
        /// </summary>
        public Visibility IsShow
        {
            get { return issshow; }
            set
            {
                issshow = value;
                OnPropertyChanged("IsShow");
            }
        }

    }
}
