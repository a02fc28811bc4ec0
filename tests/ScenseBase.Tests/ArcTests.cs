using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using Xunit;

namespace ScenseBase.Tests
{
    /// <summary>
    /// 圆角(内弧)和弧墙(外弧)的起止角, 闭合轮廓里的外弧点
    /// </summary>
    public class ArcTests
    {
        //按起止角画出的弧的两端
        static PointF[] ArcEnds(PointH p)
        {
            // N_EndAng is a sweep added to the start, not an absolute end angle. A start of 350
            // with a sweep of 20 ends at 370, which is 10 degrees.
            double a0 = p.N_StartAng * Math.PI / 180, a1 = (p.N_StartAng + p.N_EndAng) * Math.PI / 180;
            return new[]
            {
                new PointF((float)(p.N_RCenterPT.X + p.N_Radius * Math.Cos(a0)), (float)(p.N_RCenterPT.Y + p.N_Radius * Math.Sin(a0))),
                new PointF((float)(p.N_RCenterPT.X + p.N_Radius * Math.Cos(a1)), (float)(p.N_RCenterPT.Y + p.N_Radius * Math.Sin(a1)))
            };
        }

        static void AssertEnds(PointH p, PointF a, PointF b)
        {
            PointF[] ends = ArcEnds(p);
            // The two ends may come in either order. Each must lie within 5 units of one expected
            // point.
            Assert.True(CalTool.GetLineLength(ends[0], a) < 5 && CalTool.GetLineLength(ends[1], b) < 5
                || CalTool.GetLineLength(ends[0], b) < 5 && CalTool.GetLineLength(ends[1], a) < 5,
                string.Format("弧端 {0} {1}, 应为 {2} {3}", ends[0], ends[1], a, b));
        }

        //一端略低于圆心水平线时, 弧仍从切点(弧墙的端点)画到切点
        [Fact]
        public void ArcEndsMeetTheirPointsJustBelowTheCentreAxis()
        {
            //圆角: 右边斜 2 度, 该边的切点在圆心水平线下约 2 度
            PointH corner = new PointH(5000, 0);
            // The right edge runs from (5000,0) to (5175,5000). That leans by atan(175/5000),
            // about 2 degrees, so its tangent point dips just below the centre's axis.
            CalToolArc.SetInCirCleArc(corner, new PointH(0, 0), new PointH(5175, 5000), 1000);
            AssertEnds(corner, corner.N_CutStartPT, corner.N_CutEndPT);

            //弧墙: 终点比起点低 40
            PointH mid = new PointH(1000, 1000);
            // The arc passes through mid, and its end (2000,-40) is 40 lower than its start (0,0).
            CalToolArc.SetOutCricle(mid, new PointH(0, 0), new PointH(2000, -40));
            AssertEnds(mid, new PointF(0, 0), new PointF(2000, -40));
        }

        //外弧点几乎在两邻点连线上(半径为 0)时按直线连过去, 闭合轮廓照样生成
        [Fact]
        public void ClosePathWithAlmostStraightOuterArcPoint()
        {
            List<PointH> pts = new List<PointH>
            {
                new PointH(0, 0), new PointH(1000, 0), new PointH(2000, 50, PointHType.OutCricle),
                new PointH(3000, 0), new PointH(3000, 3000), new PointH(0, 3000)
            };
            // Arc data is set on the points before the closed path is built from them.
            Helper_DrawGraph.N_SetPointsIsArc(pts);
            using (GraphicsPath path = Helper_DrawGraph.N_GetClosePath(pts))
            {
                // (1500,1500) is inside the 3000*3000 outline, so only a path that actually closed
                // contains it.
                Assert.True(path.IsVisible(1500, 1500));
            }
        }
    }
}
