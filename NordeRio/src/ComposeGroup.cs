/*
 * Models one cabinet group in a scene as a rotated rectangle. loadfromxml reads the geometry from
 * a ComposeGroup child element, registers texture, model and accessory URLs found anywhere under
 * the node with the scene's download parameters, and keeps the node's inner XML as text for
 * saving. SetRect turns the corner (n_xpos, n_ypos), the width, the length and the angle into four
 * corner points and a centre. Every geometry change (load, Move, mirror, ReSetPosition) ends by
 * calling it, and drawing, hit testing and box selection read only those derived points. savetoxml
 * writes the kept XML back and refreshes only position, xpos, ypos and angle.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Drawing;
using System.Drawing.Drawing2D;
using ScenseBase;
using System.IO;
using BrileZo;
using ElteRel;
using PrisaRel;
namespace NordeRio
{
    public class ComposeGroup : DrawObject
    {
        public string n_name = "";
        public string n_id = "";
        public int N_wallid = 0;
        public string n_ComposeGrop = "";
        /// <summary>
        /// SetRect overwrites this with (n_xpos, n_ypos), so the value read from the position
        /// attribute in loadfromxml lasts only until SetRect runs at the end of that branch.
        /// </summary>
        public PointH n_position = new PointH(0, 0); //矩形 x,y
        /// <summary>
        /// Centre of the rectangle after rotation about the corner; onhitrect tests it and mirror
        /// moves relative to it.
        /// </summary>
        public PointH N_CenterPT = new PointH();
        /// <summary>
        /// Corners in drawing order: the unrotated corner, then the corner at +width, the opposite
        /// corner, and the corner at +length; draw and isHit close the outline by repeating the
        /// first point.
        /// </summary>
        public PointH[] n_points = { new PointH(), new PointH(), new PointH(), new PointH() };
        /// <summary>
        /// Axis-aligned and unrotated; the int casts in SetRect truncate each value toward zero.
        /// </summary>
        private Rectangle n_rect;
        /// <summary>
        /// n_angle is in degrees; SetRect converts it to radians before rotating.
        /// </summary>
        public float n_angle = 0, n_width = 0, n_length = 0;
        public float n_xpos = 0, n_ypos = 0;
        public int n_movetype = 0;
        /// <summary>
        /// 整个柜子里面用枚举
        /// </summary>
        public int count = 0;

        public ComposeGroup(Scene sc, string name)
            : base(sc, name)
        {
            // ComposeGroupOperate.mousedown compares a hit object's ClassName against this exact
            // string before it treats the hit as a group.
            ClassName = "composegroup";
            this.settype(Object_Type.COMPOSE_GROUP);
        }

        private void stringToCenter(string str)
        {
            string[] pts = str.Split(',');
            float x, y;
            if (float.TryParse(pts[0], out x) && float.TryParse(pts[1], out y))
            {
                n_position.X = x;
                n_position.Y = y;
            }
        }

        public override bool loadfromxml(XmlNode Module)
        {
            base.LoadBaseXml((XmlElement)Module);
            // Only a direct child named ComposeGroup is read; when it is absent, the geometry, the
            // URL registration and SetRect are all skipped, but the inner XML is still kept below.
            XmlElement e = (XmlElement)Module.SelectSingleNode("ComposeGroup");
            if (e != null)
            {
                n_position = PointTool.getPoint("position", e, ',');
                XMLHelper.New_GetXmlAttract(e, "angle", ref n_angle);
                XMLHelper.New_GetXmlAttract(e, "width", ref n_width);
                XMLHelper.New_GetXmlAttract(e, "length", ref n_length);
                XMLHelper.New_GetXmlAttract(e, "wallid", ref N_wallid);
                XMLHelper.New_GetXmlAttract(e, "xpos", ref n_xpos);
                XMLHelper.New_GetXmlAttract(e, "ypos", ref n_ypos);
                XMLHelper.New_GetXmlAttract(e, "MoveType", ref n_movetype);

                XmlElement xe2 = (XmlElement)Module;
                // GetElementsByTagName searches every descendant of Module, not just the
                // ComposeGroup element. A texture is registered only when urlpath is non-blank and
                // imagefile yields a non-blank name without its extension; for example,
                // "a/b/wood.png" gives "wood".
                XmlNodeList Materiallist = xe2.GetElementsByTagName("Material");//获取贴图节点
                foreach (XmlNode item in Materiallist)
                {
                    string N_TieTuStr = "";
                    XmlElement xe5 = item as XmlElement;
                    XMLHelper.New_GetXmlAttract(xe5, "urlpath", ref N_TieTuStr);
                    if (!string.IsNullOrWhiteSpace(N_TieTuStr))
                    {
                        string N_ImageFile = "";
                        XMLHelper.New_GetXmlAttract(xe5, "imagefile", ref N_ImageFile);
                        string N_ImageFileName = Path.GetFileNameWithoutExtension(N_ImageFile);
                        if (!string.IsNullOrWhiteSpace(N_ImageFileName))
                        {
                            m_scene.N_Paramets.SetDownFilePath("柜体贴图", N_TieTuStr, N_ImageFileName, "guiti_TieTu");
                        }
                    }
                }
              
                // Each model child passes its Info attribute, or "" when the attribute is missing,
                // to the scene.
                XmlNode AddModelsnode = Common_XMLHelper.Select_Sign_Element_XmlNode_ByName(e, "AddModels");
                if (AddModelsnode != null)
                {
                    List<XmlNode> AddModellist = Common_XMLHelper.Select_Element_ChildXmlNode_ByName(AddModelsnode, "model");
                    foreach (var item in AddModellist)
                    {
                        string strinfo=Common_XMLHelper.Select_XMLNode_Value_ByAttribute(item, "Info", "");
                        m_scene.New_DownLoadNotFile_Cxp(strinfo);
                    }
                }

                XmlNode node = Module;
                XmlNodeList nodes = node.ChildNodes;//遍历添加模型所有节点
                List<string> webproduck = new List<string>();
                List<string> webbase = new List<string>();
                // The walk starts at Module's own children, so the lowercase urlpath on Material
                // elements is collected here as well, in addition to the texture registration
                // above.
                bianlisuoyou(nodes, webproduck, webbase);//遍历其他的

                if (webproduck.Count > 0)
                {
                    foreach (var item in webproduck)
                    {
                        if (!string.IsNullOrWhiteSpace(item))
                        {
                            string fileext = Path.GetExtension(item);
                            // The extension match is exact and case-sensitive: ".jpg" is skipped,
                            // but ".JPG" or ".png" is registered as a model.
                            if (fileext != ".jpg")
                            {
                                m_scene.N_Paramets.SetDownFilePath("柜体模型", item, "", "guiti_moxing");
                            }
                        }
                    }
                }
                if (webbase.Count > 0)
                {
                    foreach (var item in webbase)
                    {
                        if (!string.IsNullOrWhiteSpace(item))
                        {
                            // Unlike model URLs, BigClass "5" entries get no extension filter.
                            m_scene.N_Paramets.SetDownFilePath("产品配套", item, "", "guiti");
                        }
                    }
                }
               
                SetRect();
            }
            // Stored whether or not the ComposeGroup element exists; savetoxml rebuilds its output
            // from this text.
            n_ComposeGrop = Module.InnerXml;
            return true;
        }
        /// <summary>
        /// Depth-first, in document order, parent before children; it collects only the uppercase
        /// UrlPath attribute and does not split by BigClass.
        /// </summary>
        public void XMLBianLi(XmlNodeList nodes, List<string> retStr)
        {
            for (int i = 0; i < nodes.Count; i++)
            {
                XmlNode childnode = nodes[i];
                if (childnode.Attributes != null)
                {
                    XmlAttribute xa = childnode.Attributes["UrlPath"];
                    if (xa != null)
                    {
                        retStr.Add(xa.Value);
                    }
                }
                if (childnode.HasChildNodes)
                {
                    XMLBianLi(childnode.ChildNodes, retStr);
                }
            }
        }

        /// <summary>
        /// Depth-first, parent before children. A node can add up to two entries, one for each
        /// spelling, because XML attribute names are case-sensitive. BigClass exactly "5" routes to
        /// webbase; any other value, or no BigClass at all, routes to webproduck.
        /// </summary>
        public void bianlisuoyou(XmlNodeList nodes, List<string> webproduck, List<string> webbase)
        {
            for (int i = 0; i < nodes.Count; i++)
            {
                count++;
                XmlNode childnode = nodes[i];
                if (childnode.Attributes != null)
                {
                    string bigclassstr = "";
                    XmlAttribute xaclass = childnode.Attributes["BigClass"];
                    if (xaclass != null)
                    {
                        bigclassstr = xaclass.Value;
                    }
                    //大写的UrlPath
                    XmlAttribute xa = childnode.Attributes["UrlPath"];
                    if (xa != null)
                    {
                        if (bigclassstr == "5")
                        {
                            webbase.Add(xa.Value);
                        }
                        else
                        {
                            webproduck.Add(xa.Value);
                        }
                    }
                    //添加模型中的小写的
                    XmlAttribute xahui = childnode.Attributes["urlpath"];
                    if (xahui != null)
                    {
                    
                        if (bigclassstr == "5")
                        {
                            webbase.Add(xahui.Value);
                        }
                        else
                        {
                            webproduck.Add(xahui.Value);
                        }
                    }
                }
                if (childnode.HasChildNodes)
                {
                    bianlisuoyou(childnode.ChildNodes, webproduck, webbase);
                }
            }
        }
        
        /// <summary>
        /// 设置矩形
        /// </summary>
        internal void SetRect()
        {
            // Worked case: xpos 0, ypos 0, width 100, length 50 and angle 90 give corners (0,0),
            // (0,100), (-50,100) and (-50,0), and the centre (50,25) rotates to (-25,50).
            n_rect = new Rectangle((int)n_xpos, (int)n_ypos, (int)n_width, (int)n_length);
            double ang = n_angle * Math.PI / 180;
            n_position = new PointH(n_xpos, n_ypos);
            N_CenterPT = XuanZhuan(new PointH(Convert.ToSingle(n_position.X + n_width / 2), Convert.ToSingle(n_position.Y + n_length / 2)), n_position, ang);
            n_points[0] = n_position;
            n_points[1] = XuanZhuan(new PointH(Convert.ToSingle(n_position.X + n_width), Convert.ToSingle(n_position.Y)), n_position, ang);
            n_points[2] = XuanZhuan(new PointH(Convert.ToSingle(n_position.X + n_width), Convert.ToSingle(n_position.Y + n_length)), n_position, ang);
            n_points[3] = XuanZhuan(new PointH(Convert.ToSingle(n_position.X), Convert.ToSingle(n_position.Y + n_length)), n_position, ang);

        }

        /// <summary>
        /// Convert.ToInt32 rounds to the nearest integer and sends halves to the even neighbour, so
        /// 2.5 becomes 2 and 3.5 becomes 4.
        /// </summary>
        public Point PointHToPoint(PointH p)
        {
            //在图形绘制中使用该坐标
            Point pt = new Point(Convert.ToInt32(p.X), Convert.ToInt32(p.Y));
            return pt;
        }

        /// <summary>
        /// 点A绕着点B旋转弧度angle
        /// </summary>
        /// <param name="jisuandian">要计算的点</param>
        /// <param name="yuandian">原点</param>
        /// <param name="ang">弧度</param>
        /// <returns></returns>
        public PointH XuanZhuan(PointH jisuandian, PointH yuandian, double ang)
        {
            // Shifts the point so yuandian is the origin, applies the standard rotation matrix and
            // shifts back; (10,0) about (0,0) by π/2 becomes about (0,10), with float rounding.
            double x1 = (jisuandian.X - yuandian.X) * Math.Cos(ang) - (jisuandian.Y - yuandian.Y) * Math.Sin(ang) + yuandian.X;
            double y1 = (jisuandian.X - yuandian.X) * Math.Sin(ang) + (jisuandian.Y - yuandian.Y) * Math.Cos(ang) + yuandian.Y;
            return new PointH(Convert.ToSingle(x1), Convert.ToSingle(y1));
        }

        public override System.Xml.XmlNode savetoxml(System.Xml.XmlDocument outdoc)
        {
            XmlElement module = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "object", "");
            base.SavetBaseXml(module);
            module.SetAttribute("class", "ComposeGroup");
            // Setting InnerXml replaces every child node of module but keeps its attributes.
            module.InnerXml = n_ComposeGrop;


            // Only these four attributes are refreshed, and width and length are written back as
            // stored. After N_DisPoseData empties the stored text, no ComposeGroup element exists
            // and this block is skipped.
            XmlElement node = (XmlElement)module.SelectSingleNode("ComposeGroup");
            if (node != null)
            {
                
                node.SetAttribute("position", PointTool.getPoint(n_position, ','));
                node.SetAttribute("xpos", n_xpos.ToString());
                node.SetAttribute("ypos", n_ypos.ToString());
                node.SetAttribute("angle", n_angle.ToString());
            }

            return module;
        }
        #region IObject
        public override void draw()
        {
            // Fetches the scene's Graphics on every call and draws straight onto it.
            m_g = m_scene.getGraphics();
            inDraw();
        }

        /// <summary>
        /// Moves by the offset p minus center. n_xpos/n_ypos shift by that offset and SetRect
        /// rebuilds n_position and the corners from them.
        /// </summary>
        public override void Move(PointH center, PointH p)
        {
            // Worked case: centre (10,10) and p (15,7) give the offset (5,-3), so the corner moves
            // 5 right and 3 up.
            PointH pt1 = new PointH(p.X - center.X, p.Y - center.Y);
            n_xpos += pt1.X;
            n_ypos += pt1.Y;
            SetRect();
        }

        public override void DrawHouseImage(Graphics graph)
        {
            draw(graph);
        }



        public void draw(Graphics g)
        {
            #region
            if (n_points.Length < 3)
            {
                return;
            }
            List<Point> pts = CalTool.PointHToPoint(n_points.ToList());
            // Repeats the first point so AddLines yields a closed outline.
            pts.Add(pts[0]);
            GraphicsPath gp = new GraphicsPath();
            gp.AddLines(pts.ToArray());

            g.DrawPath(new Pen(Color.Black), gp);
            // With the background image shown, the fill uses alpha 125 so the image stays visible
            // beneath it.
            if (m_scene.New_ShowInsertBackImg)
            {
                g.FillPath(new SolidBrush(Color.FromArgb(125, Color.Wheat)), gp);
            }
            else
            {
                g.FillPath(new SolidBrush(Color.Wheat), gp);
            }

            if (this.isSelected())
            {
                // The selection outline is 50 units wide and is drawn after the fill, so it covers
                // part of it.
                g.DrawPath(new Pen(Color.FromArgb(1, 136, 251), 50), gp);
            }

            gp.Dispose();
            #endregion
        }

        private void inDraw()
        {
            draw(m_g);
        }
        #endregion
        #region ObjectOperate

        public override void mirror(PointH center, Mirror_Type mirrortype = Mirror_Type.X_Axis)
        {
            // p starts as a copy of the centre and is passed to cal.mirror. The gap between p and
            // the old centre then shifts the corner. On the X axis, the shifted corner is rotated
            // 90 degrees about p. Otherwise the angle drops by 180 and the corner is rotated 180
            // degrees about p. SetRect rebuilds the shape at the end.
            PointH p = new PointH(this.N_CenterPT.X, N_CenterPT.Y);
            cal.mirror(center, p, mirrortype);
            if (mirrortype == Mirror_Type.X_Axis)
            {
                float X_value = p.X - N_CenterPT.X;
                float Y_Value = p.Y - N_CenterPT.Y;
                this.n_xpos += X_value;
                this.n_ypos += Y_Value;
                PointH Point2 = new PointH(n_xpos, n_ypos);
                PointF RotatePT = PointRotate(p, Point2, 90);
                n_xpos = RotatePT.X;
                n_ypos = RotatePT.Y;
            }
            else
            {
                n_angle -= 180;
                float X_value = p.X - N_CenterPT.X;
                float Y_Value = p.Y - N_CenterPT.Y;
                this.n_xpos += X_value;
                this.n_ypos += Y_Value;
                PointH Point2 = new PointH(n_xpos, n_ypos);
                PointF RotatePT = PointRotate(p, Point2, 180);
                n_xpos = RotatePT.X;
                n_ypos = RotatePT.Y;
            }
            SetRect();
        }

        private PointF PointRotate(PointH origin, PointH rePoint, double angle)
        {
            // Degrees become radians by dividing by 57.3, so 90 gives about 1.5707.
            angle = angle / 57.3;
            // Rotates by the negated angle; (1,0) about (0,0) at 90 degrees gives about (0,-1).
            double x1 = (rePoint.X - origin.X) * Math.Cos(-angle) - (rePoint.Y - origin.Y) * Math.Sin(-angle) + origin.X;
            double y1 = (rePoint.X - origin.X) * Math.Sin(-angle) + (rePoint.Y - origin.Y) * Math.Cos(-angle) + origin.Y;
            return new PointF(Convert.ToSingle(x1), Convert.ToSingle(y1));
        }
        #region isHit
        public override RectangleF getRect()
        {
            return cal.check(n_points);
        }

        /// <summary>
        /// Only the centre is tested, so a group that the selection box covers partly is selected
        /// only when its centre lies inside the box.
        /// </summary>
        public override bool onhitrect(RectangleF selectrec)
        {
            GraphicsPath gp = new GraphicsPath();
            gp.AddRectangle(selectrec);
            GraphicsPath rg = gp;
            bool retval = false;
            if (rg.IsVisible(N_CenterPT))
            {
                retval = true;
            }
            return retval;
        }
        public void New_GetDetailValue()
        {
            // Reports this object's class name in the scene's click message.
            m_scene.New_ClickMessage.optype = ClassName;
        }
        /// <summary>
        /// 重新设置位置
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        public void ReSetPosition(float x, float y)
        {
            // Adds x and y to the current corner, so this is a relative shift, not an absolute
            // placement.
            this.n_xpos = this.n_xpos + x;
            this.n_ypos = this.n_ypos + y;
            this.SetRect();
        }
        #endregion

        public override Hitinfo isHit(PointH p, float w, bool bAddSelect)
        {
            Hitinfo h = new Hitinfo();

            // When any door in the current house carries this object's id in N_wdoorid, an empty
            // Hitinfo is returned and the group cannot be hit.
            if (m_scene.getcurhouse() != null)
            {
                List<DrawObject> doorList = m_scene.getcurhouse().getObjList("door");
                foreach (DrawObject item in doorList)
                {
                    GARVILIO.DOOR d1 = ((GARVILIO.DOOR)item);
                    if (d1.N_wdoorid == this.getObjectID())
                    {
                        return h;
                    }

                }
            }
            // The tolerance w is not used; a hit needs p to fall inside the closed rotated
            // outline.
            List<Point> pts = CalTool.PointHToPoint(n_points.ToList());
            pts.Add(pts[0]);

            using (GraphicsPath gp = new GraphicsPath())
            {
                gp.AddLines(pts.ToArray());




                GraphicsPath rg = gp;
                if (rg.IsVisible(p))
                {
                    h.m_hitstate = HIT_STATE.HIT_OBJECT;
                    h.m_hitobject = this;
                    h.m_hitpoint = p;
                }
            }

            return h;
        }
        #endregion
        public void N_DisPoseData()
        {
            // Empties the kept XML, so a later savetoxml writes only the base attributes and the
            // class attribute.
            this.n_ComposeGrop = "";
        }
    }
}
