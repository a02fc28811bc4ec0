/*
 * Reads NC output settings from a configuration XmlDocument, fills static sheet-size and machine
 * fields, then calls CreateGCode once per board and finally starts label output.
 * CutXmlTranslateGCode first gathers the ordered lists under Config/NCSetting into a
 * CNCSettingModel. It then requires Config/CutDirection and Config/Machine/Var, and returns
 * silently if any required piece is missing. The Var Length and Width values decide Surface,
 * PanelLength and PanelWidth, and margins are read from an ini file before the board loop. Because
 * these fields are static, a value set by one call stays shared by every member of the partial
 * class until it is overwritten.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml;
using DataModel.CutModel;
using DataModel.NCSetting;
using DataModel;
using DorriVel.Model;
using Panel = DataModel.CutModel.Panel;
using Drill = DataModel.CutModel.Drill;

namespace DorriVel.BLL
{
    public partial class CNCTranslate
    {
        /// <summary>
        /// Set from the Select attribute of Config/Machine; it keeps its old value when that node
        /// is absent.
        /// </summary>
        public static string Machine
        {
            get { return machine; }
            set { machine = value; }
        }
        private static string machine = "";
        /// <summary>
        /// Always the larger of the two Var sizes after a successful call, so PanelLength is never
        /// less than PanelWidth.
        /// </summary>
        public static double PanelLength
        {
            get { return panelLength; }
            set { panelLength = value; }
        }
        private static double panelLength = 0;
        public static double PanelWidth
        {
            get { return panelWidth; }
            set { panelWidth = value; }
        }
        private static double panelWidth = 0;

        /// <summary>
        /// Raw Var Length and Width as parsed; unlike PanelLength and PanelWidth they keep the
        /// configured axis order.
        /// </summary>
        public static double SurfaceX
        {
            get { return surfaceX; }
            set { surfaceX = value; }
        }
        private static double surfaceX = 0;
        public static double SurfaceY
        {
            get { return surfaceY; }
            set { surfaceY = value; }
        }
        private static double surfaceY = 0;
        /// <summary>
        /// True only when Var Length is strictly greater than Var Width; equal sizes leave it
        /// false.
        /// </summary>
        public static bool Surface
        {
            get { return surface; }
            set { surface = value; }
        }
        private static bool surface = false;//是否翻转坐标系
        /// <summary>
        /// Must be non-empty or CutXmlTranslateGCode stops before any board is processed.
        /// </summary>
        public static string SurfacePoint
        {
            get { return surfacePoint; }
            set { surfacePoint = value; }
        }
        private static string surfacePoint = "";
        public static double MinX
        {
            get { return minX; }
            set { minX = value; }
        }
        private static double minX = 0;//板件拉取最小值X坐标
        private static double minY = 0;
        public static double MinY
        {
            get { return minY; }
            set { minY = value; }
        }//板件拉起最小值Y坐标

        /// <summary>
        /// Each child under an NCSetting group must carry a Value attribute, otherwise GetNamedItem
        /// returns null and reading Value throws. Config, kh and xmlDocMT are passed to CreateGCode
        /// without change.
        /// </summary>
        public static void CutXmlTranslateGCode(Config data, string CNCPath, double kh, XmlDocument xmldoc, XmlDocument xmlDocMT)
        {
            // The method returns early, with nothing produced and no error, for a null document or
            // any missing required node or value.
            if (xmldoc == null)
                return;
            XmlNode xn_NCSetting = xmldoc.SelectSingleNode("Config/NCSetting");
            if (xn_NCSetting == null)
                return;
            // Every list is created before its node is looked up, so an absent group gives an
            // empty list rather than null.
            CNCSettingModel CNCSetting = new CNCSettingModel();
            CNCSetting.QZ = new List<string>();
            CNCSetting.HZ = new List<string>();
            //余料加工顺序
            XmlNode Qz = xn_NCSetting.SelectSingleNode("QZ");
            if (Qz != null)
            {
                foreach (XmlNode r in Qz.ChildNodes)
                {
                    // Values are trimmed and kept in child-node order, which is the order the
                    // lists hold them in.
                    string par = r.Attributes.GetNamedItem("Value").Value;
                    CNCSetting.QZ.Add(par.Trim());
                }
            }
            XmlNode Hz = xn_NCSetting.SelectSingleNode("HZ");
            if (Hz != null)
            {
                foreach (XmlNode r in Hz.ChildNodes)
                {
                    string par = r.Attributes.GetNamedItem("Value").Value;
                    CNCSetting.HZ.Add(par.Trim());
                }
            }
            // These lists are filled from the DQZ, DZZ and DHZ groups in the same way as QZ and
            // HZ.
            CNCSetting.DQZ = new List<string>();
            CNCSetting.DZZ = new List<string>();
            CNCSetting.DHZ = new List<string>();
            //大板加工顺序
            XmlNode DQZ = xn_NCSetting.SelectSingleNode("DQZ");
            if (DQZ != null)
            {
                foreach (XmlNode r in DQZ.ChildNodes)
                {
                    string par = r.Attributes.GetNamedItem("Value").Value;
                    CNCSetting.DQZ.Add(par.Trim());
                }
            }
            XmlNode DZZ = xn_NCSetting.SelectSingleNode("DZZ");
            if (DZZ != null)
            {
                foreach (XmlNode r in DZZ.ChildNodes)
                {
                    string par = r.Attributes.GetNamedItem("Value").Value;
                    CNCSetting.DZZ.Add(par.Trim());
                }
            }
            XmlNode DHZ = xn_NCSetting.SelectSingleNode("DHZ");
            if (DHZ != null)
            {
                foreach (XmlNode r in DHZ.ChildNodes)
                {
                    string par = r.Attributes.GetNamedItem("Value").Value;
                    CNCSetting.DHZ.Add(par.Trim());
                }
            }
            // These lists are filled from the Prefix and Suffix nodes, not from nodes with
            // matching names.
            CNCSetting.Prefix_QZ = new List<string>();
            CNCSetting.Suffix_HZ = new List<string>();
            //文件头部
            XmlNode Prefix = xn_NCSetting.SelectSingleNode("Prefix");
            if (Prefix != null)
            {
                foreach (XmlNode r in Prefix.ChildNodes)
                {
                    string par = r.Attributes.GetNamedItem("Value").Value;
                    CNCSetting.Prefix_QZ.Add(par.Trim());
                }
            }
            // 文件尾部
            XmlNode Suffix = xn_NCSetting.SelectSingleNode("Suffix");
            if (Suffix != null)
            {
                foreach (XmlNode r in Suffix.ChildNodes)
                {
                    string par = r.Attributes.GetNamedItem("Value").Value;
                    CNCSetting.Suffix_HZ.Add(par.Trim());
                }
            }

            // The PZQZ/PZHZ and XDQZ/XDHZ pairs follow the same pattern, each group feeding its
            // own list.
            CNCSetting.PZ_QZ = new List<string>();
            CNCSetting.PZ_HZ = new List<string>();
            XmlNode PZQZ = xn_NCSetting.SelectSingleNode("PZQZ");
            if (PZQZ != null)
            {
                foreach (XmlNode r in PZQZ.ChildNodes)
                {
                    string par = r.Attributes.GetNamedItem("Value").Value;
                    CNCSetting.PZ_QZ.Add(par.Trim());
                }
            }
            XmlNode PZHZ = xn_NCSetting.SelectSingleNode("PZHZ");
            if (PZHZ != null)
            {
                foreach (XmlNode r in PZHZ.ChildNodes)
                {
                    string par = r.Attributes.GetNamedItem("Value").Value;
                    CNCSetting.PZ_HZ.Add(par.Trim());
                }
            }

            CNCSetting.XD_QZ = new List<string>();
            CNCSetting.XD_HZ = new List<string>();
            XmlNode XDQZ = xn_NCSetting.SelectSingleNode("XDQZ");
            if (XDQZ != null)
            {
                foreach (XmlNode r in XDQZ.ChildNodes)
                {
                    string par = r.Attributes.GetNamedItem("Value").Value;
                    CNCSetting.XD_QZ.Add(par.Trim());
                }
            }
            XmlNode XDHZ = xn_NCSetting.SelectSingleNode("XDHZ");
            if (XDHZ != null)
            {
                foreach (XmlNode r in XDHZ.ChildNodes)
                {
                    string par = r.Attributes.GetNamedItem("Value").Value;
                    CNCSetting.XD_HZ.Add(par.Trim());
                }
            }
            // CutDirection is checked only after all NCSetting lists are built, so a missing node
            // here throws away that work.
            XmlNode xmlm = xmldoc.SelectSingleNode("Config/CutDirection");
            if (xmlm == null)
            {
                return;
            }

            // An empty Select value stops processing, the same as a missing node.
            string Direction = Common.GetXmlNodeAttrValue(xmlm, "Select");
            if (Direction == "")
                return;
            XmlNode xmlMachine = xmldoc.SelectSingleNode("Config/Machine");
            string GCode = "";
            string GCode2 = "";
            if (xmlMachine != null)
            {
                // Machine is read before Var, so it is updated even when Var later turns out to be
                // missing.
                Machine = xmlMachine.Attributes.GetNamedItem("Select").Value;
                XmlNode xmlVar = xmlMachine.SelectSingleNode("Var");
                if (xmlVar != null)
                {
                    GCode = xmlVar.Attributes.GetNamedItem("Length").Value;
                    GCode2 = xmlVar.Attributes.GetNamedItem("Width").Value;
                    SurfacePoint = xmlVar.Attributes.GetNamedItem("Point").Value;
                }
            }
            // A missing Machine or Var node leaves GCode empty and ends the method here.
            if (GCode == "" || GCode2 == "" || SurfacePoint == "")
                return;
            SurfaceX = Convert.ToDouble(GCode);
            SurfaceY = Convert.ToDouble(GCode2);
            // For Length 2440 and Width 1220, Surface becomes true with PanelLength 2440 and
            // PanelWidth 1220. For Length 1220 and Width 2440, Surface becomes false with the same
            // PanelLength and PanelWidth.
            if (SurfaceX > SurfaceY)//翻转坐标系
            {
                Surface = true;
                PanelLength = SurfaceX;
                PanelWidth = SurfaceY;
            }
            else
            {
                Surface = false;
                PanelLength = SurfaceY;
                PanelWidth = SurfaceX;
            }

            string gcode = "";
            // The path depends on the process working directory, not the executable location.
            string inipath = Environment.CurrentDirectory + @"\data\config.ini";
            // The margins are read before the loop so they are already set when the first board is
            // handled.
            MarginTop = FileHelper.IniReadValue("Global", "MarginTop", inipath);
            MarginBottom = FileHelper.IniReadValue("Global", "MarginBottom", inipath);
            MarginLeft = FileHelper.IniReadValue("Global", "MarginLeft", inipath);
            MarginRight = FileHelper.IniReadValue("Global", "MarginRight", inipath);
            // An empty Board list makes no CreateGCode calls, but label output below can still
            // run. gcode is passed as an empty string for every board.
            for (int i = 0; i < data.Board.Count; i++)
            {
                // Each board receives the board after it as the last argument, and the final board
                // receives null. With three boards, boards 0 and 1 get boards 1 and 2, and board 2
                // gets null.
                if (i == data.Board.Count - 1)
                {
                    CreateGCode(data, data.Board[i], CNCSetting, gcode, CNCPath, kh, Direction, xmldoc, xmlDocMT, null);
                }
                else
                {
                    CreateGCode(data, data.Board[i], CNCSetting, gcode, CNCPath, kh, Direction, xmldoc, xmlDocMT, data.Board[i + 1]);
                }
            }

            // Labels are handled only after every board has gone through CreateGCode.
            if (AppSettings.IsLable == "1")
            {
                try
                {
                    // OutPut values 1, 3, 4, 5 and any unlisted value all just call CreateLable; 2
                    // adds two more steps and 6 does nothing.
                    if (AppSettings.OutPut == "1" || AppSettings.OutPut == "4")
                    {
                        AutoCreateLabelImg.Helper.CreateLableHelper.CreateLable(CNCPath);
                    }
                    else if (AppSettings.OutPut == "2")
                    {
                        AutoCreateLabelImg.Helper.CreateLableHelper.CreateLable(CNCPath);

                        // For OutPut 2 these run after CreateLable, first the label XML step and
                        // then the total file step, both on the same CNCPath.
                        DealWidthLableXmlFile(CNCPath, data);
                        DealWidthTotalFile(CNCPath, data);

                    }
                    else if (AppSettings.OutPut == "3")
                    {
                        AutoCreateLabelImg.Helper.CreateLableHelper.CreateLable(CNCPath);

                    }
                    else if (AppSettings.OutPut == "5")
                    {
                        AutoCreateLabelImg.Helper.CreateLableHelper.CreateLable(CNCPath);
                    }
                    else if (AppSettings.OutPut == "6")
                    {
                        
                    }
                    else
                    {
                        AutoCreateLabelImg.Helper.CreateLableHelper.CreateLable(CNCPath);
                    }
                }
                catch (Exception ex)
                {
                    // The exception is rethrown, so any failure in label output reaches the caller
                    // after all boards have already been processed.
                    throw ex;
                }
            }
        }

    }
}
