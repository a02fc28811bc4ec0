using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace EditWidget
{
    /// <summary>
    /// 一个图形（板件轮廓或洞口）及其点集；点的PId即其在点集中的位置
    /// </summary>
    [Serializable]
    class CX_PictureImg
    {
        public int IId { get; set; }
        public CX_ImgType ImgType { get; set; }
        public bool IsClose = true;
        public List<CX_Point> CXPoints = new List<CX_Point>();
        /// <summary>
        /// 吊顶洞口的传入ID、类型、原点
        /// </summary>
        public string InPut_Id = "";
        public string InPut_EditType = "";
        public PointF InPut_OrginPT = new PointF();
        public float InPut_OrginPT_Z = 0;

        /// <summary>
        /// 在末尾添加点
        /// </summary>
        public void AddPoint(CX_Point point)
        {
            // PId equals the list index only while the earlier PIds already match their positions.
            // Arcs are not refitted here, so call N_ReCal_Points once the ring is built.
            point.PId = CXPoints.Count;
            CXPoints.Add(point);
        }
        /// <summary>
        /// 在指定位置插入点，并重算圆弧
        /// </summary>
        public void AddMyPoint(CX_Point point, int index)
        {
            // index may equal Count to append. Inserting shifts every later point, and
            // N_ReCal_Points then renumbers them so neighbour lookups by PId stay valid.
            CXPoints.Insert(index, point);
            N_ReCal_Points();
        }
        /// <summary>
        /// 删除指定位置的点；连体板件的断点不删除
        /// </summary>
        public void RemovePoint(bool isLoft, int index)
        {
            // The index is read before the check, so an out-of-range index throws even when isLoft
            // is false.
            if (isLoft && CXPoints[index].BuJian_IsDuanDian)
                return;
            CXPoints.RemoveAt(index);
            N_ReCal_Points();
        }
        /// <summary>
        /// 点重排：按位置重新编号并重算内切、外切圆弧
        /// </summary>
        public void N_ReCal_Points()
        {
            // Renumbering must come first, because both refits find each corner's neighbours by
            // PId.
            for (int i = 0; i < CXPoints.Count; i++)
            {
                CXPoints[i].PId = i;
            }
            CX_Point.GetAllInCircleArc(CXPoints);
            CX_Point.GetAllOutCircle(CXPoints);
        }
        public List<PointF> GetPointF()
        {
            return CXPoints.Select(x => x.PPoint).ToList();
        }
        public List<CX_Point> Get_Clong_Points()
        {
            // The list and points are new, but each clone shares its PPDic with the source point.
            return CXPoints.Select(x => x.Clong()).ToList();
        }
        /// <summary>
        /// 把位于oldPT的点移到newPT
        /// </summary>
        public void N_UpPT(PointF oldPT, PointF newPT)
        {
            // Coordinates must match exactly as floats. Only the first match moves, and no match
            // leaves the image unchanged.
            CX_Point point = CXPoints.Find(x => x.PPoint == oldPT);
            if (point != null)
            {
                point.PPoint = newPT;
                N_ReCal_Points();
            }
        }
        /// <summary>
        /// 把位于pt的点改为指定类型
        /// </summary>
        public void N_UpPT(PointF pt, CX_Point_Type type)
        {
            CX_Point point = CXPoints.Find(x => x.PPoint == pt);
            if (point != null)
            {
                point.PType = type;
                N_ReCal_Points();
            }
        }
        /// <summary>
        /// 拖动单个点，dxy返回本次移动量
        /// </summary>
        public void N_MovePT(CX_Point point, PointF downPT, PointF curPT, ref PointF dxy)
        {
            dxy = new PointF(curPT.X - downPT.X, curPT.Y - downPT.Y);
            point.PPoint = new PointF(point.PPoint.X + dxy.X, point.PPoint.Y + dxy.Y);
            // Scribe points are not refitted by N_ReCal_Points, so their centre has to be shifted
            // by hand here.
            if (point.PType == CX_Point_Type.Scribe && point.PPDic != null)//圆洞圆心随点移动
            {
                point.PPDic.PCenter = new PointF(point.PPDic.PCenter.X + dxy.X, point.PPDic.PCenter.Y + dxy.Y);
            }
            N_ReCal_Points();
        }
        /// <summary>
        /// 整体移动图形，dxy返回本次移动量
        /// </summary>
        public void N_MoveAllPT(PointF downPT, PointF curPT, ref PointF dxy)
        {
            dxy = new PointF(curPT.X - downPT.X, curPT.Y - downPT.Y);
            // A uniform shift keeps every arc's shape and angles, so no refit follows.
            MovePoints(dxy.X, dxy.Y);
        }
        /// <summary>
        /// 整体移动图形，使fromPT移到toPT
        /// </summary>
        public void N_MoveAllPT(PointF fromPT, PointF toPT)
        {
            MovePoints(toPT.X - fromPT.X, toPT.Y - fromPT.Y);
        }
        private void MovePoints(float x, float y)
        {
            foreach (CX_Point item in CXPoints)
            {
                item.PPoint = new PointF(item.PPoint.X + x, item.PPoint.Y + y);
                // Every arc type moves its centre and both contact points here, Scribe and
                // OutScribe included.
                if (item.PPDic != null)
                {
                    item.PPDic.PCenter = new PointF(item.PPDic.PCenter.X + x, item.PPDic.PCenter.Y + y);
                    item.PPDic.PContactOne = new PointF(item.PPDic.PContactOne.X + x, item.PPDic.PContactOne.Y + y);
                    item.PPDic.PContactTwo = new PointF(item.PPDic.PContactTwo.X + x, item.PPDic.PContactTwo.Y + y);
                }
            }
        }
        /// <summary>
        /// 移动所有图形
        /// </summary>
        public static List<CX_PictureImg> MoveCXPictureImg(List<CX_PictureImg> imgs, float x, float y)
        {
            // The images are moved in place, and the returned list is the same instance that was
            // passed in.
            imgs.ForEach(img => img.MovePoints(x, y));
            return imgs;
        }
        /// <summary>
        /// 移动集合中的一个图形
        /// </summary>
        public static List<CX_PictureImg> MoveCXPictureImg(List<CX_PictureImg> imgs, CX_PictureImg img, float x, float y)
        {
            // img is moved whether or not it belongs to imgs.
            img.MovePoints(x, y);
            return imgs;
        }
        /// <summary>
        /// 以center的水平线镜像（翻转Y）
        /// </summary>
        public void MirrorX(PointF center)
        {
            // Example: with center.Y = 5, y = 2 becomes 8, and an angle a becomes -a.
            Mirror(p => new PointF(p.X, 2 * center.Y - p.Y), a => -a);
        }
        /// <summary>
        /// 以center的竖直线镜像（翻转X）
        /// </summary>
        public void MirrorY(PointF center)
        {
            // Example: with center.X = 5, x = 2 becomes 8, and an angle a becomes 180 - a.
            Mirror(p => new PointF(2 * center.X - p.X, p.Y), a => 180 - a);
        }
        private void Mirror(Func<PointF, PointF> pt, Func<float, float> angle)
        {
            foreach (CX_Point item in CXPoints)
            {
                item.PPoint = pt(item.PPoint);
                if (item.PPDic != null)
                {
                    item.PPDic.PCenter = pt(item.PPDic.PCenter);
                    item.PPDic.PContactOne = pt(item.PPDic.PContactOne);
                    item.PPDic.PContactTwo = pt(item.PPDic.PContactTwo);
                    //镜像后圆弧方向相反：起点为原终点
                    item.PPDic.PCoorRageOne = angle(item.PPDic.PCoorRageOne + item.PPDic.PCoorRageTwo);
                }
            }
        }
        /// <summary>
        /// 以basePT为基点缩放
        /// </summary>
        public void ZoomPicture(double zoomX, double zoomY, PointF basePT)
        {
            // Example: basePT (0,0), zoomX 2 and zoomY 3 move (1,1) to (2,3). basePT itself stays
            // put.
            Func<PointF, PointF> zoom = p => new PointF((float)(basePT.X + (p.X - basePT.X) * zoomX), (float)(basePT.Y + (p.Y - basePT.Y) * zoomY));
            foreach (CX_Point item in CXPoints)
            {
                item.PPoint = zoom(item.PPoint);
                if (item.PPDic != null)
                {
                    item.PPDic.PCenter = zoom(item.PPDic.PCenter);
                    item.PPDic.PContactOne = zoom(item.PPDic.PContactOne);
                    item.PPDic.PContactTwo = zoom(item.PPDic.PContactTwo);
                    // The radius takes the smaller factor, so with zoomX 2 and zoomY 3 it doubles.
                    // Arc angles are left unchanged.
                    item.PPDic.PRadius *= (float)Math.Min(zoomX, zoomY);
                }
            }
        }
        /// <summary>
        /// 外包矩形（圆洞按圆计算）
        /// </summary>
        public RectangleF GetPicSize()
        {
            List<float> XS = new List<float>();
            List<float> YS = new List<float>();
            foreach (CX_Point item in CXPoints)
            {
                // A Scribe point contributes its whole circle instead of its own coordinate. Other
                // arc types add only the corner point.
                if (item.PType == CX_Point_Type.Scribe && item.PPDic != null)
                {
                    XS.Add(item.PPDic.PCenter.X - item.PPDic.PRadius);
                    XS.Add(item.PPDic.PCenter.X + item.PPDic.PRadius);
                    YS.Add(item.PPDic.PCenter.Y - item.PPDic.PRadius);
                    YS.Add(item.PPDic.PCenter.Y + item.PPDic.PRadius);
                }
                else
                {
                    XS.Add(item.PPoint.X);
                    YS.Add(item.PPoint.Y);
                }
            }
            // An image with no points makes Min throw.
            return RectangleF.FromLTRB(XS.Min(), YS.Min(), XS.Max(), YS.Max());
        }
        /// <summary>
        /// 外包矩形的中心
        /// </summary>
        public PointF GetCenter()
        {
            RectangleF rect = GetPicSize();
            return new PointF(rect.X + rect.Width / 2f, rect.Y + rect.Height / 2f);
        }
    }
}
