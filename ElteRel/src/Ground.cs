/*
 * Models a floor region of a 2D floor plan as a closed outline of points in millimetres. From that
 * outline it keeps a bounding box, a centre, a label position and an area in square metres.
 * Outline edits such as AddPoint, Move, mirror, New_MoveBody and the index-based add and remove
 * end in New_CalCenter, which recomputes the rectangle and centre, re-checks the label position
 * through New_SetTxtPT and recomputes area through New_CalAreal. loadfromxml and savetoxml read
 * and write one object element with floor, section/outerboundary, material, object2dSelf, data3D
 * and optional TopFace children. Texture images are found by pid3d through New_SelectImgPath,
 * loaded by New_LoadImg and tiled by draw at the imgsize scale; without an image the outline gets
 * a solid fill.
 */
using System;
using PrisaRel;
using ScenseBase;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using BrileZo;

namespace ElteRel
{
    /// <summary>
    /// Overrides the DrawObject hit testing, drawing, moving, mirroring, rotating and XML
    /// persistence for a floor outline. The vertex list is handed out by reference through Points,
    /// getPoints and New_Lock_GetAllPoints. Code that edits those lists directly must call
    /// N_ReCal_Points or New_CalCenter itself, or the stored rectangle, centre and area go stale.
    /// </summary>
    public class Ground : DrawObject
    {
        /// <summary>
        /// Dimension line for the segment being drawn. N_New_TextLine creates it on first use and
        /// reuses it afterwards; N_Set_One_Dim updates it, and draw calls that while Y_isAdd is
        /// set.
        /// </summary>
        public BrileZo.TextLine m_textlineOne { get; set; }
        /// <summary>
        /// Second dimension line, managed the same way as m_textlineOne through N_Set_Two_Dim, and
        /// hidden together with it by N_ClearTextLine.
        /// </summary>
        public BrileZo.TextLine m_textlineTwo { get; set; }

        /// <summary>
        /// 程序更新XML文档的坐标点集合
        /// </summary>
        public List<PointH> New_XMLPtS = new List<PointH>();

        #region 私有变量

        /// <summary>
        /// 闭合顶点集合(编辑单位：毫米)
        /// </summary>
        List<PointH> m_points = new List<PointH>();

        /// <summary>
        /// 当前地面上一个顶点(编辑单位：毫米)
        /// </summary>
        PointH m_lastpoint = null;

        /// <summary>
        /// ObsoleteAttribute with error set to true makes any reference to this field a compile
        /// error; the local list named m_pts inside draw(Graphics) hides it.
        /// </summary>
        [Obsolete("", true)]
        PointF[] m_pts = null;

        /// <summary>
        /// 地面颜色
        /// </summary>
        Color m_GroundColor = Color.FromArgb(219, 237, 225);

        /// <summary>
        /// 地面素材
        /// </summary>
        Image m_image = null;
        /// <summary>
        /// 素材底图
        /// </summary>
        [Obsolete("", true)]
        Image m_srcimage = null;

        /// <summary>
        /// 放样厚度(编辑单位：毫米)
        /// </summary>
        float m_thickness = 1;

        /// <summary>
        /// 放样Z坐标(编辑单位：毫米)
        /// </summary>
        float m_elev = 0;

        /// <summary>
        /// 素材ID
        /// </summary>
        string m_pid3d = "";

        /// <summary>
        /// 素材尺寸
        /// </summary>
        Size m_size = new Size(100, 100);

        /// <summary>
        /// 楼层高
        /// </summary>
        public float N_Floorheight = 3000;

        /// <summary>
        /// 是否自动计算楼层高？默认是
        /// </summary>
        public bool N_AutoCalFloorheight = true;

        /// <summary>
        /// 标记是否在添加墙面中
        /// </summary>
        public bool Y_isAdd = false;




        /// <summary>
        /// 地面信息
        /// </summary>
        public string m_category = "";
        /// <summary>
        /// 地面信息
        /// </summary>
        public string m_categoryex = "";
        /// <summary>
        /// 墙面信息
        /// </summary>
        public string m_spec = "";

        /// <summary>
        /// 是否为房间区域地面
        /// </summary>
        bool m_isRoomGround = true;

        /// <summary>
        /// 地面范围（编辑单位：毫米）
        /// </summary>
        RectangleF m_BodyRect = new RectangleF();

        /// <summary>
        /// 地面中心点（编辑单位：毫米）
        /// </summary>
        PointH m_Center = new PointH();

        /// <summary>
        /// 样式类名
        /// </summary>
        public string m_groundType = "客厅";

        /// <summary>
        /// 地面关联墙
        /// </summary>
        string m_assowall = "";

        /// <summary>
        /// 地面面积
        /// </summary>
        float m_areal = 0;

        /// <summary>
        /// 显示标识
        /// </summary>
        bool m_bShowText = true;

        /// <summary>
        /// 父房间
        /// </summary>
        public Room m_room = null;

        /// <summary>
        /// 地面素材纹理旋转角度
        /// </summary>
        private float m_mapange = 0f;

        /// <summary>
        /// 地面上文字显示位置
        /// </summary>
        PointH m_TextPos = new PointH(-50000, -50000);

        /// <summary>
        /// 是否重新计算地面积的标识
        /// </summary>
        bool m_bCalAreal = true;

        /// <summary>
        /// 显示地面积的标识
        /// </summary>
        public bool m_bShowAreal = true;

        /// <summary>
        /// 管理地面的3D数据
        /// </summary>
        public string data3D = "";

        #region 加载信息新加属性
        /// <summary>
        /// 地面的自定义信息
        /// </summary>
        public string n_info = "";
        /// <summary>
        /// 地面的可见性
        /// </summary>
        public int n_visible = 1;

        #endregion

        /// <summary>
        /// Chooses the lighter of the two brushes in New_DrawSmallMap; it has no effect on the main
        /// drawing.
        /// </summary>
        public bool N_SmallMapIsSelect = false;

        /// <summary>
        /// 管理天花线条与天花图片属性
        /// </summary>
        public string  N_TopFace = "";

        /// <summary>
        /// Read from the TopFace isExist attribute with Convert.ToInt32, and written back as that
        /// attribute only when N_TopFace is not empty.
        /// </summary>
        public Int32 N_Top_IsExist = 0;

        /// <summary>
        /// New_Lock_GetAllPoints holds this lock only while it reads the m_points reference;
        /// callers then enumerate the returned list outside the lock.
        /// </summary>
        public object getLocks = new object();

        #endregion

        #region  公开接口

        /// <summary>
        /// 初始化地面
        /// </summary>
        /// <param name="sc">场景</param>
        public Ground(Scene sc, string name)
            : base(sc, name)
        {
            // ClassName is later copied into the scene click message as optype by
            // New_GetDetailValue.
            ClassName = "floor";
            settype(ScenseBase.Object_Type.OBJ_FLOOR);
            // Runs during construction, so m_scene must already have a current house style. That
            // style must return a ColorStyle for both the initial groundType and the given name,
            // because New_SetGroundStyle reads m_pic from both results directly. m_pid3d is still
            // empty at this point, so the new style's picture is always adopted.
            New_SetGroundStyle("客厅");
            // With isMove false, Move(center, p) returns early for room grounds, so a room ground
            // cannot be dragged until isMove is set.
            isMove = false;
        }

        /// <summary>
        /// 是否自动重新计算面积
        /// </summary>
        public bool iscalareal
        {
            // Saved as the iscalareal attribute and reported to the click message as
            // Ground_CalArea; setByoldGround copies it.
            get { return m_bCalAreal; }
            set { m_bCalAreal = value; }
        }

        /// <summary>
        /// 地面上文字显示的位置
        /// </summary>
        public PointH TextPos
        {
            // Returns the live object, and New_SetTxtPT sometimes edits its X and Y in place. A
            // caller that stores this reference may therefore see it move later. The initial
            // (-50000, -50000) lies outside any normal outline, so the first New_CalCenter with
            // three points relocates it.
            get { return m_TextPos; }
            set { m_TextPos = value; }
        }

        /// <summary>
        /// 地面素材纹理旋转角度
        /// </summary>
        public float MapAngle
        {
            // Saved as the material MapAngle attribute; ChangeStyle and New_SetGroundStyle reset
            // it to 0 whenever they load a new style picture.
            get { return m_mapange; }
            set { m_mapange = value; }
        }
        /// <summary>
        /// 是否显示地面名称
        /// </summary>
        public bool isShowText
        {
            get { return m_bShowText; }
            set { m_bShowText = value; }
        }

        /// <summary>
        /// 父房间
        /// </summary>
        public Room faterRoom
        {
            // Shared reference to the parent room. calAreal uses it to choose the area source, and
            // savetoxml uses it to rebuild assowall and the room height.
            get { return m_room; }
            set { m_room = value; }
        }

        /// <summary>
        /// 样式类名
        /// </summary>
        public string groundType
        {
            // Also used as the key for the house-style ColorStyle lookups and as the first line of
            // the drawn label.
            get { return m_groundType; }
            set { m_groundType = value; }
        }
        /// <summary>
        /// 设置地面样式类型
        /// </summary>
        /// <param name="tp">样式型号</param>
        public void SetGroundType(string tp)
        {
            // Only renames the style; unlike New_SetGroundStyle, it loads no texture and leaves
            // pid3d unchanged.
            groundType = tp;
        }

        /// <summary>
        /// 获得地面的顶点
        /// </summary>
        /// <returns>地面的顶点</returns>
        public List<PointH> GetGroundPoints()
        {
            // Returns cloned points, so callers can change the result without touching the
            // outline; Points returns the live list instead.
            List<PointH> vect = new List<PointH>();
            foreach (PointH pt in m_points)
            {
                vect.Add(pt.Clone());
            }
            return vect;
        }

        /// <summary>
        /// 处理预定义函数
        /// </summary>
        /// <param name="strcommand">预定义函数参数</param>
        public override void ActCommand(string strcommand)
        {
            // Substring match, so any command text that contains init triggers room creation.
            if (strcommand.Contains("init"))
            {
                // Grounds without associated walls, such as non-room grounds after loadfromxml, do
                // nothing here.
                if (m_assowall == "")
                {
                    return;
                }
                // The command is the wall id list followed by this ground's id; for example,
                // assowall 12,15,18 and object id 40 give createroom=12,15,18,40.
                string cmd = "createroom=" + m_assowall + "," + getObjectID().ToString();
                BaseOperate par = m_scene.getOperateror("RoomOperater");
                par.ActCommand(cmd);
            }
        }

        /// <summary>
        /// 复制地面属性
        /// </summary>
        /// <param name="oldGround">地面对象</param>
        public void setByoldGround(Ground oldgrund)
        {
            // Copies style, texture, size, placement and room data from another ground, but not
            // its outline points. The Image instance and the parent Room are shared with the
            // source, while Center and TextPos are cloned. Fields not assigned here, such as
            // N_AutoCalFloorheight, N_TopFace, data3D and n_info, keep whatever the target already
            // holds.
            m_image = oldgrund.gimg;
            m_size = oldgrund.imgsize;
            m_thickness = oldgrund.thickness;
            m_pid3d = oldgrund.pid3d;
            m_GroundColor = oldgrund.GroundColor;
            groundType = oldgrund.groundType;
            // Cloned so that a later in-place edit of this centre by New_CalCenter does not move
            // the source ground's centre.
            Center = oldgrund.Center.Clone();
            isRoomGround = oldgrund.isRoomGround;
            // BodyRect is copied as stored and is not recomputed from this ground's own points
            // until its next New_CalCenter or getRect call.
            BodyRect = oldgrund.BodyRect;
            groundType = oldgrund.groundType;
            assowall = oldgrund.assowall;
            areal = oldgrund.areal;
            elev = oldgrund.elev;
            m_category = oldgrund.m_category;
            m_categoryex = oldgrund.m_categoryex;
            m_spec = oldgrund.m_spec;
            faterRoom = oldgrund.faterRoom;
            MapAngle = oldgrund.MapAngle;
            TextPos = oldgrund.TextPos.Clone();
            iscalareal = oldgrund.iscalareal;
            N_Floorheight = oldgrund.N_Floorheight;
        }

        

        /// <summary>
        /// 地面中心点
        /// </summary>
        public PointH Center
        {
            // New_CalCenter writes X and Y into the existing object, so a reference taken from
            // this getter stays current; the setter replaces the object instead.
            get { return m_Center; }
            set { m_Center = value; }
        }
        
        /// <summary>
        /// 地面对象名字
        /// </summary>
        public string GroundName
        {
            // Delegates to the base object's name, which ChangeStyle also overwrites when it
            // switches to the house style's own type name.
            get { return getname(); }
            set { setname(value); }
        }

        /// <summary>
        /// Returns the live vertex list, not a copy.
        /// </summary>
        List<PointH> getPoints()
        {
            return m_points;
        }
        /// <summary>
        /// 设置地面的当前位置
        /// </summary>
        /// <param name="pt">设置当前位置</param>
        public void SetLastPoint(PointH pt)
        {
            // Stores a copy, so later changes to the caller's point do not move the pending point
            // that draw appends in add mode.
            m_lastpoint = new PointH(pt.X, pt.Y, pt.Z);
        }
        /// <summary>
        /// 把新点加入地面集合
        /// </summary>
        /// <param name="pt">新加入的点</param>
        public void AddPoint(PointH pt, bool settext = true)
        {
                // A point for which CalTool.CheckInPoint reports true against the current vertices
                // is ignored, and New_CalCenter runs only when a point was added. The point is
                // stored by reference; loadfromxml passes clones for this reason. Until a third
                // point arrives, New_CalCenter leaves the rectangle, centre and area unchanged.
                if (!CalTool.CheckInPoint(pt, m_points))
                {
                    m_points.Add(pt);
                    New_CalCenter();
                }
                return;
        }

        /// <summary>
        /// 设置地面集合的新点A
        /// </summary>
        /// <param name="Pts">地面集合的点</param>
        public void New_ReSetAllPoint(List<PointH> Pts)
        {
            // Clear runs before the copy loop, so Pts must not be this ground's own Points list;
            // if it were, the loop would find it already empty.
            Points.Clear();
            foreach (PointH item in Pts)
            {
                Points.Add(item.Clone());
            }
            // The arc pass runs over the new list before New_CalCenter, matching the order used by
            // every other outline mutator here.
            Helper_DrawGraph.N_SetPointsIsArc(m_points);

            New_CalCenter();
        }

        /// <summary>
        /// 地面素材图片
        /// </summary>
        public Image gimg
        {
            get { return m_image; }
            set { m_image = value; }
        }

        /// <summary>
        /// 图片显示范围
        /// </summary>
        public void SetShowImg(bool AddCenter = true)
        {
            // When AddCenter is true, adds the four corners of the imgsize rectangle through
            // AddPoint. For example, 600 by 600 gives (0,0), (600,0), (600,600) and (0,600). Every
            // call within this class passes false, so there it adds nothing.
            int width = imgsize.Width;
            int height = imgsize.Height;
            if (AddCenter)
            {
                AddPoint(new PointH(0, 0), false);
                AddPoint(new PointH(width, 0), false);
                AddPoint(new PointH(width, height), false);
                AddPoint(new PointH(0, height), false);
            }
        }

        /// <summary>
        /// 素材是否可用
        /// </summary>
        /// <returns>可用标识</returns>
        public bool isHaveImg()
        {
            // draw uses this to choose between a tiled texture fill and a solid fill.
            if (m_image == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 地面厚度
        /// </summary>
        public float thickness
        {
            // Saved as the floor thickness attribute and reported as the height value in
            // New_GetDetailValue.
            get { return m_thickness; }
            set { m_thickness = value; }
        }

        /// <summary>
        /// 地面纹理图的宽度与长度
        /// </summary>
        public Size imgsize
        {
            // Size in millimetres covered by one copy of the texture image; draw scales the image
            // to this size before tiling.
            get { return m_size; }
            set { m_size = value; }
        }

        /// <summary>
        /// 数据库里素材的Pid3D
        /// </summary>
        public string pid3d
        {
            // Used as the file name stem of the texture: New_SelectImgPath searches for pid plus
            // .jpg.
            get { return m_pid3d; }
            set { m_pid3d = value; }
        }
        /// <summary>
        /// 是否在房间区域内
        /// </summary>
        public bool isRoomGround
        {
            // loadfromxml sets this from whether assowall is empty. It decides whether Move is
            // locked, whether calAreal measures the room's points, and whether the detail bar
            // shows the room or the ground label.
            get { return m_isRoomGround; }
            set { m_isRoomGround = value; }
        }

        /// <summary>
        /// 获取地面斗房间
        /// </summary>
        /// <returns>地面所在的房间</returns>
        public Room GetGroundRoom()
        {
            Room fatherRoom = faterRoom;
            return fatherRoom;
        }

        /// <summary>
        /// 返回地面的最大外接矩形
        /// </summary>
        /// <returns>地面的最大外接矩形（坐标与长宽的单位：毫米）</returns>
        public override RectangleF getRect()
        {
               // Recomputes first, so the rectangle follows the current points. With fewer than
               // three points New_CalCenter changes nothing, and the last stored rectangle is
               // returned; before any outline is set, that is an empty rectangle.
               New_CalCenter();
      
            return m_BodyRect;
        }

        /// <summary>
        /// 计算中心点
        /// </summary>
        public void New_CalCenter()
        {
            // Runs only with at least three points. The centre is the midpoint of the bounding
            // box, not the polygon centroid, so for an L shape it can lie outside the floor.
            // Example: (0,0), (4000,0), (4000,3000), (0,3000) give the rectangle 0,0,4000,3000 and
            // the centre (2000,1500).
            if (m_points.Count > 2)
            {
                int count = m_points.Count;
                float left = m_points.Min(x => x.X);
                float top = m_points.Min(x => x.Y);
                float right = m_points.Max(x => x.X);
                float bottm = m_points.Max(x => x.Y);

                m_BodyRect = new RectangleF(left, top, right - left, bottm - top);
                m_Center.X = (right + left) / 2;
                m_Center.Y = (bottm + top) / 2;

                // Keeps the current label position when it is still inside the outline; otherwise
                // New_SetTxtPT looks for a new one inside.
                New_SetTxtPT(TextPos, false);
                // Recomputes m_areal on every call, so an area set through areal or read from the
                // m_areal attribute is replaced as soon as the outline is recomputed.
                New_CalAreal();
            }
        }
      
        /// <summary>
        /// 克隆顶点集合
        /// </summary>
        /// <returns>顶点集合</returns>
        public List<PointH> Clone_Points()
        {
            // Same deep copy as GetGroundPoints, reading through the Points property.
            List<PointH> N_DownPoints = new List<PointH>();
            foreach (PointH pt in Points)
            {
                N_DownPoints.Add(pt.Clone());
            }
            return N_DownPoints;
        }

        /// <summary>
        /// 地面顶点集合
        /// </summary>
        public List<PointH> Points
        {
            // The setter swaps the list without recomputing anything; call N_ReCal_Points
            // afterwards to refresh the arc data, rectangle, centre and area.
            get { return m_points; }
            set { m_points = value; }
        }

        /// <summary>
        /// 地面颜色
        /// </summary>
        public Color GroundColor
        {
            get { return m_GroundColor; }
            set { m_GroundColor = value; }
        }

        /// <summary>
        /// 根据房屋样式更新地面颜色与纹理
        /// </summary>
        public override void ChangeStyle(HouseStyle hStyle)
        {
            // Applies a house style to this ground. If the style has no entry for groundType,
            // nothing changes. If the entry returned is not the style's own colour for this type,
            // the ground takes that entry's name as both type and object name.
            ColorStyle outColorStyle = hStyle.getColorStyle(groundType);
          
            if (outColorStyle == null)
            {
                return;
            }
            if (!hStyle.isHaveColor(groundType))
            {
                groundType = outColorStyle.m_name;
                setname(groundType);
            }
            GroundColor = outColorStyle.m_Color;
            if (outColorStyle.m_pic != "")
            {
                // If no file is found, the path is empty and New_LoadImg returns false. The
                // previous image then stays loaded, even though pid3d is switched to the new
                // picture.
                string strpath = New_SelectImgPath(outColorStyle.m_pic);

                New_LoadImg(strpath);
                pid3d = outColorStyle.m_pic;
                // The tile size is reset to a fixed 600 by 600 and the texture angle to 0 whenever
                // a style picture is applied.
                imgsize = new Size(600, 600);
                MapAngle = 0;
                SetShowImg(false);
            }
            else
            {
                // A style without a picture clears the texture, so draw falls back to a solid
                // fill.
                m_image = null;
                m_pid3d = "";
            }
        }

        /// <summary>
        /// 地面包围盒
        /// </summary>
        public RectangleF BodyRect
        {
            get { return m_BodyRect; }
            set { m_BodyRect = value; }
        }


        /// <summary>
        /// 克隆一个地面对象
        /// </summary>
        /// <returns>克隆对象</returns>
        public override DrawObject clone()
        {
            // Points are deep-copied before setByoldGround so the copy's outline is independent.
            // setByoldGround itself copies Center and TextPos and shares the Image instance with the source.
            Ground ground = new Ground(m_scene, m_name);
            // Base-class state is copied before the points and before setByoldGround.
            CopyBase(ground);
            // The copy gets its own list of cloned points. Its constructor has already run
            // New_SetGroundStyle, and setByoldGround then overwrites the texture with the source's
            // texture.
            ground.Points = new List<PointH>();
            if (m_points.Count > 0)
            {
                for (int i = 0; i < m_points.Count; i++)
                {
                    ground.Points.Add(m_points[i].Clone());
                }
            }
            ground.setByoldGround(this);
            // Called on this ground, not on the copy. The copy's rectangle, centre and area come
            // from the values setByoldGround copies.
            New_CalCenter();
            return ground;
        }

        /// <summary>
        /// Z坐标
        /// </summary>
        public float elev
        {
            // Saved as the floor elev attribute and reported as the Z value in New_GetDetailValue.
            get { return m_elev; }
            set { m_elev = value; }
        }

        /// <summary>
        /// 地面积
        /// </summary>
        public float areal
        {
            // The setter stores the value as given; the next New_CalCenter with three or more
            // points replaces it with the computed area.
            get { return m_areal; }
            set { m_areal = value; }
        }

        /// <summary>
        ///关联墙体ID
        /// </summary>
        public string assowall
        {
            // Comma-separated wall object ids. savetoxml rebuilds it from the parent room's walls,
            // and ActCommand sends it to the room operator.
            get { return m_assowall; }
            set { m_assowall = value; }
        }
        /// <summary>
        /// 加载素材图
        /// </summary>
        /// <param name="strpath">素材路径</param>
        public void loadimg(string strpath)
        {
        }

        /// <summary>
        /// 根据XML加载地面对象
        /// </summary>
        /// <param name="Module">（类型：XmlNode）object节点</param>
        /// <returns>成功标识</returns>
        public override bool loadfromxml(XmlNode Module)
        {
            // Any exception in the body makes the method return false. By then, everything applied
            // before the failure stays applied. A missing floor, section or object2dSelf element,
            // a missing isExist attribute on TopFace, or an unparsable number all end this way.
            try
            {
                // Cleared first, so the loaded ground has a texture only if its material element
                // resolves to an existing image file.
                m_image = null;
                LoadBaseXml((XmlElement)Module);
                //floor
                XmlElement floor = (XmlElement)Module.SelectSingleNode("floor");

                XMLHelper.New_GetXmlAttract(floor, "thickness", ref m_thickness);
                XMLHelper.New_GetXmlAttract(floor, "elev", ref m_elev);
                XMLHelper.New_GetXmlAttract(floor, "assowall", ref m_assowall);
                XMLHelper.New_GetXmlAttract(floor, "m_areal", ref m_areal);
                // This value is replaced later by the object2dSelf RoomType attribute.
                // XmlElement.GetAttribute returns an empty string when that attribute is absent,
                // so the type then becomes empty.
                XMLHelper.New_GetXmlAttract(floor, "RoomType", ref m_groundType);

                XMLHelper.New_GetXmlAttract(floor, "Info", ref n_info);

                // bool.Parse accepts True and False in any case, which matches what savetoxml
                // writes through bool.ToString.
                string strcalarela = floor.GetAttribute("iscalareal");
                if (strcalarela != "")
                {
                    iscalareal = bool.Parse(strcalarela);
                }

                // Room ground status is not stored in the file; it follows from whether assowall
                // is empty.
                if (m_assowall == "")
                {
                    m_isRoomGround = false;
                }
                else
                {
                    m_isRoomGround = true;
                }

                //section节点
                XmlElement section = (XmlElement)Module.SelectSingleNode("section");

                //outerboundary节点
                XmlElement nodeoutBD = (XmlElement)section.SelectSingleNode("outerboundary");

                // Optional; when the element is missing, data3D keeps its current value.
                XmlElement data3DNode = (XmlElement)Module.SelectSingleNode("data3D");
                if (data3DNode != null)
                {
                    data3D = data3DNode.InnerText;
                }

                // Without an outerboundary element, no points are loaded and the ground keeps an
                // empty outline.
                if (nodeoutBD != null)
                {
                    //Vertex节点
                    XmlNodeList nodevertexs = nodeoutBD.GetElementsByTagName("vertex");
                    // GetElementsByTagName searches all descendants, so it finds the vertex
                    // elements that savetoxml nests inside the shape element.
                    for (int i = 0; i < nodevertexs.Count; i++)
                    {
                        XmlElement node = (XmlElement)nodevertexs[i];
                        PointH pt = PointTool.getPoint("pos", node);
                        // Lets Helper_DrawGraph fill in further vertex data from the same element;
                        // savetoxml passes each vertex element to Helper_DrawGraph.SetXMLData.
                        pt = Helper_DrawGraph.GetXMLData(node, pt);
                        // Each clone goes through AddPoint, so points that CheckInPoint flags are
                        // skipped. Once three points are present, the centre, label position and
                        // area are recomputed after every point.
                        AddPoint(pt.Clone(), true);
                    }
                    // The arc pass and one more recompute run after all vertices are read, so the
                    // final area reflects the complete outline.
                    Helper_DrawGraph.N_SetPointsIsArc(m_points);
                    New_CalCenter();
                }

                //material节点
                XmlElement node_mat = (XmlElement)Module.SelectSingleNode("material");
                if (node_mat != null)
                {
                    // int.Parse and float.Parse throw on a missing attribute, because GetAttribute
                    // returns an empty string. A material element without width, length or
                    // MapAngle therefore makes the whole load return false.
                    int width = int.Parse(node_mat.GetAttribute("width"));
                    int length = int.Parse(node_mat.GetAttribute("length"));
                    MapAngle = float.Parse(node_mat.GetAttribute("MapAngle"));
                    m_size = new Size(width, length);
                    m_pid3d = node_mat.GetAttribute("pid3d");
                    // Resolution order: a local file for pid3d first; otherwise a PicPath entry in
                    // n_info is registered with the scene under the same pid3d.
                    if (m_pid3d != "")
                    {
                        string strpath = New_SelectImgPath(m_pid3d);
                        if (strpath != "")
                        {
                            New_LoadImg(strpath);
                            SetShowImg(false);
                        }
                        else
                        {
                            if (n_info != null)
                            {
                                // n_info is a comma-separated list of entries. The first entry
                                // containing PicPath is used, and the text between its first and
                                // second equals signs is taken. Example: Info
                                // a=1,PicPath=maps/x.jpg gives maps/x.jpg. A matching entry
                                // without an equals sign makes index 1 throw, which fails the
                                // load.
                                List<string> infolist = n_info.Split(',').ToList();
                                string picpath = infolist.Where(c => c.Contains("PicPath")).FirstOrDefault();
                                if (picpath != null)
                                {
                                    picpath = picpath.Split('=')[1];
                                    m_scene.N_Paramets.SetDownFilePath("贴图", picpath, m_pid3d, "normal");
                                }

                            }
                        }
                    }
                    //color属性
                    m_GroundColor = RgbTool.getColor("color", node_mat);

                    // Material category, categoryex and spec are taken as strings; an absent
                    // attribute becomes an empty string.
                    m_category = node_mat.GetAttribute("category");
                    m_categoryex = node_mat.GetAttribute("categoryex");
                    m_spec = node_mat.GetAttribute("spec");

                }
                //object2dSelf节点

                XmlElement node_SelfData = (XmlElement)Module.SelectSingleNode("object2dSelf");
                m_groundType = node_SelfData.GetAttribute("RoomType");
                // Read after the outline has already run New_SetTxtPT, so this stored label
                // position is used as loaded and is not checked against the outline here.
                TextPos = PointTool.getPoint("m_TextPos", node_SelfData);
                // Only an explicit attribute changes m_bShowAreal; files without it keep the
                // current setting.
                if (node_SelfData.GetAttribute("m_bShowAreal") != "")
                {
                    m_bShowAreal = bool.Parse(node_SelfData.GetAttribute("m_bShowAreal"));
                }


                //加载天花面与天花线
                XmlNode N_node_RootTopFace = Module.SelectSingleNode("TopFace");
                if (N_node_RootTopFace != null)
                {

                    // The TopFace content is kept as raw XML text, and savetoxml writes it back
                    // unchanged as the inner XML of a new TopFace element.
                    N_TopFace = N_node_RootTopFace.InnerXml;

                    // The isExist attribute is required whenever TopFace is present: without it,
                    // Attributes returns null, the Value access throws, and the load fails.
                    string isExist = N_node_RootTopFace.Attributes["isExist"].Value;
                    N_Top_IsExist = Convert.ToInt32(isExist);

                    XmlNode top_Line = N_node_RootTopFace.SelectSingleNode("TopLine");
                    if (top_Line != null)
                    {
                        if (top_Line.Attributes["Info"] != null)
                        {
                            string N_tielineinfo = top_Line.Attributes["Info"].Value;
                            // The Info text of TopLine, and of RingTop below, is passed to the
                            // scene as given.
                            m_scene.New_DownLoadNotFile_ForTieTu(N_tielineinfo);
                        }
                    }

                    XmlNode top_RingTop = N_node_RootTopFace.SelectSingleNode("RingTop");
                    if (top_RingTop != null)
                    {
                        if (top_RingTop.Attributes["Info"] != null)
                        {
                            string N_tieRingTopinfo = top_RingTop.Attributes["Info"].Value;
                            m_scene.New_DownLoadNotFile_ForTieTu(N_tieRingTopinfo);
                        }
                    }
                }

                // Without a RoomHeight attribute the ground follows the scene floor height and
                // stays in automatic mode. savetoxml always writes RoomHeight, so a ground
                // reloaded from a file this class saved always comes back with
                // N_AutoCalFloorheight false and a fixed height.
                if (floor.Attributes["RoomHeight"] == null)
                {
                    N_Floorheight = m_scene.m_floorheigth;
                    N_AutoCalFloorheight = true;
                }
                else
                {
                    N_AutoCalFloorheight = false;
                    XMLHelper.New_GetXmlAttract(floor, "RoomHeight", ref N_Floorheight);
                }
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }

          
        }

        /// <summary>
        /// 写入XML一个地面节点
        /// </summary>
        /// <param name="outdoc">XML文档</param>
        /// <returns>一个地面节点</returns>
        public override XmlNode savetoxml(XmlDocument outdoc)
        {
            // Returns null both for outlines with fewer than three points and when any exception
            // occurs, so callers must handle a null node.
            try
            {
                if (m_points.Count < 3)
                {
                    return null;
                }
                XmlElement root = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "object", "");
                SavetBaseXml(root);

                XmlElement floor = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "floor", "");
                floor.SetAttribute("thickness", m_thickness.ToString());
                floor.SetAttribute("elev", m_elev.ToString());
                // Written from N_Floorheight first; for a ground with a parent room in automatic
                // mode, this is overwritten below with the room's height.
                floor.SetAttribute("RoomHeight", N_Floorheight.ToString());

                floor.SetAttribute("m_areal", m_areal.ToString());
                floor.SetAttribute("iscalareal", iscalareal.ToString());
                floor.SetAttribute("RoomType", m_groundType);


                // The Info attribute is written only when n_info is non-empty; on load, an absent
                // Info leaves n_info as it was.
                if (n_info != "")
                {
                    floor.SetAttribute("Info", n_info.ToString());
                }

                root.AppendChild(floor);

                XmlElement section = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "section", "");
                root.AppendChild(section);

                XmlElement outerboundary = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "outerboundary", "");
                section.AppendChild(outerboundary);

                // assowall is rebuilt from the parent room on every save, and the field is updated
                // to match. A ground without a parent room is saved with an empty list, and
                // loadfromxml then treats it as a non-room ground.
                Room fater = GetGroundRoom();
                string id = "";
                if (fater != null)
                {
                    
                    if (N_AutoCalFloorheight)
                    {
                        floor.SetAttribute("RoomHeight", fater.GetRoomHeight().ToString());
                       
                    }
                    // Joins wall ids with commas and no trailing comma. For example, walls 7, 9
                    // and 12 give 7,9,12, and a single wall gives 7.
                    for (int i = 0; i < fater.getwalls().Count; i++)
                    {
                        Wall wall = fater.getwalls()[i];
                        if (fater.getwalls().Count == 1)
                        {
                            id = wall.getObjectID().ToString();
                            break;
                        }
                        if (i == fater.getwalls().Count - 1)
                        {
                            id += wall.getObjectID().ToString();
                        }

                        else
                        {
                            id = id + wall.getObjectID().ToString() + ",";
                        }

                    }

                }
                floor.SetAttribute("assowall", id);
                m_assowall = id;
                // Every vertex is written with bulge 0. The shape gets flag 1 only when
                // Helper_DrawGraph.SetXMLData returned true for at least one vertex.
                XmlElement shape = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "shape", "");
                shape.SetAttribute("type", "polyline");
                bool flag = false;
                foreach (PointH point in Points)
                {
                    XmlElement vertex = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "vertex", "");
                    vertex.SetAttribute("bulge", "0");
                    // pos holds the point in the string form that PointTool.getPoint produces;
                    // loadfromxml reads it back with PointTool.getPoint("pos", node).
                    vertex.SetAttribute("pos",PointTool.getPoint(point));
                    if (Helper_DrawGraph.SetXMLData(vertex, point))
                    {
                        flag = true;
                    }
                   
                    shape.AppendChild(vertex);
                }

                if (flag)
                {
                    shape.SetAttribute("flag", "1");
                }
                
                outerboundary.AppendChild(shape);

                // Width and length hold imgsize, the tile size in millimetres, which loadfromxml
                // parses back with int.Parse.
                XmlElement material = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "material", "");
                material.SetAttribute("category", m_category);
                material.SetAttribute("categoryex", m_categoryex);
                material.SetAttribute("spec", m_spec);
                material.SetAttribute("pid3d", pid3d);
                material.SetAttribute("color", RgbTool.getColor(m_GroundColor));
                material.SetAttribute("spec", m_spec);
                material.SetAttribute("width", m_size.Width.ToString());
                material.SetAttribute("length", m_size.Height.ToString());
                material.SetAttribute("MapAngle", MapAngle.ToString());
                root.AppendChild(material);

                // RoomType is written both here and on the floor element; on load, this copy is
                // the one that takes effect.
                XmlElement object2dSelf = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "object2dSelf", "");
                object2dSelf.SetAttribute("RoomType", m_groundType);
                object2dSelf.SetAttribute("m_TextPos",PointTool.getPoint( TextPos));
                object2dSelf.SetAttribute("m_bShowAreal", m_bShowAreal.ToString());
                root.AppendChild(object2dSelf);

                //data3D
                XmlElement data3DNode = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "data3D", "");
                // Assigned as InnerText, so any markup in data3D is escaped on save and comes back
                // as the same text through InnerText on load.
                data3DNode.InnerText = data3D;
                root.AppendChild(data3DNode);

                // InnerXml parses N_TopFace. Text that is not well-formed XML throws, and the
                // whole save then returns null.
                if (N_TopFace != "")
                {
                    XmlElement TopFaceNode = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "TopFace", "");
                    TopFaceNode.SetAttribute("isExist", N_Top_IsExist.ToString());
                    TopFaceNode.InnerXml = N_TopFace;
                    root.AppendChild(TopFaceNode);
                }
                return root;
            }
            catch(System.Exception e)
            {
                return  null;
            }
            
        }

        /// <summary>
        /// 外部——点击操作鼠标位置点P是否坐标与地面相交
        /// </summary>
        /// <param name="p">外部参数：鼠标点击的坐标点</param>
        /// <returns>地面对鼠标点击的判断结果集</returns>
        public override Hitinfo isHit(PointH p, float w = 10, bool bAddSelect = true)
        {
            // A vertex hit takes priority over a body hit. A click within 100 units of a vertex
            // returns OBJ_HPOINT with that vertex; otherwise a click inside the closed outline
            // returns OBJ_BODY with the click point. Grounds with fewer than three points, or
            // clicks outside, return a Hitinfo left as constructed.
            Hitinfo hit_result = new Hitinfo();
            if (m_points.Count > 2)
            {
              PointH ps=  CalTool.New_GetMinLength(New_Lock_GetAllPoints(),p,100);
                if (ps != null)
                {
                    hit_result.m_hitstate = ScenseBase.HIT_STATE.OBJ_HPOINT;
                    hit_result.m_hitobject = this;
                    hit_result.m_hitpoint = ps;
                }
                else
                {
                    // The closed path is built from the live point list, so the result reflects
                    // any arc data that Helper_DrawGraph uses for that path.
                    using (GraphicsPath pathGraph = Helper_DrawGraph.N_GetClosePath(New_Lock_GetAllPoints()))
                    {
                        using (GraphicsPath pathRegion = (GraphicsPath)pathGraph.Clone())
                        {
                            if (pathRegion.IsVisible(p))
                            {
                                hit_result.m_hitstate = ScenseBase.HIT_STATE.OBJ_BODY;
                                hit_result.m_hitobject = this;
                                hit_result.m_hitpoint = p;
                            }
                        }
                    }
                   
                }
              
               
            }
            return hit_result;
        }

        /// <summary>
        /// 外部——点击操作：选择一个地面
        /// </summary>
        /// <param name="selectrec">外部参数：鼠标点击的矩形</param>
        /// <returns>地面对象是否被鼠标选择</returns>
        public override bool onhitrect(RectangleF selectrec)
        {
            // Selects only when every vertex lies inside the rectangle; an outline that merely
            // overlaps it is not selected, and an empty outline never is.
            if (m_points.Count < 1)
            {
                return false;
            }
            GraphicsPath grp = new GraphicsPath();
            PointF[] pts = new PointF[m_points.Count];
            bool m_flag = true;
            for (int i = 0; i < m_points.Count; i++)
            {
                // The assignment relies on an implicit conversion from PointH to PointF, which
                // N_TestTxTInPts also uses.
                pts[i] = m_points[i];
                if (!selectrec.Contains(pts[i]))
                {
                    m_flag = false;
                }
            }
            if (m_flag)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 外部——点击操作：调用地面属性窗口
        /// </summary>
        public override void onProperty()
        {
            // Opens the property form without waiting for it, giving it this ground and the scene.
            FormGroud fg = new FormGroud();
            fg.m_ground = this;
            fg.m_scene = m_scene;
            fg.Show();
        }

        /// <summary>
        /// Draws to the scene's window graphics and disposes them afterwards; draw() uses
        /// getGraphics instead and does not dispose. Both go through the shared m_g field.
        /// </summary>
        public void DrawWin()
        {
            m_g = m_scene.getWinGraphics();
            inDraw();
            m_g.Dispose();
        }


        /// <summary>
        /// 设置地面在小地图显示的绘制方式
        /// </summary>
        /// <param name="smallgrap">小地图窗口对象</param>
        /// <param name="center">小地图窗口中心</param>
        public override void New_DrawSmallMap(Graphics smallgrap, PointH center)
        {
            // Ground outlines still being added, and those with fewer than two points, are skipped
            // on the small map.
            if (Y_isAdd)
            {
                return;
            }
            if (m_points.Count < 2)
            {
                return;
            }
            // Copies the point references into a separate list, so filling the path does not
            // enumerate the live vertex list.
            List<PointH> pst = new List<PointH>();
            foreach (PointH item in New_Lock_GetAllPoints())
            {
                pst.Add(item);
            }
            SolidBrush brush;
            if (N_SmallMapIsSelect)
            {
                brush = new SolidBrush(Color.FromArgb(225, 238, 210));
            }
            else
            {
                brush = new SolidBrush(Color.FromArgb(130,130,130));
            }

            GraphicsPath pathGraph = Helper_DrawGraph.N_GetClosePath(pst);
            smallgrap.FillPath(brush, pathGraph);
            
            pathGraph.Dispose();

        }

        /// <summary>
        /// 内部——地面绘制方式
        /// </summary>
        public override void draw()
        {
            m_g = m_scene.getGraphics();
            inDraw();
        }
       
        /// <summary>
        /// Returns the live list itself, not a copy; changes made through it affect the ground
        /// directly.
        /// </summary>
        public List<PointH> New_Lock_GetAllPoints()
        {
            lock (getLocks)
            {
                return m_points;
            }
        }

        /// <summary>
        /// 地面对内部绘制的封装
        /// </summary>
        void inDraw()
        {
            draw(m_g);
        }

        /// <summary>
        /// 绘画地面
        /// </summary>
        /// <param name="graph">绘制环境（默认为GDI+的Graphics绘制环境）</param>
        public override void DrawHouseImage(Graphics graph)
        {
            draw(graph);
        }

        /// <summary>
        /// 绘画地面
        /// </summary>
        /// <param name="g">绘制图元的绘制环境</param>
        public void draw(Graphics g)
        {
            // Nothing is drawn for an empty outline.
            if (m_points.Count < 1)
            {
                return;
            }
            // A separate list of the same point references, so the pending point can be appended
            // without changing the outline.
            List<PointH> m_pts = new List<PointH>();
            foreach (PointH item in New_Lock_GetAllPoints())
            {
                m_pts.Add(item);
            }
            // In add mode the pending point from SetLastPoint is drawn as an extra vertex, and the
            // first dimension line is aimed from the last fixed vertex to it with its text hidden.
            // SetLastPoint must have been called first, or a null entry is appended.
            if (Y_isAdd)
            {
                m_pts.Add(m_lastpoint);
                N_Set_One_Dim(m_points.Last(), m_lastpoint, null, false);
            }

            Pen pen;

            // A selected ground gets a wide blue outline, a ground being added a similar blue one,
            // and any other ground a thinner black one; PageScaleHelper.ScalePen adjusts the pen
            // to the page scale of g.
            if (isSelected())
            {
                pen = new Pen(Color.FromArgb(27, 122, 252), 75);
                pen.SetLineCap(LineCap.RoundAnchor, LineCap.RoundAnchor, DashCap.Round);
            }
            else if (Y_isAdd)
            {
                pen = new Pen(Color.FromArgb(22, 119, 255), 75);
                pen.SetLineCap(LineCap.RoundAnchor, LineCap.RoundAnchor, DashCap.Round);
            }
            else
            {
                pen = new Pen(Color.Black, 30);
            }

            GraphicsPath pathGraph = Helper_DrawGraph.N_GetClosePath(m_pts, g, PageScaleHelper.ScalePen(g, pen));

            // The tiled texture starts at the top-left of the outline's bounds and is scaled so
            // one image covers imgsize millimetres. Example: a 1200 by 1200 pixel image with
            // imgsize 600 by 600 gives a scale of 0.5 on both axes. While the scene shows an
            // inserted background image, the scene's image attributes are applied to the texture.
            if (isHaveImg())
            {
                TextureBrush txrBrush = null;
                if (m_scene.New_ShowInsertBackImg)
                {
                    txrBrush = new TextureBrush(m_image, new RectangleF(0, 0, m_image.Width, m_image.Height), m_scene.n_backAttributes);
                }
                else
                {
                    txrBrush = new TextureBrush(m_image, new Rectangle(0, 0, m_image.Width, m_image.Height));
                }
                txrBrush.WrapMode = WrapMode.Tile;
                RectangleF re = pathGraph.GetBounds();
                txrBrush.TranslateTransform(re.X, re.Y);
                float scaleX = (float)m_size.Width / (float)m_image.Width;
                float scaleY = (float)m_size.Height / (float)m_image.Height;
                txrBrush.ScaleTransform(scaleX, scaleY);
                g.FillPath(txrBrush, pathGraph);
                txrBrush.Dispose();
            }
            else
            {
                // Without a texture the fill is a fixed colour, drawn half transparent while a
                // background image is shown and opaque otherwise.
                Brush txrbsh;
                if (m_scene.New_ShowInsertBackImg)
                {
                    txrbsh = new SolidBrush(Color.FromArgb(125, 220, 192, 119));
                }
                else
                {
                    txrbsh = new SolidBrush(Color.FromArgb(255, 220, 192, 119));
                }
                g.FillPath(txrbsh, pathGraph);
            }
            pathGraph.Dispose();

           


            // The label is the style type name over the area in square metres, drawn in a fixed
            // font at an offset of (-350, -300) from TextPos. Example: area 12.5 is shown as 12.5㎡
            // under the type name.
            if (m_bShowAreal)
            {
                SolidBrush sbrush = new SolidBrush(System.Drawing.Color.Black);
                string strareal = m_areal.ToString();
                string strname = m_groundType + "\n" + strareal + "㎡";
                g.DrawString(strname, new Font("黑体", 12), sbrush, TextPos.X - 350, TextPos.Y - 300);
            }
        }

        /// <summary>
        /// 计算地面积
        /// </summary>
        public void calAreal()
        {
            // Room grounds with a parent room measure the room's centre-line points; other grounds
            // measure their own vertices. Dividing by 1,000,000 turns square millimetres into
            // square metres, rounded to two decimals. Example: 4000 by 3000 mm gives 12.
            // New_CalCenter uses New_CalAreal instead, so this runs only when called directly.
            Room room = GetGroundRoom();
            if (room != null && m_isRoomGround)
            {
                List<PointH> pts = room.YYF_GetRoomCenterPoint();
                double are = Convert.ToDouble(cal.CalAreal(pts) / 1000000);
                m_areal = Convert.ToSingle(Math.Round(are, 2));
            }
            else
            {
                double area = Convert.ToDouble(cal.CalAreal(m_points) / 1000000);
                m_areal = Convert.ToSingle(Math.Round(area, 2));
            }
        }

        /// <summary>
        /// 地面移动
        /// </summary>
        /// <param name="p">地面移动的坐标</param>
        public override void Move(PointH p)
        {
            // Moves the ground so that its bounding-box centre lands on p.
            Move(m_Center, p);
        }

        /// <summary>
        /// 地面移动方式
        /// </summary>
        /// <param name="center">移动目标点X</param>
        /// <param name="p">移动目标Y</param>
        public override void Move(PointH center, PointH p)
        {
            // Room grounds move only when isMove is true; non-room grounds always move.
            if (isRoomGround)
            {
                if (!isMove)
                {
                    return;
                }
            }
            // The offset is the target minus the centre. Example: centre (2000,1500) and p
            // (2500,1000) give an offset of (500,-500) for every vertex and the label.
            PointH tpoint = new PointH(p.X - center.X, p.Y - center.Y);
            foreach (PointH point in m_points)
            {
                cal.Translate(tpoint, point);
            }

            // TextPos is replaced by the translated clone rather than edited, so references to the
            // old label point keep the old position.
            TextPos = cal.Translate(tpoint, TextPos.Clone());

            // Recomputes the rectangle, the centre from the moved points, the label check and the
            // area.
            New_CalCenter();
        }

        /// <summary>
        /// 旋转地面集合点的角度rotate
        /// </summary>
        /// <param name="angle">角度值</param>
        public override void rotate(float angle)
        {
        }
        /// <summary>
        /// 镜像地面集合点的角度mirror
        /// </summary>
        /// <param name="center">镜像中心位置</param>
        /// <param name="mirrortype">镜像方向</param>
        public override void mirror(PointH center, Mirror_Type mirrortype = Mirror_Type.MIRROR_X)
        {
            // The arc pass is rerun only when at least one vertex is not a straight Line point; a
            // purely straight outline skips it.
            bool f = false ;
            foreach (PointH p in m_points)
            {
                cal.mirror(center, p, mirrortype);
                if (p.N_Type != PointHType.Line)
                {
                    f = true;
                }
            }
            cal.mirror(center, TextPos,mirrortype);
            // The mirrored centre is recomputed right after by New_CalCenter whenever there are at
            // least three points.
            cal.mirror(center, m_Center, mirrortype);
            if (f)
            {
                Helper_DrawGraph.N_SetPointsIsArc(m_points);
            }
            New_CalCenter();
        }



        /// <summary>
        /// 旋转地面集合点的角度rotate
        /// </summary>
        /// <param name="center">旋转中心</param>
        /// <param name="angle">角度值</param>
        public override void rotate(PointH center, float angle)
        {
            // Rotates the vertices, label and centre about the given centre, then only rechecks
            // the label position. The bounding rectangle and area are not recomputed here; getRect
            // recomputes the rectangle when it is next asked for it.
            foreach (PointH point in m_points)
            {
                cal.Angle(center, angle, point);
            }
            cal.Angle(center, angle, TextPos);
            cal.Angle(center, angle, m_Center);
            New_SetTxtPT(TextPos, false);
        }

        /// <summary>
        /// 缩放地面
        /// </summary>
        /// <param name="scale">缩放比例</param>
        public override void scale(float scale)
        {
        }

        /// <summary>
        /// 设置地面集合中一个点
        /// </summary>
        /// <param name="old">原有坐标点</param>
        /// <param name="newpt">修改的新坐标点</param>
        /// <param name="index">引用的坐标类型</param>
        /// <returns>成功标识</returns>
        public bool UpPoint(PointH old, PointH newpt, int index = -1)
        {
            // Works only with an explicit index; the default of -1 changes nothing and returns
            // false. Only X and Y are copied from newpt, and only if the stored point equals old.
            // The arc pass runs afterwards, but the centre and area are not recomputed. An index
            // outside the list makes the List indexer throw ArgumentOutOfRangeException.
            bool updated = false;
            if (index != -1)
            {
                if (m_points[index].Equals(old))
                {
                    m_points[index].X = newpt.X;
                    m_points[index].Y = newpt.Y;
                    updated = true;
                }
            }
            if (updated)
            {
                Helper_DrawGraph.N_SetPointsIsArc(m_points);
            }
            return updated;
        }
        [Obsolete("", true)]
        public void YYF_SetTextLine(TextLine txtline, PointH startp, PointH endp)
        {
            txtline.startPt = startp;
            txtline.endPt = endp;
            PointH thepoint = CalTool.GetPointCenter(startp, endp);
            txtline.positionPt = new PointH(thepoint.X + 200, thepoint.Y + 200);
            txtline.Visible = true;
            txtline.DimSelect();
        }

        /// <summary>
        /// Points the first dimension line at a segment and places its text 200 units right of and
        /// below the segment midpoint. Example: (0,0) to (1000,0) puts it at (700,200). isshow sets
        /// both the text box visibility and m_IsAddTxtLine.
        /// </summary>
        public TextLine N_Set_One_Dim(PointH startp, PointH endp, KeyEventHandler uppoint, bool isshow = true)
        {
            m_textlineOne = N_New_TextLine(m_textlineOne, uppoint);

            m_textlineOne.startPt = startp;
            m_textlineOne.endPt = endp;
            PointH thepoint = CalTool.GetPointCenter(startp, endp);
            m_textlineOne.positionPt = new PointH(thepoint.X + 200, thepoint.Y + 200);
            m_textlineOne.DimSelect();
            m_textlineOne.showtxt.Visible = isshow;
            m_textlineOne.m_IsAddTxtLine = isshow;
            return m_textlineOne;
        }


        /// <summary>
        /// Same as N_Set_One_Dim, for the second dimension line.
        /// </summary>
        public TextLine N_Set_Two_Dim(PointH startp, PointH endp, KeyEventHandler uppoint, bool isshow = true)
        {
            m_textlineTwo = N_New_TextLine(m_textlineTwo, uppoint);

            m_textlineTwo.startPt = startp;
            m_textlineTwo.endPt = endp;
            PointH thepoint = CalTool.GetPointCenter(startp, endp);
            m_textlineTwo.positionPt = new PointH(thepoint.X + 200, thepoint.Y + 200);
            m_textlineTwo.DimSelect();
            m_textlineTwo.showtxt.Visible = isshow;
            m_textlineTwo.m_IsAddTxtLine = isshow;
            return m_textlineTwo;
        }

        /// <summary>
        /// Attaches the key handler only when the line is first created; on later calls the uppoint
        /// passed in is not attached. Each call makes the line visible but hides its text box and
        /// clears m_IsAddTxtLine.
        /// </summary>
        public TextLine N_New_TextLine(TextLine optline, KeyEventHandler uppoint)
        {
            if (optline == null)
            {
                optline = new TextLine(m_scene, "line");
                optline.showtxt.KeyDown += uppoint;
            }
            optline.Visible = true;
            optline.showtxt.Visible = false;
            optline.m_IsAddTxtLine = false;
            return optline;
        }

        /// <summary>
        /// Hides only the text boxes and clears the add flags; the line objects remain and keep
        /// their Visible setting.
        /// </summary>
        public void N_ClearTextLine()
        {
            if (m_textlineTwo != null)
            {
                m_textlineTwo.showtxt.Visible = false;
                m_textlineTwo.m_IsAddTxtLine = false;

            }
            if (m_textlineOne != null)
            {
                m_textlineOne.showtxt.Visible = false;
                m_textlineOne.m_IsAddTxtLine = false;

            }
        }

        /// <summary>
        /// 获得地面的当前坐标
        /// </summary>
        /// <returns>地面的当前坐标</returns>
        public PointH GetLastPoint()
        {
            // Returns the stored pending point itself, or null if SetLastPoint was never called.
            return m_lastpoint;
        }

        /// <summary>
        /// 找到指定节点之前与之后的节点
        /// </summary>
        /// <param name="p">当前坐标点</param>
        /// <returns>前2个与后1个的坐标点集合</returns>
        public List<PointH> YYF_FindNextAndPreviousPoint(PointH p)
        {
            // Returns clones of the previous vertex, the matching vertex and the next vertex,
            // wrapping around the closed outline. Example: with four points and a match at index
            // 0, the result is P3, P0, P1. The list is empty when no vertex Equals p, and a
            // one-point outline that matches throws on Points[1].
            List<PointH> points = new List<PointH>(); ;
            int nLength = Points.Count;
            for (int i = 0; i < nLength; i++)
            {
                if (Points[i].Equals(p))
                {
                    if (i == 0)
                    {
                        points.Add(Points[nLength - 1].Clone());
                        points.Add(Points[0].Clone());
                        points.Add(Points[1].Clone());
                        break;
                    }
                    else if (i == nLength - 1)
                    {
                        points.Add(Points[i - 1].Clone());
                        points.Add(Points[i].Clone());
                        points.Add(Points[0].Clone());
                        break;
                    }
                    else
                    {
                        points.Add(Points[i - 1].Clone());
                        points.Add(Points[i].Clone());
                        points.Add(Points[i + 1].Clone());
                        break;
                    }
                }
            }
            return points;
        }

        /// <summary>
        /// 地面的删除操作(现在该方法无效，此类不能被删除)
        /// </summary>
        public override void Delete()
        {
        }
       
        internal void New_GetDetailValue()
        {
            // Fills the scene click message for the detail bar: the kind of object, lock state,
            // size, position, elevation, room height, type, area and area flags. It reads the
            // geometry after getRect, so the values reflect the current outline.
            m_scene.New_ClickMessage.optype = ClassName;
            m_scene.New_ClickMessage.N_IsLock = GetIsLock();

            if (isRoomGround)
            {
                m_scene.New_ClickMessage.Y_N_Name = "房间";
            }
            else
            {
                m_scene.New_ClickMessage.Y_N_Name = "地面";
            }
            RectangleF rction = getRect();
            m_scene.New_ShowEleBar(new PointH(rction.X, rction.Y));

            m_scene.New_ClickMessage.Y_N_Kuan = m_BodyRect.Width;
            m_scene.New_ClickMessage.Y_N_Sheng = m_BodyRect.Height;
            m_scene.New_ClickMessage.Y_N_Gao = thickness;
            m_scene.New_ClickMessage.Y_N_X = rction.X;
            m_scene.New_ClickMessage.Y_N_Y = rction.Y;
            m_scene.New_ClickMessage.Y_N_Z = elev;
            m_scene.New_ClickMessage.Y_N_XAng = 0;
            m_scene.New_ClickMessage.Y_N_YAng = 0;
            m_scene.New_ClickMessage.Y_N_ZAng = 0;

            m_scene.New_ShowEleBar(new PointH(rction.X, rction.Y));
            // The object id, not the texture pid3d, is reported in the Pid3D slot.
            m_scene.New_ClickMessage.Y_N_Pid3D = getObjectID().ToString();

            m_scene.New_ClickMessage.N_Roomheight = N_Floorheight;
            m_scene.New_ClickMessage.Ground_IsRoomGround = isRoomGround;
            m_scene.New_ClickMessage.Ground_Type = m_groundType;
            m_scene.New_ClickMessage.Ground_Area = areal;
            m_scene.New_ClickMessage.Ground_CalArea = iscalareal;
            m_scene.New_ClickMessage.Ground_ShowArea = m_bShowAreal;
       
        }


        public void New_ReLoadImg()
        {

            // Loads a texture only when none is loaded and a file exists for pid3d; an empty
            // result from New_SelectImgPath leaves the ground untextured.
            if (m_image == null)
            {
                string strpath = New_SelectImgPath(pid3d);
                if (strpath != "")
                {
                    New_LoadImg(strpath);
                    SetShowImg(false);
                }
            }
        }

        /// <summary>
        /// Draws the source into a new bitmap of the same size and disposes the source, so callers
        /// must use only the returned image afterwards. New_LoadImg relies on this to release the
        /// image's link to the file stream.
        /// </summary>
        public static Image ReCreateNewImage(Image sourceImage)
        {
            int width = sourceImage.Width;
            int height = sourceImage.Height;

            #region
            Bitmap bitmap = new Bitmap(sourceImage.Width, sourceImage.Height);

            Graphics graphics = Graphics.FromImage(bitmap);
            graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;//设置高速插值法

            graphics.DrawImage(sourceImage, 0, 0, width, height);
            sourceImage.Dispose();
            return bitmap;
            #endregion
        }


        /// <summary>
        /// Draws the source on a white canvas of its size times bili, fitted within the canvas with
        /// the aspect ratio kept and centred, then disposes the source. Example: 800 by 600 with
        /// bili 0.5 gives a 400 by 300 canvas filled edge to edge. With bili 2, the unscaled image
        /// sits centred at offset (400,300).
        /// </summary>
        public static Image imgCompress(Image sourceImage, float bili)
        {
            int oldWidth = sourceImage.Width;
            int oldHeigth = sourceImage.Height;
            int newWidth = Convert.ToInt32(oldWidth * bili);
            int newHeigth = Convert.ToInt32(oldHeigth * bili);
            int towidth; //缩略图宽度
            int toheight;//缩略图高度
            System.Drawing.Imaging.ImageFormat format = sourceImage.RawFormat;//保存原始格式
         
            Bitmap bitmap = new Bitmap(newWidth, newHeigth);
            Graphics g = Graphics.FromImage(bitmap);
            //设置画布背景颜色
            g.Clear(Color.White);
            if (sourceImage.Width > newWidth && sourceImage.Height <= newHeigth) //仅对长宽过大的图片等比压缩
            {
                towidth = newWidth;
                // Integer arithmetic: the computed side is truncated, and the centring offsets
                // below are halved with integer division too.
                toheight = towidth * sourceImage.Height / sourceImage.Width;//等比缩放
            }
            else if (sourceImage.Width <= newWidth && sourceImage.Height > newHeigth)
            {
                toheight = newHeigth;
                towidth = toheight * sourceImage.Width / sourceImage.Height;//等比缩放
            }
            else if (sourceImage.Width <= newWidth && sourceImage.Height <= newHeigth)//小图不变
            {
                towidth = sourceImage.Width;
                toheight = sourceImage.Height;
            }
            else//长和宽都大于样式属性里设置
            {
                towidth = newWidth;
                toheight = towidth * sourceImage.Height / sourceImage.Width;//等比缩放
                if (toheight > newHeigth)//如果算出的高还大于设置的样式属性的话
                {
                    toheight = newHeigth;
                    towidth = toheight * sourceImage.Width / sourceImage.Height;//等比缩放
                }
            }
            //将原图画到画板上,居中处理
            g.DrawImage(sourceImage, (newWidth - towidth) / 2, (newHeigth - toheight) / 2, towidth, toheight);
            sourceImage.Dispose();
            return bitmap;
        }




        /// <summary>
        /// Returns false without touching m_image when the file does not exist. A file that exists
        /// but is not a valid image makes Image.FromStream throw to the caller.
        /// </summary>
        public bool New_LoadImg(string imgpath)
        {
            if (System.IO.File.Exists(imgpath))
            {
                // The image is redrawn into an independent bitmap before the stream is
                // disposed.
                System.IO.FileStream fs = new System.IO.FileStream(imgpath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                m_image = Image.FromStream(fs);
                m_image = ReCreateNewImage(m_image);
                fs.Dispose();
                return true;
            }
            else
            {
                return false;
            }

        }

        #region 处理图片

        /// <summary>
        /// Linear search over the installed GDI+ encoders; returns null when none has the requested
        /// MIME type.
        /// </summary>
        private static System.Drawing.Imaging.ImageCodecInfo GetEncoderInfo(string mimeType)
        {
            int j;
            System.Drawing.Imaging.ImageCodecInfo[] encoders;
            encoders = System.Drawing.Imaging.ImageCodecInfo.GetImageEncoders();
            for (j = 0; j < encoders.Length; ++j)
            {
                if (encoders[j].MimeType == mimeType)
                    return encoders[j];
            }
            return null;
        }
        /// <summary>
        /// Saves the bitmap as JPEG with the GDI+ Quality encoder parameter set to level, which
        /// ranges from 0 to 100.
        /// </summary>
        public static void Compress(Bitmap srcBitmap, System.IO.Stream destStream, long level)
        {
            System.Drawing.Imaging.ImageCodecInfo myImageCodecInfo;
            System.Drawing.Imaging.Encoder myEncoder;
            System.Drawing.Imaging.EncoderParameter myEncoderParameter;
            System.Drawing.Imaging.EncoderParameters myEncoderParameters;
            myImageCodecInfo = GetEncoderInfo("image/jpeg");

            //设置质量
            myEncoder = System.Drawing.Imaging.Encoder.Quality;
            myEncoderParameters = new System.Drawing.Imaging.EncoderParameters(1);
            myEncoderParameter = new System.Drawing.Imaging.EncoderParameter(myEncoder, level);
            myEncoderParameters.Param[0] = myEncoderParameter;
            srcBitmap.Save(destStream, myImageCodecInfo, myEncoderParameters);
        }
       
        /// <summary>
        /// FileMode.Create replaces any existing file at destFile.
        /// </summary>
        public static void Compress(Bitmap srcBitMap, string destFile, long level)
        {
            System.IO.Stream s = new System.IO.FileStream(destFile, System.IO.FileMode.Create);
            Compress(srcBitMap, s, level);
            s.Close();
        }
        #endregion

        /// <summary>
        /// Search order for pid.jpg: product\maps, webbase\files, a folder named after the opened
        /// plan file without its extension, then Temp\matedit; the first existing file wins, and an
        /// empty string means none was found. Example: an opened file plans\a.xml gives
        /// plans\a\pid.jpg. An opened path with no dot makes Substring throw.
        /// </summary>
        private string New_SelectImgPath(string pid)
        {
            string path = "";

            string path01 = m_scene.getAppPath() + "\\product\\maps\\" + pid + ".jpg";
            string path02 = m_scene.getAppPath() + "\\webbase\\files\\" + pid + ".jpg";
            string path03 = m_scene.getAppPath() + "\\Temp\\matedit\\" + pid + ".jpg";

            string sfilepath = m_scene.New_OpenFilePath;
            if (sfilepath != "")
            {
                string strpath = sfilepath.Substring(0, sfilepath.LastIndexOf('.'));
                sfilepath = strpath + "\\" + pid + ".jpg";
            }
            bool f1 = System.IO.File.Exists(path01);
            bool f2 = System.IO.File.Exists(path02);
            bool f3 = System.IO.File.Exists(sfilepath);
            bool f4 = System.IO.File.Exists( path03);
            if (f1)
            {
                path = path01;
            }
            else if (f2)
            {
                path = path02;
            }
            else if (f3)
            {
                path = sfilepath;
            }
            else if (f4)
            {
                path = path03;
            }
            return path;

        }

        /// <summary>
        /// Returns true only when newPT is inside the outline, and then copies it into TextPos in
        /// place. Otherwise, unless ismovePT is set, it looks for a point inside near the middle of
        /// the longest edge. The result is still false even when that search moves the label.
        /// </summary>
        public bool New_SetTxtPT(PointH newPT, bool ismovePT = false)
        {           
            PointF newpt = new PointF(newPT.X, newPT.Y);
            bool findflag = N_TestTxTInPts(newPT);
            if (findflag)
            {
                TextPos.X = newpt.X;
                TextPos.Y = newpt.Y;
            }
            else
            {
                if (!ismovePT)
                {
                    List<LineH> lines = GetPointLines();
                    if (lines.Count > 0)
                    {
                        // Ties keep the first edge of maximum length.
                        double MAXlength = double.MinValue;
                        LineH maxline = null;
                        foreach (LineH item in lines)
                        {
                            double lenth = CalTool.GetLineLength(item.startPT, item.endPT);
                            if (lenth > MAXlength)
                            {
                                MAXlength = lenth;
                                maxline = item; 
                            }
                        }
                        if (maxline != null)
                        {
                            PointH centerP = CalTool.GetPointCenter(maxline.startPT, maxline.endPT);
                            // pc is a second point derived from the longest edge, so centerP to pc
                            // forms a probe line from that edge's midpoint. Another edge is
                            // considered only when the probe line crosses it.
                            PointH linepc = CalTool.Cal_LineCenterPoint(maxline.startPT, maxline.endPT, 1000);
                            PointH pc = new PointH(centerP.X + linepc.X, centerP.Y - linepc.Y);
                            PointH oldP = null;

                            foreach (LineH item in lines)
                            {
                                if (maxline == item)
                                {
                                    continue;
                                }
                                PointH StartP = item.startPT;
                                PointH endP = item.endPT;
                                if (CalTool.GetClosePt_NotExtend(StartP, endP, centerP, ref oldP))
                                {
                                    PointH centhima = new PointH();
                                    if (CalTool.Get2LineCrossPt(StartP, endP, centerP, pc, true, ref centhima))
                                    {
                                        // The candidate is halfway between the edge midpoint and
                                        // the nearest point on the crossing edge. The first
                                        // candidate inside the outline replaces m_TextPos with a
                                        // new object; if none is inside, the label keeps its
                                        // position.
                                        PointH centerpp = CalTool.Get2PointCenter(oldP, centerP);
                                        if (N_TestTxTInPts(centerpp))
                                        {
                                            m_TextPos = centerpp;
                                            break;
                                        }

                                    }


                                }

                            }




                        }








                    }

                }
            

            }
            return  findflag;

        }

        /// <summary>
        /// Builds the closed list of edges, including the edge from the last vertex back to the
        /// first. Example: four vertices give four edges. Outlines with fewer than three points
        /// give an empty list. The edges share the live vertex objects.
        /// </summary>
        public List<LineH> GetPointLines()
        {
            List<LineH> lines = new List<LineH>();
            if (m_points.Count > 2)
            {
                for (int i = 0; i < m_points.Count - 1; i++)
                {                  
                    lines.Add(new LineH(m_points[i], m_points[i + 1]));
                }
                lines.Add(new LineH(m_points[m_points.Count - 1], m_points[0]));


            }
            return lines;

        }



        /// <summary>
        /// Builds a fresh path from the current vertices on each call and returns false when
        /// CalTool.GetPointsPath returns null. Callers pass PointH values through the implicit
        /// conversion to PointF.
        /// </summary>
        private bool N_TestTxTInPts(PointF newPT)
        {
            GraphicsPath region = CalTool.GetPointsPath(m_points);
            if (region != null&&region.IsVisible(newPT))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Changes the style type, and the texture with it, only when the texture is unset or is
        /// still the old style's picture. A ground with any other pid3d keeps both its type and its
        /// texture. pid3d takes the new style's picture even when no file is found. The tile size
        /// and angle are reset only when the image actually loads.
        /// </summary>
        public void New_SetGroundStyle(string newtp)
        {
            string oldtp = groundType;
            HouseStyle hstle = m_scene.getcurHouseStyle();
            ColorStyle oldcolorStyle = hstle.getColorStyle(oldtp);
            ColorStyle newcolorStyle = hstle.getColorStyle(newtp);
            string oldpic = oldcolorStyle.m_pic;
            string newpic = newcolorStyle.m_pic;
            if (pid3d == "")
            {
                m_groundType = newtp;
                m_pid3d = newpic;
                string strpath = New_SelectImgPath(m_pid3d);
                if (New_LoadImg(strpath))
                {
                    imgsize = new Size(600, 600);
                    MapAngle = 0;
                    SetShowImg(false);
                }

            }
            else
            {
                if (m_pid3d == oldpic)
                {
                    m_groundType = newtp;
                    m_pid3d = newpic;
                    string strpath = New_SelectImgPath(m_pid3d);
                    if (New_LoadImg(strpath))
                    {
                        imgsize = new Size(600, 600);
                        MapAngle = 0;
                        SetShowImg(false);
                    }
                }
            }




        }

        /// <summary>
        /// Area in square metres is the polygon of the straight Line points plus or minus a
        /// circular segment for each other point. Each segment is ½·r²·(θ − sin θ), with θ taken
        /// from N_EndAng in degrees. It is subtracted when the point lies inside the straight
        /// polygon and added otherwise. Example: r = 1000 and 180 degrees give 1.57 m².
        /// </summary>
        public float New_CalAreal()
        {
            List<PointH> alinearlist = new List<PointH>();
            List<PointH> circleptslist = new List<PointH>();
            foreach (PointH p in m_points)
            {
                if (p.N_Type == PointHType.Line)
                {
                    alinearlist.Add(p);
                }
                else
                {
                    circleptslist.Add(p);
                }
            }
            double rstare = 0;
            foreach (PointH p in circleptslist)
            {
                double angle = p.N_EndAng / 180 * Math.PI;
                float angle2 = p.N_EndAng;
                double areal = 1.0 / 2 * p.N_Radius * p.N_Radius * (Math.PI * angle2 / 180 - Math.Sin(angle)) / 1000000;
                bool f = CalTool.TestPointInGraph(alinearlist, p);
                if (f)
                {
                    rstare -= areal;
                }
                else
                {
                    rstare += areal;
                }

            }
            double linear_Area = 0;
            // Fewer than three straight points give no polygon area, so the result is the segment
            // total alone.
            if (alinearlist.Count >= 3)
            {
                linear_Area = Convert.ToDouble(cal.CalAreal(alinearlist) / 1000000);
            }

            // Rounded to two decimals and stored in m_areal, which the label in draw shows.
            m_areal = Convert.ToSingle(Math.Round(linear_Area + rstare, 2));
            return m_areal;
        }

        /// <summary>
        /// Shifts the outline and label by dps directly. Unlike Move, it ignores the room-ground
        /// lock and does not need a target point.
        /// </summary>
        public void New_MoveBody(PointH dps)
        {           
            foreach (PointH p in m_points)
            {
                cal.Translate(dps, p);
            }
            cal.Translate(dps, m_TextPos);
            Helper_DrawGraph.N_SetPointsIsArc(m_points);
            New_CalCenter();

        }

        /// <summary>
        /// The call to make after changing vertices through Points or another shared reference: it
        /// reruns the arc pass, then recomputes the rectangle, centre, label and area.
        /// </summary>
        public void N_ReCal_Points()
        {
            Helper_DrawGraph.N_SetPointsIsArc(m_points);
            New_CalCenter();
        }

        /// <summary>
        /// Three points is the minimum: removal is refused with a message box at three or fewer.
        /// This count check runs before the index check, so a bad index on a three-point outline
        /// still shows the message. Example: removing index 1 from four points leaves three.
        /// </summary>
        public void N_RemovePT(int i)
        {
            if (m_points.Count <= 3)
            {
                MessageBox.Show("至少保证有三个点");
                return;
            }
            if (i >= m_points.Count || i < 0)
            {
                return;
            }
            m_points.RemoveAt(i);

            N_ReCal_Points();

        }

        /// <summary>
        /// Valid indices run from 0 to Count inclusive; Count appends. The point is inserted by
        /// reference without the CheckInPoint test that AddPoint applies.
        /// </summary>
        public void N_AddPT(PointH addPt,int i)
        {
            if (i < 0 || i > m_points.Count)
            {
                return;
            }   
            m_points.Insert(i, addPt);
            N_ReCal_Points();
        }


        #endregion
    }
}
