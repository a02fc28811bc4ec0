/*
 * Models a floor platform in a 2D scene: a polygon outline when Y_Type is 0, or a circle stored as
 * a center point and a rim point when Y_Type is 1. The point list Y_points is the shared state.
 * Every editing path (AddPoint, Move, mirror, rotate, New_MoveBody, N_ReCal_Points) changes those
 * points and then calls New_CalCenter, which derives m_BodyRect and m_Center that hit testing,
 * drawing and the property panel read. loadfromxml and savetoxml carry the outline, thickness,
 * elevation, foot-line settings and extra attributes through an "object" XML element. While
 * Y_isAdd is set, draw also shows the pending cursor point stored by SetLastPoint.
 */
using PrisaRel;
using BrileZo;
using ScenseBase;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml;
using System.Linq;

namespace SolbeNex
{
    /// <summary>
    /// 地台类
    /// </summary>
    public partial class Platform : DrawObject
    {
          /// <summary>
        /// 获取到所有的信息
        /// </summary>
        internal void New_GetDetailValue()
        {
            // Copies this platform's lock state, size, position and foot-line settings into the
            // scene's shared click message. getRect below runs New_CalCenter first, so the bounds
            // reflect the current points.
            this.m_scene.New_ClickMessage.optype = this.ClassName;

            m_scene.New_ClickMessage.N_IsLock = this.GetIsLock();

            RectangleF rf = this.getRect();
            // The element bar is anchored at the top-left corner of the bounding rectangle, not at
            // the center.
            m_scene.New_ShowEleBar(new PointH(rf.X, rf.Y));

            this.m_scene.New_ClickMessage.Y_N_Name = "地台";
            this.m_scene.New_ClickMessage.Y_N_Pid3D = this.getObjectID().ToString();
            // Width and depth come from the axis-aligned bounding box, so for a slanted or
            // L-shaped polygon they are extents, not edge lengths.
            this.m_scene.New_ClickMessage.Y_N_Kuan = this.m_BodyRect.Width;
            this.m_scene.New_ClickMessage.Y_N_Sheng = this.m_BodyRect.Height;
            // The thickness property returns Y_thickness, so this holds the same value as Y_Heigth
            // below.
            this.m_scene.New_ClickMessage.Y_N_Gao = this.thickness;
            this.m_scene.New_ClickMessage.Y_N_X = rf.X;
            this.m_scene.New_ClickMessage.Y_N_Y = rf.Y;
           this.m_scene.New_ClickMessage.Y_N_Z = this.Y_elev;
            // 复杂度原因 这种都认为是点的方法
            this.m_scene.New_ClickMessage.Y_N_XAng = 0;
            this.m_scene.New_ClickMessage.Y_N_YAng = 0;
            this.m_scene.New_ClickMessage.Y_N_ZAng = 0;
            this.m_scene.New_ClickMessage.Y_Length = this.m_BodyRect.Width;
            this.m_scene.New_ClickMessage.Y_Width = this.m_BodyRect.Height;
            this.m_scene.New_ClickMessage.Y_Heigth = this.Y_thickness;
            this.m_scene.New_ClickMessage.Y_Elev = this.Y_elev;
            this.m_scene.New_ClickMessage.HasZsline = this.Y_havefoot;
            this.m_scene.New_ClickMessage.ZsLine_depth = this.ZsLine_depth;
            this.m_scene.New_ClickMessage.ZsLine_height = this.ZsLine_height;
            this.m_scene.New_ClickMessage.Y_Elev = this.Y_elev;
            this.m_scene.New_ClickMessage.Y_Heigth = this.Y_thickness;
            this.m_scene.New_ClickMessage.ZsLine_Sect = this.Y_sect;

            this.m_scene.New_ClickMessage.Y_OptName = "地台";
        }

        /// <summary>
        /// 点集合
        /// </summary>
        private List<PointH> Y_points = new List<PointH>();

        /// <summary>
        /// 最后一个点
        /// </summary>
        private PointH Y_lastpoint = null;

        /// <summary>
        /// 一个点的时候显示的尺寸
        /// </summary>
        public TextLine Y_textlineOne = null;

        /// <summary>
        /// 地台边缘,显示后面那个
        /// </summary>
        public TextLine Y_textlineTwo = null;

        /// <summary>
        /// 是否是在编辑的时候 正在添加
        /// 啥时候的地台是正在添加的地台呢? 即没有添加完成
        /// </summary>
        public bool Y_isAdd = false;

        [Obsolete("", true)]
        private PointF[] Y_pts = null;//vm 地台要素数据

        /// <summary>
        /// 是否有地脚线
        /// </summary>
        public int Y_havefoot = 0;

        /// <summary>
        /// 类型
        /// </summary>
        public int Y_Type = 0;

        /// <summary>
        /// 厚度
        /// </summary>
        private float Y_thickness = 200;

        /// <summary>
        /// Round-trips through the "Sect" attribute of the ZsLine element.
        /// </summary>
        public string Y_sect = "";//地脚线断面图名称

        /// <summary>
        /// 地台边框尺寸 
        /// </summary>
        private RectangleF m_BodyRect = new RectangleF();



        /// <summary>
        /// Recomputed in place by New_CalCenter. It is the first point for a circle and the
        /// bounding-box midpoint for a polygon. Move(PointH) uses it as the drag origin and draw
        /// uses it to place the selection label.
        /// </summary>
        private PointH m_Center = new PointH();


        /// <summary>
        /// 其他信息
        /// </summary>
        public Dictionary<string, Dictionary<string, string>> N_OtherInfos = new Dictionary<string, Dictionary<string, string>>();

        /// <summary>
        /// 踢脚线的高度
        /// </summary>
        public float ZsLine_height = 100;

        /// <summary>
        /// 踢脚线伸出的距离， 将会加入默认配置
        /// </summary>
        public float ZsLine_depth = 10;

        /// <summary>
        /// 窗台线3D数据
        /// </summary>
        public string Zsline_data3D = "";

        /// <summary>
        /// 标高，不使用该值计算， 用于外部调用
        /// </summary>
        private float Y_elev = 0;

        /// <summary>
        /// Written as the inner text of the data3D element and read back unchanged.
        /// </summary>
        public string Y_data3D = "";

        /// <summary>
        /// Starts from the scene's current house style and is not movable. Both dimension lines
        /// start hidden and become visible only when YYF_SetTextLine is called during the add
        /// preview.
        /// </summary>
        public Platform(Scene sc, string name) : base(sc, name)
        {
            this.ClassName = "Platform";
            this.settype(Object_Type.GROUND);

            HouseStyle li = this.m_scene.getcurHouseStyle();
            this.ChangeStyle(li);
            isMove = false;

            //-----------
            // 默认添加两个尺寸标注
            //
            Y_textlineOne = new TextLine(m_scene, "尺寸");
            Y_textlineOne.Visible = false;
            Y_textlineTwo = new TextLine(m_scene, "尺寸");
            Y_textlineTwo.Visible = false;
        }

        /// <summary>
        /// 设置老的地台
        /// </summary>
        /// <param name="oldgrund"></param>
        public void setByoldPlatform(Platform oldgrund)
        {
            // Copies every setting except the point list. clone fills the points before calling
            // this.
            Y_thickness = oldgrund.thickness;
            // The center is cloned so the two platforms never share a PointH. BodyRect is a struct
            // and is copied by assignment.
            Center = oldgrund.Center.Clone();
            BodyRect = oldgrund.BodyRect;
            elev = oldgrund.elev;
            Y_sect = oldgrund.Y_sect;
            Y_Type = oldgrund.Y_Type;
            Y_havefoot = oldgrund.Y_havefoot;
            ZsLine_height = oldgrund.ZsLine_height;
            ZsLine_depth = oldgrund.ZsLine_depth;
            Zsline_data3D = oldgrund.Zsline_data3D;
            Y_data3D = oldgrund.Y_data3D;
            // Copies two levels: a new outer dictionary and a new inner dictionary per key, so
            // editing the copy's extra attributes never changes the source.
            N_OtherInfos = oldgrund.N_OtherInfos.ToDictionary(kv => kv.Key, kv => new Dictionary<string, string>(kv.Value));
        }

        /// <summary>
        /// The setter swaps the reference. New_CalCenter later mutates whichever object is stored
        /// here, so a caller holding that object sees the updates.
        /// </summary>
        public PointH Center
        {
            get
            {
                return this.m_Center;
            }
            set
            {
                this.m_Center = value;
            }
        }

        public string GroundName
        {
            get
            {
                return this.getname();
            }
            set
            {
                this.setname(value);
            }
        }

        /// <summary>
        /// 复制点集合
        /// 逆时针画图
        /// </summary>
        /// <returns></returns>
        public List<PointH> Clone_Points()
        {
            // Returns independent copies, so callers can edit them without moving the outline.
            List<PointH> pts = new List<PointH>();
            foreach (PointH i in this.Points)
            {
                pts.Add(i.Clone());
            }
            return pts;
        }

        /// <summary>
        /// Returns the live list, not a copy.
        /// </summary>
        private List<PointH> getPoints()
        {
            return this.Y_points;
        }


        /// <summary>
        /// 设置最后一个点
        /// </summary>
        /// <param name="pt"></param>
        public void SetLastPoint(PointH pt)
        {
            // Stores a fresh point built from X, Y and Z. Later changes to pt do not move the
            // preview vertex or rim point that draw uses while Y_isAdd is set.
            this.Y_lastpoint = new PointH(pt.X, pt.Y,pt.Z);
        }

        /// <summary>
        /// Appends pt itself, not a copy, and only when CalTool.CheckInPoint does not report it as
        /// already present. The bounds are then refreshed.
        /// </summary>
        public void AddPoint(PointH pt, bool settext = true)
        {
            if (!CalTool.CheckInPoint(pt, this.Y_points))
            {
                this.Y_points.Add(pt);
            }

            // New_CalCenter changes nothing until there are 3 polygon points or 2 circle points,
            // so earlier bounds stay as they were.
            New_CalCenter();
        }


        /// <summary>
        /// Works only through index. With the default -1 nothing changes and false is returned. The
        /// Equals check rejects an index whose point no longer matches old. X and Y are written
        /// into the existing object, so its identity and Z are kept. An index outside the list
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        public bool UpPoint(PointH old, PointH newpt, int index = -1)
        {
            bool bres = false;

            // 优化为使用 下标进行修改。
            if (index != -1)
            {
                if (this.Y_points[index].Equals(old))
                {
                    this.Y_points[index].X = newpt.X;
                    this.Y_points[index].Y = newpt.Y;
                    bres = true;
                }
            }

            // 设置线是圆弧还是线
            if (bres)
            {
                // Arc flags are rebuilt because moving a vertex changes its neighbouring segments.
                // Bounds are not touched here; getRect recomputes them when asked.
                Helper_DrawGraph.N_SetPointsIsArc(this.Y_points);
            }
            return bres;
        }


        public float thickness
        {
            get
            {
                return this.Y_thickness;
            }
            set
            {
                this.Y_thickness = value;
            }
        }

        /// <summary>
        /// Refreshes the bounds before returning them, so callers get the current outline whenever
        /// enough points exist.
        /// </summary>
        public override RectangleF getRect()
        {
            this.New_CalCenter();
            return this.m_BodyRect;
        }

        /// <summary>
        /// The setter replaces the list reference itself. clone relies on it to give the copy a new
        /// list.
        /// </summary>
        public List<PointH> Points
        {
            get
            {
                return this.Y_points;
            }
            set
            {
                this.Y_points = value;
            }
        }

        public RectangleF BodyRect
        {
            get
            {
                return this.m_BodyRect;
            }
            set
            {
                this.m_BodyRect = value;
            }
        }
        /// <summary>
        /// Builds the copy in three steps: base fields through CopyBase, a new list of cloned
        /// points, then the remaining settings through setByoldPlatform. The copy shares no point
        /// objects with this platform.
        /// </summary>
        public override DrawObject clone()
        {
            Platform pf = new Platform(this.m_scene, this.m_name);
            this.CopyBase(pf);

            pf.Points = new List<PointH>();

            if (Y_points.Count > 0)
            {
                for (int i = 0; i < this.Y_points.Count; i++)
                {
                    PointH p = this.Y_points[i];
                    pf.Points.Add(p.Clone());
                }
            }

            pf.setByoldPlatform(this);
            return pf;
        }

        /// <summary>
        /// Not used in any geometry. savetoxml writes it both as the elev attribute and as the Z of
        /// position.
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


        public void loadimg(string strpath)
        {
        }


        /// <summary>
        /// 使用XML进行读取信息。
        /// 读取 Zsline_data3D 和 ZsLine ， elev， thickness
        /// </summary>
        /// <param name="Module"></param>
        /// <returns></returns>
        public override bool loadfromxml(XmlNode Module)
        {
            // Any exception (a missing node, a failed cast or an unparsable number) makes the
            // method return false. Fields and points already assigned before the failure keep
            // their new values.
            try
            {
                // Cleared first so a reload does not merge the previous extra attributes.
                this.N_OtherInfos.Clear();

                this.LoadBaseXml((XmlElement)Module);
                XmlElement sub = (XmlElement)Module.SelectSingleNode("platform");
                // Attributes of the platform element are gathered into a dictionary and stored in
                // N_OtherInfos under "base_object_class". savetoxml writes them back under the
                // same key.
                Dictionary<String, String> dic = XMLHelper.New_GetOtherData(sub, "");
                XMLHelper.New_GetOtherDatas(this.N_OtherInfos, "base_object_class", dic);
                //--------------
                //地理信息
                string v = XMLHelper.New_GetDictionaryData(dic, "Info");
                this.m_scene.New_DownLoadNotFile_ForTieTu(v);

                // Parsed with the current culture, which matches how savetoxml formats numbers
                // with ToString.
                this.Y_thickness = float.Parse(sub.GetAttribute("thickness"));
                PointH p = PointTool.getPoint("position", sub, ',');
                // A nonzero Z in position wins; otherwise the elev attribute is used. Example: Z
                // of 300 gives elevation 300, while Z of 0 falls back to elev. savetoxml writes
                // the same value to both, so a saved file agrees either way.
                if (p.Z != 0)
                {
                    Y_elev = p.Z;
                }
                else
                    this.Y_elev = float.Parse(sub.GetAttribute("elev"));

                this.Y_havefoot = int.Parse(sub.GetAttribute("hasfoot"));
                // Any shapetype other than "circle", including a missing one, is read as a
                // polygon.
                this.Y_Type = (sub.GetAttribute("shapetype") == "circle") ? 1 : 0;
                //----------
                //断面
                XmlElement section = (XmlElement)Module.SelectSingleNode("section");
                // A missing section element throws here, and the catch turns that into a false
                // result.
                XmlElement outerB = (XmlElement)section.SelectSingleNode("outerboundary");
                if (Y_Type == 0)
                {
                    // Without an outer boundary a polygon gets no vertices, yet loading still
                    // succeeds.
                    if (outerB != null)
                    {
                        XmlNodeList vlist = outerB.GetElementsByTagName("vertex");
                        for (int i = 0; i < vlist.Count; ++i)
                        {
                            XmlElement E = (XmlElement)vlist[i];
                            // Each vertex position is read with the platform position p as its
                            // base. This mirrors savetoxml, which writes each vertex through
                            // getXingDuiPoint from the first point.
                            PointH nPt = PointTool.getPoint(p, "pos", E, ',');
                            // Reads the per-vertex extras that savetoxml writes with SetXMLData.
                            nPt = Helper_DrawGraph.GetXMLData(E, nPt);
                            // A clone is added, and AddPoint drops any vertex that CheckInPoint
                            // finds already present.
                            AddPoint(nPt.Clone());
                        }
                    }
                     // Arc flags are set once, after the whole vertex list is in place.
                     Helper_DrawGraph.N_SetPointsIsArc(this.Y_points);
                }
                else//圆
                {
                    // A circle is stored as two points: the center, and a rim point one radius
                    // along +X. Example: position (1000,500) with radius 300 gives (1000,500) and
                    // (1300,500), which New_CalCenter turns into BodyRect (700,200,600,600).
                    AddPoint(new PointH(p.X, p.Y));


                    // For a circle the outer boundary and its shape element are required; if
                    // either is missing the method throws and returns false.
                    XmlElement shape = (XmlElement)outerB.SelectSingleNode("shape");
                    float radius = float.Parse(shape.GetAttribute("radius"));

                    AddPoint(new PointH(p.X + radius, p.Y));
                }

                //==========
                //地脚线
                XmlElement item = (XmlElement)Module.SelectSingleNode("ZsLine");
                // ZsLine is optional. When present, its Exists attribute overrides the hasfoot
                // value read above.
                if (item != null)
                {
                    Dictionary<String, String> dic2 = XMLHelper.New_GetOtherData(item, "");
                    // Extra ZsLine attributes go into the same N_OtherInfos, under their own key
                    // "base_object_class_zsline".
                    XMLHelper.New_GetOtherDatas(this.N_OtherInfos, "base_object_class_zsline", dic2);
                    string lineInfo = XMLHelper.New_GetDictionaryData(dic2, "Info");
                    this.m_scene.New_DownLoadNotFile_ForTieTu(lineInfo);

                    Y_havefoot = int.Parse(item.GetAttribute("Exists"));
                    Y_sect = item.GetAttribute("Sect");
                    ZsLine_height = float.Parse(item.GetAttribute("height"));
                    this.ZsLine_depth = float.Parse(item.GetAttribute("depth"));
                    //-- 窗台线3D数据
                    this.Zsline_data3D = item.InnerXml;
                }
                XmlElement material = (XmlElement)Module.SelectSingleNode("material");

                XmlElement object2dSelf = (XmlElement)Module.SelectSingleNode("object2dSelf");

                XmlElement data3D = (XmlElement)Module.SelectSingleNode("data3D");
                // Optional; without it Y_data3D keeps its current value.
                if (data3D != null)
                {
                    this.Y_data3D = data3D.InnerText;
                }

                return true;
            }
            catch (Exception)
            {


                return false;
            }
        }

        /// <summary>
        /// 如果是地坑线，或者地脚线没有，那么同时就不能存在。
        /// </summary>
        /// <param name="outdoc"></param>
        /// <returns></returns>
        public override XmlNode savetoxml(XmlDocument outdoc)
        {
            // A polygon with fewer than 3 points is not saved and the caller receives null.
            if (Y_Type != 1 && Y_points.Count < 3)
            {
                return null;
            }

            XmlElement subnode = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "object", "");
            this.SavetBaseXml(subnode);
            String name = (Y_Type == 0) ? "地台" : "圆形地台";
            subnode.SetAttribute("name", name);
            subnode.SetAttribute("class", "platform");
            XmlElement nodeSub = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "platform", "");


            PrisaRel.XMLHelper.New_SetOtherData(nodeSub, "base_object_class", N_OtherInfos);


            nodeSub.SetAttribute("thickness", Y_thickness.ToString());
            nodeSub.SetAttribute("elev", Y_elev.ToString());
            // Position is the first point with Z replaced by the elevation: the center for a
            // circle, the first vertex for a polygon.
            PointH p = Y_points[0].Clone();
            p.Z = Y_elev;
            nodeSub.SetAttribute("position", PointTool.getPoint(p, ','));
            String type = (Y_Type == 0) ? "polyline" : "circle";
            nodeSub.SetAttribute("shapetype", type);

            subnode.AppendChild(nodeSub);
            nodeSub.SetAttribute("hasfoot", Y_havefoot.ToString());
            //------断面信息
            XmlElement section = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "section", "");
            subnode.AppendChild(section);
            //^^^^^^^^
            XmlElement outerBoundary = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "outerboundary", "");
            section.AppendChild(outerBoundary);

            XmlElement shape = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "shape", "");

            shape.SetAttribute("type", type);
            if (Y_Type == 0)
            {
                bool IsComplex = false;
                foreach (PointH pt in this.Points)
                {
                    XmlElement v = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "vertex", "");
                    // Bulge is always written as 0; any arc data for a vertex goes through
                    // SetXMLData instead.
                    v.SetAttribute("bulge", "0");
                    v.SetAttribute("pos", ScenseBase.PointTool.getXingDuiPoint(Y_points[0], pt));
                    // A true result from SetXMLData for any vertex marks the whole shape with
                    // flag="1".
                    bool bres = Helper_DrawGraph.SetXMLData(v, pt);
                    if (bres)
                    {
                        IsComplex = true;
                    }
                    shape.AppendChild(v);
                }
                if (IsComplex)
                {
                    shape.SetAttribute("flag", "1");
                }
            }
            else
            {
                // Radius is the distance from center to rim point, rounded to 2 decimals. Example:
                // center (0,0) and rim (1,1) give 1.41.
                double radius = Math.Round(CalTool.GetLineLength(Y_points[0], Y_points[1]), 2);
                shape.SetAttribute("radius", radius.ToString());
            }
            outerBoundary.AppendChild(shape);

            //------
            XmlElement item = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "ZsLine", "");
            // The same N_OtherInfos is passed again; the "base_object_class_zsline" key picks out
            // the foot-line extras that loadfromxml stored under it.
            PrisaRel.XMLHelper.New_SetOtherData(item, "base_object_class_zsline", N_OtherInfos);
            // ZsLine is always written, even when Exists is 0, so loading restores the height,
            // depth and section.
            item.SetAttribute("Exists", Y_havefoot.ToString());
            item.SetAttribute("Sect", Y_sect);
            item.SetAttribute("height", this.ZsLine_height.ToString());
            item.SetAttribute("depth", this.ZsLine_depth.ToString());
            // InnerXml parses the stored string as XML. A malformed string throws XmlException out
            // of this method, which has no catch.
            item.InnerXml = Zsline_data3D;

            subnode.AppendChild(item);
            ///--------
            XmlElement material = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "material", "");
            subnode.AppendChild(material);

            XmlElement data3D = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "data3D", "");
            // InnerText escapes the string, and loadfromxml reads it back through InnerText.
            data3D.InnerText = this.Y_data3D;
            subnode.AppendChild(data3D);
            return subnode;
        }

        /// <summary>
        /// 检查是否击中直线
        /// 还需要检查将多个处理店也计算其中
        /// </summary>
        /// <param name="p"></param>
        /// <param name="w"></param>
        /// <param name="bAddSelect"></param>
        /// <returns></returns>
        public override Hitinfo isHit(PointH p, float w = 75, bool bAddSelect = true)
        {
            // An empty Hitinfo means no hit. Polygons are tried as a vertex hit (HIT_KEY), then as
            // an interior hit (HIT_RECT). Circles are tried only as an interior hit.
            Hitinfo hitinfo = new Hitinfo();
            if (this.Y_Type == 0)
            {
                if (this.Y_points.Count > 2)
                {
                    // The vertex search uses a fixed tolerance of 100, and the vertex it finds
                    // becomes the hit point.
                    PointH get = CalTool.New_GetMinLength(this.Points, p, 100);
                    if (get != null)
                    {
                        hitinfo.m_hitstate = HIT_STATE.HIT_KEY;
                        hitinfo.m_hitobject = this;
                        hitinfo.m_hitpoint = get;
                        return hitinfo;
                    }
                    else
                    {
                        // 调用inRegion
                        using (GraphicsPath path = Helper_DrawGraph.N_GetClosePath(this.Points))
                        {
                            // The cloned path is disposed by its using block, just like the
                            // original.
                            using (GraphicsPath region = (GraphicsPath)path.Clone())
                            {
                                if (region.IsVisible(p))
                                {
                                    hitinfo.m_hitstate = HIT_STATE.HIT_RECT;
                                    hitinfo.m_hitobject = this;
                                    hitinfo.m_hitpoint = p;
                                    return hitinfo;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // Tests the ellipse inside BodyRect, so the result depends on BodyRect having been
                // refreshed since the last edit.
                GraphicsPath path = new GraphicsPath();
                // 暂时没有找到三维路径
                path.AddEllipse(this.BodyRect);
                GraphicsPath region = path;
                if (region.IsVisible(p))
                {
                    hitinfo.m_hitstate = HIT_STATE.HIT_RECT;
                    hitinfo.m_hitobject = this;
                    hitinfo.m_hitpoint = p;
                }
            }
            return hitinfo;
        }

        public override bool onhitrect(RectangleF selectrec)
        {
            // Returns true only when every stored point lies inside the selection rectangle; an
            // empty outline never counts.
            if (this.Y_points.Count < 1)
            {
                return false;
            }

            GraphicsPath aa = new GraphicsPath();
            PointF[] pfs = new PointF[this.Y_points.Count];
            bool _contailAll = true;
            for (int i = 0; i < Y_points.Count; i++)
            {
                pfs[i] = Y_points[i];
                // RectangleF.Contains includes the left and top edges but excludes the right and
                // bottom ones.
                if (!selectrec.Contains(pfs[i]))
                {
                    _contailAll = false;
                }
            }
            if (_contailAll)
            {
                return true;
            }
            return false;
        }

        public override void onProperty()
        {
        }

        public void DrawWin()
        {
            // DrawWin disposes the Graphics it obtains after drawing, while draw() keeps the one
            // returned by getGraphics.
            this.m_g = this.m_scene.getWinGraphics();
            this.inDraw();
            this.m_g.Dispose();
        }

        public override void draw()
        {
            this.m_g = this.m_scene.getGraphics();
            this.inDraw();
        }
        /// <summary>
        /// 绘制地台
        /// </summary>
        /// <param name="g"></param>
        public void draw(Graphics g)
        {
            // Renders onto m_g, which draw() and DrawWin assign before calling in. Nothing is
            // drawn without at least one point.
            if (Y_points.Count < 1)
            {

                return;
            }

            // The fill depends on selection; the border also depends on whether the platform is
            // still being added, and is scaled to the page.
            SolidBrush br = this.m_scene.draw_Color.Get_Platform_Fill_Color(base.isSelected());
            // 使用填充颜色
            Pen pen = PageScaleHelper.ScalePen(this.m_g, this.m_scene.draw_Color.Get_Platform_Border_Color(base.isSelected(), this.Y_isAdd));

            // 折线
            if (Y_Type == 0)
            {
                // Copying into a new list lets the preview vertex be appended without changing
                // Y_points.
                List<PointH> _allpts = new List<PointH>();
                foreach (PointH i in this.Y_points)
                {
                    _allpts.Add(i);
                }
                if (Y_isAdd)
                {
                    // While adding, the cursor point acts as a provisional final vertex, so
                    // SetLastPoint must have been called before drawing.
                    _allpts.Add(Y_lastpoint);
                    // The dimension runs from the last fixed vertex to the cursor.
                    this.YYF_SetTextLine(this.Y_textlineOne, this.Y_points.Last(), Y_lastpoint);
                }

                // 支持圆弧的绘制
                GraphicsPath aa = Helper_DrawGraph.N_GetClosePath(_allpts, this.m_g, pen);
                this.m_g.FillPath(br, aa);
                aa.Dispose();
            }
            else
            {
                // 圆形地台
                if (Y_isAdd)
                {
                    // While adding, the radius is the distance from center to cursor and BodyRect
                    // is rebuilt with integer truncation. Example: center (1000,500) and cursor
                    // (1300,900) give radius 500 and rect (500,0,1000,1000).
                    double radius = CalTool.GetLineLength(Y_points[0], Y_lastpoint);
                    BodyRect = new Rectangle((int)(Y_points[0].X - radius), (int)(Y_points[0].Y - radius), (int)(radius * 2), (int)(radius * 2));
                    this.YYF_SetTextLine(this.Y_textlineOne, Y_points.Last(), Y_lastpoint);
                }
                m_g.DrawEllipse(pen, BodyRect);
                m_g.FillEllipse(br, BodyRect);
            }

            if (base.isSelected() == true)
            {
                // The label is placed 250 left of and 100 above the center.
                m_g.DrawString("地台", new Font("黑体", 10), new System.Drawing.SolidBrush(pen.Color), m_Center.X - 250, m_Center.Y - 100);
              
            }
        }

        private void inDraw()
        {
            this.draw(this.m_g);
        }

        public override void DrawHouseImage(Graphics graph)
        {
            this.draw(graph);
        }

        public override void Move(PointH p)
        {
            // Moves the platform so that its center lands on p. Example: center (1000,500) and p
            // (1200,400) shift every point by (200,-100).
            this.Move(this.m_Center, p);
        }

        // 移动 
        public override void Move(PointH center, PointH p)
        {
            // The delta is computed once, so every vertex moves by the same amount before the
            // bounds are refreshed.
            PointH dps = new PointH(p.X - center.X, p.Y - center.Y);
            foreach (PointH i in this.Y_points)
            {
                cal.Translate(dps, i);
            }
            this.New_CalCenter();
        }

        public override void rotate(float angle)
        {
        }

        // 镜像
        public override void mirror(PointH center, Mirror_Type mirrortype = Mirror_Type.X_AXIS)
        {
            bool IsArc = false;
            foreach (PointH p in this.Y_points)
            {
                cal.mirror(center, p, mirrortype);
                // Arc flags are rebuilt only if some point was already non-Line, because
                // mirroring reverses the order in which each arc turns.
                if (p.N_Type != PointHType.Line)
                {
                    IsArc = true;
                }
            }
            if (IsArc)
            {
                Helper_DrawGraph.N_SetPointsIsArc(Y_points);
            }
            // Mirroring changes the bounds, so they are rebuilt from the mirrored points.
            this.New_CalCenter();
        }

        /// <summary>
        /// 又加了一个浮点型的参数
        /// </summary>
        /// <param name="center"></param>
        /// <param name="angle"></param>
        public override void rotate(PointH center, float angle)
        {
            // Points are rotated in place and m_Center is rotated too; BodyRect is then recomputed.
            int pi = 0;
            // Each point is rotated in place around the given center.
            foreach (PointH p in this.Y_points)
            {
                cal.Angle(center, angle, p);
                pi++;
            }

            // When too few points exist for New_CalCenter to act, this rotated center is the one
            // that remains.
            cal.Angle(center, angle, this.m_Center);
            New_CalCenter();
        }

        // 缩放
        public override void scale(float scale)
        {
        }

        /// <summary>
        /// 查找下一个点
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public List<PointH> YYF_FindNextAndPreviousPoint(PointH p)
        {
            // Returns clones of the previous, matching and next points, wrapping around at both
            // ends. Example: with four points and p equal to Points[0], the result is [P3, P0,
            // P1]. No match gives an empty list. The method needs at least two points.
            List<PointH> next = new List<PointH>();
            int count = this.Points.Count;
            for (int i = 0; i < count; i++)
            {
                if (Points[i].Equals(p))
                {
                    if (i == 0)
                    {
                        next.Add(Points[count - 1].Clone());
                        next.Add(Points[0].Clone());
                        next.Add(Points[1].Clone());
                        break;
                    }
                    else if (i == (count - 1))
                    {
                        next.Add(Points[i - 1].Clone());
                        next.Add(Points[i].Clone());
                        next.Add(Points[0].Clone());
                        break;
                    }
                    else
                    {
                        next.Add(Points[(i - 1)].Clone());
                        next.Add(Points[i].Clone());
                        next.Add(Points[(i + 1)].Clone());
                        break;
                    }
                }
            }

            return next;
        }

        /// <summary>
        /// 设置文字标注
        /// </summary>
        /// <param name="txtline"></param>
        /// <param name="startp"></param>
        /// <param name="endp"></param>
        public void YYF_SetTextLine(TextLine txtline, PointH startp, PointH endp)
        {
            // The line keeps references to startp and endp, not copies.
            txtline.startPt = startp;
            txtline.endPt = endp;

            PointH center = CalTool.GetPointCenter(startp, endp);
            // The text sits 200 right of and 200 below the segment midpoint.
            txtline.positionPt = new PointH(center.X + 200, center.Y + 200);

            txtline.Visible = true;
            txtline.DimSelect();
        }

        /// <summary>
        /// 获取最后一个点
        /// </summary>
        /// <returns></returns>
        public PointH GetLastPoint()
        {
            // Returns the stored reference, which is null until SetLastPoint has been called.
            return this.Y_lastpoint;
        }

        /// <summary>
        /// For a circle, the center is the first point and BodyRect is the square around it with
        /// side twice the distance to the second point. For a polygon, BodyRect is the axis-aligned
        /// box of the vertices and the center is its middle. Example:
        /// (0,0),(400,0),(400,300),(0,300) give rect (0,0,400,300) and center (200,150). With too
        /// few points both stay unchanged.
        /// </summary>
        public void New_CalCenter()
        {
            if (Y_Type == 1)
            {
                if (Y_points.Count > 1)
                {
                    float x = Y_points.First().X;
                    float y = this.Y_points.First().Y;
                    m_Center.X = x;
                    m_Center.Y = y;
                    float r = Convert.ToSingle(CalTool.GetLineLength(x, y, Y_points[1].X, Y_points[1].Y));
                    m_BodyRect = new RectangleF(x - r, y - r, r * 2, r * 2);
                    return;
                }
            }
            else
            {
                if (this.Y_points.Count > 2)
                {
                    // Only vertex coordinates count, so arc bulges between vertices do not widen
                    // the box.
                    float MinX = this.Y_points.Min(delegate (PointH x) { return x.X; });
                    float MinY = this.Y_points.Min(delegate (PointH x) { return x.Y; });
                    float MaxX = this.Y_points.Max(delegate (PointH x) { return x.X; });
                    float MaxY = this.Y_points.Max(delegate (PointH x) { return x.Y; });

                    this.m_BodyRect = new RectangleF(MinX, MinY, MaxX - MinX, MaxY - MinY);
                    this.m_Center.X = (MaxX + MinX) / 2;
                    this.m_Center.Y = (MaxY + MinY) / 2;
                }
            }
        }

        /// <summary>
        /// Shifts every point by the given delta, unlike Move, which derives the delta from a
        /// target point. Arc flags and bounds are then refreshed.
        /// </summary>
        public void New_MoveBody(PointH dps)
        {
            foreach (PointH i in Y_points)
            {
                cal.Translate(dps, i);
            }
            Helper_DrawGraph.N_SetPointsIsArc(Y_points);

            this.New_CalCenter();
        }
        /// <summary>
        /// Refresh step shared by point insertion and removal: arc flags first, then the bounds.
        /// </summary>
        public void N_ReCal_Points()
        {
            Helper_DrawGraph.N_SetPointsIsArc(Y_points);
            this.New_CalCenter();
        }

        /// <summary>
        /// 移除 一个点
        /// </summary>
        /// <param name="i"></param>
        public void N_RemovePT(int i)
        {
            // Applies only to polygons, and removal is refused below four points. The count check
            // comes before the index check, so with three points any index shows the message. An
            // out-of-range index is ignored without notice.
            if(Y_Type==0)
            {
                if(!(this.Y_points.Count>3))
                {
                    MessageBox.Show("至少保证有三个点");
                    return;
                }
                if(i>=this.Y_points.Count || i<0)
                {
                    return;
                }
                this.Y_points.RemoveAt(i);
                this.N_ReCal_Points();
            }
        }

        /// <summary>
        /// Applies only to polygons. i may equal Count, which appends. Unlike AddPoint, this does
        /// not check for duplicates.
        /// </summary>
        public void N_AddPT(PointH addPt,int i)
        {
            if (Y_Type == 0)
            {
                if (i < 0 || i > this.Y_points.Count)
                {
                    return;
                }
                this.Y_points.Insert(i,addPt);
                this.N_ReCal_Points();
            }
        }
    }
}
