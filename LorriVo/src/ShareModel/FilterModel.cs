/*
 * Gathers the option lists a product filter offers, from products and series through brands,
 * areas, widths, owner needs, provinces and cities. Each list is null until assigned.
 * ProvinceModel and CityModel are the region entries. A city refers to its province only through
 * the nullable ProvinceId, matched by value against ProvinceModel.ID, and nothing enforces that
 * match.
 */
using System;
using System.Collections.Generic;

namespace LorriVo.ShareModel
{
    /// <summary>
    /// 商品过滤条件
    /// </summary>
    public class FilterModel
    {
        public List<ProductModel> ProductModels { get; set; }
        public List<ProductSeriesModel> ProductSeries { get; set; }
        public List<ProductStylesModel> ProductStyles { get; set; }
        public List<RoomTypesModel> RoomTypes { get; set; }
        public List<UnitCabinetTypesModel> UnitCabinetTypes { get; set; }
        public List<ModelHouseTypeModel> ModelHouseTypeModels { get; set; }
        public List<BrandModel> BrandModels { get; set; }
        public List<ModelProductsTypeModel> ModelProductsTypeModels { get; set; }
        /// <summary>
        /// Areas and widths are strings, not numbers, so sorting them compares text and puts "100"
        /// before "90".
        /// </summary>
        public List<string> AreaList { get; set; }
        public List<string> WidthList { get; set; }
        /// <summary>
        /// 业主需求
        /// </summary>
        public List<OwnerNeedsModel> OwnerNeeds { get; set; }

        public List<ProvinceModel> ProvinceModels { get; set; }

        public List<CityModel> CityModels { get; set; }
    }

    /// <summary>
    /// 省
    /// </summary>
    public class ProvinceModel
    {
        /// <summary>
        /// ID
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 排序
        /// </summary>
        public Nullable<int> Sort { get; set; }
    }

    /// <summary>
    /// 市
    /// </summary>
    public class CityModel
    {
        public int ID { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 省份ID
        /// </summary>
        public Nullable<int> ProvinceId { get; set; }

        /// <summary>
        /// Sort is nullable here, unlike the int Sort in OwnerNeedsModel, so ordering code must
        /// decide where entries without a Sort value go.
        /// </summary>
        public Nullable<int> Sort { get; set; }
    }
}
