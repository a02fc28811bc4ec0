using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Xml;

namespace ScenseBase
{
    /// <summary>
    /// 系统配置 systeminfo.xml
    /// 场景尺寸、比例、户型样式、字体、插件(操作类)列表、门窗构件尺寸
    /// </summary>
    public class systeminfo
    {
        private Scene m_scene = null;
        private XmlDocument m_doc = null;
        private XmlElement m_root = null;
        private string m_path = "";
        private Dictionary<string, Plguin> m_PlugList = new Dictionary<string, Plguin>();
        private Dictionary<string, HouseStyle> m_HouseStyles = new Dictionary<string, HouseStyle>();
        private Dictionary<string, BuildStruoct> m_BuildStruocts = new Dictionary<string, BuildStruoct>();

        public float scale = 0.0125f;
        public float Scensemmrate = 1.0f;
        public Size ScenseSize = new Size(1500, 1500);
        public float m_floorheigth = 3000f;
        public float n_skbheight = 100f;
        public Size m_outsize0 = new Size(800, 600);
        public Size m_outsize1 = new Size(1600, 1200);
        public int N_DrawTP = 0;
        public int N_AutoSaveTime = 5;
        public bool N_AutoSave = false;
        public bool N_NewBrowseType = true;
        public int m_wallligth = 0;
        public int m_rigth = 0;
        public Color m_backColor = Color.White;
        public string m_houseStyle = "剖面";
        public string m_Url = "";
        public string m_Ftp = "";
        public string m_username = "";
        public string m_password = "";
        public FrameStyle m_FrameStyle = new FrameStyle();

        /// <summary>
        /// The scene is kept only to reach its grid, so Grid throws when the scene passed here is
        /// null.
        /// </summary>
        public systeminfo(Scene sc)
        {
            m_scene = sc;
        }

        //网格
        public CYNENORGrid Grid
        {
            get { return m_scene.grid; }
        }

        /// <summary>
        /// Returns false only when the file is missing. A malformed file, or a missing or
        /// unparsable root attribute, throws from Load or Parse and leaves the fields read so far
        /// already overwritten.
        /// </summary>
        public bool loadxml(string path)
        {
            if (!File.Exists(path))
            {
                return false;
            }
            // The path is kept so that save writes back to the same file that was loaded.
            m_path = path;
            m_doc = new XmlDocument();
            m_doc.Load(path);
            m_root = m_doc.DocumentElement;
            // float.Parse and the ToString calls in set both use the current culture, so a file
            // written under one decimal separator may not parse under another.
            scale = float.Parse(m_root.GetAttribute("scale"));
            Scensemmrate = float.Parse(m_root.GetAttribute("Scensemmrate"));
            ScenseSize = SizeTool.getSize("ScenseSize", m_root);
            m_outsize0 = SizeTool.getSize("m_outsize0", m_root);
            m_outsize1 = SizeTool.getSize("m_outsize1", m_root);
            m_floorheigth = float.Parse(m_root.GetAttribute("m_floorheigth"));
            n_skbheight = float.Parse(m_root.GetAttribute("n_skbheight"));
            N_DrawTP = int.Parse(m_root.GetAttribute("N_DrawTP"));
            N_AutoSaveTime = int.Parse(m_root.GetAttribute("N_AutoSaveTime"));
            N_AutoSave = bool.Parse(m_root.GetAttribute("N_AutoSave"));
            N_NewBrowseType = bool.Parse(m_root.GetAttribute("N_NewBrowseType"));
            m_wallligth = int.Parse(m_root.GetAttribute("m_wallligth"));
            m_rigth = int.Parse(m_root.GetAttribute("m_rigth"));
            m_backColor = RgbTool.getColor("m_backColor", m_root);
            m_houseStyle = m_root.GetAttribute("m_houseStyle");
            m_Url = m_root.GetAttribute("m_Url");
            m_Ftp = m_root.GetAttribute("m_Ftp");
            m_username = m_root.GetAttribute("m_username");
            m_password = m_root.GetAttribute("m_password");

            XmlElement xmlgrid = (XmlElement)m_root.SelectSingleNode("Grid");
            // Grid values are applied only when both the Grid node and the scene's grid exist;
            // otherwise the grid keeps its current values.
            if (xmlgrid != null && Grid != null)
            {
                Grid.gridlinewith = float.Parse(xmlgrid.GetAttribute("gridlinewith"));
                Grid.GridUint = float.Parse(xmlgrid.GetAttribute("GridUint"));
                Grid.GridColor1 = RgbTool.getColor("GridColor1", xmlgrid);
                Grid.GridColor5 = RgbTool.getColor("GridColor5", xmlgrid);
                Grid.GridColor10 = RgbTool.getColor("GridColor10", xmlgrid);
            }
            m_FrameStyle = new FrameStyle();
            m_FrameStyle.load((XmlElement)m_root.SelectSingleNode("FrameStyle"));

            // Each dictionary is rebuilt on every load. For a repeated name the first element
            // wins, and later duplicates stay in the XML but are not reachable here.
            m_HouseStyles = new Dictionary<string, HouseStyle>();
            foreach (XmlElement xml in m_root.SelectNodes("HouseStyles/HouseStyle"))
            {
                HouseStyle hs = new HouseStyle();
                hs.load(xml);
                if (!m_HouseStyles.ContainsKey(hs.m_name))
                    m_HouseStyles.Add(hs.m_name, hs);
            }
            // Plugins are keyed by their outer class name, which getOpClassName looks up.
            m_PlugList = new Dictionary<string, Plguin>();
            foreach (XmlElement xml in m_root.SelectNodes("Plguins/Plguin"))
            {
                Plguin pl = new Plguin();
                pl.load(xml);
                if (!m_PlugList.ContainsKey(pl.m_OutClass))
                    m_PlugList.Add(pl.m_OutClass, pl);
            }
            m_BuildStruocts = new Dictionary<string, BuildStruoct>();
            foreach (XmlElement xml in m_root.SelectNodes("BuildStruocts/BuildStruoct"))
            {
                BuildStruoct bs = new BuildStruoct();
                bs.load(xml);
                if (!m_BuildStruocts.ContainsKey(bs.m_name))
                    m_BuildStruocts.Add(bs.m_name, bs);
            }
            return true;
        }

        /// <summary>
        /// 把字段写回xml, 再调用save保存
        /// </summary>
        public void set()
        {
            // This does nothing before a successful loadxml. Values go only into the in-memory
            // document, and save must follow to reach the file.
            if (m_root == null)
            {
                return;
            }
            m_root.SetAttribute("scale", scale.ToString());
            m_root.SetAttribute("Scensemmrate", Scensemmrate.ToString());
            m_root.SetAttribute("ScenseSize", SizeTool.getSize(ScenseSize));
            m_root.SetAttribute("m_floorheigth", m_floorheigth.ToString());
            m_root.SetAttribute("n_skbheight", n_skbheight.ToString());
            m_root.SetAttribute("N_DrawTP", N_DrawTP.ToString());
            m_root.SetAttribute("N_AutoSaveTime", N_AutoSaveTime.ToString());
            m_root.SetAttribute("N_AutoSave", N_AutoSave.ToString());
            m_root.SetAttribute("N_NewBrowseType", N_NewBrowseType.ToString());
            m_root.SetAttribute("m_backColor", RgbTool.getColor(m_backColor));
            m_root.SetAttribute("m_houseStyle", m_houseStyle);
            m_root.SetAttribute("m_Url", m_Url);
            m_root.SetAttribute("m_Ftp", m_Ftp);
            m_root.SetAttribute("m_username", m_username);
            m_root.SetAttribute("m_password", m_password);
            XmlElement xmlgrid = (XmlElement)m_root.SelectSingleNode("Grid");
            if (xmlgrid != null && Grid != null)
            {
                xmlgrid.SetAttribute("gridlinewith", Grid.gridlinewith.ToString());
                xmlgrid.SetAttribute("GridUint", Grid.GridUint.ToString());
                xmlgrid.SetAttribute("GridColor1", RgbTool.getColor(Grid.GridColor1));
                xmlgrid.SetAttribute("GridColor5", RgbTool.getColor(Grid.GridColor5));
                xmlgrid.SetAttribute("GridColor10", RgbTool.getColor(Grid.GridColor10));
            }
            m_FrameStyle.set();
        }

        /// <summary>
        /// This does nothing until loadxml has loaded a document, and it always writes to the path
        /// given there.
        /// </summary>
        public void save()
        {
            if (m_doc == null)
            {
                return;
            }
            m_doc.Save(m_path);
        }

        //外部类名 -> 插件
        public Dictionary<string, Plguin> getPlugList()
        {
            return m_PlugList;
        }
        /// <summary>
        /// Unknown class names give an empty string, not null.
        /// </summary>
        public string getOpClassName(string outclass)
        {
            if (m_PlugList.ContainsKey(outclass))
            {
                return m_PlugList[outclass].m_op;
            }
            return "";
        }

        #region 户型样式
        public Dictionary<string, HouseStyle> getHouseStyleList()
        {
            return m_HouseStyles;
        }
        /// <summary>
        /// 取样式并设为当前样式
        /// </summary>
        public HouseStyle getHoueStyle(string name)
        {
            // An unknown name falls back to the current style and leaves m_houseStyle unchanged. A
            // known name becomes the current style.
            if (!m_HouseStyles.ContainsKey(name))
            {
                return getCurHousestyle();
            }
            m_houseStyle = name;
            return m_HouseStyles[name];
        }
        /// <summary>
        /// If the stored style name is missing, the first style in dictionary enumeration order is
        /// used. Null is returned only when no style is loaded.
        /// </summary>
        public HouseStyle getCurHousestyle()
        {
            if (m_HouseStyles.ContainsKey(m_houseStyle))
            {
                return m_HouseStyles[m_houseStyle];
            }
            foreach (HouseStyle hs in m_HouseStyles.Values)
            {
                return hs;
            }
            return null;
        }
        /// <summary>
        /// A duplicate name is ignored. This requires a loaded document that contains a HouseStyles
        /// node, or the append throws.
        /// </summary>
        public void addHouseStyle(HouseStyle style)
        {
            if (m_HouseStyles.ContainsKey(style.m_name))
            {
                return;
            }
            m_HouseStyles.Add(style.m_name, style);
            m_root.SelectSingleNode("HouseStyles").AppendChild(style.m_HouseStyle);
        }
        /// <summary>
        /// The XML element and the entry are removed together, so the next save drops the style.
        /// </summary>
        public void delHouse(string name)
        {
            if (!m_HouseStyles.ContainsKey(name))
            {
                return;
            }
            XmlElement xml = m_HouseStyles[name].m_HouseStyle;
            xml.ParentNode.RemoveChild(xml);
            m_HouseStyles.Remove(name);
        }
        //当前样式的墙样式(副本)
        public WallStyle getWallStyle(string name)
        {
            // The copy lets callers change the style without altering the one shared by the
            // current house style.
            return getWallStyleNoClone(name).Clone();
        }
        /// <summary>
        /// Returns the shared instance. With no house style loaded, a fresh default WallStyle is
        /// returned instead.
        /// </summary>
        public WallStyle getWallStyleNoClone(string name)
        {
            HouseStyle hs = getCurHousestyle();
            if (hs == null)
            {
                return new WallStyle();
            }
            return hs.getWallStyle(name);
        }
        #endregion

        #region 构件尺寸
        /// <summary>
        /// Unknown names give null.
        /// </summary>
        public BuildStruoct getStructSize(string name)
        {
            if (m_BuildStruocts.ContainsKey(name))
            {
                return m_BuildStruocts[name];
            }
            return null;
        }
        /// <summary>
        /// A duplicate name is ignored. The element is created from m_doc and filled by build.set()
        /// before it is appended, so a document must already be loaded.
        /// </summary>
        public void AddBuildStruoct(BuildStruoct build)
        {
            if (m_BuildStruocts.ContainsKey(build.m_name))
            {
                return;
            }
            build.m_BuildStruoct = m_doc.CreateElement("BuildStruoct");
            build.set();
            m_root.SelectSingleNode("BuildStruocts").AppendChild(build.m_BuildStruoct);
            m_BuildStruocts.Add(build.m_name, build);
        }
        /// <summary>
        /// The XML element and the entry are removed together, so the next save drops the
        /// structure.
        /// </summary>
        public void delBuildStruoct(string name)
        {
            if (!m_BuildStruocts.ContainsKey(name))
            {
                return;
            }
            XmlElement xml = m_BuildStruocts[name].m_BuildStruoct;
            xml.ParentNode.RemoveChild(xml);
            m_BuildStruocts.Remove(name);
        }
        #endregion
    }
}
