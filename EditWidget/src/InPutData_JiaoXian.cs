namespace EditWidget
{
    /// <summary>
    /// 脚线路径的传入数据（由 DisPost_JiaoXian 从引擎字符串解析）
    /// </summary>
    public class InPutData_JiaoXian
    {
        public string NodeID = "";
        public string AllData = "";
        public float width = 0;
        public float depth = 0;
        public string pathdata = "";
        public int closed = 0;
    }
}
