/*
 * Drives the interactive placement and editing of doors on walls in a 2D plan scene, as a
 * BaseOperate that the scene feeds with mouse, key and command events. A door is built from an XML
 * shape file and sized (NewDoor, New_CreateDoor). In the DOOR_CREATE_DRAW state it follows the
 * cursor while dwgmove snaps it onto the nearest wall's axis, keeps it inside the wall ends and
 * sets its angle and side; CreateFinish then commits it to the wall and the house. In
 * DOOR_CREATE_OPERATE a left press picks a door and switches to Door_Move_Body or Door_Move_Point,
 * where drags slide it along its wall or resize it from one corner, and two distance labels with
 * editable text boxes reposition it from typed values. m_cur, m_state, m_flag and m_tempwidth are
 * shared by all these handlers, so each gesture depends on the state the previous one left;
 * CreateDoor rebuilds stored doors through the same wall-fitting math in New_MoveDoor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ScenseBase;
using ElteRel;
using TorriRen;
using System.Windows.Forms;
using System.Drawing;

using System.Runtime.InteropServices;

using PrisaRel;
using BrileZo;
using NordeRio;
namespace GARVILIO
{
    public class DoorOperate: BaseOperate 
    {
        private ContextMenuStrip m_CtrcontextMenuwall = null;
        private ToolStripMenuItem m_CtrDelDoor = null;                  // 删除
        private ToolStripMenuItem m_CtrProperty = null;					// 属性
        private ToolStripMenuItem m_CtrMirror = null;                   // 镜像
        private PointH m_mouserightpos = new PointH(0, 0);				//右键坐标
        /// <summary>
        /// Holds the width a door asked for when it had to be shrunk to two thirds of a short wall,
        /// so the next dwgmove can restore it; 0 means no width is pending, and CreateFinish resets
        /// it.
        /// </summary>
        private float m_tempwidth = 0.0f;
        /// <summary>
        /// The door being placed, dragged, resized, mirrored or deleted; it is replaced on each new
        /// placement or hit and set to null once CreateFinish commits or cancels.
        /// </summary>
        private DOOR m_cur = null;
        /// <summary>
        /// Distance labels from the wall ends to the door's two sides, created lazily by YYF_SetDim
        /// and reused for every later door, so they exist only after a door has been picked on a
        /// wall.
        /// </summary>
        internal TextLine m_leftdim = null;		
        internal TextLine m_rightdim = null;		
        /// <summary>
        /// Gesture state that every mouse handler branches on: DRAW while a new door follows the
        /// cursor, Move_Body or Move_Point while a picked door is dragged, and OPERATE otherwise.
        /// </summary>
        private DOOR_CREATE_STATE m_state = DOOR_CREATE_STATE.DOOR_CREATE_OPERATE;
        /// <summary>
        /// Set to 1 when the last placement snapped the door onto a wall and to 0 when it floated
        /// free; CreateFinish commits a new door only when this is 1.
        /// </summary>
        private int m_flag = 0;
        /// <summary>
        /// Also updated after each processed drag step, so a repeat event at the same point returns
        /// early and mouseup can tell whether the pointer moved.
        /// </summary>
        public PointH YYF_Mouse_Down_Point = new PointH(); //拖拽窗时的鼠标上一个点
        /// <summary>
        /// The corner of the door grabbed on mouse down; after each resize step it is reset to the
        /// door's new end point, so the next drag event matches the same branch again.
        /// </summary>
        public PointH YYF_CurDoor_Point = new PointH();
        public DoorOperate()
            :base(null,"DoorOperate")
        {
            
        }
        public DoorOperate(Scene sc) : base(sc, "DoorOperate")
        {

           
           
        }  
        public override void InitUI()
        {
        }
        /// <summary>
        /// The instance returned here carries the class name "DOOR", while NewDoor and
        /// New_CreateDoor name their doors with the "门" prefix and the object ID.
        /// </summary>
        public override DrawObject instanceobject()
        {
            DOOR door = new DOOR(m_scene, "DOOR");
            return door; 
        }
        public override void OnBeginOp()
        {

        }
        public override void OnFinshOp()
        { 
        }
        public void redraw()
        {
            if (m_scene != null)
            {
                m_scene.draw();
            }
        }
        /// <summary>
        /// Starts a placement rather than tracking movement: the sender is cast to the door kind
        /// name, a door is built from that kind's file and the state moves to DRAW so the
        /// coordinate overload of mousemove begins dragging it.
        /// </summary>
        public override void mousemove(Object sender, Point e, MOUSE_TYPE tp)
        {
            string doorname = (string)sender;
            m_cur = NewDoor(doorname);
            if (m_cur == null)
            {
                // NewDoor returns null when the shape file is missing, and the placement then ends
                // without entering DRAW.
                m_scene.finshEnd();
            }
            else
            {
                m_state = DOOR_CREATE_STATE.DOOR_CREATE_DRAW;
            }
        }

        /// <summary>
        /// Fits m_cur onto wall w near the point cur: it picks the wall axis, projects the point
        /// onto it, keeps the door's full width inside the wall's end faces, offsets it toward the
        /// nearer wall face and sets its angle, side and insert point. On success m_flag becomes 1.
        /// </summary>
        public void dwgmove(Wall w, PointH cur)
        {
            try
            {
                // A width shrunk earlier is put back first, so hovering over a longer wall shows
                // the door at full size again; dragging an existing door (Door_Move_Body) skips
                // this so a drag never resizes the door.
                if (m_tempwidth != 0 && m_state != DOOR_CREATE_STATE.Door_Move_Body)
                {
                    m_cur.Doorwidth = m_tempwidth;
                    m_cur.scale(m_cur.Doorwidth / m_cur.Door.BodyRect.Width, m_cur.DoorThickness / m_cur.Door.BodyRect.Height);
                }
                // The shorter of the two face lines bounds how wide a door the wall can take.
                float wallstart1end1 = (float)CalTool.GetLineLength(w.getstart1point(), w.getend1point());
                float wallstart2end2 = (float)CalTool.GetLineLength(w.getstart2point(), w.getend2point());
                float wallwidth = wallstart1end1 < wallstart2end2 ? wallstart1end1 : wallstart2end2;
                // Example: faces 1000 and 1100 long and a door 1200 wide gives wallwidth 1000, so
                // the door is scaled to 1000 * 2 / 3 ≈ 666.7 and 1200 is kept in m_tempwidth for
                // later restoring.
                if (m_cur.Doorwidth > wallwidth)
                {
                    m_tempwidth = m_cur.Doorwidth;
                    m_cur.Doorwidth = wallwidth * 2 / 3;
                    m_cur.scale(m_cur.Doorwidth / m_cur.Door.BodyRect.Width, m_cur.DoorThickness / m_cur.Door.BodyRect.Height);
                }
                if (m_cur.Doorwidth > wallwidth)
                {
                    m_cur.Move(cur);
                    m_cur.setAngle(0);
                    m_flag = 0;
                }
                else
                {
                    PointH wpstart = new PointH();
                    PointH wpend = new PointH();
                    // For DWType 1 the wall's own start and end points form the axis; otherwise
                    // the axis runs between the midpoints of the two face lines' starts and ends.
                    if (w.DWType == 1)
                    {
                        wpstart = w.getStartpoint().Clone();
                        wpend = w.getEndpoint().Clone();
                    }
                    else
                    {
                        wpstart = new PointH((w.getstart1point().X + w.getstart2point().X) / 2, (w.getstart1point().Y + w.getstart2point().Y) / 2);
                        wpend = new PointH((w.getend1point().X + w.getend2point().X) / 2, (w.getend1point().Y + w.getend2point().Y) / 2);
                    }
                    // From here wallwidth holds the axis length, which the end clamping below
                    // divides by to turn half a door width into a vector along the axis.
                    wallwidth = (float)CalTool.GetLineLength(wpstart, wpend);
                    PointH closept = CalTool.GetClosePt(wpstart, wpend, cur, false);
                    PointH pos = new PointH();
                    float optAngle = CalTool.GetLineAngle(wpstart, wpend);
                    float tempadjustx, tempadjusty;
                    int dWallLocation = 0;// 1是一半墙厚左边0是右边
                    PointH w1pt = CalTool.GetClosePt(w.getstart1point(), w.getend1point(), wpstart, true);
                    PointH w2pt = CalTool.GetClosePt(w.getstart2point(), w.getend2point(), wpstart, true);
                    // The face nearer the cursor decides the side. The offset is the vector from
                    // the axis start to that face, scaled by (door thickness − wall thickness) /
                    // wall thickness; e.g. a 120-long vector, wall 240 and door 300 give 120 * 60
                    // / 240 = 30 toward that face.
                    if (CalTool.GetLengthPtToLine(w.getstart1point(), w.getend1point(), cur) < CalTool.GetLengthPtToLine(w.getstart2point(), w.getend2point(), cur))
                    {
                        tempadjustx = (w1pt.X - wpstart.X) * (m_cur.DoorThickness - w.wallwidth) / w.wallwidth;
                        tempadjusty = (w1pt.Y - wpstart.Y) * (m_cur.DoorThickness - w.wallwidth) / w.wallwidth;
                        dWallLocation = 1;
                    }
                    else
                    {
                        tempadjustx = (w2pt.X - wpstart.X) * (m_cur.DoorThickness - w.wallwidth) / w.wallwidth;
                        tempadjusty = (w2pt.Y - wpstart.Y) * (m_cur.DoorThickness - w.wallwidth) / w.wallwidth;
                        dWallLocation = 0;
                    }
                    // The four face end points are projected onto the axis so the clamp can use
                    // the inner end of each pair, the one that leaves the shorter span.
                    PointH w1endpt = CalTool.GetClosePt(wpstart, wpend, w.getend1point(), true);
                    PointH w2endpt = CalTool.GetClosePt(wpstart, wpend, w.getend2point(), true);
                    PointH w1spt = CalTool.GetClosePt(wpstart, wpend, w.getstart1point(), true);
                    PointH w2spt = CalTool.GetClosePt(wpstart, wpend, w.getstart2point(), true);
                    PointH pointwend = new PointH();
                    PointH pointwstart = new PointH();
                    // Of the two projected end corners, the one nearer the axis start marks the
                    // usable end of the wall.
                    if (CalTool.GetLineLength(wpstart, w1endpt) < CalTool.GetLineLength(wpstart, w2endpt))
                    {
                        pointwend = w1endpt;
                    }
                    else
                    {
                        pointwend = w2endpt;
                    }
                    // Likewise, of the two projected start corners the one nearer the axis end
                    // marks the usable start.
                    if (CalTool.GetLineLength(wpend, w1spt) < CalTool.GetLineLength(wpend, w2spt))
                    {
                        pointwstart = w1spt;
                    }
                    else
                    {
                        pointwstart = w2spt;
                    }

                    // If the projected cursor is within half a door width of an end, the door
                    // centre is pulled back to exactly half a width from it. Example: axis 3000
                    // long, door 900, usable end at 3000 along the axis: the centre goes to 3000 −
                    // 450 = 2550.
                    if (CalTool.GetLineLength(closept, pointwend) <= m_cur.Doorwidth / 2)
                    {
                        pos.X = (pointwend.X + (wpstart.X - wpend.X) * m_cur.Doorwidth / (2 * wallwidth));
                        pos.Y = (pointwend.Y + (wpstart.Y - wpend.Y) * m_cur.Doorwidth / (2 * wallwidth));
                    }
                    else if (CalTool.GetLineLength(closept, pointwstart) <= m_cur.Doorwidth / 2)
                    {
                        pos.X = (pointwstart.X + (wpend.X - wpstart.X) * m_cur.Doorwidth / (2 * wallwidth));
                        pos.Y = (pointwstart.Y + (wpend.Y - wpstart.Y) * m_cur.Doorwidth / (2 * wallwidth));
                    }
                    else
                    {
                        pos = closept;
                    }
                    // openpos is where the door body is drawn, shifted off the axis toward the
                    // chosen face; pos stays on the axis as the insert point.
                    PointH openpos = new PointH();
                    openpos.X = pos.X + tempadjustx;
                    openpos.Y = pos.Y + tempadjusty;
                    // A PUSH_DOOR (the "推拉门" and "开口" kinds) gets no sideways shift and sits on
                    // the axis itself.
                    if (m_cur.DoorType == DOOR_TYPE.PUSH_DOOR)//判断门或塔纱窗
                    {
                        openpos = pos.Clone();
                    }
                    m_cur.insertPt = pos;
                    m_cur.setWall(w);
                    // The linked group has to be shifted before m_cur.Move, because the offset is
                    // measured from the door's centre as it was before this move.
                    New_MoveTiHuanMen(openpos.X - m_cur.Center.X, openpos.Y - m_cur.Center.Y);
                    m_cur.Move(openpos);
                    PointH optspt = CalTool.GetClosePt(wpstart, wpend, openpos, true);
                    // The side is read from the angle of the vector from the axis foot to the
                    // drawn position: an angle in [0, π) gives DoorMove 0, any other gives 1.
                    if (CalTool.GetLineAngle(optspt, openpos) >= 0 && CalTool.GetLineAngle(optspt, openpos) < Math.PI)
                    {
                        m_cur.DoorMove = 0;
                    }
                    else
                    {
                        m_cur.DoorMove = 1;
                    }
                    // The door angle mirrors the axis angle, differing by π between the two faces;
                    // e.g. an axis at π/2 gives 3π/2 for location 0 and π/2 for location 1.
                    if (dWallLocation == 0)
                    {
                        m_cur.setAngle((float)(Math.PI * 2 - optAngle));
                        m_cur.N_XDWallLocation = 0;
                    }
                    else
                    {
                        m_cur.setAngle((float)(Math.PI - optAngle));
                        m_cur.N_XDWallLocation = 1;
                    }
                    
                    m_flag = 1;
                    // As after every change in this file, the door's geometry is rebuilt first and
                    // the wall's point data after it, so the wall sees the door's new outline.
                    m_cur.lineToDoor();
                    w.DoorToPts();
                }
            }
            catch (System.Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Moves the group whose ID is stored in N_wdoorid by the same offset as the current door,
        /// so that linked object follows it; an ID of 0 means there is nothing linked.
        /// </summary>
        private void New_MoveTiHuanMen(float x, float y)
        {
            if (m_cur.N_wdoorid != 0)
            {
                DrawObject doorObj = m_scene.getcurhouse().GetObjectByID(m_cur.N_wdoorid);
                ComposeGroup cg = (ComposeGroup)doorObj;
                cg.ReSetPosition(x, y);
            }
        }
        /// <summary>
        /// Points the two distance labels at the gap between each wall end and the door side
        /// nearest it, and either wires their text boxes for typed input (isshowtext) or hides
        /// them. The labels replace whatever temporary objects the scene was showing.
        /// </summary>
        public void YYF_SetDim(bool isshowtext = false,bool needClrerTempObj = true)
        {
            try
            {
                // A door not attached to a wall has nothing to measure against, and the labels are
                // left untouched.
                Wall w = m_cur.getWall();
                if (w == null)
                {
                    return;
                }
                if (m_leftdim == null)
                    m_leftdim = Newdim();
                if (m_rightdim == null)
                    m_rightdim = Newdim();


                PointH DimLeftOutsid = m_cur.startPt;
                PointH DimRightOutsid = m_cur.endPt;
                // Draw type 0 measures from the wall's own start and end points; otherwise the
                // inner face ends, projected onto the wall line, are used so the distance counts
                // clear wall only.
                if (m_scene.m_WallDrawType == 0)
                {
                    m_leftdim.startPt = w.getStartpoint();
                    m_leftdim.endPt = DimLeftOutsid;
                    m_rightdim.startPt = DimRightOutsid;
                    m_rightdim.endPt = w.getEndpoint();
                }
                else
                {
                    // The inner start and end points are computed here first, so YYF_InStart and
                    // YYF_InEnd are read fresh.
                    w.YYF_CalWallMinLength();
                    PointH Wstart = w.getStartpoint();
                    PointH Wend = w.getEndpoint();
                    PointH WallInStart = w.YYF_InStart.Clone();
                    PointH WallInEnd = w.YYF_InEnd.Clone();
                    PointH wLeftCEN = CalTool.GetClosePt(Wstart, Wend, WallInStart, true);
                    PointH wRightCEN = CalTool.GetClosePt(Wstart, Wend, WallInEnd, true);

                    m_leftdim.startPt = wLeftCEN;
                    m_leftdim.endPt = DimLeftOutsid;
                    m_rightdim.startPt = DimRightOutsid;
                    m_rightdim.endPt = wRightCEN;
                }
                // Both labels share one text position, offset 350 in X and −350 in Y from the
                // insert point.
                m_leftdim.positionPt = new PointH(m_cur.insertPt.X + 350, m_cur.insertPt.Y - 350);
                m_rightdim.positionPt = new PointH(m_cur.insertPt.X + 350, m_cur.insertPt.Y - 350);

                m_leftdim.DimSetting();
                m_rightdim.DimSetting();
                if (isshowtext)
                {
                    m_leftdim.m_IsAddTxtLine = true;
                    m_rightdim.m_IsAddTxtLine = true;
                    // Removing the handlers before adding them keeps exactly one subscription even
                    // when a door is picked many times, because a delegate for the same method and
                    // target equals the one already added.
                    m_leftdim.showtxt.KeyDown -= new KeyEventHandler(leftshowtxt_KeyDown);
                    m_rightdim.showtxt.KeyDown -= new KeyEventHandler(rightshowtxt_KeyDown);
                    m_leftdim.showtxt.KeyDown += new KeyEventHandler(leftshowtxt_KeyDown);
                    m_rightdim.showtxt.KeyDown += new KeyEventHandler(rightshowtxt_KeyDown);

                }
                else
                {
                    // Focus goes back to the drawing panel before the boxes are hidden, so key
                    // presses do not stay in a hidden text box.
                    m_scene.m_drawpanel.Focus();
                    m_leftdim.m_IsAddTxtLine = false;
                    m_rightdim.m_IsAddTxtLine = false;
                    m_leftdim.showtxt.Visible = false;
                    m_rightdim.showtxt.Visible = false;
                }
                // Clearing the temporary list first leaves only these two labels shown as
                // temporary objects.
                m_scene.ResetTempObject();
                m_scene.AddTempObject(m_leftdim);
                m_scene.AddTempObject(m_rightdim);
            }
            catch (System.Exception)
            {
                // The door is recorded with the scene before the exception goes on to the caller.
                m_scene.New_AddExceptionObject(m_cur);
                throw;
            }

        }
       
        /// <summary>
        /// Copies the property values from the scene's click message into a selected "door" object,
        /// rescales its shape by the old-to-new ratios and re-centres it off the wall axis; nothing
        /// happens when isClose is true.
        /// </summary>
        public override void New_UpObjValue(bool isClose)
        {
            if (isClose)
            {

            }
            else
            {
                if (m_cur != null && m_cur.ClassName == "door")
                {
                    m_cur.Frame_IsExists = m_scene.New_ClickMessage.MenTao;
                    m_cur.Frame_ZSline_Depth = m_scene.New_ClickMessage.MenTao_Len;
                    m_cur.Frame_ZSline_Sect = m_scene.New_ClickMessage.Y_MenTao_Sect;
                    m_cur.Sill_IsExists = m_scene.New_ClickMessage.MenKan;
                    m_cur.Sill_height = m_scene.New_ClickMessage.MenKan_Len;
                    float oldwidth = m_cur.Doorwidth;
                    float Oldthick = m_cur.DoorThickness;
                    m_cur.Doorwidth = m_scene.New_ClickMessage.Y_N_Kuan;
                    m_cur.DoorThickness = m_scene.New_ClickMessage.Y_N_Sheng;
                    if (m_cur.objCNname == "单开门")
                    {
                        m_cur.DoorThickness = m_scene.New_ClickMessage.Y_N_Kuan;
                    }
                    m_cur.DoorHeight = m_scene.New_ClickMessage.Y_N_Gao;
                    m_cur.elev = m_scene.New_ClickMessage.Y_N_Z;

                    // The shape is scaled by how much each size changed; e.g. a width going from
                    // 800 to 900 gives a width factor of 1.125. As in Create_CalSize, the width
                    // factor is passed first.
                    float xscale = m_cur.DoorThickness / Oldthick;
                    float yscale = m_cur.Doorwidth / oldwidth;

                    m_cur.scale(yscale,xscale);

                    float op_Len2 = (float)CalTool.GetLineLength(m_cur.Center, m_cur.insertPt);
                    // The body centre sits half the thickness excess off the insert point; e.g.
                    // door 300 and wall 240 give 30, measured along the existing direction from
                    // insert point to centre.
                    float adjust = (m_cur.DoorThickness - m_cur.getWall().getwallweight()) / 2.0F;
                    // With the centre on the insert point there is no direction to move along, so
                    // the door stays where it is.
                    if (op_Len2 != 0)
                    {
                        PointH openpos = new PointH(m_cur.insertPt.X + (m_cur.Center.X - m_cur.insertPt.X) * adjust / op_Len2, m_cur.insertPt.Y + (m_cur.Center.Y - m_cur.insertPt.Y) * adjust / op_Len2);
                        m_cur.Move(openpos);
                    }

                    m_cur.lineToDoor();
                    m_cur.getWall().DoorToPts();
                }
            }

        }


        /// <summary>
        /// Tracks the pointer according to m_state: in DRAW the new door previews against the
        /// nearest wall, in Move_Body the picked door slides along its wall, and in Move_Point it
        /// is resized from the grabbed corner.
        /// </summary>
        public override void mousemove(MOUSE_TYPE mousetype, int x, int y)
        {
            try
            {
                PointH cur = new PointH(x, y);

                if (m_state == DOOR_CREATE_STATE.DOOR_CREATE_DRAW)
                {
                    if (m_cur == null)
                        return;

                    // The temporary list is reset each move so only the door preview is shown
                    // while it follows the cursor.
                    m_scene.ResetTempObject();
                    m_scene.AddTempObject(m_cur);
                    PointH pos = new PointH();
                    // Only walls within 1000 units of the cursor are candidates; with none found
                    // the door floats at the cursor, square and detached from any wall.
                    DrawObject obj = m_scene.getcurhouse().GetNearObject(cur, ref pos, 1000, Object_Type.OWall);
                    if (obj == null)
                    {
                        m_cur.Move(cur);
                        m_cur.setAngle(0.0f);
                        m_flag = 0;
                        m_scene.HoldPoint = null;
                        m_cur.setWall(null);
                    }
                    else
                    {
                        Wall w = (Wall)obj;
                        dwgmove(w, cur);
                        m_cur.setWall(w);
                        // The door's four corners and a short line from its centre are passed to
                        // the scene as the snap marker shown while the door is on a wall.
                        m_scene.HoldPoint = new List<PointF>();
                        m_scene.HoldPoint.Add(m_cur.getend1point());
                        m_scene.HoldPoint.Add(m_cur.getend2point());
                        m_scene.HoldPoint.Add(m_cur.getstart2point());
                        m_scene.HoldPoint.Add(m_cur.getstart1point());
                        
                        // The marker line runs 300 units from the centre at DoorAngle − π/2.
                        PointH p = CalTool.New_CalPoint_ByAngAndLenth(m_cur.Center, 300, Convert.ToSingle(m_cur.DoorAngle - Math.PI / 2));
                        m_scene.Hold_StartPT = m_cur.Center;
                        m_scene.Hold_EndPT = p;
                        // These kinds take the wall's full thickness, and the shape is rescaled so
                        // the body fills the wall depth.
                        if (m_cur.objCNname == "开口" || m_cur.objCNname == "推拉门" || m_cur.objCNname == "异形开口" || m_cur.objCNname == "弧形门")//6.26添加
                        {
                            m_cur.DoorThickness = w.getwallweight();
                            m_cur.scale(m_cur.Doorwidth / m_cur.Door.BodyRect.Width, m_cur.DoorThickness / m_cur.Door.BodyRect.Height);

                        }
                    }
                    redraw();
                }
                else if (m_state == DOOR_CREATE_STATE.Door_Move_Body)
                {
                    // The comparison with the last processed point lets a repeat event at the same
                    // spot return early.
                    if (YYF_Mouse_Down_Point == cur)
                    {
                        return;
                    }
                    // Dragging hides the element info panel; the labels are known to exist here
                    // because mousedown ran YYF_SetDim before entering this state.
                    m_scene.New_ClickMessage.ShowElement = false;
                    Wall w = m_cur.getWall();
                    m_leftdim.m_IsAddTxtLine = false;
                    m_rightdim.m_IsAddTxtLine = false;
                    dwgmove(w, cur);
                    YYF_SetDim(false);
                    redraw();
                    YYF_Mouse_Down_Point = cur;
                }
                else if (m_state == DOOR_CREATE_STATE.Door_Move_Point)
                {
                    if (YYF_Mouse_Down_Point == cur)
                    {
                        return;
                    }
                    // The corners are read before the resize: for the end point, corners 2 and 3
                    // on the far side stay fixed and corner 0 gives the thickness; for the start
                    // point, corners 3 and 2 swap roles and corner 1 is used.
                    PointF[] doorjdpt = m_cur.pts;
                    if (YYF_CurDoor_Point == m_cur.endPt)
                    {
                        PointH doorPt2 = new PointH(doorjdpt[2].X, doorjdpt[2].Y);
                        PointH doorPt3 = new PointH(doorjdpt[3].X, doorjdpt[3].Y);
                        PointH doorPt0 = new PointH(doorjdpt[0].X, doorjdpt[0].Y);
                        YYF_MoveOnePoint(cur, doorPt2, doorPt3, doorPt0);
                        // The grabbed corner is re-read from the door after resizing so the next
                        // event still matches it.
                        YYF_CurDoor_Point = m_cur.endPt;
                    }
                    else if (YYF_CurDoor_Point == m_cur.startPt)
                    {
                        PointH doorPt3 = new PointH(doorjdpt[3].X, doorjdpt[3].Y);
                        PointH doorPt2 = new PointH(doorjdpt[2].X, doorjdpt[2].Y);
                        PointH doorPt1 = new PointH(doorjdpt[1].X, doorjdpt[1].Y);
                        YYF_MoveOnePoint(cur, doorPt3, doorPt2, doorPt1);
                        YYF_CurDoor_Point = m_cur.startPt;
                    }

                    YYF_Mouse_Down_Point = cur;
                    redraw();
                }
           
        }
            catch (System.Exception)
            {
                m_scene.New_AddExceptionObject(m_cur);
                throw;
            }
       
   }        
        /// <summary>
        /// 拖拽 
        /// </summary>
        /// <param name="cur"></param>
        /// <param name="PT2">门的异侧的2位置点</param>
        /// <param name="PT3">门的异侧的3位置点</param>
        /// <param name="PT0">门的同侧的0位置点</param>
        private void YYF_MoveOnePoint(PointH cur, PointH PT2, PointH PT3, PointH PT0)
        {

            // The cursor is projected onto the far side PT3–PT2, and the new width is the distance
            // from that projection to the fixed corner PT3; widths of 250 or less are refused and
            // the door keeps its size.
            PointH clsPt = CalTool.GetClosePt(PT3, PT2, cur, true);
            double DoorWidth2 = CalTool.GetLineLength(clsPt, PT3);
            if (DoorWidth2 <= 250)
            {
                return;
            }
            Wall CatchWall = m_cur.getWall();
            float mDoorThickness = m_cur.DoorThickness;
            // For these hinged kinds the thickness scales by the same ratio as the width; e.g.
            // width 900 grown to 1080 (ratio 1.2) with PT3–PT0 at 900 gives a thickness of 1080.
            if (m_cur.objCNname == "入户单开门" || m_cur.objCNname == "单开门" || m_cur.objCNname == "双开门" || m_cur.objCNname == "子母门")//6.26添加
            {
                double len2 = CalTool.GetLineLength(PT2, PT3);
                double bili = DoorWidth2 / len2;
                double len1 = CalTool.GetLineLength(PT3, PT0);
                mDoorThickness = (float)(len1 * bili);
                // PT0 is moved along PT3→PT0 to the new thickness so the centre below uses the
                // resized outline.
                PT0 = CalTool.Get_PointMovePoint(PT3, PT0, mDoorThickness);
            }
            // The new centre is the midpoint of the diagonal from the near corner to the moved far
            // corner, and the insert point is that centre projected onto the wall line.
            PointH CenterPT = new PointH((PT0.X + clsPt.X) / 2, (PT0.Y + clsPt.Y) / 2);
            PointH insertPT = CalTool.GetClosePt(CatchWall.getStartpoint(), CatchWall.getEndpoint(), CenterPT, true);
            m_cur.YYF_Setscale((float)DoorWidth2, (float)mDoorThickness, CenterPT);
            m_cur.insertPt = insertPT;
            m_cur.lineToDoor();
            m_cur.getWall().DoorToPts();
            YYF_SetDim(false);

        }
        //左对话框的确定事件
        private void leftshowtxt_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the Return key acts. The typed value is the clear distance from the wall's
            // start to the door's near side; it is capped at wall length minus door width and
            // turned into a centre position along the wall.
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    // Text that is not a number throws here, and the catch below shows the size
                    // message and leaves the door unchanged.
                    double lendth = Convert.ToDouble(m_leftdim.showtxt.Text);
                    Wall catchWall = m_cur.getWall();
                    PointH center = new PointH();
                    PointH wpend = new PointH();
                    if (m_scene.m_WallDrawType == 0)
                    {
                        center = catchWall.getStartpoint();
                        wpend = catchWall.getEndpoint();
                    }
                    else if (m_scene.m_WallDrawType == 1)
                    {
                        center = catchWall.Get_YYFInStart();
                        wpend = catchWall.Get_YYFInEnd();
                    }
                    // Example: a wall span of 3000 and a door of 900 cap the distance at 2100;
                    // typing 2500 becomes 2100, and adding half the width puts the centre 2550
                    // from the start.
                    double wallLen = CalTool.GetLineLength(center, wpend) - m_cur.Doorwidth;
                    if (lendth >= wallLen)
                    {
                        lendth = wallLen;
                    }
                    lendth = lendth + m_cur.Doorwidth / 2;
                    PointH wallpt = CalTool.Get_PointMovePoint(center, wpend, lendth);
                    PointH OldInsertPT = m_cur.insertPt.Clone();
                    // YYF_Move gets both the new and old insert points, and the linked group is
                    // shifted by the same difference between them.
                    m_cur.YYF_Move(wallpt, OldInsertPT);//使以前的插入点位置变为现在的插入点
                    m_cur.insertPt = wallpt;
                    New_MoveTiHuanMen((wallpt.X - OldInsertPT.X), (wallpt.Y - OldInsertPT.Y));
                    m_cur.lineToDoor();
                    m_cur.getWall().DoorToPts();
                    YYF_SetDim(false);
                    redraw();
                }
                catch (System.Exception)
                {
                    System.Windows.Forms.MessageBox.Show("请输入正确的大小");
                }
            }
        }

        //右对话框的确定事件
        private void rightshowtxt_KeyDown(object sender, KeyEventArgs e)
        {
            // Mirrors the left handler, but the typed clear distance is measured from the wall's
            // end back toward its start.
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    double lendth = Convert.ToDouble(m_rightdim.showtxt.Text);
                    Wall catchWall = m_cur.getWall();
                    PointH center = new PointH();
                    PointH wpend = new PointH();
                    if (m_scene.m_WallDrawType == 0)
                    {
                        wpend = catchWall.getEndpoint();
                        center = catchWall.getStartpoint();
                    }
                    else if (m_scene.m_WallDrawType == 1)
                    {
                        center = catchWall.Get_YYFInStart();
                        wpend = catchWall.Get_YYFInEnd();
                    }
                    // Same cap as on the left: at most wall span minus door width, plus half a
                    // width to reach the centre.
                    double wallLen = CalTool.GetLineLength(center, wpend) - m_cur.Doorwidth;
                    if (lendth >= wallLen)
                    {
                        lendth = wallLen;
                    }
                    lendth = lendth + m_cur.Doorwidth / 2;
                    //距右墙的距离为lendth
                    PointH wallpt = CalTool.Get_PointMovePoint(wpend, center, lendth);//得到距右墙的距离为lendth的点
                    // The old insert point is cloned before insertPt is reassigned, because the
                    // linked-group offset below is taken from it.
                    PointH OldInsertPT = m_cur.insertPt.Clone();
                    m_cur.YYF_Move(wallpt, OldInsertPT);//使以前的插入点位置变为现在的插入点
                    m_cur.insertPt = wallpt;
                    New_MoveTiHuanMen((wallpt.X - OldInsertPT.X), (wallpt.Y - OldInsertPT.Y));
                    m_cur.lineToDoor();
                    m_cur.getWall().DoorToPts();
                    YYF_SetDim(false);
                    redraw();
                }
                catch (System.Exception)
                {
                    System.Windows.Forms.MessageBox.Show("请输入正确的大小");
                }
            }

        }

        /// <summary>
        /// A right release records the point and ends any gesture; a left release commits a new
        /// door in DRAW or ends a drag in the move states.
        /// </summary>
        public override void mouseup(MOUSE_TYPE mousetype, int x, int y)
        {
            PointH cur = new PointH(x, y);
            if (mousetype == MOUSE_TYPE.MOUSE_RBUTTON_UP)
            {
                m_mouserightpos = cur;

				m_state = DOOR_CREATE_STATE.DOOR_CREATE_OPERATE;
                return;
            }
            if (mousetype == MOUSE_TYPE.MOUSE_LBUTTON_UP)
            {
                // The snap marker is cleared on any left release.
                m_scene.HoldPoint = null;
                if (m_state == DOOR_CREATE_STATE.DOOR_CREATE_DRAW)
                {
                    CreateFinish(true);
                }
                else if (m_state == DOOR_CREATE_STATE.Door_Move_Body || m_state == DOOR_CREATE_STATE.Door_Move_Point)
                {
                    // FinishCreate hands control back to the scene's general operator, so later
                    // events no longer reach this door operation.
                    m_state = DOOR_CREATE_STATE.DOOR_CREATE_OPERATE;
                    FinishCreate();
                    m_flag = 0;
                    // When the release lands on the last recorded point the labels are left
                    // showing; after a real drag they are hidden.
                    if (YYF_Mouse_Down_Point == cur)
                    {
                        return;
                    }
                    m_leftdim.isShow_2D = false;
                    m_leftdim.m_IsAddTxtLine = false;
                    m_rightdim.m_IsAddTxtLine = false;
                    redraw();
                }
                
            }


        }
        /// <summary>
        /// A right press during DRAW cancels the new door; in OPERATE a press hit-tests the scene,
        /// picks the first door in the hit chain and starts a body or corner drag with the distance
        /// labels shown.
        /// </summary>
        public override void mousedown(MOUSE_TYPE mousetype, int x, int y)
        {
            try
            {

                // Every press clears the scene's temporary objects before it is handled.
                m_scene.ResetTempObject();
                if (m_state == DOOR_CREATE_STATE.DOOR_CREATE_DRAW)
                {
                    // CreateFinish(false) skips adding the door but still resets the shared state
                    // and returns to the general operator.
                    if (mousetype == MOUSE_TYPE.MOUSE_RBUTTON_DOWN)
                    {
                        CreateFinish(false);
                        redraw();
                    }
                }
                else if (m_state == DOOR_CREATE_STATE.DOOR_CREATE_OPERATE)
                {
                    PointH p = new PointH(x, y);
                    // 下面看看点中谁了
                    Hitinfo info = m_scene.isHit(p, 10, true);
                    // A press on empty space hides any label text boxes and returns control to the
                    // general operator.
                    if (info == null)
                    {
                        m_state = DOOR_CREATE_STATE.DOOR_CREATE_OPERATE;
                        FinishCreate();
                        if (m_leftdim != null)
                        {
                            
                            m_leftdim.showtxt.Visible = false;
                        }
                        if (m_rightdim != null)
                        {
                            m_rightdim.showtxt.Visible = false;
                        }
                        redraw();
                        return;
                    }

                    // The hit chain is walked until a door turns up; each non-door hit passed on
                    // the way is left in m_HItInfo_YYF, so it ends up holding the last one before
                    // the door.
                    do
                    {
                        if (info.m_hitobject.gettype() == Object_Type.ODoor)
                        {
                            m_cur = (DOOR)info.m_hitobject;
                            break;
                        }
                        m_scene.m_HItInfo_YYF = info;           //这个个参数的要指放到hitinfo中让间房查用
                        info = info.m_next;
                    } while (info != null);
                    // info is null when the chain held no door; m_cur is checked too.
                    if (m_cur == null || info == null)
                        return;
                    // A hit on a door's point starts a resize from that corner, and a hit on its
                    // body starts a slide along the wall.
                    if (info.m_hitstate == HIT_STATE.ENTITY_HIT_POINT)
                    {
                        m_state = DOOR_CREATE_STATE.Door_Move_Point;
                        YYF_CurDoor_Point = info.m_hitpoint;
                    }
                    else if (info.m_hitstate == HIT_STATE.ENTITY_HIT_BODY)
                    {
                        m_state = DOOR_CREATE_STATE.Door_Move_Body;
                        m_cur.New_GetDetailValue();
                    }
                    // The labels are built here with their text boxes wired, which is what the
                    // move states rely on.
                    YYF_SetDim(true);
                    YYF_Mouse_Down_Point = p;
                    redraw();
                }
                else if (m_state == DOOR_CREATE_STATE.Door_Move_Body)
                {
                    m_scene.draw();
                }
            }
            catch (System.Exception)
            {
                m_scene.New_AddExceptionObject(m_cur);
                throw;
            }
            
        }
        public override void OnkeyDown(int e)
        {

        }
        // 拖放事件完成
        public override void OnDragDrop(Object sender, System.Windows.Forms.DragEventArgs e)
        {
        }
        public  void addDoor(DOOR door)
        {
            m_scene.addObject(door, false);
        }
        /// <summary>
        /// Builds a door of the given kind from "&lt;app path&gt;\product\dwg\&lt;kind&gt;.xml",
        /// sizes it from the kind's structure settings and sets its DoorType from the kind name; a
        /// missing file shows a message and returns null.
        /// </summary>
        public DOOR NewDoor(String doorname)
        {
            DOOR door = new DOOR(m_scene, "门");
            string doorname1 = "门" + door.getObjectID().ToString();
            door.setname(doorname1);
            string pszFile = m_scene.getAppPath() + "\\product\\dwg\\" + doorname + ".xml";
            if (!System.IO.File.Exists(pszFile))
            {
                System.Windows.Forms.MessageBox.Show(pszFile + "路径是否缺少文件");
                return null;
            }
            bool b = door.Door.LoadXML(pszFile);
            systeminfo sys = m_scene.getsysteminfo();
            BuildStruoct st = sys.getStructSize(doorname);           
            door.objCNname = doorname;
            // The structure's m_witdth, m_heigth and m_length are passed as width, thickness and
            // height in that order.
            door = Create_CalSize(door, st.m_witdth, st.m_heigth, st.m_length, st.n_doorleaf_thick);
            // Kinds other than the four handled below keep the DOOR's default DoorType.
            if (doorname == "单开门")
            {
                door.DoorType = DOOR_TYPE.ONE_DOOR;
            }
            else if (doorname == "双开门")
            {
                door.DoorType = DOOR_TYPE.TWO_DOOR;
            }
            else if (doorname == "推拉门" || doorname == "开口")
            {
                door.DoorType = DOOR_TYPE.PUSH_DOOR;
            }
            else if (doorname == "子母门")
            {
                door.DoorType = DOOR_TYPE.MATHERCHILD_DOOR;
            }

            return door;
        }
        /// <summary>
        /// Sets the door's sizes and scales its loaded shape to match; e.g. a body 1000 wide and dw
        /// 900 give a width factor of 0.9.
        /// </summary>
        public DOOR Create_CalSize(DOOR door, float dw, float dt, float dh, float ntick)
        {
            door.Doorwidth = dw;
            door.DoorThickness = dt;
            door.DoorHeight = dh;
            door.N_thick = ntick;
            door.scale(dw / door.Door.BodyRect.Width, dt / door.Door.BodyRect.Height);
            return door;
        }
        /// <summary>
        /// Creates a distance label named "尺寸" followed by its object ID.
        /// </summary>
        public TextLine Newdim()
        {
            TextLine text = new TextLine(m_scene, "尺寸");
            string textname = "尺寸" + text.getObjectID().ToString();
            text.setname(textname);
            return text;
        }

        /// <summary>
        /// Ends this operation by switching the scene to its "Operator" operation with the "move"
        /// command.
        /// </summary>
        private void FinishCreate()
        {
            m_state = DOOR_CREATE_STATE.DOOR_CREATE_OPERATE;
            m_scene.setcuroperate("Operator");
            m_scene.ActCommand("move");
        }
        /// <summary>
        /// Only a command containing "readoldfile", in any letter case, is handled: the stored door
        /// list is rebuilt when it is not empty.
        /// </summary>
        public override void ActCommand(string strcommand)
        {
            if (strcommand.ToLower().Contains("readoldfile"))
            {
                List<OldDoorDT> dks = m_scene.YYF_OldObjData.Doors;
                if (dks.Count > 0)
                {
                    New_ReadOldFile(dks);
                }
            }
        }
        public void New_ReadOldFile(List<OldDoorDT> olddata)
        {
            // New_MoveDoor may store a shrunk width in m_tempwidth, so the value is saved and put
            // back after the load.
            float savedtempwidth = m_tempwidth;
            foreach (OldDoorDT olddoor in olddata)
            {
                CreateDoor(olddoor);
            }
            m_tempwidth = savedtempwidth;
        }
        /// <summary>
        /// Rebuilds one stored door: it finds a wall within 1000 units of the stored centre, builds
        /// the door with the stored sizes, fits it to that wall, registers it with the wall and the
        /// scene, then mirrors it when its hinge side points toward the farther end wall.
        /// </summary>
        public void CreateDoor(OldDoorDT door)
        {
            PointH center = CalTool.PointFToPointH(door.CenterPT);
            PointH nearPt = new PointH();
            DrawObject obj = m_scene.getcurhouse().GetNearObject(center, ref nearPt, 1000, Object_Type.OWall);
            if (obj == null)
                return;
            // Trailing underscores are trimmed from the stored name, and the kind "平开门" is loaded
            // as "单开门".
            string doorname = door.DoorName.TrimEnd(new char[] { '_' });
            if (doorname == "平开门")
            {
                doorname = "单开门";
            }
            DOOR newdoor = New_CreateDoor(doorname, door.Width, door.Length, door.Height);
            if (newdoor == null)
                return;
            newdoor.N_Cx2dName = door.ClassName;
            Wall w = (Wall)obj;
            double len = CalTool.GetLineLength(center, nearPt);
            // The fitting point is taken on the line from the wall's nearest point through the
            // stored centre, twice their distance away from the wall point.
            PointH movept = CalTool.Get_PointMovePoint(nearPt, center, len * 2);
            New_MoveDoor(newdoor, w, movept);
            newdoor.getWall().addDoor(newdoor);
            // A linked group ID is copied only when it is positive.
            if (door.wdoorid > 0)
            {
                newdoor.N_wdoorid = door.wdoorid;
            }
            addDoor(newdoor);
            // The walls meeting at each end of the host wall are searched for the one nearest the
            // fitting point; 100000 stands for no end wall found, and each dist is counted only
            // when the call returns true.
            List<Wall> startwalls = w.YYF_GetWallByPoint(w.getStartpoint());
            List<Wall> endwalls = w.YYF_GetWallByPoint(w.getEndpoint());
            float startlen = 100000;
            foreach (Wall sw in startwalls)
            {
                float dist = 10000;
                if (CalTool.GetClosePt_NotExtend(sw.getStartpoint(), sw.getEndpoint(), movept, ref dist) && dist < startlen)
                {
                    startlen = dist;
                }
            }
            float endlen = 100000;
            foreach (Wall ew in endwalls)
            {
                float dist = 10000;
                if (CalTool.GetClosePt_NotExtend(ew.getStartpoint(), ew.getEndpoint(), movept, ref dist) && dist < endlen)
                {
                    endlen = dist;
                }
            }
            // Equal distances leave the door as it is; otherwise the face it sits on
            // (N_XDWallLocation) decides which end must be nearer, and the door is mirrored when
            // the nearer one is the other end.
            bool needmirror = false;
            if (startlen != endlen)
            {
                if (newdoor.N_XDWallLocation == 1)
                {
                    needmirror = startlen > endlen;
                }
                else
                {
                    needmirror = startlen < endlen;
                }
            }
            if (needmirror)
            {
                JinXiang(newdoor);
            }
        }
        /// <summary>
        /// Like NewDoor but with explicit width, thickness and height; a height of 0 or less takes
        /// the kind's structure height, and the leaf thickness always comes from the structure.
        /// </summary>
        public DOOR New_CreateDoor(string doorname, float width, float length, float height)
        {
            DOOR door = new DOOR(m_scene, "门");
            string doorname1 = "门" + door.getObjectID().ToString();
            door.setname(doorname1);
            string pszFile = N_SelectDoorPath(doorname);
            if (string.IsNullOrWhiteSpace(pszFile))
            {
                System.Windows.Forms.MessageBox.Show(m_scene.getAppPath() + "\\product\\dwg\\" + doorname + ".xml  目录下缺少门文件");
                return null;
            }
            bool b = door.Door.LoadXML(pszFile);
            systeminfo sys = m_scene.getsysteminfo();
            BuildStruoct st = sys.getStructSize(doorname);
            door.Doorwidth = width;
            door.DoorThickness = length;
            door.DoorHeight = height <= 0 ? st.m_length : height;
            door.objCNname = doorname;
            door.N_thick = st.n_doorleaf_thick;
            door.scale(width / door.Door.BodyRect.Width, length / door.Door.BodyRect.Height);
            if (doorname == "单开门")
            {
                door.DoorType = DOOR_TYPE.ONE_DOOR;
            }
            else if (doorname == "双开门")
            {
                door.DoorType = DOOR_TYPE.TWO_DOOR;
            }
            else if (doorname == "推拉门" || doorname == "开口")
            {
                door.DoorType = DOOR_TYPE.PUSH_DOOR;
            }
            else if (doorname == "子母门")
            {
                door.DoorType = DOOR_TYPE.MATHERCHILD_DOOR;
            }
            return door;
        }
        /// <summary>
        /// Returns the shape file path for a door kind, or an empty string when the file does not
        /// exist.
        /// </summary>
        public string N_SelectDoorPath(string doorname)
        {
            string pszFile = m_scene.getAppPath() + "\\product\\dwg\\" + doorname + ".xml";
            if (!System.IO.File.Exists(pszFile))
            {
                return "";
            }
            return pszFile;
        }
        /// <summary>
        /// The same wall fitting as dwgmove, applied to any given door: shrink it to fit, clamp it
        /// inside the wall ends, offset it toward the face nearer CurPt and set its angle and side.
        /// The linked group is not shifted and the width is never restored here.
        /// </summary>
        public void New_MoveDoor(DOOR optObj, Wall OpeWall, PointH CurPt)
        {
            float wallstart1end1 = (float)CalTool.GetLineLength(OpeWall.getstart1point(), OpeWall.getend1point());
            float wallstart2end2 = (float)CalTool.GetLineLength(OpeWall.getstart2point(), OpeWall.getend2point());
            float wallwidth = wallstart1end1 < wallstart2end2 ? wallstart1end1 : wallstart2end2;
            if (optObj.Doorwidth > wallwidth)
            {
                m_tempwidth = optObj.Doorwidth;
                optObj.Doorwidth = wallwidth * 2 / 3;
                optObj.scale(optObj.Doorwidth / optObj.Door.BodyRect.Width, optObj.DoorThickness / optObj.Door.BodyRect.Height);
            }
            // A door that still does not fit stays square at CurPt and is not attached to the
            // wall.
            if (optObj.Doorwidth > wallwidth)
            {
                optObj.Move(CurPt);
                optObj.setAngle(0);
                m_flag = 0;
                return;
            }
            PointH wpstart = new PointH();
            PointH wpend = new PointH();
            if (OpeWall.DWType == 1)
            {
                wpstart = OpeWall.getStartpoint().Clone();
                wpend = OpeWall.getEndpoint().Clone();
            }
            else
            {
                wpstart = new PointH((OpeWall.getstart1point().X + OpeWall.getstart2point().X) / 2, (OpeWall.getstart1point().Y + OpeWall.getstart2point().Y) / 2);
                wpend = new PointH((OpeWall.getend1point().X + OpeWall.getend2point().X) / 2, (OpeWall.getend1point().Y + OpeWall.getend2point().Y) / 2);
            }
            wallwidth = (float)CalTool.GetLineLength(wpstart, wpend);
            PointH closept = CalTool.GetClosePt(wpstart, wpend, CurPt, false);
            PointH pos = new PointH();
            float optAngle = CalTool.GetLineAngle(wpstart, wpend);
            float adjustx, adjusty;
            int wallLocation = 0;// 1是一半墙厚左边0是右边
            PointH side1pt = CalTool.GetClosePt(OpeWall.getstart1point(), OpeWall.getend1point(), wpstart, true);
            PointH side2pt = CalTool.GetClosePt(OpeWall.getstart2point(), OpeWall.getend2point(), wpstart, true);
            float thickRatio = (optObj.DoorThickness - OpeWall.wallwidth) / OpeWall.wallwidth;
            if (CalTool.GetLengthPtToLine(OpeWall.getstart1point(), OpeWall.getend1point(), CurPt) < CalTool.GetLengthPtToLine(OpeWall.getstart2point(), OpeWall.getend2point(), CurPt))
            {
                adjustx = (side1pt.X - wpstart.X) * (optObj.DoorThickness - OpeWall.wallwidth) / OpeWall.wallwidth;
                adjusty = (side1pt.Y - wpstart.Y) * (optObj.DoorThickness - OpeWall.wallwidth) / OpeWall.wallwidth;
                wallLocation = 1;
            }
            else
            {
                adjustx = (side2pt.X - wpstart.X) * (optObj.DoorThickness - OpeWall.wallwidth) / OpeWall.wallwidth;
                adjusty = (side2pt.Y - wpstart.Y) * (optObj.DoorThickness - OpeWall.wallwidth) / OpeWall.wallwidth;
                wallLocation = 0;
            }
            PointH end1onaxis = CalTool.GetClosePt(wpstart, wpend, OpeWall.getend1point(), true);
            PointH end2onaxis = CalTool.GetClosePt(wpstart, wpend, OpeWall.getend2point(), true);
            PointH start1onaxis = CalTool.GetClosePt(wpstart, wpend, OpeWall.getstart1point(), true);
            PointH start2onaxis = CalTool.GetClosePt(wpstart, wpend, OpeWall.getstart2point(), true);
            PointH nearend = CalTool.GetLineLength(wpstart, end1onaxis) < CalTool.GetLineLength(wpstart, end2onaxis) ? end1onaxis : end2onaxis;
            PointH nearstart = CalTool.GetLineLength(wpend, start1onaxis) < CalTool.GetLineLength(wpend, start2onaxis) ? start1onaxis : start2onaxis;
            if (CalTool.GetLineLength(closept, nearend) <= optObj.Doorwidth / 2)
            {
                pos.X = nearend.X + (wpstart.X - wpend.X) * optObj.Doorwidth / (2 * wallwidth);
                pos.Y = nearend.Y + (wpstart.Y - wpend.Y) * optObj.Doorwidth / (2 * wallwidth);
            }
            else if (CalTool.GetLineLength(closept, nearstart) <= optObj.Doorwidth / 2)
            {
                pos.X = nearstart.X + (wpend.X - wpstart.X) * optObj.Doorwidth / (2 * wallwidth);
                pos.Y = nearstart.Y + (wpend.Y - wpstart.Y) * optObj.Doorwidth / (2 * wallwidth);
            }
            else
            {
                pos = closept;
            }
            PointH openpos = new PointH();
            openpos.X = pos.X + adjustx;
            openpos.Y = pos.Y + adjusty;
            if (optObj.DoorType == DOOR_TYPE.PUSH_DOOR)
            {
                openpos = pos.Clone();
            }
            optObj.insertPt = pos;
            optObj.setWall(OpeWall);
            optObj.Move(openpos);
            PointH axispt = CalTool.GetClosePt(wpstart, wpend, openpos, true);
            float sideAngle = CalTool.GetLineAngle(axispt, openpos);
            optObj.DoorMove = (sideAngle >= 0 && sideAngle < Math.PI) ? 0 : 1;
            if (wallLocation == 0)
            {
                optObj.setAngle((float)(Math.PI * 2 - optAngle));
                optObj.N_XDWallLocation = 0;
            }
            else
            {
                optObj.setAngle((float)(Math.PI - optAngle));
                optObj.N_XDWallLocation = 1;
            }
            m_flag = 1;
            optObj.lineToDoor();
            OpeWall.DoorToPts();
        }
        #region "New"
        #region"删除门"
        private void DelDoor_Click(Object sender, System.EventArgs e)
        {
            New_DeleteObj();
        }
        /// <summary>
        /// After confirmation the current door is removed from the house and from its wall, any
        /// label text boxes are hidden and control returns to the general operator; nothing happens
        /// when no door is selected.
        /// </summary>
        public override void New_DeleteObj()
        {
            if (m_cur != null)
            {
                if (MessageBox.Show("确定删除门?", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                {
                    m_scene.getcurhouse().delObject(m_cur);
                    m_state = DOOR_CREATE_STATE.DOOR_CREATE_OPERATE;
                    if (m_cur.getWall() != null)
                    {

                        m_cur.getWall().RemoveDoor(m_cur);
                        m_cur = null;
                    }
                    // The labels exist only once a door has been grabbed.
                    if (m_leftdim != null)
                    {
                        m_leftdim.m_IsAddTxtLine = false;
                        m_leftdim.showtxt.Visible = false;
                    }
                    if (m_rightdim != null)
                    {
                        m_rightdim.m_IsAddTxtLine = false;
                        m_rightdim.showtxt.Visible = false;
                    }
                    FinishCreate();
                    redraw();
                }
            }
           
        }
        #endregion
        #region"镜像"
        private void Mirror_Click(Object sender, System.EventArgs e)
        {
            JinXiang();
        }
        public override void JinXiang()
        {

            JinXiang(m_cur);

           
        }
        /// <summary>
        /// Flips a door to its other hinge side. It is rotated back to angle 0, mirrored and
        /// rotated back to its angle, so the mirror works in the door's own axes whatever way it
        /// faces.
        /// </summary>
        public void JinXiang(DOOR optDoor)
        {
            if (optDoor == null)
                return;
            // Toggles the Mirror flag: 0 becomes 1 and 1 becomes 0.
            optDoor.Mirror = Math.Abs(optDoor.Mirror - 1);

            // 转一下再变换
            float oldangle = optDoor.DoorAngle;
            optDoor.rotate(-optDoor.DoorAngle);
            optDoor.mirror();
            optDoor.rotate(oldangle);
            redraw();         
        }
        
        #endregion
        #endregion
        /// <summary>
        /// Locks or unlocks the current door; nothing happens when none is selected.
        /// </summary>
        public override void AddLock(bool isadd)
        {
            if (m_cur != null)
            {
                m_cur.SetLock(isadd);
            }

        }
        #region 材料库拖入对象分组1
        /// <summary>
        /// Reads the comma-separated "key=value" pairs dropped from the material library. The door
        /// kind defaults to "单开门", and becomes "推拉门" when either the type or the part name contains
        /// it; the raw info string is kept on the door.
        /// </summary>
        public override void New_DropObject(string info)
        {
            string[] splstr = info.Split(new char[] { ',' });
            string PSTypeName = "";
            string PartsName = "";
            XMLHelper.Get_SplicString<string>(splstr, "PSTypeName", '=', ref PSTypeName);
            XMLHelper.Get_SplicString<string>(splstr, "PartsName", '=', ref PartsName);
            string doorname = "单开门";
            if (PSTypeName.Contains("推拉门") || PartsName.Contains("推拉门"))
            {
                doorname = "推拉门";
            }
            m_cur = NewDoor(doorname);
            if (m_cur == null)
            {
                m_scene.finshEnd();
            }
            else
            {
                m_cur.N_Info = info;
                m_state = DOOR_CREATE_STATE.DOOR_CREATE_DRAW;
            }

        }
        /// <summary>
        /// A drop released during placement commits the door at its last fitted position.
        /// </summary>
        public override void New_MouseUp_DropObj( PointH downPT)
        {
            if (m_state == DOOR_CREATE_STATE.DOOR_CREATE_DRAW)
            {
                CreateFinish(true);
            }
        }
        #endregion

        #region 复制
        /// <summary>
        /// Starts placing a new door of the same kind and sizes as the current one; the original
        /// stays where it is and the copy follows the cursor in DRAW state.
        /// </summary>
        public override void CopyObj()
        {
            if (m_cur != null)
            {
                DOOR doorMove = NewDoor(m_cur.objCNname);
                doorMove = Create_CalSize(doorMove, m_cur.Doorwidth, m_cur.DoorThickness, m_cur.DoorHeight, m_cur.N_thick);
                m_cur = doorMove;
                m_scene.ResetTempObject();
                m_scene.AddTempObject(m_cur);
                m_state = DOOR_CREATE_STATE.DOOR_CREATE_DRAW;
            }
        }
        #endregion


        /// <summary>
        /// Ends a placement. The door is committed only when saveDT is true, the last move snapped
        /// it onto a wall and it still has one; in every case the temporary objects, m_cur,
        /// m_tempwidth and the state are reset and control returns to the general operator.
        /// </summary>
        public void CreateFinish(bool saveDT = true)
        {

            m_scene.HoldPoint = null;
            m_tempwidth = 0.0f;
            if (saveDT == true)
            {
                if (m_flag == 1)
                {
                    if (m_cur.getWall() != null)
                    {
                        m_cur.lineToDoor();

                        m_cur.getWall().addDoor(m_cur);

                        addDoor(m_cur);
                        m_cur.getWall().DoorToPts();

                        //门式以下标高为起点的的。墙以地面位置为起点

                        float walllevation = m_cur.getWall().m_elev;
                        // The door's elevation becomes relative to the ground by adding the
                        // wall's; e.g. a door at 0 on a wall at 300 ends at 300.
                        m_cur.elev += walllevation;

                        if (m_cur.objCNname == "推拉门")
                        {

                            // Two test points 500 units to each side of the centre, along
                            // DoorAngle − π/2, check which side lies inside the house's ground.
                            PointH dir = CalTool.New_CalPoint_ByAngAndLenth(m_cur.Center, 500, Convert.ToSingle(m_cur.DoorAngle - Math.PI / 2));
                            PointH Dir = CalTool.New_CalPoint_ByAngAndLenth(m_cur.Center, -500, Convert.ToSingle(m_cur.DoorAngle - Math.PI / 2));
                            bool a = m_scene.getcurhouse().New_TestPointInGround(dir);
                            bool b = m_scene.getcurhouse().New_TestPointInGround(Dir);
                            // When the positive side is outside and the negative side inside, the
                            // sliding door is turned by π to face the other way and its geometry
                            // and the wall's are rebuilt.
                            if (a == false && b == true)
                            {
                                m_cur.DoorAngle = (float)(Math.PI + m_cur.DoorAngle);
                                
                                m_cur.lineToDoor();
                                m_cur.getWall().DoorToPts();
                            }
                        }
                    }
                }
            }
            // This cleanup runs on both the commit and cancel paths, so the preview never outlives
            // the placement.
            m_scene.ResetTempObject();
            redraw();
            m_cur = null;
            m_state = DOOR_CREATE_STATE.DOOR_CREATE_OPERATE;
            FinishCreate();

        }
    }
}
