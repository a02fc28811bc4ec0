using System.Collections.Generic;

namespace LorriVo
{
    /// <summary>
    /// 模型产品分页列表
    /// </summary>
    public class ModelProductList
    {
        public List<ModelProducts> DataList { get; set; }
        /// <summary>
        /// 当前页
        /// </summary>
        public int PageIndex { get; set; }
        /// <summary>
        /// 总页数
        /// </summary>
        public int PageCount { get; set; }
        /// <summary>
        /// 总条数
        /// </summary>
        public int TotalCount { get; set; }
    }
}
