using System.Collections.Generic;

namespace LorriVo.standard
{
    /// <summary>
    /// 风格管理用到的类
    /// </summary>
    public class TableStyle
    {
        /// <summary>
        /// ID
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// IsSelected and IsExpanded are auto-properties without change notification, so setting
        /// them in code does not refresh a bound tree.
        /// </summary>
        public bool IsSelected { get; set; }

        /// <summary>
        /// 风格名称
        /// </summary>
        public string StyleName { get; set; }

        /// <summary>
        /// 父ID
        /// </summary>
        public string ParentID { get; set; }

        /// <summary>
        /// 风格编码
        /// </summary>
        public string Number { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Memo { get; set; }

        public bool IsExpanded { get; set; }

        /// <summary>
        /// Null until ViewModelTableStyle builds the tree.
        /// </summary>
        public List<TableStyle> ChildList { get; set; }
    }
}
