/*
 * Converts shape and hole geometry between the widget's point objects and delimited text, and
 * adjusts the control's layout for each edit mode. Set_Holes and the StringToPoint parsers rebuild
 * entries of the shared CXPictureImgs list from strings. New_CX_GetPointsMessage_DiaoDing,
 * GetData_Shape_DiaoDing, GetData_Hold_DiaoDing and the CXPointToString_DiaoDing overloads write
 * those entries back out, dividing by the shared Zoom factor and subtracting an origin. Within the
 * text, fields are split by ',', points by ';' and holes by '!'. The remaining handlers place
 * controls, toggle a notice, and import DXF outlines or holes before repainting ImgPan.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
namespace EditWidget
{
    public partial class Edit_Widget : UserControl
    {
        /// <summary>
        /// Rebuilds hole images from four parallel strings and appends them to CXPictureImgs. Hole
        /// i takes entry i of each string, so they pair by index the same way GetData_Hold_DiaoDing
        /// writes them.
        /// </summary>
        private void Set_Holes(string holesDT, string holesIDs, string holePT, string holdTps)
        {
            // If any of the four strings is blank, no hole is added at all.
            if (!string.IsNullOrWhiteSpace(holesDT) && !string.IsNullOrWhiteSpace(holesIDs) && !string.IsNullOrWhiteSpace(holePT) && !string.IsNullOrWhiteSpace(holdTps))
            {
                string[] allids = holesIDs.Split(',');
                string[] holedts = holesDT.Split('!');
                string[] holesPT = holePT.Split('!');
                string[] holdtps = holdTps.Split(',');
                // The loop count comes from the hole data alone. The id, origin and type arrays
                // are indexed with the same i, so each needs at least as many entries: data "a!b"
                // needs ids like "7,8".
                for (int i = 0; i < holedts.Length; i++)
                {
                    CX_PictureImg cx_hold = new CX_PictureImg { InPut_Id = allids[i], InPut_EditType = holdtps[i] };
                    // The origin text is "x,y" or "x,y,z". InPut_OrginPT_Z is overwritten only
                    // when a third field is present.
                    PointF orgPT = StringToPoint(holesPT[i], ref cx_hold.InPut_OrginPT_Z);
                    cx_hold.InPut_OrginPT = orgPT;
                    // A type other than "0" or "1" leaves ImgType as the new image had it, while
                    // InPut_EditType still records the raw value.
                    if (holdtps[i] == "0")
                    {
                        cx_hold.ImgType = CX_ImgType.SquareHole;
                    }
                    else if (holdtps[i] == "1")
                    {
                        cx_hold.ImgType = CX_ImgType.RoundHole;
                    }
                    string[] cost = holedts[i].Split(';');
                    foreach (string pt in cost)
                    {
                        CX_Point cxpt = StringToPoint_DiaoDing(pt, holdtps[i]);
                        // For a round hole the parsed x,y are discarded and the point sits on the
                        // hole origin. The size comes from the radius that StringToPoint_DiaoDing
                        // stored in PPDic.
                        if (cx_hold.ImgType == CX_ImgType.RoundHole)
                        {
                            cxpt.PPoint = new PointF(orgPT.X, orgPT.Y);
                        }
                        else
                        {
                            cxpt.PPoint = new PointF((cxpt.PPoint.X + orgPT.X), (orgPT.Y + cxpt.PPoint.Y));   //圆的圆心坐标 = 图形原点坐标 + 类型坐标
                        }
                        cx_hold.AddPoint(cxpt);
                    }
                    // Recalculation runs once, after every point of the hole has been added.
                    cx_hold.N_ReCal_Points();
                    CXPictureImgs.Add(cx_hold);
                };
            }
        }
        /// <summary>
        /// Produces "x,y,z!" using default number formatting, so (1.5, 2) with Z 0 gives
        /// "1.5,2,0!". The trailing '!' separates holes and is trimmed by GetData_Hold_DiaoDing.
        /// </summary>
        private string PointFToString(PointF pt, float Z)
        {
            string strPT = "";
            strPT += pt.X.ToString() + ",";
            strPT += pt.Y.ToString() + ",";
            strPT += Z.ToString() + "!";
            return strPT;
        }
        /// <summary>
        /// Writes one hole point relative to holdPT, producing the layout "x,y,value,,,flag;" that
        /// StringToPoint_DiaoDing reads back with six fields.
        /// </summary>
        private string CXPointToString_DiaoDing(CX_Point pt, PointF orgPT, ref PointF holdPT)
        {
            // Example: PPoint (10,20), orgPT (30,40) and Zoom 2 give x=20, y=30. With holdPT (5,5)
            // the text starts "15.00,25.00,".
            float x = ((pt.PPoint.X + orgPT.X) / Zoom);
            float y = ((pt.PPoint.Y + orgPT.Y) / Zoom);
            string strPT = "";
            strPT += (x - holdPT.X).ToString("f2") + ",";
            strPT += (y - holdPT.Y).ToString("f2") + ",";

            if (pt.PType == CX_Point_Type.Line)
            {
                // A Line point writes its Z with default formatting and an empty sixth field.
                strPT += pt.Z.ToString() + ",,,;";
            }
            else if (pt.PType == CX_Point_Type.Scribe)
            {
                // The arithmetic reduces to holdPT = (x, y), applied after the offset has been
                // written. The caller's variable therefore leaves holding this circle point, and
                // GetData_Hold_DiaoDing stores it as the hole position.
                holdPT.X = holdPT.X + x - holdPT.X;
                holdPT.Y = holdPT.Y + y - holdPT.Y;
                float p_r = (float)pt.PPDic.PRadius / Zoom;
                strPT += p_r.ToString("f2") + ",,,;";
            }
            else if (pt.PType == CX_Point_Type.InScribe)
            {
                float p_r = (float)pt.PPDic.PRadius / Zoom;
                strPT += p_r.ToString("f2") + ",,,;";
            }
            else if (pt.PType == CX_Point_Type.OutScribe)
            {
                float p_r = (float)pt.PPDic.PRadius / Zoom;
                // The "A" in the sixth field is what makes both parsers restore an OutScribe
                // point. InScribe leaves the field empty and relies on a radius above zero.
                strPT += p_r.ToString("f2") + ",,,A;";
            }
            return strPT;
        }
        /// <summary>
        /// Absolute variant used for the main shape: there is no hole origin to subtract. Line Z is
        /// written with two decimals here, unlike the relative overload.
        /// </summary>
        private string CXPointToString_DiaoDing(CX_Point pt, PointF orgPT)
        {
            float x = ((pt.PPoint.X + orgPT.X) / Zoom);
            float y = ((pt.PPoint.Y + orgPT.Y) / Zoom);
            string strPT = "";
            strPT += x.ToString("f2") + ",";
            strPT += y.ToString("f2") + ",";

            if (pt.PType == CX_Point_Type.Line)
            {
                strPT += pt.Z.ToString("f2") + ",,,;";
            }
            else if (pt.PType == CX_Point_Type.Scribe)
            {
                float p_r = (float)pt.PPDic.PRadius / Zoom;
                strPT += p_r.ToString("f2") + ",,,;";
            }
            else if (pt.PType == CX_Point_Type.InScribe)
            {
                float p_r = (float)pt.PPDic.PRadius / Zoom;
                strPT += p_r.ToString("f2") + ",,,;";
            }
            else if (pt.PType == CX_Point_Type.OutScribe)
            {
                float p_r = (float)pt.PPDic.PRadius / Zoom;
                strPT += p_r.ToString("f2") + ",,,A;";
            }
            return strPT;
        }
        /// <summary>
        /// Parses one point of a hole or ceiling shape. editTP is the hole type string, so "1"
        /// means a circle and "0" a polygon vertex. Each point starts hidden.
        /// </summary>
        private CX_Point StringToPoint_DiaoDing(string strPT, string editTP)
        {
            string[] pts = strPT.Split(',');
            CX_Point cxpt = new CX_Point() { IsShow = false };
            PointF pf = new PointF() { X = Convert.ToSingle(pts[0]), Y = Convert.ToSingle(pts[1]) };
            cxpt.PPoint = pf;
            // A circle needs a third field, which becomes the PPDic radius centred on the parsed
            // point.
            if (editTP == "1")
            {
                PPDic pd = new PPDic();
                float r = Convert.ToSingle(pts[2]);
                pd.PCenter = new PointF(pf.X, pf.Y);
                pd.PRadius = r;
                cxpt.PPDic = pd;
                cxpt.PType = CX_Point_Type.Scribe;
            }
            else if (editTP == "0")
            {
                CX_Point_Type CXPointType = CX_Point_Type.Line;
                // An empty third field counts as radius 0, which keeps the point a Line unless the
                // flag says otherwise.
                float r = pts[2] == "" ? 0 : Convert.ToSingle(pts[2]);
                // The classification needs all six fields. "5,10,3,,,A" is OutScribe, "5,10,3,,,"
                // is InScribe with radius 3, and "5,10,3" stays a Line because it has only three
                // fields.
                if (pts.Length > 5)
                {
                    if (pts[5].Contains("A"))
                    {
                        CXPointType = CX_Point_Type.OutScribe;
                    }
                    else if (r > 0)
                    {
                        CXPointType = CX_Point_Type.InScribe;
                    }
                }
                if (CXPointType == CX_Point_Type.InScribe || CX_Point_Type.OutScribe == CXPointType)
                {
                    PPDic pd = new PPDic() { PCenter = new PointF(pf.X, pf.Y), PRadius = r };
                    cxpt.PPDic = pd;
                }

                cxpt.PType = CXPointType;
            }
            return cxpt;
        }
        /// <summary>
        /// 将点的字符串转化成实际的数据
        /// 5.25,38.75,5!0,C!1,I:(右侧厚度+,距离（下封板距离顶板），深度，可开孔宽度，左侧厚度+，0:无孔，1:通孔，2:盲孔，3，穿透孔-A）
        /// </summary>
        /// <param name="strPT">5.25,38.75,5!0,C!1,I</param>
        /// <returns></returns>
        private CX_Point StringToPoint_BuJian(string strPT)
        {
            // Fewer than two fields yields null rather than a point, so callers must handle a
            // missing result.
            string[] pts = strPT.Split(',');
            if (pts.Length < 2)
            {
                return null;
            }
            CX_Point cxpt = new CX_Point() { IsShow = false };
            PointF pf = new PointF() { X = Convert.ToSingle(pts[0]), Y = Convert.ToSingle(pts[1]) };
            cxpt.PPoint = pf;
            CX_Point_Type CXPointType = CX_Point_Type.Line;
            // Unlike the ceiling parser, the radius field is optional here. "5,10" parses as a
            // Line with r = 0.
            float r = (pts.Length < 3 || pts[2] == "") ? 0 : Convert.ToSingle(pts[2]);
            if (pts.Length > 5)
            {
                // The three extra text fields are kept verbatim on the point, whether or not it
                // becomes an arc.
                cxpt.PExperX = pts[3];
                cxpt.PExperY = pts[4];
                cxpt.PExperR = pts[5];
                // The outward flag is matched in either case here, "A" or "a".
                if (pts[5].Contains("A") || pts[5].Contains("a"))
                {
                    CXPointType = CX_Point_Type.OutScribe;
                }
                else if (r > 0)
                {
                    CXPointType = CX_Point_Type.InScribe;
                }
            }
            if (CXPointType == CX_Point_Type.InScribe || CX_Point_Type.OutScribe == CXPointType)
            {
                PPDic pd = new PPDic() { PCenter = new PointF(pf.X, pf.Y), PRadius = r };
                cxpt.PPDic = pd;
                // When bujian_Data.prtradius is "1", arc points are marked unchangeable; every
                // other value allows changes.
                if (bujian_Data.prtradius == "1")
                {
                    cxpt.CanChange = false;
                }
                else
                {
                    cxpt.CanChange = true;
                }
            }

            cxpt.PType = CXPointType;
            return cxpt;
        }
        /// <summary>
        /// Reads "x,y" or "x,y,z" into a PointF. Z is left untouched when there is no third field.
        /// </summary>
        private PointF StringToPoint(string strPT, ref float Z)
        {
            string[] pts = strPT.Split(',');
            PointF pf = new PointF() { X = Convert.ToSingle(pts[0]), Y = Convert.ToSingle(pts[1]) };
            if (pts.Length > 2) Z = Convert.ToSingle(pts[2]);
            return pf;
        }
        /// <summary>
        /// Returns the value after "varname=" up to the next splic character, or "" if str is null
        /// or the name is absent. Example: ("a=1&amp;b=2", "b", '&amp;') gives "2".
        /// </summary>
        public static string GetLineVar(string str, string varname, char splic)
        {
            if (str == null) return "";
            // The name is found by plain substring search, so the first text ending in varname
            // followed by '=' is the one used.
            int locat = str.IndexOf(varname + "=");
            if (locat < 0) return "";
            int vposEnd = str.IndexOf(splic, locat);
            // With no separator after the name, the value runs to the end of the string.
            if (vposEnd < 0) return str.Substring(locat + varname.Length + 1, str.Length - locat - varname.Length - 1);
            string pass = str.Substring(locat + varname.Length + 1, vposEnd - (locat + varname.Length + 1));
            return pass;
        }
        /// <summary>
        /// Looks up "name=value" among pre-split items and converts the value to value's runtime
        /// type. value is both updated through ref and returned.
        /// </summary>
        public T GetStringDT<T>(string[] allDT, string name, ref T value)
        {   //isFQ2=1&FQWidth=0&
            // The first item that merely contains name is taken, so a name that is part of an
            // earlier key matches that key instead.
            string cc = allDT.FirstOrDefault(x => x.Contains(name));
            if (cc != null)
            {
                var vv = cc.Split('=')[1];
                if (!string.IsNullOrWhiteSpace(vv))
                {
                    // If the conversion fails, value keeps what the caller passed in.
                    try { value = (T)Convert.ChangeType(vv, value.GetType()); } catch (Exception) { return value; }
                }
            }
            return value;
        }

        /// <summary>
        /// Builds the ceiling result as NodeID, Shape, Holes, HoleIDs, HolePos and HoleTypes joined
        /// with '&amp;'.
        /// </summary>
        private string New_CX_GetPointsMessage_DiaoDing()
        {
            // The origin is YuanDian scaled by Zoom minus the display origin. YuanDian (10,10),
            // Zoom 2 and Show_OriginalPoint (5,5) give org (15,15).
            float x = YuanDian.X * Zoom;
            float y = YuanDian.Y * Zoom;
            float newx = x - Show_OriginalPoint.X;
            float newy = y - Show_OriginalPoint.Y;
            PointF org = new PointF(newx, newy);
            string str = "NodeID=" + diaoDing_Data.NodeID;
            string holeids = "";
            string holeorgPT = "";
            string holetypes = "";
            str += "&Shape=" + GetData_Shape_DiaoDing(org);
            // Holes must be built before the next three keys are appended, because that call fills
            // holeids, holeorgPT and holetypes.
            str += "&Holes=" + GetData_Hold_DiaoDing(org, ref holeids, ref holeorgPT, ref holetypes);
            str += "&HoleIDs=" + holeids;
            str += "&HolePos=" + holeorgPT;
            str += "&HoleTypes=" + holetypes;
            return str;
        }
        private string GetData_Shape_DiaoDing(PointF org)
        {
            string str = "";
            // Only the first MainImg is written, its points joined by ';' with the last separator
            // removed. Without a main image Shape is empty.
            CX_PictureImg cxpic = CXPictureImgs.FindAll((x) => x.ImgType == CX_ImgType.MainImg).FirstOrDefault();
            if (cxpic != null)
            {
                foreach (CX_Point pt in cxpic.CXPoints)
                {
                    str += CXPointToString_DiaoDing(pt, org);
                }
                str = str.TrimEnd(';');
            }
            return str;
        }
        /// <summary>
        /// The three ref strings are appended to with +=, so the caller passes them in empty.
        /// </summary>
        private string GetData_Hold_DiaoDing(PointF org, ref string holdidsString, ref string holdorgPT, ref string holdTypes)
        {
            string str = "";
            // Ids, types, points and origins are appended in the same list order, so Set_Holes can pair
            // them back by index.
            List<CX_PictureImg> cxpics = CXPictureImgs.FindAll((x) => x.ImgType == CX_ImgType.SquareHole || x.ImgType == CX_ImgType.RoundHole);
            foreach (CX_PictureImg item in cxpics)
            {
                holdidsString += item.InPut_Id + ",";
                // RoundHole is written as "1" and every other hole as "0", which are the codes
                // Set_Holes reads.
                holdTypes += (item.ImgType == CX_ImgType.RoundHole ? "1" : "0") + ",";
                PointF org_pt = new PointF(item.InPut_OrginPT.X, item.InPut_OrginPT.Y);
                foreach (CX_Point pt in item.CXPoints)
                {
                    // org_pt starts at the hole's stored origin and is replaced by any Scribe
                    // point. Square holes keep their stored origin as the written position.
                    str += CXPointToString_DiaoDing(pt, org, ref org_pt);
                }
                holdorgPT += PointFToString(org_pt, item.InPut_OrginPT_Z); //这个是还原后的孔中心的坐标
                // Each hole's point list loses its trailing ';' and gets a '!' so holes stay
                // separate.
                str = str.TrimEnd(';');
                str += "!";
            }
            // The final trims remove the separator after the last hole, id, type and position.
            str = str.TrimEnd('!');
            holdidsString = holdidsString.TrimEnd(',');
            holdTypes = holdTypes.TrimEnd(',');
            holdorgPT = holdorgPT.TrimEnd('!');
            return str;
        }
        #region 改变界面方式
        /// <summary>
        /// 参数除了吊顶是传入方式UI，其他的都是直接选择
        /// </summary>
        /// <param name="tp"></param>
        private void Set_Interface(EditType tp)
        {
            // These four controls are hidden before the mode-specific branches, so a mode shows
            // them only by setting them again.
            button16.Visible = false;
            bili.Visible = false;
            button17.Visible = false;
            groupBox3.Visible = false;
            if (tp == EditType.BanJianBianJi)
            {
                if (ShowHole)
                {
                    groupBox3.Visible = true;
                }
                // BanBen decides whether button13 and label17 appear. One marker also turns them
                // red with a warning text and forces groupBox3 visible.
                if (BanBen.Contains("zenroro"))
                {
                    button13.Visible = true;
                    label17.Visible = true;
                }
                else if (BanBen.Contains("zzth"))
                {
                    label17.ForeColor = Color.Red;
                    button13.ForeColor = Color.Red;
                    label17.Text = "按照工艺表提供可编辑造型设计，否则生产无效。";
                    button13.Visible = true;
                    label17.Visible = true;
                    groupBox3.Visible = true;
                }
                else
                {
                    button13.Visible = false;
                    label17.Visible = false;
                }
                Check_Close.Visible = true;
                Check_Close.Visible = true;
                button10.Visible = true;
                button11.Visible = true;
                label2.Text = "板件宽度W:";
                label3.Text = "板件高度H:";
                label12.Visible = true;
                label15.Visible = true;
                TxtPlateD.Visible = true;
                groupBox6.Visible = true;

                // matdir "90" selects radioButton2; any other value selects radioButton1.
                if (bujian_Data != null)
                {
                    if (bujian_Data.matdir == "90")
                    {
                        radioButton2.Checked = true;
                    }
                    else
                    {
                        radioButton1.Checked = true;
                    }
                }
                button16.Visible = true;
            }
            else if (tp == EditType.DiaoDing)
            {
                // The DiaoDing mode hides the plate-depth, closing and half-point controls, and
                // relabels W and H for this mode.
                halfOpt.Visible = false;
                groupBox3.Visible = false;
                Check_Close.Visible = false;
                button10.Visible = false;
                button11.Visible = false;
                label2.Text = "吊顶宽度W:";
                label3.Text = "吊顶长度H:";
                label12.Visible = false;
                label15.Visible = false;
                TxtPlateD.Visible = false;
                button13.Visible = false;
                label17.Visible = false;
            }
            else if (tp == EditType.JiaoXian)
            {
                // JiaoXian keeps Check_Close visible but hides the depth inputs and both notice
                // controls.
                halfOpt.Visible = false;
                groupBox3.Visible = false;
                Check_Close.Visible = true;
                button10.Visible = false;
                button11.Visible = false;
                label2.Text = "脚线宽度W:";
                label3.Text = "脚线长度H:";
                label12.Visible = false;
                label15.Visible = false;
                TxtPlateD.Visible = false;
                label16.Visible = false;
                button12.Visible = false;
                button13.Visible = false;
                label17.Visible = false;
            }
            else if (tp == EditType.ImportCXF)
            {
                // ImportCXF changes only the three controls listed here. All others keep their
                // earlier state.
                groupBox6.Visible = true;
                button16.Visible = true;
                bili.Visible = true;
            }
            return;
        }
        #endregion

        private void check_duandian_Click(object sender, EventArgs e)
        {
            // The break-point flag is stored only on a selected point of the main image. Holes are
            // ignored.
            if (OptionPictureImg.ImgType == CX_ImgType.MainImg)
            {
                if (OptionCXPoint != null)
                {
                    OptionCXPoint.BuJian_IsDuanDian = check_duandian.Checked;
                }
            }
        }

        private void Edit_Widget_Resize(object sender, EventArgs e)
        {

            // button13 and label17 are pinned near the bottom of ImgPan. The same placement is
            // repeated in Edit_Widget_Paint.
            int h = ImgPan.Height;
            button13.Location = new Point(0, h - 30);
            label17.Location = new Point(92, h - 23);
        }

        private void button13_Click(object sender, EventArgs e)
        {
            // Clicking toggles label17 between the notice text and empty.
            if (string.IsNullOrWhiteSpace(label17.Text))
            {
                label17.Text = "增加洞口功能只允许出效果图，不允许下单使用。";
            }
            else
            {
                label17.Text = "";
            }
        }

        private void Edit_Widget_Paint(object sender, PaintEventArgs e)
        {
            int h = ImgPan.Height;
            button13.Location = new Point(0, h - 30);
            label17.Location = new Point(92, h - 23);
        }

        private void button14_Click(object sender, EventArgs e)
        {
            // Only sets the flag. The half-point operation itself is handled wherever
            // IsHalfPointOpt is read.
            IsHalfPointOpt = true;
        }

        private void button16_Click(object sender, EventArgs e)
        {
            // An empty path means the dialog was cancelled, so nothing happens. An empty
            // conversion result shows an error instead of resetting the part.
            string path = ReadDXFFilePath();
            if (!string.IsNullOrWhiteSpace(path))
            {
                DXFFile dXFFile = new DXFFile();
                string str = dXFFile.Generated_String(path);
                if (str == "") { MessageBox.Show("读取数据中遇到问题..."); }
                else Reset_DisPost_BuJian(str);
            }
        }

        private void button17_Click(object sender, EventArgs e)
        {
            string path = ReadDXFFilePath();
            if (!string.IsNullOrWhiteSpace(path))
            {

                DXFFile dXFFile = new DXFFile();
                string str = dXFFile.Generated_HoleString(path);
                if (str == "") { MessageBox.Show("读取数据中遇到问题..."); }
                else
                {
                    // Imported holes are mirrored about their own centres, scaled and moved onto
                    // the main image before being added.
                    List<CX_PictureImg> CX_Holds = Set_Holes_BuJian(str);
                    CX_PictureImg mainimg = CXPictureImgs.Find((x) => x.ImgType == CX_ImgType.MainImg);
                    RectangleF mainImg_Rec = mainimg.GetPicSize();
                    PointF mainPT = mainimg.GetCenter();
                    foreach (CX_PictureImg item in CX_Holds)
                    {
                        item.MirrorX(item.GetCenter());
                        RectangleF holdPic_Rec = item.GetPicSize();

                        // The scale is 80% of the smaller fit ratio. A 1000x500 main image and a
                        // 200x200 hole give min(4, 2) = 2, so the hole becomes 400x400.
                        double scalX = mainImg_Rec.Width / holdPic_Rec.Width;
                        double scalY = mainImg_Rec.Height / holdPic_Rec.Height;
                        double ss = Math.Min(scalX * 0.8, scalY * 0.8);
                        item.ZoomPicture(ss, ss, holdPic_Rec.Location);
                        // Each hole is moved from its scaled top-left corner to the main image's
                        // centre.
                        item.N_MoveAllPT(holdPic_Rec.Location, mainPT);
                        CXPictureImgs.Add(item);
                    }
                    // Ids are reassigned after all holes are added, then ImgPan is invalidated to
                    // redraw.
                    Set_Id();
                    ImgPan.Invalidate();
                }
            }
        }
        public void AddHold()
        {
            CX_PictureImg img = new CX_PictureImg();
            // Last throws on an empty list, so at least one image must already exist. The new id
            // is one past the last entry's IId.
            img.IId = CXPictureImgs.Last().IId + 1;
            img.ImgType = CX_ImgType.SquareHole;
            CXPictureImgs.Add(img);
        }
        public string ReadDXFFilePath()
        {
            // Returns the chosen .dxf path, or "" when the dialog is not confirmed.
            OpenFileDialog file1 = new OpenFileDialog();
            file1.Filter = "|*.dxf";
            //判断用户是否正确的选择了文件
            DialogResult dialogResult = file1.ShowDialog();
            if (dialogResult == DialogResult.OK)
            {
                //获取用户选择文件的路径
                string fileLocalPath = file1.FileName;
                //判断选择的文件路径是否为空
                if (fileLocalPath != "")
                {
                    return fileLocalPath;
                }
            }
            return "";
        }
        private void TxtExX_TextChanged(object sender, EventArgs e)
        {
            // Each text box mirrors its full text into its tooltip, which appears after 100 ms.
            toolX.InitialDelay = 100;
            toolX.SetToolTip(TxtExX, TxtExX.Text);
        }

        private void TxtExY_TextChanged(object sender, EventArgs e)
        {
            toolY.InitialDelay = 100;
            toolY.SetToolTip(TxtExY, TxtExY.Text);
        }

        private void TxtExR_TextChanged(object sender, EventArgs e)
        {
            toolR.InitialDelay = 100;
            toolR.SetToolTip(TxtExR, TxtExR.Text);
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created components and is released only when disposing
            // managed resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
