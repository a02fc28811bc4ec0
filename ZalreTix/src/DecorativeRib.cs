/*
 * Models a decorative rib on a 2D plan as a polyline of PointH vertices, some of which may be arc
 * points, together with elevation, thickness, a profile name, profile height and depth, and light
 * settings. While the rib is being drawn, vertices go in through AddPoint or N_AddPT, and Y_isAdd
 * with Y_lastpoint lets draw show a preview segment to the cursor. Edits change the shared
 * Y_points objects in place. Move, mirror, New_MoveBody, N_RemovePT and N_AddPT then refresh the
 * box and centre through New_CalCenter, and most of them also refresh arc data through
 * Helper_DrawGraph.N_SetPointsIsArc. savetoxml and loadfromxml are paired: vertices are written
 * relative to the first point, and that point, with Z replaced by the elevation, is written as
 * "position". Hit testing checks a 120-unit radius around each vertex first, then 150-wide stroke
 * paths along each segment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Drawing;
using System.Windows.Forms;
using ScenseBase;
using PrisaRel;
using System.Drawing.Drawing2D;
using BrileZo;
using System.Drawing.Printing;
using VelviTro;

namespace ZalreTix
{
    /// <summary>
    /// 装饰线
    /// </summary>
    public class DecorativeRib : DrawObject
    {
        /// <summary>
        /// 点列表
        /// </summary>
        private List<PointH> Y_points = new List<PointH>();

        /// <summary>
        /// 是否加入
        /// </summary>
        public bool Y_isAdd = false;

        /// <summary>
        /// 最后那个点 
        /// </summary>
        private PointH Y_lastpoint = null;

        /// <summary>
        /// 对应点使用
        /// </summary>
        public TextLine Y_textlineOne = null;

        /// <summary>
        /// 对应线段
        /// </summary>
        public TextLine Y_textlineTwo = null;

        [Obsolete("", true)]
        private PointF[] Y_pts = null;

        /// <summary>
        /// 厚度
        /// </summary>
        public float Y_thickness = 100;

        /// <summary>
        /// 高度
        /// </summary>
        public float Y_elev = 2900;

        /// <summary>
        /// 截面
        /// </summary>
        public string Y_sect = "角线1a";

        /// <summary>
        /// 装饰线高度
        /// </summary>
        public float ZsLine_height = 100;

        /// <summary>
        /// 装饰线宽度
        /// </summary>
        public float ZsLine_depth = 100;

        /// <summary>
        /// 开关灯
        /// </summary>
        public int ZsLine_HasLight = 0;

        /// <summary>
        /// 灯光的颜色
        /// </summary>
        public string ZsLine_LightColor = "";

        /// <summary>
        /// Backing store for finsh, which starts as true; setByoldSuspendedCeiling copies it
        /// between objects.
        /// </summary>
        private bool Y_dofinsh = true;

        /// <summary>
        /// 是否闭合
        /// </summary>
        public int Y_isclose = 0;

        /// <summary>
        /// Extra attribute groups keyed by group name: "base_object_class" holds attributes read
        /// from the decorativerib element and "base_object_class_zsline" those from ZsLine.
        /// loadfromxml clears it, clone deep-copies it and savetoxml writes it back.
        /// </summary>
        public Dictionary<string, Dictionary<string, string>> N_OtherInfos = new Dictionary<string, Dictionary<string, string>>();

        /// <summary>
        /// 包围盒
        /// </summary>
        private RectangleF m_BodyRect = new RectangleF();

        /// <summary>
        /// 中心
        /// </summary>
        private PointH m_Center = new PointH();

        /// <summary>
        /// Inner text of the data3D element, kept verbatim and written back unchanged by savetoxml.
        /// </summary>
        public string Y_data3D = "";


        /// <summary>
        /// Builds an empty rib; the scene's current house style is applied before any points exist.
        /// </summary>
        public DecorativeRib(Scene sc, string name)
            : base(sc, name)
        {
            // The same ClassName is later reported as the click message's optype.
            this.ClassName = "decorativerib";
            this.settype(Object_Type.DECORATIVERIB);
            HouseStyle style = m_scene.getcurHouseStyle();
            ChangeStyle(style);
            // With isMove false, both Move overloads return without moving anything until a caller
            // enables it; New_MoveBody does not check this flag.
            isMove = false;
            // Both dimension labels start hidden; YYF_SetTextLine makes a label visible when it
            // positions one.
            Y_textlineOne = new TextLine(m_scene, "尺寸");
            Y_textlineOne.Visible = false;
            Y_textlineTwo = new TextLine(m_scene, "尺寸");
            Y_textlineTwo.Visible = false;
        }

        /// <summary>
        /// 用来更新使用
        /// </summary>
        /// <param name="oldgrund"></param>
        public void setByoldSuspendedCeiling(DecorativeRib oldgrund)
        {
            // The centre is copied, so each object keeps its own PointH.
            this.Y_thickness = oldgrund.thickness;
            this.finsh = oldgrund.finsh;
            Center = oldgrund.Center.Clone();
            // RectangleF is a struct, so this assignment copies the box instead of sharing it.
            BodyRect = oldgrund.BodyRect;
            elev = oldgrund.elev;
            this.Y_isclose = oldgrund.Y_isclose;
        }

        public bool finsh
        {
            get
            {
                return Y_dofinsh;
            }
            set
            {
                Y_dofinsh = value;
            }
        }

        /// <summary>
        /// 中心点
        /// </summary>
        public PointH Center
        {
            // Returns the live PointH, so callers that change it change this rib's centre.
            // New_CalCenter writes X and Y into whichever object is stored here instead of
            // replacing it.
            get
            {
                return m_Center;
            }
            set
            {
                m_Center = value;
            }
        }

        /// <summary>
        /// 这个应该是上面对应的ID
        /// 获取数据使用
        /// </summary>
        public string GroundName
        {
            // Maps straight onto the base object's name through getname and setname.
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
        /// 正交模式下，换成90度的点
        /// </summary>
        /// <param name="pt"></param>
        /// <returns></returns>
        public PointH OrathPoint(PointH pt)
        {
            // Only when the scene's Orthogonal flag is 1 and at least one vertex exists is pt
            // replaced by cal.GetOrathPoint against the last stored vertex; otherwise pt is
            // returned as given.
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
        /// 克隆点
        /// </summary>
        /// <returns></returns>
        public List<PointH> Clone_Points()
        {
            // Each PointH is cloned, so changing the returned list or its points leaves this rib
            // untouched.
            List<PointH> li = new List<PointH>();
            foreach (PointH pt in Points)
            {
                li.Add(pt.Clone());
            }
            return li;
        }

        /// <summary>
        /// 获得点
        /// </summary>
        /// <returns></returns>
        private List<PointH> getPoints()
        {
            // Returns the live list itself, not a copy.
            return this.Y_points;
        }

        /// <summary>
        /// 设置加入时传下来的最后一个点
        /// </summary>
        /// <param name="pt"></param>
        public void SetLastPoint(PointH pt)
        {
            // Copies the coordinates into a new PointH, so later changes to the caller's point do
            // not move the preview end.
            Y_lastpoint = new PointH(pt.X, pt.Y, pt.Z);
            OrathPoint(Y_lastpoint);
        }

        /// <summary>
        /// 返回加入时传下来的最后一个点
        /// </summary>
        public PointH GetLastPoint()
        {
            // Null until SetLastPoint has been called.
            return Y_lastpoint;
        }

        /// <summary>
        /// 增加点
        /// </summary>
        /// <param name="pt"></param>
        public void AddPoint(PointH pt)
        {
            // A point already in the list, judged by PointH.Equals, is not added again. Arc data
            // and the box are not refreshed here, so N_ReCal_Points is needed afterwards.
            if (!Y_points.Contains(pt))
            {
                Y_points.Add(pt);
            }
        }

        /// <summary>
        /// 更新点
        /// </summary>
        /// <param name="old"></param>
        /// <param name="newpt"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public bool UpPoint(PointH old, PointH newpt, int index = -1)
        {
            // A change happens only when an index is given and the vertex there equals old. With
            // the default index of -1 nothing is updated and false is returned, and an index
            // outside the list throws.
            bool isup = false;
            if (index != -1)
            {
                if (this.Points[index].Equals(old))
                {
                    // X and Y are written into the existing vertex object, so its Z, its type and
                    // any outside references to it are kept.
                    this.Points[index].X = newpt.X;
                    this.Points[index].Y = newpt.Y;
                    isup = true;
                }
            }
            // Arc data depends on neighbouring vertices, so it is rebuilt only after a real
            // change.
            if (isup)
            {
                //判断两个点之间
                Helper_DrawGraph.N_SetPointsIsArc(this.Y_points);
            }
            return isup;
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

        /// <summary>
        /// 返回矩形范围
        /// </summary>
        /// <returns>矩形范围</returns>
        public override System.Drawing.RectangleF getRect()
        {
            // Recalculates first so the box matches the current points. With no points, the last
            // stored box is returned, which is empty for a new rib.
            New_CalCenter();
            return m_BodyRect;
        }

        /// <summary>
        /// 点列表
        /// </summary>
        public List<PointH> Points
        {
            // The setter replaces the list reference; clone uses it to give the copy its own list.
            get { return Y_points; }
            set { Y_points = value; }
        }

        /// <summary>
        /// 包围盒
        /// </summary>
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

        /// <summary>
        /// 克隆
        /// </summary>
        /// <returns></returns>
        public override DrawObject clone()
        {
            // Goes through the constructor, so the copy gets the current house style, isMove set
            // to false and new hidden dimension labels, not this rib's labels.
            DecorativeRib newobj = new DecorativeRib(m_scene, m_name);
            CopyBase(newobj);
            // A fresh list, so the two ribs never share vertex objects.
            newobj.Points = new List<PointH>();

            if ( Y_points.Count > 0 )
            {
                for (int i = 0; i < this.Y_points.Count; i++)
                {
                    newobj.Points.Add(this.Y_points[i].Clone());
                }
            }
            // Copies thickness, centre, bounding box, elevation and the closed flag; profile,
            // light settings, extra info and 3D data are copied below.
            newobj.setByoldSuspendedCeiling(this);
            newobj.Y_sect = Y_sect;
            newobj.ZsLine_height = ZsLine_height;
            newobj.ZsLine_depth = ZsLine_depth;
            newobj.ZsLine_HasLight = ZsLine_HasLight;
            newobj.ZsLine_LightColor = ZsLine_LightColor;
            // Inner dictionaries are copied as well, so editing one rib's extra info cannot change
            // the other's.
            newobj.N_OtherInfos = N_OtherInfos.ToDictionary(kv => kv.Key, kv => new Dictionary<string, string>(kv.Value));
            newobj.Y_data3D = Y_data3D;
            return newobj;
        }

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

        /// <summary>
        /// 预留，不做处理
        /// </summary>
        /// <param name="strpath">检查路径</param>
        public void loadimg(string strpath)
        {
            
        }

        /// <summary>
        /// 从xml中加载
        /// </summary>
        /// <param name="Module">节点</param>
        /// <returns>读取成功返回true,否则返回false</returns>
        public override bool loadfromxml(XmlNode Module)
        {
            // Any missing element, missing attribute or parse failure lands in the catch and
            // returns false. Fields already assigned before the failure keep their new values.
            try
            {
                // Cleared first so that loading again replaces the old extra info instead of
                // merging with it.
                N_OtherInfos.Clear();
                LoadBaseXml((XmlElement)Module);

                XmlElement xe = (XmlElement)Module.SelectSingleNode("decorativerib");
                // All attributes of the decorativerib element are gathered and filed under
                // "base_object_class".
                Dictionary<string, string> b_attr = XMLHelper.New_GetOtherData(xe, "");
                XMLHelper.New_GetOtherDatas(N_OtherInfos, "base_object_class", b_attr);

                string info = XMLHelper.New_GetDictionaryData(b_attr, "Info");
                // The Info value from these attributes is handed to the scene's
                // New_DownLoadNotFile_ForTieTu.
                m_scene.New_DownLoadNotFile_ForTieTu(info);


                // XmlElement.GetAttribute returns an empty string for a missing attribute, so
                // float.Parse throws and the load fails. Parse here and ToString in savetoxml both
                // use the current culture.
                Y_thickness = float.Parse(xe.GetAttribute("thickness"));
                XmlElement section = (XmlElement)Module.SelectSingleNode("section");
                // section must exist, or the dereference here throws and the load returns false;
                // outerboundary itself may be missing.
                XmlElement outboundary = (XmlElement)section.SelectSingleNode("outerboundary");

                XmlElement xm = (XmlElement)Module.SelectSingleNode("object2dSelf");
                // The closed flag is optional; without object2dSelf, Y_isclose keeps its current
                // value.
                if (xm != null)
                {
                    Y_isclose = int.Parse(xm.GetAttribute("isclose"));
                }


                XmlElement xr = (XmlElement)Module.SelectSingleNode("ZsLine");

                // Profile, size, light, elevation and all vertices are read only when a ZsLine
                // element exists. Without it, the points stay as they were and elevation keeps its
                // default.
                if (xr != null)
                {

                    Dictionary<string, string> zsline_attr = XMLHelper.New_GetOtherData(xr, "");
                    XMLHelper.New_GetOtherDatas(N_OtherInfos, "base_object_class_zsline", zsline_attr);

                    info = XMLHelper.New_GetDictionaryData(zsline_attr, "Info");
                    m_scene.New_DownLoadNotFile_ForTieTu(info);

                    Y_sect = xr.GetAttribute("Sect");
                    ZsLine_height = float.Parse(xr.GetAttribute("height"));
                    ZsLine_depth = float.Parse(xr.GetAttribute("depth"));
                    ZsLine_HasLight = int.Parse(xr.GetAttribute("HasLight"));
                    ZsLine_LightColor = xr.GetAttribute("LightColor");

                    // height and depth are then passed by ref to New_GetXmlAttract under the
                    // SectHeight and SectWidth names, which savetoxml writes with the same values.
                    XMLHelper.New_GetXmlAttract(xr, "SectHeight", ref ZsLine_height);
                    XMLHelper.New_GetXmlAttract(xr, "SectWidth", ref ZsLine_depth);

                    PointH position = PointTool.getPoint("position", xr, ',');

                    // A non-zero Z in position becomes the elevation. For example, a Z of 2700
                    // gives Y_elev 2700, while a Z of 0 falls back to the decorativerib elev
                    // attribute.
                    if (position.Z != 0)
                    {
                        Y_elev = position.Z;
                    }
                    else
                    {
                        Y_elev = float.Parse(xe.GetAttribute("elev"));
                    }

                    if (outboundary != null)
                    {
                        XmlNodeList xnl = outboundary.GetElementsByTagName("vertex");
                        for (int i = 0; i < xnl.Count; i++)
                        {
                            XmlElement xe2 = (XmlElement)xnl[i];
                            // position is passed as the base for each vertex's pos. savetoxml
                            // writes pos through getXingDuiPoint against the first point and
                            // writes position as that first point.
                            PointH pt = PointTool.getPoint(position, "pos", xe2, ',');
                            //判断是否弯成弧形
                            pt = Helper_DrawGraph.GetXMLData(xe2, pt);
                            // Goes through AddPoint, so a vertex equal to one already loaded is
                            // dropped.
                            AddPoint(pt.Clone());
                        }

                        // Arc data is rebuilt once, after every vertex is in place.
                        Helper_DrawGraph.N_SetPointsIsArc(Y_points);
                    }
                }



                //材质
                XmlElement xe3 = (XmlElement)Module.SelectSingleNode("material");

                XmlElement xe4 = (XmlElement)Module.SelectSingleNode("data3D");
                if (xe4 != null)
                {
                    // Stored verbatim; only savetoxml uses it again.
                    Y_data3D = xe4.InnerText;
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 生成文档对象
        /// </summary>
        /// <param name="outdoc">文档对象该产生xml的对象</param>
        /// <returns>生成的节点对象</returns>
        public override XmlNode savetoxml(XmlDocument outdoc)
        {
            // A rib with fewer than two vertices produces no node, so callers must handle a null
            // return.
            if (Y_points.Count < 2)
            {
                return null;
            }

            XmlElement newnode = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "object", "");
            SavetBaseXml(newnode);

            // The object name is fixed and does not use m_name.
            newnode.SetAttribute("name", "装饰线");


            XmlElement xe1 = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "decorativerib", "");

            //保存第三方维护的数据
            XMLHelper.New_SetOtherData(xe1, "base_object_class", N_OtherInfos);
            xe1.SetAttribute("thickness", Y_thickness.ToString());
            xe1.SetAttribute("elev", Y_elev.ToString());
            // The first vertex with its Z set to the elevation. loadfromxml reads elevation back
            // from this Z; when the elevation is 0, it falls back to the elev attribute, which
            // also holds 0.
            PointH pth = Points[0].Clone();
            pth.Z = Y_elev;
            xe1.SetAttribute("position", PointTool.getPoint(pth, 
                
                
                
                
                
                
                ','));
            newnode.AppendChild(xe1);

            //section
            //outboundary
            XmlElement section = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "section", "");
            newnode.AppendChild(section);

            XmlElement outboundary = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "outerboundary", "");
            section.AppendChild(outboundary);

            XmlElement xesect = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "shape", "");

            xesect.SetAttribute("type", "polyline");

            // Set when SetXMLData reports writing arc data for any vertex; the shape then gets
            // flag="1".
            bool b_queding = false;
            foreach (PointH p in Points)
            {
                XmlElement xenew = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "vertex", "");
                // bulge is always "0"; curve information is written by Helper_DrawGraph.SetXMLData
                // instead.
                xenew.SetAttribute("bulge", "0");

                // Positions are stored relative to the first vertex, matching the base that
                // loadfromxml passes to PointTool.getPoint.
                var pt = PointTool.getXingDuiPoint(Y_points[0], p);
                xenew.SetAttribute("pos", pt);

                xesect.AppendChild(xenew);

                bool b_Data = Helper_DrawGraph.SetXMLData(xenew, p);
                if (b_Data)
                {
                    b_queding = true;
                }

                xesect.AppendChild(xenew);
            }

            if (b_queding)
            {
                xesect.SetAttribute("flag", "1");
            }
            outboundary.AppendChild(xesect);

            // The ZsLine element holds everything loadfromxml needs for the profile, size, light
            // and elevation, and it repeats the same position as decorativerib.
            XmlElement zsline = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "ZsLine", "");

            //保存维护信息
            XMLHelper.New_SetOtherData(zsline, "base_object_class_zsline", N_OtherInfos);

            zsline.SetAttribute("position", PointTool.getPoint(pth, ','));
            zsline.SetAttribute("Exists", "1");
            zsline.SetAttribute("Sect", Y_sect);
            zsline.SetAttribute("height", ZsLine_height.ToString());
            zsline.SetAttribute("depth", ZsLine_depth.ToString());

            // SectHeight and SectWidth repeat height and depth, so both attribute names read back
            // the same values.
            zsline.SetAttribute("SectHeight", ZsLine_height.ToString());
            zsline.SetAttribute("SectWidth", ZsLine_depth.ToString());
            zsline.SetAttribute("HasLight", ZsLine_HasLight.ToString());
            zsline.SetAttribute("LightColor", ZsLine_LightColor);
            zsline.SetAttribute("Exists", "1");
            newnode.AppendChild(zsline);


            //材质
            XmlElement xe3 = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "material", "");


            newnode.AppendChild(xe3);

            XmlElement xe = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "object2dSelf", "");
            xe.SetAttribute("isclose", Y_isclose.ToString());
            newnode.AppendChild(xe);

            // Written even when empty, so a loaded rib always finds a data3D element.
            XmlElement xe41 = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "data3D", "");

            xe41.InnerText = Y_data3D;

            newnode.AppendChild(xe41);

            return newnode;
        }

        /// <summary>
        /// 双击取值
        /// </summary>
        internal void New_GetDetailValue()
        {
            // Fills the scene's shared click message for the property panel from this rib's
            // current values.
            m_scene.New_ClickMessage.optype = this.ClassName;
            m_scene.New_ClickMessage.N_IsLock = GetIsLock();

            // getRect recalculates the box first, so the m_BodyRect values read below are current.
            RectangleF rectf = this.getRect();
            // The element bar is shown at the box corner with the smallest X and Y.
            m_scene.New_ShowEleBar(new PointH(rectf.X, rectf.Y));

            m_scene.New_ClickMessage.Y_N_Name = "装饰线";
            m_scene.New_ClickMessage.Y_N_Pid3D = getObjectID().ToString();
            // Width is the X extent and the "Sheng" value is the Y extent of the box; thickness
            // goes into the height fields.
            m_scene.New_ClickMessage.Y_N_Kuan = m_BodyRect.Width;
            m_scene.New_ClickMessage.Y_N_Sheng = m_BodyRect.Height;
            m_scene.New_ClickMessage.Y_N_Gao = thickness;
            m_scene.New_ClickMessage.Y_N_X = rectf.X;
            m_scene.New_ClickMessage.Y_N_Y = rectf.Y;
            m_scene.New_ClickMessage.Y_N_Z = Y_elev;
            // A rib has no rotation to report, so all three angles are zero.
            m_scene.New_ClickMessage.Y_N_XAng = 0;
            m_scene.New_ClickMessage.Y_N_YAng = 0;
            m_scene.New_ClickMessage.Y_N_ZAng = 0;
            m_scene.New_ClickMessage.Y_Length = m_BodyRect.Width;
            m_scene.New_ClickMessage.Y_Width = m_BodyRect.Height;
            m_scene.New_ClickMessage.Y_Heigth = Y_thickness;
            m_scene.New_ClickMessage.Y_Elev = Y_elev;
            // Always reported as having a decorative line.
            m_scene.New_ClickMessage.HasZsline = 1;
            m_scene.New_ClickMessage.ZsLine_depth = ZsLine_depth;
            m_scene.New_ClickMessage.ZsLine_height = ZsLine_height;
            m_scene.New_ClickMessage.ZsLine_LightColor = ZsLine_LightColor;
            m_scene.New_ClickMessage.ZsLine_HasLight = ZsLine_HasLight;
            m_scene.New_ClickMessage.Y_Elev = Y_elev;
            m_scene.New_ClickMessage.Y_Thickness = Y_thickness;
            m_scene.New_ClickMessage.ZsLine_Sect = Y_sect;
            m_scene.New_ClickMessage.Y_OptName = "装饰线";
        }

        /// <summary>
        /// 点击碰撞
        /// </summary>
        /// <param name="p"></param>
        /// <param name="w"></param>
        /// <param name="bAddSelect"></param>
        /// <returns></returns>
        public override Hitinfo isHit(PointH p, float w = 10, bool bAddSelect = true)
        {
            Hitinfo info = new Hitinfo();
            // With no vertices, a default Hitinfo is returned.
            if (Y_points.Count < 1)
            {
                return info;
            }
            // Vertices are checked first and take priority over segments: the first one in list
            // order within 120 units wins. The hit point is the stored vertex itself, so callers
            // get the live object.
            foreach (PointH p2 in Y_points)
            {
                double length = ScenseBase.CalTool.GetLineLength( p2, p );
                if ( length <= 120 )
                {
                    info.m_hitstate = HIT_STATE.HS_POINT;
                    info.m_hitobject = this;
                    info.m_hitpoint = p2;
                    return info;
                }
            }
            // Each vertex is paired with the next, and the last vertex is paired with the first.
            int count = Y_points.Count;
            for ( int i = 0; i < count; i++ )
            {
                PointH pt1 = Y_points[i];

                PointH pt2;
                if (i == count - 1)
                {
                    pt2 = Y_points[0];
                }
                else
                {
                    pt2 = Y_points[i+1];
                }
                if (pt1.N_Type == PointHType.Line)
                {
                    // A straight vertex followed by an OutCricle point gets no straight band for
                    // this pair.
                    if (pt2.N_Type == PointHType.OutCricle)
                    {
                        continue;
                    }

                    GraphicsPath path;
                    // When the next point is InCricle, the straight band stops at that point's
                    // N_CutStartPT.
                    if (pt2.N_Type == PointHType.InCricle)
                    {
                        path = Helper_DrawGraph.N_PathIsLine(pt1, pt2.N_CutStartPT, 150f);
                    }
                    else
                    {
                        path = Helper_DrawGraph.N_PathIsLine(pt1, pt2, 150f);
                    }

                    // The band is 150 units wide, and IsVisible tests whether p falls inside it.
                    // The first band that contains p ends the search with HS_LINE and the clicked
                    // point.
                    using (GraphicsPath reg = (GraphicsPath)path.Clone())
                    {
                        if (reg.IsVisible(p))
                        {
                            info.m_hitstate = HIT_STATE.HS_LINE;
                            info.m_hitobject = this;
                            info.m_hitpoint = p;
                            break;
                        }
                    }
                }
                else if (pt1.N_Type == PointHType.OutCricle)
                {
                    // The arc band is built from pt1 alone.
                    GraphicsPath path = Helper_DrawGraph.N_PathIsArc(pt1, 150f);
                    using (GraphicsPath reg = (GraphicsPath)path.Clone())
                    {
                        if (reg.IsVisible(p))
                        {
                            info.m_hitstate = HIT_STATE.HS_LINE;
                            info.m_hitobject = this;
                            info.m_hitpoint = p;
                            break;
                        }
                    }
                }
                else
                {
                    GraphicsPath path = Helper_DrawGraph.N_PathIsArc(pt1, 150f);
                    using (GraphicsPath reg = (GraphicsPath)path.Clone())
                    {
                        if (reg.IsVisible(p))
                        {
                            info.m_hitstate = HIT_STATE.HS_LINE;
                            info.m_hitobject = this;
                            info.m_hitpoint = p;
                            break;
                        }
                    }

                    //获取连接块
                    if (pt2.N_Type == PointHType.Line)
                    {
                        path = Helper_DrawGraph.N_PathIsLine(pt1.N_CutEndPT, pt2, 150f);
                        using (GraphicsPath reg = (GraphicsPath)path.Clone())
                        {
                            if (reg.IsVisible(p))
                            {
                                info.m_hitstate = HIT_STATE.HS_LINE;
                                info.m_hitobject = this;
                                info.m_hitpoint = p;
                                break;
                            }
                        }
                    }
                }
            }
            
            return info;
        }

        /// <summary>
        /// 判断是否在选择矩形内
        /// </summary>
        public override bool onhitrect(RectangleF selectrec)
        {
            // An empty rib is never selected by a rectangle.
            if (Y_points.Count < 1)
            {
                return false;
            }
            GraphicsPath path = new GraphicsPath();
            PointF[] pts = new PointF[Y_points.Count];
            bool returntrue = true;
            for (int i = 0; i < Y_points.Count; i++)
            {
                // Every vertex must lie inside the rectangle. For example, with a rectangle of
                // (0,0,1000,1000) and vertices (100,100) and (1200,100), the result is false; arcs
                // are judged only by their stored vertices.
                pts[i] = Y_points[i];
                if (!selectrec.Contains(pts[i]))
                {
                    returntrue = false;
                }
            }
            if (returntrue)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 开窗绘制
        /// </summary>
        public void DrawWin()
        {
            // Graphics from getWinGraphics is disposed after drawing, while the one from
            // getGraphics in draw() is not disposed here.
            m_g = m_scene.getWinGraphics();
            inDraw();
            m_g.Dispose();
        }

        /// <summary>
        /// 在窗口中绘制自己
        /// </summary>
        public override void draw()
        {
            m_g = m_scene.getGraphics();
            inDraw();
        }

        /// <summary>
        /// 单独绘制
        /// </summary>
        /// <param name="g"></param>
        public void draw( Graphics g )
        {
            if (Y_points.Count < 1)
            {
                return;
            }

            // A copy, so the preview point never enters Y_points.
            List<PointH> NLY_points = new List<PointH>();
            foreach (PointH pth in Y_points)
            {
                NLY_points.Add(pth);
            }
            // While the rib is being drawn, the preview end is appended and the first dimension
            // label spans the last fixed vertex to it; the early return guarantees Last() has a
            // vertex.
            if (Y_isAdd)
            {
                NLY_points.Add(Y_lastpoint);
                YYF_SetTextLine(Y_textlineOne, Y_points.Last(), Y_lastpoint);
            }

            // The border colour depends on both the selection state and the adding state.
            Pen p = PageScaleHelper.ScalePen(g, m_scene.draw_Color.Get_DecorativeRib_Border_Color(isSelected(), Y_isAdd));

            // Y_isclose decides whether the outline is closed; the outline is never filled.
            if (Y_isclose == 1)
            {
                Helper_DrawGraph.N_GetClosePath_NotFill(NLY_points, g, p, true);
            }
            else
            {
                Helper_DrawGraph.N_GetClosePath_NotFill(NLY_points, g, p, false);
            }
            if ( isSelected() )
            {
                // The label is offset from m_Center, which draw does not recompute, so it reflects
                // the last New_CalCenter call.
                g.DrawString("装饰线", new Font("黑体", 10), new SolidBrush(p.Color), m_Center.X - 300, m_Center.Y - 100);
            }
        }

        /// <summary>
        /// 打印时使用
        /// </summary>
        /// <param name="graph"></param>
        public override void DrawHouseImage(Graphics graph)
        {
            // Printing uses the same drawing path as the screen.
            draw( graph );

        }

        /// <summary>
        /// 开始绘制内部方法
        /// </summary>
        private void inDraw()
        {
            // m_g must already be set, which draw() and DrawWin do before calling here.
            draw( m_g );
        }

        /// <summary>
        /// 查找包围盒
        /// </summary>
        public void New_CalCenter()
        {
            // The bounding box and centre are recomputed whenever there is at least one point;
            // with no points, m_BodyRect and m_Center keep their previous values.
            if (Y_points.Count > 0)
            {
                // Distinct and Sort make the first and last entries the minimum and maximum. For
                // example, (0,0), (4000,0) and (4000,3000) give a box of (0,0,4000,3000) and a
                // centre of (2000,1500); Z is left untouched.
                List<float> X = new List<float>();
                List<float> Y = new List<float>();
                this.Y_points.ForEach(x =>
                {
                    X.Add(x.X);
                    Y.Add(x.Y);
                });
                List<float> l_x = X.Distinct().ToList();
                l_x.Sort();
                List<float> l_y = Y.Distinct().ToList();
                l_y.Sort();

                float minx = l_x.First();
                float miny = l_y.First();
                float maxx = l_x.Last();
                float maxy = l_y.Last();
                m_BodyRect = new RectangleF(minx, miny, maxx - minx, maxy - miny);
                m_Center.X = (maxx + minx) / 2;
                m_Center.Y = (maxy + miny) / 2;
            }
        }

        /// <summary>
        /// 镜像
        /// </summary>
        /// <param name="center"></param>
        /// <param name="mirrortype"></param>
        public override void mirror(PointH center,  Mirror_Type mirrortype = Mirror_Type.MIRROR_BYROTATE)
        {
            // Each vertex is mirrored in place. Arc data is rebuilt only if at least one vertex is
            // not a plain Line point, and the box is refreshed afterwards in either case.
            bool isArc = false;
            foreach (PointH v in Y_points)
            {

                //调用镜像
                cal.mirror(center, v, mirrortype);
                if (v.N_Type != PointHType.Line)
                {
                    isArc = true;
                }
            }

            if (isArc)
            {
                Helper_DrawGraph.N_SetPointsIsArc(Y_points);
            }

            New_CalCenter();
        }

        /// <summary>
        /// 移动p点
        /// </summary>
        /// <param name="p"></param>
        public override void Move(PointH p)
        {
            // Moves the rib so its stored centre lands on p. For example, a centre of (2000,1500)
            // and a p of (2500,1500) shift every vertex 500 units in X.
            Move(m_Center, p);
        }

        /// <summary>
        /// 按两点之差平移
        /// </summary>
        /// <param name="center"></param>
        /// <param name="p"></param>
        public override void Move(PointH center, PointH p)
        {
            // Does nothing while isMove is false, which is the constructor's setting.
            if ( !isMove )
            {
                return;
            }

            // The offset carries only X and Y from the two points.
            PointH dealtaPoint = new PointH(p.X - center.X, p.Y - center.Y);

            int i = 0;
            foreach (PointH v in Y_points)
            {
                // Vertices are translated in place, so outside references to them move too.
                cal.Translate(dealtaPoint, v);
                i++;
            }

            // The box and centre are refreshed.
            New_CalCenter();
        }

        /// <summary>
        /// 查找指定的点
        /// </summary>
        /// <param name="p">指定点</param>
        /// <returns></returns>
        public List<PointH> YYF_FindNextAndPreviousPoint(PointH p)
        {
            // Returns clones in the order previous, found, next. For an open 4-point rib with p at
            // index 0, the result is [null, P0, P1]; for a closed one, it is [P3, P0, P1]. When p
            // is not found, the list is empty.
            List<PointH> backPointlist = new List<PointH>();
            int count = Points.Count;
            for (int i = 0; i < count; i++)
            {
                // The first vertex equal to p by Equals is used; a match at index 0 reads
                // Points[1], so the rib needs at least two points.
                if (Points[i].Equals(p))
                {
                    /*
                     * 如果Y_isclose等于1那就是闭合的多段线，前一个点为列表最后一个
                     * 否则，前一个点为空
                     * 如果Y_isclose等于1那就是闭合的多段线，后一个点为第一个点
                     * 否则，后一个点为空
                     */
                    if (i == 0)
                    {
                        if (this.Y_isclose == 0)
                        {
                            backPointlist.Add(null);
                        }
                        else
                        {
                            backPointlist.Add(Points[count - 1].Clone());
                        }
                        backPointlist.Add(Points[0].Clone());
                        backPointlist.Add(Points[1].Clone());
                        break;
                    }
                    else if (i == count - 1)
                    {
                        backPointlist.Add(Points[i - 1].Clone());
                        backPointlist.Add(Points[i].Clone());
                        if (this.Y_isclose == 0)
                        {
                            backPointlist.Add(null);
                        }
                        else
                        {
                            backPointlist.Add(Points[0].Clone());
                        }
                        break;
                    }
                    else
                    {
                        backPointlist.Add(Points[i - 1].Clone());
                        backPointlist.Add(Points[i].Clone());
                        backPointlist.Add(Points[i + 1].Clone());
                        break;
                    }
                }
            }
            return backPointlist;
        }

        /// <summary>
        /// 设置对应线段
        /// </summary>
        /// <param name="txtline"></param>
        /// <param name="startp"></param>
        /// <param name="endp"></param>
        public void YYF_SetTextLine(TextLine txtline, PointH startp, PointH endp)
        {
            // The label spans the two given points and is placed 200 units up and right of the
            // point that CalTool.GetPointCenter returns.
            txtline.startPt = startp;
            txtline.endPt = endp;
            PointH midpoint = CalTool.GetPointCenter(startp, endp);
            txtline.positionPt = new PointH(midpoint.X + 200, midpoint.Y + 200);
            txtline.Visible = true;
            txtline.DimSelect();
        }

        /// <summary>
        /// Translates by dps without checking isMove, then refreshes arc data and the box.
        /// </summary>
        public void New_MoveBody(PointH dps)
        {
            foreach (PointH v in Y_points)
            {
                cal.Translate(dps, v);
            }
            Helper_DrawGraph.N_SetPointsIsArc(Y_points);
            New_CalCenter();
        }


        /// <summary>
        /// The refresh to run after vertices are changed directly: arc data first, then box and
        /// centre.
        /// </summary>
        public void N_ReCal_Points()
        {
            Helper_DrawGraph.N_SetPointsIsArc(Y_points);
            New_CalCenter();
        }


        public void N_RemovePT(int i)
        {
            // A vertex is removed only when the rib has at least four, so at least three remain;
            // otherwise a message is shown and nothing changes.
            if (Y_points.Count <= 3)
            {
                MessageBox.Show("至少保证有三个点");
                return;
            }

            // Indexes outside the list are ignored without a message.
            if (i >= Y_points.Count)
            {
                return;
            }

            if (i < 0)
            {
                return;
            }

            // On an open rib, removing an end makes the new end vertex (the old second or
            // second-to-last) a Line point; a closed rib keeps all types.
            if (Y_isclose == 0)
            {
                if (i == 0)
                {
                    //端头，将第二个点设置为直线点
                    if (Y_points[1].N_Type != PointHType.Line)
                    {
                        this.Y_points[1].N_Type = PointHType.Line;
                    }
                }
                else if (i == Y_points.Count - 1)
                {
                    //端头
                    //获得倒数第二个点，将之设为直线点
                    if (Y_points[Y_points.Count - 2].N_Type != PointHType.Line)
                    {
                        this.Y_points[i - 1].N_Type = PointHType.Line;
                    }
                }
            }


            Y_points.RemoveAt(i);
            N_ReCal_Points();
        }

        public void N_AddPT(PointH addPt, int i)
        {
            // i may range from 0 to Count inclusive, and Count appends at the end. Unlike
            // AddPoint, there is no duplicate check before inserting.
            if (i < 0)
            {
                return;
            }
            if (i > Y_points.Count)
            {
                return;
            }

            Y_points.Insert(i, addPt);
            N_ReCal_Points();
        }

    }

}
