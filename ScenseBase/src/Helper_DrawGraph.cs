/*
 * Turns a cyclic list of PointH vertices, each a plain corner (Line), inner arc (InCricle) or
 * outer arc (OutCricle), into GDI+ drawing and paths. N_SetPointsIsArc must run first: it passes
 * every inner-arc point to CalToolArc in one pass, then every outer-arc point in a second pass
 * that can use the neighbours' cut points. The drawing methods walk the same ring and connect each
 * vertex to its predecessor, starting or ending the line at cut points where an inner arc sits,
 * then add the vertex's arc. They either draw to a Graphics, build a GraphicsPath, or both.
 * GetXMLData and SetXMLData map the vertex kind and radius to the XML attributes "type" and
 * "radius".
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Xml;
using System.Windows.Forms;
using System.Drawing;

using System.Drawing.Drawing2D;
using PrisaRel;

namespace ScenseBase
{
    /// <summary>
    /// 画图的一些方法 根据需求2021.12.30 将红标部分分成圆弧的起始和结束
    /// </summary>
    public class Helper_DrawGraph
    {
       /// <summary>
       /// Shared lock object; only the Graphics overload of N_GetClosePath takes it, so just those
       /// calls are serialised across threads.
       /// </summary>
       public static object callock = new object();
        /// <summary>
        /// 获取圆弧的开始和结束，以及计算内圆心外圆心 --2021.12.30
        /// </summary>
        /// <param name="allPTs"></param>
        public static void N_SetPointsIsArc(List<PointH> allPTs)
        {
            // Neighbours wrap around: the first point's predecessor is the last point and the last
            // point's successor is the first. An empty list does nothing, but a single point
            // throws, because i=0 reads allPTs[1].
            for (int i = 0; i < allPTs.Count; i++)
            {
                //上一个点
                PointH BePT;
                //下一个点
                PointH NexPT;
                //当前需要改变的点
                PointH OptTP = allPTs[i];

                if (i == 0)
                {
                    BePT = allPTs.Last();
                    NexPT = allPTs[i + 1];
                }
                else if (i == allPTs.Count - 1)
                {
                    BePT = allPTs[i - 1];
                    NexPT = allPTs.First();
                }
                else
                {
                    BePT = allPTs[i - 1];
                    NexPT = allPTs[i + 1];
                }
                if (OptTP.N_Type == PointHType.InCricle)
                {
                    // A radius of 0 is replaced by 1000 and written back into the point, so the
                    // default persists after this call.
                    OptTP.N_Radius = OptTP.N_Radius == 0 ? 1000 : OptTP.N_Radius;
                    //设置圆弧的起始点位置
                    CalToolArc.SetInCirCleArc(OptTP, BePT, NexPT, OptTP.N_Radius);
                }
                else
                {
                    // Every non-inner-arc point, outer arcs included, has its radius reset to 0
                    // before the second pass.
                    OptTP.N_Radius = OptTP.N_Radius= 0;
                }
            }
            // Runs only after all inner arcs are set, so the cut points read below are already
            // filled.
            for (int i = 0; i < allPTs.Count; i++)
            {
              
                //上一个点
                PointH BePT;
                //下一个点
                PointH NexPT;
                //当前需要改变的点
                PointH OptTP = allPTs[i];

                if (i == 0)
                {
                    BePT = allPTs.Last();
                    NexPT = allPTs[i + 1];
                }
                else if (i == allPTs.Count - 1)
                {
                    BePT = allPTs[i - 1];
                    NexPT = allPTs.First();
                }
                else
                {
                    BePT = allPTs[i - 1];
                    NexPT = allPTs[i + 1];
                }
                if (OptTP.N_Type == PointHType.OutCricle)
                {
                    // For an inner-arc neighbour, a temporary PointH at its cut end replaces the
                    // vertex, so the outer arc fits against the straight segment that actually
                    // reaches it; the list itself is not changed.
                    if (BePT.N_Type == PointHType.InCricle)
                    {
                        BePT = new PointH(BePT.N_CutEndPT.X, BePT.N_CutEndPT.Y);
                    }
                    if(NexPT.N_Type == PointHType.InCricle)
                    {
                        // Likewise, the following inner arc contributes its cut start point.
                        NexPT = new PointH(NexPT.N_CutStartPT.X, NexPT.N_CutStartPT.Y);
                    }
                    CalToolArc.SetOutCricle(OptTP, BePT, NexPT);
                }
            }
        }
        /// <summary>
        /// 根据参数绘制图形 2021.12.30
        /// </summary>
        /// <param name="allPTs"></param>
        /// <param name="m_g"></param>
        /// <param name="pen"></param>
        /// <param name="isclose">是否是封闭图形</param>
        /// <returns></returns>
        public static void N_GetClosePath_NotFill(List<PointH> allPTs, Graphics m_g, System.Drawing.Pen pen,bool isclose)
        {
            // Each iteration draws the segment arriving at point i from its predecessor, plus
            // point i's own arc.
            for (int i = 0; i < allPTs.Count; i++)
            {
                // For an open figure, skipping i=0 drops the closing segment from the last point
                // back to the first, and any arc at the first point as well.
                if (!isclose && i == 0) { continue; }
                //上一个点
                PointH BePT;
                //下一个点
                PointH NexPT;
                //当前需要改变的点
                PointH OptTP = allPTs[i];
                if (i == 0)
                {
                    BePT = allPTs.Last();
                    NexPT = allPTs[i + 1];
                }
                else if (i == allPTs.Count - 1)
                {
                    BePT = allPTs[i - 1];
                    NexPT = allPTs.First();
                }
                else
                {
                    BePT = allPTs[i - 1];
                    NexPT = allPTs[i + 1];
                }
                // When the predecessor is an outer arc, no connecting line is drawn to a Line
                // point.
                if (OptTP.N_Type == PointHType.Line)
                {
                    if (BePT.N_Type == PointHType.Line)
                    {
                        m_g.DrawLine(pen, BePT.X, BePT.Y, OptTP.X, OptTP.Y);
                    }
                    else if (BePT.N_Type == PointHType.InCricle)
                    {
                        m_g.DrawLine(pen, BePT.N_CutEndPT.X, BePT.N_CutEndPT.Y, OptTP.X, OptTP.Y);
                    }
                }
                else if (OptTP.N_Type == PointHType.InCricle)
                {
                    if (BePT.N_Type == PointHType.InCricle)
                    {
                        m_g.DrawLine(pen, BePT.N_CutEndPT.X, BePT.N_CutEndPT.Y, OptTP.N_CutStartPT.X, OptTP.N_CutStartPT.Y);
                    }
                    else if (BePT.N_Type == PointHType.Line)
                    {
                        m_g.DrawLine(pen, BePT.X, BePT.Y, OptTP.N_CutStartPT.X, OptTP.N_CutStartPT.Y);
                    }
                    // The arc's bounding square is centred on N_RCenterPT with side 2r: centre
                    // (500,300) and radius 100 give the rectangle (400,200,200,200).
                    float x = Convert.ToSingle(OptTP.N_RCenterPT.X - OptTP.N_Radius);
                    float y = Convert.ToSingle(OptTP.N_RCenterPT.Y - OptTP.N_Radius);
                    float d = Convert.ToSingle(OptTP.N_Radius * 2);
                    // GDI+ reads the last DrawArc argument as a sweep angle in degrees, measured
                    // from the start angle.
                    m_g.DrawArc(pen, x, y, d, d, OptTP.N_StartAng, OptTP.N_EndAng);
                }
                else if (OptTP.N_Type == PointHType.OutCricle)
                {
                    float x = Convert.ToSingle(OptTP.N_RCenterPT.X - OptTP.N_Radius);
                    float y = Convert.ToSingle(OptTP.N_RCenterPT.Y - OptTP.N_Radius);
                    float d = Convert.ToSingle(OptTP.N_Radius * 2);
                    // Outer arcs with zero size are skipped, such as points left at the radius 0
                    // set in the first pass of N_SetPointsIsArc.
                    if (d > 0)
                    {
                        m_g.DrawArc(pen, x, y, d, d, OptTP.N_StartAng, OptTP.N_EndAng);
                    }
                }
            }
        }


        /// <summary>
        /// 根据参数是否当前点设置为线段 -- 经确认后没有用了，以前的动能啊，现在的功能不需要了
        /// </summary>
        /// <param name="OptPT">当前点</param>
        /// <param name="NextPT">下一个点</param>
        /// <param name="length">宽度</param>
        /// <returns></returns>
      public static GraphicsPath N_PathIsLine(PointF OptPT, PointF NextPT, float length)
        {
            // Builds a rectangle of width length centred on the segment from OptPT to NextPT.
            PointF OptTP = OptPT;
            PointF NextTP = NextPT;
            double BCDLength = CalTool.GetLineLength(OptTP.X, OptTP.Y, NextTP.X, NextTP.Y);
            // (CX, CY) is half the width along the segment's normal. For (0,0) to (100,0) with
            // length 20: CX=0 and CY=-10, giving corners A(0,-10), B(100,-10), C(0,10) and
            // D(100,10). A zero-length segment divides by zero and yields NaN coordinates.
            float CX = Convert.ToSingle(-(NextTP.Y - OptPT.Y) * length / (BCDLength * 2));
            float CY = Convert.ToSingle(-(NextTP.X - OptPT.X) * length / (BCDLength * 2));
            PointF APT = new PointF(OptPT.X - CX, OptPT.Y + CY);
            PointF BPT = new PointF(NextTP.X - CX, NextTP.Y + CY);
            PointF CPT = new PointF(OptPT.X + CX, OptPT.Y - CY);
            PointF DPT = new PointF(NextTP.X + CX, NextTP.Y - CY);

            GraphicsPath optgraphicsPath1 = new GraphicsPath();
            // Edges are added C→A→B→D→C, tracing the rectangle's outline in order.
            optgraphicsPath1.AddLine(CPT, APT);
            optgraphicsPath1.AddLine(APT, BPT);
            optgraphicsPath1.AddLine(BPT, DPT);
            optgraphicsPath1.AddLine(DPT, CPT);
            return optgraphicsPath1;

        }
        /// <summary>
        /// 根据参数是否当前点设置为圆弧 --经确认后没有用了，以前的动能啊，现在的功能不需要了
        /// </summary>
        /// <param name="OptPT">当前点坐标</param>
        /// <param name="length">宽度</param>
        /// <returns></returns>
        public static GraphicsPath N_PathIsArc(PointH OptPT, float length)
        {
            PointF OptTP = new PointF();
            PointF NextTP = new PointF();
            OptTP.X = OptPT.N_CutStartPT.X;
            OptTP.Y = OptPT.N_CutStartPT.Y;
            NextTP.X = OptPT.N_CutEndPT.X;
            NextTP.Y = OptPT.N_CutEndPT.Y;
           


            GraphicsPath optgraphicsPath1 = new GraphicsPath();
            #region 表示一个弧线的Pen大小 为什么要放大半径和缩小半径，这样松散绘制这样这样的结果是不一样的
            /*
             *  比如绘制一个10cm的圆弧，但是使用线条宽度10cm绘制会出现，要不一边笔划出移，要不就是圆弧不闭合的情况。
             *  所以要使用扩大缩小两种情况的圆弧镶嵌，就能出现正确的效果。
             *  这样做的原因是GraphicsPath的GDI+全填充没有问题
             * */
            float big_r = OptPT.N_Radius + length / 2;
            // A band of width length is made from two concentric arcs: radius 100 and length 20
            // give an outer radius of 110 (box side 220) and an inner radius of 90 (box side 180).
            float big_PCX = Convert.ToSingle(OptPT.N_RCenterPT.X - big_r);
            float big_PCY = Convert.ToSingle(OptPT.N_RCenterPT.Y - big_r);
            float big_PCD = Convert.ToSingle(big_r * 2);

            float small_r = OptPT.N_Radius - length / 2;
            float small_PCX = Convert.ToSingle(OptPT.N_RCenterPT.X - small_r);
            float small_PCY = Convert.ToSingle(OptPT.N_RCenterPT.Y - small_r);
            float small_PCD = Convert.ToSingle(small_r * 2);

            // Both arcs use the same start and sweep angles, so their ends line up radially.
            optgraphicsPath1.AddArc(big_PCX, big_PCY, big_PCD, big_PCD, OptPT.N_StartAng, OptPT.N_EndAng);
            optgraphicsPath1.AddArc(small_PCX, small_PCY, small_PCD, small_PCD, OptPT.N_StartAng, OptPT.N_EndAng);
            #endregion


            return optgraphicsPath1;
        }

        /// <summary>
        /// 根据点片合集和坐标系，绘制出闭合图形 --2021.12.30
        /// </summary>
        /// <param name="allPTs">点的集合</param>
        /// <param name="m_g">工作区绘制工具</param>
        /// <param name="pen">画笔该属性</param>
        /// <returns></returns>
        public static GraphicsPath N_GetClosePath(List<PointH> allPTs, Graphics m_g, System.Drawing.Pen pen)
        {
            // Only this overload takes the shared lock, and it holds the lock while both drawing
            // and building the path.
            lock (callock)
            {
                // Each line and arc goes into the path in the same order it is drawn, so the path
                // traces the outline. No CloseFigure is called; when the path is filled, GDI+
                // closes open figures implicitly.
                GraphicsPath optgraphicsPath1 = new GraphicsPath();
                for (int i = 0; i < allPTs.Count; i++)
                {
                    //上一个点
                    PointH BePT;
                    //下一个点
                    PointH NexPT;
                    //当前需要改变的点
                    PointH OptTP = allPTs[i];
                    if (i == 0)
                    {
                        BePT = allPTs.Last();
                        NexPT = allPTs[i + 1];
                    }
                    else if (i == allPTs.Count - 1)
                    {
                        BePT = allPTs[i - 1];
                        NexPT = allPTs.First();
                    }
                    else
                    {
                        BePT = allPTs[i - 1];
                        NexPT = allPTs[i + 1];
                    }
                    if (OptTP.N_Type == PointHType.Line)
                    {
                        if (BePT.N_Type == PointHType.Line)
                        {
                            // The drawn segment and the path segment use identical coordinates, so
                            // the screen and the returned path match.
                            m_g.DrawLine(pen, BePT.X, BePT.Y, OptTP.X, OptTP.Y);
                            optgraphicsPath1.AddLine(BePT.X, BePT.Y, OptTP.X, OptTP.Y);
                        }
                        else if (BePT.N_Type == PointHType.InCricle)
                        {
                            m_g.DrawLine(pen, BePT.N_CutEndPT.X, BePT.N_CutEndPT.Y, OptTP.X, OptTP.Y);
                            optgraphicsPath1.AddLine(BePT.N_CutEndPT.X, BePT.N_CutEndPT.Y, OptTP.X, OptTP.Y);
                        }
                    }
                    else if (OptTP.N_Type == PointHType.InCricle)
                    {
                        if (BePT.N_Type == PointHType.InCricle)
                        {
                            m_g.DrawLine(pen, BePT.N_CutEndPT.X, BePT.N_CutEndPT.Y, OptTP.N_CutStartPT.X, OptTP.N_CutStartPT.Y);
                            optgraphicsPath1.AddLine(BePT.N_CutEndPT.X, BePT.N_CutEndPT.Y, OptTP.N_CutStartPT.X, OptTP.N_CutStartPT.Y);
                        }
                        else if (BePT.N_Type == PointHType.Line)
                        {
                            m_g.DrawLine(pen, BePT.X, BePT.Y, OptTP.N_CutStartPT.X, OptTP.N_CutStartPT.Y);
                            optgraphicsPath1.AddLine(BePT.X, BePT.Y, OptTP.N_CutStartPT.X, OptTP.N_CutStartPT.Y);
                        }
                        float x = Convert.ToSingle(OptTP.N_RCenterPT.X - OptTP.N_Radius);
                        float y = Convert.ToSingle(OptTP.N_RCenterPT.Y - OptTP.N_Radius);
                        float d = Convert.ToSingle(OptTP.N_Radius * 2);
                        // The inner arc follows its incoming line in the path, so it continues the
                        // outline from the cut start point.
                        optgraphicsPath1.AddArc(x, y, d, d, OptTP.N_StartAng, OptTP.N_EndAng);
                        m_g.DrawArc(pen, x, y, d, d, OptTP.N_StartAng, OptTP.N_EndAng);
                    }
                    else if (OptTP.N_Type == PointHType.OutCricle)
                    {
                        float x = Convert.ToSingle(OptTP.N_RCenterPT.X - OptTP.N_Radius);
                        float y = Convert.ToSingle(OptTP.N_RCenterPT.Y - OptTP.N_Radius);
                        float d = Convert.ToSingle(OptTP.N_Radius * 2);
                        // Zero-size outer arcs are left out of both the path and the drawing.
                        if (d > 0)
                        {
                            optgraphicsPath1.AddArc(x, y, d, d, OptTP.N_StartAng, OptTP.N_EndAng);
                            m_g.DrawArc(pen, x, y, d, d, OptTP.N_StartAng, OptTP.N_EndAng);
                        }
                    }
                }
                return optgraphicsPath1;
            }
        }
        /// <summary>
        /// 由点得到一个闭合的图形 --2021.12.30
        /// </summary>
        /// <param name="allPTs"></param>
        /// <returns></returns>
        public static GraphicsPath N_GetClosePath(List<PointH> allPTs )
        {
          
            // Same geometry as the Graphics overload, but nothing is drawn and the lock is not
            // taken.
            GraphicsPath optgraphicsPath1 = new GraphicsPath();
                for (int i = 0; i < allPTs.Count; i++)
                {
                    //上一个点
                    PointH BePT;
                    //下一个点
                    PointH NexPT;
                    //当前需要改变的点
                    PointH OptTP = allPTs[i];
                  
                    if (i == 0)
                    {
                        BePT = allPTs.Last();
                        NexPT = allPTs[i + 1];
                    }
                    else if (i == allPTs.Count - 1)
                    {
                        BePT = allPTs[i - 1];
                        NexPT = allPTs.First();
                    }
                    else
                    {
                        BePT = allPTs[i - 1];
                        NexPT = allPTs[i + 1];
                    }
                    if (OptTP.N_Type == PointHType.Line)
                    {
                        if (BePT.N_Type == PointHType.Line)
                        {
                        // The segment runs from the predecessor vertex, or from its cut end when
                        // it is an inner arc.
                        optgraphicsPath1.AddLine(BePT.X, BePT.Y, OptTP.X, OptTP.Y);
                        }
                        else if (BePT.N_Type == PointHType.InCricle)
                        {
                        optgraphicsPath1.AddLine(BePT.N_CutEndPT.X, BePT.N_CutEndPT.Y, OptTP.X, OptTP.Y);
                        }
                    }
                    else if (OptTP.N_Type == PointHType.InCricle)
                    {
                        if (BePT.N_Type == PointHType.InCricle)
                        {
                        optgraphicsPath1.AddLine(BePT.N_CutEndPT.X, BePT.N_CutEndPT.Y, OptTP.N_CutStartPT.X, OptTP.N_CutStartPT.Y);
                        }
                        else if (BePT.N_Type == PointHType.Line)
                        {
                        optgraphicsPath1.AddLine(BePT.X, BePT.Y, OptTP.N_CutStartPT.X, OptTP.N_CutStartPT.Y);
                        }
                        float x = Convert.ToSingle(OptTP.N_RCenterPT.X - OptTP.N_Radius);
                        float y = Convert.ToSingle(OptTP.N_RCenterPT.Y - OptTP.N_Radius);
                        float d = Convert.ToSingle(OptTP.N_Radius * 2);
                        // The arc is added after its incoming line, continuing the figure.
                        optgraphicsPath1.AddArc(x, y, d, d, OptTP.N_StartAng, OptTP.N_EndAng);
                }
                    else if (OptTP.N_Type == PointHType.OutCricle)
                    {
                        float x = Convert.ToSingle(OptTP.N_RCenterPT.X - OptTP.N_Radius);
                        float y = Convert.ToSingle(OptTP.N_RCenterPT.Y - OptTP.N_Radius);
                        float d = Convert.ToSingle(OptTP.N_Radius * 2);
                        // Zero-size outer arcs are left out of the path.
                        if (d > 0)
                        {
                            optgraphicsPath1.AddArc(x, y, d, d, OptTP.N_StartAng, OptTP.N_EndAng);
                        }
                    }
                }
                return optgraphicsPath1;
            
        }
        /// <summary>
        /// 获取外角的相关信息 --2021.12.30
        /// </summary>
        /// <param name="element">节点</param>
        /// <param name="optPT">需要保存的点</param>
        /// <returns></returns>
        public static PointH GetXMLData(XmlElement element, PointH optPT)
        {
            // Both locals start at defaults, so a missing attribute leaves the matching branch
            // below unused.
            string type = "";
            float radius = 0;
            XMLHelper.New_GetXmlAttract(element, "type", ref type);
            XMLHelper.New_GetXmlAttract(element, "radius", ref radius);
            // Type "A" marks an outer arc.
            if (type == "A")
            {
                optPT.N_Type = PointHType.OutCricle;
            }
            // A nonzero radius wins over type "A": type="A" with radius=200 yields an inner arc of
            // radius 200. With neither attribute, the point keeps its existing N_Type, and the
            // same object is returned after being changed in place.
            if (radius != 0)
            {
                optPT.N_Type = PointHType.InCricle;
                optPT.N_Radius = radius;
            }
            return optPT;
        }
        /// <summary>
        /// 设置XML节点 --2021.12.30
        /// </summary>
        /// <param name="element"></param>
        /// <param name="optTP"></param>
        /// <returns></returns>
        public static bool SetXMLData(XmlElement element, PointH optTP)
        {
            // Line points write nothing and return false; true means at least one attribute was
            // written.
            bool b = false;
            // An inner arc is stored only as its radius, matching GetXMLData, which treats a
            // nonzero radius as an inner arc.
            if (optTP.N_Type == PointHType.InCricle && optTP.N_Radius != 0)
            {
                XMLHelper.New_SetAttrucute(element, "radius", optTP.N_Radius);
                b = true;
            }
            // Outer arcs store only type "A"; their radius is not written.
            if (optTP.N_Type == PointHType.OutCricle)
            {
                XMLHelper.New_SetAttrucute(element, "type", "A");
                b = true;
            }
            return b;
        }
    }

}
