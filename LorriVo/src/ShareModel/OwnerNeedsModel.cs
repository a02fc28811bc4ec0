namespace LorriVo.ShareModel
{
    /// <summary>
    /// 业主需求Model
    /// </summary>
    public class OwnerNeedsModel
    {
        /// <summary>
        /// ID
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 排序
        /// </summary>
        public int Sort { get; set; }
    }
}
