/*
 * Converts sizes, points, colours and building dimensions to and from separator-joined attribute
 * text, and loads and saves drawing style settings held in XmlElement nodes. FrameStyle,
 * WallStyle, ColorStyle, HouseStyle and BuildStruoct each keep the element they were loaded from.
 * Their load reads attributes into fields, and their set writes the fields back into that same
 * element, doing nothing while no element is held. HouseStyle holds named WallStyle and ColorStyle
 * entries in dictionaries next to matching child elements. The *load adders only register objects
 * whose elements already exist, while addWallStyle and addColorStyle also create and append a new
 * element. Numbers go through int.Parse and float.Parse, so malformed text throws FormatException.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Drawing;
using System.Linq;

namespace ScenseBase
{
    public class SizeTool
    {
        /// <summary>
        /// Formats as Width, separator, Height with no spaces, so Size(30, 40) gives "30,40", which
        /// getSize(string) reads back.
        /// </summary>
        public static string getSize(Size pos, char splitchar = ',')
        {
            String str = "";
            str = pos.Width.ToString() + splitchar; 
            str += pos.Height.ToString();
            return str;
        }
        /// <summary>
        /// The SizeF version uses each float's default ToString, so (2.5, 4) gives "2.5,4".
        /// </summary>
        public static string getSize(SizeF pos, char splitchar = ',')
        {
            String str = "";
            str = pos.Width.ToString() + splitchar;
            str += pos.Height.ToString();
            return str;
        }
        /// <summary>
        /// Parses "w,h" into a SizeF; a null string throws on Trim. An empty or one-part string
        /// returns SizeF.Empty, three or more parts also return Empty because only exactly two are
        /// converted, and a non-numeric part throws FormatException. Example: " 2.5 , 4 " trims to
        /// "2.5 , 4", splits into "2.5 " and " 4", and after each part is trimmed yields (2.5, 4).
        /// </summary>
        public static SizeF getSizeF(string strpoint, char splitchar = ',')
        {
            SizeF point = new SizeF();
            strpoint = strpoint.Trim();
            string[] spstr = strpoint.Split(splitchar);
            if (spstr.Count() < 2)
            {
                return point;
            }
            // Parts are trimmed one by one because the outer Trim only strips the ends of the
            // whole string, not the spaces around the separator.
            for (int i = 0; i < spstr.Count(); i++)
            {
                spstr[i] = spstr[i].Trim();
            }

            if (spstr.Count() == 2)
                point = new SizeF(float.Parse(spstr[0]), float.Parse(spstr[1]));
            return point;
        }
        /// <summary>
        /// Integer counterpart of getSizeF with the same part-count rules; "30, 40" gives Size(30,
        /// 40), while "30.5,40" throws because int.Parse rejects a decimal point.
        /// </summary>
        public static Size getSize(string strpoint, char splitchar = ',')
        {
            Size point = new Size();
            strpoint = strpoint.Trim();
            string[] spstr = strpoint.Split(splitchar);
            if (spstr.Count() < 2)
            {
                return point;
            }
            for (int i = 0; i < spstr.Count(); i++)
            {
                spstr[i] = spstr[i].Trim();
            }

            if (spstr.Count() == 2)
                point = new Size(int.Parse(spstr[0]), int.Parse(spstr[1]));
            return point;
        }
        public static SizeF getSizeF(string name, XmlElement xml, char splitchar = ',')
        {
            
            // GetAttribute returns an empty string for a missing attribute, so a missing name
            // yields SizeF.Empty instead of an exception.
            string str = xml.GetAttribute(name);
            return getSizeF(str, splitchar);
        }
        public static Size getSize(string name, XmlElement xml, char splitchar = ',')
        {

            string str = xml.GetAttribute(name);
            return getSize(str, splitchar);
        }
    }
    public class PointTool
    {
        //不是绝对
        public static string getXingDuiPoint(PointH ChuShiPT,PointH PT)
        {
            // Offset of PT from ChuShiPT on X and Y only; Z is whatever the two-argument PointH
            // constructor sets, and getPoint writes it as the third part. Example: ChuShiPT (10,
            // 20) and PT (15, 26) give (5, 6), written as text beginning "5,6,".
            PointH pos = new PointH(PT.X - ChuShiPT.X, PT.Y - ChuShiPT.Y);
            return getPoint(pos);
        }
        /// <summary>
        /// Accepts "x,y" or "x,y,z" with spaces allowed around each part. Fewer than two or more
        /// than three parts return a PointH from its parameterless constructor; a non-numeric part
        /// throws FormatException.
        /// </summary>
        public static PointH getPoint(string strpoint, char splitchar = ',')
        {
            PointH point = new PointH();
            strpoint = strpoint.Trim();
            string[] spstr = strpoint.Split(splitchar);
            if (spstr.Count() < 2)
            {
                return point;
            }
            for (int i = 0; i < spstr.Count(); i++)
            {
                spstr[i] = spstr[i].Trim();
            }
            // Exactly three parts also fill Z; exactly two go through the two-argument
            // constructor.
            if (spstr.Count() == 3)
                point = new PointH(float.Parse(spstr[0]), float.Parse(spstr[1]),float.Parse(spstr[2]));
            else if (spstr.Count() == 2)
                point = new PointH(float.Parse(spstr[0]), float.Parse(spstr[1]));

            return point;
        }
        /// <summary>
        /// Always writes three parts, X, Y and Z, matching the three-part branch of
        /// getPoint(string).
        /// </summary>
        public static string getPoint(PointH pos, char splitchar = ',')
        {
            String str = "";
            str = pos.X.ToString() + splitchar;
            str += pos.Y.ToString() + splitchar;
            str += pos.Z.ToString();
            return str;
        }
        /// <summary>
        /// Parses the named attribute and shifts it by XingDuiPT on X and Y; neither the parsed Z
        /// nor XingDuiPT's Z is passed to the two-argument constructor. Example: offset (100, 200)
        /// and attribute "5,6,7" give (105, 206).
        /// </summary>
        public static PointH getPoint(PointH XingDuiPT,string name, XmlElement xml, char splitchar = ',')
        {

            string str = xml.GetAttribute(name);
            PointH pt= getPoint(str, splitchar);
            return new PointH(XingDuiPT.X+pt.X,XingDuiPT.Y+pt.Y); 
        }
        public static PointH getPoint(string name, XmlElement xml, char splitchar = ',')
        {
            // A missing attribute reads as an empty string, which splits into one part and so
            // returns a default PointH.
            string str = xml.GetAttribute(name);
            return getPoint(str, splitchar);
        }
    }
    public class RgbTool
    {
        /// <summary>
        /// Parses "r,g,b" into an opaque Color through Color.FromArgb(r, g, b). An empty string
        /// throws FormatException, two parts throw IndexOutOfRangeException, parts after the third
        /// are ignored, and a value outside 0 to 255 makes FromArgb throw ArgumentException.
        /// Example: "221, 226, 230" gives R 221, G 226, B 230.
        /// </summary>
        public static Color getColor(string strcolor)
        {
            strcolor = strcolor.Trim();
            string[] colorstr = strcolor.Split(',');
            for (int i = 0; i < colorstr.Count(); i++)
            {
                colorstr[i] = colorstr[i].Trim();
            }
            Color color=Color.FromArgb(int.Parse(colorstr[0]),int.Parse(colorstr[1]),int.Parse(colorstr[2]));
            return color;
        }
        public static string getColor(Color c)
        {
            String str ="";
            // Only R, G and B are written, so alpha is not kept, and reading back with
            // getColor(string) always gives alpha 255.
            str=c.R.ToString()+","+ c.G.ToString()+","+c.B.ToString();
            return str;
        }
        public static Color getColor(string name, XmlElement xml)
        {
            
            // Unlike the size and point readers, a missing attribute throws here, since the empty
            // string fails int.Parse.
            string str = xml.GetAttribute(name);
            return getColor( str);
        }
    }
    public class FontType
    {
        /// <summary>
        /// The empty name and size 10 stay in place when load is given a null element.
        /// </summary>
        public string m_fontname = "";
        public float m_FontSize = 10;
        /// <summary>
        /// A null element returns false and keeps the defaults. A missing or non-numeric "size"
        /// attribute throws.
        /// </summary>
        public bool load(XmlElement xml)
        {
            if (xml == null)
            {
                return false;
            }
            m_fontname = xml.GetAttribute("FONT");
            m_FontSize = float.Parse(xml.GetAttribute("size"));
            return true;
        }

    }
    public class FrameStyle
    {
        /// <summary>
        /// These defaults apply only until load, which replaces all five fonts from the XML.
        /// </summary>
        public Font m_TextLineFont = new Font("Aril", 7);
        public Font m_TextRoomFont = new Font("华文细黑", 10);
        public Font m_TextRoomareaFont = new Font("华文细黑", 6);
        public Font m_TextAreaFont = new Font("华文细黑", 17);
        public Font m_TexthousesFont = new Font("华文细黑", 9);
        public float m_Linehouseswidth = 0.15f;
        public float m_OutLinehouseswidth = 0.75f;
        public XmlElement m_FrameStyle = null;
        private FontType gettype(XmlElement xml, string name)
        {
            // SelectSingleNode returns null when the child is absent; FontType.load then returns
            // false, so the font is built from an empty name and size 10.
            XmlElement xmlfont = (XmlElement)xml.SelectSingleNode(name);
            FontType ft = new FontType();
            ft.load(xmlfont);
            return ft;
        }
        /// <summary>
        /// Writes values back into the loaded XML. Each of the five font child nodes must already
        /// exist, or SetAttribute throws NullReferenceException. Font sizes are written as floats,
        /// and FontType.load reads them back as floats.
        /// </summary>
        public void set()
        {
            if (m_FrameStyle == null)
            {
                return;
            }
            // The widths are attributes of the frame element itself, while each font is a child
            // element named after its field, which is the layout load reads.
            m_FrameStyle.SetAttribute("m_Linehouseswidth", m_Linehouseswidth.ToString());
            m_FrameStyle.SetAttribute("m_OutLinehouseswidth", m_OutLinehouseswidth.ToString());

            XmlElement xmlfonttmp = (XmlElement)m_FrameStyle.SelectSingleNode("m_TextLineFont");
            xmlfonttmp.SetAttribute("FONT",m_TextLineFont.Name);
            xmlfonttmp.SetAttribute("size", m_TextLineFont.Size.ToString());
            xmlfonttmp = (XmlElement)m_FrameStyle.SelectSingleNode("m_TextRoomFont");
            xmlfonttmp.SetAttribute("FONT", m_TextRoomFont.Name);
            xmlfonttmp.SetAttribute("size", m_TextRoomFont.Size.ToString());
            xmlfonttmp = (XmlElement)m_FrameStyle.SelectSingleNode("m_TextRoomareaFont");
            xmlfonttmp.SetAttribute("FONT", m_TextRoomareaFont.Name);
            xmlfonttmp.SetAttribute("size", m_TextRoomareaFont.Size.ToString());
            xmlfonttmp = (XmlElement)m_FrameStyle.SelectSingleNode("m_TextAreaFont");
            xmlfonttmp.SetAttribute("FONT", m_TextAreaFont.Name);
            xmlfonttmp.SetAttribute("size", m_TextAreaFont.Size.ToString());
            xmlfonttmp = (XmlElement)m_FrameStyle.SelectSingleNode("m_TexthousesFont");
            xmlfonttmp.SetAttribute("FONT", m_TexthousesFont.Name);
            xmlfonttmp.SetAttribute("size", m_TexthousesFont.Size.ToString());
        }
        /// <summary>
        /// Keeps xml so set writes back into the same element. Room and area fonts are always
        /// rebuilt bold and the other three regular, since the XML stores only name and size. All
        /// fonts are replaced before the widths are parsed, so a missing or non-numeric width
        /// throws FormatException after the fonts have already changed. Returns true whenever it
        /// does not throw.
        /// </summary>
        public bool load(XmlElement xml)
        {
            m_FrameStyle = xml;
            FontType ft =gettype(xml, "m_TextLineFont");
            m_TextLineFont = new Font(ft.m_fontname, ft.m_FontSize);
            ft =gettype(xml, "m_TextRoomFont");
            m_TextRoomFont = new Font(ft.m_fontname, ft.m_FontSize, FontStyle.Bold);
            ft =gettype(xml, "m_TextRoomareaFont");
            m_TextRoomareaFont = new Font(ft.m_fontname, ft.m_FontSize);
            ft = gettype(xml, "m_TextAreaFont");
            m_TextAreaFont = new Font(ft.m_fontname, ft.m_FontSize, FontStyle.Bold);
            ft =gettype(xml, "m_TexthousesFont");
            m_TexthousesFont = new Font(ft.m_fontname, ft.m_FontSize);
            m_Linehouseswidth =float.Parse(xml.GetAttribute("m_Linehouseswidth"));
            m_OutLinehouseswidth =float.Parse(xml.GetAttribute("m_OutLinehouseswidth"));
            return true;
        }
    }
    public class WallStyle
    {
        public string m_name = "外墙";
        public Color m_wallcolor = Color.FromArgb(221, 226, 230);
        public Color m_linecolor = Color.FromArgb(0, 0, 0);
        public float m_Wallwith = 120;
        public float m_linewidth = 3;
        /// <summary>
        /// The element load read from and set writes to; it is null until load runs or
        /// HouseStyle.addWallStyle assigns one.
        /// </summary>
        public XmlElement m_WallStyle = null;
        public void set()
        {
            if (m_WallStyle == null)
            {
                return;
            }
            m_WallStyle.SetAttribute("m_name", m_name);
            // Colours are saved as "r,g,b" text, the form that RgbTool.getColor(string) reads back
            // in load.
            m_WallStyle.SetAttribute("m_wallcolor", RgbTool.getColor(m_wallcolor));
            m_WallStyle.SetAttribute("m_linecolor", RgbTool.getColor(m_linecolor));
            m_WallStyle.SetAttribute("m_Wallwith", m_Wallwith.ToString());
            m_WallStyle.SetAttribute("m_linewidth", m_linewidth.ToString());
        }
        /// <summary>
        /// Every parsed attribute must be present and valid: a missing colour or width attribute
        /// throws, while a missing m_name only becomes an empty string.
        /// </summary>
        public void load(XmlElement xmlonewall)
        {
            m_WallStyle = xmlonewall;
            m_name = xmlonewall.GetAttribute("m_name");
            m_wallcolor = RgbTool.getColor("m_wallcolor", xmlonewall);
            m_linecolor = RgbTool.getColor("m_linecolor", xmlonewall);
            m_Wallwith =float.Parse(xmlonewall.GetAttribute("m_Wallwith"));
            m_linewidth = float.Parse(xmlonewall.GetAttribute("m_linewidth"));
        }

        /// <summary>
        /// Copies the five values but not m_WallStyle, so the copy has no XML element until one is
        /// given to it, as HouseStyle.addWallStyle does.
        /// </summary>
        public WallStyle Clone()
        {
            WallStyle ws=new WallStyle();
            ws.m_name=m_name;
            ws.m_wallcolor=m_wallcolor;
            ws.m_linecolor=m_linecolor;
            ws.m_Wallwith=m_Wallwith;
            ws.m_linewidth=m_linewidth;
            return ws;
        }
        public WallStyle ClonePeizhi()
        {
            WallStyle ws = new WallStyle();
            ws.m_name = m_name;
            ws.m_wallcolor = m_wallcolor;
            ws.m_linecolor = m_linecolor;
            ws.m_Wallwith = m_Wallwith;
            ws.m_linewidth = m_linewidth;
            ws.set();
            return ws;
        }
    }

    public class ColorStyle
    {
        public string m_name = "";
        public Color m_Color = Color.FromArgb(251, 222, 180);
        public string m_pic = "";
        public XmlElement m_ColorStyle = null;
        /// <summary>
        /// Keeps xml for set. m_name and m_pic become empty when absent, but m_Color must be a
        /// valid "r,g,b" attribute or parsing throws.
        /// </summary>
        public void load(XmlElement xml)
        {
            m_ColorStyle = xml;
            m_name = xml.GetAttribute("m_name");
            m_Color = RgbTool.getColor("m_Color", xml);
            m_pic = xml.GetAttribute("m_pic");
        }

        /// <summary>
        /// The copy has no element of its own; HouseStyle.Clone hands it to addColorStyle, which
        /// creates one and writes these values into it.
        /// </summary>
        public ColorStyle Clone()
        {
            ColorStyle cs=new ColorStyle();
            cs.m_name=m_name;
            cs.m_Color=m_Color;
            cs.m_pic=m_pic;
            cs.set();
            return cs;
        }

        /// <summary>
        /// setname, setcolor and setpic change only the fields, and the XML changes on the next set
        /// call. Renaming a style already held by HouseStyle leaves its dictionary key as the old
        /// name.
        /// </summary>
        public void setname(string name)
        {
            m_name = name;
        }
        public void setcolor(Color color)
        {
            m_Color = color;
        }
        public void setpic(string pic)
        {
            m_pic = pic;
        }
        public void set()
        {
            if (m_ColorStyle == null)
            {
                return;
            }
            m_ColorStyle.SetAttribute("m_name", m_name);
            m_ColorStyle.SetAttribute("m_Color", RgbTool.getColor(m_Color));
            m_ColorStyle.SetAttribute("m_pic", m_pic);
        }

    }
    public class HouseStyle
    {
        public string m_name = "剖面";
        public Color m_MouleFillColor = Color.FromArgb(255, 255, 255);
        public Color m_MouleBodyColr = Color.FromArgb(221, 226, 230);
        public Color m_linecolor = Color.FromArgb(173, 178, 181);
        public float m_linewidth = 1.00f;
        /// <summary>
        /// Keyed by each style's m_name. Both add paths skip a name that is already present, so the
        /// first style with a given name is kept.
        /// </summary>
        private Dictionary<string, WallStyle> m_WallStyles = new Dictionary<string, WallStyle>();
        private Dictionary<string, ColorStyle> m_ColorStyles = new Dictionary<string, ColorStyle>();

        public XmlElement m_HouseStyle = null;

        /// <summary>
        /// Returns the internal dictionary itself, so entries added or removed through it are not
        /// mirrored in the XML.
        /// </summary>
        public Dictionary<string, ColorStyle> getColorStyles()
        {
            return m_ColorStyles;
        }
        public HouseStyle Clone()
        {
            HouseStyle hs = new HouseStyle();
            hs.m_name = m_name;
            // Needs m_HouseStyle set, because the new element comes from its OwnerDocument, and
            // this method does not insert it into the document. It is assigned before the loops
            // because addColorStyle and addWallStyle append the cloned styles' new elements under
            // hs.m_HouseStyle.
            hs.m_HouseStyle = (XmlElement)m_HouseStyle.OwnerDocument.CreateNode(XmlNodeType.Element, "HouseStyle", "");
            hs.m_MouleFillColor = m_MouleFillColor;
            hs.m_MouleBodyColr= m_MouleBodyColr;
            hs.m_linewidth = m_linewidth;
            hs.m_linecolor = m_linecolor;
            foreach (string k in m_ColorStyles.Keys)
            {
                hs.addColorStyle(m_ColorStyles[k].Clone());
            }
            foreach (string k in m_WallStyles.Keys)
            {
                hs.addWallStyle(m_WallStyles[k].Clone());
            }
            // Writes the copied name, colours and line width onto the new element.
            hs.set();
            return hs;
        }
        public void set()
        {
            if (m_HouseStyle == null)
            {
                return;
            }
            m_HouseStyle.SetAttribute("m_name", m_name);
            m_HouseStyle.SetAttribute("m_MouleFillColor", RgbTool.getColor(m_MouleFillColor));
            m_HouseStyle.SetAttribute("m_MouleBodyColr", RgbTool.getColor(m_MouleBodyColr));
            m_HouseStyle.SetAttribute("m_linecolor", RgbTool.getColor(m_linecolor));
            m_HouseStyle.SetAttribute("m_linewidth",m_linewidth.ToString());

        }
        /// <summary>
        /// Reads the house attributes, then each WallStyle and ColorStyle child element. The *load
        /// adders are used because these elements already sit under xmlHouseStyle, whereas the
        /// public adders would create and append further elements. The dictionaries are not
        /// cleared, so a second load keeps earlier entries and skips names already present.
        /// </summary>
        public bool load(XmlElement xmlHouseStyle)
        {
            m_HouseStyle = xmlHouseStyle;
            m_name = xmlHouseStyle.GetAttribute("m_name");
            m_MouleFillColor =RgbTool.getColor("m_MouleFillColor", xmlHouseStyle);
            m_MouleBodyColr = RgbTool.getColor("m_MouleBodyColr", xmlHouseStyle);
            m_linecolor = RgbTool.getColor("m_linecolor", xmlHouseStyle);
            m_linewidth = float.Parse(xmlHouseStyle.GetAttribute("m_linewidth"));
            // A bare name in SelectNodes matches direct child elements only.
            XmlNodeList xmlWallStylelist = xmlHouseStyle.SelectNodes("WallStyle");
            if (xmlWallStylelist != null)
            {
                for (int i = 0; i < xmlWallStylelist.Count; i++)
                {
                    XmlElement xmlonewall = (XmlElement)xmlWallStylelist[i];
                    WallStyle ws = new WallStyle();
                    ws.load(xmlonewall);
                    addWallStyleload(ws);
                }

            }

            XmlNodeList xmlColorStylelist = xmlHouseStyle.SelectNodes("ColorStyle");
            if (xmlColorStylelist != null)
            {
                for (int i = 0; i < xmlColorStylelist.Count; i++)
                {
                    XmlElement xmlonecolor = (XmlElement)xmlColorStylelist[i];
                    ColorStyle cs = new ColorStyle();
                    cs.load(xmlonecolor);
                    addColorStyleload(cs);
                }

            }
            return true;
        }
        /// <summary>
        /// Registers a style whose element already belongs to this house; no XML is written.
        /// </summary>
        private void addWallStyleload(WallStyle one)
        {
            if (m_WallStyles.ContainsKey(one.m_name))
            {
                return;
            }
            m_WallStyles.Add(one.m_name, one);
        }
        /// <summary>
        /// Gives the style a fresh WallStyle element appended to m_HouseStyle, replacing any
        /// element the style held, so m_HouseStyle must be set. A duplicate name returns before any
        /// XML work, and that style object stays without an element.
        /// </summary>
        public void addWallStyle(WallStyle one)
        {
            if (m_WallStyles.ContainsKey(one.m_name))
            {
               return;
            }
            m_WallStyles.Add(one.m_name, one);
            one.m_WallStyle = (XmlElement)m_HouseStyle.OwnerDocument.CreateNode(XmlNodeType.Element, "WallStyle", "");
            one.set();
            m_HouseStyle.AppendChild(one.m_WallStyle);
        }
        public void addColorStyleload(ColorStyle one)
        {
            if (m_ColorStyles.ContainsKey(one.m_name))
            {
                return;
            }
            m_ColorStyles.Add(one.m_name, one);
        }
        /// <summary>
        /// Same as addWallStyle for colour styles, creating a ColorStyle element.
        /// </summary>
        public void addColorStyle(ColorStyle one)
        {
            if (m_ColorStyles.ContainsKey(one.m_name))
            {
                return;
            }
            m_ColorStyles.Add(one.m_name, one);
            one.m_ColorStyle = (XmlElement)m_HouseStyle.OwnerDocument.CreateNode(XmlNodeType.Element, "ColorStyle", "");
            one.set();
            m_HouseStyle.AppendChild(one.m_ColorStyle);
        }
        /// <summary>
        /// Removes both the XML child and the dictionary entry; an unknown name does nothing.
        /// </summary>
        public void delWallStyle(string name)
        {
            if (m_WallStyles.ContainsKey(name))
            {
                WallStyle one = m_WallStyles[name];
                m_HouseStyle.RemoveChild(one.m_WallStyle);
                m_WallStyles.Remove(name);
            }
        }
        public void delColorStyle(string name)
        {
            if (m_ColorStyles.ContainsKey(name))
            {
                ColorStyle one = m_ColorStyles[name];
                m_HouseStyle.RemoveChild(one.m_ColorStyle);
                m_ColorStyles.Remove(name);
            }
        }
        public WallStyle getWallStyle(string name)
        {
            // A missing name returns a new WallStyle with the field defaults and no element, which
            // is not stored, so changes to it are not kept.
            WallStyle ss = new WallStyle();
            if (m_WallStyles.ContainsKey(name))
            {
                ss = m_WallStyles[name];
            }
            return ss;
        }
        public bool isHaveColor(string name)
        {
            if (m_ColorStyles.ContainsKey(name))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// A missing name falls back to whichever entry the dictionary enumerates first; null is
        /// returned only when there are no colour styles.
        /// </summary>
        public ColorStyle getColorStyle(string name)
        {
            ColorStyle ss = new ColorStyle();
            if (m_ColorStyles.ContainsKey(name))
            {
                ss = m_ColorStyles[name];
            }
            else
            {
                if (m_ColorStyles.Keys.Count == 0)
                    return null;
                string key = m_ColorStyles.Keys.ElementAt<string>(0);
                ss = m_ColorStyles[key];
            }
            return ss;
        }
       
    }
    public class Plguin
    {
        public string m_desc = "墙";
        public string m_dll = "ElteRel.dll";
        public string m_classname = "ElteRel.WallOperate";
        public string m_op = "WallOperate";
        public string m_OutClass = "wall";
        public XmlElement m_Plguin = null;
        /// <summary>
        /// Each attribute replaces its default, and a missing attribute becomes an empty string
        /// instead of keeping the default.
        /// </summary>
        public void load(XmlElement xml)
        {
            m_Plguin = xml;
            m_desc = xml.GetAttribute("m_desc");
            m_dll = xml.GetAttribute("m_dll");
            m_classname = xml.GetAttribute("m_classname");
            m_op = xml.GetAttribute("m_op");
            m_OutClass = xml.GetAttribute("m_OutClass");
        }
    }
    public class BuildStruoct
    {
        public string m_name = "";
        public float m_witdth = 1000;
        public float m_heigth = 1000;
        public float m_length = 80;
        public float m_groundheigth = 0;
        public float n_doorleaf_thick = 120;//门扇厚度
        public XmlElement m_BuildStruoct = null;
        /// <summary>
        /// Writes width, height, length and ground height in that order; name and door leaf
        /// thickness are not part of this string. Example with '*': 1000*2400*80*0.
        /// </summary>
        public static string getBuildStruct(BuildStruoct pos, char splitchar = ',')
        {
            String str = "";
            str = pos.m_witdth.ToString() + splitchar;
            str += pos.m_heigth.ToString() + splitchar;
            str += pos.m_length.ToString() + splitchar;
            str += pos.m_groundheigth.ToString();
            return str;
        }
        /// <summary>
        /// Reads up to four parts in the order getBuildStruct writes them. Fewer than two parts
        /// returns null; a missing third or fourth part keeps the defaults 80 and 0, and parts
        /// after the fourth are ignored. Example: "900*2100" gives width 900, height 2100, length
        /// 80, ground 0.
        /// </summary>
        public static BuildStruoct getBuildStructValue(string strpoint, char splitchar = ',')
        {
            BuildStruoct point = null;
            strpoint = strpoint.Trim();
            string[] spstr = strpoint.Split(splitchar);
            if (spstr.Count() < 2)
            {
                return point;
            }
            for (int i = 0; i < spstr.Count(); i++)
            {
                spstr[i] = spstr[i].Trim();
            }
            if (spstr.Count() >= 2)
            {
                point = new BuildStruoct();
                point.m_witdth = float.Parse(spstr[0]);
                point.m_heigth = float.Parse(spstr[1]);
            }
            if (spstr.Count() >= 3)
            {
                point.m_length = float.Parse(spstr[2]);
            }
            if (spstr.Count() >= 4)
            {
                point.m_groundheigth = float.Parse(spstr[3]);
            }
            return point;
        }
        public static BuildStruoct getBuildStructValue(string name, XmlElement xml, char splitchar = ',')
        {
            string str = xml.GetAttribute(name);
            return getBuildStructValue(str, splitchar);
        }
        public void load(XmlElement xml)
        {
            m_BuildStruoct = xml;
            m_name=xml.GetAttribute("m_name");
            // Size is stored with '*' as separator. If the attribute has fewer than two parts, bs
            // is null and the next line throws NullReferenceException.
            BuildStruoct bs=getBuildStructValue("size", xml,'*');
            m_witdth = bs.m_witdth;
            m_heigth = bs.m_heigth;
            m_length = bs.m_length;
            m_groundheigth = bs.m_groundheigth;

            // doorleaf_thick is optional: an empty or missing attribute keeps the current value,
            // 120 by default.
            string strdlt = xml.GetAttribute("doorleaf_thick");
            if (strdlt != "")
            {
                n_doorleaf_thick = float.Parse(strdlt);
            }
        }
        /// <summary>
        /// Does nothing when no element was loaded; otherwise writes the name, the '*'-joined size
        /// and the door leaf thickness.
        /// </summary>
        public void set()
        {
            if (m_BuildStruoct != null)
            {
                m_BuildStruoct.SetAttribute("m_name", m_name);
                m_BuildStruoct.SetAttribute("size", getBuildStruct(this,'*'));
                m_BuildStruoct.SetAttribute("doorleaf_thick", n_doorleaf_thick.ToString());
            }

        }
        /// <summary>
        /// Changes the four dimensions only; the XML changes on a later call to set().
        /// </summary>
        public void set(float witdth,float heigth,float length,float groundheigth)
        {
            m_witdth = witdth;
            m_heigth = heigth;
            m_length = length;
            m_groundheigth = groundheigth;
        }
    }

}
