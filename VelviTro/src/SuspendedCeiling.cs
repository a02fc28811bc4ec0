/*
 * Models a ceiling element on a floor plan, either as a polygon of vertices (Y_Type 0) or as a
 * circle given by a centre point and a rim point (Y_Type 1). The vertex list Y_points is the
 * shared state: editing, moving, mirroring and rotating change it and then call New_CalCenter,
 * which rebuilds the bounding rectangle m_BodyRect and centre m_Center that drawing, hit testing
 * and the property panel read. While the shape is being placed, Y_isAdd and Y_lastpoint add a
 * trailing cursor point and a dimension line to drawing. loadfromxml and savetoxml use the same
 * element layout, storing polygon vertices relative to the first point and a circle as a radius.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Xml;
using ScenseBase;
using PrisaRel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
namespace VelviTro
{
    /// <summary>
    /// 吊顶
    /// </summary>
    public class SuspendedCeiling : DrawObject
    {
        #region 变量
        /// <summary>
        /// True while the shape is still being placed; draw then appends Y_lastpoint to the polygon
        /// outline, or uses it as the rim point of a circle, and shows Y_textlineOne.
        /// </summary>
        public bool Y_isAdd = false;
        private List<PointH> Y_points = new List<PointH>();
        /// <summary>
        /// Stays null until SetLastPoint runs; draw reads it whenever Y_isAdd is true, so
        /// SetLastPoint has to be called before drawing in add mode.
        /// </summary>
        private PointH Y_lastpoint = null;
        public BrileZo.TextLine Y_textlineOne = null;
        public BrileZo.TextLine Y_textlineTwo = null;
        [Obsolete("", true)]
        PointF[] Y_pts = null;
        /// <summary>
        /// 是矩形还是圆形  0 ：矩形 1：圆形
        /// </summary>
        public int Y_Type = 0;
        /// <summary>
        /// Reported as the element's height in New_GetDetailValue and written as the thickness
        /// attribute.
        /// </summary>
        public float Y_thickness = 200;
        /// <summary>
        /// 截面形状
        /// </summary>
        public string Y_sect = "角线1a";
        /// <summary>
        /// 用于导出用
        /// </summary>
        public Dictionary<string, Dictionary<string, string>> N_OtherInfos = new Dictionary<string, Dictionary<string, string>>();

        /// <summary>
        /// Derived value: New_CalCenter overwrites it from the points, and draw overwrites it for a
        /// circle while Y_isAdd is true.
        /// </summary>
        private System.Drawing.RectangleF m_BodyRect;
        private PointH m_Center = new PointH();
        /// <summary>
        /// Flag read as 1 or not 1: draw passes Y_HasZsline == 1 to the border colour choice, and
        /// it is saved as the Exists attribute.
        /// </summary>
        public int Y_HasZsline = 0;
        public float ZsLine_height = 100;
        public float ZsLine_depth = 20;
        /// <summary>
        /// Saved as HasLight on the suspendedceiling element, while the ZsLine node always gets
        /// "0"; loadfromxml reads both and the suspendedceiling attribute wins when present.
        /// </summary>
        public int ZsLine_HasLight = 0;
        public string ZsLine_LightColor = "";

        /// <summary>
        /// Written both as the elev attribute and as the Z of the saved position, which loadfromxml
        /// prefers when non-zero.
        /// </summary>
        public float Y_elev = 2800f;

        public string Y_data3D = "";
        #endregion

        #region Control Func
        /// <summary>
        /// Sets the class name that New_GetDetailValue reports as optype, applies the scene's
        /// current house style, turns off isMove and creates two hidden dimension lines, of which
        /// this class only drives Y_textlineOne.
        /// </summary>
        public SuspendedCeiling(Scene sc, string name)
            : base(sc, name)
        {
            ClassName = "suspendedceiling";

            settype(Object_Type.SuspendedCeiling);
            HouseStyle style = m_scene.getcurHouseStyle();
            ChangeStyle(style);

            isMove = false;

            Y_textlineOne = new BrileZo.TextLine(m_scene, "尺寸");
            Y_textlineOne.Visible = false;
            Y_textlineTwo = new BrileZo.TextLine(m_scene, "尺寸");
            Y_textlineTwo.Visible = false;
        }
        /// <summary>
        /// Copies settings and derived geometry but not the point list; clone copies the points
        /// before calling this. Center is cloned, and BodyRect, being a RectangleF struct, is
        /// copied by value.
        /// </summary>
        public void setByoldSuspendedCeiling(SuspendedCeiling oldgrund)
        {
            Y_thickness = oldgrund.thickness;
            Center = oldgrund.Center.Clone();
            BodyRect = oldgrund.BodyRect;
            elev = oldgrund.elev;
            Y_sect = oldgrund.Y_sect;
            Y_Type = oldgrund.Y_Type;
        }
        public PointH Center
        {
            get { return m_Center; }
            set { m_Center = value; }
        }
        public string GroundName
        {
            get { return getname(); }
            set { setname(value); }
        }
        #endregion

        #region 坐标
        public PointH OrathPoint(PointH pt)
        {
            // Only when the scene's Orthogonal setting is 1 and at least one point exists is pt
            // replaced by cal.GetOrathPoint of the last point and pt; otherwise pt comes back
            // unchanged.
            if (m_scene.Orthogonal == 1)
            {
                if (Y_points.Count > 0)
                {
                    pt = cal.GetOrathPoint(Y_points[Y_points.Count - 1], pt);
                }
            }
            return pt;
        }
        private List<PointH> getPoints()
        {
            return this.Y_points;
        }
        public void SetLastPoint(PointH pt)
        {
            // Copies the coordinates into a new PointH so later changes to the caller's point
            // don't move Y_lastpoint.
            Y_lastpoint = new PointH(pt.X, pt.Y, pt.Z);
            OrathPoint(Y_lastpoint);
        }
        public void AddPoint(PointH pt, bool settext = true)
        {
            // New_CalCenter runs after each add; for a polygon the rectangle only changes once
            // three points exist, for a circle once two do.
            Y_points.Add(pt);
            New_CalCenter();
        }
        /// <summary>
        /// Changes only X and Y, keeping Z, and only when an index is given and the point there
        /// Equals old; with the default index of -1 nothing changes and false is returned. The
        /// rectangle isn't refreshed here, but getRect recomputes it on its next call.
        /// </summary>
        public bool UpPoint(PointH old, PointH newpt, int index = -1)
        {
            bool bFind = false;
            if (index != -1)
            {
                if (Y_points[index].Equals(old))
                {
                    Y_points[index].X = newpt.X;
                    Y_points[index].Y = newpt.Y;
                    bFind = true;
                }
            }
            if (bFind)
            {
                // Arc data is recomputed after a vertex moves because neighbouring curve points
                // depend on it.
                Helper_DrawGraph.N_SetPointsIsArc(Y_points);
            }
            return bFind;
        }

        public float thickness
        {
            get { return Y_thickness; }
            set { Y_thickness = value; }
        }

        public override RectangleF getRect()
        {
            // Recomputing first makes the returned rectangle match the current points even after
            // edits that skip New_CalCenter, such as UpPoint or the Points setter.
            New_CalCenter();
            return m_BodyRect;
        }
        public List<PointH> Clone_Points()
        {
            // Each point is cloned, so editing the copy leaves this object's vertices untouched.
            List<PointH> lPt = new List<PointH>();
            foreach (PointH pt in Points)
            {
                lPt.Add(pt.Clone());
            }
            return lPt;
        }
        public List<PointH> Points
        {
            get { return this.Y_points; }
            // The setter swaps the list without recomputing the centre or rectangle.
            set { this.Y_points = value; }
        }
        public RectangleF BodyRect
        {
            get { return this.m_BodyRect; }
            set { this.m_BodyRect = value; }
        }
        #endregion

        #region 克隆
        public override DrawObject clone()
        {
            // Going through the constructor gives the copy its own fresh, hidden dimension lines
            // instead of sharing this object's.
            SuspendedCeiling newpl = new SuspendedCeiling(m_scene, m_name);
            CopyBase(newpl);

            // A new list of cloned points keeps the copy from sharing vertices with the source.
            newpl.Points = new List<PointH>();
            if (this.Y_points.Count > 0)
            {
                for (int i = 0; i < this.Y_points.Count; i++)
                {
                    newpl.Points.Add(this.Y_points[i].Clone());
                }
            }
            newpl.setByoldSuspendedCeiling(this);
            newpl.Y_HasZsline = Y_HasZsline;
            newpl.ZsLine_height = ZsLine_height;
            newpl.ZsLine_depth = ZsLine_depth;
            newpl.ZsLine_HasLight = ZsLine_HasLight;
            newpl.ZsLine_LightColor = ZsLine_LightColor;
            // Inner dictionaries are rebuilt too, so changing the copy's export values doesn't
            // alter the source's.
            newpl.N_OtherInfos = N_OtherInfos.ToDictionary(kv => kv.Key, kv => new Dictionary<string, string>(kv.Value));
            newpl.Y_data3D = Y_data3D;
            return newpl;
        }
        #endregion

        #region Elev

        public float elev
        {
            get { return Y_elev; }
            set { Y_elev = value; }
        }
        #endregion

        #region 群体属性
        /// <summary>
        /// Fills the scene's click message for the property panel. Position is the rectangle's
        /// top-left corner and all three angles are 0. For points (0,0), (4000,0), (4000,3000) the
        /// rectangle is (0,0,4000,3000), giving a length of 4000 and a width of 3000.
        /// </summary>
        internal void New_GetDetailValue()
        {
            m_scene.New_ClickMessage.optype = this.ClassName;
            m_scene.New_ClickMessage.N_IsLock = this.GetIsLock();
            // getRect is called before m_BodyRect is read below, so the width and height sent come
            // from the current points.
            RectangleF rt = this.getRect();
            m_scene.New_ShowEleBar(new PointH(rt.X, rt.Y));
            m_scene.New_ClickMessage.Y_N_Name = "吊顶";
            m_scene.New_ClickMessage.Y_N_Pid3D = this.getObjectID().ToString();
            m_scene.New_ClickMessage.Y_N_Kuan = m_BodyRect.Width;
            m_scene.New_ClickMessage.Y_N_Sheng = m_BodyRect.Height;
            m_scene.New_ClickMessage.Y_N_Gao = this.thickness;
            m_scene.New_ClickMessage.Y_N_X = rt.X;
            m_scene.New_ClickMessage.Y_N_Y = rt.Y;
            m_scene.New_ClickMessage.Y_N_Z = Y_elev;
            m_scene.New_ClickMessage.Y_N_XAng = 0;
            m_scene.New_ClickMessage.Y_N_YAng = 0;
            m_scene.New_ClickMessage.Y_N_ZAng = 0;
            m_scene.New_ClickMessage.Y_Length = m_BodyRect.Width;
            m_scene.New_ClickMessage.Y_Width = this.m_BodyRect.Height;
            m_scene.New_ClickMessage.Y_Heigth = this.Y_thickness;
            m_scene.New_ClickMessage.Y_Elev = Y_elev;

            m_scene.New_ClickMessage.HasZsline = this.Y_HasZsline;
            m_scene.New_ClickMessage.ZsLine_depth = this.ZsLine_depth;
            m_scene.New_ClickMessage.ZsLine_LightColor = this.ZsLine_LightColor;
            m_scene.New_ClickMessage.ZsLine_HasLight = this.ZsLine_HasLight;
            m_scene.New_ClickMessage.ZsLine_height = this.ZsLine_height;
            m_scene.New_ClickMessage.ZsLine_Sect = this.Y_sect;
            m_scene.New_ClickMessage.Y_Thickness = Y_thickness;
            m_scene.New_ClickMessage.Y_OptName = "吊顶";
        }
        #endregion

        #region 读写
        public void loadimg(string strpath)
        {

        }
        const string def_Module_Name = "object";
        /// <summary>
        /// 从文件中读 
        /// </summary> 
        public override bool loadfromxml(XmlNode Module)
        {
            // A missing element or attribute, or a value that fails to parse, lands in the catch
            // and returns false; points already added before the failure stay in the list.
            try
            {
                // Clearing first keeps a reload from merging old export entries with the new ones.
                this.N_OtherInfos.Clear();

                base.LoadBaseXml((XmlElement)Module);

                XmlElement objectInfos = (XmlElement)Module.SelectSingleNode("suspendedceiling");
                Dictionary<string, string> Y_Infos2 = XMLHelper.New_GetOtherData(objectInfos, "");
                ///用于导出要转成3D的数据
                XMLHelper.New_GetOtherDatas(N_OtherInfos, "base_object_class", Y_Infos2);
                string Info = XMLHelper.New_GetDictionaryData(Y_Infos2, "Info");
                // The Info value from the extra data is handed to the scene's texture download
                // routine.
                m_scene.New_DownLoadNotFile_ForTieTu(Info);

                Y_thickness = float.Parse(objectInfos.GetAttribute("thickness"));

                PointH p = (PointTool.getPoint("position", objectInfos));
                // A non-zero Z in position gives the elevation directly; for example Z 2600 gives
                // 2600, while Z 0 falls back to the elev attribute.
                if (p.Z != 0)
                {
                    this.Y_elev = p.Z;
                }
                else
                {
                    Y_elev = float.Parse(objectInfos.GetAttribute("elev"));
                }

                // Any shapetype other than "circle", including a missing one, loads as a polygon.
                Y_Type = objectInfos.GetAttribute("shapetype") == "circle" ? 1 : 0;

                // section is looked up under the object node, as a sibling of suspendedceiling,
                // which matches how savetoxml nests it.
                XmlElement section = (XmlElement)Module.SelectSingleNode("section");

                XmlElement shape = (XmlElement)section.SelectSingleNode("outerboundary");
                switch (Y_Type)
                {
                    case 0:
                        if (shape != null)
                        {
                            XmlNodeList xmllist = shape.GetElementsByTagName("vertex");
                            for (int i = 0; i < xmllist.Count; i++)
                            {
                                XmlElement vertex = (XmlElement)xmllist[i];
                                // The position p is passed as the base point, matching savetoxml,
                                // which writes each pos relative to the first vertex.
                                PointH tempPoint = PointTool.getPoint(p, "pos", vertex);
                                tempPoint = Helper_DrawGraph.GetXMLData(vertex, tempPoint);
                                AddPoint(tempPoint.Clone(), false);
                            }
                        }

                        // Arc data is set once after all vertices are in, since curve points need
                        // their neighbours.
                        Helper_DrawGraph.N_SetPointsIsArc(this.Y_points); 
                        break;
                    case 1:
                        // A circle becomes two points: the centre from position and a rim point
                        // radius units along X. For position (1000,500) and radius 300 they are
                        // (1000,500) and (1300,500).
                        AddPoint(new PointH(p.X, p.Y), false);
                        XmlElement elecircle = (XmlElement)shape.SelectSingleNode("shape");
                        float pr = float.Parse(elecircle.GetAttribute("radius"));
                        AddPoint(new PointH(p.X + pr, p.Y), false);
                        break;
                }
                // ZsLine is optional; without it the field defaults stay in place.
                XmlElement zsnode = (XmlElement)Module.SelectSingleNode("ZsLine");
                if (zsnode != null)
                {
                    this.Y_HasZsline = int.Parse(zsnode.GetAttribute("Exists"));
                    this.Y_sect = zsnode.GetAttribute("Sect");
                    this.ZsLine_height = float.Parse(zsnode.GetAttribute("height"));
                    this.ZsLine_depth = float.Parse(zsnode.GetAttribute("depth"));
                    this.ZsLine_HasLight = int.Parse(zsnode.GetAttribute("HasLight"));
                    this.ZsLine_LightColor = zsnode.GetAttribute("LightColor");
                }
                XmlElement material = (XmlElement)Module.SelectSingleNode("material");
                XmlElement data3D = (XmlElement)Module.SelectSingleNode("data3D");
                if (data3D != null)
                {
                    Y_data3D = data3D.InnerText;
                }
                // These attributes override the ZsLine values read above, because savetoxml always
                // writes 0 and "" into the ZsLine node.
                if (objectInfos.GetAttribute("HasLight") != "")
                    this.ZsLine_HasLight = int.Parse(objectInfos.GetAttribute("HasLight"));
                if (objectInfos.GetAttribute("LightColor") != "")
                    this.ZsLine_LightColor = objectInfos.GetAttribute("LightColor");
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// 输出字符串
        /// </summary>
        /// <param name="outdoc"></param>
        /// <returns></returns>
        public override XmlNode savetoxml(XmlDocument outdoc)
        {
            // A polygon with fewer than three points is not saved and null is returned; a circle
            // continues but needs two points for the radius below.
            if (this.Y_Type != 1)
            {
                if (Y_points.Count < 3)
                {
                    return null;
                }
            }
            XmlElement objectNode = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, def_Module_Name, "");
            SavetBaseXml(objectNode);
            string objclassname = "";
            if (Y_Type == 0)
            {
                objclassname = "吊顶";
            }
            else
            {
                objclassname = "圆形吊顶";
            }
            objectNode.SetAttribute("name", objclassname);
            objectNode.SetAttribute("class", "suspendedceiling");

            XmlElement suspendedceiling = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "suspendedceiling", "");

            XMLHelper.New_SetOtherData(suspendedceiling, "base_object_class", N_OtherInfos);

            suspendedceiling.SetAttribute("thickness", Y_thickness.ToString());
            suspendedceiling.SetAttribute("elev", Y_elev.ToString());
            // The first point with Z set to the elevation becomes position, which lets loadfromxml
            // take the elevation from it.
            PointH p = Y_points[0].Clone();
            p.Z = Y_elev;
            suspendedceiling.SetAttribute("position", PointTool.getPoint(p));
            // The same type string goes on both the suspendedceiling element and the shape
            // element.
            string type = Y_Type == 0 ? "polyline" : "circle";
            suspendedceiling.SetAttribute("shapetype", type);

            objectNode.AppendChild(suspendedceiling);

            XmlElement section = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "section", "");
            objectNode.AppendChild(section);

            XmlElement outerboundary = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "outerboundary", "");
            section.AppendChild(outerboundary);

            XmlElement shape = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "shape", "");
            shape.SetAttribute("type", type);
            switch (Y_Type)
            {

                case 0:
                    bool ishascurve = false;
                    foreach (PointH pt in Points)
                    {
                        XmlElement vertex = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "vertex", "");
                        vertex.SetAttribute("bulge", "0");
                        // Each vertex is written relative to the first point, with bulge fixed at
                        // "0"; curve data comes from SetXMLData.
                        vertex.SetAttribute("pos", PointTool.getXingDuiPoint(Y_points[0], pt));

                        // SetXMLData returns true for a curve point, and one such vertex is enough
                        // to mark the shape with flag 1.
                        bool a = Helper_DrawGraph.SetXMLData(vertex, pt);
                        if (a)
                        {
                            ishascurve = true;
                        }
                        shape.AppendChild(vertex);
                    }
                    if (ishascurve == true)
                    {
                        shape.SetAttribute("flag", "1");
                    }
                    break;
                default:
                    // The radius is the distance from centre to rim point, rounded to two
                    // decimals; centre (0,0) and rim (300,400) give 500.
                    double r = Math.Round(CalTool.GetLineLength(this.Y_points[0], this.Y_points[1]), 2);
                    shape.SetAttribute("radius", r.ToString());
                    break;
            }
            outerboundary.AppendChild(shape);

            XmlElement zsnode = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "ZsLine", "");
            // ZsLine gets its own export key, separate from the one on the suspendedceiling
            // element.
            XMLHelper.New_SetOtherData(zsnode, "base_object_class_zsline", N_OtherInfos);
            zsnode.SetAttribute("Exists", this.Y_HasZsline.ToString());
            zsnode.SetAttribute("Sect", this.Y_sect);
            zsnode.SetAttribute("height", this.ZsLine_height.ToString());
            zsnode.SetAttribute("depth", this.ZsLine_depth.ToString());
            // Fixed values here; the real light settings go on the suspendedceiling element below,
            // and loadfromxml reads those in preference.
            zsnode.SetAttribute("HasLight", "0");
            zsnode.SetAttribute("LightColor", "");
            objectNode.AppendChild(zsnode);

            XmlElement materialid = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "material", "");
            objectNode.AppendChild(materialid);
            XmlElement data3Dnode = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "data3D", "");
            data3Dnode.InnerText = Y_data3D;
            objectNode.AppendChild(data3Dnode);
            // These attributes are set after the element was appended, and they still appear in
            // the output because the appended node is the same object.
            suspendedceiling.SetAttribute("HasLight", ZsLine_HasLight.ToString());
            suspendedceiling.SetAttribute("LightColor", this.ZsLine_LightColor);
            return objectNode;
        }
        #endregion

        #region 命中检测
        /// <summary>
        /// Polygons need more than two points. A vertex within 100 units of p takes priority over
        /// an interior hit, and circles are tested against the ellipse in BodyRect. With no hit,
        /// the Hitinfo keeps its default state.
        /// </summary>
        public override Hitinfo isHit(PointH p, float w = 75f, bool bAddSelect = true)
        {
            Hitinfo hitinfo = new Hitinfo();
            switch (this.Y_Type)
            {
                case 0:
                    if (Y_points.Count > 2)
                    {

                        //检测是否点击到顶点周围
                        PointH findPt = CalTool.New_GetMinLength(Y_points, p, 100d);
                        if (findPt != null)
                        {
                            hitinfo.m_hitstate = HIT_STATE.ON_OBJECTPOINT;
                            hitinfo.m_hitobject = this;
                            hitinfo.m_hitpoint = findPt;
                        }
                        else
                        {
                            // Both the path and its clone are disposed by the using blocks once
                            // the containment test is done.
                            using (GraphicsPath qgp = Helper_DrawGraph.N_GetClosePath(Y_points))
                            {
                                using (GraphicsPath myRegion = (GraphicsPath)qgp.Clone())
                                {
                                    //检测是否点击到对象
                                    if (myRegion.IsVisible(p))
                                    {
                                        hitinfo.m_hitstate = HIT_STATE.ON_KOODLES;
                                        hitinfo.m_hitobject = this;
                                        hitinfo.m_hitpoint = p;
                                    }
                                }
                            }
                        }
                    }
                    break;
                default:
                    // The ellipse is built from BodyRect, so it depends on New_CalCenter or draw
                    // having set the rectangle for the current points.
                    GraphicsPath gp = new GraphicsPath();
                    gp.AddEllipse(this.BodyRect);
                    GraphicsPath myRegion1 = gp;
                    if (myRegion1.IsVisible(p))
                    {
                        hitinfo.m_hitstate = HIT_STATE.ON_KOODLES;
                        hitinfo.m_hitobject = this;
                        hitinfo.m_hitpoint = p;
                    }
                    break;
            }
            return hitinfo;
        }

        /// <summary>
        /// True for both a vertex hit and an interior hit, since isHit sets this object as the hit
        /// object in each case.
        /// </summary>
        public bool VALLELIA_TestPintInSuspended(PointH pt)
        {
            Hitinfo hitinfo = isHit(pt, 75f);
            if (hitinfo != null && hitinfo.m_hitobject == this)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// The object counts as selected only when every point lies inside the selection rectangle;
        /// for a circle just the centre and rim point are tested, not the whole ellipse.
        /// </summary>
        public override bool onhitrect(RectangleF selectrec)
        {
            if (Y_points.Count < 1)
            {
                return false;
            }
            GraphicsPath path = new GraphicsPath();
            PointF[] ptlist = new PointF[Y_points.Count];
            bool bContain = true;
            for (int i = 0; i < Y_points.Count; i++)
            {
                ptlist[i] = Y_points[i];
                if (!selectrec.Contains(ptlist[i]))
                {
                    bContain = false;
                }
            }
            if (bContain)
            {
                return true;
            }
            return false;
        }
        public override void onProperty()
        {

        }
        #endregion

        #region 显示
        /// <summary>
        /// 显示到平面图 用在鼠标事件的刷新
        /// </summary>
        public void DrawWin()
        {
            // The window graphics is fetched just for this call and disposed afterwards, whereas
            // draw() leaves the scene's graphics open.
            m_g = m_scene.getWinGraphics();
            inDraw();
            m_g.Dispose();
        }
        /// <summary>
        /// 显示到平面图 用在其他地方的刷新
        /// </summary>
        public override void draw()
        {
            m_g = m_scene.getGraphics();
            inDraw();
        }
        /// <summary>
        /// Draws nothing with an empty point list. For a circle in add mode, the radius runs from
        /// the centre to Y_lastpoint and BodyRect is rebuilt with int truncation: centre
        /// (1000,1000) and cursor (1300,1400) give radius 500 and rectangle (500,500,1000,1000).
        /// </summary>
        public void draw(Graphics g)
        {
            if (Y_points.Count < 1)
            {
                return;
            }
            SolidBrush sb = m_scene.draw_Color.Get_SuspendedCeiling_Fill_Color(this.isSelected());
            // The border colour depends on selection, on whether the shape is still being added,
            // and on whether Y_HasZsline is 1.
            Pen pn = PageScaleHelper.ScalePen(g, m_scene.draw_Color.Get_SuspendedCeiling_Border_Color(this.isSelected(), Y_isAdd, this.Y_HasZsline == 1 ? true : false));

            switch (Y_Type)
            {
                case 0:
                    {
                        // Working on a copy lets the cursor point be appended for drawing without
                        // changing Y_points.
                        List<PointH> nPoints = new List<PointH>();
                        foreach (PointH pt in Y_points)
                        {
                            nPoints.Add(pt);
                        }
                        if (Y_isAdd)
                        {
                            nPoints.Add(Y_lastpoint);
                            // The dimension line spans from the last placed vertex to the cursor
                            // point.
                            VALLELIA_SetTextLine(this.Y_textlineOne, Y_points.Last(), Y_lastpoint);
                        }

                        // The closed outline is built from the points with this graphics and pen,
                        // and the returned path is filled and then disposed.
                        GraphicsPath colsePath = Helper_DrawGraph.N_GetClosePath(nPoints, g, pn);
                        g.FillPath(sb, colsePath);
                        colsePath.Dispose();
                    }
                    break;
                default:
                    {
                        //吊顶体
                        if (Y_isAdd)
                        {


                            double Radius = CalTool.GetLineLength(this.Y_points[0], this.Y_lastpoint);
                            this.BodyRect = new Rectangle((int)(Y_points[0].X - Radius), (int)(Y_points[0].Y - Radius), (int)(Radius * 2), (int)(Radius * 2));
                            VALLELIA_SetTextLine(this.Y_textlineOne, Y_points.Last(), this.Y_lastpoint);

                        }
                        g.DrawEllipse(pn, this.BodyRect);
                        g.FillEllipse(sb, this.BodyRect);
                    }
                    break;
            }


            // When selected, the label is drawn at m_Center in the border colour.
            if (isSelected())
            {
                //显示名称

                g.DrawString("吊顶", new Font("黑体", 10.0f), new SolidBrush(pn.Color), this.m_Center);

            }
        }

        //刷新到图片
        public override void DrawHouseImage(Graphics graph)
        {
            draw(graph);
        }


        private void inDraw()
        {
            draw(m_g);
        }
        #endregion

        #region 动作
        public override void Move(PointH p)
        {
            // Moving to p shifts the shape so that its current centre lands on p.
            Move(m_Center, p);
        }
        public override void Move(PointH center, PointH p)
        {
            // The offset is p minus the centre; for example, centre (2000,1500) and p (2500,1000)
            // give (500,-500), passed to cal.Translate for each point.
            PointH mypoint = new PointH(p.X - center.X, p.Y - center.Y);
            foreach (PointH pt in Y_points)
            {
                cal.Translate(mypoint, pt);
            }
            New_CalCenter();
        }
        public override void rotate(float angle)
        {

        }
        /// <summary>
        /// The default branch covers every type except 1 and needs more than two points; otherwise
        /// the rectangle and centre keep their previous values. Points (0,0), (4000,0),
        /// (4000,3000), (0,3000) give rectangle (0,0,4000,3000) and centre (2000,1500). A circle
        /// uses the first point as centre and the distance to the second as radius.
        /// </summary>
        public void New_CalCenter()
        {
            switch (Y_Type)
            {
                default:
                    if (Y_points.Count > 2)
                    {
                        float minx = Y_points.Min(x => x.X);
                        float miny = Y_points.Min(x => x.Y);

                        float maxx = Y_points.Max(x => x.X);
                        float maxy = Y_points.Max(x => x.Y);

                        m_BodyRect = new RectangleF(minx, miny, (maxx - minx), (maxy - miny));

                        this.m_Center.X = (maxx + minx) / 2f;
                        this.m_Center.Y = (maxy + miny) / 2f;
                    }
                    break;
                case 1:
                    if (Y_points.Count > 1)
                    {
                        float centerX = Y_points.First().X;
                        float centerY = Y_points.First().Y;
                        m_Center.X = centerX;
                        m_Center.Y = centerY;
                        float Radius = Convert.ToSingle(CalTool.GetLineLength(centerX, centerY, Y_points[1].X, Y_points[1].Y));
                        m_BodyRect = new RectangleF(centerX - Radius, centerY - Radius, Radius * 2, Radius * 2);

                    }
                    break;
            }


        }
        public override void mirror(PointH center, Mirror_Type mirrortype = Mirror_Type.OY)
        {
            // Arc data is recomputed only when some point is not of type Line after mirroring.
            bool a = false;
            foreach (PointH pt in Y_points)
            {
                cal.mirror(center, pt, mirrortype);
                if (pt.N_Type != PointHType.Line)
                {
                    a = true;
                }
            }
            if (a)
            {
                Helper_DrawGraph.N_SetPointsIsArc(this.Y_points);
            }
            New_CalCenter();
        }
        public override void rotate(PointH center, float angle)
        {
            int i = 0;
            foreach (PointH pt in Points)
            {
                cal.Angle(center, angle, pt);

                i++;
            }
            // m_Center is rotated as well; New_CalCenter then replaces it with the centre of the
            // axis-aligned box around the rotated points when there are enough points.
            cal.Angle(center, angle, m_Center);
            New_CalCenter();
        }
        public override void scale(float scale)
        {
        }
        #endregion


        #region 新房间,新

        /// <summary>
        ///  找到该点邻近两个点
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public List<PointH> VALLELIA_FindNextAndPreviousPoint(PointH p)
        {
            // Returns clones of the previous, matching and next points, wrapping around the ends;
            // for four points with p at index 0 the result is points 3, 0, 1. With no matching
            // point the list is empty.
            List<PointH> resultArrayList = new List<PointH>();

            int ownPointCount = Points.Count;
            for (int i = 0; i < ownPointCount; i++)
            {
                if (Points[i].Equals(p))
                {
                    if (i == 0)
                    {
                        resultArrayList.Add(Points[ownPointCount - 1].Clone());
                        resultArrayList.Add(Points[0].Clone());
                        resultArrayList.Add(Points[1].Clone());
                        break;
                    }
                    else if (i == ownPointCount - 1)
                    {
                        resultArrayList.Add(Points[i - 1].Clone());
                        resultArrayList.Add(Points[i].Clone());
                        resultArrayList.Add(Points[0].Clone());
                        break;
                    }
                    else
                    {
                        resultArrayList.Add(Points[i - 1].Clone());
                        resultArrayList.Add(Points[i].Clone());
                        resultArrayList.Add(Points[i + 1].Clone());
                        break;
                    }
                }
            }

            return resultArrayList;
        }
        /// <summary>
        /// 设置尺寸标注为两点间的信息
        /// </summary>
        /// <param name="txtline">尺寸标注工具</param>
        /// <param name="startp">起始</param>
        /// <param name="endp">终点</param>
        public void VALLELIA_SetTextLine(BrileZo.TextLine txtline, PointH startp, PointH endp)
        {
            txtline.startPt = startp;
            txtline.endPt = endp;
            PointH textCenter = CalTool.GetPointCenter(startp, endp);
            // The label sits 200 units right of and below the midpoint; start (0,0) and end
            // (1000,0) put it at (700,200).
            txtline.positionPt = new PointH(textCenter.X + 200, textCenter.Y + 200);
            txtline.Visible = true;
            txtline.DimSelect();


        }
        /// <summary>
        /// 获取最后画的点
        /// </summary>
        /// <returns></returns>
        public PointH GetLastPoint()
        {
            return Y_lastpoint;
        }
        /// <summary>
        /// 根据增量值移动
        /// </summary>
        /// <param name="dps"></param>
        public void New_MoveBody(PointH dps)
        {
            // After the points, arc data and centre are updated, each ceilinghole in the current
            // house whose Y_Suspend_Id equals this object's id is moved by the same delta, so the
            // holes stay in place on the ceiling. The cast expects only CeilingHole objects in
            // that list.
            foreach (PointH pt in Y_points)
            {
                cal.Translate(dps, pt);
            }
            Helper_DrawGraph.N_SetPointsIsArc(this.Y_points);
            New_CalCenter();
            if (m_scene.getcurhouse() != null)
            {
                List<DrawObject> colhole = m_scene.getcurhouse().getObjList("ceilinghole");
                foreach (var a in colhole)
                {
                    DormeRel.CeilingHole b = (DormeRel.CeilingHole)a;

                    if (b.Y_Suspend_Id == this.getObjectID())
                    {
                        b.New_MoveBody(dps);
                    }
                }
            }
        }
        public void N_ReCal_Points()
        {
            Helper_DrawGraph.N_SetPointsIsArc(this.Y_points);
            New_CalCenter();
        }
        public void N_RemovePT(int i)
        {
            // Only polygons lose points, and never below three: removal needs more than three
            // points, an out-of-range index is ignored without a message, and with three or fewer
            // points the user is told instead.
            if (this.Y_Type == 0)
            {
                if (Y_points.Count > 3)
                {
                    if (i < Y_points.Count && i >= 0)
                    {
                        Y_points.RemoveAt(i);
                        N_ReCal_Points();
                    }
                }
                else
                {
                    MessageBox.Show("至少保证有三个点");
                }
            }
        }

        public void N_AddPT(PointH addPt,int i)
        {
            if (this.Y_Type == 0)
            {
                // An index equal to Count appends at the end; circles and out-of-range indexes are
                // ignored.
                if (i >= 0 && i <= Y_points.Count)
                {
                    Y_points.Insert(i, addPt);
                    N_ReCal_Points();
                }
            }
        }

        #endregion
    }
}
