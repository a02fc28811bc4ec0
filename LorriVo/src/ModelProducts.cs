/*
 * Combines a tbl_products instance with the values needed to place and produce it. These are
 * production flags and material factors, plan and type names, position and rotation for each axis,
 * and an untyped control reference.
 */
namespace LorriVo
{
    /// <summary>
    /// 模型+产品实体
    /// </summary>
    public class ModelProducts
    {
        /// <summary>
        /// uc_HardDecorate is typed as object, so code that uses it must cast it first.
        /// </summary>
        public object uc_HardDecorate { get; set; }
        public bool IsCollect { get; set; }
        public int CollectCount { get; set; }

        #region 生产信息

        /// <summary>
        /// 加工类型：订单加工：1 ；生产备货：2
        /// </summary>
        public int Flag { get; set; }
        /// <summary>
        /// U_Flag and the U_-prefixed members below sit beside unprefixed members with the same
        /// stem. Nothing here copies one set into the other.
        /// </summary>
        public int U_Flag { get; set; }

        /// <summary>
        /// 封字型
        /// </summary>
        public double U_fsxs { get; set; }

        /// <summary>
        /// 基材
        /// </summary>
        public double U_atd { get; set; }

        /// <summary>
        /// 油漆膜
        /// </summary>
        public double U_phd { get; set; }

        /// <summary>
        /// 封字型
        /// </summary>
        public double fsxs { get; set; }

        /// <summary>
        /// 基材
        /// </summary>
        public double atd { get; set; }
        /// <summary>
        /// 油漆膜
        /// </summary>
        public double phd { get; set; }

        /// <summary>
        /// 生产小件
        /// </summary>
        public string PSTypeName { get; set; }

        /// <summary>
        /// 生产大件
        /// </summary>
        public string PMTypeName { get; set; }

        /// <summary>
        /// 销售大件
        /// </summary>
        public string SalesName { get; set; }
        #endregion

        #region 其他属性

        public string PlantId { get; set; }
        public string PlantTypeId { get; set; }
        public string PlantTypeName { get; set; }
        public string PlanProId { get; set; }

        /// <summary>
        /// Position and rotation are kept as one string per axis, so placing the model means
        /// parsing each of the six values.
        /// </summary>
        public string Zpos { get; set; }
        public string Ypos { get; set; }
        public string Xpos { get; set; }

        public string Zrot { get; set; }
        public string Yrot { get; set; }
        public string Xrot { get; set; }

        public string ComposeType { get; set; }
        public string GoodsType { get; set; }
        public string RoomType { get; set; }

        public string U_PMTypeName { get; set; }
        public string U_PSTypeName { get; set; }
        #endregion

        /// <summary>
        /// Product stays null until it is assigned.
        /// </summary>
        public tbl_products Product { get; set; }
    }
}
