namespace ScenseBase
{
    /// <summary>
    /// 线段
    /// </summary>
    public class LineH
    {
        public PointH startPT;
        public PointH endPT;
        /// <summary>
        /// Keeps start and end in the given order; nothing is checked or swapped.
        /// </summary>
        public LineH(PointH start, PointH end)
        {
            startPT = start;
            endPT = end;
        }
    }
}
