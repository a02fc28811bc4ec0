/*
 * Turns a board's drill, groove and outline data into CNC program lines and writes the program and
 * label files for it. OutBoardFirstFaceDrill builds the command list in a fixed order: the prefix,
 * bank drilling wrapped in its own commands, grooves, milled holes, an optional switch to the
 * cutting tool with edge milling, and then the suffix. It either appends to a list the caller
 * passes in or writes its own "_K" file. DealWidthParams fills the "@" placeholders in file names
 * and in every output line, and DealWidthOutPut picks the path for each OutPut mode and writes the
 * matching label files. The geometry helpers work out bounding boxes, rectangular outlines and arc
 * end points, and all of these steps read the static AppSettings and the class's static Surface,
 * PanelLength, PanelWidth and MinX.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using DorriVel.Drawing;
using DorriVel.Model;
using Panel = DataModel.CutModel.Panel;
using Drill = DataModel.CutModel.Drill;

using DataModel;
using DataModel.Helper;
using DataModel.CutModel;
namespace DorriVel.BLL
{
    /// <summary>
    /// 生成数控程序类
    /// </summary>
    public partial class CNCTranslate
    {

        /// <summary>
        /// 四边形轮廓数据
        /// </summary>
        /// <returns></returns>
        private static List<Position> CalNewRoutData(double xmin, double xmax, double ymin, double ymax)
        {
            // Corners go round in the order left edge up, top edge, right edge down; e.g.
            // (0,100,0,50) gives (0,0),(0,50),(100,50),(100,0).
            return new List<Position>
                       {
                           new Position() {X = xmin, Y = ymin},
                           new Position() {X = xmin, Y = ymax},
                           new Position() {X = xmax, Y = ymax},
                           new Position() {X = xmax, Y = ymin}
                       };
        }

        /// <summary>
        /// 计算多段线范围部分
        /// </summary>
        /// <param name="listp"></param>
        /// <param name="xmin"></param>
        /// <param name="xmax"></param>
        /// <param name="ymin"></param>
        /// <param name="ymax"></param>
        private static void CalMinAndMaxValue(List<Position> listp, out double xmin, out double xmax, out double ymin, out double ymax)
        {
            // An empty list leaves all four results at 0, and a null list throws when Count is
            // read.
            xmin = 0;
            xmax = 0;
            ymin = 0;
            ymax = 0;
            for (int i = 0; i < listp.Count; i++)
            {
                // The first point seeds all four bounds, so negative coordinates are handled
                // correctly; e.g. (3,5),(1,7),(4,2) gives xmin 1, xmax 4, ymin 2, ymax 7.
                if (i == 0)
                {
                    xmax = listp[i].X;
                    xmin = listp[i].X;
                    ymax = listp[i].Y;
                    ymin = listp[i].Y;
                }
                else
                {
                    if (xmax < listp[i].X)
                    {
                        xmax = listp[i].X;
                    }
                    if (xmin > listp[i].X)
                    {
                        xmin = listp[i].X;
                    }
                    if (ymax < listp[i].Y)
                    {
                        ymax = listp[i].Y;
                    }
                    if (ymin > listp[i].Y)
                    {
                        ymin = listp[i].Y;
                    }

                }

            }
        }

        /// <summary>
        /// 计算范围内所有相切圆弧起止点数据
        /// </summary>
        /// <param name="listp"></param>
        /// <returns></returns>
        private static List<Position> CalArcStartEndPoint(List<Position> listp)
        {
            // Works in two passes: the first replaces each vertex with R > 0 by two arc points,
            // and the second drops plain vertices that sit on top of a neighbouring arc point.
            List<Position> outlist = new List<Position>();

            // Only the sign of this value is used, compared below with the value for each
            // three-point corner.
            double dr = Arc.Get_Pline_Area(listp);
            for (int i = 0; i < listp.Count; i++)
            {
                Position p = listp[i];
                if (p.R > 0)
                {
                    // Neighbours wrap around, so the first vertex uses the last one as its
                    // predecessor and the last vertex uses the first one as its successor.
                    Position lastp = i == 0 ? listp[listp.Count - 1] : listp[i - 1];
                    Position nextp = (i == listp.Count - 1) ? listp[0] : listp[i + 1];
                    List<Position> listt = new List<Position>();
                    // The code below reads three entries from listt: the first two go to the
                    // output, and the third only supplies the centre stored on the first.
                    Arc.GetArcVert(p, lastp, nextp, listt);


                    //判断圆弧方向
                    double cdr = Arc.Get_Pline_Area(new List<Position>()
                    {
                        lastp,
                        p,
                        nextp
                    });


                    //同向 //ArcCW  1:顺 -1：逆
                    double dcr = dr * cdr;
                    // When the corner's value has the same sign as the whole outline's, the result
                    // is "1"; a negative or zero product gives "-1".
                    listt[0].ArcCW = dcr > 0 ? "1" : "-1";


                    listt[0].R = p.R;
                    // The arc start point carries the radius and centre, so later code can read
                    // the whole arc from this single entry.
                    listt[0].CX = listt[2].X;
                    listt[0].CY = listt[2].Y;



                    // Each arc vertex therefore becomes two entries, which makes outlist longer
                    // than listp by one for every arc.
                    outlist.Add(listt[0]);
                    outlist.Add(listt[1]);

                }
                else
                {
                   // Vertices without a radius pass through unchanged.
                   outlist.Add(p);
                }
            }

            // Second pass over the expanded list, again with wrap-around neighbours.
            List<Position> outlist2 = new List<Position>();



            for (int i = 0; i < outlist.Count; i++)
            {

                Position lastp = i == 0 ? outlist[(outlist.Count - 1)] : outlist[i - 1];
                Position p = outlist[i];
                Position nextp = i == (outlist.Count - 1) ? outlist[0] : outlist[i + 1];
                // Only the first entry is checked against its predecessor, which is the last
                // entry; it is dropped when it lies within 0.1 of that arc point in both X and Y.
                if (i == 0 && Math.Abs(p.X - lastp.X) < 0.1 && Math.Abs(p.Y - lastp.Y) < 0.1 && p.R == 0 && lastp.R > 0)
                {
                    continue;
                }
                // A plain point is dropped when the next entry is an arc point within 0.1 in X and
                // in Y, e.g. (50,0) followed by (50.05,0.02) with R 10. The test is per axis, not
                // a true distance.
                if (Math.Abs(p.X - nextp.X) < 0.1 && Math.Abs(p.Y - nextp.Y) < 0.1 && p.R == 0 && nextp.R > 0)
                {
                    continue;
                }
                outlist2.Add(p);

            }

            return outlist2;


        }

        /// <summary>
        /// 开内槽和钻孔
        /// </summary>
        /// <param name="aa"></param>
        /// <param name="cncfile"></param>
        /// <param name="border"></param>
        private static void OutBoardFirstFaceDrill(List<Drill> drillList, List<string> cncfile, XmlDocument xmldoc, XmlDocument xmlDocMT, Board border, CNCSettingModel setModel, double dc, string savePath, string ptype, Config config)
        {

            // A null list means the method owns the program: it creates the list and writes its
            // own file at the end. A list passed in is only appended to, and no file is written.
            bool outcmdFile = true;
            if (cncfile != null)
            {
                outcmdFile = false;
            }
            else
                cncfile = new List<string>();



            //板件前置指令
            XmlDocument xmld = xmldoc;
            // Length and width are inserted as bare values, so XPath compares them as numbers;
            // e.g. 2440 matches Length="2440.0".
            XmlNode node = xmld.SelectSingleNode(@"Config/NCSetting/StandSize/Var[@Length=" + border.length + " and @Width=" + border.width + "]");
            // In document mode the size-specific FM_QZ commands are used when this size has an
            // entry, and Prefix_QZ is used otherwise.
            if (AppSettings.IsEnableDocument == "1")
            {
                if (node != null)
                {
                    XmlNodeList nodeList = node.SelectNodes("FM_QZ/Command");
                    if (nodeList != null)
                    {
                        Common.AddCmdInfo(nodeList, cncfile);
                    }
                    else
                    {
                        Common.AddCmdInfo(setModel.Prefix_QZ, cncfile);
                    }
                }
                else
                {
                    Common.AddCmdInfo(setModel.Prefix_QZ, cncfile);
                }
            }
            else
            {
                // Outside document mode a prefix (ZM_QZ or QZ) is written only when the method
                // owns the file, so a list from the caller gets no prefix here.
                if (node != null && outcmdFile)
                {
                    XmlNodeList nodeList = node.SelectNodes("ZM_QZ/Command");
                    Common.AddCmdInfo(nodeList, cncfile);
                }
                else
                {
                    if (outcmdFile)
                        Common.AddCmdInfo(setModel.QZ, cncfile);
                }
            }


            // cutmodl holds the tool currently loaded, and ischangetool records that the groove
            // step has already issued XD_QZ.
            CutToolModel cutmodl = new CutToolModel();
            float dia = 0;
            bool ischangetool = false;
            //板件钻孔
            if (drillList != null && drillList.Count > 0)
            {
                List<Drill> newcorbuglist = new List<Drill>();
                List<Drill> newcorbuglist2 = new List<Drill>(); //写入机床铣孔的数据集

                // These are the bank drill knives whose Func includes '钻孔'; their Diam values
                // decide which holes can be drilled rather than milled.
                XmlNodeList drillNodeList = xmldoc.SelectNodes("Config/KnifeSet/Var[@Type='排钻' and @Diam>0 and contains(@Func,'钻孔')]");


                foreach (Drill drill in drillList)
                {
                    // Grooves are skipped here and collected separately below.
                    if (drill.Name.Contains("槽"))
                    {

                        continue;
                    }
                    bool isdown = false;
                    // A missing Diam attribute counts as "0", and a match needs exactly equal
                    // diameters.
                    foreach (XmlNode knifenode in drillNodeList)
                    {
                        string ddia = knifenode.Attributes.GetNamedItem("Diam") != null ? knifenode.Attributes.GetNamedItem("Diam").Value : "0";
                        if (Convert.ToDouble(ddia) == Convert.ToDouble(drill.Diam))
                        {
                            isdown = true;
                            break;
                        }
                    }
                    // For example, with a knife of Diam 5 and mcDiam 10, a hole of 5 is drilled, a
                    // hole of 8 with no knife is milled, and a hole of 12 with a knife of 12 is
                    // milled, because 12 is not below 10.
                    if (isdown && Convert.ToDouble(drill.Diam) < AppSettings.mcDiam)
                    {
                        newcorbuglist.Add(drill);
                    }
                    else
                    {
                        newcorbuglist2.Add(drill);
                    }


                }

                // Bank drilling is placed between PZ_QZ and PZ_HZ, so those commands appear only
                // when there is at least one such hole.
                if (newcorbuglist.Count > 0)
                {

                    Common.AddCmdInfo(setModel.PZ_QZ, cncfile);



                    OutPutDrill(newcorbuglist, cncfile, xmldoc, border, dc);

                    Common.AddCmdInfo(setModel.PZ_HZ, cncfile);
                }

                // The list is reused for the grooves, which are ordered by diameter, then YA, then
                // XA.
                newcorbuglist = drillList.Where(a => a.Name.Contains("槽")).OrderBy(a => Convert.ToDouble(a.Diam)).ThenBy(a => a.YA).ThenBy(a => a.XA).ToList();



                if (newcorbuglist.Count > 0)
                {
                    // Grooves come after bank drilling, and the tool they leave loaded is copied
                    // into cutmodl so later steps can compare against it.
                    Common.AddCmdInfo(setModel.XD_QZ, cncfile);
                    ischangetool = true;
                    CutToolModel ctstr = OutPutGrooveList(newcorbuglist, cncfile, xmldoc, border, dc);


                    Common.SetCutToolModel(ctstr, cutmodl);
                }


                if (newcorbuglist2.Count > 0)
                {
                    // Milled holes are ordered by ascending diameter, and the returned model
                    // replaces cutmodl as the current tool.
                    List<Drill> newdrilllist = newcorbuglist2.OrderBy(a => Convert.ToSingle(a.Diam)).ToList();
                    cutmodl = OutPutMillingDrill(newdrilllist, xmldoc, cutmodl, cncfile, dc, border, setModel);
                }
            }

            // The cutting tool is loaded unless the groove step already left a tool whose Func
            // contains '开料'.
            if (!ischangetool || cutmodl.CutFunc == null || !cutmodl.CutFunc.Contains("开料"))
            {
                // Thickness is formatted with one decimal, so "18" becomes 18.0 and is compared
                // numerically with @Value.
                XmlNode panelnode = xmlDocMT.SelectSingleNode(@"Config/PanelThick/Var[@Value=" + Convert.ToSingle(border.thickness).ToString("0.0") + "]");
                XmlNode knifenode = panelnode != null ? panelnode.Attributes.GetNamedItem("Knife") : null;
                string knifediam = knifenode != null ? knifenode.Value : "";
                if (knifediam == null || knifediam == "")
                {
                    // Returning here skips edge milling and every suffix command, and when the
                    // method owns the list no file is written at all.
                    return;
                }
                //开外圆切换刀具
                XmlNode cutnode = xmldoc.SelectSingleNode(@"Config/KnifeSet/Var[contains(@Func,'开料') and @Diam=" + Convert.ToSingle(knifediam).ToString("0.0") + "]");
                if (cutnode == null)
                {
                    cutnode = xmldoc.SelectSingleNode(@"Config/KnifeSet/Var[contains(@Func,'开料')]");
                }
                CutToolModel newcutmodl = new CutToolModel();
                newcutmodl.CutName = XmlHelper.ReadAttribute(cutnode, "Knife");
                newcutmodl.CutDiam = XmlHelper.ReadAttribute(cutnode, "Diam", "0");
                newcutmodl.CutFunc = XmlHelper.ReadAttribute(cutnode, "Func");
                newcutmodl.CutType = XmlHelper.ReadAttribute(cutnode, "Type");
                newcutmodl.CallTool = XmlHelper.ReadAttribute(cutnode, "CallTool");
                Common.GetCutCommandInfo(newcutmodl, cutnode);
                dia = 0;
                if (string.IsNullOrEmpty(newcutmodl.CutName))
                {

                    return;
                }
                // Tool-change lines are written only when the name differs from the tool already
                // loaded, so a matching tool is kept without a change.
                if (newcutmodl.CutName != cutmodl.CutName)
                {
                    // XD_QZ is issued here only if nothing earlier issued it and no tool is loaded
                    // yet.
                    if (!ischangetool && string.IsNullOrEmpty(cutmodl.CutName))
                        Common.AddCmdInfo(setModel.XD_QZ, cncfile);
                    Common.AddCmdInfo(newcutmodl.FrontCmdList, cncfile);
                    // For example, CallTool "M06" with CutName "T1" gives "M06 T1" followed by
                    // AppSettings.Sigle.
                    cncfile.Add(newcutmodl.CallTool + " " + newcutmodl.CutName + AppSettings.Sigle);
                    Common.AddCmdInfo(newcutmodl.BackCmdList, cncfile);
                    dia = Convert.ToSingle(newcutmodl.CutDiam);
                    Common.SetCutToolModel(newcutmodl, cutmodl);
                }
            }

            // Edge milling runs only when IsMill is "0", and the last argument is "0" when Surface
            // is set and "1" when it is not.
            if (AppSettings.IsMill == "0")
                Common.EdgeMillingPanelCycle(border, xmldoc, xmlDocMT, cncfile, cutmodl, AppSettings.addDepth, dc, ptype, Surface ? "0" : "1");
            //板件后置指令
            Common.AddCmdInfo(setModel.XD_HZ, cncfile);


            // The suffix choice mirrors the prefix: in document mode it is FM_HZ when the size has
            // an entry, and Suffix_HZ otherwise.
            if (AppSettings.IsEnableDocument == "1")
            {
                if (node != null)
                {
                    XmlNodeList nodeList = node.SelectNodes("FM_HZ/Command");
                    if (nodeList != null)
                    {
                        Common.AddCmdInfo(nodeList, cncfile);
                    }
                    else
                    {
                        Common.AddCmdInfo(setModel.Suffix_HZ, cncfile);
                    }
                }
                else
                {
                    Common.AddCmdInfo(setModel.Suffix_HZ, cncfile);
                }
            }
            else
            {

                // This branch reads ZM_HZ, matching the ZM_QZ prefix, for the size-specific suffix
                // of a file of its own; inside the caller's program, which ends with ZM_HZ, it
                // reads FM_HZ.
                if (node != null)
                {
                    // Unlike the prefix, a suffix is written here even when appending to a list
                    // from the caller.
                    XmlNodeList nodeList = node.SelectNodes(outcmdFile ? "ZM_HZ/Command" : "FM_HZ/Command");
                    if (nodeList != null)
                    {
                        Common.AddCmdInfo(nodeList, cncfile);
                    }
                    else
                    {
                        // The fallback is HZ for a file the method owns and DZZ for a list from
                        // the caller.
                        if (outcmdFile)
                            Common.AddCmdInfo(setModel.HZ, cncfile);
                        else
                            Common.AddCmdInfo(setModel.DZZ, cncfile);
                    }
                }
                else
                {
                    if (outcmdFile)
                        Common.AddCmdInfo(setModel.HZ, cncfile);
                    else
                        Common.AddCmdInfo(setModel.DZZ, cncfile);
                }


            }

            // From here on runs only when the method owns the list, and it writes the collected
            // lines to disk.
            if (outcmdFile)
            {
                string ncdir = savePath;

                // With IsSplitDir "1", files go into a subfolder named colour + base + thickness,
                // which is created if missing.
                if (AppSettings.IsSplitDir == "1")
                {
                    ncdir = savePath + "\\" + border.colorname + border.basename + border.thickness;
                    if (!Directory.Exists(ncdir))
                    {
                        Directory.CreateDirectory(ncdir);
                    }
                }

                // For example, ID 3, colour "W", base "P" and thickness "18" give "3WP18_K.nc";
                // OutPut "3" changes the extension to ".anc", and "7" puts the file in an NC
                // subfolder.
                string p = ncdir + "\\" + border.ID + border.colorname + border.basename + border.thickness + "_K.nc";
                if (AppSettings.OutPut == "3")
                {
                    p = ncdir + "\\" + border.ID + border.colorname + border.basename + border.thickness + "_K.anc";

                    // A FileName without "@BoardNo" gets the board ID as a prefix, so each board's
                    // name stays distinct; with it, the name is used as given and the ID is filled
                    // in later.
                    if (AppSettings.FileName != "")
                    {
                        if (!AppSettings.FileName.Contains("@BoardNo"))
                        {
                            p = ncdir + "\\" + border.ID + AppSettings.FileName + "_K.anc";
                        }
                        else
                        {
                            p = ncdir + "\\" + AppSettings.FileName + "_K.anc";
                        }
                    }
                }
                else if (AppSettings.OutPut == "7")
                {
                    // The NC subfolder is created before the file path inside it is built.
                    p = ncdir + "\\NC";
                    if (!Directory.Exists(p))
                    {
                        Directory.CreateDirectory(p);
                    }
                    p = ncdir + "\\NC\\" + border.ID + border.colorname + border.basename + border.thickness + "_K.nc";
                    if (AppSettings.FileName != "")
                    {
                        if (!AppSettings.FileName.Contains("@BoardNo"))
                        {
                            p = ncdir + "\\NC\\" + border.ID + AppSettings.FileName + "_K.nc";
                        }
                        else
                        {
                            p = ncdir + "\\NC\\" + AppSettings.FileName + "_K.nc";
                        }
                    }
                }
                else
                {
                    if (AppSettings.FileName != "")
                    {
                        if (!AppSettings.FileName.Contains("@BoardNo"))
                        {
                            p = ncdir + "\\" + border.ID + AppSettings.FileName + "_K.nc";
                        }
                        else
                        {
                            p = ncdir + "\\" + AppSettings.FileName + "_K.nc";
                        }
                    }
                }




                if (p.Contains("@"))
                {
                    p = DealWidthParams(p, border, config);
                }
                StreamWriter outputptp = null;
                // "utf-8" writes no byte-order mark, "utf-8-bom" writes one, and "ansi" or any
                // unknown value uses Encoding.Default; an existing file is overwritten.
                switch (DataModel.AppSettings.CodeFormat)
                {
                    case "gb2312":
                        outputptp = new StreamWriter(p, false, System.Text.Encoding.GetEncoding("GB2312"));
                        break;
                    case "utf-8":
                        UTF8Encoding utf8 = new UTF8Encoding(false);
                        outputptp = new StreamWriter(p, false, utf8);
                        break;
                    case "utf-8-bom":
                        UTF8Encoding utf8bom = new UTF8Encoding(true);
                        outputptp = new StreamWriter(p, false, utf8bom);

                        break;
                    case "ansi":
                        outputptp = new StreamWriter(p, false, Encoding.Default);
                        break;
                    default:
                        outputptp = new StreamWriter(p, false, Encoding.Default);
                        break;
                }


                // Every line passes through placeholder substitution, and a null line is written
                // as an empty line.
                foreach (string pp in cncfile)
                {
                    string str3 = DealWidthParams(pp, border, config);
                    outputptp.WriteLine(str3);
                }

                outputptp.Close();
            }



        }
        /// <summary>
        /// 写入标签信息
        /// </summary>
        /// <param name="border"></param>
        /// <param name="savepath"></param>
        /// <param name="dc"></param>
        private static void WriteLabel(Board border, string savepath, string nexttb)
        {
            // Builds the label-printing macro for the board's panels, always in GB2312.
            List<string> list = new List<string>();

            // The macro header is written only when there are panels; the closing WAIT();/M99;
            // lines are always added.
            if (border.Panel.Count > 0)
            {
                list.Add("%@MACRO;");
                list.Add("WAIT();");
            }

            // Labels are placed in order of X position, then Y position.
            List<Panel> plist = border.Panel.OrderBy(a => Convert.ToSingle(a.LabelXpos)).ThenBy(a => Convert.ToSingle(a.LabelYpos)).ToList();
            foreach (Panel p in plist)
            {
                list.Add("G500;");
                // Each label image is named order code + panel ID + ".bmp".
                list.Add("G700A\"" + p.OrderCode + p.ID + ".bmp\";");
                list.Add("G502;");

                double xpos = Convert.ToSingle(p.LabelXpos);
                double ypos = Convert.ToSingle(p.LabelYpos);
                // When Surface is not set, X and Y are swapped.
                if (Surface)
                {
                    xpos = Convert.ToSingle(p.LabelXpos);
                    ypos = Convert.ToSingle(p.LabelYpos);

                }
                else
                {
                    xpos = Convert.ToSingle(p.LabelYpos);
                    ypos = Convert.ToSingle(p.LabelXpos);


                }
                // The X mirrorings below each apply on their own; e.g. PanelLength 2440, MinX 10
                // and x 300 give 2130.
                if (AppSettings.Level == "2" && AppSettings.NegativeX == AppSettings.NegativeY)
                {
                    xpos = PanelLength - xpos - MinX;
                }
                if (AppSettings.LableX == "1")//X方向
                {
                    xpos = PanelLength - xpos - MinX;
                }
                // With LableY "1", Y is mirrored across the width, e.g. a width of 1220 and y 200
                // give 1020.
                if (AppSettings.LableY == "1")//Y
                {
                    ypos = PanelWidth - ypos;
                }
                //X+ Y-
                list.Add(NCSetModel.G0 + "1 X " + (xpos + AppSettings.LableOffsetX).ToString("0.0000") + " Y -" + (ypos + AppSettings.LableOffsetY).ToString("0.0000") + " F 45000;");

                // The move line just written adds the offsets, uses four decimals, and puts a
                // literal minus before Y, so y 200 becomes "Y -200.0000"; G501 then closes this
                // panel's block.
                list.Add("G501;");

            }

            // With no panels, the file holds only these two lines.
            list.Add("WAIT();");
            list.Add("M99;");
            StreamWriter outputptp = new StreamWriter(savepath, false, System.Text.Encoding.GetEncoding("GB2312"));
            foreach (string pp in list)
            {
                outputptp.WriteLine(pp);
            }
            outputptp.Close();


        }

        /// <summary>
        /// 自动加O
        /// </summary>
        /// <param name="value"></param>
        /// <param name="num"></param>
        /// <returns></returns>
        public static string FormatNumber(string value, int num)
        {
            // A non-numeric value throws here.
            int a = int.Parse(value);
            double pownum = Math.Pow(10, num);
            // Values too large for num digits get a leading "1"; e.g. value "1500" with num 3
            // returns "11500".
            if (a > pownum - 1)
            {
                return "1" + a.ToString();
            }
            string output = "";
            // A value already at least num characters long is returned unchanged, e.g. "042" with
            // num 3.
            if (num <= value.Length)
            {
                return value;
            }
            // Padding uses the length of the parsed number, so "07" with num 4 gives "0007". A gap
            // above five zeros, e.g. num 7 with "1", returns "".
            switch (num - a.ToString().Length)
            {
                case 1:
                    output = "0" + a.ToString();
                    break;
                case 2:
                    output = "00" + a.ToString();
                    break;
                case 3:
                    output = "000" + a.ToString();
                    break;
                case 4:
                    output = "0000" + a.ToString();
                    break;
                case 5:
                    output = "00000" + a.ToString();
                    break;
            }
            return output;


        }

        /// <summary>
        /// 处理条码注释项目名称和文件名称
        /// </summary>
        /// <param name="value"></param>
        /// <param name="border"></param>
        /// <returns></returns>
        private static string DealWidthParams(string value, Board border, Config config = null)
        {

            // Placeholders are replaced in a fixed order, and any that are not recognised are left
            // in the text.
            if (value == null) return "";
            // @ProjectName is filled only when a config is given.
            if (value.Contains("@ProjectName") && config != null)
            {
                value = value.Replace("@ProjectName", config.PiciCode);
            }
            // Because this runs early, placeholders inside FileName that appear later in this
            // list, such as @BoardNo, are filled in the same call, but @ProjectName is not.
            if (value.Contains("@NcFileName"))
            {
                value = value.Replace("@NcFileName", AppSettings.FileName);
            }
            if (value.Contains("@Length"))
            {
                value = value.Replace("@Length", border.length);
            }
            if (value.Contains("@Width"))
            {
                value = value.Replace("@Width", border.width);
            }
            if (value.Contains("@Thick"))
            {
                value = value.Replace("@Thick", border.thickness);
            }
            if (value.Contains("@ColorName"))
            {
                value = value.Replace("@ColorName", border.colorname);
            }
            if (value.Contains("@BaseName"))
            {
                value = value.Replace("@BaseName", border.basename);
            }
            if (value.Contains("@Count"))
            {
                // @Count is the number of panels on the board; e.g. "@BoardNo@Underline@Thick"
                // gives "3_18" for ID 3 and thickness 18.
                value = value.Replace("@Count", border.Panel.Count.ToString());
            }
            if (value.Contains("@BoardNo"))
            {
                value = value.Replace("@BoardNo", border.ID.ToString());
            }
            if (value.Contains("@Underline"))
            {
                value = value.Replace("@Underline", "_");
            }
            if (value.Contains("@HashMark"))
            {
                value = value.Replace("@HashMark", "#");
            }





            return value;

        }

        /// <summary>
        /// 输出位置目录
        /// </summary>
        /// <param name="dirpath"></param>
        /// <param name="data"></param>
        /// <param name="border"></param>
        /// <param name="cncfile"></param>
        private static void DealWidthOutPut(string dirpath, Config data, Board border, List<string> cncfile, Board nextBoard = null)
        {
            // Chooses the program path by OutPut mode, writes any label file that mode needs, and
            // then writes cncfile with placeholders filled in.
            string newptpfilepath = dirpath;
            if (AppSettings.IsSplitDir == "1")
            {
                newptpfilepath = dirpath + "\\" + border.colorname + border.basename + border.thickness;
                if (!Directory.Exists(newptpfilepath))
                {
                    Directory.CreateDirectory(newptpfilepath);
                }
            }

            string outputfile = "";
            // For example, PiciCode "B1", thickness "18" and ID 3 give "B1#18#3.nc", with a label
            // file at "B1#18#3\B1#18#3.pts".
            if (AppSettings.OutPut == "1")
            {
                outputfile = outputfile + newptpfilepath + "\\" + data.PiciCode + "#" + border.thickness + "#" + border.ID + ".nc";
                if (AppSettings.FileName != "")
                {
                    if (!AppSettings.FileName.Contains("@BoardNo"))
                    {
                        outputfile = newptpfilepath + "\\" + border.ID + AppSettings.FileName + ".nc";
                    }
                    else
                    {
                        outputfile = newptpfilepath + "\\" + AppSettings.FileName + ".nc";
                    }

                }


                if (outputfile.Contains("@"))
                {
                    outputfile = DealWidthParams(outputfile, border, data);
                }
                // The label folder is the program path without ".nc", and the label file takes
                // that folder's name.
                string lablenc = outputfile.Replace(".nc", "");
                if (!Directory.Exists(lablenc))
                {
                    Directory.CreateDirectory(lablenc);
                }

                DirectoryInfo di = new DirectoryInfo(lablenc);

                string fname = di.Name;
                lablenc = Path.Combine(lablenc, fname + ".pts");
                DealWidthLableNCFile(lablenc, data, border);


            }
            else if (AppSettings.OutPut == "2")
            {
                // Mode "2" ignores FileName and substitutes no placeholders, e.g.
                // "3_2440x1220.nc".
                outputfile = outputfile + newptpfilepath + "\\" + border.ID + "_" + border.length + "x" + border.width + ".nc";

            }
            else if (AppSettings.OutPut == "3")
            {
                // Same naming rules as the default mode, but with the ".anc" extension.
                outputfile = newptpfilepath + "\\" + border.ID + border.colorname + border.basename + border.thickness + ".anc";
                if (AppSettings.FileName != "")
                {
                    if (!AppSettings.FileName.Contains("@BoardNo"))
                    {
                        outputfile = newptpfilepath + "\\" + border.ID + AppSettings.FileName + ".anc";
                    }
                    else
                    {
                        outputfile = newptpfilepath + "\\" + AppSettings.FileName + ".anc";
                    }

                }
                if (outputfile.Contains("@"))
                {
                    outputfile = DealWidthParams(outputfile, border, data);
                }

            }
            else if (AppSettings.OutPut == "4")
            {
                // Mode "4" writes a "P_" label file beside the program, passing it both this
                // program's name and the next board's label name.
                outputfile = newptpfilepath + "\\";


                string nc = border.ID + border.colorname + border.basename + border.thickness + ".nc";
                string nncname = "";
                // With no next board, as for the last one, the next name stays empty and gets no
                // "P_" prefix.
                if (nextBoard != null)
                {
                    nncname = nextBoard.ID + nextBoard.colorname + nextBoard.basename + nextBoard.thickness + ".nc";
                }

                if (AppSettings.FileName != "")
                {
                    if (!AppSettings.FileName.Contains("@BoardNo"))
                    {
                        nc = border.ID + AppSettings.FileName + ".nc";
                        if (nextBoard != null)
                        {
                            nncname = nextBoard.ID + AppSettings.FileName + ".nc";
                        }

                    }
                    else
                    {
                        nc = AppSettings.FileName + ".nc";
                        if (nextBoard != null)
                        {
                            nncname = AppSettings.FileName + ".nc";
                        }

                    }
                }

                if (nc.Contains("@"))
                {
                    nc = DealWidthParams(nc, border, data);
                }
                if (nncname.Contains("@"))
                {
                    nncname = DealWidthParams(nncname, nextBoard, data);
                }
                // The next board's name gets the "P_" prefix of the label files.
                if (nncname != "")
                {
                    nncname = "P_" + nncname;
                }

                // The label file is written before the program file.
                DealWidthLableNCFile2(outputfile + "P_" + nc, data, border, nc, nncname);
                outputfile = outputfile + nc;
            }
            else if (AppSettings.OutPut == "5")//sk数控
            {
                // Mode "5" writes the label as "P_<name>.nc" and the program as "C_<name>.nc" in
                // the same folder.
                string pname = border.ID + border.colorname + border.basename + border.thickness;
                if (AppSettings.FileName != "")
                {
                    if (!AppSettings.FileName.Contains("@BoardNo"))
                    {
                        pname = border.ID + AppSettings.FileName;
                    }
                    else
                    {
                        pname = AppSettings.FileName;
                    }
                }
                if (pname.Contains("@"))
                {
                    pname = DealWidthParams(pname, border, data);
                }
                //写入标签信息文件
                string lablespath = newptpfilepath;
                if (!Directory.Exists(lablespath))
                {
                    Directory.CreateDirectory(lablespath);
                }
                // The folder was created just above, so the label file can be written into it.
                string lablenc = newptpfilepath + "\\P_" + pname + ".nc";
                DealWidthLableNcSK(lablenc, data, border);

                outputfile = newptpfilepath + "\\C_" + pname + ".nc";
            }
            else if (AppSettings.OutPut == "6")
            {
                // Naming here is identical to the default mode.
                outputfile = outputfile + newptpfilepath + "\\" + border.ID + border.colorname + border.basename + border.thickness + ".nc";
                if (AppSettings.FileName != "")
                {
                    if (!AppSettings.FileName.Contains("@BoardNo"))
                    {
                        outputfile = newptpfilepath + "\\" + border.ID + AppSettings.FileName + ".nc";
                    }
                    else
                    {
                        outputfile = newptpfilepath + "\\" + AppSettings.FileName + ".nc";
                    }

                }
                if (outputfile.Contains("@"))
                {
                    outputfile = DealWidthParams(outputfile, border, data);
                }
            }
            else if (AppSettings.OutPut == "7")//新迪数控
            {
                // Mode "7" puts both files in an NC subfolder: the label as "<name>.xlf" and the
                // program as "<name>.nc".
                string pname = border.ID + border.colorname + border.basename + border.thickness;
                if (AppSettings.FileName != "")
                {
                    if (!AppSettings.FileName.Contains("@BoardNo"))
                    {
                        pname = border.ID + AppSettings.FileName;
                    }
                    else
                    {
                        pname = AppSettings.FileName;
                    }
                }
                if (pname.Contains("@"))
                {
                    pname = DealWidthParams(pname, border, data);
                }
                //写入标签信息文件
                string lablespath = newptpfilepath + "\\NC";
                if (!Directory.Exists(lablespath))
                {
                    Directory.CreateDirectory(lablespath);
                }
                string lablenc = newptpfilepath + "\\NC\\" + pname + ".xlf";
                outputfile = newptpfilepath + "\\NC\\" + pname + ".nc";
                DealWidthLableXD(lablenc, data, border);

            }
            else
            {
                // Default naming: ID + colour + base + thickness + ".nc", or FileName under the
                // same ID-prefix rule.
                outputfile = outputfile + newptpfilepath + "\\" + border.ID + border.colorname + border.basename + border.thickness + ".nc";

                if (AppSettings.FileName != "")
                {
                    if (!AppSettings.FileName.Contains("@BoardNo"))
                    {
                        outputfile = newptpfilepath + "\\" + border.ID + AppSettings.FileName + ".nc";
                    }
                    else
                    {
                        outputfile = newptpfilepath + "\\" + AppSettings.FileName + ".nc";
                    }

                }

                if (outputfile.Contains("@"))
                {
                    outputfile = DealWidthParams(outputfile, border, data);
                }
            }

            //写文件
            StreamWriter outputptp = null;
            // The encoding is chosen the same way as for the "_K" file.
            switch (DataModel.AppSettings.CodeFormat)
            {
                case "gb2312":
                    outputptp = new StreamWriter(outputfile, false, System.Text.Encoding.GetEncoding("GB2312"));
                    break;
                case "utf-8":
                    UTF8Encoding utf8 = new UTF8Encoding(false);
                    outputptp = new StreamWriter(outputfile, false, utf8);
                    break;
                case "utf-8-bom":
                    UTF8Encoding utf8bom = new UTF8Encoding(true);
                    outputptp = new StreamWriter(outputfile, false, utf8bom);

                    break;
                case "ansi":
                    outputptp = new StreamWriter(outputfile, false, Encoding.Default);
                    break;
                default:
                    outputptp = new StreamWriter(outputfile, false, Encoding.Default);
                    break;
            }


            foreach (string pp in cncfile)
            {
                // Only lines that contain "@" go through substitution.
                string str3 = pp.Contains("@") ? DealWidthParams(pp, border, data) : pp;
                outputptp.WriteLine(str3);
            }
            outputptp.Close();



        }
    }
}
