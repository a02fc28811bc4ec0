/*
 * Holds process-wide NC generation settings as static fields, filled once by the static
 * constructor the first time any AppSettings member is used. The constructor reads save and work
 * paths from data\config.ini, loads the report template and data\AutoCut.xml, and then checks for
 * Config\CommonNCSetting.xml. Only if that file exists does it call InitNCMachineType, which
 * overwrites the user options from Config\NCMachineType.xml, and then read the feed speeds. Most
 * XML reads fall back to a default string when a node or attribute is absent, so many values
 * depend on which files are present. The other classes are plain XmlSerializer models whose
 * properties map to attributes of board, report, template and command elements.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using DataModel.CutModel;
using DataModel.Helper;
using DataModel.Template;

namespace DataModel
{
    /// <summary>
    /// Every member is static and assignable, so a write from anywhere changes the value for the
    /// whole process. No member here rereads the files after the static constructor has run.
    /// </summary>
    public class AppSettings
    {
        /// <summary>
        /// Set from Config\ReportDataConfig.xml by the static constructor through
        /// LocalCacheFactoy.FromFile.
        /// </summary>
        public static DataModel.Template.DataTable DataTableModel = null;
        /// <summary>
        /// Parsed data\AutoCut.xml, one instance shared by every caller.
        /// </summary>
        public static System.Xml.XmlDocument DataDocument = null;

        /// <summary>
        /// InitNCMachineType replaces this with the Value of Config/UserSet/OutPut. It becomes an
        /// empty string, not "0", when that node or attribute is missing.
        /// </summary>
        public static string OutPut = "0";

        /// <summary>
        /// Overwritten from the Value of Config/UserSet/FileName, and empty when that node or
        /// attribute is absent.
        /// </summary>
        public static string FileName = "";//生成文件名称

        /// <summary>
        /// 代码格式编码
        /// </summary>
        public static string CodeFormat = "gb2312";

        /// <summary>
        /// 铣刀直径
        /// </summary>
        public static double mcDiam = 10000;
        /// <summary>
        /// 铣刀是否使用
        /// </summary>
        public static string mcEnable = "false";
        /// <summary>
        /// Z轴钻孔深Z轴钻度加此值
        /// </summary>
        public static double addDepth = 0;
        /// <summary>
        /// 如果添加此变量，钻孔时直接读取此变量，优化长度的补偿
        /// </summary>
        public static string outDrill = "";
        /// <summary>
        /// 是否启用标签
        /// </summary>
        public static string IsLable = "";
        /// <summary>
        /// 命令结束是否加分号
        /// </summary>
        public static string Sigle = "";
        /// <summary>
        /// 是否铣边
        /// </summary>
        public static string IsMill = "1";
        /// <summary>
        /// 处理刀差顺序
        /// </summary>
        public static string ToolChange = "0";
        /// <summary>
        /// 锯切和开槽的优先级
        /// </summary>
        public static string Priority = "0";
        /// <summary>
        /// 预铣刀
        /// </summary>
        public static string Premilling = "0";
        /// <summary>
        /// 预铣刀补偿
        /// </summary>
        public static string PremillingValue = "0.25";

        /// <summary>
        /// 开槽钻孔
        /// </summary>
        public static string GrooveDrill = "0";

        /// <summary>
        /// Once InitNCMachineType runs, these hold a sign prefix rather than a flag. Each is "-"
        /// when the Negative node's XValue or YValue is exactly "1", and otherwise empty. "0"
        /// remains only if InitNCMachineType never runs.
        /// </summary>
        public static string NegativeX = "0";
        public static string NegativeY = "0";

        /// <summary>
        /// 中间3D标签位置X，Y
        /// </summary>
        public static float LableWidth = 50;
        /// <summary>
        /// LableWidth and LableHeight are reset from the LableInfo node's Width and Height
        /// attributes. A missing or empty attribute gives 50.
        /// </summary>
        public static float LableHeight = 50;
        /// <summary>
        /// 是否启动钻孔延时
        /// </summary>
        public static string IsDelay = "0";
        /// <summary>
        /// 钻头大小
        /// </summary>
        public static string DelayDiam = "12";
        /// <summary>
        /// 延时秒数
        /// </summary>
        public static string DelaySecond = "0.3";

        /// <summary>
        /// 是否启用双排钻
        /// </summary>
        public static string IsEnableDoubleRowDrill = "0";

        /// <summary>
        /// Raw strings from UserSet/LableX and LableY, with default "0". Unlike LableOffsetX/Y,
        /// they are never converted to numbers in this class.
        /// </summary>
        public static string LableX = "0";
        public static string LableY = "0";
        public static double LableOffsetX=0;//中间3D标签位置X
        public static double LableOffsetY = 0;//中间3D标签位置Y

        /// <summary>
        /// 是否启用工程文件
        /// </summary>
        public static string IsEnableDocument = "0";


        /// <summary>
        /// 是否优先沿板边切割
        /// </summary>
        public static string CutPanelEdge = "0";
        /// <summary>
        /// 是否分方向裁切
        /// </summary>
        public static string IsSplitDir = "0";
        /// <summary>
        /// 优先切割边
        /// </summary>
        public static string GroveEdge = "1";

        /// <summary>
        /// 是否启用倾斜切割
        /// </summary>
        public static string IsInclination = "0";

        /// <summary>
        /// 是否使用短板双切
        /// </summary>
        public static string LastPanelDoubleCut = "0";


        /// <summary>
        /// 条板是否双切
        /// </summary>
        public static string DrinkDoubleCut = "0";

        /// <summary>
        /// 是否横切
        /// </summary>
        public static string IsCutHorizontal = "0";
        /// <summary>
        /// 是否做传统的开刀(LS)指令处理
        /// </summary>
        public static string IsNoGrove = "0";
        /// <summary>
        /// Read from UserSet/CutDrillOnceCycle with default "0", alongside IsNoGrove at the end of
        /// InitNCMachineType.
        /// </summary>
        public static string CutDrillOnceCycle = "0";
        /// <summary>
        /// 是否单个文件切割
        /// </summary>
        public static string OneFileCut = "0";

        /// <summary>
        /// ':'直线起刀切割速度
        /// </summary>
        public static string LscutSpreed = "";
        /// <summary>
        /// ':'圆弧切割速度
        /// </summary>
        public static string CyclecutSpreed = "";
        /// <summary>
        /// ':'直线切割速度
        /// </summary>
        public static string LinecutSpreed = "";
        /// <summary>
        /// ':'钻孔速度
        /// </summary>
        public static string DrillSpreed = "";
        /// <summary>
        /// Like the speed fields above, these come from SpeedSet Var elements in
        /// CommonNCSetting.xml. They stay empty when that file is absent, because the constructor
        /// returns before reading them.
        /// </summary>
        public static string GrooveStSpreed = "";
        public static string GrooveSpreed = "";
        /// <summary>
        /// Sdpreed is matched by the Var's Name attribute. Mcdpreed, Mcspreed and SmallPanelSpeed
        /// below are matched by the Var's ID attribute, with IDs 8, 9 and 10.
        /// </summary>
        public static string Sdpreed = "";
        public static string Mcdpreed = "";
        public static string Mcspreed = "";
        public static string SmallPanelSpeed = "";
        public static string OptimizationResults = "";//优化结果集
        /// <summary>
        /// NcSavePath and WorkPath come from the PlantPath section of data\config.ini. They remain
        /// empty when that file does not exist.
        /// </summary>
        public static string NcSavePath = "";
        public static string WorkPath = "";
        /// <summary>
        /// Overwritten from the Value of UserSet/SquarePathIn, defaulting to "0" when absent.
        /// </summary>
        public static string SquarePathIn = "0";
        /// <summary>
        /// 铣槽X/Y起始轴宽（平铣轴宽、立铣轴宽1、立铣轴宽2）
        /// </summary>
        public static string NotchXBegin = "";
        public static string NotchYBegin = "";
        /// <summary>
        /// Runs once, before the first use of any AppSettings member. The ini file is read first,
        /// then the two XML loads that always happen, then the CommonNCSetting.xml check. When that
        /// file is missing, the early return skips both InitNCMachineType and the speed reads.
        /// Level then stays null, and every option keeps its field initializer.
        /// </summary>
        static AppSettings()
        {
            // Every path is built from Environment.CurrentDirectory, the process working
            // directory, so the files resolve against where the program was started from, not
            // where the assembly lives.
            string filePath = System.Environment.CurrentDirectory + "\\data\\config.ini";
            if (System.IO.File.Exists(filePath))
            {
                NcSavePath = FileHelper.IniReadValue("PlantPath", "NcSavePath", filePath);
                WorkPath = FileHelper.IniReadValue("PlantPath", "WorkPath", filePath);
            }
            string filePath0 = System.Environment.CurrentDirectory + "\\Config\\ReportDataConfig.xml";
            // DataTable resolves to DataModel.Template.DataTable through the using directive,
            // matching the type of the DataTableModel field.
            DataTableModel = LocalCacheFactoy.FromFile<DataTable>(filePath0);
            DataDocument = new System.Xml.XmlDocument();
            // Unlike config.ini and CommonNCSetting.xml, this file is loaded without an existence
            // check. If it is missing, XmlDocument.Load throws inside the static constructor.
            // Callers then see a TypeInitializationException, and the class stays unusable for the
            // rest of the process.
            DataDocument.Load(System.Environment.CurrentDirectory + "\\data\\AutoCut.xml");
            string Filepath = System.Environment.CurrentDirectory + "\\Config\\CommonNCSetting.xml";
            // Only this file gates the rest of the setup. If it is absent, InitNCMachineType is
            // skipped even though that method reads a different file.
            if (!File.Exists(Filepath))
            {
                return;
            }
            XmlDocument doc = new XmlDocument();
            doc.Load(Filepath);
            // Called before the speed reads. It loads Config\NCMachineType.xml itself, with no
            // existence check, so that file has to exist whenever CommonNCSetting.xml does.
            InitNCMachineType();

            // Each Var is located by its Name attribute, and SelectSingleNode returns the first
            // match if several share a name. A missing Var leaves the speed as an empty string.
            XmlNode Mcspreed_0 = doc.SelectSingleNode("Config/SpeedSet/Var[@Name='直线起刀切割速度']");
            LscutSpreed = Mcspreed_0 != null ? Mcspreed_0.Attributes.GetNamedItem("Value").Value : "";
            XmlNode Mcspreed_1 = doc.SelectSingleNode("Config/SpeedSet/Var[@Name='圆弧切割速度']");
            CyclecutSpreed = Mcspreed_1 != null ? Mcspreed_1.Attributes.GetNamedItem("Value").Value : "";
            XmlNode Mcspreed_2 = doc.SelectSingleNode("Config/SpeedSet/Var[@Name='直线切割速度']");
            LinecutSpreed = Mcspreed_2 != null ? Mcspreed_2.Attributes.GetNamedItem("Value").Value : "";
            XmlNode Mcspreed_3 = doc.SelectSingleNode("Config/SpeedSet/Var[@Name='钻孔速度']");
            DrillSpreed = Mcspreed_3 != null ? Mcspreed_3.Attributes.GetNamedItem("Value").Value : "";
            XmlNode Mcspreed_4 = doc.SelectSingleNode("Config/SpeedSet/Var[@Name='开槽起刀速度']");
            GrooveStSpreed = Mcspreed_4 != null ? Mcspreed_4.Attributes.GetNamedItem("Value").Value : "";
            XmlNode Mcspreed_5 = doc.SelectSingleNode("Config/SpeedSet/Var[@Name='开槽速度']");
            GrooveSpreed = Mcspreed_5 != null ? Mcspreed_5.Attributes.GetNamedItem("Value").Value : "";
            XmlNode Mcspreed_6 = doc.SelectSingleNode("Config/SpeedSet/Var[@Name='收刀速度']");
            Sdpreed = Mcspreed_6 != null ? Mcspreed_6.Attributes.GetNamedItem("Value").Value : "";
            // These three are selected by ID instead of Name. Renaming the Var leaves them
            // unaffected, but renumbering it changes what is read.
            XmlNode Mcspreed_8 = doc.SelectSingleNode("Config/SpeedSet/Var[@ID='8']");
            Mcdpreed = Mcspreed_8 != null ? Mcspreed_8.Attributes.GetNamedItem("Value").Value : "";
            XmlNode Mcspreed_9 = doc.SelectSingleNode("Config/SpeedSet/Var[@ID='9']");
            Mcspreed = Mcspreed_9 != null ? Mcspreed_9.Attributes.GetNamedItem("Value").Value : "";
            XmlNode Mcspreed_10 = doc.SelectSingleNode("Config/SpeedSet/Var[@ID='10']");
            SmallPanelSpeed = Mcspreed_10 != null ? Mcspreed_10.Attributes.GetNamedItem("Value").Value : "";

        }

        /// <summary>
        /// Loads Config\NCMachineType.xml and overwrites the option fields from its Config/UserSet
        /// section and a few nodes directly under Config. It is private and is reached only from
        /// the static constructor.
        /// </summary>
        private static void InitNCMachineType()
        {
            string Filepath = System.Environment.CurrentDirectory + "\\Config\\NCMachineType.xml";
            XmlDocument doc = new XmlDocument();
            doc.Load(Filepath);

            // The last argument of each ReadAttribute call is a default string, and several
            // defaults differ from the field initializers. For example, ToolChange and Priority
            // default to "1" here but start as "0". CodeFormat defaults to empty here but starts
            // as "gb2312".
            IsEnableDoubleRowDrill = XmlHelper.ReadAttribute(doc,"Config/UserSet/IsEnableDoubleRowDrill","Value","0");
            /// <summary>
            /// 是否优先沿板边切割
            /// </summary>
            CutPanelEdge = XmlHelper.ReadAttribute(doc, "Config/UserSet/CutPanelEdge", "Value", "0");
            /// <summary>
            /// 锯条switch双切功能
            /// </summary>
            DrinkDoubleCut = XmlHelper.ReadAttribute(doc, "Config/UserSet/DrinkDoubleCut", "Value", "0");
            /// <summary>
            /// 短板是否做双切功能
            /// </summary>
            LastPanelDoubleCut = XmlHelper.ReadAttribute(doc, "Config/UserSet/LastPanelDoubleCut", "Value", "0");
            /// <summary>
            /// 是否启动倾斜切割
            /// </summary>
            IsInclination = XmlHelper.ReadAttribute(doc, "Config/UserSet/Inclination", "Value", "0");
            /// <summary>
            /// 是否分方向裁切
            /// </summary>
            IsSplitDir = XmlHelper.ReadAttribute(doc, "Config/UserSet/IsSplitDir", "Value", "0");
            /// <summary>
            /// 生成代码格式编码格式
            /// </summary>
            CodeFormat = XmlHelper.ReadAttribute(doc,"Config/UserSet/CodedFormat","Value","");
            /// <summary>
            /// 处理刀差顺序
            /// </summary>
            ToolChange = XmlHelper.ReadAttribute(doc,"Config/UserSet/ToolChange","Value","1");
            /// <summary>
            /// 锯切和开槽的优先级
            /// </summary>
            Priority  = XmlHelper.ReadAttribute(doc,"Config/UserSet/Priority","Value","1");
            /// <summary>
            /// 预铣刀
            /// </summary>
            Premilling = XmlHelper.ReadAttribute(doc,"Config/UserSet/Premilling","Value","0");
            /// <summary>
            /// 预铣刀补偿
            /// </summary>
            PremillingValue = XmlHelper.ReadAttribute(doc,"Config/UserSet/Premilling","Value2","0.25");
            /// <summary>
            /// 开槽钻孔
            /// </summary>
            GrooveDrill = XmlHelper.ReadAttribute(doc, "Config/UserSet/GrooveDrill", "Value", "0");
            // GroveEdge defaults to "1", matching its initializer.
            GroveEdge = XmlHelper.ReadAttribute(doc, "Config/UserSet/GroveEdge", "Value", "1");
            //中间标签位置
            LableX = XmlHelper.ReadAttribute(doc, "Config/UserSet/LableX", "Value", "0");
            LableY = XmlHelper.ReadAttribute(doc, "Config/UserSet/LableY", "Value", "0");
            // IsEnableDocument defaults to "0", matching its initializer.
            IsEnableDocument = XmlHelper.ReadAttribute(doc, "Config/UserSet/IsEnableDocument", "Value", "0"); ;
            // IsLable is taken from the IsLable attribute of the Lable node, not from a Value
            // attribute like its neighbours.
            IsLable = XmlHelper.ReadAttribute(doc,"Config/UserSet/Lable","IsLable","0");
            // outDrill sits directly under Config rather than under UserSet, and it defaults to
            // "0" instead of the empty initializer.
            outDrill = XmlHelper.ReadAttribute(doc, "Config/OutDrill", "Value", "0");
           
           

            //钻孔延时
            IsDelay =XmlHelper.ReadAttribute(doc, "Config/UserSet/DelayInfo", "IsDelay", "0");
            // DelayDiam and DelaySecond stay strings. They come from the Diam and Second
            // attributes of the same DelayInfo node that supplies IsDelay.
            DelayDiam = XmlHelper.ReadAttribute(doc, "Config/UserSet/DelayInfo", "Diam", "12");
            DelaySecond = XmlHelper.ReadAttribute(doc, "Config/UserSet/DelayInfo", "Second", "0.3");

            //// 中间3D图片x,y正或负
            XmlNode xyvalue = doc.SelectSingleNode("Config/UserSet/Negative");
            // Each lookup checks for the Negative node first, so a missing node or attribute
            // yields null and then an empty prefix.
            XmlNode XValue = xyvalue != null ? xyvalue.Attributes.GetNamedItem("XValue") : null;
            XmlNode YValue = xyvalue != null ? xyvalue.Attributes.GetNamedItem("YValue") : null;
            // Example: XValue="1" gives NegativeX "-". XValue="0", "true" or an absent attribute
            // gives "".
            NegativeX = XValue != null && XValue.Value == "1" ? "-" : "";
            NegativeY = YValue != null && YValue.Value == "1" ? "-" : "";

            string CmdEndSigle = XmlHelper.ReadAttribute(doc, "Config/UserSet/CmdEndSigle", "Value", "0");
            // Sigle holds the terminator text itself. It is ";" only when CmdEndSigle is exactly
            // "1", and any other value, including the default "0", gives an empty string.
            Sigle = CmdEndSigle == "1" ? ";" : "";
            //中间3D标签位置
            XmlNode lableoffset = doc.SelectSingleNode("Config/UserSet/LableOffset");
            XmlNode lableX = lableoffset != null ? lableoffset.Attributes.GetNamedItem("X") : null;
            XmlNode lableY = lableoffset != null ? lableoffset.Attributes.GetNamedItem("Y") : null;
            LableOffsetX = (lableX != null && lableX.Value != "") ? Convert.ToDouble(lableX.Value) : 0;
            LableOffsetY = (lableY != null && lableY.Value != "") ? Convert.ToDouble(lableY.Value) : 0;

            //标签信息
            XmlNode lableInfo = doc.SelectSingleNode("Config/UserSet/LableInfo");
            XmlNode lableWidth = lableInfo != null ? lableInfo.Attributes.GetNamedItem("Width") : null;
            XmlNode lableHeight = lableInfo != null ? lableInfo.Attributes.GetNamedItem("Height"):null;
            // The fallback "50" is substituted before conversion, so a missing or empty attribute
            // yields 50f. Any other text goes through Convert.ToSingle under the current culture.
            LableWidth =Convert.ToSingle(lableWidth != null && lableWidth.Value!=null && lableWidth.Value != "" ? lableWidth.Value : "50");
            LableHeight = Convert.ToSingle(lableHeight != null && lableHeight.Value != null && lableHeight.Value != "" ? lableHeight.Value : "50");
            //铣刀的角度补偿
            XmlNode MillingCutterNode = doc.SelectSingleNode("Config/MillingCutter");
            XmlNode MillingCutterEnable = MillingCutterNode != null ? MillingCutterNode.Attributes.GetNamedItem("Enable") : null;
            XmlNode MillingCutterValue = MillingCutterNode != null ? MillingCutterNode.Attributes.GetNamedItem("Value") : null;
            // This local shadows the static mcDiam field, which is why the assignment below
            // qualifies the field with AppSettings. The local only receives the TryParse result.
            double mcDiam = 0;
            // The static values change only when Enable is non-empty and Value parses as a number.
            // Otherwise mcDiam stays 10000 and mcEnable stays "false". Enable's text is copied as
            // it is, so even "0" overwrites mcEnable.
            if (MillingCutterEnable != null && MillingCutterEnable.Value != null && MillingCutterEnable.Value != "" && MillingCutterValue != null && MillingCutterValue.Value != null && MillingCutterValue.Value != "" && double.TryParse(MillingCutterValue.Value, out mcDiam))
            {
                // Parses the same text again under the same current-culture rules that TryParse
                // just accepted. For example, Value="6" gives mcDiam 6.
                AppSettings.mcDiam = Convert.ToDouble(MillingCutterValue.Value);
                AppSettings.mcEnable = MillingCutterEnable.Value;
            }


            XmlNode Qdpanel_0 = doc.SelectSingleNode("Config/PanelCutDepth");
            XmlNode Qdpanel_1 = Qdpanel_0 != null ? Qdpanel_0.Attributes.GetNamedItem("Value") : null;
            // For example, Value="1.5" gives addDepth 1.5, added to the Z drilling depth. A
            // missing node or attribute, or an empty Value, gives 0.
            AppSettings.addDepth = Qdpanel_1 != null && Qdpanel_1.Value != "" ? Convert.ToDouble(Qdpanel_1.Value) : 0;
            XmlNode btnOutPut_0 = doc.SelectSingleNode("Config/UserSet/OutPut");
            XmlNode btnOutPut_1 = btnOutPut_0 != null ? btnOutPut_0.Attributes.GetNamedItem("Value") : null;
            OutPut = btnOutPut_1 != null ? btnOutPut_1.Value : "";
            XmlNode Coor = doc.SelectSingleNode("Config/UserSet/Coordinate");
            // Level is preset to "1". A missing Coordinate node, a missing Value attribute or an
            // empty Value therefore all end as "1".
            Level = "1";
            if (Coor != null)
            {
                XmlNode CoorValue = Coor.Attributes.GetNamedItem("Value");
                Level = CoorValue != null ? CoorValue.Value : "1";
            }
            if (Level == "")
            {
                Level = "1";
            }
            XmlNode gzthick = doc.SelectSingleNode("Config/UserSet/MillingMargin");
            XmlNode isMill = gzthick != null ? gzthick.Attributes.GetNamedItem("Value") : null;
            // IsMill takes the Value of UserSet/MillingMargin and falls back to "1" when the node
            // or attribute is absent.
            IsMill = isMill != null ? isMill.Value : "1";
            XmlNode OneFileCutConfig = doc.SelectSingleNode("Config/UserSet/OneFileCut");
            XmlNode OneFileCutValue = OneFileCutConfig != null ? OneFileCutConfig.Attributes.GetNamedItem("Value") : null;
            // OneFileCut falls back to "0" when UserSet/OneFileCut or its Value is missing.
            OneFileCut = OneFileCutValue != null ? OneFileCutValue.Value : "0";

            XmlNode Paths = doc.SelectSingleNode("Config/UserSet/SquarePathIn");
            XmlNode Paths1 = Paths != null ? Paths.Attributes.GetNamedItem("Value") : null;
            SquarePathIn = Paths1 != null ? Paths1.Value : "0";

            XmlNode xmlFileName = doc.SelectSingleNode("Config/UserSet/FileName");
            XmlNode xmlFileName1 = xmlFileName != null ? xmlFileName.Attributes.GetNamedItem("Value") : null;

            FileName = xmlFileName1 != null ? xmlFileName1.Value : "";

            /// <summary>
            /// 是否横切
            /// </summary>
            IsCutHorizontal =XmlHelper.ReadAttribute(doc, "Config/UserSet/IsCutHorizontal", "Value", "0");

            // IsNoGrove and CutDrillOnceCycle both default to "0", matching their initializers.
            IsNoGrove = XmlHelper.ReadAttribute(doc,"Config/UserSet/IsNoGrove","Value","0");
            CutDrillOnceCycle = XmlHelper.ReadAttribute(doc,"Config/UserSet/CutDrillOnceCycle","Value","0");

        }

        /// <summary>
        /// Level has no initializer, so it is null until InitNCMachineType assigns it. It stays
        /// null if CommonNCSetting.xml is missing.
        /// </summary>
        public static string Level { get; set; }
    }
}
namespace DataModel.CutModel
{
    /// <summary>
    /// XmlSerializer model for a cut batch. Each string property maps to an attribute of the same
    /// name. The Board items serialize as repeated Board child elements with no wrapping list
    /// element.
    /// </summary>
    public class Config
    {
        /// <summary>
        /// 9.0.10.0
        /// </summary>
        private string pVersion;
        /// <summary>
        /// 切割板间隔
        /// </summary>
        private string pspacing;
        private string pIsDealWidth;
        /// <summary>
        /// 块数
        /// </summary>
        private string pBoardCount;
        /// <summary>
        /// 垛数量
        /// </summary>
        private string pPanelCount;
        /// <summary>
        /// 批次码
        /// </summary>
        private string pPiciCode;

        [XmlAttribute]
        public string Version
        {
            get { return pVersion; }
            set { pVersion = value; }
        }
        /// <summary>
        /// The property name is kept as it is, so the XML attribute is also the lowercase spacing.
        /// </summary>
        [XmlAttribute]
        public string spacing
        {
            set { pspacing = value; }
            get { return pspacing; }
        }
        [XmlAttribute]
        public string IsDealWidth
        {
            set { pIsDealWidth = value; }
            get { return pIsDealWidth; }
        }
        [XmlAttribute]
        public string BoardCount
        {
            set { pBoardCount = value; }
            get { return pBoardCount; }
        }
        [XmlAttribute]
        public string PanelCount
        {
            set { pPanelCount = value; }
            get { return pPanelCount; }
        }
        [XmlAttribute]
        public string PiciCode
        {
            set { pPiciCode = value; }
            get { return pPiciCode; }
        }
        /// <summary>
        /// An empty or null list simply produces no Board elements.
        /// </summary>
        [XmlElement]
        public List<Board> Board { set; get; }
    }

    /// <summary>
    /// Serialized attributes are the lowercase width and length plus X and Y. The length property
    /// reads and writes the pHeight field.
    /// </summary>
    public class LostBoard{
        private string pWidth;

        [XmlAttribute]
        public string width
        {
            get { return pWidth; }
            set { pWidth = value; }
        }
        private string pHeight;
        [XmlAttribute]
        public string length
        {
            get { return pHeight; }
            set { pHeight = value; }
        }
        private string pPosY;
        [XmlAttribute]
        public string Y
        {
            get { return pPosY; }
            set { pPosY = value; }
        }
        private string pPosX;
        [XmlAttribute]
        public string X
        {
            get { return pPosX; }
            set { pPosX = value; }
        }
    
    }
}
namespace DataModel.ReportModel
{
    /// <summary>
    /// Report text element. Name, position, size, text, font and alignment serialize as attributes.
    /// NewText has no XmlAttribute, so XmlSerializer writes it as a child element, and only when it
    /// is non-null.
    /// </summary>
    public class TextObject
    {
        private string pName;
        /// <summary>
        /// These float attributes are written and parsed by XmlSerializer with invariant
        /// formatting, unlike the culture-dependent Convert calls in AppSettings.
        /// </summary>
        private float pLeft;
        private float pTop;
        private float pWidth;
        private float pHeight;
        private string pText;
        private string pNewText;
        private string pFont;
        private string pHorzAlign;
        [XmlAttribute]
        public string Name
        {
            set { pName = value; }
            get { return pName; }
        }
        [XmlAttribute]
        public float Left
        {
            set { pLeft = value; }
            get { return pLeft; }
        }
        [XmlAttribute]
        public float Top
        {
            set { pTop = value; }
            get { return pTop; }
        }
         [XmlAttribute]
        public float Width
        {
            set { pWidth = value; }
            get { return pWidth; }
        }
        [XmlAttribute]
        public float Height
        {
            set { pHeight = value; }
            get { return pHeight; }
        }
         [XmlAttribute]
        public string Text
        {
            set { pText = value; }
            get { return pText; }
        }
         /// <summary>
         /// Serialized as an element, not an attribute, because it has no XmlAttribute.
         /// </summary>
         public string NewText
         {
             set { pNewText = value; }
             get { return pNewText; }
         }
         [XmlAttribute]
        public string Font
        {
            set { pFont = value; }
            get { return pFont; }
        }
         [XmlAttribute]
        public string HorzAlign
        {
            set { pHorzAlign = value; }
            get { return pHorzAlign; }
        }
    }
    /// <summary>
    /// Report barcode element with the same position and size attributes as TextObject. IsDraw is a
    /// public field that starts true, and XmlSerializer serializes public fields too, so it is
    /// written as a child element. NewExpression is also written as a child element; the other
    /// members are attributes.
    /// </summary>
    public class BarcodeObject
    {
        private string pName;//name="BarcodeObject28" Left="227.11" Top="90" Width="30" Height="20" 
        private float pLeft;
        private float pTop;
        private float pWidth;
        private float pHeight;
        private string pText;
        private string pFont;
        private string pShowText;
        private string pAutoSize;
        private string pExpression;
        private string pNewExpression;
        private string pDataColumn;//DataColumn="Data.zk" 
        private string pZoom;//Zoom="0.65"
        private string pBarcode;//Barcode="code128,[Data.zk],30,0.1667,3,0" 
        public bool IsDraw=true;
        [XmlAttribute]
        public string Name
        {
            set { pName = value; }
            get { return pName; }
        }
        [XmlAttribute]
        public float Left
        {
            set { pLeft = value; }
            get { return pLeft; }
        }
        [XmlAttribute]
        public float Top
        {
            set { pTop = value; }
            get { return pTop; }
        }
        [XmlAttribute]
        public float Width
        {
            set { pWidth = value; }
            get { return pWidth; }
        }
        [XmlAttribute]
        public float Height
        {
            set { pHeight = value; }
            get { return pHeight; }
        }
        [XmlAttribute]
        public string Text
        {
            set { pText = value; }
            get { return pText; }
        }
        [XmlAttribute]
        public string Font
        {
            set { pFont = value; }
            get { return pFont; }
        }
        [XmlAttribute]
        public string ShowText
        {
            set { pShowText = value; }
            get { return pShowText; }
        }
        [XmlAttribute]
        public string AutoSize
        {
            set { pAutoSize = value; }
            get { return pAutoSize; }
        }
        [XmlAttribute]
        public string Expression
        {
            set { pExpression = value; }
            get { return pExpression; }
        }
            /// <summary>
            /// Lacks XmlAttribute, so it is serialized as a child element when set.
            /// </summary>
            public string NewExpression
            {
                set { pNewExpression = value; }
                get { return pNewExpression; }
            }
        [XmlAttribute]
        public string DataColumn
        {
            set { pDataColumn = value; }
            get { return pDataColumn; }
        }
     
        [XmlAttribute]
        public string Zoom
        {
            set { pZoom = value; }
            get { return pZoom; }
        }
        [XmlAttribute]
        public string Barcode
        {
            set { pBarcode = value; }
            get { return pBarcode; }
        }

    }
}

namespace DataModel.Template
{
    /// <summary>
    /// Template column description. Every member, including Sort, Need and DataType, is a string
    /// attribute. Any ordering or numeric meaning has to be parsed by whoever reads it.
    /// </summary>
    public class DataColumn
    {
        private string pID;
        private string pSort;
        private string pName;
        private string pCaption;
        private string pPath;
        private string pAttrName;
        private string pNeed;
        private string pDataType;

        private string pDesc;

         [XmlAttribute]
        public string ID
        {
             set { pID = value; }
             get { return pID; }
        }
         [XmlAttribute]
         public string Sort
         {
             set { pSort = value; }
             get { return pSort; }
         }
         [XmlAttribute]
         public string Name
         {
             set { pName = value; }
             get { return pName; }
         }
         [XmlAttribute]
         public string Caption
         {
             set { pCaption = value; }
             get { return pCaption; }
         }
         [XmlAttribute]
         public string Path
         {
             set { pPath = value; }
             get { return pPath; }
         }
         [XmlAttribute]
         public string AttrName
         {
             set { pAttrName = value; }
             get { return pAttrName; }
         }
         [XmlAttribute]
         public string Need
         {
             set { pNeed = value; }
             get { return pNeed; }
         }
         [XmlAttribute]
         public string DataType
         {
             set { pDataType = value; }
             get { return pDataType; }
         }
         [XmlAttribute]
         public string Desc
         {
             set { pDesc = value; }
             get { return pDesc; }
         }

    }

}
namespace DataModel.NCSetting
{
    /// <summary>
    /// An ID and Value attribute pair, both kept as strings.
    /// </summary>
    public class Command
    {
        private string pID;
        private string pValue;
        [XmlAttribute]
        public string ID
        {
            set { pID = value; }
            get { return pID; }
        }
        [XmlAttribute]
        public string Value
        {
            set { pValue = value; }
            get { return pValue; }
        }
    }
}
