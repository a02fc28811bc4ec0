/*
 * Imports house layouts from three sources into a Scene: the CXF text format, an XML format read
 * through Common_XMLHelper, and a string built by the native housedll.dll from a file path. Each
 * reader parses its source into one OldObject of walls, doors, windows, balconies and ceilings,
 * with lengths scaled and Y often negated. Every reader then hands that object to DisPoseData,
 * which stores it on the scene and runs the scene's "ReadOldFile" command once for each kind of
 * element present. m_sence must be set before DisPoseData runs: Read_AutoHouse sets it itself, but
 * ReadFile and the 3WJ path expect the caller to have set it.
 */
using System;
using PrisaRel;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.IO;
using ElteRel;
using System.Text;

namespace ScenseBase
{
    public class ReadOldFile
    {
        /// <summary>
        /// Native entry that reads the file at path with the given scale and writes records into
        /// retVal. Dis_AutoHouse parses that text. The bool it returns is not checked by
        /// Read_AutoHouse.
        /// </summary>
        [DllImport("housedll.dll", EntryPoint = "HouseData")]
        public static extern bool HouseData(string path, float scal, StringBuilder retVal);

        /// <summary>
        /// Native entry that writes a ';'-separated "start point; end point; length" string into
        /// strData. Read_HouseImgRuleData splits that string.
        /// </summary>
        [DllImport("housedll.dll", EntryPoint = "PreHouseData")]
        public static extern bool PreHouseData(string path, StringBuilder strData);

        /// <summary>
        /// Target scene for every import. DisPoseData, ReadOld_TxtContent, SetGround and the
        /// door-ID step in Comp_3WJ_DoowWin all read it, so it must be assigned before those run.
        /// </summary>
        public Scene m_sence { get; set; }

        /// <summary>
        /// 读取文件 Txt 3WJ
        /// </summary>
        /// <param name="Path"></param>
        public bool ReadFile(string Path,Old_DataSours_TP tp, string otherdt = "")
        {
            // Any type other than the two handled here returns false without reading the file.
            if (tp == Old_DataSours_TP.CXF旧文件)
            {
                // Reset so text from an earlier call on this instance is not carried over.
                Context = "";
                // Reads with the system's default ANSI code page, so files saved in another
                // encoding may decode wrongly.
                using (StreamReader sr = new StreamReader(Path, System.Text.Encoding.Default))
                {
                    string text;
                    while ((text = sr.ReadLine()) != null)
                    {
                        // Lines are joined with no separator. A record that spans a line break is
                        // rejoined, and newlines never reach the parser.
                        Context += text;
                    }
                }

                // Only the part before the first "|||" is parsed. Any later sections are dropped.
                var txtcontext = Context.Split(new string[] { "|||" }, StringSplitOptions.None);

                string sectionData = txtcontext[0];
                return ReadOld_TxtContent(sectionData);
            }
            else if (tp == Old_DataSours_TP.三维家文件)
            {
                // otherdt is passed as the version string that each part's CXMTVersion must equal.
                return Read3WJ_TxtContext(Path, otherdt);
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Returns true only when the native output has at least three ';' fields. On any failure
        /// the out values stay (0,0), (0,0) and 0.
        /// </summary>
        public static bool Read_HouseImgRuleData(string filePath, out PointF startPT, out PointF endPT, out float length)
        {
            startPT = new PointH(0, 0);
            endPT = new PointH(0, 0);
            length = 0;

            try
            {
                // The native side writes into this buffer, so its capacity (1,000,000 chars)
                // limits how much text can come back.
                StringBuilder receive = new StringBuilder(1000000);
                PreHouseData(filePath, receive);
                string RuleData = receive.ToString();
                var datas = RuleData.Split(new char[] { ';' });
                if (datas.Length > 2)
                {
                    // Field 0 is the start point "x,y", field 1 the end point, and field 2 the
                    // length. Further fields are ignored.
                    startPT = GetPointF(datas[0]);
                    endPT = GetPointF(datas[1]);
                    length = GetFloat(datas[2]);
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
            }

            return false;
        }

        /// <summary>
        /// Sets m_sence before anything else, because Dis_AutoHouse reads the wall height from it
        /// and DisPoseData writes into it. Returns true only when the native call produced
        /// non-empty text and parsing did not throw.
        /// </summary>
        public bool Read_AutoHouse(Scene scene, string filePath, float scale, System.Drawing.PointF backSize)
        {
            bool isRunSucess = false;
            m_sence = scene;
            StringBuilder receive = new StringBuilder(1000000);

            try
            {
                HouseData(filePath, scale, receive);
                string RuleData = receive.ToString();
                // An empty result means nothing was recognised, so the scene is left untouched and
                // false is returned.
                if (RuleData != "")
                {
                    Dis_AutoHouse(RuleData, backSize);
                    isRunSucess = true;
                }
            }
            catch (Exception)
            {
            }

            return isRunSucess;
        }

        /// <summary>
        /// Records are separated by '!' and fields by ';'. The fields are thickness, point 1 "x,y",
        /// point 2 "x,y", a kind code and, for swing doors, a side flag. Kind 0 is a wall, 1 a 平开门,
        /// 4 a 双开门, 2 a 平开窗 and 3 a 推拉门; any other code is skipped.
        /// </summary>
        public void Dis_AutoHouse(string data, PointF backSize)
        {
            // Offset that moves native coordinates by half the background size. For example,
            // backSize (2000,1000) turns point (1500,600) into (500,100).
            PointF secen = new PointF(-backSize.X / 2, -backSize.Y / 2);
            OldObject oldobjectdata = new OldObject(Old_DataSours_TP.自动识别户型);
            var datas = data.Split(new char[] { '!' });
            foreach (var item in datas)
            {
                var itemdt = item.Split(new char[] { ';' });
                // Records with three or fewer fields are skipped, which includes the empty piece
                // after a trailing '!'.
                if (itemdt.Length > 3)
                {
                    var thickness = GetFloat(itemdt[0]);
                    var pt1 = GetPointF(itemdt[1]);
                    var pt2 = GetPointF(itemdt[2]);
                    pt1 = this.GetPointF(pt1, secen);
                    pt2 = this.GetPointF(pt2, secen);

                    if (itemdt[3] == "0")
                    {
                        // 墙体
                        OldWallDT wall = new OldWallDT();
                        // Walls take the scene's current wall height, because the native record
                        // carries only thickness.
                        wall.WallHeight = m_sence.N_Paramets.N_WallHeight;
                        wall.WallWidth = thickness;
                        wall.StartPT = pt1;
                        wall.EndtPT = pt2;
                        oldobjectdata.Walls.Add(wall);
                    }
                    else if (itemdt[3] == "1")
                    {
                        // 平开门
                        var leth = CalTool.GetLineLength(pt1, pt2);
                        PointF centerpt = CalTool.Get2PointCenter(pt1, pt2);

                        if (itemdt[4] == "1")
                        {
                            // The door centre is pushed 300 across the opening. When the segment
                            // is more vertical than horizontal, X moves; otherwise Y moves. For
                            // example, pt1 (0,0) and pt2 (0,900) give centre (0,450), and with
                            // flag "1" the centre becomes (300,450).
                            if (Math.Abs(pt2.Y - pt1.Y) > Math.Abs(pt2.X - pt1.X))
                            {
                                centerpt.X = Convert.ToSingle(centerpt.X + 300);
                            }
                            else
                            {
                                centerpt.Y = Convert.ToSingle(centerpt.Y + 300);
                            }
                        }
                        else
                        {
                            if (Math.Abs(pt2.Y - pt1.Y) > Math.Abs(pt2.X - pt1.X))
                            {
                                centerpt.X = Convert.ToSingle(centerpt.X - 300);
                            }
                            else
                            {
                                centerpt.Y = Convert.ToSingle(centerpt.Y - 300);
                            }
                        }

                        OldDoorDT door = new OldDoorDT();
                        door.DoorName = "平开门";
                        // Width and Length both equal the opening length, so a 900-long opening
                        // gives a 900 by 900 door.
                        door.Width = Convert.ToSingle(leth);
                        door.Length = Convert.ToSingle(leth);
                        door.CenterPT = centerpt;
                        door.Angle = 0;
                        door.ClassName = "";
                        oldobjectdata.Doors.Add(door);
                    }
                    else if (itemdt[3] == "4")
                    {
                        // 双开门
                        var leth = CalTool.GetLineLength(pt1, pt2);
                        PointF centerpt = CalTool.Get2PointCenter(pt1, pt2);

                        if (itemdt[4] == "1")
                        {
                            // Same rule as the single door, with an offset of 200 instead of 300.
                            if (Math.Abs(pt2.Y - pt1.Y) > Math.Abs(pt2.X - pt1.X))
                            {
                                centerpt.X = Convert.ToSingle(centerpt.X + 200);
                            }
                            else
                            {
                                centerpt.Y = Convert.ToSingle(centerpt.Y + 200);
                            }
                        }
                        else
                        {
                            if (Math.Abs(pt2.Y - pt1.Y) > Math.Abs(pt2.X - pt1.X))
                            {
                                centerpt.X = Convert.ToSingle(centerpt.X - 200);
                            }
                            else
                            {
                                centerpt.Y = Convert.ToSingle(centerpt.Y - 200);
                            }
                        }

                        OldDoorDT door = new OldDoorDT();
                        door.DoorName = "双开门";
                        door.Width = Convert.ToSingle(leth);
                        // Length is half the opening length. For example, a 1600 opening gives
                        // Width 1600 and Length 800.
                        door.Length = Convert.ToSingle(leth / 2);
                        door.CenterPT = centerpt;
                        door.Angle = 0;
                        door.ClassName = "";
                        oldobjectdata.Doors.Add(door);
                    }
                    else if (itemdt[3] == "2")
                    {
                        // 平开窗
                        var leth = CalTool.GetLineLength(pt1, pt2);
                        PointF centerpt = CalTool.Get2PointCenter(pt1, pt2);

                        OldWindowDT Window = new OldWindowDT();
                        Window.WindowName = "平开窗";
                        Window.Width = Convert.ToSingle(leth);
                        // A window's depth is the record's thickness, not its opening length.
                        Window.Length = thickness;
                        Window.CenterPT = centerpt;
                        Window.Angle = 0;
                        Window.ClassName = "";
                        oldobjectdata.Windows.Add(Window);
                    }
                    else if (itemdt[3] == "3")
                    {
                        // 推拉门
                        var leth = CalTool.GetLineLength(pt1, pt2);
                        PointF centerpt = CalTool.Get2PointCenter(pt1, pt2);

                        OldDoorDT door = new OldDoorDT();
                        door.DoorName = "推拉门";
                        door.Width = Convert.ToSingle(leth);
                        // A sliding door uses thickness as depth and keeps the segment midpoint as
                        // its centre with no offset.
                        door.Length = thickness;
                        door.CenterPT = centerpt;
                        door.Angle = 0;
                        door.ClassName = "";
                        oldobjectdata.Doors.Add(door);
                    }
                }
            }

            // The object is sent to the scene even when no record matched, in which case only the
            // reset and redraw part of DisPoseData has any effect.
            DisPoseData(oldobjectdata);
        }

        /// <summary>
        /// Parses "x,y" with float.Parse under the current culture. A string with fewer than two
        /// comma parts yields (0,0), and a non-numeric part throws.
        /// </summary>
        public static PointF GetPointF(string calPT)
        {
            PointF re = new PointF();
            var cal = calPT.Split(new char[] { ',' });
            if (cal.Length > 1)
            {
                re.X = float.Parse(cal[0]);
                re.Y = float.Parse(cal[1]);
            }

            return re;
        }

        /// <summary>
        /// Returns the component-wise sum. Dis_AutoHouse uses it to apply the background offset.
        /// </summary>
        public PointF GetPointF(PointF cal1, PointF cal2)
        {
            return new PointF()
            {
                X = Convert.ToSingle(cal1.X + cal2.X),
                Y = Convert.ToSingle(cal1.Y + cal2.Y)
            };
        }

        /// <summary>
        /// Throws on empty or non-numeric text. Callers rely on their own catch blocks.
        /// </summary>
        public static float GetFloat(string calDT)
        {

            return float.Parse(calDT);
        }

        /// <summary>
        /// The version check runs first, because Dis_3WJ_Compose both checks versions and collects
        /// CabinetLayout data. Walls and in-wall items are read only when every checked part
        /// matches. If the file has no CabinetLayout parts, isVersionEqu stays false and the
        /// version message is shown.
        /// </summary>
        public bool Read3WJ_TxtContext(string Path, string version)
        {
            OldObject oldobjectdata = new OldObject(Old_DataSours_TP.三维家文件);
            oldobjectdata.Version = version;
            Common_XMLHelper xmlhp = new Common_XMLHelper(Path);
            var isVersionEqu = false;
            // Compose fills oldobjectdata's door, window and balcony lists from doorWindow
            // layouts. Dis_3WJ_DoorWinBal later appends to those same lists.
            oldobjectdata = Dis_3WJ_Compose(xmlhp, oldobjectdata, ref isVersionEqu);

            if (isVersionEqu)
            {
                oldobjectdata = Dis_3WJ_Wall(xmlhp, oldobjectdata);
                oldobjectdata = Dis_3WJ_DoorWinBal(xmlhp, oldobjectdata);
                DisPoseData(oldobjectdata);
            }
            else
            {
                // On a mismatch nothing reaches the scene and false is returned.
                MessageBox.Show("导入文件版本与软件版本不相同");
            }

            return isVersionEqu;
        }

        /// <summary>
        /// 解析 3wj XMl 门窗飘窗
        /// </summary>
        /// <param name="_xml"></param>
        /// <param name="oldobjectdata"></param>
        /// <returns></returns>
        public OldObject Dis_3WJ_DoorWinBal(Common_XMLHelper _xml, OldObject oldobjectdata)
        {
            // Each InWallData node becomes one element chosen by its Type attribute. The
            // comparison is case-sensitive, and any type other than "DOOR" or "Window", including
            // a missing one, becomes a balcony.
            XmlNodeList dwblist = _xml.Select_All_XmlNode_ByName("InWallData");
            foreach (XmlNode item in dwblist)
            {
                var dwbtp = Common_XMLHelper.Select_XMLNode_Value_ByAttribute(item, "Type", ""); ;

                float Px = new float();
                _xml.Select_XMLNode_Value_ByAttribute_ToFloat(item, "PosX", out Px);
                float Py = new float();
                _xml.Select_XMLNode_Value_ByAttribute_ToFloat(item, "PosY", out Py);
                float Length = new float();
                _xml.Select_XMLNode_Value_ByAttribute_ToFloat(item, "Length", out Length);
                float Width = new float();
                _xml.Select_XMLNode_Value_ByAttribute_ToFloat(item, "Width", out Width);
                float Height = new float();
                _xml.Select_XMLNode_Value_ByAttribute_ToFloat(item, "Height", out Height);
                float RZ = new float();
                _xml.Select_XMLNode_Value_ByAttribute_ToFloat(item, "RotateZ", out RZ);

                if (dwbtp == "DOOR")
                {
                    var door = new OldDoorDT();
                    door.DoorName = "平开门";
                    door.Width = Length;
                    door.Height = (Height);
                    door.Length = Length;
                    // Y is negated to convert file coordinates into scene coordinates. The same
                    // flip is used for walls and for Compose parts.
                    door.CenterPT = new PointF(Px, -Py);
                    door.Angle = Convert.ToSingle(RZ);
                    door.ClassName = "";
                    oldobjectdata.Doors.Add(door);
                }
                else if (dwbtp == "Window")
                {
                    var wind = new OldWindowDT();
                    wind.WindowName = "平开窗";
                    wind.Width = (Length);
                    wind.Height = (Height);
                    // For windows and balconies, the node's Width becomes depth (Length) and its
                    // Length becomes opening width. Doors use Length for both.
                    wind.Length = (Width);
                    wind.CenterPT = new PointF(Px, -Py);
                    wind.Angle = Convert.ToSingle(RZ);
                    wind.ClassName = "";
                    oldobjectdata.Windows.Add(wind);
                }
                else
                {
                    var blcg = new OldBalconyDT();
                    blcg.BalconyName = "阳台";
                    blcg.Width = (Length);
                    blcg.Height = (Height);
                    blcg.Length = (Width);
                    blcg.CenterPT = new PointF(Px, -Py);
                    blcg.Angle = Convert.ToSingle(RZ);
                    blcg.ClassName = "";
                    oldobjectdata.Balconys.Add(blcg);
                }
            }

            return oldobjectdata;
        }

        /// <summary>
        /// 解析3wj XML 墙体
        /// </summary>
        /// <param name="_xml"></param>
        /// <param name="oldobjectdata"></param>
        /// <returns></returns>
        public OldObject Dis_3WJ_Wall(Common_XMLHelper _xml, OldObject oldobjectdata)
        {
            XmlNodeList WallList = _xml.Select_All_XmlNode_ByName("WallData");
            // Clears any walls already in the list, so only the WallData nodes of this file
            // remain.
            oldobjectdata.Walls.Clear();
            foreach (XmlNode item in WallList)
            {
                float ReStartX = new float();
                _xml.Select_XMLNode_Value_ByAttribute_ToFloat(item, "StartX", out ReStartX);
                float ReStartY = new float();
                _xml.Select_XMLNode_Value_ByAttribute_ToFloat(item, "StartY", out ReStartY);
                float ReEndX = new float();
                _xml.Select_XMLNode_Value_ByAttribute_ToFloat(item, "EndX", out ReEndX);
                float ReEndY = new float();
                _xml.Select_XMLNode_Value_ByAttribute_ToFloat(item, "EndY", out ReEndY);
                float ReThickness = new float();
                _xml.Select_XMLNode_Value_ByAttribute_ToFloat(item, "Thickness", out ReThickness);
                float ReHeight = new float();
                _xml.Select_XMLNode_Value_ByAttribute_ToFloat(item, "Height", out ReHeight);

                var wall = new OldWallDT();
                wall.WallHeight = (ReHeight);
                wall.WallWidth = (ReThickness);
                // Start and end points are taken as given, with Y negated. Thickness and height
                // come straight from the node without scaling.
                wall.StartPT = new PointF(ReStartX, -ReStartY);
                wall.EndtPT = new PointF(ReEndX, -ReEndY);
                oldobjectdata.Walls.Add(wall);
            }

            return oldobjectdata;
        }

        /// <summary>
        /// Walks CabinetLayout nodes in order and stops at the first one whose parts fail the
        /// version check. versionSame reflects the last layout examined. A layout with no parts
        /// leaves it unchanged from the previous layout.
        /// </summary>
        public OldObject Dis_3WJ_Compose(Common_XMLHelper _xml, OldObject oldobjectdata, ref bool versionSame)
        {
            XmlNodeList cabinels = _xml.Select_All_XmlNode_ByName("CabinetLayout");
            foreach (XmlNode item in cabinels)
            {
                var cabiTP = Common_XMLHelper.Select_XMLNode_Value_ByAttribute(item, "type", "");
                oldobjectdata = Comp_3WJ_DoowWin(_xml, item, oldobjectdata, cabiTP, ref versionSame);
                if (versionSame)
                {
                    // Storing OuterXml after Comp_3WJ_DoowWin has run means the saved XML already
                    // carries the id attributes written onto door parts. DisPoseData later passes
                    // this XML to SetHouseOtherData.
                    OtherClass otherClass = new OtherClass();
                    otherClass.ClassName = "svjCabData";
                    otherClass.InnetXML = item.OuterXml;
                    oldobjectdata.OtherClassType.Add(otherClass);
                }
                else
                {
                    break;
                }
            }

            return oldobjectdata;
        }

        /// <summary>
        /// Every part's Values child must have a CXMTVersion equal to oldobjectdata.Version. The
        /// first mismatch sets versionsame false and stops the loop. Geometry is read only when the
        /// layout type is "doorWindow", but matching parts of other layouts still set versionsame
        /// true.
        /// </summary>
        public OldObject Comp_3WJ_DoowWin(Common_XMLHelper _xml, XmlNode item, OldObject oldobjectdata, string cabiTP, ref bool versionsame)
        {
            var partItems = Common_XMLHelper.Select_Element_ChildXmlNode_ByName(item, "Part");

            foreach (XmlNode part in partItems)
            {
                var ptType = Common_XMLHelper.Select_XMLNode_Value_ByAttribute(part, "type", "");

                var partValues = Common_XMLHelper.Select_Sign_Element_XmlNode_ByName(part, "Values");

                var CXMTVersion = Common_XMLHelper.Select_XMLNode_Value_ByAttribute(partValues, "CXMTVersion", "");
                if (CXMTVersion == oldobjectdata.Version)
                {
                    if (cabiTP == "doorWindow")
                    {
                        var Px = new float();
                        _xml.Select_XMLNode_Value_ByAttribute_ToFloat(partValues, "PX", out Px);
                        var Py = new float();
                        _xml.Select_XMLNode_Value_ByAttribute_ToFloat(partValues, "PY", out Py);
                        var Pz = new float();
                        _xml.Select_XMLNode_Value_ByAttribute_ToFloat(partValues, "PZ", out Pz);
                        var D = new float();
                        _xml.Select_XMLNode_Value_ByAttribute_ToFloat(partValues, "D", out D);
                        var W = new float();
                        _xml.Select_XMLNode_Value_ByAttribute_ToFloat(partValues, "W", out W);
                        var H = new float();
                        _xml.Select_XMLNode_Value_ByAttribute_ToFloat(partValues, "H", out H);
                        var RZ = new float();
                        _xml.Select_XMLNode_Value_ByAttribute_ToFloat(partValues, "RZ", out RZ);

                        // Y is negated to match the scene's axis, as in the other 3WJ readers.
                        var diaspt = new PointF(Px, -Py);
                        if (ptType == "DoubleDoor" || ptType == "SingleDoor" || ptType == "DoorHole" || ptType == "SafetyDoor")
                        {
                            var door = new OldDoorDT();
                            door.DoorName = "开口";
                            door.Width = W;
                            door.Height = H;
                            door.Length = D;
                            door.CenterPT = diaspt;
                            door.Angle = Convert.ToSingle(0);
                            door.Frame_Has = 0;

                            // Each door opening gets a fresh scene ID, which is written back as an
                            // "id" attribute on the source part element. This links the stored
                            // cabinet XML to the created door, and it needs m_sence to be set.
                            door.wdoorid = m_sence.getNewID();
                            var doorelement = (XmlElement)part;
                            doorelement.SetAttribute("id", door.wdoorid.ToString());

                            door.ClassName = "";
                            oldobjectdata.Doors.Add(door);
                        }
                        else if (ptType == "BayWindow")
                        {
                            var wind = new OldWindowDT();
                            wind.WindowName = "飘窗";
                            wind.Width = W;
                            wind.Height = H;
                            // Bay windows use W for both width and depth. D is read but not used
                            // here.
                            wind.Length = W;
                            wind.CenterPT = diaspt;
                            wind.Angle = Convert.ToSingle(0);
                            wind.ClassName = "";
                            oldobjectdata.Windows.Add(wind);
                        }
                        else if (ptType == "Balcony")
                        {
                            var wind = new OldBalconyDT();
                            wind.BalconyName = "阳台";
                            wind.Width = W;
                            wind.Height = H;
                            wind.Length = D;
                            wind.CenterPT = diaspt;
                            wind.Angle = Convert.ToSingle(0);
                            oldobjectdata.Balconys.Add(wind);
                        }
                    }
                    // versionsame is set true for every matching part, whether or not its layout
                    // type or part type produced an element.
                    versionsame = true;
                }
                else
                {
                    versionsame = false;
                    break;
                }
            }

            return oldobjectdata;
        }

        #region 解析旧3D版文本
        /// <summary>
        /// ///////////////////////////////////////////读取文本/////////////////////////////////////
        /// </summary>
        /// <param name="data2D"></param>
        public bool ReadOld_TxtContent(string data2D)
        {
            // Old walls on the scene are cleared even when data2D is blank and nothing is
            // imported.
            m_sence.YYF_OldWalls.Clear();

            if (!string.IsNullOrWhiteSpace(data2D))
            {

                // 解析墙线数据

                var datas = data2D.Split(new char[] { '!' });

                // The scale is the value after '=' in the first '&' field of the first record. For
                // example, "k=10&..." gives calsc 10. A missing '=' or a non-numeric value throws
                // here, outside any catch, so the exception leaves ReadFile.
                var calsc = Convert.ToSingle(datas[0].Split(new char[] { '&' })[0].Split(new char[] { '=' })[1]); // 2D 缩放比例

                OldObject oldobjectdata = new OldObject(Old_DataSours_TP.CXF旧文件);
                List<OldWallDT> walldata = new List<OldWallDT>();
                List<OldDoorDT> doordata = new List<OldDoorDT>();
                List<OldWindowDT> windowdata = new List<OldWindowDT>();
                List<OldBalconyDT> balcondata = new List<OldBalconyDT>();
                List<OldModelDT> modeldata = new List<OldModelDT>();
                List<OldComposeGroupDT> composegroupdata = new List<OldComposeGroupDT>();
                List<OldSuspendedCeilingDT> suspendedCeilingData = new List<OldSuspendedCeilingDT>();
                // The lists are assigned to the object before the loop and then filled through the
                // local variables.
                oldobjectdata.Walls = walldata;
                oldobjectdata.Doors = doordata;
                oldobjectdata.Windows = windowdata;
                oldobjectdata.Balconys = balcondata;
                oldobjectdata.Models = modeldata;
                oldobjectdata.ComposeGroups = composegroupdata;
                oldobjectdata.SuspendedCeiling = suspendedCeilingData;

                foreach (var data in datas)
                {
                    // Any exception in one record drops only that record, so a bad record cannot
                    // stop the import.
                    try
                    {
                        var objname = "";
                        var objUuID = "";
                        var objinfo = "";
                        var typename = "";
                        float length = 0;
                        float width = 0;
                        float zpos = 0;
                        float rotAngle = 0;
                        float xpos = 0;
                        float ypos = 0;
                        // This default is always replaced a few lines below by calsc * length.
                        float thickness = 30f;//墙体厚度
                        // Used when the record has no zheight field.
                        float wallHeight = 3000f;
                        int flip = 0;
                        PointH CenterPT = new PointH();

                        #region 解析获取基础小数据数据
                        var keyarr = data.Split(new char[] { '&' });
                        // Records with five or fewer '&' fields are skipped. This may also skip
                        // the scale record.
                        if (keyarr.Length <= 5)
                        {
                            continue;
                        }

                        this.SplicString<string>(keyarr, "name", '=', ref objname); //构建名称
                        var names = objname.Split(new char[] { '#' });
                        // The ID is the part of the name before the first '#', with trailing
                        // underscores removed. For example, "abc__#12" gives "abc".
                        objUuID = names[0];
                        objUuID = objUuID.TrimEnd('_');
                        this.SplicString<float>(keyarr, "xpos", '=', ref xpos); //xpos
                        this.SplicString<float>(keyarr, "ypos", '=', ref ypos); //ypos
                        this.SplicString<float>(keyarr, "zpos", '=', ref zpos); //zpos
                        this.SplicString<float>(keyarr, "rot", '=', ref rotAngle); //Angle
                        this.SplicString<float>(keyarr, "length", '=', ref length); //length
                        this.SplicString<float>(keyarr, "width", '=', ref width); //width
                        this.SplicString<float>(keyarr, "zheight", '=', ref wallHeight); //wallhieght
                        this.SplicString<int>(keyarr, "flip", '=', ref flip); //翻转
                        // The first field containing "info" is split on ',' to find PSTypeName,
                        // which can turn a record into a window.
                        objinfo = keyarr.Where(x => x.Contains("info")).FirstOrDefault();//info
                        if (!string.IsNullOrWhiteSpace(objinfo))
                        {
                            var others = objinfo.Split(',');
                            this.SplicString<string>(others, "PSTypeName", '=', ref typename);
                        }
                        // The file's length field is the thickness or depth. With calsc 10 and
                        // length 24, thickness is 240. Width and centre are scaled the same way.
                        thickness = calsc * length; //墙体厚度
                        width = calsc * width;
                        //计算2D中心点
                        CenterPT.X = calsc * xpos; //基础数据
                        CenterPT.Y = calsc * ypos;
                        #endregion

                        #region 解析结构
                        #region 墙体
                        if (objname.Contains("自由墙"))
                        {
                            // The wall runs from the centre half the width along rotAngle to half
                            // the width in the opposite direction. For example, centre (0,0),
                            // width 1000 and angle 0 give about (500,0) to (-500,0).
                            var pszStart = CalTool.Cal_PointByAngAndLenth(CenterPT, width / 2, rotAngle);
                            var pszEnd = CalTool.Cal_PointByAngAndLenth(CenterPT, width / 2, rotAngle - 180);
                            pszStart = new PointH(pszStart.X, pszStart.Y);
                            pszEnd = new PointH(pszEnd.X, pszEnd.Y);
                            var angle = Convert.ToSingle(Math.Round(rotAngle));

                            // For angles that round to ±90, end X is copied from start X so
                            // rounding in the angle step cannot tilt the wall. For 0 and 180, end
                            // Y is copied from start Y in the same way.
                            if (angle == 90 || angle == -90)
                            {
                                pszEnd.X = pszStart.X;
                            }

                            if (angle == 0 || angle == 180)
                            {
                                pszEnd.Y = pszStart.Y;
                            }

                            walldata.Add(new OldWallDT()
                            {
                                StartPT = pszStart,
                                EndtPT = pszEnd,
                                WallWidth = thickness,
                                WallHeight = wallHeight,
                                ClassName = objname
                            });
                        }
                        #endregion

                        #region 开孔
                        else if (objname.Contains("门") || objname.Contains("开口"))
                        {
                            // A door or opening is added only when its scaled depth is not zero.
                            if (thickness != 0)
                            {
                                doordata.Add(new OldDoorDT()
                                {
                                    DoorName = objUuID,
                                    CenterPT = CenterPT,
                                    Length = thickness,
                                    Width = width,//实际大小

                                    Height = wallHeight,
                                    Angle = rotAngle,
                                    ClassName = objname
                                });
                            }

                        }
                        #endregion

                        #region 窗户
                        else if (objname.Contains("窗") || objname.Contains("窗") || typename == "窗" || typename == "平开窗")
                        {
                            var openg = new OldWindowDT()
                            {
                                WindowName = objUuID,
                                CenterPT = CenterPT,
                                CenterZ = zpos,
                                Length = thickness,
                                Width = width,//实际大小 

                                Height = wallHeight,
                                Angle = rotAngle,
                                ClassName = objname
                            };
                            // When PSTypeName is 窗 or 平开窗, the window name is forced to 平开窗 so the
                            // window operate receives that type name instead of the record's ID.
                            if (typename == "平开窗" || typename == "窗")
                                openg.WindowName = "平开窗";
                            windowdata.Add(openg);
                        }

                        #endregion

                        #region 阳台
                        else if (objname.Contains("阳台"))
                        {
                            balcondata.Add(new OldBalconyDT()
                            {
                                BalconyName = objUuID,
                                CenterPT = CenterPT,
                                CenterZ = zpos,
                                Length = thickness,
                                Width = width,//实际大小 

                                Height = wallHeight,
                                Angle = rotAngle,
                                ClassName = objname
                            });
                        }
                        #endregion

                        #region 多义线
                        else if (objname.Contains("多义线") || objname.Contains("地面"))
                        {
                            List<PointF> points = new List<PointF>();
                            var plyData = "";
                            this.SplicString<string>(keyarr, "array", '=', ref plyData);
                            if (!string.IsNullOrWhiteSpace(plyData))
                            {
                                try
                                {
                                    // The array lists one absolute point, then an entry containing
                                    // "L" or "A", then offsets relative to that point. For
                                    // example, "10,20;L;5,0;5,5" with calsc 10 gives (100,200),
                                    // (150,200), (150,250). If no marker is found, or it is the
                                    // first entry, the index goes out of range and the inner catch
                                    // drops this record.
                                    List<string> phlst = plyData.Split(';').ToList();
                                    int indexLAST = phlst.FindIndex(x => x.Contains("L") || x.Contains("A"));

                                    var firstpoint = Splic_GetPointLoc(phlst[indexLAST - 1]);
                                    // Removes the absolute point and the marker so that only
                                    // offset entries remain in the loop.
                                    phlst.RemoveRange(indexLAST - 1, 2);
                                    firstpoint.X = Convert.ToSingle(Math.Floor(firstpoint.X * calsc));
                                    firstpoint.Y = Convert.ToSingle(Math.Floor(firstpoint.Y * calsc));
                                    List<PointF> pts = new List<PointF>();
                                    pts.Add(firstpoint);
                                    foreach (var pt in phlst)
                                    {
                                        var calpt = Splic_GetPointLoc(pt);
                                        var calptX = Convert.ToSingle(Math.Floor(calsc * calpt.X));
                                        var calptY = Convert.ToSingle(Math.Floor(calsc * calpt.Y));
                                        // Each offset is scaled and floored, then added to the
                                        // already floored first point. Offsets are relative to the
                                        // first point, not to the previous one.
                                        pts.Add(new PointF(firstpoint.X + calptX, firstpoint.Y + calptY));
                                    }
                                    // At least three points are needed to form an area. Shorter
                                    // lists are dropped.
                                    if (pts.Count > 2)
                                    {
                                        var sectfile = "";
                                        float sectw = 0;
                                        float secth = 0;
                                        this.SplicString<string>(keyarr, "sectfile", '=', ref sectfile);
                                        this.SplicString<float>(keyarr, "sectw", '=', ref sectw);
                                        this.SplicString<float>(keyarr, "secth", '=', ref secth);

                                        var ceil = new OldSuspendedCeilingDT()
                                        {
                                            CenterZ = zpos,//高度
                                            Height = wallHeight, //厚度
                                            PointArrea = pts,
                                            Sect = sectfile,
                                            SectWidth = sectw,
                                            SectHeight = secth,
                                            ClassName = objname
                                        };
                                        if (objUuID == "实多义线")
                                        {
                                            // The Type code depends on the exact ID. 实多义线 reads it
                                            // from the "type" field, 多义线 uses -1 and reads its
                                            // closed flag, and 地面 uses 4, which DisPoseData later
                                            // picks out for SetGround. Other IDs keep the default
                                            // Type.
                                            int type = 0;
                                            this.SplicString<int>(keyarr, "type", '=', ref type);
                                            ceil.Type = type;
                                        }
                                        else if (objUuID == "多义线")
                                        {
                                            this.SplicString<int>(keyarr, "closed", '=', ref ceil.IsClose);
                                            ceil.Type = -1;
                                        }
                                        else if (objUuID == "地面")
                                        {
                                            ceil.Type = 4;
                                        }


                                        suspendedCeilingData.Add(ceil);
                                    }
                                }
                                catch
                                {
                                }
                            }
                        }
                        #endregion

                        #region 圆形吊顶
                        else if (objname.Contains("圆形吊顶"))
                        {
                            var sectfile = "";
                            float sectw = 0;
                            float secth = 0;
                            this.SplicString<string>(keyarr, "sectfile", '=', ref sectfile);
                            this.SplicString<float>(keyarr, "sectw", '=', ref sectw);
                            this.SplicString<float>(keyarr, "secth", '=', ref secth);

                            var ceil = new OldSuspendedCeilingDT
                            {
                                CenterZ = zpos,
                                Height = wallHeight,
                                Sect = sectfile,
                                SectWidth = sectw,
                                SectHeight = secth,
                                ClassName = objname,
                                IsArc = true
                            };
                            this.SplicString<float>(keyarr, "type", '=', ref ceil.R);
                            // A circular ceiling stores only its centre in PointArrea, with the
                            // radius in R.
                            ceil.PointArrea = new List<PointF>() { CenterPT };

                            // The value after "radius" is scaled by calsc. For example, radius 50
                            // at calsc 10 gives R 500.
                            this.SplicString<float>(keyarr, "radius", '=', ref ceil.R);
                            this.SplicString<int>(keyarr, "type", '=', ref ceil.Type);

                            ceil.R = ceil.R * calsc;
                            suspendedCeilingData.Add(ceil);
                        }
                        #endregion
                        #endregion
                    }
                    catch (Exception)
                    {
                    }
                }

                DisPoseData(oldobjectdata);
                return true;
            }

            return false;
        }
        #endregion

        #region 解析结果
        /// <summary>
        /// Publishes obj on the scene as YYF_OldObjData, then for each non-empty list selects an
        /// operate and runs "ReadOldFile". Walls run first and set the scene's wall thickness and
        /// height from the first wall. The operates presumably read YYF_OldObjData. The function
        /// always ends by resetting XLine and YLine, recalculating areas, finishing and drawing.
        /// </summary>
        public void DisPoseData(OldObject obj)
        {
            // Pumps pending Windows messages so the UI updates between import steps.
            Application.DoEvents();
            m_sence.YYF_OldObjData = obj;

            if (obj.Walls != null && obj.Walls.Count > 0)
            {
                m_sence.setcuroperate("WallOperate");
                m_sence.ActCommand("ReadOldFile");
                // Thickness and height of the first wall become the scene defaults for all later
                // work.
                m_sence.N_Paramets.N_WallThickness = obj.Walls[0].WallWidth;
                m_sence.N_Paramets.N_WallHeight = obj.Walls[0].WallHeight;
                m_sence.Set_Parameters(false, false);
            }
            if (obj.Doors != null && obj.Doors.Count > 0)
            {
                Application.DoEvents();
                m_sence.setcuroperate("DoorOperate");
                m_sence.ActCommand("ReadOldFile");

            }

            if (obj.Windows != null && obj.Windows.Count > 0)
            {
                m_sence.setcuroperate("windowoperate");
                m_sence.ActCommand("ReadOldFile");
            }

            if (obj.Balconys != null && obj.Balconys.Count > 0)
            {
                m_sence.setcuroperate("BalconyOpreate");
                m_sence.ActCommand("ReadOldFile");
            }

            if (obj.SuspendedCeiling != null && obj.SuspendedCeiling.Count > 0)
            {
                // A non-empty ceiling list runs four operates in this order, each of which may
                // take the elements it handles.
                m_sence.setcuroperate("DecorativeRibOperate");
                m_sence.ActCommand("ReadOldFile");

                m_sence.setcuroperate("SuspendedCeilingOperate");
                m_sence.ActCommand("ReadOldFile");
                m_sence.setcuroperate("CeilingHoleOperate");
                m_sence.ActCommand("ReadOldFile");

                m_sence.setcuroperate("PlatformOperate");
                m_sence.ActCommand("ReadOldFile");

                // Ground assignment runs after the ceiling operates have run and after walls were
                // built earlier, because it looks up rooms through the current house.
                var listf = obj.SuspendedCeiling.FindAll(x => x.Type == 4);
                if (listf.Count > 0)
                {
                    SetGround(listf);
                }
            }

            if (obj.ComposeGroups != null && obj.ComposeGroups.Count > 0)
            {
                m_sence.setcuroperate("ComposeGroupOperate");
                m_sence.ActCommand("ReadOldFile");
            }
            if (obj.OtherClassType != null)
            {
                // Each OtherClassType entry becomes an <object class="..."> element under a
                // temporary root. Only the root's inner XML, the list of object elements, is
                // passed to the scene.
                var baseXML = new XmlDocument();
                var m_SVJRoot = baseXML.CreateElement("baseobj", "");
                baseXML.AppendChild(m_SVJRoot);

                foreach (var item in obj.OtherClassType)
                {
                    var m_SVJ = baseXML.CreateElement("object", "");
                    m_SVJ.SetAttribute("class", item.ClassName);

                    // Setting InnerXml parses the stored text, so malformed XML throws here.
                    m_SVJ.InnerXml = item.InnetXML;

                    m_SVJRoot.AppendChild(m_SVJ);
                }

                m_sence.SetHouseOtherData(m_SVJRoot.InnerXml);
            }


            m_sence.XLine = 0;
            m_sence.YLine = 0;
            Application.DoEvents();
            m_sence.New_ReCallAreals();
            m_sence.finshEnd();
            m_sence.draw();
        }

        /// <summary>
        /// For each ground polygon, finds one point inside it and tags the room containing that
        /// point with the polygon's name and the room height. Polygons with fewer than two distinct
        /// X or Y values find no point and are skipped.
        /// </summary>
        private void SetGround(List<OldSuspendedCeilingDT> oldRooms)
        {
            foreach (var orm in oldRooms)
            {
                // 获取多义线的取大最小XY值
                List<float> X = new List<float>();
                List<float> Y = new List<float>();
                orm.PointArrea.ForEach(x =>
                {
                    X.Add(x.X);
                    Y.Add(x.Y);
                });
                // The distinct sorted coordinates form a grid. Midpoints of adjacent values are
                // tested so that the sample lies inside a grid cell rather than on an edge. For
                // example, square (0,0) to (100,100) gives X1 [0,100] and Y1 [0,100], and the test
                // point is (50,50).
                var X1 = X.Distinct().ToList(); X1.Sort();
                var Y1 = Y.Distinct().ToList(); Y1.Sort();

                System.Drawing.Drawing2D.GraphicsPath polyRegon = CalTool.GetPointsPath(CalTool.PointFToPointH(orm.PointArrea));
                PointF pt = new PointF();
                bool isCanSave = false;
                for (int i = 0; i < X1.Count - 1; i++)
                {
                    for (int j = 0; j < Y1.Count - 1; j++)
                    {
                        pt.X = (X1[i] + X1[i + 1]) / 2f;
                        pt.Y = (Y1[j] + Y1[j + 1]) / 2f;
                        // The first midpoint inside the path is used. The loops stop so that pt
                        // keeps that value for the room lookup.
                        if (polyRegon.IsVisible(pt))
                        {
                            //存在可设置地面
                            isCanSave = true;
                            break;
                        }
                    }
                    if (isCanSave)
                    {
                        break;
                    }
                }

                if (isCanSave)
                {
                    // 分割得到具体的房间
                    var havedata = m_sence.getcurhouse().VALLELIA_CalIsRoomIn(new PointH(pt.X, pt.Y));
                    if (havedata != null)
                    {
                        Room room = (Room)havedata;
                        if (room.RoomGround != null)
                        {
                            if (room.RoomGround != null)
                            {
                                // The floor height is taken from the room, not from the polygon's
                                // own CenterZ or Height.
                                room.RoomGround.N_Floorheight = room.GetRoomHeight();
                            }
                            room.RoomGround.N_Cx2dName = orm.ClassName;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Parses "x,y" with Convert.ToSingle under the current culture. Fewer than two parts give
        /// (0,0), and bad numbers throw to the caller's catch.
        /// </summary>
        public PointF Splic_GetPointLoc(string ptString)
        {
            PointF pt = new PointF();
            var point = ptString.Split(',');
            if (point.Length > 1)
            {
                pt.X = Convert.ToSingle(point[0]);
                pt.Y = Convert.ToSingle(point[1]);
            }

            return pt;
        }

        /// <summary>
        /// Finds the first entry whose text contains name anywhere, not only as the key, and
        /// converts the text after the first spc to the runtime type of data. On a failed
        /// conversion, data keeps its previous value and the raw text is returned. An entry without
        /// spc throws IndexOutOfRange to the caller.
        /// </summary>
        private string SplicString<T>(string[] all, string name, char spc, ref T data)
        {
            string val = "";
            var nameall = all.Where(x => x.Contains(name)).FirstOrDefault();
            if (nameall != null)
            {
                val = nameall.Split(spc)[1];
                if (!string.IsNullOrWhiteSpace(val))
                {
                    try
                    {
                        // data.GetType() needs a non-null data, so string targets are initialised
                        // to "" before the call. A null target throws inside this try and leaves
                        // the value unchanged.
                        data = (T)Convert.ChangeType(val, data.GetType());
                    }
                    catch (Exception)
                    {
                        return val;
                    }
                }
            }

            return val;
        }

        /// <summary>
        /// Holds the joined text of the last CXF file read by ReadFile. No other method reads it.
        /// </summary>
        private string Context = "";
    }
    #endregion
}
