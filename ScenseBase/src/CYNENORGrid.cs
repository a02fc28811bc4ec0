/*
 * Renders a scene's background picture and a millimetre grid into an off-screen bitmap, and snaps
 * points to that grid. CreateMap sizes m_map to the scene's screen and sets up m_ing with
 * millimetre page units. It then calls CreateBackMap() and CreateGrid in that order, and initgrid
 * records the line counts that GetGridPos needs before it will snap. The display switches and the
 * picture's path, scale and angle live on the Scene, so the forwarding properties here change
 * shared scene state. The background bitmap is loaded from a file or handed in through the New_
 * methods, and it is rotated by the scene's backMapAngle wherever it is drawn.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.IO;

namespace ScenseBase
{
    public class CYNENORGrid : DrawObject
    {
        /// <summary>
        /// 粗调时候还原一次
        /// </summary>
        public void reset()
        {
            // Clearing the picture before rebuilding means the new m_map holds the grid only, or
            // stays blank when the grid is off. Loading a picture again and calling CreateMap
            // brings it back.
            m_backmap = null;
            CreateMap();
        }

        /// <summary>
        /// Covered extent in millimetres. CreateMap overwrites this default with the screen size
        /// converted to millimetres, and initgrid derives its line counts from it.
        /// </summary>
        Size m_size = new Size(1500, 1500);      //  网格尺寸
        /// <summary>
        /// Spacing between grid lines in millimetres, since m_ing draws in millimetre page units.
        /// It is also the step GetGridPos snaps to.
        /// </summary>
        float m_GridUint = 10;                //  网格单元大小
        /// <summary>
        /// Colour of ordinary grid lines. m_color5 marks every fifth line and m_color10 every
        /// tenth, as chosen in initgrid.
        /// </summary>
        Color m_color1 = Color.FromArgb(30, 30, 30);
        Color m_color5 = Color.FromArgb(60, 60, 60);
        Color m_color10 = Color.FromArgb(120, 120, 120);
        float m_linewith = 1;  //网格线宽 单位mm
        /// <summary>
        /// Number of vertical and horizontal lines drawn by the last initgrid. While either is
        /// zero, GetGridPos returns points unsnapped.
        /// </summary>
        int m_nw = 0;
        int m_nh = 0;

        protected Bitmap m_map = null;
        /// <summary>
        /// Background picture. CreateBackMap() draws it into m_map, and inDraw and inDrawBackMap
        /// draw it onto the scene; New_DeleteBackImg disposes it.
        /// </summary>
        protected Bitmap m_backmap = null;
        /// <summary>
        /// A 5×5 identity colour matrix, so m_imgAttributes leaves every colour channel of the
        /// picture unchanged when drawing with it.
        /// </summary>
        float[][] m_ptsArray = {
                                         new float[] { 1, 0, 0, 0, 0 },
                                         new float[] { 0, 1, 0, 0, 0 },
                                         new float[] { 0, 0, 1, 0, 0 },
                                         new float[] { 0, 0, 0, 1, 0 },
                                         new float[] { 0, 0, 0, 0, 1 }
                                     };

        ImageAttributes m_imgAttributes = null;

        /// <summary>
        /// Graphics over m_map, created by CreateMap. CreateBackMap() and initgrid draw through it,
        /// so they need a prior CreateMap.
        /// </summary>
        protected Graphics m_ing = null;

        public CYNENORGrid(Scene sc, string name)
            : base(sc, name)
        {
            ClassName = "Grid";
            settype(Object_Type.OBJ_GRID);
            ColorMatrix colorMatrix = new ColorMatrix(m_ptsArray);
            m_imgAttributes = new ImageAttributes();
            m_imgAttributes.SetColorMatrix(
                colorMatrix,
                ColorMatrixFlag.Default,
                ColorAdjustType.Bitmap);
        }

        /// <summary>
        /// Forwards to the scene. The value 1 turns the grid on; CreateGrid, CreateMap and
        /// isonlyshowmap treat every other value as off.
        /// </summary>
        public int showGrid
        {
            get { return m_scene.showGrid; }
            set { m_scene.showGrid = value; }
        }
        public bool isShowWaterMap
        {
            get { return m_scene.isShowWaterMap; }
            set
            {
                m_scene.isShowWaterMap = value;
            }
        }

        public string backMapPath
        {
            get { return m_scene.backMapPath; }
            set
            {
                m_scene.backMapPath = value;
            }
        }
        /// <summary>
        /// CreateMap replaces whatever is set here with the current screen size in millimetres.
        /// </summary>
        public Size GridSize
        {
            get { return m_size; }
            set { m_size = value; }
        }
        public bool isShowBackMap
        {
            get { return m_scene.isShowBackMap; }
            set
            {
                m_scene.isShowBackMap = value;
            }
        }

        public float backMapScale
        {
            get { return m_scene.backMapScale; }
            set
            {
                m_scene.backMapScale = value;
            }
        }
        /// <summary>
        /// A missing file returns silently and keeps the previous picture and path. Image.FromFile
        /// keeps the file open for the life of the Bitmap, unlike the in-memory copy made in
        /// New_SetBackImg(string).
        /// </summary>
        public void loadbackmap(string strpath)
        {
            if (!System.IO.File.Exists(strpath))
            {
                return;
            }
            m_backmap = (Bitmap)(System.Drawing.Image.FromFile(strpath));
            backMapPath = strpath;
        }

        /// <summary>
        /// Pen width for every grid line, in millimetres because of m_ing's page unit.
        /// </summary>
        public float gridlinewith
        {
            get { return m_linewith; }
            set { m_linewith = value; }
        }

        public Color GridColor1
        {
            get { return m_color1; }
            set { m_color1 = value; }
        }
        public Color GridColor5
        {
            get { return m_color5; }
            set { m_color5 = value; }
        }
        public Color GridColor10
        {
            get { return m_color10; }
            set { m_color10 = value; }
        }
        public float GridUint
        {
            get { return m_GridUint; }
            set { m_GridUint = value; }
        }

        public void CreateBackMap(Graphics g)
        {
            // The pixel size of the image is converted to millimetres and multiplied by
            // backMapScale. The image is then drawn rotated about the scene centre and centred
            // on it.
            Size s = m_scene.getScreen();//获取虚拟窗体尺寸

            if (isShowBackMap)//判断是否显示背景图片
            {
                if (m_backmap == null)//如果是空就不绘制
                {
                    return;
                }
                // For example, if ScreenXtoMM turns the picture's width into 100 and backMapScale
                // is 1.5, then iw is 150 and x is -75. After the translation the picture spans -75
                // to 75 around the scene centre.
                int iw = (int)(m_scene.ScreenXtoMM(m_backmap.Width) * backMapScale);
                int ih = (int)(m_scene.ScreenYtoMM(m_backmap.Height) * backMapScale);
                //求出图片中心点
                float fCenterx = m_scene.ScenseMMSize.Width/2;
                float fCentery = m_scene.ScenseMMSize.Height/2;
                int x = -iw / 2;
                int y = -ih / 2;

                // Restore(s1) brings back the transform g had on entry, so the caller's later
                // drawing is neither shifted nor rotated.
                GraphicsState s1 = g.Save();


                g.TranslateTransform(fCenterx, fCentery);//将原点移动到图像的中心
                g.RotateTransform(m_scene.backMapAngle);//当前坐标系合理当前角度顺时针旋转
                g.DrawImage(m_backmap, new Rectangle(x, y, iw, ih), 0, 0, m_backmap.Width, m_backmap.Height, GraphicsUnit.Pixel);
                g.TranslateTransform(-fCenterx, -fCentery);//将原点移动到图像的左上角部位
                g.ResetTransform();
                g.Restore(s1);
            }
        }

        /// <summary>
        /// 获取背景图片的显示范围
        /// </summary>
        /// <returns></returns>
        public RectangleF GetBackImgSize()
        {
            // Needs a loaded picture, since m_backmap is read without a null check. The rectangle
            // is centred on the origin and ignores rotation and the scene-centre offset. For a
            // scaled size of 151 by 100 it is X -75, Y -50, because integer division truncates.
            int iw = (int)(m_scene.ScreenXtoMM(m_backmap.Width) * backMapScale);
            int ih = (int)(m_scene.ScreenYtoMM(m_backmap.Height) * backMapScale);
            return new RectangleF()
            {
                Width = iw,
                Height = ih,
                X = -iw / 2,
                Y = -ih / 2
            };
        }
        /// <summary>
        /// Draws into the off-screen bitmap scaled by backMapScale, rotated about the bitmap's
        /// centre and centred on it, as inDraw draws the background alone.
        /// </summary>
        public void CreateBackMap()
        {
            Size s = m_scene.getScreen();//获取虚拟窗体尺寸
            if (isShowBackMap)//判断是否显示背景图片
            {
                if (m_backmap == null)//如果是空就不绘制
                {
                    return;
                }
                int iw = (int)(m_scene.ScreenXtoMM(m_backmap.Width) * backMapScale);
                int ih = (int)(m_scene.ScreenYtoMM(m_backmap.Height) * backMapScale);
                //求出图片中心点
                float fCenterx = m_scene.ScenseMMSize.Width/2;
                float fCentery = m_scene.ScenseMMSize.Height/2;
                int x = -iw / 2;
                int y = -ih / 2;

                // m_ing exists only after CreateMap, which calls this right after building it.
                GraphicsState s1 = m_ing.Save();


                m_ing.TranslateTransform(fCenterx, fCentery);//将原点移动到图像的中心
                m_ing.RotateTransform(m_scene.backMapAngle);//当前坐标系合理当前角度顺时针旋转
                m_ing.DrawImage(m_backmap, new Rectangle(x, y, iw, ih), 0, 0, m_backmap.Width, m_backmap.Height, GraphicsUnit.Pixel);
                m_ing.TranslateTransform(-fCenterx, -fCentery);//将原点移动到图像的左上角部位
                m_ing.ResetTransform();
                m_ing.Restore(s1);
            }
        }


        public void CreateGrid()
        {
            if (showGrid != 1)//判断是否显示网格1显示2不显示
                return;
            initgrid();
        }
        /// <summary>
        /// True when the grid is off but the picture is on. inDraw then draws the picture itself
        /// instead of blitting m_map.
        /// </summary>
        public bool isonlyshowmap()
        {
            if (showGrid != 1 && isShowBackMap)
            {
                return true;
            }
            return false;
        }

        public void CreateMap()
        {
            // With both grid and picture off there is nothing to prerender, so m_map becomes null
            // and inDraw returns early.
            if (showGrid != 1 && !isShowBackMap)
            {
                m_map = null;
            }
            else
            {
                //先获取视图的尺寸，然后按视图的尺寸比例创建相应的位图
                Size s = m_scene.getScreen();
                // The bitmap is in screen pixels while m_size is the same area in millimetres, so
                // the grid lines span the whole bitmap.
                m_map = new Bitmap(s.Width, s.Height);
                //计算创建当前Map尺寸
                m_size = new Size((int)m_scene.ScreenXtoMM(s.Width), (int)m_scene.ScreenYtoMM(s.Height));
                //从位图创建GRAPHICS对象
                m_ing = Graphics.FromImage(m_map);
                m_ing.SmoothingMode = SmoothingMode.HighQuality;
                m_ing.PageUnit = GraphicsUnit.Millimeter;
                // The Graphics returned by PageScaleHelper replaces m_ing, and the picture and
                // grid are then drawn through it. The picture is drawn before the grid so the
                // lines lie on top of it.
                m_ing = PageScaleHelper.SetPageScale(m_map, m_ing, m_scene.sceenscale);

                /*****    显示背景图      ******/
                CreateBackMap();
                /*****    显示网格      ******/
                CreateGrid();

            }

        }
        //  判断是否选中网格模型
        public override Hitinfo isHit(PointH p, float w = 10, bool bAddSelect = true)
        {
            // No test against p is made; a fresh Hitinfo comes back for every point.
            Hitinfo hitnode = new Hitinfo();
            return hitnode;
        }

        /// <summary>
        /// Rectangle selection never includes the grid.
        /// </summary>
        public override bool onhitrect(RectangleF selectrec)
        {
            return false;
        }

        public override void onProperty()
        {

        }

        public void DrawWin()
        {
            m_g = m_scene.getWinGraphics();//获取窗体绘图对象
            m_g.Dispose();
        }

        public PointH GetGridPos(PointH inpos)
        {
            // Snapping waits until initgrid has stored positive line counts; until then the point
            // comes back unchanged.
            if (m_nw > 0 && m_nh > 0)
            {
                // Truncating first drops fractions, so with unit 10 a coordinate of 15.9 is
                // treated as 15 and snaps to 10.
                int x = (int)inpos.X;
                int y = (int)inpos.Y;
                float size = m_GridUint;
                // Rounds to the nearest multiple of the unit, where an exact half rounds down. For
                // example, with unit 10, 14 becomes 10, 15 becomes 10 and 16 becomes 20; with unit
                // 2.5, 7 becomes 7.5. Truncation toward zero means negative coordinates round
                // toward zero.
                int xpos = (int)(x / size);
                float x1 = x % size;
                if (x1 > size / 2)
                {
                    xpos++;
                }

                int ypos = (int)(y / size);
                float y1 = y % size;
                if (y1 > size / 2)
                {
                    ypos++;
                }
                inpos.X = xpos * size;
                inpos.Y = ypos * size;
            }
            return inpos;
        }

        public override void draw()
        {
            // Only the background picture is painted on this path, and only when the scene's
            // New_ShowInsertBackImg is set. The prerendered m_map is painted by inDraw.
            m_g = m_scene.getGraphics();
            /*****    显示背景图      ******/
            inDrawBackMap();
        }


        //initialize the grid
        private void initgrid()
        {
            //网格单元过小时不绘制
            if (m_GridUint < 0.01) return;
            //建立网格画笔
            //实现方式：首先获取位图的大小，并计算纵向和横向网格的条数，网格之间的距离就是网格单元的大小
            int nw = (int)(m_size.Width / m_GridUint);   //水平网格个数         
            // With the default 1500 mm extent and a 10 mm unit this gives 150 lines each way, at
            // 0, 10, up to 1490. No line is drawn at the far edge of 1500.
            int nh = (int)(m_size.Height / m_GridUint);//垂直网格个数

            m_nw = nw;
            m_nh = nh;

            Pen gridcolor1 = new Pen(m_color1, m_linewith);
            Pen gridcolor5 = new Pen(m_color5, m_linewith);
            Pen gridcolor10 = new Pen(m_color10, m_linewith);

            // Grid lines are drawn with HighSpeed smoothing, after the picture was drawn under the
            // HighQuality setting from CreateMap.
            m_ing.SmoothingMode = SmoothingMode.HighSpeed;
            //绘制水平网格线  图形从左向右逐行绘制
            for (int i = 0; i < nh; i++)
            {
                PointF from = new PointF(0, i * m_GridUint);
                PointF to = new PointF(m_size.Width, i * m_GridUint);
                // Index i+1 counts lines from one. The tenth test comes first because every
                // multiple of 10 is also a multiple of 5. With unit 10, the line at 40 uses
                // m_color5, the line at 90 uses m_color10 and the line at 0 uses m_color1.
                if ((i + 1) % 10 == 0)            // 逢10 最深色
                {
                    m_ing.DrawLine(gridcolor10, from, to);
                }
                else if ((i + 1) % 5 == 0)                      //逢5正深度+1
                {
                    m_ing.DrawLine(gridcolor5, from, to);
                }
                else              //defalut色深
                {
                    m_ing.DrawLine(gridcolor1, from, to);
                }

            }

            //绘制垂直网格线
            for (int i = 0; i < nw; i++)
            {
                // Vertical lines follow the same one-based colour rule as the horizontal ones,
                // stepping along x.
                PointF from = new PointF(i * m_GridUint, 0);
                PointF to = new PointF(i * m_GridUint, m_size.Height);

                if ((i + 1) % 10 == 0)        //逢10 最深色
                {
                    m_ing.DrawLine(gridcolor10, from, to);
                }
                else if ((i + 1) % 5 == 0)                    //逢5 渐变加深绘制
                    m_ing.DrawLine(gridcolor5, from, to);
                else               //defalut色深
                {
                    m_ing.DrawLine(gridcolor1, from, to);
                }

            }

        }

        //  绘制网格
        private void inDraw()
        {
            if (m_map == null)
                return;

            // Whenever the grid is shown, m_map already holds the picture too, because CreateMap
            // draws it first, so one blit at the origin covers both.
            if (!isonlyshowmap())
            {
                m_g.DrawImage(m_map, 0, 0);
                return;
            }

            if (m_backmap == null)
            {
                return;//如果是空就不绘制
            }

            // Only the picture is wanted here. It is drawn straight onto the scene with the
            // identity colour attributes, using the same size and centring as CreateBackMap.
            int iw = (int)(m_scene.ScreenXtoMM(m_backmap.Width) * backMapScale);
            int ih = (int)(m_scene.ScreenYtoMM(m_backmap.Height) * backMapScale);
            //求出图片中心点
            float fCenterx = m_scene.ScenseMMSize.Width / 2;
            float fCentery = m_scene.ScenseMMSize.Height / 2;
            int x = -iw / 2;
            int y = -ih / 2;
            GraphicsState s = m_g.Save();
            m_g.TranslateTransform(fCenterx, fCentery);//将原点移动到图像的中心
            m_g.RotateTransform(m_scene.backMapAngle);//当前坐标系合理当前角度顺时针旋转
            m_g.DrawImage(m_backmap, new Rectangle(x, y, iw, ih), 0, 0, m_backmap.Width,
                m_backmap.Height, GraphicsUnit.Pixel, m_imgAttributes);
            m_g.TranslateTransform(-fCenterx, -fCentery);//将原点移动到图像的左上角部位
            m_g.ResetTransform();
            m_g.Restore(s);

        }

        private void inDrawBackMap()
        {
            if (m_backmap == null)
            {
                return;
            }
            // Visibility here is governed by the scene's New_ShowInsertBackImg flag, not by
            // isShowBackMap.
            if (!m_scene.New_ShowInsertBackImg)
            {
                return;
            }

            int iw = (int)(m_scene.ScreenXtoMM(m_backmap.Width) * backMapScale);
            int ih = (int)(m_scene.ScreenYtoMM(m_backmap.Height) * backMapScale);
            //求出图片中心点
            float fCenterx = m_scene.ScenseMMSize.Width / 2;
            float fCentery = m_scene.ScenseMMSize.Height / 2;
            int x = -iw / 2;
            int y = -ih / 2;
            GraphicsState s = m_g.Save();
            // No translation is applied first, so the picture is centred on and rotated about the
            // current origin of m_g, rather than the scene centre used by the other drawing
            // routines.
            m_g.RotateTransform(m_scene.backMapAngle);//当前坐标系合理当前角度顺时针旋转
            m_g.DrawImage(m_backmap, new Rectangle(x, y, iw, ih), 0, 0, m_backmap.Width,
                m_backmap.Height, GraphicsUnit.Pixel, m_imgAttributes);
            m_g.ResetTransform();
            m_g.Restore(s);
        }

        /// <summary>
        /// The grid has no position, orientation or size of its own, so these overrides ignore
        /// their arguments.
        /// </summary>
        public override void Move(PointH p)
        {

        }
        public override void rotate(float angle)
        {

        }

        public override void rotate(PointH center, float angle)
        {

        }
        public override void scale(float scale)
        {

        }

        //直接赋值代码，用bitmap对象
        public void New_SetBackImg(Bitmap bitmap)
        {
            // The Bitmap is kept by reference and backMapPath is left as it was. New_DeleteBackImg
            // later disposes it, so the caller must not use it afterwards.
            m_backmap = bitmap;
        }
        public void New_SetBackImg(string strpath)
        {
            // A missing file leaves the previous picture and path in place.
            if(!File.Exists(strpath))
            {
                return;
            }
            // The Bitmap must not outlive the stream it was made from, according to GDI+ rules.
            // It gets an in-memory copy of the file, so the file itself is not held open.
            m_backmap = (Bitmap)(System.Drawing.Image.FromStream(new MemoryStream(File.ReadAllBytes(strpath))));
            backMapPath = strpath;
        }
        /// <summary>
        /// Size in pixels of the current picture; a picture must be loaded.
        /// </summary>
        public Size N_GetSize()
        {
            return m_backmap.Size;
        }
        public void New_DeleteBackImg()
        {
           
            if (m_backmap != null)
            {
                m_backmap.Dispose();
                m_backmap = null;
                // The path is cleared only when a picture existed. m_map keeps any copy already
                // drawn into it until CreateMap runs again.
                backMapPath = "";
            }
        }
    }
}
