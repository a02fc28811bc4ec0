/*
 * Draws a single bitmap on the scene at Center, rotated by Angle degrees and scaled by fScale
 * about that centre. loadmap sets the picture and its size in scene millimetres. Move, rotate and
 * scale set absolute values rather than adding to the current ones. draw fetches the scene
 * Graphics before painting.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ScenseBase
{
    class Compass : DrawObject
    {
        float m_angle = 0f;
        float m_scale = 1f;
        PointH m_Center = new PointH();
        public Compass(Scene sc, string name)
            : base(sc, name)
        {
            ClassName = "Compass";
        }

        public float Angle
        {
            get
            {
                return m_angle;
            }
            set
            {
                m_angle = value;
            }
        }
        public float fScale
        {
            get
            {
                return m_scale;
            }
            set
            {
                m_scale = value;
            }
        }
        public PointH Center
        {
            get
            {
                return m_Center;
            }
            set
            {
                m_Center = value;
            }
        }
        protected Bitmap m_map = null;
        //Size of the compass bitmap
        protected Size m_size = new Size();
        public void loadmap(string strpath)
        {
            // Image.FromFile throws if the file is missing or not an image. The size is converted
            // from pixels so that drawing works in scene millimetres.
            m_map = (Bitmap)(System.Drawing.Image.FromFile(strpath));
            m_size = new Size((int)(m_scene.ScreenXtoMM(m_map.Width)), (int)(m_scene.ScreenYtoMM(m_map.Height)));
        }
        public override void Move(PointH p)
        {
            // Replaces the centre with p instead of offsetting it.
            Center = p;
        }
        public override void rotate(float angle)
        {
            Angle = angle;
        }
        public override void scale(float scale)
        {
            fScale = scale;
        }
        public override void draw()
        {
            m_g = m_scene.getGraphics();
            inDraw();
        }

        //**********************************************************************
        //function: inDraw
        //purpose:  draw the compass map
        //**********************************************************************
        private void inDraw()
        {
            // Nothing is drawn until loadmap has set a picture.
            if (m_map == null)
                return;
            GraphicsState s = m_g.Save();
            //move to map center
            m_g.TranslateTransform(Center.X, Center.Y);
            //rotate the map 
            m_g.RotateTransform(Angle);
            //scale the map
            m_g.ScaleTransform(fScale, fScale);
            //move back
            m_g.TranslateTransform(-Center.X, -Center.Y);

            //get New Size
            float w = m_size.Width;
            float h = m_size.Height;
            //image left-top point
            int x = (int)(Center.X - w / 2);
            // Take Center (100,50), a size of 40 by 20, fScale 2 and Angle 0. The rectangle starts
            // at (80,40), and the transform maps it to 60 to 140 by 30 to 70, twice the size
            // around the same centre.
            int y = (int)(Center.Y - h / 2);
            // draw image
            Rectangle rect = new Rectangle(x, y, (int)w, (int)h);
            m_g.DrawImage(m_map, rect, 0, 0, m_map.Width, m_map.Height, GraphicsUnit.Pixel);
            //restore the graphics state
            m_g.ResetTransform();
            // Restoring the saved state hands m_g back with the transform it had before draw.
            m_g.Restore(s);
            /*
             * 变换基本步骤
             * 1. 将原点移动到图像中心：TranslateTransform(Center.X, Center.Y);
             * 2. 然后旋转：m_g.RotateTransform(Angle);
             * 3. 再做缩放：m_g.ScaleTransform(fScale, fScale);
             * 4. 最后将原点移动回左上角：m_g.TranslateTransform(-Center.X, -Center.Y);
             * */
        }



    }
}
