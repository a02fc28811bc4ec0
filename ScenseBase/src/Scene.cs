using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text.RegularExpressions;

using System.IO;
using System.Reflection;
using ElteRel;
using VelviTro;
using DormeRel;
using BridaTro;
using SolbeNex;

using System.Drawing.Drawing2D;
using PrisaRel;
using BrileZo;
namespace ScenseBase
{
    /// <summary>
    /// 場景類
    /// 保存整個場景所有對象
    /// </summary>
    public class Scene : IScene
    {

        /// <summary>
        /// Type names indexed by position. Order matters wherever a class is identified by its
        /// index here.
        /// </summary>
        public static String[] classnames = {"noObject","wall","room","window","door","balcony","floor","house","text"
                                            ,"textline","model","SuspendedCeiling","decorativerib",
	                                        "ceilinghole","composegroup"
	                                        };
        public static float PI = 3.14159265f;
        #region 新变量

        /// <summary>
        /// Identity colour matrix except the alpha row, which scales alpha to 0.9. savemap uses it
        /// through m_imgAttributes to draw the watermark at 90% of its own opacity.
        /// </summary>
        private float[][] m_ptsArray = { new float[] {1, 0, 0, 0, 0},
                                           new float[] {0, 1, 0, 0, 0},
                                           new float[] {0, 0, 1, 0, 0},
                                           new float[] {0, 0, 0, 0.9F, 0},
                                           new float[] {0, 0, 0, 0, 1}};

        public ImageAttributes m_imgAttributes = null;
        public Graphics New_Small_Grap;
        public BaseOperate m_curOperate;
        protected Graphics m_g;
        /// <summary>
        /// Same as m_ptsArray, but alpha is scaled to 0.5. A pixel at alpha 255 is drawn at about
        /// 128.
        /// </summary>
        public float[][] n_backimgcolor = { new float[] {1, 0, 0, 0, 0},
                                           new float[] {0, 1, 0, 0, 0},
                                           new float[] {0, 0, 1, 0, 0},
                                           new float[] {0, 0, 0, 0.5F, 0},
                                           new float[] {0, 0, 0, 0, 1}
                                          };
        public ImageAttributes n_backAttributes = null;
        #endregion

        public bool N_NowSaveOption = false;

        private Dictionary<string, BaseOperate> m_opratelist;
        public Dictionary<string, Dictionary<string, string>> N_OtherInfos = new Dictionary<string, Dictionary<string, string>>();
        private List<DrawObject> m_objs;
        private List<DrawObject> m_Selectedobjs;

        private List<DrawObject> m_TempObjs;

        private List<DrawObject> m_CopyObjs;

        private systeminfo m_systeminfo;
        public String New_OpenFilePath = "";
        public Draw_Colors draw_Color = new Draw_Colors();
        public List<DrawObject> New_ExceptionObject = new List<DrawObject>();
        public bool New_ShowInsertBackImg = false;

        /// <summary>
        /// 放弃使用
        /// </summary>
        [Obsolete("放弃使用")]
        public Form m_mainFrom = null;

        /// <summary>
        /// 绘图界面
        /// </summary>
        public Panel m_drawpanel = null;
        public Panel New_Small_Panel = null;
        protected Bitmap New_Samll_Bitmap = null;


        public PointH N_SmallMap_3DCameraPT = new PointH();
        public PointH N_SmallMap_3DTargetPT = new PointH();
        public float N_SmallMap_3DAngle = 0;
        public float N_SmallMap_ClipDis = 0;
        public bool N_SmallMap_3DIsShowCamer = false;

        /// <summary>
        /// 平移xy
        /// </summary>
        public PointH N_SmallMap_PinYiPT = new PointH();

        /// <summary>
        /// 鼠标状态
        /// </summary>
        public Cursor N_MouseCursorType = Cursors.Default;

        /// <summary>
        /// 模式 0编辑模式 1设计模式
        /// </summary>
        public int N_DesignMode = 0;

        /// <summary>
        /// 下下来的 dom 版本 赋新值 2 从 3dmvc 过来的 3
        /// </summary>
        public int N_Cx3dVersion = 0;

        /// <summary>
        /// 参数设置 填充
        /// </summary>
        public TabControl m_tabControlRight = null;

        /// <summary>
        /// 参数 集合 
        /// </summary>
        public Parameter N_Paramets = new Parameter();

        /// <summary>
        /// 新版点击控件之后 返回的值
        /// </summary>
        public New_ClickRetMessage New_ClickMessage = new New_ClickRetMessage();

        /// <summary>
        /// 自动生成房间相关数据
        /// </summary>
        public New_CreateRoomData New_CreateRoom = new New_CreateRoomData();


        #region 场景变量
        /// <summary>
        /// 规则测量   规则测量起点
        /// </summary>
        private PointH YYF_RuleStart = null;

        /// <summary>
        /// 规则测量    规则测量终点
        /// </summary>
        private PointH YYF_RuleEnd = null;

        /// <summary>
        /// 规则测量 显示图形
        /// </summary>
        private GraphicsPath YYF_RuleGraph = new GraphicsPath();
        protected Bitmap m_map = null;
        protected DrawObject m_curObject = null;
        private BaseOperate m_houseOperate = null;
        private House m_curhouse = null;
        #region 旧的绘图系统相关
        /// <summary>
        /// 二维方案编号 不使用
        /// </summary>
        public string m_buildsn = "";

        /// <summary>
        /// 房间高度
        /// </summary>
        public float m_floorheigth = 3000.0f;

        /// <summary>
        /// 踢脚线高度
        /// </summary>
        public float m_SkbHeight = 100f;

        /// <summary>
        /// 复式
        /// </summary>
        private bool m_isDuplex = false;

        /// <summary>
        /// 主视图样式
        /// </summary>
        private string m_houseStyle = "剖面";


        private OP_STATE m_opstate = OP_STATE.OBJ_EIDT_HOUSEROOM;
        public long m_nAddObject = 0;
        protected string m_AppPath = "";
        /// <summary>
        ///  文件版本 默认为2  新生成为2 旧文件识别为1   
        /// </summary>
        public string m_fileversion = "2";


        #endregion

        #region 绘图相关
        /// <summary>
        /// 缩大倍数
        /// </summary>
        private float m_scale = 0.0125f;

        private float New_showscale = 1;
        /// <summary>
        /// 场景图形尺寸 以场景单位1500mm为单位
        /// </summary>
        protected SizeF m_WindowSize = new SizeF(1500, 1500);
        /// <summary>
        /// 图片大小 长宽为场景单位为单位
        /// </summary>
        protected Size m_ScenseSize = new Size(1500, 1500);
        /// <summary>
        /// 场景尺寸mm 数值为m_ScenseSize的实际尺寸
        /// </summary>
        public SizeF m_ScenseMMSize = new Size(1500, 1500);
        /// <summary>
        /// 场景尺寸和m_ScenseMMSize的比值  应保存放大
        /// </summary>
        protected float m_Scensemmrate = 1.0f;
        /// <summary>
        /// 场景背景色
        /// </summary>
        private Color m_backColor = Color.White;
        /// <summary>
        /// These switches are ints, not bools. They are saved and loaded as integers in SenceSelf,
        /// so a type change would break existing files.
        /// </summary>
        private int m_Adsorption = 1;
        private int m_Orthogonal = 0;
        private int m_showAngle = 1;


        /// <summary>
        /// 显示网格
        /// </summary>
        private int m_showGrid = 1;

        private int m_AdsorptionWall = 1;


        private Up_State m_UpState = Up_State.UP_ADD;
        private CYNENORGrid m_grid = null;
        #endregion


        private String m_projectfilename = "";
        private XmlElement m_extra = null;


        /// <summary>
        /// Screen DPI, replaced from the live Graphics in setSeceseSize. Every screen/mm conversion
        /// divides by these values, so they must be non-zero.
        /// </summary>
        private float m_dptX = 96;
        private float m_dptY = 96;

        private bool m_isMoveSence = false;
        /// <summary>
        /// 整个场景移动量 默认为0
        /// </summary>
        public PointH New_MoveSencePos = new PointH(0, 0);
        /// <summary>
        /// 點擊屏幕的座標
        /// </summary>
        public PointH m_HitMoveSencePos = new PointH(0, 0);

        private bool m_GridAdsorption = false;

        private bool m_checkBoxTextLine = true;
        private bool m_checkBoxArealText = true;
        private bool m_checkBoxFruniture = true;

        private RectangleF m_selectRect = new RectangleF();

        private DrawObject m_Compass = null;

        /// <summary>
        /// 背景水印
        /// </summary>
        private Bitmap m_water = null;
        #endregion

        public Scene()
        {
            m_curOperate = null;

            m_g = null;
            m_opratelist = new Dictionary<string, BaseOperate>();
            m_objs = new List<DrawObject>();
            m_Selectedobjs = new List<DrawObject>();
            m_TempObjs = new List<DrawObject>();

            m_CopyObjs = new List<DrawObject>();

            m_grid = new CYNENORGrid(this, "Grid");
            m_systeminfo = new systeminfo(this);


            // Build the two ImageAttributes once here, so drawing calls reuse them instead of
            // rebuilding a ColorMatrix each time.
            ColorMatrix cm = new ColorMatrix(m_ptsArray);
            m_imgAttributes = new ImageAttributes();
            m_imgAttributes.SetColorMatrix(cm, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);

            ColorMatrix cm1 = new ColorMatrix(n_backimgcolor);
            n_backAttributes = new ImageAttributes();
            n_backAttributes.SetColorMatrix(cm1, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
        }
        #region  字段操作
        ~Scene()
        {

        }

        public int Right
        {
            get { return m_systeminfo.m_rigth; }
        }

        public bool isUpdownLeftRight
        {
            get { return m_UpdownLeftRight; }
        }
        public bool bShowRoomName
        {
            get{return m_bShowRoomName;}
            set{m_bShowRoomName = value;}
        }

        /// <summary>
        /// True as soon as any top-level house reports data. With no house it is false.
        /// </summary>
        public bool havedata()
        {

            List<DrawObject> Thishouse = getObjList("house");
            // The loop casts to House; getObjList("house") only returns objects whose ClassName is
            // "house".
            foreach (House obj in Thishouse)
            {
                if (obj.havedata()) return true;

            }
            return false;
        }

        //是否锁住墙体尺寸
        private bool m_bLockWall = false;
        public bool bLockWall
        {
            get { return m_bLockWall; }
            set { m_bLockWall = value; }
        }
        private bool m_isSelsecGroup = false;
        public bool isSelsecGroup
        {
            get { return m_isSelsecGroup; }
            set { m_isSelsecGroup = value; }
        }


        private bool m_bShowGround = true;
        public bool isShowGround
        {
            get { return m_bShowGround; }
            set { m_bShowGround = value; }
        }


        private bool m_bTestbackMapLength = false;
        public bool bTestbackMapLength
        {
            get { return m_bTestbackMapLength; }
            set { m_bTestbackMapLength = value; }
        }

        /// <summary>
        ///  背景图片角度
        /// </summary>
        private float m_backMapAngle = 0;
        public float backMapAngle
        {
            get { return m_backMapAngle; }
            set
            {
                m_backMapAngle = value;
                // Changing the angle rebuilds the grid bitmap, so the new angle shows on the next
                // draw.
                m_grid.CreateMap();
            }
        }

        /// <summary>
        ///  背景图片缩放比例
        /// </summary>
        private float m_backMapScale = 1;
        public float backMapScale
        {
            get { return m_backMapScale; }
            set
            {
                m_backMapScale = value;
                // A negative scale falls back to 1. Zero passes through unchanged.
                if (m_backMapScale < 0)
                {
                    m_backMapScale = 1;
                }
                m_grid.CreateMap();
            }
        }
        public float m_testbackmapLength = 2000;
        private PointH m_testMappos1 = null;
        private PointH m_testMappos2 = null;
        private PointH m_Mouse_MovePos = null;
        private PointH m_buttonDownPos = null;
        private bool m_bShowRoomName = true;
        public bool isShowWaterMap
        {
            get { return m_ShowWaterMap; }
            set { m_ShowWaterMap = value; }
        }
        public bool isShowBackMap
        {
            get { return m_bshowbackmap; }
            set
            {
                m_bshowbackmap = value;
                m_grid.CreateMap();
            }
        }
        public String backMapPath
        {
            get { return m_backMapPath; }
            set { m_backMapPath = value; }
        }
        public String m_ArealName = "小区名";
        public String m_HouselName = "户型名称";
        public String m_HouselType = "户型格局";
        public float m_UserAreal = 0;
        public float m_Areal = 0;
        private bool m_ShowWaterMap = false;

        /// <summary>
        /// 背景图片路径
        /// </summary>
        private String m_backMapPath = "";
        private bool m_bshowbackmap = false;

        public bool m_Handleareal = true;
        public bool m_HandleUserareal = true;
        public bool m_isNativteHouse = false;
        public string m_NativteFaterName = "";
        public string m_SaveName = "";
        public bool m_isRoomSelect = false;
        public string m_HouseName = "新建方案";

        /// <summary>
        /// Compares computed areas with stored ones. It only prompts for a value whose Handle flag
        /// is false, and only overwrites when the user answers Yes.
        /// </summary>
        public void CalAllAreal()
        {
            WallOperate op = (WallOperate)getOperateror("WallOperate");
            float walei = 0;
            float disarearl = 0;
            walei = op.CalAreaSize(ref disarearl);
            if (m_Areal != walei || m_UserAreal != disarearl)
            {
                if (!m_Handleareal)
                {
                    if (m_Areal != walei)
                    {
                        if (MessageBox.Show("建筑面积不相等，计算为" + walei.ToString() + " 输入为" + m_Areal.ToString() + "是否采用计算数值？", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            m_Areal = walei;
                        }
                    }
                }

                if (!m_HandleUserareal)
                {
                    if (m_UserAreal != disarearl)
                    {
                        if (MessageBox.Show("使用面积不相等，计算为" + disarearl.ToString() + " 输入为" + m_UserAreal.ToString() + "是否采用计算数值？", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            m_UserAreal = disarearl;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 拷贝选择的物体
        /// </summary>
        public void Copy()
        {
            // The clipboard is emptied even when nothing qualifies, so a later Paste pastes
            // nothing.
            m_CopyObjs.Clear();

            // Only models and texts of the current house are copied, and only in house-room edit
            // mode. Clones are stored so later edits to the originals do not change the copies.
            if (OpState == OP_STATE.OBJ_EIDT_HOUSEROOM)
            {
                if (m_curhouse != null)
                {

                    foreach (DrawObject obj in m_curhouse.getSelectObectList())
                    {
                        if (obj.ClassName == "model" || obj.ClassName == "text")
                            m_CopyObjs.Add(obj.clone());
                    }
                }
            }
        }
        /// <summary>
        /// 粘帖物体
        /// </summary>
        public void Paste(PointH pos)
        {
            if (m_CopyObjs.Count < 0)
            {
                return;
            }

            // The centre of the copied group's bounding box is moved onto pos, which keeps the
            // objects' relative layout. For example, copies spanning (0,0)-(2000,1000) pasted at
            // (5000,5000) are centred at (5000,5000).
            RectangleF selectrect = cal.getRect(m_CopyObjs);
            PointH center = new PointH(selectrect.X + selectrect.Width / 2, selectrect.Y + selectrect.Height / 2);
            foreach (DrawObject obj in m_CopyObjs)
            {
                // Each paste clones again, so repeated pastes are independent of each other and of
                // the clipboard.
                DrawObject newobj = obj.clone();
                newobj.Move(center, pos);

                addObject(newobj);
            }
        }

        public void testbackmap()
        {
            FormBackMap form = new FormBackMap();
            form.setScene(this);
            form.Show();
        }


        public void loadbackmap(String strpath)
        {
            m_grid.loadbackmap(strpath);
        }

        public RectangleF getRect()
        {
            // Bounding box of all top-level objects, including the compass.
            RectangleF selectRect = cal.getRect(m_objs);

            return selectRect;
        }

        /// <summary>
        /// 获取选中框的大小位置
        /// </summary>
        /// <returns></returns>
        public RectangleF getSelectRect()
        {
            m_selectRect = cal.getRect(m_Selectedobjs);
            return m_selectRect;
        }

        /// <summary>
        /// 新加临时变量
        /// </summary>
        /// <param name="obj"></param>
        public void AddTempObject(DrawObject obj)
        {
            // Duplicates are ignored, so an object is drawn at most once from the temp list.
            if (!m_TempObjs.Contains(obj))
            {
                m_TempObjs.Add(obj);
            }
        }
        /// <summary>
        /// 清除临时变量
        /// </summary>
        public void ResetTempObject()
        {
            // Text lines leave their edit box and add flag switched off before the list is
            // cleared. Otherwise the box would stay visible after the line is gone.
            foreach (DrawObject obj in m_TempObjs)
            {
                if (obj.ClassName == "textline")
                {
                    TextLine temp = (TextLine)(obj);
                    temp.showtxt.Visible = false;
                    temp.m_IsAddTxtLine = false;
                }
            }
            m_TempObjs.Clear();
        }
        public bool checkBoxTextLine
        {
            get { return m_checkBoxTextLine; }
            set { m_checkBoxTextLine = value; }
        }


        public bool GridAdsorption
        {
            get { return m_GridAdsorption; }
            set { m_GridAdsorption = value; }
        }

        public bool checkBoxFruniture
        {
            get { return m_checkBoxFruniture; }
            set { m_checkBoxFruniture = value; }
        }
        public bool checkBoxArealText
        {
            get { return m_checkBoxArealText; }
            set { m_checkBoxArealText = value; }
        }
        public bool isMoveSence
        {
            get { return m_isMoveSence; }
            set { m_isMoveSence = value; }
        }

        public PointH GetGridPos(PointH inpos)
        {
            return m_grid.GetGridPos(inpos);
        }
        public Up_State UpState
        {
            get
            {
                return m_UpState;
            }
            set
            {
                // Every assignment stores UP_MODIFY, whatever value is passed.
                m_UpState = Up_State.UP_MODIFY;
            }
        }

        public CYNENORGrid grid
        {
            get { return m_grid; }
        }
        public String projectfilename
        {
            get
            {
                return m_projectfilename;
            }
            set
            {
                m_projectfilename = value;
            }
        }
        public float sceenscale
        {
            set
            {
                m_scale = value;
            }
            get
            {
                return m_scale;
            }
        }


        //根据外部类名获取操作类名
        public string getOpClassName(string outclassname)
        {

            // "house" is matched case-insensitively and handled here, because the house operator
            // is created in code rather than listed as a plugin. All other names go to systeminfo
            // with the original casing.
            string newclassname = outclassname.ToLower();
            if (newclassname == "house")
            {
                return "HouseOperate";
            }
            else
            {
                return m_systeminfo.getOpClassName(outclassname);
            }
        }

        public int AdsorptionWall
        {
            get { return m_AdsorptionWall; }
            set { m_AdsorptionWall = value; }
        }

        public int Adsorption
        {
            get { return m_Adsorption; }
            set { m_Adsorption = value; }
        }
        public int Orthogonal
        {
            get { return m_Orthogonal; }
            set { m_Orthogonal = value; }
        }

        public int showAngle
        {
            get { return m_showAngle; }
            set { m_showAngle = value; }
        }
        public int showGrid
        {
            get { return m_showGrid; }
            set { m_showGrid = value; m_grid.CreateMap(); }
        }
        public OP_STATE OpState
        {
            get { return m_opstate; }
            set { m_opstate = value; }
        }
        public void setHouseStype(String strStyle)
        {
            if (strStyle == "")
            {
                return;
            }
            m_houseStyle = strStyle;
            HouseStyle stype = m_systeminfo.getHoueStyle(strStyle);
            // Models keep their own look. Every other object gets the new style before the redraw.
            foreach (DrawObject obj in m_objs)
            {
                if (obj.ClassName == "model")
                {

                }
                else
                    obj.ChangeStyle(stype);
            }
            draw();
        }
        public List<House> gethouselist()
        {
            List<House> retlist = new List<House>();

            foreach (DrawObject obj in m_objs)
            {
                if (obj.gettype() == Object_Type.OBJ_HOUSE)
                {
                    retlist.Add((House)obj);
                }
            }

            return retlist;
        }

        /// <summary>
        /// Gathers one class from inside every house. getObjList below only looks at top-level
        /// objects.
        /// </summary>
        public List<DrawObject> getsubObjList(string classname)
        {
            List<DrawObject> retlist = new List<DrawObject>();

            foreach (DrawObject obj in m_objs)
            {
                if (obj.ClassName == "house")
                {
                    House tobj = (House)(obj);
                    List<DrawObject> subobjlist = tobj.getObjList(classname);
                    if (subobjlist.Count > 0)
                        retlist.AddRange(subobjlist);
                }
            }
            return retlist;
        }
        public List<DrawObject> getObjList(String classname)
        {
            List<DrawObject> retlist = new List<DrawObject>();

            foreach (DrawObject obj in m_objs)
            {
                if (obj.ClassName == classname)
                {
                    retlist.Add(obj);
                }
            }

            return retlist;
        }

        public systeminfo getsysteminfo()
        {
            return m_systeminfo;
        }

        public Color BackColor
        {
            get
            {
                return m_backColor;
            }
            set { m_backColor = value; }
        }

        public String getAppPath()
        {
            return m_AppPath;
        }
        /// <summary>
        /// Pre-increment: after a reset (counter 0) the first id handed out is 1.
        /// </summary>
        public long getNewID()
        {
            m_nAddObject++;
            return m_nAddObject;
        }
        public void setcurhouse(House curhouse)
        {

            // The reference is replaced only when it differs.
            if (m_curhouse != curhouse)
                m_curhouse = curhouse;
        }
        public House getcurhouse()
        {
            return m_curhouse;
        }
        /// <summary>
        /// Top-level objects are searched first, then the current house. An id present in both
        /// returns the top-level object.
        /// </summary>
        public DrawObject GetObjectByID(long id)
        {
            DrawObject ret = null;

            foreach (DrawObject obj in m_objs)
            {
                if (obj.getObjectID() == id)
                {
                    return obj;
                }
            }

            if (m_curhouse != null)
            {
                return m_curhouse.GetObjectByID(id);
            }
            return ret;
        }

        /// <summary>
        /// Restores every scene setting to its new-plan default and empties the object and
        /// selection lists. Operators and plugins are kept.
        /// </summary>
        private void resetdata()
        {
            //新变量
            m_buildsn = "";
            m_ArealName = "小区名";
            m_HouselName = "户型名称";
            m_HouselType = "户型格局";
            m_UserAreal = 0;
            m_Areal = 0;
            m_ShowWaterMap = false;
            checkBoxArealText = true;
            New_showscale = 1;
            bLockWall = false;
            isSelsecGroup = false;
            m_backMapPath = "";
            m_bshowbackmap = false;
            m_backMapScale = 1;
            m_testbackmapLength = 2000;
            m_bTestbackMapLength = false;
            m_testMappos1 = null;
            m_testMappos2 = null;
            m_Mouse_MovePos = null;
            m_bShowGround = true;
            bShowRoomName = true;
            m_NativteFaterName = "";
            m_isNativteHouse = false;
            m_SaveName = "";



            m_Adsorption = 1;
            m_Orthogonal = 0;
            m_showAngle = 1;
            m_showGrid = 1;
            m_grid.reset();
            New_SetAngle(false);
            New_ShowInsertBackImg = false;


            m_AdsorptionWall = 1;
            GridAdsorption = false;

            //旧变量
            m_objs.Clear();
            m_Selectedobjs.Clear();
            // The scene origin is placed at the window centre in mm. A new plan therefore starts
            // with (0,0) in the middle of the view.
            float x = ScreenXtoMM(m_WindowSize.Width / 2);
            float y = ScreenYtoMM(m_WindowSize.Height / 2);

            New_MoveSencePos = new PointH(x, y);
            m_HitMoveSencePos.X = 0;
            m_HitMoveSencePos.Y = 0;
            m_curObject = null;

            HouseStyle houstyle = m_systeminfo.getCurHousestyle();
            if (houstyle == null)
            {
                m_houseStyle = "剖面";
            }
            else
            {
                m_houseStyle = houstyle.m_name;
            }
            // Called for its effect on systeminfo; the return value is discarded.
            m_systeminfo.getHoueStyle(m_houseStyle);

            m_backColor = m_systeminfo.m_backColor;
            m_floorheigth = m_systeminfo.m_floorheigth;
            m_isDuplex = false;
            m_opstate = OP_STATE.OBJ_EIDT_HOUSEROOM;

            m_nAddObject = 0;

            m_curhouse = null;
            YYF_ShowGrandPoints.Clear();
            // finshEnd switches back to the "Operator" operation, so the operators must already be
            // registered when a reset runs.
            finshEnd();
            init();
        }
        /// <summary>
        /// 全部重置，不包括二级
        /// </summary>
        private void reset()
        {
            resetdata();
            Set_HiddenRectangle();
            m_TempObjs.Clear();
            setcuroperate("Operator");
            ActCommand("finishmove");

        }
        public void setfloorheigth(float floorheigth)
        {
            m_floorheigth = floorheigth;
        }
        public float getfloorheigth()
        {
            return m_floorheigth;
        }

        /// <summary>
        /// 复制前 取消其他墙体计算用的墙体数据
        /// </summary>
        /// <param name="nolists"></param>
        /// <returns></returns>
        public List<Wall> getNoSelfWallList(List<Wall> nolists)
        {
            List<Wall> list = new List<Wall>();

            if (m_curhouse != null)
            {
                return m_curhouse.getNoSelfWallList(nolists);
            }

            return list;
        }
        public List<Wall> getWallList()
        {
            List<Wall> list = new List<Wall>();

            if (m_curhouse != null)
            {
                return m_curhouse.getWallList(true);
            }

            return list;
        }
        public void setDuplexCheck(bool bDuplex)
        {
            m_isDuplex = bDuplex;
        }
        public bool getDuplexCheck()
        {
            return m_isDuplex;
        }
        /// <summary>
        /// 设置显示样式  动态加载使用
        /// </summary>
        public HouseStyle getcurHouseStyle()
        {
            HouseStyle curstyle = m_systeminfo.getCurHousestyle();

            return curstyle;
        }
        public String gethouseStyle()
        {
            return m_houseStyle;
        }
        /// <summary>
        /// 设置操作状态  物体或户型和空间操作
        /// </summary>
        /// <param name="opstate"></param>
        public void setopstate(OP_STATE opstate)
        {
            m_opstate = opstate;
        }
        public OP_STATE getopstate()
        {
            return m_opstate;
        }

        /// <summary>
        /// Identity conversion; FacttoScreen below is the one that applies m_Scensemmrate.
        /// </summary>
        public float ScreentoFact(float l)
        {
            return l;
        }

        public float FacttoScreen(float l)
        {
            // Divides by the saved mm rate. With rate 2, a length of 1000 becomes 500.
            float ret = l / m_Scensemmrate;

            return ret;
        }

        /// <summary>
        /// 增加指南针
        /// </summary>
        private void addCompass()
        {
            // The state is switched temporarily while the furniture operator creates the compass,
            // then restored.
            OP_STATE oldstate = m_opstate;
            m_opstate = OP_STATE.OBJ_HOUSE_ALL;
            BaseOperate op = getOperateror("FurnitureOperate");
            String retstr = "Compass;" + m_AppPath + "\\Compass.png";
            op.ActCommand(retstr);
            m_Compass = op.CurBaseObj;
            m_opstate = oldstate;
            // The bottom-left corner of the window, in screen pixels, converted to scene
            // coordinates, so the compass starts at that corner of the view.
            PointH p = new PointH(0, m_WindowSize.Height);
            p = ScreentoScene(p);
            if (m_Compass != null)
            {
                m_Compass.Move(p);
                m_Compass.scale(0.47244f);
            }
        }



        /// <summary>
        /// 重设初始条件
        /// </summary>
        public void resetRoom()
        {
            // Only the floor height is pushed into the current house on OK. The form itself writes
            // the other values through setScene.
            FormNewProject newform = new FormNewProject();
            newform.setScene(this);
            if (newform.ShowDialog() == DialogResult.OK)
            {
                if (m_curhouse != null)
                {
                    m_curhouse.setfloorheigth(m_floorheigth);
                }
            }
        }
        /// <summary>
        /// 镜像户型
        /// </summary>
        public void HouseMierror(Mirror_Type mi)
        {
            // The mirror flag toggles on each call. Mirroring twice returns the plan to its native
            // state.
            YYF_AddShowGrandPoints(null);
            if (!m_isNativteHouse)
            {
                m_isNativteHouse = true;
                setNativeName(m_SaveName);
            }
            else
            {
                m_isNativteHouse = false;
            }
            List<House> Thishouse = new List<House>();
            RectangleF selectrect = new RectangleF();
            bool fristrect = true;
            foreach (DrawObject obj in m_objs)
            {
                if (obj.gettype() == Object_Type.OBJ_HOUSE)
                {
                    House tempobj = (House)(obj);
                    Thishouse.Add(tempobj);
                    RectangleF temp = tempobj.getRect();
                    if (fristrect)
                    {
                        selectrect = temp;
                        fristrect = false;
                    }
                    else
                    {
                        selectrect = cal.tworectoOne(selectrect, temp);
                    }
                }
            }
            // All houses are mirrored about the centre of their combined bounding box, so several
            // houses keep their layout relative to each other.
            PointH Center = new PointH();

            Center.X = selectrect.X + selectrect.Width / 2;
            Center.Y = selectrect.Y + selectrect.Height / 2;
            for (int i = 0; i < Thishouse.Count; i++)
            {
                Thishouse[i].mirror(Center, mi);
            }
            draw();
        }
        /// <summary>
        /// 旋转户型
        /// </summary>
        /// <param name="fangle"></param>
        public void HouseRate(float fangle)
        {
            // Degrees to radians: 90 becomes about 1.5708. Every house rotates about the centre of
            // the combined box of all houses.
            fangle = fangle / 180f * PI;

            List<House> Thishouse = new List<House>();
            RectangleF selectrect = new RectangleF();
            bool fristrect = true;
            foreach (DrawObject obj in m_objs)
            {
                if (obj.gettype() == Object_Type.OBJ_HOUSE)
                {
                    House tempobj = (House)(obj);
                    Thishouse.Add(tempobj);
                    RectangleF temp = tempobj.getRect();
                    if (fristrect)
                    {
                        selectrect = temp;
                        fristrect = false;
                    }
                    else
                    {
                        selectrect = cal.tworectoOne(selectrect, temp);
                    }
                }
            }

            PointH Center = new PointH();
            Center.X = selectrect.X + selectrect.Width / 2;
            Center.Y = selectrect.Y + selectrect.Height / 2;
            for (int i = 0; i < Thishouse.Count; i++)
            {
                Thishouse[i].rotatebypos(Center, fangle);
            }
            draw();

        }
        /// <summary>
        /// 弹出缩放设置
        /// </summary>
        public void rattionHouse()
        {
            FormHouseRation formrattion = new FormHouseRation(this);
            formrattion.Show();
        }
        #region 文件操作类
        /// <summary>
        /// 设定默认新建条件
        /// </summary>
        /// <returns></returns>
        public bool newProject()
        {
            FormNewProject newform = new FormNewProject();
            newform.setScene(this);
            projectfilename = "";
            reset();
            m_curhouse = (House)m_houseOperate.instanceobject();
            m_curhouse.setfloorheigth(m_floorheigth);
            m_curhouse.Set_N_HouseGUID();
            addObject(m_curhouse);
            addCompass();
            return true;
        }

        #endregion
        /// <summary>
        /// 作图接口
        /// </summary>
        public void indraw()
        {
            // An index loop over the live list. Draw calls must not add objects to m_objs while it
            // runs.
            for (int i = 0; i < m_objs.Count(); i++)
            {
                DrawObject temp = m_objs[i];
                temp.draw();
            }
            foreach (DrawObject obj in m_TempObjs)
            {
                obj.draw();
            }

        }


        /// <summary>
        /// 查出是否有异常窗或门
        /// </summary>
        /// <returns></returns>
        public DOORWINDOW_STATE checkWindowndDooor()
        {
            DOORWINDOW_STATE ret = DOORWINDOW_STATE.noDOORnoWINDOW;
            foreach (DrawObject obj in m_objs)
            {
                if (obj.ClassName.Contains("house"))
                {
                    House wall = (House)obj;
                    DOORWINDOW_STATE state = wall.checkWindowndDooor();
                    if (state > ret)
                    {
                        ret = state;
                    }
                    // Returns as soon as one house has no doors or windows, without checking the
                    // rest.
                    if (state == DOORWINDOW_STATE.noDOORnoWINDOW)
                    {//不存在门窗
                        return ret;
                    }
                }
            }
            return ret;
        }
        /// <summary>
        /// 刷新当前场景 同时刷新子列表
        /// </summary>
        public void draw()
        {
            // Shared lock with the field obj, so draw calls do not overlap on m_g.
            lock (obj)
            {
                {
                    if (m_g == null) { return; }
                    m_g.SmoothingMode = SmoothingMode.HighQuality;
                    m_g.Clear(BackColor);
                    // Translate first, then scale. A scene point p lands at p*New_showscale +
                    // New_MoveSencePos (in mm), the same mapping as ScenetoScreen.
                    m_g.TranslateTransform(New_MoveSencePos.X, New_MoveSencePos.Y);
                    m_g.ScaleTransform(New_showscale, New_showscale);
                    // Background grid, grid/back image, then objects. Everything drawn after
                    // indraw lies on top of the plan.
                    New_DrawGridLines(m_g);
                    m_grid.draw();

                    indraw();


                    if (YYF_ShowGrandPoints.Count != 0)
                    {
                        foreach (PointH ttt in YYF_ShowGrandPoints)
                        {
                            YYF_DrawSmallPoint_1(ttt, 50);
                        }
                    }

                    if (isShowWallAngle)
                    {
                        String wallang = Math.Round(endAng, 0).ToString();
                        PointH ptTemp = new PointH(DraWallAngle.X + DraWallAngle.Width / 4, DraWallAngle.Y + DraWallAngle.Height / 4);
                        if (New_ShowAng_IsShowTxt)
                        {
                            if (!m_drawpanel.Controls.Contains(New_ShowAng_TxtBox))
                            {
                                m_drawpanel.Controls.Add(New_ShowAng_TxtBox);
                                New_ShowAng_TxtBox.Width = 25;
                                // The KeyUp handler is attached only when the box is first added
                                // to the panel, so Enter creates the wall once per press.
                                New_ShowAng_TxtBox.KeyUp += (x, y) =>
                                {
                                    if (y.KeyData == Keys.Enter)
                                    {
                                        setcuroperate("WallOperate");
                                        ActCommand("CreateWallByAngle");
                                        m_drawpanel.Focus();
                                        New_ShowAng_TxtBox.Visible = false;
                                    }
                                };
                            }
                            New_ShowAng_TxtBox.Visible = true;
                            var tt = ScenetoScreen(ptTemp);
                            New_ShowAng_TxtBox.Location = new Point((int)tt.X, (int)tt.Y);
                            New_ShowAng_TxtBox.Text = wallang;
                        }
                        else
                        {
                            New_ShowAng_TxtBox.Visible = false;
                            m_g.DrawString(wallang, new Font("黑体", 12), new SolidBrush(Color.Red), ptTemp);
                        }
                        // Both angles are rounded to whole degrees. A zero start or sweep angle
                        // then skips the arc.
                        endAng = Convert.ToSingle(Math.Round(endAng));
                        startAng = Convert.ToSingle(Math.Round(startAng));
                        if (startAng != 0 && endAng != 0)
                        {
                            m_g.DrawArc(PageScaleHelper.ScalePen(m_g, new Pen(Color.FromArgb(27, 122, 252), 75)), DraWallAngle, startAng, endAng);
                        }

                    }
                    if (YF_AddFirstPoint != null)
                    {
                        YYF_DrawSmallPoint_1(YF_AddFirstPoint, 80);
                    }
                    if (XLine != 0)
                    {
                        m_g.DrawLine(new Pen(Color.FromArgb(75, 255, 255)), new PointF(XLine, -25000), new PointF(XLine, 25000));
                    }
                    if (YLine != 0)
                    {
                        m_g.DrawLine(new Pen(Color.FromArgb(75, 255, 255)), new PointF(-20000, YLine), new PointF(100000, YLine));
                    }
                    if (HoldPoint != null && HoldPoint.Count != 0)
                    {
                        GraphicsPath tem = new GraphicsPath();
                        tem.AddLines(HoldPoint.ToArray());
                        m_g.FillPath(new SolidBrush(Color.White), tem);
                        m_g.DrawLine(PageScaleHelper.ScalePen(m_g, new Pen(Color.FromArgb(27, 122, 252), 100) { EndCap = LineCap.ArrowAnchor }), Hold_StartPT, Hold_EndPT);
                        tem.Dispose();
                    }
                    if (bTestbackMapLength)
                    {
                        DrawRule();
                    }
                    // The rectangle counts as hidden when any of X, Y, Width or Height is 0. A
                    // rectangle placed exactly at x=0 or y=0 is therefore not drawn.
                    if (N_ShowRectangle.Width != 0 && N_ShowRectangle.Height != 0 && N_ShowRectangle.X != 0 && N_ShowRectangle.Y != 0)
                    {
                        m_g.DrawRectangle(PageScaleHelper.ScalePen(m_g, new Pen(Color.FromArgb(27, 122, 252), 40)), N_ShowRectangle);
                    }
                    if (N_ShowObjectNamePT.X != 0 && N_ShowObjectNamePT.Y != 0)
                    {
                        m_g.DrawString(N_ShowObjectName, new Font("宋体", 12), new SolidBrush(Color.Red), N_ShowObjectNamePT);
                    }
                    if (N_DrawRectangle && N_CtrlDownPoint != null && N_CtrlMovePoint != null)
                    {
                        var ret = N_GetRectangleF(N_CtrlDownPoint, N_CtrlMovePoint);
                        if (ret.X != 0 && ret.Y != 0 && ret.Width != 0 && ret.Height != 0)
                        {
                            var tp = PageScaleHelper.ScalePen(m_g, new Pen(Color.FromArgb(27, 122, 252), 50));
                            m_g.DrawRectangle(tp, ret.X, ret.Y, ret.Width, ret.Height);
                        }
                    }
                    // The transform is reset before the bitmap is copied to the panel and the
                    // minimap is drawn.
                    m_g.ResetTransform();
                    OutScene();
                    Draw_SmallMap();
                }
            }
        }

        /// <summary>
        /// Fills the closed path through the given points in red. Fewer than one point draws
        /// nothing.
        /// </summary>
        public void ceshi_Fill(List<PointH> Y_points)
        {
            if (Y_points.Count < 1)
            {
                return;
            }
            var color = new SolidBrush(Color.Red);
            List<PointH> temp = new List<PointH>();
            foreach (var item in Y_points)
            {
                temp.Add(item);
            }
            var ret = Helper_DrawGraph.N_GetClosePath(temp, m_g, new Pen(Color.Black));
            m_g.FillPath(color, ret);
            ret.Dispose();
        }

        public void New_SetAngle(bool isShow, PointF centerPT, PointF onePT, PointF twoPT)
        {
            if (isShow)
            {
                // The angle arc sits in a 1000 mm square centred on the corner point.
                int aint = 1000;
                DraWallAngle.Width = aint;
                DraWallAngle.Height = aint;
                DraWallAngle.X = Convert.ToInt32(Math.Round((centerPT.X - aint / 2), 3));
                DraWallAngle.Y = Convert.ToInt32(Math.Round((centerPT.Y - aint / 2), 3));
                double a1 = 180 * CalTool.GetLineAngle(centerPT, onePT) / Math.PI;
                double a2 = 180 * CalTool.GetLineAngle(centerPT, twoPT) / Math.PI;
                double temp = a2 - a1;
                // Both angles are negated because GDI+ measures arcs clockwise. startAng is the
                // direction of the first wall, endAng the signed sweep to the second.
                startAng = Convert.ToSingle(-a1);
                endAng = Convert.ToSingle(-temp);
                isShowWallAngle = true;
            }
            else
            {
                isShowWallAngle = false;
            }
        }
        /// <summary>
        /// Hides the angle arc and its text box. The isShow argument is not consulted.
        /// </summary>
        public void New_SetAngle(bool isShow)
        {
            isShowWallAngle = false;
            New_ShowAng_IsShowTxt = false;
        }
        /// <summary>
        /// 设置墙体角度线
        /// </summary>
        /// <param name="allPTs"></param>
        /// <param name="lastPT"></param>
        public void New_SetAngle(List<PointH> allPTs, PointF lastPT)
        {
            // At least two points are needed: the last point is the corner and the one before it
            // gives the previous wall's direction.
            if (allPTs.Count > 1)
            {
                PointH one = allPTs[allPTs.Count - 2];
                PointH center = allPTs.Last();
                New_SetAngle(true, center, one, lastPT);
            }
            else
            {
                New_SetAngle(false);
            }
        }

        public void ClearRichBox()
        {
            m_drawpanel.Controls.RemoveByKey("housenameBox");
        }

        /// <summary>
        /// 根据两点得到矩形
        /// </summary>
        public RectangleF N_GetRectangleF(PointH N_CtrlMovePoint, PointH N_CtrlDownPoint)
        {
            // Builds a rectangle from two corners in any order. Width and height are always
            // positive; if either delta is 0, an empty rectangle is returned.
            RectangleF ret = new RectangleF();
            if (N_CtrlDownPoint != null && N_CtrlMovePoint != null)
            {
                float dx = N_CtrlMovePoint.X - N_CtrlDownPoint.X;
                float dy = N_CtrlMovePoint.Y - N_CtrlDownPoint.Y;
                float left = N_CtrlDownPoint.X;
                float top = N_CtrlDownPoint.Y;
                if (dx < 0)
                {
                    left = N_CtrlDownPoint.X + dx;
                }
                if (dy < 0)
                {
                    top = N_CtrlDownPoint.Y + dy;
                }
                if (dx != 0 && dy != 0)
                {
                    ret.X = left;
                    ret.Y = top;
                    ret.Width = Math.Abs(dx);
                    ret.Height = Math.Abs(dy);
                }
            }
            return ret;
        }

        private void New_DrawGridLines(Graphics g)
        {

            // The view extent in mm times zoom, on a 500 mm grid. For example, wid 60000 draws
            // vertical lines for i = -120 to 119.
            int wid = (int)(ScreenXtoMM(m_ScenseSize.Width) * New_showscale);
            int hei = (int)(ScreenYtoMM(m_ScenseSize.Height) * New_showscale);
            int offx = -wid / 500;
            int tox = wid / 500;
            int offy = -hei / 500;
            int toy = hei / 500;
            Pen temppen = new Pen(Color.FromArgb(236, 236, 236));
            // A 250 mm circle marks the scene origin.
            m_g.DrawEllipse(temppen, -125, -125, 250, 250);
            for (int i = offx; i < tox; i++)
            {
                m_g.DrawLine(temppen, new Point(i * 500, -hei), new Point(i * 500, hei));
            }
            for (int i = offy; i < toy; i++)
            {
                m_g.DrawLine(temppen, new Point(-wid, i * 500), new Point(wid, i * 500));
            }
        }


        private List<PointF> LinePTs = new List<PointF>();
        /// <summary>
        /// 绘制小地图
        /// </summary>
        public void Draw_SmallMap()
        {
            // A separate lock from draw, so minimap redraws from the small-map events do not
            // overlap.
            lock (smallMapLock)
            {
                New_Small_Grap.SmoothingMode = SmoothingMode.HighQuality;
                New_Small_Grap.Clear(Color.FromArgb(179, 179, 179));
                if (getcurhouse() != null)
                {
                    RectangleF wallRect = getcurhouse().m_allwallRect;
                    if (wallRect.Width != 0 && wallRect.Height != 0)
                    {
                        int w = (int)ScreenXtoMM(New_Samll_Bitmap.Width);
                        int h = (int)ScreenYtoMM(New_Samll_Bitmap.Height);
                        // The house box is fitted with 1000 mm of margin (500 per side). The
                        // smaller axis ratio is used so the whole box fits, and the base page
                        // scale 0.0125 is multiplied by it.
                        float a_w = wallRect.Width + 1000f;
                        float a_h = wallRect.Height + 1000f;
                        float m_x = w / a_w;
                        float m_y = h / a_h;
                        float m_x1 = 0, m_y1 = 0;
                        if (m_x <= m_y)
                        {
                            New_Small_Grap = PageScaleHelper.SetPageScale(New_Samll_Bitmap, New_Small_Grap, (float)(m_x * 0.0125));
                            m_x1 = w / m_x;
                            m_y1 = h / m_x;
                        }
                        else
                        {
                            New_Small_Grap = PageScaleHelper.SetPageScale(New_Samll_Bitmap, New_Small_Grap, (float)(m_y * 0.0125));
                            m_x1 = w / m_y;
                            m_y1 = h / m_y;
                        }
                        // The origin offset centres the house in the panel. It is kept in
                        // N_SmallMap_PinYiPT so clicks can be mapped back by New_GetSmallMapPt.
                        float x = wallRect.X - (m_x1 - a_w) / 2 - 500;
                        float y = wallRect.Y - (m_y1 - a_h) / 2 - 500;
                        N_SmallMap_PinYiPT = new PointH(x, y);
                        New_Small_Grap.TranslateTransform(-x, -y);
                    }
                }


                for (int i = 0; i < m_objs.Count(); i++)
                {
                    DrawObject temp = m_objs[i];
                    temp.New_DrawSmallMap(New_Small_Grap, new PointH());
                }
                if (N_SmallMap_3DIsShowCamer)
                {
                    // The camera direction is turned into degrees and negated for GDI+'s clockwise
                    // arcs. The 6000 mm pie is centred on the camera and spans the view angle.
                    float t_An = -CalTool.GetLineAngle(N_SmallMap_3DCameraPT, N_SmallMap_3DTargetPT) / PI * 180f;
                    New_Small_Grap.DrawPie(new Pen(Color.FromArgb(1, 135, 250)), N_SmallMap_3DCameraPT.X - 3000, N_SmallMap_3DCameraPT.Y - 3000, 6000, 6000, t_An - N_SmallMap_3DAngle / 2, N_SmallMap_3DAngle);
                    New_Small_Grap.FillPie(new SolidBrush(Color.FromArgb(130, 1, 135, 250)), N_SmallMap_3DCameraPT.X - 3000, N_SmallMap_3DCameraPT.Y - 3000, 6000, 6000, t_An - N_SmallMap_3DAngle / 2, N_SmallMap_3DAngle);
                    New_Small_Grap.DrawEllipse(new Pen(Color.FromArgb(1, 135, 200)), N_SmallMap_3DCameraPT.X - 200, N_SmallMap_3DCameraPT.Y - 200, 400, 400);
                    New_Small_Grap.DrawEllipse(new Pen(Color.FromArgb(1, 135, 200)), N_SmallMap_3DTargetPT.X - 200, N_SmallMap_3DTargetPT.Y - 200, 400, 400);
                    // The clipping triangle is drawn only for clip distances above 100 mm.
                    if (N_SmallMap_ClipDis > 100)
                    {
                        double halfAngle = Convert.ToDouble(N_SmallMap_3DAngle / 2) * Math.PI / 180;
                        float dx = N_SmallMap_3DTargetPT.X - N_SmallMap_3DCameraPT.X;
                        float dy = N_SmallMap_3DTargetPT.Y - N_SmallMap_3DCameraPT.Y;
                        double viewAngle = Math.Atan2(dy, dx);
                        // Dividing by cos(half angle) makes the triangle edges end on a plane at
                        // the clip distance. With a 90° view and a clip of 1000, each edge is
                        // about 1414 mm long.
                        float edgeLength = Convert.ToSingle(((double)N_SmallMap_ClipDis) / Math.Cos(halfAngle));
                        float dx1 = Convert.ToSingle(edgeLength * Math.Cos(viewAngle - halfAngle));
                        float dy1 = Convert.ToSingle(edgeLength * Math.Sin(viewAngle - halfAngle));
                        PointF pt1 = new PointF(N_SmallMap_3DCameraPT.X + dx1, N_SmallMap_3DCameraPT.Y + dy1);
                        float dx2 = Convert.ToSingle(edgeLength * Math.Cos(viewAngle + halfAngle));
                        float dy2 = Convert.ToSingle(edgeLength * Math.Sin(viewAngle + halfAngle));
                        PointF pt2 = new PointF(N_SmallMap_3DCameraPT.X + dx2, N_SmallMap_3DCameraPT.Y + dy2);
                        GraphicsPath ss = new GraphicsPath();
                        ss.AddLine(pt1, pt2);
                        ss.AddLine(pt2, N_SmallMap_3DCameraPT);
                        ss.AddLine(N_SmallMap_3DCameraPT, pt1);
                        New_Small_Grap.FillPath(new SolidBrush(Color.FromArgb(180, 1, 135, 250)), ss);
                        New_Small_Grap.DrawPath(new Pen(Color.FromArgb(1, 135, 250)), ss);
                        ss.Dispose();
                    }
                }
                New_Small_Grap.ResetTransform();
                // Draws into a buffer first, then renders to the panel in one step to avoid
                // flicker.
                BufferedGraphicsContext currentContext = BufferedGraphicsManager.Current;
                BufferedGraphics myBuffer = currentContext.Allocate(New_Small_Panel.CreateGraphics(), New_Small_Panel.DisplayRectangle);
                Graphics refg = myBuffer.Graphics;
                refg.DrawImage(New_Samll_Bitmap, 0, 0);
                myBuffer.Render();
                refg.Dispose();
                myBuffer.Dispose();
                currentContext.Dispose();

            }
        }

        /// <summary>
        /// 规则坐标自动提取
        /// </summary>
        public void AuToCalRuleLoction(string imgfilePath)
        {
            PointF ruleFirstPT, ruleEnd;
            float length;
            if (ReadOldFile.Read_HouseImgRuleData(imgfilePath, out ruleFirstPT, out ruleEnd, out length))
            {
                SizeF imgLoc = m_grid.N_GetSize();
                // The stored ruler points are image pixels from the top-left. They are shifted to
                // the image centre, converted to mm and scaled by the back-image scale.
                int X1 = (int)(ScreenXtoMM(ruleFirstPT.X - imgLoc.Width / 2) * backMapScale);
                int Y1 = (int)(ScreenYtoMM(ruleFirstPT.Y - imgLoc.Height / 2) * backMapScale);
                int X2 = (int)(ScreenXtoMM(ruleEnd.X - imgLoc.Width / 2) * backMapScale);
                int Y2 = (int)(ScreenYtoMM(ruleEnd.Y - imgLoc.Height / 2) * backMapScale);
                YYF_RuleStart = new PointH(X1, Y1);
                YYF_RuleEnd = new PointH(X2, Y2);
                YYF_RuleShowtext.Text = length.ToString();
            }
            else
            {
                // With no stored ruler, a 5000 mm horizontal ruler is centred on the origin.
                YYF_RuleStart = new PointH(-2500, 0);
                YYF_RuleEnd = new PointH(2500, 0);
                YYF_RuleShowtext.Text = "";
            }
            YYF_MoveAllToCenterByBackImg();
        }
        /// <summary>
        /// 规则坐标点数据计算
        /// </summary>
        private void CalRule()
        {
            //矩形的宽度
            int width = 200;
            // The ruler body is a band 200 wide around the start-end line.
            float dis = (float)CalTool.GetLineLength(YYF_RuleStart, YYF_RuleEnd);
            PointH v = CalTool.Cal_LineCenterPoint(YYF_RuleStart, YYF_RuleEnd, width);
            List<PointF> pts = new List<PointF>()
            {
                new PointF(YYF_RuleStart.X-v.X,YYF_RuleStart.Y+v.Y),
                new PointF(YYF_RuleEnd.X-v.X,YYF_RuleEnd.Y+v.Y),
                new PointF(YYF_RuleEnd.X+v.X,YYF_RuleEnd.Y-v.Y),
                new PointF(YYF_RuleStart.X+v.X,YYF_RuleStart.Y-v.Y)
            };
            YYF_RuleGraph.Reset();
            YYF_RuleGraph.AddLines(pts.ToArray());
            LinePTs.Clear();
            int lineLength = 500;
            // One tick every 500 mm, counting whole steps only. A 2600 mm ruler gives the start
            // tick plus 5 more.
            double C = Math.Floor(dis / lineLength);
            float angle = CalTool.GetLineAngle(YYF_RuleStart, YYF_RuleEnd);
            LinePTs.Add(new PointF(YYF_RuleStart.X - v.X, YYF_RuleStart.Y + v.Y));
            angle = Convert.ToSingle(angle * 180 / Math.PI);
            for (int i = 0; i < C; i++)
            {
                PointF tempPT = CalTool.Cal_PointByAngAndLenth(LinePTs.Last(), lineLength, angle);
                LinePTs.Add(tempPT);
            }
        }
        /// <summary>
        /// 规则坐标保存起来的坐标
        /// </summary>
        public List<PointH> YYF_ShowGrandPoints = new List<PointH>();
        /// <summary>
        /// 出发点矫正点
        /// </summary>
        public PointH YF_AddFirstPoint = null;
        public int m_WallDrawType = 0;
        public int Get_WallDrawType()
        {
            return m_WallDrawType;
        }
        /// <summary>
        /// 鼠标起始点
        /// </summary>
        public Point mouseStartPT = new Point();
        /// <summary>
        /// 规则坐标测量
        /// </summary>
        private void DrawRule()
        {
            Brush shiwushiwuPRocourse = new SolidBrush(Color.FromArgb(120, 0, 127, 255));
            Pen tempp = new Pen(Color.FromArgb(255, 0, 0, 0), 15);
            m_g.DrawPath(tempp, YYF_RuleGraph);
            m_g.FillPath(shiwushiwuPRocourse, YYF_RuleGraph);

            SolidBrush black = new SolidBrush(Color.FromArgb(255, 0, 0, 0));
            // The same perpendicular offset as the band, so ticks span its full width.
            PointH l = CalTool.Cal_LineCenterPoint(YYF_RuleStart, YYF_RuleEnd, 200);
            Font pp = new Font("微软雅黑", 5);
            for (int i = 0; i < LinePTs.Count; i++)
            {
                PointF tempPT = new PointF(LinePTs[i].X + l.X, LinePTs[i].Y - l.Y);
                m_g.DrawLine(tempp, LinePTs[i], tempPT);
                m_g.DrawString(i.ToString(), pp, black, tempPT.X - 75, tempPT.Y);
            }

            YYF_DrawSmallPoint_1(YYF_RuleEnd, 90);

            PointH Start = new PointH(this.YYF_RuleStart.X, this.YYF_RuleStart.Y + 200);
            PointH End = new PointH(YYF_RuleEnd.X, YYF_RuleEnd.Y + 200);
            PointH centerT = CalTool.GetPointCenter(Start, End);
            PointH ceterT2 = ScenetoScreen(centerT);
            // The length box is placed in screen pixels under the ruler's middle.
            YYF_RuleShowtext.Visible = true;
            YYF_RuleShowtext.Location = new Point((int)ceterT2.X - YYF_RuleShowtext.Width / 2, (int)ceterT2.Y);

        }
        /// <summary>
        /// 绘制规则点
        /// </summary>
        /// <param name="p"></param>
        /// <param name="size"></param>
        private void YYF_DrawSmallPoint_1(PointH p, float size)
        {
            m_g.FillEllipse(new SolidBrush(Color.FromArgb(255, 241, 129)), p.X - size, p.Y - size, size * 2, size * 2);
            m_g.DrawEllipse(PageScaleHelper.ScalePen(m_g, new Pen(Color.FromArgb(27, 122, 252), size / 2)), p.X - size, p.Y - size, size * 2, size * 2);
        }

        public void YYF_AddShowGrandPoints(List<PointH> needpoints)
        {
            // The list is always cleared first. null just leaves it empty, and the points are
            // copied.
            YYF_ShowGrandPoints.Clear();
            if (needpoints != null)
            {
                needpoints.ForEach(x =>
                    {
                        YYF_ShowGrandPoints.Add(new PointH(x.X, x.Y));
                    });
            }
        }

        public SizeF ScenseMMSize
        {
            get { return m_ScenseMMSize; }
            set { m_ScenseMMSize = value; }
        }

        public void setcuroperate(String operatename)// 设置当前操作对象
        {
            // The old operation is finished before the lookup. An unknown name therefore leaves
            // m_curOperate finished but still set.
            if (m_curOperate != null)
            {
                m_curOperate.OnFinshOp();
            }
            if (m_opratelist.ContainsKey(operatename) == false)
            {
                MessageBox.Show("查找");
                return;
            }
            m_curOperate = m_opratelist[operatename];

            m_curOperate.OnBeginOp();
        }

        public BaseOperate getcuroperate()
        {
            return m_curOperate;
        }

        public void setcuroperate(BaseOperate cur)
        {
            m_curOperate = cur;
        }
        public BaseOperate getOperateror(String operatename)
        {
            BaseOperate ret = null;
            if (m_opratelist.ContainsKey(operatename))
            {
                ret = m_opratelist[operatename];
            }
            return ret;
        }
        public void setAppPath(String strpath)
        {
            m_AppPath = strpath;
        }
        public void setGraphics(Graphics g)
        {
            m_g = g;
        }
        public Graphics getGraphics()
        {
            return m_g;
        }
        public void init()
        {

            UpState = Up_State.UP_ADD;
        }
        /// <summary>
        /// 需要对象完成与gui界面连接
        /// </summary>
        public bool loadFromXml(String xml)
        {
            // reset runs before parsing, so even malformed XML leaves an empty scene.
            XmlDocument doc = new XmlDocument();
            reset();
            doc.LoadXml(xml);
            return loadxml(doc);
        }
        private bool loadxml(XmlDocument doc)
        {
            try
            {
                XmlElement root = doc.DocumentElement;
                if (root == null)
                {
                    return false;
                }

                m_extra = (XmlElement)root.SelectSingleNode("extra");

                XmlElement objects = (XmlElement)root.SelectSingleNode("objects");
                if (objects == null)
                {
                    return false;
                }
                String DesignMode = objects.GetAttribute("DesignMode");
                if (!string.IsNullOrWhiteSpace(DesignMode))
                {
                    // Convert.ToInt32 throws on non-numeric text, and that exception is not caught
                    // here. Only XmlException is caught.
                    N_DesignMode = Convert.ToInt32(DesignMode);
                }
                else
                {
                    N_DesignMode = 0;
                }
                String Cx3dVersion = objects.GetAttribute("Cx3dVersion");
                if (!string.IsNullOrWhiteSpace(Cx3dVersion))
                {
                    N_Cx3dVersion = Convert.ToInt32(Cx3dVersion);
                }
                String OrginPoint2D = objects.GetAttribute("OrginPoint2D");
                if (!string.IsNullOrWhiteSpace(OrginPoint2D))
                {
                    New_MoveSencePos = PointTool.getPoint(OrginPoint2D, ',');
                }

                String ZoomSize = objects.GetAttribute("ZoomSize");
                if (!string.IsNullOrWhiteSpace(ZoomSize))
                {
                    New_showscale = Convert.ToSingle(ZoomSize);
                }


                for (int i = 0; i < objects.ChildNodes.Count; i++)
                {
                    XmlElement child = (XmlElement)objects.ChildNodes[i];
                    if (child.Name.Contains("SenceSelf"))
                    {
                        XmlElement selfele = child;
                        // Every SenceSelf attribute read with Parse is required. A missing one
                        // throws. Only the four checked below are optional.
                        m_floorheigth = float.Parse(selfele.GetAttribute("m_floorheigth"));
                        m_isDuplex = bool.Parse(selfele.GetAttribute("m_isDuplex"));
                        m_houseStyle = selfele.GetAttribute("m_houseStyle");

                        m_opstate = (OP_STATE)int.Parse(selfele.GetAttribute("m_opstate"));
                        m_nAddObject = long.Parse(selfele.GetAttribute("m_nAddObject"));
                        m_scale = float.Parse(selfele.GetAttribute("m_scale"));
                        m_ScenseSize.Width = int.Parse(selfele.GetAttribute("m_ScenseSizeW"));
                        m_ScenseSize.Height = int.Parse(selfele.GetAttribute("m_ScenseSizeH"));
                        m_Scensemmrate = float.Parse(selfele.GetAttribute("m_Scensemmrate"));
                        m_backColor = RgbTool.getColor(selfele.GetAttribute("m_backColor"));
                        m_Adsorption = int.Parse(selfele.GetAttribute("m_Adsorption"));
                        m_Orthogonal = int.Parse(selfele.GetAttribute("m_Orthogonal"));
                        m_showAngle = int.Parse(selfele.GetAttribute("m_showAngle"));
                        m_showGrid = int.Parse(selfele.GetAttribute("m_showGrid"));
                        m_AdsorptionWall = int.Parse(selfele.GetAttribute("m_AdsorptionWall"));

                        m_fileversion = selfele.GetAttribute("m_fileversion");


                        m_ArealName = selfele.GetAttribute("m_ArealName");
                        m_HouselName = selfele.GetAttribute("m_HouselName");
                        m_HouselType = selfele.GetAttribute("m_HouselType");

                        m_Areal = float.Parse(selfele.GetAttribute("m_Areal"));
                        m_UserAreal = float.Parse(selfele.GetAttribute("m_UserAreal"));
                        m_ShowWaterMap = bool.Parse(selfele.GetAttribute("m_ShowWaterMap"));
                        bShowRoomName = bool.Parse(selfele.GetAttribute("bShowRoomName"));

                        m_buildsn = selfele.GetAttribute("m_buildsn");

                        m_bShowGround = bool.Parse(selfele.GetAttribute("m_bShowGround"));
                        this.m_HouseName = selfele.GetAttribute("m_HouseName");

                        m_backMapPath = selfele.GetAttribute("m_backMapPath");
                        // The back image is loaded only if the saved path still exists. The path
                        // itself is kept either way.
                        if (File.Exists(m_backMapPath))
                        {
                            loadbackmap(m_backMapPath);
                        }
                        m_bshowbackmap = bool.Parse(selfele.GetAttribute("m_bshowbackmap"));
                        // The property setter rebuilds the grid map; negative values become 1.
                        backMapScale = float.Parse(selfele.GetAttribute("m_backMapScale"));
                       
                        if (selfele.GetAttribute("checkBoxArealText") != "")
                        {
                            checkBoxArealText = bool.Parse(selfele.GetAttribute("checkBoxArealText"));
                        }
                        if (selfele.GetAttribute("m_Handleareal") != "")
                        {
                            m_Handleareal = bool.Parse(selfele.GetAttribute("m_Handleareal"));
                        }

                        if (selfele.GetAttribute("m_HandleUserareal") != "")
                        {
                            m_HandleUserareal = bool.Parse(selfele.GetAttribute("m_HandleUserareal"));
                        }

                        if (selfele.GetAttribute("m_isNativteHouse") != "")
                        {
                            m_isNativteHouse = bool.Parse(selfele.GetAttribute("m_isNativteHouse"));
                        }

                        m_NativteFaterName = selfele.GetAttribute("m_NativteFaterName");
                    }
                    else if (child.Name.Contains("house") || child.Name.Contains("object"))
                    {
                        XmlElement houseele = child;
                        String classname = houseele.GetAttribute("class");
                        // Elements whose class has no registered operator are skipped silently.
                        BaseOperate lpack = getOperateror(getOpClassName(classname));
                        if (lpack == null)
                        {
                            continue;
                        }
                        DrawObject nowinstance = lpack.instanceobject();
                        if (classname == "house")
                        {
                            // The last house loaded becomes the current house.
                            setcurhouse((House)(nowinstance));
                        }

                        if (!nowinstance.loadfromxml(houseele))
                        {
                            return false;
                        }

                        // m_nAddObject ends as the largest loaded id, so getNewID after a load
                        // does not reuse an id.
                        if (i == 0)
                        {
                            m_nAddObject = nowinstance.getObjectID();
                        }
                        else
                        {
                            if (m_nAddObject < nowinstance.getObjectID())
                            {
                                m_nAddObject = nowinstance.getObjectID();
                            }
                        }
                        // loadAddObject keeps the file's ids, unlike addObject, which assigns new
                        // ones.
                        loadAddObject(nowinstance);
                    }
                }
                setcuroperate("Operator");
                ActCommand("move");
                return true;
            }
            catch (XmlException)
            {
                return false;
            }
        }
        /// <summary>
        /// 用于不是单个文件打开情况
        /// </summary>
        /// <param name="strpath"></param>
        /// <param name="style"></param>
        /// <param name="bchagelstyle"></param>
        public void genmap(String strpath, String style, bool bchagelstyle = false)
        {
            loadOnlyfile(strpath);
            if (bchagelstyle)
            {
                setHouseStype(style);
                savedata(strpath);
            }
            // The path must contain a dot. The image is written next to the plan with its
            // extension replaced by .jpg.
            int post = strpath.LastIndexOf('.');
            string strmappath = strpath.Substring(0, post) + ".jpg";
            savemap(strmappath, 1);

        }

        /// <summary>
        /// 给home app 专用 
        /// </summary>
        /// <param name="strpath"></param>
        /// <returns></returns>
        public bool loadOnlyfile(string strpath)
        {
            XmlDocument doc = new XmlDocument();
            try
            {
                projectfilename = strpath;
                m_SaveName = strpath;
                doc.Load(strpath);
                // resetdata, unlike reset, skips switching operators, so this also works before
                // the UI wiring exists.
                resetdata();
                return loadxml(doc);
            }
            catch (XmlException)
            {
                return false;
            }
        }

        public bool loadfile(string strpath)
        {
            XmlDocument doc = new XmlDocument();
            try
            {
                projectfilename = strpath;
                m_SaveName = strpath;
                doc.Load(strpath);
                reset();
                return loadxml(doc);
            }
            catch (XmlException)
            {
                return false;
            }
        }
        public void New_SaveMap(string strmappath)
        {
            if (m_Compass != null)
            {
                m_Compass.unSelected();
            }

            //场景大小
            RectangleF sceneselect = getRect();

            //定义图片的大小与位置
            Size outsize = m_systeminfo.m_outsize1;
            // A 10 mm margin is added to the scene box before converting to pixels.
            float print_width = MMXtoScreen(sceneselect.Width + 10);
            float print_keight = MMYtoScreen(sceneselect.Height + 10);

            Bitmap printmap = new Bitmap((int)print_width, (int)print_keight);

            Bitmap retmap = new Bitmap(outsize.Width, outsize.Height);
            Graphics windows = Graphics.FromImage(printmap);
            // m_g is swapped to the bitmap's Graphics so indraw renders into it, then restored.
            Graphics backwindows = m_g;
            m_g = windows;
            m_g.SmoothingMode = SmoothingMode.HighQuality;
            m_g.PageUnit = GraphicsUnit.Millimeter;
            m_g = PageScaleHelper.SetPageScale(printmap, m_g, m_scale);
            m_g.TranslateTransform(-sceneselect.X, -sceneselect.Y);
            indraw();
            m_g = backwindows;

            Graphics mapwindows = Graphics.FromImage(retmap);
            mapwindows.SmoothingMode = SmoothingMode.HighQuality;

            mapwindows.PageUnit = GraphicsUnit.Pixel;
            mapwindows.Clear(BackColor);

            RectangleF destrect = new RectangleF(
                          0, 0,
                          print_width,
                          print_keight);

            mapwindows.DrawImage(printmap, 0, 0, destrect, GraphicsUnit.Pixel);


            retmap.Save(Path.GetFullPath(strmappath), ImageFormat.Jpeg);
        }


        /// <summary>
        /// 把户型图写入图片保存
        /// </summary>
        /// <param name="strmappath"></param>
        public void savemap(String strmappath, int type = 1)
        {
            // Any type above 1 becomes 1. Type 1 uses m_outsize1; any other value uses m_outsize0
            // with its border (32 by 40 px at type 1) divided by 4.
            if (type > 1)
            {
                type = 1;
            }
            if (m_Compass != null)
            {
                m_Compass.unSelected();
            }

            List<DrawObject> showlists = new List<DrawObject>();
            // Objects whose name contains "compass" are left out of the bounds, so the exported
            // plan is not stretched by it.
            foreach (DrawObject obj in m_objs)  //不显示作为指示方位的指南针
            {
                if (obj.getname().Contains("compass") == true)
                {
                    continue;
                }
                showlists.Add(obj);
            }

            //场景大小

            RectangleF sceneselect = cal.getRect(showlists);

            //定义图片的大小与位置
            int sdd = 1;
            Size outsize;
            if (type == 1)
            {
                outsize = m_systeminfo.m_outsize1;
            }
            else
            {
                outsize = m_systeminfo.m_outsize0;
                sdd = 4;
            }
            Size workOutsyze = new Size(outsize.Width - 32 / sdd, outsize.Height - 40 / sdd);
            float print_width = MMXtoScreen(sceneselect.Width + 10);
            float print_keight = MMYtoScreen(sceneselect.Height + 10);

            // The smaller ratio is used so the plan fits the working area on both axes without
            // distortion.
            float b1 = workOutsyze.Width / print_width;
            float b2 = workOutsyze.Height / print_keight;
            if (b1 > b2)
            {
                b1 = b2;
            }
            print_width *= b1;
            print_keight *= b1;
            Bitmap printmap = new Bitmap((int)print_width, (int)print_keight);

            // The plan image is centred in the working area, which sits 16/sdd px in from the left
            // and top.
            int temwid = 16 / sdd + workOutsyze.Width / 2;
            int temkei = 16 / sdd + workOutsyze.Height / 2;
            RectangleF printrect = new RectangleF(temwid - print_width / 2f, temkei - print_keight / 2f, print_width, print_keight);

            Bitmap retmap = new Bitmap(outsize.Width, outsize.Height);
            Graphics windows = Graphics.FromImage(printmap);
            Graphics backwindows = m_g;
            m_g = windows;
            m_g.SmoothingMode = SmoothingMode.HighQuality;
            m_g.PageUnit = GraphicsUnit.Millimeter;
            m_g = PageScaleHelper.SetPageScale(printmap, m_g, m_scale);
            m_g.ScaleTransform(b1, b1);
            m_g.TranslateTransform(-sceneselect.X, -sceneselect.Y);
            indraw();
            m_g = backwindows;
            Graphics mapwindows = Graphics.FromImage(retmap);
            mapwindows.SmoothingMode = SmoothingMode.HighQuality;

            mapwindows.PageUnit = GraphicsUnit.Pixel;
            mapwindows.Clear(BackColor);
            RectangleF destrect = new RectangleF(
                         0, 0,
                         print_width,
                         print_keight);

            mapwindows.DrawImage(printmap, printrect.X, printrect.Y, destrect, GraphicsUnit.Pixel);

            if (m_water != null && isShowWaterMap)
            {
                GraphicsState save = mapwindows.Save();
                int center_x = 16 / sdd + workOutsyze.Width / 2;
                int center_y = 16 / sdd + workOutsyze.Height / 2;
                int inWidth = center_x - m_water.Width / 2;
                int inheight = center_y - m_water.Height / 2;

                int x2 = m_water.Width;
                int x3 = m_water.Height;
                // An oversized watermark is shrunk to the working width, keeping its aspect ratio.
                if (m_water.Width > workOutsyze.Width)
                {
                    x2 = workOutsyze.Width;
                    x3 = (int)((float)x2 * m_water.Height / m_water.Width);
                    inWidth = center_x - x2 / 2;
                    inheight = center_y - x3 / 2;
                }
                mapwindows.DrawImage(m_water, new Rectangle(inWidth, inheight,
                                                          x2, x3),
                                           0,
                                           0,
                                           m_water.Width,
                                          m_water.Height,
                                          GraphicsUnit.Pixel,
                                          m_imgAttributes);

                mapwindows.Restore(save);
            }

            retmap.Save(Path.GetFullPath(strmappath), ImageFormat.Jpeg);
        }
        public bool savedata(String strpath)
        {
            // Sign data is recalculated before anything is written.
            N_CalClass_Data("WallOperate", "CalSign");

            XmlDocument doc = new XmlDocument();
            try
            {

                XmlElement root = (XmlElement)doc.CreateNode(XmlNodeType.Element, "dxdeco", "");
                XmlElement objects = (XmlElement)doc.CreateNode(XmlNodeType.Element, "objects", "");
                root.AppendChild(objects);
                objects.SetAttribute("m_walllight", m_systeminfo.m_wallligth.ToString());
                objects.SetAttribute("DesignMode", "0");
                objects.SetAttribute("OrginPoint2D", PointTool.getPoint(New_MoveSencePos, ','));
                objects.SetAttribute("ZoomSize", New_showscale.ToString());

                foreach (DrawObject obj in m_objs)
                {
                    XmlNode objele = obj.savetoxml(doc);
                    if (objele != null)
                        objects.AppendChild(objele);
                }
                // The split-wall block is written after the objects and before SenceSelf.
                XmlElement splicele = Save_SplicWallData(doc);
                objects.AppendChild(splicele);
                XmlElement selfele = (XmlElement)doc.CreateNode(XmlNodeType.Element, "SenceSelf", "");
                selfele.SetAttribute("m_floorheigth", m_floorheigth.ToString());
                selfele.SetAttribute("m_isDuplex", m_isDuplex.ToString());
                selfele.SetAttribute("m_houseStyle", m_houseStyle);

                selfele.SetAttribute("m_opstate", ((int)m_opstate).ToString());
                selfele.SetAttribute("m_nAddObject", m_nAddObject.ToString());
                selfele.SetAttribute("m_scale", m_scale.ToString());
                selfele.SetAttribute("m_ScenseSizeW", m_ScenseSize.Width.ToString());
                selfele.SetAttribute("m_ScenseSizeH", m_ScenseSize.Height.ToString());
                selfele.SetAttribute("m_Scensemmrate", m_Scensemmrate.ToString());
                selfele.SetAttribute("m_backColor", RgbTool.getColor(m_backColor));
                selfele.SetAttribute("m_Adsorption", m_Adsorption.ToString());
                selfele.SetAttribute("m_Orthogonal", m_Orthogonal.ToString());
                selfele.SetAttribute("m_showAngle", m_showAngle.ToString());
                selfele.SetAttribute("m_showGrid", m_showGrid.ToString());
                selfele.SetAttribute("m_AdsorptionWall", m_AdsorptionWall.ToString());
                selfele.SetAttribute("m_ArealName", m_ArealName);
                selfele.SetAttribute("m_HouselName", m_HouselName);
                selfele.SetAttribute("m_HouselType", m_HouselType);
                selfele.SetAttribute("m_Areal", m_Areal.ToString());
                selfele.SetAttribute("m_UserAreal", m_UserAreal.ToString());
                selfele.SetAttribute("m_ShowWaterMap", m_ShowWaterMap.ToString());
                selfele.SetAttribute("m_backMapPath", m_backMapPath);
                selfele.SetAttribute("m_bshowbackmap", m_bshowbackmap.ToString());
                selfele.SetAttribute("m_backMapScale", m_backMapScale.ToString());
                selfele.SetAttribute("m_bShowGround", m_bShowGround.ToString());
                selfele.SetAttribute("bShowRoomName", bShowRoomName.ToString());
                selfele.SetAttribute("m_buildsn", m_buildsn);
                selfele.SetAttribute("checkBoxArealText", checkBoxArealText.ToString());
                selfele.SetAttribute("m_Handleareal", m_Handleareal.ToString());
                selfele.SetAttribute("m_HandleUserareal", m_HandleUserareal.ToString());
                selfele.SetAttribute("m_isNativteHouse", m_isNativteHouse.ToString());
                selfele.SetAttribute("m_NativteFaterName", m_NativteFaterName);
                selfele.SetAttribute("m_fileversion", m_fileversion);
                selfele.SetAttribute("m_HouseName", m_HouseName);
                objects.AppendChild(selfele);
                // The "extra" element read at load is written back unchanged.
                if (m_extra != null)
                {
                    root.AppendChild(doc.ImportNode(m_extra, true));
                }

                doc.AppendChild(root);

                doc.Save(strpath);

                return true;
            }
            catch (XmlException)
            {
                return false;
            }
        }
        public void setNativeName(String path)
        {
            m_SaveName = path;
            // The base name is recorded once, only while the plan is native and no base name is
            // stored yet, and never for the name "x.cxf".
            if (this.m_isNativteHouse)
            {
                if (m_NativteFaterName == "")
                {
                    int t = m_SaveName.LastIndexOf('\\');
                    string name = m_SaveName;
                    if (t != -1)
                    {
                        name = m_SaveName.Substring(t + 1, m_SaveName.Length - t - 1);
                    }
                    if (name != "x.cxf")
                    {
                        if (name != this.m_NativteFaterName)
                        {
                            m_NativteFaterName = name;
                        }
                    }
                }
            }

        }
        /// <summary>
        /// Writes the .jpg preview first, then the XML. The return value reflects only the XML
        /// save.
        /// </summary>
        public bool savefile(String strpath, int rigth = 1)
        {
            if (rigth > 1)
            {
                rigth = 1;
            }
            if (strpath == "")
            {
                return false;
            }
            setNativeName(strpath);
            checkWindowndDooor();
            CalAllAreal();
            int post = strpath.LastIndexOf('.');
            string strmappath = strpath.Substring(0, post) + ".jpg";
            savemap(strmappath, rigth);
            return savedata(strpath);

        }

        public void resize(int x, int y)
        {
            m_WindowSize = new SizeF(x, y);

            setSeceseSize(x, y);
        }

        /// <summary>
        /// 设置小地图的bmp大小
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        public void New_SetSmallMapSize(int x, int y)
        {
            // A zero size keeps the old bitmap.
            if (x != 0 && y != 0)
            {
                New_Samll_Bitmap = new Bitmap(x, y);
                New_Small_Grap = Graphics.FromImage(New_Samll_Bitmap);
                New_Small_Grap.PageUnit = GraphicsUnit.Millimeter;
                New_Small_Grap = PageScaleHelper.SetPageScale(New_Samll_Bitmap, New_Small_Grap, 0.0125f);
            }
        }

        #region mouse对应代码
        /// <summary>
        ///  mouse事件对应修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <param name="tp"></param>
        public void mousemove(object sender, Point e, MOUSE_TYPE tp)
        {
            if (m_curOperate == null)
            {
                return;
            }
            m_curOperate.mousemove(sender, e, tp);
        }
        public void mouseup(object sender, Point e, MOUSE_TYPE tp)
        {
            if (m_curOperate == null)
            {
                return;
            }
            m_curOperate.mouseup(sender, e, tp);
        }
        public void mousedown(object sender, Point e, MOUSE_TYPE tp)
        {
            if (m_curOperate == null)
            {
                return;
            }
            m_curOperate.mousedown(sender, e, tp);
        }

        /// <summary>
        /// 在幕布上移動
        /// </summary>
        /// <param name="mousetype"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        public void mousemove(MOUSE_TYPE mousetype, int x, int y)
        {
            m_drawpanel.ImeMode = ImeMode.Disable;
            // Repeated moves to the same pixel are dropped before any work is done.
            if ((mouseStartPT.X == x && mouseStartPT.Y == y))
            {
                return;
            }

            if (m_curOperate == null)
            {
                return;
            }
            mouseStartPT.X = x;
            mouseStartPT.Y = y;

            if (bTestbackMapLength)
            {
                XLine = 0; YLine = 0;
                int tempX = (int)ScreenXtoScene(x);
                int tempY = (int)ScreenYtoScene(y);
                PointH tempPTY = new PointH(tempX, tempY);
                // While calibrating, a drag moves the whole ruler by the mouse delta since the
                // last event.
                if (YYF_OperMoveRule == Operator_MoveRule.MoveRuleBody)
                {
                    PointH tt = new PointH(tempPTY.X - YYF_RuleMouse_DownPoingt.X, tempPTY.Y - YYF_RuleMouse_DownPoingt.Y);
                    YYF_RuleStart = cal.Translate(tt, YYF_RuleStart);
                    YYF_RuleEnd = cal.Translate(tt, YYF_RuleEnd);
                    CalRule();
                    YYF_RuleMouse_DownPoingt = tempPTY;
                    draw();
                    return;
                }
                else if (YYF_OperMoveRule == Operator_MoveRule.MoveRuleStartPoint)
                {
                    PointH OutEndPt = YYF_RuleEnd;
                    // The dragged start snaps to the end's X or Y within 500 mm, and a guide line
                    // is drawn there. The end point uses 100 mm.
                    if (OutEndPt.X - 500 <= tempPTY.X && OutEndPt.X + 500 >= tempPTY.X)
                    {
                        XLine = OutEndPt.X;
                        tempPTY.X = OutEndPt.X;
                    }
                    if ((OutEndPt.Y - 500) <= tempPTY.Y && OutEndPt.Y + 500 >= tempPTY.Y)
                    {
                        YLine = OutEndPt.Y;
                        tempPTY.Y = OutEndPt.Y;
                    }
                    YYF_RuleStart = new PointH(tempPTY.X, tempPTY.Y);
                    CalRule();
                    YYF_RuleMouse_DownPoingt = tempPTY;
                    draw();
                    return;
                }
                else if (YYF_OperMoveRule == Operator_MoveRule.MoveRuleEndPoint)
                {
                    PointH OutEndPt = YYF_RuleStart;
                    if (OutEndPt.X - 100 <= tempPTY.X && OutEndPt.X + 100 >= tempPTY.X)
                    {
                        XLine = OutEndPt.X;
                        tempPTY.X = OutEndPt.X;
                    }
                    if ((OutEndPt.Y - 100) <= tempPTY.Y && OutEndPt.Y + 100 >= tempPTY.Y)
                    {
                        YLine = OutEndPt.Y;
                        tempPTY.Y = OutEndPt.Y;
                    }
                    YYF_RuleEnd = new PointH(tempPTY.X, tempPTY.Y);
                    CalRule();
                    YYF_RuleMouse_DownPoingt = tempPTY;
                    draw();
                    return;
                }
                else
                {
                    if (mousetype != MOUSE_TYPE.MOUSE_Left)
                    {
                        return;
                    }
                }
            }
            if (N_DrawRectangle)
            {
                int tempX = (int)ScreenXtoScene(x);
                int tempY = (int)ScreenYtoScene(y);
                N_CtrlMovePoint = new PointH(tempX, tempY);
                draw();
            }
            else
            {
                // The raw pixel position is kept before x and y are overwritten with scene
                // coordinates.
                N_Move_OriginalPT = new PointH(x, y);

                x = (int)ScreenXtoScene(x);
                y = (int)ScreenYtoScene(y);
                m_curOperate.mousemove(mousetype, x, y);
                draw();
            }
        }
        /// <summary>
        /// Normalises the drag into a top-left corner. width and height are only made positive in
        /// the lower-left case.
        /// </summary>
        private void DrawSelectRect()       // 鼠标移动时，画选择框  
        {
            if (isSelsecGroup)    // 只有在选择群组中才有
            {
                if (m_buttonDownPos == null || m_Mouse_MovePos == null)
                {
                    return;
                }
                Point tempPoint = new Point();  // 用来保存选择框的左上角的起始位置
                int width = (int)(m_Mouse_MovePos.X - m_buttonDownPos.X);
                int height = (int)(m_Mouse_MovePos.Y - m_buttonDownPos.Y);
                if (width <= 0 && height >= 0)
                {
                    width = -width;
                    tempPoint.X = (int)m_buttonDownPos.X - width;     // 如果鼠标是往左下滑
                    tempPoint.Y = (int)m_buttonDownPos.Y;
                }
                else if (width > 0 && height > 0)
                {
                    tempPoint.X = (int)m_buttonDownPos.X;             // 如果鼠标是往右下滑
                    tempPoint.Y = (int)m_buttonDownPos.Y;
                }
                else if (width > 0 && height < 0)
                {
                    tempPoint.X = (int)m_Mouse_MovePos.X - width;     // 如果鼠标是往右上滑
                    tempPoint.Y = (int)m_Mouse_MovePos.Y;
                }
                else if (width < 0 && height < 0)
                {
                    tempPoint.X = (int)m_Mouse_MovePos.X;             // 如果鼠标是往左上滑
                    tempPoint.Y = (int)m_Mouse_MovePos.Y;
                }
                Pen selctrect = new Pen(Color.Red, 1);
                m_g.DrawRectangle(selctrect, new Rectangle(tempPoint.X, tempPoint.Y, width, height));
            }
        }

        private void DrawTestLine()
        {
            if (m_testMappos1 == null || m_Mouse_MovePos == null)
            {
                return;
            }
            Pen pen = new Pen(Color.Red, 1);
            m_g.DrawLine(pen, (PointF)m_testMappos1, (PointF)m_Mouse_MovePos);
        }

        public void mouseup(MOUSE_TYPE mousetype, int x, int y)
        {
            if (m_curOperate == null)
            {
                // The collection runs on every mouse-up, including the early return.
                GC.Collect();
                return;
            }

            if (N_DrawRectangle)
            {
                // The arguments are corner points, so their order does not matter to
                // N_GetRectangleF.
                RectangleF selectrec = N_GetRectangleF(N_CtrlMovePoint, N_CtrlDownPoint);
                New_TextInRectangle(selectrec);
                N_CtrlDownPoint = null;
                N_CtrlMovePoint = null;
                N_SetKuangXuan(false);
                draw();
                // The box-select options are shown only if the selection actually caught something
                // in the current house.
                if (m_curhouse != null && m_curhouse.getSelectObectList().Count > 0)
                {
                    N_Paramets.Set_Even_KuangXuanOpt(true, x, y);
                }
                else
                {
                    N_Paramets.Set_Even_KuangXuanOpt(false, x, y);
                }
            }
            else if (bTestbackMapLength)
            {
                YYF_OperMoveRule = Operator_MoveRule.MoveRuleNone;
            }
            else
            {
                XLine = 0; YLine = 0;
                x = (int)ScreenXtoScene(x);
                y = (int)ScreenYtoScene(y);
                N_Paramets.Set_Even_KuangXuanOpt(false, 0, 0);
                m_curOperate.mouseup(mousetype, x, y);
                m_drawpanel.Focus();

            }
            GC.Collect();
        }

        public bool New_TextInRectangle(RectangleF selectrec)
        {
            cancelSelect();
            if (m_curhouse != null)
            {
                m_curhouse.onhitrect(selectrec);
            }
            draw();
            return true;
        }


        public void mousedown(MOUSE_TYPE mousetype, int x, int y)
        {
            ClearRichBox();

            if (mousetype == MOUSE_TYPE.MOUSE_Left)
            {
                m_drawpanel.ImeMode = ImeMode.Disable;
                if (m_curOperate == null)
                {
                    return;
                }
                New_ShowAng_IsShowTxt = false;
                Set_HiddenRectangle();

                YYF_ClearTextBox();
                if (bTestbackMapLength)
                {
                    // Hit order on the ruler: start point within 120 mm, then end point, then the
                    // band body. A miss falls through to normal handling.
                    GraphicsPath region = YYF_RuleGraph;
                    int ruleX = (int)ScreenXtoScene(x);
                    int ruleY = (int)ScreenYtoScene(y);
                    YYF_RuleMouse_DownPoingt = new PointH(ruleX, ruleY);
                    if ((CalTool.GetLineLength(YYF_RuleStart, YYF_RuleMouse_DownPoingt)) <= 120)
                    {
                        YYF_OperMoveRule = Operator_MoveRule.MoveRuleStartPoint;
                        return;
                    }
                    else if ((CalTool.GetLineLength(YYF_RuleEnd, YYF_RuleMouse_DownPoingt)) <= 120)
                    {
                        YYF_OperMoveRule = Operator_MoveRule.MoveRuleEndPoint;
                        return;
                    }
                    else if (region.IsVisible((PointF)YYF_RuleMouse_DownPoingt))
                    {
                        YYF_OperMoveRule = Operator_MoveRule.MoveRuleBody;
                        return;
                    }
                    else
                    {
                        YYF_OperMoveRule = Operator_MoveRule.MoveRuleNone;
                    }
                }

                N_Down_OriginalPT = new PointH(x, y);

                int tempX = (int)ScreenXtoScene(x);
                int tempY = (int)ScreenYtoScene(y);
                if (N_DrawRectangle)
                {
                    N_CtrlDownPoint = new PointH(tempX, tempY);
                }
                else
                {
                    m_buttonDownPos = new PointH(tempX, tempY);

                    m_curOperate.mousedown(mousetype, tempX, tempY);
                    m_drawpanel.Focus();
                }

            }
            else if (mousetype == MOUSE_TYPE.MOUSE_Right)
            {
                if (m_curOperate != null)
                {
                    int tempX = (int)ScreenXtoScene(x);
                    int tempY = (int)ScreenYtoScene(y);
                    m_curOperate.mousedown(mousetype, tempX, tempY);
                    m_drawpanel.Focus();
                }
            }
            else if (mousetype == MOUSE_TYPE.MOUSE_Middle)
            {
                if (m_curOperate != null)
                {
                    int tempX = (int)ScreenXtoScene(x);
                    int tempY = (int)ScreenYtoScene(y);
                    m_curOperate.mousedown(mousetype, tempX, tempY);
                    m_drawpanel.Focus();

                    draw();
                }
            }
        }

        /// <summary>
        /// 双击
        /// </summary>
        /// <param name="mousetype"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        public void mousedoubleclick(MOUSE_TYPE mousetype, int x, int y)
        {
            if (m_curOperate != null)
            {

                int tempX = (int)ScreenXtoScene(x);
                int tempY = (int)ScreenYtoScene(y);

                m_curOperate.DoubleClick(mousetype, tempX, tempY);
            }
        }
        #endregion


        #region 新增公共逻辑 先放公有的逻辑运算
        /// <summary>
        /// 绘制墙角度  
        /// </summary>
        private Rectangle DraWallAngle = new Rectangle();
        /// <summary>
        /// 绘制起始角度
        /// </summary>
        private float startAng = 0.0f;
        /// <summary>
        /// 绘制结束角度
        /// </summary>
        private float endAng = 90.0f;
        public void JinXiang()
        {
            m_curOperate.JinXiang();
        }

        public void New_Copy()
        {
            m_curOperate.CopyObj();
        }

        public void New_SetCengJi(int i)
        {
            m_curOperate.SetCengJi(i);
        }
        public void New_AddLock(bool isadd)
        {
            m_curOperate.AddLock(isadd);
        }
        public void New_DeleteObj()
        {
            m_curOperate.New_DeleteObj();
            ResetTempObject();
            YYF_ShowGrandPoints.Clear();
            draw();
        }
        public void New_UpObjValue(bool isclose)
        {
            m_curOperate.New_UpObjValue(isclose);
        }
        private void YYF_ClearTextBox(string type = "all")
        {
            //获取控件容器
            m_drawpanel.Focus();
            Control.ControlCollection ees = m_drawpanel.Controls;
            // Every TextBox on the panel is hidden, including the ruler and angle boxes.
            foreach (var item in ees)
            {
                if (item.GetType().Name == "TextBox")
                {
                    TextBox eec = (TextBox)item;
                    eec.ImeMode = ImeMode.Disable;
                    eec.Visible = false;
                }
            }
            if (getcurhouse() == null)
            {
                return;
            }
            List<Wall> tempxxs = getcurhouse().N_GetCalWallList();
            foreach (var item in tempxxs)
            {
                item.N_TextBoxIsUp = 0;
                item.New_SetShowDim(false, false);
            }
            YYF_ShowGrandPoints.Clear();


        }
        /// <summary>
        /// The scale becomes the known length divided by the measured distance. For 2000 over 4000,
        /// the scale is 0.5. A zero distance keeps the old scale.
        /// </summary>
        private void testMapend()
        {
            float dis = (float)CalTool.GetLineLength(m_testMappos1, m_testMappos2);
            if (dis > 0)
                backMapScale = m_testbackmapLength / dis;
            bTestbackMapLength = false;
            m_testMappos2 = null;
            m_testMappos1 = null;
        }
        private void testMapdo(float x, float y)
        {
            if (m_testMappos1 == null)
            {
                m_testMappos1 = new PointH(x, y);
            }
            else if (m_testMappos2 == null)
            {
                // The second point snaps horizontal or vertical within 200 mm of the first.
                if (Math.Abs(m_testMappos1.Y - y) <= 200)
                {
                    y = m_testMappos1.Y;
                }
                if (Math.Abs(m_testMappos1.X - x) <= 200)
                {
                    x = m_testMappos1.X;
                }

                m_testMappos2 = new PointH(x, y);
                testMapend();
            }
            else
            {
                testMapend();
            }
            draw();
        }

        #endregion

        #region 键盘操作

        /// <summary>
        /// 键盘弹起事件
        /// </summary>
        public void OnkeyUp(object sender, KeyEventArgs e)
        {
            m_UpdownLeftRight = false;

            N_SetKuangXuan(false);
        }

        public void processpmdkey()
        {
            m_curOperate.downenter();
        }

        public void OnkeyDown(object sender, KeyEventArgs e)
        {
        }
        #endregion

        public void OnkeyDown(int e)
        {
            if (m_curOperate == null)
            {
                return;
            }
            m_curOperate.OnkeyDown(e);
        }


        /// <summary>
        /// 以鼠标点为中心点，放大和缩小场景
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void onMouseWheel(object sender, MouseEventArgs e)
        {
            ClearRichBox();
            // Zoom steps by 0.1 per wheel notch. Zoom out stops at 0.3; zoom in has no upper
            // limit.
            PointH p = ScreentoMM(new PointH(e.X, e.Y));

            float c = this.New_showscale;
            float pl = 0.1f;
            if (e.Delta > 0)
            {
                this.New_showscale += pl;
            }
            else
            {
                this.New_showscale -= pl;
                if (this.New_showscale <= .3f)
                    this.New_showscale = .3f;
            }
            // The origin is moved so the mm point under the cursor stays put. At scale 1 to 1.1,
            // with p=100 and origin 0, the origin becomes 100 - 100*1.1 = -10.
            PointH position = this.New_MoveSencePos.Clone();
            var sd = this.New_showscale / c;
            position.X = p.X - (p.X - position.X) * sd;
            position.Y = p.Y - (p.Y - position.Y) * sd;
            New_MoveSencePos = position;
            this.draw();
        }

        /// <summary>
        /// 拖动事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnDragDrop(object sender, DragEventArgs e)
        {
            if (m_curOperate == null)
            {
                return;
            }
            m_curOperate.OnDragDrop(sender, e);
        }

        /// <summary>
        /// 进入拖动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnDragEnter(object sender, DragEventArgs e)
        {
            if (m_curOperate == null)
            {
                return;
            }
            m_curOperate.OnDragEnter(sender, e);
        }

        /// <summary>
        /// <---加载和管理场景类----
        /// </summary>
        /// <param name="obj"></param>
        public void loadAddObject(DrawObject obj)//加载对象直接加载到对象列表
        {
            if (obj == null)
            {
                return;
            }
            // Added as-is, without a new id or routing into the current house.
            m_objs.Add(obj);
        }

        public void addObject(DrawObject obj, bool load = false)
        {
            if (obj == null)
            {
                return;
            }
            // Non-house objects go into the current house unless load is set. Houses, or any
            // object when there is no current house, get a fresh id at scene level.
            if (!load)
            {
                if (m_curhouse != null)
                {
                    if (!(obj.gettype() == Object_Type.OBJ_HOUSE))
                    {
                        m_curhouse.addObject(obj);
                        return;
                    }
                }
            }
            getNewID();
            obj.setObjID(m_nAddObject);
            m_objs.Add(obj);
        }
        public void addObjectBack(DrawObject obj, bool load = false)
        {
            if (obj == null)
            {
                return;
            }
            if (!load)
            {
                if (m_curhouse != null)
                {
                    if (!(obj.gettype() == Object_Type.OBJ_HOUSE))
                    {
                        m_curhouse.addObjectBack(obj);
                        return;
                    }
                }
            }
            getNewID();
            obj.setObjID(m_nAddObject);
            // Inserting at the front puts the object first in draw order, below the others.
            m_objs.Insert(0, obj);
        }
        /// <summary>
        /// 存储不同的操作类
        /// </summary>
        /// <param name="strname">键 类名称</param>
        /// <param name="op">操作类</param>
        public void addoperate(String strname, BaseOperate op)
        {
            if (strname == "")
            {
                return;
            }
            if (op == null)
            {
                return;
            }
            // The first registration of a name wins; later ones are ignored.
            if (m_opratelist.ContainsKey(strname))
                return;
            m_opratelist.Add(strname, op);
        }
        /// <summary>
        /// 删除所有选择物体
        /// </summary>
        /// <param name="bnotice"></param>
        public void delSelectObject(bool bnotice = false)
        {
            foreach (DrawObject obj in m_Selectedobjs)
            {
                delObject(obj);
            }
            cancelSelect();
            draw();
        }

        /// <summary>
        /// 删除指定物体
        /// </summary>
        /// <param name="obj"></param>
        public void delObject(DrawObject obj)
        {
            foreach (DrawObject eachObj in m_objs)
            {
                if (eachObj.Equals(obj))
                {
                    if (m_curhouse != null)
                    {
                        // In house-room mode, deleting the current house deletes its selection
                        // instead.
                        if (OpState == OP_STATE.OBJ_EIDT_HOUSEROOM)
                        {
                            if (obj.getObjectID() != m_curhouse.getObjectID())//不删除整个户型
                            {
                                m_curhouse.delObject(obj);
                            }
                            else
                            {
                                m_curhouse.delSeleted();
                            }
                            return;
                        }
                        else
                        {
                            if (obj.ClassName == "house")
                            {
                                List<DrawObject> templist = getObjList("house");
                                // Outside house-room mode, the last remaining house is never
                                // removed. Removing a house makes the last house in the list
                                // current.
                                if (templist.Count <= 1)
                                {
                                    return;
                                }
                                if (obj.getObjectID() == m_curhouse.getObjectID())
                                {
                                    m_curhouse = null;
                                }
                                m_curhouse = (House)(templist[templist.Count - 1]);
                            }
                            m_objs.Remove(obj);
                        }
                    }
                    else
                    {
                        m_objs.Remove(obj);
                    }
                    break;
                }
            }

        }


        /// <summary>
        /// 加载默认类
        /// </summary>
        /// <returns></returns>
        public BaseOperate LoadOperate(string className)
        {
            BaseOperate retOp = typeof(Scene).Assembly.CreateInstance(className) as BaseOperate;
            if (retOp != null)
            {
                retOp.setScene(this);
                retOp.InitUI();
            }
            return retOp;
        }


        /// <summary>
        /// 加载某个类
        /// </summary>
        /// <param name="ddlpath"></param>
        /// <param name="className"></param>
        /// <returns></returns>
        public BaseOperate LoadOperate(string ddlpath, string className)
        {
            BaseOperate retOp = LoadOperate(className);
            if (retOp != null)
            {
                return retOp;
            }
            Assembly a = null;

            try
            {
                a = Assembly.LoadFile(ddlpath);
                object o = a.CreateInstance(className);
                if (o != null)
                {
                    retOp = (BaseOperate)o;
                    retOp.setScene(this);
                    retOp.InitUI();
                }
            }
            catch (Exception ex)//Exception:一般性、系统性异常;ApplicationException:用户定义的异常;
            {
                // Load errors are rethrown with the class and path added, which stops the caller's
                // plugin loop.
                throw new Exception("加载二维程序集  " + className + "  出错   路径" + ddlpath + "   " + ex.Message);
            }

            return retOp;
        }

        /// <summary>
        /// 加载对象
        /// </summary>
        /// <returns></returns>
        public DrawObject LoadObject(string ddlpath, string className)
        {
            DrawObject retOp = null;
            Assembly a = Assembly.LoadFile(ddlpath);
            object o = a.CreateInstance(className);
            if (o != null)
                retOp = (DrawObject)o;
            return retOp;
        }


        /// <summary>
        /// 返回物体列表
        /// </summary>
        /// <returns></returns>
        public List<DrawObject> getObectList()
        {
            return m_objs;
        }
        public List<DrawObject> GetCurHouseSelectObject()
        {
            if (m_curhouse != null)
            {
                return m_curhouse.getSelectObectList();
            }
            return null;
        }


        public List<DrawObject> getSelectObectList()
        {
            return m_Selectedobjs;
        }


        /// <summary>
        /// 取消选择物体集合
        /// </summary>
        public void cancelSelect()
        {
            if (getcurhouse() != null)
            {
                getcurhouse().unSelected();
            }
            m_Selectedobjs.Clear();
        }
        /// <summary>
        /// 添加一个外部选择集
        /// </summary>
        /// <param name="one"></param>
        public void addSelectObj(DrawObject one)
        {
            one.Selected();
            m_Selectedobjs.Add(one);
        }

        /// <summary>
        /// 矩形选择
        /// </summary>
        /// <param name="selectrec"></param>
        public bool onhitrect(RectangleF selectrec)
        {
            cancelSelect();
            foreach (DrawObject obj in m_objs)
            {
                if (obj.onhitrect(selectrec))
                {
                    m_Selectedobjs.Add(obj);
                    draw();
                }
            }
            draw();
            return true;
        }

        public DrawObject GetNearObject(PointH inPoint, ref PointH nearPoint, float checkdistangce = 120, Object_Type objtype = Object_Type.OBJ_All)
        {
            DrawObject retObje = null;
            float minDistance = -1;

            if (m_curhouse != null)
            {
                // In house-room mode the search is left to the current house.
                if (OpState == OP_STATE.OBJ_EIDT_HOUSEROOM)
                {
                    return m_curhouse.GetNearObject(inPoint, ref nearPoint, checkdistangce, objtype);
                }
            }
            foreach (DrawObject temp in m_objs)
            {
                if (objtype != Object_Type.OBJ_All)
                {
                    if (temp.gettype() != objtype)
                    {
                        continue;
                    }
                }
                float distance = temp.getNearverticalPoint(inPoint, ref nearPoint); //取出最小判读最远目标
                // The nearest object within checkdistangce wins. A negative distance means no
                // candidate.
                if (distance >= 0 && distance <= checkdistangce)
                {
                    if (minDistance < 0 || minDistance > distance)
                    {
                        retObje = temp;
                        minDistance = distance;
                    }
                }
            }
            return retObje;
        }
        public virtual float getNearverticalPoint(PointH inpoint, ref PointH nearPoint)
        {
            float ret = -1;
            nearPoint = new PointH();
            return ret;
        }
        /// <summary>
        /// 碰触检测
        /// </summary>
        /// <param name="p"></param>
        /// <param name="w"></param>
        /// <returns></returns>
        public Hitinfo isTestHot(PointH p, float w = 120)
        {
            // ret starts non-null, so hits chain after an empty head Hitinfo.
            Hitinfo ret = new Hitinfo();
            Hitinfo Head = ret;
            foreach (DrawObject obj in m_objs)
            {

                Hitinfo curhit = obj.isHit(p, w, false);
                if (curhit != null)
                {
                    if (curhit.m_hitstate == HIT_STATE.OBJ_UNHIT)
                    {
                        continue;
                    }
                    if (ret == null)
                    {
                        ret = curhit;
                        Head = ret;
                    }
                    else
                    {
                        ret.m_next = curhit;
                        ret = curhit;
                    }
                }
            }
            return Head;

        }

        public Hitinfo isHitWall(PointH p, float w = 120, bool bAddSelect = true)
        {
            if (bAddSelect)
                cancelSelect();

            Hitinfo ret = null;
            foreach (DrawObject obj in m_objs)
            {
                if (obj.gettype() == Object_Type.OBJ_HOUSE)
                {
                    House h = (House)obj;
                    ret = h.isHitWall(p, w, bAddSelect);
                    if (ret != null)
                    {
                        if (bAddSelect)
                            addSelectObj(obj);
                        break;
                    }
                }
            }
            return ret;
        }

        #region 增加判断

        /// <summary>
        /// 当前户型是否已有墙体
        /// </summary>
        public bool New_TestHaveWallOrGround()
        {
            if (m_curhouse == null)
            {
                return false;
            }
            if (m_curhouse.getWallList(false).Count <= 0)
            {
                return false;
            }
            return true;
        }

        public Hitinfo YYFisHitWall(PointH p, float w = 120, bool bAddSelect = true)
        {
            if (bAddSelect)
                cancelSelect();
            Hitinfo ret = null;
            foreach (DrawObject obj in m_objs)
            {
                if (obj.gettype() == Object_Type.OBJ_HOUSE)
                {
                    House h = (House)obj;
                    ret = h.isHitWall(p, w, bAddSelect);
                    if (ret != null)
                    {
                        if (bAddSelect)
                            addSelectObj(obj);
                        return ret;
                    }
                }
            }
            return ret;
        }
        #endregion
        /// <summary>
        /// 取得选中的roomlist
        /// </summary>
        /// <returns></returns>
        public List<DrawObject> getSelectRooms()
        {
            List<DrawObject> ret = new List<DrawObject>();
            if (m_curhouse != null)
            {
                ret = m_curhouse.getSelectRooms();
            }
            return ret;
        }

        public void clearSelectRooms()
        {
            if (m_curhouse == null) return;
            m_curhouse.clearSelectRooms();
        }

        public bool isInselectRoom(PointH p, float w = 10, bool bAddSelect = true)
        {
            if (m_curhouse == null)
            {
                return false;
            }
            return m_curhouse.isInselectRoom(p, w, bAddSelect);
        }
        public Hitinfo isHit(PointH p, float w = 50, bool bAddSelect = true)
        {
            if (bAddSelect)
                cancelSelect();

            Hitinfo ret = null;
            Hitinfo Head = ret;
            foreach (DrawObject obj in m_objs)
            {
                Hitinfo curhit = obj.isHit(p, w, bAddSelect);
                if (curhit != null)
                {
                    if (curhit.m_hitstate == HIT_STATE.OBJ_UNHIT)
                    {
                        continue;
                    }

                    if (bAddSelect)
                        addSelectObj(obj);

                    // Returns at the first hit; the else branch is never reached.
                    if (ret == null)
                    {
                        ret = curhit;
                        Head = ret;
                        return curhit;
                    }
                    else
                    {
                        ret.m_next = curhit;
                        ret = curhit;
                    }
                }
            }
            return Head;
        }
        #endregion
        #region 旧的绘图系统相关
        public void setSeceseSize()
        {
            setSeceseSize(m_ScenseSize.Width, m_ScenseSize.Height);
        }
        public Size getScreen()
        {
            return m_ScenseSize;
        }
        public void setSeceseSize(int w, int h)
        {
            m_ScenseSize.Width = w;
            m_ScenseSize.Height = h;
            // A new bitmap and Graphics for the size. The DPI is read from it before the mm size
            // is computed.
            m_map = new Bitmap(w, h);
            m_g = Graphics.FromImage(m_map);

            m_g.PageUnit = GraphicsUnit.Millimeter;
            m_g.PageScale = m_scale;

            m_dptX = m_g.DpiX;//分辨率
            m_dptY = m_g.DpiY;//分辨率
            m_g = PageScaleHelper.SetPageScale(m_map, m_g, m_scale);
            m_ScenseMMSize = new SizeF(ScreenXtoMM(m_ScenseSize.Width), ScreenYtoMM(m_ScenseSize.Height));
            m_grid.CreateMap();
        }

        public Graphics GetScreenGraphics()
        {
            Graphics g = getWinGraphics();
            g.TranslateTransform(New_MoveSencePos.X, New_MoveSencePos.Y);
            g.ScaleTransform(New_showscale, New_showscale);
            return g;
        }
        public void RealseScreenGraphics(Graphics g)
        {
            g.ResetTransform();
            g.Dispose();
        }
        public void OutScene()
        {
            BufferedGraphicsContext currentContext = BufferedGraphicsManager.Current;

            BufferedGraphics myBuffer = currentContext.Allocate(m_drawpanel.CreateGraphics(),
                    m_drawpanel.DisplayRectangle);

            Graphics refg = myBuffer.Graphics;
            refg.DrawImage(m_map, 0, 0);
            myBuffer.Render();
            refg.Dispose();
            myBuffer.Dispose();
            currentContext.Dispose();

        }
        public float ScreenXtoMM(float x)
        {
            // Pixels to scene mm. At 96 dpi and scale 0.0125, 1 px = 25.4/96/0.0125, about 21.17
            // mm.
            float val = 25.4f * x / m_dptX / m_scale;
            return val;
        }
        public float ScreenYtoMM(float y)
        {
            float val = 25.4f * y / m_dptY / m_scale;
            return val;
        }
        public PointH ScreentoMM(PointH pos)
        {
            // Converts the argument in place and returns it, so the caller's point changes.
            pos.X = ScreenXtoMM(pos.X);
            pos.Y = ScreenYtoMM(pos.Y);
            return pos;
        }
        public float MMXtoScreen(float x)
        {
            x = x * m_scale * m_dptX / 25.4f;
            return x;
        }
        public float MMYtoScreen(float y)
        {

            y = y * m_scale * m_dptX / 25.4f;
            return y;
        }
        public PointH MMtoScreen(PointH pos)
        {
            pos.X = MMXtoScreen(pos.X);
            pos.Y = MMYtoScreen(pos.Y);
            return pos;
        }

        public float ScreenXtoScene(float x)
        {
            // Inverse of the draw transform: subtract the origin (mm), then divide by zoom.
            return (ScreenXtoMM(x) - New_MoveSencePos.X) / New_showscale;
        }
        public float ScreenYtoScene(float y)
        {
            return (ScreenYtoMM(y) - New_MoveSencePos.Y) / New_showscale;
        }

        public PointH ScreentoScene(PointH pos)
        {
            PointH ret = ScreentoMM(pos);
            ret.X = (ret.X - New_MoveSencePos.X) / New_showscale;
            ret.Y = (ret.Y - New_MoveSencePos.Y) / New_showscale;
            return ret;
        }
        public PointH ScenetoScreen(PointH pos)
        {
            // Mutates pos, then converts mm to pixels.
            pos.X = pos.X * New_showscale + New_MoveSencePos.X;
            pos.Y = pos.Y * New_showscale + New_MoveSencePos.Y;
            return MMtoScreen(pos);
        }
        public float SceneXtoScreen(float x)
        {

            x = x * New_showscale + New_MoveSencePos.X;
            return x;
        }

        public float SceneYtoScreen(float y)
        {
            y = y * New_showscale + New_MoveSencePos.Y;
            return y;
        }

        public Graphics getWinGraphics()
        {
            Graphics g = m_drawpanel.CreateGraphics();
            g.SmoothingMode = SmoothingMode.HighQuality;
            g.PageUnit = GraphicsUnit.Millimeter;
            PageScaleHelper.SetPageScale(g, m_scale);
            return g;
        }

        public void CopyCurHouse()
        {
            if (m_curhouse == null)
            {
                return;
            }
            cancelSelect();

            // The clone becomes current and is placed 1000 mm to the right of the original's box.
            House newhouse = (House)m_curhouse.clone();

            m_curhouse = newhouse;
            addObject(newhouse);
            // Without text lines, dimensions are generated only to size the box, then cleared
            // again.
            bool bl = m_curhouse.isHaveTextLine();
            if (!bl)
            {
                BaseOperate currOp = getOperateror("TextLineOperate");
                currOp.ActCommand("autodim");
            }
            OP_STATE last = m_curhouse.m_opstate;
            m_curhouse.m_opstate = OP_STATE.OBJ_HOUSE_ALL;
            RectangleF selectrec = m_curhouse.getRect();
            if (!bl)
            {
                m_curhouse.clearTextLine();
            }
            PointH position = new PointH(selectrec.X + selectrec.Width / 2, selectrec.Y + selectrec.Height / 2);
            PointH end = position.Clone();
            end.X = end.X + 1000 + selectrec.Width;
            m_curhouse.Move(position, end);


            m_curhouse.m_opstate = last;
            finshEnd();
            draw();
        }
        /// <summary>
        /// 完成操作 恢复体态
        /// </summary>
        public void finshEnd()
        {
            YF_AddFirstPoint = null;
            setcuroperate("Operator");
            ActCommand("move");
        }
        /// <summary>
        ///<---- 选择物体集的操作代理 从mousecontroller中过来的---------------------
        /// </summary>
        #region 物体左键单击，移动
        public void Move(float x, float y)//移动选择物体
        {
            // Requires a current house. A null SelectCenter means nothing to move.
            PointH selectcenter = m_curhouse.SelectCenter;
            if (selectcenter == null)
            {
                return;
            }
            selectcenter.X += x;
            selectcenter.Y += y;
            Move(selectcenter);
        }
        /// <summary>
        /// 移动选择的物体
        /// </summary>
        /// <param name="p"></param>
        public void Move(PointH p)
        {
            // In whole-house mode the selection's box centre is moved onto p, keeping relative
            // positions.
            if (m_opstate == OP_STATE.OBJ_HOUSE_ALL)
            {
                RectangleF selectrec = getSelectRect();
                PointH center = new PointH(selectrec.X + selectrec.Width / 2, selectrec.Y + selectrec.Height / 2);
                foreach (DrawObject obj in m_Selectedobjs)
                {
                    obj.Move(center, p);
                }
            }
            else
            {
                foreach (DrawObject obj in m_Selectedobjs)
                {
                    obj.Move(p);
                }
            }
        }
        #endregion
        #region 物体右键单击，旋转
        public void rotate(float angle)
        {
        }
        public void rotate(PointH center, float angle)
        {
            foreach (DrawObject obj in m_Selectedobjs)
            {
                obj.rotate(center, angle);
            }
        }
        #endregion
        #region 物体滚动m_scale缩放
        /// <summary>
        ///  缩放场景
        /// </summary>
        /// <param name="scale"></param>
        public void scale(float scale)
        {
            foreach (DrawObject obj in m_Selectedobjs)
            {
                obj.scale(scale);
            }
        }
        #endregion
        /// <summary>
        /// 处理action命令完成相应的操作
        /// </summary>
        public void ActCommand(String strcommand)
        {
            if (m_curOperate == null)
            {
                return;
            }
            // Guide points are cleared before every command.
            YYF_AddShowGrandPoints(null);
            m_curOperate.ActCommand(strcommand);
        }

        /// <summary>
        /// 生成图片
        /// </summary>
        public void initforsetmap()
        {
            string systeminfo = m_AppPath + "\\systeminfo.xml";
            m_systeminfo.loadxml(systeminfo);
            m_scale = m_systeminfo.scale;
            m_Scensemmrate = m_systeminfo.Scensemmrate;
            m_ScenseSize = m_systeminfo.ScenseSize;

            setSeceseSize();

            Dictionary<String, Plguin> plugins = m_systeminfo.getPlugList();
            foreach (string key in plugins.Keys)
            {
                Plguin plugin = plugins[key];
                string ddlpath = m_AppPath + "\\" + plugin.m_dll;
                BaseOperate op = LoadOperate(ddlpath, plugin.m_classname);
                addoperate(plugin.m_op, op);
            }

            Plguin newPlugin = new Plguin();
            newPlugin.m_OutClass = "room";
            newPlugin.m_classname = "ElteRel.RoomOperater";
            newPlugin.m_op = "RoomOperater";
            // The room entry is added after the plugin loop, to the returned dictionary and as an operate.
            plugins.Add(newPlugin.m_OutClass, newPlugin);
            addoperate(newPlugin.m_op, LoadOperate(newPlugin.m_classname));


            BaseOperate houseOp = new HouseOperate(this);
            addoperate("HouseOperate", houseOp);
            m_houseOperate = houseOp;

            setcuroperate("Operator");

            ActCommand("move");
            string watermarkPath = m_AppPath + "\\水印.png";
            // Loaded once; the watermark file stays open while the bitmap is alive.
            if (File.Exists(watermarkPath))
                m_water = (Bitmap)Image.FromFile(watermarkPath);
        }

        /// <summary>
        /// 新的界面设置方法
        /// </summary>
        /// <param name="drawpanel"></param>
        /// <param name="smallpanel"></param>
        public void New_SetMainFrom(Panel drawpanel, Panel smallpanel)
        {
            New_Small_Panel = smallpanel;
            m_drawpanel = drawpanel;
            m_drawpanel.ImeMode = ImeMode.Disable;
            string systeminfo = m_AppPath + "\\systeminfo.xml";
            m_systeminfo.loadxml(systeminfo);
            m_scale = m_systeminfo.scale;
            m_Scensemmrate = m_systeminfo.Scensemmrate;
            m_ScenseSize = m_systeminfo.ScenseSize;
            m_WallDrawType = m_systeminfo.N_DrawTP;
            setSeceseSize();

            Set_SmallPanel();

            setHouseStype(m_systeminfo.m_houseStyle);

            Dictionary<String, Plguin> plugins = m_systeminfo.getPlugList();
            foreach (string key in plugins.Keys)
            {
                Plguin plugin = plugins[key];
                String ddlpath = m_AppPath + "\\" + plugin.m_dll;
                BaseOperate op = LoadOperate(ddlpath, plugin.m_classname);
                if (op == null)
                {
                    continue;
                }
                addoperate(plugin.m_op, op);
            }

            Plguin newPlugin = new Plguin();
            newPlugin.m_OutClass = "room";
            newPlugin.m_classname = "ElteRel.RoomOperater";
            newPlugin.m_op = "RoomOperater";
            plugins.Add(newPlugin.m_OutClass, newPlugin);
            addoperate(newPlugin.m_op, LoadOperate(newPlugin.m_classname));


            BaseOperate houseOp = new HouseOperate(this);
            addoperate("HouseOperate", houseOp);
            m_houseOperate = houseOp;

            setcuroperate("Operator");

            ActCommand("move");

        }
        /// <summary>
        /// 设置小地图控件
        /// </summary>
        private void Set_SmallPanel()
        {
            int width = New_Small_Panel.Width;
            int height = New_Small_Panel.Height;
            New_Samll_Bitmap = new Bitmap(width, height);
            New_Small_Grap = Graphics.FromImage(New_Samll_Bitmap);
            New_Small_Grap.PageUnit = GraphicsUnit.Millimeter;
            New_Small_Grap = PageScaleHelper.SetPageScale(New_Samll_Bitmap, New_Small_Grap, 0.0125f);
        }

        /// <summary>
        /// 设置界面以及注意类加载的方法
        /// </summary>
        public void setMainFrom(Form main, TabPage drawpanel, System.ComponentModel.IContainer fcomponents, TabControl tabControlRight)
        {

            m_mainFrom = main;
            m_drawpanel = drawpanel;
            m_tabControlRight = tabControlRight;
            string systeminfo = m_AppPath + "\\systeminfo.xml";
            m_systeminfo.loadxml(systeminfo);
            m_scale = m_systeminfo.scale;
            m_Scensemmrate = m_systeminfo.Scensemmrate;
            m_ScenseSize = m_systeminfo.ScenseSize;
            setSeceseSize();

            setHouseStype(m_systeminfo.m_houseStyle);

            Dictionary<String, Plguin> plugins = m_systeminfo.getPlugList();
            foreach (string key in plugins.Keys)
            {
                Plguin plugin = plugins[key];
                String ddlpath = m_AppPath + "\\" + plugin.m_dll;
                BaseOperate op = LoadOperate(ddlpath, plugin.m_classname);
                if (op == null)
                {
                    continue;
                }
                addoperate(plugin.m_op, op);
            }

            Plguin newPlugin = new Plguin();
            newPlugin.m_OutClass = "room";
            newPlugin.m_classname = "ElteRel.RoomOperater";
            newPlugin.m_op = "RoomOperater";
            plugins.Add(newPlugin.m_OutClass, newPlugin);
            addoperate(newPlugin.m_op, LoadOperate(newPlugin.m_classname));


            BaseOperate houseOp = new HouseOperate(this);
            addoperate("HouseOperate", houseOp);
            m_houseOperate = houseOp;

            setcuroperate("Operator");

            ActCommand("move");
            string watermarkPath = m_AppPath + "\\水印.png";
            if (File.Exists(watermarkPath))
                m_water = (Bitmap)Image.FromFile(watermarkPath);

        }
        #endregion
        #region 新增字段

        public Hitinfo m_HItInfo_YYF { get; set; }

        public float XLine = 0;
        public float YLine = 0;
        public bool N_DrawRectangle = false;
        public PointH N_CtrlDownPoint = null;
        public PointH N_CtrlMovePoint = null;
        public List<PointF> HoldPoint = null;
        public bool New_Hold_IsShow = false;
        public PointF Hold_StartPT = new PointF();
        public PointF Hold_EndPT = new PointF();
        public Rectangle N_ShowRectangle = new Rectangle();
        public PointF N_ShowObjectNamePT = new PointF();
        public string N_ShowObjectName = "";
        public List<Point> m_inWallList = new List<Point>();
        public List<PrisaRel.OldWallDT> YYF_OldWalls = new List<PrisaRel.OldWallDT>();
        public PrisaRel.OldObject YYF_OldObjData = null;

        /// <summary>
        /// 标尺控件
        /// </summary>
        public TextBox YYF_RuleShowtext = new TextBox();
        public Button YYF_RuleEnterBtn = new Button();
        public Button YYF_AuToCreate = new Button();
        public Button YYF_RuleCancelBtn = new Button();
        public PointH YYF_RuleMouse_DownPoingt = new PointH();
        public bool YYF_MoveHouse = false;
        public PointH N_Down_OriginalPT = new PointH();
        public PointH N_Move_OriginalPT = new PointH();
        public Operator_MoveRule YYF_OperMoveRule = Operator_MoveRule.MoveRuleNone;
        public bool isShowWallAngle = false;
        public TextBox New_ShowAng_TxtBox = new TextBox();
        public bool New_ShowAng_IsShowTxt = false;
        public List<PointH> ceshi = new List<PointH>();
        public List<PointH> ceshi_FillPTs = new List<PointH>();
        public object obj = new object();
        public object smallMapLock = new object();
        public string BackHouseFilePath = "";
        public float N_Catch_Length = 200;
        public List<Wall> N_SplicWallData = new List<Wall>();
        #endregion
        #region 新加方法


        /// <summary>
        /// 展示标尺
        /// </summary>
        public void YYF_ShowRule(string filePath)
        {
            BackHouseFilePath = filePath;
            bTestbackMapLength = true;
            AuToCalRuleLoction(filePath);
            if (!m_drawpanel.Controls.Contains(YYF_RuleShowtext))
            {
                YYF_RuleShowtext.Font = new Font("宋体", 9);
                YYF_RuleShowtext.Size = new Size(60, 15);
                m_drawpanel.Controls.Add(YYF_RuleShowtext);
            }
            int HHei = m_drawpanel.Height;
            int HWid = m_drawpanel.Width / 2;

            if (!m_drawpanel.Controls.Contains(YYF_RuleCancelBtn))
            {
                YYF_RuleCancelBtn.Text = "取消绘图";
                YYF_RuleCancelBtn.Size = new Size(150, 35);
                YYF_RuleCancelBtn.FlatStyle = FlatStyle.Popup;
                YYF_RuleCancelBtn.Location = new Point(HWid + 200, HHei - 200);
                m_drawpanel.Controls.Add(YYF_RuleCancelBtn);
                YYF_RuleCancelBtn.Click += (sender, e) =>
                {
                    New_DeleteBackImg();
                };
            }
            else
            {
                YYF_RuleCancelBtn.Visible = true;
            }

            if (!m_drawpanel.Controls.Contains(YYF_RuleEnterBtn))
            {
                YYF_RuleEnterBtn.Text = "手动画墙";
                YYF_RuleCancelBtn.FlatStyle = FlatStyle.Popup;
                YYF_RuleEnterBtn.Size = new Size(150, 35);
                YYF_RuleEnterBtn.Location = new Point(HWid - 200, HHei - 200);
                m_drawpanel.Controls.Add(YYF_RuleEnterBtn);
                YYF_RuleEnterBtn.Click += (sender, e) =>
                {
                    AuToCreateHouse(0);
                };
            }
            else
            {
                YYF_RuleEnterBtn.Visible = true;
            }

            if (!m_drawpanel.Controls.Contains(YYF_AuToCreate))
            {
                YYF_AuToCreate.Text = "自动识别户型";
                YYF_AuToCreate.FlatStyle = FlatStyle.Popup;
                YYF_AuToCreate.ForeColor = Color.White;
                YYF_AuToCreate.Size = new Size(150, 35);
                YYF_AuToCreate.BackColor = Color.FromArgb(20, 126, 251);
                YYF_AuToCreate.Location = new Point(HWid, HHei - 200);
                m_drawpanel.Controls.Add(YYF_AuToCreate);
                YYF_AuToCreate.Click += (sender, e) =>
                {
                    AuToCreateHouse(1);
                };
            }
            else
            {
                YYF_AuToCreate.Visible = true;
            }
            CalRule();
            draw();
        }

        public void AuToCreateHouse(int autoCreate)
        {
            float box;
            if (float.TryParse(YYF_RuleShowtext.Text, out box))
            {
                m_testbackmapLength = box;
                float dis = (float)CalTool.GetLineLength(YYF_RuleStart, YYF_RuleEnd);
                backMapScale = m_testbackmapLength / dis;
                if (autoCreate == 1)
                {
                    float one_dis = MMXtoScreen(dis);
                    float scale = m_testbackmapLength / one_dis;
                    RectangleF imgLoc = m_grid.GetBackImgSize();
                    bool tag = new ReadOldFile().Read_AutoHouse(this, BackHouseFilePath, scale, (PointF)imgLoc.Size);
                    if (tag)
                    {
                        YYF_MoveAllToCenter();
                        FinishCalRule();
                        return;
                    }
                }
                YYF_MoveAllToCenterByBackImg();
                FinishCalRule();
            }
            else
            {
                MessageBox.Show("请输入正确的尺寸信息");
            }
        }

        private void FinishCalRule()
        {
            bTestbackMapLength = false;
            YYF_RuleShowtext.Visible = false;
            YYF_RuleShowtext.Visible = false;
            YYF_RuleEnterBtn.Visible = false;
            YYF_RuleCancelBtn.Visible = false;
            YYF_AuToCreate.Visible = false;
            draw();
        }
        /// <summary>
        /// 新移动方法
        /// </summary>
        /// <param name="startPT"></param>
        /// <param name="endPT"></param>
        public void YYF_MoveAllObj(PointH startPT, PointH endPT)
        {
            foreach (House Hou in gethouselist())
            {
                Hou.YYF_MoveAll(startPT, endPT);
            }
        }

        /// <summary>
        /// 户型居中平移
        /// </summary>
        public void YYF_MoveAllToCenter()
        {
            RectangleF getHouseallRect = N_GetAllObject_Rectang();
            if (getHouseallRect.Width > 0 && getHouseallRect.Height > 0)
            {
                float widthMM = ScreenXtoMM(m_WindowSize.Width);
                float heightMM = ScreenYtoMM(m_WindowSize.Height);
                PointH screenCenter = new PointH(widthMM / 2, heightMM / 2);
                PointH testCenter = new PointH(getHouseallRect.X + getHouseallRect.Width / 2, getHouseallRect.Y + getHouseallRect.Height / 2);
                New_MoveSencePos.X = screenCenter.X - testCenter.X;
                New_MoveSencePos.Y = screenCenter.Y - testCenter.Y;
                // Fits the plan with 5000 mm of margin; the zoom is the smaller axis ratio.
                float scaleX = (widthMM - 5000) / getHouseallRect.Width;
                float scaleY = (heightMM - 5000) / getHouseallRect.Height;
                New_showscale = Math.Min(scaleX, scaleY);
                draw();
            }
        }

        public void YYF_MoveAllToCenterByBackImg()
        {
            RectangleF getHouseallRect = m_grid.GetBackImgSize();
            if (getHouseallRect.Width > 0 && getHouseallRect.Height > 0)
            {
                float widthMM = ScreenXtoMM(m_WindowSize.Width);
                float heightMM = ScreenYtoMM(m_WindowSize.Height);
                New_MoveSencePos = new PointH(widthMM / 2, heightMM / 2);
                // Fits the image's drawn size in mm with 2000 mm of margin.
                float scaleX = (widthMM - 2000) / getHouseallRect.Width;
                float scaleY = (heightMM - 2000) / getHouseallRect.Height;
                New_showscale = Math.Min(scaleX, scaleY);
            }
        }
        /// <summary>
        /// 获取小地图坐标点
        /// </summary>
        /// <param name="a">点击坐标x</param>
        /// <param name="b">点击坐标y</param>
        public PointF New_GetSmallMapPt(int a, int b)
        {
            // Inverse of the minimap transform: pixels to mm at the minimap page scale, plus the
            // saved offset.
            float c = (25.4f * a / m_dptX / New_Small_Grap.PageScale) + N_SmallMap_PinYiPT.X;
            float d = (25.4f * b / m_dptY / New_Small_Grap.PageScale) + N_SmallMap_PinYiPT.Y;
            return new PointF(c, d);

        }
        public bool New_SmallMouseDown_SelectRoom(PointF testPT)
        {
            bool retbool = false;
            string groundName = getcurhouse().New_HitGround(testPT);
            N_SmallMap_3DIsShowCamer = true;
            retbool = true;
            return retbool;
        }
        /// <summary>
        /// 小地图的单击事件
        /// </summary>
        /// <param name="a">点击坐标X 窗体</param>
        /// <param name="b">点击坐标y  窗体</param>
        public string New_SmallMouseDown_SelectRoom(int a, int b)
        {
            PointF testPT = New_GetSmallMapPt(a, b);
            string groundName = getcurhouse().New_HitGround(testPT);
            if (groundName == "")
            {
                N_SmallMap_3DIsShowCamer = false;
            }
            this.Draw_SmallMap();
            return groundName;
        }
        /// <summary>
        /// 通过坐标点击事件  获取房间中心位置
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public PointF New_SmallMouseDownGetRoomCenter(int a, int b)
        {
            return new PointF(0, 0);
        }

        /// <summary>
        /// 小地图的右键单击事件
        /// </summary>
        /// <param name="a">点击坐标X 窗体</param>
        /// <param name="b">点击坐标y  窗体</param>
        public void New_SmallMouseRightDown(int a, int b)
        {
            if (N_SmallMap_3DIsShowCamer)
            {
                float c = (25.4f * a / m_dptX / New_Small_Grap.PageScale) + N_SmallMap_PinYiPT.X;
                float d = (25.4f * b / m_dptY / New_Small_Grap.PageScale) + N_SmallMap_PinYiPT.Y;
                this.Set_SmallMap_3DCameraPT(this.N_SmallMap_3DCameraPT, new PointH(c, d), 90, this.N_SmallMap_ClipDis);
                this.Draw_SmallMap();
            }
        }

        /// <summary>
        /// 设置小地图观察点函数
        /// </summary>
        /// <param name="x1">镜头原点x</param>
        /// <param name="y1">镜头原点y</param>
        /// <param name="x2">镜头方向的点x</param>
        /// <param name="y2">镜头方向的点y</param>
        /// <param name="angle">可视角度</param>
        /// <param name="clipdisdt">裁剪距离</param>
        public void New_SetShowSmallMapCamera(float x1, float y1, float x2, float y2, float angle, float clipdisdt)
        {
            House nowHouseplan = this.getcurhouse();
            bool isinArea = nowHouseplan.New_HitGround(x1, y1); //x1,y1 是原点的点
            this.Set_SmallMap_3DCameraPT(new PointH(x1, y1), new PointH(x2, y2), angle, clipdisdt);//通知小地图显示新的位置及方向
            this.Draw_SmallMap();//小地图显示
        }

        /// <summary>
        /// 新添加小地图单击后设置原来选择区域的背景颜色
        /// </summary>
        public void N_ClearSmallMapBackColor()
        {
            YYF_ClearTextBox();
            N_SmallMap_3DIsShowCamer = false;
            this.getcurhouse().New_ClearSmallMap("");
        }

        /// <summary>
        /// 设置小地图上3D镜头的坐标
        /// </summary>
        /// <param name="pt"></param>
        public void Set_SmallMap_3DCameraPT(PointH pt)
        {
            N_SmallMap_3DCameraPT = pt;
            Draw_SmallMap();
        }
        /// <summary>
        /// 设置小地图上3d镜头的坐标 和方向 可视弧度 裁剪距离
        /// </summary>
        /// <param name="centerpt"></param>
        /// <param name="targetpt"></param>
        /// <param name="angle"></param>
        /// <param name="clipdis"></param>
        public void Set_SmallMap_3DCameraPT(PointH centerpt, PointH targetpt, float angle, float clipdis)
        {
            // The target is stored 3000 mm along the view direction, matching the pie radius.
            PointH target = CalTool.Get_PointMovePoint(centerpt, targetpt, 3000);
            N_SmallMap_ClipDis = clipdis;
            N_SmallMap_3DIsShowCamer = true;
            N_SmallMap_3DCameraPT = centerpt;
            N_SmallMap_3DTargetPT = target;
            N_SmallMap_3DAngle = angle;
            Draw_SmallMap();
        }
        #endregion
        #region 产生户型布置拖拽方法
        public void New_MouseDown_DrowOBJ(Point mousedownPT, String ProductName, String ProductPath, String Size, string info, float price = 0)
        {
            //剥离窗体坐标
            Point formElementPT = m_drawpanel.PointToClient(new Point(mousedownPT.X, mousedownPT.Y));
            PointH tempPTSceen = ScreentoScene(new PointH(formElementPT.X, formElementPT.Y));
            //给地板拖拽准备的
            if (ProductName.Contains("地板") || ProductName.Contains("瓷砖") || ProductName.Contains("地砖"))
            {
                finshEnd();
                return;
            }
            setcuroperate("FurnitureOperate");
            //给木窗梁拖拽准备的
            if (ProductName.Contains("梁") || ProductName.Contains("圆柱") || ProductName.Contains("方柱"))
            {
                ProductPath = this.getAppPath() + "\\product\\dwg\\" + ProductName + ".xml";
            }
            //给xml是转门门窗梁拖拽准备的
            if (!File.Exists(ProductPath))
            {
                // The product name is overwritten after the checks, so the operator always
                // receives "梁".
                MessageBox.Show("缺少文件     " + ProductPath);
                finshEnd();
                return;
            }
            ProductName = "梁";
            m_curOperate.New_MouseDown_DropObj(tempPTSceen, ProductName, ProductPath, Size, info, price);
        }
        public void New_MouseUp_DrowOBJ(Point mousedownPT)
        {
            //剥离窗体坐标
            Point formElementPT = m_drawpanel.PointToClient(new Point(mousedownPT.X, mousedownPT.Y));
            PointH tempPTSceen = ScreentoScene(new PointH(formElementPT.X, formElementPT.Y));
            m_curOperate.New_MouseUp_DropObj(tempPTSceen);
        }

        #endregion

        #region 新加逻辑快捷键

        public void New_KeyDown(string keycode, string keyvalue)//keycode 判断是否ctrl c v  keyvalue 判断是否上下左右
        {
            keycode = keycode.ToLower();

            //先判断是否按下框选快捷键
            N_SetKuangXuan(false);
            if (m_curOperate == null) { return; }
            if (keycode == "delete")
            {
                delSelectObject(true);
                YYF_ShowGrandPoints.Clear();
                draw();
            }
            else if (keycode == "alt")
            {
                N_SetKuangXuan(true);
            }
            else//需要判断是否按下s  ctrl  c  c 字符串表达式还需要判断上下左右
            {
                string retvalue = New_KeyCodeToNumber.KeyValue_To_Number(keyvalue);
                if (retvalue == "x")
                {
                    N_SetCatchWall(!N_GetCatchWall());
                }
                else
                {
                    m_curOperate.New_KeyDown(retvalue);
                }
            }


            m_UpdownLeftRight = false;
        }
        private bool m_UpdownLeftRight = false;

        /// <summary>
        /// 框选状态
        /// </summary>
        /// <param name="iskuang"></param>
        public void N_SetKuangXuan(bool iskuang)
        {
            N_DrawRectangle = iskuang;
        }
        public void New_KeyUp()
        {
            m_UpdownLeftRight = false;
            N_SetKuangXuan(false);
        }
        /// <summary>
        /// 按键之后  参数全部赋值
        /// </summary>
        /// <param name="showtitle">是否显示警告框</param>
        /// <param name="IsSaveInfo">是否保存用户习惯</param>
        public void Set_Parameters(bool showtitle = false, bool IsSaveInfo = true)
        {

            if (IsSaveInfo)
            {
                if (this.m_systeminfo != null)
                {
                    systeminfo sysif = this.getsysteminfo();
                    sysif.N_DrawTP = N_Paramets.N_DrawTP;
                    sysif.N_AutoSave = N_Paramets.N_AutoSave;
                    sysif.N_AutoSaveTime = N_Paramets.N_AutoSaveTime;
                    sysif.m_floorheigth = N_Paramets.N_WallHeight;
                    sysif.n_skbheight = N_Paramets.N_SkbHeight;
                    WallStyle wallstyle = sysif.getWallStyleNoClone("外墙");
                    // A thickness of 0 or below keeps the saved wall thickness.
                    if (N_Paramets.N_WallThickness > 0)
                    {
                        wallstyle.m_Wallwith = N_Paramets.N_WallThickness;
                    }
                    wallstyle.set();
                    sysif.set();
                    sysif.save();
                }
            }
            m_WallDrawType = N_Paramets.N_DrawTP;
            if (this.m_curhouse != null)
            {
                if (N_Paramets.N_WallHeight != m_floorheigth)
                {
                    this.setfloorheigth(N_Paramets.N_WallHeight);
                    this.m_curhouse.setfloorheigth(m_floorheigth);
                    if (showtitle && New_TestHaveWallOrGround())
                    {
                        var tag = MessageBox.Show("是否修改已绘制墙体所有高度？", "提示", MessageBoxButtons.YesNo);
                        if (tag == DialogResult.Yes)
                        {
                            this.m_curhouse.Y_ReSetAllWallHeight();
                        }
                    }
                }
                if (N_Paramets.N_SkbHeight != m_SkbHeight)
                {
                    // The skirting height is only taken over when prompting is on and walls exist.
                    if (showtitle && New_TestHaveWallOrGround())
                    {
                        m_SkbHeight = N_Paramets.N_SkbHeight;
                        var answer = MessageBox.Show("是否修改已绘制墙体所有踢脚线高度？", "提示", MessageBoxButtons.YesNo);
                        if (answer == DialogResult.Yes)
                        {
                            this.m_curhouse.Y_ReSetAllWall_Skb_Height();
                        }
                    }
                }
            }
            m_HouseName = N_Paramets.N_HouseName;
        }

        /// <summary>
        /// 得到当前所有参数
        /// </summary>
        /// <param name="FromSystemInfo">从系统属性得到</param>
        public void New_GetParameters(bool FromSystemInfo = false)
        {

            if (FromSystemInfo)
            {
                if (this.m_systeminfo != null)
                {
                    systeminfo sysif = this.getsysteminfo();
                    N_Paramets.N_DrawTP = sysif.N_DrawTP;
                    N_Paramets.N_WallHeight = sysif.m_floorheigth;
                    N_Paramets.N_WallThickness = sysif.getWallStyleNoClone("外墙").m_Wallwith;
                    N_Paramets.N_NewBrowseType = sysif.N_NewBrowseType;
                    N_Paramets.N_AutoSaveTime = sysif.N_AutoSaveTime;
                    N_Paramets.N_AutoSave = sysif.N_AutoSave;
                }
                N_Paramets.N_HouseName = this.m_HouseName;
            }
        }
        #endregion
        #region 文件操作类
        public string N_OpenFileName = "新建方案";

        /// <summary>
        /// 打开文件
        /// </summary>
        /// <param name="filepath">路径</param>
        /// <returns></returns>
        public String New_OpenXMLFile(string filepath)
        {
            SetFileName(filepath);
            XmlDocument doc = new XmlDocument();
            New_OpenFilePath = filepath;
            doc.Load(filepath);
            m_SaveName = filepath;
            string xmldoc = ConvertXmlToString(doc);
            New_LoadXMLString(xmldoc);
            New_ReCallAreals();
            return xmldoc;
        }

        /// <summary>
        /// 据xml文件 下载物体
        /// </summary>
        /// <param name="Module">     "house";</param>
        /// <returns></returns>
        public bool downObjByXml(XmlNode Module)
        {
            XmlElement apps = (XmlElement)Module;
            XmlNodeList list = apps.GetElementsByTagName("object");

            if (list != null)
            {
                for (int j = 0; j < list.Count; j++)
                {
                    XmlElement houseele = (XmlElement)list[j];
                    String classname = houseele.GetAttribute("class");
                    BaseOperate lpack = getOperateror(getOpClassName(classname));
                    if (lpack != null)
                    {
                        DrawObject nowinstance = lpack.instanceobject();
                        bool tag = nowinstance.loadfromxml(houseele);
                    }
                }
            }
            return true;
        }

        public void DownloadModelByXMLFile(XmlElement xml)
        {
            XmlNode housexml = xml.GetElementsByTagName("house")[0];
            downObjByXml(housexml);
        }
        public string ConvertXmlToString(XmlDocument xmlDoc)
        {
            MemoryStream stream = new MemoryStream();
            // A null encoding makes the writer use UTF-8, matching the reader below.
            XmlTextWriter writer = new XmlTextWriter(stream, null);
            writer.Formatting = Formatting.Indented;
            xmlDoc.Save(writer);
            StreamReader sr = new StreamReader(stream, System.Text.Encoding.UTF8);
            stream.Position = 0;
            string xmlString = sr.ReadToEnd();
            sr.Close();
            stream.Close();
            GC.Collect();
            return xmlString;
        }

        /// <summary>
        /// 对象通过加载到XMLString中
        /// </summary>
        /// <param name="xmlstring"></param>
        /// <returns></returns>
        public bool New_LoadXMLString(String xmlstring)
        {
            // reset runs before parsing, and operator options are reset as well.
            reset();
            New_ReSetALl_Option();
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xmlstring);
            XmlElement objects;
            XmlElement root = doc.DocumentElement;
            if (root == null) { return false; }
            m_extra = (XmlElement)root.SelectSingleNode("extra");
            objects = (XmlElement)root.SelectSingleNode("objects");
            if (objects == null) { return false; }
            var ded = PrisaRel.XMLHelper.New_GetOtherData(objects, "");
            PrisaRel.XMLHelper.New_GetOtherDatas(N_OtherInfos, "base_objects", ded);
            PrisaRel.XMLHelper.New_GetXmlAttract(objects, "DesignMode", ref N_DesignMode);
            PrisaRel.XMLHelper.New_GetXmlAttract(objects, "Cx3dVersion", ref N_Cx3dVersion);
            String OrginPoint2D = objects.GetAttribute("OrginPoint2D");
            if (!string.IsNullOrWhiteSpace(OrginPoint2D))
            {
                New_MoveSencePos = PointTool.getPoint(OrginPoint2D, ',');
            }
            String ZoomSize = objects.GetAttribute("ZoomSize");
            if (!string.IsNullOrWhiteSpace(ZoomSize))
            {
                New_showscale = Convert.ToSingle(ZoomSize);
            }

            for (int i = 0; i < objects.ChildNodes.Count; i++)
            {
                XmlElement child = (XmlElement)objects.ChildNodes[i];
                if (child.Name.Contains("SenceSelf"))
                {
                    XmlElement selfele = child;
                    m_floorheigth = float.Parse(selfele.GetAttribute("m_floorheigth"));
                    m_isDuplex = bool.Parse(selfele.GetAttribute("m_isDuplex"));
                    m_houseStyle = selfele.GetAttribute("m_houseStyle");
                    m_opstate = (OP_STATE)int.Parse(selfele.GetAttribute("m_opstate"));
                    m_nAddObject = long.Parse(selfele.GetAttribute("m_nAddObject"));
                    m_scale = float.Parse(selfele.GetAttribute("m_scale"));
                    m_ScenseSize.Width = int.Parse(selfele.GetAttribute("m_ScenseSizeW"));
                    m_ScenseSize.Height = int.Parse(selfele.GetAttribute("m_ScenseSizeH"));
                    m_Scensemmrate = float.Parse(selfele.GetAttribute("m_Scensemmrate"));
                    m_backColor = RgbTool.getColor(selfele.GetAttribute("m_backColor"));
                    m_Adsorption = int.Parse(selfele.GetAttribute("m_Adsorption"));
                    m_Orthogonal = int.Parse(selfele.GetAttribute("m_Orthogonal"));
                    m_showAngle = int.Parse(selfele.GetAttribute("m_showAngle"));
                    m_showGrid = int.Parse(selfele.GetAttribute("m_showGrid"));
                    m_AdsorptionWall = int.Parse(selfele.GetAttribute("m_AdsorptionWall"));
                    m_fileversion = selfele.GetAttribute("m_fileversion");
                    m_ArealName = selfele.GetAttribute("m_ArealName");
                    m_HouselName = selfele.GetAttribute("m_HouselName");
                    m_HouselType = selfele.GetAttribute("m_HouselType");
                    m_Areal = float.Parse(selfele.GetAttribute("m_Areal"));
                    m_UserAreal = float.Parse(selfele.GetAttribute("m_UserAreal"));
                    m_ShowWaterMap = bool.Parse(selfele.GetAttribute("m_ShowWaterMap"));
                    bShowRoomName = bool.Parse(selfele.GetAttribute("bShowRoomName"));
                    m_buildsn = selfele.GetAttribute("m_buildsn");
                    m_bShowGround = bool.Parse(selfele.GetAttribute("m_bShowGround"));
                    this.m_HouseName = selfele.GetAttribute("m_HouseName");
                    m_backMapPath = selfele.GetAttribute("m_backMapPath");
                    if (File.Exists(m_backMapPath))
                    {
                        loadbackmap(m_backMapPath);
                        N_Paramets.N_showHouseImg = true;
                        New_ShowInsertBackImg = true;
                    }
                    m_bshowbackmap = bool.Parse(selfele.GetAttribute("m_bshowbackmap"));
                    backMapScale = float.Parse(selfele.GetAttribute("m_backMapScale"));
                    if (selfele.GetAttribute("checkBoxArealText") != "")
                    {
                        checkBoxArealText = bool.Parse(selfele.GetAttribute("checkBoxArealText"));
                    }
                    if (selfele.GetAttribute("m_Handleareal") != "")
                    {
                        m_Handleareal = bool.Parse(selfele.GetAttribute("m_Handleareal"));
                    }
                    if (selfele.GetAttribute("m_HandleUserareal") != "")
                    {
                        m_HandleUserareal = bool.Parse(selfele.GetAttribute("m_HandleUserareal"));
                    }
                    if (selfele.GetAttribute("m_isNativteHouse") != "")
                    {
                        m_isNativteHouse = bool.Parse(selfele.GetAttribute("m_isNativteHouse"));
                    }
                    m_NativteFaterName = selfele.GetAttribute("m_NativteFaterName");
                }
                else if (child.Name.Contains("house") || child.Name.Contains("object"))
                {
                    XmlElement houseele = child;
                    String classname = houseele.GetAttribute("class");
                    BaseOperate lpack = getOperateror(getOpClassName(classname));
                    // As in loadxml, elements whose class has no registered operator are skipped.
                    if (lpack == null)
                    {
                        continue;
                    }
                    DrawObject nowinstance = lpack.instanceobject();
                    if (nowinstance == null)
                    {
                        continue;
                    }
                    if (classname == "house")
                    {
                        setcurhouse((House)(nowinstance));
                    }
                    bool tag = nowinstance.loadfromxml(houseele);
                    if (!tag)
                    {
                        return false;
                    }
                    if (i == 0)
                    {
                        m_nAddObject = nowinstance.getObjectID();
                    }
                    else
                    {
                        if (m_nAddObject < nowinstance.getObjectID())
                        {
                            m_nAddObject = nowinstance.getObjectID();
                        }
                    }
                    loadAddObject(nowinstance);
                }
            }
            setcuroperate("Operator");
            ActCommand("move");
            return true;

        }
        /// <summary>
        /// 保存文件
        /// </summary>
        /// <param name="filepath">路径</param>
        /// <returns></returns>
        public bool New_SaveXMLFile(String filepath)
        {
            // A path without an extension gets ".cxf".
            string filename = Path.GetExtension(filepath);
            if (string.IsNullOrWhiteSpace(filename))
            {
                filepath += ".cxf";
            }
            string objestr = New_GetXMLString();
            XmlDocument doc = new XmlDocument();
            // Design mode is cleared only after the string was built with the old value.
            N_DesignMode = 0;
            doc.LoadXml(objestr);
            doc.Save(filepath);
            New_SaveHouseImg(filepath);

            return true;
        }

        public void SetFileName(String path)
        {
            New_OpenFilePath = path;
            N_Paramets.N_FileName = path;

        }
        /// <summary>
        /// 讲场景转为XmlString
        /// </summary>
        /// <returns></returns>
        public String New_GetXMLString(bool onlygetdata = false)
        {
            // Autosave passes true, so the user's current operator options survive.
            if (onlygetdata == false)
            {
                New_ReSetALl_Option();
            }
            N_CalClass_Data("WallOperate", "CalSign");

            XmlDocument doc = new XmlDocument();

            XmlElement root = (XmlElement)doc.CreateNode(XmlNodeType.Element, "dxdeco", "");
            XmlElement objects = (XmlElement)doc.CreateNode(XmlNodeType.Element, "objects", "");
            root.AppendChild(objects);

            PrisaRel.XMLHelper.New_SetOtherData(objects, "base_objects", this.N_OtherInfos);
            objects.SetAttribute("m_walllight", m_systeminfo.m_wallligth.ToString());
            objects.SetAttribute("DesignMode", this.N_DesignMode.ToString());
            objects.SetAttribute("Cx3dVersion", this.N_Cx3dVersion.ToString());
            objects.SetAttribute("OrginPoint2D", PointTool.getPoint(New_MoveSencePos, ','));
            objects.SetAttribute("ZoomSize", New_showscale.ToString());
            foreach (DrawObject obj in m_objs)
            {
                XmlNode objele = obj.savetoxml(doc);
                if (objele != null)
                    objects.AppendChild(objele);
            }
            XmlElement splicele = Save_SplicWallData(doc);
            objects.AppendChild(splicele);
            XmlElement selfele = (XmlElement)doc.CreateNode(XmlNodeType.Element, "SenceSelf", "");
            selfele.SetAttribute("m_floorheigth", m_floorheigth.ToString());
            selfele.SetAttribute("m_isDuplex", m_isDuplex.ToString());
            selfele.SetAttribute("m_houseStyle", m_houseStyle);

            selfele.SetAttribute("m_opstate", ((int)m_opstate).ToString());
            selfele.SetAttribute("m_nAddObject", m_nAddObject.ToString());
            selfele.SetAttribute("m_scale", m_scale.ToString());
            selfele.SetAttribute("m_ScenseSizeW", m_ScenseSize.Width.ToString());
            selfele.SetAttribute("m_ScenseSizeH", m_ScenseSize.Height.ToString());
            selfele.SetAttribute("m_Scensemmrate", m_Scensemmrate.ToString());
            selfele.SetAttribute("m_backColor", RgbTool.getColor(m_backColor));
            selfele.SetAttribute("m_Adsorption", m_Adsorption.ToString());
            selfele.SetAttribute("m_Orthogonal", m_Orthogonal.ToString());
            selfele.SetAttribute("m_showAngle", m_showAngle.ToString());
            selfele.SetAttribute("m_showGrid", m_showGrid.ToString());
            selfele.SetAttribute("m_AdsorptionWall", m_AdsorptionWall.ToString());
            selfele.SetAttribute("m_ArealName", m_ArealName);
            selfele.SetAttribute("m_HouselName", m_HouselName);
            selfele.SetAttribute("m_HouselType", m_HouselType);
            selfele.SetAttribute("m_Areal", m_Areal.ToString());
            selfele.SetAttribute("m_UserAreal", m_UserAreal.ToString());
            selfele.SetAttribute("m_ShowWaterMap", m_ShowWaterMap.ToString());
            selfele.SetAttribute("m_backMapPath", m_backMapPath);
            selfele.SetAttribute("m_bshowbackmap", m_bshowbackmap.ToString());
            selfele.SetAttribute("m_backMapScale", m_backMapScale.ToString());
            selfele.SetAttribute("m_bShowGround", m_bShowGround.ToString());
            selfele.SetAttribute("bShowRoomName", bShowRoomName.ToString());
            selfele.SetAttribute("m_buildsn", m_buildsn);
            selfele.SetAttribute("checkBoxArealText", checkBoxArealText.ToString());
            selfele.SetAttribute("m_Handleareal", m_Handleareal.ToString());
            selfele.SetAttribute("m_HandleUserareal", m_HandleUserareal.ToString());
            selfele.SetAttribute("m_isNativteHouse", m_isNativteHouse.ToString());
            selfele.SetAttribute("m_NativteFaterName", m_NativteFaterName);
            selfele.SetAttribute("m_fileversion", m_fileversion);
            selfele.SetAttribute("m_HouseName", m_HouseName);
            objects.AppendChild(selfele);
            if (m_extra != null)
            {
                root.AppendChild(doc.ImportNode(m_extra, true));
            }
            doc.AppendChild(root);

            return ConvertXmlToString(doc);
        }

        /// <summary>
        /// 新的创建方法
        /// </summary>
        public void New_CreateObject()
        {
            N_Paramets.N_FileName = "新建方案";
            projectfilename = "";
            New_OpenFilePath = "";
            reset();
            m_Areal = 0;
            N_Paramets.N_HouseArea = 0;
            m_curhouse = (House)m_houseOperate.instanceobject();
            m_curhouse.setfloorheigth(m_floorheigth);
            m_curhouse.Set_N_HouseGUID();
            this.N_ClearSmallMapBackColor();
            addObject(m_curhouse);
            addCompass();
        }
        /// <summary>
        /// 设置户型其它属性值
        /// </summary>
        /// <param name="data"></param>
        public void SetHouseOtherData(string data)
        {
            m_curhouse.Y_OtherData = data;
        }

        /// <summary>
        /// 集成图片路径
        /// </summary>
        /// <param name="pid3d">模型ID</param>
        /// <returns></returns>
        public string New_GetModelImgPath(string pid3d)
        {
            string ImgPath = "";
            string sencepath = this.getAppPath() + "\\product\\models\\" + pid3d + ".png";    //可选
            string productpath = this.getAppPath() + "\\webbase\\files\\" + pid3d + ".png";   //物品主目录
            string projectpath = this.New_OpenFilePath;  //方案
            // The project image folder is the plan path without its extension. Checks run in
            // order: product\models, then webbase\files, then the project.
            if (projectpath != "")
            {
                string projectdir = projectpath.Substring(0, projectpath.LastIndexOf('.'));
                projectpath = projectdir + "\\" + pid3d + ".png";
            }
            bool t1 = File.Exists(sencepath);
            bool t2 = File.Exists(productpath);
            bool t3 = File.Exists(projectpath);
            if (t1)
            {
                ImgPath = sencepath;
            }
            else if (t2)
            {
                ImgPath = productpath;
            }
            else if (t3)
            {
                ImgPath = projectpath;
            }
            return ImgPath;
        }

        /// <summary>
        /// 重新下载 加载 所有项目模型 贴图
        /// </summary>
        public void New_ReLoadAllImg()
        {
            this.getcurhouse().N_ReLoadModelImg();
        }

        /// <summary>
        /// 加载某个3d模型
        /// </summary>
        /// <param name="pid3d"></param>
        public void New_ReLoadA_Model_Img(string pid3d)
        {
            this.getcurhouse().N_ReLoadModelImg(pid3d);
            draw();
        }

        /// <summary>
        /// 系统之插入背景图片
        /// </summary>
        /// <param name="path">图片路径</param>
        public void New_InsertBackImg(String path)
        {
            AdsorptionWall = 1;
            GridAdsorption = true;
            showGrid = 0;
            isShowBackMap = true;
            N_Paramets.N_showHouseImg = true;
            New_ShowInsertBackImg = true;
            m_grid.New_SetBackImg(path);
            YYF_ShowRule(path);
        }
        /// <summary>
        /// 删除背景图片
        /// </summary>
        public void New_DeleteBackImg()
        {
            N_Paramets.N_showHouseImg = false;
            New_ShowInsertBackImg = false;
            m_grid.New_DeleteBackImg();
            N_Paramets.N_showHouseImg = false;
            FinishCalRule();
            draw();
        }

        public void N_SetShowHiddenBackImg()
        {
            New_ShowInsertBackImg = !New_ShowInsertBackImg;
            draw();
        }

        /// <summary>
        /// 设置是否保存导入习惯
        /// </summary>
        /// <param name="isnew">true 默认dwg</param>
        public void New_SetBrowseType(bool isnew)
        {
            if (this.m_systeminfo != null)
            {

                systeminfo sysif = this.getsysteminfo();
                sysif.N_NewBrowseType = isnew;
                sysif.set();
                sysif.save();
            }
            N_Paramets.N_NewBrowseType = isnew;

        }

        /// <summary>
        /// 自动保存2dxml文件
        /// </summary>
        /// <param name="path"></param>
        public void New_AutoSave2DXML(string path)
        {
            try
            {
                string tempstr = New_GetXMLString(true);
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(tempstr);
                doc.Save(path);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 检测户型是否可以进项
        /// </summary>
        /// <returns></returns>
        public bool New_AllowJinXiang()
        {
            bool retbool = false;
            House housex = this.getcurhouse();
            if (housex != null)
            {
                retbool = housex.New_AllowJinXiang();
            }
            return retbool;
        }
        public void New_JinXiangX()
        {
            HouseMierror(Mirror_Type.Mirror_X);
            draw();
        }
        public void New_JinXiangY()
        {
            HouseMierror(Mirror_Type.Mirror_Y);
            draw();
        }
        /// <summary>
        /// 保存户型生成户型图
        /// </summary>
        public void New_SaveHouseImg(string strmappath)
        {
            string folder = Path.GetDirectoryName(strmappath);
            string fileName = Path.GetFileNameWithoutExtension(strmappath) + ".jpg";
            strmappath = folder + "\\" + fileName;
            if (m_Compass != null)
            {
                m_Compass.unSelected();
            }

            //场景大小
            RectangleF sceneselect = N_GetAllObject_Rectang();

            //定义图片的大小与位置
            Size outsize = new Size(m_drawpanel.Width, m_drawpanel.Height);
            Size workOutsyze = new Size(outsize.Width - 100, outsize.Height - 100);
            float print_width = MMXtoScreen(sceneselect.Width + 500);
            float print_keight = MMYtoScreen(sceneselect.Height + 500);

            float b1 = workOutsyze.Width / print_width;
            float b2 = workOutsyze.Height / print_keight;
            if (b1 > b2)
            {
                b1 = b2;
            }
            float width = (float)(m_drawpanel.Width);
            float keight = (float)(m_drawpanel.Height);
            print_width *= b1;
            print_keight *= b1;
            Bitmap printmap = new Bitmap((int)print_width, (int)print_keight);

            int temwid = 50 + workOutsyze.Width / 2;
            int temkei = 50 + workOutsyze.Height / 2;
            RectangleF printrect = new RectangleF(temwid - print_width / 2f, temkei - print_keight / 2f, print_width, print_keight);

            Bitmap retmap = new Bitmap((int)width, (int)keight);
            Graphics windows = Graphics.FromImage(printmap);
            Graphics backwindows = m_g;
            m_g = windows;
            m_g.SmoothingMode = SmoothingMode.HighQuality;
            m_g.PageUnit = GraphicsUnit.Millimeter;
            m_g = PageScaleHelper.SetPageScale(printmap, m_g, m_scale);
            m_g.ScaleTransform(b1, b1);
            m_g.TranslateTransform(-sceneselect.X, -sceneselect.Y);
            indraw();
            m_g = backwindows;

            Graphics mapwindows = Graphics.FromImage(retmap);
            mapwindows.SmoothingMode = SmoothingMode.HighQuality;

            mapwindows.PageUnit = GraphicsUnit.Pixel;
            mapwindows.Clear(BackColor);
            RectangleF destrect = new RectangleF(
                         0, 0,
                         print_width,
                         print_keight);

            mapwindows.DrawImage(printmap, printrect.X, printrect.Y, destrect, GraphicsUnit.Pixel);

            retmap.Save(Path.GetFullPath(strmappath), ImageFormat.Jpeg);
        }


        /// <summary>
        /// 获取墙体、背景层、踢脚线矩形
        /// </summary>
        /// <returns></returns>
        public RectangleF N_GetAllObject_Rectang()
        {
            // With a current house, models and groups are excluded from the bounds.
            List<DrawObject> showlists = new List<DrawObject>();
            if (this.getcurhouse() != null)
            {
                List<DrawObject> XsObject = getcurhouse().getObectList();
                showlists = XsObject.Where(c => c.ClassName != "composegroup" && c.ClassName != "model").ToList();
            }
            else
            {
                foreach (DrawObject obj in m_objs)  //不显示作为指示方位的指南针
                {
                    if (obj.getname().Contains("compass") == true)
                    {
                        continue;
                    }
                    showlists.Add(obj);
                }
            }


            //场景大小
            RectangleF sceneselect = cal.getRect(showlists);
            return sceneselect;
        }
        /// <summary>
        /// 读取旧格式数据cxd
        /// </summary>
        /// <param name="filePath">文件路径</param>
        /// <returns></returns>
        public bool New_ReadOld_CXD(string filePath, Old_DataSours_TP tp, String otherdt = "")
        {
            ReadOldFile readOldFile = new ReadOldFile();
            readOldFile.m_sence = this;
            return readOldFile.ReadFile(filePath, tp);
        }

        /// <summary>
        /// 尝试加载 *.3vj 文件
        /// </summary>
        /// <param name="xmlPath"></param>
        /// <returns></returns>
        public bool New_Read_3VJFile(string xmlPath, String version)
        {
            this.New_CreateObject();
            draw();
            ReadOldFile readOldFile = new ReadOldFile();
            readOldFile.m_sence = this;
            return readOldFile.ReadFile(xmlPath, Old_DataSours_TP.三维家文件, version);
        }

        /// <summary>
        /// 读取旧文本类型 定制户型txt
        /// </summary>
        /// <param name="data"></param>
        public void New_ReadOld_String(string data)
        {
            this.New_CreateObject();
            ReadOldFile readOldFile = new ReadOldFile();
            readOldFile.m_sence = this;
            readOldFile.ReadOld_TxtContent(data);
        }

        public void New_ReCallAreals()
        {
            if (getcurhouse() != null)
            {
                float areas = 0;
                House nowouse = getcurhouse();
                List<DrawObject> Grouds = nowouse.getRoomList();
                foreach (DrawObject dr in Grouds)
                {
                    ElteRel.Room Cr = (ElteRel.Room)dr;
                    if (Cr.getground() != null)
                    {
                        areas = areas + Cr.getground().areal;
                    }
                }
                m_Areal = areas;
                this.N_Paramets.N_HouseArea = (float)Math.Round(areas, 2);
            }
        }

        /// <summary>
        /// 根据xml字符串加载场景然后在保存图片
        /// </summary>
        /// <param name="strmappath"></param>
        /// <param name="xmlstring"></param>
        public void New_SaveHouseImg(string strmappath, string xmlstring)
        {
            this.New_LoadXMLString(xmlstring);
            New_SaveHouseImg(strmappath);
        }
        /// <summary>
        /// 隐藏或显示选项
        /// </summary>
        public void New_HiddenEleOpt()
        {
            New_ClickMessage.optype = "";
        }
        /// <summary>
        /// 显示按钮
        /// </summary>
        /// <param name="pt"></param>
        public void New_ShowEleBar(PointH pt)
        {
            PointH tt = ScenetoScreen(pt);
            New_ClickMessage.ShowElePt = new Point(Convert.ToInt32(tt.X), Convert.ToInt32(tt.Y));
        }
        /// <summary>
        /// 下载 
        /// </summary>
        /// <param name="Info"></param>
        public string New_DownLoadNotFile_ForTieTu(string Info)
        {
            string filePath = "";
            if (!string.IsNullOrWhiteSpace(Info))
            {
                // Info is a comma list of key=value items; the value is the text after the first
                // '='.
                List<string> infoList = Info.Split(',').ToList();
                string partsNumber = infoList.Where(c => c.Contains("PartsNumber")).FirstOrDefault();
                string picUrl = infoList.Where(c => c.Contains("PicPath")).FirstOrDefault();
                string urlPath = infoList.Where(c => c.Contains("UrlPath")).FirstOrDefault();
                if (partsNumber != null && picUrl != null)
                {
                    partsNumber = partsNumber.Split('=')[1];
                    filePath = New_SelectFile_ForTieTu(partsNumber);
                    if (string.IsNullOrWhiteSpace(filePath))
                    {
                        picUrl = picUrl.Split('=')[1];
                        string urlregstr = @"((http|ftp|https)://)(([a-zA-Z0-9\._-]+\.[a-zA-Z]{2,6})|([0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}))(:[0-9]{1,4})*(/[a-zA-Z0-9\&%_\./-~-]*)?";
                        if (Regex.IsMatch(picUrl, urlregstr))
                        {
                            N_Paramets.SetDownFilePath("贴图", picUrl, partsNumber);
                        }
                    }
                }
            }
            return filePath;
        }
        public string New_DownLoadNotFile_Cxp(string Info)
        {
            string filePath = "";
            if (!string.IsNullOrWhiteSpace(Info))
            {
                List<string> infoList = Info.Split(',').ToList();
                string partsNumber = infoList.Where(c => c.Contains("PartsNumber")).FirstOrDefault();
                string modelUrl = infoList.Where(c => c.Contains("UrlPath")).FirstOrDefault();
                if (partsNumber != null && modelUrl != null)
                {
                    partsNumber = partsNumber.Split('=')[1];
                    filePath = New_SelectFile_ForModel(partsNumber);
                    if (string.IsNullOrWhiteSpace(filePath))
                    {
                        modelUrl = modelUrl.Split('=')[1];
                        string urlregstr = @"((http|ftp|https)://)(([a-zA-Z0-9\._-]+\.[a-zA-Z]{2,6})|([0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}))(:[0-9]{1,4})*(/[a-zA-Z0-9\&%_\./-~-]*)?";
                        if (Regex.IsMatch(modelUrl, urlregstr))
                        {
                            N_Paramets.SetDownFilePath("模型", modelUrl, partsNumber);

                        }
                    }
                }
            }
            return filePath;
        }
        /// <summary>
        /// 查找 CXP 模型
        /// </summary>
        /// <param name="pid3d"></param>
        public string New_SelectFile_ForModel(string pid3d)
        {
            if (string.IsNullOrWhiteSpace(pid3d))
            {
                return "";
            }
            string getPath = "";

            string c3d = pid3d + ".c3d";
            string x = pid3d + ".x";
            string ddd = pid3d + ".3ds";
            string projectpath = this.New_OpenFilePath;
            if (!string.IsNullOrWhiteSpace(projectpath))
            {
                // Each existing file overwrites the last, so the last match wins: webbase before
                // project, .3ds before .x before .c3d.
                // The project folder is the plan path without its extension.
                projectpath = Path.GetDirectoryName(projectpath) + "\\" + Path.GetFileNameWithoutExtension(projectpath);
                haveFile(projectpath + "\\" + c3d, ref getPath);
                haveFile(projectpath + "\\" + x, ref getPath);
                haveFile(projectpath + "\\" + ddd, ref getPath);
            }
            string path = this.getAppPath() + "\\webbase\\files\\";
            haveFile(path + c3d, ref getPath);
            haveFile(path + x, ref getPath);
            haveFile(path + ddd, ref getPath);
            return getPath;
        }
        public void haveFile(string testpath, ref string filepath)
        {
            if (File.Exists(testpath))
            {
                filepath = testpath;
            }

        }

        /// <summary>
        /// 贴图
        /// </summary>
        /// <param name="pid3d"></param>
        public string New_SelectFile_ForTieTu(string pid3d)
        {
            if (string.IsNullOrWhiteSpace(pid3d))
            {
                return "";
            }
            string getPath = "";
            string sencepath = this.getAppPath() + "\\product\\maps\\" + pid3d + ".jpg";
            string productpath = this.getAppPath() + "\\webbase\\files\\" + pid3d + ".jpg";  //物品主目录
            string projectpath = this.New_OpenFilePath;  //方案
            if (!string.IsNullOrWhiteSpace(projectpath))
            {
                string directoryPath = Path.GetDirectoryName(projectpath);
                // The project lookup uses .png, unlike the .jpg paths above.
                projectpath = directoryPath + "\\" + pid3d + ".png";
            }
            if (File.Exists(sencepath))
            {
                getPath = sencepath;
            }
            else if (File.Exists(productpath))
            {
                getPath = productpath;
            }
            else if (File.Exists(projectpath))
            {
                getPath = projectpath;
            }
            return getPath;
        }
        public void New_HiddenSelect()
        {
            if (this.getcurhouse() != null)
            {
                m_curhouse.New_HiddenSelectObject();
            }
            YYF_AddShowGrandPoints(null);
            cancelSelect();
            draw();
        }

        public void New_ShowAllObject(string objname, bool showALl)
        {
            if (m_curhouse != null)
            {
                m_curhouse.New_ShowHouseObject(objname, showALl);
            }
            cancelSelect();
            draw();
        }
        public void New_ShowHiddenAllObject(string objname, Boolean IsShow)
        {
            if (m_curhouse != null)
            {
                m_curhouse.New_ShowHiddenHouseObject(objname, IsShow);
            }
            cancelSelect();
            draw();
        }

        public void DisPoseExceptionObject()
        {
            m_curhouse.DisPoseExceptionObject(New_ExceptionObject);
            New_ExceptionObject.Clear();
            MessageBox.Show("已处理异常对象");
            finshEnd();
            draw();
        }
        public void New_AddExceptionObject(DrawObject obj)
        {
            if (New_ExceptionObject == null)
            {
                New_ExceptionObject = new List<DrawObject>();
            }
            if (!New_ExceptionObject.Contains(obj))
            {
                New_ExceptionObject.Add(obj);
            }
        }

        /// <summary>
        /// 设置显示文本方法
        /// </summary>
        /// <param name="showtext"></param>
        /// <param name="showPt"></param>
        [Obsolete("asf", true)]
        public void New_SetShowOptOnjectName(string showtext, System.Drawing.PointF showPt)
        {
            N_ShowObjectName = showtext;
            N_ShowObjectNamePT.X = showPt.X;
            N_ShowObjectNamePT.Y = showPt.Y;
        }
        /// <summary>
        /// 设置清除显示文本字段
        /// </summary>
        [Obsolete("放弃使用", true)]
        public void New_SetClearOptOnjectName()
        {
            N_ShowObjectName = "";
            N_ShowObjectNamePT.X = 0;
            N_ShowObjectNamePT.Y = 0;
        }
        /// <summary>
        /// 语音唤醒功能时，使用此方法 获取所有可以用于操作唤醒的名称列表
        /// </summary>
        /// <returns></returns>
        public List<string> New_GetAllPointType()
        {
            List<string> ret = new List<string>();
            ret.Add("直角");
            ret.Add("内切圆");
            ret.Add("外接圆");
            return ret;
        }


        /// <summary>
        /// 删除框选内容
        /// </summary>
        public void New_DeleteKuangXuan()
        {
            DialogResult dialogResult = MessageBox.Show("确认删除框选内容?", "警告", MessageBoxButtons.YesNo);
            if (dialogResult == DialogResult.Yes)
            {
                if (m_curhouse != null)
                {
                    m_curhouse.delSeleted();
                    draw();
                }
            }
        }
        /// <summary>
        /// 重载所有操作的参数
        /// </summary>
        public void New_ReSetALl_Option()
        {
            New_SetAngle(false);
            New_ShowAng_IsShowTxt = false;
            // Every registered operator resets its options.
            foreach (KeyValuePair<string, BaseOperate> t in m_opratelist)
            {
                t.Value.New_ReSetOption();
            }
        }
        /// <summary>
        /// 保存时 重载所有对象的其它数据
        /// </summary>
        /// <param name="className">预留键值</param>
        public void N_CalClass_Data(string className, string optname)
        {
            if (m_opratelist.ContainsKey(className))
            {
                BaseOperate op = m_opratelist[className];
                if (op != null)
                {
                    op.New_CalData(optname);
                }
            }
        }


        #region 生成图片时混入标题等数据

        public Bitmap CreateHouseImage(int width, int height, List<string> notType, string minchen, string mianji)
        {
            Size outsize = new Size(width, height);
            Bitmap retmap = new Bitmap(outsize.Width, outsize.Height);
            Graphics picgraphics = Graphics.FromImage(retmap);
            picgraphics.SmoothingMode = SmoothingMode.HighQuality;
            picgraphics.PageUnit = GraphicsUnit.Pixel;
            picgraphics.Clear(Color.White);

            //户型图
            Size bmpsize1 = new Size(outsize.Width - 10, outsize.Height - 200 - 10);
            RectangleF dstrect = new RectangleF();

            Bitmap drawmap = CreateHouseMap(bmpsize1, notType, ref dstrect);
            if (drawmap != null)
            {
                RectangleF srcrect = new RectangleF(0, 0, bmpsize1.Width, bmpsize1.Height);
                picgraphics.DrawImage(drawmap, dstrect.X + 5, dstrect.Y + 200 + 5, srcrect, GraphicsUnit.Pixel);
                drawmap.Dispose();
            }

            //户型信息
            Size bmpsize2 = new Size(outsize.Width, 200);
            Bitmap textmap = CreateTextStr(bmpsize2, minchen, mianji);
            if (textmap != null)
            {
                RectangleF srcrect = new RectangleF(0, 0, bmpsize2.Width, bmpsize2.Height);
                picgraphics.DrawImage(textmap, 0, 0, srcrect, GraphicsUnit.Pixel);
                textmap.Dispose();
            }
            return retmap;
        }
        /// <summary>
        /// 生成户型图
        /// </summary>
        /// <param name="OutSize"></param>
        /// <param name="notType"></param>
        /// <param name="imgLoc"></param>
        private Bitmap CreateHouseMap(Size OutSize, List<string> notType, ref RectangleF imgLoc)
        {
            if (m_Compass != null)
            {
                m_Compass.unSelected();
            }

            //场景大小
            List<DrawObject> Xs = getcurhouse().getObectList();
            List<DrawObject> showlists = new List<DrawObject>();


            foreach (DrawObject obj in Xs)  //生成图片时候不显示背景图片
            {
                if (notType != null)
                {
                    if (notType.Contains(obj.ClassName))
                    {
                        continue;
                    }
                }
                showlists.Add(obj);
            }
            // Without text lines in the house, dimensions are generated for the image and then
            // cleared.
            if (notType != null && notType.Contains("textline"))
            {
                showlists.RemoveAll(x => x.ClassName == "textline");

            }
            else
            {
                //如果没有尺寸线则自动生成
                DrawObject Txx = Xs.FirstOrDefault(x => x.ClassName == "textline");
                if (Txx == null)
                {
                    this.setcuroperate("TextLineOperate");
                    ActCommand("autodimall");
                    List<DrawObject> txxs = this.getcurhouse().getObjList("textline");
                    showlists.AddRange(txxs);
                    this.setcuroperate("TextLineOperate");
                    ActCommand("clear");
                    draw();
                }
            }
            if (showlists.Count < 1)
            {
                return null;
            }

            List<DrawObject> rectlists = showlists.FindAll(x => x.ClassName != "model");
            RectangleF sceneselect = cal.getRect(rectlists);

            //定义图片的大小与位置
            float print_width = MMXtoScreen(sceneselect.Width);
            float print_keight = MMYtoScreen(sceneselect.Height);
            Size workOutsyze = new Size(OutSize.Width, OutSize.Height);

            float b1 = workOutsyze.Width / print_width;
            float b2 = workOutsyze.Height / print_keight;
            if (b1 > b2)
            {
                b1 = b2;
            }
            print_width *= b1;
            print_keight *= b1;
            Bitmap printmap = new Bitmap((int)print_width, (int)print_keight);

            int temwid = workOutsyze.Width / 2;
            int temkei = workOutsyze.Height / 2;
            RectangleF printrect = new RectangleF(temwid - print_width / 2, temkei - print_keight / 2, print_width, print_keight);
            imgLoc = printrect;
            Graphics retMapPic = Graphics.FromImage(printmap);
            retMapPic.Clear(Color.FromArgb(248, 248, 248));
            retMapPic.SmoothingMode = SmoothingMode.HighQuality;
            retMapPic.PageUnit = GraphicsUnit.Millimeter;
            retMapPic = PageScaleHelper.SetPageScale(printmap, retMapPic, m_scale);
            retMapPic.ScaleTransform(b1, b1);
            retMapPic.TranslateTransform(-sceneselect.X, -sceneselect.Y);
            // Area labels are hidden during drawing and switched back on afterwards.
            if (notType != null && notType.Contains("kongjian_minchen"))
            {
                List<DrawObject> grolist = Xs.FindAll(x => x.ClassName == "floor");
                foreach (DrawObject gr in grolist)
                {
                    ElteRel.Ground t = (ElteRel.Ground)gr;
                    t.m_bShowAreal = false;
                }
            }
            foreach (DrawObject obj in showlists)
            {
                obj.DrawHouseImage(retMapPic);
            }
            if (notType != null && notType.Contains("kongjian_minchen"))
            {
                List<DrawObject> grolist = Xs.FindAll(x => x.ClassName == "floor");
                foreach (DrawObject gr in grolist)
                {
                    ElteRel.Ground t = (ElteRel.Ground)gr;
                    t.m_bShowAreal = true;
                }
            }
            draw();
            finshEnd();
            return printmap;
        }

        private Bitmap CreateTextStr(Size OutSize, string minchen, string mianji)
        {
            Bitmap retbmp = new Bitmap(OutSize.Width, OutSize.Height);
            Graphics picgraphics = Graphics.FromImage(retbmp);
            //1.绘制文字信息
            int MinchenSize = 25;
            string mainsae = minchen;
            PointF startPT = new PointF(20, 25);
            picgraphics.DrawString(mainsae, new Font("微软雅黑", MinchenSize), new SolidBrush(Color.Black), startPT);

            int buildInfoFrom = 20;
            string str = mianji + "平米";
            PointF startPT1 = new PointF(22, 90);
            picgraphics.DrawString(str, new Font("微软雅黑", buildInfoFrom), new SolidBrush(Color.Black), startPT1);

            return retbmp;
        }
        #endregion


        #region 户型布置 切花数据源

        /// <summary>
        /// 新的操作类应对部分装修公司下载json报错
        /// </summary>
        /// <param name="tp"></param>
        /// <param name="info"></param>
        public void New_MouseDown_Drop_TieTuAndMoXin(string tp, string info)
        {
            if (info != "")
            {
                if (tp == "贴图")
                {
                    setcuroperate("GroundOperate");
                    var lastv = info.Replace("&", ",");
                    m_curOperate.New_DropObject(lastv);
                }
                else if (tp == "模型")
                {
                    var infoParts = info.Split('&');
                    string infoPart = infoParts.ToList().Find(x => x.Contains("info"));
                    if (string.IsNullOrWhiteSpace(infoPart))
                    {
                        return;
                    }
                    // The text after the first '=' of the "info" part is used.
                    int valueStart = infoPart.IndexOf('=') + 1;
                    string infoValue = infoPart.Substring(valueStart);

                    var infoFields = infoValue.Split(',');
                    string typeName = "";
                    XMLHelper.Get_SplicString(infoFields, "PSTypeName", '=',ref typeName);
                    // "门" selects the door operator and "窗" the window operator; everything else
                    // is furniture.
                    if (typeName.Contains("门"))
                    {
                        this.setcuroperate("DoorOperate");
                    }
                    else if (typeName.Contains("窗"))
                    {
                        this.setcuroperate("windowoperate");
                    }
                    else
                    {
                        this.setcuroperate("FurnitureOperate");
                    }
                    m_curOperate.New_DropObject(infoValue);
                }
            }
        }
        public string N_GetHouseGUID()
        {

            return m_curhouse.Get_N_HouseGUID();
        }
        #endregion

        /// <summary>
        /// 解码string
        /// </summary>
        /// <param name="Manufacturer">厂商</param>
        /// <param name="path">路径</param>
        /// <param name="decodeStr">输出值</param>
        /// <returns></returns>
        public bool N_DeCodeData(string Manufacturer, string path, ref string decodeStr)
        {
            return EncryptionData.N_DeCodeData(Manufacturer, path, ref decodeStr);
        }
        /// <summary>
        /// 加密解码
        /// </summary>
        /// <param name="Manufacturer">厂家</param>
        /// <param name="data">排号</param>
        /// <returns></returns>
        public string N_EnCodeData(string Manufacturer, string data)
        {
            return EncryptionData.N_EnCodeData(Manufacturer, data);
        }

        public void N_SetCatchWall(bool isCatch)
        {
            XLine = 0; YLine = 0;
            N_Paramets.N_CatchWall = isCatch;
        }

        public bool N_GetCatchWall()
        {
            return N_Paramets.N_CatchWall;
        }

        /// <summary>
        /// 暴露给主程序的方法
        /// </summary>
        /// <param name="mainPanel"></param>
        /// <param name="smallPanel"></param>
        /// <param name="appPath"></param>
        public void Extern_SetMainFrom(System.Windows.Forms.Panel mainPanel,
                                                  System.Windows.Forms.Panel smallPanel, string appPath)
        {
            try
            {
                m_AppPath = appPath;
                this.New_SetMainFrom(mainPanel, smallPanel);
            }
            catch (Exception)
            {
                throw;
            }
        }
        public void Set_ShowRectangle(RectangleF rect)
        {
            N_ShowRectangle = new Rectangle((int)rect.X, (int)rect.Y, (int)rect.Width, (int)rect.Height);
        }

        /// <summary>
        /// x,y,width,height
        /// </summary>
        /// <param name="rect"></param>
        public void Set_ShowRectangle(Rectangle rect)
        {
            N_ShowRectangle = rect;
        }
        public void Set_ShowRectangle(PointH startPT, PointH endPT)
        {
            N_ShowRectangle.Location = new Point((int)startPT.X, (int)startPT.Y);
            N_ShowRectangle.Width = (int)(endPT.X - startPT.X);
            N_ShowRectangle.Height = (int)(endPT.Y - startPT.Y);
        }
        public void Set_HiddenRectangle()
        {
            N_ShowRectangle.X = 0;
            N_ShowRectangle.Y = 0;
            N_ShowRectangle.Width = 0;
            N_ShowRectangle.Height = 0;
        }
        #endregion

        private XmlElement Save_SplicWallData(XmlDocument docx)
        {
            //判断墙体是否超出地面
            N_SplicWallData.Clear();
            // Requires a current house.
            var walllist = this.getcurhouse().getWallList(false);
            if (walllist != null)
            {
                foreach (ElteRel.Wall item in walllist)
                {
                    PointH p1 = item.getStartpoint();
                    PointH p2 = item.getEndpoint();
                    PointF tempp1, tempp2;
                    if (item.N_WallType == PrisaRel.WallType.Arc_Wall)
                    {
                        item.New_ReCal_Arc_Wall(item.N_ArcPoint);
                        PointH vv1 = item.N_ArcPoint;
                        PointH vv2 = item.N_ArcPoint_1;
                        PointH vv3 = item.N_ArcPoint_2;
                        // Probes 300 mm to each side of the wall. For arcs, the probes run from
                        // the arc point toward its two neighbours.
                        tempp1 = CalTool.Get_PointMovePoint(vv1, vv2, 300);
                        tempp2 = CalTool.Get_PointMovePoint(vv1, vv3, 300);
                    }
                    else
                    {
                        tempp1 = CalTool.Cal_ChuiZhi_Center_Point(p1, p2, 300);
                        tempp2 = CalTool.Cal_ChuiZhi_Center_Point(p2, p1, 300);
                    }
                    bool inGround1 = this.getcurhouse().New_TestPointInGround(tempp1);
                    bool inGround2 = this.getcurhouse().New_TestPointInGround(tempp2);
                    // Walls with ground on both sides are split. Other walls are saved as one
                    // clone tagged with the source id.
                    if (inGround1 && inGround2)
                    {
                        List<ElteRel.Wall> fl = item.N_SplicThisWall();
                        foreach (ElteRel.Wall t in fl)
                        {
                            N_SplicWallData.Add(t);
                        }
                    }
                    else
                    {
                        ElteRel.Wall wall1 = (ElteRel.Wall)item.clone();
                        wall1.N_ParentId = item.getObjectID();
                        N_SplicWallData.Add(wall1);
                    }
                }
                N_CalClass_Data("WallOperate", "CalSplicSign");
            }
            XmlElement objs = (XmlElement)docx.CreateNode(XmlNodeType.Element, "halfwalldata", "");
            objs.SetAttribute("name", "半墙显示新墙体数据");
            objs.SetAttribute("class", "halfwalldata");
            foreach (ElteRel.Wall item in N_SplicWallData)
            {
                XmlNode objele = item.savetoxml(docx);
                objs.AppendChild(objele);
            }
            return objs;
        }
    }
}
