/*
 * Models a balcony set into a wall of a 2D floor-plan scene. It keeps an underlying BaseDraw
 * graphic plus derived geometry: an insert point on the wall centreline, start and end points
 * spanning the balcony width, four points offset to the two wall faces, and a four-point outline
 * pts. loadfromxml reads attributes and the graphic file, then scales, rotates and moves the
 * graphic. ActCommand("init") later resolves the stored wall ID, projects the centre onto the wall
 * line and calls lineToBalcony, which rebuilds the span and outline and, for the two arc kinds
 * named in m_objname, calls init to compute the radius, angles and points that draw(Graphics)
 * uses. clone copies state, registers the copy with the cloned wall and refreshes that wall's
 * polygon; savetoxml writes the attributes back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ScenseBase;
using System.Xml;
using System.Drawing;
using System.Drawing.Drawing2D;
using TorriRen;
using PrisaRel;
using ElteRel;

namespace SelbeRio
{
    /// <summary>
    /// The constructor sets the class name "BALCONY" and object type BALCONY. Fields below depend
    /// on one another: m_start, m_end, the four face points and pts are all produced from m_wall,
    /// m_insertpoint, m_width, m_thickness and m_center by lineToBalcony, so code that changes
    /// those inputs usually has to call lineToBalcony afterwards.
    /// </summary>
    public class BALCONY : DrawObject
    {
        private string m_objname = "";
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
        /// Filled by loadfromxml from the "balcony" element under the group "base_object_balcony"
        /// and written back under the same group by savetoxml; clone copies every inner dictionary
        /// so edits on the copy do not reach this instance.
        /// </summary>
        public Dictionary<string, Dictionary<string, string>> N_OtherInfos = new Dictionary<string, Dictionary<string, string>>();//保存DOC里没有的ele到otherdata里面
        private BALCONY_TYPE m_balconyType = BALCONY_TYPE.COMMON_BALCONY;//对象类型
        private float m_balconyAngle = 0.0f;//窗户角度，垂直墙为0
        /// <summary>
        /// Wraps m_movestate; clone copies it, but savetoxml and loadfromxml do not store it.
        /// </summary>
        public int BalconyMove//是否跟随墙体移动
        {
            get
            {
                return m_movestate;
            }
            set
            {
                m_movestate = value;
            }
        }
        private int m_movestate = 0;
        /// <summary>
        /// Point on the wall centreline that the balcony span is centred on; ActCommand("init")
        /// sets it by projecting m_center onto the wall line, and lineToBalcony measures its
        /// distance from the wall start.
        /// </summary>
        private PointH m_insertpoint = new PointH(0, 0);//插入点
        private PointH m_center = new PointH(0, 0);//BODY BOX 的中心位置,BBOX的中心可能不是几何中心所以重新定义几何中心
        /// <summary>
        /// When null, lineToBalcony returns without computing anything and savetoxml omits both
        /// wall ID attributes.
        /// </summary>
        private Wall m_wall = null;//插入的墙体,垂直墙体为NULL
        /// <summary>
        /// Full span along the wall: lineToBalcony places m_start and m_end half of this value on
        /// each side of m_insertpoint.
        /// </summary>
        private float m_width = 0.0f;//阳台的宽度=width
        public float Balconywidth
        {
            get
            {
                return m_width;
            }
            set
            {
                m_width=value;
            }
        }
        /// <summary>
        /// Saved and loaded as the "length" attribute; loadfromxml scales the graphic's body height
        /// to it, and lineToBalcony and init use it as the depth away from the wall.
        /// </summary>
        private float m_thickness = 80.0f;//阳台的厚度=DEPTH
         
        public float BalconyThickness
        {
            get { return m_thickness; }
            set { m_thickness = value; }
        }
        private float m_height = 1500;//阳台的高度=height
        public float BalconyHeight
        {
            get { return m_height; }
            set { m_height = value; }
        }
        /// <summary>
        /// Read from and written to the "kkheight" attribute and copied by clone; no geometry in
        /// this class uses it.
        /// </summary>
        private float m_kkheight = 1500;//阳台的高度=height
        public float BalconyKKheight
        {
            get { return m_kkheight; }
            set { m_kkheight = value; }
        }
        /// <summary>
        /// String form of the wall's object ID taken from "assowallID"; ActCommand("init") runs
        /// long.Parse on it, which throws if the attribute was empty or missing.
        /// </summary>
        private string m_wallid = "";
        /// <summary>
        /// Graphic read from the product XML named by objCNname; scale, rotate, setAngle and Move
        /// act on it, and m_balconyAngle is read back from it after each change rather than being
        /// set directly.
        /// </summary>
        private BaseDraw m_balcony = new BaseDraw();//底层图元
       

        /// <summary>
        /// Both span endpoints are set by lineToBalcony, shifted by Move(center, p) and mirrored by
        /// mirror; isHit tests within 120 units of each.
        /// </summary>
        public PointH startPt
        {
            get { return m_start; }
        }
        public PointH endPt
        {
            get { return m_end; }
        }
        /// <summary>
        /// The ...1 points are offset from m_start/m_end by half the wall width to one side and the
        /// ...2 points to the other; draw fills the quad end1, end2, start2, start1 as the opening
        /// in the wall.
        /// </summary>
        public PointH getend1point()
        {
            return this.m_end1;
        }
        public PointH getend2point()
        {
            return this.m_end2;
        }
        public PointH getstart1point()
        {
            return this.m_start1;
        }
        public PointH getstart2point()
        {
            return this.m_start2;
        }
         
         
       
         
        
        public void setWall(Wall w)
        {
            m_wall = w;
        }
        public Wall getWall()
        {
            return m_wall;
        }
         
        public string N_Info = "";
        public Dictionary<string, string> N_Info_Message = new Dictionary<string, string>();
        public System.Drawing.Image N_Info_image =  null;//对象的缩略图
        /// <summary>
        /// lineToBalcony fills it either with the four face points or with a thickness-wide
        /// rectangle built around Center; pts[2] and pts[3] are then the side nearer the wall,
        /// which init relies on. isHit, getRect and savetoxml all read it.
        /// </summary>
        public PointF[] pts = new PointF[4];//外轮廓 左上 右上 右下 左下
        public PointH insertPt
        {
            get { return m_insertpoint; }
            set { m_insertpoint = value; }
        }
        public float BalconyAngle
        {
            get
            {
                return m_balconyAngle;
            }
            set
            {
                m_balconyAngle = value;
            }
        }
         
        /// <summary>
        /// Kept from one lineToBalcony call to the next; when lineToBalcony returns early these
        /// keep their previous values.
        /// </summary>
        private PointH m_start = new PointH();
        private PointH m_start1 = new PointH();
        private PointH m_start2 = new PointH();
         
        private PointH m_end = new PointH();
        private PointH m_end1 = new PointH();
        private PointH m_end2 = new PointH();

        public PointF[] BalconyFourPts
        {
            get { return pts; }
        }
        public BALCONY_TYPE BalconyType
        {
            get { return m_balconyType; }
            set { m_balconyType = value; }
        }
        public BaseDraw Balcony
        {
            get { return m_balcony; }
            set { m_balcony = value; }
        }
        public PointH Center
        {
            get { return m_center; }
            set { m_center = value; }
        }

        /// <summary>
        /// Arc-drawing state written by init and read by draw: middleR is the inner arc radius and
        /// the angle fields are in degrees, since Graphics.DrawArc takes degrees.
        /// </summary>
        float middleR = 0;
        float deltaangle = 0;
        float deltatest = 0;
        System.Drawing.Color wallcolor;
        System.Drawing.Color linecolor;
        float linewidth = 0;
        float wallwidth = 0;
        /// <summary>
        /// HQangle is in radians, BalconyAngle minus π/2; HQanglenumber is the same angle in
        /// degrees and is the centre angle the arc start and end angles are spread around.
        /// </summary>
        float HQangle = 0;
        float HQanglenumber = 0;
        float HQstartangle1 = 0;
        float HQendangle1 = 0;
        float HQstartangle2 = 0;
        float HQendangle2 = 0;
        /// <summary>
        /// Centre of the arcs; init places it from the midpoint of pts[2] and pts[3], and
        /// rotate(center, angle) turns it in place.
        /// </summary>
        PointH HQwallcenter = new PointH();

        
        /// <summary>
        /// Points where the radial edges meet the inner arc (…1) and the outer arc (…2) on the
        /// first side of the centre angle.
        /// </summary>
        PointH HQstart1 = new PointH();
        PointH HQstart2 = new PointH();
        PointH HQend1 = new PointH();
        PointH HQend2 = new PointH();

        /// <summary>
        /// The same pairs of inner and outer points for the second side of the centre angle.
        /// </summary>
        PointH HQstart11 = new PointH();
        PointH HQstart21 = new PointH();
        PointH HQend11 = new PointH();
        PointH HQend21 = new PointH();

        public int maxKK = 0;

        public BALCONY(Scene sc, string name)
            : base(sc, name)
        {
            ClassName = "BALCONY";
            settype(Object_Type.BALCONY);
        }

        /// <summary>
        /// Order matters here: the wall must be set and pts copied before lineToBalcony runs, and
        /// the copy is registered with CloneWall before DoorToPts rebuilds that wall's outline.
        /// CloneWall is the result of FindCloneByFater for this balcony's wall and is used without
        /// a null check, so clone requires a counterpart wall to exist.
        /// </summary>
        public override DrawObject clone()
        {
            BALCONY newBALCONY = new BALCONY(m_scene, m_name);
            CopyBase(newBALCONY);

            // The graphic is cloned rather than shared, so scaling or moving the copy leaves this
            // balcony's graphic alone.
            newBALCONY.Balcony = this.Balcony.clone();
            Wall CloneWall = (Wall)m_scene.getcurhouse().FindCloneByFater(getWall());
            newBALCONY.setWall(CloneWall);
            newBALCONY.m_balconyType = m_balconyType;
            newBALCONY.m_balconyAngle = m_balconyAngle;
            newBALCONY.m_center = m_center.Clone();
            newBALCONY.m_insertpoint = m_insertpoint.Clone();


            newBALCONY.m_movestate = m_movestate;
            newBALCONY.m_width = m_width;
            newBALCONY.m_thickness = m_thickness;
            newBALCONY.m_height = m_height;
            newBALCONY.pts = this.pts; 
            newBALCONY.m_wallid = m_wallid;

            if (pts != null)
                if (pts.Count() > 0)
                {
                    // A new array is allocated because PointF is a struct; rotate writes into pts
                    // elements in place, and a shared array would move both balconies.
                    newBALCONY.pts = new PointF[pts.Count()];
                    for (int ii = 0; ii < pts.Count(); ii++)
                    {
                        newBALCONY.pts[ii] = this.pts[ii];
                    }
                }
            newBALCONY.m_wallid = m_wallid;
            

            newBALCONY.BalconyThickness = BalconyThickness;
            newBALCONY.objCNname = objCNname;
            newBALCONY.m_kkheight = m_kkheight;
            newBALCONY.N_Info = N_Info;
            // Both dictionaries are rebuilt, the outer one with new inner dictionaries, so the
            // copy's info can be edited independently.
            newBALCONY.N_Info_Message = new Dictionary<string, string>(N_Info_Message);
            newBALCONY.N_OtherInfos = N_OtherInfos.ToDictionary(kv => kv.Key, kv => new Dictionary<string, string>(kv.Value));
            // m_start, m_end and the face points are not copied above; this call regenerates them
            // from the cloned wall and the copied insert point, unless the insert point sits
            // within 0.01 of the wall start.
            newBALCONY.lineToBalcony();
            // 加到墙体, 向墙体登记
            CloneWall.addBalcony(newBALCONY);

            //根据移动后的门窗重新设置墙体的多边形
            CloneWall.DoorToPts();
            // The returned copy is already registered with its wall; callers do not add it again.
            return newBALCONY;
        }
        /// <summary>
        /// Only "init" is handled; any other command string leaves the balcony unchanged. It must
        /// run after loadfromxml, because only then is m_wallid set and the scene able to return
        /// the wall for it.
        /// </summary>
        public override void ActCommand(string strcommand)
        {
            if(strcommand=="init")
            {
                // Throws if the ID is not a number; GetObjectByID's result is cast and used
                // directly, so the wall must already exist in the scene.
                long wallid = long.Parse(m_wallid);
                m_wall = (Wall)m_scene.GetObjectByID(wallid);
                PointH start = new PointH();
                PointH end = new PointH();
                // Type 1 uses the wall's own start and end; other walls use the midpoints of the
                // two faces, e.g. start1 (0,0) and start2 (0,240) give a start of (0,120).
                if(m_wall.DWType==1)//直墙
                {
                    start = m_wall.getStartpoint();
                    end = m_wall.getEndpoint();
                }
                else
                {
                    start = new PointH((m_wall.getstart1point().X + m_wall.getstart2point().X) / 2, (m_wall.getstart1point().Y + m_wall.getstart2point().Y) / 2);
                    end = new PointH((m_wall.getend1point().X + m_wall.getend2point().X) / 2, (m_wall.getend1point().Y + m_wall.getend2point().Y) / 2);
                }
                // Projects the loaded centre onto the start–end line, so the insert point lies on
                // the wall line even if m_center is offset from it.
                m_insertpoint = CalTool.GetClosePt(start, end, m_center,false);
                lineToBalcony();
                // lineToBalcony already calls init() for curved kinds unless it returned early at
                // the wall start. Only in that case is init() called here.
                if((m_objname=="弧形带窗阳台"|| m_objname == "弧形无窗阳台") && (float)(CalTool.GetLineLength(m_insertpoint, start)) <= 0.01f)
                {
                    init();
                }
                 
            }
         
        }
        /// <summary>
        /// Returns false on any exception, but fields already assigned before the failure keep
        /// their new values. The wall is not looked up here; ActCommand("init") does that later
        /// from m_wallid.
        /// </summary>
        public override bool loadfromxml(XmlNode Module)
        {
            try
            {
                LoadBaseXml((XmlElement)Module);

                XmlElement xe = (XmlElement)Module.SelectSingleNode("balcony");

                // Elements in the balcony node that this method does not read are kept in
                // N_OtherInfos so savetoxml can write them back.
                var dic = XMLHelper.New_GetOtherData(xe, "");
                XMLHelper.New_GetOtherDatas(N_OtherInfos, "base_object_balcony", dic);

                m_balconyType = (BALCONY_TYPE)int.Parse(xe.GetAttribute("type"));
                m_balconyAngle = float.Parse(xe.GetAttribute("angle"));
                m_center = PointTool.getPoint("position", xe, ',');

                // The Info attribute is a comma list of key=value pairs;
                // "PartsName=A,PartsNumber=7" yields two entries. A repeated key keeps its first
                // value, and parsing stops at the first piece with no "=".
                string str_Info = xe.GetAttribute("Info");
                if (str_Info != "")
                {
                    N_Info = str_Info;
                    string[] strary_Info = str_Info.Split(',');
                    foreach (string str in strary_Info)
                    {
                        string[] sss_Info = str.Split('=');
                        if (sss_Info.Length > 1)
                        {
                            if (!N_Info_Message.Keys.Contains(sss_Info[0]))
                            {
                                N_Info_Message.Add(sss_Info[0], sss_Info[1]);
                            }
                        }
                        else
                            break;
                    }
                
                }
                    
                // float.Parse on a missing attribute throws, which ends the load with false.
                m_width = float.Parse(xe.GetAttribute("width"));
                m_thickness = float.Parse(xe.GetAttribute("length"));
                m_height = float.Parse(xe.GetAttribute("height"));
                m_kkheight = float.Parse(xe.GetAttribute("kkheight"));
                objCNname = xe.GetAttribute("pid3D");
                m_wallid = xe.GetAttribute("assowallID");

                XmlElement object2dSelf = (XmlElement)Module.SelectSingleNode("object2dSelf");
                XmlNodeList list = object2dSelf.SelectNodes("balconypt");
                // Needs at least four balconypt nodes under object2dSelf; fewer makes list[i] null
                // and the cast or read throws, returning false.
                pts[0] = (PointF)PointTool.getPoint("pos", (XmlElement)list[0], ',');
                pts[1] = (PointF)PointTool.getPoint("pos", (XmlElement)list[1], ',');
                pts[2] = (PointF)PointTool.getPoint("pos", (XmlElement)list[2], ',');
                pts[3] = (PointF)PointTool.getPoint("pos", (XmlElement)list[3], ',');

                // The graphic file path is the application path, then \product\dwg\, then
                // objCNname plus ".xml".
                string filename = m_scene.getAppPath() + "\\product\\dwg\\" + objCNname + ".xml";
                m_balcony.LoadXML(filename);
                float w = m_width / m_balcony.BodyRect.Width;

                // Scales the graphic so its body matches the stored size: width 3000 over a body
                // width of 1500 gives factor 2. The order scale, rotate, then Move places the
                // resized, turned graphic at m_center.
                scale(m_width / m_balcony.BodyRect.Width, m_thickness / m_balcony.BodyRect.Height);
                rotate(m_balconyAngle);
                Move(m_center);
                return true;
            }
            catch (Exception)
            {
                return false;
            }


        }
        /// <summary>
        /// Mirrors loadfromxml: the same element and attribute names are used, thickness is written
        /// as "length", Info only when non-empty and the wall ID only when a wall is set.
        /// </summary>
        public override XmlNode savetoxml(XmlDocument outdoc)
        {
            XmlElement module = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "object", "");

            SavetBaseXml(module);

            XmlElement balcony = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "balcony", "");
            XMLHelper.New_SetOtherData(balcony, "base_object_balcony", N_OtherInfos);
            module.AppendChild(balcony);
            
            balcony.SetAttribute("type", ((int)m_balconyType).ToString());
            balcony.SetAttribute("angle", m_balconyAngle.ToString());
            balcony.SetAttribute("position", PointTool.getPoint(m_center, ','));
            balcony.SetAttribute("width", m_width.ToString());
            balcony.SetAttribute("length", m_thickness.ToString());
            balcony.SetAttribute("height", m_height.ToString());
            if (N_Info != "")
            {
                balcony.SetAttribute("Info", N_Info);
            }
            balcony.SetAttribute("kkheight", m_kkheight.ToString());
            balcony.SetAttribute("pid3D", objCNname);
            if (m_wall != null)
                balcony.SetAttribute("assowallID", m_wall.getObjectID().ToString());

            // The hole element stores the insert point and the four face points; loadfromxml in
            // this class does not read it back.
            XmlElement hole = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "hole", "");
            module.AppendChild(hole);
            hole.SetAttribute("center", PointTool.getPoint(m_insertpoint, ','));
            hole.SetAttribute("start1", PointTool.getPoint(m_start1, ','));
            hole.SetAttribute("end1", PointTool.getPoint(m_end1, ','));
            hole.SetAttribute("start2", PointTool.getPoint(m_start2, ','));
            hole.SetAttribute("end2", PointTool.getPoint(m_end2, ','));


            // top, base and rail are written with the same literal values for every balcony,
            // independent of its state.
            XmlElement top = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "top", "");
            module.AppendChild(top);
            top.SetAttribute("length", "400");
            top.SetAttribute("width", "300");

            XmlElement ybase = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "base", "");
            module.AppendChild(ybase);
            ybase.SetAttribute("offset", "0");
            ybase.SetAttribute("length", "3200");
            ybase.SetAttribute("width", "1200");

            XmlElement rail = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "rail", "");
            module.AppendChild(rail);
            rail.SetAttribute("has", "1,1");

            XmlElement object2dSelf = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "object2dSelf", "");
            module.AppendChild(object2dSelf);
            XmlElement wallid = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "wallid", "");
            object2dSelf.AppendChild(wallid);
            if (m_wall != null) 
                wallid.SetAttribute("wallid", m_wall.getObjectID().ToString());
            // Points are written in pts order, which is the order loadfromxml reads them back into
            // pts[0] to pts[3].
            foreach (PointF pt in pts)
            {
                XmlElement bpt = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "balconypt", "");
                object2dSelf.AppendChild(bpt);
                bpt.SetAttribute("pos", PointTool.getPoint(new PointH((float)pt.X, (float)pt.Y), ','));
            }

            return module;
        }
        /// <summary>
        /// Checks in priority order: within 120 units of m_start, then of m_end, then inside the
        /// outline pts. A point 100 units from m_start returns HIT_POINT at m_start even if it is
        /// also inside the outline. Only endpoint hits are stored in m_scene.m_HItInfo_YYF; a miss
        /// returns a fresh Hitinfo with its default state.
        /// </summary>
        public override Hitinfo isHit(PointH p, float w = 10, bool bAddSelect = true)
        {
            Hitinfo iif = new Hitinfo();
            double dlength = CalTool.GetLineLength(p, m_start);
            if (dlength <= 120)//暂时假设60是捕捉点的大小
            {
                iif.m_hitstate = HIT_STATE.HIT_POINT;//捕捉到端点1
                iif.m_hitobject = this;
                iif.m_hitpoint = m_start;
                m_scene.m_HItInfo_YYF = iif;
                return iif;
            }
            double dlength1 = CalTool.GetLineLength(p, m_end);
            if (dlength1 <= 120)//暂时假设60是捕捉点的大小
            {
                iif.m_hitstate = HIT_STATE.HIT_POINT;//捕捉到端点2
                iif.m_hitobject = this;
                iif.m_hitpoint = m_end;
                m_scene.m_HItInfo_YYF = iif;
                return iif;
            }
            
             
            GraphicsPath gp = new GraphicsPath();
            // AddLines builds an open figure, but IsVisible tests the filled area, which closes
            // the four points into a quadrilateral.
            gp.AddLines(pts);
            GraphicsPath myregion = gp;


            if (myregion.IsVisible(p))
            {
                iif.m_hitstate = HIT_STATE.HIT_OBJECT;
                iif.m_hitobject = this;
            }
            return iif;
        }
        /// <summary>
        /// 矩形框选方法
        /// </summary>
        /// <param name="selectrec"></param>
        /// <returns></returns>
        public override bool onhitrect(RectangleF selectrec)
        {
            GraphicsPath gp = new GraphicsPath();
            gp.AddRectangle(selectrec);
            GraphicsPath myregion = gp;
            bool bRet = false;
            if (myregion.IsVisible(m_center))
            {
                bRet = true;
            }
            return bRet;
        }
        public override float getNearverticalPoint(PointH inpoint, ref PointH nearPoint)
        {
            float dRet = 0;//最短距离
            return dRet;
        }
         
        /// <summary>
        /// Opens the property dialog modally and hands it this balcony and the scene.
        /// </summary>
        public override void onProperty()
        {
            BalconyPropertyForm wpf = new BalconyPropertyForm();
            wpf.setbalcony(this, m_scene);
            if (wpf.ShowDialog() == DialogResult.OK)
            { 
            }
        }
        /// <summary>
        /// 直接在DWG上绘制
        /// </summary>
        public void DrawWin()
        {
            m_g = m_scene.getWinGraphics();
            inDraw();
            m_g.Dispose();
        }
        /// <summary>
        /// 直接在GDI上绘制
        /// </summary>
        public override void draw()
        {
            m_g = m_scene.getGraphics();
            inDraw();
        }
        /// <summary>
        /// Fills the wall opening, light blue on a virtual wall and white otherwise, then draws
        /// either the loaded graphic or, for the two arc kinds, the arcs computed by init. The
        /// selection overlay is drawn only when m_objname is "阳台".
        /// </summary>
        public void draw(Graphics g)
        {

            List<PointF> pointlist = new List<PointF>();
            pointlist.Add(getend1point());
            pointlist.Add(getend2point());
            pointlist.Add(getstart2point());
            pointlist.Add(getstart1point());
            //填充阳台内区域
            GraphicsPath gpWallRect = new GraphicsPath();
            gpWallRect.AddLines(pointlist.ToArray());
            if (getWall() != null && getWall().N_WallType == PrisaRel.WallType.Virtual_Wall)//窗上墙
            {
                g.FillPath(new System.Drawing.SolidBrush(Color.FromArgb(191, 239, 255))   , gpWallRect);
            }
            else//正常填充
            {

                g.FillPath(new System.Drawing.SolidBrush(Color.FromArgb(255, 255, 255)), gpWallRect);
            }
            gpWallRect.Dispose();             



            if (m_objname != "弧形带窗阳台" && m_objname != "弧形无窗阳台")
            {
                m_balcony.Draw(g);
            }
            if (m_objname == "弧形带窗阳台" || m_objname == "弧形无窗阳台")
            {
                // Arc drawing depends on init having run; before that middleR, deltaangle and the
                // HQ points are still zero.
                Pen MPen = new Pen(linecolor, linewidth);
                SolidBrush msb = new SolidBrush(wallcolor);
                if (m_objname == "弧形带窗阳台")
                {
                    GraphicsPath path = new GraphicsPath();
                    // First side: a ring sector between radius middleR and middleR + wallwidth,
                    // inner arc from HQstartangle1 sweeping deltaangle/2, closed by the radial
                    // edges end1–end2 and start2–start1; the outer arc sweep is widened by
                    // deltatest so it meets HQstart2.
                    path.AddArc(HQwallcenter.X - middleR, HQwallcenter.Y - middleR, middleR * 2, middleR * 2, HQstartangle1, deltaangle / 2);
                    path.AddLine(HQend1, HQend2);
                    path.AddArc(HQwallcenter.X - (middleR + wallwidth), HQwallcenter.Y - (middleR + wallwidth), (middleR + wallwidth) * 2, (middleR + wallwidth) * 2, HQendangle1, -(deltaangle / 2 + deltatest));
                    path.AddLine(HQstart2, HQstart1);
                    g.FillPath(msb, path);

                    g.DrawLine(MPen, HQend2, HQend1);
                    // The start edge is painted in wall colour with a pen 50 times the line width.
                    Pen HQStartPen = new Pen(wallcolor,linewidth*50);
                    g.DrawLine(HQStartPen, HQstart2, HQstart1);
                    g.DrawArc(MPen, HQwallcenter.X - middleR, HQwallcenter.Y - middleR, middleR * 2, middleR * 2, HQstartangle1, deltaangle / 2);
                    g.DrawArc(MPen, HQwallcenter.X - (middleR + wallwidth), HQwallcenter.Y - (middleR + wallwidth), (middleR + wallwidth) * 2, (middleR + wallwidth) * 2, HQendangle1, -(deltaangle / 2 + deltatest));

                    // Second side mirrors the first around the centre angle, with every sweep sign
                    // reversed.
                    GraphicsPath path2 = new GraphicsPath();
                    path2.AddArc(HQwallcenter.X - middleR, HQwallcenter.Y - middleR, middleR * 2, middleR * 2, HQstartangle2, -deltaangle / 2);
                    path2.AddLine(HQend11, HQend21);
                    path2.AddArc(HQwallcenter.X - (middleR + wallwidth), HQwallcenter.Y - (middleR + wallwidth), (middleR + wallwidth) * 2, (middleR + wallwidth) * 2, HQendangle2, deltaangle / 2 + deltatest);
                    path2.AddLine(HQstart21, HQstart11);
                    g.FillPath(msb, path2);

                    g.DrawLine(MPen, HQend21, HQend11);
                   
                    g.DrawLine(HQStartPen, HQstart21, HQstart11);
                    g.DrawArc(MPen, HQwallcenter.X - middleR, HQwallcenter.Y - middleR, middleR * 2, middleR * 2, HQstartangle2, -deltaangle / 2);
                    g.DrawArc(MPen, HQwallcenter.X - (middleR + wallwidth), HQwallcenter.Y - (middleR + wallwidth), (middleR + wallwidth) * 2, (middleR + wallwidth) * 2, HQendangle2, deltaangle / 2 + deltatest);
                                       
                      // Five concentric arcs at 0, 1/4, 2/4, 3/4 and the full wall width span the
                      // middle deltaangle, from HQendangle1 to HQendangle2.
                      g.DrawArc(MPen, HQwallcenter.X - middleR, HQwallcenter.Y - middleR, middleR * 2, middleR * 2, HQendangle1, deltaangle);
                     g.DrawArc(MPen, HQwallcenter.X - (middleR + wallwidth / 4), HQwallcenter.Y - (middleR + wallwidth / 4), (middleR + wallwidth / 4) * 2, (middleR + wallwidth / 4) * 2, HQendangle1, deltaangle);
                     g.DrawArc(MPen, HQwallcenter.X - (middleR + wallwidth * 2 / 4), HQwallcenter.Y - (middleR + wallwidth * 2 / 4), (middleR + wallwidth * 2 / 4) * 2, (middleR + wallwidth * 2 / 4) * 2, HQendangle1, deltaangle);
                      g.DrawArc(MPen, HQwallcenter.X - (middleR + wallwidth * 3 / 4), HQwallcenter.Y - (middleR + wallwidth * 3 / 4), (middleR + wallwidth * 3 / 4) * 2, (middleR + wallwidth * 3 / 4) * 2, HQendangle1, deltaangle);
                      g.DrawArc(MPen, HQwallcenter.X - (middleR + wallwidth), HQwallcenter.Y - (middleR  + wallwidth), (middleR + wallwidth ) * 2, (middleR  + wallwidth ) * 2, HQendangle1, deltaangle);
                }
                else
                {
                    // The kind without window draws one band sweeping 2·deltaangle from
                    // HQstartangle1 to HQstartangle2, closed by the two start edges.
                    GraphicsPath path = new GraphicsPath();
                    path.AddArc(HQwallcenter.X - middleR, HQwallcenter.Y - middleR, middleR * 2, middleR * 2, HQstartangle1, deltaangle * 2);
                    path.AddLine(HQstart11, HQstart21);
                    path.AddArc(HQwallcenter.X - (middleR + wallwidth), HQwallcenter.Y - (middleR + wallwidth), (middleR + wallwidth) * 2, (middleR + wallwidth) * 2, HQstartangle2 + deltatest, -(deltaangle * 2 + deltatest * 2));
                    path.AddLine(HQstart2, HQstart1);
                    g.FillPath(msb, path);
                    Pen HQStartPen = new Pen(wallcolor, linewidth*50);
                    g.DrawLine(HQStartPen, HQstart2, HQstart1);
                    g.DrawLine(HQStartPen, HQstart21, HQstart11);
                    g.DrawArc(MPen, HQwallcenter.X - middleR, HQwallcenter.Y - middleR, middleR * 2, middleR * 2, HQstartangle1, deltaangle * 2);
                    g.DrawArc(MPen, HQwallcenter.X - (middleR + wallwidth), HQwallcenter.Y - (middleR + wallwidth), (middleR + wallwidth) * 2, (middleR + wallwidth )* 2, HQstartangle2 + deltatest, -(deltaangle * 2 + deltatest * 2));
                }
            }
            if (isSelected())//选中绘制
            {
                if (m_objname == "阳台")
                {
                    // Endpoint circles have diameter 120, matching the 120-unit endpoint hit
                    // radius in isHit; the arrow points 300 units from Center at BalconyAngle
                    // minus π/2.
                    g.DrawEllipse(new Pen(Color.FromArgb(27, 122, 252), 120), m_start.X - 60, m_start.Y - 60, 120, 120);
                    g.DrawEllipse(new Pen(Color.FromArgb(27, 122, 252), 120), m_end.X - 60, m_end.Y - 60, 120, 120);

                    PointH ArrowPoint = CalTool.New_CalPoint_ByAngAndLenth(Center, 300, (float)(BalconyAngle - Math.PI / 2));
                    Pen Arrowpen = new Pen(Color.FromArgb(27, 122, 252), 100);
                    Arrowpen.EndCap = LineCap.ArrowAnchor;
                    g.DrawLine(Arrowpen, Center, ArrowPoint);
                }
            }
        }
        public override void DrawHouseImage(Graphics graph)
        {
            draw(graph);
        }
        private void inDraw()
        {
            draw(m_g);
        }
        /// <summary>
        /// Converts pts to PointH and returns the rectangle cal.check gives for them, so the bounds
        /// follow the outline rather than the graphic.
        /// </summary>
        public override RectangleF getRect()
        {
            PointH[] p = new PointH[pts.Length];//将数组转化为四个pointh元素
            for (int ii = 0; ii < pts.Length; ii++)
            {
                p[ii] = new PointH(pts[ii].X, pts[ii].Y);
            }
            RectangleF clientRect = cal.check(p);
            return clientRect;
        }

        //将extr（PointH）对象平移转换，有center平移到p点平移量
        public override void Move(PointH center, PointH p)
        {
            PointH movep = new PointH(p.X - center.X, p.Y - center.Y);
            m_center = new PointH(m_center.X + movep.X, m_center.Y + movep.Y);
            m_balcony.move(m_center);
            
            
            m_insertpoint = cal.CalVectorPoint(center, p, m_insertpoint);
            m_start = cal.CalVectorPoint(center, p, m_start);
            m_end = cal.CalVectorPoint(center, p, m_end);
           

            lineToBalcony();
             
        }

        /// <summary>
        /// Absolute move of the graphic only; insert point, span points and pts are not recomputed.
        /// </summary>
        public override void Move(PointH p)
        {
            m_balcony.move(p);
            m_center = p.Clone();
            m_balconyAngle = m_balcony.getAngle();
        }

        /// <summary>
        /// 设置阳台角度，当窗垂直时为0，水平时为PI/2.0
        /// </summary>
        /// <param name="angle"></param>
        public void setAngle(float angle)
        {
            m_balcony.setAngle(angle);
            m_balconyAngle = m_balcony.getAngle();
        }
        /// <summary>
        /// 设置阳台旋转
        /// </summary>
        /// <param name="angle"></param>
        public override void rotate(float angle)
        {
            m_balcony.angle(angle);
            m_balconyAngle = m_balcony.getAngle();
            // Only HQangle is refreshed here; the other arc values are recomputed by init.
            HQangle = (float)(-Math.PI / 2 + BalconyAngle);
        }
        /// <summary>
        /// Each point is cloned before cal.mirror changes it, so any other holder of the same
        /// PointH is not altered. JinXiagMove then needs m_wall to be non-null.
        /// </summary>
        public override void mirror(PointH center, Mirror_Type mirrortype = Mirror_Type.MIRROR_X)
        {
            m_insertpoint = m_insertpoint.Clone();
            cal.mirror(center, m_insertpoint, mirrortype);
            m_center = m_center.Clone();
            cal.mirror(center, m_center, mirrortype);
            m_start = m_start.Clone();
            cal.mirror(center, m_start, mirrortype);
            m_end = m_end.Clone();
            cal.mirror(center, m_end, mirrortype);
            JinXiagMove(m_center);

        }
        /// <summary>
        /// Snaps the balcony onto its wall at cur, facing away from the nearer wall face. If face 1
        /// (start1–end1) is nearer, the angle is π − ss, otherwise 2π − ss; for a wall at ss = 0
        /// that is π or 2π. It then moves the graphic, rebuilds the derived points and has the wall
        /// rebuild its outline. m_center is not changed here.
        /// </summary>
        public void JinXiagMove(PointH cur)
        {
            #region 进行吸附
            //获取附近墙体
            Wall wall = m_wall;
            PointH wallstart = new PointH();
            PointH wallend = new PointH();
            if (wall.DWType == 1)
            {
                wallstart = wall.getStartpoint().Clone();
                wallend = wall.getEndpoint().Clone();
            }
            else
            {
                wallstart = new PointH((wall.getstart1point().X + wall.getstart2point().X) / 2, (wall.getstart1point().Y + wall.getstart2point().Y) / 2);
                wallend = new PointH((wall.getend1point().X + wall.getend2point().X) / 2, (wall.getend1point().Y + wall.getend2point().Y) / 2);
            }
            float ss = CalTool.GetLineAngle(wallstart, wallend);
            int mIndex = 0;
            if (CalTool.GetLengthPtToLine(wall.getstart1point(), wall.getend1point(), (PointF)cur) < CalTool.GetLengthPtToLine(wall.getstart2point(), wall.getend2point(), (PointF)cur))
            {
                mIndex = 1;
            }
            else
            {
                mIndex = 0;
            }
            if (mIndex == 0)
            {
                 setAngle((float)(2 * Math.PI - ss));
            }
            else
            {
                 setAngle((float)(Math.PI - ss));
            }
            m_balcony.move(cur);
            lineToBalcony();
            wall.DoorToPts();
            #endregion
        }
        /// <summary>
        /// 设置阳台旋转
        /// </summary>
        /// <param name="angle"></param>
        public override void rotate(PointH center, float angle)
        {
            m_balcony.angle(center, angle);
            m_balconyAngle = m_balcony.getAngle();
            m_insertpoint = cal.Angle(center, angle, m_insertpoint);
            m_center = cal.Angle(center, angle, m_center);
            //外接图框旋转
            if (BalconyFourPts != null)
            {
                for (int i = 0; i < BalconyFourPts.Count(); i++)
                {
                    PointH p = new PointH(BalconyFourPts[i]);
                    cal.Angle(center, angle, p);
                    BalconyFourPts[i].X = p.X;
                    BalconyFourPts[i].Y = p.Y;
                }
            }
            //外接矩形旋转
            if (pts != null && pts != BalconyFourPts)
            {
                for (int i = 0; i < pts.Count(); i++)
                {
                    PointH p = new PointH(pts[i]);
                    cal.Angle(center, angle, p);
                    pts[i].X = p.X;
                    pts[i].Y = p.Y;
                }
            }
            // For arc kinds the angles are recomputed from the new BalconyAngle and the arc points
            // are turned in place rather than rerunning init, so middleR, deltaangle and deltatest
            // keep their values.
            if(m_objname.Contains("弧形带窗阳台") || m_objname.Contains("弧形无窗阳台"))
            {
                HQangle = (float)(-Math.PI / 2 + BalconyAngle);
                HQanglenumber = HQangle * 180 / (float)Math.PI;
                HQstartangle1 = HQanglenumber - deltaangle;
                HQendangle1 = HQanglenumber - deltaangle / 2;
                HQstartangle2 = HQanglenumber + deltaangle;
                HQendangle2 = HQanglenumber + deltaangle / 2;
                cal.Angle(center, angle, HQwallcenter);
                cal.Angle(center, angle, HQstart1);
                cal.Angle(center, angle, HQstart2);
                cal.Angle(center, angle, HQend1);
                cal.Angle(center, angle, HQend2);

                cal.Angle(center, angle, HQstart11);
                cal.Angle(center, angle, HQstart21);
                cal.Angle(center, angle, HQend11);
                cal.Angle(center, angle, HQend21);
            }
        }
        /// <summary>
        /// 设置阳台大小
        /// </summary>
        /// <param name="scalex">宽度方向，单位毫米</param>
        /// <param name="scaley">阳台厚度方向，单位毫米</param>
        public override void scale(float scalex, float scaley)
        {
            m_balcony.Scale(scalex, scaley);
        }
        public override void scale(float scale)
        {
            Balcony.Scale(scale);
        }

        /// <summary>
        /// Rebuilds the span, face points and outline from the wall, insert point, width and
        /// Center. It does nothing without a wall, and it returns before any assignment when the
        /// insert point is within 0.01 of the wall start, because swidth is the divisor below.
        /// </summary>
        public void lineToBalcony()
        {
            PointH PStart = new PointH();
            PointH PEnd = new PointH();
            if(m_wall ==null)
            {
                
            }
            else
            {
                if (m_wall.DWType == 1)//直墙
                {
                    PStart = m_wall.getStartpoint();
                    PEnd = m_wall.getEndpoint();
                }
                else
                {
                    PStart = new PointH((m_wall.getstart1point().X + m_wall.getstart2point().X) / 2, (m_wall.getstart1point().Y + m_wall.getstart2point().Y) / 2);
                    PEnd = new PointH((m_wall.getend1point().X + m_wall.getend2point().X) / 2, (m_wall.getend1point().Y + m_wall.getend2point().Y) / 2);
                }
                PointH PEND = new PointH();
                PointH PSTART = new PointH();

                
                
                float swidth = (float)(CalTool.GetLineLength(m_insertpoint, PStart));
                if (swidth <= 0.01f)
                {
                    return;
                }

                // Scales the vector from the wall start to the insert point to half the width.
                // With wall start (0,0), insert (1000,0) and width 3000, swidth is 1000, PEND is
                // (2500,0) and PSTART is (−500,0), so m_start is on the wall-start side.
                PEND.X = (float)(m_insertpoint.X + (m_insertpoint.X - PStart.X) * Balconywidth / (2 * swidth));
                PEND.Y = (float)(m_insertpoint.Y + (m_insertpoint.Y - PStart.Y) * Balconywidth / (2 * swidth));
                PSTART.X = (float)(m_insertpoint.X - (m_insertpoint.X - PStart.X) * Balconywidth / (2 * swidth));
                PSTART.Y = (float)(m_insertpoint.Y - (m_insertpoint.Y - PStart.Y) * Balconywidth / (2 * swidth));
                m_start = PSTART;
                m_end = PEND;
                // Perpendicular offset of half the wall width, because the span length equals
                // m_width. For start (−500,0), end (2500,0), wall width 240 and width 3000: dxx is
                // 0 and dyy is −120, giving start2 (−500,−120) and start1 (−500,120).
                float dxx = -(m_end.Y - m_start.Y) * m_wall.wallwidth / (m_width * 2);
                float dyy = -(m_end.X - m_start.X) * m_wall.wallwidth / (m_width * 2);
                m_start2.X = m_start.X - dxx;
                m_start2.Y = m_start.Y + dyy;
                m_end2.X = m_end.X - dxx;
                m_end2.Y = m_end.Y + dyy;

                m_start1.X = m_start.X + dxx;
                m_start1.Y = m_start.Y - dyy;
                m_end1.X = m_end.X + dxx;
                m_end1.Y = m_end.Y - dyy;
                PointF closePt = new PointF();
                // If the graphic's centre lies exactly on the span line, the outline is the
                // wall-face quad. Otherwise it is a rectangle of BalconyThickness centred on
                // Center across the normal, stretched from m_start to m_end.
                if (CalTool.GetLengthPtToLine(m_start, m_end, Balcony.Center) == 0)
                {
                    pts[0] = m_start1;
                    pts[1] = m_end1;
                    pts[2] = m_end2;
                    pts[3] = m_start2;
                }
                else
                {
                    // With Center 500 from the line and thickness 1000, the factor is 1000/(2·500)
                    // = 1: pp0/pp1 lie 1000 out and pp2/pp3 lie on the wall line. pts is ordered
                    // far-start, far-end, near-end, near-start, so pts[2..3] is the side facing
                    // the wall.
                    float adjustLength = CalTool.GetLengthPtToLine(m_start, m_end, Center);
                    closePt = CalTool.GetClosePt(m_start, m_end, Center,false);


                    PointF pp0 = new PointF(
                        (Center.X + (Center.X - closePt.X) * BalconyThickness / (2 * adjustLength) + (m_start.X - closePt.X)),
                        (Center.Y + (Center.Y - closePt.Y) * BalconyThickness / (2 * adjustLength) + (m_start.Y - closePt.Y)));
                    PointF pp1 = new PointF(
                        (Center.X + (Center.X - closePt.X) * BalconyThickness / (2 * adjustLength) + (m_end.X - closePt.X)),
                        (Center.Y + (Center.Y - closePt.Y) * BalconyThickness / (2 * adjustLength) + (m_end.Y - closePt.Y)));
                    PointF pp2 = new PointF(
                        (Center.X + (closePt.X - Center.X) * BalconyThickness / (2 * adjustLength) + (m_start.X - closePt.X)),
                        (Center.Y + (closePt.Y - Center.Y) * BalconyThickness / (2 * adjustLength) + (m_start.Y - closePt.Y)));
                    PointF pp3 = new PointF(
                        (Center.X + (closePt.X - Center.X) * BalconyThickness / (2 * adjustLength) + (m_end.X - closePt.X)),
                        (Center.Y + (closePt.Y - Center.Y) * BalconyThickness / (2 * adjustLength) + (m_end.Y - closePt.Y)));
                    pts[0] = pp0;
                    pts[1] = pp1;
                    pts[2] = pp3;
                    pts[3] = pp2;
                }
                if (m_objname== "弧形带窗阳台"|| m_objname == "弧形无窗阳台")
                {
                    init();
                }
            }
        }

        /// <summary>
        /// Takes colours and wall width from the wall, or from the "外墙" style when there is none.
        /// It then fits a circular arc whose chord is the balcony width and whose rise is thickness
        /// minus wall width, and derives the angles and the arc points that draw uses.
        /// </summary>
        public void init()//初始化wall
        {
            if ((object)m_wall == null)
            {
                systeminfo si = m_scene.getsysteminfo();
                wallcolor = si.getWallStyle("外墙").m_wallcolor;
                linecolor = si.getWallStyle("外墙").m_linecolor;
                linewidth = si.getWallStyle("外墙").m_linewidth;
                wallwidth = si.getWallStyle("外墙").m_Wallwith;
            }
            else
            {
                wallcolor = m_wall.wallcolor;
                linecolor = m_wall.linecolor;
                linewidth = m_wall.linewidth;
                wallwidth = m_wall.wallwidth;
            }

             HQangle = (float)(-Math.PI / 2 + BalconyAngle);
            // R = ((w/2)² + h²)/(2h) with h = thickness − wallwidth. For width 3000, thickness
            // 1080 and wallwidth 80: h = 1000, R = 1625 and deltaangle = asin(1500/1625) ≈ 67.4°.
            // When w/2 equals h the arc is a half circle with R = h and 90°; when w/2 is less than
            // h the angle passes 90° through π − asin.
            if (Balconywidth / 2 == BalconyThickness - wallwidth)
            {
                middleR = BalconyThickness - wallwidth;
                deltaangle = 90;
            }
            else if (Balconywidth / 2 > BalconyThickness - wallwidth)
            {
                middleR = (float)(Math.Pow(Balconywidth / 2, 2) + Math.Pow(BalconyThickness - wallwidth, 2)) / (2 * (BalconyThickness - wallwidth));
                deltaangle = (float)Math.Asin((Balconywidth / 2) / middleR) * 180 / (float)Math.PI;
            }
            else
            {
                middleR = (float)(Math.Pow(Balconywidth / 2, 2) + Math.Pow(BalconyThickness - wallwidth, 2)) / (2 * (BalconyThickness - wallwidth));
                deltaangle = (float)(Math.PI - Math.Asin((Balconywidth / 2) / middleR)) * 180 / (float)Math.PI;
            }
            // The arc centre is set back from the midpoint of the wall-side edge pts[2]–pts[3] by
            // middleR − BalconyThickness along HQangle.
            PointH linecenter = new PointH((pts[2].X + pts[3].X) / 2, (pts[2].Y + pts[3].Y) / 2);
            HQwallcenter = new PointH(linecenter.X - (middleR - BalconyThickness) * (float)Math.Cos(HQangle), linecenter.Y - (middleR - BalconyThickness) * (float)Math.Sin(HQangle));
            if (m_wall != null)
            {
                double BL0 = CalTool.GetLineLength(new PointH(pts[2].X, pts[2].Y), new PointH(pts[3].X, pts[3].Y));
                double BLL1 = CalTool.GetLineLength(m_wall.getstart1point(), m_wall.getend1point());
                double BLL2 = CalTool.GetLineLength(m_wall.getstart2point(), m_wall.getend2point());
                // When the wall-side edge length matches either wall face within 0.1, the
                // wallwidth field is overwritten: with half edge b and L as the centre distance
                // minus wallwidth, it becomes sqrt(L² + (b + wallwidth)²) − sqrt(L² + b²).
                // Everything below uses this new value.
                if (Math.Abs(BL0 - BLL1) < 0.1 || Math.Abs(BL0 - BLL2) < 0.1)
                {
                    BL0 = BL0 / 2;
                    double L = CalTool.GetLineLength(linecenter, HQwallcenter) - wallwidth;
                    wallwidth = (float)Math.Pow(Math.Pow(L, 2) + Math.Pow(BL0 + wallwidth, 2), 0.5) - (float)Math.Pow(Math.Pow(L, 2) + Math.Pow(BL0, 2), 0.5);
                }
            }


            // deltatest, in degrees, is added to the outer arc's end angles. It is 0 for the
            // half-circle case, positive when the half width exceeds the depth, and negated in the
            // remaining case.
            if (Balconywidth / 2 == BalconyThickness - wallwidth)
            {
                deltatest = 0;
            }
            else if (Balconywidth / 2 > BalconyThickness - wallwidth)
            {
                deltatest = (float)(Math.Acos((Balconywidth / 2) / middleR) - Math.Asin(middleR * Math.Sin(Math.Acos((Balconywidth / 2) / middleR)) / (middleR + wallwidth)));
                deltatest = deltatest * 180 / (float)Math.PI;//宽边胖 弧度变大  逆时针旋转
            }
            else
            {
                deltatest = (float)(Math.Acos((Balconywidth / 2) / middleR) - Math.Asin(middleR * Math.Sin(Math.Acos((Balconywidth / 2) / middleR)) / (middleR + wallwidth)));
                deltatest = -(deltatest * 180 / (float)Math.PI);
            }

            // Angles are spread around the centre angle: with BalconyAngle 0 (centre −90°) and
            // deltaangle 67.4, start1 is −157.4, end1 −123.7, start2 −22.6 and end2 −56.3.
            HQanglenumber = HQangle * 180 / (float)Math.PI;
            HQstartangle1 = HQanglenumber - deltaangle;
            HQendangle1 = HQanglenumber - deltaangle / 2;
            HQstartangle2 = HQanglenumber + deltaangle;
            HQendangle2 = HQanglenumber + deltaangle / 2;

            // Pushes pts[0] and pts[1] further out from pts[3] and pts[2] by wallwidth; a side of
            // 1000 with wallwidth 80 is scaled by 1.08.
            float dsd = (float)CalTool.GetLineLength(new PointH(pts[0].X, pts[0].Y), new PointH(pts[3].X, pts[3].Y));
            pts[0] = new PointF(pts[3].X + (pts[0].X - pts[3].X) * (dsd + wallwidth) / dsd, pts[3].Y + (pts[0].Y - pts[3].Y) * (dsd + wallwidth) / dsd);
            pts[1] = new PointF(pts[2].X + (pts[1].X - pts[2].X) * (dsd + wallwidth) / dsd, pts[2].Y + (pts[1].Y - pts[2].Y) * (dsd + wallwidth) / dsd);




            // Inner points use radius middleR and outer ones middleR + wallwidth; only the outer
            // start points shift by deltatest, minus on side 1 and plus on side 2, so both start
            // edges join the shifted outer arcs.
            HQstart1 = new PointH(HQwallcenter.X + middleR * (float)(Math.Cos(HQstartangle1 * Math.PI / 180)), HQwallcenter.Y + middleR * (float)(Math.Sin(HQstartangle1 * Math.PI / 180)));
            HQstart2 = new PointH(HQwallcenter.X + (middleR + wallwidth) * (float)(Math.Cos((HQstartangle1 - deltatest) * Math.PI / 180)), HQwallcenter.Y + (middleR + wallwidth) * (float)(Math.Sin((HQstartangle1 - deltatest) * Math.PI / 180)));
            HQend1 = new PointH(HQwallcenter.X + middleR * (float)(Math.Cos(HQendangle1 * Math.PI / 180)), HQwallcenter.Y + middleR * (float)(Math.Sin(HQendangle1 * Math.PI / 180)));
            HQend2 = new PointH(HQwallcenter.X + (middleR + wallwidth) * (float)(Math.Cos(HQendangle1 * Math.PI / 180)), HQwallcenter.Y + (middleR + wallwidth) * (float)(Math.Sin(HQendangle1 * Math.PI / 180)));

            HQstart11 = new PointH(HQwallcenter.X + middleR * (float)(Math.Cos(HQstartangle2 * Math.PI / 180)), HQwallcenter.Y + middleR * (float)(Math.Sin(HQstartangle2 * Math.PI / 180)));
            HQstart21 = new PointH(HQwallcenter.X + (middleR + wallwidth) * (float)(Math.Cos((HQstartangle2 + deltatest) * Math.PI / 180)), HQwallcenter.Y + (middleR + wallwidth) * (float)(Math.Sin((HQstartangle2 + deltatest) * Math.PI / 180)));
            HQend11 = new PointH(HQwallcenter.X + middleR * (float)(Math.Cos(HQendangle2 * Math.PI / 180)), HQwallcenter.Y + middleR * (float)(Math.Sin(HQendangle2 * Math.PI / 180)));
            HQend21 = new PointH(HQwallcenter.X + (middleR + wallwidth) * (float)(Math.Cos(HQendangle2 * Math.PI / 180)), HQwallcenter.Y + (middleR + wallwidth) * (float)(Math.Sin(HQendangle2 * Math.PI / 180)));
        }
        /// <summary>
        /// m_center is shifted by the vector that VALLELIA_Move returns; the insert point, span,
        /// face points and pts are not updated.
        /// </summary>
        public void YYF_Move(PointH newpt, PointH olept)
        {
            PointH basemove = m_balcony.VALLELIA_Move(newpt, olept);
            m_center = new PointH(m_center.X + basemove.X, m_center.Y + basemove.Y);
        }

        /// <summary>
        /// Resizes the graphic body and stores the new width, thickness and centre; derived points
        /// keep their old values until lineToBalcony runs.
        /// </summary>
        public void YYF_Setscale(  float W, float H, PointH center)
        {
            PointH s = m_balcony.VALLELIA_SetetBodyRect( W, H, center);
            Balconywidth = W;
             BalconyThickness = H;
            Center = center;
        }


        /// <summary>
        /// 手动删除阳台
        /// </summary>
        public override void Delete()
        {
            getWall().RemoveBalcony(this);
        }
        /// <summary>
        /// Fills the scene's click message for the element bar shown at the top-left of getRect:
        /// size, centre, and angle in degrees. When Info is set, PartsName and PartsNumber replace
        /// the name and ID.
        /// </summary>
        internal void New_GetDetailValue()
        {
            m_scene.New_ClickMessage.optype = ClassName;
            m_scene.New_ClickMessage.N_IsLock = GetIsLock();
            RectangleF wr = this.getRect();
            PointH startPH = new PointH(wr.X, wr.Y);
            m_scene.New_ShowEleBar(startPH);
            m_scene.New_ClickMessage.Y_N_Name = objCNname;
            m_scene.New_ClickMessage.Y_N_Pid3D = getObjectID().ToString();
            m_scene.New_ClickMessage.Y_N_Kuan = m_width;
            m_scene.New_ClickMessage.Y_N_Sheng = m_thickness;
            m_scene.New_ClickMessage.Y_N_Gao = m_height;
            m_scene.New_ClickMessage.Y_N_X = this.m_center.X;
            m_scene.New_ClickMessage.Y_N_Y = this.m_center.Y;
            m_scene.New_ClickMessage.Y_N_Z = 0;
            m_scene.New_ClickMessage.Y_N_XAng = 0;
            m_scene.New_ClickMessage.Y_N_YAng = 0;
            m_scene.New_ClickMessage.Y_N_ZAng = Convert.ToSingle(this.BalconyAngle / Math.PI * 180);
            if (N_Info != "")
            {
                if (N_Info_Message.Keys.Contains("PartsName"))
                {
                    m_scene.New_ClickMessage.Y_N_Name = N_Info_Message["PartsName"];
                }
                if (N_Info_Message.Keys.Contains("PartsNumber"))
                {
                    m_scene.New_ClickMessage.Y_N_Pid3D = N_Info_Message["PartsNumber"];
                }
            }
            // Gap from the wall start to the near balcony edge: an insert point 1000 from the
            // start with width 1500 gives 250. The right gap is measured the same way from the
            // wall end.
            m_scene.New_ClickMessage.leftlength = (float)CalTool.GetLineLength(getWall().getStartpoint().Clone(), insertPt.Clone()) - Balconywidth / 2;
            m_scene.New_ClickMessage.Rightlength = (float)CalTool.GetLineLength(getWall().getEndpoint().Clone(), insertPt.Clone()) - Balconywidth / 2;
            m_scene.New_ClickMessage.Y_OptName = "阳台";
        }

    }
}
