/*
 * Draws and edits a dimension annotation that measures the distance from a start point to an end
 * point and labels it, set off from the measured line by a position point. Those three points are
 * the stored state: loadfromxml and savetoxml read and write them along with width, color, text
 * and arrow settings. Move, mirror, SetOneDimension and clone change them and then call
 * DimSetting, which derives the extension-line, arrow and label points and the label text.
 * draw(Graphics) and isHit only use the derived points, so DimSetting, DimSelect or the "init"
 * command must run after the defining points change. A TextBox on the scene's panel can stand in
 * for the drawn label while it is edited.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml;
using ScenseBase;
using ElteRel;
using System.Windows.Forms;

namespace BrileZo
{
    // 标注# 
    // Summary:
    // 标注
    public class TextLine : DrawObject //房间标注类
    {
        //点数据    
        PointH m_dimstart1Pt = new PointH();
        /// <summary>
        /// The remaining "2" points and the line points are derived by DimSetting:
        /// dimstart2/dimend2 are the far ends of the extension lines, and linePt1/linePt2 are where
        /// those lines cross the dimension line.
        /// </summary>
        PointH m_dimstart2Pt = new PointH();
        PointH m_dimend1Pt = new PointH();
        PointH m_dimend2Pt = new PointH();
        PointH m_positionPt = new PointH();
        /// <summary>
        /// m_rotation is the start-to-end direction in degrees and m_distance its length; draw
        /// skips the object while m_distance is 0.
        /// </summary>
        float m_rotation = 0;
        float m_distance = 0;
        PointH m_linePt1 = new PointH();
        PointH m_linePt2 = new PointH();
        /// <summary>
        /// Arrow starts sit on the dimension-line ends; arrow ends stop short of the label by half
        /// its measured width.
        /// </summary>
        PointH m_arrowstart1Pt = new PointH();
        PointH m_arrowend1Pt = new PointH();
        PointH m_arrowstart2Pt = new PointH();
        PointH m_arrowend2Pt = new PointH();

        /// <summary>
        /// A value of 1 makes CustomText the label; any other value labels with the rounded
        /// distance.
        /// </summary>
        private int m_autotextstring = 0;
        private string m_customtext = "";
        private bool m_textlineshow = true;
        Font m_font;
        /// <summary>
        /// m_arrowSize feeds drawarrow; m_TextLineMod is how far extension lines run past the
        /// dimension line.
        /// </summary>
        float m_arrowSize = 100f;
        float m_TextLineMod = 200f;
        /// <summary>
        /// When true, draw shows the TextBox at the label position instead of drawing the label
        /// string.
        /// </summary>
        public bool m_IsAddTxtLine = false;
        /// <summary>
        /// Midpoint between the two arrow starts; it is both the label centre and the pivot for
        /// rotating the label.
        /// </summary>
        PointH m_textPt = new PointH();
        /// <summary>
        /// Added to the scene panel by the constructor and kept hidden unless m_IsAddTxtLine is
        /// set.
        /// </summary>
        public TextBox showtxt = new TextBox();
        /// <summary>
        /// When New_TxtBox_ShowMyContext is true, each paint copies this text into the TextBox and
        /// puts the caret at its end.
        /// </summary>
        public string New_TxtBoxContext = "";
        public bool New_TxtBox_ShowMyContext = false;

        /// <summary>
        /// Only TEXTLINE_ARROW makes draw paint arrowheads.
        /// </summary>
        TEXTLINE_TYPE m_lineType = TEXTLINE_TYPE.TEXTLINE_ARROW;

        /// <summary>
        /// Only stored and returned by setWall/getWall here.
        /// </summary>
        ElteRel.Wall m_wall = null;
        Color m_lineColor = Color.FromArgb(0, 0, 255);
        float m_linewidth = 1f;
        /// <summary>
        /// Rebuilt by DimSetting, DimSelect and the "init" command, so setting Text directly lasts
        /// only until the next rebuild.
        /// </summary>
        string m_text;

        public int AutoTextString
        {
            get { return m_autotextstring; }
            set { m_autotextstring = value; }
        }

        /// <summary>
        /// Used as the label only when AutoTextString is 1.
        /// </summary>
        public string CustomText
        {
            get { return m_customtext; }
            set { m_customtext = value; }
        }

        public string Text
        {
            get { return m_text; }
            set { m_text = value; }
        }

        public bool Visible
        {
            get { return m_textlineshow; }
            set { m_textlineshow = value; }
        }


        public TextLine(ScenseBase.Scene sc, string name)
            : base(sc, name)
        {
            // Every instance, including each copy made by clone, adds its own hidden TextBox to
            // the scene's draw panel, so m_scene and its panel must exist before construction.
            this.ClassName = "TextLine";
            this.settype(ScenseBase.Object_Type.OBJECTTYPE_DIMLINE);
            showtxt.Visible = false;
            m_scene.m_drawpanel.Controls.Add(showtxt);
        }

        /// <summary>
        /// //获得起始点  
        /// </summary>
        public PointH startPt
        {
            get { return m_dimstart1Pt; }
            set { m_dimstart1Pt = value; }
        }

        /// <summary>
        /// //获得结束点
        /// </summary>
        public PointH endPt
        {
            get { return m_dimend1Pt; }
            set { m_dimend1Pt = value; }
        }

        /// <summary>
        /// //获得位置点
        /// </summary>
        public PointH positionPt
        {
            get { return m_positionPt; }
            set { m_positionPt = value; }
        }



        /// <summary>
        /// //获得界面连接
        /// </summary>
        public void setWall(ElteRel.Wall wall)
        {
            m_wall = wall;
        }


        /// <summary>
        /// //获得界面连接
        /// </summary>
        public ElteRel.Wall getWall()
        {
            return m_wall;
        }

        public bool hasArrow
        {
            // True only for TEXTLINE_ARROW; assigning false selects TEXTLINE_NO_ARROW.
            get { return m_lineType == TEXTLINE_TYPE.TEXTLINE_ARROW; }
            set { m_lineType = value ? TEXTLINE_TYPE.TEXTLINE_ARROW : TEXTLINE_TYPE.TEXTLINE_NO_ARROW; }
        }

        public override DrawObject clone()
        {
            // Copies the defining points through Clone and copies the settings; the derived points
            // and the label are not copied but rebuilt by DimSetting.
            TextLine dim = new TextLine(m_scene, this.m_name);
            CopyBase(dim);

            dim.startPt = this.startPt.Clone();
            dim.endPt = this.endPt.Clone();
            dim.positionPt = this.positionPt.Clone();
            dim.m_linewidth = this.m_linewidth;
            dim.m_lineColor = this.m_lineColor;
            dim.m_autotextstring = this.m_autotextstring;
            dim.m_customtext = this.m_customtext;
            dim.m_lineType = this.m_lineType;
            dim.m_textlineshow = this.m_textlineshow;
            dim.DimSetting();

            return dim;
        }

        public override void ActCommand(string strcommand)
        {
            // Only "init" is handled; any other command is ignored.
            if (strcommand == "init")
            {
                DimSetting();
                if (AutoTextString == 1)
                {
                    m_text = CustomText;
                }
            }
        }
        public override bool loadfromxml(XmlNode Module)
        {
            //直接读属性到类 
            LoadBaseXml((System.Xml.XmlElement)(Module));
            // Expects the "textline" child written by savetoxml; base attributes are read from the
            // outer element first.
            XmlElement node = (XmlElement)Module.SelectSingleNode("textline"); //得到节点

            startPt = PointTool.getPoint("start", node, ',');
            endPt = PointTool.getPoint("end", node, ',');

            // Returns false when start and end compare equal, before the remaining attributes are
            // read.
            if (startPt == endPt) return false;

            positionPt = PointTool.getPoint("position", node, ',');
            // float.Parse throws if "width" is missing or not a number in the current culture.
            m_linewidth = float.Parse(node.GetAttribute("width"));
            m_lineColor = RgbTool.getColor(node.GetAttribute("linecolor"));

            string temp = node.GetAttribute("autotextstring");
            // A missing autotextstring counts as 0, meaning the measured length is used.
            if (temp == "") temp = "0";
            AutoTextString = int.Parse(temp);

            CustomText = node.GetAttribute("customtext");
            if (CustomText != "")
            {
                // Every "mm" is removed, so "1200mm" becomes "1200".
                CustomText = CustomText.Replace("mm", "");
            }

            // Older files carry neither attribute and keep the defaults: arrows on, shown.
            temp = node.GetAttribute("linetype");
            if (temp != "") m_lineType = (TEXTLINE_TYPE)int.Parse(temp);
            temp = node.GetAttribute("textlineshow");
            if (temp != "") m_textlineshow = bool.Parse(temp);

            return true;
        }

        public override System.Xml.XmlNode savetoxml(System.Xml.XmlDocument outdoc)
        {
            XmlElement Module;
            // Writes an "object" element holding the base attributes and a "textline" child whose
            // attribute names match what loadfromxml reads.
            Module = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "object", "");
            SavetBaseXml(Module);

            XmlElement node;
            node = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "textline", "");
            Module.AppendChild(node);

            node.SetAttribute("start", PointTool.getPoint(this.startPt, ','));
            node.SetAttribute("end", PointTool.getPoint(this.endPt, ','));
            node.SetAttribute("position", PointTool.getPoint(this.positionPt, ','));
            node.SetAttribute("width", m_linewidth.ToString());
            node.SetAttribute("linecolor", RgbTool.getColor(m_lineColor));
            node.SetAttribute("autotextstring", m_autotextstring.ToString());
            node.SetAttribute("customtext", m_customtext.ToString());
            // linetype is stored as the enum's integer; textlineshow as "True"/"False", which
            // bool.Parse accepts on load.
            node.SetAttribute("linetype", ((int)m_lineType).ToString());
            node.SetAttribute("textlineshow", m_textlineshow.ToString());

            return Module;
        }

        #region 测试碰撞
        public override Hitinfo isHit(PointH p, float w = 10, bool bAddSelect = true)    //检测碰撞
        {
            // Tests a square of side 2w centred on p, e.g. p=(100,100), w=10 covers 90..110 on
            // both axes. Control points are checked in a fixed order, and the first one inside
            // wins as HIT_POINT. Otherwise the three bands are tried, and if none contains p the
            // default Hitinfo is returned unchanged.
            Hitinfo hit = new Hitinfo();
            PointH testpt = new PointH(); ;
            testpt.X = p.X - w;
            testpt.Y = p.Y - w;
            SizeF sizef = new SizeF(2 * w, 2 * w);

            RectangleF rectf = new RectangleF(testpt, sizef);
            if (rectf.Contains(m_arrowstart1Pt))
            {
                hit.m_hitpoint = m_arrowstart1Pt;
                hit.m_hitstate = HIT_STATE.HIT_POINT;
                hit.m_hitobject = this;
            }
            else if (rectf.Contains(m_arrowstart2Pt))
            {
                hit.m_hitpoint = m_arrowstart2Pt;
                hit.m_hitstate = HIT_STATE.HIT_POINT;
                hit.m_hitobject = this;
            }
            else if (rectf.Contains(m_linePt1))
            {
                hit.m_hitpoint = m_linePt1;
                hit.m_hitstate = HIT_STATE.HIT_POINT;
                hit.m_hitobject = this;
            }
            else if (rectf.Contains(m_linePt2))
            {
                hit.m_hitpoint = m_linePt2;
                hit.m_hitstate = HIT_STATE.HIT_POINT;
                hit.m_hitobject = this;
            }
            else if (rectf.Contains(m_textPt))
            {
                hit.m_hitpoint = m_textPt;
                hit.m_hitstate = HIT_STATE.HIT_POINT;
                hit.m_hitobject = this;
            }
            else
            {
                #region 标注区域
                // Each band is a quadrilateral running from one end shifted by (-w,-w) to the
                // other end shifted the same way, then back along both ends shifted by (+w,+w).
                // The bands cover the dimension line and the two full extension lines, and a hit
                // there reports HIT_LINE at p itself.
                System.Drawing.Drawing2D.GraphicsPath path1 = new System.Drawing.Drawing2D.GraphicsPath();
                PointF[] path1_pt = new PointF[4];
                path1_pt[0] = new PointF(m_arrowstart1Pt.X - w, m_arrowstart1Pt.Y - w);
                path1_pt[1] = new PointF(m_arrowstart2Pt.X - w, m_arrowstart2Pt.Y - w);
                path1_pt[2] = new PointF(m_arrowstart2Pt.X + w, m_arrowstart2Pt.Y + w);
                path1_pt[3] = new PointF(m_arrowstart1Pt.X + w, m_arrowstart1Pt.Y + w);

                path1.AddLines(path1_pt);
                System.Drawing.Drawing2D.GraphicsPath region1 = path1;

                System.Drawing.Drawing2D.GraphicsPath path2 = new System.Drawing.Drawing2D.GraphicsPath();
                path1_pt[0] = new PointF(m_dimstart1Pt.X - w, m_dimstart1Pt.Y - w);
                path1_pt[1] = new PointF(m_dimstart2Pt.X - w, m_dimstart2Pt.Y - w);
                path1_pt[2] = new PointF(m_dimstart2Pt.X + w, m_dimstart2Pt.Y + w);
                path1_pt[3] = new PointF(m_dimstart1Pt.X + w, m_dimstart1Pt.Y + w);
                path2.AddLines(path1_pt);
                System.Drawing.Drawing2D.GraphicsPath region2 = path2;

                System.Drawing.Drawing2D.GraphicsPath path3 = new System.Drawing.Drawing2D.GraphicsPath();
                path1_pt[0] = new PointF(m_dimend1Pt.X - w, m_dimend1Pt.Y - w);
                path1_pt[1] = new PointF(m_dimend2Pt.X - w, m_dimend2Pt.Y - w);
                path1_pt[2] = new PointF(m_dimend2Pt.X + w, m_dimend2Pt.Y + w);
                path1_pt[3] = new PointF(m_dimend1Pt.X + w, m_dimend1Pt.Y + w);
                path3.AddLines(path1_pt);
                System.Drawing.Drawing2D.GraphicsPath region3 = path3;

                if (region1.IsVisible(p) || region2.IsVisible(p) || region3.IsVisible(p))
                {
                    hit.m_hitstate = HIT_STATE.HIT_LINE;
                    hit.m_hitobject = this;
                    hit.m_hitpoint = p;
                }
                #endregion
            }
            return hit;
        }
        #endregion

        #region 点选思路：Hit测试点击位置时判断Hit测试点是否和线连接，想办法取到线的Area 
        public override bool onhitrect(RectangleF selectrec)
        {
            // Rectangle selection never selects this object.
            return false;
        }

        #endregion

        #region 属性修改对话框 
        public override void onProperty()     //属性修改对话框
        {
            FormTextLine dlg = new FormTextLine();
            dlg.settextline(this, m_scene);

            // The dialog result is not acted on here; an OK leads to nothing in this method.
            if (dlg.ShowDialog() == DialogResult.OK)
            {

            }
        }
        #endregion

        #region//图形元素绘制
        public void DrawWin()
        {
            // Draws with the window graphics and disposes it afterwards, whereas draw() leaves the
            // scene graphics open.
            m_g = m_scene.getWinGraphics();
            this.inDraw();
            m_g.Dispose();
        }
        public override void draw()
        {
            m_g = m_scene.getGraphics();
            this.inDraw();
        }
        //屏幕显示画图
        public void draw(Graphics g)
        {
            if (g == null) return;
            // m_distance stays 0 until DimSetting or DimSelect computes a length.
            if (m_distance == 0) return;
            if (!m_textlineshow) return;

            Color linecolor = Color.Black;
            if (this.isSelected())
                linecolor = m_selectcolor;

            // A NaN or infinite coordinate in any of these points abandons the whole paint before
            // anything is drawn.
            if (testPoint(m_arrowstart2Pt)) return;
            if (testPoint(m_linePt2)) return;
            if (testPoint(m_dimend1Pt)) return;
            if (testPoint(m_dimstart1Pt)) return;
            if (testPoint(m_linePt1)) return;
            if (testPoint(m_arrowend2Pt)) return;
            if (testPoint(m_arrowend1Pt)) return;
            if (testPoint(m_dimend2Pt)) return;
            if (testPoint(m_arrowstart1Pt)) return;

            Pen pen = new Pen(linecolor, m_linewidth);

            // Each extension line is drawn in two pieces meeting at the dimension line: from the
            // overshoot end to linePt, then from the measured point to linePt.
            g.DrawLine(pen, m_dimstart2Pt, m_linePt1);
            g.DrawLine(pen, m_dimend2Pt, m_linePt2);


            g.DrawLine(pen, m_dimstart1Pt, m_linePt1);
            g.DrawLine(pen, m_dimend1Pt, m_linePt2);

            // Arrow shafts run from each end of the dimension line toward the label and stop short
            // of it.
            g.DrawLine(pen, m_arrowstart1Pt, m_arrowend1Pt);
            g.DrawLine(pen, m_arrowstart2Pt, m_arrowend2Pt);
            // This check comes after the lines, so lines can appear without a label.
            if (testPoint(m_textPt)) return;
            System.Drawing.Drawing2D.GraphicsState state;
            state = g.Save();
            g.TranslateTransform(m_textPt.X, m_textPt.Y);
            // The label is rotated about m_textPt. Angles strictly between 90 and 270 are turned a
            // further 180 so the text is not upside down: m_rotation 120 gives 240, then 60, while
            // m_rotation 30 gives 330, which is kept.
            float rotationAngle = 360 - m_rotation;

            if ((rotationAngle > 90) && (rotationAngle < 270))
                rotationAngle = (rotationAngle + 180) % 360;

            g.RotateTransform(rotationAngle);

            g.TranslateTransform(-m_textPt.X, -m_textPt.Y);

            SolidBrush stringBrush = new SolidBrush(linecolor);

            if (m_IsAddTxtLine)
            {
                // In edit mode the TextBox is placed at the label's screen position, offset by
                // (-16,-10) and sized 60x20, and no string is drawn.
                PointH sp = m_scene.ScenetoScreen(m_textPt.Clone());
                this.showtxt.Location = new Point((int)sp.X - 16, (int)sp.Y - 10);
                this.showtxt.Size = new Size(60, 20);
                this.showtxt.Visible = true;
                if (this.New_TxtBox_ShowMyContext)
                {
                    this.showtxt.Text = New_TxtBoxContext;
                    this.showtxt.SelectionStart = New_TxtBoxContext.Length;
                }
                // Both branches undo the transform so the arrowheads below are drawn in unrotated
                // coordinates.
                g.ResetTransform();
                g.Restore(state);      //恢复状态
            }
            else
            {
                this.showtxt.Visible = false;
                StringFormat format = new StringFormat(StringFormatFlags.NoClip);
                format.Alignment = StringAlignment.Center;
                format.LineAlignment = StringAlignment.Center;

                g.DrawString(m_text, m_font, stringBrush, m_textPt, format);
                g.ResetTransform();
                g.Restore(state);      //恢复状态
            }


            // drawarrow paints through m_g, so it must point at this graphics first.
            m_g = g;
            if (this.m_lineType == TEXTLINE_TYPE.TEXTLINE_ARROW)
                drawarrow(m_arrowstart1Pt, m_arrowstart2Pt, m_arrowSize, m_rotation, linecolor);
        }

        public void SetText()
        {
            // Pushes the current label into the TextBox.
            if (this.showtxt != null)
            {
                this.showtxt.Text = m_text;
            }
        }

        public override void DrawHouseImage(Graphics graph)
        {
            draw(graph);
        }

        void inDraw()
        {
            // Renders into whatever m_g currently holds.
            draw(m_g);
        }


        /// <summary>
        /// //绘制箭头
        /// </summary>
        void drawarrow(PointH startPt, PointH endPt, float mSize, float angle, Color linecolor)
        {
            // Normalises the angle into (-180,180], so 270 becomes -90.
            if (angle > 180) angle -= 360;
            PointH p1 = new PointH(startPt.X + mSize * (float)Math.Cos(angle * Math.PI / 360), startPt.Y - mSize * (float)Math.Sin(angle * Math.PI / 360));
            // Each head is a triangle with its tip at the given point and its corners at angle
            // ±30° and distance √2·mSize, with the sine term subtracted from Y. For mSize 100 and
            // angle 0 the corners lie about (122.47,-70.71) and (122.47,70.71) from the tip.
            mSize = (float)Math.Pow(2, 0.5) * mSize;
            PointH p2 = new PointH(startPt.X + mSize * (float)Math.Cos((angle + 30) * Math.PI / 180), startPt.Y - mSize * (float)Math.Sin((angle + 30) * Math.PI / 180));
            PointH p3 = new PointH(startPt.X + mSize * (float)Math.Cos((angle - 30) * Math.PI / 180), startPt.Y - mSize * (float)Math.Sin((angle - 30) * Math.PI / 180));
            System.Drawing.SolidBrush stringBrush = new SolidBrush(linecolor);

            System.Drawing.Drawing2D.GraphicsPath path3 = new System.Drawing.Drawing2D.GraphicsPath();
            PointF[] path3_pt = new PointF[3];
            path3_pt[0] = startPt;
            path3_pt[1] = p2;
            path3_pt[2] = p3;
            path3.AddLines(path3_pt);

            // The closed triangle is filled in the line colour.
            Region region3 = new Region(path3);
            m_g.FillRegion(stringBrush, region3);

            // The second head uses the angle turned by 180° and sits at endPt, so it faces the
            // opposite way.
            angle += 180;
            if (angle > 180) angle -= 360;

            p1 = new PointH(endPt.X + mSize * (float)Math.Cos(angle * Math.PI / 360), startPt.Y - mSize * (float)Math.Sin(angle * Math.PI / 360));

            PointH p4 = new PointH(endPt.X + mSize * (float)Math.Cos((angle + 30) * Math.PI / 180), endPt.Y - mSize * (float)Math.Sin((angle + 30) * Math.PI / 180));
            PointH p5 = new PointH(endPt.X + mSize * (float)Math.Cos((angle - 30) * Math.PI / 180), endPt.Y - mSize * (float)Math.Sin((angle - 30) * Math.PI / 180));

            System.Drawing.Drawing2D.GraphicsPath path4 = new System.Drawing.Drawing2D.GraphicsPath();
            PointF[] path4_pt = new PointF[3];
            path4_pt[0] = endPt;
            path4_pt[1] = p4;
            path4_pt[2] = p5;
            path4.AddLines(path4_pt);

            Region region4 = new Region(path4);
            m_g.FillRegion(stringBrush, region4);
        }
        #endregion

        //初始化标注
        public void DimSetting()
        {
            // Rebuilds all derived geometry from dimstart1, dimend1 and m_positionPt, then picks
            // the label, measures it with the window graphics, and shortens the arrow shafts
            // around it.
            m_rotation = (float)ScenseBase.CalTool.GetLineAngle(m_dimstart1Pt, m_dimend1Pt) * 180 / (float)Math.PI;
            m_distance = ScenseBase.CalTool.GetLineLength(m_dimstart1Pt, m_dimend1Pt);

            // linePt2 is the end point moved by the offset from the measured line to the position
            // point. For start (0,0), end (1000,0) and position (500,300), the closest point is
            // (500,0), so linePt2 = (1000,300).
            PointH closept = ScenseBase.CalTool.GetClosePt(m_dimstart1Pt, m_dimend1Pt, this.m_positionPt, true);
            PointH temppt = new PointH();
            temppt.X = m_dimend1Pt.X + (m_positionPt.X - closept.X);
            temppt.Y = m_dimend1Pt.Y + (m_positionPt.Y - closept.Y);
            m_linePt2 = temppt.Clone();

            // to is the offset distance, 300 in that example.
            float to = ScenseBase.CalTool.GetLengthPtToLine(m_dimstart1Pt, m_dimend1Pt, m_linePt2);

            // A near-zero length returns here, after only linePt2 has been updated; the other
            // derived points keep their old values.
            if ((m_distance < 0.0001) && (m_distance > -0.0001)) return;
            if (to == 0)
            {
                // With the position on the line, the extension lines become 10-unit stubs to one
                // side. For (0,0)–(100,0): dimsx=0 and dimsy=-10, giving (0,-10) and (100,-10).
                float dimsx = -(m_dimend1Pt.Y - m_dimstart1Pt.Y) * 10 / m_distance;
                float dimsy = -(m_dimend1Pt.X - m_dimstart1Pt.X) * 10 / m_distance;
                m_dimstart2Pt.X = m_dimstart1Pt.X - dimsx;
                m_dimstart2Pt.Y = m_dimstart1Pt.Y + dimsy;
                m_dimend2Pt.X = m_dimend1Pt.X - dimsx;
                m_dimend2Pt.Y = m_dimend1Pt.Y + dimsy;
                m_linePt1.X = m_dimstart1Pt.X;
                m_linePt1.Y = m_dimstart1Pt.Y;
                m_arrowstart1Pt.X = m_linePt1.X;
                m_arrowstart1Pt.Y = m_linePt1.Y;
                m_arrowstart2Pt.X = m_linePt2.X;
                m_arrowstart2Pt.Y = m_linePt2.Y;
            }
            else
            {
                // Extension lines continue m_TextLineMod past the dimension line. With to=300 the
                // factor is 500/300, giving dimstart2 (0,500) and dimend2 (1000,500), while
                // linePt1 = (0,300).
                m_dimstart2Pt.X = m_dimstart1Pt.X + (m_linePt2.X - m_dimend1Pt.X) * (to + m_TextLineMod) / to;
                m_dimstart2Pt.Y = m_dimstart1Pt.Y + (m_linePt2.Y - m_dimend1Pt.Y) * (to + m_TextLineMod) / to;
                m_dimend2Pt.X = m_dimend1Pt.X + (m_linePt2.X - m_dimend1Pt.X) * (to + m_TextLineMod) / to;
                m_dimend2Pt.Y = m_dimend1Pt.Y + (m_linePt2.Y - m_dimend1Pt.Y) * (to + m_TextLineMod) / to;
                m_linePt1.X = m_dimstart1Pt.X + (m_linePt2.X - m_dimend1Pt.X);
                m_linePt1.Y = m_dimstart1Pt.Y + (m_linePt2.Y - m_dimend1Pt.Y);
                m_arrowstart1Pt.X = m_linePt1.X;
                m_arrowstart1Pt.Y = m_linePt1.Y;
                m_arrowstart2Pt.X = m_linePt2.X;
                m_arrowstart2Pt.Y = m_linePt2.Y;
            }
            m_textPt.X = (m_arrowstart1Pt.X + m_arrowstart2Pt.X) / 2;
            m_textPt.Y = (m_arrowstart1Pt.Y + m_arrowstart2Pt.Y) / 2;

            m_arrowend1Pt.X = m_textPt.X;
            m_arrowend1Pt.Y = m_textPt.Y;
            m_arrowend2Pt.X = m_textPt.X;
            m_arrowend2Pt.Y = m_textPt.Y;

            float distance = m_distance;
            if (AutoTextString == 1)
            {
                m_text = CustomText;
            }
            else
            {
                // F0 rounds to a whole number, so 999.6 becomes "1000".
                m_text = string.Format("{0:F0}", distance);
            }
            m_font = m_scene.getsysteminfo().m_FrameStyle.m_TextLineFont; //字体

            SizeF sizef = new SizeF();
            m_g = m_scene.getWinGraphics();
            sizef = m_g.MeasureString(m_text, m_font);
            m_g.Dispose();


            // L is the distance from an arrow start to the midpoint, half the measured length and
            // nonzero because short lines returned earlier. Each arrow end is pulled back by half
            // the text width: with L=500 and width 80 the factor is 0.92, so the ends become
            // (460,300) and (540,300). Text wider than the line makes the factor negative.
            float m_linelength = (float)ScenseBase.CalTool.GetLineLength(m_arrowstart1Pt, m_arrowend1Pt);

            m_arrowend1Pt.X = m_arrowstart1Pt.X + (m_arrowend1Pt.X - m_arrowstart1Pt.X) * (m_linelength - sizef.Width / 2) / m_linelength;//偏移
            m_arrowend1Pt.Y = m_arrowstart1Pt.Y + (m_arrowend1Pt.Y - m_arrowstart1Pt.Y) * (m_linelength - sizef.Width / 2) / m_linelength;

            m_arrowend2Pt.X = m_arrowstart2Pt.X + (m_arrowend2Pt.X - m_arrowstart2Pt.X) * (m_linelength - sizef.Width / 2) / m_linelength;
            m_arrowend2Pt.Y = m_arrowstart2Pt.Y + (m_arrowend2Pt.Y - m_arrowstart2Pt.Y) * (m_linelength - sizef.Width / 2) / m_linelength;
        }

        /// <summary>
        /// 按给定偏移高度设置标注位置
        /// </summary>
        public void SetOneDimension(float wheight = 200f)
        {
            // Does nothing until m_g has been set by an earlier draw or DimSetting.
            if (m_g == null) return;
            if (startPt == null || endPt == null) return;

            m_rotation = (float)ScenseBase.CalTool.GetLineAngle(startPt, endPt) * 180 / (float)Math.PI;
            m_distance = ScenseBase.CalTool.GetLineLength(startPt, endPt);
            if (m_distance < 0.01) return;

            // Places the position point 1.5·wheight to one side of the end point. For start (0,0),
            // end (1000,0) and 200: offsety=-100, offsetEnd=(1000,-100) and
            // positionPt=(1000,-300).
            float offsetx = -(endPt.Y - startPt.Y) * wheight / (m_distance * 2);
            float offsety = -(endPt.X - startPt.X) * wheight / (m_distance * 2);
            PointH offsetEnd = new PointH(endPt.X - offsetx, endPt.Y + offsety);
            positionPt = new PointH(offsetEnd.X + (offsetEnd.X - endPt.X) * 2, offsetEnd.Y + (offsetEnd.Y - endPt.Y) * 2);

            DimSetting();
        }

        //选择状态的标注
        public void DimSelect()
        {
            // Same derivation as DimSetting, except that the new label is also pushed into the
            // TextBox and the text is measured with a local graphics, leaving m_g alone.
            m_rotation = (float)ScenseBase.CalTool.GetLineAngle(m_dimstart1Pt, m_dimend1Pt) * 180 / (float)Math.PI;
            m_distance = ScenseBase.CalTool.GetLineLength(m_dimstart1Pt, m_dimend1Pt);

            PointH closept = ScenseBase.CalTool.GetClosePt(m_dimstart1Pt, m_dimend1Pt, m_positionPt, true);
            PointH temppt = new PointH();
            temppt.X = m_dimend1Pt.X + (m_positionPt.X - closept.X);
            temppt.Y = m_dimend1Pt.Y + (m_positionPt.Y - closept.Y);
            m_linePt2 = temppt.Clone();

            float to = ScenseBase.CalTool.GetLengthPtToLine(m_dimstart1Pt, m_dimend1Pt, m_linePt2);

            if ((m_distance < 0.0001) && (m_distance > -0.0001)) return;
            if (to == 0)
            {
                float dimsx = -(m_dimend1Pt.Y - m_dimstart1Pt.Y) * 10 / m_distance;
                float dimsy = -(m_dimend1Pt.X - m_dimstart1Pt.X) * 10 / m_distance;
                m_dimstart2Pt.X = m_dimstart1Pt.X - dimsx;
                m_dimstart2Pt.Y = m_dimstart1Pt.Y + dimsy;
                m_dimend2Pt.X = m_dimend1Pt.X - dimsx;
                m_dimend2Pt.Y = m_dimend1Pt.Y + dimsy;
                m_linePt1.X = m_dimstart1Pt.X;
                m_linePt1.Y = m_dimstart1Pt.Y;
                m_arrowstart1Pt.X = m_linePt1.X;
                m_arrowstart1Pt.Y = m_linePt1.Y;
                m_arrowstart2Pt.X = m_linePt2.X;
                m_arrowstart2Pt.Y = m_linePt2.Y;
            }
            else
            {
                m_dimstart2Pt.X = m_dimstart1Pt.X + (m_linePt2.X - m_dimend1Pt.X) * (to + m_TextLineMod) / to;
                m_dimstart2Pt.Y = m_dimstart1Pt.Y + (m_linePt2.Y - m_dimend1Pt.Y) * (to + m_TextLineMod) / to;
                m_dimend2Pt.X = m_dimend1Pt.X + (m_linePt2.X - m_dimend1Pt.X) * (to + m_TextLineMod) / to;
                m_dimend2Pt.Y = m_dimend1Pt.Y + (m_linePt2.Y - m_dimend1Pt.Y) * (to + m_TextLineMod) / to;
                m_linePt1.X = m_dimstart1Pt.X + (m_linePt2.X - m_dimend1Pt.X);
                m_linePt1.Y = m_dimstart1Pt.Y + (m_linePt2.Y - m_dimend1Pt.Y);
                m_arrowstart1Pt.X = m_linePt1.X;
                m_arrowstart1Pt.Y = m_linePt1.Y;
                m_arrowstart2Pt.X = m_linePt2.X;
                m_arrowstart2Pt.Y = m_linePt2.Y;
            }
            m_textPt.X = (m_arrowstart1Pt.X + m_arrowstart2Pt.X) / 2;
            m_textPt.Y = (m_arrowstart1Pt.Y + m_arrowstart2Pt.Y) / 2;

            m_arrowend1Pt.X = m_textPt.X;
            m_arrowend1Pt.Y = m_textPt.Y;
            m_arrowend2Pt.X = m_textPt.X;
            m_arrowend2Pt.Y = m_textPt.Y;

            float distance = m_distance;
            if (AutoTextString == 1)
            {
                m_text = CustomText;
                SetText();
            }
            else
            {
                m_text = string.Format("{0:F0}", distance);
                SetText();
            }
            m_font = m_scene.getsysteminfo().m_FrameStyle.m_TextLineFont; //字体

            SizeF sizef = new SizeF();
            Graphics g = m_scene.getWinGraphics();
            sizef = g.MeasureString(m_text, m_font);
            g.Dispose();

            float m_linelength = (float)ScenseBase.CalTool.GetLineLength(m_arrowstart1Pt, m_arrowend1Pt);

            m_arrowend1Pt.X = m_arrowstart1Pt.X + (m_arrowend1Pt.X - m_arrowstart1Pt.X) * (m_linelength - sizef.Width / 2) / m_linelength;//偏移
            m_arrowend1Pt.Y = m_arrowstart1Pt.Y + (m_arrowend1Pt.Y - m_arrowstart1Pt.Y) * (m_linelength - sizef.Width / 2) / m_linelength;

            m_arrowend2Pt.X = m_arrowstart2Pt.X + (m_arrowend2Pt.X - m_arrowstart2Pt.X) * (m_linelength - sizef.Width / 2) / m_linelength;
            m_arrowend2Pt.Y = m_arrowstart2Pt.Y + (m_arrowend2Pt.Y - m_arrowstart2Pt.Y) * (m_linelength - sizef.Width / 2) / m_linelength;
        }

        public override RectangleF getRect()   //锁定矩形求
        {
            // Built from the four extension-line end points only; arrow and label points do not
            // take part.
            List<PointH> pts = new List<PointH>();
            pts.Add(m_dimstart1Pt);
            pts.Add(m_dimstart2Pt);
            pts.Add(m_dimend1Pt);
            pts.Add(m_dimend2Pt);
            return ScenseBase.cal.check(pts);
        }

        /// <summary>
        /// 两个点的移动
        /// </summary>
        public override void Move(PointH p)
        {

        }

        /// <summary>
        /// 中心移动
        /// </summary>
        public override void Move(PointH center, PointH p)
        {
            // Shifts the three defining points in place by p - center, so center (0,0) and p
            // (50,20) move everything by (50,20), then rebuilds the derived points.
            startPt.X = startPt.X + p.X - center.X;
            startPt.Y = startPt.Y + p.Y - center.Y;

            endPt.X = endPt.X + p.X - center.X;
            endPt.Y = endPt.Y + p.Y - center.Y;

            positionPt.X = positionPt.X + p.X - center.X;
            positionPt.Y = positionPt.Y + p.Y - center.Y;
            DimSetting();
        }

        public override void mirror(PointH center, Mirror_Type mirrortype = Mirror_Type.MIRROR_XY)
        {
            // Mirrors the three defining points in place and swaps start and end before the
            // rebuild.
            ScenseBase.cal.mirror(center, m_dimstart1Pt, mirrortype);
            ScenseBase.cal.mirror(center, m_dimend1Pt, mirrortype);
            ScenseBase.cal.mirror(center, m_positionPt, mirrortype);
            ScenseBase.cal.SwapPoint(m_dimstart1Pt, m_dimend1Pt);
            DimSetting();
        }

        public override void rotate(PointH center, float angle)
        {
            // Rotates all twelve stored points in place instead of rebuilding them. Only
            // m_rotation is recomputed, since rotation keeps m_distance and the text gaps
            // unchanged.
            ScenseBase.cal.Angle(center, angle, m_dimstart1Pt);
            ScenseBase.cal.Angle(center, angle, m_dimend1Pt);
            ScenseBase.cal.Angle(center, angle, m_positionPt);
            ScenseBase.cal.Angle(center, angle, m_dimstart2Pt);
            ScenseBase.cal.Angle(center, angle, m_dimend2Pt);
            ScenseBase.cal.Angle(center, angle, m_linePt1);
            ScenseBase.cal.Angle(center, angle, m_linePt2);
            ScenseBase.cal.Angle(center, angle, m_arrowstart1Pt);
            ScenseBase.cal.Angle(center, angle, m_arrowend1Pt);
            ScenseBase.cal.Angle(center, angle, m_arrowstart2Pt);
            ScenseBase.cal.Angle(center, angle, m_arrowend2Pt);
            ScenseBase.cal.Angle(center, angle, m_textPt);
            m_rotation = (float)ScenseBase.CalTool.GetLineAngle(m_dimstart1Pt, m_dimend1Pt) * 180 / (float)Math.PI;
        }
        public bool testPoint(PointH Pt)
        {
            // True when either coordinate is NaN or infinite; taking the absolute value catches
            // both infinities.
            if (Math.Abs(Pt.X) == Double.PositiveInfinity || Double.IsNaN(Pt.X) == true || Math.Abs(Pt.Y) == Double.PositiveInfinity || Double.IsNaN(Pt.Y) == true)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
