/*
 * Builds the GDI+ pens and solid brushes for walls, ceiling holes, decorative lines, platforms and
 * suspended ceilings, and returns the right one for a given state. The constructor runs one
 * Set…Color method per element kind. Each one fills that kind's fields through the shared
 * factories SetPenColor and SetSolidBrushColor. The Get… methods only pick among objects already
 * built, using boolean flags, and never allocate. So every caller gets the same Pen and SolidBrush
 * instances, and reassigning a field changes what later Get… calls return.
 */
using System.Drawing;

namespace ScenseBase
{
    /// <summary>
    /// One instance holds every drawing tool for the scene elements, all created by the
    /// constructor; the public fields and properties can be replaced afterwards by assignment.
    /// </summary>
    public class Draw_Colors
    {
        #region 墙体画笔画刷属性
        /// <summary>
        /// 边框
        /// </summary>
        public System.Drawing.Pen Wall_Border;
        /// <summary>
        /// 边框（选中）
        /// </summary>
        public System.Drawing.Pen Wall_Border_Select;
        /// <summary>
        /// 墙体区域填充画刷
        /// </summary>
        public SolidBrush Wall_Fill;
        /// <summary>
        /// 墙体区域填充画刷（选中）
        /// </summary>
        public SolidBrush Wall_Fill_Select;
        /// <summary>
        /// 墙体区域填充画刷（显示插入图片）
        /// </summary>
        public SolidBrush Wall_Fill_InserImg;
        /// <summary>
        /// 墙体区域填充画刷（选中)（显示插入图片）
        /// </summary>
        public SolidBrush Wall_Fill_Select_InserImg;
        /// <summary>
        /// 墙体颜色设置
        /// </summary>
        public void SetWallColor()
        {
            // Wall outline is a 10-unit wide opaque black pen; arguments run width, red, green,
            // blue, alpha.
            Wall_Border = SetPenColor(10, 0,0,0,255);
            // Normal wall fill is an opaque mid grey (102,102,102).
            Wall_Fill = SetSolidBrushColor(102, 102, 102, 255);
            // Selected walls use an opaque blue fill, so selection fully covers what lies
            // underneath.
            Wall_Fill_Select = SetSolidBrushColor(0, 153, 255, 255);

            // The insert-image variants use alpha 125 (about half opacity), so whatever was drawn
            // beneath the wall stays partly visible through the fill.
            Wall_Fill_InserImg = SetSolidBrushColor(255, 255, 0, 125);
            Wall_Fill_Select_InserImg = SetSolidBrushColor(0, 153, 255, 125);
        }
        /// <summary>
        /// 获取 墙体画笔
        /// </summary>
        /// <param name="isSelect">是否选中</param>
        /// <param name="isInserImg">是否显示插入图片</param>
        /// <returns></returns>
        public System.Drawing.Pen GetWall_Border_Color( bool isSelect,bool isInserImg)
        { return Wall_Border; }
        /// <summary>
        /// 获取 墙体画刷
        /// </summary>
        /// <param name="isSelect">是否选中</param>
        /// <param name="isInserImg">是否显示插入图片</param>
        /// <returns></returns>
        public SolidBrush GetWall_Fill_Color( bool isSelect, bool isInserImg)
        {
            // The combined case must be tested first; otherwise isSelect=true with isInserImg=true
            // would stop at the isSelect branch and return the opaque Wall_Fill_Select instead of
            // the translucent Wall_Fill_Select_InserImg.
            if (isSelect && isInserImg) { return Wall_Fill_Select_InserImg; }
            else if (isSelect) { return Wall_Fill_Select; }
            else if (isInserImg) { return Wall_Fill_InserImg; }
            else { return Wall_Fill; }
        }
        #endregion

        #region 天花板洞口画笔画刷属性
        /// <summary>
        /// (默认)
        /// </summary>
        public System.Drawing.Pen CeilingHole_Border { get; set; }

        /// <summary>
        /// (选中)
        /// </summary>
        public System.Drawing.Pen CeilingHole_Border_Select { get; set; }
        /// <summary>
        /// (灯)
        /// </summary>
        public System.Drawing.Pen CeilingHole_Border_Deng { get; set; }
        /// <summary>
        /// （注色）
        /// </summary>
        public System.Drawing.Pen CeilingHole_Border_Zsline { get; set; }

        /// <summary>
        /// Fill brush for ceiling holes, assigned a translucent light grey in SetCeilingHoleColor.
        /// </summary>
        public SolidBrush CeilingHole_Fill { get; set; }
        /// <summary>
        /// 设置颜色
        /// </summary>
        public void SetCeilingHoleColor()
        {
            // Default hole outline: 30 wide, opaque black.
            CeilingHole_Border = SetPenColor(30, 0, 0, 0, 255);
            // Outline used when the hole has the Zsline flag: 50 wide, opaque cyan-blue.
            CeilingHole_Border_Zsline = SetPenColor(50, 43, 192, 219, 255);//43	192	219
            // Selected outline is the widest hole pen at 75, so the selection stands out over the
            // 30- and 50-wide variants.
            CeilingHole_Border_Select = SetPenColor(75,27,122,252,255);
            // Outline used when both Zsline and light flags are set: 50 wide, opaque
            // yellow-orange.
            CeilingHole_Border_Deng = SetPenColor(50, 252, 209, 87, 255);
            // Only the selected pen gets round anchor caps at both ends and round dash caps, which
            // marks the end points of a selected outline.
            CeilingHole_Border_Select.SetLineCap(System.Drawing.Drawing2D.LineCap.RoundAnchor, System.Drawing.Drawing2D.LineCap.RoundAnchor, System.Drawing.Drawing2D.DashCap.Round);

            // Translucent (alpha 125) light grey, so elements under a hole remain faintly visible.
            CeilingHole_Fill = SetSolidBrushColor(190, 190, 190, 125);
        }
        /// <summary>
        /// 获取画刷
        /// </summary>
        /// <param name="isSelect">是否选中</param>
        /// <returns></returns>
        public SolidBrush Get_CeilingHole_Fill_Color(bool isSelect)
        {
            // The isSelect flag does not change the result; selection of a hole is shown only
            // through the border pen.
            return CeilingHole_Fill;
        }
        /// <summary>
        /// 获取画笔
        /// </summary>
        /// <param name="isSelect">是否选中</param>
        /// <param name="haveZsline">是否有注色</param>
        /// <param name="havedeng">是否有灯</param>
        /// <returns></returns>
        public System.Drawing.Pen Get_CeilingHole_Border_Color(bool isSelect, bool isadd, bool haveZsline,bool havedeng)
        {
            // Priority runs selection/add first, then Zsline, then default; havedeng is only
            // consulted when haveZsline is true. For example, isSelect=false, isadd=false,
            // haveZsline=false, havedeng=true returns the plain black CeilingHole_Border.
            if (isSelect || isadd) { return CeilingHole_Border_Select; }
            else if (haveZsline) { if (havedeng) { return CeilingHole_Border_Deng; } else { return CeilingHole_Border_Zsline; } }
            else { return CeilingHole_Border; }
        }

        #endregion

        #region 装饰线条画笔画刷属性
        /// <summary>
        /// 画笔
        /// </summary>
        public System.Drawing.Pen DecorativeRib_Border { get; set; }
        /// <summary>
        /// 画笔（选中）
        /// </summary>
        public System.Drawing.Pen DecorativeRib_Border_Select { get; set; }

        /// <summary>
        /// 画笔（添加时）
        /// </summary>
        public System.Drawing.Pen DecorativeRib_Border_Add { get; set; }

        /// <summary>
        /// 设置颜色
        /// </summary>
        public void SetDecorativeRibColor()
        {
            // Decorative lines use 100-wide pens, much wider than the other elements' outlines.
            DecorativeRib_Border = SetPenColor(100, 30, 144, 255, 255);

            // The add-state pen has the same width, colour and round caps as the select pen, but
            // it is a separate instance, so either can be restyled alone.
            DecorativeRib_Border_Add = SetPenColor(100, 0, 164, 255, 255);
            // Round anchor caps at both ends mark the line's end points while it is being added.
            DecorativeRib_Border_Add.SetLineCap(System.Drawing.Drawing2D.LineCap.RoundAnchor, System.Drawing.Drawing2D.LineCap.RoundAnchor, System.Drawing.Drawing2D.DashCap.Round);

            // Same settings as DecorativeRib_Border_Add, built as its own Pen object.
            DecorativeRib_Border_Select = SetPenColor(100, 0, 164, 255, 255);
            // Round caps on the selected decorative line, matching the add-state pen.
            DecorativeRib_Border_Select.SetLineCap(System.Drawing.Drawing2D.LineCap.RoundAnchor, System.Drawing.Drawing2D.LineCap.RoundAnchor, System.Drawing.Drawing2D.DashCap.Round);
        }
        /// <summary>
        /// 获取画笔
        /// </summary>
        /// <param name="isSelect">是否选中</param>
        /// <param name="isAdd">是否是添加时选中</param>
        /// <returns></returns>
        public Pen Get_DecorativeRib_Border_Color(bool isSelect,bool isAdd)
        {
            // isAdd is tested before isSelect, so a line that is both being added and selected
            // gets DecorativeRib_Border_Add.
            if (isAdd) { return DecorativeRib_Border_Add; }
            else if (isSelect) { return DecorativeRib_Border_Select; }
            else { return DecorativeRib_Border; }
        }
        #endregion

        #region 楼梯画笔画刷属性
        /// <summary>
        /// (默认)
        /// </summary>
        public System.Drawing.Pen Platform_Border { get; set; }

        /// <summary>
        /// (选中)
        /// </summary>
        public System.Drawing.Pen Platform_Border_Select { get; set; }

        /// <summary>
        /// 填充画刷
        /// </summary>
        public SolidBrush Platform_Fill { get; set; }
        /// <summary>
        /// 设置颜色
        /// </summary>
        public void SetPlatformColor()
        {
            // Default platform outline: 30 wide, opaque black.
            Platform_Border = SetPenColor(30, 0, 0, 0, 255);
            // Selected platform outline: 75 wide, opaque blue.
            Platform_Border_Select = SetPenColor(75, 22, 119, 255, 255);
            // Round anchor caps mark the ends of a selected platform outline.
            Platform_Border_Select.SetLineCap(System.Drawing.Drawing2D.LineCap.RoundAnchor, System.Drawing.Drawing2D.LineCap.RoundAnchor, System.Drawing.Drawing2D.DashCap.Round);

            // Translucent dark grey (59,59,59 at alpha 125) platform fill.
            Platform_Fill = SetSolidBrushColor(59,59,59, 125);
        }
        /// <summary>
        /// 获取画刷
        /// </summary>
        /// <param name="isSelect">是否选中</param>
        /// <returns></returns>
        public SolidBrush Get_Platform_Fill_Color(bool isSelect)
        {
            // Platforms use one fill brush in every state; isSelect does not change the result.
            return Platform_Fill;
        }
        /// <summary>
        /// 获取画笔
        /// </summary>
        /// <param name="isSelect">是否选中</param>
        /// <param name="isAdd">是否是添加时选中</param>
        /// <returns></returns>
        public System.Drawing.Pen Get_Platform_Border_Color(bool isSelect,bool isAdd)
        {
            // Either flag gives the selected pen; only isSelect=false with isAdd=false gives the
            // default outline.
            if (isSelect||isAdd) { return Platform_Border_Select; }
            else { return Platform_Border; }
        }
        #endregion

        #region 吊顶画笔画刷属性
        /// <summary>
        /// (默认)
        /// </summary>
        public System.Drawing.Pen SuspendedCeiling_Border { get; set; }

        /// <summary>
        /// (选中)
        /// </summary>
        public System.Drawing.Pen SuspendedCeiling_Border_Select { get; set; }

        /// <summary>
        /// （注色）
        /// </summary>
        public System.Drawing.Pen SuspendedCeiling_Zsline { get; set; }

        /// <summary>
        /// Fill brush for suspended ceilings, set to white at alpha 150 in
        /// SetSuspendedCeilingColor.
        /// </summary>
        public SolidBrush SuspendedCeiling_Fill { get; set; }


        /// <summary>
        /// 设置颜色
        /// </summary>
        public void SetSuspendedCeilingColor()
        {
            // Default suspended-ceiling outline: 30 wide, opaque black.
            SuspendedCeiling_Border = SetPenColor(30, 0, 0, 0, 255);
            // Zsline outline uses the same width and colour as the ceiling-hole Zsline pen, but as
            // a separate instance.
            SuspendedCeiling_Zsline = SetPenColor(50, 43, 192, 219, 255);//43	192	219
            // Selected outline: 50 wide, opaque blue.
            SuspendedCeiling_Border_Select = SetPenColor(50, 0, 164, 255, 255);
            // Round anchor caps mark the ends of a selected outline.
            SuspendedCeiling_Border_Select.SetLineCap(System.Drawing.Drawing2D.LineCap.RoundAnchor, System.Drawing.Drawing2D.LineCap.RoundAnchor, System.Drawing.Drawing2D.DashCap.Round);

            // White at alpha 150, slightly more opaque than the other translucent fills.
            SuspendedCeiling_Fill = SetSolidBrushColor(255, 255, 255, 150);
        }
        /// <summary>
        /// 获取画刷
        /// </summary>
        /// <param name="isSelect">是否选中</param>
        /// <returns></returns>
        public SolidBrush Get_SuspendedCeiling_Fill_Color(bool isSelect)
        {
            return SuspendedCeiling_Fill;
        }
        /// <summary>
        /// 获取画笔
        /// </summary>
        /// <param name="isSelect">是否选中</param>
        /// <param name="haveZsline">是否有注色</param>
        /// <returns></returns>
        public System.Drawing.Pen Get_SuspendedCeiling_Border_Color(bool isSelect, bool isAdd, bool haveZsline)
        {
            // Selection or add state wins over Zsline; with no flags set, the plain black outline
            // is returned.
            if (isSelect || isAdd) { return SuspendedCeiling_Border_Select; }
            else if (haveZsline) { return SuspendedCeiling_Zsline; }
            else { return SuspendedCeiling_Border; }
        }

        #endregion

        #region 共有方法
        /// <summary>
        /// 设置画笔颜色
        /// </summary>
        /// <param name="width">宽</param>
        /// <param name="r">红色值</param>
        /// <param name="g">绿色值</param>
        /// <param name="b">兰色值</param>
        /// <param name="a">不透明度0完全透明，255不透明</param>
        /// <returns></returns>
        public System.Drawing.Pen SetPenColor(float width = 50, int r = 0, int g = 0, int b = 0, int a = 255)
        {
            // Color.FromArgb takes alpha first, while this method takes it last. So
            // SetPenColor(30, 0, 0, 0, 255) is a 30-wide opaque black pen, and any component
            // outside 0..255 makes FromArgb throw ArgumentException. Every call allocates a new
            // Pen.
            System.Drawing.Pen rePen = new System.Drawing.Pen(System.Drawing.Color.FromArgb(a, r, g, b), width);

            return rePen;
        }
        /// <summary>
        /// 设置画刷颜色
        /// </summary>
        /// <param name="r">红色值</param>
        /// <param name="g">绿色值</param>
        /// <param name="b">兰色值</param>
        /// <param name="a">不透明度0完全透明，255不透明</param>
        /// <returns></returns>
        public System.Drawing.SolidBrush SetSolidBrushColor(int r = 0, int g = 0, int b = 0, int a = 255)
        {
            // Same argument reordering as SetPenColor; each call returns a new SolidBrush, and
            // components outside 0..255 throw.
            System.Drawing.SolidBrush reBr = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(a, r, g, b));

            return reBr;
        }
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public Draw_Colors()
        {
            // Each Set… method only writes its own fields, so their order does not matter. All of
            // them must run before any Get… call, because unassigned fields stay null.
            SetWallColor();
            SetCeilingHoleColor();
            SetDecorativeRibColor();
            SetPlatformColor();
            SetSuspendedCeilingColor();
        }
    }
}
