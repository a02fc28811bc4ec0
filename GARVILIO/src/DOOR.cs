/*
 * Places a door or opening in a 2D plan on a host Wall and keeps its outline in step with that
 * wall, drawing it as a BaseDraw symbol over a filled patch of the wall. The insert point lies on
 * the wall's centerline, and lineToDoor derives everything from it: the opening's start and end
 * points, the corners on both wall faces, and the pts rectangle. draw, isHit and savetoxml then
 * read those values. The symbol m_door holds the placement and the rotation, and setAngle and
 * rotate copy its angle back into m_doorAngle. Loading takes two steps in order: loadfromxml
 * stores the wall id and places the symbol, then ActCommand("init") finds the wall and builds the
 * outline.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml;
using System.Reflection;
using System.Xml.Linq;

using ElteRel;
using TorriRen;
using ScenseBase;

using PrisaRel;




namespace GARVILIO
{
    /// <summary>
    /// Holds two related placements. m_center is where the symbol sits, and it may lie off the wall
    /// line. m_insertpoint is snapped onto the wall centerline and fixes where the opening is cut.
    /// </summary>
    public class DOOR : DrawObject
    {


        /// <summary>
        /// Saved and loaded through the movestate element under object2dSelf, and copied by clone.
        /// </summary>
        public int DoorMove
        {
            set
            {
                m_movestate = value;
            }
            get
            {
                return m_movestate;
            }
        }

        //main pt 
        public PointH Center
        {
            get
            {
                return m_center;
            }
            set
            {
                m_center = value;
            }
        }
        /// <summary>
        /// Length of the opening along the wall. lineToDoor places m_start and m_end half this
        /// length on each side of the insert point.
        /// </summary>
        public float Doorwidth
        {
            get { return m_width; }
            set
            {
                m_width = value;
            }
        }
        public float DoorHeight
        {
            get { return m_height; }
            set
            {
                m_height = value;
            }
        }
        /// <summary>
        /// Depth of the pts rectangle across the wall. It is stored under the XML attribute
        /// "length", and loadfromxml stretches the symbol's body height to it.
        /// </summary>
        public float DoorThickness
        {
            get { return m_thickness; }
            set
            {
                m_thickness = value;
            }
        }
        /// <summary>
        /// When this is 1, ActCommand("init") mirrors the symbol in the door's own unrotated frame.
        /// </summary>
        public int Mirror
        {
            set
            {
                m_mirror = value;
            }
            get { return m_mirror; }
        }
        /// <summary>
        /// Saved twice, as the Z of position and as the elev attribute. loadfromxml prefers a
        /// nonzero Z.
        /// </summary>
        public float elev { set { m_elev = value; } get { return m_elev; } }

        /// <summary>
        /// End points of the opening on the wall centerline. Only lineToDoor, PointlineToDoor,
        /// Move(center, p) and mirror set them.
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
        /// The 1 corners lie on one side of the start–end line and the 2 corners on the other.
        /// lineToDoor places each of them half the wall width away from that line.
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

        private string m_objname = "";
        public bool visible = true;
        /// <summary>
        /// Point on the wall centerline. lineToDoor measures the start and the end of the opening
        /// from it.
        /// </summary>
        private PointH m_insertpoint = new PointH( 0, 0);//插入点
        /// <summary>
        /// Where the symbol is placed. When it lies off the start–end line, lineToDoor shifts the
        /// pts rectangle sideways to pass through it.
        /// </summary>
        private PointH m_center = new PointH(0, 0);//中心点，image渲染点
        private Wall m_wall = null;
        private float m_width = 0;//宽度
        protected float m_elev = 0;
        protected int m_pid3D = 26;
        protected int m_offset = 0; //偏移量/窗户的时候是这玩意,窗台的高度
        private float m_openangle = 0;
        private int m_offsettype = 1;
        private int m_mirror = 0;
        private float m_thickness = 60;//墙的厚度
        private float m_height = 1500;//高度
        private string m_wallid = "";
        /// <summary>
        /// Ends of the opening along the wall centerline, kept as separate instances so that
        /// updates do not alias caller points.
        /// </summary>
        private PointH m_start = new PointH();
        private PointH m_start1 = new PointH();
        private PointH m_start2 = new PointH();

        private PointH m_end = new PointH();
        private PointH m_end1 = new PointH();
        private PointH m_end2 = new PointH();

        /// <summary>
        /// Filled from the door element through XMLHelper under the key base_object_door, and
        /// written back by savetoxml. It is cleared at the start of loadfromxml.
        /// </summary>
        public Dictionary<string, Dictionary<string, string>> N_OtherInfos = new Dictionary<string, Dictionary<string, string>>();

        /// <summary>
        /// Frame settings. When Frame_IsExists is 1, the width, the ZsLine values and the frame's
        /// data3D text are read and written. Otherwise only Exists is stored.
        /// </summary>
        public int Frame_IsExists = 1;
        public float Frame_width = 240;
        public string Frame_ZSline_Sect = "1#门套线";
        public float Frame_ZSline_Height = 100;
        public float Frame_ZSline_Depth = 60;
        public string Frame_data3d = "";


        /// <summary>
        /// Sill settings. savetoxml writes all of them whatever Sill_IsExists holds, but
        /// loadfromxml reads height, Info and data3D only when it is 1.
        /// </summary>
        public int Sill_IsExists = 1;
        public float Sill_height = 10;
        public string Sill_data3d = "";
        public string Sill_Info = "";
        public string Data3D = "";

        //draw 
        BaseDraw m_door = new BaseDraw();
        /// <summary>
        /// Four corners of the door-thickness rectangle in loop order. isHit uses them as the hit
        /// polygon, and getRect uses them for the bounds. loadfromxml and lineToDoor write indices
        /// 0 to 3 in place, so the array must keep at least four elements.
        /// </summary>
        public PointF[] pts = new PointF[4];
        private DOOR_TYPE m_doorType = DOOR_TYPE.ONE_DOOR;
        /// <summary>
        /// In radians: New_GetDetailValue converts it with 180/π. setAngle and rotate copy it back
        /// from m_door so that the two agree.
        /// </summary>
        private float m_doorAngle = 0;
        public int N_XDWallLocation = 0;

        private int m_movestate = 0;

        /// <summary>
        /// When this is nonzero, isHit returns an empty hit for the door. savetoxml writes it only
        /// when it is not negative.
        /// </summary>
        public long N_wdoorid = 0;
        public float N_thick = 120;
        public string N_Info = "";
        /// <summary>
        /// Key/value pairs parsed from N_Info by loadfromxml. New_GetDetailValue looks up PartsName
        /// and PartsNumber in it.
        /// </summary>
        public Dictionary<string, string> N_Info_Message = new Dictionary<string, string>();


        public Image N_Info_image = null;
        /// <summary>
        /// The ClassName "door" is what New_GetDetailValue passes on as the click message's optype.
        /// </summary>
        public DOOR(Scene sc, string name)
            : base(sc, name)
        {
            ClassName = "door";
            settype(Object_Type.OBJECT_ARC);
        }

        /// <summary>
        /// Builds a copy attached to the cloned wall rather than to the original. The copy then
        /// rebuilds its outline against that wall and registers itself with it.
        /// </summary>
        public override DrawObject clone()
        {
            DOOR res = new DOOR(m_scene, m_name);
            CopyBase(res);

            // setWall must come before lineToDoor, because lineToDoor does nothing while the wall
            // is null.
            Wall w = (Wall)m_scene.getcurhouse().FindCloneByFater(getWall());
            res.setWall(w);
            // The copy takes its symbol from Door.clone rather than sharing the same BaseDraw
            // reference.
            res.Door = Door.clone();
            res.m_doorType = m_doorType;
            res.m_doorAngle = m_doorAngle;
            res.m_center = m_center.Clone();
            res.m_insertpoint = m_insertpoint.Clone();
            res.m_offset = m_offset;
            res.m_offsettype = m_offsettype;
            res.m_movestate = m_movestate;
            res.m_width = m_width;
            res.m_thickness = m_thickness;
            res.m_height = m_height;
            res.m_openangle = m_openangle;

            res.m_elev = m_elev;
            res.m_pid3D = m_pid3D;
            res.visible = visible;
            res.N_thick = N_thick;
            res.m_mirror = m_mirror;
            res.Frame_IsExists = Frame_IsExists;
            res.Frame_width = Frame_width;
            res.Frame_ZSline_Sect = Frame_ZSline_Sect;
            res.Frame_ZSline_Height = Frame_ZSline_Height;
            res.Frame_ZSline_Depth = Frame_ZSline_Depth;
            res.Frame_data3d = Frame_data3d;
            res.Sill_IsExists = Sill_IsExists;
            res.Sill_height = Sill_height;
            res.Sill_data3d = Sill_data3d;
            res.Sill_Info = Sill_Info;
            res.N_Info = N_Info;
            res.N_Info_Message = new Dictionary<string, string>(N_Info_Message);
            res.N_wdoorid = N_wdoorid;
            // pts is first shared by reference, then replaced by an element-wise copy when it is
            // not empty. PointF is a struct, so the new array does not change along with the old
            // one.
            res.pts = pts;
            if (pts != null)
            {
                if (pts.Count() > 0)
                {
                    res.pts = new PointF[pts.Count()];
                    for (int i = 0; i < pts.Count(); i++)
                    {
                        res.pts[i] = pts[i];
                    }
                }
            }
            res.m_wallid = m_wallid;
            res.objCNname = objCNname;
            res.DoorThickness = DoorThickness;

            // Recomputes m_start, m_end, the side corners and pts from the copied insert point,
            // then adds the copy to the wall and calls DoorToPts on the wall.
            res.lineToDoor();
            w.addDoor(res);
            w.DoorToPts();
            return res;
        }

        public void setWall(Wall w)
        {
            m_wall = w;
        }

        public string objCNname
        {
            set
            {
                m_objname = value;
            }
            get
            {
                return m_objname;

            }
        }

        public Wall getWall()
        {
            return m_wall;
        }

        //插入点
        public PointH insertPt
        {
            set
            {
                m_insertpoint = value;
            }
            get { return m_insertpoint; }
        }
        public float DoorAngle
        {
            set
            {
                m_doorAngle = value;
            }
            get { return m_doorAngle; }
        }
        public PointF[] DoorFourPts
        {
            get
            {
                return pts;
            }
        }
        public DOOR_TYPE DoorType
        {
            set
            {
                m_doorType = value;
            }
            get
            {
                return m_doorType;
            }
        }
        public BaseDraw Door
        {
            get
            {
                return m_door;
            }
            set
            {
                m_door = value;
            }
        }


        /// <summary>
        /// Only the "init" command does anything. It resolves the wall saved by loadfromxml and
        /// rebuilds the outline from the saved center.
        /// </summary>
        public override void ActCommand(string strcommand)
        {
            if (strcommand == "init")
            {
                // m_wallid must hold a numeric id, normally set by loadfromxml. Otherwise
                // long.Parse throws. When no object has that id, the method returns before
                // touching the geometry.
                long wallID = long.Parse(m_wallid);
                m_wall = (Wall)m_scene.GetObjectByID(wallID);

                if (m_wall == null)
                {
                    return;
                }
                PointH d1 =new PointH();
                PointH d2 = new PointH();
                // Plate walls use their own start and end points as the line. Other walls use the
                // midpoints of their two side lines, which gives the centerline. lineToDoor,
                // PointlineToDoor and JinXiagMove repeat this choice.
                if (m_wall.DWType == ElteRel.WallDWType.WallDW_Plate)
                {
                    d1 = m_wall.getStartpoint();
                    d2 = m_wall.getEndpoint();
                }
                else
                {

                    d1 = new PointH((m_wall.getstart1point().X + m_wall.getstart2point().X) / 2, (m_wall.getstart1point().Y + m_wall.getstart2point().Y) / 2);
                    d2 = new PointH((m_wall.getend1point().X + m_wall.getend2point().X) / 2, (m_wall.getend1point().Y + m_wall.getend2point().Y) / 2);
                }
                // Projects the saved center onto the wall line, so the opening is cut on the wall
                // even when the symbol sits off it.
                m_insertpoint = CalTool.GetClosePt(d1, d2, m_center, false);
                lineToDoor();
                 // Undoes the rotation, mirrors about Y, then restores the angle. This makes the
                 // flip happen about the door's own axis instead of the plan's. For example, at
                 // DoorAngle π/2 the symbol is first turned back to 0.
                 if (Mirror == 1)
                {
                    float a = DoorAngle;
                    rotate(-DoorAngle);
                    mirror();
                    rotate(a);
                } 
            }
        }
        //读取文件
        public override bool loadfromxml(XmlNode Module)
        {
            // A missing attribute or node makes a Parse call or a cast throw, and the catch turns
            // every such failure into false. Fields assigned before the failure keep their new
            // values.
            try
            {
                N_OtherInfos.Clear();

                LoadBaseXml((XmlElement)Module);

                XmlElement doorEl = (XmlElement)Module.SelectSingleNode("door");
                Dictionary<string, string> ING = XMLHelper.New_GetOtherData(doorEl, "");
                XMLHelper.New_GetOtherDatas(N_OtherInfos, "base_object_door", ING);

                // The plain Parse calls make type, offset, offsettype, angle, mirror, width,
                // length, height and openangle required attributes.
                m_doorType = (DOOR_TYPE)int.Parse(doorEl.GetAttribute("type"));

                XMLHelper.New_GetXmlAttract<long>(doorEl, "wdoorid", ref N_wdoorid);
                XMLHelper.New_GetXmlAttract<float>(doorEl, "thick", ref N_thick);
               
                m_offset = int.Parse(doorEl.GetAttribute("offset"));
                m_offsettype = int.Parse(doorEl.GetAttribute("offsettype"));
                m_doorAngle = float.Parse(doorEl.GetAttribute("angle"));
                m_mirror = int.Parse(doorEl.GetAttribute("mirror"));
                //point
                m_center = PointTool.getPoint("position", doorEl, ',');
                // savetoxml writes the elevation as the Z of position, so a nonzero Z wins. The
                // separate elev attribute is the fallback and is needed when the elevation is 0.
                if(m_center.Z != 0)
                {
                    m_elev = m_center.Z;
                }
                else
                {
                    m_elev = float.Parse(doorEl.GetAttribute("elev"));
                }               

                // N_Info is a comma list of key=value pairs: "PartsName=A,PartsNumber=7" gives two
                // entries. Parsing stops at the first item without '=', and a key already in
                // N_Info_Message is not overwritten.
                string Info = doorEl.GetAttribute("Info");
                if (Info != "")
                {
                    N_Info = Info;
                    string[] Infos = Info.Split(',');
                    foreach (string item in Infos)
                    {
                        string[] Info2 = item.Split('=');
                        if (Info2.Length <= 1)
                        {
                            break;
                        }
                        if (!N_Info_Message.Keys.Contains(Info2[0]))
                        {
                            N_Info_Message.Add(Info2[0], Info2[1]);
                        }
                    }
                }
                // width is the length along the wall, and length is the depth across it, stored in
                // m_thickness.
                m_width = float.Parse(doorEl.GetAttribute("width"));
                m_thickness = float.Parse(doorEl.GetAttribute("length"));
                m_height = float.Parse(doorEl.GetAttribute("height"));
                m_openangle = float.Parse(doorEl.GetAttribute("openangle"));
                // The pid3D value becomes objCNname. It names the symbol file loaded below and is
                // compared with "开口" to choose the dialog and the display name.
                objCNname = doorEl.GetAttribute("pid3D");
                //assoica
                m_wallid = doorEl.GetAttribute("assowallID");
                //object 2d draw
                XmlElement Object2DSelf = (XmlElement)Module.SelectSingleNode("object2dSelf");

                XmlElement visibleobject = (XmlElement)Object2DSelf.SelectSingleNode("visible");
                visible = bool.Parse(visibleobject.GetAttribute("visible"));

                XmlElement movestate = (XmlElement)Object2DSelf.SelectSingleNode("movestate");
                m_movestate = int.Parse(movestate.GetAttribute("movestate"));

                // The first four doorpt nodes fill pts[0] to pts[3], and any further nodes are
                // ignored.
                XmlNodeList doorpoints = Object2DSelf.SelectNodes("doorpt");


                 pts[0] = (PointF)PointTool.getPoint("pos", (XmlElement)doorpoints[0], ',');
                 pts[1] = (PointF)PointTool.getPoint("pos", (XmlElement)doorpoints[1], ',');
                 pts[2] = (PointF)PointTool.getPoint("pos", (XmlElement)doorpoints[2], ',');
                 pts[3] = (PointF)PointTool.getPoint("pos", (XmlElement)doorpoints[3], ',');

                //门套
                XmlElement mentao = (XmlElement)Module.SelectSingleNode("frame");
                // Frame children are read only when Exists is 1. The frame's data3D is the direct
                // child of frame, not the one inside ZsLine.
                Frame_IsExists = int.Parse(mentao.GetAttribute("Exists"));
                if (Frame_IsExists == 1)
                {
                    XMLHelper.New_GetXmlAttract<float>(mentao, "width", ref Frame_width);
                    XmlElement mentao_ZSline = (XmlElement)mentao.SelectSingleNode("ZsLine");
                    XMLHelper.New_GetXmlAttract<float>(mentao_ZSline, "height", ref Frame_ZSline_Height);
                    XMLHelper.New_GetXmlAttract<float>(mentao_ZSline, "depth", ref Frame_ZSline_Depth);
                    XMLHelper.New_GetXmlAttract<string>(mentao_ZSline, "Sect", ref Frame_ZSline_Sect);
                    XmlElement mentao_ZSline_data3d = (XmlElement)mentao.SelectSingleNode("data3D");
                    Frame_data3d = mentao_ZSline_data3d.InnerText;
                }

                //门槛石
                XmlElement mengkan = (XmlElement)Module.SelectSingleNode("sill");
                Sill_IsExists = int.Parse(mengkan.GetAttribute("Exists"));
                if (Sill_IsExists == 1)
                {
                    XMLHelper.New_GetXmlAttract<float>(mengkan, "height", ref Sill_height);
                    XmlElement mengkan_data3d = (XmlElement)mengkan.SelectSingleNode("data3D");
                    Sill_data3d = mengkan_data3d.InnerText;
                    XMLHelper.New_GetXmlAttract<string>(mengkan, "Info", ref Sill_Info);
                    m_scene.New_DownLoadNotFile_ForTieTu(Sill_Info);
                }
                //自己的
                XmlElement mySelf = (XmlElement)Module.SelectSingleNode("data3D");
                // The object-level data3D is optional. The relative XPath selects only a direct
                // child of the object element, not the data3D elements under frame or sill.
                if (mySelf != null)
                {
                    Data3D = mySelf.InnerText;
                }
               
                //two_part
                string path = m_scene.getAppPath() + "\\product\\dwg\\" + objCNname + ".xml";
                Door.LoadXML(path);

                float scale = m_width / Door.BodyRect.Width;

                // Stretches the symbol body to width × thickness. A 1000×100 body with width 800
                // and thickness 60 scales by 0.8 and 0.6. Scaling comes before setAngle and Move.
                this.scale(m_width / Door.BodyRect.Width, m_thickness / Door.BodyRect.Height);

                setAngle(m_doorAngle);
                Move(m_center);

     
                return true;

            }
            catch (Exception)
            {
                return false;
            }
        }

        //保存到文件
        public override XmlNode savetoxml(XmlDocument outdoc)
        {
            //root
            XmlElement Module = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "object", "");
            // The element names match those loadfromxml reads: door, object2dSelf, frame, sill and
            // data3D are children of object, alongside hole, direct, depth and face.
            SavetBaseXml(Module);

            //door
            XmlElement doorEl = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "door", "");
            XMLHelper.New_SetOtherData(doorEl, "base_object_door", N_OtherInfos);
            Module.AppendChild(doorEl);

            // A negative id is left out of the file.
            if (N_wdoorid >= 0)
            {
                doorEl.SetAttribute("wdoorid", N_wdoorid.ToString());
            }
            
            doorEl.SetAttribute("type", ((int)m_doorType).ToString());
            doorEl.SetAttribute("offset", m_offset.ToString());
            doorEl.SetAttribute("offsettype", m_offsettype.ToString());
            doorEl.SetAttribute("angle", m_doorAngle.ToString());
            doorEl.SetAttribute("mirror", m_mirror.ToString());
            doorEl.SetAttribute("thick", N_thick.ToString());
            
            // Cloned before Z is set, so m_center keeps its own Z. The elevation travels as the
            // third coordinate of position.
            PointH pt = m_center.Clone();
            pt.Z = elev;
            doorEl.SetAttribute("position", PointTool.getPoint(pt, ','));

            if (N_Info != "")
            {
                doorEl.SetAttribute("Info", N_Info);
            }

            doorEl.SetAttribute("width", m_width.ToString());
            doorEl.SetAttribute("length", m_thickness.ToString());
            doorEl.SetAttribute("height", m_height.ToString());

            doorEl.SetAttribute("openangle", m_openangle.ToString());
            doorEl.SetAttribute("elev", m_elev.ToString());

            doorEl.SetAttribute("pid3D", objCNname);

            // Refreshes the id from the live wall, so the wall currently attached is the one
            // saved. Without a wall, the id from the last load is written.
            if (m_wall != null) m_wallid = m_wall.getObjectID().ToString();
            doorEl.SetAttribute("assowallID", m_wallid);


            //hole
            XmlElement hole = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "hole", "");
            Module.AppendChild(hole);

            // Records the insert point and the four wall-face corners computed by lineToDoor.
            hole.SetAttribute("center", PointTool.getPoint(m_insertpoint, ','));
            hole.SetAttribute("start1", PointTool.getPoint(m_start1, ','));
            hole.SetAttribute("end1", PointTool.getPoint(m_end1, ','));
            hole.SetAttribute("start2", PointTool.getPoint(m_start2, ','));
            hole.SetAttribute("end2", PointTool.getPoint(m_end2, ','));

            //direct
            XmlElement direct = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "direct", "");
            Module.AppendChild(direct);
            // direct, depth and face are written with fixed values that do not depend on the door.
            direct.SetAttribute("permit", "1");
            direct.InnerText = "1";

            //  depth
            XmlElement depth = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "depth", "");
            Module.AppendChild(depth);
            depth.SetAttribute("type", "0");
            depth.InnerText = "100";

            //face
            XmlElement face = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "face", "");
            Module.AppendChild(face);
            face.SetAttribute("number", "1");
            face.SetAttribute("thickness", "40");

            //object 2d draw

            XmlElement Object2DSelf = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "object2dSelf", "");
            Module.AppendChild(Object2DSelf);

            XmlElement visibleobject = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "visible", "");
            Object2DSelf.AppendChild(visibleobject);
            visibleobject.SetAttribute("visible", visible.ToString());

            XmlElement wallid = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "wallid", "");
            Object2DSelf.AppendChild(wallid);
            if (m_wall != null) wallid.SetAttribute("wallid", m_wall.getObjectID().ToString());

            XmlElement movestate = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "movestate", "");
            Object2DSelf.AppendChild(movestate);
            movestate.SetAttribute("movestate", m_movestate.ToString());

            // One doorpt element is written for each element of pts.
            foreach (PointF ptf in pts)
            {
                XmlElement doorpoint = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "doorpt", "");
                Object2DSelf.AppendChild(doorpoint);
                doorpoint.SetAttribute("pos", PointTool.getPoint(new PointH(ptf.X,ptf.Y), ','));
            }

            //门套
            XmlElement mentao = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "frame", "");
            Module.AppendChild(mentao);
            mentao.SetAttribute("Exists", Frame_IsExists.ToString());
            // ZsLine and the frame's data3D are written only for an existing frame, matching the
            // condition in loadfromxml.
            if (Frame_IsExists == 1)
            {
                mentao.SetAttribute("width", Frame_width.ToString());
                XmlElement mentao_ZSline = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "ZsLine", "");
                mentao.AppendChild(mentao_ZSline);
                mentao_ZSline.SetAttribute("Exists", "1");
                mentao_ZSline.SetAttribute("Sect", Frame_ZSline_Sect);
                mentao_ZSline.SetAttribute("height", Frame_ZSline_Height.ToString());
                mentao_ZSline.SetAttribute("depth", Frame_ZSline_Depth.ToString());
                XmlElement mentao_ZSline_data3d = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "data3D", "");
                mentao.AppendChild(mentao_ZSline_data3d);
                mentao_ZSline_data3d.InnerText = Frame_data3d;
            }
            //门槛石

            XmlElement mengkan = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "sill", "");
            Module.AppendChild(mengkan);
            // The sill attributes and its data3D are written even when Sill_IsExists is 0.
            mengkan.SetAttribute("Exists", Sill_IsExists.ToString());
            mengkan.SetAttribute("Info", Sill_Info);
            mengkan.SetAttribute("height", Sill_height.ToString());
            XmlElement mengkan_data3d = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "data3D", "");
            mengkan.AppendChild(mengkan_data3d);
            mengkan_data3d.InnerText = Sill_data3d;

            XmlElement mySelf = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "data3D", "");
            mySelf.InnerText = Data3D;
            Module.AppendChild(mySelf);
         
            return Module;
        }

        //hit
        public override Hitinfo isHit(PointH p, float w = 10, bool bAddSelect = true)
        {
            Hitinfo res = new Hitinfo();

            // Doors linked through N_wdoorid are skipped, and the empty Hitinfo means no hit.
            if (N_wdoorid != 0)
            {
                //和异型门窗关联的部分不查找    
                return res;
            }
            double len_start = CalTool.GetLineLength(p, m_start);
            double len_end = CalTool.GetLineLength(p, m_end);
            // Vertex hits take precedence over body hits, and the start end is tested first. For
            // example, a click 100 units from m_start returns HIT_VEXTEX with m_hitpoint set to
            // m_start. The 120 radius equals the outer edge of the end markers drawn when the door
            // is selected.
            if (len_start <= 120)
            {
                res.m_hitstate = HIT_STATE.HIT_VEXTEX;
                res.m_hitobject = this;
                res.m_hitpoint = m_start;
                // Each hit is also stored in the scene's m_HItInfo_YYF before returning.
                m_scene.m_HItInfo_YYF = res;
                return res;
            }
            if (len_end <= 120)
            {
                res.m_hitstate = HIT_STATE.HIT_VEXTEX;
                res.m_hitobject = this;
                res.m_hitpoint = m_end;
                m_scene.m_HItInfo_YYF = res;
                return res;
            }

            // Otherwise a click counts only inside the pts rectangle. IsVisible tests the filled
            // interior, which closes the polyline back to pts[0].
            GraphicsPath gp = new GraphicsPath();
            gp.AddLines(pts);

            GraphicsPath reg = gp;

            if (reg.IsVisible(p))
            {
                res.m_hitstate = HIT_STATE.HIT_BODY;
                res.m_hitobject = this;
                m_scene.m_HItInfo_YYF = res;
            }

            return res;
        }
        /// <summary>
        /// A selection rectangle picks the door only when m_center falls inside it, however much of
        /// the outline the rectangle covers.
        /// </summary>
        public override bool onhitrect(RectangleF selectrec)
        {
            GraphicsPath gp = new GraphicsPath();
            gp.AddRectangle(selectrec);

            GraphicsPath reg = gp;
            bool res = false;
            if (reg.IsVisible(m_center))
            {
                res = true;
            }

            return res;
        }
        //Property
        public override void onProperty()
        {
            // The name "开口" opens KaiKouFrom, and every other name opens DoorPropertyForm. Both
            // receive this door and the scene.
            if (objCNname == "开口")
            {
                KaiKouFrom res = new KaiKouFrom();
                res.setKK(this, m_scene);
                if (res.ShowDialog() == DialogResult.OK)
                {

                }
            }
            else
            {
                DoorPropertyForm res = new DoorPropertyForm();
                res.setdoor(this, m_scene);
                if (res.ShowDialog() == DialogResult.OK)
                {

                }
            }
        }
        public override float getNearverticalPoint(PointH inpoint, ref PointH nearPoint)
        {
            float res = 0;

            return res;
        }
        /// <summary>
        /// Draws on the graphics from getWinGraphics and disposes it afterwards. draw() uses
        /// getGraphics and does not dispose it.
        /// </summary>
        public void DrawWin()
        {
            m_g = m_scene.getWinGraphics();
            inDraw();
            m_g.Dispose();
        }
        public override void draw()
        {
            m_g = m_scene.getGraphics();
            inDraw();
        }

        public override void New_DrawSmallMap(Graphics smallgrap,PointH center)
        { 
            
        }
        
        
        /// <summary>
        /// Paints nothing while visible is false. Otherwise it paints a fill, then the symbol, then
        /// the selection markers when the door is selected.
        /// </summary>
        public void draw(Graphics g)
        {
            if (visible == true)
            {

                // The fill uses the wall-width outline (end1, end2, start2, start1), not pts, so
                // it covers the full depth of the wall across the opening.
                System.Collections.Generic.List<PointF> pts = new System.Collections.Generic.List<PointF>();
                pts.Add(getend1point());
                pts.Add(getend2point());
                pts.Add(getstart2point());
                pts.Add(getstart1point());


                GraphicsPath gp = new GraphicsPath();
                gp.AddLines(pts.ToArray());
                // Doors in a virtual wall get a light blue fill. All others get white, which
                // covers the wall hatch under the opening.
                if (getWall() != null && getWall().N_WallType == WallType.Virtual_Wall)
                {
                    g.FillPath(new System.Drawing.SolidBrush(Color.FromArgb(191, 239, 255)), gp);
                }
                else
                {
                    g.FillPath(new System.Drawing.SolidBrush(Color.FromArgb(255, 255, 255)), gp);
                }
                gp.Dispose();
                // The symbol is drawn after the fill so that it stays on top.
                m_door.Draw(g);
                if (isSelected() == true)
                {
                    // A pen 120 wide on a circle of radius 60 paints a disc reaching 120 units
                    // from each end point, the same radius isHit uses for vertex hits.
                    g.DrawEllipse(new System.Drawing.Pen(Color.FromArgb(27, 122, 252), 120), m_start.X - 60, m_start.Y - 60, 120, 120);
                    g.DrawEllipse(new System.Drawing.Pen(Color.FromArgb(27, 122, 252), 120), m_end.X - 60, m_end.Y - 60, 120, 120);

                    // The arrow runs 300 units from Center in the direction DoorAngle − π/2, with
                    // a 100-wide pen and an arrow cap.
                    PointH pt_selectp = CalTool.New_CalPoint_ByAngAndLenth(this.Center, 300, Convert.ToSingle(this.DoorAngle - Math.PI / 2));
                    Pen pen1 = new System.Drawing.Pen(Color.FromArgb(27, 122, 252), 100);
                    pen1.EndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;
                    g.DrawLine(pen1, Center, pt_selectp);
                }
            }
        }
        public override void DrawHouseImage(System.Drawing.Graphics graph)
        {
            draw(graph);
        }

        private void inDraw()
        {
            draw(m_g);
        }

        //得到矩形
        public override RectangleF getRect()
        {
            // The bounds come from the four pts corners rather than from the symbol.
            PointH[] aryPt = new PointH[pts.Length];
            for (int i = 0; i < pts.Length; i++)
            {
                aryPt[i] = new PointH(pts[i].X, pts[i].Y);
            }
            return cal.check(aryPt);
        }
        /// <summary>
        /// Translates startPt by Vectend − Vectstart. For example, the vector (0,0)→(10,5) moves
        /// (100,100) to (110,105).
        /// </summary>
        public PointH CalVectorPoint(PointH Vectstart, PointH Vectend, PointH startPt)
        {
            PointH resPt = new PointH();
            resPt.X = startPt.X + Vectend.X - Vectstart.X;
            resPt.Y = startPt.Y + Vectend.Y - Vectstart.Y;
            return resPt;
        }

        /// <summary>
        /// Absolute placement that moves only the symbol and m_center. The insert point, start, end
        /// and pts stay as they were until lineToDoor or JinXiagMove rebuilds them.
        /// </summary>
        public override void Move(PointH p)
        {
            m_door.move(p);
            m_center = p.Clone();
        }
        /// <summary>
        /// Moves by the offset that m_door.VALLELIA_Move returns. Only m_center follows it, so the
        /// insert point stays put. YYF_Move_All shifts the insert point too.
        /// </summary>
        public void YYF_Move(PointH newpt, PointH olept)
        {
            PointH new_ptf = m_door.VALLELIA_Move(newpt, olept);
            m_center =new PointH( m_center.X + new_ptf.X , m_center.Y + new_ptf.Y);

        }
        public void YYF_Move_All(PointH newpt, PointH olept)
        {
            PointH new_ptf = m_door.VALLELIA_Move(newpt, olept);
            m_center = new PointH(m_center.X + new_ptf.X, m_center.Y + new_ptf.Y);
            m_insertpoint = new PointH(m_insertpoint.X + new_ptf.X, m_insertpoint.Y + new_ptf.Y);
        }

        /// <summary>
        /// Relative move by p − center. m_start and m_end are shifted here, but lineToDoor then
        /// recomputes them from the shifted insert point whenever a wall is attached. Without a
        /// wall, the shifted values stay.
        /// </summary>
        public override void Move(PointH center, PointH p)
        {
            PointH pt_vec = new PointH(p.X - center.X, p.Y - center.Y);
            m_center = new PointH(m_center.X + pt_vec.X, m_center.Y + pt_vec.Y);
            m_door.move(m_center);
            m_insertpoint = CalVectorPoint(center, p, m_insertpoint);
            m_start = CalVectorPoint(center,p,m_start);
            m_end = CalVectorPoint(center,p,m_end);
            lineToDoor();
        }
        /// <summary>
        /// Sets an absolute angle on the symbol. rotate adds to the current angle. Both read the
        /// angle back from m_door.
        /// </summary>
        public void setAngle(float angle)
        {
            m_door.setAngle(angle);

            m_doorAngle = m_door.getAngle();

        }
        public override void rotate(float angle)
        {
            m_door.angle(angle);
            m_doorAngle = m_door.getAngle();
        }

        /// <summary>
        /// Mirrors the placement points about center, then re-snaps the door to its wall at the
        /// mirrored center. The final angle therefore comes from JinXiagMove's wall-side rule.
        /// </summary>
        public override void mirror(PointH center, Mirror_Type mirrortype = Mirror_Type.MIRROR_Y)
        {
            // Each point is cloned before cal.mirror receives it, so whatever cal.mirror does to
            // it stays off any PointH instance shared with another object.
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
        /// Places the symbol at cur with an angle set by the wall's direction and by which side of
        /// the wall cur is on. It then rebuilds the outline and calls DoorToPts on the wall. m_wall
        /// must be set, because there is no null check here.
        /// </summary>
        public void JinXiagMove(PointH cur)
        {
            Wall w = m_wall;

            PointH w_pt1 = new PointH();
            PointH w_pt2 = new PointH();
            if (w.DWType == WallDWType.WallDW_Plate)
            {
                w_pt1 = w.getStartpoint().Clone();
                w_pt2 = w.getEndpoint().Clone();
            }
            else
            {
                w_pt1 = new PointH((w.getstart1point().X + w.getstart2point().X) / 2, (w.getstart1point().Y + w.getstart2point().Y) / 2);
                w_pt2 = new PointH((w.getend1point().X + w.getend2point().X) / 2, (w.getend1point().Y + w.getend2point().Y) / 2);
            }

            float wallangle = CalTool.GetLineAngle(w_pt1, w_pt2);

            int iv = 0;
            // iv is 1 when cur is closer to the start1–end1 side line, and 0 otherwise, including
            // on a tie.
            if (CalTool.GetLengthPtToLine(w.getstart1point(), w.getend1point(), cur) < CalTool.GetLengthPtToLine(w.getstart2point(), w.getend2point(), cur))
            {
                iv = 1;
            }
            else
            {
                iv = 0;
            }

            if (iv == 0)
            {
                // The two choices differ by π, so the door faces the side it was placed on. For
                // example, with wallangle 0 the angle is 2π on side 2 and π on side 1.
                setAngle((float)(Math.PI * 2 - wallangle));
            }
            else
            {
                setAngle((float)(Math.PI - wallangle));
            }


            // Only the symbol moves here. m_center is left to the caller, and mirror sets it
            // before the call.
            m_door.move(cur);

            lineToDoor();

            w.DoorToPts();
        }

        /// <summary>
        /// Rotates the symbol, the insert point, the center and each pts corner about center. The
        /// corners are written back element by element into the same array.
        /// </summary>
        public override void rotate(PointH center, float angle)
        {
            m_door.angle(center, angle);
            m_doorAngle = m_door.getAngle();
            m_insertpoint = cal.Angle(center, angle, m_insertpoint);
            m_center = cal.Angle(center, angle, m_center);

            if (pts != null)
            {
                for (int i = 0; i < pts.Count(); i++)
                {
                    PointF ptf = pts[i];
                    PointH pt = new PointH(ptf.X, ptf.Y);
                    cal.Angle(center, angle, pt);
                    pts[i].X = pt.X;
                    pts[i].Y = pt.Y;
                }

            }
        }

        /// <summary>
        /// Rebuilds the opening from m_insertpoint and Doorwidth along the wall line. It sets
        /// m_start and m_end, the four wall-face corners, and the four pts corners of the
        /// door-thickness rectangle through Center.
        /// </summary>
        public void lineToDoor()
        {

            PointH wallpt1 = new PointH();
            PointH wallpt2 = new PointH();

            // Without a wall nothing is recomputed, and the previous outline stays.
            if (m_wall == null)
                return;
            if (m_wall.DWType == ElteRel.WallDWType.WallDW_Plate)
            {
                wallpt1 = m_wall.getStartpoint().Clone();
                wallpt2 = m_wall.getEndpoint().Clone();
            }
            else
            {
                wallpt1 = new PointH((m_wall.getstart1point().X + m_wall.getstart2point().X) / 2, (m_wall.getstart1point().Y + m_wall.getstart2point().Y) / 2);
                wallpt2 = new PointH((m_wall.getend1point().X + m_wall.getend2point().X) / 2, (m_wall.getend1point().Y + m_wall.getend2point().Y) / 2);
            }

            PointH pointstart = new PointH();
            PointH pointend = new PointH();

            // The direction from wallpt1 to the insert point gives the wall's direction. If the
            // insert point lies within 0.01 of wallpt1, that direction is undefined, and the
            // method returns without changing anything.
            float especiallength = (float)CalTool.GetLineLength(m_insertpoint, wallpt1);
            if (especiallength <= 0.01)
                return;
            // Half the width goes each way. With wallpt1 (0,0), insert (1000,0) and width 800, the
            // length is 1000, so end is (1400,0) and start is (600,0).
            pointend.X = m_insertpoint.X + (m_insertpoint.X - wallpt1.X) * Doorwidth / (2 * especiallength);
            pointend.Y = m_insertpoint.Y + (m_insertpoint.Y - wallpt1.Y) * Doorwidth / (2 * especiallength);

            pointstart.X = m_insertpoint.X - (m_insertpoint.X - wallpt1.X) * Doorwidth / (2 * especiallength);
            pointstart.Y = m_insertpoint.Y - (m_insertpoint.Y - wallpt1.Y) * Doorwidth / (2 * especiallength);

            m_start = pointstart.Clone();
            m_end = pointend.Clone();

            // (end − start)/m_width is the unit direction of the opening, and the corners are
            // offset perpendicular to it by half the wall width. With the example above and
            // wallwidth 240, len_x is −120 and len_y is 0. start1 is (600,120), start2 is
            // (600,−120), end1 is (1400,120) and end2 is (1400,−120).
            float len_y = -((m_end.Y - m_start.Y) * m_wall.wallwidth) / (m_width * 2);
            float len_x = -((m_end.X - m_start.X) * m_wall.wallwidth) / (m_width * 2);
            m_start2.X = m_start.X - len_y;
            m_start2.Y = m_start.Y + len_x;
            m_end2.X = m_end.X - len_y;
            m_end2.Y = m_end.Y + len_x;
            m_start1.X = m_start.X + len_y;
            m_start1.Y = m_start.Y - len_x;
            m_end1.X = m_end.X + len_y;
            m_end1.Y = m_end.Y - len_x;


            PointF PointClose = new PointF();
            // When Center lies exactly on the start–end line, pts takes the wall-width corners.
            // This also avoids dividing by a zero distance below.
            if (CalTool.GetLengthPtToLine(m_start, m_end, Center) == 0)
            {
                pts[0] = (PointF)m_start1.Clone();
                pts[1] = (PointF)m_end1.Clone();
                pts[2] = (PointF)m_end2.Clone();
                pts[3] = (PointF)m_start2.Clone();

                return;
            }


            // Otherwise the rectangle is moved sideways onto Center and is DoorThickness deep.
            // With start (600,0), end (1400,0), Center (1000,50), PointClose (1000,0) and
            // thickness 60, the distance is 50. pt_1 is (600,80), pt_2 is (1400,80), pt_3 is
            // (600,20) and pt_4 is (1400,20).
            float PointLength = CalTool.GetLengthPtToLine(m_start, m_end, Center); ;

            PointClose = CalTool.GetClosePt(m_start, m_end, Center, false);


            PointF pt_1 = new PointF(Center.X + ((Center.X - PointClose.X) * DoorThickness / (2 * PointLength)) + m_start.X - PointClose.X, Center.Y + ((Center.Y - PointClose.Y) * DoorThickness / (2 * PointLength)) + m_start.Y - PointClose.Y);
            PointF pt_2 = new PointF(Center.X + ((Center.X - PointClose.X) * DoorThickness / (2 * PointLength)) + m_end.X - PointClose.X, Center.Y + ((Center.Y - PointClose.Y) * DoorThickness / (2 * PointLength)) + m_end.Y - PointClose.Y);
            PointF pt_3 = new PointF(Center.X + (((PointClose.X - Center.X) * DoorThickness) / (2 * PointLength)) + m_start.X - PointClose.X, Center.Y + (((PointClose.Y - Center.Y) * DoorThickness) / (2 * PointLength)) + m_start.Y - PointClose.Y);
            PointF pt_4 = new PointF(Center.X + (((PointClose.X - Center.X) * DoorThickness) / (2 * PointLength)) + m_end.X - PointClose.X, Center.Y + (((PointClose.Y - Center.Y) * DoorThickness) / (2 * PointLength)) + m_end.Y - PointClose.Y);

            // The order 1, 2, 4, 3 walks the rectangle's edges instead of crossing its diagonal.
            pts[0] = pt_1;
            pts[1] = pt_2;
            pts[2] = pt_4;
            pts[3] = pt_3;
          
        }
        /// <summary>
        /// Stretches the opening to a new end point p while keeping m_start fixed. It then
        /// recomputes the corners and pts in the same way as lineToDoor.
        /// </summary>
        public void PointlineToDoor(PointH p)
        {
            PointH wallpt1 = new PointH();
            PointH wallpt2 = new PointH();

            if (m_wall == null)
                return;
            if (m_wall.DWType == ElteRel.WallDWType.WallDW_Plate)
            {
                wallpt1 = m_wall.getStartpoint().Clone();
                wallpt2 = m_wall.getEndpoint().Clone();
            }
            else
            {
                wallpt1 = new PointH((m_wall.getstart1point().X + m_wall.getstart2point().X) / 2, (m_wall.getstart1point().Y + m_wall.getstart2point().Y) / 2);
                wallpt2 = new PointH((m_wall.getend1point().X + m_wall.getend2point().X) / 2, (m_wall.getend1point().Y + m_wall.getend2point().Y) / 2);
            }

            PointH pointstart = new PointH();
            PointH pointend = new PointH();

            float especiallength = (float)CalTool.GetLineLength(m_insertpoint, wallpt1);
            if (especiallength <= 0.01)
                return;


            pointstart.X = m_insertpoint.X - (m_insertpoint.X - wallpt1.X) * Doorwidth / (2 * especiallength);
            pointstart.Y = m_insertpoint.Y - (m_insertpoint.Y - wallpt1.Y) * Doorwidth / (2 * especiallength);

            pointend.X = m_insertpoint.X + (m_insertpoint.X - wallpt1.X) * Doorwidth / (2 * especiallength);
            pointend.Y = m_insertpoint.Y + (m_insertpoint.Y - wallpt1.Y) * Doorwidth / (2 * especiallength);

            // m_end holds p itself rather than a copy, and the insert point moves to the midpoint.
            // For example, m_start (600,0) and p (1600,0) give the insert point (1100,0).
            pointstart = m_start.Clone();
            m_end = p;
            pointend = p.Clone();

            m_insertpoint = new PointH((pointstart.X + pointend.X) / 2, (pointstart.Y + pointend.Y) / 2);

            float len_y = -((m_end.Y - m_start.Y) * m_wall.wallwidth) / (m_width * 2);
            float len_x = -((m_end.X - m_start.X) * m_wall.wallwidth) / (m_width * 2);
            m_start2.X = m_start.X - len_y;
            m_start2.Y = m_start.Y + len_x;
            m_end2.X = m_end.X - len_y;
            m_end2.Y = m_end.Y + len_x;
            m_start1.X = m_start.X + len_y;
            m_start1.Y = m_start.Y - len_x;
            m_end1.X = m_end.X + len_y;
            m_end1.Y = m_end.Y - len_x;


            PointF PointClose = new PointF();
            if (CalTool.GetLengthPtToLine(m_start, m_end, Center) == 0)
            {
                pts[0] = (PointF)m_start1.Clone();
                pts[1] = (PointF)m_end1.Clone();
                pts[2] = (PointF)m_end2.Clone();
                pts[3] = (PointF)m_start2.Clone();

                return;
            }


            float PointLength = CalTool.GetLengthPtToLine(m_start, m_end, Center); ;

            PointClose = CalTool.GetClosePt(m_start, m_end, Center, false);


            PointF pt_1 = new PointF(Center.X + ((Center.X - PointClose.X) * DoorThickness / (2 * PointLength)) + m_start.X - PointClose.X, Center.Y + ((Center.Y - PointClose.Y) * DoorThickness / (2 * PointLength)) + m_start.Y - PointClose.Y);
            PointF pt_2 = new PointF(Center.X + ((Center.X - PointClose.X) * DoorThickness / (2 * PointLength)) + m_end.X - PointClose.X, Center.Y + ((Center.Y - PointClose.Y) * DoorThickness / (2 * PointLength)) + m_end.Y - PointClose.Y);
            PointF pt_3 = new PointF(Center.X + (((PointClose.X - Center.X) * DoorThickness) / (2 * PointLength)) + m_start.X - PointClose.X, Center.Y + (((PointClose.Y - Center.Y) * DoorThickness) / (2 * PointLength)) + m_start.Y - PointClose.Y);
            PointF pt_4 = new PointF(Center.X + (((PointClose.X - Center.X) * DoorThickness) / (2 * PointLength)) + m_end.X - PointClose.X, Center.Y + (((PointClose.Y - Center.Y) * DoorThickness) / (2 * PointLength)) + m_end.Y - PointClose.Y);

            pts[0] = pt_1;
            pts[1] = pt_2;
            pts[2] = pt_4;
            pts[3] = pt_3;

        }

        /// <summary>
        /// Scales only the symbol. Doorwidth and DoorThickness, and so the outline from lineToDoor,
        /// are unchanged.
        /// </summary>
        public override void scale(float scalex, float scaley)
        {
            m_door.Scale(scalex, scaley);
        }

        /// <summary>
        /// Resizes the symbol body to W × H at center through m_door. It then records W as the
        /// width, H as the thickness and center as Center. The outline is not rebuilt here.
        /// </summary>
        public void YYF_Setscale(float W, float H, PointH center)
        {
            PointH pt= m_door.VALLELIA_SetetBodyRect(W, H, center);
            Doorwidth = W;
            DoorThickness = H;
            Center = center;
        }

        /// <summary>
        /// Mirrors only the symbol about m_center in its current frame. ActCommand wraps it in
        /// rotate calls so the flip is about the door's own axis.
        /// </summary>
        public void mirror()
        {

            m_door.mirror(m_center, Mirror_Type.MIRROR_Y);

        }

        public override void scale(float scale)
        {
            m_door.Scale(scale);
        }
        /// <summary>
        /// Detaches the door from its wall, so a wall must be set.
        /// </summary>
        public override void Delete()
        {
            getWall().RemoveDoor(this);
        }

        /// <summary>
        /// Copies the door's size, position, angle, frame and sill values into the scene's click
        /// message, and shows the element bar at the top-left corner of getRect.
        /// </summary>
        internal void New_GetDetailValue()
        {


            m_scene.New_ClickMessage.optype = ClassName;
            m_scene.New_ClickMessage.N_IsLock = GetIsLock();
            RectangleF rect = getRect();
            m_scene.New_ShowEleBar(new PointH(rect.X,rect.Y));
            m_scene.New_ClickMessage.Y_N_Name = objCNname; 
            m_scene.New_ClickMessage.Y_N_Pid3D = getObjectID().ToString();
            m_scene.New_ClickMessage.Y_N_Kuan = m_width;
            m_scene.New_ClickMessage.Y_N_Sheng = m_thickness;
            m_scene.New_ClickMessage.Y_N_Gao = m_height;
            m_scene.New_ClickMessage.Y_N_X = m_center.X;
            m_scene.New_ClickMessage.Y_N_Y = m_center.Y;
            m_scene.New_ClickMessage.Y_N_Z = m_elev;
            m_scene.New_ClickMessage.Y_N_XAng = 0;
            m_scene.New_ClickMessage.Y_N_YAng = 0;
            // Converts to degrees for display: an angle of π/2 shows as 90.
            m_scene.New_ClickMessage.Y_N_ZAng = Convert.ToSingle(m_doorAngle / Math.PI * 180);

            // When present, the PartsName and PartsNumber values from Info replace the name and id
            // set above.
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
            m_scene.New_ClickMessage.Y_MenTao_Sect = Frame_ZSline_Sect;
            m_scene.New_ClickMessage.MenKan_Len = Sill_height;
            m_scene.New_ClickMessage.MenKan = Sill_IsExists;
            m_scene.New_ClickMessage.MenTao = Frame_IsExists;
            m_scene.New_ClickMessage.MenTao_Len = Frame_ZSline_Depth;
            // The option name follows the same "开口" test that onProperty uses to choose its
            // dialog.
            if (objCNname == "开口")
            {
                m_scene.New_ClickMessage.Y_OptName = "开口";
            }
            else
            {
                m_scene.New_ClickMessage.Y_OptName = "门";
            }
        }
    }
}
