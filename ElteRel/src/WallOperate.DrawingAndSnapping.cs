/*
 * Handles interactive wall drawing on the plan. It snaps cursor positions to existing wall points,
 * to horizontal or vertical guide lines, or onto nearby wall lines, and moves the end of the wall
 * under construction as the mouse moves. It can also set that wall from a typed length and angle,
 * commit it, and hit-test walls. State is shared through fields: m_CurWall is the temporary wall
 * being drawn, m_lastwall is the one committed before it, and m_scene.XLine/YLine hold the
 * guide-line coordinates that the snap methods set, with 0 meaning no guide.
 * m_scene.m_WallDrawType picks the drawing mode: 0 drives the centre points (start/end, then
 * Fill_Center_Wall), and 1 drives the side-1 points (start1/end1, then Fill_In_Wall). DrawInit or
 * DrawInit_AloneWall must reset this state before a new drawing sequence starts.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using ScenseBase;
using GARVILIO;
using SymeVex;
using SelbeRio;
using BrileZo;

namespace ElteRel
{
	public partial class WallOperate : BaseOperate
	{

		/// <summary>
		/// 判断两个墙面是否重叠
		/// </summary>
		public bool WallOverlappingWall(Wall w1, Wall w2, PointH crossPt)
		{
			//两个墙面相互重叠
			System.Drawing.Drawing2D.GraphicsPath path1 = new System.Drawing.Drawing2D.GraphicsPath();
			// Six points trace w1's outline: along side 1 and side 2 and through the centre start
			// and end, so both wall ends are covered.
			PointF[] pts1 = new PointF[] { (PointF)w1.getend1point(), (PointF)w1.getEndpoint(), (PointF)w1.getend2point(), (PointF)w1.getstart2point(), (PointF)w1.getStartpoint(), (PointF)w1.getstart1point() };
			path1.AddLines(pts1);
			bool w2ClearOfW1 = true;
			// Only the end of w2 that is away from crossPt is tested. If w2 starts at crossPt, its
			// end, end2 and end1 are tested; otherwise its start side is tested. The corner the
			// two walls share therefore never counts as lying inside w1.
			if(w2.getStartpoint() == crossPt)
			{
				w2ClearOfW1 = !(path1.IsVisible((PointF)w2.getEndpoint()) || path1.IsVisible((PointF)w2.getend2point()) || path1.IsVisible((PointF)w2.getend1point()));
			}
			else
			{
				w2ClearOfW1 = !(path1.IsVisible((PointF)w2.getStartpoint()) || path1.IsVisible((PointF)w2.getstart1point()) || path1.IsVisible((PointF)w2.getstart2point()));
			}

			// The same test is repeated the other way round: w1's far end is checked against w2's
			// outline.
			System.Drawing.Drawing2D.GraphicsPath path2 = new System.Drawing.Drawing2D.GraphicsPath();
			PointF[] pts2 = new PointF[] { (PointF)w2.getend1point(), (PointF)w2.getEndpoint(), (PointF)w2.getend2point(), (PointF)w2.getstart2point(), (PointF)w2.getStartpoint(), (PointF)w2.getstart1point() };
			path2.AddLines(pts2);
			bool w1ClearOfW2 = true;
			if (w1.getStartpoint() == crossPt)
			{
				w1ClearOfW2 = !(path2.IsVisible((PointF)w1.getEndpoint()) || path2.IsVisible((PointF)w1.getend2point()) || path2.IsVisible((PointF)w1.getend1point()));
			}
			else
			{
				w1ClearOfW2 = !(path2.IsVisible((PointF)w1.getStartpoint()) || path2.IsVisible((PointF)w1.getstart2point()) || path2.IsVisible((PointF)w1.getstart1point()));
			}

			//两个墙面相交重叠

			bool farEndsApart = true;

			//判断线段相交
			double dis = ScenseBase.CalTool.GetLineLength(w1.GetOtherPoint(crossPt, true), w2.GetOtherPoint(crossPt, true));
			// Exactly coincident far ends mean the two walls lie on top of each other. Any nonzero
			// distance, however small, passes this check.
			if (dis == 0)
			{
				farEndsApart = false;
			}
			
			// The result is true only when the walls are clear of each other: neither far end lies
			// inside the other outline and the far ends differ. Any single failure gives false.
			if (w2ClearOfW1 && w1ClearOfW2 && farEndsApart)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Tests cur against each wall in turn, with cur's start point as the shared corner. The
		/// loop stops at the first wall that fails, so the result is false if any wall conflicts.
		/// An empty list returns true.
		/// </summary>
		public bool WallOverlappingWalls(Wall cur, List<Wall> walls)
		{
			bool b = true;
			foreach (Wall w in walls)
			{
				b = this.WallOverlappingWall(cur, w, cur.getStartpoint());
				if (!b)
				{
					break;
				}
			}
			return b;
		}

		/// <summary>
		/// 创建墙的初始状态
		/// </summary>
		public void DrawInit()
		{
			// Clears the guide lines, the room selection, the point list, and both the current
			// wall and the last wall with their arrays. The next click then starts a fresh chain
			// in the WALL_CREATE_FIRST state.
			m_scene.YF_AddFirstPoint = null;
			m_scene.XLine = 0;
			m_scene.YLine = 0;
			m_selectrooms.Clear();
			m_curRoom = null;
			m_arraylist.Clear();
			m_close = 0;

			m_CurWall = null;
			m_curwallarray.Clear();

			m_lastwall = null;
			m_lastwallarray.Clear();

			m_LastwallFlag = 0;
			m_CreateState = WALL_CREATE_STATE.WALL_CREATE_FIRST;
			m_Last_ClickState = WALL_Click_STATE.SelectFirst;
		}

		/// <summary>
		/// Performs the same reset as DrawInit, but enters Wall_Create_AloneWall_First and leaves
		/// m_Last_ClickState as it was.
		/// </summary>
		public void DrawInit_AloneWall()
		{
			m_scene.YF_AddFirstPoint = null;
			m_scene.XLine = 0;
			m_scene.YLine = 0;

			m_selectrooms.Clear();
			m_curRoom = null;
			m_arraylist.Clear();
			m_close = 0;

			m_CurWall = null;
			m_curwallarray.Clear();

			m_lastwall = null;
			m_lastwallarray.Clear();

			m_LastwallFlag = 0;
			m_CreateState = WALL_CREATE_STATE.Wall_Create_AloneWall_First;

		}

		/// <summary>
		/// Moves startPt by the vector from Vectstart to Vectend. Example: startPt (10,10) with
		/// vector (0,0)→(5,-3) gives (15,7).
		/// </summary>
		public PointH CalVectorPoint(PointH Vectstart, PointH Vectend, PointH startPt)
		{
			PointH newPt = new PointH();
			newPt.X = startPt.X + Vectend.X - Vectstart.X;
			newPt.Y = startPt.Y + Vectend.Y - Vectstart.Y;
			return newPt;
		}

		/// <summary>
		/// Moves every wall in m_curwallarray together. The array must hold at least one wall,
		/// because element 0 is read without a check.
		/// </summary>
		public void RoomMoving(PointH cur)
		{
			// Start and end points already in the list are skipped through Contains, so a corner
			// shared by two walls counts once.
			List<ScenseBase.PointH> movingpts = new List<PointH>();
			foreach (Wall w in m_curwallarray)
			{
				if (!movingpts.Contains(w.getStartpoint()))
				{
					movingpts.Add(w.getStartpoint());
				}
				if (!movingpts.Contains(w.getEndpoint()))
				{
					movingpts.Add(w.getEndpoint());
				}
			}

			RectangleF PDRect = ScenseBase.CalTool.GetPointRect(movingpts);

			// The reference point is the first wall's start shifted by half the bounding box.
			// Example: a box of 400×300 with the first start at (100,200) gives (300,350). Each
			// wall then moves by the offset from this point to cur.
			PointH beMovingPtCenter = new PointH();
			beMovingPtCenter.X = m_curwallarray[0].getStartpoint().X + PDRect.Width / 2;
			beMovingPtCenter.Y = m_curwallarray[0].getStartpoint().Y + PDRect.Height / 2;
			foreach (Wall w in m_curwallarray)
			{
				w.Move(beMovingPtCenter,cur);
			}

			redraw();
		}

		/// <summary>
		/// The form is created on first use and kept in m_fromCreateWall. Without a current wall,
		/// or if either endpoint is null, nothing is sent to it.
		/// </summary>
		private void wallpanelshow(PointH cur)
		{
			if (m_fromCreateWall == null)
			{
				m_fromCreateWall = new FormCreateWall(this);
			}
			if (m_CurWall == null)
				return;
			if (m_CurWall.getStartpoint() == null || m_CurWall.getEndpoint() == null)
			    return;
			float length = CalTool.GetLineLength(m_CurWall.getStartpoint(), m_CurWall.getEndpoint());
			// GetLineAngle's result is converted from radians to degrees before it reaches the
			// form.
			float angle = (float)(CalTool.GetLineAngle(m_CurWall.getStartpoint(), m_CurWall.getEndpoint()) * 180 / Math.PI);
            m_fromCreateWall.set(length, angle);
		}

		/// <summary>
		/// Sets the current wall's end from a length and an angle, measured from its start (mode 0)
		/// or its start1 (mode 1). A length of zero or less, and any other drawing mode, leaves the
		/// wall unchanged.
		/// </summary>
		public void curWallset(float length, float angle)
		{
			
            if (length <= 0)
            {
                return;
            }
            // The angle goes straight into Math.Cos/Sin, so it is used as radians here. y is
            // negated, so a positive angle moves toward smaller Y. Example: length 1000 and angle
            // π/2 give x≈0 and y=-1000.
            float x = length * (float)Math.Cos(angle);
			float y = -length * (float)Math.Sin(angle);
			if (m_scene.m_WallDrawType == 0)
			{
				m_CurWall.setendPoint(new PointH(m_CurWall.getStartpoint().X + x, m_CurWall.getStartpoint().Y + y));
				m_CurWall.Fill_Center_Wall();
			}
			else if (m_scene.m_WallDrawType == 1)
			{
				// In side mode, end1 is placed relative to start1, the wall is rebuilt from that
				// side, and then it is joined to the previously committed wall if one exists.
				m_CurWall.setend1point(new PointH(m_CurWall.getstart1point().X + x, m_CurWall.getstart1point().Y + y));
				m_CurWall.Fill_In_Wall();
				if (m_lastwall != null)
				{
					m_CurWall.connectWall(m_lastwall, true);
				}
			}
			
		}
        /// <summary>
        /// Returns the point at the given distance from one, in the direction from one toward two.
        /// A negative length points the other way. A length of 0 returns a copy of the current
        /// wall's start instead of one, so m_CurWall must exist.
        /// </summary>
        public PointH YYF_CalWallEndPoint(PointH one,PointH two,float length)
        {
            if (length == 0)
            {
                return new PointH(m_CurWall.getStartpoint().X, m_CurWall.getStartpoint().Y);
            }
            float angle = (float)CalTool.GetLineAngle(one, two);
            float x = length * (float)Math.Cos(angle);
            float y = -length * (float)Math.Sin(angle);
            return new PointH(one.X + x,one.Y + y);
        }

		/// <summary>
		/// Applies the typed length and angle, then decides whether the new end lands on existing
		/// geometry or the wall is committed. The view is redrawn in every case except a length of
		/// zero or less.
		/// </summary>
		public void createwall(float length, float angle)
		{
			if (length <= 0)
			{
			    return;
			}
	        curWallset(length, angle);
			// The end point is hit-tested against existing walls within 300 units. Landing on a
			// wall point or a wall body hands over to selectPoint or selectBody, and nothing is
			// committed here.
			Hitinfo hitinfo = m_scene.isHitWall(m_CurWall.getEndpoint(), 300, false);
            if (hitinfo != null)
            {
                if (hitinfo.m_hitstate == HIT_STATE.HS_POINT)
                {
                    selectPoint(hitinfo);
                }
                else if (hitinfo.m_hitstate == HIT_STATE.HS_WallBODY)
                {
                    selectBody(hitinfo);
                }
                
            }
            else
            {
                  // No hit was found, so the wall is added to the house and to the point list.
                  addWall(m_CurWall);
                Add_arraylist(m_CurWall);

                if (m_scene.m_WallDrawType == 0)
                {
                    // In centre mode, crossings around the committed wall's start are
                    // recalculated. A new temporary wall then starts and ends at the committed
                    // wall's end, so it has zero length until the mouse moves.
                    reCalcrossWall(m_CurWall.getStartpoint());
                    m_lastwall = m_CurWall;
                    m_CurWall = NewWall();
                    m_scene.ResetTempObject();
                    m_scene.AddTempObject(m_CurWall);
                    m_CurWall.setstartPoint(m_lastwall.getEndpoint());
                    m_CurWall.setendPoint(m_lastwall.getEndpoint());
                }
                else
                {
                    // Any mode other than 0 uses the side-1 chain: the wall is joined to the
                    // previous one, and the next temporary wall begins at the committed wall's
                    // end1.
                    if (m_lastwall != null)
                    {
                        m_CurWall.connectWall(m_lastwall, true);
                    }
                    m_lastwall = m_CurWall;
                    m_CurWall = NewWall();
                    m_scene.ResetTempObject();
                    m_scene.AddTempObject(m_CurWall);
                    m_CurWall.setstart1point(m_lastwall.getend1point());
                    m_CurWall.setend1point(m_lastwall.getend1point());
                }

                
            }
		    redraw();
		}

        /// <summary>
        /// With adsorption off (AdsorptionWall 0), the cursor is returned unchanged. Otherwise it
        /// is first aligned on each axis to nearby wall endpoints. While a wall is being drawn, the
        /// result is then pulled onto the nearest wall line.
        /// </summary>
        public PointH CatchPoint(PointH cur)
        {

            if (m_scene.AdsorptionWall == 0)
            {
                return cur;
            }
            PointH catchPoint = new PointH();
            catchPoint.X = cur.X;
            catchPoint.Y = cur.Y;
            List<ScenseBase.PointH> points = new List<PointH>();
            foreach (DrawObject O in m_scene.getcurhouse().getWallList(true))
            {
                Wall w = (Wall)O;
                // p ends up as the wall's end point if that is not yet listed, otherwise its start
                // point if that is not listed, otherwise null and the wall is skipped.
                PointH p = null;
                if (!points.Contains(w.getStartpoint()))
                {
                    p = w.getStartpoint();
                }
                if (!points.Contains(w.getEndpoint()))
                {
                    p = w.getEndpoint();
                }

                // The catch distance is 200 with no current wall, or 1.5 times the current wall's
                // width. Example: a width of 24 gives 36.
                float catchWidth = 200;
                if (m_CurWall != null)
                {
                    catchWidth = m_CurWall.wallwidth * 1.5f;

                    //吸附水平垂直墙面
                    if (m_CurWall.getStartpoint() == p)
                        continue;

                }

                //墙面吸附
                if (p != null)
                {
                    // Only the end point is recorded, even when p was the start point.
                    points.Add(w.getEndpoint());
                    // Example: cur (1030,500), p (1000,800) and a catch distance of 36. |30| < 36,
                    // so X snaps to 1000, while Y is too far away and stays 500. A later wall that
                    // also matches overwrites the earlier snap.
                    if (Math.Abs(cur.X - p.X) < catchWidth)
                    {
                        if (m_CurWall != null)
                        {
                            // An axis is not snapped while the current wall is already exactly
                            // vertical (same X) or horizontal (same Y) on that axis.
                            if (m_CurWall.getEndpoint().X != m_CurWall.getStartpoint().X)
                            {
                                catchPoint.X = p.X;
                            }
                        }
                        else
                        {
                            catchPoint.X = p.X;
                        }


                    }

                    if (Math.Abs(cur.Y - p.Y) < catchWidth)
                    {
                        if (m_CurWall != null)
                        {
                            if (m_CurWall.getEndpoint().Y != m_CurWall.getStartpoint().Y)
                            {
                                catchPoint.Y = p.Y;
                            }
                        }
                        else
                        {
                            catchPoint.Y = p.Y;
                        }

                    }
                }
            }

            if (m_CurWall == null)
                return catchPoint;

            //贴附墙线
            PointH closePt = new PointH();
            // With a wall being drawn, the axis result is replaced by the closest point on the
            // nearest wall within 200 units, if such a wall exists.
            DrawObject closeLine = m_scene.GetNearObject(catchPoint, ref closePt, 200, Object_Type.TYPE_WALL);
            if (closeLine == null)
            {
                return catchPoint;
            }

            Wall w1 = (Wall)closeLine;
            catchPoint = CalTool.GetClosePt(w1.getStartpoint(), w1.getEndpoint(), closePt, true).Clone();

            return catchPoint;
        }

        /// <summary>
        /// Draws a red 200×200 square centred on center straight onto the window graphics, outside
        /// the normal redraw.
        /// </summary>
        public void drawX(PointH center)
		{
			m_g = m_scene.getWinGraphics();
			Pen p = new Pen(Brushes.Red, 2);
			m_g.DrawRectangle(p, center.X - 100, center.Y - 100, 200, 200);
			m_g.Dispose();
		}

        /// <summary>
        /// Side-mode move handler. It switches to WALL_CREATE_NEXT and acts only when cur differs
        /// from both start1 and end1. The end1 it sets comes from m_scene.YF_AddFirstPoint, not
        /// from cur.
        /// </summary>
        public void OutWallnewMutiToOne(PointH cur)
        {
            m_CreateState = WALL_CREATE_STATE.WALL_CREATE_NEXT;
            if (m_CurWall.getstart1point() != cur)
            {
                if (m_CurWall.getend1point() != cur)
                {
                    //去掉文字标注
                    m_CurWall.m_textline.Visible = true;
                    m_CurWall.m_textline.m_IsAddTxtLine = false;
                    m_CurWall.m_textline.showtxt.Visible = false;
                    //回复焦点
                    m_scene.m_drawpanel.Focus();

                    m_CurWall.OrathPoint(m_scene.YF_AddFirstPoint);
                   
                    m_CurWall.setend1point(m_scene.YF_AddFirstPoint);
                    m_CurWall.Fill_In_Wall();

                    m_CurWall.m_textline.Visible = true;
                    wallpanelshow(cur);
                    redraw();
                }
            }
        }
        /// <summary>
        /// Centre-mode move handler. When cur differs from both endpoints, it hides the length
        /// label, moves the end to cur, rebuilds the wall and refreshes the length/angle form. No
        /// overlap check is made.
        /// </summary>
        public void newMutiToOne(PointH cur)
        {
            m_CreateState = WALL_CREATE_STATE.WALL_CREATE_NEXT;
            if (m_CurWall.getStartpoint() != cur)
            {
                if (m_CurWall.getEndpoint() != cur)
                {
                    m_CurWall.m_textline.Visible = true;

                    //去掉文字标注
                    m_CurWall.m_textline.showtxt.Visible = false;
                    m_CurWall.m_textline.m_IsAddTxtLine = false;
                    //回复焦点
                    m_scene.m_drawpanel.Focus();

                    //在线段上吸附
                    m_CurWall.OrathPoint(cur);

                    m_CurWall.setendPoint(cur);
                    m_CurWall.Fill_Center_Wall();

                    wallpanelshow(cur);
                    redraw();
                }
            }
        }

        /// <summary>
        /// Side-mode move handler without a state change. end1 follows cur, and Fill_In_Wall runs
        /// the same way whether or not a previous wall exists.
        /// </summary>
        public void WallOutOneToOne(PointH cur)
        {
            if (m_CurWall.getstart1point() != cur)
            {
                if (m_CurWall.getend1point() != cur)
                {
                    m_CurWall.OrathPoint(cur);

                    //去掉文字标注
                    m_CurWall.m_textline.Visible = true;
                    m_CurWall.m_textline.m_IsAddTxtLine = false;
                    m_CurWall.m_textline.showtxt.Visible = false;
                    //回复焦点
                    m_scene.m_drawpanel.Focus();


                    m_CurWall.setend1point(cur);
                    if (m_lastwall == null)
                    {
                        m_CurWall.Fill_In_Wall();
                    }
                    else
                    {
                        m_CurWall.Fill_In_Wall();
                    }
                    m_CurWall.m_textline.Visible = true;
                    wallpanelshow(cur);
                    redraw();
                }
            }

        }
        /// <summary>
        /// Centre-mode move handler with an overlap check against the previously committed wall,
        /// using the current wall's start as the shared corner.
        /// </summary>
        public void OneToOne(PointH cur)
        {
            //判断是否重合
            if (m_CurWall.getStartpoint() != cur)
            {
                if (m_CurWall.getEndpoint() != cur)
                {
                    m_CurWall.m_textline.Visible = true;
                    //去掉文字标注
                    m_CurWall.m_textline.showtxt.Visible = false;
                    m_CurWall.m_textline.m_IsAddTxtLine = false;
                    //回复焦点
                    m_scene.m_drawpanel.Focus();
                    //在线段上吸附
                    m_CurWall.OrathPoint(cur);

                    m_CurWall.setendPoint(cur);
                    m_CurWall.Fill_Center_Wall();

                    //判断该线段是否与非与起始点相交
                    if (m_lastwall != null)
                    {
                        // If the new segment runs back into the last wall, the method returns
                        // early. The end point has already moved; only the form update and the
                        // redraw are skipped.
                        bool b = WallOverlappingWall(m_lastwall, m_CurWall, m_CurWall.getStartpoint());
                        if (!b)
                        {
                            return;
                        }
                    }
                    wallpanelshow(cur);
                    redraw();
                }
            }

        }
		/// <summary>
		/// Handles the end of a mouse action. Creating a room and the Wall_Create_Room state ignore
		/// the event. A mousetype of onMouseDown only records the position in m_mouserightpos.
		/// </summary>
		public override void mouseup(MOUSE_TYPE mousetype, int x, int y)
		{
			PointH cur = new PointH(x, y);

			if (m_CreateRoom)
			{
			}
			else if (m_CreateState == WALL_CREATE_STATE.Wall_Create_Room)
			{

			}
            // 右键事件结束
            else if (mousetype == MOUSE_TYPE.onMouseDown)
            {
                m_mouserightpos = cur;
            }
			else if (mousetype == MOUSE_TYPE.onMouseUP)
			{
                //移动墙体点，按下之后结束
                if (m_CreateState == WALL_CREATE_STATE.Wall_Move_Point)
                {
                    if (m_CurWall != null)
                    {
                        // Centre points near the press position are gathered, and the press
                        // position is caught within 100 units. Only if a catch point is found is
                        // the wall point moved, the room rebuilt for this wall, everything
                        // recalculated and the scene redrawn.
                        List<PointH> pts = m_scene.getcurhouse().New_GetAllWall_CenterPT(VALLELIA_Mouse_downPoint);
                        PointH catchPt = CalTool.CatchPoint(pts, VALLELIA_Mouse_downPoint, 100);
                        if (catchPt != null)
                        {
                            this.New_MoveWallPoint_AloneWall(VALLELIA_Mouse_downPoint, catchPt, m_CurWall);
                            roomcheck(new List<Wall>() { m_CurWall });
                            ReCalAll();
                            m_scene.draw();
                        }
                    }
                    // The state becomes WALL_CREATE_FINISH whether or not the move took place. The
                    // following check for Wall_Move_WallBody therefore cannot also fire on the
                    // same event.
                    m_CreateState = WALL_CREATE_STATE.WALL_CREATE_FINISH;
                }

                //移动墙体，按下之后结束
                if (m_CreateState == WALL_CREATE_STATE.Wall_Move_WallBody)
                {
                    m_CreateState = WALL_CREATE_STATE.WALL_CREATE_FINISH;
                }
			}

		}
        

        /// <summary>
        /// With m_scene.Orthogonal set to 1 and a recorded mouse-down position, pt is replaced by
        /// cal.GetOrathPoint given a clone of that position. Any other setting, or no mouse-down
        /// position, returns pt unchanged.
        /// </summary>
        public PointH OrathPoint(PointH  pt)
        {
            switch (m_scene.Orthogonal)
            {
                case 1: //垂直\水平
                    if (m_mouseDownpos == null)
                        return pt;
                    pt = cal.GetOrathPoint(m_mouseDownpos.Clone(), pt);

                    break;
                default:
                    break;
            }

            return pt;
        }

        /// <summary>
        /// Snaps the cursor in two passes. First it snaps to each wall's centre endpoints, or onto
        /// the wall line, within 1.5 times that wall's weight. Then it aligns X and Y independently
        /// to listed points. Walls that have optionpoint as an endpoint are ignored.
        /// </summary>
        private PointH YYFCatchPoint(PointH cur, PointH optionpoint, bool iswall = true)
        {
            float catchWidth = 200;
            PointH catchPoint = new PointH(cur.X, cur.Y);

            List<PointH> points = new List<PointH>();
            float distance = 0f;
            if (m_scene.AdsorptionWall == 0)
            {
                return cur;
            }
            foreach (DrawObject O in m_scene.getcurhouse().getWallList(true))
            {
                Wall w = (Wall)O;
                PointH p1 = w.getStartpoint();
                PointH p2 = w.getEndpoint();
                if (optionpoint == p1 || optionpoint == p2)
                {
                    continue;
                }
                catchWidth = w.getwallweight() * 1.5f;
                distance = 0;
                distance = CalTool.GetLineLength(p1, cur);

                if (distance <= catchWidth)
                {
                    catchPoint = p1;
                }
                distance = 0;
                distance = CalTool.GetLineLength(p2, cur);
                if (distance <= catchWidth)
                {
                    catchPoint = p2;
                }
                distance = 0;
                // The projection uses catchPoint as it stands after the endpoint checks, not the
                // raw cursor.
                PointH p3 = CalTool.GetClosePt(p1, p2, catchPoint, false, ref distance);
                if (distance <= catchWidth)
                {
                    catchPoint = p3;
                }
                if (!points.Contains(p1))
                {
                    points.Add(p1);
                }
                if (!points.Contains(p2))
                {
                    points.Add(p2);
                }

            }
            //把当前正在绘制的墙加入到
            float catchX = 0;
            float catchY = 0;
            // iswall adds the current wall's start, so m_CurWall must exist when it is true.
            if (iswall)
            {
                points.Add(m_CurWall.getStartpoint());
            }
            

            foreach (PointH p in points)
            {
                // The axis pass uses catchWidth as set by the last wall examined. The loop stops
                // once both axes have a value.
                if ((p.X - catchWidth <= cur.X) && (p.X + catchWidth >= cur.X))
                {
                    catchX = p.X;
                }

                if ((p.Y - catchWidth <= cur.Y) && (p.Y + catchWidth >= cur.Y))
                {
                    catchY = p.Y;
                }
                // A value of 0 marks an axis with no match, so a point lying exactly on X=0 or Y=0
                // counts as no match.
                if (catchX != 0 && catchY != 0)
                {
                    break;
                }
            }

            // Each matched axis overrides that coordinate of the result. Example: a match on
            // X=1000 only, with cur (1010,2000), gives (1000,2000).
            if (catchX != 0 && catchY == 0)
            {
                catchPoint.X = catchX;
                catchPoint.Y = cur.Y;
            }
            else if (catchX == 0 && catchY != 0)
            {
                catchPoint.X = cur.X;
                catchPoint.Y = catchY;
            }
            else if (catchX != 0 && catchY != 0)
            {
                catchPoint.X = catchX;
                catchPoint.Y = catchY;
            }
            // The guide lines are set even when nothing matched. They are then 0, which clears
            // them.
            m_scene.XLine = catchX;
            m_scene.YLine = catchY;
            return catchPoint;
        }

        /// <summary>
        /// Snaps centre-line drawing to wall endpoints. If wall catching is off in the scene, it
        /// falls back to locking the axis relative to the current wall's start.
        /// </summary>
        private PointH YYF_CenterCatchPoint(PointH cur, float length = 200,bool hv=true)
        {
            if (!m_scene.N_GetCatchWall())
            {
                return CatchOtherPoint(cur, length);
            }

            PointH catchPoint = new PointH(cur.X, cur.Y);

            List<PointH> points = new List<PointH>();

            if (m_CurWall != null)
            {
                points.Add(m_CurWall.getStartpoint());
            }

            foreach (DrawObject O in m_scene.getcurhouse().getWallList(true))
            {
                Wall w = (Wall)O;
                PointH p1 = w.getStartpoint();
                PointH p2 = w.getEndpoint();
                if (!points.Contains(p1))
                {
                    points.Add(p1);
                }
                if (!points.Contains(p2))
                {
                    points.Add(p2);
                }

            }

            // With no points at all, the guides are cleared and an unchanged copy of cur is
            // returned.
            if (points.Count == 0)
            {
                m_scene.XLine = 0;
                m_scene.YLine = 0;
                return catchPoint;
            }
            // With hv true, the nearest X and the nearest Y are chosen independently, each
            // strictly closer than length. Example: length 200, points (100,900) and (150,300),
            // cur (160,310). The X gaps are 60 and 10 and the Y gaps are 590 and 10, which gives
            // (150,300).
            if (hv)
            {
                float curlengthX = length;
                float curlengthY = length;
                float catchX = 0;
                float catchY = 0;
                foreach (PointH p in points)
                {
                    if (Math.Abs(p.X - cur.X) < curlengthX)
                    {
                        catchX = p.X;
                        curlengthX = Math.Abs(p.X - cur.X);
                    }

                    if (Math.Abs(p.Y - cur.Y) < curlengthY)
                    {
                        catchY = p.Y;
                        curlengthY = Math.Abs(p.Y - cur.Y);
                    }
                }
                if (catchX != 0 && catchY == 0)
                {
                    catchPoint.X = catchX;
                    catchPoint.Y = cur.Y;
                }
                else if (catchX == 0 && catchY != 0)
                {
                    catchPoint.X = cur.X;
                    catchPoint.Y = catchY;
                }
                else if (catchX != 0 && catchY != 0)
                {
                    catchPoint.X = catchX;
                    catchPoint.Y = catchY;
                }

                m_scene.XLine = catchX;
                m_scene.YLine = catchY;
            }
            else
            {
                //吸附距离
                double curlength = length;

                // With hv false, the single nearest point within length (inclusive) is taken
                // whole, and XLine/YLine are left untouched.
                foreach (PointH p in points)
                {
                    double distance = CalTool.GetLineLength(cur, p);
                    if (distance <= curlength)
                    {
                        catchPoint.X = p.X;
                        catchPoint.Y = p.Y;
                        curlength = distance;
                    }
                }
            }
            return catchPoint;
        }

        /// <summary>
        /// Returns what cur hits, or null. A cur equal to one of a wall's side corners gives a
        /// point hit at that wall's centre start or end. Otherwise, a cur inside the wall's
        /// quadrilateral or on either long side gives a body hit.
        /// </summary>
        private Hitinfo YYF_InHit(PointH cur)
        {

            List<Wall> ws = new List<Wall>();
            Hitinfo hitInfo = null;
            foreach (DrawObject O in m_scene.getcurhouse().getWallList(true))
            {
                Wall w = (Wall)O;

                ws.Add(w);

                if (w.getstart1point().Equals(cur))
                {
                    Hitinfo hit = new Hitinfo();
                    hit.m_hitobject = w;
                    hit.m_hitpoint = w.getStartpoint();
                    hit.m_hitstate = HIT_STATE.HS_POINT;
                    hit.m_hithouse = m_scene.getcurhouse();
                    // Point hits are chained: the newest becomes the head, and a copy of the
                    // previous head from clong goes into m_next.
                    if (hitInfo == null)
                    {
                        hitInfo = hit;
                    }
                    else
                    {
                        hit.m_next = hitInfo.clong();
                        hitInfo = hit;
                    }
                }
                else if (w.getstart2point().Equals(cur))
                {
                    Hitinfo hit = new Hitinfo();
                    hit.m_hitobject = w;
                    hit.m_hitpoint = w.getStartpoint();
                    hit.m_hitstate = HIT_STATE.HS_POINT;
                    hit.m_hithouse = m_scene.getcurhouse();
                    if (hitInfo == null)
                    {
                        hitInfo = hit;
                    }
                    else
                    {
                        hit.m_next = hitInfo.clong();
                        hitInfo = hit;
                    }
                }
                else if (w.getend1point().Equals(cur))
                {
                    Hitinfo hit = new Hitinfo();
                    hit.m_hitobject = w;
                    hit.m_hitpoint = w.getEndpoint();
                    hit.m_hitstate = HIT_STATE.HS_POINT;
                    hit.m_hithouse = m_scene.getcurhouse();
                    if (hitInfo == null)
                    {
                        hitInfo = hit;
                    }
                    else
                    {
                        hit.m_next = hitInfo.clong();
                        hitInfo = hit;
                    }
                }
                else if (w.getend2point().Equals(cur))
                {
                    Hitinfo hit = new Hitinfo();
                    hit.m_hitobject = w;
                    hit.m_hitpoint = w.getEndpoint();
                    hit.m_hitstate = HIT_STATE.HS_POINT;
                    hit.m_hithouse = m_scene.getcurhouse();
                    if (hitInfo == null)
                    {
                        hitInfo = hit;
                    }
                    else
                    {
                        hit.m_next = hitInfo.clong();
                        hitInfo = hit;
                    }
                }
                else
                {
                    //为四条线定点赋值
                    PointF[] pts = new PointF[4];
                    pts[0] = (PointF)w.getstart1point();
                    pts[1] = (PointF)w.getstart2point();
                    pts[2] = (PointF)w.getend2point();
                    pts[3] = (PointF)w.getend1point();

                    //为四条线段建立连接
                    GraphicsPath path = new GraphicsPath();
                    path.AddPolygon(pts);

                    //获取当前以及连接的区域
                    GraphicsPath reg = path;
                    // A body hit assigns a fresh Hitinfo. Any chain built from earlier walls is
                    // dropped, and a later wall in the list can replace this hit.
                    if (reg.IsVisible((PointF)cur) || pointOnline(pts[0], pts[3], (PointF)cur) || pointOnline(pts[1], pts[2], (PointF)cur))
                    {
                        hitInfo = new Hitinfo();
                        hitInfo.m_hitobject = w;
                        hitInfo.m_hitpoint = cur;
                        hitInfo.m_hitstate = HIT_STATE.HS_WallBODY;
                        hitInfo.m_hithouse = m_scene.getcurhouse();
                    }
                }
            }
            return hitInfo;

        }


        /// <summary>
        /// Returns true only when CalTool.Get2LineAngle for start→test and test→end is exactly 0.
        /// Any nonzero float result, however small, gives false.
        /// </summary>
        public bool pointOnline(PointF startPt, PointF endPt, PointF testPt)
        {
            PointH p1 = new PointH(startPt.X, startPt.Y);
            PointH p2 = new PointH(endPt.X, endPt.Y);
            PointH p3 = new PointH(testPt.X, testPt.Y);

            float angle1 = CalTool.Get2LineAngle(p1, p3, p3, p2);
            if (angle1 == 0)
            {
                return true;
            }
            else
                return false;

        }

        /// <summary>
        /// Does the same as YYFCatchPoint, but uses each wall's start1/end1 side points, and the
        /// current wall's start1 when iswall is true.
        /// </summary>
        private PointH YYF_InCatchPoint(PointH cur, PointH optionpoint, bool iswall = true)
        {
            float catchWidth = 200;
            PointH catchPoint = new PointH(cur.X, cur.Y);

            List<PointH> points = new List<PointH>();
            float distance = 0f;
            if (m_scene.AdsorptionWall == 0)
            {
                return cur;
            }
            foreach (DrawObject O in m_scene.getcurhouse().getWallList(true))
            {
                Wall w = (Wall)O;
                PointH p1 = w.getstart1point();
                PointH p2 = w.getend1point();
                if (optionpoint == p1 || optionpoint == p2)
                {
                    continue;
                }
                catchWidth = w.getwallweight() * 1.5f;
                distance = 0;
                distance = CalTool.GetLineLength(p1, cur);
                if (distance <= catchWidth)
                {
                    catchPoint = p1;
                }
                distance = 0;
                distance = CalTool.GetLineLength(p2, cur);
                if (distance <= catchWidth)
                {
                    catchPoint = p2;
                }
                distance = 0;
                PointH p3 = CalTool.GetClosePt(p1, p2, catchPoint, false, ref distance);
                if (distance <= catchWidth)
                {
                    catchPoint = p3;
                }
                if (!points.Contains(p1))
                {
                    points.Add(p1);
                }
                if (!points.Contains(p2))
                {
                    points.Add(p2);
                }

            }
            //把当前正在绘制的墙加入到
            float catchX = 0;
            float catchY = 0;
            if (iswall)
            {
                points.Add(m_CurWall.getstart1point());
            }

            foreach (PointH p in points)
            {
                if ((p.X - catchWidth <= cur.X) && (p.X + catchWidth >= cur.X))
                {
                    catchX = p.X;
                }

                if ((p.Y - catchWidth <= cur.Y) && (p.Y + catchWidth >= cur.Y))
                {
                    catchY = p.Y;
                }
                if (catchX != 0 && catchY != 0)
                {
                    break;
                }
            }

            if (catchX != 0 && catchY == 0)
            {
                catchPoint.X = catchX;
                catchPoint.Y = cur.Y;
            }
            else if (catchX == 0 && catchY != 0)
            {
                catchPoint.X = cur.X;
                catchPoint.Y = catchY;
            }
            else if (catchX != 0 && catchY != 0)
            {
                catchPoint.X = catchX;
                catchPoint.Y = catchY;
            }
            m_scene.XLine = catchX;
            m_scene.YLine = catchY;
            return catchPoint;
        }

        /// <summary>
        /// Snaps side-line drawing. If wall catching is off, it uses CatchOtherPoint. Otherwise it
        /// returns the first wall corner found within length, and failing that aligns X and Y to
        /// all the corners.
        /// </summary>
        private PointH YYF_InCatchPoint(PointH cur, float length = 150)
        {
            if (!m_scene.N_GetCatchWall())
            {
                return CatchOtherPoint(cur, length);
            }

            PointH catchPoint = new PointH(cur.X, cur.Y);

            List<PointH> points = new List<PointH>();

            if (m_CurWall != null)
            {
                points.Add(m_CurWall.getstart1point());
            }
            // This check runs after the current wall's start1 has been listed. With adsorption
            // off, cur is returned unchanged.
            if (m_scene.AdsorptionWall == 0)
            {
                return cur;
            }

            foreach (DrawObject O in m_scene.getcurhouse().getWallList(true))
            {
                Wall w = (Wall)O;
                PointH p1 = w.getstart1point();
                PointH p2 = w.getstart2point();
                PointH p3 = w.getend1point();
                PointH p4 = w.getend2point();

                double d1 = CalTool.GetLineLength(p1, cur);
                double d2 = CalTool.GetLineLength(p2, cur);
                double d3 = CalTool.GetLineLength(p3, cur);
                double d4 = CalTool.GetLineLength(p4, cur);

                // max holds the smallest of the four corner distances so far. Ties keep the
                // earlier corner.
                double max = d1;
                PointH point = p1;
                if (d2 < max)
                {
                    max = d2;
                    point = p2;
                }

                if (d3 < max)
                {
                    max = d3;
                    point = p3;
                }

                if (d4 < max)
                {
                    max = d4;
                    point = p4;
                }

                // The first wall in list order with a corner within length wins, even if a later
                // wall has a closer corner. The guide lines are not touched on this path.
                if (max <= length)
                {
                    return point;
                }

                if (!points.Contains(p1))
                {
                    points.Add(p1);
                }
                if (!points.Contains(p3))
                {
                    points.Add(p3);
                }
                if (!points.Contains(p2))
                {
                    points.Add(p2);
                }
                if (!points.Contains(p4))
                {
                    points.Add(p4);
                }
            }

            float catchX = 0;
            float catchY = 0;
            // The axis pass uses the fixed length, not wall widths. A value of 0 again means no
            // match, and the loop stops once both axes are found.
            foreach (PointH p in points)
            {
                if ((p.X - length <= cur.X) && (p.X + length >= cur.X))
                {
                    catchX = p.X;
                }

                if ((p.Y - length <= cur.Y) && (p.Y + length >= cur.Y))
                {
                    catchY = p.Y;
                }
                if (catchX != 0 && catchY != 0)
                {
                    break;
                }
            }

            if (catchX != 0 && catchY == 0)
            {
                catchPoint.X = catchX;
                catchPoint.Y = cur.Y;
            }
            else if (catchX == 0 && catchY != 0)
            {
                catchPoint.X = cur.X;
                catchPoint.Y = catchY;
            }
            else if (catchX != 0 && catchY != 0)
            {
                catchPoint.X = catchX;
                catchPoint.Y = catchY;
            }

            m_scene.XLine = catchX;
            m_scene.YLine = catchY;
            return catchPoint;
        }

        /// <summary>
        /// Locks the cursor relative to the current wall's start. If the X gap is within length, X
        /// takes the start's X. Otherwise, if the Y gap is within length, Y takes the start's Y.
        /// Example: start (0,0), cur (100,900) and length 150 give (0,900). With no current wall,
        /// an unchanged copy of cur is returned.
        /// </summary>
        public PointH CatchOtherPoint(PointH cur, float length = 150)
        {
            PointH catchPoint = cur.Clone();

            if (m_CurWall != null)
            {
                PointH p1 = m_CurWall.getStartpoint();
                PointH p2 = cur;
                float cX = p2.X - p1.X;
                float cY = p2.Y - p1.Y;

                if (Math.Abs(cX) <= length)
                {
                    catchPoint.X = p1.X;
                }
                else if (Math.Abs(cY) <= length)
                {
                    catchPoint.Y = p1.Y;
                }

            }

            return catchPoint;
        }
	}
}
