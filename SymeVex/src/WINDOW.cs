/*
 * Models a window set into a wall on a 2D floor plan. It keeps the opening's geometry along the
 * wall, a symbol loaded from a product XML file that can be scaled and rotated, and frame and sill
 * data, and it reads and writes all of this as one XML object node. After loadfromxml has filled
 * the fields and fitted the symbol, the "init" command resolves the host wall by id and snaps the
 * insertion point onto the wall's centre line. lineToWindow then derives the opening endpoints,
 * the four hole corners and the outline rectangle pts from the insertion point, the width and the
 * wall thickness, and drawing, hit testing, bounds and the property panel all read those derived
 * points. The symbol's own angle feeds m_windowAngle: rotate, setAngle and the one-point Move each
 * read it back after turning or moving the symbol.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.IO;
using System.Drawing;
using System.Drawing.Drawing2D;
using ScenseBase;
using System.Windows.Forms;
using TorriRen;
using ElteRel;
using PrisaRel;

namespace SymeVex
{
	/// <summary>
	/// A hole-type scene object whose position along the wall is fixed by m_insertpoint and whose
	/// footprint is rebuilt from it by lineToWindow.
	/// </summary>
	public class WINDOW : DrawObject
	{
        /// <summary>
        /// Point on the wall's centre line at the middle of the opening; it is read from the hole
        /// "center" attribute and recomputed by ActCommand("init") as the foot of m_center on the
        /// wall.
        /// </summary>
        private PointH m_insertpoint;

        /// <summary>
        /// 对象名
        /// </summary>
        private string m_objname = "";

        /// <summary>
        /// Stored and saved as the integer "type" attribute; the cast in loadfromxml accepts any
        /// integer.
        /// </summary>
        private WINDOW_TYPE m_windowType = WINDOW_TYPE.PUSH_WINDOW;

        /// <summary>
        /// 窗户的角度
        /// </summary>
        private float m_windowAngle = 0;
        /// <summary>
        /// Holds the "pid3D" attribute, which loadfromxml also uses as the product file name under
        /// product\dwg, and is the default name in the property panel.
        /// </summary>
        public string objCNname
        {
            get
            {
                return m_objname;
            }
            set
            {
                m_objname = value;
            }
        }
        /// <summary>
        /// Setting this changes only the stored value; setAngle or rotate also turn the symbol and
        /// then read the angle back from it.
        /// </summary>
        public float WindowAngle
        {
            get { return m_windowAngle; }
            set { m_windowAngle = value; }
        }
        /// <summary>
        /// Exposes m_movestate, which is persisted as the "mirror" attribute.
        /// </summary>
        public int WindowMove
        {
            get { return m_movestate; }
            set { m_movestate = value; }
        }
        /// <summary>
        /// Setting the width neither rescales the symbol nor rebuilds the hole corners;
        /// lineToWindow must run afterwards for pts and the endpoints to follow.
        /// </summary>
        public float Windowwidth
        {
            get { return m_width; }
            set { m_width = value; }
        }
        public float WindowHeight
        {
            get { return m_height; }
            set { m_height = value; }
        }
        /// <summary>
        /// Depth of the window rectangle across the wall, saved under the "length" attribute and
        /// used for the pts offset in lineToWindow.
        /// </summary>
        public float WindowThickness
        {
            get { return m_thickness; }
            set { m_thickness = value; }
        }
        /// <summary>
        /// Height above the floor; savetoxml also writes it as the Z of "position".
        /// </summary>
        public float elev
        {
            set { m_elev = value; }
            get { return m_elev; }
        }
        /// <summary>
        /// Plan position of the symbol; the one-point Move overwrites it with a clone of the target
        /// point.
        /// </summary>
        public PointH Center//中心点
        {
            set { m_center = value; }
            get { return m_center; }
        }
        public PointH insertPt
        {
            set { m_insertpoint = value; }
            get { return m_insertpoint; }
        }//插入点

        public WINDOW_TYPE WindowType
        {
            set { m_windowType = value; }
            get { return m_windowType; }
        }
        public BaseDraw Window
        {
            set { m_window = value; }
            get { return m_window; }
        }
        public PointH startPt
        {
            set { m_start = value; }
            get { return m_start; }
        }//起点
        public PointH endPt
        {
            set { m_end = value; }
            get { return m_end; }
        }//终点
        /// <summary>
        /// 窗户的其他信息，
        /// </summary>
        public Dictionary<string, Dictionary<string, string>> N_OtherInfos =
            new Dictionary<string, Dictionary<string, string>>();
        
        /// <summary>
        /// Mirror state, copied by clone and round-tripped through XML without any other use here.
        /// </summary>
        private int m_movestate = 0;
        /// <summary>
        /// 是否计算角度，false不计算
        /// </summary>
        public bool N_CalAngle = false;


        /// <summary>
        /// 用来记录窗户的特殊的信息
        /// </summary>
        public string N_Info = "";

        /// <summary>
        /// 用来记录窗户的特殊的信息
        /// </summary>
        public Dictionary<string, string> N_Info_Message = new Dictionary<string, string>();

        /// <summary>
        /// 记录窗户图片
        /// </summary>
        public System.Drawing.Image N_Info_image = null;

        /// <summary>
        /// Host wall; lineToWindow returns early when it is null, while JinXiagMove, Delete and
        /// New_GetDetailValue dereference it directly and so need it set.
        /// </summary>
        ElteRel.Wall m_wall = null;
		float m_width = 0;
		PointH m_center = new PointH(0,0);
		/// <summary>
		/// Default elevation used until loadfromxml supplies one from the position Z or the "elev"
		/// attribute.
		/// </summary>
		protected float m_elev = 800;
		protected int m_pid3D = 26;
		protected int m_offset = 0;
		/// <summary>
		/// Opening angle in radians, copied and round-tripped through XML as "openangle".
		/// </summary>
		float m_openangle = 1.5708f;
		int m_offsettype = 1;
		float m_thickness = 80;
        float m_height = 1500;
        public float N_Xang  = 0;
        public float N_Yang  = 0;
        public float N_Zang  = 0;
        
        //门套信息
        public int Frame_IsExists = 0;
        /// <summary>
        /// Frame width; along with the ZsLine values and Frame_data3d it is loaded and saved only
        /// when Frame_IsExists is 1.
        /// </summary>
        public float Frame_width = 10;

        public string Frame_ZSline_Sect = "";
        public float Frame_ZSline_Height = 100;
        public float Frame_ZSline_Depth = 10;

        public string Frame_data3d = "";

        //门槛信息
        public int Sill_IsExists = 1;
        /// <summary>
        /// Sill height; loaded only when Sill_IsExists is 1, but savetoxml always writes it
        /// together with Sill_Info and Sill_data3d.
        /// </summary>
        public float Sill_height = 10;
        public string Sill_data3d = "";
        public string Sill_Info = "";
        /// <summary>
        /// Inner text of the object's own data3D child, kept as an opaque string.
        /// </summary>
        public string Data3D = "";

        /// <summary>
        /// Wall id text from "assowallID"; ActCommand("init") passes it to long.Parse, so a
        /// non-empty value must be numeric.
        /// </summary>
        string m_wallid = "";
        /// <summary>
        /// Plan symbol, filled by loadfromxml from the product file; its BodyRect, centre and angle
        /// drive scaling, outline offset and m_windowAngle.
        /// </summary>
        BaseDraw m_window = new BaseDraw();
        
        /// <summary>
        /// 洞口起点
        /// </summary>
		PointH m_start = new PointH();
        /// <summary>
        /// 调整后洞口起点1
        /// </summary>
		PointH m_start1 = new PointH();
        /// <summary>
        /// 调整后洞口起点2
        /// </summary>
		PointH m_start2 = new PointH();
        /// <summary>
        /// 洞口终点
        /// </summary>
		PointH m_end = new PointH();
        /// <summary>
        /// 调整后洞口终点1
        /// </summary>
		PointH m_end1 = new PointH();
        /// <summary>
        /// 调整后洞口终点2
        /// </summary>
		PointH m_end2 = new PointH();
		/// <summary>
		/// Outline corners in the order start1, end1, end2, start2 as built by lineToWindow; isHit
		/// tests against them, getRect bounds them, and savetoxml writes them in that order as
		/// windowpt nodes.
		/// </summary>
		public System.Drawing.PointF[] pts = new System.Drawing.PointF[4];//外包矩形的四点坐标

		/// <summary>
		/// Registers the object as a hole so the scene treats it as an opening in a wall rather
		/// than a free object.
		/// </summary>
		public WINDOW(Scene sc, string name) : base(sc, name)
        {
        	base.ClassName = "Window";
        	settype(Object_Type.TYPE_HOLE);
		}
        /// <summary>
        /// Copies every persisted field, gives the copy its own dictionaries and corner array,
        /// attaches it to the clone of this window's wall found through the current house, then
        /// recomputes its geometry and registers it with that wall.
        /// </summary>
        public override DrawObject clone()
        {
            WINDOW window = new WINDOW(m_scene, m_name);
            CopyBase(window);
            //window属性赋值

            window.Window = this.Window.clone();     
            //BaseWall关联的墙克隆
            ElteRel.Wall oldWall = (ElteRel.Wall)this.m_scene.getcurhouse().FindCloneByFater(this.getWall());
            //依附墙的克隆关联
            window.setWall(oldWall);
            // m_start, m_end and the four hole corners are not copied; lineToWindow rebuilds them
            // from the copied insertion point and width.
            window.m_windowType = this.m_windowType;
            window.m_windowAngle = this.m_windowAngle;
            window.m_center = this.m_center.Clone();
            window.m_insertpoint = this.m_insertpoint.Clone();            
            window.m_offset = this.m_offset;
            window.m_offsettype = this.m_offsettype;
            window.m_movestate = this.m_movestate;
            window.m_width = this.m_width;
            window.m_thickness = this.m_thickness;
            window.m_height = this.m_height;
            window.m_openangle = this.m_openangle;
            window.m_elev = this.m_elev;
            window.m_pid3D = this.m_pid3D;
            window.pts = this.pts;
            // Replaces the shared array with an element copy so rotating the clone's outline
            // leaves this window's pts untouched; a null or empty source stays shared.
            if (this.pts != null)
                if (this.pts.Count() > 0)
                {
                    window.pts = new PointF[this.pts.Count()];
                    for (int i = 0; i < this.pts.Count(); i++)
                    {
                        window.pts[i] = this.pts[i];
                    }
                }
            window.m_wallid = this.m_wallid;
            window.WindowThickness = this.WindowThickness;
            window.objCNname = this.objCNname;
            window.Frame_IsExists = this.Frame_IsExists;
            window.Frame_width = this.Frame_width;
            window.Frame_ZSline_Sect = this.Frame_ZSline_Sect;
            window.Frame_ZSline_Height = this.Frame_ZSline_Height;
            window.Frame_ZSline_Depth = this.Frame_ZSline_Depth;
            window.Frame_data3d = this.Frame_data3d;
            window.Sill_IsExists = this.Sill_IsExists;
            window.Sill_height = this.Sill_height;
            window.Sill_data3d = this.Sill_data3d;
            window.Sill_Info = this.Sill_Info;
            window.Data3D = this.Data3D;
            window.N_Info = this.N_Info;
            // Outer and inner dictionaries are copied, so edits to the clone's info pairs do not
            // reach the original.
            window.N_Info_Message = new Dictionary<string, string>(this.N_Info_Message);
            window.N_OtherInfos = this.N_OtherInfos.ToDictionary(kv => kv.Key, kv => new Dictionary<string, string>(kv.Value));
            // Runs after the width, insertion point and wall are set, since it reads all three to
            // place the opening on the cloned wall.
            window.lineToWindow();
            //克隆后的window加入到洞口集合
            oldWall.addWindow(window);
            // Lets the wall rebuild its own outline now that the cloned opening is in its window
            // list.
            oldWall.DoorToPts();
            return window;
        }

		/// <summary>
		/// Only the "init" command is handled; it needs m_wallid from loadfromxml and the wall
		/// already present in the scene, otherwise it returns leaving the insertion point as
		/// loaded.
		/// </summary>
		public override void  ActCommand(string strcommand)
		{
            if (strcommand == "init")
            {
                if (m_wallid == "") 
                {
                    return;
                }

                long wid = long.Parse(m_wallid);
                m_wall = (ElteRel.Wall)m_scene.GetObjectByID(wid);
                PointH s = new PointH();
                PointH e = new PointH();
                if (m_wall == null)
                {
                    return;
                }
                // DWType 1 walls give their centre line directly; other walls use the midpoints of
                // their two side lines, e.g. start1 (0,120) and start2 (0,-120) give (0,0).
                if (m_wall.DWType == 1)
                {
                    s = m_wall.getStartpoint();
                    e = m_wall.getEndpoint();
                }
                else
                {
                    s = new PointH((m_wall.getstart1point().X + m_wall.getstart2point().X) / 2f,
                                   (m_wall.getstart1point().Y + m_wall.getstart2point().Y) / 2f);
                    e = new PointH((m_wall.getend1point().X + m_wall.getend2point().X) / 2f,
                                    (m_wall.getend1point().Y + m_wall.getend2point().Y) / 2f);
                }
                // Projects the saved centre onto that line, so a centre at (2000,100) over a wall
                // from (0,0) to (4000,0) gives an insertion point of (2000,0).
                m_insertpoint = CalTool.GetClosePt(s, e, m_center);
                lineToWindow();               
            }
		}

        /// <summary>
        /// 将XML节点加载到自身
        /// </summary>
        /// <param name="Module"></param>
        /// <returns></returns>
        public override bool loadfromxml(XmlNode Module)
        {
            // Any exception in parsing or a missing element makes the method return false; fields
            // assigned before the failure keep their new values.
            try
            {
                base.LoadBaseXml((XmlElement)Module);
                XmlElement ewin = (XmlElement)Module.SelectSingleNode("window");
                //自定义属性信息读取===========================================
                Dictionary<string, string> otherinfo = XMLHelper.New_GetOtherData(ewin, "");
                // Custom properties are read from the window element into N_OtherInfos under the
                // same "base_object_window" key that savetoxml writes.
                XMLHelper.New_GetOtherDatas(N_OtherInfos, "base_object_window", otherinfo);
                //自定义属性信息读取===========================================

                m_windowType = (WINDOW_TYPE)int.Parse(ewin.GetAttribute("type"));
                m_offset = int.Parse(ewin.GetAttribute("offset"));
                m_offsettype = int.Parse(ewin.GetAttribute("offsettype"));
                m_windowAngle = float.Parse(ewin.GetAttribute("angle"));
                m_movestate = int.Parse(ewin.GetAttribute("mirror"));
                m_center = PointTool.getPoint("position", ewin, ',');
                // A non-zero Z in "position" wins; with Z of 0 the separate "elev" attribute is
                // used, which savetoxml always writes too.
                if (m_center.Z != 0)//说明有高度数据，
                {
                    m_elev = m_center.Z;
                }
                else
                {
                    m_elev = float.Parse(ewin.GetAttribute("elev"));
                }

                // Info is a comma list of key=value pairs, for example "PartsName=A,PartsNumber=7"
                // gives two entries; parsing stops at the first item without '=', and a repeated
                // key keeps its first value.
                string info = ewin.GetAttribute("Info");
                if (info != "")
                {
                    N_Info = info;
                    string[] info_hs = info.Split(',');
                    foreach (string info_tmp in info_hs)
                    {
                        string[] info_tmp_hs = info_tmp.Split('=');
                        if (info_tmp_hs.Length <= 1)
                            break;
                        if (!N_Info_Message.Keys.Contains(info_tmp_hs[0]))
                        {
                            N_Info_Message.Add(info_tmp_hs[0], info_tmp_hs[1]);
                        }
                    }

                }
                m_width = float.Parse(ewin.GetAttribute("width"));
                // The "length" attribute holds the thickness across the wall, not the width along
                // it.
                m_thickness = float.Parse(ewin.GetAttribute("length"));
                m_height = float.Parse(ewin.GetAttribute("height"));
                m_openangle = float.Parse(ewin.GetAttribute("openangle"));
                objCNname = ewin.GetAttribute("pid3D");
                // An empty or absent attribute leaves any earlier m_wallid in place.
                if (ewin.GetAttribute("assowallID") != "") 
                {
                    m_wallid = ewin.GetAttribute("assowallID");
                }
                XmlElement ehole = (XmlElement)Module.SelectSingleNode("hole");
                // The hole centre is the saved insertion point; ActCommand("init") may later
                // replace it by projecting m_center onto the wall.
                m_insertpoint = PointTool.getPoint("center", ehole, ',');
                m_start1 = PointTool.getPoint("start1", ehole, ',');
                m_end1 = PointTool.getPoint("end1", ehole, ',');
                m_start2 = PointTool.getPoint("start2", ehole, ',');
                m_end2 = PointTool.getPoint("end2", ehole, ',');

                XmlElement eself = (XmlElement)Module.SelectSingleNode("object2dSelf");
                XmlNodeList pts = eself.SelectNodes("windowpt");
                //保存外包矩形的四点坐标
                this.pts[0] = (PointF)PointTool.getPoint("pos", (XmlElement)pts[0], ',');
                // Exactly four windowpt nodes are expected; with fewer the indexing throws and the
                // load returns false.
                this.pts[1] = (PointF)PointTool.getPoint("pos", (XmlElement)pts[1], ',');
                this.pts[2] = (PointF)PointTool.getPoint("pos", (XmlElement)pts[2], ',');
                this.pts[3] = (PointF)PointTool.getPoint("pos", (XmlElement)pts[3], ',');

                XmlElement eFrame = (XmlElement)Module.SelectSingleNode("frame");
                // The frame's sub-values and data3D text are read only when Exists is 1; otherwise
                // the field defaults stay.
                Frame_IsExists = int.Parse(eFrame.GetAttribute("Exists"));
                if (Frame_IsExists == 1)
                {
                    XMLHelper.New_GetXmlAttract<float>(eFrame, "width", ref Frame_width);

                    XmlElement eZs = (XmlElement)eFrame.SelectSingleNode("ZsLine");
                    XMLHelper.New_GetXmlAttract<float>(eZs, "height", ref Frame_ZSline_Height);
                    XMLHelper.New_GetXmlAttract<float>(eZs, "depth", ref Frame_ZSline_Depth);
                    XMLHelper.New_GetXmlAttract<string>(eZs, "Sect", ref Frame_ZSline_Sect);

                    XmlElement eData = (XmlElement)eFrame.SelectSingleNode("data3D");
                    Frame_data3d = eData.InnerText;
                }

                XmlElement eSill = (XmlElement)Module.SelectSingleNode("sill");
                // When a sill exists its height, data3D text and Info are read, and the scene is
                // asked to fetch whatever Info names.
                Sill_IsExists = int.Parse(eSill.GetAttribute("Exists"));
                if (Sill_IsExists == 1)
                {
                    XMLHelper.New_GetXmlAttract<float>(eSill, "height", ref Sill_height);
                    XmlElement eData3d = (XmlElement)eSill.SelectSingleNode("data3D");
                    Sill_data3d = eData3d.InnerText;
                    XMLHelper.New_GetXmlAttract<string>(eSill, "Info", ref Sill_Info);
                    m_scene.New_DownLoadNotFile_ForTieTu(Sill_Info);
                }

                // Symbol geometry comes from a separate file named by pid3D; the load needs
                // objCNname set above.
                string doorXMLFILE = m_scene.getAppPath() + "\\product\\dwg\\" + objCNname + ".xml";        
                m_window.LoadXML(doorXMLFILE);
                float dscale = m_width / m_window.BodyRect.Width;
                // Fits the symbol to the stored size: width 1200 over a BodyRect width of 600
                // scales x by 2, and thickness is matched to the BodyRect height the same way.
                scale(m_width / m_window.BodyRect.Width, m_thickness / m_window.BodyRect.Height);
                // Scaling comes before rotating and moving so the body rect is scaled about its
                // original axes; both calls also refresh m_windowAngle from the symbol.
                rotate(m_windowAngle);
                Move(m_center.Clone());
                XmlElement e = (XmlElement)Module.SelectSingleNode("data3D");
                if (e != null)
                {
                    Data3D = e.InnerText;
                }
               
               
            }
            catch (Exception)
            {
                // Returns false instead of propagating, so callers learn of failure only from the
                // result.
                return false;
            }
			return true;
		}
        /// <summary>
        /// 覆写保存函数，直接将自身数据保存成xml节点
        /// </summary>
        /// <param name="outdoc"></param>
        /// <returns></returns>
        public override XmlNode savetoxml(XmlDocument outdoc)
        {
            // Writes the same element and attribute names that loadfromxml reads, so a saved
            // window reloads with its fields, corners, frame and sill.
            XmlElement outelement = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "object", "");
            SavetBaseXml(outelement);
            //插入窗户节点
            XmlElement ewin = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "window", "");
            // Custom properties are written before the fixed attributes, under
            // "base_object_window".
            XMLHelper.New_SetOtherData(ewin, "base_object_window", N_OtherInfos);
            outelement.AppendChild(ewin);
            ewin.SetAttribute("type", ((int)m_windowType).ToString());
            ewin.SetAttribute("offset", m_offset.ToString());
            ewin.SetAttribute("offsettype", m_offsettype.ToString());
            ewin.SetAttribute("angle", m_windowAngle.ToString());
            ewin.SetAttribute("mirror", m_movestate.ToString());
            // The centre is cloned so setting Z to the elevation leaves m_center unchanged.
            PointH cpt = m_center.Clone();
            cpt.Z = m_elev;
            ewin.SetAttribute("position", PointTool.getPoint(cpt, ','));
            if (N_Info != "")
            {
                ewin.SetAttribute("Info", N_Info);
            }
            ewin.SetAttribute("width", m_width.ToString());
            ewin.SetAttribute("length", m_thickness.ToString());
            ewin.SetAttribute("height", m_height.ToString());
            ewin.SetAttribute("openangle", m_openangle.ToString());
            ewin.SetAttribute("elev", m_elev.ToString());
            ewin.SetAttribute("pid3D", objCNname);
            // The wall id comes from the attached wall, not from m_wallid, and is omitted when no
            // wall is attached.
            if(m_wall!=null)
            ewin.SetAttribute("assowallID", this.m_wall.getObjectID().ToString());
            //插入洞口节点
            XmlElement ehole = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "hole", "");
            outelement.AppendChild(ehole);
            if (m_insertpoint != null)
                ehole.SetAttribute("center", PointTool.getPoint(m_insertpoint, ','));
            ehole.SetAttribute("start1", PointTool.getPoint(m_start1, ','));
            ehole.SetAttribute("end1", PointTool.getPoint(m_end1, ','));
            ehole.SetAttribute("start2", PointTool.getPoint(m_start2, ','));
            ehole.SetAttribute("end2", PointTool.getPoint(m_end2, ','));
            //插入direct节点
            XmlElement edirect = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "direct", "");
            outelement.AppendChild(edirect);            
            // The direct, depth and top nodes carry fixed values here and are not read back by
            // loadfromxml.
            edirect.SetAttribute("permit", "1");
            edirect.InnerText = "1";
            //插入depth节点
            XmlElement edepth = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "depth", "");
            outelement.AppendChild(edepth);            
            edepth.SetAttribute("type", "0");
            edepth.InnerText = "100";
            //插入top节点
            XmlElement etop = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "top", "");
            outelement.AppendChild(etop);   
            etop.SetAttribute("type", "1");
            etop.SetAttribute("height", "500");
            etop.SetAttribute("location", "0");

            // The wallid node repeats the wall id; loadfromxml takes it from assowallID instead.
            XmlElement eself = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "object2dSelf", "");
            outelement.AppendChild(eself);
            XmlElement ewallid = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "wallid", "");
            eself.AppendChild(ewallid);
            if (m_wall != null)
                ewallid.SetAttribute("wallid", this.m_wall.getObjectID().ToString());
            //四个点坐标
            foreach (PointF pt in this.pts)
            {
                // One windowpt per outline corner, in pts order, so the reload restores pts[0] to
                // pts[3] as saved.
                XmlElement pts = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "windowpt", "");
                eself.AppendChild(pts);   
                pts.SetAttribute("pos", PointTool.getPoint(new PointH(pt.X,pt.Y), ','));              
            }      

            XmlElement eFrame = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "frame", "");
            outelement.AppendChild(eFrame);
            // Frame details are written only when Exists is 1, matching the conditional read.
            eFrame.SetAttribute("Exists", Frame_IsExists.ToString());
            if (Frame_IsExists == 1)
            {
                eFrame.SetAttribute("width",Frame_width.ToString());
                XmlElement eZs = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "ZsLine", "");
                eFrame.AppendChild(eZs);
                eZs.SetAttribute("Exists", "1");
                eZs.SetAttribute("Sect", Frame_ZSline_Sect);
                eZs.SetAttribute("height", Frame_ZSline_Height.ToString());
                eZs.SetAttribute("depth", Frame_ZSline_Depth.ToString());

                XmlElement eData = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "data3D", "");
                eFrame.AppendChild(eData);
                eData.InnerText = Frame_data3d;
            }

            XmlElement eSill = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "sill", "");
            outelement.AppendChild(eSill);
            eSill.SetAttribute("Exists", Sill_IsExists.ToString());
            // Sill Info, height and data3D are written whatever Exists holds, while loadfromxml
            // reads them back only when Exists is 1.
            eSill.SetAttribute("Info", Sill_Info);
            eSill.SetAttribute("height", Sill_height.ToString());
            XmlElement eData3d = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "data3D", "");
            eSill.AppendChild(eData3d);
            eData3d.InnerText = Sill_data3d;

            // The object's own data3D is always written, possibly empty, and loadfromxml reads it
            // when the node is present.
            XmlElement eData3d1 = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "data3D", "");
            eData3d1.InnerText = Data3D;
            outelement.AppendChild(eData3d1);
            return outelement;

        }

        /// <summary>
        /// Copies this window's values into the scene's click message for the property panel and
        /// shows the element bar at the top-left of getRect.
        /// </summary>
        internal void New_GetDetailValue()
        {
            this.m_scene.New_ClickMessage.Y_N_Name = this.objCNname;
            this.m_scene.New_ClickMessage.N_IsLock = this.GetIsLock();
            RectangleF _N_Rect = this.getRect();
            this.m_scene.New_ShowEleBar(new PointH(_N_Rect.X,_N_Rect.Y));
            this.m_scene.New_ClickMessage.Y_N_Pid3D = this.getObjectID().ToString();
            this.m_scene.New_ClickMessage.Y_N_Kuan = this.m_width;
            this.m_scene.New_ClickMessage.Y_N_Sheng = this.m_thickness;
            this.m_scene.New_ClickMessage.Y_N_Gao = this.m_height;
            this.m_scene.New_ClickMessage.Y_N_X = this.m_center.X;
            this.m_scene.New_ClickMessage.Y_N_Y = this.m_center.Y;
            this.m_scene.New_ClickMessage.Y_N_Z = this.m_elev;
            this.m_scene.New_ClickMessage.Y_N_XAng = 0;
            this.m_scene.New_ClickMessage.Y_N_YAng = 0;
            // The angle is converted from radians to degrees, so π/2 shows as 90.
            this.m_scene.New_ClickMessage.Y_N_ZAng = Convert.ToSingle((this.m_windowAngle / Math.PI) * 180);
            // Part name and number from the Info pairs override the pid3D name and the object id
            // when present.
            if (N_Info != "")
            {
                if (N_Info_Message.Keys.Contains("PartsName"))
                {
                    this.m_scene.New_ClickMessage.Y_N_Name = N_Info_Message["PartsName"];
                }
                if (N_Info_Message.Keys.Contains("PartsNumber"))
                {
                    this.m_scene.New_ClickMessage.Y_N_Pid3D = N_Info_Message["PartsNumber"];
                }
            }
            this.m_scene.New_ClickMessage.Y_Length = this.Windowwidth;
            this.m_scene.New_ClickMessage.Y_Width = this.WindowThickness;
            this.m_scene.New_ClickMessage.Y_Heigth = this.WindowHeight;
            // Clear distances from each wall end to the near edge of the opening: a wall start at
            // (0,0), insertion point (2000,0) and width 1200 give 2000 − 600 = 1400.
            this.m_scene.New_ClickMessage.leftlength = (float)CalTool.GetLineLength(this.getWall().getStartpoint().Clone(), this.insertPt.Clone()) - this.Windowwidth / 2;
            this.m_scene.New_ClickMessage.Rightlength = (float)CalTool.GetLineLength(this.getWall().getEndpoint().Clone(), this.insertPt.Clone()) - this.Windowwidth / 2;
            this.m_scene.New_ClickMessage.Y_Elev = this.elev;
            this.m_scene.New_ClickMessage.Y_MenTao_Sect = this.Frame_ZSline_Sect;
            this.m_scene.New_ClickMessage.MenKan_Len = this.Sill_height;
            this.m_scene.New_ClickMessage.MenKan = this.Sill_IsExists;
            this.m_scene.New_ClickMessage.MenTao = this.Frame_IsExists;
            this.m_scene.New_ClickMessage.MenTao_Len = this.Frame_ZSline_Depth;
            this.m_scene.New_ClickMessage.Y_OptName = "窗户";
        }

		/// <summary>
		/// Tests the endpoints first, then the outline polygon; the w and bAddSelect arguments take
		/// no part in the result.
		/// </summary>
		public override Hitinfo isHit(PointH p,float w = 200f,bool bAddSelect = true)
		{
            Hitinfo hitinfo = new Hitinfo();
            // Within 120 units of the start point it reports a point hit and stores it in the
            // scene, so the start wins if both endpoints are that close.
            double l2 = CalTool.GetLineLength(p, this.m_start);//首尾点可以选中
            if (l2 <= 120)
            {
                hitinfo.m_hitstate = HIT_STATE.HIT_POINT;
                hitinfo.m_hitobject = this;
                hitinfo.m_hitpoint = this.m_start;
                this.m_scene.m_HItInfo_YYF = hitinfo;
                return hitinfo;
            }
            double l1= CalTool.GetLineLength(p, this.m_end);
            if (l1 <= 120)
            {
                hitinfo.m_hitstate = HIT_STATE.HIT_POINT;
                hitinfo.m_hitobject = this;
                hitinfo.m_hitpoint = this.m_end;
                this.m_scene.m_HItInfo_YYF = hitinfo;
                return hitinfo;
            }


            // The polygon is made from the four pts corners, so the hit area follows the outline
            // built by lineToWindow.
            GraphicsPath graphicsPath = new GraphicsPath();
            graphicsPath.AddLines(pts);
            GraphicsPath re = graphicsPath;
            if (re.IsVisible((PointF)p)) 
            {
               hitinfo.m_hitstate = HIT_STATE.HIT;
               hitinfo.m_hitobject = this;                   
            }
            // A miss returns a fresh Hitinfo with its default state.
            return hitinfo;
		}

        /// <summary>
        /// A window counts as inside a selection rectangle when its centre point is, whatever its
        /// corners do.
        /// </summary>
        public override bool onhitrect(RectangleF selectrec)
        {
            GraphicsPath graphicsPath = new GraphicsPath();
            graphicsPath.AddRectangle(selectrec);
            GraphicsPath re = graphicsPath;
            bool ret = false;
            if (re.IsVisible((PointF)m_center))
            {
                ret = true;
            }
            return ret;
        }

        public System.Drawing.PointF[] WindowFourPts 
        {
         get { return pts; }
        }

		public override float getNearverticalPoint(PointH inpoint, ref PointH nearPoint)
		{
			return 0;
		}

        /// <summary>
        /// Opens the property form on this window and the scene; any changes are made by the form
        /// itself.
        /// </summary>
        public override void onProperty()
        {
            WindowPropertyForm formProperty = new WindowPropertyForm();
            formProperty.setwindow(this, m_scene);
            if (formProperty.ShowDialog() == DialogResult.OK)
            {
            }
        }

        public void setWall(ElteRel.Wall w)
        {
            this.m_wall = w;
        }
        public ElteRel.Wall getWall() 
        {
            return m_wall;
        }

        /// <summary>
        /// Draws onto the scene's window graphics and disposes that object afterwards, unlike
        /// draw(), which leaves the scene graphics open.
        /// </summary>
        public void DrawWin()
        {
            this.m_g = m_scene.getWinGraphics();
            inDraw();
            this.m_g.Dispose();
        }
        public override void draw()
        {
            m_g = m_scene.getGraphics();
            inDraw();
        }
        public override void New_DrawSmallMap(Graphics smallgrap, PointH center)
        {
            
        }
        /// <summary>
        /// Paints the hole quadrilateral first so the wall lines under the opening are covered,
        /// then draws the symbol on top.
        /// </summary>
        public void draw(Graphics g)
        {
            // Corners are added end1, end2, start2, start1, going around the opening across the
            // wall thickness.
            List<PointF> ltPt = new List<PointF>();
            ltPt.Add(this.getend1point());
            ltPt.Add(this.getend2point());
            ltPt.Add(this.getstart2point());
            ltPt.Add(this.getstart1point());
            GraphicsPath GP = new GraphicsPath();
            GP.AddLines(ltPt.ToArray());
            // Openings in virtual walls are filled light blue, all others white.
            if (this.getWall() != null && this.getWall().N_WallType == WallType.Virtual_Wall)
            {
                g.FillPath(new SolidBrush(Color.FromArgb(191, 239, 255)), GP);
            }
            else
            {
                g.FillPath(new SolidBrush(Color.FromArgb(255, 255, 255)), GP);
            }
            GP.Dispose();
            double d = Math.Round(this.m_windowAngle * 180 / Math.PI);
            m_window.Draw(g);

            //如果被选中的状态，显示引导线
            if (this.isSelected())
            {
                // When selected, marks the two endpoints that isHit lets the user grab.
                g.DrawEllipse(PageScaleHelper.ScalePen(g, new Pen(Color.FromArgb(27, 122, 252), 120)), new RectangleF(m_start.X - 60, m_start.Y - 60, 120, 120));
                g.DrawEllipse(PageScaleHelper.ScalePen(g, new Pen(Color.FromArgb(27, 122, 252), 120)), new RectangleF(m_end.X - 60, m_end.Y - 60, 120, 120));
                // The arrow runs 300 units from the centre at the window angle minus π/2, showing
                // which way the window faces.
                PointH tem = CalTool.New_CalPoint_ByAngAndLenth(this.Center, 300, (float)(this.WindowAngle - Math.PI / 2));
                Pen pen = PageScaleHelper.ScalePen(g, new Pen(Color.FromArgb(27, 122, 252), 100));
                pen.EndCap = LineCap.ArrowAnchor;
                g.DrawLine(pen, (PointF)this.Center, (PointF)tem);
            }
        }
        public override void DrawHouseImage(Graphics graph)
        {
            this.draw(graph);
        }
        void inDraw()
        {
            draw(m_g);
        }
		/// <summary>
		/// Bounds come from the four outline corners, converted to PointH for cal.check.
		/// </summary>
		public override RectangleF getRect()
		{
			PointH[] a = new PointH[pts.Length];

			for(int i=0;i<pts.Length;++i)
			{
				a[i] = new PointH(pts[i].X, pts[i].Y);
			}
			
			return cal.check(a);
		}
		/// <summary>
		/// Moves only the symbol and centre; the insertion point, endpoints and corners stay until
		/// lineToWindow runs.
		/// </summary>
		public override void Move(PointH p)
		{
			m_window.move(p);
            m_center = p.Clone();
            m_windowAngle = m_window.getAngle();
		}
        /// <summary>
        /// Translates the centre by the drag vector p − center, for example a drag from (0,0) to
        /// (50,0) moves (2000,100) to (2050,100), then updates the insertion point and rebuilds the
        /// footprint.
        /// </summary>
        public override void Move(PointH center, PointH p)
        {
            PointH tt = new PointH( p.X - center.X, p.Y - center.Y);
            this.m_center = new PointH(m_center.X + tt.X, m_center.Y + tt.Y);
            m_window.move(this.m_center);
            // The insertion point and endpoints pass through cal.CalVectorPoint; lineToWindow then
            // replaces m_start and m_end from the new insertion point when a wall is attached.
            this.m_insertpoint = cal.CalVectorPoint(center, p, m_insertpoint);
            this.m_start = cal.CalVectorPoint(center, p, m_start);
            this.m_end = cal.CalVectorPoint(center, p, m_end);
            lineToWindow();
        }
		/// <summary>
		/// Turns the symbol by the given amount and reads back its resulting absolute angle.
		/// </summary>
		public override void rotate(float angle)
		{
			m_window.angle(angle);
			m_windowAngle = m_window.getAngle();
        }
        /// <summary>
        /// Sets the symbol's absolute angle rather than adding to it, then reads it back.
        /// </summary>
        public void setAngle(float angle)
        {
            m_window.setAngle(angle);
            m_windowAngle = m_window.getAngle();
        }

		/// <summary>
		/// Reflects the insertion point, centre and endpoints about the given centre, then
		/// re-orients the window to its wall through JinXiagMove.
		/// </summary>
		public override void mirror(PointH center, Mirror_Type mirrortype = Mirror_Type.X_MIRROR)
        {
            // Each point is replaced by a clone before cal.mirror receives it, so objects that
            // held the old instance keep it.
            m_insertpoint = m_insertpoint.Clone();
            cal.mirror(center, m_insertpoint, mirrortype);
            m_center = m_center.Clone();
            cal.mirror(center, m_center, mirrortype);
            m_start = m_start.Clone();
            cal.mirror(center, m_start, mirrortype);
            m_end = m_end.Clone();
            cal.mirror(center, m_end, mirrortype);
            // Re-orientation is required because a reflected window may now sit nearer the other
            // face of the wall.
            JinXiagMove(m_center);
        }


        /// <summary>
        /// Points the window toward the wall face nearest to cur, moves the symbol there, then
        /// rebuilds this footprint and the wall outline; m_wall must be set.
        /// </summary>
        public void JinXiagMove(PointH cur)
        {
            ElteRel.Wall wall = m_wall;
            PointH start = new PointH();
            PointH end = new PointH();
            if (wall.DWType == 1)
            {
                start =wall.getStartpoint().Clone();
                end = wall.getEndpoint().Clone();
            }
            else
            {
                start = new PointH((wall.getstart1point().X + wall.getstart2point().X) / 2, (wall.getstart1point().Y + wall.getstart2point().Y) / 2);
                end = new PointH((wall.getend1point().X + wall.getend2point().X) / 2, (wall.getend1point().Y + wall.getend2point().Y) / 2);
            }

            // Direction of the wall's centre line, taken from its endpoints or from side-line
            // midpoints as in ActCommand.
            float df_angle = CalTool.GetLineAngle(start, end);
            int inside = 0;
            // Compares the distance from cur to each side line; nearer to side 1 sets inside to 1.
            if (CalTool.GetLengthPtToLine(wall.getstart1point(), wall.getend1point(), cur) < CalTool.GetLengthPtToLine(wall.getstart2point(), wall.getend2point(), cur))
            {
                inside = 1;
            }
            else
            {
                inside = 0;
            }
            //朝向 0 内，1 外
            if (inside == 0)
            {
                // The two choices differ by π, so the symbol flips to face the other way: for a
                // wall along +x (angle 0) it gets 2π or π.
                setAngle((float)Math.PI * 2 - df_angle);
            }
            else
            {
                setAngle((float)Math.PI * 1 - df_angle);
            }
            // Only the symbol moves; m_center is not updated here, and mirror has already set it.
            m_window.move(cur);
            lineToWindow();
            wall.DoorToPts();

        }

        /// <summary>
        /// Turns the symbol and every stored point of the footprint about the given centre, so
        /// corners stay in step without calling lineToWindow.
        /// </summary>
        public override void rotate(PointH center, float angle)
        {
            m_window.angle(center,angle);
            m_windowAngle = m_window.getAngle();
            cal.Angle(center, angle, m_center);
            cal.Angle(center, angle, m_start);
            cal.Angle(center, angle, m_end);
            if (m_insertpoint != null)
                cal.Angle(center, angle, m_insertpoint);
            cal.Angle(center, angle, m_start1);
            cal.Angle(center, angle, m_start2);
            cal.Angle(center, angle, m_end1);
            cal.Angle(center, angle, m_end2);
            //外包矩形的四点坐标
            if (pts != null)
            {
                // pts holds PointF values, so each corner is rotated through a temporary PointH
                // and its coordinates are written back into the array.
                for (int i = 0; i < pts.Count(); i++)
                {
                    PointF pt = pts[i];
                    PointH tmpPt=new PointH(pt.X,pt.Y);
                    cal.Angle(center, angle, tmpPt);
                    pts[i].X = tmpPt.X;
                    pts[i].Y = tmpPt.Y;
                }
            }
        }

        
        /// <summary>
        /// Rebuilds m_start, m_end, the four hole corners and pts from the insertion point, the
        /// width and the host wall; nothing changes when no wall is attached or the insertion point
        /// lies on the wall start.
        /// </summary>
        public void lineToWindow()
        {
            if (m_wall == null)
            {
                return;
            }

            PointH st = new PointH();
            PointH end = new PointH();           

            // DWType 1 walls use their own endpoints as the centre line; others use the side-line
            // midpoints.
            if (m_wall.DWType == 1)
            {
                st = m_wall.getStartpoint();
                end = m_wall.getEndpoint();
            }
            else
            {
                st = new PointH((m_wall.getstart1point().X + m_wall.getstart2point().X) / 2f,
                               (m_wall.getstart1point().Y + m_wall.getstart2point().Y) / 2f);
                end = new PointH((m_wall.getend1point().X + m_wall.getend2point().X) / 2f,
                                (m_wall.getend1point().Y + m_wall.getend2point().Y) / 2f);
            }
            PointH st2 = new PointH(), end2 = new PointH();
            
            // The unit direction along the wall is (insertion point − wall start) divided by this
            // distance.
            float MinusLenth = (float)CalTool.GetLineLength(m_insertpoint, st);

            // Below 0.001 the direction cannot be formed, so the previous geometry is kept.
            if (MinusLenth < 0.001) return;
            // Endpoints lie half the width either side of the insertion point: wall start (0,0),
            // insertion point (2000,0) and width 1200 give start (1400,0) and end (2600,0).
            end2.X = m_insertpoint.X + (m_insertpoint.X - st.X) * this.Windowwidth / (2*MinusLenth);
            end2.Y = m_insertpoint.Y + (m_insertpoint.Y - st.Y) * this.Windowwidth / (2*MinusLenth);
            st2.X = m_insertpoint.X - (m_insertpoint.X - st.X) * this.Windowwidth / (2 * MinusLenth);
            st2.Y = m_insertpoint.Y - (m_insertpoint.Y - st.Y) * this.Windowwidth / (2 * MinusLenth);
            this.m_start = st2;
            this.m_end = end2;
            // (mCos, mSin) is the wall normal scaled to half the wall width; m_width must be
            // non-zero since the endpoint gap, which equals the width, is divided by it.
            float mCos = -(m_end.Y - m_start.Y) * m_wall.wallwidth / (m_width * 2);
            float mSin = -(m_end.X - m_start.X) * m_wall.wallwidth / (m_width * 2);

            // Side 2 corners are offset one way and side 1 the other: with wall width 240 the
            // example gives start2 (1400,−120), start1 (1400,120), end1 (2600,120), end2
            // (2600,−120).
            this.m_start2.X = m_start.X - mCos;
            this.m_start2.Y = m_start.Y + mSin;
            this.m_end2.X = m_end.X - mCos;
            this.m_end2.Y = m_end.Y + mSin;
            this.m_start1.X = m_start.X + mCos;
            this.m_start1.Y = m_start.Y - mSin;
            this.m_end1.X = m_end.X + mCos;
            this.m_end1.Y = m_end.Y - mSin;

            //外框矩形，逆时针赋值this.pts[]
            PointF footpoint = new PointF();
            // When the symbol's centre sits on the opening line, the outline is simply the hole
            // across the wall thickness.
            if (CalTool.GetLengthPtToLine(m_start, m_end, Window.Center) == 0)
            {
                this.pts[0] = this.m_start1;
                this.pts[1] = this.m_end1;
                this.pts[2] = this.m_end2;
                this.pts[3] = this.m_start2;
            }
            else
            {
                // Otherwise the outline is a rectangle of WindowThickness depth centred on
                // Center's offset from the line, with distance and foot taken from the symbol's
                // centre.
                float ldMin = CalTool.GetLengthPtToLine(m_start, m_end, Window.Center);
                footpoint = CalTool.GetClosePt(m_start, m_end, Window.Center);
                // Each corner is Center plus the endpoint's offset from the foot, plus or minus
                // half the thickness along the normal: start (1400,0), end (2600,0), Center
                // (2000,100), thickness 80 give (1400,140), (2600,140), (2600,60) and (1400,60).
                PointF start1 = new PointF(Center.X + ((Center.X - footpoint.X) * WindowThickness) / (2 * ldMin) + m_start.X - footpoint.X, Center.Y + ((Center.Y - footpoint.Y) * WindowThickness) / (2 * ldMin) + m_start.Y - footpoint.Y);
                PointF end1 = new PointF(Center.X + ((Center.X - footpoint.X) * WindowThickness) / (2 * ldMin) + m_end.X - footpoint.X, Center.Y + ((Center.Y - footpoint.Y) * WindowThickness) / (2 * ldMin) + m_end.Y - footpoint.Y);
                PointF start2 = new PointF(Center.X + ((footpoint.X - Center.X) * WindowThickness) / (2 * ldMin) + m_start.X - footpoint.X, Center.Y + ((footpoint.Y - Center.Y) * WindowThickness) / (2 * ldMin) + m_start.Y - footpoint.Y);
                PointF end2f = new PointF(Center.X + ((footpoint.X - Center.X) * WindowThickness) / (2 * ldMin) + m_end.X - footpoint.X, Center.Y + ((footpoint.Y - Center.Y) * WindowThickness) / (2 * ldMin) + m_end.Y - footpoint.Y);
                pts[0] = start1;
                pts[1] = end1;
                pts[2] = end2f;
                pts[3] = start2;
            } 
        }
        /// <summary>
        /// These four getters return the hole corners set by lineToWindow, loadfromxml or rotate,
        /// and draw(Graphics) reads them to paint the opening.
        /// </summary>
        public PointH getend1point()
        {
            return m_end1;
        }
        public PointH getend2point()
        {
            return m_end2;
        }
        public PointH getstart1point()
        {
            return m_start1;
        }
        public PointH getstart2point()
        {
            return m_start2;
        }

		/// <summary>
		/// Scales only the symbol; m_width and m_thickness are left as they are.
		/// </summary>
		public override void scale(float scalex,float scaley)
		{
			m_window.Scale(scalex, scaley);
		}
		public override void scale(float scale)
		{
            Window.Scale(scale);
		}
        /// <summary>
        /// Moves the symbol by the vector it returns and shifts the centre by the same amount; the
        /// insertion point and corners are not changed.
        /// </summary>
        public void YYF_Move(PointH newpt, PointH olept)
        {
           PointH  vpter = m_window.VALLELIA_Move(newpt, olept);
           m_center = new PointH(m_center.X + vpter.X, m_center.Y + vpter.Y);
        }
        /// <summary>
        /// Resizes the symbol's body rect about the given centre and stores the new width,
        /// thickness and centre; corners follow only after a later lineToWindow.
        /// </summary>
        public void YYF_Setscale(float W, float H, PointH center)
        {
            PointH p = m_window.VALLELIA_SetetBodyRect(W, H, center);
            Windowwidth = W;
            WindowThickness = H;
            Center = center;
        }

        /// <summary>
        /// Removes the window from its wall's window list, so the wall must be set.
        /// </summary>
        public override void Delete()
        {
            this.getWall().RemoveWindow(this);
        }        

        /// <summary>
        /// Loads a PNG into N_Info_image, returning false when the file is missing or the path does
        /// not contain ".png"; the test is a substring match on the whole path.
        /// </summary>
        public bool New_LoadImg(string imgFilePath)
        {
            if (File.Exists(imgFilePath))
            {
                if (imgFilePath.Contains(".png"))
                {
                    // GDI+ needs the source stream for the lifetime of an image made from it, so
                    // the image is copied into a new Bitmap, letting the stream be closed and the
                    // temporary image disposed.
                    FileStream fs = new FileStream(imgFilePath, FileMode.Open, FileAccess.Read);
                    using (System.Drawing.Image img = System.Drawing.Image.FromStream(fs))
                        this.N_Info_image = new Bitmap(img);
                    fs.Close();
                }
                else
                {
                    return false;
                }
                return true;
            }
            else
            {
                return false;
            }
        }
	}
}
