/*
 * Represents one furniture or structural item placed on a plan scene. It is drawn either as a
 * rotated bitmap or as a TorriRen.BaseDraw vector drawing, and isDwg chooses which. Its placement
 * is held in m_center, m_size and m_angle (radians). Moves, resizes, rotations and mirrors update
 * the nine points in m_fourVertices from these values, and hit testing, selection drawing and the
 * resize handles then read those points. loadfromxml(XmlNode) and savetoxml read and write the
 * object, model, ZsLine, object2dSelf and data3D elements; after loading, New_SelectImgPath picks
 * the image and New_LoadImg or a placeholder fills it. A background reload can later swap in the
 * real image, which is why drawing and that reload share m_imgLock.
 */
using System;
using System.Collections.Generic;
using ScenseBase;
using System.Drawing;
using System.Xml;
using ElteRel;
using System.Windows.Forms;
using PrisaRel;
using System.Threading;
using System.IO;
using System.Linq;
using TorriRen;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
namespace BridaTro
{
    public class Furniture : DrawObject
    {
        /// <summary>
        /// Flag stored as the ZsLine "Exists" attribute. It is written back only for pid3D values
        /// naming a column (see savetoxml) and is reported through New_GetDetailValue.
        /// </summary>
        public int Y_havefoot = 0;
        public string ZsLine_sect = "";
        public float ZsLine_height = 100f;
        public float ZsLine_depth = 10f;
        /// <summary>
        /// Minimum length, in plan units, that a handle resize may leave on either side; resizes
        /// that would reach 100 or less are ignored. It is also the pixel size both image sides
        /// must exceed before New_LoadImg halves a loaded bitmap.
        /// </summary>
        public const int keyPointRange = 100;
        #region 商品属性
        public string m_proName = "";
        public string m_model = "";
        public float m_Price = 0;
        public string m_Business = "";
        #endregion
        #region 内网全景属性
        /// <summary>
        /// Plan position of the item's middle. On load, a nonzero Z of the position is moved into
        /// m_elev, and on save m_elev is written back as the position's Z.
        /// </summary>
        private PointH m_center = new PointH(0, 0);
        /// <summary>
        /// Width is saved as the "width" attribute and Height as "length". Width lies along the
        /// axis through handle points 0 and 4.
        /// </summary>
        private SizeF m_size = new SizeF(150, 150);
        private float m_height = 10;
        private string m_pid3D = "";
        private float m_elev = 0.0f;
        /// <summary>
        /// Rotation in radians. draw converts it to degrees for Graphics.RotateTransform, and the
        /// vertex updates turn the points by it about m_center.
        /// </summary>
        private float m_angle = 0f;
        private float m_scale = 1f;
        private float m_cornerx = 0;
        private float m_cornery = 0;
        public string n_info = "";
        public string IconNumber = "";
        public string N_NodeID = "";
        public string N_ModelFile = "";
        public string N_Data3D = "";
        public int N_Flit = 0;
        public float N_RotationX = 0;
        public float N_RotationY = 0;
        public float N_RotationZ = 0;
        /// <summary>
        /// Set while the placeholder image is shown, so New_ReLoadImg knows a real image has yet to
        /// be found.
        /// </summary>
        bool NotHaveImage = false;
        public long N_GroupHead;
        /// <summary>
        /// Extra attributes kept by section name ("base_object" for the object element,
        /// "base_object_model" for the model element), so XML data not read into fields is written
        /// back by savetoxml.
        /// </summary>
        public Dictionary<string, Dictionary<string, string>> N_OtherInfos = new Dictionary<string, Dictionary<string, string>>();
        #endregion
        #region 内网全景/Dwg 只能2选一
        /// <summary>
        /// Created together with the item, so dwgimg is non-null unless a caller assigns null.
        /// </summary>
        TorriRen.BaseDraw m_dwgimg = new TorriRen.BaseDraw();
        /// <summary>
        /// Selects the vector drawing in m_dwgimg over the bitmap m_imge for drawing, moving and
        /// handle layout.
        /// </summary>
        private bool m_bDwg = false;
        System.Drawing.Image m_imge = null;
        public System.Drawing.Image m_imgeClone = null;
        /// <summary>
        /// Held by draw(Graphics) and by the background thread of New_ReLoadImg while m_imge is
        /// read or replaced.
        /// </summary>
        private readonly object m_imgLock = new object();
        #endregion
        #region 启动bar
        private XmlElement m_extra = null;

        /// <summary>
        /// Nine points despite the name. Points 0 to 7 run around the outline, with edge midpoints
        /// at even indexes and corners at odd ones, and point 8 is the rotate handle 750 units
        /// beyond point 0, as laid out in SetFruntiurePoint.
        /// </summary>
        internal PointH[] m_fourVertices = new PointH[9] { new PointH(), new PointH(), new PointH(), new PointH(), new PointH(), new PointH(), new PointH(), new PointH(), new PointH() };
        #endregion
        #region 关键点
        List<PointH> VALLELIA_TenPoint = new List<PointH>();
        Rectangle VALLELIA_FuncRectangle = new System.Drawing.Rectangle();
        #endregion
        /// <summary>
        /// Tags the object as class "model" of type OT_FUNITURE. Size, center and vertices keep
        /// their field defaults until they are set or loaded.
        /// </summary>
        public Furniture(Scene sc, string name)
            : base(sc, name)
        {
            ClassName = "model";
            settype(ScenseBase.Object_Type.OT_FUNITURE);
        }

        public void setElev(float elev)
        {
            // Only stored here. Elevation reaches the file as the Z of "position" and as the
            // "elev" attribute.
            m_elev = elev;
        }
        public float getElev()
        {
            return m_elev;
        }
        public TorriRen.BaseDraw dwgimg
        {
            get { return m_dwgimg; }
            set { m_dwgimg = value; }
        }
        public bool isDwg
        {
            get { return m_bDwg; }
            set { m_bDwg = value; }
        }
        public void setcenter(ScenseBase.PointH center)
        {
            // Rebuilds the nine points from the new center and m_size in their unrotated layout.
            // Unlike setsize, it does not apply m_angle.
            m_center = center;
            SetFruntiurePoint();
        }
        public ScenseBase.PointH getcenter()
        {
            return m_center;
        }
        public void setsize(System.Drawing.SizeF size)
        {
            // The drawing is scaled by the ratio of the wanted size to its current body rect; for
            // example, a body of 200 by 100 and a new size of 300 by 100 give factors 1.5 and 1. A
            // zero-sized body rect yields an infinite or NaN float factor.
            if (isDwg)
            {
                float _scalex = size.Width / dwgimg.DwgBodyRect.Width;
                float _scaley = size.Height / dwgimg.DwgBodyRect.Height;
                dwgimg.setScale(_scalex, _scaley);
            }
            m_size = size;
            // The points are first laid out axis aligned, then each is turned about m_center by
            // m_angle with the standard rotation formula. With m_angle 0 they stay as laid out.
            SetFruntiurePoint();
            for (int i = 0; i < m_fourVertices.Length; i++)
            {
                float newx = (float)(m_center.X + (m_fourVertices[i].X - m_center.X) * Math.Cos(m_angle) - (m_fourVertices[i].Y - m_center.Y) * Math.Sin(m_angle));
                float newy = (float)(m_center.Y + (m_fourVertices[i].X - m_center.X) * Math.Sin(m_angle) + (m_fourVertices[i].Y - m_center.Y) * Math.Cos(m_angle));
                m_fourVertices[i].X = newx;
                m_fourVertices[i].Y = newy;
            }
        }
        public void VALLELIA_SetSize(float W, float H, PointH center)
        {
            // Same rebuild as setsize, but the center is replaced too, so a handle drag can change
            // the size while the opposite edge stays put. The drawing is given the new body rect
            // directly rather than a scale factor.
            if (isDwg)
            {
                dwgimg.VALLELIA_SetetBodyRect(W, H, center);
            }
            m_size = new SizeF(W, H);
            m_center = center;
            SetFruntiurePoint();
            for (int i = 0; i < m_fourVertices.Length; i++)
            {
                float newx = (float)(m_center.X + (m_fourVertices[i].X - m_center.X) * Math.Cos(m_angle) - (m_fourVertices[i].Y - m_center.Y) * Math.Sin(m_angle));
                float newy = (float)(m_center.Y + (m_fourVertices[i].X - m_center.X) * Math.Sin(m_angle) + (m_fourVertices[i].Y - m_center.Y) * Math.Cos(m_angle));
                m_fourVertices[i].X = newx;
                m_fourVertices[i].Y = newy;
            }
        }
        public System.Drawing.SizeF getsize()
        {
            return m_size;
        }
        public void setangle(float angle)
        {
            // For a drawing, the vertex undo-and-redo is done here. For a bitmap, rotate(float)
            // does the same work, so both paths end with m_angle equal to angle.
            if (isDwg)
            {
                dwgimg.setAngle(angle);
                for (int i = 0; i < m_fourVertices.Length; i++)
                {
                    // Each vertex is turned back by the old angle and then by the new angle about
                    // the center.
                    m_fourVertices[i] = cal.Angle(m_center.Clone(), -m_angle, m_fourVertices[i]);
                    m_fourVertices[i] = cal.Angle(m_center.Clone(), angle, m_fourVertices[i]);
                }
                m_angle = angle;
            }
            else
            {
                rotate(angle);
            }
        }
        public float getangle()
        {
            return m_angle;
        }

        /// <summary>
        /// Stored and saved as the object2dSelf m_scale attribute; size and drawing are not changed
        /// by it.
        /// </summary>
        public void setscale(float scale)
        {
            m_scale = scale;
        }

        public System.Drawing.Image getimage()
        {
            return m_imge;
        }

        public void setimage(System.Drawing.Image image)
        {
            m_imge = image;
        }

        public void setpid3D(string pid3D)
        {
            m_pid3D = pid3D;
        }

        public string getpid3D()
        {
            return m_pid3D;
        }
        public void setheight(float furheight)
        {
            m_height = furheight;
        }

        public float getheight()
        {
            return m_height;
        }

        /// <summary>
        /// The copy shares the image object, the extra XML element and the N_OtherInfos dictionary
        /// with this item, while the drawing is cloned. isDwg and dwgimg are set before setangle so
        /// that it turns the right representation, and setsize rebuilds rotated points from center
        /// and size. The closing SetFruntiurePoint then lays the points out again from center and
        /// size without m_angle.
        /// </summary>
        public override DrawObject clone()
        {
            Furniture _furn = new Furniture(m_scene, m_name);
            CopyBase(_furn);
            _furn.setimage(m_imge);
            if (dwgimg != null)
                _furn.dwgimg = dwgimg.clone();
            _furn.isDwg = isDwg;
            _furn.setangle(m_angle);
            _furn.m_cornerx = m_cornerx;
            _furn.m_cornery = m_cornery;
            _furn.setcenter(new PointH(m_center.X, m_center.Y, m_center.Z));
            _furn.setsize(m_size);
            _furn.setheight(m_height);
            _furn.setElev(m_elev);
            _furn.setpid3D(m_pid3D);
            _furn.setExtra(m_extra);
            _furn.setscale(m_scale);
            _furn.m_proName = m_proName;
            _furn.m_model = m_model;
            _furn.m_Price = m_Price;
            _furn.m_Business = m_Business;
            _furn.N_OtherInfos = N_OtherInfos;
            _furn.SetFruntiurePoint();
            return _furn;
        }

        /// <summary>
        /// Writes the center as "x,y,0" using current-culture number formatting; stringToCenter
        /// reads the first two fields back.
        /// </summary>
        private string centerToString()
        {
            string _strPoitn = m_center.X.ToString() + "," + m_center.Y.ToString() + ",0";
            return _strPoitn;
        }

        /// <summary>
        /// Only the first two comma fields are parsed, and if either parse fails the center is left
        /// as it was. A string such as "5" with no comma throws on the second index once the first
        /// field parses.
        /// </summary>
        private void stringToCenter(string str)
        {
            string[] _strPoints = str.Split(',');
            float _x, _y;
            if (float.TryParse(_strPoints[0], out _x) && float.TryParse(_strPoints[1], out _y))
            {
                m_center.X = _x;
                m_center.Y = _y;
            }

        }

        public override bool loadfromxml(String strxml)
        {
            XmlDocument _xmldoc = new XmlDocument();
            try
            {

                _xmldoc.LoadXml("<book genre='novel' ISBN='1-861001-57-5'>" +
                               "<title>Pride And Prejudice</title></book>");
                return true;
            }
            catch
            {
                return false;
            }
        }

        public ScenseBase.PointH[] getfourVertices()
        {
            return m_fourVertices;
        }

        public XmlElement getExtra()
        {
            return m_extra;
        }

        public void setExtra(XmlElement extra)
        {
            m_extra = extra;
        }

        /// <summary>
        /// The extension test is a substring match in two letter cases. A bitmap that cannot be
        /// loaded leaves m_imge unchanged and shows a message box.
        /// </summary>
        public void loadimg(string imgFilePath)
        {
            if (imgFilePath.Contains(".dwg") || imgFilePath.Contains(".DWG"))
            {
                dwgimg.LoadDwg(imgFilePath);
                isDwg = true;
            }
            else
            {
                try
                {
                    m_imge = System.Drawing.Image.FromFile(imgFilePath);
                }
                catch (System.Exception)
                {
                    MessageBox.Show("缺少文件");
                }
            }
        }

        public override System.Drawing.RectangleF getRect()
        {
            return cal.check(m_fourVertices);
        }
        /// <summary>
        /// Reads one "object" element: base data and extra attributes first, then the "model"
        /// child, whose attributes are read without a null check. Any exception makes the method
        /// return false, keeping the fields read so far.
        /// </summary>
        public override bool loadfromxml(XmlNode Module)
        {
            try
            {
                // Cleared first so a reload does not mix in extra attributes from an earlier
                // element.
                N_OtherInfos.Clear();
                var _objElement = (XmlElement)Module;
                LoadBaseXml(_objElement);
                // Every object attribute other than id, name and class is kept under "base_object"
                // for savetoxml to write back.
                var k = XMLHelper.New_GetOtherData(_objElement, "id,name,class");
                XMLHelper.New_GetOtherDatas(N_OtherInfos, "base_object", k);
                XMLHelper.New_GetXmlAttract(_objElement, "GroupHead", ref N_GroupHead);

                var _modelElement = (XmlElement)Module.SelectSingleNode("model");
                var k2 = XMLHelper.New_GetOtherData(_modelElement, "");
                XMLHelper.New_GetOtherDatas(N_OtherInfos, "base_object_model", k2);
                XMLHelper.New_GetXmlAttract(_modelElement, "Flip", ref N_Flit);
                XMLHelper.New_GetXmlAttract(_modelElement, "angle", ref m_angle);
                XMLHelper.New_GetXmlAttract(_modelElement, "Info", ref n_info);
                XMLHelper.New_GetXmlAttract(_modelElement, "nodeid", ref N_NodeID);
                XMLHelper.New_GetXmlAttract(_modelElement, "cornerx", ref m_cornerx);
                XMLHelper.New_GetXmlAttract(_modelElement, "cornery", ref m_cornery);
                XMLHelper.New_GetXmlAttract(_modelElement, "ModelFile", ref N_ModelFile);
                // Rotation is read only when the attribute is present and non-empty; otherwise the
                // N_Rotation fields keep their current values.
                if (_modelElement.GetAttribute("rotation") != "")
                {
                    var rotation = PointTool.getPoint("rotation", _modelElement);
                    N_RotationX = rotation.X;
                    N_RotationY = rotation.Y;
                    N_RotationZ = rotation.Z;
                }
                m_center = PointTool.getPoint("position", _modelElement);
                // A nonzero position Z is used as the elevation. Only when Z is 0 is the separate
                // "elev" attribute consulted.
                if (m_center.Z != 0)
                {
                    m_elev = m_center.Z;
                }
                else
                {

                    XMLHelper.New_GetXmlAttract(_modelElement, "elev", ref m_elev);
                }

                float _width = 100.0f;
                float _height = 100.0f;
                // The helper's return value is stored as the size, with 100 passed in as the
                // starting value.
                m_size.Width = XMLHelper.New_GetXmlAttract(_modelElement, "width", ref _width);
                m_size.Height = XMLHelper.New_GetXmlAttract(_modelElement, "length", ref _height);
                #region 内网设计全流程
                XMLHelper.New_GetXmlAttract(_modelElement, "height", ref m_height);
                XMLHelper.New_GetXmlAttract(_modelElement, "pid3D", ref m_pid3D);
                var ZsLine = (XmlElement)Module.SelectSingleNode("ZsLine");
                if (ZsLine != null)
                {
                    XMLHelper.New_GetXmlAttract(ZsLine, "Exists", ref Y_havefoot);
                    XMLHelper.New_GetXmlAttract(ZsLine, "Sect", ref ZsLine_sect);
                    XMLHelper.New_GetXmlAttract(ZsLine, "height", ref ZsLine_height);
                    XMLHelper.New_GetXmlAttract(ZsLine, "depth", ref ZsLine_depth);
                }
                // A ModelFile attribute here replaces the one read from the model element.
                var _steelskeletonElement = (XmlElement)Module.SelectSingleNode("object2dSelf");
                if (_steelskeletonElement != null)
                {
                    XMLHelper.New_GetXmlAttract(_steelskeletonElement, "m_scale", ref m_scale);
                    XMLHelper.New_GetXmlAttract(_steelskeletonElement, "m_proName", ref m_proName);
                    XMLHelper.New_GetXmlAttract(_steelskeletonElement, "m_model", ref m_model);
                    XMLHelper.New_GetXmlAttract(_steelskeletonElement, "m_Price", ref m_Price);
                    XMLHelper.New_GetXmlAttract(_steelskeletonElement, "m_Business", ref m_Business);
                    XMLHelper.New_GetXmlAttract(_steelskeletonElement, "ModelFile", ref N_ModelFile);
                }
                // When no image is found, a placeholder is shown. If Info holds a comma field
                // containing UrlPath, the text after its first '=' (up to any second '=') is
                // handed to the scene as a file to fetch for this pid3D; for example, Info
                // "Kind=Chair,UrlPath=abc" gives "abc".
                string imgpath = New_SelectImgPath();
                if (imgpath != "")
                {
                    New_LoadImg(imgpath);
                }
                else
                {
                    New_LoadNotHaveImg();
                    if (n_info != null)
                    {
                        var info = n_info.Split(',').ToList();
                        var url = info.Where(c => c.Contains("UrlPath")).FirstOrDefault();
                        if (url != null)
                        {
                            url = url.Split('=')[1];
                            m_scene.N_Paramets.SetDownFilePath("模型", url, m_pid3D, "normal");
                        }
                    }
                }
                // data3D is looked up under the object element, not the model element, and its
                // inner text is kept as is for savetoxml.
                var element3D = (XmlElement)_objElement.SelectSingleNode("data3D");
                if (element3D != null)
                {
                    N_Data3D = element3D.InnerText;
                }
                // m_angle already holds the loaded angle here, so setangle's undo-and-redo leaves
                // it unchanged. setsize then rebuilds the nine points from the loaded center and
                // size and turns them by that angle. For a drawing, Move then places it at the
                // loaded center and rebuilds the points from its result.
                setangle(m_angle);
                setsize(m_size);
                if (isDwg)
                {
                    Move(m_center);
                }
                return true;
                #endregion
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Picks the image source by priority and returns "" when nothing is found. Names
        /// containing "compass" use the application's Compass.png. pid3D values containing 梁, 圆柱 or
        /// 方柱 use a drawing XML under product\dwg, and neither of these two paths is checked for
        /// existence here. Any other item takes the first existing PNG named after pid3D from
        /// product\models, then webbase\files, then a folder beside the open plan file, and finally
        /// the ModelFile path with its extension changed to .png.
        /// </summary>
        internal string New_SelectImgPath()
        {
            string str = "";
            if (getname().Contains("compass"))
            {
                str = m_scene.getAppPath() + "\\Compass.png";
            }
            else if (m_pid3D.Contains("梁") || m_pid3D.Contains("圆柱") || m_pid3D.Contains("方柱"))
            {
                str = m_scene.getAppPath() + "\\product\\dwg\\" + m_pid3D + ".xml";
            }
            else
            {
                var iconpath = m_scene.getAppPath() + "\\product\\models\\" + m_pid3D + ".png";
                var iconpath2 = m_scene.getAppPath() + "\\webbase\\files\\" + m_pid3D + ".png";
                var nowOptPath = m_scene.New_OpenFilePath;
                if (nowOptPath != "")
                {
                    var fodir = Path.GetDirectoryName(nowOptPath);
                    var fi = Path.GetFileNameWithoutExtension(nowOptPath);
                    // The folder is named after the open file without its extension; for example,
                    // an open file ...\plan1.xml gives ...\plan1\<pid3D>.png.
                    nowOptPath = (fodir + "\\" + fi) + "\\" + m_pid3D + ".png";
                }
                var ModelFilePath = "";
                // With no ModelFile the path stays "", and File.Exists returns false for it.
                if (!string.IsNullOrWhiteSpace(N_ModelFile))
                {
                    ModelFilePath = Path.GetDirectoryName(N_ModelFile) + "\\" + Path.GetFileNameWithoutExtension(N_ModelFile) + ".png";
                }
                var HasModelFile = File.Exists(ModelFilePath);

                var issRight = File.Exists(iconpath);
                var issRight2 = File.Exists(iconpath2);
                var issRight3 = File.Exists(nowOptPath);

                if (issRight)
                {
                    str = iconpath;
                }
                else if (issRight2)
                {
                    str = iconpath2;
                }
                else if (issRight3)
                {
                    str = nowOptPath;
                }
                else if (HasModelFile)
                {
                    str = ModelFilePath;
                }
            }
            return str;
        }

        /// <summary>
        /// Writes the same element layout that loadfromxml(XmlNode) reads: the "object" element,
        /// its "model" child, an optional ZsLine, object2dSelf and an optional data3D. The
        /// position's Z comes from m_elev, and elev is also written as its own attribute, so a
        /// reload with nonzero elevation takes it from the Z.
        /// </summary>
        public override XmlNode savetoxml(XmlDocument outdoc)
        {
            XmlElement _objElement = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "object", "");
            XMLHelper.New_SetOtherData(_objElement, "base_object", N_OtherInfos);
            SavetBaseXml(_objElement);
            XmlElement _modelElement = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "model", "");
            XMLHelper.New_SetOtherData(_modelElement, "base_object_model", N_OtherInfos);

            XMLHelper.New_SetAttrucute(_modelElement, "angle", m_angle);
            var _rotation = new PointH();
            _rotation.X = N_RotationX;
            _rotation.Y = N_RotationY;
            _rotation.Z = N_RotationZ;
            _modelElement.SetAttribute("rotation", PointTool.getPoint(_rotation));
            var _poistion = m_center.Clone();
            _poistion.Z = m_elev;
            _modelElement.SetAttribute("position", PointTool.getPoint(_poistion));
            XMLHelper.New_SetAttrucute(_modelElement, "width", m_size.Width);
            XMLHelper.New_SetAttrucute(_modelElement, "length", m_size.Height);
            XMLHelper.New_SetAttrucute(_modelElement, "height", m_height);
            XMLHelper.New_SetAttrucute(_modelElement, "pid3D", m_pid3D);
            XMLHelper.New_SetAttrucute(_modelElement, "elev", m_elev);
            _objElement.AppendChild(_modelElement);
            #region 内网设计全流程
            // ZsLine is written only for pid3D containing 圆柱 or 方柱, while the loader reads it
            // whenever the element is present.
            if (m_pid3D.Contains("圆柱") || m_pid3D.Contains("方柱"))
            {
                XmlElement ZsLine = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "ZsLine", "");
                XMLHelper.New_SetAttrucute(ZsLine, "Exists", Y_havefoot);
                XMLHelper.New_SetAttrucute(ZsLine, "Sect", ZsLine_sect);
                XMLHelper.New_SetAttrucute(ZsLine, "height", ZsLine_height);
                XMLHelper.New_SetAttrucute(ZsLine, "depth", ZsLine_depth);
                _objElement.AppendChild(ZsLine);
            }
            XmlElement _steelskeletonElement = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "object2dSelf", "");
            XMLHelper.New_SetAttrucute(_steelskeletonElement, "m_scale", m_scale);
            XMLHelper.New_SetAttrucute(_steelskeletonElement, "m_proName", m_proName);
            XMLHelper.New_SetAttrucute(_steelskeletonElement, "m_model", m_model);
            XMLHelper.New_SetAttrucute(_steelskeletonElement, "m_Price", m_Price);
            XMLHelper.New_SetAttrucute(_steelskeletonElement, "m_Business", m_Business);
            XMLHelper.New_SetAttrucute(_steelskeletonElement, "ModelFile", N_ModelFile);
            _objElement.AppendChild(_steelskeletonElement);
            // data3D is written only when non-blank; the loader leaves N_Data3D unchanged when the
            // element is absent.
            if (!string.IsNullOrWhiteSpace(N_Data3D))
            {
                XmlElement _data3Delement = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "data3D", "");
                _objElement.AppendChild(_data3Delement);
                _data3Delement.InnerText = N_Data3D;
            }
            #endregion
            return _objElement;
        }
        /// <summary>
        /// Handle points are tested first, then the outline. The grab radius is 160 unless the
        /// shorter side is below 800, in which case it is a fifth of that side; for example, a 200
        /// by 100 item has radius 20 and a 1000 by 900 item has 160. The first of the nine points
        /// within that distance gives HT_DOT with that point, so rotate handle 8 also counts.
        /// </summary>
        public override Hitinfo isHit(PointH p, float w, bool bAddSelect)
        {
            float range = 160;
            float xls = (float)System.Math.Min(m_size.Width, m_size.Height);
            if (xls < 800)
            {
                range = xls / 5;
            }
            foreach (var pt in m_fourVertices)
            {
                var len2 = CalTool.GetLineLength(p, pt);
                if (len2 <= range)
                {

                    Hitinfo Hit = new Hitinfo();
                    Hit.m_hitpoint = pt;
                    Hit.m_hitstate = HIT_STATE.HT_DOT;
                    Hit.m_hitobject = this;
                    return Hit;
                }
            }
            GraphicsPath path = new GraphicsPath();
            List<Point> textline = new List<Point>();
            // The outline polygon uses every point except those equal to the last array element,
            // which leaves out the rotate handle. Coordinates are truncated to whole numbers for
            // the GraphicsPath.
            m_fourVertices.ToList().ForEach(x =>
            {
                if (x != m_fourVertices.Last())
                {
                    textline.Add(new Point((int)x.X, (int)x.Y));
                }
            });

            path.AddLines(textline.ToArray());
            GraphicsPath region = path;
            Hitinfo _hit = new Hitinfo();
            if (region.IsVisible(p))
            {
                _hit.m_hitobject = this;
                _hit.m_hitstate = HIT_STATE.HT_IN;
            }
            // With no hit, the returned Hitinfo keeps its defaults and has no hit object set.
            return _hit;
        }

        public override void onProperty()
        {
            formFurn furnform = new formFurn(this, m_scene);
            furnform.Show();
        }

        /// <summary>
        /// Box selection counts the item only when its center lies inside the rectangle; an outline
        /// that merely overlaps the box is not enough.
        /// </summary>
        public override bool onhitrect(RectangleF selectrec)
        {
            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
            path.AddRectangle(selectrec);
            GraphicsPath region = path;
            bool _isHit = false;
            if (region.IsVisible(m_center))
            {
                _isHit = true;
            }
            return _isHit;
        }



        public override float getNearverticalPoint(PointH inpoint, ref PointH nearPoint)
        {
            return 0;
        }



        /// <summary>
        /// Draws through the scene's window graphics and disposes them afterwards, whereas draw()
        /// uses the scene's own graphics object without disposing it.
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

        /// <summary>
        /// Runs under m_imgLock so the background reload cannot replace m_imge mid-draw. A drawing
        /// is drawn as vectors unless a bitmap is loaded and pid3D is exactly 梁, 圆柱 or 方柱. In that
        /// case control falls through to the bitmap branch, which New_LoadImg makes possible by
        /// also loading the sibling PNG for those names.
        /// </summary>
        public void draw(Graphics g)
        {
            lock (m_imgLock)
            {
            m_g = g;
            if (isDwg)
            {
                if (m_imge != null && (m_pid3D == "圆柱" || m_pid3D == "方柱" || m_pid3D == "梁"))
                {
                }

                else
                {
                    dwgimg.Draw(g);
                    if (isSelected())
                    {
                        selectedFurn();
                    }
                    return;
                }
            }
            if (m_imge != null)
            {
                //旋转图片
                GraphicsState _state = g.Save();
                // The image is turned about the center by translating there, rotating and
                // translating back; for example, an m_angle of PI/2 becomes 90 degrees. The image
                // then fills a rect of m_size centered on m_center.
                g.TranslateTransform(m_center.X, m_center.Y);
                float _angle = m_angle / ScenseBase.Scene.PI * 180;
                g.RotateTransform(_angle);
                //画图片
                g.TranslateTransform(-m_center.X, -m_center.Y);
                RectangleF _rect = new RectangleF(m_center.X - m_size.Width / 2, m_center.Y - m_size.Height / 2, m_size.Width, m_size.Height);
                g.DrawImage(m_imge, _rect);
                // ResetTransform clears to identity, and Restore then returns the graphics to the
                // state saved earlier, including any transform the caller had set.
                g.ResetTransform();

                //还原
                g.Restore(_state);

                if (isSelected())
                {
                    selectedFurn();
                }
            }
            }

        }
        public override void DrawHouseImage(Graphics graph)
        {
            draw(graph);
        }
        /// <summary>
        /// draw() and DrawWin set m_g before calling this, and selectedFurn also draws on that same
        /// m_g.
        /// </summary>
        private void inDraw()
        {
            draw(m_g);
        }

        /// <summary>
        /// 选中的时候绘制效果
        /// </summary>
        public void selectedFurn()
        {
            float range = 160;
            float xls = (float)System.Math.Min(m_size.Width, m_size.Height);
            if (xls < 800)
            {
                range = xls / 5;
            }
            PointH[] _pts = m_fourVertices;
            Pen pen = PageScaleHelper.ScalePen(m_g, new Pen(Color.FromArgb(27, 122, 252), 10));
            Pen pen2 = PageScaleHelper.ScalePen(m_g, new Pen(Color.FromArgb(27, 122, 252), range));
            m_g.DrawLine(pen, _pts[0], _pts[1]);
            m_g.DrawLine(pen, _pts[1], _pts[2]);
            m_g.DrawLine(pen, _pts[2], _pts[3]);
            m_g.DrawLine(pen, _pts[3], _pts[4]);
            m_g.DrawLine(pen, _pts[4], _pts[5]);
            m_g.DrawLine(pen, _pts[5], _pts[6]);
            m_g.DrawLine(pen, _pts[6], _pts[7]);
            m_g.DrawLine(pen, _pts[7], _pts[0]);
            m_g.DrawLine(pen, _pts[0], _pts[8]);
            m_g.DrawEllipse(pen2, _pts[0].X - range / 2, _pts[0].Y - range / 2, range, range);
            m_g.DrawEllipse(pen2, _pts[1].X - range / 2, _pts[1].Y - range / 2, range, range);
            m_g.DrawEllipse(pen2, _pts[2].X - range / 2, _pts[2].Y - range / 2, range, range);
            m_g.DrawEllipse(pen2, _pts[3].X - range / 2, _pts[3].Y - range / 2, range, range);
            m_g.DrawEllipse(pen2, _pts[4].X - range / 2, _pts[4].Y - range / 2, range, range);
            m_g.DrawEllipse(pen2, _pts[5].X - range / 2, _pts[5].Y - range / 2, range, range);
            m_g.DrawEllipse(pen2, _pts[6].X - range / 2, _pts[6].Y - range / 2, range, range);
            m_g.DrawEllipse(pen2, _pts[7].X - range / 2, _pts[7].Y - range / 2, range, range);
            m_g.DrawEllipse(pen2, _pts[8].X - range / 2, _pts[8].Y - range / 2, range, range);
        }



        #region 家具操作
        /// <summary>
        /// 根据中心点和宽高计算 家具点
        /// </summary>
        public void First_SetFruntiurePoint()
        {
            // Unlike SetFruntiurePoint, this also sets the drawing's angle and turns all nine
            // points by m_angle about the center, producing the rotated layout in one call.
            PointH _stPoint = null;
            if (isDwg)
            {
                // A drawing takes its layout from its body rect's position and size. Point 0 is
                // the middle of the rect's right edge, and the order then runs through the corners
                // and edge midpoints as in the bitmap case.
                var _rect = dwgimg.BodyRect;
                _stPoint = new PointH(_rect.X, _rect.Y);
                float _width = _rect.Width;
                float _height = _rect.Height;
                m_fourVertices[0] = new PointH(_rect.X + _width, _rect.Y + _height / 2);//1
                m_fourVertices[1] = new PointH(_rect.X + _width, _rect.Y + _height);//2
                m_fourVertices[2] = new PointH(_rect.X + _width / 2, _rect.Y + _height);//3
                m_fourVertices[3] = new PointH(_rect.X, _rect.Y + _height);//4
                m_fourVertices[4] = new PointH(_rect.X, _rect.Y + _height / 2);//5
                m_fourVertices[5] = new PointH(_rect.X, _rect.Y);//6
                m_fourVertices[6] = new PointH(_rect.X + _width / 2, _rect.Y);
                m_fourVertices[7] = new PointH(_rect.X + _width, _rect.Y);
                m_fourVertices[8] = new PointH(_rect.X + _width + 750, _rect.Y + +_height / 2);
            }
            else
            {
                // For a bitmap, the layout comes from center and size. For example, center
                // (1000,500) and size 200 by 100 give point 0 at (1100,500), 1 at (1100,550), 2 at
                // (1000,550), 4 at (900,500), 6 at (1000,450) and handle 8 at (1850,500).
                _stPoint = new PointH(m_center.X - m_size.Width / 2, m_center.Y - m_size.Height / 2);

                PointH _center = m_center;
                float _cx = m_size.Width;
                float _cy = m_size.Height;
                m_fourVertices[0] = new PointH(_center.X + _cx / 2, _center.Y);//上
                m_fourVertices[1] = new PointH(_center.X + _cx / 2, _center.Y + _cy / 2);//右上
                m_fourVertices[2] = new PointH(_center.X, _center.Y + _cy / 2);//右
                m_fourVertices[3] = new PointH(_center.X - _cx / 2, _center.Y + _cy / 2);//右下
                m_fourVertices[4] = new PointH(_center.X - _cx / 2, _center.Y);//下
                m_fourVertices[5] = new PointH(_center.X - _cx / 2, _center.Y - _cy / 2);//左下
                m_fourVertices[6] = new PointH(_center.X, _center.Y - _cy / 2);//左
                m_fourVertices[7] = new PointH(_center.X + _cx / 2, _center.Y - _cy / 2);//左上
                m_fourVertices[8] = new PointH(_center.X + _cx / 2 + 750, _center.Y);//转动手柄

            }

            if (isDwg)
            {
                dwgimg.angle(m_angle);
            }
            for (int i = 0; i < m_fourVertices.Length; i++)
            {
                m_fourVertices[i] = cal.Angle(m_center.Clone(), m_angle, m_fourVertices[i]);
            }
        }
        /// <summary>
        /// Lays out the nine points only, with no rotation and no change to the drawing. Callers
        /// such as setsize and Move turn the points by m_angle afterwards.
        /// </summary>
        public void SetFruntiurePoint()
        {
            PointH _stPoint = null;
            if (isDwg)
            {
                var _rect = dwgimg.BodyRect;
                _stPoint = new PointH(_rect.X, _rect.Y);
                float _width = _rect.Width;
                float _height = _rect.Height;
                m_fourVertices[0] = new PointH(_rect.X + _width, _rect.Y + _height / 2);//1
                m_fourVertices[1] = new PointH(_rect.X + _width, _rect.Y + _height);//2
                m_fourVertices[2] = new PointH(_rect.X + _width / 2, _rect.Y + _height);//3
                m_fourVertices[3] = new PointH(_rect.X, _rect.Y + _height);//4
                m_fourVertices[4] = new PointH(_rect.X, _rect.Y + _height / 2);//5
                m_fourVertices[5] = new PointH(_rect.X, _rect.Y);//6
                m_fourVertices[6] = new PointH(_rect.X + _width / 2, _rect.Y);
                m_fourVertices[7] = new PointH(_rect.X + _width, _rect.Y);
                m_fourVertices[8] = new PointH(_rect.X + _width + 750, _rect.Y + +_height / 2);
            }
            else
            {
                _stPoint = new PointH(m_center.X - m_size.Width / 2, m_center.Y - m_size.Height / 2);

                PointH _center = m_center;
                float _cx = m_size.Width;
                float _cy = m_size.Height;
                m_fourVertices[0] = new PointH(_center.X + _cx / 2, _center.Y);//上
                m_fourVertices[1] = new PointH(_center.X + _cx / 2, _center.Y + _cy / 2);//右上
                m_fourVertices[2] = new PointH(_center.X, _center.Y + _cy / 2);//右
                m_fourVertices[3] = new PointH(_center.X - _cx / 2, _center.Y + _cy / 2);//右下
                m_fourVertices[4] = new PointH(_center.X - _cx / 2, _center.Y);//下
                m_fourVertices[5] = new PointH(_center.X - _cx / 2, _center.Y - _cy / 2);//左下
                m_fourVertices[6] = new PointH(_center.X, _center.Y - _cy / 2);//左
                m_fourVertices[7] = new PointH(_center.X + _cx / 2, _center.Y - _cy / 2);//左上
                m_fourVertices[8] = new PointH(_center.X + _cx / 2 + 750, _center.Y);//转动手柄

            }
        }
        /// <summary>
        /// Moves the item by the offset from center to p. When wall snapping is on (AdsorptionWall
        /// 1) and the item is a bitmap, the nearest wall within m_size.Height + 10 of p sets the
        /// angle to minus the wall angle. The center is then placed on the ray from the wall point
        /// p1 toward p, at wallweight/2 + Height/2 from p1; for example, a weight of 240 and a
        /// Height of 600 give 420.
        /// </summary>
        public override void Move(ScenseBase.PointH center, ScenseBase.PointH p)
        {
            PointH _offset = new PointH(p.X - center.X, p.Y - center.Y);//输入点减去中心点
            var oldangle = m_angle;
            if (m_scene.AdsorptionWall == 1 && isDwg == false)
            {
                PointH p1 = new PointH();
                var _obj = m_scene.GetNearObject(p, ref p1, m_size.Height + 10, ScenseBase.Object_Type.OT_WALL);
                if (_obj != null)
                {
                    Wall _wall = (Wall)_obj;
                    var walldegree = CalTool.GetLineAngle(_wall.getStartpoint(), _wall.getEndpoint());
                    m_angle = -(walldegree);
                    var len = CalTool.GetLineLength(p, p1);
                    var len2 = m_size.Height > len ? (len - m_size.Height) : (len + m_size.Height);
                    double _cy = len2 * Math.Sin(walldegree * 180 / Math.PI);
                    double _cx = len2 * Math.Cos(walldegree * 180 / Math.PI);
                    var adsorptionlen = _wall.getwallweight() / 2 + m_size.Height / 2; //获得吸附距离
                    // The division is done only when the distance is clearly away from zero. A p
                    // lying on the wall point keeps the plain offset.
                    if (len <= -0.0001 || len >= 0.00001)
                    {
                        //吸附点+点差占比减去中心点
                        _offset.X = p1.X + ((p.X - p1.X) * ((adsorptionlen) / len)) - m_center.X;
                        _offset.Y = p1.Y + ((p.Y - p1.Y) * ((adsorptionlen) / len)) - m_center.Y;
                    }
                }
            }
            float oldx = m_center.X;
            float oldy = m_center.Y;
            cal.Translate(_offset, m_center);
            // A NaN center from the snapping math undoes the move, restoring both center and
            // angle.
            if (float.IsNaN(m_center.X) || float.IsNaN(m_center.Y))
            {
                m_center.X = oldx;
                m_center.Y = oldy;
                m_angle = oldangle;
                return;
            }
            if (isDwg)
            {
                dwgimg.VALLELIA_Move(p, center);
            }
            SetFruntiurePoint();
            for (int i = 0; i < m_fourVertices.Length; i++)
            {

                m_fourVertices[i] = cal.Angle(m_center, m_angle, m_fourVertices[i]);
            }
        }
        /// <summary>
        /// Moves the item so that its center goes to p. A drawing moves itself and its center is
        /// read back. A bitmap with wall snapping on takes its angle from the wall face p is closer
        /// to: 2π minus the wall angle near the first face, π minus it near the second, so the two
        /// faces give opposite facings. Exceptions are shown in a message box rather than thrown.
        /// </summary>
        public override void Move(ScenseBase.PointH p)
        {
            try
            {
                if (isDwg)
                {
                    dwgimg.move(p);
                    m_center = dwgimg.Center.Clone();
                    SetFruntiurePoint();
                    for (int i = 0; i < m_fourVertices.Length; i++)
                    {
                        m_fourVertices[i] = cal.Angle(m_center, m_angle, m_fourVertices[i]);
                    }
                    return;
                }
                PointH _offset = new PointH(p.X - m_center.X, p.Y - m_center.Y);//输入点减去中心点

                if (m_scene.AdsorptionWall == 1)
                {
                    PointH p1 = new PointH();
                    var _obj = m_scene.GetNearObject(p, ref p1, m_size.Height + 10, ScenseBase.Object_Type.OT_WALL);
                    if (_obj != null)
                    {
                        Wall _wall = (Wall)_obj;
                        var walldegree = CalTool.GetLineAngle(_wall.getStartpoint(), _wall.getEndpoint());

                        if (!float.IsNaN(m_center.X) && !float.IsNaN(m_center.Y))
                        {
                            if (CalTool.GetLengthPtToLine(_wall.getstart1point(), _wall.getend1point(), p.Clone()) < CalTool.GetLengthPtToLine(_wall.getstart2point(), _wall.getend2point(), p.Clone()))
                            {
                                m_angle = (float)(2 * Math.PI) - walldegree;
                            }
                            else
                            {
                                m_angle = (float)(Math.PI) - walldegree;
                            }
                            if (!float.IsNaN(m_angle))
                            {
                                var len = CalTool.GetLineLength(p, p1);
                                var len2 = m_size.Height > len ? (len - m_size.Height) : (len + m_size.Height);
                                double _cy = len2 * Math.Sin(walldegree * (180 / Math.PI));
                                double _cx = len2 * Math.Cos(walldegree * (180 / Math.PI));
                                var adsorptionlen = _wall.getwallweight() / 2 + m_size.Height / 2; //获得吸附距离
                                // A zero distance to the wall point leaves the item where it was,
                                // but with the angle already changed.
                                if (len <= 0)
                                {
                                    return;
                                }
                                //吸附点+点差占比减去中心点
                                _offset.X = p1.X + ((p.X - p1.X) * ((adsorptionlen) / len)) - m_center.X;
                                _offset.Y = p1.Y + ((p.Y - p1.Y) * ((adsorptionlen) / len)) - m_center.Y;
                            }
                        }
                    }
                }

                float oldx = m_center.X;
                float oldy = m_center.Y;
                cal.Translate(_offset, m_center);
                // Only the center is rolled back here; an angle set by snapping stays.
                if (float.IsNaN(m_center.X) || float.IsNaN(m_center.Y))
                {
                    m_center.X = oldx;
                    m_center.Y = oldy;
                    return;
                }
                SetFruntiurePoint();
                for (int i = 0; i < m_fourVertices.Length; i++)
                {
                    m_fourVertices[i] = cal.Angle(m_center, m_angle, m_fourVertices[i]);
                }
            }
            catch (Exception ex)
            {
                string oo = ex.ToString();
                MessageBox.Show("移动家具" + ex.ToString());
            }
        }
        /// <summary>
        /// Drag step. The offset is p minus the previous pointer position oldPT, not minus the
        /// center, so the item keeps its grab point. Passing xifu as false turns off wall snapping
        /// for this call. After the move, a drawing is turned, placed at the new center and its
        /// center read back, so both stay in step.
        /// </summary>
        public void VALLELIA_Move(PointH p, PointH oldPT, bool isfirst, bool xifu = true)
        {
            PointH _offset = new PointH(p.X - oldPT.X, p.Y - oldPT.Y);//输入点减去中心点
            if (m_scene.AdsorptionWall == 1 && xifu == true)
            {
                PointH p1 = new PointH();
                var _obj = m_scene.GetNearObject(p, ref p1, m_size.Height + 10, ScenseBase.Object_Type.OT_WALL);
                if (_obj != null)
                {
                    Wall _wall = (Wall)_obj;
                    var walldegree = CalTool.GetLineAngle(_wall.getStartpoint(), _wall.getEndpoint());
                    if (!float.IsNaN(m_center.X) && !float.IsNaN(m_center.Y))
                    {
                        if (CalTool.GetLengthPtToLine(_wall.getstart1point(), _wall.getend1point(), p.Clone()) < CalTool.GetLengthPtToLine(_wall.getstart2point(), _wall.getend2point(), p.Clone()))
                        {
                            m_angle = (float)(2 * Math.PI) - walldegree;
                        }
                        else
                        {
                            m_angle = (float)(Math.PI) - walldegree;
                        }
                        if (!float.IsNaN(m_angle))
                        {
                            var len = CalTool.GetLineLength(p, p1);
                            var len2 = m_size.Height > len ? (len - m_size.Height) : (len + m_size.Height);
                            double _cy = len2 * Math.Sin(walldegree * (180 / Math.PI));
                            double _cx = len2 * Math.Cos(walldegree * (180 / Math.PI));
                            var adsorptionlen = _wall.getwallweight() / 2 + m_size.Height / 2; //获得吸附距离
                            if (len <= 0)
                            {
                                return;
                            }
                            //吸附点+点差占比减去中心点
                            _offset.X = p1.X + ((p.X - p1.X) * ((adsorptionlen) / len)) - m_center.X;
                            _offset.Y = p1.Y + ((p.Y - p1.Y) * ((adsorptionlen) / len)) - m_center.Y;
                        }
                    }
                }
            }
            float oldx = m_center.X;
            float oldy = m_center.Y;
            cal.Translate(_offset, m_center);
            if (float.IsNaN(m_center.X) || float.IsNaN(m_center.Y))
            {
                m_center.X = oldx;
                m_center.Y = oldy;
                return;
            }
            if (isDwg)
            {
                dwgimg.angle(m_angle);
                dwgimg.move(m_center);
                m_center = dwgimg.Center.Clone();
            }
            SetFruntiurePoint();
            for (int i = 0; i < m_fourVertices.Length; i++)
            {
                m_fourVertices[i] = cal.Angle(m_center, m_angle, m_fourVertices[i]);
            }
            // On the first placement of a beam (pid3D exactly 梁) lying in a room, the beam is
            // stretched to the room walls. Rays from the center through points 0 and 4 find the
            // nearest wall crossings, the width becomes the distance between them, and the beam is
            // centered between them. For example, crossings at (0,0) and (4000,0) give width 4000
            // centered at (2000,0), with the height unchanged.
            if (isfirst == true && getpid3D() == "梁")
            {
                List<PointH> roompts = new List<PointH>();
                var ccc = getcenter().Clone();
                bool ll = m_scene.getcurhouse().New_TestPointInGround(ccc, ref roompts);
                if (ll)
                {
                    // Repeating the first point closes the room outline, so GetMinLength also
                    // checks the last edge.
                    roompts.Add(roompts[0]);
                    var p11 = m_fourVertices[0].Clone();//上
                    PointH p44 = new PointH();
                    double minlen = 0;
                    GetMinLength(roompts, p11, ccc, ref p44, ref minlen);
                    var p22 = m_fourVertices[4].Clone();//下
                    PointH p33 = new PointH();
                    double minlen3 = 0;
                    GetMinLength(roompts, p22, ccc, ref p33, ref minlen3);
                    // A distance left at 0 means no wall was crossed on that side, and the beam
                    // stays as moved.
                    if (minlen == 0 || minlen3 == 0)
                    {
                        return;
                    }
                    var cp = CalTool.GetPointCenter(p44, p33);
                    var caln = CalTool.GetLineLength(p44, p33);
                    float x = m_size.Width;
                    float y = m_size.Height;
                    dwgimg.angle(m_angle);
                    VALLELIA_SetSize(Convert.ToSingle(caln), y, cp);
                }
            }
        }
        /// <summary>
        /// Plain translation by dPT for bitmap items; this overload does not move drawings.
        /// </summary>
        public void VALLELIA_Move(PointH dPT)
        {
            if (isDwg == false)
            {
                cal.Translate(dPT, m_center);
                SetFruntiurePoint();
                for (int i = 0; i < m_fourVertices.Length; i++)
                {
                    m_fourVertices[i] = cal.Angle(m_center, m_angle, m_fourVertices[i]);
                }
            }
        }
        /// <summary>
        /// Finds the nearest crossing of the line through center and needcalpt with an edge of the
        /// closed outline roompts, on needcalpt's side of center. XPoint and minlen are written
        /// only when a crossing is found, so the caller's starting values mark a miss.
        /// </summary>
        public void GetMinLength(List<PointH> roompts, PointH needcalpt, PointH center, ref PointH XPoint, ref double minlen)
        {
            PointH xPT = new PointH();
            // Rounding the direction components to two places lets an axis-aligned direction count
            // as exactly 0, so only the other component's sign must match; for example, direction
            // (0,5) accepts a crossing with a positive y offset.
            double roundx = Math.Round(needcalpt.X - center.X, 2);
            double roundy = Math.Round(needcalpt.Y - center.Y, 2);
            double _minDis = -1;
            for (int i = 0; i < roompts.Count - 1; i++)
            {
                PointH p1 = roompts[i];
                PointH p2 = roompts[i + 1];
                // Each pair i, i+1 is one edge, so the closing point the caller appends supplies
                // the last edge.
                bool b = CalTool.Get2LineCrossPt(p1, p2, needcalpt, center, true, ref xPT);
                if (b == true)
                {
                    float _cside = xPT.X - center.X;
                    float _cside2 = xPT.Y - center.Y;
                    if ((roundx == 0 && (roundy > 0) == (_cside2 > 0)) || (roundy == 0 && (roundx > 0) == (_cside > 0)) || (_cside > 0 == roundx > 0 && _cside2 > 0 == roundy > 0))
                    {
                        // Only crossings for which GetClosePt reports 0 in _moutside are kept, and
                        // the one nearest to needcalpt wins.
                        float _moutside = 100;
                        CalTool.GetClosePt(p1, p2, xPT, false, ref _moutside);
                        if (_moutside == 0)
                        {
                            double _curlen = CalTool.GetLineLength(xPT, needcalpt);
                            if (_curlen < _minDis || _minDis == -1)
                            {
                                _minDis = _curlen;
                                XPoint = xPT.Clone();
                                minlen = _minDis;
                            }

                        }
                    }

                }
            }
        }
        /// <summary>
        /// Mirrors the points, drawing and center in place about center. A vertical mirror negates
        /// the angle; any other type sets it to PI minus the angle, so 0.5 becomes -0.5 or about
        /// 2.64.
        /// </summary>
        public override void mirror(ScenseBase.PointH center, ScenseBase.Mirror_Type mirrortype = ScenseBase.Mirror_Type.MIRROR_VER)
        {
            for (int i = 0; i < m_fourVertices.Length; i++)
            {
                cal.mirror(center, m_fourVertices[i], mirrortype);

            }
            if (isDwg)
            {
                dwgimg.mirror(center, mirrortype);
            }

            cal.mirror(center, m_center, mirrortype);
            if (mirrortype == Mirror_Type.MIRROR_VER)
            {
                m_angle = -m_angle;
            }
            else
            {
                m_angle = ScenseBase.Scene.PI - m_angle;
            }
        }

        /// <summary>
        /// Incremental turn about an outside point. angle is added to m_angle, and the points,
        /// drawing and center all turn about that point.
        /// </summary>
        public override void rotate(PointH center, float angle)
        {
            m_angle += angle;
            for (int i = 0; i < m_fourVertices.Length; i++)
            {
                m_fourVertices[i] = cal.Angle(center, angle, m_fourVertices[i]);

            }
            if (isDwg)
            {
                dwgimg.angle(center, angle);
            }
            m_center = cal.Angle(center, angle, m_center);
        }

        /// <summary>
        /// Absolute turn about the item's own center. The points are first turned back by the old
        /// m_angle, then by the new angle; for example, going from 0.3 to 0.5, they pass through 0
        /// and end at 0.5. m_angle then becomes angle.
        /// </summary>
        public override void rotate(float angle)
        {
            if (isDwg)
            {
                dwgimg.angle(angle);
            }
            for (int i = 0; i < m_fourVertices.Length; i++)
            {
                m_fourVertices[i] = cal.Angle(m_center.Clone(), -m_angle, m_fourVertices[i]);

            }
            for (int i = 0; i < m_fourVertices.Length; i++)
            {
                m_fourVertices[i] = cal.Angle(m_center.Clone(), angle, m_fourVertices[i]);

            }
            m_angle = angle;
        }

        /// <summary>
        /// Multiplies the size, so 200 by 100 with factors 2 and 0.5 gives 400 by 50, then lays the
        /// points out again without applying m_angle. The drawing is not scaled here.
        /// </summary>
        public override void scale(float scalex, float scaley)
        {
            m_size = new SizeF(m_size.Width * scalex, m_size.Height * scaley);
            SetFruntiurePoint();
        }
        public override void scale(float scale)
        {
            // Uniform form of the two-factor scale.
            this.scale(scale, scale);
        }
        /// <summary>
        /// 返回关键点 并刷新四个顶点
        /// </summary>
        /// <param name="index"> 上 0 右上1 右2 右下3 下4 左下5 左6 左上7</param>
        /// <param name="NewPoint"></param>
        public PointH VALLELIA_UpForuVerticesData_One(int index, PointH NewPoint)
        {
            // Even indexes are edge midpoints; they change one dimension through
            // VALLELIA_UpFourPoint_Center while the opposite midpoint stays fixed. Odd indexes are
            // corners; they change both dimensions through VALLELIA_UpFourPoint_Side while the
            // opposite corner stays fixed, and its two neighbours give the side lines. Any other
            // index, such as rotate handle 8, changes nothing and returns a new default point.
            PointH theBasePT, moveLinePT, sideLinePT1, sideLinePT2;
            PointH findpt = new PointH();
            switch (index)
            {
                case 0:
                    {
                        theBasePT = m_fourVertices[4];
                        moveLinePT = m_fourVertices[0];
                        VALLELIA_UpFourPoint_Center(NewPoint, theBasePT, moveLinePT, true);
                        // Read after the resize because VALLELIA_SetSize replaces the array's
                        // points. If the resize was refused, this is the unchanged point.
                        findpt = m_fourVertices[0];
                    }
                    break;
                case 2:
                    {
                        theBasePT = m_fourVertices[6];
                        moveLinePT = m_fourVertices[2];
                        VALLELIA_UpFourPoint_Center(NewPoint, theBasePT, moveLinePT, false);
                        findpt = m_fourVertices[2];
                    }
                    break;
                case 4:
                    {
                        theBasePT = m_fourVertices[0];
                        moveLinePT = m_fourVertices[4];
                        VALLELIA_UpFourPoint_Center(NewPoint, theBasePT, moveLinePT, true);
                        findpt = m_fourVertices[4];
                    }
                    break;
                case 6:
                    {
                        theBasePT = m_fourVertices[2];
                        moveLinePT = m_fourVertices[6];
                        VALLELIA_UpFourPoint_Center(NewPoint, theBasePT, moveLinePT, false);
                        findpt = m_fourVertices[6];
                    }
                    break;
                case 1:
                    {
                        theBasePT = m_fourVertices[5];
                        moveLinePT = m_fourVertices[1];
                        sideLinePT1 = m_fourVertices[3];
                        sideLinePT2 = m_fourVertices[7];
                        VALLELIA_UpFourPoint_Side(NewPoint, theBasePT, moveLinePT, sideLinePT1, sideLinePT2);
                        findpt = m_fourVertices[1];
                    }
                    break;
                case 3:
                    {
                        theBasePT = m_fourVertices[7];
                        moveLinePT = m_fourVertices[3];
                        sideLinePT1 = m_fourVertices[1];
                        sideLinePT2 = m_fourVertices[5];
                        VALLELIA_UpFourPoint_Side(NewPoint, theBasePT, moveLinePT, sideLinePT1, sideLinePT2);
                        findpt = m_fourVertices[3];
                    }
                    break;
                case 5:
                    {
                        theBasePT = m_fourVertices[1];
                        moveLinePT = m_fourVertices[5];
                        sideLinePT1 = m_fourVertices[7];
                        sideLinePT2 = m_fourVertices[3];
                        VALLELIA_UpFourPoint_Side(NewPoint, theBasePT, moveLinePT, sideLinePT1, sideLinePT2);
                        findpt = m_fourVertices[5];
                    }
                    break;
                case 7:
                    {
                        theBasePT = m_fourVertices[3];
                        moveLinePT = m_fourVertices[7];
                        sideLinePT1 = m_fourVertices[5];
                        sideLinePT2 = m_fourVertices[1];
                        VALLELIA_UpFourPoint_Side(NewPoint, theBasePT, moveLinePT, sideLinePT1, sideLinePT2);
                        findpt = m_fourVertices[7];
                    }
                    break;
            }
            return findpt;
        }
        /// <summary>
        /// 上下左右四个点的时候计算的
        /// </summary>
        /// <param name="NewPoint">鼠标放下的地方</param>
        /// <param name="startPT">开始的基础点</param>
        /// <param name="endPT">会移动的点</param>
        /// <param name="WStartPT">移动线的侧边</param>
        /// <param name="HStartPT">另一个侧边</param>
        private void VALLELIA_UpFourPoint_Side(PointH NewPoint, PointH startPT, PointH endPT, PointH WStartPT, PointH HStartPT)
        {
            // cPT is what CalTool.GetClosePt gives for NewPoint on the line from the fixed corner
            // through the dragged one. The new center is the midpoint of the fixed corner and cPT,
            // and each side is cPT's distance from one side line through the fixed corner. For
            // example, an unrotated 200 by 100 item at (1000,500), dragged at corner 1 with cPT
            // (1200,600) and fixed corner (900,450), gets width 300, height 150 and center
            // (1050,525).
            PointH cPT = CalTool.GetClosePt(startPT, endPT, NewPoint, true);
            float _cside = cPT.X - endPT.X;
            float _cside2 = cPT.Y - endPT.Y;

            PointH outpoint2 = new PointH((cPT.X + startPT.X) / 2, (cPT.Y + startPT.Y) / 2);
            float width = CalTool.GetLengthPtToLine(startPT, WStartPT, cPT);
            float height = CalTool.GetLengthPtToLine(startPT, HStartPT, cPT);
            // A side of 100 or less refuses the resize and leaves size and points as they were.
            if (width <= keyPointRange || height <= keyPointRange)
            {
                return;
            }
            VALLELIA_SetSize(width, height, outpoint2);
        }
        /// <summary>
        /// Points 0 and 4 lie on the Width axis, so IsWorH set to true changes Width, and false
        /// changes Height.
        /// </summary>
        private void VALLELIA_UpFourPoint_Center(PointH NewPoint, PointH startPT, PointH endPt, bool IsWorH)
        {
            // The dimension along the dragged axis becomes the distance from the fixed midpoint to
            // cPT, truncated to a whole number, and the other keeps its current value. For
            // example, dragging point 0 of a 200 by 100 item at (1000,500) to cPT (1300,500) gives
            // width 400 and center (1100,500), so the edge at x 900 stays.
            PointH cPT = CalTool.GetClosePt(startPT, endPt, NewPoint, true);
            float _cside = cPT.X - endPt.X;
            float _cside2 = cPT.Y - endPt.Y;
            PointH outpoint2 = new PointH((cPT.X + startPT.X) / 2, (cPT.Y + startPT.Y) / 2);
            int width = (int)getsize().Width;
            int height = (int)getsize().Height;
            if (IsWorH)
            {
                width = (int)CalTool.GetLineLength(startPT, cPT);
            }
            else
            {
                height = (int)CalTool.GetLineLength(startPT, cPT);
            }
            // Both sides are checked, so an item whose untouched side is already 100 or less
            // cannot be resized from an edge midpoint.
            if (width <= keyPointRange || height <= keyPointRange)
            {
                return;
            }
            VALLELIA_SetSize(width, height, outpoint2);
        }
        public PointH VALLELIA_GetForuVerticesByIndex(int index)
        {
            // Returns a copy, so callers cannot shift the stored point.
            return m_fourVertices[index].Clone();
        }
        #endregion
        #region 写入内网设计全流程属性
        public void New_ReLoadImg()
        {
            // Starts a new thread on each call, and acts only for a bitmap item still showing the
            // placeholder. It searches again, clears the placeholder flag once a path is found,
            // and loads under m_imgLock so that draw does not run while the image is replaced.
            Thread _thread = new Thread(() =>
            {
                System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = false;
                if (!isDwg && NotHaveImage)
                {
                    string imgpath = New_SelectImgPath();
                    if (imgpath != "")
                    {
                        NotHaveImage = false;
                        lock (m_imgLock)
                        {
                            New_LoadImg(imgpath);
                        }
                    }
                }

            });
            _thread.Start();

        }
        /// <summary>
        /// Returns false when the file is missing or is neither XML nor PNG. An XML file loads as a
        /// vector drawing and sets isDwg. For 梁, 圆柱 and 方柱, the sibling PNG of the same name is
        /// then loaded too, and draw shows it instead of the drawing.
        /// </summary>
        public bool New_LoadImg(string imgFilePath)
        {
            if (File.Exists(imgFilePath))
            {
                if (imgFilePath.Contains(".xml") || imgFilePath.Contains(".XML"))
                {
                    isDwg = true;
                    dwgimg.LoadXML(imgFilePath);
                    var typename = Path.GetFileNameWithoutExtension(imgFilePath);
                    if (typename == "梁" || typename == "圆柱" || typename == "方柱")
                    {
                        string pathdirect = Path.GetDirectoryName(imgFilePath);
                        imgFilePath = pathdirect + "\\" + typename + ".png";
                    }
                    else
                    {
                        return true;
                    }

                }
                if (imgFilePath.Contains(".png"))
                {

                    FileStream fs = new FileStream(imgFilePath, FileMode.Open, FileAccess.Read);
                    m_imge = System.Drawing.Image.FromStream(fs);
                    fs.Close();
                    //压缩效率
                    if (m_imge.Width > keyPointRange && m_imge.Height > keyPointRange)
                    {
                        // Images larger than 100 pixels on both sides are halved, so 800 by 600
                        // becomes 400 by 300; smaller ones are kept as loaded.
                        m_imge = imgCompress(m_imge, 0.5f);
                    }
                    if (N_Flit == 1)
                    {
                        // A Flip value of 1 mirrors the image left to right once, at load time.
                        m_imge.RotateFlip(RotateFlipType.RotateNoneFlipX);
                    }

                    return true;
                }
                else
                {
                    return false;
                }
            }

            else
            {
                return false;
            }

        }
        /// <summary>
        /// Redraws the image into a new bitmap of the same size and disposes the source, so the
        /// caller must use only the returned image afterwards.
        /// </summary>
        public static Image ReCreateNewImage(Image sourceImage)//重新压缩图片
        {
            int width = sourceImage.Width;
            int height = sourceImage.Height;
            Bitmap sourceImage2 = new Bitmap(sourceImage.Width, sourceImage.Height);
            Graphics g = Graphics.FromImage(sourceImage2);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
            //下面将原始图片存入转换后图片
            g.DrawImage(sourceImage, 0, 0, width, height);
            //释放原始图片
            sourceImage.Dispose();
            return sourceImage2;
        }
        /// <summary>
        /// Scales by bili onto a canvas of the rounded scaled size, keeping the aspect ratio and
        /// centering the picture; the source is disposed. For example, 800 by 600 with 0.5 gives a
        /// 400 by 300 canvas, and the last branch picks 400 by 300 and draws at (0,0).
        /// Convert.ToInt32 rounds halves to even, so 301 times 0.5 gives 150.
        /// </summary>
        public static Image imgCompress(Image sourceImage, float bili)
        { //压缩图片
            int maxWidth = sourceImage.Width;
            int maxHeight = sourceImage.Height;
            int width = Convert.ToInt32(maxWidth * bili);
            int height = Convert.ToInt32(maxHeight * bili);
            //获取原始图片的格式
            ImageFormat thisFormat = sourceImage.RawFormat;
            //转换后图片的宽高
            int newWidth;
            int newHeight;
            Bitmap sourceImage2 = new Bitmap(width, height);
            Graphics g = Graphics.FromImage(sourceImage2);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;

            if (sourceImage.Width > width && sourceImage.Height <= height)
            {//原始图片宽大于转换后宽
                newWidth = width;
                newHeight = (newWidth * sourceImage.Height) / sourceImage.Width;
            }
            else if (sourceImage.Width <= width && sourceImage.Height > height)
            {//原始图片高大于转换后高
                newHeight = height;
                newWidth = (newHeight * sourceImage.Width) / sourceImage.Height;
            }
            else if (sourceImage.Width <= width && sourceImage.Height <= height)
            {//宽高都小于转换后，则按原大小
                // Reached when bili is 1 or more: the picture keeps its own size and is centered
                // on the larger canvas.
                newWidth = sourceImage.Width;
                newHeight = sourceImage.Height;
            }
            else
            {
                //宽高都大于转换后宽高，比较后小的一个值，大的根据转换前进行计算
                newWidth = width;
                newHeight = (newWidth * sourceImage.Height) / sourceImage.Width;
                // With integer division, when the width-led height exceeds the canvas, the height
                // leads instead and the width is derived from it.
                if (newHeight > height)
                {
                    newHeight = height;
                    newWidth = (newHeight * sourceImage.Width) / sourceImage.Height;
                }
            }
            //下面将原始图片存入转换后图片
            g.DrawImage(sourceImage, (width - newWidth) / 2, (height - newHeight) / 2, newWidth, newHeight);
            //释放原始图片
            sourceImage.Dispose();

            return sourceImage2;
        }
        public void New_LoadNotHaveImg()
        {
            // Sets the placeholder state even when the placeholder file is missing, in which case
            // m_imge keeps whatever it held.
            NotHaveImage = true;
            var newfile = m_scene.getAppPath() + "\\image\\缺少图片.png";
            if (File.Exists(newfile))
            {
                FileStream fs = new FileStream(newfile, FileMode.Open, FileAccess.Read);
                m_imge = System.Drawing.Image.FromStream(fs);
                fs.Close();
            }

        }
        internal void New_GetDetailValue()
        {
            // Fills the scene's click message for the detail bar, which is placed at the top-left
            // of getRect. Length reports m_size.Height, Width reports m_size.Width and Z reports
            // m_elev. The name falls back to a fixed label when m_proName is empty.
            m_scene.New_ClickMessage.optype = "Furniture";
            m_scene.New_ClickMessage.N_IsLock = GetIsLock();
            var rect = getRect();
            m_scene.New_ShowEleBar(new PointH(rect.X, rect.Y));
            if (m_proName == "")
            {
                m_scene.New_ClickMessage.Y_OptName = "家具";
            }
            else
            {
                m_scene.New_ClickMessage.Y_OptName = m_proName;
            }
            m_scene.New_ClickMessage.Y_N_Name = m_proName;
            m_scene.New_ClickMessage.Y_N_Pid3D = m_pid3D;
            m_scene.New_ClickMessage.Y_Length = m_size.Height;
            m_scene.New_ClickMessage.Y_Heigth = m_height;
            m_scene.New_ClickMessage.Y_Width = m_size.Width;
            m_scene.New_ClickMessage.Y_Elev = m_elev;
            m_scene.New_ClickMessage.Y_N_Kuan = m_size.Width;
            m_scene.New_ClickMessage.Y_N_Sheng = m_size.Height;
            m_scene.New_ClickMessage.Y_N_Gao = m_height;
            m_scene.New_ClickMessage.Y_N_X = m_center.X;
            m_scene.New_ClickMessage.Y_N_Y = m_center.Y;
            m_scene.New_ClickMessage.Y_N_Z = m_elev;
            m_scene.New_ClickMessage.Y_N_XAng = N_RotationX;
            m_scene.New_ClickMessage.Y_N_YAng = N_RotationY;
            m_scene.New_ClickMessage.Y_N_ZAng = N_RotationZ;
            m_scene.New_ClickMessage.HasZsline = Y_havefoot;
            m_scene.New_ClickMessage.ZsLine_depth = ZsLine_depth;
            m_scene.New_ClickMessage.ZsLine_height = ZsLine_height;
            m_scene.New_ClickMessage.ZsLine_Sect = ZsLine_sect;
        }
        public void New_LoadFurnByInfo(string info)
        {
            // Takes comma-separated key=value pairs. PartsNumber, when found, sets pid3D, and the
            // image is then chosen as after a load. Blank info changes nothing.
            if (string.IsNullOrWhiteSpace(info))
            {
                return;
            }
            string[] infos = info.Split(',');
            XMLHelper.Get_SplicString(infos, "PartsNumber", '=', ref m_pid3D);
            string imgpath = New_SelectImgPath();
            if (imgpath != "")
            {
                New_LoadImg(imgpath);
            }
            else
            {
                New_LoadNotHaveImg();
            }

        }
        #endregion
        public override void Delete()
        {
        }
    }
}
