/*
 * Room detection and wall-editing helpers for the wall tool. After walls are drawn, New_RoomCheck
 * and New_BuDiMian either split the room that holds them or close a new room, using findroomwalls,
 * whose recursive FindPtShareWall collects the wall chains leading from one point to another.
 * New_ReCalAllRooms and New_ReCalAllRooms_1 rebuild rooms for the whole plan, drop loops that
 * enclose other walls, and only then lay grounds, with SetRoomType picking a ground type from area
 * ranges in a config string. New_KeyDown maps keys to dimension entry, ending creation, angle
 * entry and one-unit nudges through KeyMoveWall. The rest sums room areas, imports old wall
 * records with endpoint snapping, computes per-wall joint flags with N_SetSign, SetSign and
 * YYF_GetWallByPoint, and places temporary dimension lines around an alone wall.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ScenseBase;
using System.Windows.Forms;
using PrisaRel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ElteRel
{
    public partial class WallOperate : BaseOperate
    {
        #region 房间操作
        /// <summary>
        /// 绘制完成以后判断是否可以生成房间对象
        /// </summary>
        /// <param name="lists"></param>
        public void New_RoomCheck(List<Wall> lists)
        {
            // Nothing was drawn, so there is no first or last wall to take endpoints from;
            // lists[0] below would throw on an empty list.
            if (lists.Count < 1)
            {
                return;
            }
            // First pass: look for an existing room whose ground outline holds the midpoint of
            // every new wall. The first such room is handled and the method returns, so at most
            // one room is changed per call.
            List<DrawObject> roomLists = m_scene.getcurhouse().getRoomList();
            foreach (DrawObject item in roomLists)
            {
                Room rm = (Room)item;
                var pts = rm.getgroundpts();

                GraphicsPath pathAll = new GraphicsPath();
                // The ground points are copied into a PointF array for GraphicsPath; with fewer
                // than two points there is no line to add, so the room is skipped.
                PointF[] pointsf = new PointF[rm.getgroundpts().Count];
                if (pointsf.Length < 2)
                {
                    continue;
                }

                for (int j = 0; j < pointsf.Length; j++)
                {
                    pointsf[j] = rm.getgroundpts()[j];
                }
                // AddLines makes an open figure, but IsVisible tests the filled interior, which
                // GDI+ computes as if the figure were closed, so the ground points act as a
                // polygon.
                pathAll.AddLines(pointsf);
                GraphicsPath regeonAll = pathAll;

                bool isAllIn = true;
                foreach (Wall w in lists)
                {
                    PointH start = w.getStartpoint();
                    PointH end = w.getEndpoint();

                    // Only the wall midpoint is tested, e.g. a wall from (0,0) to (100,0) is
                    // checked at (50,0); a wall that crosses the outline but has its midpoint
                    // inside still counts as inside.
                    PointH centerPt = new PointH((start.X + end.X) / 2, (start.Y + end.Y) / 2);

                    // One midpoint outside the outline rules this room out, and the break skips
                    // the remaining walls.
                    if (!regeonAll.IsVisible(centerPt))
                    {
                        isAllIn = false;
                        break;
                    }
                }
                if (!isAllIn)
                {
                    continue;
                }

                PointH _starPoint = lists[0].getStartpoint();//定义起始点
                PointH _endPoint = lists[lists.Count - 1].getEndpoint();

                List<Wall> walls = rm.getwalls();
                // Each result is the drawn walls followed by room walls leading from the first
                // wall's start to the last wall's end, so the drawn line plus that path forms a
                // closed loop.
                List<List<Wall>> outwalls = findroomwalls(_starPoint, _endPoint, lists, walls);
                // With fewer than two chains there are not two sides to build, so New_BuDiMian
                // retries the closing from the last drawn wall alone.
                if (outwalls.Count < 2)
                {
                    New_BuDiMian(lists.Last());
                }
                else
                {
                    // Two or more chains: the old room and its ground are removed, then each chain
                    // with more than three walls becomes a new room.
                    m_scene.getcurhouse().getRoomList().Remove(rm);
                    m_scene.getcurhouse().delObject(rm.getground());
                    foreach (List<Wall> sitem in outwalls)
                    {
                        if (sitem.Count > 3)
                        {
                            Room room = new Room(m_scene, "房间");
                            room.SetWalls(sitem);
                            m_scene.getcurhouse().AddRoom(room);
                        }
                    }
                }
                // Returns after the first room whose outline holds all midpoints, whichever branch
                // ran.
                return;
            }

            #region 画封闭的房间或者找其他的房间

            // Second pass, reached only when no existing room held all the new walls.
            PointH _starPointn = lists[0].getStartpoint();//定义起始点
            PointH _endPointn = lists[lists.Count - 1].getEndpoint();//定义终止点
            // The line closes on itself when the first start equals the last end; it then becomes
            // a room by itself, but needs at least three walls to enclose an area.
            if (_starPointn == _endPointn)
            {
                if(lists.Count<3)
                {
                    return;
                }
                Room room = new Room(m_scene, "房间");
                room.SetWalls(lists);

                m_scene.getcurhouse().AddRoom(room);
            }
            else
            {
                // Otherwise the line is closed against existing walls: getNoSelfWallList supplies
                // the walls to search, and each returned chain is the drawn walls plus walls
                // leading from the first start to the last end.
                List<Wall> noSelfList = m_scene.getNoSelfWallList(lists);
                List<List<Wall>> outwalls = findroomwalls(_starPointn, _endPointn, lists, noSelfList);
                // With no chain at all, New_BuDiMian tries again from the last drawn wall; the
                // loop below then has nothing to do.
                if (outwalls.Count == 0)
                {
                    New_BuDiMian(lists.Last());
                }

                // Each chain is tried in turn as a room: it is added, then kept only if no wall of
                // another chain, outside this chain, has its midpoint inside the new outline. The
                // first kept room ends the loop; a rejected room is removed again with its ground
                // before the next chain is tried, so if every chain is rejected no room remains.
                foreach (List<Wall> item in outwalls)
                {
                    Room room = new Room(m_scene, "房间");
                    room.SetWalls(item);
                    m_scene.getcurhouse().AddRoom(room);

                    #region 判断所有的墙是否在上面  判断新加入的墙的情况  是否可以进行反选  比如增加的厨卫间的墙的页面
                    //所有墙不在上面  比如包含的情况  或者反选优化算法

                    var pts = room.getgroundpts();

                    GraphicsPath pathAll = new GraphicsPath();
                    PointF[] pointsf = new PointF[room.getgroundpts().Count];

                    for (int j = 0; j < pointsf.Length; j++)
                    {
                        pointsf[j] = room.getgroundpts()[j];
                    }
                    pathAll.AddLines(pointsf);
                    GraphicsPath regeonAll = pathAll;

                    bool isAllIn = true;

                    foreach (List<Wall> oitem in outwalls)
                    {
                        if (item == oitem)
                        {
                            continue;
                        }
                        foreach (Wall wi in oitem)
                        {
                            // Walls shared with the candidate chain are skipped because their
                            // midpoints sit on its own outline.
                            if (item.Contains(wi))
                            {
                                continue;
                            }
                            PointH start = wi.getStartpoint();
                            PointH end = wi.getEndpoint();

                            PointH centerPt = new PointH((start.X + end.X) / 2, (start.Y + end.Y) / 2);

                            if (regeonAll.IsVisible(centerPt))
                            {
                                isAllIn = false;
                                break;
                            }
                        }
                        if (!isAllIn)
                        {
                            break;
                        }
                    }

                    #endregion

                    if (isAllIn)
                    {
                        break;
                    }

                    // Rejected: this loop holds a wall of another chain inside it, so it is taken
                    // out again.
                    m_scene.getcurhouse().getRoomList().Remove(room);
                    m_scene.getcurhouse().delObject(room.getground());
                }
            }
            #endregion
        }
        /// <summary>
        /// 重新创建位置
        /// </summary>
        public void New_ReCalAllRooms()
        {
            // Rebuilds rooms from every wall: each wall seeds a search, candidate loops are
            // deduplicated, loops that enclose other looped walls are dropped, and only the
            // survivors get grounds and are added to the house.
            List<Wall> allwalls = m_scene.getWallList();

            //房间墙体列表
            List<Wall> roomWall = new List<Wall>();

            List<Room> roomLists = new List<Room>();
            foreach (Wall item in allwalls)
            {
                PointH _starPoint = item.getStartpoint();
                PointH _endPoint = item.getEndpoint();

                // The wall itself is excluded as the first step, so each result is this wall plus
                // a path from its start round to its end.
                List<List<Wall>> outwalls = findroomwalls(_starPoint, _endPoint, new List<Wall>() { item }, allwalls);
                // Up to five of the shortest loops with at least three walls are kept per wall;
                // ordering by count puts tight loops before loops that go round several rooms.
                foreach (List<Wall> its in outwalls.OrderBy(x => x.Count).Where(x => x.Count > 2).Take(5))
                {
                    if (its != null && its.Count > 2)
                    {
                        // roomWall records each wall that is part of some loop; it is added once
                        // per loop, so the same wall can appear several times, which only repeats
                        // the midpoint test below.
                        roomWall.Add(item);
                        #region 判断是否存在
                        bool isBagIN = false;
                        foreach (Room ri in roomLists)
                        {
                            List<Wall> ways = ri.getwalls();
                            // A loop counts as already present when all walls of an earlier
                            // candidate are in it, so the same room found from each of its walls
                            // is created once; a loop containing all walls of an earlier, smaller
                            // candidate is dropped as well.
                            isBagIN = ways.All(x => its.Contains(x));
                            if (isBagIN)
                            {
                                break;
                            }
                        }

                        if (!isBagIN)
                        {
                            Room room = new Room(m_scene, "房间");
                            // Ground is deferred until the enclosure test below, so rejected
                            // candidates never get one.
                            room.SetWallsNotSetGround(its);
                            roomLists.Add(room);
                        }

                        #endregion
                    }
                }
            }

            //墙体中存在有房间的情况  则取消这个区域
            List<Room> newRooms = new List<Room>();

            // A candidate whose outline, built from its m_GroundCenterPoint list, holds the
            // midpoint of a looped wall it does not own surrounds another room, e.g. the outer
            // boundary of two adjacent rooms, and is discarded.
            foreach (Room rs in roomLists)
            {
                bool isHas = false;

                GraphicsPath roomRegion = CalTool.GetPointsPath(rs.m_GroundCenterPoint);
                foreach (Wall item in roomWall)
                {
                    if (rs.getwalls().Contains(item))
                    {
                        continue;
                    }

                    PointH centerPt = CalTool.Get2PointCenter(item.getStartpoint(), item.getEndpoint());
                    //是否存在 有就抛弃
                    if (roomRegion.IsVisible(centerPt))
                    {
                        isHas = true;
                        break;
                    }
                }
                if (!isHas)
                {
                    newRooms.Add(rs);
                }
            }

            //布地面
            foreach (Room item in newRooms)
            {
                // Grounds are laid only for surviving rooms, then the rooms are added to the
                // house.
                item.SetGround();
                m_scene.getcurhouse().AddRoom(item);
            }
        }

        /// <summary>
        /// 对墙体进行统一检查  重新创建房间
        /// </summary>
        public void New_ReCalAllRooms_1()
        {
            // FindWalls.Cal_Rooms supplies the wall loops; each becomes a room without ground, and
            // rooms that hold the midpoint of one of the walls GetNormanWall returns are skipped.
            List<Wall> allWalls = m_scene.getWallList();

            FindWalls fw = new FindWalls(allWalls);
            List<List<Wall>> rooms = fw.Cal_Rooms();
            List<Room> roomLists = new List<Room>();
            foreach (List<Wall> ri in rooms)
            {
                Room room = new Room(m_scene, "房间");
                room.SetWallsNotSetGround(ri);
                roomLists.Add(room);
            }
            //去掉最外侧的房间
            string configStr = XMLConfig.ReadConfigXMLData("Set_RoomTypeByArea");
            foreach (Room rs in roomLists)
            {
                List<Wall> normalWalls = fw.GetNormanWall(rs.getwalls());

                bool isHas = false;
                foreach (Wall item in normalWalls)
                {
                    PointH cenPt = CalTool.GetPointCenter(item.getStartpoint(), item.getEndpoint());
                    // TestPointInGraph checks the midpoint against the room's outline points; any
                    // hit marks the room as enclosing another wall, so it gets no ground and is
                    // not added.
                    if (CalTool.TestPointInGraph(rs.m_GroundCenterPoint, cenPt))
                    {
                        isHas = true;
                        break;
                    }
                }
                if (isHas)
                {
                    continue;
                }
                // The ground must exist before SetRoomType, which reads its area.
                rs.SetGround();
                m_scene.getcurhouse().AddRoom(rs);
                SetRoomType(configStr, rs.getground());
            }
        }

        #region 设置房间类型 DelRoom 2013-6-14

        /// <summary>
        /// 设置房间类型
        /// </summary>
        /// <param name="configStr"></param>
        /// <param name="ground"></param>
        public void SetRoomType(string configStr,Ground ground)
        {
            // The format follows from the splits: entries separated by '|', each written
            // 'a-b=type'. An empty or missing setting leaves the ground type unchanged.
            if (string.IsNullOrEmpty(configStr))
            {
                return;
            }
            string[] strs = configStr.Split('|');
            if (strs == null || strs.Length == 0)
            {
                return;
            }
            foreach (string si in strs.ToList())
            {
                // Entries without '=' are skipped; only the part after the first '=' is used as
                // the type.
                string[] valArrs = si.Split('=');//取值
                if (valArrs.Length > 1)
                {
                    // A range without '-' is skipped. A range with a leading minus, such as
                    // '-5-3', splits into an empty first part, fails to parse and is skipped too.
                    string[] valAreaArrs = valArrs[0].Split('-');//取值
                    if (valAreaArrs.Length > 1)
                    {
                        double firstNum;
                        double secondNum;

                        #region 取得比较的数据
                        if (!double.TryParse(valAreaArrs[0], out firstNum))
                        {
                            continue;
                        }
                        if (!double.TryParse(valAreaArrs[1], out secondNum))
                        {
                            continue;
                        }

                        // Bounds may be written in either order: '10-5' and '5-10' both give min 5
                        // and max 10.
                        double minNum = Math.Min(firstNum, secondNum);//最小值
                        double maxNum = Math.Max(firstNum, secondNum);//最大值  比如 0-5
                        #endregion
                        float oldAreal = ground.areal;

                        // The range is half-open [min, max) and the first match wins. Example:
                        // with '0-5=A|5-10=B' and area 7.5, the first entry fails because 7.5 is
                        // not below 5, the second holds since 5 <= 7.5 < 10, so the type becomes
                        // 'B'; an area of exactly 5 also gives 'B'.
                        if (minNum <= oldAreal && maxNum > oldAreal)
                        {
                            ground.SetGroundType(valArrs[1]);
                            break;
                        }
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// 补地面 DerRoom 2013-3-24
        /// </summary>
        public void New_BuDiMian(Wall optwall)
        {
            #region 将没有接触的墙 先算出来
            // A zero-length wall cannot bound a room, so nothing is done.
            double lens = CalTool.GetLineLength(optwall.getStartpoint(), optwall.getEndpoint());
            if (lens == 0)
            {
                return;
            }
            List<Wall> walls;
            PointH _sPoint = optwall.getStartpoint();//定义起始点
            PointH _ePoint = optwall.getEndpoint();//定义终止点
            walls = new List<Wall>() { optwall };
            #endregion

            #region 找到房间  进行补丁地面的识别
            PointH start = optwall.getStartpoint();
            PointH end = optwall.getEndpoint();
            PointH _centerPt = CalTool.Get2PointCenter(start, end);
            Room _roomInfo = new Room(m_scene, "房间");
            // Checks whether the wall's midpoint lies in an existing room; _roomInfo is passed by
            // ref so the call can hand back that room in place of the placeholder created above.
            bool inRoom = m_scene.getcurhouse().VALLELIA_CalIsRoomIn(_centerPt, ref _roomInfo);
            if (inRoom)
            {
                List<PointH> _roomInstPt = _roomInfo.YYF_GetRoomIn_Point();//区间点集合

                List<Wall> allwalls = _roomInfo.getwalls();//墙体  存储从内部算进来的点集数据
                //全部墙体集合 包含可以封闭的和不能封闭的
                List<Wall> m_WallList = m_scene.getcurhouse().getWallList(true);
                // Each house wall whose midpoint lies inside the room's point set joins the search
                // set, so walls standing inside the room, not only its boundary, can take part in
                // the new loop; walls already listed are not added twice.
                foreach (Wall ow in m_WallList)
                {
                    PointH _wallPosPT = CalTool.Get2PointCenter(ow.getStartpoint(), ow.getEndpoint());//取得中间点
                    //判断是否存在集合中
                    bool isBag = CalTool.TestPointInGraph(_roomInstPt, _wallPosPT);
                    if (isBag)
                    {
                        if (!allwalls.Contains(ow))
                        {
                            allwalls.Add(ow);
                        }
                    }
                }

                // Chains run from the wall's start to its end through those walls, each beginning
                // with the wall itself.
                List<List<Wall>> _outWalls = findroomwalls(_sPoint, _ePoint, walls, allwalls);
                foreach (List<Wall> _it in _outWalls)
                {
                    // The old room and its ground are removed inside the loop, so this happens
                    // only when at least one chain was found.
                    m_scene.getcurhouse().getRoomList().Remove(_roomInfo);
                    m_scene.getcurhouse().delObject(_roomInfo.getground());
                    // Only chains of four or more walls, the wall itself included, become rooms.
                    if (_it.Count > 3)
                    {
                        Room room = new Room(m_scene, "房间");
                        room.SetWalls(_it);

                        m_scene.getcurhouse().AddRoom(room);
                    }
                }
            }

            #endregion
            else
            {
                // The wall is not inside any room: search the other walls and keep the chain with
                // the fewest walls, so the tightest enclosure is closed.
                List<Wall> noSelfList = m_scene.getNoSelfWallList(walls);
                List<List<Wall>> outwalls = findroomwalls(_sPoint, _ePoint, walls, noSelfList);//取得最近的
                
                List<Wall> roomWalls = outwalls.OrderBy(x=>x.Count).FirstOrDefault();
                // FirstOrDefault gives null when no chain was found; at least three walls are
                // needed to enclose an area.
                if (roomWalls != null && roomWalls.Count > 2)
                {
                    Room room = new Room(m_scene, "房间");
                    room.SetWalls(roomWalls);

                    m_scene.getcurhouse().AddRoom(room);
                }
            }
        }
        /// <summary>
        /// 找到墙的返回
        /// </summary>
        /// <param name="startpt">开始点</param>
        /// <param name="endpt">结束点</param>
        /// <param name="listwalls">开始时候的墙体</param>
        /// <param name="otherwalls">除了自身选择的墙体</param>
        /// <returns></returns>
        public List<List<Wall>> findroomwalls(PointH startpt, PointH endpt, List<Wall> listwalls, List<Wall> otherwalls)
        {
            //输出定义
            List<List<Wall>> outwalls = new List<List<Wall>>();
            // pts is seeded with the start point and FindPtShareWall only reads it, so it marks
            // the start as a point the search must not return to.
            List<PointH> pts = new List<PointH>();
            pts.Add(startpt);
            // listwalls[0] is the excluded wall for the first step, so listwalls must be
            // non-empty; results are appended to outwalls, which is returned as found and may be
            // empty.
            FindPtShareWall(startpt, endpt, listwalls, otherwalls, pts, listwalls[0], ref outwalls);

            int lencount = outwalls.Count;

            return outwalls;     
        }

        /// <summary>
        /// 通过轨迹进行墙体的取得
        /// </summary>
        /// <param name="startpt">开始点</param>
        /// <param name="endpt">结束点</param>
        /// <param name="listwalls">取得的墙数据</param>
        /// <param name="otherwalls">除了已经有的墙体数据  查找围起来的墙体数据</param>
        /// <param name="pts">经过的点数据</param>
        /// <param name="exceptwall">除外墙数据</param>
        /// <param name="outwalls">在允许的数据范围</param>
        /// <returns></returns>
        public bool FindPtShareWall(PointH startpt, PointH endpt, List<Wall> listwalls, List<Wall> otherwalls, List<PointH> pts, Wall exceptwall, ref List<List<Wall>> outwalls)
        {
            // Depth-first search: each wall touching startpt, except the one just walked, either
            // completes a chain at endpt or is followed from its other end with copies of the
            // lists.
            foreach (Wall w in otherwalls)
            {
                //判断是否同一个墙体
                if (w == exceptwall)
                {
                    continue;
                }
                //判断是否存在开始点和结束
                if (w.getStartpoint() == startpt || w.getEndpoint() == startpt)
                {
                    //判断点是否存在
                    if (w.GetOtherPoint(startpt, false) == null)
                    {
                        // If a wall touching the current point yields no other point, or its other
                        // point is the original start, this level stops with false and the walls
                        // after it in otherwalls are not tried.
                        return false;
                    }
                    //判断起始点是否存在
                    if (pts.Contains(w.GetOtherPoint(startpt, false)))
                    {
                        return false;
                    }
                    //判断是否等于结束点  如果是结束点不会在里面找出来  深度遍历
                    if (w.GetOtherPoint(startpt, false) == endpt)
                    {
                        // Reaching endpt records a copy of the path plus this wall and continues,
                        // so all chains ending here are collected. Example: drawn wall A from P to
                        // Q, with walls B (P to R) and C (R to Q): from P, B leads to R, the
                        // recursive call at R finds C ending at Q, and [A, B, C] is recorded.
                        List<Wall> finallist = new List<Wall>();
                        foreach (Wall w1 in listwalls)
                        {
                            finallist.Add(w1);
                        }
                        finallist.Add(w);
                        outwalls.Add(finallist);
                        continue;
                    }
                    //将当前墙数据传入找到下一个墙的点
                    List<Wall> nlistwalls = new List<Wall>();
                    foreach (Wall w1 in listwalls)
                    {
                        nlistwalls.Add(w1);
                    }
                    nlistwalls.Add(w);
                    List<Wall> notherwalls = new List<Wall>();
                    foreach (Wall w1 in otherwalls)
                    {
                        if (w1 == w)
                        {
                            continue;
                        }
                        notherwalls.Add(w1);
                    }
                    // The search continues from the far end of w, with w as the wall not to step
                    // back over.
                    if (FindPtShareWall(w.GetOtherPoint(startpt, false), endpt, nlistwalls, notherwalls, pts, w, ref outwalls) == true)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// 连接所有墙体到地面
        /// </summary>
        public void linkwallstoground()
        {

        }
        #endregion

        #region 对于的键盘的关闭 以及微调
        public override void New_KeyDown(string keydown)
        {
            // Key names are compared in lower case; the digit test uses the same string.
            keydown = keydown.ToLower();
            int len = 0;
            //尺寸变化
            if (int.TryParse(keydown, out len) && m_CurWall != null && m_CurWall.m_textline != null)
            {
                bool txtVis = m_CurWall.m_textline.showtxt.Visible;
                if (!txtVis)
                {
                    m_CurWall.YYFMouseClickWallOperate = this;
                    m_CurWall.N_TextBoxIsUp = 2;
                    m_CurWall.New_SetShowDim(true, true);

                    m_CurWall.m_textline.New_TxtBox_ShowMyContext = true;
                    m_CurWall.m_textline.New_TxtBoxContext = keydown;

                    redraw();

                    m_CurWall.m_textline.showtxt.Focus();
                }
            }

            // Escape always clears the scene's guide lines and pending first point, and ends wall
            // creation only if it is in progress.
            if (keydown == "escape")
            {
                m_scene.XLine = 0;
                m_scene.YLine = 0;
                m_scene.YF_AddFirstPoint=null;
                if (m_CreateState == WALL_CREATE_STATE.WALL_CREATE_NEXT
                    || m_CreateState == WALL_CREATE_STATE.WALL_CREATE_FIRST
                    )
                {
                    #region 重新计算点和墙的关系
                    // In the NEXT state the joins at the current wall's start point are
                    // recalculated before the wall reference is dropped.
                    if (m_CreateState == WALL_CREATE_STATE.WALL_CREATE_NEXT)
                    {
                        PointH pt = m_CurWall.getStartpoint();
                        PointWallreCal(pt);
                    }
                    #endregion
                    if (m_CurWall != null)
                    {
                        if (m_CurWall.m_textline != null)
                        {
                            m_CurWall.m_textline.showtxt.Visible = false;
                            m_CurWall.m_textline.m_IsAddTxtLine = false;
                        }
                        m_CurWall = null;
                    }
                    // The state is set to FINISH before FinishCreate runs.
                    m_CreateState = WALL_CREATE_STATE.WALL_CREATE_FINISH;
                    m_scene.New_SetAngle(false);
                    FinishCreate();
                    redraw();
                }
            }
            else if (keydown == "space")
            {
                m_scene.New_ShowAng_IsShowTxt = true;
                m_scene.New_ShowAng_TxtBox.ImeMode = ImeMode.Disable;
                m_scene.New_ShowAng_TxtBox.Focus();
                m_scene.New_ShowAng_TxtBox.SelectAll();
                m_scene.draw();
            }
            else if (keydown == "up")
            {
                // Arrow keys nudge the selected wall by one unit: its center is the old point and
                // a point one unit away the new one; up subtracts 1 from Y, down adds 1, and left
                // and right change X.
                if (m_CurWall == null)
                {
                    return;
                }
                m_scene.YYF_AddShowGrandPoints(null);

                //将墙中心直接赋值   2013-8-20 0.1
                PointH temp = m_CurWall.New_CalCenter();
                PointH p1 = new PointH(temp.X, temp.Y - 1);
                KeyMoveWall(m_CurWall, temp, p1);
            }
            else if (keydown == "down")
            {
                if (m_CurWall == null)
                {
                    return;
                }
                m_scene.YYF_AddShowGrandPoints(null);

                //将墙中心直接赋值   2013-8-20 0.1
                PointH temp = m_CurWall.New_CalCenter();
                PointH p1 = new PointH(temp.X, temp.Y + 1);
                KeyMoveWall(m_CurWall, temp, p1);
            }
            else if (keydown == "left")
            {
                if (m_CurWall == null)
                {
                    return;
                }
                m_scene.YYF_AddShowGrandPoints(null);

                //将墙中心直接赋值   2013-8-20 0.1
                PointH temp = m_CurWall.New_CalCenter();
                PointH p1 = new PointH(temp.X - 1, temp.Y);
                KeyMoveWall(m_CurWall, temp, p1);
            }
            else if (keydown == "right")
            {
                if (m_CurWall == null)
                {
                    return;
                }
                m_scene.YYF_AddShowGrandPoints(null);

                //将墙中心直接赋值   2013-8-20 0.1
                PointH temp = m_CurWall.New_CalCenter();
                PointH p1 = new PointH(temp.X + 1, temp.Y);
                KeyMoveWall(m_CurWall, temp, p1);
            }            
        }
        /// <summary>
        /// 按键移动墙 直接平移  不进行放大  2013-7-22
        /// </summary>
        public void KeyMoveWall(Wall curwall,PointH oldPT, PointH newPT)
        {
            // No nudging while a wall chain is being drawn or the first point of an alone wall is
            // being placed.
            if (m_CreateState == WALL_CREATE_STATE.WALL_CREATE_NEXT
                    || m_CreateState == WALL_CREATE_STATE.Wall_Create_AloneWall_First)
            {
                return;
            }
            // Normal walls move with YYF_NewWallMove and then have their dimensions set again;
            // alone walls use their own move; other types are only redrawn.
            if (m_CurWall.N_WallType == WallType.Normal_Wall)
            {
                this.YYF_NewWallMove(oldPT, newPT, m_CurWall);
                SetDim(m_CurWall, false);
            }
            else if (m_CurWall.N_WallType == WallType.Alone_Wall)
            {
                YYF_NewWallMove_AloneWall(oldPT, newPT, m_CurWall);
            }
            // Focus goes back to the drawing panel so further keys reach it.
            m_scene.m_drawpanel.Focus();
            m_scene.draw();
        }
        #endregion

        #region 在绘保存文件的时候计算面积数据  2013-7-21
        /// <summary>
        /// Rooms without ground add nothing. m_Areal keeps the raw sum and N_HouseArea the sum
        /// rounded to two decimals, e.g. grounds of 10.126 and 20.1 give 30.226 and 30.23.
        /// </summary>
        public void New_ReCallAreals()
        {
            if (m_scene.getcurhouse() != null)
            {
                float allore = 0;
                House house = m_scene.getcurhouse();
                List<DrawObject> R_ROomList = house.getRoomList();
                foreach (DrawObject item in R_ROomList)
                {
                    Room rs = (Room)item;
                    if (rs.getground() != null)
                    {
                        allore += rs.getground().areal;
                    }
                }

                m_scene.m_Areal = allore;
                m_scene.N_Paramets.N_HouseArea = (float)Math.Round(allore, 2);
            }
        }
        #endregion

        #region 数据转换相关

        #region 处理旧文件XML数据  只有墙体数据  DetaWall
        /// <summary>
        /// 从旧的XML数据中绘制wall对象
        /// </summary>
        public void New_ReadOldFile(List<OldWallDT> oldwall)
        {
            if (oldwall == null || oldwall.Count < 0)
            {
                return;
            }
            // Walls are added one by one, with Application.DoEvents letting the window process
            // messages during a long import; repair (ReCalAll) and the room rebuild follow only
            // once all walls are in.
            foreach (OldWallDT item in oldwall)
            {
                Application.DoEvents();
                YYF_DrawWall(item);
            }
            //墙体修复
            ReCalAll();
            //重画房间
            New_ReCalAllRooms_1();
        }
        /// <summary>
        /// 创建新墙
        /// </summary>
        /// <param name="item"></param>
        public void YYF_DrawWall(OldWallDT item)
        {
            //开始点转变值
            PointH p1 = CalTool.PointFToPointH(item.StartPT);
            // Source points are converted and then rounded to 0 decimals so imported ends can meet
            // exactly.
            PointH p2 = CalTool.PointFToPointH(item.EndtPT);
            //开始点位置约束
            PointH myEndpoint = CalTool.PointH_Round(p1, 0);
            PointH curEndpoint = CalTool.PointH_Round(p2, 0);

            // The start snaps to a nearby catch point within half the wall width; if it moved, the
            // end is pulled onto the same X or Y when within 2 units. Example: the start snaps to
            // (100,200) and the end is (300,201): |201-200| <= 2, so the end becomes (300,200).
            PointH catchPt = YYF_CenterCatchPoint(myEndpoint, item.WallWidth / 2, false);
            if (catchPt != myEndpoint)
            {
                #region 对齐
                if (Math.Abs(catchPt.X - curEndpoint.X) <= 2)
                {
                    curEndpoint.X = catchPt.X;
                }
                if (Math.Abs(catchPt.Y - curEndpoint.Y) <= 2)
                {
                    curEndpoint.Y = catchPt.Y;
                }
                #endregion
            }
            //结束点取得
            PointH newPT = YYF_CenterCatchPoint(curEndpoint, item.WallWidth / 2, false);
            // The end snaps the same way, and the start is then aligned to the snapped end with
            // the same 2-unit tolerance.
            if (newPT != curEndpoint)
            {
                #region 对齐
                if (Math.Abs(newPT.X - catchPt.X) <= 2)
                {
                    catchPt.X = newPT.X;
                }
                if (Math.Abs(newPT.Y - catchPt.Y) <= 2)
                {
                    catchPt.Y = newPT.Y;
                }
                #endregion
            }

            Wall nWall = NewWall();
            nWall.N_Cx2dName = item.ClassName;
            nWall.wallwidth = item.WallWidth;
            nWall.wallheight = item.WallHeight;
            nWall.setstartPoint(catchPt);
            nWall.setendPoint(newPT);
            nWall.Fill_Center_Wall();
            // Walls that collapse to zero length after snapping are not added.
            double ptLen = CalTool.GetLineLength(nWall.getStartpoint(), nWall.getEndpoint());
            // 首先判断墙体是否满足要求
            if (ptLen > 0)
            {
                addWall(nWall);
            }
        }
        #endregion

        #endregion

        #region 处理设置每堵墙当前墙的上下左右的标志 N_SetSign 2013-1-17

        /// <summary>
        /// 处理设置每堵墙当前墙的上下左右的标志 
        /// </summary>
        public void N_SetSign(List<Wall> calWall)
        {
            // Each wall's flags are reset and recomputed from the walls sharing its endpoints;
            // calWall holds the wall itself too, so it is counted among those walls.
            foreach (Wall item in calWall)
            {
                //设置每个墙的初始值
                item.N_Sign_Shang = 0;
                item.N_Sign_Xia = 0;
                item.setLeftSide(false);
                item.setRightSide(false);
                PointH cur_Start_PT = item.getStartpoint();
                PointH cur_End_PT = item.getEndpoint();

                List<Wall> leftTopWall = YYF_GetWallByPoint(cur_Start_PT, calWall);
                List<Wall> rihtBotWall = YYF_GetWallByPoint(cur_End_PT, calWall);

                // A count of 1 means only the wall itself is at that endpoint, i.e. a free end.
                if (leftTopWall.Count == 1)
                {
                    item.setLeftSide(true);
                }
                if (rihtBotWall.Count == 1)
                {
                    item.setRightSide(true);
                }

                // SetSign returns 1 or 3 for the start and 2 or 4 for the end, or 0 if no lower
                // wall joins there.
                int leftSign = SetSign(leftTopWall, item, true);
                int rightSign = SetSign(rihtBotWall, item, false);


                // With both ends joined, SetSign has written 1 and then 2 into N_Sign_Shang, and 3
                // replaces that here to mark both ends; codes 3 and 4 do the same for N_Sign_Xia.
                // Example: the start returns 1 and the end returns 2, so N_Sign_Shang ends as 3.
                if (leftSign != 0 && rightSign != 0)
                {
                    if (leftSign == 1 && rightSign == 2 || leftSign == 2 && rightSign == 1)
                    {
                        item.N_Sign_Shang = 3;
                    }
                    if (leftSign == 3 && rightSign == 4 || leftSign == 4 && rightSign == 3)
                    {
                        item.N_Sign_Xia = 3;
                    }

                }
            }

        }
        #endregion
        #region 打标签方法 2013-1-17(参数,开始和结束点指定,允许点连接的墙的数据集) 返回值填充标志值返回值最后确实连接墙的数据的标志值

        /// <summary>
        /// 打标签方法
        /// </summary>
        /// <param name="allwall">允许点连接的墙的数据集</param>
        /// <param name="optwall">需要判断的墙</param>
        /// <param name="isStart">是开始点还是结束点</param>
        /// <returns>标志值</returns>
        public int SetSign(List<Wall> allwall, Wall optwall, bool isStart)
        {
            // _CoSPX and _CoSPY are the wall's two corner points at the chosen end, from the
            // side-2 and side-1 getters respectively.
            PointH _SP;
            PointH _CoSPY;
            PointH _CoSPX;
            if (isStart)
            {
                _SP = optwall.getStartpoint();
                _CoSPY = optwall.getstart1point();
                _CoSPX = optwall.getstart2point();
            }
            else
            {
                _SP = optwall.getEndpoint();
                _CoSPY = optwall.getend1point();
                _CoSPX = optwall.getend2point();
            }

            int _ReturnStr = 0;

            // Only neighbours strictly lower than this wall are considered; the first lower
            // neighbour sharing the endpoint decides and stops the loop, whether or not a corner
            // matched.
            float curHeight = optwall.wallheight;
            //遍历墙的集合
            foreach (Wall wall in allwall)
            {
                if (optwall == wall)//本身的墙不进行遍历
                {
                    continue;
                }
                float _VolueHeigth = wall.wallheight;
                if (curHeight > _VolueHeigth)//比较高度
                {
                    if (wall.getStartpoint() == _SP)
                    {
                        PointH _OPRX = wall.getstart2point();
                        PointH _OPLY = wall.getstart1point();
                        // The side-2 corner meeting either corner of the neighbour sets
                        // N_Sign_Shang to 1 at the start or 2 at the end, and returns the same
                        // code.
                        if (_CoSPX == _OPRX || _CoSPX == _OPLY)
                        {
                            if (isStart)
                            {
                                optwall.N_Sign_Shang = 1;
                                _ReturnStr = 1;
                            }
                            else
                            {
                                optwall.N_Sign_Shang = 2;
                                _ReturnStr = 2;
                            }
                        }
                        // The side-1 corner sets N_Sign_Xia; if both corners match, the Xia code 3
                        // or 4 is returned while both flags stay set.
                        if (_CoSPY == _OPRX || _CoSPY == _OPLY)
                        {
                            if (isStart)
                            {
                                optwall.N_Sign_Xia = 1;
                                _ReturnStr = 3;
                            }
                            else
                            {
                                optwall.N_Sign_Xia = 2;
                                _ReturnStr = 4;
                            }
                        }
                        break;
                    }
                    else if (wall.getEndpoint() == _SP)
                    {
                        PointH _OPRX = wall.getend2point();
                        PointH _OPLY = wall.getend1point();
                        if (_CoSPX == _OPRX || _CoSPX == _OPLY)
                        {
                            if (isStart)
                            {
                                optwall.N_Sign_Shang = 1;
                                _ReturnStr = 1;
                            }
                            else
                            {
                                optwall.N_Sign_Shang = 2;
                                _ReturnStr = 2;
                            }
                        }
                        if (_CoSPY == _OPLY || _CoSPY == _OPRX)
                        {
                            if (isStart)
                            {
                                optwall.N_Sign_Xia = 1;
                                _ReturnStr = 3;
                            }
                            else
                            {
                                optwall.N_Sign_Xia = 2;
                                _ReturnStr = 4;
                            }
                        }
                        break;
                    }
                }
            }
            // 0 means no lower neighbour shares a corner, including when allwall holds only
            // optwall.
            return _ReturnStr;
        }
        #endregion
        #region 按墙线的端点取得墙体的数据集 2012-1-17

        /// <summary>
        /// 取得点附近所有墙体的数据
        /// </summary>
        /// <param name="curpoint">当前点</param>
        /// <param name="allwall">所有墙体数据</param>
        /// <returns></returns>
        public List<Wall> YYF_GetWallByPoint(PointH curpoint, List<Wall> allwall)
        {
            // Collects walls with an endpoint equal to curpoint and, as a side effect, records on
            // each matched wall which end matched (Y_StartOrEnd) and its far end
            // (Y_StarOrEnd_Point).
            List<Wall> result = new List<Wall>();
            //遍历所有墙体
            foreach (Wall w in allwall)
            {
                #region 对起始点在同一个位置的计算
                //如果相同用开始点的另一个点进行计算  同时赋值
                if (w.getStartpoint().Equals(curpoint))
                {
                    w.Y_StartOrEnd = true;
                    w.Y_StarOrEnd_Point = w.getEndpoint();
                    // Contains avoids repeats if allwall lists a wall twice; a wall with both ends
                    // at curpoint is taken by the start branch only.
                    if (!result.Contains(w))
                    {
                        result.Add(w);
                    }

                }
                else if (w.getEndpoint().Equals(curpoint))
                {
                    w.Y_StartOrEnd = false;
                    w.Y_StarOrEnd_Point = w.getStartpoint();
                    if (!result.Contains(w))
                    {
                        result.Add(w);
                    }

                }
                #endregion
            }
            return result;
        }
        #endregion


        #region 所有重绘方法

        public override void New_ReSetOption()
        {
            // Any creation in progress is forgotten by putting the tool back into the finished
            // state.
            m_CreateState = WALL_CREATE_STATE.WALL_CREATE_FINISH;
        }

        public override void New_CalData(string methodName)
        {

            // CalSign recomputes flags for the house's walls from getWallList(true), CalSplicSign
            // for the scene's N_SplicWallData; other names do nothing.
            if (methodName == "CalSign")//计算墙体的字段
            {
                List<Wall> walls = m_scene.getcurhouse().getWallList(true);
                N_SetSign(walls);
            }
            else if (methodName == "CalSplicSign")//拼接墙体
            {
                List<Wall> walls = m_scene.N_SplicWallData;
                N_SetSign(walls);
            }
        }

        public override void AddLock(bool isadd)
        {
            // Without a current wall the lock request is ignored.
            if (m_CurWall != null)
            {
                m_CurWall.SetLock(isadd);
            }
        }
        #region 独立墙处理  DelWall 2013-6-14
        /// <summary>
        /// 独立墙设置尺寸
        /// </summary>
        /// <param name="showtxt"></param>
        /// <param name="cursusp"></param>
        public void Set_AloneWall_Dim(bool showtxt,Wall cursusp)
        {
            // Temporary objects are cleared first so the dimension lines added below replace
            // earlier ones.
            m_scene.ResetTempObject();
            PointH _houseCenterPt = cursusp.New_CalCenter();
            List<PointH> _RoomInInstPt_All = new List<PointH>();
            NewTextLine();

            bool inGround = m_scene.getcurhouse().New_TestPointInGround(_houseCenterPt, ref _RoomInInstPt_All);
            if (inGround)
            {
                // The first outline point is appended again so the ground outline is closed for
                // the distance search.
                _RoomInInstPt_All.Add(_RoomInInstPt_All[0]);

                //x坐标取得
                #region 首先计算并赋值变量
                List<PointH> _allwallptlist = new List<PointH>();
                RectangleF _allrect = cursusp.getRect();

                //Y坐标取得
                PointH _centerPTs1 = CalTool.GetPointCenter(cursusp.getstart1point(), cursusp.getend1point());
                PointH _centerPTs2 = CalTool.GetPointCenter(cursusp.getstart2point(), cursusp.getend2point());
                // Four reference points: the wall's start and end and the midpoints of its two
                // long sides; the inline labels name screen positions.
                _allwallptlist.Add(cursusp.getStartpoint());//左上
                _allwallptlist.Add(_centerPTs2);//右上
                _allwallptlist.Add(cursusp.getEndpoint());//左下
                _allwallptlist.Add(_centerPTs1);//右下

                #region 手工优化的代码
                PointH pti_1 = _allwallptlist[0].Clone();
                PointH pti_1c = new PointH();
                double _Min_1 = 0;
                // GetMinLength returns through ref a cross point and a distance, worked out from
                // the outline, this reference point and the wall center; New_AddText turns them
                // into a dimension line.
                GetMinLength(_RoomInInstPt_All, pti_1, _houseCenterPt, ref pti_1c, ref _Min_1);

                New_AddText(textlen_1, showtxt, pti_1, pti_1c, _Min_1);

                // Removing the handler before adding it keeps exactly one subscription, however
                // often this method runs.
                textlen_1.showtxt.KeyUp -= new KeyEventHandler(ReSetPostion_1);
                textlen_1.showtxt.KeyUp += new KeyEventHandler(ReSetPostion_1);

                #region 第二件标注

                PointH pti_2 = _allwallptlist[1].Clone();
                PointH pti_2c = new PointH();
                double _Min_2 = 0;
                GetMinLength(_RoomInInstPt_All, pti_2, _houseCenterPt, ref pti_2c, ref _Min_2);

                New_AddText(textlen_2, showtxt, pti_2, pti_2c, _Min_2);

                textlen_2.showtxt.KeyUp -= new KeyEventHandler(ReSetPostion_2);
                textlen_2.showtxt.KeyUp += new KeyEventHandler(ReSetPostion_2);


                #endregion

                #region 第三件标注

                PointH pti_3 = _allwallptlist[2].Clone();
                PointH pti_3c = new PointH();
                double _Min_3 = 0;
                GetMinLength(_RoomInInstPt_All, pti_3, _houseCenterPt, ref pti_3c, ref _Min_3);

                New_AddText(textlen_3, showtxt, pti_3, pti_3c, _Min_3);

                textlen_3.showtxt.KeyUp -= new KeyEventHandler(ReSetPostion_3);
                textlen_3.showtxt.KeyUp += new KeyEventHandler(ReSetPostion_3);


                #endregion

                #region 第四件标注

                PointH pti_4 = _allwallptlist[3].Clone();
                PointH pti_4c = new PointH();
                double _Min_4 = 0;
                GetMinLength(_RoomInInstPt_All, pti_4, _houseCenterPt, ref pti_4c, ref _Min_4);

                New_AddText(textlen_4, showtxt, pti_4, pti_4c, _Min_4);

                textlen_4.showtxt.KeyUp -= new KeyEventHandler(ReSetPostion_4);
                textlen_4.showtxt.KeyUp += new KeyEventHandler(ReSetPostion_4);


                #endregion
                #endregion
            }
            #endregion
            #region 标注中间的

            // Both branches leave the middle dimension's text line off; the dimension is still
            // placed between the wall ends at the center and added as a temporary object.
            if (showtxt)
            {
                textlen_center.m_IsAddTxtLine = false;//中间的标注不显示
            }
            else
            {
                textlen_center.m_IsAddTxtLine = false;
            }
            textlen_center.startPt = cursusp.getStartpoint();
            textlen_center.endPt = cursusp.getEndpoint();
            textlen_center.positionPt = _houseCenterPt;
            textlen_center.DimSetting();
            m_scene.AddTempObject(textlen_center);
            #endregion
        }
        /// <summary>
        /// 新增加文本
        /// </summary>
        /// <param name="optline"></param>
        /// <param name="showtxt"></param>
        /// <param name="pt"></param>
        /// <param name="ptCross"></param>
        /// <param name="ptLen"></param>
        private void New_AddText(BrileZo.TextLine optline, bool showtxt, PointH pt, PointH ptCross, double ptLen)
        {
            // A zero distance gives no dimension: the line is not added and its text box is
            // hidden.
            if (ptLen !=0 )
            {
                #region wall_1 
                #region m_textline 外墙 距离
                // The dimension runs from the reference point to the cross point, labelled at
                // their midpoint; showtxt decides whether its text line is added.
                optline.startPt = pt.Clone();
                optline.endPt = ptCross.Clone();
                optline.positionPt = CalTool.Get2PointCenter(pt, ptCross);
                optline.DimSetting();

                if (showtxt)
                {
                    optline.m_IsAddTxtLine = true;
                }
                else
                {
                    optline.m_IsAddTxtLine = false;
                }
                m_scene.AddTempObject(optline);
                #endregion
                #endregion
            }
            else
            {
                optline.showtxt.Visible = false;
            }
 
        }
        #endregion

        #endregion
    }
}
