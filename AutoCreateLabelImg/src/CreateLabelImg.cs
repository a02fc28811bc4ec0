/*
 * Renders one label image per DataTable row from a report layout loaded from filepath, and saves
 * each image under CNCPath at a path built from that row's cells. The three public methods follow
 * the same flow. Each loads the Report and returns quietly if it is missing, sizes a bitmap from
 * the data band, then for each row fills it white, puts row values into text and barcode
 * templates, draws pictures and barcodes, and saves. They differ in how placeholders are found,
 * how barcodes are encoded, whether shapes are drawn, and which output codes they know. The layout
 * objects persist across rows, and CreateLabelimg2 and CreateLabelimgNew write per-row results
 * into their NewText and NewExpression fields, so those are reset from the templates at the start
 * of every row. Cells are read by fixed column names, so the table must carry every column the
 * chosen path reads.
 */
using System;
using System.IO;
using System.Data;
using DataModel;
using DataModel.ReportModel;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Text;
using QRCodeLib;
using System.Drawing.Imaging;
using ZXing.Common;
using ZXing;
using ZXing.QrCode;

namespace AutoCreateLabelImg
{
      
    /// <summary>
    /// Holds only static methods and no fields, so calls share no state through this class itself.
    /// </summary>
    public class CreateLabelImg
    {
        /// <summary>
        /// Draws every row onto one shared bitmap sized from the data band and saves it after each
        /// row. Text placeholders are found by counting occurrences of "Table". QR targets for the
        /// CncCode columns are picked by vertical position. Files are named by output: "1", "2" or
        /// any other value.
        /// </summary>
        public static void CreateLabelimg(string filepath,DataTable table,string CNCPath, string output)
        {
            Report report = null;
            if (File.Exists(filepath))
            {
                report = LocalCacheFactoy.FromFile<Report>(filepath);
            }
            // A missing file leaves report null, so the method returns with nothing drawn or
            // written instead of failing.
            if (report == null)
            {
                return;
            }
            int width = Convert.ToInt32( Convert.ToDouble(report.ReportPage.DataBand.Width) );
            int height = Convert.ToInt32(Convert.ToDouble(report.ReportPage.DataBand.Height));
     
            // One bitmap serves all rows: each row paints over the previous image and saves it, so
            // the white fill below is what keeps one label's content out of the next.
            Bitmap m_Bitmap = new Bitmap(width, height);
            #region 生成标签图
            // Rows are drawn and saved in table order, and a later row that maps to the same
            // output path overwrites the earlier file.
            for (int i = 0; i < table.Rows.Count; i++)
            {

                // CncCode must exist as a column or the DataRow lookup throws; its value only
                // names the file in the default output branch, and a DBNull cell gives null here,
                // leaving that file name as just ".bmp".
                string name = table.Rows[i].Field<string>("CncCode");
                Graphics graphics = Graphics.FromImage(m_Bitmap);
                graphics.FillRectangle(Brushes.White, new Rectangle
                {
                    X =0,
                    Y = 0,
                    Height = height,
                    Width = width
                    
                });
                // Scratch values reused by every text object in the row: Font holds the split font
                // description, and a counts placeholder matches in the two- and three-placeholder
                // cases.
                string[] Font;
                string[] strs =new string[] { };
                string[] strArray =new string[] { }; 
                string fontsize="";int a = 0;
                // Each list is replaced at once by the report's own collection, so the loops below
                // walk the layout objects themselves.
                List<TextObject> textObjList = new List<TextObject>();
                textObjList = report.ReportPage.DataBand.TextObject;
                List<BarcodeObject> barcodeObjList = new List<BarcodeObject>();
                barcodeObjList = report.ReportPage.DataBand.BarcodeObject;
                List<PictureObject> picObjList = new List<PictureObject>();
                picObjList = report.ReportPage.DataBand.PictureObject;
                #region 文本赋值
                // Each text object is drawn according to how many placeholders its template holds;
                // a template with none is drawn only when it is exactly the one literal checked
                // below, and templates with more than three are not drawn.
                foreach (var textObject in textObjList)
                {
                    // Counts occurrences of "Table" by how much the text shrinks when they are
                    // removed, divided by the word's five letters: "[Table.A] x [Table.B]" shrinks
                    // by 10, giving 2. Any "Table" in the text counts, not only those inside
                    // placeholders.
                    int num =( textObject.Text.Length-textObject.Text.Replace("Table","").Length)/5;
                    // That one literal template is drawn exactly as written, with no column
                    // lookup.
                    if (textObject.Text == "包")
                    {
                        // The Font field is "family,size" with a two-letter unit at the end of the
                        // size, so "Arial,9pt" gives family "Arial" and size "9", which the Font
                        // constructor takes in points.
                        Font = textObject.Font.Split(',');
                        fontsize = Font[1].Substring(0, Font[1].Length - 2).ToString();
                        // All text in this method is drawn bold and black, anchored at the
                        // object's top-left corner with no box, so nothing wraps.
                        graphics.DrawString(textObject.Text, new Font(Font[0], Convert.ToSingle(fontsize), FontStyle.Bold), Brushes.Black, new PointF
                        {
                            X = textObject.Left,
                            Y = textObject.Top
                        });
                    }
                    else
                    {
                        // Single placeholder: the column name is the piece after the first '.' (up
                        // to any next '.') minus its last character, so "[Table.PanelID]" gives
                        // "PanelID"; this yields the name only when the placeholder ends the text.
                        if (num == 1)
                        {
                            string colid = "";
                            string value = "";
                            strArray = textObject.Text.Split('.');
                            colid = strArray[1].Substring(0, strArray[1].Length - 1);
                            // table.Columns returns null for a name it does not hold, so an
                            // unknown column makes the ColumnName access throw and stops the whole
                            // call.
                            string colname = table.Columns[colid].ColumnName;
                            // The placeholder adds eight characters ("[Table." and "]") to the
                            // column name, so a difference above ten means at least three more
                            // characters of caption: "Code：[Table.CncCode]" is 20 long, minus 7
                            // gives 13, so this branch is taken.
                            if (textObject.Text.Length - colname.Length > 10)
                            {
                                // The caption is the part before the full-width colon '：'; the
                                // drawn string is that caption, the colon and the cell value, so
                                // the placeholder and anything after it are replaced. Without that
                                // colon, strs[0] is the whole template.
                                strs = textObject.Text.Split('：');
                                Font = textObject.Font.Split(',');
                                fontsize = Font[1].Substring(0, Font[1].Length - 2).ToString();
                                value = strs[0]+"：" + table.Rows[i][colid].ToString();
                                graphics.DrawString(value, new Font(Font[0], Convert.ToSingle(fontsize), FontStyle.Bold), Brushes.Black, new PointF
                                {
                                    X = textObject.Left,
                                    Y = textObject.Top
                                });
                            }
                            else
                            {
                                // With at most two extra characters, the template's own characters
                                // are dropped and only the cell value is drawn.
                                Font = textObject.Font.Split(',');
                                fontsize = Font[1].Substring(0, Font[1].Length - 2).ToString();
                                strArray = textObject.Text.Split('.');
                                value = table.Rows[i][colid].ToString();
                                graphics.DrawString(value, new Font(Font[0], Convert.ToSingle(fontsize), FontStyle.Bold), Brushes.Black, new PointF
                                {
                                    X = textObject.Left,
                                    Y = textObject.Top
                                });
                            }
                        }
                        else if (num == 2)
                        {
                            // a is shared across the row, so it restarts at zero for each text
                            // object.
                            a = 0;
                            string value = "";
                            // Columns are taken in table order, and a column counts toward a
                            // when its whole placeholder "[Table.<column>]" is in the text. The
                            // text is drawn when the second match is reached.
                            foreach (DataColumn col in table.Columns)
                            {
                                // If fewer than two columns match, for example when one
                                // placeholder names a column the table lacks, the object is not
                                // drawn at all.
                                string label = col.ColumnName;
                                DataRow dr = table.Rows[i];
                                if (textObject.Text.Contains("[Table." + label + "]"))
                                {
                                    a = a + 1;
                                    if (a == 1)
                                    {
                                        value = textObject.Text.Replace("[Table."+col.ColumnName+"]", table.Rows[i][col.ColumnName].ToString());
                                    }
                                    else if (a == 2)
                                    {
                                        // The second match substitutes into the partly filled
                                        // value, so the drawn string has both placeholders
                                        // replaced.
                                        value = value.Replace("[Table." + col.ColumnName + "]", table.Rows[i][col.ColumnName].ToString());
                                        Font = textObject.Font.Split(',');
                                        fontsize = Font[1].Substring(0, Font[1].Length - 2).ToString();
                                        graphics.DrawString(value, new Font(Font[0], Convert.ToSingle(fontsize), FontStyle.Bold), Brushes.Black, new PointF
                                        {
                                            X = textObject.Left,
                                            Y = textObject.Top
                                        });
                                        // Nothing more is drawn for this object, so the column
                                        // scan stops here.
                                        break;
                                    }                                   
                                }
                            }
                        }
                        else if (num == 3)
                        {
                            a = 0;
                            string value = "";
                            // In the three-placeholder case the text is drawn on the third match,
                            // counted by whole placeholder as above.
                            for (int j = 0; j < table.Columns.Count; j++)
                            {
                                string colname = table.Columns[j].ColumnName;
                                // Read by index j, the same column whose name is tested next.
                                string colvalue = table.Rows[i][j].ToString();
                                // A placeholder repeated in the template counts once, because
                                // Replace fills every copy, so three "Table" occurrences naming
                                // only two distinct columns never reach the drawing step.
                                if (textObject.Text.Contains("[Table." + colname + "]"))
                                {
                                    a = a + 1;
                                    if (a == 1)
                                    {
                                        value = textObject.Text.Replace("[Table." + colname + "]", colvalue);
                                    }
                                    else if (a == 2)
                                    {
                                        value = value.Replace("[Table." + colname + "]", colvalue);
                                    }
                                    else
                                    {
                                        // Any match after the third is drawn again at the same
                                        // spot, on top of the previous drawing.
                                        value = value.Replace("[Table." + colname + "]", colvalue);
                                        Font = textObject.Font.Split(',');
                                        fontsize = Font[1].Substring(0, Font[1].Length - 2).ToString();
                                        graphics.DrawString(value, new Font(Font[0], Convert.ToSingle(fontsize), FontStyle.Bold), Brushes.Black, new PointF
                                        {
                                            X = textObject.Left,
                                            Y = textObject.Top
                                        });
                                    }
                                }                                    
                            }
                        }
                    }
                }
                #endregion
                #region PictureObject处理
                // Pictures are drawn after text, so a picture that overlaps a text box covers it.
                for (int p = 0; p < picObjList.Count; p++)
                {                  
                    PictureObject pic = picObjList[p];
                    float left = pic.Left;
                    float top = pic.Top;
                    // The image is drawn eight pixels narrower and shorter than the object's box,
                    // anchored at its top-left: a 100 by 60 box gets a 92 by 52 image.
                    int wide =Convert.ToInt32( pic.Width)-8;
                    int high = Convert.ToInt32(pic.Height)-8;
                    // A picture with embedded Image data draws that; otherwise the image comes
                    // from the row.
                    if (pic.Image != null)
                    {
                        try
                        {
                            string path = pic.Image;
                            // Image holds base64 text; any decoding or image-format failure is
                            // caught below and the picture is left out of the label.
                            byte[] bytes = Convert.FromBase64String(path);
                            using (MemoryStream m = new MemoryStream(bytes))
                            {
                                // The stream already wraps the decoded array, so this write puts
                                // the same bytes over themselves; Position is set back to 0 so the
                                // bitmap reads from the start.
                                m.Write(bytes, 0, bytes.Length);
                                m.Position = 0;
                                Bitmap bitmap2 = new Bitmap(m, true);
                                graphics.DrawImage(bitmap2, left, top, wide, high);
                            }                               
                        }
                        catch (Exception)
                        {
                        }
                    }
                    else
                    {
                        try
                        {
                            // A column counts as this picture's source when its name appears
                            // anywhere inside DataColumn as a substring; a null DataColumn throws,
                            // is caught, and the picture is skipped.
                            for (int j = 0; j < table.Columns.Count; j++)
                            {
                                if (pic.DataColumn.Contains(table.Columns[j].ColumnName))
                                {
                                    // Whichever column matched, the image is read from the
                                    // ImagePath cell, and each matching column draws it again at
                                    // the same place.
                                    if (table.Columns[j].DataType.Name == "Byte[]")
                                    {
                                        // A DBNull cell fails the cast and ends this picture
                                        // through the catch; an empty array draws nothing.
                                        byte[] bytes = (byte[])table.Rows[i]["ImagePath"];
                                        if (bytes.Length > 0)
                                        {
                                            Image image = null;

                                            using (MemoryStream m = new MemoryStream(bytes))
                                            {
                                                m.Write(bytes, 0, bytes.Length);
                                                m.Position = 0;
                                                image = Image.FromStream(m, true);

                                                graphics.DrawImage(image, left, top, wide, high);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // An empty cell reads as DBNull, whose ToString is "", and
                                        // File.Exists("") is false, so a blank ImagePath draws
                                        // nothing.
                                        if (table.Rows[i]["ImagePath"] != null && File.Exists(table.Rows[i]["ImagePath"].ToString()))
                                        {
                                            // The whole file is read into a buffer and the image
                                            // decoded from a MemoryStream over it, so closing the
                                            // file afterwards does not affect the image.
                                            FileStream f = File.OpenRead(table.Rows[i]["ImagePath"].ToString());
                                            int l = 0;
                                            l = (int)f.Length;
                                            byte[] b = new byte[l];
                                            f.Read(b, 0, l);

                                            Image image = Image.FromStream(new MemoryStream(b));
                                            f.Close();

                                            graphics.DrawImage(image, left, top, wide, high);
                                        }
                                    }
                                }
                            }
     
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                #endregion
                #region BarcodeObject处理
                // Barcodes are drawn last, over text and pictures. Every one in this method is
                // rendered as a QR code through QRCodeHelper, whatever kind the layout object
                // names, and scaled into the target object's box.
                foreach (var barcodeObject in barcodeObjList)
                {
                    string Expr = "";
                    // An object with no Expression falls back to its DataColumn, which is written
                    // back into the layout object, so on later rows Expression is already set;
                    // with neither, the object is skipped.
                    if (barcodeObject.Expression == null)
                    {
                        if (barcodeObject.DataColumn == null)
                        {
                            continue;
                        }
                        else
                        {
                           barcodeObject.Expression = barcodeObject.DataColumn;
                        }
                    }
                    // Same "Table" counting as for text: exactly one occurrence selects the
                    // CncCode handling, and any other count, including zero, goes to the
                    // literal-substitution branch.
                    int num = (barcodeObject.Expression.Length - barcodeObject.Expression.Replace("Table", "").Length) / 5;
                    if (num == 1)
                    {
                        // All three CncCode columns must exist for any single-placeholder barcode,
                        // otherwise these lookups throw.
                        string cncCodeValue = table.Rows[i]["CncCode"].ToString();
                        string cncCode1Value = table.Rows[i]["CncCode1"].ToString();
                        string cncCode2Value = table.Rows[i]["CncCode2"].ToString();
                        // Exactly one of CncCode1 and CncCode2 is filled: its value goes into the
                        // topmost barcode whose expression names that column.
                        if (cncCode1Value != "" && cncCode2Value == "")
                        {
                            // The target is searched for instead of using barcodeObject, so each
                            // single-placeholder barcode in the layout repeats the same draw on
                            // the same target. continue skips only the current object, and with it
                            // the CncCode step below.
                            List<BarcodeObject> List = barcodeObjList.Where(o => o.Expression != null && o.Expression.Contains("CncCode1")).OrderBy(o => o.Top).ToList();
                            if (List.Count == 0)
                            {
                                continue;
                            }
                            float left = List[0].Left; float top = List[0].Top; int width1 = Convert.ToInt32(List[0].Width); int height1 = Convert.ToInt32(List[0].Height);
                            string qrText = table.Rows[i]["CncCode1"].ToString(); string basePath = AppDomain.CurrentDomain.BaseDirectory;
                            Image image = QRCodeHelper.CreateQRCode(qrText, "Byte", 16, 0, "M", basePath);
                            graphics.DrawImage(image, left, top, width1, height1);
                        }
                        else if (cncCode2Value != "" && cncCode1Value == "")
                        {
                            List<BarcodeObject> List = barcodeObjList.Where(o => o.Expression != null && o.Expression.Contains("CncCode2")).OrderBy(o => Convert.ToSingle(o.Top)).ToList();
                            if (List.Count == 0)
                            {
                                continue;
                            }
                            float left = List[0].Left; float top = List[0].Top; int width1 = Convert.ToInt32(List[0].Width); int height1 = Convert.ToInt32(List[0].Height);
                            string qrText = table.Rows[i]["CncCode2"].ToString(); string basePath = AppDomain.CurrentDomain.BaseDirectory;
                            Image image = QRCodeHelper.CreateQRCode(qrText, "Byte", 16, 0, "M", basePath);
                            graphics.DrawImage(image, left, top, width1, height1);
                        }
                        else if (cncCode2Value != "" && cncCode1Value != "")
                        {
                            // Both filled: every barcode whose expression contains "CncCode" in
                            // any form, sorted top to bottom, gets a code. The topmost gets
                            // CncCode1 and every one below it gets CncCode2, so objects at Top 10,
                            // 40 and 70 get CncCode1, CncCode2 and CncCode2.
                            List<BarcodeObject> List = barcodeObjList.Where(o => o.Expression != null && o.Expression.Contains("CncCode")).OrderBy(o => o.Top).ToList();
                            for (int j = 0; j < List.Count; j++)
                            {
                                float left = List[j].Left; float top = List[j].Top; int width1 = Convert.ToInt32(List[j].Width); int height1 = Convert.ToInt32(List[j].Height);
                                string qrText="";
                                if (j == 0)
                                {
                                     qrText = table.Rows[i]["CncCode1"].ToString();
                                }
                                else
                                {
                                     qrText = table.Rows[i]["CncCode2"].ToString();
                                }
                                string basePath = AppDomain.CurrentDomain.BaseDirectory;
                                Image image = QRCodeHelper.CreateQRCode(qrText, "Byte", 16, 0, "M", basePath);
                                graphics.DrawImage(image, left, top, width1, height1);
                            }
                            // break leaves the whole barcode loop for this row, so the CncCode
                            // step below and any barcodes later in the list are not drawn.
                            break;
                        }
                        // Runs after the one-filled cases as well as when both are empty. Since
                        // "CncCode" is a substring of "CncCode1" and "CncCode2", the topmost match
                        // may be the object just drawn, and the CncCode value is then drawn over
                        // it.
                        if (cncCodeValue != "")
                        {
                            List<BarcodeObject> List = barcodeObjList.Where(o => o.Expression != null && o.Expression.Contains("CncCode")).OrderBy(o => o.Top).ToList();
                            if (List.Count == 0)
                            {
                                continue;
                            }
                            float left = List[0].Left; float top = List[0].Top; int width1 = Convert.ToInt32(List[0].Width); int height1 = Convert.ToInt32(List[0].Height);
                            string qrText = table.Rows[i]["CncCode"].ToString(); string basePath = AppDomain.CurrentDomain.BaseDirectory;
                            Image image = QRCodeHelper.CreateQRCode(qrText, "Byte", 16, 0, "M", basePath);
                            graphics.DrawImage(image, left, top, width1, height1);
                        } 
                    }
                    else
                    {
                        // Any other template is encoded as text with only the CloudID and ID
                        // placeholders filled from the row, so both columns must exist; other
                        // placeholders stay in the encoded text literally.
                        // "[Table.CloudID]-[Table.ID]" with CloudID "C9" and ID 42 becomes
                        // "C9-42", and a template with no placeholder is encoded unchanged.
                        Expr = barcodeObject.Expression.Replace("[Table.CloudID]", table.Rows[i]["CloudID"].ToString());
                        Expr = Expr.Replace("[Table.ID]", table.Rows[i]["ID"].ToString());
                        float left = barcodeObject.Left; float top = barcodeObject.Top; int width1 = Convert.ToInt32(barcodeObject.Width); int height1 = Convert.ToInt32(barcodeObject.Height);
                        string qrText = Expr; string basePath = AppDomain.CurrentDomain.BaseDirectory;
                        Image image = QRCodeHelper.CreateQRCode(qrText, "Byte", 16, 0, "M", basePath);
                        graphics.DrawImage(image, left, top, width1, height1);
                    }
                    
                }
                #endregion
                // These columns are read for every row whatever the output mode, so all must exist
                // even when the chosen path does not use them.
                string Picicode = table.Rows[i]["PiciCode"].ToString();
                string thickness = table.Rows[i]["PanelThickness"].ToString();   
                string panellength = table.Rows[i]["PanelLength"].ToString();
                string panelwidth = table.Rows[i]["PanelWidth"].ToString();
                string panelcode = table.Rows[i]["PanelID"].ToString();
                string id = table.Rows[i]["ID"].ToString();
                string SN = table.Rows[i]["SN"].ToString();
                string imagepath = "";
                // output "1": one folder per PiciCode#thickness#PanelID under CNCPath, and a file
                // named after the folder plus the SN. PiciCode "P1", thickness "18", PanelID "B7"
                // and SN "3" give CNCPath\P1#18#B7\P1#18#B7_3.jpg.
                if (output == "1")
                {
                    imagepath = CNCPath + "\\" + Picicode + "#" + thickness+"#"+panelcode;
                    if (!Directory.Exists(imagepath))
                    {
                        Directory.CreateDirectory(imagepath);
                    }
                    imagepath = imagepath + "\\" + Picicode + "#" + thickness + "#" + panelcode + "_" + SN + ".jpg";
                }
                else if (output == "2")
                {
                    // output "2" writes straight into CNCPath without creating it, named
                    // PanelID_LengthxWidth_ID.bmp, for example B7_600x400_42.bmp.
                    imagepath =CNCPath + "\\" +panelcode+"_"+panellength+"x"+panelwidth+"_"+id+".bmp";
                }
                else
                {
                    // Any other output value writes into a Lables folder under CNCPath, with the
                    // file named by CncCode.
                    imagepath = CNCPath + "\\Lables";
                    if (!Directory.Exists(imagepath))
                    {
                        Directory.CreateDirectory(imagepath);
                    }
                    imagepath = imagepath + "\\" + name + ".bmp";
                }
                // Save with a path only encodes in the bitmap's own format, so the .jpg or .bmp
                // extension does not choose the encoding; GetFullPath resolves a relative CNCPath
                // against the current directory.
                m_Bitmap.Save(Path.GetFullPath(imagepath));
            }
            #endregion
          }
        /// <summary>
        /// Builds one new bitmap per row. Placeholders "[&lt;source alias&gt;.&lt;column&gt;]" from
        /// the report's data-source column list are replaced in text and barcode templates.
        /// Barcodes are drawn through ZXing in the symbology each object names, and shapes are
        /// outlined. The output code picks among several path schemes, some shaped by AppSettings.
        /// Any exception ends the call, and files already saved for earlier rows remain.
        /// </summary>
        public static void CreateLabelimg2(string filepath, DataTable table, string CNCPath, string output)
        {
            try
            {
                Report report = null;
                if (File.Exists(filepath))
                {
                    report = LocalCacheFactoy.FromFile<Report>(filepath);
                }
                if (report == null)
                {
                    return;
                }
                int width = Convert.ToInt32(Convert.ToDouble(report.ReportPage.DataBand.Width));
                int height = Convert.ToInt32(Convert.ToDouble(report.ReportPage.DataBand.Height));

                // The report's table data source lists the columns whose placeholders get filled,
                // and its Alias is the prefix written inside those placeholders.
                var mmSqlDataConnection = report.Dictionary.MsSqlDataConnection;
                var tableDataSource = mmSqlDataConnection.TableDataSource;

                #region 生成标签图
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    try
                    {
                        // A fresh bitmap per row, so nothing from an earlier label can show
                        // through; it is disposed only after a successful save.
                        Bitmap m_Bitmap = new Bitmap(width, height);

                        Graphics graphics = Graphics.FromImage(m_Bitmap);
                        graphics.FillRectangle(Brushes.White, new Rectangle
                        {
                            X = 0,
                            Y = 0,
                            Height = height,
                            Width = width

                        });
                        string[] Font;
                        string fontsize = "";
                  
                        // IsYl starts true for each row and turns false when any mapped cell holds
                        // the marker value tested below; false suppresses every barcode for that
                        // row.
                        bool IsYl = true;
                        // NewText is overwritten in place on objects that persist across rows, so
                        // it is reset from the template first; without this the second row would
                        // start from the first row's already filled text.
                        foreach (var textObject in report.ReportPage.DataBand.TextObject)
                        {
                            textObject.NewText = textObject.Text;
                        }
                        // Same reset for barcodes, with DataColumn written into Expression when
                        // Expression is null; an object with neither keeps its NewExpression
                        // untouched here.
                        foreach (var barcodeObject in report.ReportPage.DataBand.BarcodeObject)
                        {
                            if (barcodeObject.Expression == null)
                            {
                                if (barcodeObject.DataColumn == null)
                                {
                                    continue;
                                }
                                else
                                {
                                    barcodeObject.Expression = barcodeObject.DataColumn;
                                }
                            }
                            barcodeObject.NewExpression = barcodeObject.Expression;
                        }
                        #region 配置文本赋值
                        foreach (var col in tableDataSource.Column)
                        {
                            // The anonymous object is first built with empty strings to fix its
                            // type, so it can be reassigned below.
                            var a = new { colName="",colName2="" };

                            // A non-empty Alias is the name used in templates, but the cell is
                            // still read by Name: with source alias "Table", Name "PanelID" and
                            // Alias "BoardNo", "[Table.BoardNo]" is filled from the PanelID cell.
                            string colName = (col.Alias != null && col.Alias != "") ? col.Alias : col.Name;
                            a = new
                            {
                                colName = "[" + tableDataSource.Alias + "." + colName + "]",
                                colName2 = tableDataSource.Alias + "." + colName
                            };
                            // Data-source columns missing from the DataTable are skipped, so their
                            // placeholders stay as literal text on the label.
                            if (!table.Columns.Contains(col.Name))
                            {
                                continue;
                            }
                            string value = table.Rows[i][col.Name].ToString();
                            if (value == "余料")
                            {
                                IsYl = false;
                            }
                            // Matching tests the original Text while the replacement goes into
                            // NewText, so several columns can each fill their own placeholder in
                            // the same object in turn.
                            List<TextObject> matchedTexts = report.ReportPage.DataBand.TextObject.Where(t => t.Text.Contains(a.colName)).ToList();
                            foreach (var item in matchedTexts)
                            {
                                item.NewText = item.NewText.Replace(a.colName, value);
                            }
                            // Barcodes match on the bare "<alias>.<column>" form in Expression or
                            // DataColumn, but only the bracketed form is replaced, so a
                            // NewExpression that holds just the bare form stays as it is.
                            List<BarcodeObject> matchedBarcodes = report.ReportPage.DataBand.BarcodeObject.Where(o => (o.Expression != null && o.Expression.Contains(a.colName2)) || (o.DataColumn != null && o.DataColumn.Contains(a.colName2))).ToList();
                            foreach (var item in matchedBarcodes)
                            {
                                item.NewExpression = item.NewExpression.Replace(a.colName, value);
                            }

                        }

                        #endregion
                        #region 文本赋值
                        foreach (var textObject in report.ReportPage.DataBand.TextObject)
                        {
                          
                            // A template that is exactly "[Date]" is drawn as the current local
                            // date and time, formatted by the current culture.
                            if (textObject.Text == "[Date]")
                            {
                                textObject.NewText = DateTime.Now.ToString();
                            }
                            Font = textObject.Font.Split(',');
                            fontsize = Font[1].Substring(0, Font[1].Length - 2);
                            // Every text object is drawn, filled or not, and the string is laid
                            // out inside the object's box, so long text wraps within its width.
                            graphics.DrawString(textObject.NewText, new Font(Font[0], Convert.ToSingle(fontsize), FontStyle.Bold), Brushes.Black, new RectangleF
                            {
                                X = textObject.Left,
                                Y = textObject.Top,
                                Width = textObject.Width,
                                Height = textObject.Height
                            });

                        }


                      
                        #endregion
                        #region PictureObject处理
                        // Picture handling matches CreateLabelimg: embedded base64 first, else the
                        // ImagePath cell for each column named in DataColumn, with any failure
                        // leaving the picture out.
                        foreach (var pic in report.ReportPage.DataBand.PictureObject)
                        {

                            float left = pic.Left;
                            float top = pic.Top;
                            int wide = Convert.ToInt32(pic.Width) - 8;
                            int high = Convert.ToInt32(pic.Height) - 8;
                            if (pic.Image != null)
                            {
                                try
                                {
                                    string path = pic.Image;
                                    byte[] bytes = Convert.FromBase64String(path);
                                    using (MemoryStream m = new MemoryStream(bytes))
                                    {
                                        m.Write(bytes, 0, bytes.Length);
                                        m.Position = 0;
                                        Bitmap bitmap2 = new Bitmap(m, true);
                                        graphics.DrawImage(bitmap2, left, top, wide, high);
                                    }
                                }
                                catch (Exception)
                                {
                                }
                            }
                            else
                            {
                                try
                                {
                                    for (int j = 0; j < table.Columns.Count; j++)
                                    {
                                        if (pic.DataColumn.Contains(table.Columns[j].ColumnName))
                                        {
                                            if (table.Columns[j].DataType.Name == "Byte[]")
                                            {
                                                byte[] bytes = (byte[])table.Rows[i]["ImagePath"];
                                                if (bytes.Length > 0)
                                                {
                                                    Image image = null;

                                                    using (MemoryStream m = new MemoryStream(bytes))
                                                    {
                                                        m.Write(bytes, 0, bytes.Length);
                                                        m.Position = 0;
                                                        image = Image.FromStream(m, true);

                                                        graphics.DrawImage(image, left, top, wide, high);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                if (table.Rows[i]["ImagePath"] != null && File.Exists(table.Rows[i]["ImagePath"].ToString()))
                                                {
                                                    FileStream f = File.OpenRead(table.Rows[i]["ImagePath"].ToString());
                                                    int l = 0;
                                                    l = (int)f.Length;
                                                    byte[] b = new byte[l];
                                                    f.Read(b, 0, l);

                                                    Image image = Image.FromStream(new MemoryStream(b));
                                                    f.Close();

                                                    graphics.DrawImage(image, left, top, wide, high);
                                                }
                                            }
                                        }
                                    }

                                }
                                catch (Exception)
                                {
                                }
                            }
                        }
                        #endregion
                        // Barcodes are drawn only when no mapped cell held the marker value, and
                        // after pictures, so they cover any overlap.
                        if (IsYl)
                        {
                            #region BarcodeObject处理
                            foreach (var barcodeObject in report.ReportPage.DataBand.BarcodeObject)
                            {
                                // Both a null and an empty NewExpression are skipped, since only
                                // non-empty content reaches the encoder.
                                if (barcodeObject.NewExpression == null)
                                {                                   
                                    continue;                                  
                                }
                                else if (barcodeObject.NewExpression != "")
                                {

                                    try
                                    {

                                        // The box size in pixels is both the size requested from
                                        // ZXing and the size the result is drawn into.
                                        float left = barcodeObject.Left; float top = barcodeObject.Top; int width1 = Convert.ToInt32(barcodeObject.Width); int height1 = Convert.ToInt32(barcodeObject.Height);
                                        // The Barcode string picks the symbology by exact,
                                        // case-sensitive match; any other value draws nothing.
                                        if (barcodeObject.Barcode == "Datamatrix")
                                        {
                                            // PureBarcode is true only when ShowText is exactly
                                            // "false"; any other value, null included, leaves it
                                            // false.
                                            QrCodeEncodingOptions options = new QrCodeEncodingOptions
                                            {
                                                CharacterSet = "UTF-8",
                                                Height = height1,
                                                Width = width1,
                                                Margin = 1,
                                                PureBarcode = barcodeObject.ShowText == "false"


                                            };
                                            BarcodeWriter writer = new BarcodeWriter
                                            {
                                                Format = BarcodeFormat.DATA_MATRIX,
                                                Options = options
                                            };
                                            Bitmap bitmap = writer.Write(barcodeObject.NewExpression);
                                            graphics.DrawImage(bitmap, left, top, width1, height1);
                                        }
                                        else if (barcodeObject.Barcode == "Code128")
                                        {
                                            // Code128 uses plain options with no character set or
                                            // margin; with PureBarcode false the encoded text is
                                            // printed under the bars.
                                            EncodingOptions options = new EncodingOptions
                                            {
                                                Height = height1,
                                                Width = width1,
                                                PureBarcode = barcodeObject.ShowText == "false"


                                            };
                                            BarcodeWriter writer = new BarcodeWriter
                                            {
                                                Options = options,
                                                Format = BarcodeFormat.CODE_128
                                            };
                                            Bitmap bitmap = writer.Write(barcodeObject.NewExpression);
                                            graphics.DrawImage(bitmap, left, top, width1, height1);
                                        }
                                        else if (barcodeObject.Barcode == "QR Code")
                                        {
                                            // QR content is encoded as UTF-8 with a margin of 1.
                                            QrCodeEncodingOptions options = new QrCodeEncodingOptions
                                            {
                                                CharacterSet = "UTF-8",
                                                Height = height1,
                                                Width = width1,
                                                Margin = 1,
                                                PureBarcode = barcodeObject.ShowText == "false"


                                            };
                                            BarcodeWriter writer = new BarcodeWriter
                                            {
                                                Format = BarcodeFormat.QR_CODE,
                                                Options = options
                                            };
                                            Bitmap bitmap = writer.Write(barcodeObject.NewExpression);
                                            graphics.DrawImage(bitmap, left, top, width1, height1);
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // Content the chosen symbology cannot encode raises an
                                        // exception that is passed up, so the whole call stops at
                                        // this row.
                                        throw ex;
                                    }

                                }
                            }
                            #endregion
                        }
                        #region 绘制形状对象       
                        // Shapes are drawn last, over everything else, as one-pixel black outlines
                        // with no fill.
                        foreach (var shapeObject in report.ReportPage.DataBand.ShapeObject)
                        {
                            switch (shapeObject.Shape)
                            {
                                case "Ellipse":
                                    graphics.DrawEllipse(Pens.Black, shapeObject.Left, shapeObject.Top, shapeObject.Width, shapeObject.Height);
                                    break;
                                // Triangle: apex at the top centre, base along the bottom edge,
                                // closed by repeating the first point. Left 10, Top 20, Width 40,
                                // Height 30 give (30,20), (10,50), (50,50).
                                case "Triangle":
                                    PointF point1 = new PointF(shapeObject.Left + shapeObject.Width / 2f, shapeObject.Top);
                                    PointF point2 = new PointF(shapeObject.Left, shapeObject.Top + shapeObject.Height);
                                    PointF point3 = new PointF(shapeObject.Left + shapeObject.Width, shapeObject.Top + shapeObject.Height);

                                    graphics.DrawLines(Pens.Black, new PointF[] { point1, point2, point3, point1 });
                                    break;
                                // Diamond: the midpoints of the four box edges, going top, left,
                                // bottom, right and back to top; the same box gives (30,20),
                                // (10,35), (30,50), (50,35).
                                case "Diamond":
                                    PointF point4 = new PointF(shapeObject.Left + shapeObject.Width / 2f, shapeObject.Top);
                                    PointF point5 = new PointF(shapeObject.Left, shapeObject.Top + shapeObject.Height / 2f);
                                    PointF point6 = new PointF(shapeObject.Left + shapeObject.Width / 2f, shapeObject.Top + shapeObject.Height);
                                    PointF point7 = new PointF(shapeObject.Left + shapeObject.Width, shapeObject.Top + shapeObject.Height / 2f);
                                    graphics.DrawLines(Pens.Black, new PointF[] { point4, point5, point6, point7, point4 });
                                    break;
                                // Any other Shape value, including null, falls back to a plain
                                // rectangle outline of the box.
                                default:
                                    graphics.DrawRectangle(Pens.Black, shapeObject.Left, shapeObject.Top, shapeObject.Width, shapeObject.Height);
                                    break;

                            }
                        }
                      
                        #endregion
                        // PiciCode through OrderCode are required columns for every row; SN alone
                        // is optional and becomes empty when the table lacks it.
                        string Picicode = table.Rows[i]["PiciCode"].ToString();
                        string thickness = table.Rows[i]["PanelThickness"].ToString();
                        string panellength = table.Rows[i]["PanelLength"].ToString();
                        string panelwidth = table.Rows[i]["PanelWidth"].ToString();
                        string panelid = table.Rows[i]["PanelID"].ToString();
                     
                        string id = table.Rows[i]["ID"].ToString();
                        string colorname = table.Rows[i]["PanelColorName"].ToString();
                        string basename = table.Rows[i]["PanelBaseName"].ToString();

                        string SN = "";
                        if (table.Columns.Contains("SN"))
                        {
                            SN = table.Rows[i]["SN"].ToString();
                        }
                        string ordercode = table.Rows[i]["OrderCode"].ToString();
                        string imagepath = "";
                        // output "1": folder and file names follow AppSettings.FileName when it is
                        // set, else the PiciCode#thickness#PanelID scheme; @-tokens in either are
                        // expanded by DealWidthParams.
                        if (output == "1")
                        {
                            imagepath = CNCPath + "\\" + Picicode + "#" + thickness + "#" + panelid;
                            // A FileName without @BoardNo is prefixed with PanelID, so the PanelID
                            // still appears in the name; one with @BoardNo is used alone, and the
                            // token supplies the PanelID.
                            if (AppSettings.FileName != "")
                            {
                                if (!AppSettings.FileName.Contains("@BoardNo"))
                                {
                                    imagepath = CNCPath + "\\" + panelid + AppSettings.FileName + ".nc";
                                }
                                else
                                {
                                    imagepath = CNCPath + "\\" + AppSettings.FileName + ".nc";
                                }

                            }
                            // The check looks at the whole path, CNCPath included, so an '@'
                            // anywhere sends it through expansion.
                            if (imagepath.Contains("@"))
                            {
                                imagepath = DealWidthParams(imagepath, panellength, panelwidth, thickness, colorname, basename, panelid, Picicode);
                            }

                            // The ".nc" appended above is removed here after expansion, leaving
                            // the folder name without it; Replace removes every ".nc" in the path,
                            // in CNCPath and row values too. FileName
                            // "@ProjectName@Underline@Thick", PanelID "B7", PiciCode "P1" and
                            // thickness "18" give CNCPath\B7P1_18.
                            imagepath = imagepath.Replace(".nc", "");
                            if (!Directory.Exists( imagepath))
                            {
                                Directory.CreateDirectory(imagepath);
                            }
                            string dir = Picicode + "#" + thickness + "#" + panelid + "_" + SN + ".jpg";
                            if (AppSettings.FileName != "")
                            {
                                if (!AppSettings.FileName.Contains("@BoardNo"))
                                {
                                    dir = panelid + AppSettings.FileName + "_" + SN + ".jpg";
                                }
                                else
                                {
                                    dir = AppSettings.FileName + "_" + SN + ".jpg";
                                }
                            }
                            if (dir.Contains("@"))
                            {
                                dir = DealWidthParams(dir, panellength, panelwidth, thickness, colorname, basename, panelid, Picicode);

                            }

                            imagepath = imagepath + "\\" + dir;
                            // Saved explicitly as JPEG, matching the extension.
                            m_Bitmap.Save(Path.GetFullPath(imagepath), ImageFormat.Jpeg);

                        }
                        else if (output == "2")
                        {
                            // output "2" saves into an AutoLabel subfolder, named
                            // PanelID_LengthxWidth_SN.bmp; with no SN column the name ends in
                            // "_.bmp".
                            string autoLabelDir = Path.Combine(CNCPath, "AutoLabel");
                            if (!Directory.Exists(autoLabelDir))
                            {
                                Directory.CreateDirectory(autoLabelDir);
                            }
                            imagepath = autoLabelDir + "\\" + panelid + "_" + panellength + "x" + panelwidth + "_" + SN + ".bmp";
                            m_Bitmap.Save(Path.GetFullPath(imagepath), ImageFormat.Bmp);
                        }
                        else if (output == "3")
                        {
                            imagepath = CNCPath;
                            if (!Directory.Exists(imagepath))
                            {
                                Directory.CreateDirectory(imagepath);
                            }
                            // PanelID plus SN is used when either OrderCode or ID is empty;
                            // otherwise OrderCode and ID are joined with no separator, so
                            // OrderCode "O12" and ID "5" give O125.bmp.
                            if (ordercode == "" || id == "")
                            {
                                imagepath = imagepath + "\\" + panelid + SN + ".bmp";
                            }
                            else
                            {
                                imagepath = imagepath + "\\" + ordercode + id + ".bmp";
                            }
                            m_Bitmap.Save(Path.GetFullPath(imagepath), ImageFormat.Bmp);
                        }
                        else if (output == "4")
                        {
                            imagepath = CNCPath;
                            if (!Directory.Exists(imagepath))
                            {
                                Directory.CreateDirectory(imagepath);
                            }
                            // output "4" names the file by the CncCode cell, which must then
                            // exist, and saves it in EMF format.
                            string cnccode = table.Rows[i]["CncCode"].ToString();
                            imagepath = imagepath + "\\" + cnccode + ".emf";
                            m_Bitmap.Save(Path.GetFullPath(imagepath), ImageFormat.Emf);
                        }
                        else if (output == "5")
                        {
                            // output "5": a Lables folder under CNCPath, and a JPEG named by
                            // PanelID followed directly by SN.
                            imagepath = CNCPath + "\\Lables";
                            if (!Directory.Exists(imagepath))
                            {
                                Directory.CreateDirectory(imagepath);
                            }

                            imagepath = imagepath + "\\" + panelid + SN + ".jpg";
                            m_Bitmap.Save(Path.GetFullPath(imagepath), ImageFormat.Jpeg);
                        }
                        else if(output=="7")
                        {
                            imagepath = CNCPath + "\\Print";
                            // With IsSplitDir "1", Print moves under a folder named by colour
                            // name, base name and thickness run together: White, MDF and 18 give
                            // CNCPath\WhiteMDF18\Print.
                            if (AppSettings.IsSplitDir == "1")
                            {
                                imagepath = CNCPath + "\\" + colorname + basename + thickness + "\\Print";
                            }
                            if (!Directory.Exists(imagepath))
                            {
                                Directory.CreateDirectory(imagepath);
                            }
                  
                            imagepath = imagepath + "\\" + panelid + SN + ".jpg";
                            m_Bitmap.Save(Path.GetFullPath(imagepath), ImageFormat.Jpeg);
                        }
                        else
                        {
                            // Any other output value, "6" included, falls back to the Lables
                            // folder with OrderCode and ID joined.
                            imagepath = CNCPath + "\\Lables";
                            if (!Directory.Exists(imagepath))
                            {
                                Directory.CreateDirectory(imagepath);
                            }
                            imagepath = imagepath + "\\" + ordercode + id + ".bmp";
                            m_Bitmap.Save(Path.GetFullPath(imagepath), ImageFormat.Bmp);
                        }
                        // The Graphics is released before the bitmap it draws on.
                        graphics.Dispose();
                        m_Bitmap.Dispose();
                    }
                    catch (Exception ex)
                    {
                        throw ex;

                    }
                }
                #endregion

            }
            catch (Exception ex)
            {
                throw ex;

            }
        }
        private static string DealWidthParams(string value, string length, string width, string thick, string colorname, string basename, string borderid, string piciCode)
        {
            if (value == null)
            {
                return "";
            }
            if (value.Contains("@ProjectName"))
            {
                value = value.Replace("@ProjectName", piciCode);
            }
            if (value.Contains("@NcFileName"))
            {
                // @NcFileName is expanded second, so tokens that AppSettings.FileName brings in
                // are expanded by the later steps, except @ProjectName, which has already run.
                value = value.Replace("@NcFileName", AppSettings.FileName);
            }
            if (value.Contains("@Length"))
            {
                value = value.Replace("@Length", length);
            }
            if (value.Contains("@Width"))
            {
                value = value.Replace("@Width", width);
            }
            if (value.Contains("@Thick"))
            {
                value = value.Replace("@Thick", thick);
            }
            if (value.Contains("@ColorName"))
            {
                value = value.Replace("@ColorName", colorname);
            }
            if (value.Contains("@BaseName"))
            {
                value = value.Replace("@BaseName", basename);
            }
            if (value.Contains("@BoardNo"))
            {
                value = value.Replace("@BoardNo", borderid);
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
        /// Works like CreateLabelimg2, with these differences. One shared bitmap is sized from ten
        /// times the band width and the paper's aspect ratio. Text is drawn at points without
        /// wrapping. ShowText is ignored for barcodes. The known output codes are "1" to "4" plus a
        /// default. Layout coordinates are used as they are on that larger canvas. Any exception
        /// ends the call, and files saved for earlier rows remain.
        /// </summary>
        public static void CreateLabelimgNew(string filepath, DataTable table, string CNCPath, string output)
        {


            try
            {
                Report report = null;
                if (File.Exists(filepath))
                {
                    report = LocalCacheFactoy.FromFile<Report>(filepath);
                }
                if (report == null)
                {
                    return;
                }
                // width is ten times the band width, and sa maps paper units to that many pixels,
                // so width1 equals width and height1 is the paper height at the same scale. Band
                // width 100 on 50 by 30 paper gives width 1000, sa 20 and a 1000 by 600 bitmap. A
                // paper width of 0 makes the int conversions throw OverflowException.
                double width = Convert.ToDouble(Convert.ToDouble(report.ReportPage.DataBand.Width)) * 10;
                double height = Convert.ToDouble(Convert.ToDouble(report.ReportPage.DataBand.Height)) * 10;
                double width2 = Convert.ToDouble(report.ReportPage.PaperWidth);
                double height2 = Convert.ToDouble(report.ReportPage.PaperHeight);

                double sa = width / width2;
                int width1 = Convert.ToInt32(sa * width2);
                int height1 = Convert.ToInt32(sa * height2);

                var mmSqlDataConnection = report.Dictionary.MsSqlDataConnection;
                var tableDataSource = mmSqlDataConnection.TableDataSource;

                // One bitmap serves all rows, as in CreateLabelimg; the white fill at the start of
                // each row clears the previous label.
                Bitmap m_Bitmap = new Bitmap(width1, height1);
                #region 生成标签图
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    Graphics graphics = Graphics.FromImage(m_Bitmap);
                    graphics.FillRectangle(Brushes.White, new Rectangle
                    {
                        X = 0,
                        Y = 0,
                        Height = height1,
                        Width = width1

                    });
                    string[] Font;
                    string fontsize = "";

                    bool IsYl = true;
                    // Per-row reset, column substitution and the marker check work exactly as in
                    // CreateLabelimg2.
                    foreach (var textObject in report.ReportPage.DataBand.TextObject)
                    {
                        textObject.NewText = textObject.Text;
                    }
                    foreach (var barcodeObject in report.ReportPage.DataBand.BarcodeObject)
                    {
                        if (barcodeObject.Expression == null)
                        {
                            if (barcodeObject.DataColumn == null)
                            {
                                continue;
                            }
                            else
                            {
                                barcodeObject.Expression = barcodeObject.DataColumn;
                            }
                        }
                        barcodeObject.NewExpression = barcodeObject.Expression;
                    }
                    #region 配置文本赋值
                    foreach (var col in tableDataSource.Column)
                    {
                        var a = new { colName="", colName2="" };

                        string colName = (col.Alias != null && col.Alias != "") ? col.Alias : col.Name;
                        a = new
                        {
                            colName = "[" + tableDataSource.Alias + "." + colName + "]",
                            colName2 = tableDataSource.Alias + "." + colName
                        };
                        if (!table.Columns.Contains(col.Name))
                        {
                            continue;
                        }
                        string value = table.Rows[i][col.Name].ToString();
                        if (value == "余料")
                        {
                            IsYl = false;
                        }
                        List<TextObject> matchedTexts = report.ReportPage.DataBand.TextObject.Where(t => t.Text.Contains(a.colName)).ToList();
                        foreach (var item in matchedTexts)
                        {
                            item.NewText = item.NewText.Replace(a.colName, value);
                        }
                        List<BarcodeObject> matchedBarcodes = report.ReportPage.DataBand.BarcodeObject.Where(o => (o.Expression != null && o.Expression.Contains(a.colName2)) || (o.DataColumn != null && o.DataColumn.Contains(a.colName2))).ToList();
                        foreach (var item in matchedBarcodes)
                        {
                            item.NewExpression = item.NewExpression.Replace(a.colName, value);
                        }

                    }

                    #endregion
                    #region 文本赋值
                    foreach (var textObject in report.ReportPage.DataBand.TextObject)
                    {

                        if (textObject.Text == "[Date]")
                        {
                            textObject.NewText = DateTime.Now.ToString();
                        }
                        Font = textObject.Font.Split(',');
                        fontsize = Font[1].Substring(0, Font[1].Length - 2);
                        // Text is anchored at a point, so unlike CreateLabelimg2 it does not wrap
                        // inside the object's box.
                        graphics.DrawString(textObject.NewText, new Font(Font[0], Convert.ToSingle(fontsize), FontStyle.Bold), Brushes.Black, new PointF
                        {
                            X = textObject.Left,
                            Y = textObject.Top
                        });

                    }

                    #endregion
                    #region PictureObject处理
                    // Pictures are drawn as in the other two methods, at their unscaled layout
                    // positions.
                    foreach (var pic in report.ReportPage.DataBand.PictureObject)
                    {

                        float left = pic.Left;
                        float top = pic.Top;
                        int wide = Convert.ToInt32(pic.Width) - 8;
                        int high = Convert.ToInt32(pic.Height) - 8;
                        if (pic.Image != null)
                        {
                            try
                            {
                                string path = pic.Image;
                                byte[] bytes = Convert.FromBase64String(path);
                                using (MemoryStream m = new MemoryStream(bytes))
                                {
                                    m.Write(bytes, 0, bytes.Length);
                                    m.Position = 0;
                                    Bitmap bitmap2 = new Bitmap(m, true);
                                    graphics.DrawImage(bitmap2, left, top, wide, high);
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                        else
                        {
                            try
                            {
                                for (int j = 0; j < table.Columns.Count; j++)
                                {
                                    if (pic.DataColumn.Contains(table.Columns[j].ColumnName))
                                    {
                                        if (table.Columns[j].DataType.Name == "Byte[]")
                                        {
                                            byte[] bytes = (byte[])table.Rows[i]["ImagePath"];
                                            if (bytes.Length > 0)
                                            {
                                                Image image = null;

                                                using (MemoryStream m = new MemoryStream(bytes))
                                                {
                                                    m.Write(bytes, 0, bytes.Length);
                                                    m.Position = 0;
                                                    image = Image.FromStream(m, true);

                                                    graphics.DrawImage(image, left, top, wide, high);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (table.Rows[i]["ImagePath"] != null && File.Exists(table.Rows[i]["ImagePath"].ToString()))
                                            {
                                                FileStream f = File.OpenRead(table.Rows[i]["ImagePath"].ToString());
                                                int l = 0;
                                                l = (int)f.Length;
                                                byte[] b = new byte[l];
                                                f.Read(b, 0, l);

                                                Image image = Image.FromStream(new MemoryStream(b));
                                                f.Close();

                                                graphics.DrawImage(image, left, top, wide, high);
                                            }
                                        }
                                    }
                                }

                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                    #endregion
                    if (IsYl)
                    {
                        #region BarcodeObject处理
                        foreach (var barcodeObject in report.ReportPage.DataBand.BarcodeObject)
                        {
                            if (barcodeObject.NewExpression == null)
                            {
                                continue;
                            }
                            else if (barcodeObject.NewExpression != "")
                            {

                                try
                                {

                                    float left = barcodeObject.Left; float top = barcodeObject.Top; int width3 = Convert.ToInt32(barcodeObject.Width); int height3 = Convert.ToInt32(barcodeObject.Height);
                                    // Same symbology choice as in CreateLabelimg2, but PureBarcode
                                    // is never set here, so ShowText has no effect and Code128
                                    // always prints its text.
                                    if (barcodeObject.Barcode == "Datamatrix")
                                    {
                                        QrCodeEncodingOptions options = new QrCodeEncodingOptions
                                        {
                                            CharacterSet = "UTF-8",
                                            Height = height3,
                                            Width = width3,
                                            Margin = 1


                                        };
                                        BarcodeWriter writer = new BarcodeWriter
                                        {
                                            Format = BarcodeFormat.DATA_MATRIX,
                                            Options = options
                                        };
                                        Bitmap bitmap = writer.Write(barcodeObject.NewExpression);
                                        graphics.DrawImage(bitmap, left, top, width3, height3);
                                    }
                                    else if (barcodeObject.Barcode == "Code128")
                                    {
                                        EncodingOptions options = new EncodingOptions
                                        {
                                            Height = height3,
                                            Width = width3,


                                        };
                                        BarcodeWriter writer = new BarcodeWriter
                                        {
                                            Options = options,
                                            Format = BarcodeFormat.CODE_128
                                        };
                                        Bitmap bitmap = writer.Write(barcodeObject.NewExpression);
                                        graphics.DrawImage(bitmap, left, top, width3, height3);
                                    }
                                    else if (barcodeObject.Barcode == "QR Code")
                                    {
                                        QrCodeEncodingOptions options = new QrCodeEncodingOptions
                                        {
                                            CharacterSet = "UTF-8",
                                            Height = height3,
                                            Width = width3,
                                            Margin = 1


                                        };
                                        BarcodeWriter writer = new BarcodeWriter
                                        {
                                            Format = BarcodeFormat.QR_CODE,
                                            Options = options
                                        };
                                        Bitmap bitmap = writer.Write(barcodeObject.NewExpression);
                                        graphics.DrawImage(bitmap, left, top, width3, height3);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    throw ex;
                                }

                            }
                        }
                        #endregion
                    }
                    #region 绘制形状对象       
                    foreach (var shapeObject in report.ReportPage.DataBand.ShapeObject)
                    {
                        switch (shapeObject.Shape)
                        {
                            case "Ellipse":
                                graphics.DrawEllipse(Pens.Black, shapeObject.Left, shapeObject.Top, shapeObject.Width, shapeObject.Height);
                                break;
                            case "Triangle":
                                PointF point1 = new PointF(shapeObject.Left + shapeObject.Width / 2f, shapeObject.Top);
                                PointF point2 = new PointF(shapeObject.Left, shapeObject.Top + shapeObject.Height);
                                PointF point3 = new PointF(shapeObject.Left + shapeObject.Width, shapeObject.Top + shapeObject.Height);

                                graphics.DrawLines(Pens.Black, new PointF[] { point1, point2, point3, point1 });
                                break;
                            case "Diamond":
                                PointF point4 = new PointF(shapeObject.Left + shapeObject.Width / 2f, shapeObject.Top);
                                PointF point5 = new PointF(shapeObject.Left, shapeObject.Top + shapeObject.Height / 2f);
                                PointF point6 = new PointF(shapeObject.Left + shapeObject.Width / 2f, shapeObject.Top + shapeObject.Height);
                                PointF point7 = new PointF(shapeObject.Left + shapeObject.Width, shapeObject.Top + shapeObject.Height / 2f);
                                graphics.DrawLines(Pens.Black, new PointF[] { point4, point5, point6, point7, point4 });
                                break;
                            default:
                                graphics.DrawRectangle(Pens.Black, shapeObject.Left, shapeObject.Top, shapeObject.Width, shapeObject.Height);
                                break;

                        }
                    }

                    #endregion
                    // SN is optional here too, and only output "1" uses it.
                    string Picicode = table.Rows[i]["PiciCode"].ToString();
                    string thickness = table.Rows[i]["PanelThickness"].ToString();
                    string panellength = table.Rows[i]["PanelLength"].ToString();
                    string panelwidth = table.Rows[i]["PanelWidth"].ToString();
                    string panelcode = table.Rows[i]["PanelID"].ToString();
                    string id = table.Rows[i]["ID"].ToString();
                    string SN = "";
                    if (table.Columns.Contains("SN"))
                    {
                        SN = table.Rows[i]["SN"].ToString();
                    }
                    string ordercode = table.Rows[i]["OrderCode"].ToString();
                    string imagepath = "";
                    // output "1" is laid out as in CreateLabelimg but saved as JPEG; "2" writes
                    // into CNCPath directly with ID in the name; "3" writes into CNCPath as
                    // OrderCode plus ID; "4" writes EMF named by CncCode; all others go to Lables
                    // as OrderCode plus ID.
                    if (output == "1")
                    {
                        imagepath = CNCPath + "\\" + Picicode + "#" + thickness + "#" + panelcode;
                        if (!Directory.Exists(imagepath))
                        {
                            Directory.CreateDirectory(imagepath);
                        }
                        imagepath = imagepath + "\\" + Picicode + "#" + thickness + "#" + panelcode + "_" + SN + ".jpg";
                        m_Bitmap.Save(Path.GetFullPath(imagepath), ImageFormat.Jpeg);
                    }
                    else if (output == "2")
                    {
                        imagepath = CNCPath + "\\" + panelcode + "_" + panellength + "x" + panelwidth + "_" + id + ".bmp";
                        m_Bitmap.Save(Path.GetFullPath(imagepath), ImageFormat.Bmp);
                    }
                    else if (output == "3")
                    {
                        imagepath = CNCPath;
                        if (!Directory.Exists(imagepath))
                        {
                            Directory.CreateDirectory(imagepath);
                        }

                        // In this method OrderCode and ID are used even when empty, with no
                        // fallback to PanelID and SN.
                        imagepath = imagepath + "\\" + ordercode + id + ".bmp";
                        m_Bitmap.Save(Path.GetFullPath(imagepath), ImageFormat.Bmp);
                    }
                    else if (output == "4")
                    {
                        imagepath = CNCPath;
                        if (!Directory.Exists(imagepath))
                        {
                            Directory.CreateDirectory(imagepath);
                        }
                        string cnccode = table.Rows[i]["CncCode"].ToString();
                        imagepath = imagepath + "\\" + cnccode + ".emf";
                        m_Bitmap.Save(Path.GetFullPath(imagepath), ImageFormat.Emf);
                    }
                    else
                    {
                        imagepath = CNCPath + "\\Lables";
                        if (!Directory.Exists(imagepath))
                        {
                            Directory.CreateDirectory(imagepath);
                        }

                        imagepath = imagepath + "\\" + ordercode + id + ".bmp";
                        m_Bitmap.Save(Path.GetFullPath(imagepath), ImageFormat.Bmp);
                    }
                }
                #endregion

            }
            catch (Exception ex)
            {
                throw ex;

            }
        }
    }

}
