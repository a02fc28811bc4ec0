using System;
using System.Collections.Generic;
using System.Linq;
using ScenseBase;
using PrisaRel;

namespace ElteRel
{
    /// <summary>
    /// 由墙体中线查找房间: 墙端点相连组成平面图, 每个闭合的最小环是一个房间
    /// </summary>
    public class FindWalls
    {
        private List<Wall> m_walls = null;
        private const float m_span = 10;   //端点相连的误差 mm

        public FindWalls(List<Wall> walls)
        {
            m_walls = walls.Where(x => x.N_WallType != WallType.Alone_Wall).ToList();
        }

        //端点编号, 距离在误差内的端点为同一点
        private int getNode(List<PointH> nodes, PointH pt)
        {
            int index = nodes.FindIndex(x => CalTool.GetLineLength(x, pt) <= m_span);
            if (index == -1)
            {
                nodes.Add(pt);
                index = nodes.Count - 1;
            }
            return index;
        }

        /// <summary>
        /// 计算所有房间(每个房间的墙体)
        /// </summary>
        public List<List<Wall>> Cal_Rooms()
        {
            List<List<Wall>> rooms = new List<List<Wall>>();
            List<PointH> nodes = new List<PointH>();
            //半边: 起点, 终点, 墙
            List<Tuple<int, int, Wall>> edges = new List<Tuple<int, int, Wall>>();
            foreach (Wall w in m_walls)
            {
                int s = getNode(nodes, w.getStartpoint());
                int e = getNode(nodes, w.getEndpoint());
                if (s == e)
                    continue;
                edges.Add(Tuple.Create(s, e, w));
                edges.Add(Tuple.Create(e, s, w));
            }
            bool[] used = new bool[edges.Count];
            for (int i = 0; i < edges.Count; i++)
            {
                if (used[i])
                    continue;
                List<Wall> face = new List<Wall>();
                List<PointH> pts = new List<PointH>();
                int cur = i;
                while (cur != -1 && !used[cur])
                {
                    used[cur] = true;
                    face.Add(edges[cur].Item3);
                    pts.Add(nodes[edges[cur].Item1]);
                    cur = nextEdge(nodes, edges, cur);
                }
                if (cur != i || face.Count < 3)
                    continue;
                //外轮廓的环方向相反, 面积为负
                if (getArea(pts) > 0 && face.Distinct().Count() == face.Count)
                    rooms.Add(face);
            }
            return rooms;
        }

        //在终点处向右转角最小的下一条半边
        private int nextEdge(List<PointH> nodes, List<Tuple<int, int, Wall>> edges, int cur)
        {
            int from = edges[cur].Item1;
            int to = edges[cur].Item2;
            double inAng = CalTool.GetLineAngle(nodes[to], nodes[from]);
            int ret = -1;
            double min = double.MaxValue;
            for (int j = 0; j < edges.Count; j++)
            {
                if (edges[j].Item1 != to || edges[j].Item2 == from)
                    continue;
                double ang = CalTool.GetLineAngle(nodes[to], nodes[edges[j].Item2]) - inAng;
                while (ang <= 0)
                    ang += Math.PI * 2;
                if (ang < min)
                {
                    min = ang;
                    ret = j;
                }
            }
            if (ret == -1)
            {
                //死端, 原路返回
                ret = edges.FindIndex(x => x.Item1 == to && x.Item2 == from);
            }
            return ret;
        }

        private double getArea(List<PointH> pts)
        {
            double area = 0;
            for (int i = 0; i < pts.Count; i++)
            {
                PointH a = pts[i];
                PointH b = pts[(i + 1) % pts.Count];
                area += a.X * b.Y - b.X * a.Y;
            }
            return area / 2;
        }

        /// <summary>
        /// 不属于该房间的普通墙
        /// </summary>
        public List<Wall> GetNormanWall(List<Wall> roomwalls)
        {
            return m_walls.Where(x => !roomwalls.Contains(x) && x.N_WallType == WallType.Normal_Wall).ToList();
        }

        /// <summary>
        /// 移动墙体: 与它相连的墙的端点跟着移动
        /// </summary>
        public void Cal_MoveWall(Wall wall, PointH newPT)
        {
            PointH center = CalTool.GetPointCenter(wall.getStartpoint(), wall.getEndpoint());
            PointH newcenter = CalTool.GetClosePt(center, CalTool.New_CalPoint_ByAngAndLenth(center, 1000, CalTool.GetLineAngle(wall.getStartpoint(), wall.getEndpoint()) + (float)Math.PI / 2), newPT, true);
            PointH offset = newcenter - center;
            foreach (PointH pt in new PointH[] { wall.getStartpoint(), wall.getEndpoint() })
            {
                PointH moved = PointH.Add(pt, offset);
                foreach (Wall w in m_walls)
                {
                    if (w == wall)
                        continue;
                    if (CalTool.GetLineLength(w.getStartpoint(), pt) <= m_span)
                        w.setstartPoint(moved);
                    else if (CalTool.GetLineLength(w.getEndpoint(), pt) <= m_span)
                        w.setendPoint(moved);
                }
            }
            wall.setstartPoint(PointH.Add(wall.getStartpoint(), offset));
            wall.setendPoint(PointH.Add(wall.getEndpoint(), offset));
        }
    }
}
