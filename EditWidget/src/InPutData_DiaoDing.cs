namespace EditWidget
{
    /// <summary>
    /// 吊顶的传入数据（由 DisPost_DiaoDing 从引擎字符串解析）
    /// </summary>
    public class InPutData_DiaoDing
    {
        public string NodeID = "";
        public string AllData = "";
        public float width = 0;
        public float length = 0;
        public float height = 0;
        public string edgetype = "";
        public string holes = "";
        public string shape = "";
        public string holeids = "";
        public string holepos = "";
        public string holetypes = "";
    }
}
