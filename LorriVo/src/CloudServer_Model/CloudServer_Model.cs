/*
 * Plain data holders for province, city, estate, apartment-layout area, apartment layout and
 * layout-type records. They contain no logic, and every property is an auto-property with no
 * validation. Records point to one another through string ids such as ProvinceId, CityId, EstateId
 * and TypeId, and they carry display text such as ProvinceText and CityText next to those ids.
 * Deleted is a string in most classes but a bool in Base_City, so any code that fills or maps
 * these records must match each class's own types.
 */
namespace LorriVo.CloudServer_Model
{
    /// <summary>
    /// 查询省份的返回值
    /// </summary>
    public class Base_Province
    {
        /// <summary>
        /// 省份的Id
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public string CreateTime { get; set; }
        /// <summary>
        /// 创建人id
        /// </summary>
        public string CreatorId { get; set; }
        /// <summary>
        /// 创建人姓名
        /// </summary>
        public string CreatorRealName { get; set; }
        /// <summary>
        /// 是否删除
        /// </summary>
        public string Deleted { get; set; }
        /// <summary>
        /// 更新时间
        /// </summary>
        public string UpdateTime { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 排序
        /// </summary>
        public int Seq { get; set; }
    }
    /// <summary>
    /// 楼盘查询返回值
    /// </summary>
  public  class Base_SJ_Estate
    {
        /// <summary>
        /// Nothing keeps ProvinceText and CityText in step with ProvinceId and CityId, so whoever
        /// fills the object has to set each text together with its id.
        /// </summary>
        public string ProvinceId { get; set; }
        public string ProvinceText { get; set; }
        public string CityText { get; set; }
        public string Id { get; set; }
        public string CreateTime { get; set; }
        public string CreatorId { get; set; }
        public string CreatorRealName { get; set; }
        public string UpdateTime { get; set; }
        public string Deleted { get; set; }
        public string CompanyId { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
        public string CityId { get; set; }
    }
  /// <summary>
  /// 城市查询返回值
  /// </summary>
  public class Base_City
  {
      /// <summary>
      /// ProvinceText is separate from ProvinceId, as in Base_SJ_Estate, and is not looked up from
      /// it.
      /// </summary>
      public string ProvinceText { get; set; }
      public string Id{ get;set;}
      public string CreateTime { get; set; }
      public string CreatorId { get; set; }
      public string CreatorRealName { get; set; }
      /// <summary>
      /// Deleted is a bool here, unlike the string Deleted in the other records, so it defaults to
      /// false and cannot be left empty.
      /// </summary>
      public bool Deleted { get; set; }
      public string UpdateTime { get; set; }
      public string Name { get; set; }
      public string ProvinceId { get; set; }
      /// <summary>
      /// Seq is an int and is 0 when never set.
      /// </summary>
      public int Seq { get; set; }

  }
  /// <summary>
  /// 户型区域返回值
  /// </summary>
  public class Base_SJ_ApartmentLayoutArea
  {
      /// <summary>
      /// The properties are the same seven, with the same names and types, as
      /// SJ_ApartmentLayoutType.
      /// </summary>
      public string Id { get; set; }
      public string CreateTime { get; set; }
      public string CreatorId { get; set; }
      public string CreatorRealName { get; set; }
      public string UpdateTime { get; set; }
      public string Deleted { get; set; }
      public string Name { get; set; }
 
  }
  /// <summary>
  /// 户型查询返回值
  /// </summary>
  public class SJ_Apartmentlayout
  {
      public string Id { get; set; }
      /// <summary>
      /// Estate sits beside EstateId, and AreaText and TypeText hold text next to the TypeId and
      /// other ids. Nothing here derives one from the other.
      /// </summary>
      public string Estate { get; set; }
      public string AreaText { get; set; }
      public string TypeText { get; set; }
      public string ProvinceId { get; set; }
      public string ProvinceText { get; set; }
      public string CityId { get; set; }
      public string CityText { get; set; }
      public string CreateTime { get; set; }
      public string CreatorId { get; set; }
      public string CreatorRealName { get; set; }
      public string UpdateTime { get; set; }
      public string Deleted { get; set; }
      public string CompanyId { get; set; }
      public string Name { get; set; }
      public string EstateId { get; set; }
      public string TypeId { get; set; }
      /// <summary>
      /// InArea and OutArea are strings, so they must be parsed before any arithmetic on areas.
      /// </summary>
      public string InArea { get; set; }
      public string OutArea { get; set; }
      public string FilePath { get; set; }
      public string ImgPath { get; set; }
      public string XImgPath { get; set; }
      /// <summary>
      /// Md5Code is only stored. No code in this class computes it or compares it against FilePath.
      /// </summary>
      public string Md5Code { get; set; }
      /// <summary>
      /// Status and Publish are strings, not bools, so their values are whatever the filler
      /// supplies.
      /// </summary>
      public string Status { get; set; }
      public string Publish { get; set; }





    

  }
  /// <summary>
  /// 户型类型返回值
  /// </summary>
  public class SJ_ApartmentLayoutType
  {
      public string Id { get; set; }
      public string CreateTime { get; set; }
      public string CreatorId { get; set; }
      public string CreatorRealName { get; set; }
      public string UpdateTime { get; set; }
      public string Deleted { get; set; }
      public string Name { get; set; }

  }
}
