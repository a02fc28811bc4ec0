/*
 * Moves, copies, mirrors, rotates and arrays the selected rooms of the current house, and builds
 * rooms from a command string. Each menu action fills three working lists (the walls, grounds and
 * door, window and balcony objects to transform) through moveset or roomclone plus
 * wallobjslistinit, then applies its transform. moveinit then sets m_menuclick, so mouse moves
 * drag the set by the step from m_selectPt. The next right-click calls finish, which hands the
 * moving walls to WallOperate to rejoin the rest, empties the lists and clears the flag, and
 * FinishCreate returns the scene to the "Operator" tool. Matrix instead finishes each copy as it
 * places it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ScenseBase;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using Microsoft.Win32;
using ElteRel;

namespace ElteRel
{
    class RoomOperater : BaseOperate
    {
        /// <summary>
        /// Shown on a right-click while no move is pending; OnBeginOp attaches it to the draw
        /// panel.
        /// </summary>
        ContextMenuStrip m_CtrcontextMenuroom;
        ToolStripMenuItem m_CtrMove;
        ToolStripMenuItem m_CtrCopy;
        ToolStripMenuItem m_CtrMirrorX;
        ToolStripMenuItem m_CtrMirrorY;
        ToolStripMenuItem m_CtrMatrix;
        ToolStripMenuItem m_CtrRotate;
        /// <summary>
        /// Drag reference point: move shifts everything by the step from here to the cursor and
        /// then stores the cursor, so each mouse move applies only its increment. Transforms reset
        /// it to the top-left of m_selectrect.
        /// </summary>
        PointH m_selectPt = new PointH();

        List<Wall> m_movewalls = new List<Wall>();
        List<Ground> m_movegrounds = new List<Ground>();
        /// <summary>
        /// Endpoints of the walls whose crossings are recalculated; Contains checks keep each point
        /// in the list once.
        /// </summary>
        List<PointH> m_movecalpts = new List<PointH>();
        /// <summary>
        /// True from moveinit until finish; while set, mouse moves drag the working set and a
        /// right-click commits it instead of opening the menu.
        /// </summary>
        public bool m_menuclick = false;
        /// <summary>
        /// Bounding box of the selected walls, filled by setrect; roommatrix uses its width and
        /// height as the grid cell size.
        /// </summary>
        RectangleF m_selectrect = new RectangleF();
        /// <summary>
        /// Filled by wallobjslistinit from the moving walls, so these objects follow every move,
        /// mirror and rotation of their walls.
        /// </summary>
        public List<DrawObject> m_movedoorwindowbalcony = new List<DrawObject>();
        public RoomOperater()
            : base(null, "RoomOperater")
        {
        }
        public RoomOperater(Scene sc)
            : base(sc, "RoomOperater")
        {
        }

        public override DrawObject instanceobject()
        {
            Room o = new Room(m_scene, "room");
            return o;
        }
        /// <summary>
        /// A "createroom" command has the form "createroom=wallId,...,wallId,groundId", and any
        /// command containing that text is parsed this way. For "createroom=5,6,7,9", ids 5, 6 and
        /// 7 are looked up as walls (non-walls are skipped) and 9 as the ground.
        /// </summary>
        public override void ActCommand(string strcommand)
        {
            if (strcommand.Contains("createroom"))
            {
                string[] message = strcommand.Split('=');
                // With no '=' there are no ids, so nothing is created.
                if (message.Count() < 2) { return; }
                string[] listids = message[1].Split(',');

                List<Wall> walllist = new List<Wall>();
                // Stops one short because the last id is the ground.
                for (int i = 0; i < listids.Count() - 1; i++)
                {
                    long id = long.Parse(listids[i]);
                    DrawObject o = m_scene.GetObjectByID(id);
                    Wall w = o as Wall;
                    if (w == null) { continue; }
                    walllist.Add(w);
                }
                long groundid = long.Parse(listids[listids.Count() - 1]);
                Ground g = m_scene.GetObjectByID(groundid) as Ground;
                if (g == null)
                {
                    return;
                }
                // Only a ground whose ClassName is "floor" can become a room; anything else
                // returns without creating one.
                if (g.ClassName != "floor") { return; }
                Room r = new Room(m_scene, "room");
                r.LinkWallGround(walllist, g);
                m_scene.getcurhouse().AddRoom(r);
            }
            if ("AutomaticRoom" == strcommand)
            {
                VALLELIA_AutoMaticCreateRoom();
            }
        }
        /// <summary>
        /// Collects every wall already used by a room, puts each room's ground back into the house
        /// object list if it is missing, then runs roomcheck once for each wall that belongs to no
        /// room, one wall at a time. The scene is redrawn and finshEnd called once at the end.
        /// </summary>
        void VALLELIA_AutoMaticCreateRoom()
        {
            List<Wall> allwalllist = m_scene.getcurhouse().getWallList(true);
            List<Wall> roomwalllist = new List<Wall>();
            List<DrawObject> roomobjects = m_scene.getcurhouse().getRoomList();
            List<DrawObject> floorobjects = m_scene.getcurhouse().getObectList();
            foreach (DrawObject obj in roomobjects)
            {
                Room room = obj as Room;
                foreach (Wall w in room.getwalls())
                {
                    if (!roomwalllist.Contains(w))
                    {
                        roomwalllist.Add(w);
                    }

                }
                Ground g = room.getground();
                if (!floorobjects.Contains(g))
                {
                    m_scene.getcurhouse().addObject(g);
                }
            }
            List<Wall> noroomwalls = new List<Wall>();
            foreach (Wall w in allwalllist)
            {
                if (!roomwalllist.Contains(w))
                {
                    noroomwalls.Add(w);
                }
            }
            // One WallOperate serves every check below.
            WallOperate wallop = new WallOperate(m_scene);
            foreach (Wall w in noroomwalls)
            {
                wallop.roomcheck(new List<Wall>() { w });//roomcheck
            }
            m_scene.draw();
            m_scene.finshEnd();
        }
        public override void InitUI()
        {
        }
        /// <summary>
        /// roommove gathers the selected rooms into the working lists, and moveinit starts dragging
        /// them.
        /// </summary>
        private void RoomMove_Click(Object sender, EventArgs e)
        {
            roommove();
            moveinit();
        }
        /// <summary>
        /// Captures the selected grounds before clearing the selection, then clones them and drags
        /// the clones, leaving the originals in place.
        /// </summary>
        private void RoomCopy_Click(Object sender, EventArgs e)
        {
            List<Ground> grounds = new List<Ground>();
            foreach (DrawObject room in m_scene.getcurhouse().getSelectRooms())
            {
                if (room.gettype() == Object_Type.TYPE_GROUND)
                {
                    grounds.Add(room as Ground);
                }
            }
            m_scene.getcurhouse().clearSelectRooms();
            roomclone(grounds);
            moveinit();
        }
        private void MirrorX_Click(Object sender, EventArgs e)
        {
            roommirror(Mirror_Type.MirrorX);
            moveinit();
        }
        private void MirrorY_Click(Object sender, EventArgs e)
        {
            roommirror(Mirror_Type.MirrorY);
            moveinit();
        }
        /// <summary>
        /// Reads row and column counts from the dialog. roommatrix places and commits every copy
        /// itself, so the operator ends at once instead of starting a drag. It uses the
        /// m_selectrect that setrect computed when the menu was opened.
        /// </summary>
        private void Matrix_Click(Object sender, EventArgs e)
        {
            RoomMatrixForm rm = new RoomMatrixForm();
            if (rm.ShowDialog() == DialogResult.OK)
            {
                roommatrix(rm.m_hangnumber, rm.m_lienumber);
                FinishCreate();
            }
            else
            {

            }
        }
        /// <summary>
        /// Rotates the selected rooms by the dialog's angle, then lets the user drag them into
        /// place. Cancel does nothing.
        /// </summary>
        private void Rotate_Click(Object sender, EventArgs e)
        {
            RoomRotationForm rr = new RoomRotationForm();
            if (rr.ShowDialog() == DialogResult.OK)
            {
                roomrotate(rr.m_angle);
                
                moveinit();
            }
            else
            {

            }
        }

        public override void OnBeginOp()
        {
            m_scene.m_drawpanel.ContextMenuStrip = m_CtrcontextMenuroom;
        }

        public override void OnFinshOp()
        {
        }


        /// <summary>
        /// Mouse moves only act while a move is pending.
        /// </summary>
        public override void mousemove(MOUSE_TYPE mousetype, int x, int y)
        {
            PointH cur = new PointH(x, y);
            if (m_menuclick)
                move(cur);
        }

        public override void mouseup(MOUSE_TYPE mousetype, int x, int y)
        {
            PointH cur = new PointH(x, y);
        }

        /// <summary>
        /// A right-click with no pending move computes the selection box and opens the menu at the
        /// point converted by MMtoScreen. A right-click during a move commits it and ends the
        /// operator.
        /// </summary>
        public override void mousedown(MOUSE_TYPE mousetype, int x, int y)
        {
            PointH cur = new PointH(x, y);
            if (mousetype == MOUSE_TYPE.MOUSE_RIGHT_DOWN)
            {
                if (!m_menuclick)
                {
                    setrect();
                    PointH pt = m_scene.MMtoScreen(cur);
                    m_CtrcontextMenuroom.Show((int)pt.X, (int)pt.Y);
                }
                else
                {
                    finish(cur);
                    FinishCreate();
                }
            }
        }

        public override void OnkeyDown(object sender, KeyEventArgs e)
        {

        }

        public override void OnkeyDown(int e)
        {

        }

        public override void OnDragDrop(object sender, DragEventArgs e)
        {
        }

        public override void OnDragEnter(object sender, DragEventArgs e)
        {
        }
        /// <summary>
        /// Clears room and scene selections and recomputes the wall boxes before switching to the
        /// "Operator" tool and sending it "move".
        /// </summary>
        void FinishCreate()
        {
            m_scene.getcurhouse().clearSelectRooms();
            m_scene.cancelSelect();
            m_scene.getcurhouse().CalAllWallRect();//计算构件包围盒
            m_scene.setcuroperate("Operator");
            m_scene.ActCommand("move");
        }

        /// <summary>
        /// Unions the endpoint extents of every selected wall; selected grounds and other types are
        /// ignored. Example: walls (0,0)-(100,0) and (100,0)-(100,50) give X=0, Y=0, Width=100,
        /// Height=50. With no selected wall the rectangle is zero-sized at the origin.
        /// </summary>
        public void setrect()
        {
            bool isFirst = true;
            float left = 0f;
            float right = 0f;
            float top = 0f;
            float bottom = 0f;
            foreach (DrawObject item in m_scene.getcurhouse().getSelectRooms())
            {
                if (item.gettype() == Object_Type.TYPE_WALL)
                {
                    Wall w = item as Wall;
                    if (isFirst)
                    {
                        left = w.getStartpoint().X <= w.getEndpoint().X ?
                            w.getStartpoint().X : w.getEndpoint().X;
                        right = w.getStartpoint().X <= w.getEndpoint().X ?
                            w.getEndpoint().X : w.getStartpoint().X;
                        top = w.getStartpoint().Y <= w.getEndpoint().Y ?
                            w.getStartpoint().Y : w.getEndpoint().Y;
                        bottom = w.getStartpoint().Y <= w.getEndpoint().Y ?
                            w.getEndpoint().Y : w.getStartpoint().Y;

                        isFirst = false;
                    }
                    else
                    {
                        float wleft = w.getStartpoint().X <= w.getEndpoint().X ?
                            w.getStartpoint().X : w.getEndpoint().X;
                        float wright = w.getStartpoint().X <= w.getEndpoint().X ?
                            w.getEndpoint().X : w.getStartpoint().X;
                        float wtop = w.getStartpoint().Y <= w.getEndpoint().Y ?
                            w.getStartpoint().Y : w.getEndpoint().Y;
                        float wbottom = w.getStartpoint().Y <= w.getEndpoint().Y ?
                            w.getEndpoint().Y : w.getStartpoint().Y;
                        if (wleft < left) { left = wleft; }
                        if (wright > right) { right = wright; }
                        if (wtop < top) { top = wtop; }
                        if (wbottom > bottom) { bottom = wbottom; }
                    }
                }
            }
            m_selectrect.X = left;
            m_selectrect.Y = top;
            m_selectrect.Width = right - left;
            m_selectrect.Height = bottom - top;
        }
        /// <summary>
        /// Fills a grid of hang rows by lie columns, with cell (1,1) as the original. Each copy
        /// clones the previous copy and shifts it by the step from the previous cell. Example with
        /// a 100x50 box and a 2x2 grid: cell (1,2) shifts (100,0); cell (2,1) shifts ((1-2)*100,
        /// (2-1)*50) = (-100,50) from the (1,2) copy, landing at (0,50); cell (2,2) shifts (100,0)
        /// to (100,50).
        /// </summary>
        public void roommatrix(int hang, int lie)
        {
            // A 1x1 grid has nothing to copy.
            if (hang == 1 && lie == 1) return;
            List<Ground> groundlist = new List<Ground>();
            PointH start = new PointH(m_selectrect.Left, m_selectrect.Top);
            int prelie = 1;
            int prehang = 1;
            for (int i = 1; i <= hang; i++)
            {
                for (int j = 1; j <= lie; j++)
                {
                    if (i == 1 && j == 1) { continue; }
                    // The first copy is taken from the selected grounds and the selection is then
                    // cleared; later copies come from the previous copy's grounds.
                    if (groundlist.Count == 0)
                    {
                        foreach (DrawObject room in m_scene.getcurhouse().getSelectRooms())
                        {
                            if (room.gettype() == Object_Type.TYPE_GROUND)
                            {
                                groundlist.Add(room as Ground);
                            }
                        }
                        m_scene.getcurhouse().clearSelectRooms();
                    }
                    roomclone(groundlist);
                    foreach (Wall w in m_movewalls)
                    {
                        // Each Move call gets the origin and the cell step as its two points, the
                        // same from-to form that move uses.
                        w.Move(new PointH(0, 0), new PointH((j - prelie) * m_selectrect.Width, (i - prehang) * m_selectrect.Height));
                    }
                    foreach (Ground g in m_movegrounds)
                    {
                        g.isMove = true;
                        g.Move(new PointH(0, 0), new PointH((j - prelie) * m_selectrect.Width, (i - prehang) * m_selectrect.Height));
                    }
                    foreach (DrawObject o in m_movedoorwindowbalcony)
                    {
                        o.Move(new PointH(0, 0), new PointH((j - prelie) * m_selectrect.Width, (i - prehang) * m_selectrect.Height));
                    }
                    // Saves the new copy's grounds for the next clone; this must happen before
                    // finish, which empties m_movegrounds.
                    groundlist.Clear();
                    foreach (Ground g in m_movegrounds)
                    {
                        groundlist.Add(g);
                    }
                    // Commits this copy and empties the working lists, so the next roomclone
                    // starts from an empty set.
                    finish(new PointH(0, 0));
                    prelie = j;
                    prehang = i;
                }
            }
        }


        /// <summary>
        /// Clones each ground and adds it to the house, then clones every wall of their rooms once
        /// and adds it with copies of its wall objects, then clones each room. Crossings are
        /// recalculated among the cloned walls only, at the endpoints of the source rooms' walls.
        /// An empty list returns at once with no change.
        /// </summary>
        public void roomclone(List<Ground> grounds)
        {
            if (grounds.Count == 0) return;
            List<Wall> walllist = new List<Wall>();
            foreach (Ground g in grounds)
            {
                Room r = g.GetGroundRoom();
                Ground newground = g.clone() as Ground;
                foreach (Wall w in r.getwalls())
                {
                    // A wall shared by two selected rooms is cloned only once.
                    if (!walllist.Contains(w))
                    {
                        walllist.Add(w);
                    }
                }
                newground.TextPos = g.TextPos.Clone();
                m_movegrounds.Add(newground);
                m_scene.getcurhouse().addObject(newground);
            }
            foreach (Wall w in walllist)
            {
                Wall newwall = w.clone() as Wall;
                m_movewalls.Add(newwall);
                m_scene.getcurhouse().addObject(newwall);
                doorwindowbalconyclone(w);
            }
            foreach (Ground g in grounds)
            {
                Room r = g.GetGroundRoom();
                Room newroom = r.clone() as Room;
                m_scene.getcurhouse().AddRoom(newroom);
                foreach (Wall w in r.getwalls())
                {
                    if (!m_movecalpts.Contains(w.getStartpoint()))
                    {
                        m_movecalpts.Add(w.getStartpoint());
                    }
                    if (!m_movecalpts.Contains(w.getEndpoint()))
                    {
                        m_movecalpts.Add(w.getEndpoint());
                    }
                }
            }
            WallOperate wallop = new WallOperate(m_scene);
            foreach (PointH pt in m_movecalpts)
            {
                wallop.reCalcrossWall(pt, m_movewalls);
            }
            // Starts the drag from the box's top-left corner, but only when some wall endpoint was
            // collected.
            if (m_movecalpts.Count != 0)
            {
                m_selectPt.X = m_selectrect.Left;
                m_selectPt.Y = m_selectrect.Top;
            }
            // Registers the wall objects of the cloned walls so they follow the clones.
            wallobjslistinit();
        }
        /// <summary>
        /// Mirrors clones of the selected rooms and leaves the originals untouched. Nothing is
        /// mirrored when no selected ground yields a cloned wall.
        /// </summary>
        public void roommirror(Mirror_Type type)
        {
            List<Ground> grounds = new List<Ground>();
            foreach (DrawObject room in m_scene.getcurhouse().getSelectRooms())
            {
                if (room.gettype() == Object_Type.TYPE_GROUND)
                {
                    grounds.Add(room as Ground);
                }
            }
            m_scene.getcurhouse().clearSelectRooms();
            roomclone(grounds);
            if (m_movewalls.Count == 0) return;
            // The first cloned wall's start point is the mirror axis.
            PointH basePoint = new PointH(m_movewalls[0].getStartpoint().X, m_movewalls[0].getStartpoint().Y);
            foreach (Wall w in m_movewalls)
            {
                w.mirror(basePoint, type);
            }
            foreach (Ground g in m_movegrounds)
            {
                g.mirror(basePoint, type);
            }
            foreach (DrawObject o in m_movedoorwindowbalcony)
            {
                o.mirror(basePoint, type);
            }
            m_selectPt.X = m_selectrect.Left;
            m_selectPt.Y = m_selectrect.Top;
        }
        /// <summary>
        /// Builds the move set from the original rooms. A wall is moved as it is when every room
        /// using it is also moving. A wall that also borders a staying room is cloned: the clone
        /// moves and the original stays with that room. Each moving room is then rewired to its new
        /// wall list, and crossings are recalculated against the staying walls and then among the
        /// moving ones.
        /// </summary>
        public void moveset(List<Ground> grounds)
        {
            if (grounds.Count == 0) return;
            foreach (Ground g in grounds)
            {
                m_movegrounds.Add(g);
                Room r = g.GetGroundRoom();
                List<Wall> refreshwalls = new List<Wall>();
                List<Wall> roomwalls = new List<Wall>();
                foreach (Wall w1 in r.getwalls())
                {
                    roomwalls.Add(w1);
                }
                foreach (Wall w in roomwalls)
                {
                    m_scene.getcurhouse();
                    bool other = false;
                    List<Room> rr = r.getRoomsByWall(w);
                    foreach (Room r1 in rr)
                    {
                        // Rooms whose ground is also moving do not count as neighbours that stay
                        // behind.
                        if (grounds.Contains(r1.getground())) { continue; }
                        other = true;
                        break;
                    }
                    if (!other)
                    {
                        if (!m_movewalls.Contains(w))
                        {
                            m_movewalls.Add(w);
                            refreshwalls.Add(w);
                            if (!m_movecalpts.Contains(w.getStartpoint()))
                            {
                                m_movecalpts.Add(w.getStartpoint());
                            }
                            if (!m_movecalpts.Contains(w.getEndpoint()))
                            {
                                m_movecalpts.Add(w.getEndpoint());
                            }
                        }
                        else
                        {
                            // A wall that an earlier ground in this call already added still
                            // belongs in this room's new wall list.
                            refreshwalls.Add(w);
                        }
                    }
                    else
                    {
                        // The original is deselected and stays for the neighbouring room; only the
                        // clone joins the move.
                        Wall newwall = w.clone() as Wall;
                        w.unSelected();
                        m_scene.addObject(newwall, false);
                        doorwindowbalconyclone(w);
                        m_movewalls.Add(newwall);
                        refreshwalls.Add(newwall);
                        if (!m_movecalpts.Contains(newwall.getStartpoint()))
                        {
                            m_movecalpts.Add(newwall.getStartpoint());
                        }
                        if (!m_movecalpts.Contains(newwall.getEndpoint()))
                        {
                            m_movecalpts.Add(newwall.getEndpoint());
                        }
                    }
                }
                // The moving room now refers to the moving walls, including the clones, instead of
                // the originals.
                r.SetWalls(refreshwalls, g);
            }
            WallOperate wallop = new WallOperate(m_scene);
            List<Wall> others = new List<Wall>();
            foreach (Wall w in m_scene.getcurhouse().getWallList(true))
            {
                if (!m_movewalls.Contains(w))
                {
                    others.Add(w);
                }
            }
            // Two passes: first against the walls that stay put, then among the moving walls.
            foreach (PointH pt in m_movecalpts)
            {
                wallop.reCalcrossWall(pt, others);
            }
            foreach (PointH pt in m_movecalpts)
            {
                wallop.reCalcrossWall(pt, m_movewalls);
            }
            m_selectPt.X = m_selectrect.Left;
            m_selectPt.Y = m_selectrect.Top;
        }

        public void roommove()
        {
            List<Ground> grounds = new List<Ground>();
            foreach (DrawObject room in m_scene.getcurhouse().getSelectRooms())
            {
                if (room.gettype() == Object_Type.TYPE_GROUND)
                {
                    grounds.Add(room as Ground);
                }
            }
            moveset(grounds);
            wallobjslistinit();
        }

        /// <summary>
        /// Flags the move as pending, highlights the moving walls, marks the grounds as moving and
        /// clears the room selection so later clicks do not act on the old selection.
        /// </summary>
        public void moveinit()
        {
            m_menuclick = true;
            foreach (Wall w in m_movewalls)
            {
                w.Selected();
            }
            foreach (Ground g in m_movegrounds)
            {
                g.isMove = true;
            }
            m_scene.getcurhouse().clearSelectRooms();
        }
        /// <summary>
        /// Unlike mirroring, rotation turns the original rooms (via roommove), not copies.
        /// </summary>
        public void roomrotate(int angle)
        {
            roommove();
            if (m_movewalls.Count == 0) return;
            // Rotation pivots on the first moving wall's start point and turns degrees into
            // radians: 90 becomes about 1.5708.
            PointH basePoint = new PointH(m_movewalls[0].getStartpoint().X, m_movewalls[0].getStartpoint().Y);
            foreach (Wall w in m_movewalls)
            {
                w.rotate(basePoint, (float)((double)angle * Math.PI / (double)180));
            }
            foreach (Ground g in m_movegrounds)
            {
                g.rotate(basePoint, (float)((double)angle * Math.PI / (double)180));
            }
            foreach (DrawObject o in m_movedoorwindowbalcony)
            {
                o.rotate(basePoint, (float)((double)angle * Math.PI / (double)180));
            }
            m_selectPt.X = m_selectrect.Left;
            m_selectPt.Y = m_selectrect.Top;
        }
        /// <summary>
        /// Shifts the whole set by the step from m_selectPt to the cursor. Example: m_selectPt
        /// (100,50), cursor (110,60) gives a shift of (10,10), and m_selectPt becomes (110,60). An
        /// unchanged point, or an empty wall list, leaves everything as it is.
        /// </summary>
        public void move(PointH cur)
        {
            if (m_movewalls.Count == 0) return;
            if (m_selectPt.X == cur.X && m_selectPt.Y == cur.Y) { return; }
            foreach (Wall w in m_movewalls)
            {
                w.Move(m_selectPt, cur);
            }
            foreach (Ground g in m_movegrounds)
            {
                g.Move(m_selectPt, cur);
            }
            foreach (DrawObject o in m_movedoorwindowbalcony)
            {
                o.Move(m_selectPt, cur);
            }
            m_selectPt.X = cur.X;
            m_selectPt.Y = cur.Y;
        }
        /// <summary>
        /// Detaches the clones from their source objects, lets WallOperate join the moving walls to
        /// the others through newmousedownroom, then clears the move flags, deselects, empties
        /// every working list and resets m_menuclick. ReCalAll runs last, after the lists are
        /// emptied.
        /// </summary>
        public void finish(PointH cur)
        {
            foreach (Ground g in m_movegrounds)
            {
                g.CloneFatherObject = null;
            }
            foreach (Wall w in m_movewalls)
            {
                w.CloneFatherObject = null;
            }
            WallOperate wallop = new WallOperate(m_scene);
            wallop.setcurrentwalls(m_movewalls);
            List<Wall> others = new List<Wall>();
            foreach (Wall w in m_scene.getcurhouse().getWallList(true))
            {
                if (!m_movewalls.Contains(w))
                {
                    others.Add(w);
                }
            }
            wallop.newmousedownroom(others);
            foreach (Ground g in m_movegrounds)
            {
                g.isMove = false;
            }
            foreach (Wall w in m_movewalls)
            {
                w.unSelected();
            }
            m_movewalls.Clear();
            m_movegrounds.Clear();
            m_movedoorwindowbalcony.Clear();
            m_movecalpts.Clear();
            m_menuclick = false;
            wallop.ReCalAll();
        }


        /// <summary>
        /// Clones each object on the wall and adds the copy to the scene; wallobjslistinit, not
        /// this method, decides which objects move.
        /// </summary>
        public void doorwindowbalconyclone(Wall w)
        {
            foreach (DrawObject o in w.getwallobjs())
            {
                DrawObject newo = o.clone();
                m_scene.addObject(newo, false);
            }
        }

        /// <summary>
        /// Appends without clearing, so the list grows until finish empties it.
        /// </summary>
        public void wallobjslistinit()
        {
            //获取需要移动门窗和阳台
            foreach (Wall w in m_movewalls)
            {
                foreach (DrawObject d in w.getwallobjs())
                {
                    m_movedoorwindowbalcony.Add(d);
                }
            }
        }
    }
}
