/*
 * Moves a selected wall sideways to follow the mouse, and repairs the walls joined at each of its
 * ends so the plan stays connected. N_YYF_NewWallMove projects the mouse onto a fixed line through
 * the wall's centre and refuses moves that would lay the wall along another wall. It then calls
 * YYF_MoveWallGetNexOpt once per end, which picks an integer command code (0 to 6) and a target
 * point. The codes decide which helper runs: neighbours are stretched or trimmed to a new joint,
 * or connector walls are created with YYFAddWall and added to the rooms they border. Every helper
 * adds touched rooms to a shared NeedRecaltRooms list, and each completed move sets the current
 * wall's endpoints and recalculates the house.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ScenseBase;
using SelbeRio;
using SymeVex;
using NordeRio;
using GARVILIO;
using PrisaRel;
namespace ElteRel
{
    public partial class WallOperate : BaseOperate
    {
        #region 原有德方法
        /// <summary>
        /// 获取平移修改得的墙体
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="NewStartPT"></param>
        /// <param name="NewEndPT"></param>
        /// <param name="ISXORY"></param>
        /// <param name="StartPTWalls"></param>
        /// <param name="StartOptComm"></param>
        /// <param name="StartCrossPT"></param>
        /// <param name="wallThick"></param>
        /// <returns></returns>
        private Wall YYF_MoveWallGetNexOpt(float x, float y, PointH NewStartPT, PointH NewEndPT, bool ISXORY,
            List<Wall> StartPTWalls, ref int StartOptComm, ref PointH StartCrossPT, float wallThick = 200)
        {
            //优化：根据平移方向来判定是求 交点、 还是求补偿墙
            Wall OptWall = new Wall(m_scene, "wall");
            // Each neighbour joined at this end is tested in list order. Codes 2 and 4 stop the
            // loop at once. The other branches keep looping, so a later neighbour can overwrite
            // OptWall, StartCrossPT and StartOptComm set by an earlier one.
            foreach (Wall item in StartPTWalls)
            {
                PointH Cross = new PointH();
                // Intersects the moved wall's new line with this neighbour's line. When no
                // crossing is found, control goes to the compensation branch further down.
                bool Has = CalTool.YYFGet2LineCrossPt(NewStartPT, NewEndPT, item.getStartpoint(), item.getEndpoint(), true, ref Cross);
                if (Has)
                {
                    // The distance is measured from the crossing to the neighbour's
                    // Y_StarOrEnd_Point. With wallThick 140 (half of a 240 thickness plus 20), a
                    // crossing 100 away gives code 2 and the loop stops.
                    double Dis = CalTool.GetLineLength(Cross, item.Y_StarOrEnd_Point);
                    if (Dis <= wallThick)
                    {
                        StartOptComm = 2;
                        OptWall = item;
                        // The joint stays at the neighbour's own point rather than at the
                        // crossing, so code 2 pins this end to where the neighbour already meets
                        // it.
                        StartCrossPT = item.Y_StarOrEnd_Point;
                        break;
                    }
                    // With a single neighbour and a crossing farther away than wallThick, code 4
                    // stores the crossing itself. The callers later stretch or shorten that
                    // neighbour to meet the moved wall there.
                    if (StartPTWalls.Count == 1)
                    {
                        OptWall = item;
                        StartCrossPT = Cross;
                        StartOptComm = 4;
                        break;
                    }
                    else
                    {
                        bool ISOnLine = CalTool.Get_PointInLine(item.getStartpoint(), item.getEndpoint(), Cross);
                        float MouseCur_Dis = 0;
                        PointH pt = CalTool.GetClosePt(item.getStartpoint(), item.getEndpoint(), Cross, false, ref MouseCur_Dis);
                        // The crossing counts as lying on this neighbour only when GetClosePt
                        // reports it at most 20 units from the segment. Farther crossings leave
                        // all outputs untouched for this neighbour.
                        if (MouseCur_Dis <= 20)
                        {
                            ISOnLine = true;
                        }
                        else
                        {
                            ISOnLine = false;
                        }

                        if (ISOnLine)
                        {
                            // ISXORY true means the move is mainly along X, so only x is compared
                            // with wallThick. A move of at least wallThick gives code 1 with the
                            // neighbour's joined endpoint shifted by x. A smaller move gives code
                            // 6 with the crossing, and code 6 makes the caller abort the whole
                            // move.
                            if (ISXORY)
                            {
                                // For example, with wallThick 140 and x = -150, |x| is 150, so a
                                // joined start point at (500,0) yields StartCrossPT (350,0) and
                                // code 1.
                                if (Math.Abs(x) >= wallThick)
                                {
                                    OptWall = item;
                                    if (item.Y_StartOrEnd)
                                    {
                                        //起始点处理
                                        StartCrossPT = new PointH(item.getStartpoint().X + x, item.getStartpoint().Y);
                                    }
                                    else
                                    {
                                        StartCrossPT = new PointH(item.getEndpoint().X + x, item.getEndpoint().Y);
                                    }
                                    //平移命令 - 起始点交点在线上 - 与起始点链接
                                    StartOptComm = 1;
                                }
                                else
                                {
                                    OptWall = item;
                                    StartCrossPT = Cross;
                                    StartOptComm = 6;
                                }
                            }
                            else
                            {
                                // Same rule as the X branch, but y is compared with wallThick and
                                // added to the joined endpoint's Y coordinate.
                                if (Math.Abs(y) >= wallThick)
                                {
                                    OptWall = item;
                                    if (item.Y_StartOrEnd)
                                    {
                                        //起始点处理
                                        StartCrossPT = new PointH(item.getStartpoint().X, item.getStartpoint().Y + y);
                                    }
                                    else
                                    {
                                        StartCrossPT = new PointH(item.getEndpoint().X, item.getEndpoint().Y + y);
                                    }
                                    //平移命令 - 起始点交点在线上 - 与起始点链接
                                    StartOptComm = 1;
                                }
                                else
                                {
                                    OptWall = item;
                                    StartCrossPT = Cross;
                                    StartOptComm = 6;
                                }
                            }
                        }
                    }
                }
                else
                {
                    //鼠标移动的方向与补偿墙的方向不平行
                    //总结：在与他们的交点不在他们身上的时候才考虑补偿
                    if (ISXORY)
                    {
                        //移动与选中的墙 X轴方向不相交   补偿的时候 就要考虑是否超过自己了
                        if (StartPTWalls.Count <= 2)
                        {
                            // Applies only to ends with one or two neighbours where no crossing
                            // was found. A move of at least wallThick shifts the neighbour's
                            // joined endpoint by x and gives code 3, unless an earlier neighbour
                            // already set code 6 or 1, which keeps priority. A shorter move sets
                            // code 6.
                            if (Math.Abs(x) >= wallThick)
                            {
                                if (StartOptComm != 6 && StartOptComm != 1)
                                {
                                    if (item.Y_StartOrEnd)
                                    {
                                        StartCrossPT = new PointH(item.getStartpoint().X + x, item.getStartpoint().Y);
                                    }
                                    else
                                    {
                                        StartCrossPT = new PointH(item.getEndpoint().X + x, item.getEndpoint().Y);
                                    }
                                    OptWall = item;
                                    StartOptComm = 3;
                                }
                            }
                            else
                            {
                                StartOptComm = 6;
                            }
                        }
                    }
                    else
                    {
                        // Y-direction twin of the branch above: y is tested and added to the Y
                        // coordinate.
                        if (StartPTWalls.Count <= 2)
                        {
                            if (Math.Abs(y) >= wallThick)
                            {
                                if (StartOptComm != 6 && StartOptComm != 1)
                                {
                                    if (item.Y_StartOrEnd)
                                    {
                                        StartCrossPT = new PointH(item.getStartpoint().X, item.getStartpoint().Y + y);
                                    }
                                    else
                                    {
                                        StartCrossPT = new PointH(item.getEndpoint().X, item.getEndpoint().Y + y);
                                    }
                                    OptWall = item;
                                    StartOptComm = 3;
                                }
                            }
                            else
                            {
                                StartOptComm = 6;
                            }
                        }
                    }
                }
            }
            // After the loop, an end joined to exactly two walls is checked again unless code 2
            // was chosen. If those two walls are collinear, the crossing with the first of them
            // replaces the earlier result and the code becomes 5.
            if (StartPTWalls.Count == 2 && StartOptComm !=2)
            {
                // The radian angle is scaled by 57.3 and truncated to int. π gives 180.01, which
                // becomes 180, and 0 gives 0. A result such as 179.9 truncates to 179 and does not
                // count as collinear.
                int Ang = (int)(CalTool.Get2LineAngle(StartPTWalls[0].getStartpoint(), StartPTWalls[0].getEndpoint(), StartPTWalls[1].getStartpoint(), StartPTWalls[1].getEndpoint()) * 57.3);
                if (Ang == 0 || Ang == 180)
                {
                    PointH Cross = new PointH();
                    bool Has = CalTool.Get2LineCrossPt(NewStartPT, NewEndPT, StartPTWalls[0].getStartpoint(), StartPTWalls[0].getEndpoint(), true, ref Cross);
                    if (Has)
                    {
                        StartCrossPT = Cross;
                        // Code 5 carries the crossing point; the callers move every neighbour at
                        // this end onto it.
                        StartOptComm = 5;
                    }
                }
            }
            // When the list is empty or no branch assigns it, the Wall constructed at the top is
            // returned. StartOptComm then keeps the value passed in, which N_YYF_NewWallMove sets
            // to 0.
            return OptWall;
        }

        /// <summary>
        /// Handles code 3 at one end. The neighbours there are not moved; a connector wall is built
        /// from the target point back to the old corner, and the far end follows by the same
        /// offset. When only the far side has code 3 the dispatcher calls this with the ends
        /// swapped, so "Start" means whichever end chose code 3. The return value becomes the moved
        /// wall's other endpoint.
        /// </summary>
        private PointH Command_IS_3(PointH CurWallStartPT,
            PointH CurWallEndPT, List<Wall> EndPTWalls, PointH StartCrossPT, int EndOptComm, Wall curwall,
            List<Room> NeedRecaltRooms, List<Wall> StartWalls)
        {
            //相当于在另一端平移一堵新的墙
            Wall NewStartEndClnWall = YYFAddWall(StartCrossPT, CurWallStartPT);
            // Ro is used only to reach the room lookup methods called below.
            Room Ro = new Room(m_scene, "name");
            foreach (Wall item in StartWalls)
            {
                // Rooms bounded by both the moved wall and this neighbour receive the connector at
                // most once, and are queued for recalculation without duplicates.
                List<Room> RoomList = Ro.getRoomsByWalls(new List<Wall>() { curwall, item});
                foreach (Room Ro_it in RoomList)
                {
                    if (!Ro_it.getwalls().Contains(NewStartEndClnWall))
                    {
                        Ro_it.AddWall(NewStartEndClnWall);
                    }
                    if (!NeedRecaltRooms.Contains(Ro_it))
                    {
                        NeedRecaltRooms.Add(Ro_it);
                    }
                }
            }
            // The far end keeps the wall's length and direction. For example, start (0,0) moving
            // to StartCrossPT (0,300) with end (1000,0) gives lastDestination (1000,300).
            PointH lastDestination = new PointH(CurWallEndPT.X + (StartCrossPT.X - CurWallStartPT.X), CurWallEndPT.Y + (StartCrossPT.Y - CurWallStartPT.Y));
            // Far end also code 3: a second connector joins the old end to lastDestination and
            // goes into the rooms shared by the moved wall and each far-end neighbour.
            if (EndOptComm == 3)
            {
                Wall NewEndClnWall = YYFAddWall(CurWallEndPT, lastDestination);
                foreach (Wall item in EndPTWalls)
                {
                    List<Room> RoomList = Ro.getRoomsByWalls(new List<Wall>() { curwall, item });
                    foreach (Room Ro_it in RoomList)
                    {
                        if (!Ro_it.getwalls().Contains(NewEndClnWall))
                        {
                            Ro_it.AddWall(NewEndClnWall);
                        }
                        if (!NeedRecaltRooms.Contains(Ro_it))
                        {
                            NeedRecaltRooms.Add(Ro_it);
                        }
                    }
                }
            }
            if (EndOptComm == 5 || EndOptComm == 4)
            {
                // Codes 4 and 5 at the far end: lastDestination is overwritten with the crossing
                // of the first far-end neighbour and the new wall line. Every far-end neighbour
                // then has its joined endpoint set there.
                CalTool.YYFGet2LineCrossPt(EndPTWalls[0].getStartpoint(), EndPTWalls[0].getEndpoint(), lastDestination, StartCrossPT, true, ref lastDestination);
                foreach (Wall item in EndPTWalls)
                {
                    // Y_StartOrEnd selects whether the neighbour's start or end point is set; the
                    // other endpoint stays where it is.
                    if (item.Y_StartOrEnd)
                    {
                        //起始点处理
                        item.setstartPoint(lastDestination);
                    }
                    else
                    {
                        item.setendPoint(lastDestination);
                    }

                    List<Room> RoomList = Ro.getRoomsByWall(item);
                    foreach (Room Ro_it in RoomList)
                    {
                        if (!NeedRecaltRooms.Contains(Ro_it))
                        {
                            NeedRecaltRooms.Add(Ro_it);
                        }
                    }
                }
            }
            // With code 0 at the far end this is still the plain shifted endpoint computed above.
            return lastDestination;
        }

        /// <summary>
        /// Handles code 1 at one end. The chosen neighbour StartNeedOptWall is cut back or extended
        /// to a new joint on the moved wall's line, and a connector wall runs from the old corner
        /// to that joint. When only the far side has code 1 it is called with the ends and the ref
        /// outputs swapped. Both wall lists passed in are changed by Remove.
        /// </summary>
        private void Command_IS_1(PointH CurWallStartPT,
            PointH CurWallEndPT, List<Wall> EndPTWalls, int StartOptComm, ref PointH StartCrossPT, Wall StartNeedOptWall, int EndOptComm, ref PointH EndCrossPT, Wall EndNeedOptWall
            , List<Room> NeedRecaltRooms, Wall curwall, List<Wall> StartPTWalls)
        {
            //补偿交点
            if (StartOptComm == 1)
            {
                // StartChange shifts the far end by the same offset the start takes. For example,
                // end (1000,0) with start (0,0) moving to (0,300) gives (1000,300). Together with
                // StartCrossPT it defines the moved wall's new line.
                PointH StartChange = new PointH(CurWallEndPT.X + (StartCrossPT.X - CurWallStartPT.X), CurWallEndPT.Y + (StartCrossPT.Y - CurWallStartPT.Y));
                // StartCrossPT is both a point of the line and the ref output, so the shifted
                // endpoint chosen during classification is overwritten with the crossing of the
                // chosen neighbour and the new line.
                CalTool.Get2LineCrossPt(StartNeedOptWall.getStartpoint(), StartNeedOptWall.getEndpoint(), StartChange, StartCrossPT, true, ref StartCrossPT);
                Room ro = new Room(m_scene, "name");
                // The chosen neighbour is taken out so the loop visits only the other walls at
                // this joint. The caller's list loses it as well.
                StartPTWalls.Remove(StartNeedOptWall);
                List<Room> OptRooms = new List<Room>();
                // For each remaining neighbour, rooms it shares with the moved wall or with the
                // chosen neighbour go into OptRooms, which later receive the connector. Rooms that
                // merely contain it are only queued for recalculation.
                foreach (Wall item in StartPTWalls)
                {
                    List<Room> TempRooms = ro.getRoomsByWalls(new List<Wall>() { curwall, item });
                    foreach (Room item_in in TempRooms)
                    {
                        if (!OptRooms.Contains(item_in))
                        {
                            OptRooms.Add(item_in);
                        }
                        if (!NeedRecaltRooms.Contains(item_in))
                        {
                            NeedRecaltRooms.Add(item_in);
                        }
                    }
                    TempRooms = ro.getRoomsByWalls(new List<Wall>() { StartNeedOptWall, item });
                    foreach (Room item_in in TempRooms)
                    {
                        if (!OptRooms.Contains(item_in))
                        {
                            OptRooms.Add(item_in);
                        }
                        if (!NeedRecaltRooms.Contains(item_in))
                        {
                            NeedRecaltRooms.Add(item_in);
                        }
                    }

                    foreach (Room item_in in ro.getRoomsByWalls(new List<Wall>() { item }))
                    {
                        if (!NeedRecaltRooms.Contains(item_in))
                        {
                            NeedRecaltRooms.Add(item_in);
                        }
                    }

                }
                //与修改墙连接  开始连接点才会连接墙
                Wall FenQuWall;
                // Only the chosen neighbour's joined endpoint moves to the new joint. In both
                // branches the connector runs from the old corner to StartCrossPT.
                if (StartNeedOptWall.Y_StartOrEnd)
                {
                    StartNeedOptWall.setstartPoint(StartCrossPT);
                    FenQuWall = YYFAddWall(CurWallStartPT, StartCrossPT);

                }
                else
                {
                    StartNeedOptWall.setendPoint(StartCrossPT);
                    FenQuWall = YYFAddWall(CurWallStartPT.Clone(), StartCrossPT);
                }
                // The connector is added once to each room gathered in OptRooms.
                foreach (Room item in OptRooms)
                {
                    if (!item.getwalls().Contains(FenQuWall))
                    {
                        item.AddWall(FenQuWall);
                    }
                }

                //处理结束点
                if (EndOptComm == 0)
                {
                    // Nothing to repair at the far end, so it simply takes the shifted point.
                    EndCrossPT = StartChange;
                }
                if (EndOptComm == 3)
                {
                    Wall NewEndClnWall;
                    // For code 3 at the far end, the connector's direction follows the moved
                    // wall's own Y_StartOrEnd flag rather than a neighbour's.
                    if (curwall.Y_StartOrEnd)
                    {
                        NewEndClnWall = YYFAddWall(CurWallEndPT, StartChange);
                    }
                    else
                    {
                        NewEndClnWall = YYFAddWall(StartChange, CurWallEndPT);
                    }
                    foreach (Wall item in EndPTWalls)
                    {
                        List<Room> RoomList = ro.getRoomsByWalls(new List<Wall>() { curwall, item });
                        foreach (Room item_in in RoomList)
                        {
                            if (!item_in.getwalls().Contains(NewEndClnWall))
                            {
                                item_in.AddWall(NewEndClnWall);
                            }
                            if (!NeedRecaltRooms.Contains(item_in))
                            {
                                NeedRecaltRooms.Add(item_in);
                            }
                        }
                    }

                }
                if (EndOptComm == 5 || EndOptComm == 4)
                {
                    // Codes 4 and 5: the crossing of the first far-end neighbour and the new line
                    // becomes EndCrossPT, and every far-end neighbour is moved to it.
                    CalTool.YYFGet2LineCrossPt(EndPTWalls[0].getStartpoint(), EndPTWalls[0].getEndpoint(), StartChange, StartCrossPT, true, ref EndCrossPT);
                    foreach (Wall item in EndPTWalls)
                    {
                        if (item.Y_StartOrEnd)
                        {
                            //起始点处理
                            item.setstartPoint(EndCrossPT);
                        }
                        else
                        {
                            item.setendPoint(EndCrossPT);
                        }
                        List<Room> RoomList = ro.getRoomsByWall(item);
                        foreach (Room Ro_it in RoomList)
                        {
                            if (!NeedRecaltRooms.Contains(Ro_it))
                            {
                                NeedRecaltRooms.Add(Ro_it);
                            }
                        }
                    }
                }
                if (EndOptComm == 1 || EndOptComm == 6)
                {
                    // Codes 1 and 6 at the far end mirror the start side. EndCrossPT becomes
                    // EndNeedOptWall's crossing with the new line, rooms are gathered from the
                    // remaining far-end walls, that wall's joined endpoint moves, and a connector
                    // joins the old end to the new joint.
                    CalTool.YYFGet2LineCrossPt(EndNeedOptWall.getStartpoint(), EndNeedOptWall.getEndpoint(), StartChange, StartCrossPT, true, ref EndCrossPT);
                    List<Room> OptRooms2 = new List<Room>();
                    // This Remove also changes the caller's list, which in the swapped call is the
                    // caller's StartPTWalls.
                    EndPTWalls.Remove(EndNeedOptWall);
                    foreach (Wall item in EndPTWalls)
                    {
                        //处理结束点处的几条线
                        List<Room> TempRooms = ro.getRoomsByWalls(new List<Wall>() { curwall, item });
                        foreach (Room item_in in TempRooms)
                        {
                            if (!OptRooms2.Contains(item_in))
                            {
                                OptRooms2.Add(item_in);
                            }
                            if (!NeedRecaltRooms.Contains(item_in))
                            {
                                NeedRecaltRooms.Add(item_in);
                            }
                        }
                        TempRooms = ro.getRoomsByWalls(new List<Wall>() { EndNeedOptWall, item });
                        foreach (Room item_in in TempRooms)
                        {
                            if (!OptRooms2.Contains(item_in))
                            {
                                OptRooms2.Add(item_in);
                            }
                            if (!NeedRecaltRooms.Contains(item_in))
                            {
                                NeedRecaltRooms.Add(item_in);
                            }
                        }

                        foreach (Room item_in in ro.getRoomsByWalls(new List<Wall>() { item }))
                        {
                            if (!NeedRecaltRooms.Contains(item_in))
                            {
                                NeedRecaltRooms.Add(item_in);
                            }
                        }
                    }
                    //与修改墙连接  开始连接点才会连接墙
                    Wall NewEndClnWall;
                    if (EndNeedOptWall.Y_StartOrEnd)
                    {
                        EndNeedOptWall.setstartPoint(EndCrossPT);
                        NewEndClnWall = YYFAddWall(CurWallEndPT, EndCrossPT);

                    }
                    else
                    {
                        EndNeedOptWall.setendPoint(EndCrossPT);
                        NewEndClnWall = YYFAddWall(EndCrossPT, CurWallEndPT);
                    }
                    foreach (Room item in OptRooms2)
                    {
                        if (!item.getwalls().Contains(NewEndClnWall))
                        {
                            item.AddWall(NewEndClnWall);
                        }
                    }
                }
            }
        }



        /// <summary>
        /// Handles code 2 at one end. Every neighbour there has its joined endpoint set to
        /// StartCrossPT, the point YYF_MoveWallGetNexOpt picked for code 2. The far end is then
        /// repaired according to its own code, and its final point is returned. When only the far
        /// end has code 2 it is called with the ends swapped.
        /// </summary>
        private PointH Command_IS_2(PointH CurWallStartPT,
            PointH CurWallEndPT, List<Wall> StartPTWalls, List<Wall> EndPTWalls, PointH StartCrossPT, int EndOptComm, PointH EndCrossPT, Wall EndNeedOptWall,
            List<Room> NeedRecaltRooms, Wall curwall)
        {
            Room Ro = new Room(m_scene, "name");
            // All neighbours at this end are moved, not only the one that triggered code 2, and
            // their rooms are queued.
            foreach (Wall item in StartPTWalls)
            {
                if (item.Y_StartOrEnd)
                {
                    //起始点处理
                    item.setstartPoint(StartCrossPT);
                }
                else
                {
                    item.setendPoint(StartCrossPT);
                }
                List<Room> RoomList = Ro.getRoomsByWall(item);
                foreach (Room Ro_it in RoomList)
                {
                    if (!NeedRecaltRooms.Contains(Ro_it))
                    {
                        NeedRecaltRooms.Add(Ro_it);
                    }
                }
            }

            // The far end follows the start's displacement. If StartCrossPT equals the old start,
            // the offset is zero and the end stays where it is.
            PointH LastDestination = new PointH(CurWallEndPT.X + (StartCrossPT.X - CurWallStartPT.X), CurWallEndPT.Y + (StartCrossPT.Y - CurWallStartPT.Y));
            if (EndOptComm == 0)
            {
                EndCrossPT = LastDestination;
            }
            // Code 2 on both ends: far-end neighbours are also pinned to the shifted end point,
            // which also becomes EndCrossPT.
            if (EndOptComm == 2)
            {

                foreach (Wall item in EndPTWalls)
                {

                    if (item.Y_StartOrEnd)
                    {
                        //起始点处理
                        item.setstartPoint(LastDestination);
                    }
                    else
                    {
                        item.setendPoint(LastDestination);
                    }
                    List<Room> RoomList = Ro.getRoomsByWall(item);
                    foreach (Room Ro_it in RoomList)
                    {
                        if (!NeedRecaltRooms.Contains(Ro_it))
                        {
                            NeedRecaltRooms.Add(Ro_it);
                        }
                    }
                }
                EndCrossPT = LastDestination;
            }
            // Code 3: a connector from LastDestination to the old end is added to every room
            // containing the moved wall, rather than only rooms shared with a neighbour as in the
            // other helpers.
            if (EndOptComm == 3)
            {
                EndCrossPT = LastDestination;
                //与修改墙连接  开始连接点才会连接墙
                Wall NewEndClnWall = YYFAddWall(LastDestination, CurWallEndPT);
                List<Room> RoomList = Ro.getRoomsByWall(curwall);
                foreach (Room Ro_it in RoomList)
                {
                    if (!Ro_it.getwalls().Contains(NewEndClnWall))
                    {
                        Ro_it.AddWall(NewEndClnWall);
                    }
                    if (!NeedRecaltRooms.Contains(Ro_it))
                    {
                        NeedRecaltRooms.Add(Ro_it);
                    }
                }
            }
            if (EndOptComm == 5 || EndOptComm == 4)
            {
                // Codes 4 and 5: the first far-end neighbour's crossing with the new line becomes
                // the joint for all far-end neighbours.
                CalTool.YYFGet2LineCrossPt(EndPTWalls[0].getStartpoint(), EndPTWalls[0].getEndpoint(), LastDestination, StartCrossPT, true, ref EndCrossPT);
                foreach (Wall item in EndPTWalls)
                {
                    if (item.Y_StartOrEnd)
                    {
                        //起始点处理
                        item.setstartPoint(EndCrossPT);
                    }
                    else
                    {
                        item.setendPoint(EndCrossPT);
                    }
                    List<Room> RoomList = Ro.getRoomsByWall(item);
                    foreach (Room Ro_it in RoomList)
                    {
                        if (!NeedRecaltRooms.Contains(Ro_it))
                        {
                            NeedRecaltRooms.Add(Ro_it);
                        }
                    }
                }
            }
            // Codes 1 and 6: EndNeedOptWall meets the new line at EndCrossPT. Both branches build
            // the same connector from the old end, and differ only in which endpoint of
            // EndNeedOptWall is set.
            if (EndOptComm == 1 || EndOptComm == 6)
            {
                CalTool.YYFGet2LineCrossPt(EndNeedOptWall.getStartpoint(), EndNeedOptWall.getEndpoint(), LastDestination, StartCrossPT, true, ref EndCrossPT);
                //与修改墙连接  开始连接点才会连接墙
                if (EndNeedOptWall.Y_StartOrEnd)
                {
                    Wall NewEndClnWall = YYFAddWall(CurWallEndPT, EndCrossPT);
                    EndNeedOptWall.setstartPoint(EndCrossPT);
                    List<Room> RoomList = Ro.getRoomsByWall(curwall);
                    foreach (Room Ro_it in RoomList)
                    {
                        if (!Ro_it.getwalls().Contains(NewEndClnWall))
                        {
                            Ro_it.AddWall(NewEndClnWall);
                        }
                        if (!NeedRecaltRooms.Contains(Ro_it))
                        {
                            NeedRecaltRooms.Add(Ro_it);
                        }
                    }
                }
                else
                {
                    Wall NewEndClnWall = YYFAddWall(CurWallEndPT, EndCrossPT);
                    EndNeedOptWall.setendPoint(EndCrossPT);
                    List<Room> RoomList = Ro.getRoomsByWall(curwall);
                    foreach (Room Ro_it in RoomList)
                    {
                        if (!Ro_it.getwalls().Contains(NewEndClnWall))
                        {
                            Ro_it.AddWall(NewEndClnWall);
                        }
                        if (!NeedRecaltRooms.Contains(Ro_it))
                        {
                            NeedRecaltRooms.Add(Ro_it);
                        }
                    }
                }
            }
            return EndCrossPT;
        }

        /// <summary>
        /// 重新计算房间的地板
        /// </summary>
        public void YYF_ReCalRoomGround(List<Room> rooms)
        {
            // Zero-length walls are collected here so they can be removed from each room's wall
            // list before the room outline is rebuilt.
            List<Wall> RemoveWall = new List<Wall>();
            List<Wall> AllWallList = m_scene.getWallList();
            for (int i = 0; i < AllWallList.Count; i++)
            {
                float CurLength = CalTool.GetLineLength(AllWallList[i].getStartpoint(), AllWallList[i].getEndpoint());
                // Exact float comparison: only walls whose length is exactly 0, and which the
                // current house's wall list contains, are deleted from the house.
                if (CurLength == 0)
                {
                    if (m_scene.getcurhouse().getWallList(true).Contains(AllWallList[i]))
                    {
                        RemoveWall.Add(AllWallList[i]);
                        m_scene.getcurhouse().delObject(AllWallList[i]);
                        AllWallList[i] = null;
                    }
                }
            }
            // For each room passed in, the deleted walls are removed from its list and the rest
            // are copied into a new list. YYF_SetWalls then rebuilds the room from that list with
            // its existing RoomGround.
            foreach (Room item in rooms)
            {
                {
                    List<Wall> newroomWS = new List<Wall>();
                    List<DrawObject> Ground = m_scene.getObjList("ground");
                    RemoveWall.ForEach(x => {
                        item.getwalls().Remove(x);
                    });
                    item.getwalls().ForEach(x=>{ 
                        newroomWS.Add(x);
                    });

                    item.YYF_SetWalls(newroomWS, item.RoomGround);

                }
            }
        }

        /// <summary>
        /// 添加墙体
        /// </summary>
        /// <returns></returns>
        private Wall YYFAddWall(PointH starpoint, PointH endpoint)
        {
            // Creates a connector wall between the two points, registers it in the scene and
            // returns it so callers can add it to rooms. The endpoints are set before
            // Fill_Center_Wall and addObject run.
            Wall addwall = new Wall(m_scene, "墙");
            addwall.setstartPoint(starpoint);
            addwall.setendPoint(endpoint);
            addwall.SetWallType("外墙");
            addwall.Fill_Center_Wall();
            m_scene.addObject(addwall, false);
            addwall.setfirstpoint();
            addwall.setlastpoint();
            addwall.clone();
            return addwall;
        }
        #endregion
        public void YYF_NewWallMove(PointH OldPT, PointH NewPT, Wall CurWall)
        {
            // Public entry point that forwards its arguments unchanged.
            N_YYF_NewWallMove(OldPT, NewPT, CurWall);
        }

        public void N_YYF_NewWallMove(PointH OldPT, PointH NewPT, Wall CurWall)
        {
            // Snapshot of the wall's current endpoints; YYF_GetWallByPoint may replace either one
            // through its ref argument below.
            PointH curWallStratPT = CurWall.getStartpoint();
            PointH curWallEndPT = CurWall.getEndpoint();
            PointH CurWallCenter = CalTool.GetPointCenter(curWallStratPT, curWallEndPT);
            PointH Dir = CalTool.Cal_LineCenterPoint(curWallStratPT, curWallEndPT, 1000);
            // PCenter is the centre offset by Dir with the Y part negated. The mouse is projected
            // onto the extended line through the centre and PCenter, so the wall moves only along
            // that line however the mouse wanders.
            PointH PCenter = new PointH(CurWallCenter.X + Dir.X, CurWallCenter.Y - Dir.Y);
            PointH NewCurCenter = CalTool.GetClosePt_Extend(CurWallCenter, PCenter, NewPT);
            // The same offset is applied to both endpoints, so the wall keeps its length and
            // direction.
            PointH offset = NewCurCenter - CurWallCenter;

            PointH newcurStartPT = PointH.Add(curWallStratPT, offset);
            PointH newcurEndPT = PointH.Add(curWallEndPT, offset);

            // YWidth is half the wall thickness plus 20; for example, a thickness of 240 gives
            // 140. It is the overlap tolerance below and the wallThick passed to
            // YYF_MoveWallGetNexOpt.
            float YWidth = m_scene.N_Paramets.N_WallThickness / 2 + 20;

            // The offset is truncated toward zero to whole units. ISXORY is true only when the X
            // part is strictly larger, so a diagonal move such as (100,100) counts as a Y move.
            int xMove = ((int)offset.X);
            int YMove = ((int)offset.Y);
            bool ISXORY = false;
            if (Math.Abs(xMove) > (Math.Abs(YMove)))
            {
                ISXORY = true;
            }
            // Walls meeting at each end are looked up, and the moved wall is then removed from
            // both lists so they hold neighbours only.
            List<Wall> StartPTWalls = YYF_GetWallByPoint(curWallStratPT, ref curWallStratPT);
            List<Wall> EndPTWalls = YYF_GetWallByPoint(curWallEndPT, ref curWallEndPT);
            StartPTWalls.Remove(CurWall);
            EndPTWalls.Remove(CurWall);

            //平移后的墙体与其他墙体重合时不处理
            List<Wall> OtherWalls = m_scene.getcurhouse().getWallList(true);
            // Every other wall in the house is tested. When it does not cross the new line and
            // both new endpoints lie within YWidth of it, the move would lay this wall along it.
            OtherWalls.Remove(CurWall);
            int OverlapState = 0;
            foreach (Wall item in OtherWalls)
            {
                PointH ItemStartPT = item.getStartpoint();
                PointH ItemEndPT = item.getEndpoint();
                PointH Cross = new PointH();
                bool Has = CalTool.Get2LineCrossPt(newcurStartPT, newcurEndPT, ItemStartPT, ItemEndPT, true, ref Cross);
                if (!Has)
                {
                    float StartDis = 1000;
                    float EndDis = 1000;
                    CalTool.GetClosePt(ItemStartPT, ItemEndPT, newcurStartPT, false, ref StartDis);
                    CalTool.GetClosePt(ItemStartPT, ItemEndPT, newcurEndPT, false, ref EndDis);
                    if (StartDis <= YWidth && EndDis <= YWidth)
                    {
                        OverlapState = 3;
                    }
                }
            }
            // On overlap no wall changes; only VALLELIA_Mouse_downPoint is set to the mouse point
            // before returning.
            if (OverlapState == 3)
            {
                VALLELIA_Mouse_downPoint = NewPT;
                return;
            }

            List<Room> NeedRecaltRooms = new List<Room>();
            int StartOptComm = 0;
            PointH StartCrossPT = new PointH();
            // Both ends are classified against the same new line and the same truncated offsets.
            // Each end writes its own code, target point and chosen neighbour.
            Wall StartNeedOptWall = YYF_MoveWallGetNexOpt(xMove, YMove, newcurStartPT, newcurEndPT, ISXORY, StartPTWalls, ref StartOptComm, ref StartCrossPT, YWidth);

            int EndOptComm = 0;
            PointH EndCrossPT = new PointH();
            Wall EndNeedOptWall = YYF_MoveWallGetNexOpt(xMove, YMove, newcurStartPT, newcurEndPT, ISXORY, EndPTWalls, ref EndOptComm, ref EndCrossPT, YWidth);

            //交点无影响
            if (EndOptComm == 6 || StartOptComm == 6)
            {
                // Code 6 at either end cancels the whole move after classification, before any
                // wall is changed.
                return;
            }

            // Dispatch priority is code 2, then 1, then 3, then the start's 4 or 5, then start 0.
            // When only the far end has the code, the helper gets swapped ends, lists and outputs,
            // and its result becomes StartCrossPT.
            if (StartOptComm == 2 || EndOptComm == 2)
            {
                if (StartOptComm == 2)
                {
                    // Command_IS_2 returns the far end's point; StartCrossPT already holds the
                    // start joint from classification.
                    EndCrossPT = Command_IS_2(curWallStratPT, curWallEndPT, StartPTWalls, EndPTWalls, StartCrossPT, EndOptComm, EndCrossPT, EndNeedOptWall, NeedRecaltRooms, CurWall);
                    m_CurWall.setstartPoint(StartCrossPT);
                    m_CurWall.setendPoint(EndCrossPT);
                }
                else
                {
                    StartCrossPT = Command_IS_2(curWallEndPT, curWallStratPT, EndPTWalls, StartPTWalls, EndCrossPT, StartOptComm, StartCrossPT, StartNeedOptWall, NeedRecaltRooms, CurWall);
                    m_CurWall.setstartPoint(StartCrossPT);
                    m_CurWall.setendPoint(EndCrossPT);
                }
                // Final endpoints are written to m_CurWall before YYF_MoveObject and the full
                // house recalculation run.
                m_CurWall.YYF_MoveObject(curWallStratPT, StartCrossPT);
                New_ReCalAllData(m_scene.getcurhouse());
            }
            else if (StartOptComm == 1 || EndOptComm == 1)
            {
                //命令1： 补偿交点： 影响墙之交点由补偿获得
                if (StartOptComm == 1)
                {
                    Command_IS_1(curWallStratPT, curWallEndPT, EndPTWalls, StartOptComm, ref StartCrossPT, StartNeedOptWall, EndOptComm, ref EndCrossPT, EndNeedOptWall, NeedRecaltRooms, CurWall, StartPTWalls);
                    m_CurWall.setstartPoint(StartCrossPT);
                    m_CurWall.setendPoint(EndCrossPT);
                }
                else
                {
                    // Swapped call: EndCrossPT is passed as the helper's start output and
                    // StartCrossPT as its far-end output, so each variable ends up holding its own
                    // end.
                    Command_IS_1(curWallEndPT, curWallStratPT, StartPTWalls, EndOptComm, ref EndCrossPT, EndNeedOptWall ,StartOptComm, ref StartCrossPT,StartNeedOptWall , NeedRecaltRooms, CurWall, EndPTWalls);
                    m_CurWall.setstartPoint(StartCrossPT);
                    m_CurWall.setendPoint(EndCrossPT);
                }
                m_CurWall.YYF_MoveObject(curWallStratPT, StartCrossPT);
                New_ReCalAllData(m_scene.getcurhouse());
            }
            else if (StartOptComm == 3 || EndOptComm == 3)
            {
                if (StartOptComm == 3)
                {
                    EndCrossPT = Command_IS_3(curWallStratPT, curWallEndPT, EndPTWalls, StartCrossPT, EndOptComm, CurWall, NeedRecaltRooms, StartPTWalls);
                    m_CurWall.setstartPoint(StartCrossPT);
                    m_CurWall.setendPoint(EndCrossPT);
                }
                else
                {
                    // Swapped call: the far-end point returned by the helper is this wall's start.
                    StartCrossPT = Command_IS_3(curWallEndPT, curWallStratPT, StartPTWalls, EndCrossPT, StartOptComm, CurWall, NeedRecaltRooms, EndPTWalls);
                    m_CurWall.setstartPoint(StartCrossPT);
                    m_CurWall.setendPoint(EndCrossPT);
                }
                m_CurWall.YYF_MoveObject(curWallStratPT, StartCrossPT);
                New_ReCalAllData(m_scene.getcurhouse());
            }
            else if (StartOptComm == 5 || StartOptComm == 4)
            {

                // Codes 4 and 5 at the start: every start neighbour's joined endpoint is moved to
                // the crossing and its rooms are queued. The far end can only be 0, 4 or 5 here,
                // because the other codes were dispatched above.
                foreach (Wall item in StartPTWalls)
                {
                    if (item.Y_StartOrEnd)
                    {
                        //起始点处理
                        item.setstartPoint(StartCrossPT);
                    }
                    else
                    {
                        item.setendPoint(StartCrossPT);
                    }
                    Room Ro = new Room(m_scene, "name");
                    List<Room> RoomList = Ro.getRoomsByWall(item);
                    foreach (Room item_in in RoomList)
                    {
                        if (!NeedRecaltRooms.Contains(item_in))
                        {
                            NeedRecaltRooms.Add(item_in);
                        }
                    }
                }
                // LastPointPT shifts the old end by the start's displacement.
                PointH LastPointPT = new PointH(curWallEndPT.X + (StartCrossPT.X - curWallStratPT.X), curWallEndPT.Y + (StartCrossPT.Y - curWallStratPT.Y));
                if (EndOptComm == 0)
                {
                    EndCrossPT = LastPointPT;
                }
                if (EndOptComm == 5 || EndOptComm == 4)
                {
                    // Far-end neighbours all receive the crossing of the first of them with the
                    // new line.
                    CalTool.Get2LineCrossPt(EndPTWalls[0].getStartpoint(), EndPTWalls[0].getEndpoint(), LastPointPT, StartCrossPT, true, ref EndCrossPT);
                    foreach (Wall item in EndPTWalls)
                    {
                        if (item.Y_StartOrEnd)
                        {
                            //起始点处理
                            item.setstartPoint(EndCrossPT);
                        }
                        else
                        {
                            item.setendPoint(EndCrossPT);
                        }
                        Room Ro = new Room(m_scene, "name");
                        List<Room> RoomList = Ro.getRoomsByWall(item);
                        foreach (Room item_in in RoomList)
                        {
                            if (!NeedRecaltRooms.Contains(item_in))
                            {
                                NeedRecaltRooms.Add(item_in);
                            }
                        }
                    }
                }
                m_CurWall.setstartPoint(StartCrossPT);
                m_CurWall.setendPoint(EndCrossPT);
                // This branch calls the YYF_MoveObject overload that takes the wall and the old
                // start point, unlike the branches above.
                m_CurWall.YYF_MoveObject(m_CurWall, curWallStratPT);
                New_ReCalAllData(m_scene.getcurhouse());
            }
            else if (StartOptComm == 0)
            {
                // Nothing to repair at the start, so it takes the projected position. LastPointPT
                // then equals the projected end because both use the same offset: an offset of
                // (0,300) moves (1000,0) to (1000,300). The far end can be 0, 4 or 5 here.
                StartCrossPT = newcurStartPT;

                PointH LastPointPT = new PointH(curWallEndPT.X + (StartCrossPT.X - curWallStratPT.X), curWallEndPT.Y + (StartCrossPT.Y - curWallStratPT.Y));
                if (EndOptComm == 0)
                {
                    EndCrossPT = LastPointPT;
                }
                if (EndOptComm == 5 || EndOptComm == 4)
                {
                    CalTool.Get2LineCrossPt(EndPTWalls[0].getStartpoint().Clone(), EndPTWalls[0].getEndpoint().Clone(), LastPointPT.Clone(), StartCrossPT.Clone(), true, ref EndCrossPT);

                    foreach (Wall item in EndPTWalls)
                    {
                        if (item.Y_StartOrEnd)
                        {
                            //起始点处理
                            item.setstartPoint(EndCrossPT);
                        }
                        else
                        {
                            item.setendPoint(EndCrossPT);
                        }
                        Room Ro = new Room(m_scene, "name");
                        List<Room> RoomList = Ro.getRoomsByWall(item);
                        foreach (Room item_in in RoomList)
                        {
                            if (!NeedRecaltRooms.Contains(item_in))
                            {
                                NeedRecaltRooms.Add(item_in);
                            }
                        }
                    }

                }
                m_CurWall.setstartPoint(StartCrossPT);
                m_CurWall.setendPoint(EndCrossPT);

                m_CurWall.YYF_MoveObject(m_CurWall, curWallStratPT);
                New_ReCalAllData(m_scene.getcurhouse());
            }
        }

        public void YYFwallmove(PointH mousepoint, PointH cur, Wall curwall)
        {
            // Delegates the move to the wall's own YYFcalcal. The house is recalculated only when
            // that returns true, but the view is redrawn either way.
            bool reval = curwall.YYFcalcal(mousepoint, cur, curwall);
            if (reval == true)
            {
                ReCalHouse(m_scene.getcurhouse());
            }
            redraw();
        }
        /// <summary>
        /// 命令平移的简易方法
        /// </summary>
        /// <param name="NewStartPT"></param>
        /// <param name="NewEndPT"></param>
        /// <param name="StartPTWalls"></param>
        /// <returns></returns>
        private static PointH YYF_MoveWall_PointIsOne(PointH NewStartPT, PointH NewEndPT, List<Wall> StartPTWalls)
        {
            // The joint is the crossing of the first neighbour's line and the new wall line, so an
            // empty list throws on index 0. When a crossing exists, every neighbour's joined
            // endpoint is set to CrossPT.Clone(). CrossPT is returned whether or not a crossing
            // was found.
            PointH CurStartPt = StartPTWalls[0].getStartpoint();
            PointH CurEndPT = StartPTWalls[0].getEndpoint();
            PointH CrossPT = new PointH();
            bool Has = CalTool.Get2LineCrossPt(CurStartPt, CurEndPT, NewStartPT, NewEndPT, true, ref CrossPT);
            if (Has)
            {
                foreach (Wall item in StartPTWalls)
                {
                    if (item.Y_StartOrEnd)
                    {
                        item.setstartPoint(CrossPT.Clone());
                    }
                    else
                    {
                        item.setendPoint(CrossPT.Clone());
                    }
                }
            }
            return CrossPT;
        }
        private static PointH YYF_MoveWall_PointIsOne(PointH NewStartPT, PointH NewEndPT, Wall OptWall)
        {
            // Single-wall form of the method above: only OptWall's joined endpoint is set, and
            // only when the two lines cross.
            PointH CurStartPt = OptWall.getStartpoint();
            PointH CurEndPT = OptWall.getEndpoint();
            PointH CrossPT = new PointH();
            bool Has = CalTool.Get2LineCrossPt(CurStartPt, CurEndPT, NewStartPT, NewEndPT, true, ref CrossPT);
            if (Has)
            {
                if (OptWall.Y_StartOrEnd)
                {
                    OptWall.setstartPoint(CrossPT.Clone());
                }
                else
                {
                    OptWall.setendPoint(CrossPT.Clone());
                }
            }
            return CrossPT;
        }
    }


}
