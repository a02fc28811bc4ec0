using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Media;
using System.Windows.Media.Media3D;

namespace LorriVo.MotorFurnitureModel
{
    #region 主材类型表 tablePartsSubType
    /// <summary>
    /// 主材类型表
    /// </summary>
    public class TablePartsSubType
    {
        /// <summary>
        /// 主材子类型ID
        /// </summary>
        public int PSTypeID;

        /// <summary>
        /// 主材类型ID
        /// </summary>
        public int PMTypeID;

        /// <summary>
        /// 主材类型名字
        /// </summary>
        public string PSTypeName;

        //过时
        public int PartsType;

        //过时
        public int PartsSubType;

        /// <summary>
        /// 备注
        /// </summary>
        public string PSTypeMemo;

        /// <summary>
        /// 父ID
        /// </summary>
        public int ParentID;

        //大类 
        public int BigClass;
    }
    #endregion

    #region 主材类型 treenode 用
    /// <summary>
    /// Tree node for material types. IsVis and bigClass are public fields, and WPF binding resolves
    /// only properties, so XAML cannot bind to them.
    /// </summary>
    public class TablePartsType
    {
        public string id { get; set; }
        public string tname { get; set; }
        public string pid { get; set; }
        public List<TablePartsType> ChildList { get; set; }
        public string tagMemo { get; set; }
        /// <summary>
        /// Starts visible, and nothing in this class clears it.
        /// </summary>
        public bool IsVis = true;
        /// <summary>
        /// This is an int here, while TableParts.BigClass is a string, so convert before comparing
        /// them.
        /// </summary>
        public int bigClass;
        public bool IsExpanded { get; set; }
        public bool IsSelected { get; set; }
    }
    /// <summary>
    /// Builds the material-type tree from a flat list, with nodes whose pid is "0" as roots.
    /// </summary>
    public class ViewModelPartsType : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        private List<TablePartsType> treenodes = new List<TablePartsType>();
        public List<TablePartsType> TreeNodes
        {
            get { return treenodes; }
            set { treenodes = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs("TreeNodes")); }
        }
        public ViewModelPartsType(List<TablePartsType> treeNodes)
        {
            TreeNodes = treeNodes;
            TreeNodes = getChildNodes("0", treenodes);
        }
        private List<TablePartsType> getChildNodes(string parentID, List<TablePartsType> nodes)
        {
            // pid and id match as exact strings. A node that no root reaches is dropped, and each
            // child's ChildList is overwritten.
            var children = nodes.Where(x => x.pid == parentID).ToList();
            var others = nodes.Where(x => x.pid != parentID).ToList();
            foreach (var c in children)
            {
                c.ChildList = getChildNodes(c.id, others);
            }
            return children;
        }
    }
    #endregion

    #region 主材大类型表 tablePartsMasterType
    /// <summary>
    /// 主材大类型表
    /// </summary>
    public class TablePartsMasterType
    {
        /// <summary>
        /// 主材主类型ID
        /// </summary>
        public int PMTypeID;

        /// <summary>
        /// 主材主类型名字
        /// </summary>
        public string PMTypeName;

        /// <summary>
        /// 备注
        /// </summary>
        public string PMTypeMemo;
    }
    #endregion

    #region 主材数据表 tableParts
    /// <summary>
    /// Material row held mostly as public fields. Only PartsName and Imagesource are properties, so
    /// only those two take part in WPF binding.
    /// </summary>
    public class TableParts
    {
        /// <summary>
        /// 主材ID
        /// </summary>
        public int PartsID;

        /// <summary>
        /// 风格ID
        /// </summary>
        public int StyleID;

        //主材子类型
        public int PSTypeID;

        /// <summary>
        /// 主材编号
        /// </summary>
        public string PartsNumber;

        /// <summary>
        /// 品牌
        /// </summary>
        public string PartsBrand;

        /// <summary>
        /// 规格
        /// </summary>
        public string PartsSpecs;

        /// <summary>
        /// 价格
        /// </summary>
        public double PartsPrice;

        /// <summary>
        /// 单价
        /// </summary>
        public double PartsPricePer;

        /// <summary>
        /// 颜色
        /// </summary>
        public string PartsColor;

        //大类名称
        public string BigClass;

        /// <summary>
        /// 图片
        /// </summary>
        public string PartsPicture;

        /// <summary>
        /// 计算单位
        /// </summary>
        public int CUintID;

        /// <summary>
        /// 公司ID
        /// </summary>
        public int CompID;

        /// <summary>
        /// 部件尺寸
        /// </summary>
        public int PartsSizeID;

        /// <summary>
        /// 部件可移动空间
        /// </summary>
        public int PartsMoveID;

        /// <summary>
        /// 部件所需要的空间大小
        /// </summary>
        public int PartsRoomSizeID;

        /// <summary>
        /// 部件备注信息
        /// </summary>
        public string PartsMemo;

        /// <summary>
        /// 展开类型;展开类型:0(无); 1(展开); 2(折叠)
        /// </summary>
        public int TachTypeID;

        /// <summary>
        /// 供应商ID
        /// </summary>
        public int SalesID;

        /// <summary>
        /// Supplier text stored beside SalesID. Nothing here refreshes it when SalesID changes.
        /// </summary>
        public string SalesName;
        public string SalesTel;

        //主材大类型名称
        public string PMTypeName;

        //主材子类型名称
        public string PSTypeName;
        /// <summary>
        /// Text forms kept apart from PSTypeID, and nothing here ties them together.
        /// </summary>
        public string SubType;
        public string PartsSubType;

        //人工费单价
        public double LabourCost;

        //人工费ID
        public int LabourID;

        #region 主材材质ID 及 相关属性
        /// <summary>
        /// 主材材质ID
        /// </summary>
        public int MatTypeID;

        /// <summary>
        /// The material name and the text fields below mirror TableMatType members as separate
        /// fields, not a reference to a TableMatType.
        /// </summary>
        public string MatTypeName;

        /// <summary>
        /// 主材材质反射系数
        /// </summary>
        public string FanSheXiShu;

        /// <summary>
        /// 主材材质平滑度
        /// </summary>
        public string PingHuaDu;

        /// <summary>
        /// 主材材质凹凸度
        /// </summary>
        public string AoTuDu;

        /// <summary>
        /// 主材材质透明度
        /// </summary>
        public string TouMingDu;

        /// <summary>
        /// 主材材质备注
        /// </summary>
        public string TableMatType_Memo;

        #endregion


        /// <summary>
        /// 名称：没有则为null或长度为0；可以用以区分数据来源。
        /// </summary>
        public string PartsName { get; set; }

        /// <summary>
        /// 图源
        /// </summary>
        public ImageSource Imagesource { get; set; }
        /// <summary>
        /// Path text kept beside Imagesource. An ImageSource that is not frozen can be used only on
        /// the thread that created it.
        /// </summary>
        public string StrImagePath;
    }
    #endregion

    #region 柜板类型表 tableGuiBoard
    /// <summary>
    /// 柜板类型表
    /// </summary>
    public class TableGuiBoard
    {
        /// <summary>
        /// 柜板ID
        /// </summary>
        public string ID;

        /// <summary>
        /// 柜板名称
        /// </summary>
        public string ColorName;

        //父ID
        public string BaseName;

        /// <summary>
        /// 柜板厚度
        /// </summary>
        public string ThickNess;

        /// <summary>
        /// 是否去除
        /// </summary>
        public string Exclude;

        //大类
        public string BigClass;
    }
    #endregion

    #region 供应商基本情报Modle tableSales
    /// <summary>
    /// 供应商基本情报Modle
    /// </summary>
    public class TableSales
    {
        /// <summary>
        /// 供应商ID
        /// </summary>
        public int SalesID { get; set; }

        /// <summary>
        /// 供应商名字
        /// </summary>
        public string SalesName { get; set; }

        /// <summary>
        /// Plain int, and nothing here keeps it within the range of any list.
        /// </summary>
        public int selectIndex { get; set; }

        /// <summary>
        /// 供应商电话
        /// </summary>
        public string SalesTel { get; set; }

        /// <summary>
        /// 供应商地址
        /// </summary>
        public string SalesAdd { get; set; }

        /// <summary>
        /// 供应商联系人
        /// </summary>
        public string SalesPerson { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string SalesMemo { get; set; }
    }
    #endregion

    #region 材质类型 tableMatType
    /// <summary>
    /// Material type whose surface values are held as text rather than numbers, so callers must
    /// parse them.
    /// </summary>
    public class TableMatType
    {
        //材质编号
        public int MatTypeID { get; set; }
        public string MatTypeName { get; set; }
        public string FanSheXiShu { get; set; }
        public string PingHuaDu { get; set; }
        public string AoTuDu { get; set; }
        public string TouMingDu { get; set; }
        public string Memo { get; set; }
        public int selectIndex { get; set; }
    }
    #endregion

    #region 风格数据表 tableStyle
    /// <summary>
    /// Same class name as LorriVo.standard.TableStyle, so a file that imports both namespaces must
    /// qualify the name.
    /// </summary>
    public class TableStyle
    {
        /// <summary>
        /// 风格ID
        /// </summary>
        public int StyleID { get; set; }

        /// <summary>
        /// 风格名字
        /// </summary>
        public string StyleName { get; set; }

        //选择索引
        public int selectIndex { get; set; }

    }
    #endregion
}
