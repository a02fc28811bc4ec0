using System;

namespace LorriVo.ShareModel
{
    /// <summary>
    /// Cabinet unit record listed in FileUpLoads.UnitList. Nothing here enforces that MinWidth is
    /// at most MaxWidth, and both may be null.
    /// </summary>
    public class UnitModel
    {
        /// <summary>
        /// Byte arrays hold whole files in memory and are null until set.
        /// </summary>
        public byte[] DesignFile { get; set; }
        public byte[] ImageFile { get; set; }
        /// <summary>
        /// ID identifies this row, and ModelId below is a separate id. Both are 0 when unset.
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// 柜体ID
        /// </summary>
        public int ModelId { get; set; }
        /// <summary>
        /// 柜体分类ID
        /// </summary>
        public int PRoomId { get; set; }
        /// <summary>
        /// 柜体类型ID
        /// </summary>
        public int PTypeId { get; set; }
        /// <summary>
        /// 柜体风格ID
        /// </summary>
        public int StyleId { get; set; }
        /// <summary>
        /// 柜体系列ID
        /// </summary>
        public Nullable<int> SeriesId { get; set; }
        /// <summary>
        /// 柜体名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 柜体编码
        /// </summary>
        public string Number { get; set; }
        /// <summary>
        /// 状态
        /// </summary>
        public int Status { get; set; }
        /// <summary>
        /// 最小尺寸
        /// </summary>
        public Nullable<int> MinWidth { get; set; }
        /// <summary>
        /// 最大尺寸
        /// </summary>
        public Nullable<int> MaxWidth { get; set; }
        /// <summary>
        /// 价格
        /// </summary>
        public Nullable<double> Price { get; set; }
        /// <summary>
        /// 设计者
        /// </summary>
        public string Designer { get; set; }
        /// <summary>
        /// 主案经手人
        /// </summary>
        public string Agency { get; set; }
        /// <summary>
        /// 上传时间
        /// </summary>
        public Nullable<System.DateTime> UpTime { get; set; }
        /// <summary>
        /// 批量
        /// </summary>
        public Nullable<int> Volume { get; set; }
        /// <summary>
        /// 大图路径
        /// </summary>
        public string ImageMaxPath { get; set; }
        /// <summary>
        /// 小图路径
        /// </summary>
        public string ImageMinPath { get; set; }
        /// <summary>
        /// 全景路径
        /// </summary>
        public string DesignPath { get; set; }
        /// <summary>
        /// MD5dma
        /// </summary>
        public string Md5Code { get; set; }
        /// <summary>
        /// 搜索次数
        /// </summary>
        public Nullable<int> SearchCount { get; set; }
        /// <summary>
        /// 点击次数
        /// </summary>
        public Nullable<int> ClickCount { get; set; }
        /// <summary>
        /// 下载次数
        /// </summary>
        public Nullable<int> DownLoadCount { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Memo { get; set; }
        /// <summary>
        /// 修改时间
        /// </summary>
        public Nullable<System.DateTime> UpdateTime { get; set; }
        /// <summary>
        /// 柜子宽度
        /// </summary>
        public Nullable<int> CWidth { get; set; }
        /// <summary>
        /// 柜子高度
        /// </summary>
        public Nullable<int> CHeight { get; set; }
        /// <summary>
        /// 柜子深度
        /// </summary>
        public Nullable<int> CDepth { get; set; }
        /// <summary>
        /// 柜子发布者
        /// </summary>
        public Nullable<int> UserId { get; set; }
        /// <summary>
        /// 公司ID
        /// </summary>
        public Nullable<int> CompanyId { get; set; }

        /// <summary>
        /// FileName is text beside DesignFile. Nothing here checks that the two match.
        /// </summary>
        public string FileName { get; set; }
        /// <summary>
        /// Company name beside CompanyId. The two are not kept in step here.
        /// </summary>
        public string Company { get; set; }
        /// <summary>
        /// FaceSign further down is a plain int, and values other than 1 and 2 are not rejected
        /// here.
        /// </summary>
        public Nullable<int> Tuobi { get; set; }
        /// <summary>
        /// 面向标记（1=笔头面）（2=喷头面）
        /// </summary>
        public int FaceSign { get; set; }
    }
}
