namespace LorriVo
{
    /// <summary>
    /// 接口返回结果 {Success, Data, Msg}
    /// </summary>
    public class ResultClass<T>
    {
        /// <summary>
        /// 是否成功
        /// </summary>
        public bool Success { get; set; }
        /// <summary>
        /// 处理结果（部分接口以此返回成功与否）
        /// </summary>
        public bool Result { get; set; }
        /// <summary>
        /// 错误码
        /// </summary>
        public int ErrorCode { get; set; }
        /// <summary>
        /// 返回信息
        /// </summary>
        public string Msg { get; set; }
        /// <summary>
        /// 返回数据
        /// </summary>
        public T Data { get; set; }
        /// <summary>
        /// 分页查询的总条数
        /// </summary>
        public int Total { get; set; }
    }
}
