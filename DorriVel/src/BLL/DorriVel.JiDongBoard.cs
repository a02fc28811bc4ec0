/*
 * Builds one CNC program for a board and writes it to a .nc file in CNCPath. Machine bed size
 * comes from xmlDocMT, and feeds, tools, small-panel rules and drill filters come from xmldoc.
 * Output lines collect in cutData in a fixed order: the header qz, then hole drilling, then groove
 * milling, then the routing header qg, then each panel's outline from WriteJiDongCNC, and finally
 * the footer hz. Three locals pass state from the drilling and grooving steps to the routing step:
 * qkl (the knife now loaded), IsDamoKinfe (whether qg is already written) and EketDrill (the
 * current tool diameter). Several configuration gaps make the method return before anything is
 * written.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using DataModel.CutModel;
using DataModel;


namespace DorriVel.BLL
{
    public partial class DorriVel
    {
        /// <summary>
        /// CNC机东端数数控程序
        /// </summary>
        public static void CreateJiDongGCode(Board border, string qz, string hz,string qg, string CNCPath,
             double aq, string cutDirection, XmlDocument xmldoc, XmlDocument xmlDocMT)
        {
            // Either document missing means no program and no file; the caller gets no signal
            // beyond the absent file.
            if (xmldoc == null || xmlDocMT == null) return;
            // Only the Var child's Length and Width are used later; the machine's Select attribute
            // is read into MachineName but feeds nothing below.
            XmlNode machineNode = xmlDocMT.SelectSingleNode("Config/Machine");
            string MachineName = "";
            string MLength = "";
            string MWidth = "";
            if (machineNode != null)
            {
                MachineName = machineNode.Attributes.GetNamedItem("Select").Value;
                XmlNode machineSizeNode = machineNode.SelectSingleNode("Var");
                if (machineSizeNode != null)
                {
                    MLength = machineSizeNode.Attributes.GetNamedItem("Length").Value;
                    MWidth = machineSizeNode.Attributes.GetNamedItem("Width").Value;
                }
            }
            // Both bed dimensions must be present; if either is missing, the method stops here and
            // no file is created.
            if (MLength == "" || MWidth == "") return;

            double mlength = Convert.ToDouble(MLength);
            double mwidth = Convert.ToDouble(MWidth);
            XmlNode minPanelNode = xmldoc.SelectSingleNode("Config/MinPanel");
            XmlNode vmn1_1 = xmldoc.SelectSingleNode("Config/MinPanel/CutDepth");
            // The flag is compared as the exact lowercase text "true"; any other spelling leaves
            // the small-panel rules off.
            string MinIsOpen = minPanelNode.Attributes.GetNamedItem("Checked").Value;

            string MinLength = "";
            string MinWidth = "";
            string MinRadio = "";
            double MinRadioD = 0;
            double MTdepth = 0;
            double borderthickness = Convert.ToDouble(border.thickness);
            if (MinIsOpen == "true")
            {
                MinLength = minPanelNode.Attributes.GetNamedItem("Length").Value;
                MinWidth = minPanelNode.Attributes.GetNamedItem("Width").Value;
                MinRadio = vmn1_1.Attributes.GetNamedItem("Select").Value;
                // The one-cut depth comes from the selected CutDepth option and the board
                // thickness; both it and MTdepth stay 0 when the small-panel rule is off.
                MinRadioD = Common.MinPanelOneCutDepth(MinRadio, border.thickness);
                // MTdepth is what remains of the thickness after the first cut, e.g. thickness 18
                // and one-cut depth 15 give 3; both values go to WriteJiDongCNC.
                MTdepth = borderthickness - MinRadioD;
            }
           
            XmlNode vmn00 = xmldoc.SelectSingleNode("Config/SpeedSet/Var[@ID='1']");
            // Speed values stay as strings and are appended verbatim after "F", so their text is
            // written to the file unchanged.
            string Feed = vmn00.Attributes.GetNamedItem("Value").Value;

            XmlNode vmn01 = xmldoc.SelectSingleNode("Config/SpeedSet/Var[@ID='3']");
            // SRead and Read are used only by WriteJiDongCNC for the panel outlines.
            string SRead = vmn01.Attributes.GetNamedItem("Value").Value;


            XmlNode vmn02 = xmldoc.SelectSingleNode("Config/SpeedSet/Var[@ID='2']");
            string Read = vmn02.Attributes.GetNamedItem("Value").Value;
            //    进刀
            XmlNode vmn04 = xmldoc.SelectSingleNode("Config/SpeedSet/Var[@ID='4']");
            // Feed0 is the plunge feed for each hole's final drilling move.
            string Feed0 = vmn04.Attributes.GetNamedItem("Value").Value;

            XmlNode vmn03 = xmldoc.SelectSingleNode("Config/SpeedSet/Var[@ID='5']");
            string Read0 = vmn03.Attributes.GetNamedItem("Value").Value;

            XmlNode vmn06 = xmldoc.SelectSingleNode("Config/SpeedSet/Var[@ID='6']");
            // Read1 is the feed for every groove plunge and groove cut below.
            string Read1 = vmn06.Attributes.GetNamedItem("Value").Value;

            
            //下刀距离
            XmlNode vmn05 = xmldoc.SelectSingleNode("Config/DownKnifeHeight");
            // Height is read here but no move below uses it; the drilling and groove approach
            // height is the literal Z2.2.
            double Height = Convert.ToDouble(vmn05.Attributes.GetNamedItem("Value").Value);
            
            List<string> cutData = new List<string>();
            // The caller's header qz is always the first line of the program.
            cutData.Add(qz);
            // The DeleteDrill node's four children act as flags: children 0 and 1 drop 15 and 20
            // diameter holes, and children 2 and 3, when unchecked, enable hole drilling and
            // groove milling.
            XmlNode NodeSet = xmldoc.SelectSingleNode("Config/UserSet/DeleteDrill");
            
            // The list is a shallow copy of border.Panel; the Panel objects themselves are shared
            // with the board.
            List<Panel> listp = border.Panel.Select(a=>a).ToList();
            //加入孔的数据
            List<Drill> drills = new List<Drill>();
            // Drills from every panel are pooled, so holes and grooves are machined across the
            // whole board in one sorted pass, not panel by panel.
            foreach (var p in listp)
            {
                if (p.Drill == null || p.Drill.Count == 0) continue ;
                 drills.AddRange(p.Drill);  
            }
            // These three values carry over into the routing step: IsDamoKinfe marks that qg is
            // written, qkl is the loaded knife, and EketDrill is its diameter.
            bool IsDamoKinfe = false;
            string qkl = "";
            double EketDrill = 0;
            if (drills !=null && drills.Count > 0)
            {
                // Holes and grooves are emitted only when the node has exactly four children; with
                // any other count, both sections are skipped.
                if (NodeSet.ChildNodes.Count == 4)
                { 
                        // An unchecked child 2 turns hole drilling on.
                        if (NodeSet.ChildNodes[2].Attributes.GetNamedItem("Checked").Value=="false")
                          {
                            List<Drill> queryDrill = new List<Drill>();
                            // Drills count as holes when their Name contains 孔. For example, with
                            // both flags checked, holes of diameters 5, 15 and 20 reduce to just
                            // the 5. Each branch sorts by XA, then YA.
                            if (NodeSet.ChildNodes[0].Attributes.GetNamedItem("Checked").Value == "true" && NodeSet.ChildNodes[1].Attributes.GetNamedItem("Checked").Value == "true")
                            {
                                queryDrill = drills.Where(a => a.Name.Contains("孔") && !(Convert.ToDouble(a.Diam) == 15) && !(Convert.ToDouble(a.Diam) == 20)).OrderBy(a => a.XA).ThenBy(a => a.YA).ToList();
                            }
                            else if (NodeSet.ChildNodes[0].Attributes.GetNamedItem("Checked").Value == "true")
                            {
                                queryDrill = drills.Where(a => a.Name.Contains("孔") && !(Convert.ToDouble(a.Diam) == 15)).OrderBy(a => a.XA).ThenBy(a => a.YA).ToList();
                            }
                            else if (NodeSet.ChildNodes[1].Attributes.GetNamedItem("Checked").Value == "true")
                            {
                                queryDrill = drills.Where(a => a.Name.Contains("孔") && !(Convert.ToDouble(a.Diam) == 20)).OrderBy(a => a.XA).ThenBy(a => a.YA).ToList();
                            }
                            else
                            {
                                queryDrill = drills.Where(a => a.Name.Contains("孔") ).OrderBy(a => a.XA).ThenBy(a => a.YA).ToList();
                            }
                            // M23 opens the drilling block only when at least one hole passed the
                            // filter; the matching T0/M25 closes it below.
                            if (queryDrill.Count > 0)
                            {
                                cutData.Add("M23" + "\r\n");
                            }
                            foreach (Drill dr in queryDrill)
                            {
                                Drill drill = dr;
                                string cloKinfe = "";
                                if (drills.Count > 0)
                                {
                                    // The knife is found by a drilling-type entry whose Diam
                                    // attribute text equals drill.Diam's text exactly, so a number
                                    // written differently in the config does not match.
                                    XmlNode knifeNode = xmldoc.SelectSingleNode("Config/KnifeSet/Var[contains(@Type,'钻孔') and @Diam='" + drill.Diam + "']");
                                    cloKinfe = knifeNode != null ? knifeNode.Attributes.GetNamedItem("Knife").Value : "";
                                }
                                // A hole with no matching knife is skipped without any output or
                                // error.
                                if (cloKinfe == "") continue;
                                // A tool change (T0, then the knife line) is written only when the
                                // knife differs from the last one. Holes are ordered by position,
                                // not by knife, so mixed diameters can cause repeated changes.
                                if (qkl != cloKinfe)
                                {
                                    qkl = cloKinfe;
                                    cutData.Add("T0\n");
                                    cutData.Add(cloKinfe + "\n");
                                }
                                double DrillYA = Convert.ToDouble(drill.YA);
                                double DrillXA = Convert.ToDouble(drill.XA);
                                double Depth = Convert.ToDouble(drill.Depth);
                                double drillL = Convert.ToDouble(drill.Diam);
                                // The axes are swapped on output: the drill's YA becomes the
                                // machine X and XA becomes the machine Y. Every groove move below
                                // follows the same swap.
                                cutData.Add(DataModel.NCSetModel.G0 + " X" + DrillYA.ToString("0.0000") + " Y" + DrillXA.ToString("0.0000"));
                                // Each hole is drilled the same way: rapid to the hole, go to
                                // Z2.2, feed to Z0 at Feed, plunge with G9 to -Depth at Feed0,
                                // then rapid back up to aq.
                                cutData.Add("Z2.2");
                                cutData.Add(DataModel.NCSetModel.G1 + " Z0.0 F"+Feed);
                                cutData.Add(DataModel.NCSetModel.G1 + " G9 Z-" + Depth.ToString("0.0000")+" F"+Feed0);
                                cutData.Add(DataModel.NCSetModel.G0 + " Z" + aq.ToString("0.0000"));
                            }
                            if (queryDrill.Count > 0)
                            {
                                cutData.Add("T0\n");
                                cutData.Add("M25\n");
                            }
                        }
                        // An unchecked child 3 turns groove milling on. It runs independently of
                        // the hole block.
                        if (NodeSet.ChildNodes[3].Attributes.GetNamedItem("Checked").Value == "false")
                        {
                            List<Drill> queryDrill1 = new List<DataModel.CutModel.Drill>();
                            // Grooves are drills whose Name contains 槽, sorted by YA and then XA,
                            // which is the reverse key order from the holes.
                            queryDrill1 = drills.Where(a=>a.Name.Contains("槽")).OrderBy(a=>a.YA).ThenBy(a=>a.XA).ToList();
                            if (queryDrill1.Count > 0)
                            {
                                string cloKinfe = "";
                                string cloDiam = "0";
                                if (queryDrill1.Count > 0)
                                {
                                    // The first KnifeSet entry whose Type contains 开槽 supplies the
                                    // groove knife and diameter. If there is none, cloKinfe stays
                                    // empty and cloDiam stays "0", and no groove is cut.
                                    XmlNode knifeNode =  xmldoc.SelectSingleNode("Config/KnifeSet/Var[contains(@Type,'开槽')]");
                                    cloKinfe =knifeNode !=null? knifeNode.Attributes.GetNamedItem("Knife").Value:"";
                                    cloDiam = knifeNode != null ? knifeNode.Attributes.GetNamedItem("Diam").Value : "0";
                                   
                                }
                            // The groove header is written if either the knife name or the
                            // diameter is set. The knife name goes out on its own line before qg.
                            if (cloKinfe != "" || cloDiam !="0")
                            {
                                // EketDrill now holds the groove tool diameter. The routing step
                                // keeps this value if it reuses the same knife.
                                EketDrill = Convert.ToDouble(cloDiam);
                             cutData.Add(cloKinfe);
                             cutData.Add(qg);
                              // Setting IsDamoKinfe stops the routing step from writing qg a
                              // second time. Setting qkl lets that step skip a tool change when
                              // the routing knife matches.
                              IsDamoKinfe = true;
                              qkl = cloKinfe;
                              double LineToankDiam = Convert.ToDouble(cloDiam);
                                // 单个槽加工 X Y 有方向
                             foreach (Drill dr in queryDrill1)
                                {
                                Drill drill = dr;
                                double diam = Convert.ToDouble(drill.Diam);
                                //刀具半径小于等于沉头槽的直径，执行沉头动作
                                if (LineToankDiam  > diam) continue;
                                double Depth = Convert.ToDouble(drill.Depth);
                                double dLength = Convert.ToDouble(drill.Length);
                                double DrillYA = Convert.ToDouble(drill.YA);
                                double DrillXA = Convert.ToDouble(drill.XA);
                                // Both groove ends use Y as given, as the holes do.
                                double DrillYE = Convert.ToDouble(drill.YE);
                                double DrillXE = Convert.ToDouble(drill.XE);
                                 // This is the number of side-by-side passes needed to cover the
                                 // groove width. For example, width 20 with a 6 tool gives
                                 // ceil(3.33) = 4. Because narrower grooves were skipped above, a
                                 // single pass happens only when the width equals the tool
                                 // diameter.
                                 int WellCount =Convert.ToInt32( Math.Ceiling(diam / LineToankDiam));
                                 if (WellCount == 1)
                                  {
                                // 一刀铣槽
                                   cutData.Add(DataModel.NCSetModel.G0 + " Z" + aq.ToString("0.0000"));
                                    // Equal Y ends mean the groove runs along the drill X axis,
                                    // which is output as machine Y. The cut always starts at the
                                    // smaller X end.
                                    if (DrillYA == DrillYE)
                                       {
                                           if (DrillXA > DrillXE)
                                             {
                                                 // For example, XA 200, XE 50 and a 6 tool give a
                                                 // start at Y 53 and a cut to Y 197, so the tool edge
                                                 // stays inside both ends.
                                                 cutData.Add(DataModel.NCSetModel.G0 + " X" + DrillYE.ToString("0.0000") + " Y" + (DrillXE + LineToankDiam / 2).ToString("0.0000"));
                                                 cutData.Add(DataModel.NCSetModel.G0 + " Z" + aq.ToString("0.0000"));
                                                 cutData.Add("Z2.2");
                                                 cutData.Add(DataModel.NCSetModel.G1 + " Z0.0 F" + Feed);
                                                 cutData.Add(DataModel.NCSetModel.G1 + " Z-" + Depth.ToString("0.0000") + " F"+Read1);
                                               cutData.Add(DataModel.NCSetModel.G1 + " X" + DrillYA.ToString("0.0000") + " Y" + (DrillXA - LineToankDiam / 2).ToString("0.0000") + " F" + Read1);
                                             }
                                             else
                                             {
                                                 cutData.Add(DataModel.NCSetModel.G0 + " X" + DrillYA.ToString("0.0000") + " Y" + (DrillXA + LineToankDiam / 2).ToString("0.0000"));
                                                 cutData.Add(DataModel.NCSetModel.G0 + " Z" + aq.ToString("0.0000"));
                                                cutData.Add("Z2.2");
                                                 cutData.Add(DataModel.NCSetModel.G1 + " Z0.0 F" + Feed);
                                                 cutData.Add(DataModel.NCSetModel.G1 + " Z-" + Depth.ToString("0.0000") + " F" + Read1);
                                                 cutData.Add(DataModel.NCSetModel.G1 + " X" + DrillYE.ToString("0.0000") + " Y" + (DrillXE - LineToankDiam / 2).ToString("0.0000") + " F" + Read1);
                                            }
                                       }
                                     else
                                      {
                                          // The tool enters at the lower Y end, half a tool width
                                          // in, and cuts toward the other.
                                          if (DrillYA>DrillYE)
                                          {
                                             //从X--> -Y
                                             cutData.Add(DataModel.NCSetModel.G0 +" X"+(DrillYE+LineToankDiam/2).ToString("0.0000")+" Y"+DrillXE.ToString("0.0000"));
                                             cutData.Add(DataModel.NCSetModel.G0 + " Z" + aq.ToString("0.0000"));
                                             cutData.Add("Z2.2");
                                             cutData.Add(DataModel.NCSetModel.G1 + " Z0.0 F" + Feed);
                                             cutData.Add(DataModel.NCSetModel.G1 + " Z-" + Depth.ToString("0.0000")+ " F"+Read1);
                                             cutData.Add(DataModel.NCSetModel.G1 + " X" + (DrillYA-LineToankDiam /2).ToString("0.0000") + " Y" + DrillXA.ToString("0.0000") + " F" + Read1);
                                         }
                                         else
                                         {
                                            cutData.Add(DataModel.NCSetModel.G0 + " X" + (DrillYA + LineToankDiam / 2).ToString("0.0000") + " Y" + DrillXA.ToString("0.0000"));
                                            cutData.Add(DataModel.NCSetModel.G0 + " Z" + aq.ToString("0.0000"));
                                            cutData.Add("Z2.2");
                                            cutData.Add(DataModel.NCSetModel.G1 + " Z0.0 F" + Feed);
                                            cutData.Add(DataModel.NCSetModel.G1 + " Z-" + Depth.ToString("0.0000")+" F"+Read1);
                                            cutData.Add(DataModel.NCSetModel.G1 + " X" + (DrillYE - LineToankDiam / 2).ToString("0.0000") + " Y" + DrillXE.ToString("0.0000") + " F" + Read1);
                                        }
                                    }
                                    // Each single-pass groove ends with a rapid retract to aq
                                    // before the next groove.
                                    cutData.Add(DataModel.NCSetModel.G0 + " Z" + aq.ToString("0.0000"));
                                 }
                                  else
                                 {
                                //  大于1刀铣槽-->
                                     if (DrillYA == DrillYE)
                                    {
                                            // spin0 starts at the groove's lower side edge (centre
                                            // minus half the width). spin and spin2 are the
                                            // along-groove end points, each inset by the tool
                                            // radius.
                                            double spin0 = DrillYA - diam / 2;
                                            double spin1 = DrillYE - diam / 2;
                                            double spin = 0;
                                            double spin2 = 0;
                                            if (DrillXA > DrillXE)
                                            {
                                                spin = DrillXE + LineToankDiam / 2;
                                                spin2 = DrillXA - LineToankDiam / 2;
                                            }
                                            else
                                            {
                                                spin = DrillXA + LineToankDiam / 2;
                                                spin2 = DrillXE - LineToankDiam / 2;
                                            }
                                            // Each pass after the first is a pair of G1 moves at
                                            // the same feed with no retract in between, so the
                                            // tool stays at depth until the last pass ends.
                                            for (int i=1;i<=WellCount;i++)
                                            {
                                                 if (i==1)
                                                {
                                                 // The first pass sits one tool radius inside the
                                                 // lower edge, because EketDrill equals the groove
                                                 // tool diameter here. For example, YA 100, width 20
                                                 // and a 6 tool give 90 + 3 = 93, cut from spin to
                                                 // spin2.
                                                 spin0= spin0 + EketDrill / 2;
                                                 cutData.Add(DataModel.NCSetModel.G0 + " Z" + aq.ToString("0.0000"));
                                                 cutData.Add(DataModel.NCSetModel.G0 + " X" + spin0.ToString("0.0000") + " Y" + spin.ToString("0.0000"));
                                                 cutData.Add("Z2.2");
                                                 cutData.Add(DataModel.NCSetModel.G1 + " Z0.0 F" + Feed);
                                                 cutData.Add(DataModel.NCSetModel.G1 + " Z-" + Depth.ToString("0.0000") + " F"+Read1);
                                                 cutData.Add(DataModel.NCSetModel.G1 + " X" + spin0.ToString("0.0000") + " Y" + spin2.ToString("0.0000")+ " F"+Read1);
                                                }
                                                else if(i==WellCount)
                                                {
                                                    // The last pass is pinned to one tool radius inside
                                                    // the upper edge, not stepped, so it never
                                                    // overshoots. The same example gives 100 + 7 = 107.
                                                    spin0 = DrillYA+(diam- LineToankDiam)/2;
                                                    // The order of the two moves alternates with the
                                                    // pass number, so the end point the tool visits last
                                                    // changes from one pass to the next.
                                                    if ((i - 1) % 2 == 1)
                                                    {
                                                        cutData.Add(DataModel.NCSetModel.G1 + " X" + spin0.ToString("0.0000") + " Y" + spin2.ToString("0.0000")+ " F"+Read1);
                                                        cutData.Add(DataModel.NCSetModel.G1 + " X" + spin0.ToString("0.0000") + " Y" + spin.ToString("0.0000") + " F"+Read1);
                                                    }
                                                    else
                                                    {
                                                     cutData.Add(DataModel.NCSetModel.G1 + " X" + spin0.ToString("0.0000") + " Y" + spin.ToString("0.0000") + " F"+Read1);
                                                     cutData.Add(DataModel.NCSetModel.G1 + " X" + spin0.ToString("0.0000") + " Y" + spin2.ToString("0.0000") + " F"+Read1);
                                                    }
                                                    cutData.Add(DataModel.NCSetModel.G0 + " Z" + aq.ToString("0.0000"));
                                                }
                                                else
                                                {

                                                    // Middle passes step by a full tool diameter. The
                                                    // example gives 99 and then 105, before the last
                                                    // pass at 107.
                                                    spin1 = spin1 + EketDrill;
                                                    spin0 = spin0 + EketDrill;
                                                    if ((i - 1) % 2 == 1)
                                                    {
                                                      cutData.Add(DataModel.NCSetModel.G1 + " X" + spin0.ToString("0.0000") + " Y" + spin.ToString("0.0000")+ " F"+Read1);
                                                      cutData.Add(DataModel.NCSetModel.G1 + " X" + spin0.ToString("0.0000") + " Y" + spin2.ToString("0.0000") +" F"+Read1);
                                                    }
                                                    else
                                                    {
                                                      cutData.Add(DataModel.NCSetModel.G1 + " X" + spin0.ToString("0.0000") + " Y" + spin2.ToString("0.0000") + " F"+Read1);
                                                      cutData.Add(DataModel.NCSetModel.G1 + " X" + spin0.ToString("0.0000") + " Y" + spin.ToString("0.0000")+ " F"+Read1);
                                                    }
                                                }

                                            }
                                     }
                                     else
                                     {

                                        // This branch handles grooves along the drill Y axis
                                        // (machine X). spin0 steps across the width in XA, and
                                        // spin and spin2 are the radius-inset ends taken from YA
                                        // and YE.
                                        double spin0 = DrillXA - diam / 2;
                                        double spin1 = DrillXE - diam / 2;
                                        double spin = 0;
                                        double spin2 = 0;
                                        if (DrillYA > DrillYE)
                                        {
                                            spin = DrillYE + LineToankDiam / 2;
                                            spin2 = DrillYA - LineToankDiam / 2;
                                        }
                                        else
                                        {
                                            spin = DrillYA + LineToankDiam / 2;
                                            spin2 = DrillYE - LineToankDiam / 2;

                                        }
                                        for (int i = 1; i <= WellCount; i++)
                                        {
                                           if (i == 1)
                                            {
                                              spin0 = spin0 + EketDrill / 2;
                                              cutData.Add(DataModel.NCSetModel.G0 + " Z" + aq.ToString("0.0000"));
                                              // Because of the axis swap, the along-groove ends go
                                              // out as machine X and the stepped side offset goes
                                              // out as machine Y.
                                              cutData.Add(DataModel.NCSetModel.G0 + " X" + spin.ToString("0.0000") + " Y" + spin0.ToString("0.0000"));
                                              cutData.Add("Z2.2");
                                              cutData.Add(DataModel.NCSetModel.G1 + " Z0.0 F" + Feed);
                                              cutData.Add(DataModel.NCSetModel.G1 + " Z-" + Depth.ToString("0.0000") + " F" + Read1);
                                              cutData.Add(DataModel.NCSetModel.G1 + " X" + spin2.ToString("0.0000") + " Y" + spin0.ToString("0.0000") + " F" + Read1);
                                             }
                                             else if (i == WellCount)
                                            {
                                             // The last pass is pinned to one radius inside the
                                             // far side, at XA + (width − tool)/2, matching the
                                             // other branch.
                                             spin0 = DrillXA + (diam - LineToankDiam) / 2;
                                             spin1 = DrillXA + (diam - LineToankDiam) / 2;
                                            if ((i - 1) % 2 == 1)
                                              {
                                               cutData.Add(DataModel.NCSetModel.G1 + " X" + spin.ToString("0.0000") + " Y" + spin0.ToString("0.0000") + " F" + Read1);
                                               cutData.Add(DataModel.NCSetModel.G1 + " X" + spin2.ToString("0.0000") + " Y" + spin0.ToString("0.0000") + " F" + Read1);
                                             }
                                            else
                                             {
                                               cutData.Add(DataModel.NCSetModel.G1 + " X" + spin2.ToString("0.0000") + " Y" + spin0.ToString("0.0000") + " F" + Read1);
                                               cutData.Add(DataModel.NCSetModel.G1 + " X" + spin.ToString("0.0000") + " Y" + spin0.ToString("0.0000") + " F" + Read1);
                                             }
                                        cutData.Add(DataModel.NCSetModel.G0 + " Z" + aq.ToString("0.0000"));
                                    }
                                    else
                                    {

                                            // As in the other branch, each middle pass moves one
                                            // full tool diameter across the groove.
                                            spin1 = spin1 + EketDrill;
                                            spin0 = spin0 + EketDrill;
                                        if ((i - 1) % 2 == 1)
                                        {
                                             cutData.Add(DataModel.NCSetModel.G1 + " X" + spin.ToString("0.0000") + " Y" + spin0.ToString("0.0000") + " F" + Read1);
                                             cutData.Add(DataModel.NCSetModel.G1 + " X" + spin2.ToString("0.0000") + " Y" + spin0.ToString("0.0000") + " F" + Read1);
                                        }
                                        else
                                        {
                                             cutData.Add(DataModel.NCSetModel.G1 + " X" + spin2.ToString("0.0000") + " Y" + spin0.ToString("0.0000") + " F" + Read1);
                                             cutData.Add(DataModel.NCSetModel.G1 + " X" + spin.ToString("0.0000") + " Y" + spin0.ToString("0.0000") + " F" + Read1);
                                        }
                                    }
                                }
                             }
                          }
                        }
                    }
                }
            }
                }
            }

            // The routing knife is the first KnifeSet entry whose Type contains 开料. Its diameter
            // is kept as text until a branch below converts it.
            XmlNode vmn1_ = xmldoc.SelectSingleNode("Config/KnifeSet/Var[contains(@Type,'开料')]");
            string KKinfe = vmn1_ != null ? vmn1_.Attributes.GetNamedItem("Knife").Value:"";
            string clDiam = vmn1_ != null ? vmn1_.Attributes.GetNamedItem("Diam").Value : "";

            // This picks the routing tool. If grooving already ran, its header qg is already
            // written and the groove knife is kept unless the routing knife differs, which is then
            // called and its diameter used. Otherwise qg is written here. With no routing knife
            // configured the method returns and no file is written.
            if (IsDamoKinfe)
            {
                if (KKinfe !="")
                {
                    if (KKinfe != qkl)
                    {
                     cutData.Add("T0\n");
                     cutData.Add(KKinfe + "\n");
                     // EketDrill switches to the routing diameter only on a tool change. If the
                     // groove knife is reused, its diameter stays in effect.
                     EketDrill = Convert.ToDouble(clDiam);
                    }

                }
                else
                {
                    return;
                }

            }
            else
            {
                if (KKinfe != "")
                {
                    // With no grooving header written, the routing diameter always replaces
                    // EketDrill.
                    EketDrill = Convert.ToDouble(clDiam);
                }
                else
                {
                    return;
                }
                // In this branch qg goes out immediately before the first panel outline.
                cutData.Add(qg);
            }
            // The fixed value 30 is passed unchanged to every WriteJiDongCNC call.
            double num = 30;
            foreach (Panel panel in border.Panel)
            {
                bool isMinWidth = false;
                if (MinIsOpen == "true")
                {
                    // Whether a panel counts as small is decided from its length and width against
                    // the configured minimum size, and only when the rule is on.
                    isMinWidth = Common.JudgeMinPanel(MinLength, MinWidth, panel.Length, panel.Width);
                }
                // Panels whose Data is the empty string produce no outline.
                if (panel.Data == "") continue;
                if (isMinWidth)
                {
                    // A small panel is written twice with identical arguments except the last text
                    // argument, "1" and then "2". Other panels get only the "1" call.
                    WriteJiDongCNC(cutData, panel, mlength, mwidth, isMinWidth, aq, num, MinRadioD, MTdepth, borderthickness, Feed, SRead, Read, cutDirection, "1",EketDrill);
                    WriteJiDongCNC(cutData, panel, mlength, mwidth, isMinWidth, aq, num, MinRadioD, MTdepth, borderthickness, Feed, SRead, Read, cutDirection, "2", EketDrill);
                }
                else
                {
                    WriteJiDongCNC(cutData, panel, mlength, mwidth, isMinWidth, aq, num, MinRadioD, MTdepth, borderthickness, Feed, SRead, Read, cutDirection, "1", EketDrill);
                }
            }
            // The caller's footer hz is always the last line of the program.
            cutData.Add(hz);
            // The file name joins the board name, thickness and ID, e.g. CNCPath\B1_18_7.nc. An
            // existing file of that name is overwritten.
            string path = CNCPath + "\\" + border.Name + "_" + borderthickness + "_" + border.ID + ".nc";
            // The program is saved in GB2312 encoding. Entries that already end in "\n" get an
            // extra line break from WriteLine, leaving an empty line after them.
            StreamWriter sw = new StreamWriter(path, false, Encoding.GetEncoding("GB2312"));
            foreach (string str in cutData)
            {
                sw.WriteLine(str);
            }
            sw.Close();
        } 
    }
}
