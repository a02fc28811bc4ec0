namespace LorriVo
{
    /// <summary>
    /// 基材（在线）
    /// </summary>
    public class BaseMatWeb
    {
        public string Id { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// 编号
        /// </summary>
        public string Number { get; set; }
    }
}
