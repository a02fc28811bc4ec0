/*
 * Models an editable ceiling opening in the 2D plan, either a polygon (Y_Type 0) or a circle
 * (Y_Type 1), and keeps its vertex list, cached bounding rectangle and centre in step. Editing
 * methods (AddPoint, UpPoint, Move, mirror, rotate, N_AddPT/N_RemovePT) change Y_points in place
 * and then call New_CalCenter, and N_SetPointsIsArc where arc flags matter, so BodyRect and Center
 * follow the vertices. Drawing, hit testing and the detail panel all read that cached geometry.
 * Persistence goes through loadfromxml and savetoxml, which share one XML layout with ceilinghole,
 * section/outerboundary/shape, ZsLine, material and data3D nodes.
 */
namespace DormeRel
{
    using VelviTro;
    using BrileZo;
    using PrisaRel;
    using ScenseBase;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Linq;
    using System.Xml;

    public class CeilingHole : DrawObject
    {
        /// <summary>
        /// Vertices of the hole. For a polygon they are the outline in order; for a circle, index 0
        /// is the centre and index 1 is a point on the circumference, so the radius is the distance
        /// between them.
        /// </summary>
        private List<PointH> Y_points = new List<PointH>();
        /// <summary>
        /// Preview point that follows the cursor while the hole is being drawn; draw appends it as
        /// a temporary extra vertex whenever Y_isAdd is true, so it must be set before then.
        /// </summary>
        private PointH Y_lastpoint = null;
        /// <summary>
        /// Dimension label that draw places between the last vertex and the preview point; it stays
        /// hidden until YYF_SetTextLine shows it.
        /// </summary>
        public TextLine m_textlineOne = null;
        public TextLine m_textlineTwo = null;
        /// <summary>
        /// True while the hole is being created. It makes draw include Y_lastpoint and, for a
        /// circle, rebuild BodyRect from it.
        /// </summary>
        public bool Y_isAdd = false;
        [Obsolete("", true)]
        private PointF[] Y_pts = null;
        /// <summary>
        /// Shape selector: 1 is a circle, any other value is handled as a polygon. It is loaded
        /// from shapetype and saved back as "circle" or "polyline".
        /// </summary>
        public int Y_Type = 0;
        public int Y_HasZsline = 0;
        public Dictionary<string, Dictionary<string, string>> N_OtherInfos = new Dictionary<string, Dictionary<string, string>>();
        [Obsolete("", true)]
        private SuspendedCeiling Y_suspend = null;
        /// <summary>
        /// Id of the ceiling this hole hangs on; -1 means none, and only other values are written
        /// as the ceilingid attribute.
        /// </summary>
        public long Y_Suspend_Id = -1L;
        public float ZsLine_height = 100f, ZsLine_depth = 100f;
        public int ZsLine_HasLight = 0;
        public string ZsLine_LightColor = "";
        public string ZsLine_data3D = "";
        /// <summary>
        /// Thickness and elevation in drawing units. Their defaults stay in place unless loading or
        /// setByoldHoldCeiling replaces them.
        /// </summary>
        public float Y_thickness = 200f;
        public float Y_elev = 2800f;
        public string Y_sect = "";
        public string Y_data3D = "";

        /// <summary>
        /// Cached bounds and centre, set by New_CalCenter from Y_points; isHit on circles and the
        /// detail panel read them directly.
        /// </summary>
        private System.Drawing.RectangleF m_BodyRect = new System.Drawing.RectangleF();
        private PointH m_Center = new PointH();
        /// <summary>
        /// Takes its style from the scene's current house style, turns off the base move flag and
        /// creates both dimension labels hidden.
        /// </summary>
        public CeilingHole(Scene sc, string name) : base(sc, name)
        {
            base.ClassName = "ceilinghole";
            base.settype(Object_Type.ceilinghole);
            var stlye = m_scene.getcurHouseStyle();
            ChangeStyle(stlye);
            base.isMove = false;
            this.m_textlineOne = new TextLine(this.m_scene, "尺寸");
            this.m_textlineOne.Visible = false;
            this.m_textlineTwo = new TextLine(this.m_scene, "尺寸");
            this.m_textlineTwo.Visible = false;
        }

        /// <summary>
        /// 创建吊顶洞口时从  相关 吊顶 获取相对应的值
        /// </summary>
        /// <param name="oldgrund"></param>
        public void setByoldHoldCeiling(CeilingHole oldgrund)
        {
            // Copies the shape type, hang-on id, thickness, elevation and ZsLine settings, plus
            // the cached centre and bounds. It copies neither the vertices nor Y_data3D, so
            // callers such as clone add those separately.
            Y_thickness = oldgrund.thickness;
            // Copies the source's centre into a separate object, so later edits through
            // m_Center on either hole affect only that hole.
            Center = oldgrund.Center.Clone();
            // RectangleF is a struct, so this assigns an independent copy of the source's bounds.
            BodyRect = oldgrund.BodyRect;
            elev = oldgrund.elev;
            Y_sect = oldgrund.Y_sect;
            Y_Type = oldgrund.Y_Type;
            Y_Suspend_Id = oldgrund.Y_Suspend_Id;
            ZsLine_data3D = oldgrund.ZsLine_data3D;
            Y_HasZsline = oldgrund.Y_HasZsline;
            ZsLine_depth = oldgrund.ZsLine_depth;
            ZsLine_HasLight = oldgrund.ZsLine_HasLight;
            ZsLine_height = oldgrund.ZsLine_height;
            ZsLine_LightColor = oldgrund.ZsLine_LightColor;
        }

        public PointH Center
        {
            get
            {
                return m_Center;
            }
            set
            {
                m_Center = value;
            }
        }

        public string GroundName
        {
            get
            {
                return getname();
            }
            set
            {
                setname(value);
            }
        }

        /// <summary>
        /// 计算正交绘制使用
        /// </summary>
        /// <param name="pt"></param>
        /// <returns></returns>
        public PointH OrathPoint(PointH pt)
        {
            // Snaps only when the scene's Orthogonal flag is 1 and there is a previous vertex to
            // align with; otherwise pt comes back unchanged.
            if (m_scene.Orthogonal == 1)
            {
                if (Y_points.Count > 0)
                {
                    pt = cal.GetOrathPoint(Y_points[Y_points.Count - 1], pt);
                }
            }
            return pt;
        }

        /// <summary>
        /// 获取控制点
        /// </summary>
        /// <returns></returns>
        private List<PointH> getPoints()
        {
            return Y_points;
        }

        /// <summary>
        /// 加入最后新加的点
        /// </summary>
        /// <param name="pt"></param>
        public void SetLastPoint(PointH pt)
        {
            // Stores a new PointH built from the argument's coordinates, so later changes to the
            // caller's point do not move the preview.
            Y_lastpoint = new PointH(pt.X, pt.Y, pt.Z);
            OrathPoint(Y_lastpoint);
        }

        /// <summary>
        /// 增加点
        /// </summary>
        /// <param name="pt"></param>
        public void AddPoint(PointH pt)
        {
            // The point is added only when CalTool.CheckInPoint reports false for the current
            // list; the centre is recomputed either way.
            if (!CalTool.CheckInPoint(pt, Y_points))
            {
                Y_points.Add(pt);
            }
            New_CalCenter();
        }

        /// <summary>
        /// 改变原来点的位置
        /// </summary>
        /// <param name="old"></param>
        /// <param name="newpt"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public bool UpPoint(PointH old, PointH newpt, int index = -1)
        {
            bool res = false;
            // A change happens only when an index is given and the stored vertex at that index
            // equals old. Only X and Y are overwritten in place, so Z and the object itself stay
            // as they were; with the default index -1 the method returns false.
            if (index != -1)
            {
                if (Y_points[index].Equals(old))
                {
                    Y_points[index].X = newpt.X;
                    Y_points[index].Y = newpt.Y;
                    res = true;
                }
            }
            if (res)
            {
                // Arc flags are recomputed after a successful move, because the vertex's
                // neighbours now form different segments.
                Helper_DrawGraph.N_SetPointsIsArc(Y_points);
            }
            return res;
        }

        /// <summary>
        /// 厚度
        /// </summary>
        public float thickness
        {
            get
            {
                return Y_thickness;
            }
            set
            {
                Y_thickness = value;
            }
        }

        public override RectangleF getRect()
        {
            // Recomputes first, so callers always get bounds that match the current vertices
            // rather than a stale cache.
            New_CalCenter();
            return m_BodyRect;
        }

        /// <summary>
        /// 重新计算中心点
        /// </summary>
        public void New_CalCenter()
        {
            // Circle: centre is the first vertex and the radius is its distance to the second. For
            // example, (0,0) and (300,0) give le = 300 and bounds (-300,-300,600,600). With fewer
            // than two points, the previous centre and bounds are kept.
            if (Y_Type == 1)
            {
                if (Y_points.Count > 1)
                {
                    float X = Y_points.First().X;
                    float Y = Y_points.First().Y;
                    m_Center.X = X;
                    m_Center.Y = Y;
                    float le = Convert.ToSingle(CalTool.GetLineLength(X, Y, Y_points[1].X, Y_points[1].Y));
                    m_BodyRect = new RectangleF(X - le, Y - le, le * 2, le * 2);
                }
            }
            else
            {
                // Polygon: axis-aligned bounding box of all vertices, with the centre at its
                // middle. For example, (0,0), (400,0), (400,200) give bounds (0,0,400,200) and
                // centre (200,100). With fewer than three points, nothing changes.
                if (Y_points.Count > 2)
                {
                    float vxmin = Y_points.Min(new Func<PointH, float>((x) => { return x.X; }));
                    float vymin = Y_points.Min(new Func<PointH, float>((x) => { return x.Y; }));
                    float vxmax = Y_points.Max(new Func<PointH, float>((x) => { return x.X; }));
                    float vymax = Y_points.Max(new Func<PointH, float>((x) => { return x.Y; }));
                    m_BodyRect = new RectangleF(vxmin, vymin, vxmax - vxmin, vymax - vymin);
                    m_Center.X = (vxmax + vxmin) / 2;
                    m_Center.Y = (vymax + vymin) / 2;
                }
            }
        }

        public List<PointH> Clone_Points()
        {
            List<PointH> npoints = new List<PointH>();
            // Each vertex is cloned, so the returned list can be edited without touching this
            // hole. Points, by contrast, hands out the live list.
            foreach (PointH item in this.Points)
            {
                npoints.Add(item.Clone());
            }
            return npoints;
        }

        //坐标点集合
        public List<PointH> Points
        {
            get
            {
                // Returns the same list the hole uses, so callers that modify it change the hole
                // without triggering New_CalCenter.
                return Y_points;
            }
            set
            {
                Y_points = value;
            }
        }

        public RectangleF BodyRect
        {
            get
            {
                return m_BodyRect;
            }
            set
            {
                m_BodyRect = value;
            }
        }

        public override DrawObject clone()
        {
            // Order matters here. Points are added while the new object still has Y_Type 0, so
            // AddPoint computes polygon bounds. setByoldHoldCeiling then sets the real type and
            // overwrites Center and BodyRect with the source's, so a cloned circle gets correct
            // bounds.
            CeilingHole newobj = new CeilingHole(m_scene, m_name);
            CopyBase(newobj);
            //点
            Y_points.ForEach(x => newobj.AddPoint(x.Clone()));
            //中心点
            newobj.setByoldHoldCeiling(this);
            newobj.Y_data3D = Y_data3D;
            return newobj;
        }

        /// <summary>
        /// 标高
        /// </summary>
        public float elev
        {
            get
            {
                return Y_elev;
            }
            set
            {
                Y_elev = value;
            }
        }


        public override bool loadfromxml(XmlNode Module)
        {
            try
            {
                //基本数据
                LoadBaseXml((XmlElement)Module);
                //Module节点
                XmlElement e_mode = (XmlElement)Module.SelectSingleNode("ceilinghole");
                //扩展数据
                var otherdata = XMLHelper.New_GetOtherData(e_mode, "");
                // Extension data of the ceilinghole element is stored under "base_object_class";
                // its Info entry is passed to the scene so that any texture it names is fetched.
                XMLHelper.New_GetOtherDatas(N_OtherInfos, "base_object_class", otherdata);
                string Info = XMLHelper.New_GetDictionaryData(otherdata, "Info");
                m_scene.New_DownLoadNotFile_ForTieTu(Info);
                //厚度
                XMLHelper.New_GetXmlAttract(e_mode, "thickness", ref Y_thickness);
                PointH p = PointTool.getPoint("position", e_mode);
                // Elevation comes from the Z of the position attribute when that is non-zero;
                // otherwise it falls back to the elev attribute. savetoxml writes both, with
                // position.Z set to Y_elev.
                if (p.Z != 0)
                {
                    this.Y_elev = p.Z;
                }
                else
                {
                    XMLHelper.New_GetXmlAttract(e_mode, "elev", ref Y_elev);
                }

                //挂接到吊顶上
                string suspendid = e_mode.GetAttribute("ceilingid");
                // An empty attribute leaves Y_Suspend_Id at its current value. A non-numeric one
                // makes long.Parse throw, which the catch below turns into a false result.
                if (suspendid != "")
                {
                    long id = long.Parse(suspendid);
                    Y_Suspend_Id = id;
                }

                // Any shapetype other than "circle", including a missing one, loads as a polygon.
                Y_Type = e_mode.GetAttribute("shapetype") == "circle" ? 1 : 0;

                //section 节点
                XmlElement e_section = (XmlElement)Module.SelectSingleNode("section");
                //洞口区节点
                XmlElement outboundary = (XmlElement)e_section.SelectSingleNode("outerboundary");
                if (Y_Type == 0)
                {
                    //遍历点
                    if (outboundary != null)
                    {
                        XmlNodeList nodes = outboundary.GetElementsByTagName("vertex");
                        for (int i = 0; i < nodes.Count; i++)
                        {
                            XmlElement node = (XmlElement)nodes[i];
                            // Each vertex pos is read against the position point, mirroring
                            // savetoxml, which writes pos from the first vertex and the vertex.
                            // Helper_DrawGraph.GetXMLData then applies per-vertex data, and arc
                            // flags are computed once after all vertices are in.
                            PointH pt = PointTool.getPoint(p, "pos", node);
                            pt = Helper_DrawGraph.GetXMLData(node, pt);
                            AddPoint(pt.Clone());
                        }
                    }
                    //计算弧线
                    Helper_DrawGraph.N_SetPointsIsArc(Y_points);
                }
                else
                {
                    // A circle is rebuilt as two points: its centre and a point r along +X. For
                    // example, position (1000,2000) with radius 500 gives (1000,2000) and
                    // (1500,2000).
                    AddPoint(new PointH(p.X, p.Y));
                    XmlElement shape = (XmlElement)outboundary.SelectSingleNode("shape");
                    float r = float.Parse(shape.GetAttribute("radius"));
                    AddPoint(new PointH(p.X + r, p.Y));
                }

                //ZsLine 节点
                XmlElement zs_zsline = (XmlElement)Module.SelectSingleNode("ZsLine");
                if (zs_zsline != null)
                {
                    var otherzsdata = XMLHelper.New_GetOtherData(zs_zsline, "");
                    // ZsLine extension data goes under its own key, "base_object_class_zsline", in
                    // the same N_OtherInfos dictionary as the hole's data.
                    XMLHelper.New_GetOtherDatas(N_OtherInfos, "base_object_class_zsline", otherzsdata);
                    string zsInfo = XMLHelper.New_GetDictionaryData(otherzsdata, "Info");
                    m_scene.New_DownLoadNotFile_ForTieTu(zsInfo);

                    XMLHelper.New_GetXmlAttract(zs_zsline, "Exists", ref Y_HasZsline);
                    XMLHelper.New_GetXmlAttract(zs_zsline, "Sect", ref Y_sect);
                    XMLHelper.New_GetXmlAttract(zs_zsline, "height", ref ZsLine_height);
                    XMLHelper.New_GetXmlAttract(zs_zsline, "depth", ref ZsLine_depth);
                    XMLHelper.New_GetXmlAttract(zs_zsline, "HasLight", ref ZsLine_HasLight);
                    XMLHelper.New_GetXmlAttract(zs_zsline, "LightColor", ref ZsLine_LightColor);
                    // The whole inner XML of ZsLine is kept as a string and written back verbatim
                    // by savetoxml.
                    ZsLine_data3D = zs_zsline.InnerXml;
                }
                //Meterial 节点
                XmlElement Xml3dZsLine = (XmlElement)Module.SelectSingleNode("material");
                if (Xml3dZsLine != null)
                {

                }
                //Data3d 节点
                XmlElement Xml3ddata3d = (XmlElement)Module.SelectSingleNode("data3D");
                if (Xml3ddata3d != null)
                {
                    Y_data3D = Xml3ddata3d.InnerText;
                }
                // These read the light settings from the ceilinghole element after the ZsLine
                // ones, so wherever both are applied, the ceilinghole element's values are what
                // remain. This matches savetoxml, which puts the real values there.
                XMLHelper.New_GetXmlAttract(e_mode, "HasLight", ref ZsLine_HasLight);
                XMLHelper.New_GetXmlAttract(e_mode, "LightColor", ref ZsLine_LightColor);
                // Bounds are computed once all points are in. If any step throws, the method
                // returns false and the fields already assigned keep their new values.
                New_CalCenter();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public override XmlNode savetoxml(XmlDocument outdoc)
        {
            N_OtherInfos.Clear();
            // A polygon with fewer than three vertices is not saved at all and yields null;
            // circles skip this check.
            if (Y_Type != 1 && Y_points.Count < 3)
            {
                return null;
            }
            //object   节点  这个类的基本数据
            var Node_module = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "object", "");
            //设置基本数据
            SavetBaseXml(Node_module);
            string text = Y_Type == 0 ? "吊顶洞口" : "圆形吊顶洞口";
            Node_module.SetAttribute("name", text);
            Node_module.SetAttribute("class", "ceilinghole");
            // cailinghole 节点
            XmlElement Xml_CeilingHole = outdoc.CreateNode(XmlNodeType.Element, "ceilinghole", "") as XmlElement;
            XMLHelper.New_SetOtherData(Xml_CeilingHole, "base_object_class", N_OtherInfos);
            Xml_CeilingHole.SetAttribute("thickness", Y_thickness.ToString());
            Xml_CeilingHole.SetAttribute("elev", Y_elev.ToString());
            //吊顶id如果存在
            if (Y_Suspend_Id != -1)
            {
                Xml_CeilingHole.SetAttribute("ceilingid", Y_Suspend_Id.ToString());
            }
            // The first vertex is the saved position (for a circle, its centre), with Z carrying
            // the elevation.
            PointH position = Y_points[0].Clone();
            position.Z = Y_elev;
            //位置
            Xml_CeilingHole.SetAttribute("position", PointTool.getPoint(position));
            string shapetype = Y_Type == 0 ? "polyline" : "circle";
            Xml_CeilingHole.SetAttribute("shapetype", shapetype);
            Node_module.AppendChild(Xml_CeilingHole);

            // section 节点
            XmlElement Xml_section = outdoc.CreateNode(XmlNodeType.Element, "section", "") as XmlElement;
            Node_module.AppendChild(Xml_section);

            // 遍历区域节点
            XmlElement boundary = outdoc.CreateNode(XmlNodeType.Element, "outerboundary", "") as XmlElement;
            Xml_section.AppendChild(boundary);

            //shape 形状节点
            XmlElement shapenode = outdoc.CreateNode(XmlNodeType.Element, "shape", "") as XmlElement;
            shapenode.SetAttribute("type", shapetype);
            //多段线
            if (Y_Type == 0)
            {
                bool haveBulge = false;
                foreach (PointH g in Points)
                {
                    XmlElement vertex = outdoc.CreateNode(XmlNodeType.Element, "vertex", "") as XmlElement;
                    vertex.SetAttribute("bulge", "0");
                    // Each vertex, including the first, is written through
                    // PointTool.getXingDuiPoint with the first vertex as reference; loadfromxml
                    // reads it back against position.
                    vertex.SetAttribute("pos", PointTool.getXingDuiPoint(Y_points.First(), g));
                    //处理弧线
                    bool Flag_First = Helper_DrawGraph.SetXMLData(vertex, g);
                    if (Flag_First) { haveBulge = true; }
                    shapenode.AppendChild(vertex);
                }
                // flag="1" marks the shape as having at least one vertex for which
                // Helper_DrawGraph.SetXMLData returned true.
                if (haveBulge)
                {
                    shapenode.SetAttribute("flag", "1");
                }
            }
            else
            {
                // The radius is the distance from the centre to the second vertex, matching how
                // New_CalCenter and loadfromxml treat the pair.
                double r = CalTool.GetLineLength(Y_points[0], Y_points[1]);
                shapenode.SetAttribute("radius", r.ToString());
            }
            boundary.AppendChild(shapenode);

            // ZsLine 节点
            XmlElement Xml_ZsLine = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "ZsLine", "");
            XMLHelper.New_SetOtherData(Xml_ZsLine, "base_object_class_zsline", N_OtherInfos);
            Xml_ZsLine.SetAttribute("Exists", Y_HasZsline.ToString());
            Xml_ZsLine.SetAttribute("Sect", Y_sect);
            Xml_ZsLine.SetAttribute("height", ZsLine_height.ToString());
            Xml_ZsLine.SetAttribute("depth", ZsLine_depth.ToString());
            Xml_ZsLine.SetAttribute("HasLight", "0");
            Xml_ZsLine.SetAttribute("LightColor", "");
            Xml_ZsLine.InnerXml = ZsLine_data3D;
            Node_module.AppendChild(Xml_ZsLine);

            // Material 节点
            XmlElement M_Material = outdoc.CreateNode(XmlNodeType.Element, "material", "") as XmlElement;
            Node_module.AppendChild(M_Material);
            XmlElement data3d = outdoc.CreateNode(XmlNodeType.Element, "data3D", "") as XmlElement;
            data3d.InnerText = Y_data3D;
            Node_module.AppendChild(data3d);
            // The real light settings are stored on the ceilinghole element, while the ZsLine node
            // above always gets HasLight "0" and an empty LightColor.
            Xml_CeilingHole.SetAttribute("HasLight", ZsLine_HasLight.ToString());
            Xml_CeilingHole.SetAttribute("LightColor", ZsLine_LightColor);

            return Node_module;
        }

        internal void New_GetDetailValue()
        {
            // Fills the scene's click message for the property bar. getRect runs first, so
            // m_BodyRect is fresh before its width and height are reported as the hole's length
            // and width. Thickness is reported as height and elevation as Z, and all angles are
            // zero.
            m_scene.New_ClickMessage.optype = ClassName;
            m_scene.New_ClickMessage.N_IsLock = GetIsLock();
            RectangleF rect = getRect();
            m_scene.New_ShowEleBar(new PointH(rect.X, rect.Y));

            m_scene.New_ClickMessage.Y_N_Name = "洞口";
            m_scene.New_ClickMessage.Y_N_Pid3D = getObjectID().ToString();
            m_scene.New_ClickMessage.Y_N_Kuan = m_BodyRect.Width;
            m_scene.New_ClickMessage.Y_N_Sheng = m_BodyRect.Height;
            m_scene.New_ClickMessage.Y_N_Gao = thickness;
            m_scene.New_ClickMessage.Y_N_X = rect.X;
            m_scene.New_ClickMessage.Y_N_Y = rect.Y;
            m_scene.New_ClickMessage.Y_N_Z = Y_elev;
            m_scene.New_ClickMessage.Y_N_XAng = 0;
            m_scene.New_ClickMessage.Y_N_YAng = 0;
            m_scene.New_ClickMessage.Y_N_ZAng = 0;
            m_scene.New_ClickMessage.Y_Length = m_BodyRect.Width;
            m_scene.New_ClickMessage.Y_Width = m_BodyRect.Height;
            m_scene.New_ClickMessage.Y_Heigth = Y_thickness;
            m_scene.New_ClickMessage.Y_Elev = Y_elev;
            m_scene.New_ClickMessage.HasZsline = Y_HasZsline;
            m_scene.New_ClickMessage.ZsLine_depth = ZsLine_depth;
            m_scene.New_ClickMessage.ZsLine_height = ZsLine_height;
            m_scene.New_ClickMessage.ZsLine_LightColor = ZsLine_LightColor;
            m_scene.New_ClickMessage.ZsLine_HasLight = ZsLine_HasLight;
            m_scene.New_ClickMessage.Y_Elev = Y_elev;
            m_scene.New_ClickMessage.Y_Thickness = Y_thickness;
            m_scene.New_ClickMessage.ZsLine_Sect = Y_sect;
            m_scene.New_ClickMessage.Y_OptName = "洞口";
        }

        /// <summary>
        /// 选择判断
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public override Hitinfo isHit(PointH p, float w = 75f, bool bAddSelect = true)
        {
            // Always returns a Hitinfo. When nothing is hit, it keeps whatever state a new Hitinfo
            // has.
            Hitinfo hit = new Hitinfo();
            if (Y_Type == 0)
            {
                if (Y_points.Count > 2)
                {
                    // Vertex hits are tested first, using a fixed 100 passed to New_GetMinLength,
                    // and they take precedence over body hits. A polygon needs more than two
                    // vertices to be hit at all.
                    PointH npt = CalTool.New_GetMinLength(Y_points, p, 100);
                    if (npt != null)
                    {
                        hit.m_hitstate = HIT_STATE.VERTEX;
                        hit.m_hitobject = this;
                        hit.m_hitpoint = npt;
                    }
                    else
                    {
                        using (GraphicsPath path = Helper_DrawGraph.N_GetClosePath(Y_points))
                        {
                            using (GraphicsPath region = (GraphicsPath)path.Clone())
                            {
                                if (region.IsVisible(p))
                                {
                                    hit.m_hitstate = HIT_STATE.BODY;
                                    hit.m_hitobject = this;
                                    hit.m_hitpoint = p;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                //圆形
                using (GraphicsPath path = new GraphicsPath())
                {
                    // Circle hits use the ellipse of the cached BodyRect, so they depend on
                    // New_CalCenter or a draw having brought it up to date.
                    path.AddEllipse(BodyRect);
                    using (GraphicsPath region = (GraphicsPath)path.Clone())
                    {
                        if (region.IsVisible(p))
                        {
                            hit.m_hitstate = HIT_STATE.BODY;
                            hit.m_hitobject = this;
                            hit.m_hitpoint = p;
                        }
                    }
                }
            }
            return hit;
        }

        /// <summary>
        /// 判断知否选择
        /// </summary>
        /// <param name="pt"></param>
        /// <returns></returns>
        public bool YYF_PointInHold(PointH pt)
        {
            // isHit never returns null, so the result depends only on whether this hole was
            // recorded as the hit object.
            Hitinfo hit = isHit(pt);
            if (hit != null && hit.m_hitobject == this)
            {
                return true;
            }
            return false;
        }

        public override bool onhitrect(RectangleF selectrec)
        {
            // An empty hole is never inside a selection rectangle.
            if (Y_points.Count < 1)
            {
                return false;
            }
            GraphicsPath path = new GraphicsPath();
            PointF[] pts = new PointF[Y_points.Count];
            bool ret = true;
            // Every vertex must lie inside the rectangle. For a circle, that means its centre and
            // its circumference point, not the whole disc.
            for (int i = 0; i < Y_points.Count; i++)
            {
                pts[i] = Y_points[i];
                if (!selectrec.Contains(pts[i]))
                {
                    ret = false;
                }
            }
            path.Dispose();
            return ret ? true : false;
        }

        public override void onProperty()
        {
        }

        /// <summary>
        /// 画笔体
        /// </summary>
        public void DrawWin()
        {
            // Draws onto the scene's window graphics and disposes that object afterwards.
            m_g = m_scene.getWinGraphics();
            inDraw();
            m_g.Dispose();
        }

        /// <summary>
        /// 画笔
        /// </summary>
        public override void draw()
        {
            // Draws onto the scene's graphics, which this method does not dispose.
            m_g = m_scene.getGraphics();
            inDraw();
        }

        /// <summary>
        /// 画笔体
        /// </summary>
        /// <param name="graph"></param>
        public override void DrawHouseImage(Graphics graph)
        {
            draw(graph);
        }

        public Graphics draw(Graphics g)
        {
            if (Y_points.Count < 1)
            {
                return g;
            }
            // Colours depend on selection; the border also reflects the adding state, whether a
            // ZsLine exists and whether it has a light.
            var backColor = m_scene.draw_Color.Get_CeilingHole_Fill_Color(isSelected());
            var borderColor = PageScaleHelper.ScalePen(g, m_scene.draw_Color.Get_CeilingHole_Border_Color(isSelected(), Y_isAdd, Y_HasZsline == 1, ZsLine_HasLight == 1));
            if (Y_Type == 0)
            {
                // Vertices are copied into a new list so that the preview point can be appended
                // for this paint without changing Y_points.
                List<PointH> points = new List<PointH>();
                foreach (PointH item in Y_points)
                {
                    points.Add(item);
                }
                if (Y_isAdd)
                {
                    points.Add(Y_lastpoint);
                    this.YYF_SetTextLine(this.m_textlineOne, this.Y_points.Last(), Y_lastpoint);
                }
                using (GraphicsPath path = Helper_DrawGraph.N_GetClosePath(points, g, borderColor))
                {
                    g.FillPath(backColor, path);
                    path.Dispose();
                }
            }
            else
            {
                if (Y_isAdd)
                {
                    // While a circle is being drawn, BodyRect is rebuilt from the
                    // centre-to-preview distance, with each coordinate cast to int. For example,
                    // centre (100,100) with r = 50.7 gives (49,49,101,101).
                    double r = CalTool.GetLineLength(Y_points[0], Y_lastpoint);
                    BodyRect = new Rectangle((int)(Y_points[0].X - r), (int)(Y_points[0].Y - r), (int)(r * 2), (int)(r * 2));
                    this.YYF_SetTextLine(this.m_textlineOne, this.Y_points.Last(), Y_lastpoint);
                }
                g.DrawEllipse(borderColor, BodyRect);
                g.FillEllipse(backColor, BodyRect);
            }
            //绘制选中的数据   只添加名字
            if (isSelected())
            {
                // A selected hole gets a text label drawn at the cached centre.
                g.DrawString("洞口", new Font("黑体", 10), new SolidBrush(borderColor.Color), m_Center);
            }
            return g;
        }

        ///内部画点
        private void inDraw()
        {
            draw(m_g);
        }



        /// <summary>
        /// 移动物体
        /// </summary>
        /// <param name="p"></param>
        public override void Move(PointH p)
        {
            Move(m_Center, p);
        }

        public override void Move(PointH center, PointH p)
        {
            // Translates every vertex by the offset from the given centre to p. For example,
            // centre (100,100) and p (150,80) give d = (50,-20). The one-argument overload uses
            // m_Center, so the hole's centre lands on p.
            PointH d = new PointH(p.X - center.X, p.Y - center.Y);
            foreach (PointH g in Y_points)
            {
                cal.Translate(d, g);
            }
            New_CalCenter();
        }

        public override void rotate(float angle)
        {

        }

        public override void mirror(PointH center, Mirror_Type mirrortype = Mirror_Type.XY)
        {
            // Arc flags are recomputed only when at least one vertex is not of type Line.
            bool flag = false;
            foreach (PointH p in Y_points)
            {
                cal.mirror(center, p, mirrortype);
                if (p.N_Type != PointHType.Line)
                {
                    flag = true;
                }
            }
            if (flag)
            {
                Helper_DrawGraph.N_SetPointsIsArc(Y_points);
            }
            New_CalCenter();
        }

        /// <summary>
        /// 旋转物体
        /// </summary>
        /// <param name="center"></param>
        /// <param name="angle"></param>
        public override void rotate(PointH center, float angle)
        {
            // The centre is rotated along with the vertices, and the bounds are then
            // recomputed.
            int i = 0;
            foreach (PointH p in Y_points)
            {
                cal.Angle(center, angle, p);
                i++;
            }
            cal.Angle(center, angle, m_Center);
            New_CalCenter();
        }

        /// <summary>
        /// 缩放物体
        /// </summary>
        /// <param name="scale"></param>
        public override void scale(float scale)
        {
        }

        /// <summary>
        /// 根据点查找上一个和下一个点的位置
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public List<PointH> YYF_FindNextAndPreviousPoint(PointH p)
        {
            // Returns clones of the previous, matching and next vertices, wrapping at both ends;
            // it returns an empty list when no vertex equals p. For example, with four vertices
            // and a match at index 0, it returns items 3, 0 and 1.
            List<PointH> list = new List<PointH>();
            int count = this.Points.Count;
            for (int i = 0; i < count; i++)
            {
                if (Points[i].Equals(p))
                {
                    if (i == 0)
                    {
                        list.Add(Points[count - 1].Clone());
                        list.Add(Points[0].Clone());
                        list.Add(Points[1].Clone());
                        break;
                    }
                    if (i == count - 1)
                    {
                        list.Add(Points[i - 1].Clone());
                        list.Add(Points[i].Clone());
                        list.Add(Points[0].Clone());
                        break;
                    }
                    list.Add(Points[i - 1].Clone());
                    list.Add(Points[i].Clone());
                    list.Add(Points[i + 1].Clone());
                    break;
                }
            }
            return list;
        }

        /// <summary>
        /// 设置标注值
        /// </summary>
        /// <param name="txtline"></param>
        /// <param name="startp"></param>
        /// <param name="endp"></param>
        public void YYF_SetTextLine(TextLine txtline, PointH startp, PointH endp)
        {
            txtline.startPt = startp;
            txtline.endPt = endp;
            var midp = CalTool.GetPointCenter(startp, endp);
            // The label is placed 200 units along both X and Y from the point
            // CalTool.GetPointCenter returns. For example, a result of (500,0) puts it at
            // (700,200).
            txtline.positionPt = new PointH(midp.X + 200, midp.Y + 200);
            txtline.Visible = true;
            txtline.DimSelect();
        }

        public PointH GetLastPoint()
        {
            return Y_lastpoint;
        }

        /// <summary>
        /// 移动物体
        /// </summary>
        /// <param name="dps"></param>
        public void New_MoveBody(PointH dps)
        {
            // dps is applied as a translation to each vertex, unlike Move, which takes a target
            // point.
            foreach (PointH p in Y_points)
            {
                cal.Translate(dps, p);
            }
            Helper_DrawGraph.N_SetPointsIsArc(Y_points);
            New_CalCenter();
        }

        /// <summary>
        /// 计算中心点并重新计算线段
        /// </summary>
        public void N_ReCal_Points()
        {
            // Arc flags are set before the bounds are recomputed, so every edit that reshapes the
            // outline can call this one method.
            Helper_DrawGraph.N_SetPointsIsArc(Y_points);
            New_CalCenter();
        }

        /// <summary>
        /// 删除控制点
        /// </summary>
        /// <param name="i"></param>
        public void N_RemovePT(int i)
        {
            if (Y_Type == 0)
            {
                // Applies to polygons only. Removal is refused with a message when three or fewer
                // points remain, and an out-of-range index is ignored silently.
                if (this.Y_points.Count <= 3)
                {
                    System.Windows.Forms.MessageBox.Show("至少保证有三个点");
                    return;
                }
                if (i >= Y_points.Count || i < 0)
                {
                    return;
                }
                Y_points.RemoveAt(i);
                N_ReCal_Points();
            }
        }

        /// <summary>
        /// 增加控制点
        /// </summary>
        /// <param name="addPt"></param>
        /// <param name="i"></param>
        public void N_AddPT(PointH addPt, int i)
        {
            if (Y_Type == 0)
            {
                // Allowed indices run from 0 to Count inclusive, so a point can also be appended
                // at the end; circles are left unchanged.
                if (i < 0 || i > Y_points.Count)
                {
                    return;
                }
                Y_points.Insert(i, addPt);
                N_ReCal_Points();
            }
        }
    }
}
