/*
 * Turns freshly drawn walls into rooms by searching the wall graph for closed loops and testing
 * each loop geometrically. room20120224 repeatedly asks findroomwalls for a path of existing walls
 * joining the ends of the stroke, builds a trial room from it, and keeps, trims or drops that room
 * after checking which other walls fall inside its ground outline. newmousedownroom splits walls
 * wherever the new and current wall sets meet mid-wall, merges identical walls while carrying over
 * doors, windows and balconies, and then rebuilds the affected junctions through reCalcrossWall.
 * roomcheck and YYFroomcheck check whether a stroke lies inside an existing room, splitting it
 * into wall groups, or else build new rooms from the stroke. Rooms are registered on and removed
 * from the current house of m_scene.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ScenseBase;
using GARVILIO;
using SymeVex;
using ElteRel;
using SelbeRio;
using System.Drawing.Drawing2D;
namespace ElteRel
{
    public partial class WallOperate : BaseOperate
    {
        /// <summary>
        /// lists is the drawn stroke, in order from its first wall's start point to its last wall's
        /// end point; walls is the pool of walls the search may use, and it shrinks as found paths
        /// are used up. Each round of the loop yields at most one room, so several rooms can come
        /// from one stroke.
        /// </summary>
        public void room20120224(List<Wall> lists,List<Wall> walls)
        {
            // An empty stroke has no end points to search between.
            if (lists.Count < 1) return;
            // A closed stroke needs no search: the walls in m_arraylist become one room directly.
            if (lists[0].getStartpoint()==lists[lists.Count-1].getEndpoint())
            {
                Room newroom = new Room(m_scene, "房间");
                newroom.SetWalls(m_arraylist, null);
                m_scene.getcurhouse().AddRoom(newroom);
            }
            else
            {
                // Each trial room is m_arraylist plus the path found in this round; the list is
                // rebuilt before every search so that paths from earlier rounds don't pile up in
                // it.
                List<Wall> newwalls = new List<Wall>();//房间的墙
                foreach (Wall wall in m_arraylist)
                {
                    newwalls.Add(wall);
                }
                List<PointH> startpts = new List<PointH>();
                startpts.Add(lists[0].getStartpoint());//起点从最开始的墙点开始
                List<Wall> wallsnew = new List<Wall>();//新产生的房间的墙
                // Breadth-first search from the stroke's start point towards its end point through
                // walls. On success wallsnew holds the connecting path and the returned point is
                // non-null; on failure the loop below never runs.
                PointH fpoint = findroomwalls(startpts, lists[lists.Count - 1].getEndpoint(), walls, wallsnew);//从所有的墙开始找出一个房间	
                while (fpoint != null)
                {
                    foreach (Wall w in wallsnew)
                    {
                        newwalls.Add(w);
                    }
                    Room newroom = new Room(m_scene, "房间");
                    newroom.SetWalls(newwalls, null);
                    // Every house wall that isn't part of the trial room is a candidate for lying
                    // inside it.
                    List<Wall> otherwalls = new List<Wall>();
                    foreach (Wall w in m_scene.getcurhouse().getWallList(true))
                    {
                        if (newwalls.Contains(w))
                            continue;
                        otherwalls.Add(w);
                    }
                    bool isvalideroom = true;
                    List<Wall> hascutwalls = new List<Wall>();
                    foreach (Wall w in wallsnew)
                    {
                        hascutwalls.Add(w);
                    }
                    //判断重新找出的房间中是否相交及包含
                    List<Wall> crosswalls = new List<Wall>();
                    // A wall counts as inside the trial room when its position against the ground
                    // outline matches one of four tests, checked in this order: both ends on room
                    // corners with the midpoint inside, one end on a corner with the other end
                    // inside (checked for each end), or both ends inside. A single match marks the
                    // room invalid and records the wall as crossing.
                    foreach (Wall w in otherwalls)
                    {
                        System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
                        System.Drawing.PointF[] pts = new System.Drawing.PointF[newroom.getgroundpts().Count];
                        for (int i = 0; i < pts.Length; i++)
                        {
                            pts[i] = newroom.getgroundpts()[i];
                        }
                        path.AddLines(pts);
                        GraphicsPath region = path;
                        // With both ends on corners, the endpoints alone can't tell a wall that
                        // cuts across the room from one running outside it, so the midpoint
                        // decides.
                        if (newroom.getgroundpts().Contains(w.getStartpoint()) && newroom.getgroundpts().Contains(w.getEndpoint()))
                        {
                            PointH midpoint = new PointH((w.getStartpoint().X + w.getEndpoint().X) / 2, (w.getStartpoint().Y + w.getEndpoint().Y) / 2);
                            if (region.IsVisible(midpoint))
                            {
                                isvalideroom = false;
                                if (!hascutwalls.Contains(w))
                                {
                                    crosswalls.Add(w);
                                }
                            }
                        }
                        else if (newroom.getgroundpts().Contains(w.getStartpoint()) && region.IsVisible(w.getEndpoint()))
                        {
                            isvalideroom = false;
                            if (!hascutwalls.Contains(w))
                            {
                                crosswalls.Add(w);
                            }
                        }
                        else if (newroom.getgroundpts().Contains(w.getEndpoint()) && region.IsVisible(w.getStartpoint()))
                        {
                            isvalideroom = false;
                            if (!hascutwalls.Contains(w))
                            {
                                crosswalls.Add(w);
                            }
                        }
                        else if (region.IsVisible(w.getEndpoint()) && region.IsVisible(w.getStartpoint()))
                        {
                            isvalideroom = false;
                            if (!hascutwalls.Contains(w))
                            {
                                crosswalls.Add(w);
                            }
                        }
                    }

                    // A room with no wall inside it is kept as it stands.
                    if (isvalideroom)
                    {
                        m_scene.getcurhouse().AddRoom(newroom);
                    }
                    else
                    {
                        bool isvaledroom2 = false;
                        //包含另外一个完整房间的墙

                        int cnt1 = 0;//不包含
                        int cnt2 = 0;//包含
                        // cnt1 counts crossing walls with a left or right side flag, and cnt2
                        // counts crossing-wall ends that sit on room corners; the flags set inside
                        // the loop are overwritten by the comparison that follows it.
                        foreach (Wall w in crosswalls)
                        {
                            if (w.getLeftSide() || w.getRightSide())
                            {
                                cnt1++;
                                isvaledroom2 = true;
                            }
                            if (newroom.getgroundpts().Contains(w.getStartpoint()))
                            {
                                cnt2++;
                                isvaledroom2 = false;
                            }
                            if (newroom.getgroundpts().Contains(w.getEndpoint()))
                            {
                                cnt2++;
                                isvaledroom2 = false;
                            }
                        }
                        // The room is kept only when the counts match. For example, one flagged
                        // crossing wall with one end on a corner gives 1 and 1, so the room is
                        // kept; a flagged wall with both ends on corners gives 1 and 2, so it is
                        // rejected. With no crossing walls, 0 equals 0.
                        if (cnt1 == cnt2)
                        {
                            isvaledroom2 = true;
                        }
                        else
                        {
                            isvaledroom2 = false;
                        }
                        if (isvaledroom2)
                        {
                            m_scene.getcurhouse().AddRoom(newroom);
                        }
                        if (!isvaledroom2)
                        {
                            // A rejected room's ground is removed from the house, and the path is
                            // then narrowed instead of being discarded.
                            m_scene.getcurhouse().delObject(newroom.getground());
                            // Find the first two distinct points where a path wall meets a
                            // crossing wall; the path is then cut down to the run of walls between
                            // them. When no path wall touches a crossing wall, mstart stays null
                            // and the search ends here.
                            PointH mstart = null;
                            PointH mend = null;
                            foreach (Wall w in wallsnew)
                            {
                                foreach (Wall l in crosswalls)
                                {
                                    if (l == w)
                                        continue;
                                    if (w.getStartpoint() == l.getStartpoint() || w.getStartpoint() == l.getEndpoint())
                                    {
                                        if (mstart == null)
                                        {
                                            mstart = w.getStartpoint();
                                        }
                                        else if (mend == null)
                                        {
                                            if (mstart != w.getStartpoint())
                                            {
                                                mend = w.getStartpoint();
                                            }
                                        }
                                    }
                                    if (w.getEndpoint() == l.getStartpoint() || w.getEndpoint() == l.getEndpoint())
                                    {
                                        if (mstart == null)
                                        {
                                            mstart = w.getEndpoint();
                                        }
                                        else if (mend == null)
                                        {
                                            if (mstart != w.getEndpoint())
                                            {
                                                mend = w.getEndpoint();
                                            }
                                        }
                                    }
                                }
                                if (mstart != null && mend != null)
                                {
                                    break;
                                }
                            }
                            // No meeting point means nothing can be trimmed, so the whole search
                            // stops.
                            if (mstart == null)
                                return;
                            // Walk along the path from mstart. At each step take the first unused
                            // path wall that touches the current point and move to its far end,
                            // until mend is reached. Each step uses up one wall, so the walk takes
                            // at most as many steps as there are path walls.
                            List<Wall> ret = new List<Wall>();
                            PointH mStartpts = mstart.Clone();
                            Wall wal = null;
                            bool guideSelfworkstate = false;
                            do
                            {
                                wal = null;
                                foreach (Wall w in wallsnew)
                                {
                                    if (ret.Contains(w))
                                        continue;
                                    if (mstart == w.getStartpoint() || mstart == w.getEndpoint())
                                    {
                                        ret.Add(w);
                                        wal = w;
                                        // GetOtherPoint moves the walk to the far end of the wall
                                        // it has just taken.
                                        mstart = w.GetOtherPoint(mstart, true);
                                        if (mstart == mend)
                                        {
                                            guideSelfworkstate = true;
                                        }
                                        break;
                                    }
                                }
                                // Dead end: no unused path wall touches the current point. The
                                // collected walls are dropped and ret is left empty, so wallsnew
                                // becomes empty below and the method returns.
                                if (wal==null)
                                {
                                    foreach (Wall w in ret)
                                    {
                                        wallsnew.Remove(w);
                                    }
                                    ret.Clear();
                                    mstart = mStartpts.Clone();
                                    guideSelfworkstate = true;
                                }
                                if (guideSelfworkstate)
                                    break;
                            } while (!(wal == null && guideSelfworkstate == true));
                            // The path is cut down to the walls between mstart and mend; these are
                            // then removed from the pool just like a full path.
                            wallsnew.Clear();
                            foreach (Wall w in ret)
                            {
                                wallsnew.Add(w);
                            }
                        }
                    }

                    // An empty path, whether from the dead end above or from any other cause, ends
                    // the search.
                    if(wallsnew.Count<1)
                        return;
                    // Used path walls leave the pool, so the next search has to find a different
                    // route between the same two points.
                    foreach (Wall wall in wallsnew)
                    {
                        walls.Remove(wall);
                    }
                    startpts = new List<PointH>();
                    startpts.Add(lists[0].getStartpoint());
                    wallsnew = new List<Wall>();
                    newwalls = new List<Wall>();
                    foreach (Wall wall in m_arraylist)
                    {
                        newwalls.Add(wall);
                    }

                    // The search starts over from the original stroke ends with the reduced pool;
                    // once no path remains, fpoint is null and the loop ends.
                    fpoint = findroomwalls(startpts, lists[lists.Count - 1].getEndpoint(), walls, wallsnew);
                }
            }
        }
        /// <summary>
        /// Recursive breadth-first search: each call handles one level of points (startpts) and
        /// looks for a wall reaching endpt. On success newwalls is filled from the end backwards
        /// and the start point of this level is returned. For example, with start A, end D and
        /// walls A-B, B-C, C-D, the levels are [A], [B], [C]; C-D is found and C is returned, then
        /// B-C gives B, then A-B gives A. newwalls ends up as C-D, B-C, A-B. When no path exists,
        /// null is returned.
        /// </summary>
        public PointH findroomwalls(List<PointH> startpts, PointH endpt, List<Wall> walls, List<Wall> newwalls)
        {
            // An empty pool can't continue the path.
            if (walls.Count < 1) 
                return null;
            foreach (PointH pt in startpts)
            {
                foreach (Wall w in walls)
                {
                    // A direct wall from any point of this level to endpt, in either direction,
                    // ends the search at this level.
                    if (w.getStartpoint() == pt && w.getEndpoint() == endpt || w.getEndpoint() == pt && w.getStartpoint() == endpt)
                    {
                        newwalls.Add(w);
                        return pt.Clone();
                    }
                }
            }
            //查找下一级与起点相连的点
            List<PointH> nextpts = new List<PointH>();
            // newwalls2 is the pool for deeper levels; every wall used to reach a new point is
            // removed from it, so each recursion runs on a strictly smaller pool and the recursion
            // always ends.
            List<Wall> newwalls2 = new List<Wall>();
            foreach (Wall w in walls)
            {
                newwalls2.Add(w);
            }
            foreach (PointH pt in startpts)
            {
                foreach (Wall w in walls)
                {
                    // Walls with both ends on this level don't lead anywhere new.
                    if (startpts.Contains(w.getStartpoint()) && startpts.Contains(w.getEndpoint()))
                    {
                        continue;
                    }
                    if (w.getStartpoint() == pt || w.getEndpoint() == pt)
                    {
                        if (!nextpts.Contains(w.GetOtherPoint(pt, true)))
                        {
                            nextpts.Add(w.GetOtherPoint(pt, true));
                            // The wall is removed only when its far point is new, so a second wall
                            // reaching a point that was already found stays in the pool.
                            newwalls2.Remove(w);
                        }
                    }
                }
            }
			// No new points means the search has reached a dead end on this branch.
			if(nextpts.Count == 0) return null;
            PointH fpoint = new PointH();    
            // The deeper call fills newwalls first, starting with the wall that touches endpt,
            // before this level adds its own wall.
            fpoint = findroomwalls(nextpts, endpt, newwalls2, newwalls);
            if (null != fpoint)
            {
                // On the way back, the point returned from the level below becomes the target, and
                // the wall joining it to a point of this level is looked up in this level's full
                // pool. That pool still holds the wall because only newwalls2 had it removed.
                endpt = fpoint.Clone();
                foreach (PointH c in startpts)
                {
                    foreach (Wall w in walls)
                    {
                        if (w.getStartpoint() == c && w.getEndpoint() == endpt || w.getEndpoint() == c && w.getStartpoint() == endpt)
                        {
                            newwalls.Add(w);
                            return c.Clone();
                        }
                    }
                }
            }
            return null;
        }

        //重新计算与指定点重合的墙
        public void reCalcrossWall(PointH pt, List<Wall> walls)
        {
            // Collects every wall that has an end exactly on pt.
            List<Wall> crosswalls = new List<Wall>();
            foreach (Wall w in walls)
            {
                if (w.getStartpoint() == pt || w.getEndpoint() == pt)
                {
                    crosswalls.Add(w);
                }
            }
            // A junction with fewer than two walls has nothing to recompute.
            if (crosswalls.Count < 2) return;
            List<List<DrawObject>> listword = new List<List<DrawObject>>();
            // Doors, windows and balconies are copied aside and detached before the junction is
            // recomputed, and listword keeps them in the same order as crosswalls so they can be
            // matched back by index.
            foreach (Wall w in crosswalls)
            {
                List<DrawObject> tempwall = new List<DrawObject>();
                foreach (DrawObject ob in w.getwallobjs())
                {
                    tempwall.Add(ob);
                    if (ob.gettype() == Object_Type.TYPE_DOOR)
                    {
                        w.RemoveDoor((DOOR)ob);
                    }
                    if (ob.gettype() == Object_Type.TYPE_WINDOW)
                    {
                        w.RemoveWindow((WINDOW)ob);
                    }
                    if (ob.gettype() == Object_Type.TYPE_BALCONY)
                    {
                        w.RemoveBalcony((BALCONY)ob);
                    }
                }
                listword.Add(tempwall);
            }
            // calShareWall works on the bare walls meeting at pt; the objects are re-attached only
            // after it has run.
            calShareWall(pt, crosswalls);
            int j = 0;
            // j walks listword in step with crosswalls, so each wall gets back exactly the objects
            // it had before.
            foreach (Wall w in crosswalls)
            {
                List<DrawObject> tempwall = listword[j];
                foreach (DrawObject ob in tempwall)
                {
                    if (ob.gettype() == Object_Type.TYPE_DOOR)
                    {
                        w.addDoor((DOOR)ob);
                    }
                    if (ob.gettype() == Object_Type.TYPE_WINDOW)
                    {
                        w.addWindow((WINDOW)ob);
                    }
                    if (ob.gettype() == Object_Type.TYPE_BALCONY)
                    {
                        w.addBalcony((BALCONY)ob);
                    }
                    // Positions are recomputed after each re-attached object, against the wall's
                    // recomputed geometry.
                    w.ReCalDoorWindowBalcony();
                }
                j++;
            }
            listword.Clear();
        }

        /// <summary>
        /// Replaces the contents of m_curwallarray with the given walls, so later changes to the
        /// caller's list don't reach it.
        /// </summary>
        public void setcurrentwalls(List<Wall> walls)
        {
            m_curwallarray.Clear();
            foreach (Wall w in walls)
            {
                m_curwallarray.Add(w);
            }
        }
        /// <summary>
        /// walls is the newly drawn set and m_curwallarray is the current set. First each set is
        /// split where an end point of the other set lies inside one of its walls; then a current
        /// wall that exactly matches a new wall is merged into it. Touched junctions are rebuilt,
        /// and the current set is cleared before redrawing.
        /// </summary>
        public void newmousedownroom(List<Wall> walls)
        {
            List<PointH> oldpoints = new List<PointH>();
            List<Wall> toremovenew = new List<Wall>();
            List<PointH> pts = new List<PointH>();
            // pts collects the distinct end points of the new walls, and newpts the distinct end
            // points of the current walls.
            foreach (Wall w in walls)
            {
                if (!pts.Contains(w.getStartpoint()))
                    pts.Add(w.getStartpoint());
                if (!pts.Contains(w.getEndpoint()))
                    pts.Add(w.getEndpoint());
            }
            List<PointH> newpts = new List<PointH>();
            foreach (Wall w in m_curwallarray)
            {
                if (!newpts.Contains(w.getStartpoint()))
                {
                    newpts.Add(w.getStartpoint());
                }

                if (!newpts.Contains(w.getEndpoint()))
                {
                    newpts.Add(w.getEndpoint());
                }
            }

            // Splits current walls at the new walls' end points. oldpoints collects every point
            // where the sets touch, so that its junction can be recomputed at the end.
            foreach (PointH pt in pts)
            {
                foreach (Wall ww in m_curwallarray)
                {
                    // The point must not be an end of the wall, and CalTool.Get2LineAngle must
                    // report zero between start to pt and pt to end; the code treats that as pt
                    // lying on the wall between its ends.
                    if (pt != ww.getStartpoint() && pt != ww.getEndpoint() && CalTool.Get2LineAngle(ww.getStartpoint(), pt, pt, ww.getEndpoint()) == 0)
                    {
                        newpts.Add(pt);
                        if (!oldpoints.Contains(pt))
                        {
                            oldpoints.Add(pt);
                        }
                        Wall w2 = newbreakwall(ww, pt, true);
                        w2.unSelected();
                        // The split-off piece joins the current set and the house. The break
                        // leaves the foreach over m_curwallarray at once, because advancing its
                        // enumerator after the list has changed would throw.
                        m_curwallarray.Add(w2);
                        addWall(w2);
                        break;
                    }
                    if (pt == ww.getStartpoint() || pt == ww.getEndpoint())
                    {
                        if (!oldpoints.Contains(pt))
                        {
                            oldpoints.Add(pt);
                        }
                    }
                }
            }

            // The same split runs the other way, with current-set points cutting new walls; the
            // break again protects the foreach over walls, which has just been added to.
            foreach (PointH pt in newpts)
            {
                foreach (Wall w in walls)
                {
                    if (pt != w.getStartpoint() && pt != w.getEndpoint() && CalTool.Get2LineAngle(w.getStartpoint(), pt, pt, w.getEndpoint()) == 0)
                    {
                        pts.Add(pt);
                        if (!oldpoints.Contains(pt))
                        {
                            oldpoints.Add(pt);
                        }
                        Wall w2 = newbreakwall(w, pt, true);
                        walls.Add(w2);
                        addWall(w2);

                        break;

                    }
                    if (pt == w.getStartpoint() || pt == w.getEndpoint())
                    {
                        if (!oldpoints.Contains(pt))
                        {
                            oldpoints.Add(pt);
                        }
                    }
                }
            }

            // A current wall whose ends equal a new wall's ends, in either direction, is a
            // duplicate and is merged into the new wall.
            List<Wall> tempwallarry = new List<Wall>();
            foreach (Wall w1 in walls)
            {
                foreach (Wall w2 in m_curwallarray)
                {
                    PointH p1 = w1.getStartpoint().Clone();
                    PointH p2 = w1.getEndpoint().Clone();
                    PointH p3 = w2.getStartpoint().Clone();
                    PointH p4 = w2.getEndpoint().Clone();
                    // The points are compared by their X and Y values, so b1 matches
                    // same-direction walls and b2 matches reversed ones.
                    bool b1 = p1.X == p3.X && p1.Y == p3.Y && p2.X == p4.X && p2.Y == p4.Y;
                    bool b2 = p2.X == p3.X && p2.Y == p3.Y && p1.X == p4.X && p1.Y == p4.Y;

                    if (b1 || b2)
                    {
                        Room tempRoom = new Room(m_scene, "fangjian");
                        List<Room> tempRoomArray = tempRoom.getRoomsByWall(w2);
                        List<Wall> doorwindobwallarray = new List<Wall>();
                        // Only when the duplicate belongs to exactly one room does that room get
                        // rebuilt with the new wall in its place; with zero rooms or more, the
                        // duplicate is still removed but no room is rebuilt.
                        if (tempRoomArray.Count == 1)
                        {
                            foreach (Wall w in tempRoomArray[0].getwalls())
                            {
                                doorwindobwallarray.Add(w);
                            }
                            doorwindobwallarray.Remove(w2);
                            //添加门窗信息
                            foreach (DrawObject obj in w2.getwallobjs())
                            {
                                if (obj.gettype() == Object_Type.TYPE_DOOR)
                                {
                                    w1.addDoor((DOOR)obj);
                                }
                                if (obj.gettype() == Object_Type.TYPE_WINDOW)
                                {
                                    w1.addWindow((WINDOW)obj);
                                }
                                if (obj.gettype() == Object_Type.TYPE_BALCONY)
                                {
                                    w1.addBalcony((BALCONY)obj);
                                }
                                w1.ReCalDoorWindowBalcony();
                            }
                            doorwindobwallarray.Add(w1);
                            // The room keeps its existing ground while its wall list is swapped to
                            // include w1 instead of w2.
                            tempRoomArray[0].getwalls().Clear();
                            tempRoomArray[0].SetWalls(doorwindobwallarray, tempRoomArray[0].getground());
                        }
                        // The break right after removing w2 leaves the foreach over m_curwallarray
                        // before its enumerator moves on.
                        m_curwallarray.Remove(w2);
                        toremovenew.Add(w2);
                        break;
                    }
                }
            }
            // Duplicates are deleted from the house only once all loops are done, and only if the
            // house still lists them.
            foreach (Wall w in toremovenew)
            {
                if (m_scene.getcurhouse().getWallList(true).Contains(w))
                {
                    m_scene.getcurhouse().delObject(w);
                }
            }

            // Rebuilds the wall joints at every point where the two sets touched.
            foreach (PointH pt in oldpoints)
            {
                reCalcrossWall(pt);
            }

            List<DrawObject> ss1 = m_scene.getcurhouse().getObectList();
            foreach (Wall w in tempwallarry)
            {
                m_curwallarray.Add(w);
            }
            // The current set is emptied and a fresh m_createroom is prepared before redrawing.
            m_curwallarray.Clear();
            List<DrawObject> ss2 = m_scene.getcurhouse().getObectList();
            m_createroom = new Room(m_scene, "房间");

            redraw();
            FinishCreate();
            List<DrawObject> ss3 = m_scene.getcurhouse().getObectList();
        }
        //换断产生两堵墙新墙要与碰到点的房间联系起来
        public Wall newbreakwall(Wall w, PointH pt, bool isnew)
        {
            // Rooms that hold w are looked up before the split, while w still spans pt.
            Room tempRoom = new Room(m_scene, "name");
            List<Room> tempRoomArray = tempRoom.getRoomsByWall(w);
            // breakWall returns the newly created piece; w itself stays in the rooms that already
            // held it.
            Wall w2 = breakWall(w, pt);
            if (tempRoomArray.Count != 0)
            {
                foreach (Room r in tempRoomArray)
                {
                    List<Wall> temparray = new List<Wall>();
                    foreach (Wall k in r.getwalls())
                    {
                        temparray.Add(k);
                    }
                    // Each room that held w gets the new piece appended and is rebuilt with its
                    // existing ground.
                    temparray.Add(w2);
                    Ground tempGround = r.getground();
                    r.SetWalls(temparray, tempGround);
                }
            }
            return w2;
        }
        /// <summary>
        /// Checks whether every wall of the stroke lies inside an existing room, using each wall's
        /// midpoint. If so, that room's walls together with the stroke are split into groups, and a
        /// new room is added for each group larger than three walls; the existing room stays in the
        /// house. Otherwise new rooms are built from the stroke.
        /// </summary>
        public void YYFroomcheck(List<Wall> lists)
        {
                // 判断是不是在一个房间里面，如果不是则添加一个新、
            if (lists.Count < 1) return;
            List<DrawObject> roomlist = m_scene.getcurhouse().getRoomList();
            // The first room that contains the whole stroke is used, and the method returns after
            // handling it.
            for (int ii = 0; ii < roomlist.Count; ii++)
            {
                Room r = (Room)roomlist[ii];
                r.getgroundpts();
                System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
                System.Drawing.PointF[] pts = new System.Drawing.PointF[r.getgroundpts().Count];
                for (int i = 0; i < pts.Length; i++)
                {
                    pts[i] = r.getgroundpts()[i];
                }
                path.AddLines(pts);
                GraphicsPath region = path;
                bool isvalideroom = true;
                foreach (Wall w in lists)
                {
                    PointH pt1 = w.getStartpoint();
                    PointH pt2 = w.getEndpoint();
                    PointH midpoint = new PointH((pt1.X + pt2.X) / 2, (pt1.Y + pt2.Y) / 2);
                    // A single midpoint outside the ground outline rules this room out.
                    if (!region.IsVisible(midpoint))
                    {
                        isvalideroom = false;
                        break;
                    }
                }
                if (!isvalideroom)
                    continue;
                else
                {
                    // The overload that takes two points returns a list of wall groups, each of
                    // which is a candidate room.
                    PointH startpoint = lists[0].getStartpoint();
                    PointH endpoint = lists[lists.Count - 1].getEndpoint();
                    List<Wall> oldwalls = r.getwalls();
                    List<List<Wall>> newWallArray = findroomwalls(startpoint, endpoint, lists, oldwalls);
                    foreach (List<Wall> al in newWallArray)
                    {
                        // A group needs more than three walls to become a room here.
                        if (al.Count > 3)
                        {
                            Room newroom = new Room(m_scene, "房间");
                            newroom.SetWalls(al, null);
                            m_scene.getcurhouse().AddRoom(newroom);
                        }
                    }
                    return;
                }
            }
            //最后剩下来的就是要新画的房子了
            PointH startpoint1 = lists[0].getStartpoint();
            PointH endpoint1 = lists[lists.Count - 1].getEndpoint();
				// A closed stroke of at least three walls is a room by itself.
				if(startpoint1==endpoint1)
				{
                        if (lists.Count < 3) return;
                        Room newroom = new Room(m_scene, "房间");
                        newroom.SetWalls(lists, null);
                        m_scene.getcurhouse().AddRoom(newroom);
				}
				else
				{
            // An open stroke is completed with other walls of the scene, obtained through
            // getNoSelfWallList(lists).
            List<Wall> oldwalls1 = m_scene.getNoSelfWallList(lists);
            List<List<Wall>> newWallArray1 = findroomwalls(startpoint1, endpoint1, lists, oldwalls1);

            // Candidate groups are tried in order, and each one is added to the house first. The
            // first room whose outline holds no midpoint of another group's walls, apart from
            // walls the two groups share, is kept and the loop stops. Every rejected room is
            // removed again, so at most one room from this branch remains. For example, if the
            // room from G1 contains a wall that only G2 has, G1 is dropped and G2 is tried next.
            foreach (List<Wall> al in newWallArray1)
            {
                Room newroom = new Room(m_scene, "房间");
                newroom.SetWalls(al, null);
                m_scene.getcurhouse().AddRoom(newroom);
                //检査房子里面是不是还可以手动，如果不行则删除掉
                List<PointH> newpoint = newroom.getgroundpts();
                //逐个Point搜索，如果有任一在房子外面就删除
                System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
                System.Drawing.PointF[] pts = new System.Drawing.PointF[newroom.getgroundpts().Count];
                for (int i = 0; i < pts.Length; i++)
                {
                    pts[i] = newroom.getgroundpts()[i];
                }
                path.AddLines(pts);
                GraphicsPath region = path;
                bool AllInWall = true;

                // Walls that both groups share lie on the boundary and are skipped, so they don't
                // count as inside.
                foreach (List<Wall> wa in newWallArray1)
                {
                    if (al == wa) continue;
                    foreach (Wall w in wa)
                    {
                        if (al.Contains(w))
                        {
                            continue;
                        }
                        PointH pt1 = w.getStartpoint();
                        PointH pt2 = w.getEndpoint();
                        PointH midpoint = new PointH((pt1.X + pt2.X) / 2, (pt1.Y + pt2.Y) / 2);
                        if (region.IsVisible(midpoint))
                        {
                            AllInWall = false;
                            break;
                        }
                    }
                    if (!AllInWall)
                    {
                        break;
                    }
                }
                // Keeping the first room that passes means later groups are never added.
                if (AllInWall) break;
                m_scene.getcurhouse().getRoomList().Remove(newroom);
                m_scene.getcurhouse().delObject(newroom.getground());
            }
				}
        }

        /// <summary>
        /// Works like YYFroomcheck, except that when the stroke lies inside an existing room, that
        /// room is removed from the room list and its ground is deleted before the split rooms are
        /// added.
        /// </summary>
        public void roomcheck(List<Wall> lists, bool isnew)
        {
            // 判断是不是在一个房间里面，如果不是则添加一个新、
            if (lists.Count < 1) return;
            List<DrawObject> roomlist = m_scene.getcurhouse().getRoomList();
            // Each room's ground outline is tested against the midpoints of every stroke wall; the
            // first room that holds all of them is split.
            for (int ii = 0; ii < roomlist.Count; ii++)
            {
                Room r = (Room)roomlist[ii];
                r.getgroundpts();
                System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
                System.Drawing.PointF[] pts = new System.Drawing.PointF[r.getgroundpts().Count];
                for (int i = 0; i < pts.Length; i++)
                {
                    pts[i] = r.getgroundpts()[i];
                }
                path.AddLines(pts);
                GraphicsPath region = path;
                bool isvalideroom = true;
                foreach (Wall w in lists)
                {
                    PointH pt1 = w.getStartpoint();
                    PointH pt2 = w.getEndpoint();
                    PointH midpoint = new PointH((pt1.X + pt2.X) / 2, (pt1.Y + pt2.Y) / 2);
                    if (!region.IsVisible(midpoint))
                    {
                        isvalideroom = false;
                        break;
                    }
                }
                if (!isvalideroom)
                    continue;
                else
                {
                    PointH startpoint = lists[0].getStartpoint();
                    PointH endpoint = lists[lists.Count - 1].getEndpoint();
                    List<Wall> oldwalls = r.getwalls();
                    List<List<Wall>> newWallArray = findroomwalls(startpoint, endpoint, lists, oldwalls);
                    // The enclosing room is removed before its replacements are added, so the old
                    // room and the split rooms never coexist in the house.
                    m_scene.getcurhouse().getRoomList().Remove((DrawObject)r);
                    //删除该房子
                    m_scene.getcurhouse().delObject(r.getground());
                    foreach (List<Wall> al in newWallArray)
                    {
                        if (al.Count > 3)
                        {
                            Room newroom = new Room(m_scene, "房间");
                            newroom.SetWalls(al, null);
                            m_scene.getcurhouse().AddRoom(newroom);
                        }
                    }
                    return;
                }
            }
            //最后剩下来的就是要新画的房子了
            PointH startpoint1 = lists[0].getStartpoint();
            PointH endpoint1 = lists[lists.Count - 1].getEndpoint();
            // A closed stroke of at least three walls becomes a room directly, without any search.
            if (startpoint1 == endpoint1)
            {
                if (lists.Count < 3) return;
                Room newroom = new Room(m_scene, "房间");
                newroom.SetWalls(lists, null);
                m_scene.getcurhouse().AddRoom(newroom);
            }
            else
            {
                List<Wall> oldwalls1 = m_scene.getNoSelfWallList(lists);
                List<List<Wall>> newWallArray1 = findroomwalls(startpoint1, endpoint1, lists, oldwalls1);

                // Same trial-and-remove loop as in YYFroomcheck: each candidate room is added, the
                // first one that holds no wall of another group is kept, and rejected ones are
                // taken out again.
                foreach (List<Wall> al in newWallArray1)
                {
                    Room newroom = new Room(m_scene, "房间");
                    newroom.SetWalls(al, null);
                    m_scene.getcurhouse().AddRoom(newroom);
                    //检査房子里面是不是还可以手动，如果不行则删除掉
                    List<PointH> newpoint = newroom.getgroundpts();
                    //逐个Point搜索，如果有任一在房子外面就删除
                    System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
                    System.Drawing.PointF[] pts = new System.Drawing.PointF[newroom.getgroundpts().Count];
                    for (int i = 0; i < pts.Length; i++)
                    {
                        pts[i] = newroom.getgroundpts()[i];
                    }
                    path.AddLines(pts);
                    GraphicsPath region = path;
                    bool AllInWall = true;

                    foreach (List<Wall> wa in newWallArray1)
                    {
                        if (al == wa) continue;
                        foreach (Wall w in wa)
                        {
                            if (al.Contains(w))
                            {
                                continue;
                            }
                            PointH pt1 = w.getStartpoint();
                            PointH pt2 = w.getEndpoint();
                            PointH midpoint = new PointH((pt1.X + pt2.X) / 2, (pt1.Y + pt2.Y) / 2);
                            if (region.IsVisible(midpoint))
                            {
                                AllInWall = false;
                                break;
                            }
                        }
                        if (!AllInWall)
                        {
                            break;
                        }
                    }
                    // Only the first room that passes survives; the loop ends without trying the
                    // remaining groups.
                    if (AllInWall) break;
                    m_scene.getcurhouse().getRoomList().Remove(newroom);
                    m_scene.getcurhouse().delObject(newroom.getground());
                }
            }
        }
    }
}
