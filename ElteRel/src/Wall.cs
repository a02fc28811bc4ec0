using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Windows.Forms;

using System.Drawing;
using System.Drawing.Drawing2D;
using ScenseBase;
using BrileZo;

namespace ElteRel
{
    /// <summary>
    /// Scene access (m_scene), the name, the object id and the shared Graphics field m_g all come
    /// from DrawObject. Several methods below draw into m_g after an earlier draw call has set it,
    /// so they depend on that call having run.
    /// </summary>
    public class Wall : ScenseBase.DrawObject
    {

        /// <summary>
        /// 一点长度临时点
        /// </summary>
        public ScenseBase.PointH min_start1 { get; set; }
        /// <summary>
        /// 另外一点长度临时点
        /// </summary>
        public ScenseBase.PointH min_start2 { get; set; }
        /// <summary>
        /// 一点长度临时点
        /// </summary>
        public ScenseBase.PointH min_end1 { get; set; }
        /// <summary>
        /// 另外一点长度临时点
        /// </summary>
        public ScenseBase.PointH min_end2 { get; set; }
        /// <summary>
        /// 取得墙内侧起点备份
        /// </summary>
        public ScenseBase.PointH Get_YYFInStart()
        {
            // Returns a copy, so a caller can edit the result without moving the measured inner
            // start. The value is whatever YYF_CalWallMinLength last stored; nothing is
            // recalculated here.
            return YYF_InStart.Clone();
        }
        /// <summary>
        /// 取得墙内侧终点备份
        /// </summary>
        public ScenseBase.PointH Get_YYFInEnd()
        {
            // Copy of the inner end, as last set by YYF_CalWallMinLength. As with the start,
            // changing the returned point does not affect the wall.
            return YYF_InEnd.Clone();
        }
        /// <summary>
        /// 墙体门窗偏移量
        /// </summary>
        public float DW
        {
            // Offset of the wall body from its center line, read by InwallMove. Zero or a negative
            // value makes InwallMove return without shifting any side point. Worked example: width
            // 20 and DW 5 move the band 5 units to one side.
            get { return m_dw; }
            set { m_dw = value; }
        }
        /// <summary>
        /// 墙体门窗偏移类型
        /// </summary>
        public int DWType
        {
            // Tells InwallMove how to apply DW. 0 uses +DW, 1 uses no offset, 2 uses -DW. Any
            // other value also leaves the offset at 0, which gives the centered band.
            get { return m_dwType; }
            set { m_dwType = value; }
        }
        /// <summary>
        /// 是否显示箭头
        /// </summary>
        public bool arrowvisible
        {
            get { return m_arrowflag; }
            set { m_arrowflag = value; }
        }
        #region 墙体写轴线弧线时使用到的属性
        /// <summary>
        /// 起点终点不在一起时，判断绘制的时起点还是终点
        /// </summary>
        public bool Y_StartOrEnd { get; set; }
        /// <summary>
        /// 起点终点不在一起时，判断绘制的时起点还是终点
        /// </summary>
        public ScenseBase.PointH Y_StarOrEnd_Point { get; set; }
        //起点终点角度差
        private float m_anglex { get; set; }
        #endregion

        #region 墙体移位使用到的属性



        /// <summary>
        ///  起点平移使用到的属性
        /// </summary>
        public ScenseBase.PointH m_newstartpoint { get; set; }
        /// <summary>
        ///  终点平移使用到的属性
        /// </summary>
        public ScenseBase.PointH m_newendpoint { get; set; }
        #endregion
        /// <summary>
        /// Settings object used for style lookups. The constructor, SetWallType and loadfromxml
        /// each fetch it again from m_scene before reading styles.
        /// </summary>
        ScenseBase.systeminfo m_systeminfo = null;
        ScenseBase.HouseStyle m_HouseStyle = null;
        /// <summary>
        /// The style this wall uses. Its m_name decides isOutWall, the inner/outer choice in
        /// connectWall and the wallstyle text that savetoxml writes. SetTyple replaces only this
        /// reference, while SetWallType also copies the style's widths and colors into the fields
        /// below.
        /// </summary>
        ScenseBase.WallStyle m_WallStyle = null;
        public ScenseBase.WallStyle getwallstyle()
        {
            // Returns the stored style reference itself. Changes made through it affect every wall
            // that holds the same style object.
            return m_WallStyle;
        }

        /// <summary>
        /// 墙体是否为外墙
        /// </summary>
        /// <returns></returns>
        public bool isOutWall()
        {
            // A wall with no style counts as an outer wall. Otherwise only the exact name "外墙"
            // returns true, so any other style name returns false.
            if (m_WallStyle == null)//这里之所以这么写是因为防止存储出现
                return true;
            if (m_WallStyle.m_name == "外墙")
                return true;
            return false;

        }


        /// <summary>
        /// Default values that hold only until SetWallType copies a style over them. The
        /// constructor always calls SetWallType, so a new wall ends up with the style's values
        /// rather than these.
        /// </summary>
        protected float m_linewidth = 3;//墙体边框线宽
        protected Color m_linecolor = Color.Black;//墙体边框线颜色

        protected Color m_wallcolor = Color.FromArgb(102, 102, 102);//墙体填充的颜色
        protected float m_wallheigth = 3;//墙体高度画图都不使用这个属性,不删除是防止以前定义了值

        /// <summary>
        /// Thickness used by every offset formula in this class. Each side line is placed half this
        /// value from the center line, so a value of 20 puts the sides 10 units away.
        /// </summary>
        protected float m_wallweigth = 20;//墙体宽度
        /// <summary>
        /// Visibility of the two end caps. savetoxml writes m_LeftSide as the visible attribute of
        /// items 3 and 4 (the start cap) and m_RightSide for items 5 and 6 (the end cap).
        /// loadfromxml reads them back from items 3 and 5.
        /// </summary>
        protected bool m_LeftSide = false;//是否有左侧线
        protected bool m_RightSide = false;//是否有右侧线

        /// <summary>
        /// Scratch length and angle (the angle in degrees). Each Fill method rewrites them when it
        /// runs, and they are not saved.
        /// </summary>
        protected float m_walllength;
        protected float m_wallangle;


        /// <summary>
        /// 墙体N度罗盘角度
        /// </summary>
        public float N_Angle
        {
            // N_Angle and m_anglex are one field. When YYFMoveWallCount13 writes m_anglex on the
            // neighbouring walls, their N_Angle changes with it. clone copies the value.
            get { return m_anglex; }
            set { m_anglex = value; }
        }

        /// <summary>
        /// 墙体右侧文本墙长需要使用到的值
        /// </summary>
        public TextLine m_textline = null;

        /// <summary>
        /// Elevation that savetoxml and loadfromxml store as elev. New_GetDetailValue reports it as
        /// the Z value.
        /// </summary>
        public float m_elev = 0.0f;
        /// <summary>
        /// These two values are only read from and written to XML, as sharewall and viewtype. No
        /// method in this class branches on them.
        /// </summary>
        protected int m_sharewall = 1;//1\2
        protected int m_viewtype = 1;//1\2\3

        float m_leveAngle = 0.0f;

        /// <summary>
        /// Current calculation state, exposed through CalState for other code to read and set.
        /// </summary>
        CALWALL_STATE m_CalState = CALWALL_STATE.CAL_NO;

        /// <summary>
        /// 墙体颜色
        /// </summary>
        public Color wallcolor
        {
            get
            {
                return m_wallcolor;
            }
            set
            {
                m_wallcolor = value;
            }
        }
        /// <summary>
        /// 墙体边框颜色
        /// </summary>
        public Color linecolor
        {
            get
            {
                return m_linecolor;
            }
            set
            {
                m_linecolor = value;

            }
        }
        /// <summary>
        /// 墙体宽度
        /// </summary>
        public float wallwidth
        {
            get
            {
                return m_wallweigth;
            }
            set
            {
                m_wallweigth = value;

            }
        }
        /// <summary>
        /// 墙体线宽
        /// </summary>
        public float linewidth
        {
            get
            {
                return m_linewidth;
            }
            set
            {
                m_linewidth = value;
            }
        }

        /// <summary>
        /// 墙体高度
        /// </summary>
        public float wallheight
        {
            get
            {
                return m_wallheigth;
            }
            set
            {
                m_wallheigth = value;
            }
        }

        /// <summary>
        /// Objects attached to this wall. addDoor, addWindow and addBalcony refuse duplicates, and
        /// separateobjs splits the objects between two walls. savetoxml keeps only their object
        /// ids, which ActCommand turns back into references.
        /// </summary>
        protected List<GARVILIO.DOOR> m_doorlist = new List<GARVILIO.DOOR>();
        protected List<SymeVex.WINDOW> m_windowlist = new List<SymeVex.WINDOW>();
        protected List<SelbeRio.BALCONY> m_balconylist = new List<SelbeRio.BALCONY>();
        /// <summary>
        /// m_doorpts is the wall outline broken at openings. DoorToPts builds it as triples of
        /// side-2, center and side-1 points in order along the wall. It is also saved as wallpt
        /// elements, and Move, mirror and rotate move it.
        /// </summary>
        protected List<ScenseBase.PointH> m_doorpts = new List<ScenseBase.PointH>();
        protected List<ScenseBase.PointH> m_windowpts = new List<ScenseBase.PointH>();
        protected List<ScenseBase.PointH> m_balconypts = new List<ScenseBase.PointH>();
        /// <summary>
        /// Id of the wall this piece was split from. N_SplicThisWall sets it, and savetoxml writes
        /// it as ParentWallId only when it is non-zero.
        /// </summary>
        public long N_ParentId = 0;
        /// <summary>
        /// Ids read by loadfromxml. They are used only when ActCommand("init") resolves them, and
        /// nothing updates them when objects are added later.
        /// </summary>
        private List<int> m_doorids = new List<int>();
        private List<int> m_windowids = new List<int>();
        private List<int> m_balconyids = new List<int>();


        /// <summary>
        /// Copies of the center endpoints taken in setstartPoint and setendPoint and exposed as
        /// LeftPt and RightPt. Code that changes m_start or m_end directly, such as Move or
        /// Exchange, leaves these copies as they were.
        /// </summary>
        ScenseBase.PointH leftPt = new ScenseBase.PointH();
        ScenseBase.PointH rightPt = new ScenseBase.PointH();

        /// <summary>
        /// Snapshots of the end and start triples. setlastpoint and setfirstpoint fill them, and
        /// resetlastpoint and resetfirstpoint copy them back. Only coordinates are copied, so a
        /// snapshot stays valid after m_end or m_start is replaced by a new object.
        /// </summary>
        protected ScenseBase.PointH m_e1 = new ScenseBase.PointH();
        protected ScenseBase.PointH m_e2 = new ScenseBase.PointH();
        protected ScenseBase.PointH m_e = new ScenseBase.PointH();
        protected ScenseBase.PointH m_s1 = new ScenseBase.PointH();
        protected ScenseBase.PointH m_s2 = new ScenseBase.PointH();
        protected ScenseBase.PointH m_s = new ScenseBase.PointH();
        ScenseBase.PointH m_regionstartforInwall = new ScenseBase.PointH();
        ScenseBase.PointH m_regionendforInwall = new ScenseBase.PointH();
        /// <summary>
        /// The six defining points: m_start/m_end form the center line, m_start1/m_end1 side 1 and
        /// m_start2/m_end2 side 2. For a wall from (0,0) to (100,0), 20 thick, the Fill methods put
        /// side 1 at y=10 and side 2 at y=-10. The setters store clones, but the getters return
        /// these live objects.
        /// </summary>
        protected ScenseBase.PointH m_start1 = new ScenseBase.PointH();
        protected ScenseBase.PointH m_start = new ScenseBase.PointH();
        protected ScenseBase.PointH m_start2 = new ScenseBase.PointH();
        protected ScenseBase.PointH m_end1 = new ScenseBase.PointH();
        protected ScenseBase.PointH m_end = new ScenseBase.PointH();
        protected ScenseBase.PointH m_end2 = new ScenseBase.PointH();
        #region 弧形墙体使用到的参数
        /// <summary>
        /// 圆心
        /// </summary>
        public ScenseBase.PointH N_Center = new ScenseBase.PointH();
        /// <summary>
        /// 用于绘制弧形墙体构造圆取三点中第二点
        /// </summary>
        public ScenseBase.PointH N_ArcPoint = new ScenseBase.PointH(0, 0, ScenseBase.PointHType.PointHType_NoNeed);
        /// <summary>
        /// 用于绘制弧形墙体构造圆取三点中第三点
        /// </summary>
        public ScenseBase.PointH N_ArcPoint_1 = new ScenseBase.PointH(0, 0, ScenseBase.PointHType.PointHType_NoNeed);
        /// <summary>
        /// 用于绘制弧形墙体构造圆取三点中第三点
        /// </summary>
        public ScenseBase.PointH N_ArcPoint_2 = new ScenseBase.PointH(0, 0, ScenseBase.PointHType.PointHType_NoNeed);

        /// <summary>
        /// Written by savetoxml as the Sign attribute: N_Sign_Shang on item 2 (side 2) and
        /// N_Sign_Xia on item 1 (side 1).
        /// </summary>
        public int N_Sign_Shang = 0;
        public int N_Sign_Xia = 0;

        /// <summary>
        /// Marked obsolete with the error flag set, so any code that still reads or writes this
        /// field fails to compile. The wall kind is read from N_WallType throughout this class.
        /// </summary>
        [Obsolete("", true)]
        public bool N_IsNotAloneWall = true;
        /// <summary>
        /// 区分是否孤墙
        /// </summary>
        public PrisaRel.WallType N_WallType = PrisaRel.WallType.Normal_Wall;

       

        #endregion

        bool m_arrowflag = false;

        float m_dw = 0;

        int m_dwType = 1;//1中间\0左侧\2右侧


        /// <summary>
        /// 墙体内部起点
        /// </summary>
        public ScenseBase.PointH YYF_InStart = new ScenseBase.PointH();
        /// <summary>
        /// 墙体内部终点
        /// </summary>
        public ScenseBase.PointH YYF_InEnd = new ScenseBase.PointH();

        /// <summary>
        /// 是否弧形墙体
        /// </summary>
        public bool Y_IsArcWall = false;
        /// <summary>
        /// Per-edge extra data, keyed "item_1" to "item_6" to match the lineindex of the six item
        /// elements. loadfromxml fills them from the skirtboard, waistline and data3D parts of each
        /// item. AddItemXML writes them back and uses defaults for keys that are missing.
        /// </summary>
        Dictionary<string, string> data3D_item = new Dictionary<string, string>();
        Dictionary<string, string> data3D_skb = new Dictionary<string, string>();
        Dictionary<string, string> skb_Info = new Dictionary<string, string>();
        Dictionary<string, string> skb_isExist = new Dictionary<string, string>();
        Dictionary<string, string> skb_Height = new Dictionary<string, string>();
        Dictionary<string, string> skb_Visb = new Dictionary<string, string>();
        Dictionary<string, string> skb_elev = new Dictionary<string, string>();
        Dictionary<string, string> data3D_waish = new Dictionary<string, string>();
        Dictionary<string, string> waist_elev = new Dictionary<string, string>();
        Dictionary<string, string> waist_height = new Dictionary<string, string>();
        Dictionary<string, string> waist_isExist = new Dictionary<string, string>();
        Dictionary<string, string> Item_Info = new Dictionary<string, string>();
        /// <summary>
        /// Further named dictionaries kept for other code. This class neither saves nor loads them.
        /// </summary>
        public Dictionary<string, Dictionary<string, string>> N_OtherInfos = new Dictionary<string, Dictionary<string, string>>();
        /// <summary>
        /// 内部标注线
        /// </summary>
        public TextLine txtLine_Shang = null;
        /// <summary>
        /// 内部标注线
        /// </summary>
        public TextLine txtLine_Xia = null;

        /// <summary>
        /// 判断修改墙体宽度高度，绑定事件使用到
        /// </summary>
        public int N_TextBoxIsUp = 0;

        /// <summary>
        /// Set by Cal_Skb when the skirting values go to the detail panel, and cleared by Set_Skb
        /// when the edited values come back.
        /// </summary>
        internal bool Show_Sbk = false;

        /// <summary>
        /// 墙体构造函数，默认设置为外墙
        /// </summary>
        /// <param name="sc"></param>
        /// <param name="name"></param>
        /// 
        public Wall(ScenseBase.Scene sc, String name)
            : base(sc, name)
        {
            // The base constructor has already run, so m_scene is available here. SetWallType
            // reads the current house's floor height, so a wall can only be built while the scene
            // has a current house and a style named "外墙". The last line then replaces that height
            // with the scene-level floor height.
            ClassName = "wall";

            settype(ScenseBase.Object_Type.Object_Wall);
            SetWallType("外墙");
            m_systeminfo = m_scene.getsysteminfo();
            m_wallheigth = m_scene.getfloorheigth();
        }
        public void SetTyple(ScenseBase.WallStyle style)
        {
            // Replaces only the style reference. The widths, colors and height already copied into
            // the fields stay as they were, which is how clone keeps the source wall's values
            // after the constructor applied the default style.
            m_WallStyle = style;

        }
        public ScenseBase.WallStyle SetWallType(String strType)
        {
            // Reloads the system info and house style, looks the style up by name and applies it.
            // The named style must exist, because SetWallType(style) reads its fields straight
            // away.
            m_systeminfo = m_scene.getsysteminfo();
            m_HouseStyle = m_systeminfo.getCurHousestyle();
            m_WallStyle = m_systeminfo.getWallStyle(strType);
            SetWallType(m_WallStyle);
            return m_WallStyle;
        }
        public void SetWallType(ScenseBase.WallStyle style)
        {
            // Copies the style's look into this wall. The height always comes from the current
            // house, never from the style, and m_WallStyle itself is not changed here.
            m_linewidth = style.m_linewidth;
            m_linecolor = style.m_linecolor;
            m_wallcolor = style.m_wallcolor;
            m_wallweigth = style.m_Wallwith;
            m_wallheigth = m_scene.getcurhouse().getfloorheigth();
        }
        public override ScenseBase.DrawObject instance(ScenseBase.Scene sc, String name)
        {
            // Factory used through the base type. The new wall gets the default style and empty
            // points, not this wall's data.
            ScenseBase.DrawObject newwall = new Wall(sc, name);
            return newwall;
        }
        public override ScenseBase.DrawObject clone()
        {
            //创建墙体对象
            Wall newWall = new Wall(m_scene, m_name);
            //拷贝自己的类的对象的值
            base.CopyBase(newWall);
            //拷贝自己的类的对象的值
            newWall.setstartPoint(getStartpoint().Clone());
            // All points are cloned, so the copy shares no coordinates with this wall, but the
            // style object is shared by reference. The door, window and balcony lists, m_doorpts,
            // the skirting dictionaries, the YYF_In points, the text lines and m_elev are not
            // copied, so a clone starts with no attached objects.
            newWall.setendPoint(getEndpoint().Clone());
            newWall.setstart1point(getstart1point().Clone());
            newWall.setstart2point(getstart2point().Clone());
            newWall.setend1point(getend1point().Clone());
            newWall.setend2point(getend2point().Clone());
            newWall.SetTyple(getwallstyle());
            newWall.N_Angle = N_Angle;
            newWall.N_ArcPoint = N_ArcPoint.Clone();
            newWall.N_ArcPoint_1 = N_ArcPoint_1.Clone();
            newWall.N_ArcPoint_2 = N_ArcPoint_2.Clone();
            newWall.N_Center = N_Center.Clone();
            newWall.linewidth = m_linewidth;
            newWall.linecolor = m_linecolor;
            newWall.wallcolor = m_wallcolor;
            newWall.wallwidth = m_wallweigth;
            newWall.setLeftSide(getLeftSide());
            newWall.setRightSide(getRightSide());
            newWall.DW = DW;
            newWall.DWType = DWType;
            newWall.N_WallType = N_WallType;
            // Set after the property copies because the constructor had set the height from the
            // scene floor height.
            newWall.m_wallheigth = m_wallheigth;
            return newWall;
        }
        /// <summary>
        /// hit测试返回HitInfo类型
        /// </summary>
        /// <param name="p">判断是否在墙体上的点</param>
        /// <param name="w">精度宽度</param>
        /// <param name="bAddSelect">是否添加到选择集</param>
        /// <returns></returns>
        public override ScenseBase.Hitinfo isHit(ScenseBase.PointH p, float w = 10, bool bAddSelect = true)
        {
            // Uses the center-line length as a guard. A zero-length wall or a null point returns
            // an empty Hitinfo before any test is made, and this applies to arc walls too.
            double linelen = ScenseBase.CalTool.GetLineLength(m_start, m_end);//返回两点的距离
            ScenseBase.Hitinfo hitinfo = new ScenseBase.Hitinfo();

            #region 逻辑判断
            if (p == null || linelen <= 0)
                return hitinfo;
            #endregion
            //「是否为圆形墙体。在墙体构造类PrisaRel.WallType中引用」
            if (PrisaRel.WallType.Arc_Wall == this.N_WallType)
            {
                //弧线墙体判断是否点在圆弧上的距离
                double len = ScenseBase.CalTool.GetLineLength(p, this.N_ArcPoint);
                // An arc wall counts as a point hit when p is within w of its arc point. Otherwise
                // p is tested against the path that Helper_DrawGraph.N_PathIsArc builds around the
                // arc for the wall width.
                if (len <= w)
                {
                    hitinfo.m_hitpoint = this.N_ArcPoint;
                    hitinfo.m_hitstate = ScenseBase.HIT_STATE.HIT_POINT;
                    hitinfo.m_hitobject = this;
                }
                else
                {
                    GraphicsPath yyfpath = ScenseBase.Helper_DrawGraph.N_PathIsArc(this.N_ArcPoint, this.wallwidth);
                    using (GraphicsPath yyfregion = (GraphicsPath)yyfpath.Clone())
                    {
                        if (yyfregion.IsVisible(p))
                        {
                            hitinfo.m_hitstate = ScenseBase.HIT_STATE.HIT_SIDE;
                            hitinfo.m_hitobject = this;
                            hitinfo.m_hitpoint = p;
                        }
                    }


                }
            }
            else
            {
                //直线墙体
                ScenseBase.PointH pr1 = new ScenseBase.PointH();
                // Builds a square of side 2w centered on p; for example p=(50,50) and w=10 give
                // (40,40)-(60,60). A center endpoint inside the square is a point hit. The start
                // is tested before the end, so a very short wall reports its start.
                pr1.X = p.X - w;
                pr1.Y = p.Y - w;
                SizeF s = new SizeF(2 * w, 2 * w);
                RectangleF rctest = new RectangleF(pr1, s);
                //判断起点
                if (rctest.Contains(m_start))
                {
                    // Draw type 0 reports the center endpoint, while other draw types report the
                    // inner measured start, the point those draw types label. In both cases the
                    // caller receives the wall's live point object.
                    if (m_scene.m_WallDrawType == 0)
                    {
                        hitinfo.m_hitpoint = m_start;
                        hitinfo.m_hitstate = ScenseBase.HIT_STATE.HIT_POINT;
                        hitinfo.m_hitobject = this;
                    }
                    else
                    {
                        hitinfo.m_hitpoint = YYF_InStart;
                        hitinfo.m_hitstate = ScenseBase.HIT_STATE.HIT_POINT;
                        hitinfo.m_hitobject = this;
                    }
                }//判断终点
                else if (rctest.Contains(m_end))
                {
                    if (m_scene.m_WallDrawType == 0)
                    {
                        hitinfo.m_hitpoint = m_end;
                        hitinfo.m_hitstate = ScenseBase.HIT_STATE.HIT_POINT;
                        hitinfo.m_hitobject = this;
                    }
                    else
                    {
                        hitinfo.m_hitpoint = YYF_InEnd;
                        hitinfo.m_hitstate = ScenseBase.HIT_STATE.HIT_POINT;
                        hitinfo.m_hitobject = this;
                    }
                }
                else
                {
                    // If any side point fails CalTool.TestPointH, the side points are rebuilt from
                    // the center line with Fill_Center_Wall before the body polygon is formed from
                    // them.
                    if (!ScenseBase.CalTool.TestPointH(m_start1) || !ScenseBase.CalTool.TestPointH(m_end1) 
                        || !ScenseBase.CalTool.TestPointH(m_end2) || !ScenseBase.CalTool.TestPointH(m_start2))
                    {
                        Fill_Center_Wall();//防止墙体bug拿出来计算下
                        List<Wall> yyfbugs = m_scene.getWallList();
                    }
                    try
                    {
                        //判断墙体区域
                        GraphicsPath region = new GraphicsPath();
                        // The body polygon takes the four side corners in the order start1, end1,
                        // end2, start2. pointOnline also accepts points lying on either side line.
                        PointF[] regionpoints = new PointF[4];
                        regionpoints[0] = m_start1;
                        regionpoints[1] = m_end1;
                        regionpoints[2] = this.m_end2;
                        regionpoints[3] = m_start2;
                        region.AddLines(regionpoints);
                        if (region.IsVisible(p) || pointOnline(m_start1, m_end1, p) || pointOnline(m_start2, m_end2, p))
                        {
                            hitinfo.m_hitstate = ScenseBase.HIT_STATE.HIT_SIDE;
                            hitinfo.m_hitobject = this;
                            hitinfo.m_hitpoint = p;
                        }
                    }
                    catch (Exception)
                    {
                        // A failure registers this wall in the scene's exception list and is then
                        // rethrown to the caller. inDraw, by contrast, does not rethrow.
                        this.m_scene.New_AddExceptionObject(this);
                        throw;
                    }

                }
            }


            return hitinfo;
        }
        public  bool pointOnline(PointH startPt, PointH endPt, PointH testPt)
        {
            // Treats testPt as on the segment when Get2LineAngle gives exactly 0 between the
            // directions start→test and test→end. That holds when the three points lie on one line
            // in that order.
            if (ScenseBase.CalTool.Get2LineAngle(startPt, testPt, testPt, endPt) == 0)
            {
                return true;
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// 属性对话框
        /// </summary>
        override public void onProperty()
        {
            // Opens the wall property dialog modally and passes it this wall and the scene. The
            // dialog result starts no further work in this method.
            WallPropertyForm w = new WallPropertyForm();

            w.setwall(this, m_scene);

            if (w.ShowDialog() == DialogResult.OK)
            {

            }
        }
        /// <summary>
        ///  判断墙体是否在矩形范围内
        /// </summary>
        /// <param name="selectrec"></param>
        /// <returns></returns>
        override public bool onhitrect(RectangleF selectrec)
        {

            GraphicsPath path = new GraphicsPath();
            // A rectangle selection needs all six points inside it, so a wall that is only partly
            // inside is not selected. Arc walls are tested with the same six points, not with the
            // arc.
            if (selectrec.Contains(m_start1) && selectrec.Contains(m_start2) && selectrec.Contains(m_end1) && selectrec.Contains(m_end2) && selectrec.Contains(m_end) && selectrec.Contains(m_start))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 获取点到墙体中线的垂足点，返回距离
        /// </summary>
        /// <param name="inpoint"></param>
        /// <param name="nearPoint"></param>
        /// <returns></returns>
        public override float getNearverticalPoint(ScenseBase.PointH inpoint, ref ScenseBase.PointH nearPoint)
        {
            float ret = 0;
            // Arc walls report a fixed distance of 10000 and leave nearPoint as it was passed, so
            // comparisons by distance rank them far away. Straight walls get the foot on the
            // center line from GetClosePt, which writes the distance into ret.
            if (N_WallType == PrisaRel.WallType.Arc_Wall)
            {
                ret = 10000f;
            }
            else
            {
                nearPoint = ScenseBase.CalTool.GetClosePt(m_start, m_end, inpoint, false, ref ret);//对事先确定线段上的一点获取垂足点

            }
            return ret;
        }
        /// <summary>
        /// 更换墙体样式
        /// </summary>
        /// <param name="hStyle"></param>
        public override void ChangeStyle(ScenseBase.HouseStyle hStyle)
        {
            // Looks the style up again by the current style's name and re-copies its widths,
            // colors and the house floor height. m_WallStyle must therefore be non-null when this
            // is called.
            m_WallStyle = m_systeminfo.getWallStyle(m_WallStyle.m_name);
            SetWallType(m_WallStyle);
        }
        /// <summary>
        /// 墙体窗口绘制
        /// </summary>
        public void DrawWin()
        {
            // Draws into the window Graphics and disposes it afterwards. m_g still holds the
            // disposed object until the next draw call sets it again.
            m_g = m_scene.getWinGraphics();
            inDraw();
            m_g.Dispose();
        }

        /// <summary>
        /// 对ids
        /// </summary>
        /// <param name="strcommand"></param>
        public override void ActCommand(string strcommand)
        {
            // Only the "init" command is handled. It turns the ids stored by loadfromxml into
            // object references once the scene holds those objects. Ids with no object, or with
            // the wrong type or class name, are skipped. The lists are appended to without being
            // cleared, so each run adds the found objects again.
            if (strcommand == "init")
            {
                //把ids转变为对象指针
                foreach (int id in m_doorids)
                {
                    long m_doorid = id;
                    ScenseBase.DrawObject obj = m_scene.GetObjectByID(m_doorid);
                    if (obj == null)
                    {
                        continue;
                    }
                    if (obj.gettype() != ScenseBase.Object_Type.Object_Door)//过滤脏数据对象
                    {
                        continue;
                    }
                    if (obj != null && obj.ClassName == "door")
                    {
                        m_doorlist.Add((GARVILIO.DOOR)obj);
                    }
                }
                foreach (int id in m_windowids)
                {
                    long m_windowid = id;
                    ScenseBase.DrawObject obj = m_scene.GetObjectByID(m_windowid);
                    if (obj != null && obj.ClassName == "window")
                    {
                        m_windowlist.Add((SymeVex.WINDOW)obj);
                    }
                }
                foreach (int id in m_balconyids)
                {
                    long m_balconyid = id;
                    ScenseBase.DrawObject obj = m_scene.GetObjectByID(m_balconyid);
                    if (obj != null && obj.ClassName == "balcony")
                        m_balconylist.Add((SelbeRio.BALCONY)obj);
                }
            }
        }
        public override bool loadfromxml(XmlNode Module)
        {
            // Each parse below reads a required attribute. A missing attribute gives an empty
            // string, and float.Parse or int.Parse then throws, so the load fails instead of
            // falling back to a default. Numbers are parsed with the current culture, the same as
            // the ToString calls in savetoxml.
            base.LoadBaseXml((XmlElement)Module);
            XmlElement wall_xml = (XmlElement)Module.SelectSingleNode("wall");
            m_wallweigth = (float.Parse(wall_xml.GetAttribute("thickness")));
            m_wallheigth = (float.Parse(wall_xml.GetAttribute("height")));
            // getPoint reads the stored point text using ',' as the separator, the same separator
            // savetoxml passes when writing.
            m_start = ScenseBase.PointTool.getPoint("startPoint", wall_xml, ',');
            m_end = ScenseBase.PointTool.getPoint("endPoint", wall_xml, ',');
            m_elev = (float.Parse(wall_xml.GetAttribute("elev")));
            m_sharewall = (int.Parse(wall_xml.GetAttribute("sharewall")));
            m_viewtype = (int.Parse(wall_xml.GetAttribute("viewtype")));
            m_linewidth = (float.Parse(wall_xml.GetAttribute("linewidth")));
            m_linecolor = ScenseBase.RgbTool.getColor("linecolor", wall_xml);
            m_wallcolor = ScenseBase.RgbTool.getColor("fillcolor", wall_xml);
            //读取内直面墙的端点起点终点 数据
            XmlElement wallines_xml = (XmlElement)Module.SelectSingleNode("walllines");
            //读取四个端点数据，外侧起点终点，内测起点终点
            XmlElement shape_xml = (XmlElement)wallines_xml.SelectSingleNode("shape");
            // savetoxml writes six vertices in the order start1, end1, end, end2, start2, start.
            // Indexes 0, 1, 3 and 4 are therefore the side corners. The center points come from
            // startPoint and endPoint above, not from vertices 2 and 5.
            XmlNodeList testrgbaList = shape_xml.SelectNodes("vertex");

            //墙的左上角 (内面墙的终点)
            m_start1 = (ScenseBase.PointTool.getPoint("pos", (XmlElement)testrgbaList[0], ','));
            //内面墙的起点
            m_end1 = (ScenseBase.PointTool.getPoint("pos", (XmlElement)testrgbaList[1], ','));
            //外面墙的终点
            m_end2 = (ScenseBase.PointTool.getPoint("pos", (XmlElement)testrgbaList[3], ','));
            //外面墙的起点
            m_start2 = (ScenseBase.PointTool.getPoint("pos", (XmlElement)testrgbaList[4], ','));

            //墙带有骨架
            XmlNodeList itemList = wallines_xml.SelectNodes("item");

            // itemList[2] and itemList[4] are the third and fifth items, which savetoxml writes
            // with the start-cap and end-cap visibility. A value of "1" sets the flag and any
            // other number clears it; text that is not a number throws.
            m_LeftSide = int.Parse(((XmlElement)itemList[2]).GetAttribute("visible")) == 1 ? true : false;
            m_RightSide = int.Parse(((XmlElement)itemList[4]).GetAttribute("visible")) == 1 ? true : false;

            #region 最新增加的数据
            //获取原有墙体数据填充
            for (int i = 0; i < itemList.Count; i++)
            {
                // Extras are keyed by the item's position: the i-th item becomes "item_(i+1)".
                // This matches the lineindex AddItemXML uses, as long as the items are stored in
                // lineindex order.
                XmlElement xml_skirtboard = (XmlElement)itemList[i].SelectSingleNode("skirtboard");
                if (xml_skirtboard != null)
                {
                    InsertIntoDictionary(i, xml_skirtboard, data3D_skb, "data3D");
                    InsertIntoDictionary(i, xml_skirtboard, skb_elev, "elev");
                    InsertIntoDictionary(i, xml_skirtboard, skb_Height, "height");
                    InsertIntoDictionary(i, xml_skirtboard, skb_isExist, "isExist");
                    InsertIntoDictionary(i, xml_skirtboard, skb_Visb, "Visible");
                    InsertIntoDictionary(i, xml_skirtboard, skb_Info, "Info");
                }
                XmlElement xml_waistline = (XmlElement)itemList[i].SelectSingleNode("waistline");
                if (xml_waistline != null)
                {
                    InsertIntoDictionary(i, xml_waistline, data3D_waish, "data3D");
                    InsertIntoDictionary(i, xml_waistline, waist_elev, "elev");
                    InsertIntoDictionary(i, xml_waistline, waist_height, "height");
                    InsertIntoDictionary(i, xml_waistline, waist_isExist, "isExist");
                }
                XmlElement xml_data3D = (XmlElement)itemList[i].SelectSingleNode("data3D");
                if (xml_data3D != null)
                {
                    // Blank data3D text is ignored. If a key repeats, the last value read wins.
                    if (!string.IsNullOrWhiteSpace(xml_data3D.InnerText))
                    {
                        string yyfd = "item_" + (i + 1);
                        if (data3D_item.Keys.Contains(yyfd))
                        {
                            data3D_item[yyfd] = xml_data3D.InnerText;
                        }
                        else
                        {
                            data3D_item.Add(yyfd, xml_data3D.InnerText);
                        }
                    }
                }
                InsertIntoDictionary(i, itemList[i], Item_Info, "Info");
            }
            #endregion
            ///在墙体上的门窗阳台
            XmlElement m_objectself = (XmlElement)Module.SelectSingleNode("object2dSelf");
            // The object2dSelf element must exist with both m_dw and m_dwType, or the load throws.
            m_dw = (float.Parse(m_objectself.GetAttribute("m_dw")));
            m_dwType = (int.Parse(m_objectself.GetAttribute("m_dwType")));
            //加载墙体的样式
            String strwallstyle = m_objectself.GetAttribute("wallstyle");
            // With an empty wallstyle attribute, the style set by the constructor stays. The style
            // name is then written back into the source XML node, so loading also changes the
            // document being read.
            if (strwallstyle != "")
            {
                m_systeminfo = m_scene.getsysteminfo();
                m_WallStyle = m_systeminfo.getWallStyle(strwallstyle);
            }
            //添加墙体本身加载的样式，确保存储后有值
            m_objectself.SetAttribute("wallstyle", m_WallStyle.m_name);
            //通过加载的xml数据读取门对象ID
            XmlElement doorxml = (XmlElement)m_objectself.SelectSingleNode("door");
            // Splitting an empty attribute gives one empty string, and the check inside the loop
            // stops on it, so an empty list adds nothing. For example, "12,15" adds 12 and then
            // 15.
            String[] strdoor = doorxml.GetAttribute("doorids").Split(',');
            for (int i = 0; i < strdoor.Length; i++)
            {
                if (doorxml.GetAttribute("doorids") == "")
                    break;
                int doorid = Convert.ToInt32(strdoor[i]);
                m_doorids.Add(doorid);
            }
            //通过加载的xml数据读取窗对象ID
            XmlElement windowxml = (XmlElement)m_objectself.SelectSingleNode("balcony");
            // SelectSingleNode returns the first "balcony" element, which is the one savetoxml
            // writes with the window ids.
            String[] strwindow = windowxml.GetAttribute("windowids").Split(',');
            for (int i = 0; i < strwindow.Length; i++)
            {
                if (windowxml.GetAttribute("windowids") == "")
                    break;
                m_windowids.Add(Convert.ToInt32(strwindow[i]));
            }

            // The window ids are also saved in an element named "balcony", the first one, so the
            // balcony ids are taken from the element that carries them.
            XmlElement balconyxml = (XmlElement)m_objectself.SelectSingleNode("balcony[@balconyids]");
            String[] strbalconyxml = balconyxml.GetAttribute("balconyids").Split(',');
            for (int i = 0; i < strbalconyxml.Length; i++)
            {
                if (balconyxml.GetAttribute("balconyids") == "")
                    break;
                m_balconyids.Add(Convert.ToInt32(strbalconyxml[i]));
            }
            //加载墙体点集合
            XmlNodeList ptList = m_objectself.SelectNodes("wallpt");
            // The saved outline points go straight into m_doorpts. They are not recomputed from
            // the attached objects, which are not resolved until ActCommand runs.
            for (int i = 0; i < ptList.Count; i++)
            {
                m_doorpts.Add(ScenseBase.PointTool.getPoint("pos", (XmlElement)ptList[i], ','));
            }
            string Y_IsAlone = wall_xml.GetAttribute("IsAlone");
            // IsAlone="1" marks an isolated wall. A later arc flag overrides this.
            if (Y_IsAlone != null && Y_IsAlone == "1")
            {
                N_WallType = PrisaRel.WallType.Alone_Wall;
            }
            string yyfarcflag = wall_xml.GetAttribute("flag");
            // An arc wall needs both flag="1" and a non-blank arcPoint. When both are present, the
            // circle through that point and the two center endpoints is rebuilt on N_ArcPoint.
            if (!string.IsNullOrWhiteSpace(yyfarcflag) && yyfarcflag == "1")
            {
                //是弧形墙体
                string yyf_arc_centerpt = wall_xml.GetAttribute("arcPoint");
                if (!string.IsNullOrWhiteSpace(yyf_arc_centerpt))
                {
                    N_WallType = PrisaRel.WallType.Arc_Wall;
                    ScenseBase.PointH arcpt = ScenseBase.PointTool.getPoint("arcPoint", wall_xml, ',');
                    New_ReCal_Arc_Wall(arcpt);
                }
            }

            // Sets YYF_InStart and YYF_InEnd from the loaded side points, so hit tests and labels
            // in draw type 1 have inner points before any other recalculation runs.
            YYF_CalWallMinLength();


            return true;
        }

        public void InsertIntoDictionary(int index, XmlNode xmlitems, Dictionary<string, string> diction, string attribute)
        {
            // Stores only non-blank attribute values, under "item_" plus the one-based index. For
            // example, index 0 with value "80" stores item_1 = "80" and replaces any earlier
            // value.
            string xyyfd_value = ((XmlElement)xmlitems).GetAttribute(attribute);
            if (!string.IsNullOrWhiteSpace(xyyfd_value))
            {
                string itemKey = "item_" + (index + 1);
                if (diction.Keys.Contains(itemKey))
                {
                    diction[itemKey] = xyyfd_value;
                }
                else
                {
                    diction.Add(itemKey, xyyfd_value);
                }
            }
        }

        public override System.Xml.XmlNode savetoxml(XmlDocument outdoc)
        {
            // The root element is "object". Its children wall, walllines and object2dSelf are
            // appended in that order, and loadfromxml looks each one up by name.
            XmlElement moduleelement = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "object", "");//创建module的根节点
            base.SavetBaseXml(moduleelement);
            if (N_ParentId != 0) moduleelement.SetAttribute("ParentWallId", N_ParentId.ToString());
            XmlElement wallxml = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "wall", "");
            moduleelement.AppendChild(wallxml);

            wallxml.SetAttribute("thickness", m_wallweigth.ToString());
            wallxml.SetAttribute("height", m_wallheigth.ToString());
            wallxml.SetAttribute("startPoint", ScenseBase.PointTool.getPoint(m_start, ','));
            wallxml.SetAttribute("endPoint", ScenseBase.PointTool.getPoint(m_end, ','));
            wallxml.SetAttribute("elev", m_elev.ToString());
            wallxml.SetAttribute("sharewall", m_sharewall.ToString());
            wallxml.SetAttribute("viewtype", m_viewtype.ToString());
            wallxml.SetAttribute("linewidth", m_linewidth.ToString());
            wallxml.SetAttribute("linecolor", ScenseBase.RgbTool.getColor(m_linecolor));
            wallxml.SetAttribute("fillcolor", ScenseBase.RgbTool.getColor(m_wallcolor));
            //是孤墙
            if (N_WallType == PrisaRel.WallType.Alone_Wall)
            {
                // Isolated and arc walls are told apart in the file only by these attributes; a
                // normal wall writes neither.
                wallxml.SetAttribute("IsAlone", "1");
            }
            //是弧形墙
            if (N_WallType == PrisaRel.WallType.Arc_Wall)
            {
                wallxml.SetAttribute("flag", "1");
                //弧线墙体弧上点记录
                wallxml.SetAttribute("arcPoint", ScenseBase.PointTool.getPoint(this.N_ArcPoint, ','));
            }
            XmlElement wallinesnode = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "walllines", "");
            moduleelement.AppendChild(wallinesnode);

            XmlElement shapenode = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "shape", "");
            // The shape is written as a six-point outline even though its type says quad.
            // loadfromxml reads vertices 0, 1, 3 and 4 back from it.
            shapenode.SetAttribute("type", "quad");
            wallinesnode.AppendChild(shapenode);
            //起点
            XmlElement vertexnode = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "vertex", "");
            vertexnode.SetAttribute("pos", ScenseBase.PointTool.getPoint(m_start1, ','));
            shapenode.AppendChild(vertexnode);
            //终点
            XmlElement vertexnode1 = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "vertex", "");
            vertexnode1.SetAttribute("pos", ScenseBase.PointTool.getPoint(m_end1, ','));
            shapenode.AppendChild(vertexnode1);

            XmlElement vertexnode2 = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "vertex", "");
            vertexnode2.SetAttribute("pos", ScenseBase.PointTool.getPoint(m_end, ','));
            shapenode.AppendChild(vertexnode2);

            XmlElement vertexnode3 = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "vertex", "");
            vertexnode3.SetAttribute("pos", ScenseBase.PointTool.getPoint(m_end2, ','));
            shapenode.AppendChild(vertexnode3);

            XmlElement vertexnode4 = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "vertex", "");
            vertexnode4.SetAttribute("pos", ScenseBase.PointTool.getPoint(m_start2, ','));
            shapenode.AppendChild(vertexnode4);

            XmlElement vertexnode5 = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "vertex", "");
            vertexnode5.SetAttribute("pos", ScenseBase.PointTool.getPoint(m_start, ','));
            shapenode.AppendChild(vertexnode5);

            // Six edge items in a fixed order: 1 is side 1 (start1→end1) with N_Sign_Xia, 2 is
            // side 2 with N_Sign_Shang, 3 and 4 are the two halves of the start cap, and 5 and 6
            // the halves of the end cap. A sign of -1 leaves out the Sign attribute. The two side
            // items are always written as visible.
            XmlElement item1 = AddItemXML(1, outdoc, 1, N_Sign_Xia, m_start1, m_end1);//底部踢脚线
            XmlElement item2 = AddItemXML(2, outdoc, 1, N_Sign_Shang, m_start2, m_end2);//顶部线
            XmlElement item3 = AddItemXML(3, outdoc, m_LeftSide == true ? 1 : 0, -1, m_start1, m_start);
            XmlElement item4 = AddItemXML(4, outdoc, m_LeftSide == true ? 1 : 0, -1, m_start, m_start2);
            XmlElement item5 = AddItemXML(5, outdoc, m_RightSide == true ? 1 : 0, -1, m_end1, m_end);
            XmlElement item6 = AddItemXML(6, outdoc, m_RightSide == true ? 1 : 0, -1, m_end, m_end2);
            wallinesnode.AppendChild(item1);
            wallinesnode.AppendChild(item2);
            wallinesnode.AppendChild(item3);
            wallinesnode.AppendChild(item4);
            wallinesnode.AppendChild(item5);
            wallinesnode.AppendChild(item6);


            XmlElement chineseitem = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "object2dSelf", "");
            moduleelement.AppendChild(chineseitem);
            chineseitem.SetAttribute("m_dw", m_dw.ToString());
            chineseitem.SetAttribute("m_dwType", m_dwType.ToString());
            // With a null style no wallstyle attribute is written, and loading such a wall keeps
            // the constructor's style.
            if (m_WallStyle != null)
                chineseitem.SetAttribute("wallstyle", m_WallStyle.m_name);//保存墙体的样式信息
            XmlElement doorxml = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "door", "");
            chineseitem.AppendChild(doorxml);
            // Ids are joined with commas. The comma is left off for the element that is the last
            // one in the list, compared by reference, and null doors are skipped.
            string doorstr = "";
            foreach (GARVILIO.DOOR door in m_doorlist)
            {
                if (door == null)
                    continue;
                if (door == m_doorlist[m_doorlist.Count - 1])
                {
                    doorstr += door.getObjectID();
                }
                else
                {
                    doorstr += door.getObjectID() + ",";
                }
            }
            doorxml.SetAttribute("doorids", doorstr);
            // The window ids go into an element named "balcony" that is written before the real
            // balcony element. loadfromxml relies on this order when it takes the first "balcony"
            // for windows.
            XmlElement windowxml = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "balcony", "");
            chineseitem.AppendChild(windowxml);
            string windowstr = "";
            foreach (SymeVex.WINDOW window in m_windowlist)
            {
                if (window == m_windowlist[m_windowlist.Count - 1])
                {
                    windowstr += window.getObjectID();
                }
                else
                {
                    windowstr += window.getObjectID() + ",";
                }
            }
            windowxml.SetAttribute("windowids", windowstr);

            XmlElement balconyxml = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "balcony", "");
            chineseitem.AppendChild(balconyxml);
            string balconystr = "";
            foreach (SelbeRio.BALCONY balcony in m_balconylist)
            {
                if (balcony == m_balconylist[m_balconylist.Count - 1])
                {
                    balconystr += balcony.getObjectID();
                }
                else
                {
                    balconystr += balcony.getObjectID() + ",";
                }
            }
            balconyxml.SetAttribute("balconyids", balconystr);
            // Outline points are saved as they are, and loadfromxml reads them straight back into
            // m_doorpts.
            foreach (ScenseBase.PointH doorpt in m_doorpts)
            {
                XmlElement wallptxml = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "wallpt", "");
                wallptxml.SetAttribute("pos", ScenseBase.PointTool.getPoint(doorpt, ','));
                chineseitem.AppendChild(wallptxml);
            }


            return moduleelement;
        }

        public XmlElement AddItemXML(int index, XmlDocument outdoc, int visible, int n_sign, ScenseBase.PointH start, ScenseBase.PointH end)
        {
            // Builds one edge item. The key is "item_" plus index, so index must be the one-based
            // lineindex that loadfromxml derives from the item's position.
            string IndexKey = "item_" + index;
            //文件类型为3D类型
            XmlElement item2 = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "item", "");
            item2.SetAttribute("type", "0");
            item2.SetAttribute("lineindex", index.ToString());//下标
            item2.SetAttribute("visible", visible.ToString());
            SetData3DXMLAttrValue(Item_Info, IndexKey, item2, "Info");
            // A negative sign means the item gets no Sign attribute. savetoxml passes -1 for the
            // four cap halves.
            if (n_sign >= 0)
            {
                item2.SetAttribute("Sign", n_sign.ToString());
            }
            //线段的起点终点
            XmlElement node_curve = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "curve", "");
            item2.AppendChild(node_curve);
            node_curve.SetAttribute("type", "line");
            node_curve.SetAttribute("start", ScenseBase.PointTool.getPoint(start, ','));
            node_curve.SetAttribute("end", ScenseBase.PointTool.getPoint(end, ','));

            XmlElement xml_skirtboard = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "skirtboard", "");
            item2.AppendChild(xml_skirtboard);
            // Values stored for this edge take priority; missing or blank ones fall back to the
            // given default. A fresh wall therefore saves its visible edges with skirting present
            // and visible, and its hidden cap edges without it.
            Set_DicTioryValue_XMLAttrValue(skb_elev, IndexKey, xml_skirtboard, "elev", "0");                                      //踢脚线标高/默认0
            SetData3DXMLAttrValue(data3D_skb, IndexKey, xml_skirtboard);
            Set_DicTioryValue_XMLAttrValue(skb_Height, IndexKey, xml_skirtboard, "height", m_scene.m_SkbHeight.ToString());       //踢脚线高度
            Set_DicTioryValue_XMLAttrValue(skb_isExist, IndexKey, xml_skirtboard, "isExist", visible.ToString());                  //踢脚线是否存在
            Set_DicTioryValue_XMLAttrValue(skb_Visb, IndexKey, xml_skirtboard, "Visible", visible.ToString());                    //踢脚线是否可见
            SetData3DXMLAttrValue(skb_Info, IndexKey, xml_skirtboard, "Info");

            XmlElement xml_waistline = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "waistline", "");
            item2.AppendChild(xml_waistline);
            Set_DicTioryValue_XMLAttrValue(waist_elev, IndexKey, xml_waistline, "elev", "1500");                                  //墙裙高度/默认1500MM
            Set_DicTioryValue_XMLAttrValue(waist_height, IndexKey, xml_waistline, "height", "120");                               //墙裙厚度/默认120MM
            Set_DicTioryValue_XMLAttrValue(waist_isExist, IndexKey, xml_waistline, "isExist", "0");                               //墙裙是否存在/默认0
            SetData3DXMLAttrValue(data3D_waish, IndexKey, xml_waistline);

            // The data3D child element is added only when this edge has non-blank data3D text.
            SetData3DAddXML(data3D_item, IndexKey, outdoc, item2);
            return item2;
        }
        public List<Wall> YYF_GetWallByPoint(PointH curpoint, List<Wall> allwall)
        {
            // Finds walls whose start or end equals curpoint by PointH.Equals. Each wall found
            // gets Y_StartOrEnd (true when it is shared at its start) and Y_StarOrEnd_Point set to
            // its far end; the KeyUp handlers and the move helpers read these later. A wall with
            // both ends at curpoint is recorded by its start.
            List<Wall> res = new List<Wall>();
            foreach (Wall w in allwall)
            {
                if (w.getStartpoint().Equals(curpoint))
                {
                    w.Y_StartOrEnd = true;
                    w.Y_StarOrEnd_Point = w.getEndpoint();
                    if (!res.Contains(w))
                    {
                        res.Add(w);
                    }
                }
                else
                    if (w.getEndpoint().Equals(curpoint))
                    {
                        w.Y_StartOrEnd = false;
                        w.Y_StarOrEnd_Point = w.getStartpoint();
                        if (!res.Contains(w))
                        {
                            res.Add(w);
                        }
                    }
            }
            return res;
        }
        public List<Wall> YYF_GetWallByPoint(PointH curpoint)
        {
            // Searches every scene wall except this one.
            List<Wall> allwall = m_scene.getNoSelfWallList(new List<Wall>() { this });
            List<Wall> res = YYF_GetWallByPoint(curpoint, allwall);
            return res;
        }
        public void SetData3DXMLAttrValue(Dictionary<string, string> allvalue, string key, XmlElement xml)
        {
            // Writes the data3D attribute only when a non-blank value is stored; otherwise the
            // element gets no data3D attribute.
            if (allvalue.Keys.Contains(key) && !string.IsNullOrWhiteSpace(allvalue[key]))
            {
                xml.SetAttribute("data3D", allvalue[key]);
            }
        }
        public void SetData3DXMLAttrValue(Dictionary<string, string> allvalue, string key, XmlElement xml, string attributename)
        {
            // Same lookup, but the attribute name is supplied by the caller. AddItemXML uses it
            // for Info.
            if (allvalue.Keys.Contains(key) && !string.IsNullOrWhiteSpace(allvalue[key]))
            {
                xml.SetAttribute(attributename, allvalue[key]);
            }
        }
        public void Set_DicTioryValue_XMLAttrValue(Dictionary<string, string> allvalue, string key, XmlElement xml, string attributename, string default_value)
        {
            // Always writes the attribute, using default_value when the key is missing or its
            // value is blank.
            if (allvalue.Keys.Contains(key) && !string.IsNullOrWhiteSpace(allvalue[key]))
            {
                xml.SetAttribute(attributename, allvalue[key]);
            }
            else
            {
                xml.SetAttribute(attributename, default_value);
            }
        }

        public void SetData3DAddXML(Dictionary<string, string> allvalue, string key, XmlDocument outdoc, XmlElement xml)
        {
            // The check uses allvalue, but the text is read from data3D_item. The two agree only
            // when the method is called with data3D_item, as AddItemXML does.
            if (allvalue.Keys.Contains(key) && !string.IsNullOrWhiteSpace(allvalue[key]))
            {
                XmlElement xml_item1_data3d = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "data3D", "");
                xml_item1_data3d.InnerText = data3D_item[key];
                xml.AppendChild(xml_item1_data3d);
            }
        }

        public override void draw()
        {
            // Stores the scene Graphics in m_g. Later calls such as drawDimension and
            // calinwallfillcolor draw into the same field. inDraw catches any failure.
            m_g = m_scene.getGraphics();
            inDraw();
        }
        public override void New_DrawSmallMap(Graphics smallgrap, ScenseBase.PointH center)
        {
            // Straight walls are filled in a fixed gray and outlined with a pen 10 wide in the
            // line color.
            Color linecolor = m_linecolor;
            Color fillcolor = Color.FromArgb(102, 102, 102);
            Pen pen = new Pen(linecolor, 10);
            SolidBrush br = new SolidBrush(Color.FromArgb(102, 102, 102));
            if (this.N_WallType == PrisaRel.WallType.Arc_Wall)
            {
                // Arc walls draw a stroke as wide as the wall along the fitted circle, and a
                // radius of 0 or less draws nothing. DrawArc reads its last argument as a sweep
                // angle, so N_EndAng is taken as the sweep measured from N_StartAng.
                float r = this.N_ArcPoint.N_Radius;
                float D = Convert.ToSingle(r * 2.0);
                if (r <= 0 || D <= 0)
                    return;
                float left = Convert.ToSingle(this.N_ArcPoint.N_RCenterPT.X - r);
                float top = Convert.ToSingle(this.N_ArcPoint.N_RCenterPT.Y - r);
                pen.Color = br.Color;
                pen.Width = this.wallwidth;
                pen.SetLineCap(LineCap.Round, LineCap.Round, DashCap.Round);
                smallgrap.DrawArc(PageScaleHelper.ScalePen(smallgrap, pen), left, top, D, D, this.N_ArcPoint.N_StartAng, this.N_ArcPoint.N_EndAng);
            }
            else
            {
                // The six points are added in outline order and the first is repeated to close the
                // shape: start1, end1, end, end2, start2, start, start1.
                List<PointF> regionpoints = new List<PointF>();
                regionpoints.Add(m_start1);
                regionpoints.Add(m_end1);
                regionpoints.Add(m_end);
                regionpoints.Add(m_end2);
                regionpoints.Add(m_start2);
                regionpoints.Add(m_start);
                regionpoints.Add(regionpoints[0]);
                using (System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath())
                {
                    path.AddLines(regionpoints.ToArray());
                    smallgrap.FillPath(br, path);
                }
                smallgrap.DrawLines(pen, regionpoints.ToArray());
            }
        }

        /// <summary>
        /// 墙体窗体绘制
        /// </summary>
        private void inDraw()
        {
            // A drawing exception is recorded on the scene and not rethrown, so the caller carries
            // on with the next object.
            try
            {
                draw(m_g);
            }
            catch (Exception)
            {
                m_scene.New_AddExceptionObject(this);
            }
        }
        public override void DrawHouseImage(Graphics graph)
        {
            // Draws straight into the given Graphics, without the exception handling that inDraw
            // adds.
            draw(graph);
        }
        private Graphics draw(Graphics g)
        {
            // A zero-length wall, or one with any NaN or infinite point (such as a Fill method
            // produces when it divides by a zero length), is removed from the current house. Its
            // length label is hidden, the whole plan is recalculated through WallOperate.ReCalAll,
            // and the method returns null.
            float length = ScenseBase.CalTool.GetLineLength(m_start, m_end);
            if (length == 0 || testPoint(this.m_start1) || testPoint(this.m_end1) || testPoint(this.m_end) || testPoint(this.m_end2) || testPoint(this.m_start2) || testPoint(this.m_start))
            {//包含墙体数据不正常的点
                if (this == null)
                    return g;
                if (m_scene.getcurhouse() == null)
                    return g;
                if (m_scene.getcurhouse().getWallList(true).Contains(this))
                {
                    m_scene.getcurhouse().delObject(this);
                    if (m_textline != null)
                    {
                        m_textline.Visible = false;
                        m_textline.m_IsAddTxtLine = false;
                        m_textline.showtxt.Visible = false;
                    }

                    WallOperate operate = new WallOperate();
                    operate.setScene(this.m_scene);
                    operate.ReCalAll();
                }
                return null;
            }
            if (g == null)
                return g;
            // Colors come from the scene's draw_Color, depending on the selected state and on
            // whether a background image is shown. Isolated walls replace the fill with a partly
            // transparent color when the background image is shown, and with a light gray
            // otherwise.
            Pen pen = m_scene.draw_Color.GetWall_Border_Color(isSelected(), m_scene.New_ShowInsertBackImg);
            SolidBrush br = m_scene.draw_Color.GetWall_Fill_Color(isSelected(), m_scene.New_ShowInsertBackImg);
            if (this.N_WallType == PrisaRel.WallType.Alone_Wall)
            {
                if (m_scene.New_ShowInsertBackImg)
                {
                    br = new SolidBrush(Color.FromArgb(150, 255, 165, 0));
                }
                else
                {
                    br = new SolidBrush(Color.FromArgb(190, 190, 190));

                }

            }
            if (this.N_WallType == PrisaRel.WallType.Arc_Wall)//墙体类型为弧形，重绘！
            {


                // Arc walls are drawn as a thick arc in gray, or blue when selected, with round
                // caps. The bounding square starts at the circle center minus the radius and has
                // side 2r; for example, center (500,500) and r=300 give left 200, top 200, size
                // 600.
                Pen p = new Pen(Color.FromArgb(102, 102, 102));
                if (isSelected())
                {
                    p = new Pen(Color.FromArgb(0, 153, 255));
                }


                float r = this.N_ArcPoint.N_Radius;
                float D = Convert.ToSingle(r * 2.0);
                float left = Convert.ToSingle(this.N_ArcPoint.N_RCenterPT.X - r);
                float top = Convert.ToSingle(this.N_ArcPoint.N_RCenterPT.Y - r);
                p.Width = this.wallwidth;
                p.SetLineCap(LineCap.Round, LineCap.Round, DashCap.Round);
                g.DrawArc(PageScaleHelper.ScalePen(g, p), left, top, D, D, this.N_ArcPoint.N_StartAng, this.N_ArcPoint.N_EndAng);

            }
            else
            {

                // Same closed outline as the small map. The fill is drawn first and the border
                // after it, so the border stays on top.
                List<PointF> regionpoints = new List<PointF>();
                regionpoints.Add(m_start1);
                regionpoints.Add(m_end1);
                regionpoints.Add(m_end);
                regionpoints.Add(m_end2);
                regionpoints.Add(m_start2);
                regionpoints.Add(m_start);
                regionpoints.Add(regionpoints[0]);
                using (System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath())
                {
                    path.AddLines(regionpoints.ToArray());
                    g.FillPath(br, path);
                }

                g.DrawLines(pen, regionpoints.ToArray());
            }

            return g;

        }
        public void drawDimension()
        {
            // Needs m_g from an earlier draw and an existing m_textline, which New_CalWallDim
            // creates. The inner points are recalculated first because draw type 1 labels them.
            if (m_g == null)
                return;
            YYF_CalWallMinLength();
            if (m_scene.m_WallDrawType == 0)
            {
                m_textline.startPt = m_start;
                m_textline.endPt = m_end;


                double len1 = ScenseBase.CalTool.GetLineLength(m_start1, m_end1);
                double len2 = ScenseBase.CalTool.GetLineLength(m_start2, m_end2);
                // The label goes beyond side 1 when side 1 is at least 1 longer than side 2, and
                // beyond side 2 otherwise. The position is the side end plus twice its offset from
                // the center end; for example, end (100,0) and end1 (100,10) give (100,30), three
                // half-widths from the center line.
                if (len1 >= len2 + 1.0)
                {
                    m_textline.positionPt = new ScenseBase.PointH(m_end1.X + (m_end1.X - m_end.X) * 2, m_end1.Y + (m_end1.Y - m_end.Y) * 2);
                }
                else
                {
                    m_textline.positionPt = new ScenseBase.PointH(m_end2.X + (m_end2.X - m_end.X) * 2, m_end2.Y + (m_end2.Y - m_end.Y) * 2);
                }
            }
            else if (m_scene.m_WallDrawType == 1)//内墙不重复标志
            {
                // Draw type 1 labels the inner measured span and always places the label on the
                // side-1 rule. Other draw types leave the text line's previous points in place.
                m_textline.startPt = this.Get_YYFInStart();
                m_textline.endPt = this.Get_YYFInEnd();
                m_textline.positionPt = new ScenseBase.PointH(m_end1.X + (m_end1.X - m_end.X) * 2, m_end1.Y + (m_end1.Y - m_end.Y) * 2);
            }

            m_textline.DimSelect();
            m_textline.draw();
        }
        /// <summary>
        /// 重新计算工作墙体
        /// </summary>
        public void New_ReCalWallData()
        {
            // The order matters: New_Fill_Arc_Wall reads N_Center, so the midpoint is refreshed
            // first.
            New_CalCenter();
            New_Fill_Arc_Wall();

        }
        public void New_CalWallDim(bool iscenter = false)//是否计算准确中心
        {
            // The text line and its KeyUp handler are created together once, so the handler is
            // never attached twice. The label is hidden here, and New_SetShowDim shows it later.
            if (m_textline == null)
            {
                m_textline = new TextLine(m_scene, "textline");
                m_textline.showtxt.KeyUp += New_InPutUpWall;
            }
            New_SetShowDim(false, false);

            if (PrisaRel.WallType.Normal_Wall == N_WallType || PrisaRel.WallType.Alone_Wall == N_WallType)
            {
                // iscenter true labels the raw center line. false first measures the shortest side
                // span and labels that span projected onto the center line.
                if (iscenter)
                {//没有经过YYF_CalWallMinLength计算的值
                    m_textline.startPt = getStartpoint();
                    m_textline.endPt = getEndpoint();
                }
                else
                {//直接进行YYF_CalWallMinLength计算在设置显示值
                    YYF_CalWallMinLength();
                    m_textline.startPt = Get_YYFInStart();
                    m_textline.endPt = Get_YYFInEnd();
                }
                m_textline.positionPt = new ScenseBase.PointH(m_end1.X + (m_end1.X - m_end.X) * 2, m_end1.Y + (m_end1.Y - m_end.Y) * 2);
                m_textline.DimSelect();
            }
            else if (N_WallType == PrisaRel.WallType.Arc_Wall)
            {
                // Arc walls are labelled from the arc point to the chord midpoint, with the text
                // halfway between them. New_CalCenter runs first so that N_Center is current.
                New_CalCenter();
                m_textline.startPt = N_ArcPoint.Clone();
                m_textline.endPt = N_Center.Clone();
                m_textline.positionPt = ScenseBase.CalTool.Get2PointCenter(m_textline.startPt, m_textline.endPt);
                m_textline.DimSelect();

            }


        }
        /// <summary>
        /// 初始化墙内部始终值
        /// </summary>
        public void New_TxtLine()
        {
            // Each label is created once with its own Enter handler. txtLine_Shang is placed on
            // side 2 and txtLine_Xia on side 1 by New_Set_Out_Norman_WallDim.
            if (txtLine_Shang == null)
            {
                txtLine_Shang = new TextLine(m_scene, "textline");
                txtLine_Shang.showtxt.KeyUp += showtxt_Shang_KeyUp;
            }

            if (txtLine_Xia == null)
            {
                txtLine_Xia = new TextLine(m_scene, "textline");
                txtLine_Xia.showtxt.KeyUp += showtxt_Xia_KeyUp;
            }
        }

        private void showtxt_Xia_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter on the side-1 label changes this wall's side-1 length by moving the clicked
            // wall. The typed number minus the current side length gives a distance, which
            // Get_PointMovePoint turns into an offset along this wall that is added to the clicked
            // wall's midpoint. For example, side length 3000 and typed 3200 give 200. Nothing
            // happens unless a WallOperate and a normal clicked wall are set.
            if (e.KeyCode == Keys.Return)
            {
                if (YYFMouseClickWallOperate != null && YYFMouseClickWall != null && YYFMouseClickWall.N_WallType == PrisaRel.WallType.Normal_Wall)
                {
                    YYFMouseClickWall.New_CalCenter();
                    m_scene.YYF_AddShowGrandPoints(null);
                    TextBox yyf_sb = (TextBox)sender;
                    // Non-numeric text leaves the walls as they are.
                    Single yyf_new_import;
                    // Text that is not a number ends the handler here, so nothing moves.
                    if (!Single.TryParse(yyf_sb.Text, out yyf_new_import))
                        return;
                    double thelen = ScenseBase.CalTool.GetLineLength(this.m_start1, this.m_end1);
                    Single yyf_soflen = (float)(yyf_new_import - thelen);
                    float out_x = 0;
                    float out_y = 0;
                    // Y_StartOrEnd, set when this wall was found as a neighbour, chooses the order
                    // of the two endpoints passed to Get_PointMovePoint. It is end then start when
                    // the shared point is this wall's start, and the reverse otherwise.
                    if (Y_StartOrEnd)
                    {
                        ScenseBase.CalTool.Get_PointMovePoint(this.getEndpoint(), this.getStartpoint(), yyf_soflen, ref out_x, ref out_y);
                    }
                    else
                    {
                        ScenseBase.CalTool.Get_PointMovePoint(this.getStartpoint(), this.getEndpoint(), yyf_soflen, ref out_x, ref out_y);
                    }
                    PointH newpt = new PointH(YYFMouseClickWall.N_Center.X + out_x, YYFMouseClickWall.N_Center.Y + out_y);
                    // The move and the label refresh are done by the WallOperate, and the scene is
                    // redrawn afterwards.
                    YYFMouseClickWallOperate.YYF_NewWallMove(YYFMouseClickWall.N_Center, newpt, YYFMouseClickWall);
                    YYFMouseClickWallOperate.SetDim(YYFMouseClickWall, true);
                    m_scene.draw();
                }
            }
        }

        /// <summary>
        /// 计算墙体法线方向中点坐标
        /// </summary>
        /// <param name="CenPT">计算好的墙体中心点坐标</param>
        public PointH Get_ChuiZhiWallCenterPT(PointH CenPT = null)
        {
            // Without an argument, the midpoint of the center line is used. The offset
            // Cal_LineCenterPoint returns for distance 1000 is added to X and subtracted from Y,
            // the same sign pattern New_Fill_Arc_Wall uses for its test points.
            if (CenPT == null)
            {
                CenPT = Get_WallCenterPT();
            }
            // These locals hide the fields of the same name; they hold the same live objects.
            PointH m_start = this.getStartpoint();
            PointH m_end = this.getEndpoint();
            PointH thespt = ScenseBase.CalTool.Cal_LineCenterPoint(m_start, m_end, 1000);
            PointH cpt = new PointH(CenPT.X + thespt.X, CenPT.Y - thespt.Y);
            return cpt;
        }
        /// <summary>
        /// 计算墙体中点坐标
        /// </summary>
        /// <returns></returns>
        public PointH Get_WallCenterPT()
        {
            // Returns the midpoint of the center endpoints as a new point. Unlike New_CalCenter,
            // it does not update N_Center.
            PointH m_start = this.getStartpoint();
            PointH m_end = this.getEndpoint();
            PointH cpt = ScenseBase.CalTool.GetPointCenter(m_start, m_end);
            return cpt;
        }
        private void showtxt_Shang_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (YYFMouseClickWallOperate != null && YYFMouseClickWall != null && YYFMouseClickWall.N_WallType == PrisaRel.WallType.Normal_Wall)
                {
                    // Same as the side-1 handler but measured on side 2. Here the scene's ground
                    // points are cleared before the midpoint is refreshed, the reverse of the
                    // order in the side-1 handler.
                    m_scene.YYF_AddShowGrandPoints(null);
                    YYFMouseClickWall.New_CalCenter();
                    TextBox yyf_sb = (TextBox)sender;
                    Single yyf_new_import;
                    if (!Single.TryParse(yyf_sb.Text, out yyf_new_import))
                        return;
                    // The difference is taken against side 2 (start2 to end2); for example, side 2
                    // at 2800 and typed 3000 move the clicked wall by 200.
                    double thelen = ScenseBase.CalTool.GetLineLength(this.m_start2, this.m_end2);
                    Single yyf_soflen = (float)(yyf_new_import - thelen);
                    float out_x = 0;
                    float out_y = 0;
                    if (Y_StartOrEnd)
                    {
                        ScenseBase.CalTool.Get_PointMovePoint(this.getEndpoint(), this.getStartpoint(), yyf_soflen, ref out_x, ref out_y);
                    }
                    else
                    {
                        ScenseBase.CalTool.Get_PointMovePoint(this.getStartpoint(), this.getEndpoint(), yyf_soflen, ref out_x, ref out_y);
                    }
                    PointH newpt = new PointH(YYFMouseClickWall.N_Center.X + out_x, YYFMouseClickWall.N_Center.Y + out_y);
                    YYFMouseClickWallOperate.YYF_NewWallMove(YYFMouseClickWall.N_Center, newpt, YYFMouseClickWall);
                    YYFMouseClickWallOperate.SetDim(YYFMouseClickWall, true);
                    m_scene.draw();
                }
            }
        }
        /// <summary>
        /// 设置外墙的标注
        /// </summary>
        /// <param name="isshow"></param>
        /// <param name="showText"></param>
        public void New_Set_Out_Norman_WallDim(bool isshow, bool showText)
        {
            // Shows side labels only on the sides that face a floor. Two test points, 300 to
            // either side of the wall midpoint, are checked with the house's
            // New_TestPointInGround, and a side's label is set up only when its test point is
            // inside.
            New_TxtLine();
            if (N_WallType == PrisaRel.WallType.Normal_Wall || N_WallType == PrisaRel.WallType.Alone_Wall)
            {
                PointH offsetpt = ScenseBase.CalTool.Cal_LineCenterPoint(m_start, m_end, 300);//偏移值
                PointH centerpt = ScenseBase.CalTool.GetPointCenter(m_start, m_end);//中心值
                PointF one = new PointF(centerpt.X - offsetpt.X, centerpt.Y + offsetpt.Y);
                PointF two = new PointF(centerpt.X + offsetpt.X, centerpt.Y - offsetpt.Y);
                bool sign1 = m_scene.getcurhouse().New_TestPointInGround(one);

                if (sign1)//开始准备显示
                {
                    txtLine_Shang.startPt = getstart2point();
                    txtLine_Shang.endPt = getend2point();
                    // The label position follows the same rule as drawDimension: the side end plus
                    // twice its offset from the center end.
                    txtLine_Shang.positionPt = new PointH(m_end2.X + (m_end2.X - m_end.X) * 2, m_end2.Y + (m_end2.Y - m_end.Y) * 2);
                    txtLine_Shang.DimSelect();
                    txtLine_Shang.Visible = isshow;
                    txtLine_Shang.m_IsAddTxtLine = showText;
                    txtLine_Shang.showtxt.Visible = showText;
                    txtLine_Shang.New_TxtBox_ShowMyContext = false;
                    if (isshow)
                    {
                        m_scene.AddTempObject(txtLine_Shang);
                    }
                }
                // When side 1 and side 2 differ only in Y at both ends (a horizontal wall, e.g.
                // start1 (0,10), start2 (0,-10)), or only in X (a vertical wall), the method
                // returns here. The side-1 label is therefore set up only for slanted walls.
                Single x1 = m_start1.X - m_start2.X;
                Single x2 = m_end1.X - m_end2.X;
                Single y1 = m_start1.Y - m_start2.Y;
                Single y2 = m_end1.Y - m_end2.Y;
                if ((x1 == 0 && x2 == 0) || (y2 == 0 && y1 == 0))
                {
                    return;
                }
                bool sign2 = m_scene.getcurhouse().New_TestPointInGround(two);
                if (sign2)//开始准备显示
                {
                    txtLine_Xia.startPt = getstart1point();
                    txtLine_Xia.endPt = getend1point();
                    txtLine_Xia.positionPt = new PointH(m_end1.X + (m_end1.X - m_end.X) * 2, m_end1.Y + (m_end1.Y - m_end.Y) * 2);
                    txtLine_Xia.DimSelect();
                    txtLine_Xia.Visible = isshow;
                    txtLine_Xia.m_IsAddTxtLine = showText;
                    txtLine_Xia.showtxt.Visible = showText;
                    txtLine_Xia.New_TxtBox_ShowMyContext = false;
                    if (isshow)
                    {
                        m_scene.AddTempObject(txtLine_Xia);
                    }
                }
            }
        }
        public void New_SetShowDim(bool isshow, bool showText)
        {
            // The line's visibility and its text box's visibility are set separately. Showing the
            // line also adds it to the scene's temporary objects, and a missing text line is
            // ignored.
            if (m_textline != null)
            {
                m_textline.Visible = isshow;//显示
                m_textline.m_IsAddTxtLine = showText;
                m_textline.showtxt.Visible = showText;//文本
                m_textline.New_TxtBox_ShowMyContext = false;//不显示分母
                if (isshow)
                {
                    m_scene.AddTempObject(m_textline);
                }
            }
        }

        /// <summary>
        /// 计算墙体最小长度的方法
        /// </summary>
        public Double YYF_CalWallMinLength()
        {
            // Finds the shortest usable span along the wall body. The candidates are the full
            // lengths of side 1 and side 2, plus four partial spans, each running from one side's
            // endpoint to the foot (from GetClosePt) of the opposite side's endpoint on that
            // side's line.
            double len1 = ScenseBase.CalTool.GetLineLength(this.m_start1, this.m_end1);
            double len2 = ScenseBase.CalTool.GetLineLength(this.m_start2, this.m_end2);
            PointH ptstart1_end1_closept = ScenseBase.CalTool.GetClosePt(this.m_start1, this.m_end1, this.m_end2, true);//准垂足点
            double start1_end1_closetpt_len = ScenseBase.CalTool.GetLineLength(this.m_start1, ptstart1_end1_closept);

            PointH ptstart2_end2_closept = ScenseBase.CalTool.GetClosePt(this.m_start2, this.m_end2, this.m_start1, true);//准垂足点
            double start2_end2_closept_len = ScenseBase.CalTool.GetLineLength(ptstart2_end2_closept, this.m_end2);

            PointH ptstart2_end2__closept_2 = ScenseBase.CalTool.GetClosePt(this.m_start2, this.m_end2, this.m_end1, true);//准垂足点
            double start2_end2__closept_len_2 = ScenseBase.CalTool.GetLineLength(this.m_start2, ptstart2_end2__closept_2);

            PointH ptstart1_end1_closept_2 = ScenseBase.CalTool.GetClosePt(this.m_start1, this.m_end1, this.m_start2, true);//准垂足点
            double start1_end1_closept_len_2 = ScenseBase.CalTool.GetLineLength(ptstart1_end1_closept_2, this.m_end1);
            // caculatelen keeps the running minimum. Because the test is >=, an equal later value
            // also replaces it, but the matching chain below still picks the first candidate equal
            // to it.
            double caculatelen = len1;
            if (caculatelen >= len2)
            {
                caculatelen = len2;
            }
            if (caculatelen >= start1_end1_closetpt_len)
            {
                caculatelen = start1_end1_closetpt_len;
            }
            if (caculatelen >= start2_end2_closept_len)
            {
                caculatelen = start2_end2_closept_len;
            }
            if (caculatelen >= start2_end2__closept_len_2)
            {
                caculatelen = start2_end2__closept_len_2;
            }
            if (caculatelen >= start1_end1_closept_len_2)
            {
                caculatelen = start1_end1_closept_len_2;
            }
            // The two ends of the winning candidate are kept, then both are projected onto the
            // center line, so YYF_InStart and YYF_InEnd always lie on start→end. Example, with the
            // feet taken as perpendicular: side 1 (0,10)-(100,10) and side 2 (-10,-10)-(110,-10)
            // give 100, 120 and four spans of 110, so side 1 wins and the result is 100.
            if (caculatelen == len1)
            {
                this.YYF_InStart = this.m_start1.Clone();
                this.YYF_InEnd = this.m_end1.Clone();
            }
            else if (caculatelen == len2)
            {
                this.YYF_InStart = this.m_start2.Clone();
                this.YYF_InEnd = this.m_end2.Clone();
            }
            else if (caculatelen == start1_end1_closetpt_len)
            {
                this.YYF_InStart = this.m_start1.Clone();
                this.YYF_InEnd = ptstart1_end1_closept.Clone();
            }
            else if (caculatelen == start2_end2_closept_len)
            {
                this.YYF_InStart = ptstart2_end2_closept.Clone();
                this.YYF_InEnd = this.m_end2.Clone();
            }
            else if (caculatelen == start2_end2__closept_len_2)
            {
                this.YYF_InStart = this.m_start2.Clone();
                this.YYF_InEnd = ptstart2_end2__closept_2.Clone();
            }
            else if (caculatelen == start1_end1_closept_len_2)
            {
                this.YYF_InStart = ptstart1_end1_closept_2.Clone();
                this.YYF_InEnd = this.m_end1.Clone();
            }
            this.YYF_InStart = ScenseBase.CalTool.GetClosePt(this.getStartpoint(), this.getEndpoint(), YYF_InStart, true);
            this.YYF_InEnd = ScenseBase.CalTool.GetClosePt(this.getStartpoint(), this.getEndpoint(), YYF_InEnd, true);
            // Returns the inner length. Callers that ignore the return value still rely on the two
            // YYF_In fields being updated.
            return ScenseBase.CalTool.GetLineLength(this.YYF_InStart, this.YYF_InEnd);
        }
        /// <summary>
        /// 在墙体上绘制形状箭头
        /// </summary>
        /// <param name="startPt"></param>
        /// <param name="endPt"></param>
        /// <param name="mSize"></param>
        /// <param name="angle"></param>
        /// <param name="linecolor"></param>
        private void drawarrow(PointH startPt, PointH endPt, float mSize, float angle, Color linecolor)
        {
            // Fills a red triangle with its tip at endPt on m_g. The angle, in degrees, is turned
            // by 180 and wrapped into -180 to 180, and the two base corners are placed mSize from
            // endPt at plus and minus 15 degrees from it.
            PointH midPt = new PointH();
            angle += 180;
            if (angle > 180)
            {
                angle -= 360;
            }
            midPt = new PointH(endPt.X + (float)(mSize * Math.Cos(angle * Math.PI / 360)), startPt.Y - ((float)(mSize * Math.Sin(angle * Math.PI / 360))));
            PointH pt1 = new PointH(endPt.X + (float)(mSize * Math.Cos((angle + 15) * Math.PI / 180)), endPt.Y - ((float)(mSize * Math.Sin((angle + 15) * Math.PI / 180))));
            PointH pt2 = new PointH(endPt.X + (float)(mSize * Math.Cos((angle - 15) * Math.PI / 180)), endPt.Y - (float)(mSize * Math.Sin((angle - 15) * Math.PI / 180)));
            System.Drawing.Drawing2D.GraphicsPath path = new GraphicsPath();
            PointF[] pts = new PointF[3];
            pts[0] = endPt;
            pts[1] = pt1;
            pts[2] = pt2;
            path.AddLines(pts);
            Region region = new Region(path);
            m_g.FillRegion(Brushes.Red, region);
        }

        /// <summary>
        /// 获取画墙矩形，为了防止墙体转角处有出头问题
        /// </summary>
        /// <returns></returns>
        public override RectangleF getRect()
        {
            // Arc walls with a positive radius use the bounds of their arc path. An arc wall with
            // radius 0 falls through to the six straight-wall points, which ScenseBase.cal.check
            // turns into the rectangle.
            RectangleF rect;
            if (N_WallType == PrisaRel.WallType.Arc_Wall)
            {
                float r = this.N_ArcPoint.N_Radius;
                float D = Convert.ToSingle(r * 2.0);
                if (r > 0 || D > 0)
                {
                    float left = Convert.ToSingle((this.N_ArcPoint.N_RCenterPT.X - r));
                    float top = Convert.ToSingle((this.N_ArcPoint.N_RCenterPT.Y - r));
                    GraphicsPath path1 = new GraphicsPath();
                    path1.AddArc(left, top, D, D, this.N_ArcPoint.N_StartAng, this.N_ArcPoint.N_EndAng);
                    rect = path1.GetBounds();
                    path1.Dispose();
                    return rect;
                }
            }

            List<ScenseBase.PointH> regionpoints = new List<ScenseBase.PointH>();
            regionpoints.Add(m_start);
            regionpoints.Add(m_end);
            regionpoints.Add(m_start1);
            regionpoints.Add(m_start2);
            regionpoints.Add(m_end1);
            regionpoints.Add(m_end2);
            rect = ScenseBase.cal.check(regionpoints);
            return rect;
        }
        public Region Get_Region()
        {
            // Region of the same six-point outline that draw fills, built with
            // CalTool.GetPointsRegion. Arc walls use these points too.
            List<ScenseBase.PointH> regionpoints = new List<ScenseBase.PointH>();
            regionpoints.Add(m_start1);
            regionpoints.Add(m_end1);
            regionpoints.Add(m_end);
            regionpoints.Add(m_end2);
            regionpoints.Add(m_start2);
            regionpoints.Add(m_start);
          
            Region region = ScenseBase.CalTool.GetPointsRegion(regionpoints);
            return region;
        }

        #region 墙体坐标计算
        /// <summary>
        /// 内侧墙体移动
        /// </summary>
        /// <param name="type"></param>
        public void InwallMove(POINT_TYPE type = POINT_TYPE.POINT_NO)
        {
            // Shifts the wall body sideways by DW while keeping its width. Only side points are
            // rewritten; m_start and m_end stay. With DWType 0, side 2 lies half-width plus DW
            // from the center and side 1 half-width minus DW, and type 2 is the reverse. Example:
            // (0,0)-(100,0), width 20, DW 5, type 0 gives start1 (0,5) and start2 (0,-15).
            if (DW <= 0)
                return;

            m_walllength = ScenseBase.CalTool.GetLineLength(m_start, m_end);
            if (m_walllength <= 0)
                return;
            float length = 0;
            switch (DWType)
            {
                case 0:
                    {
                        length = DW;
                    }
                    break;
                case 1:
                    {
                        length = 0;
                    }
                    break;
                case 2:
                    {
                        length = -DW;
                    }
                    break;

                default:
                    break;
            }
            //根据最新对象直接拿过来墙体宽度
            float wallwidthvalue = m_wallweigth;
            float wallwidth = wallwidthvalue / 2.0f;
            // 起点和圆心点的极限值，求出两点的临时值             
            ScenseBase.PointH oldstartpoint = m_start.Clone();
            ScenseBase.PointH oldendpoint = m_end.Clone();

            float startt1x = -(oldendpoint.Y - oldstartpoint.Y) * ((wallwidth + length)) / m_walllength;
            float startt1y = -(oldendpoint.X - oldstartpoint.X) * ((wallwidth + length)) / m_walllength;
            float endt1x = -(oldendpoint.Y - oldstartpoint.Y) * ((wallwidth - length)) / m_walllength;
            float endt1y = -(oldendpoint.X - oldstartpoint.X) * ((wallwidth - length)) / m_walllength;

            // POINT_NO rewrites both ends. POINT_START or POINT_END rewrites only that end, which
            // is how FillWall calls it after rebuilding one end.
            if (type == POINT_TYPE.POINT_START || type == POINT_TYPE.POINT_NO)
            {
                //起点移动后，对应上方终点（m_start2）位置求出一临时点，对应下方终点（m_start1）求出一临时点
                m_start1 = new ScenseBase.PointH(oldstartpoint.X + endt1x, oldstartpoint.Y - endt1y);
                m_start2 = new ScenseBase.PointH(oldstartpoint.X - startt1x, oldstartpoint.Y + startt1y);
            }
            if (type == POINT_TYPE.POINT_END || type == POINT_TYPE.POINT_NO)
            {
                //终点移动后，对应下方起点（m_end1）求出一临时点，对应上方起点（m_end2）求出一临时点
                m_end2 = new ScenseBase.PointH(oldendpoint.X - startt1x, oldendpoint.Y + startt1y);
                m_end1 = new ScenseBase.PointH(oldendpoint.X + endt1x, oldendpoint.Y - endt1y);
            }

            //不在对外墙、内墙、连接墙体的起终点进行赋值，只是对墙体两个临时点赋值
        }
        public void FillWall(bool bStart)
        {
            // Rebuilds the side points of one end from the center line and leaves the other end's
            // side points, which may be trimmed to a joint, as they are. A zero length returns
            // before the division.
            m_wallangle = ScenseBase.CalTool.GetLineAngle(m_start, m_end) * 180 / (float)Math.PI;
            m_walllength = ScenseBase.CalTool.GetLineLength(m_start, m_end);
            if (m_walllength <= 0)
                return;

            // 起点和圆心点的极限值，求出两点的临时值             
            float startt1x = -(m_end.Y - m_start.Y) * m_wallweigth / (m_walllength) / 2;
            float startt1y = -(m_end.X - m_start.X) * m_wallweigth / (m_walllength) / 2;


            if (bStart)
            {
                //起点移动后，对应上方终点（m_start2）位置求出一临时点，对应下方终点（m_start1）求出一临时点
                m_start1 = new ScenseBase.PointH(m_start.X + startt1x, m_start.Y - startt1y);
                m_start2 = new ScenseBase.PointH(m_start.X - startt1x, m_start.Y + startt1y);
            }
            else
            {
                //终点移动后，对应下方起点（m_end1）求出一临时点，对应上方起点（m_end2）求出一临时点
                m_end2 = new ScenseBase.PointH(m_end.X - startt1x, m_end.Y + startt1y);
                m_end1 = new ScenseBase.PointH(m_end.X + startt1x, m_end.Y - startt1y);
            }
            //计算圆心
            New_CalCenter();

            //移动门或窗的位置
            if (DW > 0)
            {
                // With a positive DW, the same end is then shifted by InwallMove, so FillWall and
                // InwallMove work on the same end.
                if (bStart)
                    InwallMove(POINT_TYPE.POINT_START);
                else
                    InwallMove(POINT_TYPE.POINT_END);

            }
        }
        /// <summary>
        /// 按墙体最短长度计算两侧点
        /// </summary>
        public void Fill_MinLengthWall()
        {
            // Builds the min_* points: a full-width rectangle around the inner measured span
            // instead of around the center line. The six defining points are not touched. A zero
            // inner length divides zero by zero and gives NaN points.
            this.YYF_CalWallMinLength();
            ScenseBase.PointH strat = this.YYF_InStart;
            ScenseBase.PointH end = this.YYF_InEnd;
            float m_walllength = CalTool.GetLineLength(strat, end);

            float startt1x = -(end.Y - strat.Y) * m_wallweigth / (m_walllength) / 2;
            float startt1y = -(end.X - strat.X) * m_wallweigth / (m_walllength) / 2;
            min_start2 = new ScenseBase.PointH(strat.X - startt1x, strat.Y + startt1y);
            min_end2 = new ScenseBase.PointH(end.X - startt1x, end.Y + startt1y);
            min_start1 = new ScenseBase.PointH(strat.X + startt1x, strat.Y - startt1y);
            min_end1 = new ScenseBase.PointH(end.X + startt1x, end.Y - startt1y);
        }
        /// <summary>
        /// 计算内面墙体数据
        /// </summary>
        public void Fill_In_Wall()
        {
            // Treats side 1 as the reference and rebuilds the center line and side 2 from it: the
            // center lies half a width away and side 2 a full width away. For example, side 1
            // (0,10)-(100,10) with width 20 gives a center line (0,0)-(100,0) and side 2 at y=-10.
            m_wallangle = ScenseBase.CalTool.GetLineAngle(m_start1, m_end1) * 180 / (float)Math.PI;
            m_walllength = ScenseBase.CalTool.GetLineLength(m_start1, m_end1);

            // 起点和圆心点的极限值，求出两点的临时值             
            float startt1x = -(m_end1.Y - m_start1.Y) * m_wallweigth / (m_walllength) / 2;
            float startt1y = -(m_end1.X - m_start1.X) * m_wallweigth / (m_walllength) / 2;

           
            m_start = new ScenseBase.PointH(m_start1.X - startt1x, m_start1.Y + startt1y);
            m_end = new ScenseBase.PointH(m_end1.X - startt1x, m_end1.Y + startt1y);
            m_start2 = new ScenseBase.PointH(m_start.X - startt1x, m_start.Y + startt1y);
            m_end2 = new ScenseBase.PointH(m_end.X - startt1x, m_end.Y + startt1y);

            //计算圆弧、区域宽度和标准值、计算圆心
            New_CalCenter();
            //移动门或窗的位置
            if (DW > 0)
            {
                //墙体内侧的坐标点计算
                InwallMove(POINT_TYPE.POINT_NO);
            }
        }
        /// <summary>
        /// 计算中线墙体数据
        /// </summary>
        public void Fill_Center_Wall()
        {
            // Rebuilds all four side points from the center line, replacing any joint trimming.
            // isHit uses it to restore invalid sides and YYFAddWall uses it for new walls. A zero
            // length gives NaN points, which draw later treats as invalid. N_Center is refreshed
            // and DW applied afterwards.
            m_wallangle = ScenseBase.CalTool.GetLineAngle(m_start, m_end) * 180 / (float)Math.PI;
            m_walllength = ScenseBase.CalTool.GetLineLength(m_start, m_end);

            // 起点和圆心点的极限值，求出两点的临时值             
            float startt1x = -(m_end.Y - m_start.Y) * m_wallweigth / (m_walllength) / 2;
            float startt1y = -(m_end.X - m_start.X) * m_wallweigth / (m_walllength) / 2;

            m_start2 = new ScenseBase.PointH(m_start.X - startt1x, m_start.Y + startt1y);
            m_end2 = new ScenseBase.PointH(m_end.X - startt1x, m_end.Y + startt1y);
            m_start1 = new ScenseBase.PointH(m_start.X + startt1x, m_start.Y - startt1y);
            m_end1 = new ScenseBase.PointH(m_end.X + startt1x, m_end.Y - startt1y);

            //计算圆弧、区域宽度和标准值、计算圆心
            New_CalCenter();
            //移动门或窗的位置
            if (DW > 0)
            {
                //墙体内侧的坐标点计算
                InwallMove(POINT_TYPE.POINT_NO);
            }
        }
        #endregion

        #region 弧形墙体坐标计算
        /// <summary>
        /// 重新计算弧形墙体坐标
        /// </summary>
        /// <param name="arcPT"></param>
        public void New_ReCal_Arc_Wall(PointH arcPT)
        {
            // Does nothing for non-arc walls. The coordinates are copied into the existing
            // N_ArcPoint object, so references to it stay valid. CalToolArc.SetOutCricle then fits
            // the circle through that point and both center endpoints. The radius, circle center
            // and angles on N_ArcPoint are what drawing and getRect read.
            if (N_WallType == PrisaRel.WallType.Arc_Wall)
            {
                this.N_ArcPoint.X = arcPT.X;
                this.N_ArcPoint.Y = arcPT.Y;
                ScenseBase.CalToolArc.SetOutCricle(this.N_ArcPoint, this.m_start, this.m_end);
            }
        }
        /// <summary>
        /// 计算这个弧形墙体
        /// </summary>
        public void New_Fill_Arc_Wall()
        {
            // Expects N_Center to be the current chord midpoint; New_ReCalWallData runs
            // New_CalCenter first. Straight walls take the else branch, which matches
            // Fill_Center_Wall without its N_Center refresh and DW shift.
            float thelen = ScenseBase.CalTool.GetLineLength(m_start, m_end);
            m_walllength = thelen;
            if (N_WallType == PrisaRel.WallType.Arc_Wall)
            {
                //取准垂足点
                ScenseBase.PointH cpt = this.N_Center;//圆心
                // The arc point is first projected onto the line through the chord midpoint along
                // the offset that Cal_LineCenterPoint returns. The circle is then refit through
                // the projected point.
                ScenseBase.PointH thespt = ScenseBase.CalTool.Cal_LineCenterPoint(getStartpoint(), getEndpoint(), 500);
                ScenseBase.PointH CenterPT1 = new PointH(N_Center.X + thespt.X, N_Center.Y - thespt.Y);
                ScenseBase.PointH m_spoPT = ScenseBase.CalTool.GetClosePt(cpt, CenterPT1, N_ArcPoint, true);
                this.N_ArcPoint.X = m_spoPT.X;
                this.N_ArcPoint.Y = m_spoPT.Y;
                ScenseBase.CalToolArc.SetOutCricle(this.N_ArcPoint, this.m_start, this.m_end);
                #region 计算决定性的三个点坐标
                float w1 = this.N_ArcPoint.N_Radius;
                PointF theOPT = this.N_ArcPoint.N_RCenterPT;
                float w = this.wallwidth / 2;//墙体宽度的一半
                // The side points lie on rays from the circle center through each point, at the
                // radius minus and plus half the wall width. For example, radius 1000 and width
                // 200 put the inner points 900 and the outer points 1100 from the center.
                PointF startInner = ScenseBase.CalTool.Get_PointMovePoint(theOPT, m_start, w1 - w);
                PointF startOuter = ScenseBase.CalTool.Get_PointMovePoint(theOPT, m_start, w1 + w);
                PointF endInner = ScenseBase.CalTool.Get_PointMovePoint(theOPT, m_end, w1 - w);
                PointF endOuter = ScenseBase.CalTool.Get_PointMovePoint(theOPT, m_end, w1 + w);
                PointF arcInner = ScenseBase.CalTool.Get_PointMovePoint(theOPT, this.N_ArcPoint, w1 - w);
                PointF arcOuter = ScenseBase.CalTool.Get_PointMovePoint(theOPT, this.N_ArcPoint, w1 + w);
                ScenseBase.PointH TPT = ScenseBase.CalTool.Cal_LineCenterPoint(getStartpoint(), getEndpoint(), 100);
                ScenseBase.PointH CenterPT2 = new PointH(N_Center.X + TPT.X, N_Center.Y - TPT.Y);
                // Decides which ring becomes side 1. a is the distance from the chord midpoint to
                // the arc point, and b the distance from a point offset by 100 to the arc point.
                // If that point lies 100 toward the arc point, b = a − 100 and the outer ring
                // becomes side 1. On the far side b = a + 100, so the inner ring becomes side 1.
                double a = ScenseBase.CalTool.GetLineLength(cpt, this.N_ArcPoint);
                double b = ScenseBase.CalTool.GetLineLength(CenterPT2, this.N_ArcPoint);
                if (a >= b + 100)
                {
                    //start2使用1计算  start1使用2计算
                    this.m_start2 = new PointH(startInner.X, startInner.Y);
                    this.m_start1 = new PointH(startOuter.X, startOuter.Y);
                    this.m_end2 = new PointH(endInner.X, endInner.Y);
                    this.m_end1 = new PointH(endOuter.X, endOuter.Y);
                    this.N_ArcPoint_1.X = arcOuter.X;
                    this.N_ArcPoint_1.Y = arcOuter.Y;
                    this.N_ArcPoint_2.X = arcInner.X;
                    this.N_ArcPoint_2.Y = arcInner.Y;
                }
                else
                {
                    this.m_start2 = new PointH(startOuter.X, startOuter.Y);
                    this.m_start1 = new PointH(startInner.X, startInner.Y);
                    this.m_end2 = new PointH(endOuter.X, endOuter.Y);
                    this.m_end1 = new PointH(endInner.X, endInner.Y);
                    this.N_ArcPoint_1.X = arcInner.X;
                    this.N_ArcPoint_1.Y = arcInner.Y;
                    this.N_ArcPoint_2.X = arcOuter.X;
                    this.N_ArcPoint_2.Y = arcOuter.Y;
                }


                // Each side then gets its own circle through its two ends and its middle arc
                // point, stored on N_ArcPoint_1 and N_ArcPoint_2.
                ScenseBase.CalToolArc.SetOutCricle(this.N_ArcPoint_1, this.m_start1, this.m_end1);
                ScenseBase.CalToolArc.SetOutCricle(this.N_ArcPoint_2, this.m_start2, this.m_end2);
                #endregion


            }
            else
            {//直线墙体 墙体坐标点计算

                // Straight walls are handled in this branch. The length was taken before the
                // branch, and a zero length gives NaN side points.
                m_wallangle = ScenseBase.CalTool.GetLineAngle(m_start, m_end) * 180 / (float)Math.PI;
                // 起点和圆心点的极限值，求出两点的临时值             
                float startt1x = -(m_end.Y - m_start.Y) * m_wallweigth / (m_walllength) / 2;
                float startt1y = -(m_end.X - m_start.X) * m_wallweigth / (m_walllength) / 2;

                m_start2 = new ScenseBase.PointH(m_start.X - startt1x, m_start.Y + startt1y);
                m_end2 = new ScenseBase.PointH(m_end.X - startt1x, m_end.Y + startt1y);
                m_start1 = new ScenseBase.PointH(m_start.X + startt1x, m_start.Y - startt1y);
                m_end1 = new ScenseBase.PointH(m_end.X + startt1x, m_end.Y - startt1y);

            }




        }
        #endregion
        /// <summary>
        /// 两个墙体组墙操作
        /// </summary>
        /// <param name="wall"></param>
        public void LinkWall(Wall wall)
        {
            // Hides this wall's start cap and the other wall's end cap before trimming.
            // connectWall joins this wall's start to the other wall's end, so these are the caps
            // at the joint. A null wall does nothing.
            if (wall != null)
            {
                setLeftSide(false);
                wall.setRightSide(false);
                connectWall(wall);
            }
        }
        /// <summary>
        /// 墙体链接操作
        /// </summary>
        /// <param name="wall"></param>
        public void LinetoWall(Wall wall)
        {
            #region 内测边线与起线点的关联
            // Like Fill_Center_Wall, but the new values are written into the existing side point
            // objects, so anyone holding references from getstart1point and similar sees them. It
            // skips New_CalCenter and the DW shift, then links to wall as LinkWall does.
            m_wallangle = ScenseBase.CalTool.GetLineAngle(m_start, m_end) * 180 / (float)Math.PI;
            m_walllength = ScenseBase.CalTool.GetLineLength(m_start, m_end);

            // 起点和圆心点的极限值，求出两点的临时值             
            float startt1x = -(m_end.Y - m_start.Y) * m_wallweigth / (m_walllength) / 2;
            float startt1y = -(m_end.X - m_start.X) * m_wallweigth / (m_walllength) / 2;


            #region
            m_start2.X = m_start.X - startt1x;
            m_start2.Y = m_start.Y + startt1y;
            m_end2.X = m_end.X - startt1x;
            m_end2.Y = m_end.Y + startt1y;
            m_start1.X = m_start.X + startt1x;
            m_start1.Y = m_start.Y - startt1y;
            m_end1.X = m_end.X + startt1x;
            m_end1.Y = m_end.Y - startt1y;
            #endregion
            #endregion
            if (wall != null)
            {
                setLeftSide(false);
                wall.setRightSide(false);
                connectWall(wall);

            }

        }
        /// <summary>
        /// 两面墙体在共线点处连接
        /// </summary>
        /// <param name="w2">wall</param>
        /// <param name="center">共线点</param>

        public void YYFconnectWall(Wall w2, PointH center)
        {
            // Joins two walls at the shared point center. The angle between the center lines is
            // converted to degrees. When it rounds to 0 the walls are collinear: w2's start triple
            // copies this wall's start triple if w2 starts at center, and otherwise w2's end
            // triple copies this wall's end triple.
            float theangle = (float)(ScenseBase.CalTool.Get2LineAngle(w2.getStartpoint(), w2.getEndpoint(), this.getStartpoint(), this.getEndpoint()) * 180 / Math.PI);
            if (Math.Round(theangle) == 0)
            {
                if (w2.getstart1point() == center || w2.getstart2point() == center)
                {
                    w2.setstart1point(getstart1point());
                    w2.setstartPoint(getStartpoint());
                    w2.setstart2point(getstart2point());
                    
                }
                else
                {
                    w2.setend1point(getend1point());
                    w2.setendPoint(getEndpoint());
                    w2.setend2point(getend2point());
                }
            }

            else
            {


                // Otherwise the corresponding lines (side 1, center and side 2) are intersected,
                // extended as needed, and the three crossings become the meeting end of both
                // walls. Which end meets is judged by comparing the side points with center, so
                // center must be one of the side points, not a center-line point.
                PointH pp11 = new PointH();
                ScenseBase.CalTool.Get2LineCrossPt(this.getstart1point(), this.getend1point(), w2.getstart1point(), w2.getend1point(), true, ref pp11);
                PointH pp22 = new PointH();
                ScenseBase.CalTool.Get2LineCrossPt(this.getStartpoint(), this.getEndpoint(), w2.getStartpoint(), w2.getEndpoint(), true, ref pp22);
                PointH pp33 = new PointH();
                ScenseBase.CalTool.Get2LineCrossPt(this.getstart2point(), this.getend2point(), w2.getstart2point(), w2.getend2point(), true, ref pp33);

                if (w2.getstart1point() == center || w2.getstart2point() == center)
                {
                    w2.setstart1point(pp11);
                    w2.setstartPoint(pp22);
                    w2.setstart2point(pp33);

                }
                else
                {
                    w2.setend1point(pp11);
                    w2.setendPoint(pp22);
                    w2.setend2point(pp33);
                }

                if (this.getstart1point() == center || this.getstart2point() == center)
                {
                    this.setstart1point(pp11);
                    this.setstartPoint(pp22);
                    this.setstart2point(pp33);
                }
                else
                {
                    this.setend1point(pp11);
                    this.setendPoint(pp22);
                    this.setend2point(pp33);
                }
            }
        }

        public bool DeteCtionIsHeadOrTail(PointH center)
        {
            // True when center equals any start-side point. Both an end-side match and no match at
            // all return false.
            if (this.getStartpoint() == center || this.getstart1point() == center || this.getstart2point() == center)
            {
                return true;
            }
            if (this.getend1point() == center || this.getend2point() == center || this.getEndpoint() == center)
            {
                return false;
            }
            return false;
        }
        /// <summary>
        /// 墙体连接墙体
        /// </summary>
        /// <param name="w2"></param>
        /// <param name="isoutwall"></param>
        public void connectWall(Wall w2, bool isoutwall)
        {
            /////连接两条墙体                      
            //计算两线之间夹角
            float theangle = (float)(CalTool.Get2LineAngle(w2.getStartpoint(), w2.getEndpoint(), this.getStartpoint(), this.getEndpoint()) * 180 / (float)Math.PI);
            //夹角为0判断内外墙,进行移动
            if (w2.getwallstyle().m_name != getwallstyle().m_name && theangle < 5)
            {
                // Walls of different styles meeting at under 5 degrees are not trimmed. w2 is
                // taken as the inner wall when its style is "内墙", and this wall otherwise. Each
                // wall's end at this wall's start is rebuilt square by FillWall; a wall that does
                // not touch that point counts as meeting at its end. The inner wall's cap there is
                // hidden and the outer wall's cap shown.
                Wall inwall = null;
                Wall outwall = null;
                if (w2.getwallstyle().m_name == "内墙")
                {
                    inwall = w2;
                    outwall = this;
                }
                else
                {
                    inwall = this;
                    outwall = w2;
                }
                POINT_TYPE pstatew = inwall.PointType(getStartpoint());
                if (pstatew == POINT_TYPE.POINT_START)
                {
                    inwall.FillWall(true);
                    inwall.setLeftSide(false);
                }
                else
                {
                    inwall.FillWall(false);
                    inwall.setRightSide(false);
                }
                pstatew = outwall.PointType(getStartpoint());
                if (pstatew == POINT_TYPE.POINT_START)
                {
                    outwall.FillWall(true);
                    outwall.setLeftSide(true);
                }
                else
                {
                    outwall.FillWall(false);
                    outwall.setRightSide(true);
                }
                return;
            }

            // Same style and exactly parallel: w2's end side points copy this wall's start side
            // points, and both center lines stay as they are.
            if (theangle == 0)
            {
                //对齐另外两个端点
                w2.setend1point(getstart1point().Clone());
                w2.setend2point(getstart2point().Clone());
                return;
            }

            //求三角夹角的线，起时点相反
            PointH pointup = new PointH();

            //第二根墙体加入两个直角

            PointH p1 = new PointH(getstart2point().X, getstart2point().Y);
            PointH p2 = new PointH(getend2point().X, getend2point().Y);
            PointH p3 = new PointH(w2.getstart2point().X, w2.getstart2point().Y);
            PointH p4 = new PointH(w2.getend2point().X, w2.getend2point().Y);
            // The side-2 lines, center lines and side-1 lines are each crossed, extended. The
            // crossings become this wall's start triple and w2's end triple, so w2's end is
            // expected to meet this wall's start. Cloning keeps the two walls from sharing point
            // objects.
            CalTool.Get2LineCrossPt(p1, p2, p3, p4, true, ref pointup);
            PointH pointdown = new PointH();
            ///第一根墙体加入两个直角
            PointH p5 = new PointH(getStartpoint().X, getStartpoint().Y);
            PointH p6 = new PointH(getEndpoint().X, getEndpoint().Y);
            PointH p7 = new PointH(w2.getStartpoint().X, w2.getStartpoint().Y);
            PointH p8 = new PointH(w2.getEndpoint().X, w2.getEndpoint().Y);
            CalTool.Get2LineCrossPt(p5, p6, p7, p8, true, ref pointdown);
            PointH pointmid = new PointH();
            PointH p9 = new PointH(getstart1point().X, getstart1point().Y);

            PointH p10 = new PointH(getend1point().X, getend1point().Y);
            PointH p11 = new PointH(w2.getstart1point().X, w2.getstart1point().Y);
            PointH p12 = new PointH(w2.getend1point().X, w2.getend1point().Y);
            CalTool.Get2LineCrossPt(p9, p10, p11, p12, true, ref pointmid);

            //当前墙体对应端与N点重合

            setstart2point(pointup.Clone());

            setstartPoint(pointdown.Clone());

            setstart1point(pointmid.Clone());

            //从墙体对应端与N点重合
            w2.setend2point(pointup.Clone());

            w2.setendPoint(pointdown.Clone());

            w2.setend1point(pointmid.Clone());

        }

        /// <summary>
        /// 墙体连接墙体 ，这个方法里面运用了两个线段的交点，对线段进行的连接。
        /// </summary>
        /// <param name="w2"></param>
        public void connectWall(Wall w2)
        {
            /////连接两条墙体                      
            //计算两线之间夹角
            float theangle = (float)(CalTool.Get2LineAngle(w2.getStartpoint(), w2.getEndpoint(), this.getStartpoint(), this.getEndpoint()) * 180 / (float)Math.PI);
            //夹角为0判断内外墙,进行移动
            if (w2.getwallstyle().m_name != getwallstyle().m_name && theangle < 5)
            {
                Wall inwall = null;
                Wall outwall = null;
                // Same inner/outer handling as the two-argument overload: under 5 degrees with
                // different styles, each wall's end is rebuilt square and only the cap flags
                // differ.
                if (w2.getwallstyle().m_name == "内墙")
                {
                    inwall = w2;
                    outwall = this;
                }
                else
                {
                    inwall = this;
                    outwall = w2;
                }
                POINT_TYPE pstatew = inwall.PointType(getStartpoint());
                if (pstatew == POINT_TYPE.POINT_START)
                {
                    inwall.FillWall(true);
                    inwall.setLeftSide(false);
                }
                else
                {
                    inwall.FillWall(false);
                    inwall.setRightSide(false);
                }
                pstatew = outwall.PointType(getStartpoint());
                if (pstatew == POINT_TYPE.POINT_START)
                {
                    outwall.FillWall(true);
                    outwall.setLeftSide(true);
                }
                else
                {
                    outwall.FillWall(false);
                    outwall.setRightSide(true);
                }
                return;
            }

            // Parallel walls of the same style are aligned as in the other overload, by copying
            // this wall's start side points to w2's end.
            if (theangle == 0)
            {
                //对齐另外两个端点
                w2.setend1point(getstart1point().Clone());
                w2.setend2point(getstart2point().Clone());
                return;
            }

            //求三角夹角的线，起时点相反
            PointH pointup = new PointH();

            //第二根墙体加入两个直角

            PointH p1 = new PointH(getstart2point().X, getstart2point().Y);
            PointH p2 = new PointH(getend2point().X, getend2point().Y);
            PointH p3 = new PointH(w2.getstart2point().X, w2.getstart2point().Y);
            PointH p4 = new PointH(w2.getend2point().X, w2.getend2point().Y);
            CalTool.Get2LineCrossPt(p1, p2, p3, p4, true, ref pointup);

            ///第一根墙体加入两个直角
            PointH p5 = new PointH(getstart1point().X, getstart1point().Y);
            PointH p6 = new PointH(getend1point().X, getend1point().Y);
            PointH p7 = new PointH(w2.getstart1point().X, w2.getstart1point().Y);
            PointH p8 = new PointH(w2.getend1point().X, w2.getend1point().Y);
            PointH ctpt = new PointH();
            // Only the side lines are intersected here, so both center lines keep their endpoints.
            // Example: this wall (0,0)-(0,1000) and w2 (1000,0)-(0,0), width 20: the side-2 lines
            // cross at (10,10) and the side-1 lines at (-10,-10). Both walls take these as their
            // corners while their center ends stay at (0,0).
            CalTool.Get2LineCrossPt(p5, p6, p7, p8, true, ref ctpt);

            //当前墙体对应端与p1重合

            setstart2point(pointup.Clone());

            setstart1point(ctpt.Clone());

            //从墙体对应端与p1重合
            w2.setend2point(pointup.Clone());

            w2.setend1point(ctpt.Clone());
        }
        #region 关于临时点的计算
        //备份临时值
        public void setlastpoint()
        {
            // Copies the coordinates of the end triple into m_e, m_e1 and m_e2; references are not
            // shared.
            m_e.X = m_end.X;
            m_e.Y = m_end.Y;
            m_e1.X = m_end1.X;
            m_e1.Y = m_end1.Y;
            m_e2.X = m_end2.X;
            m_e2.Y = m_end2.Y;
        }
        //备份临时值
        public void resetlastpoint()
        {
            // Writes the saved coordinates into the current end objects, so anyone holding those
            // objects sees the restored values.
            m_end.X = m_e.X;
            m_end.Y = m_e.Y;
            m_end1.X = m_e1.X;
            m_end1.Y = m_e1.Y;
            m_end2.X = m_e2.X;
            m_end2.Y = m_e2.Y;
        }
        //备份临时值
        public void setfirstpoint()
        {
            // Start-side counterpart of setlastpoint: coordinates of start, start1 and start2 are
            // copied into m_s, m_s1 and m_s2.
            m_s.X = m_start.X;
            m_s.Y = m_start.Y;
            m_s1.X = m_start1.X;
            m_s1.Y = m_start1.Y;
            m_s2.X = m_start2.X;
            m_s2.Y = m_start2.Y;
        }
        //备份临时值
        public void resetfirstpoint()
        {
            // Writes the saved start coordinates back into the current start objects.
            m_start.X = m_s.X;
            m_start.Y = m_s.Y;
            m_start1.X = m_s1.X;
            m_start1.Y = m_s1.Y;
            m_start2.X = m_s2.X;
            m_start2.Y = m_s2.Y;
        }

        public void setstartPoint(ScenseBase.PointH point)
        {

            // Stores a clone, so later changes to the caller's point do not move the wall. LeftPt
            // gets a separate copy.
            m_start = point.Clone();
            leftPt = new ScenseBase.PointH(point.X, point.Y);
           
        }
        public ScenseBase.PointH getStartpoint()
        {
            // Returns the live point, so changing its X or Y moves the wall without rebuilding the
            // sides.
            return m_start;

        }
        public void setendPoint(ScenseBase.PointH point)
        {
            // Stores a clone of the point and keeps a separate copy as RightPt.
            m_end = point.Clone();
            rightPt = new ScenseBase.PointH(point.X, point.Y);
        }
        public ScenseBase.PointH getEndpoint()
        {
            return m_end;

        }
        public void setend1point(ScenseBase.PointH point)
        {
            // The side setters also clone. YYFconnectWall passes one crossing object to both
            // walls, and these clones keep the walls from sharing it.
            m_end1 = point.Clone();
        }
        public void setend2point(ScenseBase.PointH point)
        {
            m_end2 = point.Clone();
        }
        public void setstart1point(ScenseBase.PointH point)
        {
            m_start1 = point.Clone();
        }

        public void setstart2point(ScenseBase.PointH point)
        {
            m_start2 = point.Clone();
        }

        public ScenseBase.PointH getend1point()
        {
            // The side getters return live objects that callers can change in place.
            return m_end1;
        }
        public ScenseBase.PointH getend2point()
        {
            return m_end2;
        }
        public ScenseBase.PointH getstart1point()
        {
            return m_start1;
        }
        public ScenseBase.PointH getstart2point()
        {
            return m_start2;
        }

        public void setLeftSide(bool state)
        {
            m_LeftSide = state;
        }
        public void setRightSide(bool state)
        {
            m_RightSide = state;

        }
        public bool getLeftSide()
        {
            return m_LeftSide;
        }
        public bool getRightSide()
        {
            return m_RightSide;
        }
        #endregion
        //墙体所有节点平移
        public override void Move(ScenseBase.PointH p)
        {

        }
        public override void Move(ScenseBase.PointH center, ScenseBase.PointH p)
        {
            // Translates all six points by p − center into new objects, refreshes both snapshots,
            // and moves the outline points in place. For example, center (0,0) and p (50,-20) move
            // (100,100) to (150,80). This method does not move attached objects, the YYF_In points
            // or the arc point.
            m_start = CalVectorPoint(center, p, m_start);
            m_end = CalVectorPoint(center, p, m_end);
            m_start1 = CalVectorPoint(center, p, m_start1);
            m_start2 = CalVectorPoint(center, p, m_start2);
            m_end1 = CalVectorPoint(center, p, m_end1);
            m_end2 = CalVectorPoint(center, p, m_end2);
            setlastpoint();
            setfirstpoint();
            foreach (ScenseBase.PointH doorpt in m_doorpts)
            {
                ScenseBase.PointH temppoint = CalVectorPoint(center, p, doorpt);
                doorpt.X = temppoint.X;
                doorpt.Y = temppoint.Y;
            }
        }
        //墙体镜像
        public override void mirror(ScenseBase.PointH center, ScenseBase.Mirror_Type mirrortype = ScenseBase.Mirror_Type.Mirror_horizontal)
        {
            // Reflects every point in place, then swaps the start and end of each triple. After
            // the reflection this keeps side 1 on the same hand of the start→end direction. The
            // arc point is reflected too, and for arc walls its circle is refit.
            ScenseBase.cal.mirror(center, m_start, mirrortype);
            ScenseBase.cal.mirror(center, m_end, mirrortype);
            ScenseBase.cal.mirror(center, m_start1, mirrortype);
            ScenseBase.cal.mirror(center, m_start2, mirrortype);
            ScenseBase.cal.mirror(center, m_end1, mirrortype);
            ScenseBase.cal.mirror(center, m_end2, mirrortype);
            foreach (ScenseBase.PointH doorpt in m_doorpts)
            {
                ScenseBase.cal.mirror(center, doorpt, mirrortype);
            }
            ScenseBase.cal.SwapPoint(this.m_start, this.m_end);
            ScenseBase.cal.SwapPoint(this.m_start1, this.m_end1);
            ScenseBase.cal.SwapPoint(this.m_start2, this.m_end2);
            ScenseBase.cal.mirror(center, N_ArcPoint, mirrortype);
            if (N_WallType == PrisaRel.WallType.Arc_Wall)
            {
                New_ReCal_Arc_Wall(N_ArcPoint);
            }
        }
        //墙体旋转
        public override void rotate(ScenseBase.PointH center, float angle)
        {
            // Rotates the six points and the outline points in place about center. N_ArcPoint is
            // not rotated by this method.
            ScenseBase.cal.Angle(center, angle, m_start);
            ScenseBase.cal.Angle(center, angle, m_end);
            ScenseBase.cal.Angle(center, angle, m_start1);
            ScenseBase.cal.Angle(center, angle, m_start2);
            ScenseBase.cal.Angle(center, angle, m_end1);
            ScenseBase.cal.Angle(center, angle, m_end2);
            foreach (ScenseBase.PointH doorpt in m_doorpts)
            {
                ScenseBase.cal.Angle(center, angle, doorpt);
            }

        }
        /// <summary>
        ///  墙体绕外墙端点转动的方法，不牵扯墙体移动
        /// </summary>
        /// <param name="center"></param>
        /// <param name="angle"></param>
        public void New_Rotate(ScenseBase.PointH center, float angle)
        {
            // Rotates only the center endpoints and the outline points. The side points keep their
            // old positions until a Fill method rebuilds them.
            ScenseBase.cal.Angle(center, angle, m_start);
            ScenseBase.cal.Angle(center, angle, m_end);
            foreach (ScenseBase.PointH doorpt in m_doorpts)
            {
                ScenseBase.cal.Angle(center, angle, doorpt);
            }
        }
        public PointH CalVectorPoint(ScenseBase.PointH Vectstart, ScenseBase.PointH Vectend, ScenseBase.PointH startPt)
        {
            ScenseBase.PointH newstart = new ScenseBase.PointH();
            // Returns startPt moved by the vector Vectstart→Vectend; for example, (10,10)→(15,20)
            // moves (0,0) to (5,10). The input point is not changed.
            newstart.X = startPt.X + Vectend.X - Vectstart.X;
            newstart.Y = startPt.Y + Vectend.Y - Vectstart.Y;
            return newstart;
        }
        //获取墙体边长
        public float getwalllength()
        {
            // Center-line length. At a trimmed joint this differs from the inner length that
            // YYF_CalWallMinLength returns.
            float thelen = ScenseBase.CalTool.GetLineLength(m_start, m_end);
            return thelen;
        }
        //设置墙体宽度
        public void setwallweight(float wallweight)
        {
            // Only stores the width. The side points keep the old width until a Fill method runs.
            m_wallweigth = wallweight;

        }
        //获取墙体边宽度
        public float getwallweight()
        {
            return m_wallweigth;

        }
        //获取墙体高度
        public float getwallheight()
        {
            return m_wallheigth;
        }
        /// <summary>
        /// 增加门
        /// </summary>
        /// <param name="door"></param>
        public void addDoor(GARVILIO.DOOR door)
        {
            // Null doors and doors already attached are ignored. The outline is not rebuilt here;
            // DoorToPts or ReCalDoorWindowBalcony does that.
            if (door == null)
                return;

            if (m_doorlist.Contains(door))
                return;

            m_doorlist.Add(door);
        }
        /// <summary>
        /// 增加窗
        /// </summary>
        /// <param name="window"></param>
        public void addWindow(SymeVex.WINDOW window)
        {
            // A window already attached is ignored, and m_doorpts is not rebuilt.
            if (m_windowlist.Contains(window))
                return;

            m_windowlist.Add(window);

        }
        /// <summary>
        /// 增加阳台
        /// </summary>
        /// <param name="balcony"></param>
        public void addBalcony(SelbeRio.BALCONY balcony)
        {
            // A balcony already attached is ignored, and m_doorpts is not rebuilt.
            if (m_balconylist.Contains(balcony))
                return;

            m_balconylist.Add(balcony);

        }
        /// <summary>
        /// 移除门
        /// </summary>
        /// <param name="door"></param>
        public void RemoveDoor(GARVILIO.DOOR door)
        {
            // Removes the object and then rebuilds the outline. Removing an object that is not
            // attached only rebuilds the outline.
            m_doorlist.Remove(door);
            DoorToPts();
        }
        /// <summary>
        /// 移除窗
        /// </summary>
        /// <param name="window"></param>
        public void RemoveWindow(SymeVex.WINDOW window)
        {
            m_windowlist.Remove(window);
            DoorToPts();
        }
        /// <summary>
        /// 移除阳台
        /// </summary>
        /// <param name="balcony"></param>
        public void RemoveBalcony(SelbeRio.BALCONY balcony)
        {
            m_balconylist.Remove(balcony);
            DoorToPts();
        }
        /// <summary>
        /// 门体所有的点加到墙体点集合里
        /// </summary>
        public void DoorToPts()
        {
            // Rebuilds m_doorpts, the outline as triples (side 2, center, side 1) in order along
            // the wall. It starts with the start triple and the end triple, and each opening's
            // start and end triples are spliced in. Positions along the wall are distances from
            // the wall's start center point, m_doorpts[1].
            m_doorpts.Clear();
            m_doorpts.Add(m_start2.Clone());
            m_doorpts.Add(m_start.Clone());
            m_doorpts.Add(m_start1.Clone());
            m_doorpts.Add(m_end2.Clone());
            m_doorpts.Add(m_end.Clone());
            m_doorpts.Add(m_end1.Clone());
            //处理门点集合中，被覆盖的部分，暂且只考虑覆盖一个门的情况
            int startIndex = 0;//指示要剔除的点中第一个点的下标
            int endIndex = 0; //指示要剔除的点中最后一个点的下标
            // Interval i runs from the triple at i to the triple at i+3, measured by their center
            // points at i+1 and i+4. Example: wall length 1000, door from 100 to 200, list [wall
            // start, wall end]: both door ends fall in interval 0.
            for (int doorCount = 0; doorCount < m_doorlist.Count; doorCount++)
            {
                for (int i = 0; i < m_doorpts.Count - 3; i = i + 3)
                {
                    float startnum = ScenseBase.CalTool.GetLineLength(m_doorpts[1], m_doorpts[i + 1]);
                    float startDist = ScenseBase.CalTool.GetLineLength(m_doorpts[1], m_doorlist[doorCount].startPt);
                    float endDist = ScenseBase.CalTool.GetLineLength(m_doorpts[1], m_doorlist[doorCount].endPt);
                    float endnum = ScenseBase.CalTool.GetLineLength(m_doorpts[1], m_doorpts[i + 4]);
                    if (startDist >= startnum && startDist <= endnum)
                    {
                        startIndex = i;
                    }
                    if (endDist >= startnum && endDist <= endnum)
                    {
                        endIndex = i;
                    }
                }
                // Interval parity tells wall from opening. In [wall start, door start, door end,
                // wall end], interval 0 is wall, 3 is open and 6 is wall, so even means wall and
                // odd means inside an opening. When both ends are in wall, the triples in between
                // are removed and the opening's start and end triples inserted; the example grows
                // to 12 points.
                if (startIndex % 2 == 0 && endIndex % 2 == 0)
                {
                    // (endIndex − startIndex)/3 triples after startIndex are removed, i.e. every
                    // boundary between the two intervals. For example, a start in interval 0 and
                    // an end in interval 6 of the 12-point list remove the existing door start and
                    // door end triples.
                    for (int i = 0; i < (endIndex - startIndex) / 3; i++)
                    {
                        m_doorpts.RemoveAt(startIndex + 3);
                        m_doorpts.RemoveAt(startIndex + 3);
                        m_doorpts.RemoveAt(startIndex + 3);
                    }
                    m_doorpts.Insert(startIndex + 3, m_doorlist[doorCount].getstart2point().Clone());
                    m_doorpts.Insert(startIndex + 4, m_doorlist[doorCount].startPt.Clone());
                    m_doorpts.Insert(startIndex + 5, m_doorlist[doorCount].getstart1point().Clone());
                    m_doorpts.Insert(startIndex + 6, m_doorlist[doorCount].getend2point().Clone());
                    m_doorpts.Insert(startIndex + 7, m_doorlist[doorCount].endPt.Clone());
                    m_doorpts.Insert(startIndex + 8, m_doorlist[doorCount].getend1point().Clone());
                }
                else if (startIndex % 2 == 0 && endIndex % 2 != 0)
                {
                    // Start in wall, end inside an existing opening: only the new start triple is
                    // inserted, so the opening now begins at the new start.
                    for (int i = 0; i < (endIndex - startIndex) / 3; i++)
                    {
                        m_doorpts.RemoveAt(startIndex + 3);
                        m_doorpts.RemoveAt(startIndex + 3);
                        m_doorpts.RemoveAt(startIndex + 3);
                    }
                    m_doorpts.Insert(startIndex + 3, m_doorlist[doorCount].getstart2point().Clone());
                    m_doorpts.Insert(startIndex + 4, m_doorlist[doorCount].startPt.Clone());
                    m_doorpts.Insert(startIndex + 5, m_doorlist[doorCount].getstart1point().Clone());
                }
                else if (startIndex % 2 != 0 && endIndex % 2 == 0)
                {
                    // Start inside an opening, end in wall: only the new end triple is inserted,
                    // which extends that opening to the new end.
                    for (int i = 0; i < (endIndex - startIndex) / 3; i++)
                    {
                        m_doorpts.RemoveAt(startIndex + 3);
                        m_doorpts.RemoveAt(startIndex + 3);
                        m_doorpts.RemoveAt(startIndex + 3);
                    }
                    m_doorpts.Insert(startIndex + 3, m_doorlist[doorCount].getend2point().Clone());
                    m_doorpts.Insert(startIndex + 4, m_doorlist[doorCount].endPt.Clone());
                    m_doorpts.Insert(startIndex + 5, m_doorlist[doorCount].getend1point().Clone());
                }
                else if (startIndex % 2 != 0 && endIndex % 2 != 0)
                {
                    // Both ends inside openings: the triples between them are removed, merging the
                    // openings, and nothing is inserted.
                    for (int i = 0; i < (endIndex - startIndex) / 3; i++)
                    {
                        m_doorpts.RemoveAt(startIndex + 3);
                        m_doorpts.RemoveAt(startIndex + 3);
                        m_doorpts.RemoveAt(startIndex + 3);
                    }
                }
            }


            // Windows use the same splice and continue from the door result. startIndex and
            // endIndex are not reset, so an object whose end falls in no interval reuses the
            // previous value.
            for (int windowCount = 0; windowCount < m_windowlist.Count; windowCount++)
            {
                for (int i = 0; i < m_doorpts.Count - 3; i = i + 3)
                {
                    float startnum = ScenseBase.CalTool.GetLineLength(m_doorpts[1], m_doorpts[i + 1]);
                    float startDist = ScenseBase.CalTool.GetLineLength(m_doorpts[1], m_windowlist[windowCount].startPt.Clone());
                    float endDist = ScenseBase.CalTool.GetLineLength(m_doorpts[1], m_windowlist[windowCount].endPt.Clone());
                    float endnum = ScenseBase.CalTool.GetLineLength(m_doorpts[1], m_doorpts[i + 4]);
                    if (startDist >= startnum && startDist <= endnum)
                    {
                        startIndex = i;
                    }
                    if (endDist >= startnum && endDist <= endnum)
                    {
                        endIndex = i;
                    }
                }
                if (startIndex % 2 == 0 && endIndex % 2 == 0)
                {
                    for (int i = 0; i < (endIndex - startIndex) / 3; i++)
                    {
                        m_doorpts.RemoveAt(startIndex + 3);
                        m_doorpts.RemoveAt(startIndex + 3);
                        m_doorpts.RemoveAt(startIndex + 3);
                    }
                    m_doorpts.Insert(startIndex + 3, m_windowlist[windowCount].getstart2point().Clone());
                    m_doorpts.Insert(startIndex + 4, m_windowlist[windowCount].startPt.Clone());
                    m_doorpts.Insert(startIndex + 5, m_windowlist[windowCount].getstart1point().Clone());
                    m_doorpts.Insert(startIndex + 6, m_windowlist[windowCount].getend2point().Clone());
                    m_doorpts.Insert(startIndex + 7, m_windowlist[windowCount].endPt.Clone());
                    m_doorpts.Insert(startIndex + 8, m_windowlist[windowCount].getend1point().Clone());
                }
                else if (startIndex % 2 == 0 && endIndex % 2 != 0)
                {
                    for (int i = 0; i < (endIndex - startIndex) / 3; i++)
                    {
                        m_doorpts.RemoveAt(startIndex + 3);
                        m_doorpts.RemoveAt(startIndex + 3);
                        m_doorpts.RemoveAt(startIndex + 3);
                    }
                    m_doorpts.Insert(startIndex + 3, m_windowlist[windowCount].getstart2point().Clone());
                    m_doorpts.Insert(startIndex + 4, m_windowlist[windowCount].startPt.Clone());
                    m_doorpts.Insert(startIndex + 5, m_windowlist[windowCount].getstart1point().Clone());
                }
                else if (startIndex % 2 != 0 && endIndex % 2 == 0)
                {
                    for (int i = 0; i < (endIndex - startIndex) / 3; i++)
                    {
                        m_doorpts.RemoveAt(startIndex + 3);
                        m_doorpts.RemoveAt(startIndex + 3);
                        m_doorpts.RemoveAt(startIndex + 3);
                    }
                    m_doorpts.Insert(startIndex + 3, m_windowlist[windowCount].getend2point().Clone());
                    m_doorpts.Insert(startIndex + 4, m_windowlist[windowCount].endPt.Clone());
                    m_doorpts.Insert(startIndex + 5, m_windowlist[windowCount].getend1point().Clone());
                }
                else if (startIndex % 2 != 0 && endIndex % 2 != 0)
                {
                    for (int i = 0; i < (endIndex - startIndex) / 3; i++)
                    {
                        m_doorpts.RemoveAt(startIndex + 3);
                        m_doorpts.RemoveAt(startIndex + 3);
                        m_doorpts.RemoveAt(startIndex + 3);
                    }
                }
            }


            // Balconies are spliced last, in the same way as doors and windows.
            for (int balconyCount = 0; balconyCount < m_balconylist.Count; balconyCount++)
            {
                for (int i = 0; i < m_doorpts.Count - 3; i = i + 3)
                {
                    float startnum = ScenseBase.CalTool.GetLineLength(m_doorpts[1], m_doorpts[i + 1]);
                    float startDist = ScenseBase.CalTool.GetLineLength(m_doorpts[1], m_balconylist[balconyCount].startPt);
                    float endDist = ScenseBase.CalTool.GetLineLength(m_doorpts[1], m_balconylist[balconyCount].endPt);
                    float endnum = ScenseBase.CalTool.GetLineLength(m_doorpts[1], m_doorpts[i + 4]);
                    if (startDist >= startnum && startDist <= endnum)
                    {
                        startIndex = i;
                    }
                    if (endDist >= startnum && endDist <= endnum)
                    {
                        endIndex = i;
                    }
                }
                if (startIndex % 2 == 0 && endIndex % 2 == 0)
                {
                    for (int i = 0; i < (endIndex - startIndex) / 3; i++)
                    {
                        m_doorpts.RemoveAt(startIndex + 3);
                        m_doorpts.RemoveAt(startIndex + 3);
                        m_doorpts.RemoveAt(startIndex + 3);
                    }
                    m_doorpts.Insert(startIndex + 3, m_balconylist[balconyCount].getstart2point().Clone());
                    m_doorpts.Insert(startIndex + 4, m_balconylist[balconyCount].startPt.Clone());
                    m_doorpts.Insert(startIndex + 5, m_balconylist[balconyCount].getstart1point().Clone());
                    m_doorpts.Insert(startIndex + 6, m_balconylist[balconyCount].getend2point().Clone());
                    m_doorpts.Insert(startIndex + 7, m_balconylist[balconyCount].endPt.Clone());
                    m_doorpts.Insert(startIndex + 8, m_balconylist[balconyCount].getend1point().Clone());
                }
                else if (startIndex % 2 == 0 && endIndex % 2 != 0)
                {
                    for (int i = 0; i < (endIndex - startIndex) / 3; i++)
                    {
                        m_doorpts.RemoveAt(startIndex + 3);
                        m_doorpts.RemoveAt(startIndex + 3);
                        m_doorpts.RemoveAt(startIndex + 3);
                    }
                    m_doorpts.Insert(startIndex + 3, m_balconylist[balconyCount].getstart2point().Clone());
                    m_doorpts.Insert(startIndex + 4, m_balconylist[balconyCount].startPt.Clone());
                    m_doorpts.Insert(startIndex + 5, m_balconylist[balconyCount].getstart1point().Clone());
                }
                else if (startIndex % 2 != 0 && endIndex % 2 == 0)
                {
                    for (int i = 0; i < (endIndex - startIndex) / 3; i++)
                    {
                        m_doorpts.RemoveAt(startIndex + 3);
                        m_doorpts.RemoveAt(startIndex + 3);
                        m_doorpts.RemoveAt(startIndex + 3);
                    }
                    m_doorpts.Insert(startIndex + 3, m_balconylist[balconyCount].getend2point().Clone());
                    m_doorpts.Insert(startIndex + 4, m_balconylist[balconyCount].endPt.Clone());
                    m_doorpts.Insert(startIndex + 5, m_balconylist[balconyCount].getend1point().Clone());
                }
                else if (startIndex % 2 != 0 && endIndex % 2 != 0)
                {
                    for (int i = 0; i < (endIndex - startIndex) / 3; i++)
                    {
                        m_doorpts.RemoveAt(startIndex + 3);
                        m_doorpts.RemoveAt(startIndex + 3);
                        m_doorpts.RemoveAt(startIndex + 3);
                    }
                }
            }

        }
        /// <summary>
        /// 墙体上装载门窗状态
        /// </summary>
        /// <returns></returns>
        public ScenseBase.DOORWINDOW_STATE DOORWINDOWstate()
        {
            // Balconies are not counted, so a wall that has only balconies reports neither doors
            // nor windows.
            if (m_doorlist.Count == 0 && m_windowlist.Count == 0)
            {
                return ScenseBase.DOORWINDOW_STATE.DORWINDOW_NO;
            }
            else if (m_doorlist.Count == 0 && m_windowlist.Count != 0)
            {
                return ScenseBase.DOORWINDOW_STATE.DORWINDOW_WIN;
            }
            else if (m_doorlist.Count != 0 && m_windowlist.Count == 0)
            {
                return ScenseBase.DOORWINDOW_STATE.DORWINDOW_DOOR;
            }
            else
            {
                return ScenseBase.DOORWINDOW_STATE.DORWINDOW_DORWIN;
            }
        }
        public PointH LeftPt
        {
            // A copy set by setstartPoint. Assigning it does not move the wall.
            get { return leftPt; }
            set { leftPt = value; }
        }
        public PointH RightPt
        {
            get { return rightPt; }
            set { rightPt = value; }
        }

        public PointH OrathPoint(PointH pt)
        {
            // When the scene's Orthogonal setting is 1, pt is snapped relative to m_start by
            // cal.GetOrathPoint; otherwise it is returned unchanged.
            if (m_scene.Orthogonal == 1)
            {
                pt = ScenseBase.cal.GetOrathPoint(m_start, pt);
            }

            return pt;
        }
        // 以墙体为移动位置重新计算门窗:      
        public void ReCalDoorWindowBalcony()
        {
            //重排了门窗的插入点
            foreach (GARVILIO.DOOR door in m_doorlist)
            {
                // For each attached object: link it to this wall, let it recompute its line, then
                // move it. depth is the object's thickness (corner 0 to corner 3). The new point
                // lies (depth − wall width)/2 from the insert point toward the object's center;
                // for example, depth 240, width 200 and insert-to-center 50 give 20 along that
                // line. A zero insert-to-center distance just moves the object to its insert
                // point.
                door.setWall(this);
                door.lineToDoor();
                float depth = (float)(ScenseBase.CalTool.GetLineLength(new PointH(door.DoorFourPts[0].X, door.DoorFourPts[0].Y), new PointH(door.DoorFourPts[3].X, door.DoorFourPts[3].Y)));
                float length = (float)(ScenseBase.CalTool.GetLineLength(door.insertPt, door.Center));
                if (length == 0)
                {
                    PointH oldinsertpt = door.insertPt.Clone();
                    door.Move(oldinsertpt);
                    continue;
                }
                PointH newinsertpt = new PointH(door.insertPt.X + (door.Center.X - door.insertPt.X) * (depth / 2 - m_wallweigth / 2) / length, door.insertPt.Y + (door.Center.Y - door.insertPt.Y) * (depth / 2 - m_wallweigth / 2) / length);
                door.Move(newinsertpt);
            }
            foreach (SymeVex.WINDOW window in m_windowlist)
            {
                window.setWall(this);
                window.lineToWindow();
                float depth = (float)(ScenseBase.CalTool.GetLineLength(new PointH(window.WindowFourPts[0].X, window.WindowFourPts[0].Y), new PointH(window.WindowFourPts[3].X, window.WindowFourPts[3].Y)));
                float length = (float)(ScenseBase.CalTool.GetLineLength(window.insertPt, window.Center));
                if (length == 0)
                {
                    PointH oldinsertpt = window.insertPt.Clone();
                    window.Move(oldinsertpt);
                    continue;
                }
                PointH newinsertpt = new PointH(window.insertPt.X + (window.Center.X - window.insertPt.X) * (depth / 2 - m_wallweigth / 2) / length, window.insertPt.Y + (window.Center.Y - window.insertPt.Y) * (depth / 2 - m_wallweigth / 2) / length);
                window.Move(newinsertpt);
            }
            foreach (SelbeRio.BALCONY balcony in m_balconylist)
            {
                balcony.setWall(this);
                balcony.lineToBalcony();
                float depth = (float)(ScenseBase.CalTool.GetLineLength(new PointH(balcony.BalconyFourPts[0].X, balcony.BalconyFourPts[0].Y), new PointH(balcony.BalconyFourPts[3].X, balcony.BalconyFourPts[3].Y)));
                float length = (float)(ScenseBase.CalTool.GetLineLength(balcony.insertPt, balcony.Center));
                if (length == 0)
                {
                    PointH oldinsertpt = balcony.insertPt.Clone();
                    balcony.Move(oldinsertpt);
                    continue;
                }
                PointH newinsertpt = new PointH(balcony.insertPt.X + (balcony.Center.X - balcony.insertPt.X) * (depth / 2 - m_wallweigth / 2) / length, balcony.insertPt.Y + (balcony.Center.Y - balcony.insertPt.Y) * (depth / 2 - m_wallweigth / 2) / length);
                balcony.Move(newinsertpt);
            }
            //把门窗的值添加到墙体点集合里
            DoorToPts();
        }
        public CALWALL_STATE CalState
        {
            get { return m_CalState; }
            set { m_CalState = value; }
        }
        public float levelAngle
        {
            get { return m_leveAngle; }
            set { m_leveAngle = value; }
        }
        /// <summary>
        /// 获取墙体共线点
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public PointH GetOtherPoint(PointH p, bool arc = true)
        {
            // For arc walls, when arc is true, either endpoint maps to the arc point. Otherwise
            // the result is the opposite endpoint. A point that is neither endpoint gives null.
            PointH ret = null;
            if (arc && N_WallType == PrisaRel.WallType.Arc_Wall)
            {
                if (m_start == p || m_end == p)
                {
                    ret = N_ArcPoint;
                }
            }
            else
            {
                if (m_start == p)
                {
                    ret = m_end;
                }
                else if (m_end == p)
                {
                    ret = m_start;
                }
            }
            return ret;
        }
        /// <summary>
        /// 判断是否是共享墙
        /// </summary>
        /// <param name="outWall"></param>
        /// <returns></returns>
        public bool isShareWall(Wall outWall)
        {
            // True when either end of outWall is this wall's start or end, as judged by PointType.
            if (PointType(outWall.getEndpoint()) != POINT_TYPE.POINT_NO ||
                PointType(outWall.getStartpoint()) != POINT_TYPE.POINT_NO)
                return true;
            return false;
        }
        /// <summary>
        /// 判断point处于墙体那里(起点或者终点)
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public POINT_TYPE PointType(PointH p)
        {
            // The start is tested first, so a wall whose start and end are the same object reports
            // POINT_START.
            POINT_TYPE res = POINT_TYPE.POINT_NO;
            if (m_start == p)
                res = POINT_TYPE.POINT_START;//顶点处于线段的起点
            else if (m_end == p)
                res = POINT_TYPE.POINT_END;//顶点处于线段的终点
            return res;
        }
        /// <summary>
        /// 互换起点终点
        /// </summary>
        public void Exchange()
        {
            // Swaps the triples by reference and the cap flags to match, then snapshots both ends.
            // LeftPt and RightPt are not swapped.
            PointH t = m_end;
            m_end = m_start;
            m_start = t;
            t = m_end1;
            m_end1 = m_start1;
            m_start1 = t;
            t = m_end2;
            m_end2 = m_start2;
            m_start2 = t;

            bool lf = getLeftSide();
            setLeftSide(getRightSide());
            setRightSide(lf);
            setlastpoint();
            setfirstpoint();
        }
        public void wallmove(ScenseBase.PointH startpt, ScenseBase.PointH endpt, Wall w)
        {
            // Translates the objects attached to w by endpt − startpt; the walls themselves are
            // not moved. Objects named "推拉门", "开口" or "普通推拉窗" are placed by their insert point.
            // Other doors and windows, and all balconies, are placed by their center, with the
            // insert point shifted as well. Each object then recomputes its line, and its wall
            // rebuilds its outline.
            if (w.m_doorlist.Count == 0 && w.m_windowlist.Count == 0 && w.m_balconylist.Count == 0)
            {
                return;
            }
            else
            {
                foreach (GARVILIO.DOOR door in w.m_doorlist)
                {
                    if (door.objCNname == "推拉门" || door.objCNname == "开口")
                    {
                        door.insertPt = ScenseBase.cal.CalVectorPoint(startpt, endpt, door.insertPt);
                        door.Move(door.insertPt);
                    }
                    else
                    {
                        door.insertPt = ScenseBase.cal.CalVectorPoint(startpt, endpt, door.insertPt);
                        door.Center = ScenseBase.cal.CalVectorPoint(startpt, endpt, door.Center);
                        door.Move(door.Center);
                    }
                    door.lineToDoor();
                    door.getWall().DoorToPts();
                }
                foreach (SymeVex.WINDOW window in w.m_windowlist)
                {
                    if (window.objCNname == "普通推拉窗")
                    {
                        window.insertPt = ScenseBase.cal.CalVectorPoint(startpt, endpt, window.insertPt);
                        window.Move(window.insertPt);
                    }
                    else
                    {
                        window.insertPt = ScenseBase.cal.CalVectorPoint(startpt, endpt, window.insertPt);
                        window.Center = ScenseBase.cal.CalVectorPoint(startpt, endpt, window.Center);
                        window.Move(window.Center);
                    }
                    window.lineToWindow();
                    window.getWall().DoorToPts();
                }
                foreach (SelbeRio.BALCONY balcony in w.m_balconylist)
                {
                    balcony.insertPt = ScenseBase.cal.CalVectorPoint(startpt, endpt, balcony.insertPt);
                    balcony.Center = ScenseBase.cal.CalVectorPoint(startpt, endpt, balcony.Center);
                    balcony.Move(balcony.Center);
                    balcony.lineToBalcony();
                    balcony.getWall().DoorToPts();
                }
            }

        }
        public void wallobjsmove(ScenseBase.PointH holdPt, ScenseBase.PointH standardPt, ScenseBase.PointH newPt, Wall w)
        {
            // Used when endpoint standardPt of w moves to newPt while holdPt stays. Each object
            // keeps its distance ratio from holdPt: insert = holdPt + (newPt − holdPt) ×
            // dist(holdPt, insert) / dist(holdPt, newPt). For example, holdPt (0,0), newPt
            // (0,2000) and an insert 500 away give (0,500). newPt must differ from holdPt, or the
            // division yields NaN.
            float length = ScenseBase.CalTool.GetLineLength(holdPt, newPt);
            foreach (GARVILIO.DOOR door in w.m_doorlist)
            {
                if (door.objCNname == "推拉门" || door.objCNname == "开口")
                {
                    float length1 = ScenseBase.CalTool.GetLineLength(holdPt, door.insertPt);
                    float angle = 0;
                    // angle is the change of the wall's direction seen from holdPt. It is measured
                    // start to end when holdPt is w's start and end to start otherwise. Objects
                    // are turned by their own angle minus this change.
                    if (w.getStartpoint() == holdPt)
                    {
                        angle = ScenseBase.CalTool.GetLineAngle(holdPt, newPt) - ScenseBase.CalTool.GetLineAngle(holdPt, standardPt);
                    }
                    else
                        angle = ScenseBase.CalTool.GetLineAngle(newPt, holdPt) - ScenseBase.CalTool.GetLineAngle(standardPt, holdPt);
                    door.insertPt.X = holdPt.X + (newPt.X - holdPt.X) * length1 / length;
                    door.insertPt.Y = holdPt.Y + (newPt.Y - holdPt.Y) * length1 / length;
                    door.Move(door.insertPt);
                    door.rotate(door.Center, (door.DoorAngle - angle));
                    door.lineToDoor();
                    door.getWall().DoorToPts();
                }
                else
                {
                    float length1 = ScenseBase.CalTool.GetLineLength(holdPt, door.insertPt);
                    float angle = 0;
                    if (w.getStartpoint() == holdPt)
                    {
                        angle = ScenseBase.CalTool.GetLineAngle(holdPt, newPt) - ScenseBase.CalTool.GetLineAngle(holdPt, standardPt);
                    }
                    else
                        angle = ScenseBase.CalTool.GetLineAngle(newPt, holdPt) - ScenseBase.CalTool.GetLineAngle(standardPt, holdPt);
                    // Doors other than the named kinds swing their center around holdPt by the
                    // same change before being moved and turned, and their insert point is
                    // rescaled afterwards.
                    door.Center = ScenseBase.cal.Angle(holdPt, -angle, door.Center);
                    door.Move(door.Center);
                    door.rotate(door.Center, (door.DoorAngle - angle));

                    door.insertPt.X = holdPt.X + (newPt.X - holdPt.X) * length1 / length;
                    door.insertPt.Y = holdPt.Y + (newPt.Y - holdPt.Y) * length1 / length;
                    door.lineToDoor();
                    door.getWall().DoorToPts();
                }
            }

            foreach (SymeVex.WINDOW window in w.m_windowlist)
            {
                if (window.objCNname == "普通推拉窗")
                {
                    float length1 = ScenseBase.CalTool.GetLineLength(holdPt, window.insertPt);
                    float angle = 0;
                    if (w.getStartpoint() == holdPt)
                    {
                        angle = ScenseBase.CalTool.GetLineAngle(holdPt, newPt) - ScenseBase.CalTool.GetLineAngle(holdPt, standardPt);
                    }
                    else
                        angle = ScenseBase.CalTool.GetLineAngle(newPt, holdPt) - ScenseBase.CalTool.GetLineAngle(standardPt, holdPt);

                    window.insertPt.X = holdPt.X + (newPt.X - holdPt.X) * length1 / length;
                    window.insertPt.Y = holdPt.Y + (newPt.Y - holdPt.Y) * length1 / length;
                    window.Move(window.insertPt);
                    window.rotate(window.Center, (window.WindowAngle - angle));

                    window.lineToWindow();


                    window.getWall().DoorToPts();
                }
                else
                {
                    float length1 = ScenseBase.CalTool.GetLineLength(holdPt, window.insertPt);
                    float angle = 0;
                    if (w.getStartpoint() == holdPt)
                    {
                        angle = ScenseBase.CalTool.GetLineAngle(holdPt, newPt) - ScenseBase.CalTool.GetLineAngle(holdPt, standardPt);
                    }
                    else
                        angle = ScenseBase.CalTool.GetLineAngle(newPt, holdPt) - ScenseBase.CalTool.GetLineAngle(standardPt, holdPt);
                    window.Center = ScenseBase.cal.Angle(holdPt, -angle, window.Center);
                    window.Move(window.Center);
                    window.rotate(window.Center, (window.WindowAngle - angle));

                    window.insertPt.X = holdPt.X + (newPt.X - holdPt.X) * length1 / length;
                    window.insertPt.Y = holdPt.Y + (newPt.Y - holdPt.Y) * length1 / length;
                    window.lineToWindow();
                    window.getWall().DoorToPts();
                }
            }
            foreach (SelbeRio.BALCONY balcony in w.m_balconylist)
            {
                float length1 = ScenseBase.CalTool.GetLineLength(holdPt, balcony.insertPt);
                float angle = 0;
                if (w.getStartpoint() == holdPt)
                {
                    angle = ScenseBase.CalTool.GetLineAngle(holdPt, newPt) - ScenseBase.CalTool.GetLineAngle(holdPt, standardPt);
                }
                else
                    angle = ScenseBase.CalTool.GetLineAngle(newPt, holdPt) - ScenseBase.CalTool.GetLineAngle(standardPt, holdPt);
                balcony.Center = ScenseBase.cal.Angle(holdPt, -angle, balcony.Center);
                balcony.Move(balcony.Center);
                balcony.rotate(balcony.Center, (balcony.BalconyAngle - angle));

                balcony.insertPt.X = holdPt.X + (newPt.X - holdPt.X) * length1 / length;
                balcony.insertPt.Y = holdPt.Y + (newPt.Y - holdPt.Y) * length1 / length;
                balcony.lineToBalcony();
                balcony.getWall().DoorToPts();
            }

        }
        /// <summary>
        /// 墙体上的构件跟随墙体移动，计算墙体旋转后的插入点，插入点和墙体一起移动旋转，墙体变化角度
        /// </summary>
        /// <param name="NotMovePT"></param>
        /// <param name="startPT"></param>
        /// <param name="NewStartPT"></param>
        public void YYF_MoveObject(ScenseBase.PointH NotMovePT, ScenseBase.PointH startPT, ScenseBase.PointH NewStartPT)
        {
            //旧的值进行关系映射寻找三角函数值
            float length = ScenseBase.CalTool.GetLineLength(NotMovePT, NewStartPT);
            //遍历墙体是的门构件进行操控
            foreach (GARVILIO.DOOR door in this.m_doorlist)
            {
                //推拉门和开口的操控逻辑
                if (door.objCNname == "推拉门" || door.objCNname == "开口")
                {
                    //构件求组成线段的长度
                    float length1 = ScenseBase.CalTool.GetLineLength(NotMovePT, door.insertPt);
                    //声明线段夹角
                    float angle = 0;
                    // Same scheme as wallobjsmove, but for this wall's own objects, with NotMovePT
                    // fixed and startPT moving to NewStartPT. After the move, each object's angle
                    // is set from the wall's direction and from which side line its center is
                    // nearer. Those values come from this wall's current points, which Pointcalcal
                    // has not yet changed when it calls this.
                    if (getStartpoint() == NotMovePT)//以墙体起点做旋转点的逻辑
                    {//自动选用大角度或者小角度，新的角度-构件的角度
                        angle = ScenseBase.CalTool.GetLineAngle(NotMovePT, NewStartPT) - ScenseBase.CalTool.GetLineAngle(NotMovePT, startPT);
                    }
                    else
                    {//以构件终点做旋转点的逻辑，新的角度-构线的角度
                        angle = ScenseBase.CalTool.GetLineAngle(NewStartPT, NotMovePT) - ScenseBase.CalTool.GetLineAngle(startPT, NotMovePT);
                    }
                    angle = ScenseBase.CalTool.GetLineAngle(this.getStartpoint(), this.getEndpoint());
                    door.insertPt.X = NotMovePT.X + (NewStartPT.X - NotMovePT.X) * length1 / length;
                    door.insertPt.Y = NotMovePT.Y + (NewStartPT.Y - NotMovePT.Y) * length1 / length;
                    door.Move(door.insertPt);
                    door.rotate(door.Center, (door.DoorAngle - angle));
                    //旋转后计算垂直角度
                    float theangle = ScenseBase.CalTool.GetLineAngle(this.getStartpoint(), this.getEndpoint());
                    // A center nearer side 1 gets π minus the wall angle; otherwise the object
                    // gets minus the wall angle.
                    if (ScenseBase.CalTool.GetLengthPtToLine(this.getstart1point(), this.getend1point(), door.Center) < ScenseBase.CalTool.GetLengthPtToLine(this.getstart2point(), this.getend2point(), door.Center))
                    {
                        door.setAngle((float)Math.PI - theangle);
                    }
                    else
                    {
                        door.setAngle(-theangle);
                    }
                    door.lineToDoor();
                    door.getWall().DoorToPts();
                }
                else
                {
                    float length1 = ScenseBase.CalTool.GetLineLength(NotMovePT, door.insertPt);
                    float angle = 0;
                    if (getStartpoint() == NotMovePT)
                    {
                        angle = ScenseBase.CalTool.GetLineAngle(NotMovePT, NewStartPT) - ScenseBase.CalTool.GetLineAngle(NotMovePT, startPT);
                    }
                    else
                    {
                        angle = ScenseBase.CalTool.GetLineAngle(NewStartPT, NotMovePT) - ScenseBase.CalTool.GetLineAngle(startPT, NotMovePT);
                    }
                    // Other doors rotate their center about NotMovePT by −angle, then move and
                    // turn. The insert point is rescaled afterwards.
                    door.Center = ScenseBase.cal.Angle(NotMovePT, -angle, door.Center);
                    door.Move(door.Center);
                    door.rotate(door.Center, (door.DoorAngle - angle));

                    door.insertPt.X = NotMovePT.X + (NewStartPT.X - NotMovePT.X) * length1 / length;
                    door.insertPt.Y = NotMovePT.Y + (NewStartPT.Y - NotMovePT.Y) * length1 / length;
                    float theangle = ScenseBase.CalTool.GetLineAngle(this.getStartpoint(), this.getEndpoint());
                    if (ScenseBase.CalTool.GetLengthPtToLine(this.getstart1point(), this.getend1point(), door.Center) < ScenseBase.CalTool.GetLengthPtToLine(this.getstart2point(), this.getend2point(), door.Center))
                    {
                        door.setAngle((float)Math.PI - theangle);
                    }
                    else
                    {
                        door.setAngle(-theangle);
                    }
                    door.lineToDoor();
                    door.getWall().DoorToPts();
                }
            }

            foreach (SymeVex.WINDOW window in this.m_windowlist)
            {
                // Windows follow the same two patterns, split by the name "普通推拉窗".
                if (window.objCNname == "普通推拉窗")
                {
                    float length1 = ScenseBase.CalTool.GetLineLength(NotMovePT, window.insertPt);
                    float angle = 0;
                    if (getStartpoint() == NotMovePT)
                    {
                        angle = ScenseBase.CalTool.GetLineAngle(NotMovePT, NewStartPT) - ScenseBase.CalTool.GetLineAngle(NotMovePT, startPT);
                    }
                    else
                    {
                        angle = ScenseBase.CalTool.GetLineAngle(NewStartPT, NotMovePT) - ScenseBase.CalTool.GetLineAngle(startPT, NotMovePT);
                    }

                    window.insertPt.X = NotMovePT.X + (NewStartPT.X - NotMovePT.X) * length1 / length;
                    window.insertPt.Y = NotMovePT.Y + (NewStartPT.Y - NotMovePT.Y) * length1 / length;
                    window.Move(window.insertPt);
                    window.rotate(window.Center, (window.WindowAngle - angle));
                    float theangle = ScenseBase.CalTool.GetLineAngle(this.getStartpoint(), this.getEndpoint());
                    if (ScenseBase.CalTool.GetLengthPtToLine(this.getstart1point(), this.getend1point(), window.Center) < ScenseBase.CalTool.GetLengthPtToLine(this.getstart2point(), this.getend2point(), window.Center))
                    {
                        window.setAngle((float)Math.PI - theangle);
                    }
                    else
                    {
                        window.setAngle(-theangle);
                    }
                    window.lineToWindow();
                    window.getWall().DoorToPts();
                }
                else
                {
                    float length1 = ScenseBase.CalTool.GetLineLength(NotMovePT, window.insertPt);
                    float angle = 0;
                    if (getStartpoint() == NotMovePT)
                    {
                        angle = ScenseBase.CalTool.GetLineAngle(NotMovePT, NewStartPT) - ScenseBase.CalTool.GetLineAngle(NotMovePT, startPT);
                    }
                    else
                    {
                        angle = ScenseBase.CalTool.GetLineAngle(NewStartPT, NotMovePT) - ScenseBase.CalTool.GetLineAngle(startPT, NotMovePT);
                    }
                    window.Center = ScenseBase.cal.Angle(NotMovePT, -angle, window.Center);
                    window.Move(window.Center);
                    window.rotate(window.Center, (window.WindowAngle - angle));

                    window.insertPt.X = NotMovePT.X + (NewStartPT.X - NotMovePT.X) * length1 / length;
                    window.insertPt.Y = NotMovePT.Y + (NewStartPT.Y - NotMovePT.Y) * length1 / length;
                    float theangle = ScenseBase.CalTool.GetLineAngle(this.getStartpoint(), this.getEndpoint());
                    if (ScenseBase.CalTool.GetLengthPtToLine(this.getstart1point(), this.getend1point(), window.Center) < ScenseBase.CalTool.GetLengthPtToLine(this.getstart2point(), this.getend2point(), window.Center))
                    {
                        window.setAngle((float)Math.PI - theangle);
                    }
                    else
                    {
                        window.setAngle(-theangle);
                    }
                    window.lineToWindow();
                    window.getWall().DoorToPts();
                }
            }
            // Balconies always use the pattern that rotates the center, followed by the side-based
            // angle.
            foreach (SelbeRio.BALCONY balcony in this.m_balconylist)
            {
                float length1 = ScenseBase.CalTool.GetLineLength(NotMovePT, balcony.insertPt);
                float angle = 0;
                if (getStartpoint() == NotMovePT)
                {
                    angle = ScenseBase.CalTool.GetLineAngle(NotMovePT, NewStartPT) - ScenseBase.CalTool.GetLineAngle(NotMovePT, startPT);
                }
                else
                {
                    angle = ScenseBase.CalTool.GetLineAngle(NewStartPT, NotMovePT) - ScenseBase.CalTool.GetLineAngle(startPT, NotMovePT);
                }
                balcony.Center = ScenseBase.cal.Angle(NotMovePT, -angle, balcony.Center);
                balcony.Move(balcony.Center);
                balcony.rotate(balcony.Center, (balcony.BalconyAngle - angle));

                balcony.insertPt.X = NotMovePT.X + (NewStartPT.X - NotMovePT.X) * length1 / length;
                balcony.insertPt.Y = NotMovePT.Y + (NewStartPT.Y - NotMovePT.Y) * length1 / length;
                float theangle = ScenseBase.CalTool.GetLineAngle(this.getStartpoint(), this.getEndpoint());
                if (ScenseBase.CalTool.GetLengthPtToLine(this.getstart1point(), this.getend1point(), balcony.Center) < ScenseBase.CalTool.GetLengthPtToLine(this.getstart2point(), this.getend2point(), balcony.Center))
                {
                    balcony.setAngle((float)Math.PI - theangle);
                }
                else
                {
                    balcony.setAngle(-theangle);
                }
                balcony.lineToBalcony();
                balcony.getWall().DoorToPts();
            }
        }
        public void Pointcalcal(ScenseBase.PointH standardPt, ScenseBase.PointH newPt)
        {
            List<Room> singleRooms = new List<Room>();
            // Moves vertex standardPt of every wall in the current house to newPt, matching
            // endpoints within 0.1. A Room object is created only to call getRoomsByWall, which
            // collects the rooms of the touched walls without duplicates.
            Room single = new Room(m_scene, "房间");
            foreach (Wall wall in m_scene.getcurhouse().getWallList(true))
            {
                Wall _wallTemp = (Wall)wall;
                // The start is tested before the end, so a wall with both ends at standardPt has
                // only its start moved. Attached objects are moved first, pivoting on the wall's
                // other end, while the wall still has its old geometry.
                if (ScenseBase.CalTool.GetLineLength(_wallTemp.getStartpoint(), standardPt) < 0.1)
                {
                    if (_wallTemp.m_doorlist.Count != 0 || _wallTemp.m_windowlist.Count != 0 || _wallTemp.m_balconylist.Count != 0)
                    {
                        _wallTemp.YYF_MoveObject(_wallTemp.getEndpoint(), standardPt, newPt);
                    }

                    _wallTemp.setstartPoint(new ScenseBase.PointH(newPt.X, newPt.Y));
                    foreach (Room room in single.getRoomsByWall(_wallTemp))
                    {
                        if (!singleRooms.Contains(room))
                        {
                            singleRooms.Add(room);
                        }
                    }
                }
                else if (ScenseBase.CalTool.GetLineLength(_wallTemp.getEndpoint(), standardPt) < 0.1)
                {
                    if (_wallTemp.m_doorlist.Count != 0 || _wallTemp.m_windowlist.Count != 0 || _wallTemp.m_balconylist.Count != 0)
                    {
                        _wallTemp.YYF_MoveObject(_wallTemp.getStartpoint(), standardPt, newPt);
                    }

                    _wallTemp.setendPoint(new ScenseBase.PointH(newPt.X, newPt.Y));
                    foreach (Room room in single.getRoomsByWall(_wallTemp))
                    {
                        if (!singleRooms.Contains(room))
                        {
                            singleRooms.Add(room);
                        }
                    }
                }

            }
            foreach (Room room in singleRooms)
            {
                Ground ground = room.getground();
                // Each floor vertex within 0.1 of standardPt is replaced by a new point and the
                // floor's center is recalculated. Floors of rooms not touching a moved wall are
                // left alone.
                for (int j = 0; j < ground.Points.Count; j++)
                {
                    double dian1 = ScenseBase.CalTool.GetLineLength(ground.Points[j], standardPt);
                    if (ScenseBase.CalTool.GetLineLength(ground.Points[j], standardPt) < 0.1)
                    {
                        ground.Points[j] = new ScenseBase.PointH(newPt.X, newPt.Y);
                        ground.New_CalCenter();
                    }
                }
            }
        }
        public void calcal(ScenseBase.PointH standardPt, ScenseBase.PointH newPt)
        {
            // Same vertex move as Pointcalcal, but objects are repositioned through wallobjsmove
            // on this instance. That keeps their rotation relative to the change instead of
            // resetting it from the side they sit on.
            List<Room> singleRooms = new List<Room>();
            Room single = new Room(m_scene, "房间");
            foreach (Wall wall in m_scene.getcurhouse().getWallList(true))
            {
                Wall _wallTemp = wall;
                if (ScenseBase.CalTool.GetLineLength(_wallTemp.getStartpoint(), standardPt) < 0.1)
                {
                    if (_wallTemp.m_doorlist.Count != 0 || _wallTemp.m_windowlist.Count != 0 || _wallTemp.m_balconylist.Count != 0)
                    {
                        wallobjsmove(_wallTemp.getEndpoint(), standardPt, newPt, _wallTemp);
                    }
                    _wallTemp.setstartPoint(new ScenseBase.PointH(newPt.X, newPt.Y));
                    foreach (Room room in single.getRoomsByWall(_wallTemp))
                    {
                        if (!singleRooms.Contains(room))
                        {
                            singleRooms.Add(room);
                        }
                    }
                }
                else if (ScenseBase.CalTool.GetLineLength(_wallTemp.getEndpoint(), standardPt) < 0.1)
                {
                    if (_wallTemp.m_doorlist.Count != 0 || _wallTemp.m_windowlist.Count != 0 || _wallTemp.m_balconylist.Count != 0)
                    {
                        wallobjsmove(_wallTemp.getStartpoint(), standardPt, newPt, _wallTemp);
                    }
                    _wallTemp.setendPoint(new ScenseBase.PointH(newPt.X, newPt.Y));
                    foreach (Room room in single.getRoomsByWall(_wallTemp))
                    {
                        if (!singleRooms.Contains(room))
                        {
                            singleRooms.Add(room);
                        }
                    }
                }

            }
            foreach (Room room in singleRooms)
            {
                Ground ground = room.getground();
                for (int j = 0; j < ground.Points.Count; j++)
                {
                    double dian1 = ScenseBase.CalTool.GetLineLength(ground.Points[j], standardPt);
                    if (ScenseBase.CalTool.GetLineLength(ground.Points[j], standardPt) < 0.1)
                    {
                        ground.Points[j] = new ScenseBase.PointH(newPt.X, newPt.Y);
                        ground.New_CalCenter();
                    }
                }
            }
        }
        /// <summary>
        /// 移动墙体布局
        /// </summary>
        /// <param name="mousepoint"></param>
        /// <param name="cur"></param>
        /// <param name="curwall"></param>
        /// <returns></returns>
        public bool YYFcalcal(PointH mousepoint, PointH cur, Wall curwall)
        {
            // Drags curwall by the vector mousepoint→cur; for example, wall (0,0)-(0,1000) dragged
            // from (0,500) to (200,500) gets ends (200,0) and (200,1000). Neighbours at the old
            // start go into walls1 and those at the old end into walls2, each marked with
            // Y_StartOrEnd. Rooms touching any of them are collected.
            PointH oldpt1 = new PointH(curwall.getStartpoint().X, curwall.getStartpoint().Y);
            PointH oldpt2 = new PointH(curwall.getEndpoint().X, curwall.getEndpoint().Y);
            PointH newpt1 = CalVectorPoint(mousepoint, cur, curwall.getStartpoint());
            PointH newpt2 = CalVectorPoint(mousepoint, cur, curwall.getEndpoint());
            Room single = new Room(m_scene, "房间");
            List<Room> singleRooms = new List<Room>();
            List<Wall> walls1 = new List<Wall>();
            List<Wall> walls2 = new List<Wall>();
            foreach (Wall wall in m_scene.getcurhouse().getWallList(true))
            {
                Wall _wallTemp = wall;
                if (ScenseBase.CalTool.GetLineLength(_wallTemp.getStartpoint(), oldpt1) < 0.1)
                {
                    if (!walls1.Contains(_wallTemp) && _wallTemp != curwall)
                    {
                        _wallTemp.Y_StartOrEnd = true;
                        _wallTemp.Y_StarOrEnd_Point = _wallTemp.getEndpoint();
                        walls1.Add(_wallTemp);
                    }
                    foreach (Room room in single.getRoomsByWall(_wallTemp))
                    {
                        if (!singleRooms.Contains(room))
                        {
                            singleRooms.Add(room);
                        }
                    }
                }
                else if (ScenseBase.CalTool.GetLineLength(_wallTemp.getEndpoint(), oldpt1) < 0.1)
                {
                    if (!walls1.Contains(_wallTemp) && _wallTemp != curwall)
                    {
                        _wallTemp.Y_StartOrEnd = false;
                        _wallTemp.Y_StarOrEnd_Point = _wallTemp.getStartpoint();
                        walls1.Add(_wallTemp);
                    }
                    foreach (Room room in single.getRoomsByWall(_wallTemp))
                    {
                        if (!singleRooms.Contains(room))
                        {
                            singleRooms.Add(room);
                        }
                    }
                }
                // Checked separately from the start, so a wall touching both old ends ends up in
                // both lists.
                if (ScenseBase.CalTool.GetLineLength(_wallTemp.getStartpoint(), oldpt2) < 0.1)
                {
                    if (!walls2.Contains(_wallTemp) && _wallTemp != curwall)
                    {
                        _wallTemp.Y_StartOrEnd = true;
                        _wallTemp.Y_StarOrEnd_Point = _wallTemp.getEndpoint();
                        walls2.Add(_wallTemp);
                    }
                    foreach (Room room in single.getRoomsByWall(_wallTemp))
                    {
                        if (!singleRooms.Contains(room))
                        {
                            singleRooms.Add(room);
                        }
                    }
                }
                else if (ScenseBase.CalTool.GetLineLength(_wallTemp.getEndpoint(), oldpt2) < 0.1)
                {
                    if (!walls2.Contains(_wallTemp) && _wallTemp != curwall)
                    {
                        _wallTemp.Y_StartOrEnd = false;
                        _wallTemp.Y_StarOrEnd_Point = _wallTemp.getStartpoint();
                        walls2.Add(_wallTemp);
                    }
                    foreach (Room room in single.getRoomsByWall(_wallTemp))
                    {
                        if (!singleRooms.Contains(room))
                        {
                            singleRooms.Add(room);
                        }
                    }
                }
            }
            // If either end would not move, only the floors are refreshed and false is returned.
            if (oldpt1 == newpt1)
            {
                YYF_ReCalGround(singleRooms);
                return false;
            }
            if (oldpt2 == newpt2)
            {
                YYF_ReCalGround(singleRooms);
                return false;
            }
            // The neighbours' current triples are saved before the helpers below change their
            // endpoints.
            foreach (Wall wall in walls1)
            {
                wall.setfirstpoint();
                wall.setlastpoint();

            }
            foreach (Wall wall in walls2)
            {
                wall.setfirstpoint();
                wall.setlastpoint();
            }
            PointH newcurstart = new PointH();
            PointH newcurend = new PointH();
            PointH newcenter1 = new PointH();
            // The new start depends on how many neighbours meet there. None keeps the translated
            // point. One is extended or cut to the moved line (YYFMoveWallCount11). Two use the
            // crossing of the two neighbours (YYFMoveWallCount12). Three or more use the nearest
            // pair on either side of the wall's direction (YYFMoveWallCount13).
            if (walls1.Count == 0)
            {
                newcurstart = newpt1;
            }
            else if (walls1.Count == 1)
            {
                newcurstart = YYFMoveWallCount11(walls1[0], newpt1, newpt2, mousepoint, cur);
            }
            else if (walls1.Count == 2)
            {
                newcurstart = YYFMoveWallCount12(curwall, oldpt1, walls1, newpt1, newpt2, mousepoint, cur);
            }
            else if (walls1.Count >= 3)
            {
                float jiaoandu = ScenseBase.CalTool.GetLineAngle(oldpt1, oldpt2);
                newcurstart = YYFMoveWallCount13(mousepoint, cur, curwall, oldpt1, walls1, newpt1, newpt2, jiaoandu);
            }

            if (walls2.Count == 0)
            {
                newcurend = newpt2;
            }
            else if (walls2.Count == 1)
            {
                newcurend = YYFMoveWallCount11(walls2[0], newpt1, newpt2, mousepoint, cur);
            }
            else if (walls2.Count == 2)
            {
                newcurend = YYFMoveWallCount12(curwall, oldpt2, walls2, newpt1, newpt2, mousepoint, cur);
            }
            else if (walls2.Count >= 3)
            {
                float jiaoandu = ScenseBase.CalTool.GetLineAngle(oldpt2, oldpt1);
                newcurend = YYFMoveWallCount13(mousepoint, cur, curwall, oldpt1, walls2, newpt1, newpt2, jiaoandu);
            }
            // The endpoints are set last, then the floors are refreshed and the attached objects
            // shifted by the start's displacement.
            curwall.setstartPoint(newcurstart);
            curwall.setendPoint(newcurend);
            YYF_ReCalGround(singleRooms);
            YYF_MoveObject(curwall, oldpt1);
            return true;
        }

        /// <summary>
        /// 移动墙体时重新设置周围房间
        /// </summary>
        /// <param name="rooms"></param>
        public void YYF_ReCalGround(List<Room> rooms)
        {
            #region  first val

            // First deletes every zero-length wall, such as one collapsed by a move, from the
            // current house and remembers it.
            List<Wall> delWalls = new List<Wall>();
            List<Wall> newWalls = m_scene.getWallList();
            for (int i = 0; i < newWalls.Count; i++)
            {
                float wallLength = ScenseBase.CalTool.GetLineLength(newWalls[i].getStartpoint(), newWalls[i].getEndpoint());
                if (wallLength == 0)
                {
                    if (m_scene.getcurhouse().getWallList(true).Contains(newWalls[i]))
                    {
                        delWalls.Add(newWalls[i]);
                        m_scene.getcurhouse().delObject(newWalls[i]);
                        newWalls[i] = null;
                    }
                }
            }
            #endregion

            // Each affected room drops the deleted walls and is given a copy of its remaining wall
            // list, together with its existing floor, through YYF_SetWalls.
            rooms.ForEach(item =>
            {
                List<Wall> newroomWS = new List<Wall>();
                List<ScenseBase.DrawObject> viewgrounds = m_scene.getObjList("ground");
                delWalls.ForEach(x =>
                {
                    item.getwalls().Remove(x);
                });
                item.getwalls().ForEach(x =>
                {
                    newroomWS.Add(x);
                });
                item.YYF_SetWalls(newroomWS, item.RoomGround);
            }
            );
        }

        /// <summary>
        /// 墙体平移后，墙体上的组合、门窗阳台按墙体起点的偏移量跟随平移
        /// </summary>
        /// <param name="w">平移后的墙体</param>
        /// <param name="starpoint">墙体平移前的起点</param>
        public void YYF_MoveObject(Wall w, ScenseBase.PointH starpoint)
        {
            // Shifts everything attached to w by the displacement of its start point; for example,
            // start (0,0) → (200,0) shifts by (200,0). Compose groups in the current house whose
            // N_wallid equals w's id are repositioned as well.
            float offset_x = w.getStartpoint().X - starpoint.X;
            float offset_y = w.getStartpoint().Y - starpoint.Y;
            if (m_scene.getcurhouse() != null)
            {
                long wallid = w.getObjectID();
                List<ScenseBase.DrawObject> groups = m_scene.getcurhouse().getObjList("composegroup");
                foreach (ScenseBase.DrawObject obj in groups)
                {
                    NordeRio.ComposeGroup group = (NordeRio.ComposeGroup)obj;
                    if (group.N_wallid == wallid)
                    {
                        group.ReSetPosition(offset_x, offset_y);
                    }
                }
            }
            // Each object is moved by its center and its insert point is shifted separately. The
            // object then recomputes its line and its wall rebuilds the outline.
            foreach (GARVILIO.DOOR door in w.m_doorlist)
            {
                door.Move(new ScenseBase.PointH(door.Center.X + offset_x, door.Center.Y + offset_y));
                door.insertPt.X = door.insertPt.X + offset_x;
                door.insertPt.Y = door.insertPt.Y + offset_y;
                door.lineToDoor();
                door.getWall().DoorToPts();
            }
            foreach (SymeVex.WINDOW window in w.m_windowlist)
            {
                window.Move(new ScenseBase.PointH(window.Center.X + offset_x, window.Center.Y + offset_y));
                window.insertPt.X = window.insertPt.X + offset_x;
                window.insertPt.Y = window.insertPt.Y + offset_y;
                window.lineToWindow();
                window.getWall().DoorToPts();
            }
            foreach (SelbeRio.BALCONY balcony in w.m_balconylist)
            {
                balcony.Move(new ScenseBase.PointH(balcony.Center.X + offset_x, balcony.Center.Y + offset_y));
                balcony.insertPt.X = balcony.insertPt.X + offset_x;
                balcony.insertPt.Y = balcony.insertPt.Y + offset_y;
                balcony.lineToBalcony();
                balcony.getWall().DoorToPts();
            }
        }

        /// <summary>
        /// 按新旧两点的偏移量平移本墙体上的组合、门窗阳台
        /// </summary>
        /// <param name="OldPT">旧点</param>
        /// <param name="NewPT">新点</param>
        public void YYF_MoveObject(ScenseBase.PointH OldPT, ScenseBase.PointH NewPT)
        {
            // Same as the overload above, but for this wall, with the offset NewPT − OldPT given
            // directly.
            float offset_x = 0;
            float offset_y = 0;
            offset_x = NewPT.X - OldPT.X;
            offset_y = NewPT.Y - OldPT.Y;
            if (m_scene.getcurhouse() != null)
            {
                long wallid = getObjectID();
                List<ScenseBase.DrawObject> groups = m_scene.getcurhouse().getObjList("composegroup");
                foreach (ScenseBase.DrawObject obj in groups)
                {
                    NordeRio.ComposeGroup group = (NordeRio.ComposeGroup)obj;
                    if (group.N_wallid == wallid)
                    {
                        group.ReSetPosition(offset_x, offset_y);
                    }
                }
            }
            foreach (GARVILIO.DOOR door in m_doorlist)
            {
                door.Move(new ScenseBase.PointH(door.Center.X + offset_x, door.Center.Y + offset_y));
                door.insertPt.X = door.insertPt.X + offset_x;
                door.insertPt.Y = door.insertPt.Y + offset_y;
                door.lineToDoor();
                door.getWall().DoorToPts();
            }
            foreach (SymeVex.WINDOW window in m_windowlist)
            {
                window.Move(new ScenseBase.PointH(window.Center.X + offset_x, window.Center.Y + offset_y));
                window.insertPt.X = window.insertPt.X + offset_x;
                window.insertPt.Y = window.insertPt.Y + offset_y;
                window.lineToWindow();
                window.getWall().DoorToPts();
            }
            foreach (SelbeRio.BALCONY balcony in m_balconylist)
            {
                balcony.Move(new ScenseBase.PointH(balcony.Center.X + offset_x, balcony.Center.Y + offset_y));
                balcony.insertPt.X = balcony.insertPt.X + offset_x;
                balcony.insertPt.Y = balcony.insertPt.Y + offset_y;
                balcony.lineToBalcony();
                balcony.getWall().DoorToPts();
            }
        }


        /// <summary>
        /// 墙体关联房间重复代码抽取，线段相交判断
        /// </summary>
        /// <param name="mousepoint"></param>
        /// <param name="cur"></param>
        /// <param name="curwall"></param>
        /// <returns></returns>
        private PointH YYFMoveWallCount13(PointH mousepoint, PointH cur, Wall curwall, PointH starpoint, List<Wall> PointWalls, PointH startMovePoint, PointH endMovePoint, float ang)
        {
            // For three or more neighbours at one point. Each neighbour's direction away from the
            // shared point is subtracted from ang, the moved wall's direction, and the result is
            // stored in m_anglex, which is also that wall's N_Angle.
            for (int i = 0; i < PointWalls.Count; i++)
            {
                if (PointWalls[i].Y_StartOrEnd)
                {
                    float thewallangle = ScenseBase.CalTool.GetLineAngle(PointWalls[i].getStartpoint(), PointWalls[i].getEndpoint());
                    PointWalls[i].m_anglex = ang - thewallangle;
                }
                else
                {
                    float thewallangle = ScenseBase.CalTool.GetLineAngle(PointWalls[i].getEndpoint(), PointWalls[i].getStartpoint());
                    PointWalls[i].m_anglex = ang - thewallangle;
                }
            }
            // Non-negative and negative differences are sorted ascending. With both present, the
            // nearest on each side is taken: the smallest non-negative and the largest negative.
            // If all share a sign, the smallest and largest of that group are used. Example: 0.2,
            // 1.0 and −0.5 pick 0.2 and −0.5.
            List<Wall> sidewallspluslist = PointWalls.FindAll(x => { return x.m_anglex >= 0; }).OrderBy(x => { return x.m_anglex; }).ToList();
            List<Wall> sidewallsdeletelist = PointWalls.FindAll(x => { return x.m_anglex < 0; }).OrderBy(x => { return x.m_anglex; }).ToList();
            List<Wall> sidewallstestist = new List<Wall>();
            if (sidewallspluslist.Count == 0)
            {
                sidewallstestist.Add(sidewallsdeletelist.First());
                sidewallstestist.Add(sidewallsdeletelist.Last());
            }
            else if (sidewallsdeletelist.Count == 0)
            {
                sidewallstestist.Add(sidewallspluslist.First());
                sidewallstestist.Add(sidewallspluslist.Last());
            }
            else
            {
                sidewallstestist.Add(sidewallspluslist.First());
                sidewallstestist.Add(sidewallsdeletelist.Last());
            }
            // The chosen pair is resolved as two neighbours, with isthree set so that a missing
            // crossing between them does not fall back to YYFMoveWallCount11.
            PointH newpt = YYFMoveWallCount12(curwall, starpoint, sidewallstestist, startMovePoint, endMovePoint, mousepoint, cur,true);
            return newpt;
            

        }
        /// <summary>
        /// 计算两个重复出现的参考墙线段的交点算法
        /// </summary>
        /// <param name="curwall"></param>
        /// <param name="starpoint"></param>
        /// <param name="PointWall"></param>
        /// <param name="startMovePoint"></param>
        /// <param name="endMovePoint"></param>
        /// <param name="mousepoint"></param>
        /// <param name="cur"></param>
        /// <returns></returns>
        private PointH YYFMoveWallCount12(Wall curwall, PointH starpoint, List<Wall> PointWall, PointH startMovePoint, PointH endMovePoint, PointH mousepoint, PointH cur,bool isthree=false)
        {
            // For exactly two neighbours, or the pair chosen by YYFMoveWallCount13. newPt starts
            // as the crossing of the two neighbour lines. If there is none and isthree is false,
            // each neighbour is handled as a single neighbour and the second result is returned.
            PointH newPt = new PointH();
            Wall wall1 = PointWall[0];
            Wall wall2 = PointWall[1];
            bool wall2_hasJD = ScenseBase.CalTool.YYFGet2LineCrossPt(wall1.getStartpoint(), wall1.getEndpoint(), wall2.getStartpoint(), wall2.getEndpoint(), true, ref newPt);
            if (!wall2_hasJD && !isthree)
            {
                newPt = YYFMoveWallCount11(PointWall[0], startMovePoint, endMovePoint, mousepoint, cur);
                newPt = YYFMoveWallCount11(PointWall[1], startMovePoint, endMovePoint, mousepoint, cur);
                return newPt;
            }
            PointH OWall1P = new PointH();
            PointH OWall2P = new PointH();
            // Each neighbour's line is crossed with the moved wall's line, and which of them meets
            // it decides the case below.
            bool wall1_hasjd = ScenseBase.CalTool.Get2LineCrossPt(wall1.getStartpoint(), wall1.getEndpoint(), startMovePoint, endMovePoint, true, ref OWall1P);
            bool wall2_hasjd = ScenseBase.CalTool.Get2LineCrossPt(wall2.getStartpoint(), wall2.getEndpoint(), startMovePoint, endMovePoint, true, ref OWall2P);
            float length1 = 0;
            float length2 = 0;
            //判断哪条线有交点
            if (wall1_hasjd == false && wall2_hasjd == true)
            {
                // GetClosePt with false writes a distance into length2, and zero is taken as the
                // crossing lying on wall2. In that case a new wall covers wall2's old shared end
                // up to the crossing, wall2's shared end moves to the crossing, and YYFCalRoomWall
                // sorts room membership. Otherwise a connector wall from wall2's shared end to the
                // crossing is added to curwall's rooms.
                ScenseBase.CalTool.GetClosePt(wall2.getStartpoint(), wall2.getEndpoint(), OWall2P, false, ref length2);
                if (length2 == 0)
                {
                    Wall newWall;
                    if (wall2.Y_StartOrEnd)
                    {
                        newWall = YYFAddWall(wall2.getStartpoint(), OWall2P);
                        wall2.setstartPoint(OWall2P);
                    }
                    else
                    {
                        newWall = YYFAddWall(OWall2P, wall2.getEndpoint());
                        wall2.setendPoint(OWall2P);
                    }
                    YYFCalRoomWall(curwall, wall1, wall2, newWall);
                }
                else
                {
                    Wall newWall;
                    if (wall2.Y_StartOrEnd)
                    {
                        newWall = YYFAddWall(wall2.getStartpoint(), OWall2P);
                    }
                    else
                    {
                        newWall = YYFAddWall(OWall2P, wall2.getEndpoint());
                    }
                    //房间一定是为选中状态
                    Room room = new Room(m_scene, "name");
                    List<Room> rooms = room.getRoomsByWalls(new List<Wall> { curwall });
                    foreach (Room item in rooms)
                    {
                        item.AddWall(newWall);
                    }
                }
                newPt = OWall2P;
            }
            else if (wall1_hasjd == true && wall2_hasjd == false)
            {
                // Mirror case for wall1 when only it meets the moved line.
                ScenseBase.CalTool.GetClosePt(wall1.getStartpoint(), wall1.getEndpoint(), OWall1P, false, ref length1);
                if (length1 == 0)
                {
                    Wall newWall;
                    if (wall1.Y_StartOrEnd)
                    {
                        newWall = YYFAddWall(wall1.getStartpoint(), OWall1P);
                        wall1.setstartPoint(OWall1P);
                    }
                    else
                    {
                        newWall = YYFAddWall(OWall1P, wall1.getEndpoint());
                        wall1.setendPoint(OWall1P);
                    }
                    YYFCalRoomWall(curwall, wall2, wall1, newWall);
                }
                else
                {
                    Wall newWall;
                    if (wall1.Y_StartOrEnd)
                    {
                        newWall = YYFAddWall(wall1.getStartpoint(), OWall1P);
                    }
                    else
                    {
                        newWall = YYFAddWall(OWall1P, wall1.getEndpoint());
                    }
                    //房间一定是为选中状态
                    Room room = new Room(m_scene, "name");
                    List<Room> rooms = room.getRoomsByWalls(new List<Wall> { curwall });
                    foreach (Room item in rooms)
                    {
                        item.AddWall(newWall);
                    }
                }
                newPt = OWall1P;
            }
            else
            {

                // Both neighbours meet the moved line. If exactly one crossing lies on its
                // neighbour, that neighbour is split as above and its crossing returned. If both
                // do and the crossings are equal, that point is returned. Otherwise newPt stays
                // the crossing of the two neighbours.
                ScenseBase.CalTool.GetClosePt(wall1.getStartpoint(), wall1.getEndpoint(), OWall1P, false, ref length1);
                ScenseBase.CalTool.GetClosePt(wall2.getStartpoint(), wall2.getEndpoint(), OWall2P, false, ref length2);
                //add new Wall
                if (length1 == 0 && length2 != 0)
                {
                    Wall newWall;
                    if (wall1.Y_StartOrEnd)
                    {
                        newWall = YYFAddWall(new PointH() { X = wall1.getStartpoint().X, Y = wall1.getStartpoint().Y }, OWall1P);
                        wall1.setstartPoint(OWall1P);
                    }
                    else
                    {
                        newWall = YYFAddWall(wall1.getEndpoint(), OWall1P);
                        wall1.setendPoint(OWall1P);
                    }
                    newPt = OWall1P;
                    YYFCalRoomWall(curwall, wall2, wall1, newWall);
                }
                else if(length2==0 && length1!=0)
                {
                    Wall newWall;
                    if (wall2.Y_StartOrEnd)
                    {
                        newWall = YYFAddWall(wall2.getStartpoint(), OWall2P);
                        wall2.setstartPoint(OWall2P);
                    }
                    else
                    {
                        newWall = YYFAddWall(wall2.getEndpoint(), OWall2P);
                        wall2.setendPoint(OWall2P);
                    }
                    newPt = OWall2P;
                    YYFCalRoomWall(curwall, wall1, wall2, newWall);

                }
                else if(length1==0 && length2==0)
                {
                    if ( OWall1P==OWall2P)
                    {
                        newPt = OWall2P;
                    }       
                }
            }
            return newPt;
        }
        /// <summary>
        /// 生成新房间绘制时重复墙体数据
        /// </summary>
        /// <param name="curwall"></param>
        /// <param name="NotNeed"></param>
        /// <param name="Need"></param>
        private void YYFCalRoomWall(Wall curwall, Wall NotNeed, Wall Need, Wall w)
        {
            // Adds the new wall w to the rooms found for curwall together with NotNeed, and to
            // those found for Need, skipping rooms that already hold it. It then removes w from
            // the rooms found for Need together with curwall; this runs last, so removal wins for
            // rooms matched more than once.
            Room singleRoom = new Room(m_scene, "name");
            List<Room> rooms = singleRoom.getRoomsByWalls(new List<Wall> { curwall, NotNeed });
            foreach (Room r in rooms)
            {
                if (!r.getwalls().Contains(w))
                {
                    r.AddWall(w);
                }
            }
            List<Room> rooms2 = singleRoom.getRoomsByWalls(new List<Wall> { Need });
            foreach (Room r in rooms2)
            {
                if (!r.getwalls().Contains(w))
                {
                    r.AddWall(w);
                }
            }
            List<Room> rooms3 = singleRoom.getRoomsByWalls(new List<Wall> { Need,curwall });
            foreach (Room r in rooms3)
            {
                r.getwalls().Remove(w);
            }
        }
        /// <summary>
        /// 生成一个新墙体用来计算墙体数据
        /// </summary>
        /// <param name="starpoint"></param>
        /// <param name="endpoint"></param>
        /// <returns></returns>
        private Wall YYFAddWall(PointH starpoint, PointH endpoint)
        {
            // Creates a helper wall between the two points. It clears the scene's temporary
            // objects, builds a wall in the "外墙" style with centered sides, and adds it both as a
            // temporary object and to the scene. The setters clone the points, so later changes to
            // the arguments do not affect the new wall.
            m_scene.ResetTempObject();
            Wall newwall = new Wall(m_scene, "墙");
            newwall.setstartPoint(starpoint);
            newwall.setendPoint(endpoint);
            newwall.SetWallType("外墙");
            newwall.Fill_Center_Wall();
            m_scene.AddTempObject(newwall);
            m_scene.addObject(newwall, false);
            newwall.readdobjs();
            newwall.setfirstpoint();
            newwall.setlastpoint();
            newwall.clone();
            return newwall;
        }

        /// <summary>
        /// 计算墙体共线只有一个点算法
        /// </summary>
        /// <param name="OptionWall"></param>
        /// <param name="startMovePoint"></param>
        /// <param name="endMovePoint"></param>
        /// <param name="mouse"></param>
        /// <param name="cur"></param>
        /// <returns></returns>
        private PointH YYFMoveWallCount11(Wall OptionWall, PointH startMovePoint, PointH endMovePoint, PointH mouse, PointH cur)
        {
            // If the neighbour's line meets the moved wall's line, extended, the neighbour's
            // shared end, chosen by Y_StartOrEnd, moves to the crossing, which is returned.
            PointH outpoint = new PointH();
            if (ScenseBase.CalTool.Get2LineCrossPt(OptionWall.getStartpoint(), OptionWall.getEndpoint(), startMovePoint, endMovePoint, true, ref outpoint))
            {
                if (OptionWall.Y_StartOrEnd)
                {
                    OptionWall.setstartPoint(new ScenseBase.PointH(outpoint.X, outpoint.Y));
                }
                else
                {
                    OptionWall.setendPoint(new ScenseBase.PointH(outpoint.X, outpoint.Y));
                }
            }
            else
            {
                //如果没有交点，需要新建墙体连接
                PointH startpoint = OptionWall.getStartpoint();
                PointH endpoint = OptionWall.getEndpoint();
                // 57.29577951308232 is 180/π, so the direction is in degrees.
                double nintydegree = ScenseBase.CalTool.GetLineAngle(startpoint, endpoint) * 57.29577951308232;

                // For horizontal or vertical neighbours that miss the moved line, a perpendicular
                // connector is drawn toward the cursor. Other angles get a connector from the
                // neighbour's end square to the moved line.
                if (nintydegree == 0 || Math.Round(nintydegree) == 180)
                {
                    // Example: a neighbour (0,0)-(500,0) shared at its start, with the cursor at
                    // (300,800), gets a connector (0,0)-(0,800), and (0,800) is returned. The test
                    // for 0 is exact, while the one for 180 is rounded.
                    Wall newWall;
                    if (OptionWall.Y_StartOrEnd)
                    {
                        PointH cur1 = new PointH(OptionWall.getStartpoint().X, cur.Y);
                        newWall = YYFAddWall(OptionWall.getStartpoint(), cur1);
                        outpoint = cur1;
                    }
                    else
                    {
                        PointH cur1 = new PointH(OptionWall.getEndpoint().X, cur.Y);
                        newWall = YYFAddWall(OptionWall.getEndpoint(), cur1);
                        outpoint = cur1;
                    }
                    //房间一定是为选中状态
                    Room room = new Room(m_scene, "name");
                    List<Room> rooms = room.getRoomsByWalls(new List<Wall> { OptionWall });
                    foreach (Room item in rooms)
                    {
                        if (!item.getwalls().Contains(newWall))
                        {
                            item.AddWall(newWall);
                        }
                    }
                }
                else if (Math.Round(nintydegree) == 270 || Math.Round(nintydegree) == 90)
                {
                    Wall newWall;
                    if (OptionWall.Y_StartOrEnd)
                    {
                        PointH cur1 = new PointH(cur.X, OptionWall.getStartpoint().Y);
                        newWall = YYFAddWall(OptionWall.getStartpoint(), cur1);
                        outpoint = cur1;
                    }
                    else
                    {
                        PointH cur1 = new PointH(cur.X, OptionWall.getEndpoint().Y);
                        newWall = YYFAddWall(OptionWall.getEndpoint(), cur1);
                        outpoint = cur1;
                    }
                    //房间一定是为选中状态
                    Room room = new Room(m_scene, "name");
                    List<Room> rooms = room.getRoomsByWalls(new List<Wall> { OptionWall });
                    foreach (Room item in rooms)
                    {
                        if (!item.getwalls().Contains(newWall))
                        {
                            item.AddWall(newWall);
                        }
                    }
                }
                else
                {
                    double nintyvalue = Math.Round(nintydegree, 4) * 57.3;
                    // For slanted neighbours, the connector runs from the shared end to its foot
                    // on the moved line, and that foot is returned.
                    PointH sharedpt = OptionWall.Y_StartOrEnd ? OptionWall.getStartpoint() : OptionWall.getEndpoint();
                    outpoint = ScenseBase.CalTool.GetClosePt(startMovePoint, endMovePoint, sharedpt, true);
                    Wall newWall = YYFAddWall(sharedpt, outpoint);
                    Room room = new Room(m_scene, "name");
                    List<Room> rooms = room.getRoomsByWalls(new List<Wall> { OptionWall });
                    foreach (Room item in rooms)
                    {
                        if (!item.getwalls().Contains(newWall))
                        {
                            item.AddWall(newWall);
                        }
                    }
                }
            }
            return outpoint;
        }
        private PointH YYFMoveWallCount11(Wall OptionWall, PointH startMovePoint, PointH endMovePoint, out bool isexc)
        {
            // Variant without connectors: it only moves the neighbour's shared end to the crossing
            // and reports in isexc whether a crossing was found. Without a crossing the returned
            // point is the new PointH created above.
            PointH outpoint = new PointH();
            isexc = ScenseBase.CalTool.Get2LineCrossPt(OptionWall.getStartpoint(), OptionWall.getEndpoint(), startMovePoint, endMovePoint, true, ref outpoint);
            if (isexc)
            {
                if (OptionWall.Y_StartOrEnd)
                {
                    OptionWall.setstartPoint(new ScenseBase.PointH(outpoint.X, outpoint.Y));
                }
                else
                {
                    OptionWall.setendPoint(new ScenseBase.PointH(outpoint.X, outpoint.Y));
                }
            }
            return outpoint;
        }
        /// <summary>
        /// 判断给定点是否是NaN或者是无限大
        /// </summary>
        /// <param name="Pt"></param>
        /// <returns></returns>
        public bool testPoint(PointH Pt)
        {
            // True for a NaN or infinite coordinate, the values a zero-length division in the Fill
            // methods produces. draw uses this to drop such walls.
            if (float.IsInfinity(Pt.X) || float.IsNaN(Pt.X) || float.IsInfinity(Pt.Y) || float.IsNaN(Pt.Y))
            {
                return true;
            }
            return false;
        }
        #region 删除墙体上的构件相关
        /// <summary>
        /// 删除墙体上的门窗阳台等图形对象
        /// </summary>
        public void delwallobj()
        {
            // Deletes each attached object from the current house. The wall's own lists still hold
            // them afterwards.
            foreach (GARVILIO.DOOR door in m_doorlist)
            {
                m_scene.getcurhouse().delObject(door);
            }
            foreach (SymeVex.WINDOW window in m_windowlist)
            {
                m_scene.getcurhouse().delObject(window);
            }
            foreach (SelbeRio.BALCONY balcony in m_balconylist)
            {
                m_scene.getcurhouse().delObject(balcony);
            }
        }
        /// <summary>
        /// 墙体分离所带门窗阳台分离、重组方法，门窗阳台根据墙体的起点和终点进行分组
        /// </summary>
        /// <param name="w"></param>
        public void separateobjs(Wall w)
        {
            // Shares this wall's attached objects out between this wall and w. An object goes to a
            // wall when its insert point's foot on that wall's center line lies between the wall's
            // ends (angle under 0.1 between start→foot and foot→end). An object passing both tests
            // joins both lists, and setWall leaves it pointing at w, which is tested second.
            List<GARVILIO.DOOR> newDoorList = new List<GARVILIO.DOOR>();
            foreach (GARVILIO.DOOR door in m_doorlist)
            {
                newDoorList.Add(door);
            }
            // A copy is taken first because this wall's list is cleared and then refilled from
            // that copy.
            m_doorlist.Clear();
            foreach (GARVILIO.DOOR door in newDoorList)
            {
                ScenseBase.PointH ccInsertPT = ScenseBase.CalTool.GetClosePt(getStartpoint(), getEndpoint(), door.insertPt, true);
                ScenseBase.PointH wwInstertPT = ScenseBase.CalTool.GetClosePt(w.getStartpoint(), w.getEndpoint(), door.insertPt, true);
                if (ScenseBase.CalTool.Get2LineAngle(getStartpoint(), ccInsertPT, ccInsertPT, getEndpoint()) < 0.1)
                {
                    addDoor(door);
                    door.setWall(this);
                }
                if (ScenseBase.CalTool.Get2LineAngle(w.getStartpoint(), wwInstertPT, wwInstertPT, w.getEndpoint()) < 0.1)
                {
                    w.addDoor(door);
                    door.setWall(w);
                }
            }
            List<SymeVex.WINDOW> newWindowList = new List<SymeVex.WINDOW>();
            foreach (SymeVex.WINDOW window in m_windowlist)
            {
                newWindowList.Add(window);
            }
            m_windowlist.Clear();
            foreach (SymeVex.WINDOW window in newWindowList)
            {
                ScenseBase.PointH ccInsertPT = ScenseBase.CalTool.GetClosePt(getStartpoint(), getEndpoint(), window.insertPt, true);
                ScenseBase.PointH wwInstertPT = ScenseBase.CalTool.GetClosePt(w.getStartpoint(), w.getEndpoint(), window.insertPt, true);
                if (ScenseBase.CalTool.Get2LineAngle(getStartpoint(), ccInsertPT, ccInsertPT, getEndpoint()) < 0.1)
                {
                    addWindow(window);
                    window.setWall(this);
                }
                if (ScenseBase.CalTool.Get2LineAngle(w.getStartpoint(), wwInstertPT, wwInstertPT, w.getEndpoint()) < 0.1)
                {
                    w.addWindow(window);
                    window.setWall(w);
                }
            }
            List<SelbeRio.BALCONY> newBalconyList = new List<SelbeRio.BALCONY>();
            foreach (SelbeRio.BALCONY balcony in m_balconylist)
            {
                newBalconyList.Add(balcony);
            }
            m_balconylist.Clear();
            foreach (SelbeRio.BALCONY balcony in newBalconyList)
            {
                ScenseBase.PointH ccInsertPT = ScenseBase.CalTool.GetClosePt(getStartpoint(), getEndpoint(), balcony.insertPt, true);
                ScenseBase.PointH wwInstertPT = ScenseBase.CalTool.GetClosePt(w.getStartpoint(), w.getEndpoint(), balcony.insertPt, true);
                if (ScenseBase.CalTool.Get2LineAngle(getStartpoint(), ccInsertPT, ccInsertPT, getEndpoint()) < 0.1)
                {
                    addBalcony(balcony);
                    balcony.setWall(this);
                }
                if (ScenseBase.CalTool.Get2LineAngle(w.getStartpoint(), wwInstertPT, wwInstertPT, w.getEndpoint()) < 0.1)
                {
                    w.addBalcony(balcony);
                    balcony.setWall(w);
                }
            }
            // Both outlines are rebuilt last, once every object has its wall.
            w.DoorToPts();
            DoorToPts();
        }
        public void readdobjs()
        {
            // Each attached object is removed from the current house and added back. YYFAddWall
            // calls this on a freshly built wall.
            foreach (GARVILIO.DOOR door in m_doorlist)
            {
                m_scene.getcurhouse().delObject(door);
                m_scene.getcurhouse().addObject(door);
            }
            foreach (SymeVex.WINDOW window in m_windowlist)
            {
                m_scene.getcurhouse().delObject(window);
                m_scene.getcurhouse().addObject(window);
            }
            foreach (SelbeRio.BALCONY balcony in m_balconylist)
            {
                m_scene.getcurhouse().delObject(balcony);
                m_scene.getcurhouse().addObject(balcony);
            }
        }
        #endregion
        #region 计算内面墙体填充颜色

        /// <summary>
        /// 当内墙和外墙相连时，设置填充颜色
        /// </summary>
        public void calinwallfillcolor()
        {
            // Repaints the ends of this wall where it meets an outer wall, so the joint shows the
            // outer style. isexist1 and isexist2 record whether any other wall styled "外墙" shares
            // this wall's start or end point, compared with ==.
            bool isexist1 = false;
            bool isexist2 = false;
            foreach (Wall wall in m_scene.getcurhouse().getWallList(true))
            {
                Wall _wallTemp = (Wall)wall;
                if (_wallTemp == this)
                    continue;
                if (_wallTemp.getStartpoint() == m_start && _wallTemp.getwallstyle().m_name == "外墙")
                {
                    isexist1 = true;
                }
                if (_wallTemp.getEndpoint() == m_start && _wallTemp.getwallstyle().m_name == "外墙")
                {
                    isexist1 = true;
                }
                if (_wallTemp.getStartpoint() == m_end && _wallTemp.getwallstyle().m_name == "外墙")
                {
                    isexist2 = true;
                }
                if (_wallTemp.getEndpoint() == m_end && _wallTemp.getwallstyle().m_name == "外墙")
                {
                    isexist2 = true;
                }
            }

            #region 与外线相连
            PointH wt1 = new PointH();
            PointH p11;
            PointH p22;
            p11 = ScenseBase.CalTool.GetClosePt(m_start1, m_end1, m_start2, true);
            p22 = ScenseBase.CalTool.GetClosePt(m_start2, m_end2, m_start1, true);
            if (isexist1)
            {
                // Looks for a wall whose side point coincides with one of this wall's start side
                // points. Its side line is crossed with this wall's opposite side line, and the
                // first crossing that equals the opposite side's start or lies between its ends is
                // kept; break ends the search there.
                foreach (Wall wall in m_scene.getcurhouse().getWallList(true))
                {
                    Wall _wallTemp = wall;
                    if (_wallTemp == this)
                        continue;
                    if (_wallTemp.getend1point() == m_start1 || _wallTemp.getstart1point() == m_start1)
                    {
                        PointH wt = new PointH();
                        if (ScenseBase.CalTool.Get2LineCrossPt(m_start2, m_end2, _wallTemp.getstart1point(), _wallTemp.getend1point(), true, ref wt))
                        {
                            if (wt == m_start2)
                            {
                                wt1 = wt.Clone();
                                break;
                            }
                            else if (ScenseBase.CalTool.Get2LineAngle(m_start2, wt, wt, m_end2) < 0.1)
                            {
                                wt1 = wt.Clone();
                                break;
                            }
                        }
                    }
                    if (_wallTemp.getend2point() == m_start1 || _wallTemp.getstart2point() == m_start1)
                    {
                        PointH wt = new PointH();
                        if (ScenseBase.CalTool.Get2LineCrossPt(m_start2, m_end2, _wallTemp.getstart2point(), _wallTemp.getend2point(), true, ref wt))
                        {
                            if (wt == m_start2)
                            {
                                wt1 = wt.Clone();
                                break;
                            }
                            else if (ScenseBase.CalTool.Get2LineAngle(m_start2, wt, wt, m_end2) < 0.1)
                            {
                                wt1 = wt.Clone();
                                break;
                            }
                        }
                    }

                    if (_wallTemp.getend1point() == m_start2 || _wallTemp.getstart1point() == m_start2)
                    {
                        PointH wt = new PointH();
                        if (ScenseBase.CalTool.Get2LineCrossPt(m_start1, m_end1, _wallTemp.getstart1point(), _wallTemp.getend1point(), true, ref wt))
                        {
                            if (wt == m_start1)
                            {
                                wt1 = wt.Clone();
                                break;
                            }
                            else if (ScenseBase.CalTool.Get2LineAngle(m_start1, wt, wt, m_end1) < 0.1)
                            {
                                wt1 = wt.Clone();
                                break;
                            }
                        }
                    }
                    if (_wallTemp.getend2point() == m_start2 || _wallTemp.getstart2point() == m_start2)
                    {
                        PointH wt = new PointH();
                        if (ScenseBase.CalTool.Get2LineCrossPt(m_start1, m_end1, _wallTemp.getstart2point(), _wallTemp.getend2point(), true, ref wt))
                        {
                            if (wt == m_start1)
                            {
                                wt1 = wt.Clone();
                                break;
                            }
                            else if (ScenseBase.CalTool.Get2LineAngle(m_start1, wt, wt, m_end1) < 0.1)
                            {
                                wt1 = wt.Clone();
                                break;
                            }
                        }
                    }
                }
            }

            // Fills the quadrilateral start1, start, start2, crossing with the outer-wall fill of
            // the current house style, then redraws the two edges to the crossing in that style's
            // line color and width. Drawing goes to m_g, which a draw call must already have set.
            if (isexist1)
            {
                System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
                
                PointF[] regionpoints = new PointF[4];
                regionpoints[0] = m_start1;
                regionpoints[1] = m_start;
                regionpoints[2] = m_start2;
                regionpoints[3] = wt1;
                path.AddLines(regionpoints);
                Region region = new Region(path);
                Color br = m_scene.getsysteminfo().getCurHousestyle().getWallStyle("外墙").m_wallcolor;
                SolidBrush sbr = new SolidBrush(br);
                m_g.FillRegion(sbr, region);
                //重新画边线
                Color penc = m_scene.getsysteminfo().getCurHousestyle().getWallStyle("外墙").m_linecolor;
                Single k = m_scene.getsysteminfo().getCurHousestyle().getWallStyle("外墙").m_linewidth;
                Pen p = new Pen(penc, k);
                m_g.DrawLine(p, m_start1, wt1);
                m_g.DrawLine(p, m_start2, wt1);
            }
            #endregion

            #region 与外线相连
            // Same search, fill and edge redraw for the end side, using end1, end, end2 and the
            // crossing found there.
            PointH wt2 = new PointH();
            p11 = ScenseBase.CalTool.GetClosePt(m_start1, m_end1, m_end2, true);
            p22 = ScenseBase.CalTool.GetClosePt(m_start2, m_end2, m_end1, true);
            if (isexist2)
            {
                foreach (Wall wall in m_scene.getcurhouse().getWallList(true))
                {
                    Wall _wallTemp = (Wall)wall;
                    if (_wallTemp == this)
                        continue;
                    if (_wallTemp.getend1point() == m_end1 || _wallTemp.getstart1point() == m_end1)
                    {
                        PointH wt = new PointH();
                        if (ScenseBase.CalTool.Get2LineCrossPt(m_start2, m_end2, _wallTemp.getstart1point(), _wallTemp.getend1point(), true, ref wt))
                        {

                            if (wt == m_end2)
                            {
                                wt2 = wt.Clone();
                                break;
                            }
                            else if (ScenseBase.CalTool.Get2LineAngle(m_start2, wt, wt, m_end2) < 0.1)
                            {
                                wt2 = wt.Clone();
                                break;
                            }
                        }
                    }
                    if (_wallTemp.getend2point() == m_end1 || _wallTemp.getstart2point() == m_end1)
                    {
                        PointH wt = new PointH();
                        if (ScenseBase.CalTool.Get2LineCrossPt(m_start2, m_end2, _wallTemp.getstart2point(), _wallTemp.getend2point(), true, ref wt))
                        {

                            if (wt == m_end2)
                            {
                                wt2 = wt.Clone();
                                break;
                            }
                            else if (ScenseBase.CalTool.Get2LineAngle(m_start2, wt, wt, m_end2) < 0.1)
                            {
                                wt2 = wt.Clone();
                                break;
                            }
                        }
                    }
                    if (_wallTemp.getend1point() == m_end2 || _wallTemp.getstart1point() == m_end2)
                    {
                        PointH wt = new PointH();
                        if (ScenseBase.CalTool.Get2LineCrossPt(m_start1, m_end1, _wallTemp.getstart1point(), _wallTemp.getend1point(), true, ref wt))
                        {
                            if (wt == m_end1)
                            {
                                wt2 = wt.Clone();
                                break;
                            }
                            else if (ScenseBase.CalTool.Get2LineAngle(m_start1, wt, wt, m_end1) < 0.1)
                            {
                                wt2 = wt.Clone();
                                break;
                            }
                        }
                    }
                    if (_wallTemp.getend2point() == m_end2 || _wallTemp.getstart2point() == m_end2)
                    {
                        PointH wt = new PointH();
                        if (ScenseBase.CalTool.Get2LineCrossPt(m_start1, m_end1, _wallTemp.getstart2point(), _wallTemp.getend2point(), true, ref wt))
                        {
                            if (wt == m_end1)
                            {
                                wt2 = wt.Clone();
                                break;
                            }
                            else if (ScenseBase.CalTool.Get2LineAngle(m_start1, wt, wt, m_end1) < 0.1)
                            {
                                wt2 = wt.Clone();
                                break;
                            }
                        }
                    }
                }
            }

            if (isexist2)
            {
                System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
              
                PointF[] regionpoints = new PointF[4];
                regionpoints[0] = m_end1;
                regionpoints[1] = m_end;
                regionpoints[2] = m_end2;
                regionpoints[3] = wt2;
                path.AddLines(regionpoints);
                Region region = new Region(path);
                Color br = m_scene.getsysteminfo().getCurHousestyle().getWallStyle("外墙").m_wallcolor;
                SolidBrush sbr = new SolidBrush(br);
                m_g.FillRegion(sbr, region);
                //重新画边线
                Color penc = m_scene.getsysteminfo().getCurHousestyle().getWallStyle("外墙").m_linecolor;
                Single k = m_scene.getsysteminfo().getCurHousestyle().getWallStyle("外墙").m_linewidth;
                Pen p = new Pen(penc, k);
                m_g.DrawLine(p, m_end1, wt2);
                m_g.DrawLine(p, m_end2, wt2);
            }
            #endregion
        }
        #endregion
        #region 获取墙体上的构件集合
        public List<ScenseBase.DrawObject> getwallobjs()
        {
            // Returns a new list in the order doors, windows, balconies; the objects themselves
            // are shared, not copied.
            List<ScenseBase.DrawObject> objlist = new List<ScenseBase.DrawObject>();
            foreach (GARVILIO.DOOR door in m_doorlist)
            {
                objlist.Add(door);
            }
            foreach (SymeVex.WINDOW window in m_windowlist)
            {
                objlist.Add(window);
            }
            foreach (SelbeRio.BALCONY balcony in m_balconylist)
            {
                objlist.Add(balcony);
            }
            return objlist;
        }
        #endregion


        //用来标记上次选中的墙体、构建当前选中的墙体，运用比对判断是判断上次选中的是不是同一个
        public Wall YYFMouseClickWall { get; set; }
        /// <summary>
        /// 墙体标注修改时使用的墙体操作对象
        /// </summary>
        public WallOperate YYFMouseClickWallOperate { get; set; }
        /// <summary>
        /// 墙体右侧标志绑定事件，
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [Obsolete("", true)]
        public void YYFUpWallShowTextBox(object sender, KeyEventArgs e)
        {
            // On Enter, the typed length becomes this wall's length by moving the clicked wall
            // along the dominant axis; draw type 1 adds the wall width to the typed value first.
            // The attribute marks this method obsolete with the error flag, so referencing it does
            // not compile; New_CalWallDim attaches New_InPutUpWall.
            if (e.KeyCode == Keys.Return)
            {
                //获取墙体中心坐标点
                PointH wallcenter = new PointH((YYFMouseClickWall.getStartpoint().X + YYFMouseClickWall.getEndpoint().X) / 2, (YYFMouseClickWall.getStartpoint().Y + YYFMouseClickWall.getEndpoint().Y) / 2);
                double oldinsert = ScenseBase.CalTool.GetLineLength(this.getStartpoint(), this.getEndpoint());
                TextBox ll = (TextBox)sender;
                try
                {
                    float newinsert = Convert.ToSingle(ll.Text);
                    if (m_scene.m_WallDrawType == 1)
                    {
                        newinsert = newinsert + this.m_wallweigth;
                    }
                    float length = (float)(newinsert - oldinsert);
                    PointH oneEIndPT;
                    PointH otherEndPT;
                    if (this.getStartpoint() == YYFMouseClickWall.getStartpoint())
                    {
                        oneEIndPT = YYFMouseClickWall.getStartpoint();
                        otherEndPT = this.getEndpoint();
                    }
                    else if (this.getEndpoint() == YYFMouseClickWall.getStartpoint())
                    {
                        oneEIndPT = YYFMouseClickWall.getStartpoint();
                        otherEndPT = this.getStartpoint();
                    }
                    else if (this.getStartpoint() == YYFMouseClickWall.getEndpoint())
                    {
                        oneEIndPT = YYFMouseClickWall.getEndpoint();
                        otherEndPT = this.getEndpoint();
                    }
                    else
                    {
                        oneEIndPT = YYFMouseClickWall.getEndpoint();
                        otherEndPT = this.getStartpoint();
                    }
                    // Whichever of the X and Y differences between the shared end and the far end
                    // is larger picks the axis, and its sign the direction in which the clicked
                    // wall's midpoint is moved by the length change.
                    float openendangle = otherEndPT.X - oneEIndPT.X;
                    float endxangle = otherEndPT.Y - oneEIndPT.Y;
                    PointH newPt = new PointH();
                    if (Math.Abs(openendangle) > Math.Abs(endxangle))
                    {
                        if (openendangle >= 0)
                        {
                            newPt = new PointH(wallcenter.X - length, wallcenter.Y);
                        }
                        else
                        {
                            newPt = new PointH(wallcenter.X + length, wallcenter.Y);
                        }
                    }
                    else
                    {
                        if (endxangle >= 0)
                        {
                            newPt = new PointH(wallcenter.X, wallcenter.Y - length);
                        }
                        else
                        {
                            newPt = new PointH(wallcenter.X, wallcenter.Y + length);
                        }
                    }
                    // YYFcalcal performs the move, and a full recalculation follows only when it
                    // reports a change.
                    bool issmile = YYFcalcal(wallcenter, newPt, YYFMouseClickWall);
                    if (issmile)
                    {
                        YYFMouseClickWallOperate.New_ReCalAllData(m_scene.getcurhouse());
                    }
                    YYFMouseClickWallOperate.redraw();
                }
                catch (Exception)
                {
                    // Any failure in parsing or moving shows the invalid-number message and clears
                    // the box.
                    MessageBox.Show("请输入合法数值");
                    ll.Clear();
                }
            }
        }

        /// <summary>
        /// 弧形墙=直线墙的绑定事
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void New_InPutUpWall(object sender, KeyEventArgs e)
        {
            // Enter handler on the length label. N_TextBoxIsUp selects what the number means: 1
            // edits a length, 2 passes a value to the WallOperate's add-wall methods, and any
            // other value does nothing.
            if (e.KeyCode == Keys.Return)
            {
                if (N_TextBoxIsUp == 1)
                {
                    if (this.N_WallType == PrisaRel.WallType.Arc_Wall)
                    {
                        TextBox ll = (TextBox)sender;
                        float newinsert;
                        if (!float.TryParse(ll.Text, out newinsert))
                            return;
                        // For arc walls the number is a distance from the chord midpoint to the
                        // new arc point, measured along the midpoint→arc point line. Values below
                        // 300 are rejected with a message.
                        if (newinsert < 300)
                        {
                            MessageBox.Show("输入数值请大于300");
                            return;
                        }
                        PointH pt = ScenseBase.CalTool.Get_PointMovePoint(this.N_Center, this.N_ArcPoint, newinsert);
                        YYFMouseClickWallOperate.New_MoveArcPoint(pt);
                    }
                    else
                    {
                        // Straight walls are handled like the side handlers but against the
                        // center-line length; for example, length 3000 and a typed 2800 give a
                        // change of −200.
                        if (YYFMouseClickWallOperate != null && YYFMouseClickWall != null && YYFMouseClickWall.N_WallType == PrisaRel.WallType.Normal_Wall)
                        {
                            m_scene.YYF_AddShowGrandPoints(null);
                            YYFMouseClickWall.New_CalCenter();
                            TextBox yyf_sb = (TextBox)sender;
                            Single yyf_new_import;
                            if (!Single.TryParse(yyf_sb.Text, out yyf_new_import))
                                return;
                            double thelen = ScenseBase.CalTool.GetLineLength(this.getStartpoint(), this.getEndpoint());
                            Single yyf_soflen = (float)(yyf_new_import - thelen);
                            float out_x = 0;
                            float out_y = 0;
                            if (Y_StartOrEnd)
                            {
                                ScenseBase.CalTool.Get_PointMovePoint(this.getEndpoint(), this.getStartpoint(), yyf_soflen, ref out_x, ref out_y);
                            }
                            else
                            {
                                ScenseBase.CalTool.Get_PointMovePoint(this.getStartpoint(), this.getEndpoint(), yyf_soflen, ref out_x, ref out_y);
                            }
                            PointH newpt = new PointH(YYFMouseClickWall.N_Center.X + out_x, YYFMouseClickWall.N_Center.Y + out_y);
                            YYFMouseClickWallOperate.YYF_NewWallMove(YYFMouseClickWall.N_Center, newpt, YYFMouseClickWall);
                            YYFMouseClickWallOperate.SetDim(YYFMouseClickWall, true);
                            m_scene.draw();
                        }
                    }
                }
                else if (N_TextBoxIsUp == 2)
                {
                    TextBox yyf_sb = (TextBox)sender;
                    Single yyf_new_vale = 0f;
                    bool sign = Single.TryParse(yyf_sb.Text, out yyf_new_vale);
                    if (sign)
                    {
                        int yyf_int = 200;
                        // The accepted range is 200 to 200000 inclusive. Isolated walls go to
                        // N_TextAdd_AlongWall and all others to N_TextAddWall.
                        if (yyf_new_vale < yyf_int || yyf_new_vale > 200000)
                        {
                            MessageBox.Show("请确保输入数值>=" + yyf_int + "或者<=200000");
                            return;
                        }
                        if (this.N_WallType == PrisaRel.WallType.Alone_Wall)
                        {
                            YYFMouseClickWallOperate.N_TextAdd_AlongWall(yyf_new_vale);
                        }
                        else
                        {
                            YYFMouseClickWallOperate.N_TextAddWall(yyf_new_vale);
                        }

                    }
                    else
                    {
                        MessageBox.Show("输入数值异常,请重新输入");
                    }
                }
            }
        }
        /// <summary>
        /// 获取墙体前后两侧点集合，用于分组使用
        /// </summary>
        /// <returns></returns>
        public List<PointH> YYF_GetWallPoint_SidePT()
        {
            // Arc walls give only their arc point. Straight walls give clones of the side points
            // in ring order start2, end2, end1, start1.
            List<PointH> pts = new List<PointH>();
            if (N_WallType == PrisaRel.WallType.Arc_Wall)
            {
                pts.Add(this.N_ArcPoint.Clone());
            }
            else
            {
                pts.Add(this.m_start2.Clone());
                pts.Add(this.m_end2.Clone());
                pts.Add(this.m_end1.Clone());
                pts.Add(this.m_start1.Clone());
            }
            return pts;
        }
        /// <summary>
        /// 获取墙体起点终点
        /// </summary>
        /// <returns></returns>
        public List<PointH> N_GetWallCenterPT()
        {
            // Returns the live center endpoints, not copies.
            List<PointH> pts = new List<PointH>();
            pts.Add(this.m_start);
            pts.Add(this.m_end);
            return pts;
        }
        /// <summary>
        /// 获取墙体所有的点集合，分组使用
        /// </summary>
        /// <returns></returns>
        public List<PointH> YYF_GetAllPoint()
        {
            // Live points in ring order start, start2, end2, end, end1, start1, going once round
            // the outline.
            List<PointH> pts = new List<PointH>();
            pts.Add(this.m_start);
            pts.Add(this.m_start2);
            pts.Add(this.m_end2);
            pts.Add(this.m_end);
            pts.Add(this.m_end1);
            pts.Add(this.m_start1);
            return pts;
        }
        /// <summary>
        /// 获取
        /// </summary>
        /// <param name="curp"></param>
        /// <returns></returns>
        public PointH YYF_GetWallStartOrPoint(PointH curp, out bool isstart)
        {
            // Matches curp by Equals against start, start1, start2, end, end1 and end2, in that
            // order. It returns the matched live point and whether it is on the start side; no
            // match gives null with isstart false.
            PointH pt = new PointH();
            if (this.m_start.Equals(curp))
            {
                isstart = true;
                pt = this.m_start;
            }
            else if (this.m_start1.Equals(curp))
            {
                isstart = true;
                pt = this.m_start1;
            }
            else if (this.m_start2.Equals(curp))
            {
                isstart = true;
                pt = this.m_start2;
            }
            else if (this.m_end.Equals(curp))
            {
                isstart = false;
                pt = this.m_end;
            }
            else if (this.m_end1.Equals(curp))
            {
                isstart = false;
                pt = this.m_end1;
            }
            else if (this.m_end2.Equals(curp))
            {
                isstart = false;
                pt = this.m_end2;
            }
            else
            {
                isstart = false;
                pt = null;
            }
            return pt;
        }
        /// <summary>
        /// 获取 
        /// </summary>
        /// <param name="curp"></param>
        /// <returns></returns>
        public bool YYF_GetWallStartOrPoint(PointH curp)
        {
            // Same search, returning only the side. false also means no match, so this overload
            // cannot tell the end side from no match.
            bool isstart=false;
            if (this.m_start.Equals(curp))
            {
                isstart = true;
            }
            else if (this.m_start1.Equals(curp))
            {
                isstart = true;
            }
            else if (this.m_start2.Equals(curp))
            {
                isstart = true;
            }
            else if (this.m_end.Equals(curp))
            {
                isstart = false;
            }
            else if (this.m_end1.Equals(curp))
            {
                isstart = false;
            }
            else if (this.m_end2.Equals(curp))
            {
                isstart = false;
            }
            return isstart;
        }
        public int YYF_GetWallStartOrPoint(PointH curp, bool isnew)
        {
            // Same search as a three-way result: 0 for the start side, 1 for the end side, −1 for
            // no match.
            int isstart = -1;
            if (this.m_start.Equals(curp))
            {
                isstart = 0;
            }
            else if (this.m_start1.Equals(curp))
            {
                isstart = 0;
            }
            else if (this.m_start2.Equals(curp))
            {
                isstart = 0;
            }
            else if (this.m_end.Equals(curp))
            {
                isstart = 1;
            }
            else if (this.m_end1.Equals(curp))
            {
                isstart = 1;
            }
            else if (this.m_end2.Equals(curp))
            {
                isstart = 1;
            }
            return isstart;
        }
        /// <summary>
        /// 获取墙体中心点
        /// </summary>
        /// <param name="curp"></param>
        /// <returns></returns>
        public PointH YYF_GetWallCenterPoint(PointH curp)
        {
            // Maps any of the three start-side points to the start center point and any end-side
            // point to the end center point. It returns the live point, or null when nothing
            // matches.
            PointH pt = new PointH();
            if (this.m_start.Equals(curp))
            {
                pt = this.m_start;
            }
            else if (this.m_start1.Equals(curp))
            {
                pt = this.m_start;
            }
            else if (this.m_start2.Equals(curp))
            {
                pt = this.m_start;
            }
            else if (this.m_end.Equals(curp))
            {
                pt = this.m_end;
            }
            else if (this.m_end1.Equals(curp))
            {
                pt = this.m_end;
            }
            else if (this.m_end2.Equals(curp))
            {
                pt = this.m_end;
            }
            else
            {
                pt = null;
            }
            return pt;
        }


        #region 删除墙体
        /// <summary>
        /// 删除当前墙体
        /// </summary>
        public override void Delete()
        {
            // Removes the wall through WallOperate, then recalculates the walls at both former
            // ends. Clones are passed so that later changes to this wall's points do not affect
            // those calls. Finally everything is recalculated.
            WallOperate wo = new WallOperate(m_scene);
            wo.delwall(this);
            wo.PointWallreCal(this.m_start.Clone());
            wo.PointWallreCal(this.m_end.Clone());
            wo.ReCalAll();
        }

      
        #endregion

        #region
        /// <summary>
        /// 获取墙体的门列表
        /// </summary>
        /// <returns></returns>
        public List<GARVILIO.DOOR> New_GetDoorList()
        {
            // Returns the live list, so a caller changing it changes the wall.
            return m_doorlist;
        }
        /// <summary>
        /// 获取墙体阳台列表
        /// </summary>
        /// <returns></returns>
        public List<SelbeRio.BALCONY> New_GetBalconyList()
        {
            // Returns the live balcony list, not a copy.
            return m_balconylist;
        }
        /// <summary>
        /// 获取墙体窗户列表
        /// </summary>
        /// <returns></returns>
        public List<SymeVex.WINDOW> New_GetWindowList()
        {
            // Returns the live window list, not a copy.
            return m_windowlist;
        }
        #endregion

        #region 对象详情相关方法

        internal void New_GetDetailValue(PointH pt)
        {
            //获取点击对象
            m_scene.New_ClickMessage.optype = ClassName;
            System.Drawing.RectangleF yyfhittest = this.getRect();
            m_scene.New_ShowEleBar(new PointH(yyfhittest.X, yyfhittest.Y));

            m_scene.New_ClickMessage.Y_OptName = "墙";
            m_scene.New_ClickMessage.Y_N_Name = "墙";
            m_scene.New_ClickMessage.Y_N_Pid3D = getObjectID().ToString();//墙体对象的ID
            m_scene.New_ClickMessage.Y_N_Kuan = wallwidth;//墙体宽度
            float thelen = (float)(ScenseBase.CalTool.GetLineLength(getStartpoint(), getEndpoint()));//墙体长度
            m_scene.New_ClickMessage.Y_N_Sheng = thelen;
            m_scene.New_ClickMessage.Y_N_Gao = this.wallheight;//墙体高度
            ScenseBase.PointH yyfpoint = ScenseBase.CalTool.GetPointCenter(getStartpoint(), getEndpoint());//墙体中间坐标
            m_scene.New_ClickMessage.Y_N_X = yyfpoint.X;
            m_scene.New_ClickMessage.Y_N_Y = yyfpoint.Y;
            m_scene.New_ClickMessage.Y_N_Z = this.m_elev;
            m_scene.New_ClickMessage.Y_N_XAng = 0;
            m_scene.New_ClickMessage.Y_N_YAng = 0;
            m_scene.New_ClickMessage.Y_N_ZAng = Convert.ToSingle((ScenseBase.CalTool.GetLineAngle(getStartpoint(), getEndpoint())) * 180 / Math.PI);
            m_scene.New_ClickMessage.N_WallType = N_WallType.ToString();
            Cal_Skb(m_scene.New_ClickMessage);
        }

        #region 踢脚线和墙裙
        public void Cal_Skb(ScenseBase.New_ClickRetMessage message)
        {
            // Makes sure entries for edges 1 and 2, the two long sides, exist; missing ones
            // default to present with the scene's skirting height. The values are then copied into
            // the message. Heights are stored as text and read back with Convert.ToSingle, which
            // uses the current culture.
            Show_Sbk = true;
            if (!this.skb_isExist.ContainsKey("item_1")) { this.skb_isExist.Add("item_1", "1"); this.skb_Height.Add("item_1", m_scene.m_SkbHeight.ToString()); }
            if (!this.skb_isExist.ContainsKey("item_2")) { this.skb_isExist.Add("item_2", "1"); this.skb_Height.Add("item_2", m_scene.m_SkbHeight.ToString()); }
            message.Y_Wall_Skb_Exist1 = this.skb_isExist["item_1"];
            message.Y_Wall_Skb_Height1 = Convert.ToSingle(this.skb_Height["item_1"]);
            message.Y_Wall_Skb_Exist2 = this.skb_isExist["item_2"];
            message.Y_Wall_Skb_Height2 = Convert.ToSingle(this.skb_Height["item_2"]);

        }

        public void Cal_Skb(float value)
        {
            // Sets every stored skirting height to value, but only for keys item_1 up to
            // item_Count. For example, with keys item_1 and item_3, Count is 2 and only item_1
            // changes.
            for (int i = 0; i < this.skb_Height.Count; i++)
            {
                string _pro = "item_" + (i + 1);
                if (this.skb_Height.Keys.Contains(_pro))
                {
                    this.skb_Height[_pro] = value.ToString();
                }
            }
        }
        public void Set_Skb(ScenseBase.New_ClickRetMessage message)
        {
            // Takes the edited values back from the message, overwriting or adding the entries for
            // edges 1 and 2, and clears Show_Sbk.
            Show_Sbk = false;
            this.skb_isExist["item_1"] = message.Y_Wall_Skb_Exist1;
            this.skb_Height["item_1"] = message.Y_Wall_Skb_Height1.ToString();
            this.skb_isExist["item_2"] = message.Y_Wall_Skb_Exist2;
            this.skb_Height["item_2"] = message.Y_Wall_Skb_Height2.ToString();
        }
        #endregion



        private string New_SelectImgPath(string info)
        {

            // info is a comma-separated list of key=value parts, and the parts containing
            // PartsNumber and PicPath are used. The image is looked for as a .jpg under the app's
            // product\maps, then under webbase\files, then as a .png in a folder named after the
            // opened file without its extension. If none exists and a PicPath is given, a download
            // is requested and an empty path is returned.
            var list = info.Split(',').ToList();
            string PartsNumber = list.Where(c => c.Contains("PartsNumber")).FirstOrDefault();
            string urlpath = list.Where(c => c.Contains("PicPath")).FirstOrDefault();
            string picturePath = "";

            if (PartsNumber != null)
            {
                PartsNumber = PartsNumber.Split('=')[1];
                string filePath = m_scene.getAppPath() + "\\product\\maps\\" + PartsNumber + ".jpg";
                string filePath2 = m_scene.getAppPath() + "\\webbase\\files\\" + PartsNumber + ".jpg";

                string filePath3 = m_scene.New_OpenFilePath;
                // An empty opened-file path leaves filePath3 empty, and File.Exists returns false
                // for it.
                if (filePath3 != "")
                {
                    string folder = filePath3.Substring(0, filePath3.LastIndexOf('.'));
                    filePath3 = folder + "\\" + PartsNumber + ".png";
                }
                var issmile = System.IO.File.Exists(filePath);
                var issmile2 = System.IO.File.Exists(filePath2);
                var issmile3 = System.IO.File.Exists(filePath3);
                if (issmile)
                {
                    picturePath = filePath;
                }
                else if (issmile2)
                {
                    picturePath = filePath2;
                }
                else if (issmile3)
                {
                    picturePath = filePath3;
                }
                else
                {
                    if (urlpath != null)
                    {
                        urlpath = urlpath.Split('=')[1];
                        m_scene.N_Paramets.SetDownFilePath("贴图", urlpath, PartsNumber, "normal");
                    }
                }
            }
            return picturePath;
        }

        #region 重新计算数据
        /// <summary>
        /// 重新计算圆心
        /// </summary>
        /// <returns></returns>
        public PointH New_CalCenter()
        {
            // Writes the midpoint into the existing N_Center object, so anyone holding N_Center
            // sees the update, and returns it.
            ScenseBase.PointH cpt = ScenseBase.CalTool.GetPointCenter(this.getStartpoint(), this.getEndpoint());
            this.N_Center.X = cpt.X;
            this.N_Center.Y = cpt.Y;
            return N_Center;
        }
        /// <summary>
        /// 计算是弧形墙体
        /// </summary>
        /// <param name="arcPT"></param>
        public void New_CalThisIsArc(PointH arcPT)
        {
            // Only copies the coordinates; the circle is not refit. New_ReCal_Arc_Wall is needed
            // for that.
            this.N_ArcPoint.X = arcPT.X;
            this.N_ArcPoint.Y = arcPT.Y;
        }
        #endregion
        #endregion
        /// <summary>
        /// 点击对象在点击点打断操作
        /// </summary>
        /// <returns></returns>
        public List<Wall> N_SplicThisWall()
        {
            // Splits the wall into pieces between openings. With doors, N_GetDoorToWallPTs gives
            // triples in wall order, and each group of six, a start triple followed by an end
            // triple, becomes one clone. For example, one door gives 12 points and two pieces:
            // wall start to door start, and door end to wall end. Each piece gets half the height,
            // this wall as parent and a new id.
            List<Wall> walls = new List<Wall>();
            if (this.New_GetDoorList().Count > 0)
            {
                List<PointH> pts = N_GetDoorToWallPTs();

                for (int i = 0; i < pts.Count; i = i + 6)
                {
                    Wall wall = (Wall)this.clone();
                    PointH pt1 = pts[i];
                    PointH pt2 = pts[i + 1];
                    PointH pt3 = pts[i + 2];
                    PointH pt4 = pts[i + 3];
                    PointH pt5 = pts[i + 4];
                    PointH pt6 = pts[i + 5];
                    wall.setstart1point(pt3);//外侧下
                    wall.setstart2point(pt1);//外侧上
                    wall.setstartPoint(pt2);//中间左
                    wall.setend1point(pt6);//内侧下
                    wall.setend2point(pt4);//内侧上
                    wall.setendPoint(pt5);//中间右
                    wall.wallheight = wall.wallheight / 2.0f;
                    wall.N_ParentId = this.getObjectID();
                    long yyfhttt = m_scene.getNewID();
                    wall.setObjID(yyfhttt);

                    walls.Add(wall);

                }
            }
            else
            {
                // Without doors the result is a single clone at half height, with this wall as
                // parent and a new id.
                Wall wall = (Wall)this.clone();
                wall.wallheight = wall.wallheight / 2.0f;
                wall.N_ParentId = this.getObjectID();
                long yyfhttt = m_scene.getNewID();
                wall.setObjID(yyfhttt);
                walls.Add(wall);
            }
            return walls;
        }
        public List<PointH> N_GetDoorToWallPTs()
        {
            // Same splice as DoorToPts, but for doors only and into a new list, so m_doorpts is
            // not touched. A wall without doors gives an empty list.
            List<PointH> doorpts = new List<PointH>();
            if (m_doorlist.Count <= 0)
            {
                //没有门窗直接返回墙体
                return doorpts;
            }

            doorpts.Add(m_start2.Clone());
            doorpts.Add(m_start.Clone());
            doorpts.Add(m_start1.Clone());
            doorpts.Add(m_end2.Clone());
            doorpts.Add(m_end.Clone());
            doorpts.Add(m_end1.Clone());

            int startIndex = 0;//指示要剔除的点中第一个点的下标
            int endIndex = 0; //指示要剔除的点中最后一个点的下标
            for (int doorCount = 0; doorCount < m_doorlist.Count; doorCount++)
            {
                for (int i = 0; i < doorpts.Count - 3; i = i + 3)
                {
                    float startnum = ScenseBase.CalTool.GetLineLength(doorpts[1], doorpts[i + 1]);
                    float startDist = ScenseBase.CalTool.GetLineLength(doorpts[1], m_doorlist[doorCount].startPt);
                    float endDist = ScenseBase.CalTool.GetLineLength(doorpts[1], m_doorlist[doorCount].endPt);
                    float endnum = ScenseBase.CalTool.GetLineLength(doorpts[1], doorpts[i + 4]);
                    if (startDist >= startnum && startDist <= endnum)
                    {
                        startIndex = i;
                    }
                    if (endDist >= startnum && endDist <= endnum)
                    {
                        endIndex = i;
                    }
                }
                if (startIndex % 2 == 0 && endIndex % 2 == 0)
                {
                    for (int i = 0; i < (endIndex - startIndex) / 3; i++)
                    {
                        doorpts.RemoveAt(startIndex + 3);
                        doorpts.RemoveAt(startIndex + 3);
                        doorpts.RemoveAt(startIndex + 3);
                    }
                    doorpts.Insert(startIndex + 3, m_doorlist[doorCount].getstart2point().Clone());
                    doorpts.Insert(startIndex + 4, m_doorlist[doorCount].startPt.Clone());
                    doorpts.Insert(startIndex + 5, m_doorlist[doorCount].getstart1point().Clone());
                    doorpts.Insert(startIndex + 6, m_doorlist[doorCount].getend2point().Clone());
                    doorpts.Insert(startIndex + 7, m_doorlist[doorCount].endPt.Clone());
                    doorpts.Insert(startIndex + 8, m_doorlist[doorCount].getend1point().Clone());
                }
                else if (startIndex % 2 == 0 && endIndex % 2 != 0)
                {
                    for (int i = 0; i < (endIndex - startIndex) / 3; i++)
                    {
                        doorpts.RemoveAt(startIndex + 3);
                        doorpts.RemoveAt(startIndex + 3);
                        doorpts.RemoveAt(startIndex + 3);
                    }
                    doorpts.Insert(startIndex + 3, m_doorlist[doorCount].getstart2point().Clone());
                    doorpts.Insert(startIndex + 4, m_doorlist[doorCount].startPt.Clone());
                    doorpts.Insert(startIndex + 5, m_doorlist[doorCount].getstart1point().Clone());
                }
                else if (startIndex % 2 != 0 && endIndex % 2 == 0)
                {
                    for (int i = 0; i < (endIndex - startIndex) / 3; i++)
                    {
                        doorpts.RemoveAt(startIndex + 3);
                        doorpts.RemoveAt(startIndex + 3);
                        doorpts.RemoveAt(startIndex + 3);
                    }
                    doorpts.Insert(startIndex + 3, m_doorlist[doorCount].getend2point().Clone());
                    doorpts.Insert(startIndex + 4, m_doorlist[doorCount].endPt.Clone());
                    doorpts.Insert(startIndex + 5, m_doorlist[doorCount].getend1point().Clone());
                }
                else if (startIndex % 2 != 0 && endIndex % 2 != 0)
                {
                    for (int i = 0; i < (endIndex - startIndex) / 3; i++)
                    {
                        doorpts.RemoveAt(startIndex + 3);
                        doorpts.RemoveAt(startIndex + 3);
                        doorpts.RemoveAt(startIndex + 3);
                    }
                }
            }
            return doorpts;
        }

    }
}
