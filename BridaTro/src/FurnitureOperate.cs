/*
 * Handles mouse interaction for furniture in a scene: placing a new piece dragged in from a
 * catalog or drop source, and selecting, moving, reshaping, rotating or group-moving pieces
 * already placed. A new piece lives as a temporary scene object in state F_INITDRAG, follows the
 * pointer, and is added to the scene on release; a click on an existing "model" picks a single
 * piece or every piece sharing its group head and sets a move state. The move handlers use
 * m_intOperate, m_fun, YYF_Mouse_DownPoint and N_GroupFurniture, which mousedown sets before any
 * move. While a single piece is selected or moved, SetDim draws four distance lines from its
 * even-numbered vertices to the room outline via GetMinLength. Typing a length into one of those
 * lines and pressing Enter shifts the piece to match.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using ScenseBase;
using System.IO;
using PrisaRel;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using BrileZo;
using ElteRel;


namespace BridaTro
{
    public class FurnitureOperate : BaseOperate
    {
        /// <summary>
        /// Last release point; set by both mouseup overloads and New_MouseUp_DropObj, and used by
        /// the paste handler as the paste position, so it stays null until the first release.
        /// </summary>
        private PointH m_buttonUppos = null;
        /// <summary>
        /// Last pointer position recorded by the mousemove overloads and New_MouseMove_DropObj.
        /// </summary>
        private PointH m_buttonMovepos = null;
        /// <summary>
        /// Current step of the interaction state machine: mousedown picks the state, mousemove acts
        /// on it, and mouseup moves it on (for example F_MoveBody becomes F_FirstSelect).
        /// </summary>
        private FurnitureOpState m_intOperate = FurnitureOpState.F_NODO;
        /// <summary>
        /// Furniture being placed or currently selected; null when neither, and most handlers test
        /// it before use.
        /// </summary>
        private Furniture m_fun = null;
        private float m_FurnitureAngle = 0.0f;
        /// <summary>
        /// Press position; the int overload stores raw coordinates, while the Point overloads store
        /// scene coordinates after ScreentoScene. mouseup(object, ...) measures drag distance from
        /// it.
        /// </summary>
        private PointH m_buttonDownpos = new PointH();
        /// <summary>
        /// Moving anchor for incremental drags: each move works from this point to the pointer and
        /// then replaces it with the pointer. In F_MovePoint it holds the exact vertex being
        /// dragged so YYF_hitpoint can find that vertex again by equality.
        /// </summary>
        private PointH YYF_Mouse_DownPoint = new PointH();
        /// <summary>
        /// Members of the selected group when more than one piece shares a group head; null for a
        /// single selection. SetCengJi and AddLock act on every member when it is set.
        /// </summary>
        public List<Furniture> N_GroupFurniture = null;

        /// <summary>
        /// Dimension line from vertex 2 to the nearest wall; it and the three below are created
        /// lazily by NewTextLine and reused on every SetDim call.
        /// </summary>
        public TextLine textlen_1 = null;

        /// <summary>
        /// Dimension line from vertex 4.
        /// </summary>
        public TextLine textlen_2 = null;

        /// <summary>
        /// Dimension line from vertex 6.
        /// </summary>
        public TextLine textlen_3 = null;

        /// <summary>
        /// Dimension line from vertex 0.
        /// </summary>
        public TextLine textlen_4 = null;

        /// <summary>
        /// Context menu items; the click handlers near the end of the class read them (copy enables
        /// the paste item).
        /// </summary>
        private ContextMenuStrip m_CtrcontextMenuFurniture;
        private ToolStripMenuItem m_CtrFinishCopy;
        private ToolStripMenuItem m_CtrFinishPaste;
        private ToolStripMenuItem m_CtrFinishDelete;
        private ToolStripMenuItem m_CtrFinishProperty;
        private ToolStripMenuItem m_CtrtoolStripSeparator1;


        /// <summary>
        /// Label that testMethod fills with the current state, two points and the angle, and places
        /// on the draw panel.
        /// </summary>
        Label lbl = new Label() { Name = "lbltest", AutoSize = true };


        /// <summary>
        /// Passes a null scene to the base; redraw checks m_scene for null, but most other methods
        /// call m_scene directly.
        /// </summary>
        public FurnitureOperate()
            : base(null, "FurnitureOperate")
        {
           

        }

        public FurnitureOperate(Scene sc)
            : base(sc, "FurnitureOperate")
        {

            
        }

        /// <summary>
        /// Ensures all four dimension lines exist, then resets every one to not added and hides its
        /// edit box. SetDim calls this first, so each line starts hidden and is turned on again
        /// only if it is shown.
        /// </summary>
        public void NewTextLine()
        {
            if (textlen_1 == null)
            {
                textlen_1 = new TextLine(m_scene, "textlen1");
            }
            if (textlen_2 == null)
            {
                textlen_2 = new TextLine(m_scene, "textlen2");
            }
            if (textlen_3 == null)
            {
                textlen_3 = new TextLine(m_scene, "textlen3");
            }
            if (textlen_4 == null)
            {
                textlen_4 = new TextLine(m_scene, "textlen4");
            }

            textlen_1.m_IsAddTxtLine = false;
            textlen_2.m_IsAddTxtLine = false;
            textlen_3.m_IsAddTxtLine = false;
            textlen_4.m_IsAddTxtLine = false;

            textlen_1.showtxt.Visible = false;
            textlen_2.showtxt.Visible = false;
            textlen_3.showtxt.Visible = false;
            textlen_4.showtxt.Visible = false;
        }


        /// <summary>
        /// Same reset as NewTextLine but skips lines that were never created, so it can run before
        /// the first SetDim.
        /// </summary>
        public void HiddenTextLine()
        {
            if (textlen_1 != null)
            {
                textlen_1.m_IsAddTxtLine = false;
                textlen_1.showtxt.Visible = false;
            }
            if (textlen_2 != null)
            {
                textlen_2.m_IsAddTxtLine = false;
                textlen_2.showtxt.Visible = false;
            }
            if (textlen_3 != null)
            {
                textlen_3.m_IsAddTxtLine = false;
                textlen_3.showtxt.Visible = false;
            }
            if (textlen_4 != null)
            {
                textlen_4.m_IsAddTxtLine = false;
                textlen_4.showtxt.Visible = false;
            }
        }

        /// <summary>
        /// Redraws the scene and then runs the scene's isHit at cur with a tolerance of 100.
        /// </summary>
        public void redraw(PointH cur)
        {
            if (m_scene != null)
            {
                m_scene.draw();
                m_scene.isHit(cur, 100.0f, true);
            }
        }

        public void redraw()
        {
            if (m_scene != null)
            {
                m_scene.draw();
            }
        }

        /// <summary>
        /// Factory the base operator uses to create a new Furniture object with class name
        /// "Furniture".
        /// </summary>
        public override DrawObject instanceobject()
        {
            Furniture v = new Furniture(m_scene, "Furniture");
            return v;
        }

        /// <summary>
        /// Maps the handle under the pointer to an edit state. On a miss the state becomes
        /// F_SELECTED unless it is F_NODO. Indices 2 and 5 give rotation, 6 gives drag, and 0, 1, 3
        /// and 4 give zoom; any other index leaves the state unchanged. Because hitpoint checks
        /// vertices before the body rectangle, 6 can mean vertex 6 or a body hit.
        /// </summary>
        public void testHitDoType(PointH cur)
        {

            int index = hitpoint(cur, 100);
            if (index == -1)
            {
                if (m_intOperate != FurnitureOpState.F_NODO)
                {
                    m_intOperate = FurnitureOpState.F_SELECTED;
                }
            }
            else
            {
                // getIndexValue runs hitpoint with the same tolerance, so this index matches the
                // one tested above.
                int indexValue = getIndexValue(cur);
                switch (indexValue)
                {
                    case 2: m_intOperate = FurnitureOpState.F_ROTATION; break;
                    case 5: m_intOperate = FurnitureOpState.F_ROTATION; break;
                    case 6: m_intOperate = FurnitureOpState.F_DRAG; break;
                    case 0: m_intOperate = FurnitureOpState.F_ZOOM; break;
                    case 1: m_intOperate = FurnitureOpState.F_ZOOM; break;
                    case 3: m_intOperate = FurnitureOpState.F_ZOOM; break;
                    case 4: m_intOperate = FurnitureOpState.F_ZOOM; break;
                }
            }
        }


        /// <summary>
        /// Draws the four clearance lines for the selected piece. The room containing center
        /// supplies its outline in roompts; each of vertices 2, 4, 6 and 0 is cast outward from
        /// center to the nearest wall. A line is added as a temporary object only if its rounded
        /// length is non-zero. If center is in no room, the temporary objects are cleared and
        /// nothing is drawn. showtxt decides whether the lengths can be edited.
        /// </summary>
        public void SetDim(bool showtxt, PointH center, Furniture curfun)
        {
            // Clears earlier dimension lines and other temporary objects first, so repeated calls
            // during a drag do not stack lines.
            m_scene.ResetTempObject();
            List<PointH> roompts = new List<PointH>();
            bool ifInfuner = m_scene.getcurhouse().New_TestPointInGround(center, ref roompts);
            if (ifInfuner)
            {
                // Closes the polygon so that GetMinLength, which walks consecutive pairs, also
                // tests the last-to-first wall; corners A,B,C,D become A,B,C,D,A, giving four
                // edges. This needs at least one outline point when the room test succeeds.
                roompts.Add(roompts[0]);
                // Vertices are read from m_fun; only indices 0, 2, 4 and 6 take part here.
                PointH[] fours = m_fun.m_fourVertices;



                NewTextLine();
                PointH needcalpt1 = fours[2].Clone();
                PointH xpoint1 = new PointH();
                double len1 = 0;
                // len1 stays 0 when no wall qualifies, which makes the rounded-length check below
                // skip this line.
                GetMinLength(roompts, needcalpt1, center, ref xpoint1, ref len1);
                
                PointH needcalpt2 = fours[4].Clone();
                PointH xpoint2 = new PointH();
                double len2 = 0;
                GetMinLength(roompts, needcalpt2, center, ref xpoint2, ref len2);
                
                PointH needcalpt3 = fours[6].Clone();
                PointH xpoint3 = new PointH();
                double len3 = 0;
                GetMinLength(roompts, needcalpt3, center, ref xpoint3, ref len3);
                
                PointH needcalpt4 = fours[0].Clone();
                PointH xpoint4 = new PointH();
                double len4 = 0;
                GetMinLength(roompts, needcalpt4, center, ref xpoint4, ref len4);


                // Editable mode: flags each line so its text can be entered and wires Enter on the
                // edit box to move the piece.
                if (showtxt)
                {

                    textlen_1.m_IsAddTxtLine = true;
                    textlen_2.m_IsAddTxtLine = true;
                    textlen_3.m_IsAddTxtLine = true;
                    textlen_4.m_IsAddTxtLine = true;

                    // Removing the handler before adding it keeps exactly one subscription across
                    // repeated SetDim calls; without it each call would add another handler, and
                    // one Enter would move the piece several times.
                    textlen_1.showtxt.KeyUp -= ReSetPostion_1;
                    textlen_1.showtxt.KeyUp += ReSetPostion_1;

                    textlen_2.showtxt.KeyUp -= ReSetPostion_2;
                    textlen_2.showtxt.KeyUp += ReSetPostion_2;

                    textlen_3.showtxt.KeyUp -= ReSetPostion_3;
                    textlen_3.showtxt.KeyUp += ReSetPostion_3;

                    textlen_4.showtxt.KeyUp -= ReSetPostion_4;
                    textlen_4.showtxt.KeyUp += ReSetPostion_4;
                }
                else
                {
                    // Display-only mode: the flags are cleared, and key handlers attached by an
                    // earlier editable call stay attached.
                    textlen_1.m_IsAddTxtLine = false;
                    textlen_2.m_IsAddTxtLine = false;
                    textlen_3.m_IsAddTxtLine = false;
                    textlen_4.m_IsAddTxtLine = false;

                }

                // Skips lengths that round to zero, which covers both "no wall found" and a vertex
                // touching the wall. Math.Round rounds halves to even, so 0.4 and 0.5 are skipped
                // and 0.6 is drawn.
                if (Math.Round(len1) != 0)
                {
                    textlen_1.startPt = needcalpt1.Clone();
                    textlen_1.endPt = xpoint1.Clone();


                    // The label sits at the midpoint between the vertex and the wall crossing.
                    textlen_1.positionPt = CalTool.Get2PointCenter(needcalpt1, xpoint1);

                    textlen_1.DimSetting();


                    // Because the temporary list was reset at the top, only the lines added in
                    // this call are shown.
                    m_scene.AddTempObject(textlen_1);
                }
                if (Math.Round(len2) != 0)
                {
                    textlen_2.startPt = needcalpt2.Clone();
                    textlen_2.endPt = xpoint2.Clone();

                    textlen_2.positionPt = CalTool.Get2PointCenter(needcalpt2, xpoint2);

                    textlen_2.DimSetting();


                    m_scene.AddTempObject(textlen_2);
                }
                if (Math.Round(len3) != 0)
                {
                    textlen_3.startPt = needcalpt3.Clone();
                    textlen_3.endPt = xpoint3.Clone();

                    textlen_3.positionPt = CalTool.Get2PointCenter(needcalpt3, xpoint3);

                    textlen_3.DimSetting();


                    m_scene.AddTempObject(textlen_3);
                }
                if (Math.Round(len4) != 0)
                {
                    textlen_4.startPt = needcalpt4.Clone();
                    textlen_4.endPt = xpoint4.Clone();


                    textlen_4.positionPt = CalTool.Get2PointCenter(needcalpt4, xpoint4);

                    textlen_4.DimSetting();


                    m_scene.AddTempObject(textlen_4);
                }
            }
        }



        /// <summary>
        /// Finds the closest wall crossing on the ray from center through needcalpt. For each
        /// polygon edge, Get2LineCrossPt intersects the edge's line with the center-vertex line. A
        /// crossing is kept only if it lies on the vertex side of center and GetClosePt reports
        /// exactly zero distance from that edge. Of the crossings kept, the shortest distance from
        /// the vertex wins. XPoint and minlen are left untouched when nothing qualifies. Example:
        /// center (0,0), vertex (100,0), walls at x=±500: the crossing at -500 fails the side test,
        /// and 500 gives length 400.
        /// </summary>
        public void GetMinLength(List<PointH> roompts, PointH needcalpt, PointH center, ref PointH XPoint, ref double minlen)
        {
            // The X offset is rounded to whole units and the Y offset to two decimals; an X offset
            // that rounds to 0 selects the vertical case below, and a Y offset that rounds to 0
            // selects the horizontal case.
            double xCH = Math.Round((double)(needcalpt.X - center.X));
            double yCH = Math.Round((double)(needcalpt.Y - center.Y), 2);

            double minLen = -1;
            PointH XPT = new PointH();
            for (int i = 0; i < roompts.Count - 1; i++)
            {
                bool isX = CalTool.Get2LineCrossPt(roompts[i], roompts[i + 1], needcalpt, center, true, ref XPT);
                if (isX)
                {
                    float xchang = XPT.X - center.X;
                    float ychang = XPT.Y - center.Y;

                    // Relational operators bind tighter than ==, so each part compares two "is
                    // positive" flags. For a vertical ray only the Y signs must agree, for a
                    // horizontal ray only the X signs, and otherwise both. A zero offset counts as
                    // not positive.
                    if ((xCH == 0 && yCH > 0 == ychang > 0)
                     || (yCH == 0 && xCH > 0 == xchang > 0)
                     || (xchang > 0 == xCH > 0 && ychang > 0 == yCH > 0))
                    {
                        // Seed value only; the crossing is accepted when GetClosePt leaves it at
                        // exactly 0.
                        float distance = 100;
                        CalTool.GetClosePt(roompts[i], roompts[i + 1], XPT, false, ref distance);

                        if (distance == 0)
                        {
                            double len = CalTool.GetLineLength(XPT, needcalpt);
                            // -1 marks "nothing found yet", so the first accepted crossing always
                            // wins; on equal lengths the earlier edge is kept.
                            if (len < minLen || minLen == -1)
                            {
                                minLen = len;
                                XPoint = XPT.Clone();
                                minlen = minLen;
                            }
                        }

                    }

                }
            }
        }

        /// <summary>
        /// Selects furniture on press, using x and y directly as hit-test coordinates. A miss on
        /// anything other than a "model" hides the dimensions, clears temporary objects and returns
        /// to F_NODO. A hit selects either the whole group sharing the piece's group head or the
        /// single piece: a handle hit starts vertex editing, and a body hit starts a body move with
        /// dimension lines.
        /// </summary>
        public override void mousedown(MOUSE_TYPE mousetype, int x, int y)
        {
            PointH cur = new PointH((float)x, (float)y);

            // Recorded for every mouse type, before the press check.
            m_buttonDownpos = cur.Clone();
            if (mousetype == MOUSE_TYPE.m_down)
            {

                Hitinfo info = m_scene.isHit(cur, 100, true);

                YYF_Mouse_DownPoint = cur.Clone();
                // The null test comes first, so ClassName is read only on an actual hit.
                if (info == null || info.m_hitobject.ClassName != "model")
                {
                    HiddenTextLine();
                    m_scene.ResetTempObject();
                    m_intOperate = FurnitureOpState.F_NODO;
                    m_scene.finshEnd();
                    return;
                }
                else
                {
                    

                    // Every hit object of class "model" is cast to Furniture; any other type would
                    // throw InvalidCastException here and in the loop below.
                    m_fun = (Furniture)info.m_hitobject;

                    m_scene.getcurhouse().New_Set_CengJi(m_fun);

                    // A group head of 0 means the piece is ungrouped, so its own ID serves as the
                    // key and only the piece itself can match.
                    long mainID = m_fun.N_GroupHead;
                    if (mainID == 0)
                    {
                        mainID = m_fun.getObjectID();
                    }
                    List<DrawObject> lstFurn = m_scene.getcurhouse().getObjList("model");
                    List<Furniture> lstSetFurn = new List<Furniture>();
                    foreach (DrawObject _obj in lstFurn)
                    {
                        Furniture fur = (Furniture)_obj;
                        if (fur.getObjectID() == mainID || fur.N_GroupHead == mainID)
                        {
                            // Keeps the list free of repeats even if the scene list returns the
                            // same object twice.
                            if (!lstSetFurn.Contains(fur))
                            {
                                lstSetFurn.Add(fur);
                            }
                        }
                    }

                    // More than one match means a real group; a piece whose group has no other
                    // members follows the single-piece path.
                    if (lstSetFurn.Count > 1)
                    {
                        m_intOperate = FurnitureOpState.F_MoveGroup;

                        // The single piece is deselected because the group's bounding rectangle
                        // stands in for selection.
                        m_fun.unSelected();

                        N_GroupFurniture = lstSetFurn;

                        // Bounding rectangle of all members, shown by the scene; mousemove
                        // recomputes it after every group step.
                        RectangleF rect = cal.getRect(lstSetFurn.ToList<DrawObject>());
                        m_scene.Set_ShowRectangle(rect);

                        m_fun.New_GetDetailValue();
                        // The IsChengZu flag on the scene's click message is set only for a group;
                        // the single path does not touch it.
                        m_scene.New_ClickMessage.IsChengZu = true;
                    }
                    else
                    {
                        
                        N_GroupFurniture = null;

                        if (info.m_hitstate == HIT_STATE.HIT_POINT)
                        {
                            m_intOperate = FurnitureOpState.F_MovePoint;

                            // The anchor becomes the exact vertex from the hit info, because
                            // mousemove matches vertices by equality; the raw click point would
                            // rarely equal a vertex.
                            YYF_Mouse_DownPoint = info.m_hitpoint;
                        }
                        else if (info.m_hitstate == HIT_STATE.HIT_BODY)
                        {
                            // A locked piece gets display-only dimensions (SetDim with false), so
                            // Enter cannot move it.
                            bool isgrouplock = m_fun.GetIsLock();

                            m_fun.New_GetDetailValue();
                            SetDim(!isgrouplock, m_fun.getcenter(), m_fun);



                            m_intOperate = FurnitureOpState.F_MoveBody;
                        }
                        else
                        {
                            m_intOperate = FurnitureOpState.F_NODO;
                        }

                    }
                    // Redraws after every hit path; the miss path returned earlier after calling
                    // finshEnd.
                    redraw();
                }
            }
        }


        

        /// <summary>
        /// Commits a piece dragged in from a picture box. Only F_INITDRAG is handled. A release
        /// less than 100 scene units from the press is ignored so the piece keeps following the
        /// pointer. Example: press (0,0), release (60,80) gives length 100, which commits.
        /// Committing adds the piece to the scene, clears temporary objects, and hands over to the
        /// "Operator" operation with the "move" command.
        /// </summary>
        public override void mouseup(object sender, Point e, MOUSE_TYPE tp)
        {
            if (m_intOperate == FurnitureOpState.F_INITDRAG)
            {
                PointH cur = m_scene.ScreentoScene(new PointH(e.X, e.Y));
                m_buttonUppos = cur.Clone();

                if (m_buttonDownpos == null)
                {
                    return;
                }
                double temper = CalTool.GetLineLength(m_buttonDownpos, m_buttonUppos);
                if (temper < 100)
                {
                    return;
                }

                m_intOperate = FurnitureOpState.F_NODO;
                m_fun.unSelected();
                m_scene.addObject(m_fun, false);
                m_scene.ResetTempObject();
                m_fun = null;
                redraw();

                m_scene.setcuroperate("Operator");
                m_scene.ActCommand("move");

            }

        }

        /// <summary>
        /// Advances the state on release, and only when a piece is held. F_ZOOM, F_ROTATION and
        /// F_DRAG fall back to F_SELECTED; the three move states become F_FirstSelect, which
        /// mousemove keeps treating as a body move. F_SELECTED drops the piece if the release hits
        /// nothing. F_INITDRAG has no case here, so its state is unchanged.
        /// </summary>
        public override void mouseup(MOUSE_TYPE mousetype, int x, int y)
        {
            PointH cur = new PointH(x, y);
            m_buttonUppos = cur.Clone();


            if (mousetype == MOUSE_TYPE.m_up)
            {
                if (m_fun != null)
                {
                    switch (m_intOperate)
                    {
                        case FurnitureOpState.F_SELECTED:
                            Hitinfo info = m_scene.isHit(cur, 100, true);
                            if (info == null)
                            {
                                m_intOperate = FurnitureOpState.F_NODO;
                                m_FurnitureAngle = 0.0f;
                                m_fun = null;
                            }
                            break;
                        case FurnitureOpState.F_ZOOM:
                            m_intOperate = FurnitureOpState.F_SELECTED;
                            break;
                        case FurnitureOpState.F_ROTATION:
                            m_intOperate = FurnitureOpState.F_SELECTED;
                            break;
                        case FurnitureOpState.F_DRAG:
                            m_intOperate = FurnitureOpState.F_SELECTED;
                            break;
                        case FurnitureOpState.F_NODO:

                            redraw();
                            m_scene.finshEnd();
                            break;
                        // F_FirstSelect stays as it is on release.
                        case FurnitureOpState.F_FirstSelect: break;
                        case FurnitureOpState.F_MoveBody:
                            m_intOperate = FurnitureOpState.F_FirstSelect;
                            break;
                        case FurnitureOpState.F_MovePoint:

                            m_intOperate = FurnitureOpState.F_FirstSelect;
                            break;

                        case FurnitureOpState.F_MoveGroup:
                            m_intOperate = FurnitureOpState.F_FirstSelect;
                            break;

                    }
                }
            }


        }

        /// <summary>
        /// Starts placing a catalog item dragged from a PictureBox. Nothing happens unless the
        /// state is other than F_NODO. The image's Tag must be a list of key/value pairs holding
        /// specs "W*L" or "W*L*H", product name, price and file path. The model name is the file
        /// name without folder or extension, so "dir\chair.png" gives "chair". A new Furniture is
        /// then created, sized, made a selected temporary object, and put in F_INITDRAG.
        /// </summary>
        public override void mousedown(object sender, Point e, MOUSE_TYPE tp)
        {
            if (tp != MOUSE_TYPE.m_down)
            {
                return;
            }

            PointH cur = m_scene.ScreentoScene(new PointH(e.X, e.Y));
            m_buttonDownpos = cur.Clone();
            if (m_intOperate == FurnitureOpState.F_NODO)
            {
                return;
            }
            m_scene.cancelSelect();
            m_fun = null;
            // The sender must be a PictureBox whose Image carries the tag list; otherwise a
            // NullReferenceException or InvalidCastException is thrown.
            Image img = (sender as PictureBox).Image;
            List<KeyValuePair<string, string>> tags = (List<KeyValuePair<string, string>>)img.Tag;
            string imgSpecs = "";
            string imgProName = "";
            string imgPrice = "";
            string imgfilePath = "";
            foreach (KeyValuePair<string, string> info in tags)
            {
                switch (info.Key)
                {
                    case "imgSpecs": imgSpecs = info.Value; break;
                    case "imgProName": imgProName = info.Value; break;
                    case "imgPrice": imgPrice = info.Value; break;
                    case "imgFilePath": imgfilePath = info.Value; break;
                }
            }
            string filepath = imgfilePath;
            string[] sizes = imgSpecs.Split('*');

            // With no backslash, LastIndexOf returns -1 and Remove(0, 0) keeps the whole string; a
            // name with no dot makes Remove(-1) throw ArgumentOutOfRangeException.
            int LastindexSpit = imgfilePath.LastIndexOf('\\');
            int lastIndex = imgfilePath.LastIndexOf('.');
            string modename = imgfilePath.Remove(0, LastindexSpit + 1);
            modename = modename.Remove(modename.LastIndexOf('.'));

            if (tp == MOUSE_TYPE.m_down)
            {
                // m_fun was set to null a few lines up, so a fresh piece is created on every
                // press.
                if (null == m_fun)
                {
                    m_fun = new Furniture(m_scene, "Furniture");
                    m_fun.loadimg(imgfilePath);
                }

                m_fun.setpid3D(modename);
                m_fun.setsize(new SizeF((float)Convert.ToDouble(sizes[0]), (float)Convert.ToDouble(sizes[1])));
                // A third part sets the height; an empty third part, as in "800*600*", leaves the
                // height unchanged.
                if (sizes.Length > 2)
                {
                    if (sizes[2] != "")
                    {
                        m_fun.setheight((float)Convert.ToDouble(sizes[2]));
                    }
                }
                // An empty price leaves m_Price unchanged; a non-numeric price throws
                // FormatException.
                if (imgPrice != "")
                { m_fun.m_Price = (float)Convert.ToDouble(imgPrice); }

                m_fun.m_proName = imgProName;
                // mousemove(int, ...) now moves the piece under the pointer, and mouseup(object,
                // ...) commits it.
                m_intOperate = FurnitureOpState.F_INITDRAG;
                m_scene.ResetTempObject();
                m_scene.AddTempObject(m_fun);

                m_fun.Selected();
            }

        }



        /// <summary>
        /// Same steps as the PictureBox mousedown override above, exposed as a separate public
        /// method.
        /// </summary>
        public void New_mousedown(object sender, Point e, MOUSE_TYPE tp)
        {
            if (tp != MOUSE_TYPE.m_down)
            {
                return;
            }

            PointH cur = m_scene.ScreentoScene(new PointH(e.X, e.Y));
            m_buttonDownpos = cur.Clone();
            if (m_intOperate == FurnitureOpState.F_NODO)
            {
                return;
            }
            m_scene.cancelSelect();
            m_fun = null;
            Image img = (sender as PictureBox).Image;
            List<KeyValuePair<string, string>> tags = (List<KeyValuePair<string, string>>)img.Tag;
            string imgSpecs = "";
            string imgProName = "";
            string imgPrice = "";
            string imgfilePath = "";
            foreach (KeyValuePair<string, string> info in tags)
            {
                switch (info.Key)
                {
                    case "imgSpecs": imgSpecs = info.Value; break;
                    case "imgProName": imgProName = info.Value; break;
                    case "imgPrice": imgPrice = info.Value; break;
                    case "imgFilePath": imgfilePath = info.Value; break;
                }
            }
            string filepath = imgfilePath;
            string[] sizes = imgSpecs.Split('*');

            int LastindexSpit = imgfilePath.LastIndexOf('\\');
            int lastIndex = imgfilePath.LastIndexOf('.');
            string modename = imgfilePath.Remove(0, LastindexSpit + 1);
            modename = modename.Remove(modename.LastIndexOf('.'));

            if (tp == MOUSE_TYPE.m_down)
            {
                if (null == m_fun)
                {
                    m_fun = new Furniture(m_scene, "Furniture");
                    m_fun.loadimg(imgfilePath);
                }

                m_fun.setpid3D(modename);

                m_fun.setsize(new SizeF((float)Convert.ToDouble(sizes[0]), (float)Convert.ToDouble(sizes[1])));
                if (sizes.Length > 2)
                {
                    if (sizes[2] != "")
                    {
                        m_fun.setheight((float)Convert.ToDouble(sizes[2]));
                    }
                }
                if (imgPrice != "")
                { m_fun.m_Price = (float)Convert.ToDouble(imgPrice); }

                m_fun.m_proName = imgProName;
                m_intOperate = FurnitureOpState.F_INITDRAG;
                m_scene.ResetTempObject();
                m_scene.AddTempObject(m_fun);
                
                m_fun.Selected();

                
            }

        }


        /// <summary>
        /// Only records the scene-space pointer position while the button is down; the int overload
        /// does the actual moving.
        /// </summary>
        public override void mousemove(object sender, Point e, MOUSE_TYPE tp)
        {
            if (tp != MOUSE_TYPE.m_down)
            {
                return;
            }

            PointH cur = m_scene.ScreentoScene(new PointH(e.X, e.Y));
            m_buttonMovepos = cur.Clone();
        }

        /// <summary>
        /// Carries out the current state while the button is down, using x and y directly as
        /// coordinates; each branch acts only when the pointer differs from the last anchor.
        /// </summary>
        public override void mousemove(MOUSE_TYPE mousetype, int x, int y)
        {
            PointH cur = new PointH(x, y);
            m_buttonMovepos = cur.Clone();


            if (mousetype == MOUSE_TYPE.m_down)
            {

                switch (m_intOperate)
                {
                    case FurnitureOpState.F_INITDRAG:
                        if (m_fun != null)
                        {
                            if (YYF_Mouse_DownPoint != cur)
                            {
                                // During placement the piece's own center is passed as the
                                // reference point, while the body-move cases below pass the
                                // previous pointer position.
                                m_fun.VALLELIA_Move(cur, m_fun.getcenter(), true, true);
                                redraw();
                                YYF_Mouse_DownPoint = cur;
                            }
                        }

                        break;
                    case FurnitureOpState.F_DRAG:
                        break;
                    case FurnitureOpState.F_ZOOM:
                        break;
                    case FurnitureOpState.F_ROTATION:
                        break;
                    case FurnitureOpState.F_SELECTED:
                        break;
                    case FurnitureOpState.F_NODO:
                        break;
                    case FurnitureOpState.F_MovePoint:
                        // Vertex editing is skipped for a locked piece or when no piece is held.
                        if ((m_fun != null) && (m_fun.GetIsLock() == false))
                        {
                            // Finds which vertex equals the anchor; if none matches, the state
                            // does nothing until the next press.
                            int int_hit = YYF_hitpoint(YYF_Mouse_DownPoint, 100);
                            switch (int_hit)
                            {
                                // Indices 0–7 move that vertex to the pointer, and the returned
                                // point becomes the anchor so the next move finds the same vertex
                                // again.
                                case 0: YYF_Mouse_DownPoint = m_fun.VALLELIA_UpForuVerticesData_One(0, cur);
                                    break;
                                case 2: YYF_Mouse_DownPoint = m_fun.VALLELIA_UpForuVerticesData_One(2, cur);
                                    break;

                                case 4: YYF_Mouse_DownPoint = m_fun.VALLELIA_UpForuVerticesData_One(4, cur);
                                    break;

                                case 6: YYF_Mouse_DownPoint = m_fun.VALLELIA_UpForuVerticesData_One(6, cur);
                                    break;

                                case 1: YYF_Mouse_DownPoint = m_fun.VALLELIA_UpForuVerticesData_One(1, cur);
                                    break;

                                case 3: YYF_Mouse_DownPoint = m_fun.VALLELIA_UpForuVerticesData_One(3, cur);
                                    break;

                                case 5: YYF_Mouse_DownPoint = m_fun.VALLELIA_UpForuVerticesData_One(5, cur);
                                    break;

                                case 7: YYF_Mouse_DownPoint = m_fun.VALLELIA_UpForuVerticesData_One(7, cur);
                                    break;
                                case 8:
                                    // Index 8 rotates instead: the angle from center to pointer is
                                    // applied negated, and the anchor is re-read as vertex 8 after
                                    // the rotation so it stays in step; a stale anchor would stop
                                    // the next match.
                                    float angle = CalTool.GetLineAngle(m_fun.getcenter(), cur);
                                    m_fun.rotate(-angle);
                                    YYF_Mouse_DownPoint = m_fun.getfourVertices()[8];
                                    break;

                            }
                            // Dimensions are refreshed only when a vertex matched, but the scene
                            // is redrawn either way.
                            if (int_hit != -1)
                            {
                                SetDim(false, m_fun.getcenter(), m_fun);
                            }

                            redraw();
                        }
                        break;

                    case FurnitureOpState.F_MoveBody:
                        if (YYF_Mouse_DownPoint != cur)
                        {
                            // Locked pieces ignore the drag and return without redrawing. m_fun is
                            // not null-checked here; this state is set only after mousedown
                            // assigns it.
                            if (m_fun.GetIsLock())
                            {
                                return;
                            }
                            // Moves the piece by the offset from the last anchor to the pointer,
                            // then refreshes display-only dimensions.
                            m_fun.VALLELIA_Move(cur, YYF_Mouse_DownPoint, false, true);
                            SetDim(false, m_fun.getcenter(), m_fun);
                            redraw();
                            YYF_Mouse_DownPoint = cur;
                        }
                        break;


                    case FurnitureOpState.F_FirstSelect:

                        // Same body move as F_MoveBody, reached after a release, except that the
                        // lock is not consulted.
                        if (YYF_Mouse_DownPoint != cur)
                        {

                            m_fun.VALLELIA_Move(cur, YYF_Mouse_DownPoint, false, true);

                            SetDim(false, m_fun.getcenter(), m_fun);

                            redraw();
                            YYF_Mouse_DownPoint = cur;
                        }

                        break;

                    case FurnitureOpState.F_MoveGroup:

                        if (YYF_Mouse_DownPoint != cur)
                        {
                            // Delta since the last step: anchor (100,100) and pointer (130,90)
                            // give (30,-10), applied to every member.
                            PointH _point = new PointH(cur.X - YYF_Mouse_DownPoint.X, cur.Y - YYF_Mouse_DownPoint.Y);

                            if (N_GroupFurniture != null)
                            {
                                foreach (Furniture item in N_GroupFurniture)
                                {
                                    item.VALLELIA_Move(_point);
                                }

                                RectangleF rect = cal.getRect(N_GroupFurniture.ToList<DrawObject>());
                                m_scene.Set_ShowRectangle(rect);
                                redraw();
                            }

                            // The anchor advances even when no group is set.
                            YYF_Mouse_DownPoint = cur;
                        }

                        break;

                }

            }


        }

        /// <summary>
        /// Same as hitpoint with a tolerance of 100.
        /// </summary>
        private int getIndexValue(PointH cur)
        {
            return hitpoint(cur, 100);
        }

        /// <summary>
        /// Returns the index of the first vertex whose square of side 2w around it contains cur;
        /// with w=100, a vertex at (500,500) covers (400,400)–(600,600). Otherwise returns 6 when
        /// cur lies in an axis-aligned rectangle of the piece's size centered on its center, or -1
        /// when nothing is hit or no piece is held.
        /// </summary>
        private int hitpoint(PointH cur, int w)
        {
            if (null != m_fun)
            {
                SizeF getsize = m_fun.getsize();
                PointH[] points = m_fun.getfourVertices();
                for (int i = 0; i < points.Length; ++i)
                {
                    RectangleF crect = new RectangleF(new PointH(points[i].X - w, points[i].Y - w),
                                              new Size(2 * w, 2 * w));
                    if (crect.Contains(cur))
                    {
                        return i;
                    }
                }
                RectangleF rect = new RectangleF(new PointH(m_fun.getcenter().X - getsize.Width / 2, m_fun.getcenter().Y - getsize.Height / 2), getsize);
                if (rect.Contains(cur))
                {
                    return 6;
                }
            }


            return -1;
        }

        /// <summary>
        /// Returns the index of the first vertex equal to cur, or -1 when none matches or no piece
        /// is held.
        /// </summary>
        private int YYF_hitpoint(PointH cur, int w)
        {
            if (null != m_fun)
            {
                PointH[] points = m_fun.getfourVertices();
                for (int i = 0; i < points.Length; ++i)
                {
                    if (points[i] == cur)
                    {
                        return i;
                    }
                }
            }

            return -1;
        }

        public override void OnkeyDown(int e)
        {
        }


        public override void OnDragDrop(object sender, DragEventArgs e)
        {
        }

        /// <summary>
        /// Shows the current state, both points and the piece's angle in lbl at (10,10) on the draw
        /// panel.
        /// </summary>
        void testMethod(PointH s, PointH t)
        {
            if (null != m_fun)
            {
                lbl.Text = m_intOperate.ToString() + ";" + s.X.ToString() + "," + s.Y.ToString() + ";" + t.X.ToString() + "," + t.Y.ToString() + "," + m_fun.getangle().ToString();
                lbl.Location = new Point(10, 10);
                m_scene.m_drawpanel.Controls.Add(lbl);
            }
        }

        /// <summary>
        /// Starts placing a part described by a comma-separated key=value string. PartsName gives
        /// the product name, PartsNumber the model id, and PartsSpecs the "W*L[*H]" size. The raw
        /// string is stored on the piece and passed to New_LoadFurnByInfo. The piece then becomes a
        /// selected temporary object in F_INITDRAG, as in the other drop paths.
        /// </summary>
        public override void New_DropObject(string info)
        {
            string[] names1 = info.Split(',');
            string PartsName = "";//配件名称
            string PL_NAME = "";//配件名称

            string PartsSpecs = "";//配件尺寸
            string PartsNumber = "";

            XMLHelper.Get_SplicString<string>(names1, "PartsName", '=', ref PartsName);
            // PL_NAME is filled from the same PartsName key as PartsName.
            XMLHelper.Get_SplicString<string>(names1, "PartsName", '=', ref PL_NAME);
            XMLHelper.Get_SplicString<string>(names1, "PartsSpecs", '=', ref PartsSpecs);
            XMLHelper.Get_SplicString<string>(names1, "PartsNumber", '=', ref PartsNumber);

            string sizes = PartsSpecs;
            
            m_fun = new Furniture(m_scene, "Furniture");
            m_fun.setpid3D(PartsNumber);

            m_fun.n_info = info;
            m_fun.New_LoadFurnByInfo(info);

            string[] sizeArr = sizes.Split('*');
            if (sizeArr.Length == 0)
            {
                MessageBox.Show("模型尺寸错误");
                m_scene.finshEnd();
                return;
            }
            // Needs two numeric parts: a missing PartsSpecs leaves one empty part, which gives an
            // IndexOutOfRangeException at sizeArr[1].
            m_fun.setsize(new SizeF((float)Convert.ToDouble(sizeArr[0]), (float)Convert.ToDouble(sizeArr[1])));
            if (sizeArr.Length > 2)
            {
                if (sizeArr[2] != "")
                {
                    m_fun.setheight((float)Convert.ToDouble(sizeArr[2]));
                }
            }


            m_fun.m_proName = PartsName;
            m_intOperate = FurnitureOpState.F_INITDRAG;
            m_scene.ResetTempObject();
            m_scene.AddTempObject(m_fun);

            m_fun.Selected();
        }


        /// <summary>
        /// Starts placing an item dropped from a file. If the image fails to load, the operation
        /// ends through finshEnd. The model name is the file name without folder or extension. A
        /// path containing "xml" or "XML" anywhere takes its size from the loaded drawing's XML_WHL
        /// instead of the Size argument.
        /// </summary>
        public override void New_MouseDown_DropObj(PointH downPT, string ObjName, string filePath, string Size, string info, float price = 0f)
        {
            m_fun = new Furniture(m_scene, "Furniture");

            bool boo = m_fun.New_LoadImg(filePath);
            if (!boo)
            {
                m_scene.finshEnd();
                return;
            }

            int LastindexSpit = filePath.LastIndexOf('\\');
            int lastIndex = filePath.LastIndexOf('.');
            string modename = filePath.Remove(0, LastindexSpit + 1);
            modename = modename.Remove(modename.LastIndexOf('.'));

            m_fun.setpid3D(modename);
            m_fun.n_info = info;

            if (filePath.Contains("xml") || filePath.Contains("XML"))
            {
                Size = m_fun.dwgimg.XML_WHL;
            }

            string[] sizeArr = Size.Split('*');
            if (sizeArr.Length == 0)
            {
                MessageBox.Show("模型尺寸错误");
                m_scene.finshEnd();
                return;
            }
            m_fun.setsize(new SizeF((float)Convert.ToDouble(sizeArr[0]), (float)Convert.ToDouble(sizeArr[1])));
            if (sizeArr.Length > 2)
            {
                if (sizeArr[2] != "")
                {
                    m_fun.setheight((float)Convert.ToDouble(sizeArr[2]));
                }
            }

            // A model with this exact name is lifted so its top meets the floor height: floor
            // height 2800 and item height 400 give elevation 2400.
            if (modename == "梁")
            {
                float _H = m_scene.getfloorheigth() - m_fun.getheight();
                m_fun.setElev(_H);
            }


            m_fun.m_proName = ObjName;
            m_fun.m_Price = price;
            m_intOperate = FurnitureOpState.F_INITDRAG;
            m_scene.ResetTempObject();
            m_scene.AddTempObject(m_fun);
            m_fun.Selected();
        }


        /// <summary>
        /// Moves the placed piece straight to the pointer while in F_INITDRAG; with no piece held
        /// it ends the operation.
        /// </summary>
        public override void New_MouseMove_DropObj(PointH movePT)
        {
            if (m_fun == null)
            {
                m_scene.finshEnd();
                return;
            }
            if (m_intOperate == FurnitureOpState.F_INITDRAG)
            {
                m_buttonMovepos = movePT.Clone();
                m_fun.Move(movePT);
                redraw();
            }
        }

        /// <summary>
        /// Commits the dropped piece: reloads its image, deselects it, adds it to the scene, clears
        /// temporary objects, releases m_fun and ends the operation. Outside F_INITDRAG it does
        /// nothing.
        /// </summary>
        public override void New_MouseUp_DropObj(PointH UpPT)
        {
            if (m_intOperate == FurnitureOpState.F_INITDRAG)
            {
                m_buttonUppos = UpPT;
                m_intOperate = FurnitureOpState.F_NODO;

                m_fun.New_ReLoadImg();

                m_fun.unSelected();
                m_scene.addObject(m_fun, false);

                m_scene.ResetTempObject();
                
                m_fun = null;
                redraw();
                m_scene.finshEnd();
            }

        }

        public void ReSetPostion_1(object e, KeyEventArgs keyeven)
        {

            if (keyeven.KeyCode == Keys.Enter)
            {

                TextUpPostion(textlen_1);
            }
        }

        public void ReSetPostion_2(object e, KeyEventArgs keyeven)
        {

            if (keyeven.KeyCode == Keys.Enter)
            {
                TextUpPostion(textlen_2);
            }
        }

        public void ReSetPostion_3(object e, KeyEventArgs keyeven)
        {

            if (keyeven.KeyCode == Keys.Enter)
            {
                TextUpPostion(textlen_3);
            }
        }

        public void ReSetPostion_4(object e, KeyEventArgs keyeven)
        {

            if (keyeven.KeyCode == Keys.Enter)
            {

                TextUpPostion(textlen_4);
            }
        }

        /// <summary>
        /// Applies a typed clearance. The edit box text must parse as a number, or nothing happens.
        /// Get_PointMovePoint derives a target point from the wall end, the vertex end and that
        /// length; the piece is then moved by the offset from the vertex to that target. Dimensions
        /// are redrawn display-only afterwards, so a further edit needs a new body click.
        /// </summary>
        private void TextUpPostion(TextLine textlen)
        {
            if (null != m_fun)
            {
                string ch_txt = textlen.Text;
                PointH CalPt1 = textlen.startPt.Clone();
                PointH CalPt2 = textlen.endPt.Clone();

                double length;
                if (!double.TryParse(textlen.showtxt.Text, out length))
                {
                    return;
                }
                PointH _pt = CalTool.Get_PointMovePoint(CalPt2, CalPt1, length);

                m_fun.VALLELIA_Move(_pt, CalPt1, false, false);

                SetDim(false, m_fun.getcenter(), m_fun);
                m_scene.draw();
            }
        }


        /// <summary>
        /// Copies through the scene and enables the paste item.
        /// </summary>
        private void m_CtrFinishCopy_Click(object sender, EventArgs e)
        {
            m_CtrFinishPaste.Enabled = true;
            m_scene.Copy();
            redraw();
        }

        /// <summary>
        /// Pastes at the last release point; before any release the paste is skipped and only a
        /// redraw happens.
        /// </summary>
        private void m_CtrFinishPaste_Click(object sender, EventArgs e)
        {
            if (m_buttonUppos != null)
                m_scene.Paste(m_buttonUppos);
            redraw();
        }


        /// <summary>
        /// Applies values from the scene's property panel to the held piece unless the panel was
        /// closed. It sets width, length and height, and moves the center to (Y_N_X, Y_N_Y) by
        /// passing the current center as reference. Elevation and foot-line settings follow, and
        /// then the dimensions are cleared and hidden.
        /// </summary>
        public override void New_UpObjValue(bool isClose)
        {
            if (isClose)
            {
                return;
            }

            if (null != m_fun)
            {
                SizeF mysize = new SizeF();
                mysize.Width = m_scene.New_ClickMessage.Y_N_Kuan;
                mysize.Height = m_scene.New_ClickMessage.Y_N_Sheng;

                m_fun.setheight(m_scene.New_ClickMessage.Y_N_Gao);
                m_fun.setsize(mysize);

                PointH _point = new PointH(m_scene.New_ClickMessage.Y_N_X, m_scene.New_ClickMessage.Y_N_Y);
                m_fun.VALLELIA_Move(_point, m_fun.getcenter(), false, false);
                m_fun.setElev(m_scene.New_ClickMessage.Y_N_Z);

                m_fun.Y_havefoot = m_scene.New_ClickMessage.HasZsline;
                m_fun.ZsLine_depth = m_scene.New_ClickMessage.ZsLine_depth;
                m_fun.ZsLine_sect = m_scene.New_ClickMessage.ZsLine_Sect;
                m_fun.ZsLine_height = m_scene.New_ClickMessage.ZsLine_height;

                
                m_scene.ResetTempObject();


                HiddenTextLine();
            }
        }

        private void m_CtrFinishDelete_Click(object sender, EventArgs e)
        {
            New_DeleteObj();
        }

        /// <summary>
        /// Deletes whatever the scene has selected and releases the held piece.
        /// </summary>
        public override void New_DeleteObj()
        {
            m_scene.delSelectObject(false);
            m_fun = null;
            redraw();
        }

        private void m_CtrFinishProperty_Click(object sender, EventArgs e)
        {
            if (null != m_fun)
            {
                m_fun.onProperty();
            }
        }

        public override void OnBeginOp()
        {

        }

        public override void OnFinshOp()
        {

        }

        /// <summary>
        /// Runs text commands. "Compass;path" loads the image file as a compass object: its pixel
        /// size is converted to millimetres, it is added to the scene, and it becomes CurBaseObj.
        /// Any command containing "readoldfile" (case-insensitive) rebuilds the models from the
        /// scene's old-file data. CurBaseObj is cleared first, so it stays null unless a compass is
        /// created.
        /// </summary>
        public override void ActCommand(string strcommand)
        {
            CurBaseObj = null;

            if (strcommand == "")
            {
                return;
            }
            if (strcommand.Contains("Compass"))
            {
                string[] valarr = strcommand.Split(';');
                if (valarr == null)
                {
                    return;
                }
                // Without a path after the semicolon the command is ignored.
                if (valarr.Count() < 2)
                {
                    return;
                }
                Furniture newPian = new Furniture(m_scene, "compass");

                // A missing file ends the command with no object created.
                if (!File.Exists(valarr[1]))
                {
                    return;
                }

                // The file stays open for as long as the image is alive.
                Image bit = Image.FromStream(File.OpenRead(valarr[1]));

                newPian.setimage(bit);
                newPian.setpid3D(valarr[1]);

                // Pixel width and height become scene millimetres, so the compass keeps its image
                // proportions.
                newPian.setsize(new SizeF(m_scene.ScreenXtoMM((float)bit.Width), m_scene.ScreenYtoMM((float)bit.Height)));
                newPian.SetFruntiurePoint();


                m_scene.addObject(newPian, true);

                CurBaseObj = newPian;


            }
            else if (strcommand.ToLower().Contains("readoldfile"))
            {
                // Only a non-empty model list is processed.
                List<OldModelDT> model = m_scene.YYF_OldObjData.Models;
                if (model.Count > 0)
                {
                    New_ReadOldFile(model);
                }
            }
        }

        public override void InitUI()
        {



        }

        /// <summary>
        /// Creates one piece per old record, in list order.
        /// </summary>
        public void New_ReadOldFile(List<OldModelDT> olddata)
        {

            foreach (OldModelDT model in olddata)
            {
                CreateModel(model);
            }

        }

        /// <summary>
        /// Rebuilds one piece from an old record. A record without Info or without a PartsNumber
        /// key is skipped. Size, height, center, elevation and flip are copied. The angle is
        /// converted from degrees to radians, so 90 becomes π/2 ≈ 1.5708. The image comes from
        /// New_SelectImgPath, or New_LoadNotHaveImg when no path is found. The piece is added to
        /// the scene.
        /// </summary>
        public void CreateModel(OldModelDT model)
        {
            if (string.IsNullOrWhiteSpace(model.Info))
            {
                return;
            }

            string namepic = "";
            string[] pt = model.Info.Split(',');
            XMLHelper.Get_SplicString<string>(pt, "PartsNumber", '=', ref namepic);

            if (namepic == "")
            {
                return;
            }


            Furniture fur = new Furniture(m_scene, "Furniture");

            fur.setsize(new SizeF(model.Width, model.Length));
            fur.setheight(model.Height);

            fur.setcenter(new PointH(model.CenterPT.X, model.CenterPT.Y));
            fur.setElev(model.CenterZ);
            fur.N_Flit = model.flip;

            float angle = Convert.ToSingle(model.Angle / 180f * Math.PI);
            fur.setangle(angle);
            fur.setpid3D(namepic);

            string v_imgurl = fur.New_SelectImgPath();
            if (v_imgurl != "")
            {
                fur.New_LoadImg(v_imgurl);

            }
            else
            {
                fur.New_LoadNotHaveImg();
            }



            if (fur.isDwg)
            {
                // For a drawing-based piece with this name, the elevation is recomputed from the
                // floor height, replacing CenterZ.
                if (namepic == "梁")
                {
                    float _H = m_scene.getfloorheigth() - fur.getheight();
                    fur.setElev(_H);
                }
            }

            m_scene.addObject(fur, false);

        }

        /// <summary>
        /// Calls New_Set_CengJi_Xia on each group member or on the single held piece, then redraws;
        /// the argument i is not read.
        /// </summary>
        public override void SetCengJi(int i)
        {
            if (N_GroupFurniture != null)
            {
                foreach (Furniture item in N_GroupFurniture)
                {
                    m_scene.getcurhouse().New_Set_CengJi_Xia(item);
                }
            }
            else
            {
                if (m_fun != null)
                {
                    m_scene.getcurhouse().New_Set_CengJi_Xia(m_fun);
                }
            }

            m_scene.draw();
        }

        /// <summary>
        /// Sets the lock on every group member or on the held piece. A locked piece refuses vertex
        /// and body drags and gets display-only dimensions on selection.
        /// </summary>
        public override void AddLock(bool isadd)
        {
            if (N_GroupFurniture != null)
            {
                foreach (Furniture item in N_GroupFurniture)
                {
                    item.SetLock(isadd);
                }
            }
            else
            {
                if (m_fun != null)
                {
                    m_fun.SetLock(isadd);
                }
            }

        }

    }
}
