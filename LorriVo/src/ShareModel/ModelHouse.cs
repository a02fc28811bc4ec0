using System;

namespace LorriVo.ShareModel
{
    /// <summary>
    /// 户型
    /// </summary>
    public class ModelHouse
    {
        /// <summary>
        /// Whole file contents travel inline, so every house in a list holds its files fully in
        /// memory.
        /// </summary>
        public byte[] CxpFile { get; set; }
        /// <summary>
        /// Both arrays stay null until set, so a missing file shows as null rather than as an empty
        /// array.
        /// </summary>
        public byte[] ImageFile { get; set; }
        /// <summary>
        /// Company name text beside CompanyId. Nothing here keeps the two matching.
        /// </summary>
        public string Company { get; set; }
        /// <summary>
        /// ID defaults to 0 until assigned. UserId further down is a plain int, unlike
        /// V_ModelHouse.UserId, so an unset publisher reads as 0 rather than null.
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// 户型名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 户型编码
        /// </summary>
        public string Number { get; set; }
        /// <summary>
        /// 户型分类ID
        /// </summary>
        public int PTypeId { get; set; }
        /// <summary>
        /// 户型风格ID
        /// </summary>
        public int PStyleId { get; set; }
        /// <summary>
        /// 户型系列ID
        /// </summary>
        public int PSeriesId { get; set; }
        /// <summary>
        /// 状态
        /// </summary>
        public int Status { get; set; }
        /// <summary>
        /// 面积
        /// </summary>
        public Nullable<double> Area { get; set; }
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
        /// 公司ID
        /// </summary>
        public Nullable<int> CompanyId { get; set; }
        /// <summary>
        /// 最小区间
        /// </summary>
        public Nullable<double> MinArea { get; set; }
        /// <summary>
        /// 最大区间
        /// </summary>
        public Nullable<double> MaxArea { get; set; }
        /// <summary>
        /// 发布者
        /// </summary>
        public int UserId { get; set; }
        /// <summary>
        /// 拓笔ID
        /// </summary>
        public Nullable<int> Tuobi { get; set; }
        /// <summary>
        /// 预览URL
        /// </summary>
        public string ViewUrl { get; set; }
        /// <summary>
        /// 是否样板 1 样板
        /// </summary>
        public Nullable<int> IsSample { get; set; }
    }
}
