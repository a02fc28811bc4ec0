using System.Collections.Generic;

namespace LorriVo.standard
{
    /// <summary>
    /// 类型管理用到的类
    /// </summary>
    public class TableType
    {
        /// <summary>
        /// ID
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        ///类型名称
        /// </summary>
        public string TypeName { get; set; }

        /// <summary>
        /// 父ID
        /// </summary>
        public string ParentID { get; set; }

        /// <summary>
        /// 风格编码
        /// </summary>
        public string Number { get; set; }

        /// <summary>
        /// 大图
        /// </summary>
        public string PicPath { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Memo { get; set; }

        /// <summary>
        /// No change notification, so state set in code after binding does not show in the tree.
        /// </summary>
        public bool IsSelected { get; set; }

        public bool IsExpanded { get; set; }

        /// <summary>
        /// Tree building ignores OrderID and keeps input order. Sort the flat list first if order
        /// matters.
        /// </summary>
        public int OrderID { get; set; }

        /// <summary>
        /// Null until ViewModelTableType builds the tree.
        /// </summary>
        public List<TableType> ChildList { get; set; }

        /// <summary>
        /// 软件类型
        /// </summary>
        public LorriVo.Enums.E_SoftWareType softtype { get; set; }
        /// <summary>
        /// 可替换
        /// </summary>
        public bool IsReplace { get; set; }
        /// <summary>
        /// 公司ID
        /// </summary>
        public string CompanyId { get; set; }
    }
}
