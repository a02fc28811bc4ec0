/*
 * Handles mouse and command input for cabinet groups. A left press hit-tests the scene and, when a
 * composegroup is hit, remembers it as the current object, reports it to the scene and redraws.
 * Otherwise it unselects the last group and ends the operation. A readoldfile command rebuilds
 * groups from the scene's older-format data, and SetCengJi passes the current group to the house's
 * layer call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ScenseBase;
using System.Drawing.Drawing2D;
using NordeRio;
using PrisaRel;
using ElteRel;
using BrileZo;

namespace NordeRio
{
    public enum MouseOpt { IsNone = 0, IsMoveBody }
    public class ComposeGroupOperate : BaseOperate
    {
        /// <summary>
        /// Set to IsMoveBody when a group is hit and back to IsNone on every mouse release.
        /// </summary>
        MouseOpt Option = MouseOpt.IsMoveBody;
        /// <summary>
        /// Holds the last group hit by a left press and stays set after a miss, so SetCengJi keeps
        /// acting on it.
        /// </summary>
        private ComposeGroup Cur_Obj = null;
        private PointH MouDownPT = null;
        Dictionary<string, TextLine> textlines = new Dictionary<string, TextLine>();
        private TextLine textline1 = null;
        /// <summary>
        /// With this constructor the scene is null and textlines stays empty.
        /// </summary>
        public ComposeGroupOperate() : base(null, "ComposeGroupOperate") { }
        public ComposeGroupOperate(Scene sc) : base(sc, "ComposeGroupOperate")
        {
            textlines.Add("text_1", new TextLine(sc, "textline"));
            textlines.Add("text_2", new TextLine(sc, "textline"));
            textlines.Add("text_3", new TextLine(sc, "textline"));
            textlines.Add("text_4", new TextLine(sc, "textline"));
        }

        public override void OnBeginOp()
        {
            textline1 = new TextLine(m_scene, "textline");
        }
        public override DrawObject instanceobject()
        {
            ComposeGroup g = new ComposeGroup(m_scene, "组合柜");
            return g;
        }

        public override void mousedown(MOUSE_TYPE mousetype, int x, int y)
        {
            // Temporary objects are cleared on every press, whichever button is used.
            m_scene.ResetTempObject();
            PointH start = new PointH(x, y);
            if (mousetype == MOUSE_TYPE.MOUSE_LBUTTONDOWN)
            {
                // Hit-tests with a tolerance of 50 and add-select set to true; a hit object whose
                // ClassName is not "composegroup" is treated like a miss.
                Hitinfo hit = m_scene.isHit(start, 50f, true);
                if (hit != null && hit.m_hitobject.ClassName == "composegroup")
                {
                    Option = MouseOpt.IsMoveBody;

                    MouDownPT = new PointH(x, y);
                    Cur_Obj = (ComposeGroup)hit.m_hitobject;
                    Cur_Obj.New_GetDetailValue();
                    m_scene.draw();
                    m_scene.m_drawpanel.Focus();

                }
                else
                {
                    if (Cur_Obj != null)
                    {
                        
                        Cur_Obj.unSelected();
                    }
                    m_scene.finshEnd();
                    m_scene.draw();
                }
            }

        }

        public override void mousemove(MOUSE_TYPE mousetype, int x, int y)
        {
            PointH curpt = new PointH(x, y);
            if (curpt == MouDownPT)
            {
                return;
            }
        }

        public void SetDim(bool showtxt, PointH pt, ComposeGroup comp)
        {

        }

        /// <summary>
        /// 计算橱柜的角点与单线的交点
        /// </summary>
        /// <param name="pts"></param>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        public PointH JiSuanJiaoDian(List<PointH> pts, PointH start, PointH end)
        {
            // Appends a copy of the first point to the caller's list, so that list grows by one
            // point on each call. Each edge is then tested against start–end, and the method
            // returns whatever retstr holds after the last edge.
            PointH retstr = new PointH();
            //多画一条线

            pts.Add(new PointH(pts[0].X, pts[0].Y));
            for (int i = 0; i < pts.Count - 1; i++)
            {
                CalTool.Get2LineCrossPt(start, end, pts[i], pts[i + 1], false, ref retstr);
            }
            return retstr;
        }

        public override void mouseup(MOUSE_TYPE mousetype, int x, int y)
        {
            Option = MouseOpt.IsNone;
        }

        public override void ActCommand(string strcommand)
        {
            // The match is case-insensitive and accepts any command that contains "readoldfile".
            if (strcommand.ToLower().Contains("readoldfile"))
            {
                List<OldComposeGroupDT> olddata = m_scene.YYF_OldObjData.ComposeGroups;
                if (olddata.Count > 0)
                {
                    New_ReadOldFile(olddata);
                }
            }
        }

        public void New_ReadOldFile(List<OldComposeGroupDT> olddata)
        {
            foreach (var item in olddata)
            {
                CreateComposeGroup(item);
            }
        }

        public void CreateComposeGroup(OldComposeGroupDT compose)
        {
            // CenterPT from the old record becomes n_xpos/n_ypos, which SetRect treats as the
            // corner it rotates about. OtherData becomes the XML that savetoxml later writes.
            string name = "guizi";
            ComposeGroup guizi = new ComposeGroup(m_scene, name);
            guizi.n_width = compose.Width;
            guizi.n_length = compose.Length;
            guizi.n_xpos = compose.CenterPT.X;
            guizi.n_ypos = compose.CenterPT.Y;
            guizi.n_angle = compose.Angle;
            guizi.n_ComposeGrop = compose.OtherData;
            guizi.SetRect();
            m_scene.addObject(guizi, false);
        }
        public override void SetCengJi(int i)
        {
            if (Cur_Obj != null)
            {
                // Acts on the group picked by the last hitting left press, then redraws.
                m_scene.getcurhouse().New_Set_CengJi_Xia(Cur_Obj);
                m_scene.draw();
            }
        }
    }
}
