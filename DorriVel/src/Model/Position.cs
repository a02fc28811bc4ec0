namespace DorriVel.Model
{
    /// <summary>
    /// One path point. A point can carry arc data (centre CX/CY, radius CR, direction ArcCW) and
    /// flags that mark it for special handling when the program is written.
    /// </summary>
    public class Position
    {
        #region 属性

        /// <summary>
        /// 方位x
        /// </summary>
        public double X { get; set; }
        /// <summary>
        /// 方位y
        /// </summary>
        public double Y { get; set; }
        /// <summary>
        /// 方位r
        /// </summary>
        public double R { get; set; }
        /// <summary>
        /// 方位a
        /// </summary>
        public string A { get; set; }

        /// <summary>
        /// 圆心x
        /// </summary>
        public double CX { get; set; }
        /// <summary>
        /// 圆心y
        /// </summary>
        public double CY { get; set; }

        /// <summary>
        /// 半径
        /// </summary>
        public double CR { get; set; }
        /// <summary>
        /// 圆弧顺或逆
        /// </summary>
        public string ArcCW { get; set; }

        /// <summary>
        /// 是否染色点
        /// </summary>
        public bool IsBreakPoint { get; set; }

        /// <summary>
        /// 是否共线点
        /// </summary>
        public bool IsCollinearPoint { get; set; }

        #endregion

        /// <summary>
        /// Values are set explicitly so a new point starts with a zero radius and both flags off.
        /// Every other double is also zero by default, and A and ArcCW start as null.
        /// </summary>
        public Position()
        {
            R = 0.0;
            IsBreakPoint = false;
            IsCollinearPoint = false;
        }
    }
}
