namespace LorriVo
{
    /// <summary>
    /// 源功能（材质功能分类）
    /// </summary>
    public class SourceFunctionType
    {
        /// <summary>
        /// All three values are strings, so Id is compared as text, not as a number.
        /// </summary>
        public string Id { get; set; }
        public string Name { get; set; }
        public string Code { get; set; }
    }
}
