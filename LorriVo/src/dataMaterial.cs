/*
 * Data shapes for products and model houses in listings. ModelHomeList is one page of results: its
 * four counts are plain values that nothing here derives from one another, and its DataList holds
 * V_ModelHouseModel entries. Each entry wraps one V_ModelHouse together with the current user's
 * IsCollect and IsClick flags, their counts and a list of product images. tbl_products is a flat
 * product row whose optional columns are nullable.
 */
using System;
using System.Collections.Generic;

namespace LorriVo
{
    /// <summary>
    /// Plain ints default to 0 when a value is missing. The nullable members (matid, brandid,
    /// ishot, colorid, isonsale, likes, loadtime) can tell missing apart from zero, so read them
    /// through HasValue or ?? before doing arithmetic.
    /// </summary>
    public class tbl_products
    {
        public int id { get; set; }
        public string pname { get; set; }
        public string pno { get; set; }
        public int ptypeid { get; set; }
        /// <summary>
        /// price is a double, so sums can pick up binary rounding; for example, 0.1 + 0.2 gives
        /// 0.30000000000000004.
        /// </summary>
        public double price { get; set; }
        public string unit { get; set; }
        public string specs { get; set; }
        public int plength { get; set; }
        public int pwidth { get; set; }
        public int pheight { get; set; }
        public int hits { get; set; }
        public string searchkey { get; set; }
        public int rmtypeid { get; set; }
        public int styleid { get; set; }
        public int uid { get; set; }
        public int? matid { get; set; }
        public int? brandid { get; set; }
        public string package { get; set; }
        public string imgpath { get; set; }
        public int? ishot { get; set; }
        public int? colorid { get; set; }
        public int? isonsale { get; set; }
        public int? likes { get; set; }
        public DateTime? loadtime { get; set; }
        public string saleurl { get; set; }
        /// <summary>
        /// status is a non-nullable bool and defaults to false when absent, just as share defaults
        /// to 0.
        /// </summary>
        public bool status { get; set; }
        public string msg { get; set; }
        public int share { get; set; }
        public string md5 { get; set; }
    }
    /// <summary>
    /// Unlike ModelHouse, this type carries no file bytes, has RoomId where ModelHouse has PTypeId,
    /// makes UserId nullable, and adds city, province, company and display fields.
    /// </summary>
    public class V_ModelHouse
    {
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
        public int RoomId { get; set; }
        /// <summary>
        /// 户型风格ID
        /// </summary>
        public int PStyleId { get; set; }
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
        public Nullable<int> UserId { get; set; }
        /// <summary>
        /// 拓笔ID
        /// </summary>
        public Nullable<int> Tuobi { get; set; }
        public string ViewUrl { get; set; }
        /// <summary>
        /// 是否样板 1 样板
        /// </summary>
        public Nullable<int> IsSample { get; set; }

        public Nullable<int> STypeId { get; set; }
        public Nullable<int> CityId { get; set; }
        /// <summary>
        /// TopTime is nullable, so a missing value stays null rather than becoming
        /// DateTime.MinValue.
        /// </summary>
        public Nullable<DateTime> TopTime { get; set; }
        public string Phone { get; set; }
        /// <summary>
        /// These strings, from RoomName down to Province, are set independently of RoomId,
        /// PStyleId, CityId and ProvinceId, and nothing keeps them in step.
        /// </summary>
        public string RoomName { get; set; }
        public string RNumber { get; set; }
        public string Style { get; set; }
        public string SNumber { get; set; }
        public string City { get; set; }
        public Nullable<int> ProvinceId { get; set; }
        public string Province { get; set; }
        public string Company { get; set; }
        public string Sign { get; set; }
        public string SampleType { get; set; }
    }
    public class ModelHomeList
    {
        /// <summary>
        /// 总条数
        /// </summary>
        public int TotalCount { get; set; }
        /// <summary>
        /// 总页数
        /// </summary>
        public int PageCount { get; set; }
        /// <summary>
        /// 当前页
        /// </summary>
        public int PageIndex { get; set; }
        /// <summary>
        /// 每页大小
        /// </summary>
        public int PageSize { get; set; }
        /// <summary>
        /// 返回列表
        /// </summary>
        public List<V_ModelHouseModel> DataList { get; set; }
    }
    public class V_ModelHouseModel
    {
        /// <summary>
        /// HouseModel is null if the sender leaves it out. ClickCount on this wrapper is a plain
        /// int, separate from the nullable HouseModel.ClickCount, and the two are not synchronised
        /// here.
        /// </summary>
        public V_ModelHouse HouseModel { get; set; }
        /// <summary>
        /// 用户是否已收藏
        /// </summary>
        public bool IsCollect { get; set; }
        /// <summary>
        /// 用户是否已点赞
        /// </summary>
        public bool IsClick { get; set; }
        /// <summary>
        /// 收藏次数
        /// </summary>
        public int CollectCount { get; set; }
        /// <summary>
        /// 点赞次数
        /// </summary>
        public int ClickCount { get; set; }
        /// <summary>
        /// Product images for this house; null unless the sender supplies a list.
        /// </summary>
        public List<B_ProductsImage> ProductsImages { get; set; }
    }
}
