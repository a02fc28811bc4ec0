/*
 * Holds the whole NC setting as twelve sections, each a private field behind a public property
 * that XmlSerializer maps to a child element named after the property. Nothing is initialised, so
 * a new instance has every section null. The serializer leaves null sections out when writing, and
 * any section missing from the input stays null after reading. Callers must check a section for
 * null before using it.
 */
using System.Xml.Serialization;

namespace tordatra.DataModel.NCSetting
{
    /// <summary>
    /// Only plain fields and properties, with no constructor logic, validation or defaults, so what
    /// is read back is exactly what the XML held.
    /// </summary>
    public class Config
    {
        //机器配置
        private Machine machine;
        //切割方向
        private CutDirection cutDirection;
        //安全高度
        private SafetyHeight safetyHeight;
        //下刀高度
        private DownKnifeHeight downKnifeHeight;
        //最小能切割的板
        private MinPanel minPanel;
        //下刀加工深度
        private PanelCutDepth panelCutDepth;
        //板厚
        private PanelThick panelThick;
        // 刀具设置
        private KnifeSet knifeSet;
        //速度设置
        private SpeedSet speedSet;
        //钻孔设置
        private DrillSet drillSet;
        // 开槽设置
        private GroovSet groovSet;
        //用户自定义变量
        private UserSet userSet;

        /// <summary>
        /// Each property needs both a public getter and a public setter, because XmlSerializer
        /// skips read-only properties; removing a setter would stop that section from being read
        /// back.
        /// </summary>
        [XmlElement]
        public Machine Machine
        {
            get
            {
                return machine;
            }
            set
            {
                this.machine = value;
            }
        }

        [XmlElement]
        public CutDirection CutDirection
        {
            get
            {
                return cutDirection;
            }
            set
            {
                this.cutDirection = value;
            }
        }

        [XmlElement]
        public SafetyHeight SafetyHeight
        {
            get
            {
                return safetyHeight;
            }
            set
            {
                this.safetyHeight = value;
            }
        }
        /// <summary>
        /// A new section needs both a field and an [XmlElement] property here, because private
        /// fields are not serialized on their own.
        /// </summary>
        [XmlElement]
        public DownKnifeHeight DownKnifeHeight
        {
            get
            {
                return downKnifeHeight;
            }
            set
            {
                this.downKnifeHeight = value;
            }
        }
        [XmlElement]
        public MinPanel MinPanel
        {
            get
            {
                return minPanel;
            }
            set
            {
                this.minPanel = value;
            }
        }
        [XmlElement]
        public PanelCutDepth PanelCutDepth
        {
            get
            {
                return panelCutDepth;
            }
            set
            {
                this.panelCutDepth = value;
            }
        }
        [XmlElement]
        public PanelThick PanelThick
        {
            get
            {
                return panelThick;
            }
            set
            {
                this.panelThick = value;
            }
        }

        /// <summary>
        /// Element names come from the property names, not from the field comments, so renaming a
        /// property changes the XML it reads and writes.
        /// </summary>
        [XmlElement]
        public KnifeSet KnifeSet
        {
            get
            {
                return knifeSet;
            }
            set
            {
                this.knifeSet = value;
            }
        }
        [XmlElement]
        public SpeedSet SpeedSet
        {
            get
            {
                return speedSet;
            }
            set
            {
                this.speedSet = value;
            }
        }
        [XmlElement]
        public DrillSet DrillSet
        {
            get
            {
                return drillSet;
            }
            set
            {
                this.drillSet = value;
            }
        }
        [XmlElement]
        public GroovSet GroovSet
        {
            get
            {
                return groovSet;
            }
            set
            {
                this.groovSet = value;
            }
        }
        [XmlElement]
        public UserSet UserSet
        {
            get
            {
                return userSet;
            }
            set
            {
                this.userSet = value;
            }
        }
    }
}
