using System.Collections.Generic;

namespace LorriVo.Model_OnlineProduct
{
    /// <summary>
    /// 在线产品企划实体 
    /// </summary>
    public class OnlineProduct_PlanInfo : Model_Online.BaseModel
    {
        /// <summary>
        /// 企划Id
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public string CreateTime { get; set; }
        /// <summary>
        /// 创建人Id
        /// </summary>
        public string CreatorId { get; set; }
        /// <summary>
        /// 创建人名称
        /// </summary>
        public string CreatorRealName { get; set; }
        /// <summary>
        /// 更新时间
        /// </summary>
        public string UpdateTime { get; set; }
        /// <summary>
        /// 企划名称
        /// </summary>
        public string Name { get; set; }
      
        /// <summary>
        /// 描述
        /// </summary>
        public string Describe { get; set; }
        /// <summary>
        /// 删除
        /// </summary>
        public string Deleted { get; set; }
        /// <summary>
        /// 是否分享
        /// </summary>
        public string ShareStatus { get; set; }
        /// <summary>
        /// 展示图
        /// </summary>
        public string ImgPath { get; set; }

        /// <summary>
        /// Only ImgSource notifies. The other properties are plain, so changing them after binding
        /// is not pushed to the view. ImgPath is text and ImgSource is the image a caller loads.
        /// </summary>
        private System.Windows.Media.ImageSource _img;

        public System.Windows.Media.ImageSource ImgSource
        {
            get { return _img; }
            // Notifies on every set, even if the same image is assigned again.
            set { _img = value; OnPropertyChanged("ImgSource"); }
        }
    }
    /// <summary>
    /// 在线产品企划列表
    /// </summary>
    public class OnlineProduct_PlanInfoList : Model_Online.BaseModel
    {
        /// <summary>
        /// 数据总条数
        /// </summary>
        public int TotalCount { get; set; }
        /// <summary>
        /// 总页数
        /// </summary>
        public int PageCount { get; set; }
        /// <summary>
        /// 页号
        /// </summary>
        public int PageIndex { get; set; }
        /// <summary>
        /// 页记录数
        /// </summary>
        public int PageSize { get; set; }
        /// <summary>
        /// 数据列表
        /// </summary>
        public List<OnlineProduct_PlanInfo> DataList { get; set; }
    }
}
