/*
 * Turns a board and its panels into label-placement files for several labelling machine formats:
 * NC point lists, M-code programs, KKUB481 cycle XML files with a batch list, a comma-separated
 * .lb table, and an XD label list. Most writers sort the panels by numeric SN and convert
 * LabelXpos/LabelYpos to machine coordinates in the same way: they swap the axes when Surface is
 * false, and mirror X when Level is "2" and NegativeX equals NegativeY. File writers pick the text
 * encoding from AppSettings.CodeFormat and pass every line through DealWidthParams before writing
 * it. DealWidthLableNCData instead appends to a list the caller owns. The .cyc names that
 * DealWidthLableXmlFile writes are the names DealWidthTotalFile lists as LabelName, so the two
 * must keep the same naming pattern.
 */
using DataModel;
using DataModel.Helper;
using DataModel.Template;
using DorriVel.Model;
using Panel = DataModel.CutModel.Panel;
using Drill = DataModel.CutModel.Drill;
using DorriVel.Model.KKUB481;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using DataModel.CutModel;

namespace DorriVel.BLL
{
    public partial class CNCTranslate
    {
        /// <summary>
        /// These margin settings are static, so one value is shared by every caller in the process.
        /// They are kept as strings, not numbers.
        /// </summary>
        public static string MarginTop = "";
        public static string MarginBottom = "";
        public static string MarginLeft = "";
        public static string MarginRight = "";

        public static string SpaceBetween = "";
        
        /// <summary>
        /// Writes a simple label point list for one board. It starts with N0000 and the panel
        /// count, then gives each panel an N line with its SN and an X,Y line at the label centre.
        /// The centre is the machine-space label corner plus half of LableWidth and LableHeight.
        /// Example: Surface true, LabelXpos 100, LabelYpos 200 and a 60 by 40 label give X130,Y220.
        /// </summary>
        private static void DealWidthLableNCFile(string lablePath, DataModel.CutModel.Config data, Board border)
        {
            List<string> cncfile = new List<string>();
            cncfile.Add("N0000");
            cncfile.Add(border.Panel.Count.ToString());
            // Sorting by the integer value of SN puts "10" after "9", which a text sort would not.
            // Convert.ToInt32 throws if any SN is not a whole number, and that happens before the
            // output file is opened.
            List<Panel> panellist = border.Panel.OrderBy(a => Convert.ToInt32(a.SN)).ToList();
            foreach (var item in panellist)
            {
                cncfile.Add("N" + item.SN);

                var itempon = new Position();
                // When Surface is false the axes are exchanged, so LabelYpos becomes the machine X
                // and LabelXpos the machine Y.
                if (Surface)
                {
                    itempon.X = Convert.ToDouble(item.LabelXpos);
                    itempon.Y = Convert.ToDouble(item.LabelYpos);
                }
                else
                {
                    itempon.X = Convert.ToDouble(item.LabelYpos);
                    itempon.Y = Convert.ToDouble(item.LabelXpos);

                }
                // X is mirrored only when Level is "2" and the two sign settings match. Example:
                // PanelLength 2440, X 100 and MinX 0 give X 2340. The same rule is repeated in
                // every writer here, so any change has to be made in all of them.
                if (DataModel.AppSettings.Level == "2" && DataModel.AppSettings.NegativeX == DataModel.AppSettings.NegativeY)
                {
                    itempon.X = PanelLength - itempon.X - MinX;
                }

                cncfile.Add("X" + (itempon.X + DataModel.AppSettings.LableWidth / 2) + ",Y" + (itempon.Y + DataModel.AppSettings.LableHeight / 2));
            }
            StreamWriter sw = null;
            // The output encoding comes from CodeFormat. "utf-8" writes no byte-order mark,
            // "utf-8-bom" writes one, and "ansi" or any unknown value falls back to
            // Encoding.Default. The writer is opened with append false, so an existing file is
            // overwritten.
            switch (DataModel.AppSettings.CodeFormat)
            {
                case "gb2312":
                    sw = new StreamWriter(lablePath, false, Encoding.GetEncoding("GB2312"));
                    break;
                case "utf-8":
                    UTF8Encoding utf8 = new UTF8Encoding(false);
                    sw = new StreamWriter(lablePath, false, utf8);
                    break;
                case "utf-8-bom":
                    UTF8Encoding utf8_bom = new UTF8Encoding(true);
                    sw = new StreamWriter(lablePath, false, utf8_bom);
                    break;
                case "ansi":
                    sw = new StreamWriter(lablePath, false, Encoding.Default);
                    break;
                default:
                    sw = new StreamWriter(lablePath, false, Encoding.Default);
                    break;
            }
            foreach (var item in cncfile)
            {
                // Every line, fixed codes included, goes through DealWidthParams, and the returned
                // text is what gets written.
                var res = DealWidthParams(item, border, data);
                sw.WriteLine(res);
            }
            sw.Close();
        }

        /// <summary>
        /// Builds a complete M-code label program for one board. A start block comes first. Each
        /// panel then gets a message naming its CncCode .emf image, a G1 move to the label position
        /// at Z-1, and M200. The program ends with a G53 return to zero and messages naming
        /// curNCFile and, when given, nextLableFile. Unlike DealWidthLableNCFile, the coordinates
        /// are the label position itself, with no half-size offset.
        /// </summary>
        private static void DealWidthLableNCFile2(string lablePath, DataModel.CutModel.Config data, Board border, string curNCFile, string nextLableFile)
        {
            List<string> cncfile = new List<string>();
            cncfile.Add("M300");
            cncfile.Add("M601");
            cncfile.Add(DataModel.NCSetModel.G0 + " Z15.000");
            List<Panel> panellist = border.Panel.OrderBy(a => Convert.ToInt32(a.SN)).ToList();
            foreach (var item in panellist)
            {

                var itempon = new Position();
                if (Surface)
                {
                    itempon.X = Convert.ToDouble(item.LabelXpos);
                    itempon.Y = Convert.ToDouble(item.LabelYpos);
                }
                else
                {
                    itempon.X = Convert.ToDouble(item.LabelYpos);
                    itempon.Y = Convert.ToDouble(item.LabelXpos);

                }
                if (DataModel.AppSettings.Level == "2" && DataModel.AppSettings.NegativeX == DataModel.AppSettings.NegativeY)
                {
                    itempon.X = PanelLength - itempon.X - MinX;
                }

                var str_MSG = "M801 MSG\"{|Y|" + item.CncCode + ".emf,,,,,,,,,,}\"";
                cncfile.Add(str_MSG);
                // Whatever NegativeX and NegativeY hold is written as text directly before each
                // number. For example, "-" with X 130 yields X-130. The move word is taken from
                // NCSetModel.G1.
                cncfile.Add(DataModel.NCSetModel.G1 + " X" + DataModel.AppSettings.NegativeX + itempon.X + " Y" + DataModel.AppSettings.NegativeY + itempon.Y + " Z-1.000 F24.000");
                cncfile.Add("M200");
            }

            cncfile.Add("G53 X0.000 Y0.000");
            cncfile.Add("M100");
            cncfile.Add("M801 MSG \"{|K|" + curNCFile + "}\"M400");
            // Only an empty string leaves out the next-label line. M30 is always added last.
            if (nextLableFile != "")
            {
                cncfile.Add("M801 MSG \"{|T|" + nextLableFile + "}\"M400");
            }
            cncfile.Add("M30");
            StreamWriter sw = null;
            switch (DataModel.AppSettings.CodeFormat)
            {
                case "gb2312":
                    sw = new StreamWriter(lablePath, false, Encoding.GetEncoding("GB2312"));
                    break;
                case "utf-8":
                    UTF8Encoding utf8 = new UTF8Encoding(false);
                    sw = new StreamWriter(lablePath, false, utf8);
                    break;
                case "utf-8-bom":
                    UTF8Encoding utf8_bom = new UTF8Encoding(true);
                    sw = new StreamWriter(lablePath, false, utf8_bom);
                    break;
                case "ansi":
                    sw = new StreamWriter(lablePath, false, Encoding.Default);
                    break;
                default:
                    sw = new StreamWriter(lablePath, false, Encoding.Default);
                    break;
            }
            foreach (var item in cncfile)
            {
                var res = DealWidthParams(item, border, data);
                sw.WriteLine(res);
            }
            sw.Close();

        }

        /// <summary>
        /// Writes one KKUB481 .cyc file per board into an Xml folder under lablePath, which here is
        /// a directory rather than a file. Each panel, in the board's own list order and not
        /// sorted, becomes a Cycle_Label cycle. The cycle holds the panel's bitmap name, its
        /// machine X and Y without the half-size offset, and R fixed at 0.
        /// </summary>
        private static void DealWidthLableXmlFile(string lablePath, DataModel.CutModel.Config data)
        {
            string layoutPath = Path.Combine(lablePath, "Xml");
            if (!Directory.Exists(layoutPath))
            {
                Directory.CreateDirectory(layoutPath);
            }
            foreach (var border in data.Board) //一块板件一个cyc
            {
                // The file name pattern Label_<ID>_<length>x<width>.cyc has to match the LabelName
                // value built in DealWidthTotalFile.
                string cycPath = layoutPath + "\\Label_" + border.ID + "_" + border.length + "x" + border.width + ".cyc";
                var xml = new global::DorriVel.Model.KKUB481.CycleFile();
                xml.Cycle = new List<global::DorriVel.Model.KKUB481.Cycle>();
                foreach (var item in border.Panel)
                {
                    var itempon = new Position();
                    if (Surface)
                    {
                        itempon.X = Convert.ToDouble(item.LabelXpos);
                        itempon.Y = Convert.ToDouble(item.LabelYpos);
                    }
                    else
                    {
                        itempon.X = Convert.ToDouble(item.LabelYpos);
                        itempon.Y = Convert.ToDouble(item.LabelXpos);

                    }
                    if (DataModel.AppSettings.Level == "2" && DataModel.AppSettings.NegativeX == DataModel.AppSettings.NegativeY)
                    {
                        itempon.X = PanelLength - itempon.X - MinX;
                    }

                    var cyc = new Cycle();
                    cyc.Field = new List<global::DorriVel.Model.KKUB481.Field>();
                    cyc.Name = "Cycle_Label";

                    // The image name joins board ID, size and panel SN. For example, board 5 at
                    // 2440x1220 with panel 3 gives 5_2440x1220_3.bmp.
                    var name = new global::DorriVel.Model.KKUB481.Field() { Name = "LabelName", Value = border.ID + "_" + border.length + "x" + border.width + "_" + item.SN + ".bmp" };
                    cyc.Field.Add(name);

                    var x = new global::DorriVel.Model.KKUB481.Field() { Name = "X", Value = itempon.X.ToString() };
                    cyc.Field.Add(x);

                    var y = new global::DorriVel.Model.KKUB481.Field() { Name = "Y", Value = itempon.Y.ToString() };
                    cyc.Field.Add(y);

                    var r = new global::DorriVel.Model.KKUB481.Field() { Name = "R", Value = "0" };
                    cyc.Field.Add(r);
                    xml.Cycle.Add(cyc);
                }
                // A file is written once all panels of the board are collected. A board without
                // panels still gets a file with an empty cycle list.
                DataModel.LocalCacheFactoy.ToFile2<global::DorriVel.Model.KKUB481.CycleFile>(cycPath, xml);
            }
        }

        /// <summary>
        /// Writes the batch list List_&lt;PiciCode&gt;.xml into savepath with one Cycle_List per
        /// board. Each entry names the board's .nc program, its .cyc label file, two preview
        /// bitmaps, a colour key and the thickness. The method also copies the board's layout
        /// picture into an AutoLabel folder under both preview names.
        /// </summary>
        private static void DealWidthTotalFile(string savepath, DataModel.CutModel.Config data)
        {
            string path = savepath;
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            string cycPath = path + "\\List_" + data.PiciCode + ".xml";
            string imagespath = path + "\\AutoLabel";
            if (!Directory.Exists(imagespath))
            {
                Directory.CreateDirectory(imagespath);
            }
            // Source pictures are looked up under data\layout relative to the process's current
            // directory, so the result depends on where the program was started.
            var basedir =Path.Combine(Environment.CurrentDirectory, "data", "layout");
            var xml = new global::DorriVel.Model.KKUB481.CycleFile();
            xml.Cycle = new List<global::DorriVel.Model.KKUB481.Cycle>();
            foreach (var item in data.Board)
            {
                var cyc = new Cycle();
                cyc.Field = new List<global::DorriVel.Model.KKUB481.Field>();
                cyc.Name = "Cycle_List";
                var no = new global::DorriVel.Model.KKUB481.Field() { Name = "PlateID", Value = item.ID + "_" + item.length + "x" + item.width + ".nc" };
                cyc.Field.Add(no);
                var lable = new global::DorriVel.Model.KKUB481.Field() { Name = "LabelName", Value = "Label_" + item.ID + "_" + item.length + "x" + item.width + ".cyc" };
                cyc.Field.Add(lable);
                var img1 = new global::DorriVel.Model.KKUB481.Field() { Name = "LargeImage", Value = "LargePreview_" + item.ID + "_" + item.length + "x" + item.width + ".bmp" };
                cyc.Field.Add(img1);
                var img2 = new global::DorriVel.Model.KKUB481.Field() { Name = "SmallImage", Value = "SmallPreview_" + item.ID + "_" + item.length + "x" + item.width + ".bmp" };
                cyc.Field.Add(img2);
                var sourcePath = Path.Combine(basedir, item.ID + ".png");
                var targetPath = Path.Combine(imagespath, img1.Value);
                // A missing picture is skipped without notice, and the list still names both
                // preview files. Copy passes true for overwrite, so files from earlier runs are
                // replaced.
                if (File.Exists(sourcePath))//复制图片缩略图
                {
                    File.Copy(sourcePath, targetPath, true);
                    targetPath = Path.Combine(imagespath, img2.Value);
                    File.Copy(sourcePath, targetPath, true);
                }

                // Colour is basename, colorname and thickness joined with no separator. For
                // example, "MDF", "White" and "18" give "MDFWhite18".
                var color = new global::DorriVel.Model.KKUB481.Field() { Name = "Color", Value = item.basename + item.colorname + item.thickness };
                cyc.Field.Add(color);
                var thickness = new global::DorriVel.Model.KKUB481.Field() { Name = "Thickness", Value = item.thickness };
                cyc.Field.Add(thickness);

                xml.Cycle.Add(cyc);
            }
            DataModel.LocalCacheFactoy.ToFile2<global::DorriVel.Model.KKUB481.CycleFile>(cycPath, xml);
        }

        /// <summary>
        /// Appends a whole labelling program for one board to cncfile instead of writing a file, so
        /// the caller decides where the lines go. The program has a start block, then one numbered
        /// ST section per panel, sorted by numeric SN. Each section shows and stores the label
        /// text, waits with M701, moves to the label centre and issues M702. An END block with
        /// M704, M02 and M30 closes it.
        /// </summary>
        private static void DealWidthLableNCData(List<string> cncfile, DataModel.CutModel.Config data, Board border)
        {
            cncfile.Add("\"PRO2\"");
            cncfile.Add("G90 G10");
            cncfile.Add("M700");
            cncfile.Add("G90 G10");
            cncfile.Add("M703");
            cncfile.Add(";(GTO,END)");
            cncfile.Add(";\"BG\"");
            cncfile.Add("(UAO,1)");
            cncfile.Add("G90 G0");
            // This list item itself contains a line break, so writing the list line by line puts a
            // blank line here.
            cncfile.Add("\n");

            List<Panel> panellist = border.Panel.OrderBy(a => Convert.ToInt32(a.SN)).ToList();
            // Station numbers start at 1 and rise by one per panel regardless of SN, so the ST
            // labels stay consecutive even when SNs have gaps.
            int snumber = 1;
            foreach (var item in panellist)
            {
                cncfile.Add("\"ST" + FormatNumber(snumber.ToString(), 2) + "\"");
                // The label text is OrderCode followed by ID. If either is blank or whitespace,
                // the board ID followed by the SN is used instead; for example, board 12 with SN 3
                // gives "123".
                if (String.IsNullOrWhiteSpace(item.OrderCode) || String.IsNullOrWhiteSpace(item.ID))
                {
                    cncfile.Add("(DIS,\"" + border.ID + item.SN + "\")");
                    cncfile.Add("LS11='" + border.ID + item.SN + "'");
                }
                else
                {
                    cncfile.Add("(DIS,\"" + item.OrderCode + item.ID + "\")");
                    cncfile.Add("LS11='" + item.OrderCode + item.ID + "'");
                }

                cncfile.Add("M701");
                // The first jump of each station targets the station itself with E41=0.
                cncfile.Add("(GTO,ST" + FormatNumber(snumber.ToString(), 2) + ",E41=0)");

                var itempon = new Position();
                if (Surface)
                {
                    itempon.X = Convert.ToDouble(item.LabelXpos);
                    itempon.Y = Convert.ToDouble(item.LabelYpos);
                }
                else
                {
                    itempon.X = Convert.ToDouble(item.LabelYpos);
                    itempon.Y = Convert.ToDouble(item.LabelXpos);

                }
                if (DataModel.AppSettings.Level == "2" && DataModel.AppSettings.NegativeX == DataModel.AppSettings.NegativeY)
                {
                    itempon.X = PanelLength - itempon.X - MinX;
                }

                // V receives the machine X and U the machine Y, each at the label centre: the
                // corner plus half of LableWidth or LableHeight.
                cncfile.Add("G90 G0 V" + (itempon.X + DataModel.AppSettings.LableWidth / 2) + " U" + (itempon.Y + DataModel.AppSettings.LableHeight / 2));
                cncfile.Add("M702");
                // The second jump of every station targets ST01 and tests E42=0, whatever the
                // current station number is.
                cncfile.Add("(GTO,ST01,E42=0)");
                cncfile.Add("(DIS,\"\")");
                snumber++;
            }

            //连续生产文件结束
            cncfile.Add(";(GTO,BG)");
            cncfile.Add("\"END\"");
            cncfile.Add("G90 G00");
            cncfile.Add("M704");
            cncfile.Add("M02");
            cncfile.Add("M30");
            cncfile.Add("\n");

        }

        /// <summary>
        /// Writes a short M800/M801 label list for one board. Each panel, sorted by numeric SN,
        /// becomes one M801 line with machine X, a Y shifted by PanelLength, and a quoted &lt;board
        /// ID&gt;&lt;SN&gt;.JPG image name. The list ends with a G90 G53 move to zero and M30.
        /// </summary>
        private static void DealWidthLableNcSK(string lablePath, DataModel.CutModel.Config data, Board border)
        {
            List<string> cncfile = new List<string>();
            cncfile.Add("M800");

            List<Panel> panellist = border.Panel.OrderBy(a => Convert.ToInt32(a.SN)).ToList();
            int snumber = 1;
            foreach (var item in panellist)
            {
                var itempon = new Position();
                if (Surface)
                {
                    itempon.X = Convert.ToDouble(item.LabelXpos);
                    itempon.Y = Convert.ToDouble(item.LabelYpos);
                }
                else
                {
                    itempon.X = Convert.ToDouble(item.LabelYpos);
                    itempon.Y = Convert.ToDouble(item.LabelXpos);

                }
                if (DataModel.AppSettings.Level == "2" && DataModel.AppSettings.NegativeX == DataModel.AppSettings.NegativeY)
                {
                    itempon.X = PanelLength - itempon.X - MinX;
                }
                // Y is written relative to PanelLength, so label Y 300 with PanelLength 2440
                // becomes -2140. X gets no shift, and neither axis gets the half-size label
                // offset.
                cncfile.Add("M801 X" + itempon.X + " Y" + (itempon.Y - PanelLength) + "\"" + border.ID + item.SN + ".JPG\"");
                snumber++;
            }

            cncfile.Add("G90 G53 X0 Y0");
            cncfile.Add("M30");
            StreamWriter sw = null;
            switch (DataModel.AppSettings.CodeFormat)
            {
                case "gb2312":
                    sw = new StreamWriter(lablePath, false, Encoding.GetEncoding("GB2312"));
                    break;
                case "utf-8":
                    UTF8Encoding utf8 = new UTF8Encoding(false);
                    sw = new StreamWriter(lablePath, false, utf8);
                    break;
                case "utf-8-bom":
                    UTF8Encoding utf8_bom = new UTF8Encoding(true);
                    sw = new StreamWriter(lablePath, false, utf8_bom);
                    break;
                case "ansi":
                    sw = new StreamWriter(lablePath, false, Encoding.Default);
                    break;
                default:
                    sw = new StreamWriter(lablePath, false, Encoding.Default);
                    break;
            }
            foreach (var item in cncfile)
            {
                var res = DealWidthParams(item, border, data);
                sw.WriteLine(res);
            }
            sw.Close();
        }

        /// <summary>
        /// Writes a comma-separated .lb label table for one board. Unlike the other writers, it
        /// reads the panels from AppSettings.DataDocument rather than border.Panel, and it adds one
        /// extra field per configured DataTableModel column. It builds the folder and file name
        /// itself. It returns without writing the table if a PiciCode column holds a batch code
        /// other than data.PiciCode.
        /// </summary>
        private static void DealWidthLableDL(string lablePath, DataModel.CutModel.Config data, Board border)
        {
            string filepath = "";
            // With IsSplitDir "1", each material gets its own folder named by colour, base and
            // thickness. A Label subfolder is then added beneath in every case.
            if (DataModel.AppSettings.IsSplitDir == "1")
            {
                filepath = lablePath + "\\" + border.colorname + border.basename + border.thickness;
            }
            else
            {
                filepath = lablePath;
            }
            if (!Directory.Exists(filepath))
            {
                Directory.CreateDirectory(filepath);
            }
            filepath = Path.Combine(filepath, "Label");
            if (!Directory.Exists(filepath))
            {
                Directory.CreateDirectory(filepath);
            }
            // A FileName setting without "@BoardNo" gets the board ID as a prefix, while one
            // containing it is used as it stands. Without a setting, the name is ID plus colour,
            // base and thickness.
            if (AppSettings.FileName != "")
            {
                if (!AppSettings.FileName.Contains("@BoardNo"))
                {
                    filepath = filepath + "\\" + border.ID + AppSettings.FileName + ".lb";
                }
                else
                {
                    filepath = filepath + "\\" + AppSettings.FileName + ".lb";
                }
            }
            else
            {
                filepath = filepath + "\\" + border.ID + "" + border.colorname + border.basename + border.thickness + ".lb";
            }
            // A path containing "@" is passed through DealWidthParams, and the file name taken
            // from the result is what goes into the header row.
            if (filepath.Contains("@"))
            {
                filepath = DealWidthParams(filepath, border, data);
            }
            var filename = Path.GetFileNameWithoutExtension(filepath);

            List<string> cncfile = new List<string>();
            List<Panel> panellist = border.Panel.OrderBy(a => Convert.ToInt32(a.SN)).ToList();

            int snumber = 0;
            // Thickness is parsed as a number and rounded with format "0" before "MM" is added.
            // For example, base "P", colour "W" and thickness "18.0" give "PW18MM". A non-numeric
            // thickness throws here.
            string thickness = border.basename + border.colorname + Convert.ToSingle(border.thickness).ToString("0") + "MM";
            // The header row holds the panel count, width, length, raw thickness, a fixed 1, the
            // material text and the file name. The long run of commas pads it with empty fields.
            cncfile.Add("N0000," + panellist.Count + "," + border.width + "," + border.length + "," + border.thickness + ",1," + thickness + "," + filename + ",,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,");
            string header = "";
            // Column titles come from DataTableModel.DataColumn, each preceded by a comma. They
            // follow the fixed titles so every data row lines up with them.
            DataModel.AppSettings.DataTableModel.DataColumn.ForEach(a =>
            {
                 header += ","+a.AttrName;
              });

            cncfile.Add("N0000,LBX,LBY,X,Y,PATX,PATY,旋转" + header);
            var config = AppSettings.DataDocument.SelectSingleNode("Config");
            // The board node is selected by an XPath filter on its ID attribute. Every child node
            // of that board counts as one panel, taken in document order and not sorted by SN.
            var curboard = AppSettings.DataDocument.SelectSingleNode("Config/Board[@ID=" + border.ID + "]");
            foreach (XmlNode item in curboard.ChildNodes)
            {
                snumber++;
                var itempon = new Position();
                var labelpon = new Position();
                // Missing attributes default to "0", so a node without position or size data lands
                // at the origin with zero size instead of failing.
                string xpos = XmlHelper.ReadAttribute(item, "X", "0");
                string ypos = XmlHelper.ReadAttribute(item, "Y", "0");
                string lxpos = XmlHelper.ReadAttribute(item, "LabelXpos", "0");
                string lypos = XmlHelper.ReadAttribute(item, "LabelYpos", "0");
                string length = XmlHelper.ReadAttribute(item, "Length", "0");
                string width = XmlHelper.ReadAttribute(item, "Width", "0");
                string setx = length;
                string sety = width;
                // When Surface is false, part and label positions swap axes and length and width
                // swap too, so PATX and PATY follow the machine axes.
                if (Surface)
                {
                    itempon.X = Convert.ToDouble(xpos);
                    itempon.Y = Convert.ToDouble(ypos);
                    labelpon.X = Convert.ToDouble(lxpos);
                    labelpon.Y = Convert.ToDouble(lypos);
                    setx = length;
                    sety = width;
                }
                else
                {
                    itempon.X = Convert.ToDouble(ypos);
                    itempon.Y = Convert.ToDouble(xpos);
                    labelpon.X = Convert.ToDouble(lypos);
                    labelpon.Y = Convert.ToDouble(lxpos);
                    setx = width;
                    sety = length;
                }
                // The mirror formula is applied to the part position and the label position alike.
                if (DataModel.AppSettings.Level == "2" && DataModel.AppSettings.NegativeX == DataModel.AppSettings.NegativeY)
                {
                    itempon.X = PanelLength - itempon.X - MinX;
                    labelpon.X = PanelLength - labelpon.X - MinX;
                }

                // The rotation flag is "1" when the machine-X size is smaller than the machine-Y
                // size; for example, 400 by 600 gives 1. Equal sizes give "0".
                string angle = "0";
                if (Convert.ToSingle(setx) < Convert.ToSingle(sety))
                {
                    angle = "1";
                }

                // Fields follow the title row: N number, LBX, LBY, X, Y, PATX, PATY and rotation,
                // then the configured columns. The N number is built by FormatNumber from a
                // running count that starts at 1.
                string strItem = "N" + FormatNumber(snumber.ToString(), 4) + "," + labelpon.X + "," + labelpon.Y 
                    + "," + itempon.X + "," + itempon.Y + "," + setx + "," + sety + "," + angle;

                foreach (DataColumn it in DataModel.AppSettings.DataTableModel.DataColumn)
                {
                    string scode = "";
                    // Each column's Path decides whether its value is read from the panel node,
                    // the board node or the Config root. Missing attributes become empty fields,
                    // so the column count stays fixed; a column with no Path gives an empty field.
                    if (it.Path == null)
                    {
                        strItem += ",";
                    }
                    else if (it.Path.Contains("Panel"))
                    {
                        // Panel is checked first, so a Path naming both Panel and Board reads from
                        // the panel node. A non-null Path naming none of Panel, Board or Config
                        // adds no field for that column.
                        strItem += "," + XmlHelper.ReadAttribute(item, it.AttrName, "");
                        if (it.AttrName == "PiciCode")
                            scode = XmlHelper.ReadAttribute(item, it.AttrName, "");
                    }
                    else if (it.Path.Contains("Board"))
                    {
                        // Board-level columns read from the board node selected above, so every
                        // row of this board carries the same value.
                        strItem += "," + XmlHelper.ReadAttribute(curboard, it.AttrName, "");
                        if (it.AttrName == "PiciCode")
                            scode = XmlHelper.ReadAttribute(curboard, it.AttrName, "");
                    }
                    else if (it.Path.Contains("Config"))
                    {
                        // Config-level columns read from the document's Config root and are the
                        // same for every board.
                        strItem += "," + XmlHelper.ReadAttribute(config, it.AttrName, "");
                        if (it.AttrName == "PiciCode")
                            scode = XmlHelper.ReadAttribute(config, it.AttrName, "");
                    }
                    // The batch check runs per column, and only a PiciCode column with a non-empty
                    // value that differs from data.PiciCode stops the export.
                    if(scode!=""&& scode!= data.PiciCode)
                    {
                        // Returning here happens before the writer is opened, so no .lb file is
                        // written for this board. The folders created above remain.
                        System.Windows.Forms.MessageBox.Show("导出标签与当前批次不符!\n" + filepath);
                        return;
                    }
                }

                cncfile.Add(strItem);
            }
            // The closing N9999 row is padded with commas like the header row.
            cncfile.Add("N9999,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,");
            StreamWriter sw = null;
            switch (DataModel.AppSettings.CodeFormat)
            {
                case "gb2312":
                    // This writer opens filepath, the name built above, and not lablePath.
                    sw = new StreamWriter(filepath, false, Encoding.GetEncoding("GB2312"));
                    break;
                case "utf-8":
                    UTF8Encoding utf8 = new UTF8Encoding(false);
                    sw = new StreamWriter(filepath, false, utf8);
                    break;
                case "utf-8-bom":
                    UTF8Encoding utf8_bom = new UTF8Encoding(true);
                    sw = new StreamWriter(filepath, false, utf8_bom);
                    break;
                case "ansi":
                    sw = new StreamWriter(filepath, false, Encoding.Default);
                    break;
                default:
                    sw = new StreamWriter(filepath, false, Encoding.Default);
                    break;
            }
            foreach (var item in cncfile)
            {
                var res = DealWidthParams(item, border, data);
                sw.WriteLine(res);
            }
            sw.Close();
        }

        /// <summary>
        /// Writes an XD label list for one board: a version line, the plate size, then one Label
        /// line per panel, sorted by numeric SN. Each Label line gives machine X and Y and, in
        /// Info10, the full path of the panel's print image. That path is built from WorkPath and
        /// the batch code, plus the material folder when IsSplitDir is "1". The list itself goes to
        /// lablePath.
        /// </summary>
        private static void DealWidthLableXD(string lablePath, DataModel.CutModel.Config data, Board border)
        {
            var path = Path.Combine(DataModel.AppSettings.WorkPath, data.PiciCode);
            if (DataModel.AppSettings.IsSplitDir == "1")
            {
                path = path + "\\" + border.colorname + border.basename + border.thickness;
            }
            List<string> cncfile = new List<string>();
            cncfile.Add("XDLabelsFile Version=1.0");
            cncfile.Add("Plate Length=" + border.length + " Width=" + border.width);

            List<Panel> panellist = border.Panel.OrderBy(a => Convert.ToInt32(a.SN)).ToList();
            int snumber = 1;
            foreach (var item in panellist)
            {
                var itempon = new Position();
                if (Surface)
                {
                    itempon.X = Convert.ToDouble(item.LabelXpos);
                    itempon.Y = Convert.ToDouble(item.LabelYpos);
                }
                else
                {
                    itempon.X = Convert.ToDouble(item.LabelYpos);
                    itempon.Y = Convert.ToDouble(item.LabelXpos);

                }
                if (DataModel.AppSettings.Level == "2" && DataModel.AppSettings.NegativeX == DataModel.AppSettings.NegativeY)
                {
                    itempon.X = PanelLength - itempon.X - MinX;
                }
                // Coordinates are the label corner with no half-size offset. The image name joins
                // board ID and SN, so board 7 with SN 2 points Info10 at Print\72.jpg.
                cncfile.Add("Label X=" + itempon.X + " Y=" + itempon.Y + " Info10=" + Path.Combine(path, "Print", border.ID + item.SN + ".jpg"));
                snumber++;
            }

            StreamWriter sw = null;
            switch (DataModel.AppSettings.CodeFormat)
            {
                case "gb2312":
                    sw = new StreamWriter(lablePath, false, Encoding.GetEncoding("GB2312"));
                    break;
                case "utf-8":
                    UTF8Encoding utf8 = new UTF8Encoding(false);
                    sw = new StreamWriter(lablePath, false, utf8);
                    break;
                case "utf-8-bom":
                    UTF8Encoding utf8_bom = new UTF8Encoding(true);
                    sw = new StreamWriter(lablePath, false, utf8_bom);
                    break;
                case "ansi":
                    sw = new StreamWriter(lablePath, false, Encoding.Default);
                    break;
                default:
                    sw = new StreamWriter(lablePath, false, Encoding.Default);
                    break;
            }
            foreach (var item in cncfile)
            {
                var res = DealWidthParams(item, border, data);
                sw.WriteLine(res);
            }
            sw.Close();
        }
    }
}
