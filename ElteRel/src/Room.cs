/*
 * Builds a room from walls that share endpoints. A walk starts at the first wall and follows
 * matching endpoints; it fills m_walls in chain order and collects the corners in
 * m_GroundCenterPoint. SetWalls_Arc also gathers arc points into n_pathPoint and turns them into a
 * closed path. Overwrite_New_CalRoomInPts then walks m_walls again and, at each wall end, keeps
 * the side point that lies inside that path, forming m_GroundInPoint for the linked Ground. The
 * FindNextWall overloads differ mainly in which list marks a wall as visited. m_walls must be
 * filled before any inner-point calculation, since those read m_walls[0] and check corners against
 * m_GroundCenterPoint.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using PrisaRel;
using ScenseBase;

namespace ElteRel
{
    public class Room:DrawObject
    {
        /// <summary>
        /// House that owns the room; it is taken from the scene in the constructor and used to look
        /// up clones, list sibling rooms and remove the ground in the finalizer.
        /// </summary>
        private House m_House = null;
        /// <summary>
        /// Walls in the order the endpoint walk reached them, so index 0 is always the wall the
        /// walk started from.
        /// </summary>
        private List<Wall> m_walls = new List<Wall>();
        /// <summary>
        /// Walls whose midpoint lies inside a region, collected by N_GetInRoomWalls; it is added to
        /// but never cleared in this class, so repeated calls accumulate.
        /// </summary>
        private List<Wall> N_OtherWalls = new List<Wall>();
        /// <summary>
        /// Wall-end corners along the centerline, stored as clones and kept unique by Equals
        /// through AddPoint.
        /// </summary>
        public List<PointH> m_GroundCenterPoint = new List<PointH>();
        /// <summary>
        /// Inner outline of the room, rebuilt by Overwrite_New_CalRoomInPts; for arc walls it also
        /// receives the arc point chosen by Add_RoomInPT.
        /// </summary>
        public List<PointH> m_GroundInPoint = new List<PointH>();
        /// <summary>
        /// Ground linked to this room; SetWalls_Arc, SetGround and LinkWallGround set its faterRoom
        /// back to this room.
        /// </summary>
        private Ground m_Ground = null;

        /// <summary>
        /// Like m_GroundCenterPoint but with each arc wall's arc point inserted between its two
        /// ends, so the closed path built from it follows curved walls.
        /// </summary>
        private List<PointH> n_pathPoint = new List<PointH>();
        /// <summary>
        /// Ground and walls of the copy are looked up as clones of this room's own, so they must be
        /// cloned into the house before the room is. The copy's corner and inner point lists start
        /// empty and are not recomputed here.
        /// </summary>
        public override DrawObject clone()
        {
            Room roo = new Room(m_scene,m_name);
            base.CopyBase(roo);
            // This reassigns the source room's own m_House from the scene before the clone lookups
            // use it.
            m_House = m_scene.getcurhouse();
            roo.RoomGround = (Ground)m_House.FindCloneByFater(m_Ground);
            roo.RoomGround.faterRoom = roo;
            // Walls are added in the original chain order, so the copy's m_walls[0] is the clone
            // of this room's first wall.
            foreach(Wall w in m_walls)
	        {
                Wall neww = (Wall)m_House.FindCloneByFater(w);
                roo.AddWall(neww);

            }
            return roo;       
        }
        public Ground RoomGround
        {
            get { return m_Ground; }
            set { m_Ground = value; }
        }
        public void AddWall(Wall w)
        {
            m_walls.Add(w);
        }
        /// <summary>
        /// The copy is needed because SetWalls_Arc clears m_walls before reading its input; passing
        /// m_walls itself would leave nothing to walk. The rebuild walks from the first wall, so w
        /// is kept only if the chain reaches one of its endpoints.
        /// </summary>
        public void YYF_InsertWall(Wall w)
        {
            List<Wall> wals = new List<Wall>();
            m_walls.ForEach(x =>
            {
                wals.Add(x);
            });
            wals.Add(w);
            YYF_SetWalls(wals, m_Ground);
        }
        /// <summary>
        /// Returns the live list, so callers that change it change the room's walls.
        /// </summary>
        public List<Wall> getwalls()
        {
            return m_walls;
        }
        /// <summary>
        /// Distinct start and end points in wall order, compared with Equals. They are the walls'
        /// own points, not clones.
        /// </summary>
        public List<PointH> YYF_GetwallsPoint()
        {
            List<PointH> pts = new List<PointH>();
            foreach(Wall w in m_walls)
	        {
                PointH pt1 = w.getStartpoint();
                PointH pt2 = w.getEndpoint();
                if(!pts.Contains(pt1))
                {
                    pts.Add(pt1);
                }
                if (!pts.Contains(pt2))
                {
                    pts.Add(pt2);
                }
            }
            return pts;
        }
        /// <summary>
        /// Marked obsolete with error set, so any call to it fails to compile;
        /// YYF_GetRoomCenterPoint does the same walk with duplicates removed.
        /// </summary>
        [Obsolete("",true)]
        public List<PointH> YYF_ResetRoomCenterPoint()
        {
            m_GroundCenterPoint.Clear();
            Wall fan = m_walls[0];
            Wall newfan = null;
            List<Wall> chained = new List<Wall>() { fan };
            m_GroundCenterPoint.Add(fan.getStartpoint());
            PointH nextpoint = fan.getEndpoint();
            while (fan!=null)
            {
                PointH next = null;
                newfan = FindNextWall(nextpoint, fan, m_walls, ref next, chained);
                if (newfan == null)
                {
                    break;
                }
                nextpoint = next;
                m_GroundCenterPoint.Add(fan.getEndpoint());
                m_GroundCenterPoint.Add(next);
               
                fan = newfan;

            }
            return m_GroundCenterPoint;
        }
        /// <summary>
        /// Computed only while the list is empty, then returned from cache; a stale list stays
        /// until something clears it, such as SetWalls.
        /// </summary>
        public List<PointH> YYF_GetRoomCenterPoint()
        {
            if(m_GroundCenterPoint.Count==0)
            {
                Wall firt = m_walls[0];
                Wall next = null;
                // The walk runs over m_walls itself, so visited walls are tracked in their own list.
                List<Wall> chained = new List<Wall>() { firt };
                // Example: A(p0→p1), B(p2→p1), C(p2→p0). Start adds p0, end = p1. B matches by its
                // end, so the far point is p2; adds p1 and p2. From p2, C matches by its start,
                // giving p0. AddPoint drops the repeated p1 and p0, leaving p0, p1, p2.
                AddPoint(firt.getStartpoint());
                PointH end = firt.getEndpoint();
                while (firt != null)
                {
                    PointH outnnext = null;
                    // This overload appends each found wall to chained, so no wall is taken twice
                    // and the loop stops once no unvisited wall touches end.
                    next = FindNextWall(end, firt, m_walls, ref outnnext, chained);
                    if (next == null)
                    {
                        break;
                    }
                    end = outnnext;
                    // This adds the current wall's own end, which for a reversed wall is the
                    // shared corner already added; AddPoint's duplicate check absorbs that.
                    AddPoint(firt.getEndpoint());
                    AddPoint(outnnext);
                    firt = next;

                }
            }
            return m_GroundCenterPoint;
        }
        /// <summary>
        /// Marks arc points in the list, closes it into a path and walks m_walls to pick inner
        /// points, so m_walls must hold at least one wall. The list given only shapes the path used
        /// for the inside tests.
        /// </summary>
        public List<PointH> New_GetRoomIn_Point(List<PointH> points)
        {
            Helper_DrawGraph.N_SetPointsIsArc(points);
            System.Drawing.Drawing2D.GraphicsPath pathgra=Helper_DrawGraph.N_GetClosePath(points);
            m_GroundInPoint = New_CalRoomInPts(pathgra);

            return m_GroundInPoint;
            
        }
        /// <summary>
        /// Returns the last result cached by New_GetRoomIn_Point or SetWalls, without recomputing.
        /// </summary>
        public List<PointH> GetRoomIn_Point()
        {
            return m_GroundInPoint;
        }

        /// <summary>
        /// The result comes from getUseAreaPts over the current corners. If that yields nothing,
        /// the room is rebuilt from a copy of its own walls, refreshing corners and
        /// m_GroundInPoint, and the calculation is repeated once.
        /// </summary>
        public List<PointH> YYF_GetRoomIn_Point()
        {
            List<PointH> ptsin = new List<PointH>();

            // getinregionPt inserts arc points into m_GroundInPoint, not into ptsin, as a side
            // effect of this call.
            getUseAreaPts(m_GroundCenterPoint, ptsin, m_walls);

            if(ptsin.Count==0)
            {
                List<Wall> _ReCalWalls = new List<Wall>();
                foreach(Wall _w in m_walls)
                {
                    _ReCalWalls.Add(_w);
                }
                YYF_SetWalls(_ReCalWalls, m_Ground);

                getUseAreaPts(m_GroundCenterPoint, ptsin, m_walls);
            }


            return ptsin;
        }
        /// <summary>
        /// For every wall, it collects the two centerline ends and the four side points (start1,
        /// start2, end1, end2), each kept once by Equals. The order per wall is start, end, start1,
        /// end1, start2, end2.
        /// </summary>
        public List<PointH> YYF_GetAllwallsPoint()
        {
            List<PointH> pts = new List<PointH>();
            foreach (Wall w in m_walls)
            {
                PointH pt1 = w.getStartpoint();
                PointH pt2 = w.getstart1point();
                PointH pt3 = w.getstart2point();

                PointH pt4 = w.getEndpoint();
                PointH pt5 = w.getend1point();
                PointH pt6 = w.getend2point();
                if (!pts.Contains(pt1))
                {
                    pts.Add(pt1);
                }
                if (!pts.Contains(pt4))
                {
                    pts.Add(pt4);
                }
                if (!pts.Contains(pt2))
                {
                    pts.Add(pt2);
                }
                if (!pts.Contains(pt5))
                {
                    pts.Add(pt5);
                }
                if (!pts.Contains(pt3))
                {
                    pts.Add(pt3);
                }
                if (!pts.Contains(pt6))
                {
                    pts.Add(pt6);
                }
            }
            return pts;
        }
        public Ground getground()
        {
            return m_Ground;
        }
        /// <summary>
        /// Live corner list; LinkWallGround may make it the same list object as the ground's
        /// Points.
        /// </summary>
        public List<PointH> getgroundpts()
        {
            return m_GroundCenterPoint;
        }
        /// <summary>
        /// The house is read from the scene at construction, so a room made before the scene has a
        /// current house gets a null m_House.
        /// </summary>
        public Room(Scene sc, string name)
            : base(sc, name)
        {
            sethouse(sc.getcurhouse());
            ClassName = "room";
            settype(Object_Type.TypeRoom);
        }
        /// <summary>
        /// The finalizer runs at a time chosen by the garbage collector and removes the ground from
        /// the house only when both are set.
        /// </summary>
        ~Room()
        {
            if (m_Ground != null)
            {
                if(m_House!=null)m_House.delObject(m_Ground);
            }
        }

        /// <summary>
        /// The parameter hides the field of the same name; the point is stored as a clone and
        /// skipped when Contains already finds an equal one.
        /// </summary>
        private void AddPoint_IsArc(List<PointH> n_pathPoint, PointH pt)
        {
            if(!n_pathPoint.Contains(pt))
            {
                n_pathPoint.Add(pt.Clone());
            }
        }
        /// <summary>
        /// A clone is stored rather than the wall's own point, and equal points are added once.
        /// </summary>
        private void AddPoint(PointH pt)
        {
            if (!CheckInPoint(pt))
            {
                m_GroundCenterPoint.Add(pt.Clone());
            }
        }
        private bool CheckInPoint(PointH pt)
        {
            foreach (PointH p in m_GroundCenterPoint)
            {
                if (p.Equals(pt))
                {
                    return true;
                }
            }
            return false;
        }
        public void sethouse(House house)
        {
            m_House = house;
        }
        public House getHouse()
        {
            return m_House;
        }

        /// <summary>
        /// True when every given wall is in m_walls by Equals; an empty list gives true.
        /// </summary>
        public bool isWallsInroom(List<Wall> walls)
        {

            foreach (Wall w in walls)
            {
                if (!IsWallinRoom(w))
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Each entry of the house's room list is cast to Room, and this room itself is included
        /// when it matches. An empty walls list returns every room.
        /// </summary>
        public List<Room> getRoomsByWalls(List<Wall> walls)
        {
            List<Room> rooms = new List<Room>();
            if (m_House != null)
            {
                List<DrawObject> r = m_House.getRoomList();
                foreach (Room p in r)
                {
                    if (p.isWallsInroom(walls))
                    {
                        rooms.Add(p);
                    }
                }
            }
            return rooms;
        }
        /// <summary>
        /// Collects every room in the house, this one included, whose m_walls contains wall by
        /// Equals; without a house, the list is empty.
        /// </summary>
        public List<Room> getRoomsByWall(Wall wall)
        {
            List<Room> rooms = new List<Room>();
            if (m_House != null)
            {
                List<DrawObject> r = m_House.getRoomList();
                foreach (Room p in r)
                {
                    if (p.IsWallinRoom(wall))
                    {
                        rooms.Add(p);
                    }
                }
            }
            return rooms;
        }
        public bool IsWallinRoom(Wall wall)
        {
            PointH wss = wall.getStartpoint();
            PointH wse = wall.getEndpoint();
            foreach (Wall w in m_walls)
            {
                if (w.Equals(wall)) 
                {
                    return true;
                }
            }
            return false;
        }
        private bool isInWall(Wall wall, List<Wall> walls)
        {
            foreach (Wall w in walls)
            {
                if (w.Equals(wall))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Walls already in m_walls are skipped, so this works only for callers that append each
        /// found wall to m_walls, as LinkWallGround and SetWallsNotSetGround do. The first
        /// remaining wall whose start or end equals pt with == wins; nextPoint gets its other end.
        /// It returns null when none touches pt.
        /// </summary>
        private Wall FindNextWall(PointH pt, Wall Cur, List<Wall> walls, ref PointH nextPoint)
        {
            Wall wall = null;
            foreach (Wall w in walls)
            {
                if (m_walls.Contains(w))
                {
                    continue;
                }
                if (w.getStartpoint() == pt)
                {
                    nextPoint = w.getEndpoint();
                    return w;
                }
                else if (w.getEndpoint() == pt)
                {
                    nextPoint = w.getStartpoint();
                    return w;
                }
            }
            return wall;
        }
        /// <summary>
        /// Same search as above, but for an arc wall arcPT receives a clone of its arc point. arcPT
        /// is left untouched for straight walls, so the caller has to reset it to null before each
        /// call.
        /// </summary>
        private Wall FindNextWall(PointH pt, Wall Cur, List<Wall> walls, ref PointH nextPoint,ref PointH arcPT)
        {
            Wall wall = null;
            foreach (Wall w in walls)
            {
                if (m_walls.Contains(w))
                {
                    continue;
                }
                if (w.getStartpoint() == pt)
                {
                    if (w.N_WallType == WallType.Arc_Wall)
                    {
                        arcPT = w.N_ArcPoint.Clone();
                    }
                    nextPoint = w.getEndpoint();
                    return w;
                }
                else if (w.getEndpoint() == pt)
                {
                    if (w.N_WallType == WallType.Arc_Wall)
                    {
                        arcPT = w.N_ArcPoint.Clone();
                    }
                    nextPoint = w.getStartpoint();
                    return w;
                }
            }
            return wall;
        }
        /// <summary>
        /// Visited walls are tracked in findwall instead of m_walls, and the found wall is appended
        /// to it. This lets the walk run over m_walls itself without skipping every wall.
        /// </summary>
        private Wall FindNextWall(PointH pt, Wall Cur, List<Wall> walls, ref PointH nextPoint,List<Wall> findwall )
        {
            Wall wall = null;
            foreach (Wall w in walls)
            {
                if (findwall.Contains(w))
                {
                    continue;
                }
                if (w.getStartpoint() == pt)
                {
                    if (!findwall.Contains(w))
                        findwall.Add(w);
                    nextPoint = w.getEndpoint();
                    return w;
                }
                else if (w.getEndpoint() == pt)
                {
                    if (!findwall.Contains(w))
                        findwall.Add(w);
                    nextPoint = w.getStartpoint();
                    return w;
                }
            }
            return wall;
        }
        /// <summary>
        /// Same search and skip rule as the first overload, with visited walls read from m_walls.
        /// </summary>
        private Wall FindNextWall(PointH pt, Wall Cur, List<Wall> walls, ref PointH nextPoint,PointH a)
        {
            Wall wall = null;
            foreach (Wall w in walls)
            {
                if (m_walls.Contains(w))
                {
                    continue;
                }
                if (w.getStartpoint() == pt)
                {
                    nextPoint = w.getEndpoint();
                    return w;
                }
                else if (w.getEndpoint() == pt)
                {
                    nextPoint = w.getStartpoint();
                    return w;
                }
            }
            return wall;
        }
        /// <summary>
        /// Rebuilds the chain like SetWallsNotSetGround, then attaches the given ground, which must
        /// not be null. If the ground already has points, the room adopts the ground's list object;
        /// otherwise the ground takes the room's list. Either way, both then share one list.
        /// </summary>
        public void LinkWallGround(List<Wall> listwall, Ground ground)
        {
            m_walls.Clear();
            m_GroundCenterPoint.Clear();
            if (listwall == null)
            {
                // The lists are cleared before these early returns, so a null or empty input
                // leaves the room with no walls and no corners.
                return;
            }
            if (listwall.Count < 1)
            {
                return;
            }
            Wall firt = listwall[0];
            m_walls.Add(firt);

            Wall next = null;
            AddPoint(firt.getStartpoint());
            PointH end = firt.getEndpoint();

            while (firt != null)
            {
                PointH outnnext = null;
                next = FindNextWall(end, firt, listwall, ref outnnext);
                if (next == null)
                {
                    break;
                }
                end = outnnext;
                m_walls.Add(next);
                // Each step adds the current wall's end and the next wall's far end; duplicates at
                // shared corners are dropped by AddPoint.
                AddPoint(firt.getEndpoint());
                AddPoint(outnnext);
                firt = next;

            }
            Ground g = null;
            bool bSetPos = false; 
           
            bSetPos = true; g = ground;
            m_Ground = g;
            m_Ground.isRoomGround = true;
            m_Ground.faterRoom = this;
            // The ground's text position is cloned before Points is assigned and written back
            // afterwards, so the assignment cannot leave it moved.
            PointH textpos = null;
            if (bSetPos) textpos = g.TextPos.Clone();
            if (g.Points.Count < 1)
            {
                g.Points = m_GroundCenterPoint;
            }
            else m_GroundCenterPoint = g.Points;
            if (bSetPos) g.TextPos = textpos;
            
        }
        /// <summary>
        /// Creates and registers a ground only when none is linked, then refreshes its outline.
        /// Inner points are computed from m_GroundCenterPoint, which holds no arc points, so for
        /// arc walls the inside test uses a straight-edged path.
        /// </summary>
        public void SetGround()
        {
            if(m_Ground==null)
            {
                m_Ground = (Ground)m_scene.getOperateror("GroundOperate").instanceobject();
                m_scene.addObjectBack(m_Ground);
            }
            m_Ground.isRoomGround = true;
            m_Ground.faterRoom = this;

            List<PointH> roomOutPoints = New_GetRoomIn_Point(m_GroundCenterPoint);

            m_Ground.New_ReSetAllPoint(roomOutPoints);
        }
        /// <summary>
        /// The main room builder. It walks listwall from its first wall through shared endpoints
        /// and fills m_walls, the corners and n_pathPoint. It then links or creates a ground and
        /// writes the inner outline into it. Walls the walk never reaches are dropped, and when
        /// several walls touch a corner, the first in listwall order is taken.
        /// </summary>
        public void SetWalls_Arc(List<Wall> listwall, Ground ground = null)
        {
            n_pathPoint.Clear();
            m_walls.Clear();
            m_GroundCenterPoint.Clear();
            // Null or empty input returns after clearing, so the previous ground keeps its old
            // outline and is not relinked.
            if (listwall == null || listwall.Count < 1)
            {
                return;
            }
            Wall firt = listwall[0];
            m_walls.Add(firt);

            Wall next = null;
            // Both ends of the first wall go in directly; each later step adds only the far end of
            // the next wall, because the near end is the corner already added.
            AddPoint(firt.getStartpoint());
            AddPoint(firt.getEndpoint());

            AddPoint_IsArc(n_pathPoint, firt.getStartpoint());
            if (firt.N_WallType == WallType.Arc_Wall)
            {
                // The arc point sits between the two ends in the path, so the closed path bends
                // through it. Example: A(p0→p1, arc a), B(p1→p2), C(p2→p0) gives corners p0, p1,
                // p2 and path p0, a, p1, p2.
                AddPoint_IsArc(n_pathPoint, firt.N_ArcPoint);
            }
            AddPoint_IsArc(n_pathPoint, firt.getEndpoint());

            PointH end = firt.getEndpoint();

            while (firt != null)
            {
                // Reset every step because the arc overload leaves outPT unchanged for straight
                // walls; without it, a later straight wall would repeat the last arc point.
                PointH outPT = null;
                PointH outnnext = null;
                next = FindNextWall(end, firt, listwall, ref outnnext,ref outPT);
                if (next == null)
                {
                    break;
                }
                
                end = outnnext;
                
                m_walls.Add(next);
                AddPoint(outnnext);
                if (outPT != null)
                {
                    AddPoint_IsArc(n_pathPoint, outPT);

                }
                AddPoint_IsArc(n_pathPoint, outnnext);

                firt = next;

            }
            if (ground == null)
            {
                ground = (Ground)m_scene.getOperateror("GroundOperate").instanceobject();
                m_scene.addObjectBack(ground);
            }
            m_Ground = ground;
            // Scene floor height is copied once and the flag is cleared, so later rebuilds with
            // the same ground keep any height set since.
            if (m_Ground.N_AutoCalFloorheight == true)
            {
                m_Ground.N_Floorheight = m_scene.m_floorheigth;
                m_Ground.N_AutoCalFloorheight = false;
            }
            m_Ground.isRoomGround = true;
            m_Ground.faterRoom = this;

            // The path is built from n_pathPoint, so arc walls are followed when testing which
            // side points are inside.
            List<PointH> roomOutPoints = New_GetRoomIn_Point(n_pathPoint);

            m_Ground.New_ReSetAllPoint(roomOutPoints);
        }

        /// <summary>
        /// Uses the tallest wall; with no walls, or when no height is above 0, the scene floor
        /// height is returned instead.
        /// </summary>
        public float GetRoomHeight()
        {
            float maxfloor = 0;
            foreach(Wall w in m_walls)
            {
                if (maxfloor < w.getwallheight())
                {
                    maxfloor = w.getwallheight();
                }
            }
            if (maxfloor <= 0)
            {
                maxfloor = m_scene.m_floorheigth;
            }
            return maxfloor;
        }
        public void SetWalls(List<Wall> listwall, Ground ground = null)
        {
            SetWalls_Arc(listwall,ground);
           
        }
        /// <summary>
        /// Runs only when a ground is already linked and reuses it, so no new ground is created
        /// here.
        /// </summary>
        public void New_ReSetAutoRoom(List<Wall> listwall)
        {
            if (m_Ground != null)
            {
                SetWalls(listwall, m_Ground);
            }
        }
        /// <summary>
        /// Same endpoint walk as SetWalls_Arc, filling only m_walls and the corners. n_pathPoint,
        /// m_GroundInPoint and the ground are left as they were.
        /// </summary>
        public void SetWallsNotSetGround(List<Wall> listwall)
        {
            m_walls.Clear();
            m_GroundCenterPoint.Clear();
            if (listwall == null)
            {
                return;
            }
            if (listwall.Count < 1)
            {
                return;
            }
            Wall firt = listwall[0];
            m_walls.Add(firt);

            Wall next = null;
            AddPoint(firt.getStartpoint());
            AddPoint(firt.getEndpoint());

            PointH end = firt.getEndpoint();

            while (firt != null)
            {
                PointH outnnext = null;
                next = FindNextWall(end, firt, listwall, ref outnnext);
                if (next == null)
                {
                    break;
                }
                end = outnnext;
                m_walls.Add(next);
                AddPoint(outnnext);
                firt = next;

            }
           
        }
        /// <summary>
        /// Walls not in paichuWall are tested by the midpoint of their centerline against the path
        /// built from regionPT. Walls whose midpoint is visible in it are added once to
        /// N_OtherWalls.
        /// </summary>
        public void N_GetInRoomWalls(List<Wall> paichuWall,List<PointH> regionPT)
        {
            System.Drawing.Drawing2D.GraphicsPath islegion = CalTool.GetPointsPath(regionPT);

            List<Wall> newwalls = m_scene.getcurhouse().getWallList(true);
            foreach (Wall w in newwalls)
            {
                if (!paichuWall.Contains(w))
                {
                    PointH midpoint = CalTool.GetPointCenter(w.getStartpoint(),w.getEndpoint());
                    if (islegion.IsVisible(midpoint))
                    {
                        if (!N_OtherWalls.Contains(w))
                        {
                            N_OtherWalls.Add(w);
                        }
                    }
                }
            }
        }
        public void YYF_SetWalls(List<Wall> listwall, Ground ground)
        {
            SetWalls(listwall,ground);
        }
        
        /// <summary>
        /// Unlike the private overloads, this skips no walls and returns through ref. When nothing
        /// touches findpt, findwall and nextpt keep the values the caller passed in.
        /// </summary>
        public void FindNextWall(List<Wall> needfindwall, PointH findpt, ref Wall findwall, ref PointH nextpt)
        {
            foreach (Wall fawall in needfindwall)
            {
                PointH wallstat = fawall.getStartpoint();
                PointH wallend = fawall.getEndpoint();
                if (findpt == wallstat)
                {
                    nextpt = fawall.getEndpoint();
                    findwall = fawall;
                    break;
                }
                else if (findpt == wallend)
                {
                    nextpt = fawall.getStartpoint();
                    findwall = fawall;
                    break;
                }
            }
        }
        /// <summary>
        /// A room is never hit by itself: a new Hitinfo is returned with nothing set.
        /// </summary>
        public override Hitinfo isHit(PointH p, float w=10,bool bAddSelect = true)
        {
            Hitinfo info = new Hitinfo();
            
            return info;
          
        }
       
        public override void onProperty()
        {
        }
        public override bool onhitrect(RectangleF selectrec)
        {
            return true;
        }
        /// <summary>
        /// The window graphics are disposed after drawing, unlike in draw, which keeps using the
        /// scene's graphics.
        /// </summary>
        public void DrawWin()
        {
            m_g = m_scene.getWinGraphics();
            inDraw();
            m_g.Dispose();
        }
        public override void draw()
        {
            m_g = m_scene.getGraphics();
            inDraw();
        }
        private void inDraw()
        {
        }
      
        public override void Move(PointH p)
        {
        }
        /// <summary>
        /// Each wall and the ground are moved by the same offset; m_Ground must be linked or this
        /// throws.
        /// </summary>
        public override void Move(PointH center, PointH p)
        {
            foreach (Wall w in m_walls)
            {
                w.Move(center, p);
            }
            m_Ground.Move(center, p);
        }

        /// <summary>
        /// Matches PT against the wall side points rather than centerline ends. NextPT becomes the
        /// other side point at the same end: start1 gives start2, end1 gives end2, start2 gives
        /// start1, and end2 gives end1. Walls in NeedPaiChu are skipped; null means no wall touched
        /// PT.
        /// </summary>
        public Wall GetNextWall(List<Wall> allWall,PointH PT,List<Wall> NeedPaiChu, ref PointH NextPT)
        {
            List<PointH> removePTs = new List<PointH>();
            List<PointH> castPTs = new List<PointH>();
            foreach(Wall w in allWall)
            {
                if(NeedPaiChu.Contains(w))
                {
                    continue;
                }
                PointH startpt = w.getStartpoint();
                PointH endpt = w.getEndpoint();

                PointH startpt1 = w.getstart1point();
                PointH endpt1 = w.getend1point();

                PointH startpt2 = w.getstart2point();
                PointH endpt2 = w.getend2point();
                if(startpt1==PT)
                {
                    if(!removePTs.Contains(startpt1))
                    {
                        removePTs.Add(startpt1);
                    }
                    if(!removePTs.Contains(startpt2))
                    {
                        removePTs.Add(startpt2);
                    }
                    if(!castPTs.Contains(endpt1))
                    {
                        castPTs.Add(endpt1);
                    }
                    if(!castPTs.Contains(endpt2))
                    {
                        castPTs.Add(endpt2);
                    }
                    NextPT = startpt2;
                    return w;
                }
                if (endpt1 == PT)
                {
                    if (!removePTs.Contains(endpt1))
                    {
                        removePTs.Add(endpt1);
                    }
                    if (!removePTs.Contains(endpt2))
                    {
                        removePTs.Add(endpt2);
                    }
                    if (!castPTs.Contains(startpt1))
                    {
                        castPTs.Add(startpt1);
                    }
                    if (!castPTs.Contains(startpt2))
                    {
                        castPTs.Add(startpt2);
                    }
                    NextPT = endpt2;
                    return w;
                }
                if (startpt2 == PT)
                {
                    if (!removePTs.Contains(startpt2))
                    {
                        removePTs.Add(endpt1);
                    }
                    if (!removePTs.Contains(startpt1))
                    {
                        removePTs.Add(endpt2);
                    }
                    if (!castPTs.Contains(endpt2))
                    {
                        castPTs.Add(endpt2);
                    }
                    if (!castPTs.Contains(endpt1))
                    {
                        castPTs.Add(endpt1);
                    }
                    NextPT = startpt1;
                    return w;
                }
                if (endpt2 == PT)
                {
                    if (!removePTs.Contains(endpt2))
                    {
                        removePTs.Add(endpt2);
                    }
                    if (!removePTs.Contains(endpt1))
                    {
                        removePTs.Add(endpt1);
                    }
                    if (!castPTs.Contains(startpt2))
                    {
                        castPTs.Add(startpt2);
                    }
                    if (!castPTs.Contains(startpt1))
                    {
                        castPTs.Add(startpt1);
                    }
                    NextPT = endpt1;
                    return w;
                }
                

            }
            return null;
        }

        /// <summary>
        /// Clears areapts, then walks walls from walls[0] with NeedPaiChu as the visited list. At
        /// each wall end, the inside side point is added, but only when that end is one of
        /// regionpts. Finally, points lying on the line through their neighbours are removed. walls
        /// must not be empty.
        /// </summary>
        public List<PointH> getUseAreaPts(List<PointH> regionpts, List<PointH> areapts, List<Wall> walls)
        {
            areapts.Clear();
            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
            PointF[] pts = new PointF[regionpts.Count];
            for (int i = 0; i < pts.Length;i++ )
            {
                pts[i] = new PointF(regionpts[i].X,regionpts[i].Y);
            }
            path.AddLines(pts);
            System.Drawing.Drawing2D.GraphicsPath _IsLegion = path;

            List<Wall> NeedPaiChu = new List<Wall>();

            Wall w = walls[0];
            Wall next = null;

            PointH nextPT = w.getEndpoint();
            NeedPaiChu.Add(w);

            PointH firstPT = w.getStartpoint();
            Add_areapts(areapts, getinregionPt(w, firstPT, _IsLegion), regionpts, firstPT);
            // This second point is gated on firstPT being in regionpts, not on nextPT.
            Add_areapts(areapts, getinregionPt(w, nextPT, _IsLegion), regionpts, firstPT);

            while (w!=null)
            {
                PointH tempnext = null;
                next = FindNextWall(nextPT, w, walls, ref tempnext,NeedPaiChu);
                if (next == null)
                {
                    break;
                }
                NeedPaiChu.Add(next);
                nextPT = tempnext;
                Add_areapts(areapts, getinregionPt(next, nextPT, _IsLegion), regionpts, nextPT);
            }

            List<PointH> paichuoulian = new List<PointH>();
            int ptscount = areapts.Count;
            if(ptscount>2)
            {
                // Neighbours wrap around: for i = 0 they are the last and second points; for the
                // last index they are the one before and the first.
                for (int i = 0; i < ptscount; i++)
                {
                    PointH tequals;
                    PointH previous;
                    PointH src;
                    if (i == 0)
                    {
                        previous = areapts[ptscount - 1];
                        src = areapts[i];
                        tequals = areapts[i + 1];
                    }
                    else if (i == ptscount - 1)
                    {
                        previous = areapts[i - 1];
                        src = areapts[i];
                        tequals = areapts[0];
                    }
                    else
                    {
                        previous = areapts[i - 1];
                        src = areapts[i];
                        tequals = areapts[i + 1];
                    }
                    bool bi = CalTool.Get_PointInLine(previous, tequals, src);
                    float xishu = CalTool.GetLengthPtToLine(previous,tequals,src);
                    // Only an exact 0 removes a point, so a nearly collinear point stays.
                    if(xishu==0)
                    {
                        paichuoulian.Add(src);
                    }
                }
            }
            // Removal happens after the scan, so every point was judged against its neighbours in
            // the original list.
            foreach (PointH fd in paichuoulian)
            {
                areapts.Remove(fd);
            }
            return areapts;
        }
        /// <summary>
        /// addPT is added only when YuanPT is one of allPT, addPT is not null and no equal point is
        /// already in areapts. The same list is returned.
        /// </summary>
        public List<PointH> Add_areapts(List<PointH> areapts, PointH addPT, List<PointH> allPT, PointH YuanPT)
        {
            if (allPT.Contains(YuanPT))
            {
                if(addPT!=null)
                {
                    if(!areapts.Contains(addPT))
                    {
                        areapts.Add(addPT);
                    }
                }
            }
            return areapts;
        }
        /// <summary>
        /// Returns null when item is neither end of the wall. For arc walls the chosen arc point is
        /// added to m_GroundInPoint here unless isfirstPT, before the caller adds the corner; the
        /// caller passes isfirstPT at the wall's near end, so it lands between the two corners.
        /// </summary>
        public PointH getinregionPt(Wall wall, PointH item, System.Drawing.Drawing2D.GraphicsPath ren, bool isfirstPT = false)
        {
            // Ends are compared with ==, so an item that equals neither end gives null, and
            // Add_areapts then skips it.
            PointH ss = wall.getStartpoint();
            PointH se = wall.getEndpoint();
            if (ss == item)
            {
                if (!isfirstPT && wall.N_WallType == WallType.Arc_Wall)
                {
                    Add_RoomInPT(m_GroundInPoint, ren, wall);
                }
                return getinregionPtS(wall, ren);
            }
            else if (se == item)
            {
                if (!isfirstPT && wall.N_WallType == WallType.Arc_Wall)
                {
                    Add_RoomInPT(m_GroundInPoint, ren, wall);
                }
                return getinregionPtE(wall, ren);
            }
            else
                return null;
        }
        /// <summary>
        /// If exactly one start side point is inside ren, that point is returned. If both are
        /// outside, DWType 0 picks start1 and any other value start2; if both are inside, the
        /// choice is reversed. The result is always a clone.
        /// </summary>
        public PointH getinregionPtS(Wall w, System.Drawing.Drawing2D.GraphicsPath ren)
        {
            if (ren.IsVisible(w.getstart1point()) && !ren.IsVisible(w.getstart2point()))
            {
                return w.getstart1point().Clone();
            }
            else if (!ren.IsVisible(w.getstart1point()) && ren.IsVisible(w.getstart2point()))
            {
                return w.getstart2point().Clone();
            }
            else if (!ren.IsVisible(w.getstart1point()) && !ren.IsVisible(w.getstart2point()))
            {
                if (w.DWType == 0)
                {
                    return w.getstart1point().Clone();
                }
                else
                {
                    return w.getstart2point().Clone();
                }
            }
            else
            {
                if (w.DWType == 0)
                {
                    return w.getstart2point().Clone();
                }
                else
                {
                    return w.getstart1point().Clone();
                }
            }
        }
        /// <summary>
        /// Same choice as getinregionPtS for the end side points end1 and end2.
        /// </summary>
        public PointH getinregionPtE(Wall w, System.Drawing.Drawing2D.GraphicsPath ren)
        {
            if (ren.IsVisible(w.getend1point()) && !ren.IsVisible(w.getend2point()))
            {
                return w.getend1point().Clone();
            }
            else if (!ren.IsVisible(w.getend1point()) && ren.IsVisible(w.getend2point()))
            {
                return w.getend2point().Clone();
            }
            else if (!ren.IsVisible(w.getend1point()) && !ren.IsVisible(w.getend2point()))
            {
                if (w.DWType == 0)
                {
                    return w.getend1point().Clone();
                }
                else
                {
                    return w.getend2point().Clone();
                }
            }
            else
            {
                if (w.DWType == 0)
                {
                    return w.getend2point().Clone();
                }
                else
                {
                    return w.getend1point().Clone();
                }
            }
        }

        /// <summary>
        /// Same walk as getUseAreaPts, but the path comes from CalTool.GetPointsPath and collinear
        /// points are not removed. The result is a new list, while arc points still go into
        /// m_GroundInPoint through getinregionPt.
        /// </summary>
        public List<PointH> New_CalRoomInPts( List<PointH> RoomCenterPTs, List<Wall> walls)
        {
            List<PointH> newRoomCalPts = new List<PointH>();
            System.Drawing.Drawing2D.GraphicsPath _IsLegion = CalTool.GetPointsPath(RoomCenterPTs);


            List<Wall> NeedPaiChu = new List<Wall>();

            Wall w = walls[0];
            Wall next = null;

            PointH nextPT = w.getEndpoint();
            NeedPaiChu.Add(w);

            PointH firstPT = w.getStartpoint();
            Add_areapts(newRoomCalPts, getinregionPt(w, firstPT, _IsLegion), RoomCenterPTs, firstPT);
            Add_areapts(newRoomCalPts, getinregionPt(w, nextPT, _IsLegion), RoomCenterPTs, firstPT);
            
            while (w != null)
            {
                PointH tempnext = null;
                next = FindNextWall(nextPT, w, walls, ref tempnext, NeedPaiChu);
                if (next == null)
                {
                    break;
                }
                NeedPaiChu.Add(next);
                nextPT = tempnext;
                Add_areapts(newRoomCalPts, getinregionPt(next, nextPT, _IsLegion), RoomCenterPTs, nextPT);
            }

            return newRoomCalPts;
           
        }

        public List<PointH> New_CalRoomInPts(System.Drawing.Drawing2D.GraphicsPath path)
        {
            return Overwrite_New_CalRoomInPts(path);
        }
        /// <summary>
        /// Clears m_GroundInPoint and walks m_walls from the first wall's start. For each wall it
        /// adds the inner point at the near end, then, for arc walls, the arc point, then the inner
        /// point at the far end. Each corner is kept only if it is in m_GroundCenterPoint.
        /// </summary>
        public List<PointH> Overwrite_New_CalRoomInPts(System.Drawing.Drawing2D.GraphicsPath path)
        {

            m_GroundInPoint.Clear();
            System.Drawing.Drawing2D.GraphicsPath _IsLegion = path;

            List<Wall> NeedPaiChu = new List<Wall>();

            // w never changes, so the loop ends only through the break. Each pass adds a wall to
            // NeedPaiChu, so the loop stops after at most one pass per wall.
            Wall w = m_walls[0];
            Wall next = null;



            PointH firstPT = w.getStartpoint();
            PointH nextPT;


            while (w != null)
            {
                nextPT = null;
                // With NeedPaiChu empty on the first pass, this finds m_walls[0] itself, since its
                // start equals firstPT and it is first in the list.
                next = FindNextWall(firstPT, w, m_walls, ref nextPT, NeedPaiChu);
                if (next == null)
                {
                    break;
                }
                // isfirstPT is true at the near end so the arc point is not inserted there;
                // passing false at the far end puts it between the two corners of the arc wall.
                Add_areapts(m_GroundInPoint, getinregionPt(next, firstPT, _IsLegion,true), m_GroundCenterPoint, firstPT);
                Add_areapts(m_GroundInPoint, getinregionPt(next, nextPT, _IsLegion,false), m_GroundCenterPoint, nextPT);

                NeedPaiChu.Add(next);
                firstPT = nextPT;
            }
            return m_GroundInPoint;
        }

        /// <summary>
        /// For arc walls, the first of N_ArcPoint_1 and N_ArcPoint_2 that is inside regions is
        /// used, falling back to N_ArcPoint. A clone is added once; straight walls add nothing.
        /// </summary>
        public void Add_RoomInPT(List<PointH> allPTs, System.Drawing.Drawing2D.GraphicsPath regions, Wall optwall)
        {
            if (optwall.N_WallType == WallType.Arc_Wall)
            {
                PointH arcpt ;
                if (regions.IsVisible(optwall.N_ArcPoint_1))
                {
                    arcpt = optwall.N_ArcPoint_1.Clone();
                }
                else if (regions.IsVisible(optwall.N_ArcPoint_2))
                {
                    arcpt = optwall.N_ArcPoint_2.Clone();
                }
                else
                {
                    arcpt = optwall.N_ArcPoint.Clone();
                }
                if (!allPTs.Contains(arcpt))
                {
                    allPTs.Add(arcpt);
                }
            }
        }
    }
}
