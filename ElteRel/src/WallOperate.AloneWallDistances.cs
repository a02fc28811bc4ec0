using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ScenseBase;
using BrileZo;

namespace ElteRel
{
    /// <summary>
    /// 独立墙到房间墙的距离标注, 与吊顶操作的标注相同
    /// </summary>
    public partial class WallOperate
    {
        /// <summary>
        /// Each of the four distance labels is created once and reused on later calls. Every call
        /// hides all four, so values from an earlier placement are not left showing.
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
        /// Finds where the ray from the centre through needcalpt first meets a room wall, and how
        /// far that is from needcalpt. If needcalpt lies outside the room, XPoint and minlen are
        /// left unchanged (0 from callers), and New_AddText then hides the label.
        /// </summary>
        public void GetMinLength(List<PointH> roompts, PointH needcalpt, PointH center, ref PointH XPoint, ref double minlen)
        {
            bool iscal = CalTool.TestPointInGraph(roompts, needcalpt);
            if (!iscal)
            {
                return;
            }
            // X is rounded to whole units and Y to 2 decimals; these signs pick the ray's
            // direction.
            double cha_x = Math.Round(needcalpt.X - center.X);
            double cha_y = Math.Round(needcalpt.Y - center.Y, 2);
            // -1 means no crossing has been accepted yet; the first valid length always replaces
            // it.
            double curlen = -1;
            PointH p2 = new PointH();
            // Only consecutive pairs are tested and the loop does not wrap from the last point to
            // the first, so the closing edge counts only if roompts repeats its first point at the
            // end.
            for (int j = 0; j < roompts.Count - 1; j++)
            {
                bool ist = CalTool.Get2LineCrossPt(roompts[j], roompts[j + 1], needcalpt, center, true, ref p2);
                if (ist)
                {
                    float x2 = p2.X - center.X;
                    float y2 = p2.Y - center.Y;
                    //cha_x，计算出的值，x2,y2实际值，同在x正方向上或者x负方向上
                    if ((cha_x == 0 && (cha_y > 0) == (y2 > 0)) || (cha_y == 0 && (cha_x > 0) == (x2 > 0))
                        || (x2 > 0 == (cha_x > 0) && y2 > 0 == (cha_y > 0)))
                    {
                        float distance = 100;
                        CalTool.GetClosePt(roompts[j], roompts[j + 1], p2, false, ref distance);
                        // A zero distance confirms the line crossing actually lies on segment j,
                        // not on its extension.
                        if (distance == 0)
                        {
                            double len = CalTool.GetLineLength(p2, needcalpt);
                            if (len < curlen || curlen == -1)
                            {
                                curlen = len;
                                minlen = curlen;
                                XPoint = p2.Clone();
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Each of these four handlers serves one label. Only Enter applies the typed distance;
        /// every other key leaves the wall where it is.
        /// </summary>
        public void ReSetPostion_1(object e, KeyEventArgs keyeven)
        {
            if (keyeven.KeyCode == Keys.Return)
            {
                TextUpPostion(textlen_1);
            }
        }
        public void ReSetPostion_2(object e, KeyEventArgs keyeven)
        {
            if (keyeven.KeyCode == Keys.Return)
            {
                TextUpPostion(textlen_2);
            }
        }
        public void ReSetPostion_3(object e, KeyEventArgs keyeven)
        {
            if (keyeven.KeyCode == Keys.Return)
            {
                TextUpPostion(textlen_3);
            }
        }
        public void ReSetPostion_4(object e, KeyEventArgs keyeven)
        {
            if (keyeven.KeyCode == Keys.Return)
            {
                TextUpPostion(textlen_4);
            }
        }

        /// <summary>
        /// 输入距离后移动独立墙
        /// </summary>
        private void TextUpPostion(TextLine textlen)
        {
            // Without a current wall, typed values are ignored.
            if (m_CurWall != null)
            {
                PointH startpt = textlen.startPt.Clone();
                PointH endpt = textlen.endPt.Clone();
                double newlen;
                // Text that is not a number leaves the wall unmoved, and the scene is not redrawn.
                if (!double.TryParse(textlen.showtxt.Text, out newlen))
                {
                    return;
                }
                PointH calpt = CalTool.Get_PointMovePoint(endpt, startpt, newlen);
                YYF_NewWallMove_AloneWall(startpt, calpt, m_CurWall);
                m_scene.draw();
            }
        }
    }
}
