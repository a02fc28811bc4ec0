/*
 * A Windows Forms user control for editing a board outline together with its round and square
 * holes and half-depth grooves, all kept as a list of shape sets in CXPictureImgs. Ctrl+C, Ctrl+V
 * and Space are intercepted to copy a shape, paste it centred on the main outline, and toggle
 * point-adding mode. CX_GetPointsMessage picks a serializer by editType, and each serializer turns
 * the shapes into a "&key=value" string. Most serializers first mirror the shapes when YState is
 * false, then convert panel coordinates to output units through Zoom, YuanDian and
 * Show_OriginalPoint, and overwrite points in place. JudgePannelType decides which of three size
 * values fills width, height and depth, and sets YState, which those serializers read later.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace EditWidget
{
    public partial class Edit_Widget : UserControl
    {
        /// <summary>
        /// Child controls created in InitializeComponent; the serializers read only a few of them:
        /// TxtPlateW and TxtPlateH, the bili check box and radioButton2.
        /// </summary>
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private TextBox TxtPlateH;
        private TextBox TxtPlateW;
        private Label label3;
        private Label label2;
        private Button BtnRoundHole;
        private Button BtnAddSquareHole;
        private ComboBox ComR;
        private ComboBox ComY;
        private ComboBox ComX;
        private TextBox TxtR;
        private Label label8;
        private Label label9;
        private TextBox TxtY;
        private Label label6;
        private Label label7;
        private TextBox TxtX;
        private Label label5;
        private Label label4;
        private GroupBox groupBox3;
        private Label lblPointId;
        private Label label10;
        private ContextMenuStrip ContexMenStrNotIn;
        private ToolStripMenuItem AddtoolStripMenuItem;
        private ToolStripMenuItem MoveSigntoolStripMenuItem;
        private ToolStripMenuItem SelectSigntoolStripMenuItem;
        private ToolStripMenuItem DeleteSignToolStripMenuItem;
        private ToolStripMenuItem MoveConvarsToolStripMenuItem;
        private ToolStripMenuItem 刷新画布ToolStripMenuItem;
        /// <summary>
        /// Drawing surface for the shapes; its MouseWheel handler is attached by hand in the
        /// constructor.
        /// </summary>
        private EditWidget.PanelLib2 ImgPan;
        private Splitter splitter1;
        private Button button1;
        private Label label1;
        private Label label11;
        private ToolStripMenuItem 一键还原ToolStripMenuItem;
        private ToolStripMenuItem SelectToolStripMenuItem;
        private ToolStripMenuItem DeleteToolStripMenuItem;
        private ToolStripMenuItem MoveToolStripMenuItem;
        private ToolStripMenuItem MoveConversToolStripMenuItem1;
        private ContextMenuStrip ContexMenStrIn;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem 增加顶点ToolStripMenuItem;
        private ToolStripMenuItem 移动顶点ToolStripMenuItem;
        private ToolStripMenuItem 删除顶点ToolStripMenuItem;
        private ToolStripMenuItem 选择顶点ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private Button button2;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem 一键还原ToolStripMenuItem1;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripSeparator toolStripSeparator8;
        private Button button3;
        private Button button4;
        private LinkLabel linkLabel1;
        private GroupBox groupBox4;
        private TextBox TxtPlateD;
        private Label label12;
        private TextBox TxtExR;
        private TextBox TxtExY;
        private TextBox TxtExX;
        private Button button5;
        private GroupBox groupBox5;
        private Button button8;
        private Button button9;
        private Button button7;
        private Button button6;
        private ToolStripMenuItem 点击绘图ToolStripMenuItem;
        private ToolStripMenuItem 点击绘图ToolStripMenuItem1;
        private ToolStripMenuItem 点击绘制半透洞口ToolStripMenuItem;
        private TableLayoutPanel tableLayoutPanel1;
        private Label label15;
        private Label label14;
        private Label label13;
        private CheckBox Check_Close;
        private TextBox X_TxtBox;
        private TextBox Y_TxtBox;
        private Button button11;
        private Button button10;
        private Button button12;
        private Label label16;
        private CheckBox check_duandian;
        private Button button13;
        private Label label17;
        private Button halfOpt;
        private GroupBox groupBox6;
        /// <summary>
        /// Only radioButton2 is read by the serializers: when it is checked they append
        /// "&amp;matdir=90", otherwise "&amp;matdir=0".
        /// </summary>
        private RadioButton radioButton2;
        private RadioButton radioButton1;
        private Button button14;
        private Button button15;
        private Button button16;
        /// <summary>
        /// When checked, New_CX_GetPointsMessage_DXF scales with one common factor and appends the
        /// resulting width and height to its output.
        /// </summary>
        private CheckBox bili;
        private Button button17;
        private Label label18;

        /// <summary>
        /// Platform-invoke declaration; the double result comes back through the ref parameter,
        /// separately from the bool return value.
        /// </summary>
        [DllImport("quarovia.dll")]
        public static extern bool GetExpFloat(IntPtr memoId, string exp, ref double res);

        /// <summary>
        /// Selects the serializer in CX_GetPointsMessage; a value that matches none of its branches
        /// yields an empty string.
        /// </summary>
        private EditType editType { get; set; }
        /// <summary>
        /// Overwritten with the caller's value on every CX_SetPointsMessage call.
        /// </summary>
        public string BanBen = "h";
        /// <summary>
        /// Input dialog whose confirm and cancel events are wired to BtnAddHode and BtnCancle in
        /// the constructor; its colours follow the SetStyle_* calls.
        /// </summary>
        readonly  InputMB inPut = new InputMB();

        /// <summary>
        /// When true, New_CX_GetPointsMessage appends the "&amp;Breaks=" list of break-point ids;
        /// when false, that list is built but dropped.
        /// </summary>
        public bool IsLoft = false;//是否是连体板件

        #region 新方法添加
        /// <summary>
        /// bujian_Data supplies NodeID, BuJian_DataChange and BuJian_OrgPoints to the serializers,
        /// so it must be assigned before any of them runs.
        /// </summary>
        public InPutData_DiaoDing diaoDing_Data;//雕刻板型的数据传递变量
        public InPutData_BuJian bujian_Data;//补件型号板型的数据传递变量
        public InPutData_JiaoXian jiaoxian_Data;//角线板型的数据传递变量




        /// <summary>
        /// 按下鼠标的时候存储的当前位置
        /// </summary>
        PointF N_MouseDownPT = new PointF();
        #endregion
        /// <summary>
        /// 显示的时候多一个点，作为原点
        /// </summary>
        PointF Show_OriginalPoint = new PointF();
        /// <summary>
        /// 是否允许添加点
        /// </summary>
        public bool IsAddPoint = false;
        /// <summary>
        /// 破半是否允许添加点
        /// </summary>
        public bool IsHalfPointOpt = false;
        /// <summary>
        /// 所有点
        /// </summary>
        List<CX_Point> CXPoints = new List<CX_Point>();


        private Pen P = new Pen(Color.Black, 2);

         public Pen HalfPen = new Pen(Color.FromArgb(106, 90, 205), 2) { DashStyle = DashStyle.Dot };
        /// <summary>
        /// Alpha is 0, so fills made with this brush leave the background unchanged.
        /// </summary>
        Brush HalfBrushHode = new SolidBrush(Color.FromArgb(0, 0, 0, 0));
        Brush BrushHode = new SolidBrush(Color.FromArgb(215, 228, 242));
        Brush BrushMainBack = new SolidBrush(Color.FromArgb(105, 105, 105));
        Pen BackImgPen = new Pen(Color.Red, 2);
        Brush BrushBack = new SolidBrush(Color.FromArgb(30, 144, 255));

        /// <summary>
        /// Fixed two-element array; its entries start out null.
        /// </summary>
        public string[] NodeId=new string[2];

        //当前选项的类型

        CX_Option_Type N_Option = CX_Option_Type.OptionMoveSign;
        /// <summary>
        /// 当前点击的点
        /// </summary>
        CX_Point OptionCXPoint = null;
        /// <summary>
        /// 鼠标是否点击
        /// </summary>
        bool MoustClickState = false;
        /// <summary>
        /// 是否是闭合
        /// </summary>
        public bool IsClose = true;
        /// <summary>
        /// 缩放的级别
        /// </summary>
        float ZoomOld = 1;
        /// <summary>
        /// 缩放级别
        /// </summary>
        float Zoom = 1;
        /// <summary>
        /// 缩放最小值
        /// </summary>
        readonly float ZoomMin = 0.005f;
        /// <summary>
        /// 缩放最大级别
        /// </summary>
        readonly float ZoomMax = 10;
        /// <summary>
        /// Multiplied by Zoom and reduced by Show_OriginalPoint, this gives the translation that
        /// maps panel points back to output coordinates.
        /// </summary>
        PointF YuanDian = new PointF();
        /// <summary>
        /// 当前选项的图形集
        /// </summary>
        CX_PictureImg OptionPictureImg=null;
        /// <summary>
        /// 所有的图形集
        /// </summary>
        List<CX_PictureImg> CXPictureImgs = new List<CX_PictureImg>();


        /// <summary>
        /// 鼠标所点击的图形集合
        /// </summary>
        CX_PictureImg ClickPictureImg = null;
        /// <summary>
        /// 要保存的图形
        /// </summary>
        CX_PictureImg CtrlC_PictureImg = null;
        public int MoveDirection = 0;
        #region 记录修改步骤
        /// <summary>
        /// 记录修改步骤
        /// </summary>
        public Dictionary<int, string> SaveOptionSet = new Dictionary<int, string>();
        #endregion
        public bool showTxtBox = false;
        public PointF mousePT = new PointF();
        public string testChar = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789";
        public bool ShowHole = true;
        ToolTip toolX = new ToolTip();
        ToolTip toolY = new ToolTip();
        ToolTip toolR = new ToolTip();
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Returning false for the three handled keys lets them continue through normal key
        /// processing, so the focused control still sees them. All other keys go to the base
        /// implementation.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // The main outline and the background cannot be copied; selecting either of them
            // clears any earlier copy.
            if (keyData == (Keys.C | Keys.Control))
            {
                // With no shape selected yet, nothing is kept for pasting.
                if (OptionPictureImg == null || OptionPictureImg.ImgType == CX_ImgType.MainImg || OptionPictureImg.ImgType == CX_ImgType.BackImg)
                {
                    CtrlC_PictureImg = null;
                }
                else
                {
                    // A deep clone, so later edits to the selected shape do not change the copy
                    // waiting to be pasted.
                    CtrlC_PictureImg = Clong.DepthClone<CX_PictureImg>(OptionPictureImg);
                }
                return false;
            }
            if (keyData == (Keys.V | Keys.Control))
            {

                if (CtrlC_PictureImg != null)
                {
                    // Last() throws on an empty list. The pasted id is one greater than the last
                    // entry's IId, so it is unique only if that entry holds the highest id.
                    var last = CXPictureImgs.Last();
                    CtrlC_PictureImg.IId = last.IId + 1;
                    float lx;
                    float ly;
                    // Both middles are computed so the copy can be moved by their difference. For
                    // example, copy middle (100,50) and main middle (300,200) give an offset of
                    // (200,150), which lands the copy on the main outline's centre.
                    CX_Point.GetPointsMiddle(CtrlC_PictureImg.CXPoints, out lx, out ly);
                    float lxs;
                    float lys;
                    CX_Point.GetPointsMiddle(CXPictureImgs.Find(x => x.ImgType == CX_ImgType.MainImg).CXPoints, out lxs, out lys);


                    CXPictureImgs.Add(CtrlC_PictureImg);
                    // MoveCXPictureImg returns a list that replaces CXPictureImgs, so any other
                    // reference to the old list no longer sees the pasted shape.
                    CXPictureImgs = CX_PictureImg.MoveCXPictureImg(CXPictureImgs, CtrlC_PictureImg, lxs - lx, lys - ly);

                    // The pasted shape then goes through the same handling used when a hole is
                    // moved.
                    CX_ImgCutOption(CtrlC_PictureImg, CX_Option_Type.OptionMoveHole, true);
                    // Cleared so a second Ctrl+V does nothing until something is copied again;
                    // this stops the same instance from being added twice.
                    CtrlC_PictureImg = null;
                }
                return false;
            }
            if (keyData == Keys.Space)
            {
                // While an expression box has focus, Space is left alone and reaches the box as
                // typed text.
                if (TxtExX.Focused || TxtExY.Focused || TxtExR.Focused)
                {
                    return false;
                }
                // Each Space press flips point-adding mode. Focusing the panel sends the following
                // mouse input there, and the cross cursor shows that the mode is on.
                IsAddPoint = !IsAddPoint;
                if (IsAddPoint)
                {
                    ImgPan.Focus();
                    SetMouseStyle(System.Windows.Forms.Cursors.Cross);
                }
                else
                {
                    SetMouseStyle(System.Windows.Forms.Cursors.Default);
                }
                return false;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// After the designer builds the controls, this hooks the panel's wheel event and the
        /// dialog's confirm and cancel events to this control's handlers.
        /// </summary>
        public Edit_Widget()
        {
            InitializeComponent();
            ImgPan.MouseWheel += new MouseEventHandler(ImgPan_MouseWheel);
            inPut.OnButSure += new InputMB.ButSure(BtnAddHode);
            inPut.OnBtnCancle += new InputMB.BtnCancle(BtnCancle);
        }
        /// <summary>
        /// Only groupBox1 and the input dialog take the background colour; the other group boxes
        /// keep their own.
        /// </summary>
        public void SetStyle_BackColor(int A,int R,int G,int B)
        {
            this.groupBox1.BackColor = Color.FromArgb(A, R, G, B);
            this.inPut.SetStyle_BackColor(A, R, G, B);

        }
        /// <summary>
        /// Applies one ARGB text colour to four group boxes, every editable text box and the input
        /// dialog.
        /// </summary>
        public void SetStyle_FontColor(int A ,int R,int G,int B) {
            this.groupBox1.ForeColor = Color.FromArgb(A,R,G,B);
            this.groupBox2.ForeColor = Color.FromArgb(A, R, G, B);
            this.groupBox3.ForeColor = Color.FromArgb(A, R, G, B);
            this.groupBox6.ForeColor = Color.FromArgb(A, R, G, B);

            this.TxtExR.ForeColor = Color.FromArgb(A, R, G, B);
            this.TxtExX.ForeColor = Color.FromArgb(A, R, G, B);
            this.TxtExY.ForeColor = Color.FromArgb(A, R, G, B);
            this.TxtPlateD.ForeColor = Color.FromArgb(A, R, G, B);
            this.TxtPlateH.ForeColor = Color.FromArgb(A, R, G, B);
            this.TxtPlateW.ForeColor = Color.FromArgb(A, R, G, B);
            this.TxtR.ForeColor = Color.FromArgb(A, R, G, B);
            this.TxtX.ForeColor = Color.FromArgb(A, R, G, B);
            this.TxtY.ForeColor = Color.FromArgb(A, R, G, B);
            this.inPut.SetStyle_FontColor(A, R, G, B);
        }

        /// <summary>
        /// Applies the text-box background colour to the same text boxes and forwards it to the
        /// input dialog.
        /// </summary>
        public void SetStyle_TextBoxColor(int A, int R, int G, int B) {
            this.TxtExR.BackColor = Color.FromArgb(A, R, G, B);
            this.TxtExX.BackColor = Color.FromArgb(A, R, G, B);
            this.TxtExY.BackColor = Color.FromArgb(A, R, G, B);
            this.TxtPlateD.BackColor = Color.FromArgb(A, R, G, B);
            this.TxtPlateH.BackColor = Color.FromArgb(A, R, G, B);
            this.TxtPlateW.BackColor = Color.FromArgb(A, R, G, B);
            this.TxtR.BackColor = Color.FromArgb(A, R, G, B);
            this.TxtX.BackColor = Color.FromArgb(A, R, G, B);
            this.TxtY.BackColor = Color.FromArgb(A, R, G, B);
            this.inPut.SetStyle_TextBoxColor(A, R, G, B);
        }


        #region 编辑区域对内事件
        /// <summary>
        /// 获取返回的字符串
        /// </summary>
        /// <returns></returns>
         public string CX_GetPointsMessage()
        {
            // Starts empty, so an editType with no matching branch returns "". The ImportCXF value
            // is handled by the DXF serializer.
            string Tstr = "";

          if (editType == EditType.BanJianBianJi)
            {
                Tstr = New_CX_GetPointsMessage();
            } 
            
            else if (editType == EditType.DiaoDing)
            {
                Tstr = New_CX_GetPointsMessage_DiaoDing();
            }

            else if (editType == EditType.JiaoXian)
            {
                Tstr = New_CX_GetPointsMessage_JiaoXian();
            }
            else if (editType == EditType.ImportCXF)
            {
                Tstr = New_CX_GetPointsMessage_DXF();
            }
            return Tstr;
        }


        /// <summary>
        /// 导入dxf文件后保存数据
        /// </summary>
        /// <returns></returns>
        public string New_CX_GetPointsMessage_DXF()
        {
            // The mirror is done in place about GetCenter(), so calling this method again mirrors
            // the shapes back.
            if (!YState)
            {
                //镜像图片
                PointF CenterPoint = GetCenter();
                foreach (CX_PictureImg x in CXPictureImgs)
                {
                    x.MirrorX(CenterPoint);
                }
            }
            ImgPan.Invalidate();
            // The scale factors are target size divided by main outline size. Example: a target of
            // 600x400 and an outline of 300x100 give xBi=2 and yBi=4. With bili checked, the
            // smaller factor 2 wins and toH becomes 100*2=200; unchecked, the shape stretches by 2
            // horizontally and 4 vertically.
            Boolean needZoom = bili.Checked;//是否等比例缩放
            // Convert.ToSingle uses the current culture and throws on non-numeric text. A main
            // outline of zero width or height makes the factor infinite.
            float toW = Convert.ToSingle(TxtPlateW.Text);
            float toH = Convert.ToSingle(TxtPlateH.Text);
            // Find returns null when there is no main outline, and the next line then throws.
            CX_PictureImg mainImg = CXPictureImgs.Find(x => x.ImgType == CX_ImgType.MainImg);
            RectangleF mainRect = mainImg.GetPicSize();
            PointF mainTopPt = mainRect.Location;
            float xBi = toW / mainRect.Width;
            float yBi = toH / mainRect.Height;
            if (needZoom) {
                if (xBi >= yBi) {
                    toW = mainRect.Width * yBi;
                    xBi = yBi;
                }
                else {
                    toH = mainRect.Height * xBi;
                    yBi = xBi;
                }
                float zb = Math.Min(xBi, yBi);
                xBi = zb;
                yBi = zb;
            }
            // Three separate passes, in this order: scale about the outline's top-left corner,
            // which stays fixed; translate that corner to (0,0); then recompute each shape's
            // points. Swapping the first two would not leave the outline at the origin.
            foreach (CX_PictureImg x in CXPictureImgs)
            {
                x.ZoomPicture(xBi, yBi, mainTopPt);//缩放图形
            }
            foreach (CX_PictureImg x in CXPictureImgs)
            {
                x.N_MoveAllPT(mainTopPt, new PointF(0, 0));
            }
            foreach (CX_PictureImg x in CXPictureImgs)
            {
                x.N_ReCal_Points();
            }
            // toW and toH are appended only in proportional mode, and they carry the adjusted size
            // rather than the typed one.
            var Tstr = GetDXFStr(CXPictureImgs);
            if (needZoom) {
                Tstr += "&ReSize="+1+ "&Width="+toW+"&Height="+toH;
            }
            return Tstr;
        }

        /// <summary>
        /// 导入dxf文件后生成图形的字符串
        /// </summary>
        /// <param name="mains"></param>
        /// <returns></returns>
        private string GetDXFStr(List<CX_PictureImg> mains)
        {
            // Coordinates here are used as stored, with no Zoom or origin conversion; the DXF path
            // has already moved and scaled the shapes.
            string Tstr = "NodeID=" + bujian_Data.NodeID;
            string ShapeStr = "&Shape=";
            string HoleStr = "&Holes=";
            foreach (CX_PictureImg x in mains)
            {
                // Shapes other than the main outline, round holes and square holes are skipped.
                // The background and half holes therefore never appear in this output.
                switch (x.ImgType)
                {
                    case CX_ImgType.MainImg:
                        foreach (var item in x.CXPoints)
                        {
                            // A point record is x,y,radius,PExperX,PExperY,PExperR, where the
                            // radius is 0 for a line. A Scribe point writes no radius field, so
                            // its record has five values instead of six.
                            ShapeStr += Math.Round(item.PPoint.X, 3).ToString() + ",";
                            ShapeStr += Math.Round(item.PPoint.Y, 3).ToString() + ",";
                            switch (item.PType)
                            {
                                case CX_Point_Type.Line:
                                    ShapeStr += "0,";
                                    break;
                                case CX_Point_Type.InScribe:
                                    ShapeStr += Math.Round(item.PPDic.PRadius, 3).ToString() + ",";
                                    break;
                                case CX_Point_Type.OutScribe:
                                    ShapeStr += Math.Round(item.PPDic.PRadius, 3).ToString() + ",";
                                    break;
                                case CX_Point_Type.Scribe:
                                    break;
                            }
                            ShapeStr += item.PExperX.ToString() + ",";
                            ShapeStr += item.PExperY.ToString() + ",";
                            ShapeStr += item.PExperR.ToString() + ";";
                        }
                        break;
                    // A round hole is written as "1;" then x,y,radius and the three expressions of
                    // its first point only, closed with "!".
                    case CX_ImgType.RoundHole:
                        HoleStr += "1;";
                        HoleStr += Math.Round(x.CXPoints[0].PPoint.X, 3).ToString() + ",";
                        HoleStr += Math.Round(x.CXPoints[0].PPoint.Y, 3).ToString() + ",";
                        HoleStr += Math.Round(x.CXPoints[0].PPDic.PRadius, 3).ToString() + ",";
                        HoleStr += x.CXPoints[0].PExperX.ToString() + ",";
                        HoleStr += x.CXPoints[0].PExperY.ToString() + ",";
                        HoleStr += x.CXPoints[0].PExperR.ToString() + "!";
                        break;
                    // A square hole is written as "0;" then one ";"-terminated record per point,
                    // closed with "!".
                    case CX_ImgType.SquareHole:
                        HoleStr += "0;";
                        foreach (var itemHole in x.CXPoints)
                        {
                            HoleStr += Math.Round(itemHole.PPoint.X, 3).ToString() + ",";
                            HoleStr += Math.Round(itemHole.PPoint.Y, 3).ToString() + ",";
                            switch (itemHole.PType)
                            {
                                case CX_Point_Type.Line:
                                    HoleStr += "0,";
                                    break;
                                case CX_Point_Type.InScribe:
                                    HoleStr += Math.Round(itemHole.PPDic.PRadius, 3).ToString() + ",";
                                    break;
                                case CX_Point_Type.OutScribe:
                                    HoleStr += Math.Round(itemHole.PPDic.PRadius, 3).ToString() + ",";
                                    break;
                                case CX_Point_Type.Scribe:
                                    break;
                            }
                            HoleStr += itemHole.PExperX.ToString() + ",";
                            HoleStr += itemHole.PExperY.ToString() + ",";
                            HoleStr += itemHole.PExperR.ToString() + ";";
                        }
                        HoleStr += "!";
                        break;
                }
            }
            ShapeStr = ShapeStr.TrimEnd(';');
            // With no holes the key is dropped entirely. Otherwise the trailing "!" and then ";"
            // are trimmed: "0;1,2,0,a,b,c;!" ends as "0;1,2,0,a,b,c".
            if (HoleStr.ToLower() == "&holes=")
            {
                HoleStr = "";
            }
            else
            {
                HoleStr = HoleStr.TrimEnd('!');
                HoleStr = HoleStr.TrimEnd(';');
            }
            string isC;
            if (IsClose)
            {
                isC = "&ClosePath=1";
            }
            else
            {
                isC = "&ClosePath=0";
            }
            string r = Tstr + ShapeStr + HoleStr + isC;
            // The material direction comes only from radioButton2.
            if (radioButton2.Checked)
            {
                r += "&matdir=90";
            }
            else
            {
                r += "&matdir=0";
            }
            return r;
        }

        /// <summary>
        /// Uses the same origin translation as New_CX_GetPointsMessage and hands it to
        /// GetData_Shape_DiaoDing. Only PathData and ClosePath are emitted: no NodeID, holes or
        /// matdir.
        /// </summary>
        private string New_CX_GetPointsMessage_JiaoXian()
        {
            float X = YuanDian.X * Zoom;
            float Y = YuanDian.Y * Zoom;

            float NewX = X - Show_OriginalPoint.X;
            float NewY = Y - Show_OriginalPoint.Y;

            var p = new PointF(NewX, NewY);       

            string str = "PathData=" + GetData_Shape_DiaoDing(p);
            str += "&ClosePath=" + (IsClose ? "1" : "0");
            return str;
        }


        /// <summary>
        /// 返回点的字符串-New
        /// </summary>
        /// <returns></returns>
        public string New_CX_GetPointsMessage()
        {
            // Here the mirror axis is Show_OriginalPoint, and it is again applied in place.
            if (!YState)
            {
                //镜像图片
                PointF CenterPoint = GetCenter();
                foreach (CX_PictureImg x in CXPictureImgs)
                {
                    x.MirrorX(Show_OriginalPoint);
                }
            }

            // Each panel point p becomes (p + New) / Zoom. Example: YuanDian (10,20), Zoom 2 and
            // Show_OriginalPoint (5,5) give New (15,35), so panel point (85,65) maps to (50,50).
            float X = YuanDian.X*Zoom;
            float Y = YuanDian.Y*Zoom;

            float NewX = X - Show_OriginalPoint.X;
            float NewY = Y - Show_OriginalPoint.Y;

            string Tstr = "NodeID=" + bujian_Data.NodeID;
            string ShapeStr = "&Shape=";
            string HoleStr = "&Holes=";
            string groovesStr = "&grooves=";
            string DunStr = "&Breaks=";
            List<CX_Point> lastCX = new List<CX_Point>();
            foreach (CX_PictureImg x in CXPictureImgs)
            {

                switch (x.ImgType)
                {
                    case CX_ImgType.MainImg:
                        foreach (var item in x.CXPoints)
                        {
                            // Ids of break points are gathered for every outline, but they reach
                            // the output only when IsLoft is set.
                            if (item.BuJian_IsDuanDian)//是补件断点
                            {
                                DunStr += item.PId.ToString() + ",";
                            }
                            float PX = Convert.ToSingle(Math.Round((((item.PPoint.X + NewX) / Zoom)), 3));
                            float PY = Convert.ToSingle(Math.Round((((item.PPoint.Y + NewY) / Zoom)), 3));
                            // Main outline points are overwritten with converted values rounded to
                            // 3 decimals. The outline is left in output units afterwards, and the
                            // comparison further down sees these converted values.
                            item.PPoint = new PointF(PX, PY);
                            ShapeStr += item.PPoint.X.ToString() + ",";
                            ShapeStr += item.PPoint.Y.ToString() + ",";
                            switch (item.PType)
                            {
                                case CX_Point_Type.Line:
                                    ShapeStr += "0,";
                                    break;
                                case CX_Point_Type.InScribe://内切圆
                                    // Any arc point sets BuJian_DataChange; nothing here resets
                                    // it, and while it is set the unchanged-outline check below is
                                    // skipped.
                                    bujian_Data.BuJian_DataChange = true; //圆弧标志更改
                                    // Radii are only divided by Zoom; the origin offset does not
                                    // apply to a length.
                                    ShapeStr += Math.Round((item.PPDic.PRadius / Zoom), 3).ToString() + ",";
                                    break;
                                case CX_Point_Type.OutScribe://外切
                                    bujian_Data.BuJian_DataChange = true; //圆弧标志更改
                                    ShapeStr += Math.Round((item.PPDic.PRadius / Zoom), 3).ToString() + ",";
                                    break;
                                case CX_Point_Type.Scribe:
                                    //仅仅是过渡点 
                                    break;
                            }
                            ShapeStr += item.PExperX.ToString() + ",";
                            ShapeStr += item.PExperY.ToString() + ",";
                            ShapeStr += item.PExperR.ToString() + ";";
                        }
                        break;
                    case CX_ImgType.RoundHole:
                        HoleStr += "1;";
                        // Hole and groove points are converted into the output text only; unlike
                        // the outline, their stored points keep panel coordinates.
                        HoleStr += Math.Round((x.CXPoints[0].PPoint.X + NewX) / Zoom, 3).ToString() + ",";
                        HoleStr += Math.Round((x.CXPoints[0].PPoint.Y + NewY) / Zoom, 3).ToString() + ",";
                        HoleStr += Math.Round((x.CXPoints[0].PPDic.PRadius / Zoom), 3).ToString() + ",";
                        HoleStr += x.CXPoints[0].PExperX.ToString() + ",";
                        HoleStr += x.CXPoints[0].PExperY.ToString() + ",";
                        HoleStr += x.CXPoints[0].PExperR.ToString() + "!";
                        break;
                    case CX_ImgType.SquareHole:
                        HoleStr += "0;";
                        foreach (var itemHole in x.CXPoints)
                        {
                            HoleStr += Math.Round((itemHole.PPoint.X + NewX) / Zoom, 3).ToString() + ",";
                            HoleStr += Math.Round((itemHole.PPoint.Y + NewY) / Zoom, 3).ToString() + ",";
                            switch (itemHole.PType)
                            {
                                case CX_Point_Type.Line:
                                    HoleStr += "0,";
                                    break;
                                case CX_Point_Type.InScribe://内凸
                                    HoleStr += Math.Round((itemHole.PPDic.PRadius / Zoom), 3).ToString() + ",";
                                    break;
                                case CX_Point_Type.OutScribe://外凸
                                    HoleStr += Math.Round((itemHole.PPDic.PRadius / Zoom), 3).ToString() + ",";
                                    break;
                                case CX_Point_Type.Scribe:
                                    break;
                            }
                            HoleStr += itemHole.PExperX.ToString() + ",";
                            HoleStr += itemHole.PExperY.ToString() + ",";
                            HoleStr += itemHole.PExperR.ToString() + ";";
                        }
                        HoleStr += "!";
                        break;
                    case CX_ImgType.HalfRoundHole:
                        // A groove header is width/Zoom, depth and "1;", followed by the same
                        // fields a round hole writes.
                        groovesStr += Math.Round((x.CXPoints[0].PDepdhWidth / Zoom), 3).ToString() + "," + x.CXPoints[0].PDepdh.ToString() + ",1;";
                        groovesStr += Math.Round((x.CXPoints[0].PPoint.X + NewX) / Zoom, 3).ToString() + ",";
                        groovesStr += Math.Round((x.CXPoints[0].PPoint.Y + NewY) / Zoom, 3).ToString() + ",";
                        groovesStr += Math.Round((x.CXPoints[0].PPDic.PRadius / Zoom), 3).ToString() + ",";
                        groovesStr += x.CXPoints[0].PExperX.ToString() + ",";
                        groovesStr += x.CXPoints[0].PExperY.ToString() + ",";
                        groovesStr += x.CXPoints[0].PExperR.ToString() + "!";
                        break;
                    case CX_ImgType.HalfSquarHole:
                        // The header uses the first point's width and depth. The point records
                        // that follow write Y negated, unlike the outline, holes and round
                        // grooves.
                        groovesStr += Math.Round((x.CXPoints[0].PDepdhWidth / Zoom), 3).ToString() + "," + x.CXPoints[0].PDepdh.ToString() + ",1;";
                        foreach (var itemHole in x.CXPoints)
                        {
                            groovesStr += Math.Round((itemHole.PPoint.X + NewX) / Zoom, 3).ToString() + ",";
                            groovesStr += Math.Round(-((itemHole.PPoint.Y + NewY) / Zoom), 3).ToString() + ",";
                            switch (itemHole.PType)
                            {
                                case CX_Point_Type.Line:
                                    groovesStr += "0,";
                                    break;
                                case CX_Point_Type.InScribe://内凸
                                    groovesStr += Math.Round((itemHole.PPDic.PRadius / Zoom), 3).ToString() + ",";
                                    break;
                                case CX_Point_Type.OutScribe://外凸
                                    groovesStr += Math.Round((itemHole.PPDic.PRadius / Zoom), 3).ToString() + ",";
                                    break;
                                case CX_Point_Type.Scribe:
                                    break;
                            }
                            groovesStr += itemHole.PExperX.ToString() + ",";
                            groovesStr += itemHole.PExperY.ToString() + ",";
                            groovesStr += itemHole.PExperR.ToString() + ";";
                        }
                        groovesStr += "!";
                        break;
                }
            }


            ShapeStr = ShapeStr.TrimEnd(';');
           
            //略过原轮廓
            if (HoleStr.ToLower() == "&holes=")
            {
                HoleStr = "";
                if (!bujian_Data.BuJian_DataChange)//没有使用曲线模式
                {
                    // Find returns null without a main outline, and GetPointF then throws.
                    List<PointF> targetList = CXPictureImgs.Find(x => x.ImgType == CX_ImgType.MainImg).GetPointF();
                    List<PointF> originalList = bujian_Data.BuJian_OrgPoints;

                    bool isSame = targetList.SequenceEqual(originalList);
                    if (isSame)
                    {
                        ShapeStr = "";
                    }
                }
            }
            else
            {
                HoleStr = HoleStr.TrimEnd('!');
                HoleStr = HoleStr.TrimEnd(';');
            }

            // An empty groove list drops the key; otherwise trailing "!" and ";" are trimmed as
            // for holes.
            if (groovesStr.ToLower() == "&grooves=")
            {
                groovesStr = "";
            }
            else
            {
                groovesStr = groovesStr.TrimEnd('!');
                groovesStr = groovesStr.TrimEnd(';');
            }
            string isC;
            if (IsClose)
            {
                isC = "&ClosePath=1";
            }
            else
            {
                isC = "&ClosePath=0";
            }
            // The parts are concatenated in fixed order: node, shape, holes, grooves, close flag,
            // then optional breaks and the material direction.
            string r = Tstr + ShapeStr + HoleStr + groovesStr + isC;
            if (IsLoft)
            {
                // Only the trailing comma is removed, so an empty break list still appends
                // "&Breaks=" with no value.
                DunStr = DunStr.TrimEnd(',');
                r += DunStr;
            }

            if (radioButton2.Checked)
            {
                r += "&matdir=90";
            }
            else
            {
                r += "&matdir=0";
            }
            return r;
        }
        #endregion
        /// <summary>
        /// 检测当前点集是否合法
        /// </summary>
        /// <returns></returns>
        public bool Detection()
        {
            // Find returns null without a background shape, and .CXPoints then throws. A
            // background is therefore required.
            List<CX_Point> BackPoints = CXPictureImgs.Find(x => x.ImgType == CX_ImgType.BackImg).CXPoints;
            CX_PictureImg MainImg = CXPictureImgs.Find(x => x.ImgType == CX_ImgType.MainImg);
            CX_PictureImg SquareHole = CXPictureImgs.Find(x => x.ImgType == CX_ImgType.SquareHole);
            CX_PictureImg RoundHole = CXPictureImgs.Find(x => x.ImgType == CX_ImgType.RoundHole);
            bool IsOut = true;
            // CXPoints now refers to the main outline's own point list, so the marks made on
            // CXPoints below land on the main outline's points.
            CXPoints = CXPictureImgs.Find(x => x.ImgType == CX_ImgType.MainImg).CXPoints;
            if (MainImg != null)
            {
                CX_Point.SetPointSelectIsTrue(MainImg.CXPoints,-1);
                // Each main-outline point outside the background polygon is marked through its PId
                // and makes the result false.
                foreach (CX_Point item in MainImg.CXPoints)
                {
                    if (!CX_Point.GetPointsInPolygon(item.PPoint, BackPoints))
                    {
                        CX_Point.SetPointSelectIsTrue(item.PId, CXPoints);
                        IsOut = false;
                    }
                }
            }
            else
            {
                MessageBox.Show("请确保主图形存在");
                IsOut = false;
            }

            // Find returns only the first square hole and the first round hole, so any further
            // holes are not checked.
            if (SquareHole != null)
            {
                CX_Point.SetPointSelectIsTrue(SquareHole.CXPoints, -1);
                foreach (CX_Point item in SquareHole.CXPoints)
                {
                    if (!CX_Point.GetPointsInPolygon(item.PPoint, BackPoints))
                    {
                        IsOut = false;
                    }
                }
            }
            // Only the round hole's centre is tested; a radius that reaches past the background
            // does not make it fail.
            if (RoundHole != null)
            {
                CX_Point.SetPointSelectIsTrue(RoundHole.CXPoints, -1);
                if(CX_Point.GetPointsInPolygon(RoundHole.CXPoints[0].PPoint, BackPoints))
                {

                }
                else
                {
                    IsOut = false;
                }
            }

            // True only when every checked point lies inside the background polygon.
            return IsOut;
        }
        #region 点的字符串转为点的方法
        /// <summary>
        /// 设置点坐标-New
        /// </summary>
        /// <param name="pointstr"></param>
        public bool CX_SetPointsMessage(string nodeId, string pointstr, string banben, string showHole,Edit_CompType compType, string MemoID)
        {
            // Stores the version string, and ShowHole is true only for exactly "1". Every '$' is
            // replaced with '&' so the string uses the "&" separators, and the board loader's
            // result is returned.
            BanBen = banben;
            if (showHole == "1")
            {
                ShowHole = true;
            }
            else
            {
                ShowHole = false;
            }
            pointstr = pointstr.Replace('$', '&');
           return CX_SetPointsMessage_BuJian(nodeId, pointstr, compType, MemoID);
        }
        /// <summary>
        /// 判断面板类型
        /// </summary>
        /// <param name="size"></param>
        /// <returns></returns>
        int JudgePannelType(string size) {
            // Reads everything after the first '='. When there is no '=', IndexOf gives -1 and the
            // whole string is used. At least three comma-separated numbers must follow, or
            // indexing throws.
            var str = size.Substring(size.IndexOf('=') + 1);
            string[] len = str.Split(',');
            var Tschieflen = Convert.ToSingle(len[0]);
            var LSchieflen = Convert.ToSingle(len[1]);
            var vlenh = Convert.ToSingle(len[2]);

            // The branches are tried in order and the first match wins; T, L and V stand for the
            // first, second and third values. Type 1 when V > L and T > L. Type 2 when V > T and L
            // > T, or when L is largest and T equals V. Everything else is type 3.
            int type = 3;
            if (vlenh > LSchieflen && Tschieflen > LSchieflen)
            {
                type = 1;
            }
            else if (vlenh > Tschieflen && LSchieflen > Tschieflen)
            {
                type = 2;
            }
            else if (Tschieflen > vlenh && LSchieflen > vlenh)
            {
                type = 3;
            }
            else if (vlenh > Tschieflen && vlenh > LSchieflen)
            {
                type = 3;
            }
            else if (vlenh > Tschieflen && vlenh > LSchieflen && Tschieflen == LSchieflen)
            {
                type = 1;
            }
            else if (LSchieflen > Tschieflen && LSchieflen > vlenh && Tschieflen == vlenh)
            {
                type = 2;
            }
            else if (Tschieflen > LSchieflen && Tschieflen > vlenh && LSchieflen == vlenh)
            {//略过立墙竖装|横装料
                type = 3;
            }

            // Example "600,18,300": V=300 > L=18 and T=600 > 18 give type 1, so height 300, width
            // 600, depth 18. Example "600,300,18" falls to type 3: height 300, width 600, depth
            // 18.
            if (type == 1)//横装水平板
            {
                // The raw substrings are copied into the boxes as they are, without trimming or
                // reformatting.
                TxtPlateH.Text = len[2];//层板_高
                TxtPlateW.Text = len[0];//层板_宽
                TxtPlateD.Text = len[1];//层板_深
                // YState false makes the board and DXF serializers mirror the shapes before
                // export; type 3 sets it true and skips the mirror.
                YState = false;
            }
            else if (type == 2)
            {
                TxtPlateH.Text = len[2];//层板_高
                TxtPlateW.Text = len[1];//层板_宽
                TxtPlateD.Text = len[0];//层板_深
                YState = false;
            }
            else if (type == 3)
            {//站立|水平板(x,z=>z,x)
                TxtPlateH.Text = len[1];//层板_高
                TxtPlateW.Text = len[0];//层板_宽
                TxtPlateD.Text = len[2];//层板_深
                YState = true;
            }
            return type;
        }
        #endregion
        /// <summary>
        /// 确认按钮单击时触发事件
        /// </summary>
        public delegate void EnterClickHandle(object sender, EventArgs e);
        /// <summary>
        /// Uses the EnterClickHandle signature, so subscribers receive the sender and an EventArgs.
        /// </summary>
        public event EnterClickHandle CX_ConfirmClicked;
    }
}
