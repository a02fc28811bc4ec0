/*
 * Builds one NC program for a single board and writes it to disk as a GB2312 text file named after
 * the board's name and ID. Machine size comes from xmlDocMT, while minimum-panel rules, feed
 * speeds and tool blocks come from xmldoc. The program is the caller's header qz, then drilling,
 * then slotting, then each panel's outline, then the caller's trailer hz. Outlines are produced by
 * passing every panel to WriteBaoLongCNC, which appends to the same GCode list. All output is
 * buffered in that list, so any early return leaves no file at all.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using DataModel;
using DataModel.CutModel;
using System.Xml;
using System.IO;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using AutoCreateLabelImg;

namespace DorriVel.BLL
{
    public partial class DorriVel
    {
        /// <summary>
        /// 生成宝隆G代码
        /// </summary>
        /// <param name="border"></param>
        /// <param name="qz"></param>
        /// <param name="hz"></param>
        /// <param name="qg"></param>
        /// <param name="CNCPath"></param>
        public static void CreateBaoLongGCode(Board border, string qz, string hz, string qg, string CNCPath,
            double aq, string cutDirection, XmlDocument xmldoc, XmlDocument xmlDocMT)
        {
            // Both documents are required; returning here produces no file.
            if (xmldoc == null || xmlDocMT == null)
            {
                return;
            }

            #region 获取数控设备机床配置参数
            // Only the machine node is read from xmlDocMT; every other setting below comes from
            // xmldoc.
            XmlNode xmlMachine = xmlDocMT.SelectSingleNode("Config/Machine");
            string select = "";
            string Length = "";
            string Width = "";
            if (xmlMachine != null)
            {
                select = xmlMachine.Attributes.GetNamedItem("Select").Value;
                XmlNode xmlBaoLong = xmlMachine.SelectSingleNode("Var");
                if (xmlBaoLong != null)
                {
                    Length = xmlBaoLong.Attributes.GetNamedItem("Length").Value;
                    Width = xmlBaoLong.Attributes.GetNamedItem("Width").Value;
                }
            }
            // Without both machine dimensions the method stops before generating anything; the two
            // values are only forwarded to WriteBaoLongCNC.
            if (Length == "" || Width == "")
            {
                return;
            }

            double BaoLongLength = Convert.ToDouble(Length);
            double BaoLongWidth = Convert.ToDouble(Width);
            #endregion

            #region 获取最小封边件
            //最小封边件
            XmlNode xmlMinLabel = xmldoc.SelectSingleNode("Config/MinPanel");
            //切小件深度
            XmlNode xmlLeaveFlag = xmldoc.SelectSingleNode("Config/MinPanel/CutDepth");
            // Config/MinPanel must exist and carry Checked: a missing node or attribute yields
            // null, and reading .Value on it throws.
            string MinLabelChecked = xmlMinLabel.Attributes.GetNamedItem("Checked").Value;
            string MinLabelLength = "";
            string MinLabelWidth = "";
            string selectMinLabel = "";
            double firstCutDepth = 0;
            double secondCutDepth = 0;
            // Only the exact lowercase string "true" enables small-panel handling; otherwise both
            // cut depths stay 0 and the size limits stay empty strings.
            if (MinLabelChecked == "true")
            {
                MinLabelLength = xmlMinLabel.Attributes.GetNamedItem("Length").Value;
                MinLabelWidth = xmlMinLabel.Attributes.GetNamedItem("Width").Value;
                selectMinLabel = xmlLeaveFlag.Attributes.GetNamedItem("Select").Value;
                firstCutDepth = Common.MinPanelOneCutDepth(selectMinLabel, border.thickness);
                // The two depths always add up to the board thickness, e.g. a thickness of 18 with
                // a first depth of 15 leaves 3 for the second pass.
                secondCutDepth = Convert.ToDouble(border.thickness) - firstCutDepth;
            }
            // 直线起刀切割速度
            XmlNode xmlSpeedQD = xmldoc.SelectSingleNode("Config/SpeedSet/Var[@Name='直线起刀切割速度']");
            // Speeds stay as raw strings and are pasted verbatim after " F" in the emitted moves,
            // so whatever text the config holds becomes the feed word.
            string MinLabelLengthSpeed = xmlSpeedQD.Attributes.GetNamedItem("Value").Value;
            // 圆弧切割速度
            XmlNode xmlSpeedYH = xmldoc.SelectSingleNode("Config/SpeedSet/Var[@Name='圆弧切割速度']");
            string MinLabelArcSpeed = xmlSpeedYH.Attributes.GetNamedItem("Value").Value;
            // 直线切割速度
            XmlNode xmlSpeedZX = xmldoc.SelectSingleNode("Config/SpeedSet/Var[@Name='直线切割速度']");
            string MinLabelLineSpeed = xmlSpeedZX.Attributes.GetNamedItem("Value").Value;

            // 钻孔速度
            XmlNode xmlSpeedZK = xmldoc.SelectSingleNode("Config/SpeedSet/Var[@Name='钻孔速度']");
            string DrillSpeed = xmlSpeedZK.Attributes.GetNamedItem("Value").Value;

            // 开槽起刀速度
            XmlNode xmlSpeedKCQD = xmldoc.SelectSingleNode("Config/SpeedSet/Var[@Name='开槽起刀速度']");
            string SlotingQDSpeed = xmlSpeedKCQD.Attributes.GetNamedItem("Value").Value;

            // 开槽速度
            XmlNode xmlSpeedKC = xmldoc.SelectSingleNode("Config/SpeedSet/Var[@Name='开槽速度']");
            string SlotingSpeed = xmlSpeedKC.Attributes.GetNamedItem("Value").Value;

            // 收刀速度
            XmlNode xmlSpeedSD = xmldoc.SelectSingleNode("Config/SpeedSet/Var[@Name='收刀速度']");
            string ShouDaoSpeed = xmlSpeedSD.Attributes.GetNamedItem("Value").Value;


            //下刀抬升高度
            XmlNode xmlDownKnifeHeight = xmldoc.SelectSingleNode("Config/DownKnifeHeight");
            double downKnifeHeight = Convert.ToDouble(xmlDownKnifeHeight.Attributes.GetNamedItem("Value").Value);
            #endregion


            // Every emitted line is collected here in order and written to the file only at the
            // very end.
            List<string> GCode = new List<string>();


            // The caller's header comes first, ahead of any tool-change block.
            GCode.Add(qz);


            #region 钻孔
            // The children of DeleteDrill are used by position: index 0 and 1 drop holes of
            // diameter 15 and 20, index 2 enables drilling when its Checked is "false", and index
            // 3 enables slotting when its Checked is "false".
            XmlNode xmlDeleteDrill = xmldoc.SelectSingleNode("Config/UserSet/DeleteDrill");

            // A new list holding the same panel references, used only to gather drills.
            List<Panel> lstPanel = border.Panel.Select(a => a).ToList();
            List<Drill> lstDrill = new List<Drill>();
            foreach (Panel panel in lstPanel)
            {
                if (panel.Drill == null || panel.Drill.Count == 0) continue;
                // Holes and slots of every panel are pooled into one list, so drilling and
                // slotting run across the whole board rather than panel by panel.
                lstDrill.AddRange(panel.Drill);
            }

            // oldKnife is shared by the drilling and slotting sections so a drilling tool-change
            // block is emitted only when the knife differs from the last one used.
            string oldKnife = "";
            string knifeCode = "";
            string frontCode = "";
            string backCode = "";
            string endCode = "";
            double curDiam = 0;

            #region 钻孔

            if (lstDrill != null && lstDrill.Count > 0)
            {
                // Drilling and slotting are both skipped unless DeleteDrill has exactly four child
                // nodes.
                if (xmlDeleteDrill.ChildNodes.Count == 4)
                {
                    #region 钻孔

                    if (xmlDeleteDrill.ChildNodes[2].Attributes.GetNamedItem("Checked").Value == "false")
                    {
                        List<Drill> lf = new List<Drill>();
                        if (xmlDeleteDrill.ChildNodes[0].Attributes.GetNamedItem("Checked").Value == "true" && xmlDeleteDrill.ChildNodes[1].Attributes.GetNamedItem("Checked").Value == "true")
                        {
                            // Holes are recognised by a name containing 孔 and ordered by XA; with
                            // both exclusion flags set, a hole of diameter 20 is dropped here and
                            // never looked up.
                            lf = lstDrill.Where(a => a.Name.Contains("孔") && Convert.ToDouble(a.Diam) != 15 && Convert.ToDouble(a.Diam) != 20).OrderBy(a => Convert.ToSingle(a.XA)).ToList();
                        }
                        else if (xmlDeleteDrill.ChildNodes[0].Attributes.GetNamedItem("Checked").Value == "true")
                        {
                            lf = lstDrill.Where(a => a.Name.Contains("孔") && Convert.ToDouble(a.Diam) != 15).OrderBy(a => Convert.ToSingle(a.XA)).ToList();
                        }
                        else if (xmlDeleteDrill.ChildNodes[1].Attributes.GetNamedItem("Checked").Value == "true")
                        {
                            lf = lstDrill.Where(a => a.Name.Contains("孔") && Convert.ToDouble(a.Diam) != 20).OrderBy(a => Convert.ToSingle(a.XA)).ToList();
                        }
                        else
                        {
                            // With neither exclusion flag set, every drill whose name contains 孔
                            // is kept regardless of diameter.
                            lf = lstDrill.Where(a => a.Name.Contains("孔")).OrderBy(a => Convert.ToSingle(a.XA)).ToList();
                        }

                        // Holes are sorted by position, not diameter, so holes needing different
                        // knives can interleave and the tool-change block repeats each time the
                        // knife switches.
                        foreach (Drill d in lf)
                        {
                            Drill drill = d;

                            knifeCode = "";

                            if (lstDrill.Count > 0)
                            {
                                // The Diam attribute is compared as text with drill.Diam, so both
                                // strings must match exactly; for example "5" does not match
                                // "5.0".
                                XmlNode xmlPanelDrill = xmldoc.SelectSingleNode("Config/KnifeSet/Var[contains(@Type,'钻孔') and @Diam='" + drill.Diam + "']");
                                knifeCode = xmlPanelDrill != null ? xmlPanelDrill.Attributes.GetNamedItem("Knife").Value : "";
                                frontCode = xmlPanelDrill != null ? xmlPanelDrill.Attributes.GetNamedItem("FrontCmd").Value : "";
                                backCode = xmlPanelDrill != null ? xmlPanelDrill.Attributes.GetNamedItem("BackCmd").Value : "";
                                endCode = xmlPanelDrill != null ? xmlPanelDrill.Attributes.GetNamedItem("EndCmd").Value : "";
                            }

                            // A hole whose diameter has no configured drilling knife is skipped
                            // without output.
                            if (knifeCode == "") continue;

                            if (oldKnife != knifeCode)
                            {
                                oldKnife = knifeCode;
                                // Front command, knife code and back command form the tool-change
                                // block; the first two carry an extra newline, so each is followed
                                // by a blank line in the file.
                                GCode.Add(frontCode + "\n");
                                GCode.Add(knifeCode + "\n");
                                GCode.Add(backCode);
                            }

                            double dYA = Convert.ToDouble(drill.YA);
                            double dXA = Convert.ToDouble(drill.XA);
                            double dDepth = Convert.ToDouble(drill.Depth);
                            double dDiam = Convert.ToDouble(drill.Diam);

                            // Machine X takes the drill's YA and machine Y takes its XA; every
                            // move in this method uses this swapped mapping.
                            GCode.Add(NCSetModel.G0 + " X" + dYA.ToString("0.0000") + " Y" + dXA.ToString("0.0000"));
                            // Per hole: rapid to 1 above the top surface, feed down to thickness
                            // minus depth, then rapid up to the safe height aq; e.g. thickness 18
                            // and depth 12 give Z19, then Z6.
                            GCode.Add(NCSetModel.G0 + " Z" + (Convert.ToDouble(border.thickness) + 1).ToString("0.0000"));
                            GCode.Add(NCSetModel.G1 + " G9 Z" + (Convert.ToDouble(border.thickness) - dDepth).ToString("0.0000") + " F" + DrillSpeed);
                            GCode.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0000"));
                        }

                        // M07 is emitted once after the loop whenever any hole passed the filter,
                        // even if none of them found a matching knife.
                        if (lf.Count > 0)
                        {
                            GCode.Add("M07\n");
                        }
                    }

                    #endregion

                    #region 开槽

                    if (xmlDeleteDrill.ChildNodes[3].Attributes.GetNamedItem("Checked").Value == "false")
                    {
                        // Slots are recognised by a name containing 槽 and ordered by YA, then XA.
                        List<Drill> lf = lstDrill.Where(a => a.Name.Contains("槽")).OrderBy(a => a.YA).ThenBy(a => a.XA).ToList();
                        if (lf.Count > 0)
                        {
                            knifeCode = "";
                            string knifeDiam = "0";
                            frontCode = "";
                            backCode = "";
                            endCode = "";
                            if (lf.Count > 0)
                            {
                                // Unlike drilling, the slot tool is not matched by diameter: the
                                // first KnifeSet entry whose Type contains 开槽 serves every slot.
                                XmlNode xmlPanelSlot = xmldoc.SelectSingleNode("Config/KnifeSet/Var[contains(@Type,'开槽')]");
                                knifeCode = xmlPanelSlot != null ? xmlPanelSlot.Attributes.GetNamedItem("Knife").Value : "";
                                knifeDiam = xmlPanelSlot != null ? xmlPanelSlot.Attributes.GetNamedItem("Diam").Value : "0";
                                frontCode = xmlPanelSlot != null ? xmlPanelSlot.Attributes.GetNamedItem("FrontCmd").Value : "";
                                backCode = xmlPanelSlot != null ? xmlPanelSlot.Attributes.GetNamedItem("BackCmd").Value : "";
                                endCode = xmlPanelSlot != null ? xmlPanelSlot.Attributes.GetNamedItem("EndCmd").Value : "";
                            }
                            // Slot code is produced when either the knife code or its diameter was
                            // found.
                            if (knifeCode != "" || knifeDiam != "0")
                            {
                                curDiam = Convert.ToDouble(knifeDiam);

                                double initY = 0;
                                // This tool-change block is emitted without comparing against
                                // oldKnife, and oldKnife is then set to the slotting knife.
                                GCode.Add(frontCode);
                                GCode.Add(knifeCode);
                                GCode.Add(backCode);
                                oldKnife = knifeCode;

                                // formerDiam is the slotting tool's diameter; every slot's width
                                // is compared against it.
                                double formerDiam = Convert.ToDouble(knifeDiam);

                                foreach (Drill d in lf)
                                {
                                    Drill drill = d;
                                    double diam = Convert.ToDouble(drill.Diam);
                                    // Slots narrower than the tool produce no code.
                                    if (formerDiam > diam)
                                        continue;

                                    double dDepth = Convert.ToDouble(drill.Depth);
                                    double dLength = Convert.ToDouble(drill.Length);
                                    double dXA = Convert.ToDouble(drill.XA);
                                    double dYA = Convert.ToDouble(drill.YA);
                                    double dXE = Convert.ToDouble(drill.XE);
                                    double dYE = Convert.ToDouble(drill.YE);

                                    // Number of side-by-side passes needed to clear the slot
                                    // width: a slot 12 wide with a 6 tool needs 2, and one 15 wide
                                    // needs 3. A tool diameter of 0 makes the ratio non-finite,
                                    // and Convert.ToInt32 then throws.
                                    int iCircleCount = Convert.ToInt32(Math.Ceiling(diam / formerDiam));

                                    // Combined with the skip above, a single pass happens only
                                    // when the slot width equals the tool diameter; the tool then
                                    // follows the slot's centre line.
                                    if (iCircleCount == 1)
                                    {
                                        GCode.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0000"));
                                        // Equal YA and YE means the slot keeps one machine X and
                                        // runs along machine Y.
                                        if (dYA == dYE)
                                        {
                                            // The cut starts at the end with the smaller XA. initY
                                            // stays 0 in this method, so the half-offsets leave
                                            // the endpoints unchanged.
                                            if (dXA > dXE)
                                            {
                                                GCode.Add(NCSetModel.G0 + " X" + dYE.ToString("0.0000") + " Y" + (dXE + initY / 2).ToString("0.0000"));
                                                GCode.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0000"));
                                                GCode.Add(NCSetModel.G0 + " Z" + (Convert.ToDouble(border.thickness) + 1).ToString("0.0000"));
                                                GCode.Add(NCSetModel.G1 + " Z" + (Convert.ToDouble(border.thickness) - dDepth).ToString("0.0000") + " F" + SlotingSpeed);
                                                GCode.Add(NCSetModel.G1 + " X" + dYA.ToString("0.0000") + " Y" + (dXA - initY / 2).ToString("0.0000") + " F" + SlotingSpeed);
                                            }
                                            else
                                            {
                                                GCode.Add(NCSetModel.G0 + " X" + dYA.ToString("0.0000") + " Y" + (dXA + initY / 2).ToString("0.0000"));
                                                GCode.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0000"));
                                                GCode.Add(NCSetModel.G0 + " Z" + (Convert.ToDouble(border.thickness) + 1).ToString("0.0000"));
                                                GCode.Add(NCSetModel.G1 + " Z" + (Convert.ToDouble(border.thickness) - dDepth).ToString("0.0000") + " F" + SlotingSpeed);
                                                GCode.Add(NCSetModel.G1 + " X" + dYE.ToString("0.0000") + " Y" + (dXE - initY / 2).ToString("0.0000") + " F" + SlotingSpeed);
                                            }
                                        }
                                        else
                                        {
                                            // The slot runs along machine X; in both sub-branches
                                            // the tool enters at the E end and cuts to the A end.
                                            if (dYA > dYE)
                                            {
                                                GCode.Add(NCSetModel.G0 + " X" + (dYE + initY / 2).ToString("0.0000") + " Y" + dXE.ToString("0.0000"));
                                                GCode.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0000"));
                                                GCode.Add(NCSetModel.G0 + " Z" + (Convert.ToDouble(border.thickness) + 1).ToString("0.0000"));
                                                GCode.Add(NCSetModel.G1 + " Z" + (Convert.ToDouble(border.thickness) - dDepth).ToString("0.0000") + " F" + SlotingSpeed);
                                                GCode.Add(NCSetModel.G1 + " X" + (dYA - initY / 2).ToString("0.0000") + " Y" + dXA.ToString("0.0000") + " F" + SlotingSpeed);
                                            }
                                            else
                                            {
                                                GCode.Add(NCSetModel.G0 + " X" + (dYE + initY / 2).ToString("0.0000") + " Y" + dXE.ToString("0.0000"));
                                                GCode.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0000"));
                                                GCode.Add(NCSetModel.G0 + " Z" + (Convert.ToDouble(border.thickness) + 1).ToString("0.0000"));
                                                GCode.Add(NCSetModel.G1 + " Z" + (Convert.ToDouble(border.thickness) - dDepth).ToString("0.0000") + " F" + SlotingSpeed);
                                                GCode.Add(NCSetModel.G1 + " X" + (dYA - initY / 2).ToString("0.0000") + " Y" + dXA.ToString("0.0000") + " F" + SlotingSpeed);
                                            }
                                        }
                                        // Retract to the safe height after each single-pass slot.
                                        GCode.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0000"));
                                    }
                                    else
                                    {
                                        // Multi-pass slot: the tool plunges once, makes
                                        // iCircleCount feed passes along the slot length, steps
                                        // across the width between passes, and retracts only after
                                        // the last pass.
                                        if (dYA == dYE)
                                        {
                                            // Passes start from the slot's lower edge across its
                                            // width; a centre of 100 and a width of 12 give 94.
                                            double tempdXA = dYA - diam / 2;
                                            double tempdXE = dYE - diam / 2;
                                            double tempdYA = 0;
                                            double tempdYE = 0;
                                            if (dXA > dXE)
                                            {
                                                tempdYA = dXE + initY / 2;
                                                tempdYE = dXA - initY / 2;
                                            }
                                            else
                                            {
                                                tempdYA = dXA + initY / 2;
                                                tempdYE = dXE - initY / 2;
                                            }
                                            for (int i = 1; i <= iCircleCount; i++)
                                            {
                                                if (i == 1)
                                                {
                                                    // The first pass puts the tool's edge on the slot
                                                    // edge: 94 + 6/2 = 97 with a 6 tool.
                                                    tempdXA += formerDiam / 2;
                                                    GCode.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0000"));
                                                    GCode.Add(NCSetModel.G0 + " X" + tempdXA.ToString("0.0000") + " Y" + tempdYA.ToString("0.0000"));
                                                    GCode.Add(NCSetModel.G1 + " Z" + (Convert.ToDouble(border.thickness) - dDepth).ToString("0.0000") + " F" + SlotingSpeed);
                                                    GCode.Add(NCSetModel.G1 + " X" + tempdXA.ToString("0.0000") + " Y" + tempdYE.ToString("0.0000") + " F" + SlotingSpeed);
                                                }
                                                else if (i == iCircleCount)
                                                {
                                                    // The last pass is placed from the centre so the
                                                    // tool's edge meets the far slot edge: 100 + (12 -
                                                    // 6)/2 = 103. With width 15 the middle pass lands at
                                                    // 92.5 + 3 + 6 = 101.5 and the last at 104.5, so the
                                                    // final step can be shorter than a full tool width.
                                                    tempdXA = dYA + (diam - formerDiam) / 2;
                                                    // Move order depends on pass parity. With two
                                                    // passes, the first ends at tempdYE, so this steps
                                                    // across at tempdYE and cuts back to tempdYA.
                                                    if ((i - 1) % 2 == 1)
                                                    {
                                                        GCode.Add(NCSetModel.G1 + " X" + tempdXA.ToString("0.0000") + " Y" + tempdYE.ToString("0.0000") + " F" + SlotingSpeed);
                                                        GCode.Add(NCSetModel.G1 + " X" + tempdXA.ToString("0.0000") + " Y" + tempdYA.ToString("0.0000") + " F" + SlotingSpeed);
                                                    }
                                                    else
                                                    {
                                                        GCode.Add(NCSetModel.G1 + " X" + tempdXA.ToString("0.0000") + " Y" + tempdYA.ToString("0.0000") + " F" + SlotingSpeed);
                                                        GCode.Add(NCSetModel.G1 + " X" + tempdXA.ToString("0.0000") + " Y" + tempdYE.ToString("0.0000") + " F" + SlotingSpeed);
                                                    }
                                                    GCode.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0000"));
                                                }
                                                else
                                                {
                                                    // Intermediate passes step over by one full tool
                                                    // diameter from the previous pass.
                                                    tempdXA += formerDiam;
                                                    if ((i - 1) % 2 == 1)
                                                    {
                                                        GCode.Add(NCSetModel.G1 + " X" + tempdXA.ToString("0.0000") + " Y" + tempdYA.ToString("0.0000") + " F" + SlotingSpeed);
                                                        GCode.Add(NCSetModel.G1 + " X" + tempdXA.ToString("0.0000") + " Y" + tempdYE.ToString("0.0000") + " F" + SlotingSpeed);
                                                    }
                                                    else
                                                    {
                                                        GCode.Add(NCSetModel.G1 + " X" + tempdXA.ToString("0.0000") + " Y" + tempdYE.ToString("0.0000") + " F" + SlotingSpeed);
                                                        GCode.Add(NCSetModel.G1 + " X" + tempdXA.ToString("0.0000") + " Y" + tempdYA.ToString("0.0000") + " F" + SlotingSpeed);
                                                    }

                                                }
                                            }
                                        }
                                        else
                                        {

                                            // Same scheme for a slot along machine X: passes step
                                            // across machine Y from the lower edge, XA minus half
                                            // the width, and each pass cuts between tempdXA and
                                            // tempdXE.
                                            double tempdYA = dXA - diam / 2;
                                            double tempdYE = dXE - diam / 2;
                                            double tempdXA = 0;
                                            double tempdXE = 0;

                                            // The smaller of YA and YE becomes the start of every
                                            // pass.
                                            if (dYA > dYE)
                                            {
                                                tempdXA = dYE + initY / 2;
                                                tempdXE = dYA - initY / 2;
                                            }
                                            else
                                            {
                                                tempdXA = dYA + initY / 2;
                                                tempdXE = dYE - initY / 2;
                                            }
                                            for (int i = 1; i <= iCircleCount; i++)
                                            {
                                                if (i == 1)
                                                {
                                                    tempdYA += formerDiam / 2;
                                                    GCode.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0000"));
                                                    GCode.Add(NCSetModel.G0 + " X" + tempdXA.ToString("0.0000") + " Y" + tempdYA.ToString("0.0000"));
                                                    GCode.Add(NCSetModel.G0 + " Z" + (Convert.ToDouble(border.thickness) + 1).ToString("0.0000"));
                                                    GCode.Add(NCSetModel.G1 + " Z" + (Convert.ToDouble(border.thickness) - dDepth).ToString("0.0000") + " F" + SlotingSpeed);
                                                    GCode.Add(NCSetModel.G1 + " X" + tempdXE.ToString("0.0000") + " Y" + tempdYA.ToString("0.0000") + " F" + SlotingSpeed);
                                                }
                                                else if (i == iCircleCount)
                                                {
                                                    // As in the other orientation, the final pass is
                                                    // placed from XA so the tool's edge meets the far
                                                    // edge of the slot.
                                                    tempdYA = dXA + (diam - formerDiam) / 2;
                                                    tempdYE = dXA + (diam - formerDiam) / 2;
                                                    if ((i - 1) % 2 == 1)
                                                    {
                                                        GCode.Add(NCSetModel.G1 + " X" + tempdXA.ToString("0.0000") + " Y" + tempdYA.ToString("0.0000") + " F" + SlotingSpeed);
                                                        GCode.Add(NCSetModel.G1 + " X" + tempdXE.ToString("0.0000") + " Y" + tempdYA.ToString("0.0000") + " F" + SlotingSpeed);
                                                    }
                                                    else
                                                    {
                                                        GCode.Add(NCSetModel.G1 + " X" + tempdXE.ToString("0.0000") + " Y" + tempdYA.ToString("0.0000") + " F" + SlotingSpeed);
                                                        GCode.Add(NCSetModel.G1 + " X" + tempdXA.ToString("0.0000") + " Y" + tempdYA.ToString("0.0000") + " F" + SlotingSpeed);
                                                    }
                                                    // Retract to the safe height after the final pass.
                                                    GCode.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0000"));
                                                }
                                                else
                                                {
                                                    tempdYA += formerDiam;
                                                    tempdYE += formerDiam;
                                                    if ((i - 1) % 2 == 1)
                                                    {
                                                        GCode.Add(NCSetModel.G1 + " X" + tempdXA.ToString("0.0000") + " Y" + tempdYA.ToString("0.0000") + " F" + SlotingSpeed);
                                                        GCode.Add(NCSetModel.G1 + " X" + tempdXE.ToString("0.0000") + " Y" + tempdYA.ToString("0.0000") + " F" + SlotingSpeed);
                                                    }
                                                    else
                                                    {
                                                        GCode.Add(NCSetModel.G1 + " X" + tempdXE.ToString("0.0000") + " Y" + tempdYA.ToString("0.0000") + " F" + SlotingSpeed);
                                                        GCode.Add(NCSetModel.G1 + " X" + tempdXA.ToString("0.0000") + " Y" + tempdYA.ToString("0.0000") + " F" + SlotingSpeed);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                // The slot tool's end command closes the slotting section.
                                GCode.Add(endCode);
                            }
                        }


                    }

                    #endregion
                }
            }


            #endregion
            #endregion

            #region 开料


            #region 生成刀具代码
            // The cutting tool is the first KnifeSet entry whose Type contains 开料.
            XmlNode xmlPanelOpen = xmldoc.SelectSingleNode("Config/KnifeSet/Var[contains(@Type,'开料')]");
            string knifeOpen = xmlPanelOpen != null ? xmlPanelOpen.Attributes.GetNamedItem("Knife").Value : "";
            string knifeOpenDiam = xmlPanelOpen != null ? xmlPanelOpen.Attributes.GetNamedItem("Diam").Value : "";
            frontCode = xmlPanelOpen != null ? xmlPanelOpen.Attributes.GetNamedItem("FrontCmd").Value : "";
            backCode = xmlPanelOpen != null ? xmlPanelOpen.Attributes.GetNamedItem("BackCmd").Value : "";
            endCode = xmlPanelOpen != null ? xmlPanelOpen.Attributes.GetNamedItem("EndCmd").Value : "";
            // Without a cutting knife the method returns here, so the drilling and slotting code
            // already built is discarded and no file is written.
            if (knifeOpen == "") return;
            if (knifeOpen != "")
            {
                GCode.Add(frontCode);
                GCode.Add(knifeOpen);
                GCode.Add(backCode);
                // curDiam now holds the cutting tool's diameter, and this value reaches
                // WriteBaoLongCNC for every panel.
                curDiam = Convert.ToDouble(knifeOpenDiam);
            }
            else
            {
                return;
            }
            #endregion

            #region 数据切割

            #region 余料直线起刀距离
            // Fixed value of 30 passed unchanged to every WriteBaoLongCNC call.
            double cutInitLength = 30;
            #endregion

            // Panels are handled in their order in border.Panel, and all of them append to GCode
            // after the drilling and slotting code.
            foreach (Panel panel in border.Panel)
            {
                bool isWriteMinPanel = false;

                if (MinLabelChecked == "true")
                {
                    // Common.JudgeMinPanel decides from the configured limits and the panel's
                    // length and width whether this panel gets the small-panel treatment.
                    isWriteMinPanel = Common.JudgeMinPanel(MinLabelLength, MinLabelWidth, panel.Length, panel.Width);
                }


                // A panel with empty outline data produces no cutting code, even if it qualified
                // as small.
                if (panel.Data == "") continue;

                // A small panel gets two calls, pass "1" and then pass "2", both receiving the two
                // depths computed above; other panels get a single call with "1".
                if (isWriteMinPanel)
                {
                    #region 切出小件
                    WriteBaoLongCNC(GCode, panel, BaoLongLength, BaoLongWidth, isWriteMinPanel,
                     aq, cutInitLength, firstCutDepth, secondCutDepth,
                     MinLabelLengthSpeed, MinLabelArcSpeed, MinLabelLineSpeed,
                     cutDirection, "1", curDiam);
                    #endregion


                    #region 切割余留料
                    WriteBaoLongCNC(GCode, panel, BaoLongLength, BaoLongWidth, isWriteMinPanel,
                        aq, cutInitLength, firstCutDepth, secondCutDepth,
                        MinLabelLengthSpeed, MinLabelArcSpeed, MinLabelLineSpeed,
                        cutDirection, "2", curDiam);

                    #endregion
                }
                else
                {
                    #region 切割余留料
                    WriteBaoLongCNC(GCode, panel, BaoLongLength, BaoLongWidth, isWriteMinPanel,
                        aq, cutInitLength, firstCutDepth, secondCutDepth,
                        MinLabelLengthSpeed, MinLabelArcSpeed, MinLabelLineSpeed,
                        cutDirection, "1", curDiam);

                    #endregion
                }
            }
            #endregion


            // The cutting tool's end command, followed by the caller's trailer, closes the
            // program.
            GCode.Add(endCode);
            GCode.Add(hz);

            #region 生成NC文件
            // The path uses a backslash separator; a CNCPath of "out" with board "A" and ID 7
            // gives "out\A_7.nc".
            string fileName = CNCPath + "\\" + border.Name + "_" + border.ID + ".nc";
            // Passing false overwrites any existing file, and the GB2312 encoding applies to every
            // string in the list, including the Chinese text carried in header, trailer and
            // command strings.
            StreamWriter sw = new StreamWriter(fileName, false, Encoding.GetEncoding("GB2312"));
            foreach (string code in GCode)
            {
                // Each list entry becomes one WriteLine, so entries that already end in "\n"
                // produce an extra line break.
                sw.WriteLine(code);
            }
            // Closing the writer flushes the buffered lines to disk.
            sw.Close();
            #endregion


            #endregion
        }
    }
}
