using System.Collections.Generic;
using System.Drawing;

namespace EditWidget
{
    /// <summary>
    /// 异形板件的传入数据（由 DisPost_BuJian 从引擎字符串解析）
    /// </summary>
    public class InPutData_BuJian
    {
        public string NodeID = "";
        public string AllData = "";
        public Edit_CompType compType = Edit_CompType.ALL_MODE;
        /// <summary>
        /// 引擎中对象的指针，计算表达式时传回引擎
        /// </summary>
        public long MemoID = 0;
        public string classname = "";
        public string objectname = "";
        public string shape = "";
        public string holes = "";
        public string closepath = "";
        public string matdir = "";
        public string prtradius = "";
        public string Breaks = "";
        /// <summary>
        /// 板件类型 1:横装水平板 2:横装 3:站立|水平板
        /// </summary>
        public int panelType = 0;
        /// <summary>
        /// 轮廓是否改变；默认板件（panel）读入后置为false，只有未改变时才会略过原轮廓
        /// </summary>
        public bool BuJian_DataChange = true;
        /// <summary>
        /// 默认板件的原始轮廓点
        /// </summary>
        public List<PointF> BuJian_OrgPoints = new List<PointF>();
    }
}
