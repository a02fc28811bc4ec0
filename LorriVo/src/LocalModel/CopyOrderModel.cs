namespace LorriVo.LocalModel
{
    /// <summary>
    /// 柜子主体实体
    /// </summary>
    public class GuiBoard_Model
    {
        /// <summary>
        /// 主体id
        /// </summary>
        public string ID { get; set; }
        /// <summary>
        /// 颜色
        /// </summary>
        public string ColorName { get; set; }
        /// <summary>
        /// 基材
        /// </summary>
        public string BaseName { get; set; }
        /// <summary>
        /// 厚度
        /// </summary>
        public string ThickNess { get; set; }
        /// <summary>
        /// 封边
        /// </summary>
        public string Exclude { get; set; }
    }
    /// <summary>
    /// 连接件、铝材、玻璃材料清单
    /// </summary>
    public class ObjectTable
    { //项目表
        //图元
        /// <summary>
        /// 图元ID
        /// </summary>
        public int Id { set; get; }
        //显示次序
        /// <summary>
        /// 显示次序
        /// </summary>
        public int Orderld { set; get; }
        //父项ID
        /// <summary>
        /// 父项ID
        /// </summary>
        public int SId { set; get; }
        //名称
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { set; get; }
        //ArchiType 类
        /// <summary>
        /// 类
        /// </summary>
        public string Class { set; get; }
        //材料属性
        /// <summary>
        /// 材料属性
        /// </summary>
        public string PartType { set; get; }
        //品牌厂商
        /// <summary>
        /// 品牌厂商
        /// </summary>
        public string Brand { set; get; }
        //规格型号
        /// <summary>
        /// 规格型号
        /// </summary>
        public string Speacs { set; get; }
        //颜色编号
        /// <summary>
        /// 颜色编号
        /// </summary>
        public string ColorNumber { set; get; }
        //颜色名称
        /// <summary>
        /// 颜色名称
        /// </summary>
        public string ColorName { set; get; }
        //基础材料
        /// <summary>
        /// 基础材料
        /// </summary>
        public string BaseMat { set; get; }
        //基础材料名称
        /// <summary>
        /// 基础材料名称
        /// </summary>
        public string BaseName { set; get; }
        /// <summary>
        /// 长度
        /// </summary>
        public float Length { set; get; }
        /// <summary>
        /// 宽度
        /// </summary>
        public float Width { set; get; }
        /// <summary>
        /// 厚度
        /// </summary>
        public float Thickness { set; get; }
        //备注
        /// <summary>
        /// 备注
        /// </summary>
        public string Memo { set; get; }
        //贴图路径
        /// <summary>
        /// 贴图路径
        /// </summary>
        public string MapDir { set; get; }
        //计量单位
        /// <summary>
        /// 计量单位
        /// </summary>
        public string UnitName { set; get; }
        /// <summary>
        /// 封边
        /// </summary>
        public string EdgeSet { set; get; }
        /// <summary>
        /// 开料长度
        /// </summary>
        public float KLength { set; get; }
        /// <summary>
        /// 开料宽度
        /// </summary>
        public float KWidth { set; get; }
        /// <summary>
        /// 物料编码
        /// </summary>
        public string Code { set; get; }
        /// <summary>
        /// CNC编码
        /// </summary>
        public string CncCode1 { set; get; }
        /// <summary>
        /// CNC编码
        /// </summary>
        public string CncCode2 { set; get; }
        /// <summary>
        /// 更新时间
        /// </summary>
        public string UpdateTime { set; get; }
        /// <summary>
        /// 生产方式
        /// </summary>
        public string CrmType { set; get; }
        //连接包
        /// <summary>
        /// 连接包
        /// </summary>
        public string PackageId { set; get; }
        /// <summary>
        /// 状态
        /// </summary>
        public string IsStatus { set; get; }
        /// <summary>
        /// 材料ID
        /// </summary>
        public string MaterialTypeId { set; get; }
        /// <summary>
        /// 数量
        /// </summary>
        public int Count { set; get; }
        /// <summary>
        /// 物料编码
        /// </summary>
        public string CodeForCloud { set; get; }
        /// <summary>
        /// 表格ID
        /// </summary>
        public string ObjectTableId { set; get; }
        /// <summary>
        /// 工序ID
        /// </summary>
        public string ProductionFlowId { set; get; }
        /// <summary>
        /// 状态
        /// </summary>
        public string ObjectStateId { set; get; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public string CreateDateTime { set; get; }
        /// <summary>
        /// 是否报表
        /// </summary>
        public string IsReport { set; get; }
        /// <summary>
        /// 工序可视
        /// </summary>
        public string CrmVis { set; get; }
        /// <summary>
        /// 打孔误差
        /// </summary>
        public string HoleError { set; get; }
        /// <summary>
        /// 工序流
        /// </summary>
        public string CrmFlow { set; get; }
        /// <summary>
        /// 上级名称
        /// </summary>
        public string SingleName { set; get; }
    }
}
