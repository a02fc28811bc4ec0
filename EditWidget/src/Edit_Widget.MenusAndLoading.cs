/*
 * Edits a shape outline and its holes on the ImgPan canvas. It handles the right-hand radius box,
 * the context-menu and button handlers, and three loaders that fill CXPictureImgs from
 * '&'-separated text: door path data, ceiling data and panel-part data. Every selection change
 * goes through CX_ImgCutOption, which sets the shared fields N_Option, OptionPictureImg, CXPoints
 * and OptionCXPoint, repaints, and then calls ShowRightTxtMessage to refill the panel. Displayed
 * values are canvas values minus Show_OriginalPoint, divided by Zoom, with Y negated when YState
 * is false. Each loader stores the raw input, reads keyed fields with GetStringDT, builds the main
 * image and any holes, then calls Set_Id and Initialize in that order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using System.Diagnostics;
using ScenseBase;

namespace EditWidget
{
    /// <summary>
    /// 异型编辑
    /// </summary>
    public partial class Edit_Widget : UserControl
    {
        #region 右侧栏事件处理
        /// <summary>
        /// 半径输入框：修改洞口半径或点半径
        /// </summary>
        private void TxtR_KeyUp(object sender, KeyEventArgs e)
        {
            //如果为插值点修改当前点；如果为洞口中点修改洞口半径；其他情况均不能修改
            if (OptionCXPoint != null)
            {
                //判断选中当前当前图形
                if (OptionPictureImg.ImgType == CX_ImgType.RoundHole || OptionPictureImg.ImgType == CX_ImgType.HalfRoundHole)
                //如果选择了圆洞
                {
                    //圆洞的半径不能为0
                    bool parsedR = float.TryParse(TxtR.Text, out float newR);
                    // Text that is present but does not parse, such as a lone "-" while typing, is
                    // ignored. This keeps a half-typed value from triggering the warning; only
                    // blank text or exactly zero is rejected.
                    if (!string.IsNullOrWhiteSpace(TxtR.Text) && !parsedR) { return; }
                    if (string.IsNullOrWhiteSpace(TxtR.Text) || newR == 0)
                    {
                        MessageBox.Show("圆洞半径不能为0或空!!!");
                        //半径变为初始化半径值
                        TxtR.Text = (Math.Round(OptionCXPoint.PPDic.PRadius / Zoom)).ToString();//洞口半径给实际半径值进行改变
                        return;
                    }
                    //给点数据半径进行赋值
                    OptionCXPoint.PPDic.PRadius = newR * Zoom;
                    OptionCXPoint.PExperR = TxtExR.Text;//公式
                                                        //刷新画布
                    ImgPan.Invalidate();
                }
                else//半圆洞和其他输入
                {
                    // A radius formula of "A" or "a" (after trimming) locks the point's radius, so
                    // typing in the radius box changes nothing.
                    if (TxtExR.Text.Trim() == "A" || TxtExR.Text.Trim() == "a")//本身点锁定了半径
                    {
                        return;
                    }
                    else
                    {
                        // A cleared box is turned into "0", so emptying it sets radius zero
                        // instead of being ignored. Unparseable text still returns without change.
                        if (string.IsNullOrWhiteSpace(TxtR.Text)) { TxtR.Text = "0"; }
                        if (!float.TryParse(TxtR.Text, out float inputR)) { return; }
                        SetInputValues("R", inputR, "");//修改点，并刷新
                    }
                }
            }

        }
        /// <summary>
        /// 清除选中的图形
        /// </summary>
        private void Delete_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (OptionPictureImg != null)
            {
                // CX_ImgJudgeIsMain reads OptionPictureImg, which the check just above guarantees
                // is not null.
                if (!CX_ImgJudgeIsMain())//不是主图形
                {
                    // Only Yes deletes; No and Cancel leave the list as it is. After removal, the
                    // main image becomes the selection in label-move mode, which also clears the
                    // selected point and repaints.
                    if (MessageBox.Show("确认要删除该洞口吗？", "警告", MessageBoxButtons.YesNoCancel) == DialogResult.Yes)
                    {
                        CXPictureImgs.Remove(OptionPictureImg);//图元绘制删除
                        CX_ImgCutOption(CXPictureImgs.Find((x => x.ImgType == CX_ImgType.MainImg)), CX_Option_Type.OptionMoveSign);//当前图形定位到主图，移动标注模式
                    }
                }
                else
                {
                    MessageBox.Show("主图形不可以删除", "提示", MessageBoxButtons.OK);
                    // The main shape stays selected; only the mode changes to label moving.
                    N_Option = CX_Option_Type.OptionMoveSign;
                }
            }
        }
        /// <summary>
        /// 选择圆洞/半圆洞
        /// </summary>
        private void Select_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Selects the image held in ClickPictureImg in the default hole-move mode. A null
            // ClickPictureImg makes this do nothing, and CX_ImgCutOption clears ClickPictureImg
            // after use.
            CX_ImgCutOption(ClickPictureImg);
        }
        /// <summary>
        /// 移动圆洞/半圆洞
        /// </summary>
        private void MoveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The main-shape test is made on the current selection, OptionPictureImg, before the
            // selection switches to ClickPictureImg.
            if (!CX_ImgJudgeIsMain())
            {
                CX_ImgCutOption(ClickPictureImg);
            }
            else
            {
                MessageBox.Show("主图形不允许移动");
            }
        }
        /// <summary>
        /// 标注移动
        /// </summary>
        private void MoveSignToolStripMenuItem_Click(object sender, EventArgs e)
        {
            N_Option = CX_Option_Type.OptionMoveSign;
        }
        /// <summary>
        /// 标注选择
        /// </summary>
        private void SelectSignToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void AddSignToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void RemoveSignToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void MoveCanvasToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// 画布重置
        /// </summary>
        private void RefreachToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only repaints the panel; no offset, zoom or selection is changed here.
            ImgPan.Invalidate();
        }
        /// <summary>
        /// 取消选择
        /// </summary>
        private void CancleOptionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Uses the same -1 call as CX_ImgCutOption to clear point selection. The right panel
            // is not refilled here, so the boxes keep the old point's values.
            CX_Point.SetPointSelectIsTrue(CXPoints, -1);
            ImgPan.Invalidate();
            OptionCXPoint = null;
        }
        #endregion

        /// <summary>
        /// 展示标注文字框，传递点数据
        /// </summary>
        private void ShowRightTxtMessage()
        {
            // Every box is blanked first, so a null selection leaves an empty panel. lblPointId is
            // not cleared and keeps the last id.
            TxtX.Text = "";
            TxtY.Text = "";
            TxtR.Text = "";
            //公式列清空！！
            TxtExX.Text = "";
            TxtExY.Text = "";
            TxtExR.Text = "";
            check_duandian.Checked = false;
            //传值
            if (OptionCXPoint != null)
            {
                check_duandian.Checked = OptionCXPoint.BuJian_IsDuanDian;
                lblPointId.Text = OptionCXPoint.PId.ToString();
                // X is shown relative to the display origin in real units with one decimal. For
                // example, PPoint.X 250, origin X 50 and Zoom 2 give "100.0".
                TxtX.Text = ((OptionCXPoint.PPoint.X - Show_OriginalPoint.X) / Zoom).ToString("f1");
                float y = (OptionCXPoint.PPoint.Y - Show_OriginalPoint.Y) / Zoom;
                // The loaders set YState true, which shows Y with its canvas sign. With YState
                // false the sign is flipped, so a point 40 units below the origin at Zoom 1 shows
                // "-40.0" instead of "40.0".
                if (!YState)
                {
                    y = -y;
                }
                TxtY.Text = y.ToString("f1");
                //公式列的值可能发生了变量！！
                TxtExX.Text = OptionCXPoint.PExperX.ToString();//公式值
                TxtExY.Text = OptionCXPoint.PExperY.ToString();
                // Line points carry no radius, so both radius boxes stay blank for them.
                if (OptionCXPoint.PType != CX_Point_Type.Line)
                {
                    // The value is rounded to two decimals and then formatted with one. For
                    // example, PRadius 25.37 at Zoom 1 becomes 25.37 and shows "25.4".
                    TxtR.Text = Math.Round((OptionCXPoint.PPDic.PRadius / Zoom), 2).ToString("f1");
                    TxtExR.Text = OptionCXPoint.PExperR.ToString();
                }
                // CanChange controls only the radius box, the radius formula box and ComR; the X
                // and Y boxes stay editable either way.
                if (!OptionCXPoint.CanChange)
                {//选中的点的位置不允许改变
                    TxtR.ReadOnly = true;
                    TxtExR.ReadOnly = true;
                    ComR.Visible = false;
                }
                else
                {//选中的点的位置允许该变
                    TxtR.ReadOnly = false;
                    TxtExR.ReadOnly = false;
                    ComR.Visible = true;
                }
            }
        }
        /// <summary>
        ///  异型图像选中操作绘制  图片点击选中--可移动（外矩形增加环）
        /// </summary>
        /// <param name="ClickPic"></param>
        /// <param name="option"></param>
        /// <param name="CleaOption"></param>
        private void CX_ImgCutOption(CX_PictureImg ClickPic, CX_Option_Type option = CX_Option_Type.OptionMoveHole, bool CleaOption = true)
        {
            // A null image leaves every field untouched, including the current mode and selection.
            if (ClickPic != null)//选中了图像
            {
                N_Option = option;// 状态切换
                OptionPictureImg = ClickPic;//当前图形
                // CXPoints becomes the same list object as the image's points, so edits made
                // through CXPoints change the shape itself.
                CXPoints = ClickPic.CXPoints;//所选点的集合
                CX_Point.SetPointSelectIsTrue(CXPoints, -1);//选中-全部不选中（画点用）
                ImgPan.Invalidate();//区域-刷新
                // Callers that want a point selected set OptionCXPoint after this call and then
                // call ShowRightTxtMessage again, as the double-click handler does.
                if (CleaOption)
                {
                    OptionCXPoint = null;//选择的点-无
                }
                ClickPictureImg = null;//点击图元--无
                // With the point cleared, this blanks the right panel for the newly selected
                // image.
                ShowRightTxtMessage();
            }

        }
        /// <summary>
        /// 是不是主图形
        /// </summary>
        private bool CX_ImgJudgeIsMain()
        {
            // Needs OptionPictureImg to be non-null; the delete handler checks this before
            // calling.
            if (OptionPictureImg.ImgType == CX_ImgType.MainImg)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        #region 废弃的按钮方法

        /// <summary>
        /// 恢复上一步操作（不易修改）
        /// </summary>
        private void ReferenceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RefearSet();
        }
        /// <summary>
        /// 双击选择洞口（可操作
        /// </summary>
        private void ImgPan_DoubleClick(object sender, EventArgs e)
        {
            // The loop does not stop at a hit. Each image containing the click is selected in
            // turn, so the last match in list order becomes the selection.
            for (int i = 0; i < CXPictureImgs.Count; i++)//选择的图形在画布区域
            {
                switch (CXPictureImgs[i].ImgType)
                {
                    // Polygon-based shapes use a point-in-polygon test on their vertex list.
                    case CX_ImgType.HalfSquarHole:
                        if (CX_Point.GetPointsInPolygon(N_MouseDownPT, CXPictureImgs[i].CXPoints))
                        {
                            CX_ImgCutOption(CXPictureImgs[i]);
                        };
                        break;
                    case CX_ImgType.HalfRoundHole:
                        // Compares squared distance to the first point's centre with the squared
                        // radius, avoiding a square root. For example, centre (10,10) and click
                        // (13,14) give 9+16=25, which hits a radius of 5; a click on the rim
                        // counts.
                        float djxRa = (CXPictureImgs[i].CXPoints[0].PPDic.PCenter.X - N_MouseDownPT.X) * (CXPictureImgs[i].CXPoints[0].PPDic.PCenter.X - N_MouseDownPT.X) +
                            (CXPictureImgs[i].CXPoints[0].PPDic.PCenter.Y - N_MouseDownPT.Y) * (CXPictureImgs[i].CXPoints[0].PPDic.PCenter.Y - N_MouseDownPT.Y);
                        if (djxRa <= CXPictureImgs[i].CXPoints[0].PPDic.PRadius * CXPictureImgs[i].CXPoints[0].PPDic.PRadius)
                        {
                            // A half-round hole keeps the current N_Option mode instead of
                            // switching to hole-move, and then its first point is selected.
                            CX_ImgCutOption(CXPictureImgs[i], N_Option);
                            OptionCXPoint = CXPictureImgs[i].CXPoints[0];
                            ShowRightTxtMessage();
                        };
                        break;
                    case CX_ImgType.RoundHole:
                        float ddra = (CXPictureImgs[i].CXPoints[0].PPDic.PCenter.X - N_MouseDownPT.X) * (CXPictureImgs[i].CXPoints[0].PPDic.PCenter.X - N_MouseDownPT.X) +
                            (CXPictureImgs[i].CXPoints[0].PPDic.PCenter.Y - N_MouseDownPT.Y) * (CXPictureImgs[i].CXPoints[0].PPDic.PCenter.Y - N_MouseDownPT.Y);
                        if (ddra <= CXPictureImgs[i].CXPoints[0].PPDic.PRadius * CXPictureImgs[i].CXPoints[0].PPDic.PRadius)
                        {
                            // A round hole switches to hole-move mode, and its single centre point
                            // becomes the selected point.
                            CX_ImgCutOption(CXPictureImgs[i]);
                            OptionCXPoint = CXPictureImgs[i].CXPoints[0];
                            ShowRightTxtMessage();
                        };
                        break;
                    case CX_ImgType.SquareHole:
                        if (CX_Point.GetPointsInPolygon(N_MouseDownPT, CXPictureImgs[i].CXPoints))
                        {
                            CX_ImgCutOption(CXPictureImgs[i]);
                        };
                        break;
                    case CX_ImgType.MainImg:
                        if (CX_Point.GetPointsInPolygon(N_MouseDownPT, CXPictureImgs[i].CXPoints))
                        {
                            // The main image also keeps the current mode. Because of list order, a
                            // hole listed after it wins when both contain the click.
                            CX_ImgCutOption(CXPictureImgs[i], N_Option);
                        };
                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// 按钮：点击绘制半开洞口
        /// </summary>
        private void Button2_Click(object sender, EventArgs e)
        {
            AddHodeTestExist(CX_ImgType.HalfSquarHole);
        }
        /// <summary>
        /// 按钮：点击绘制半开圆形
        /// </summary>
        private void Button3_Click(object sender, EventArgs e)
        {
            AddHodeTestExist(CX_ImgType.HalfRoundHole);
        }
        /// <summary>
        /// 移动画布中央
        /// </summary>
        private void Button4_Click(object sender, EventArgs e)
        {
            CX_PictureImg mainCp = CXPictureImgs.Find((x => x.ImgType == CX_ImgType.MainImg));
            // The shift is half the panel size minus the main image's middle. For example, a panel
            // 800 wide with a middle at x 300 moves everything right by 100.
            CX_Point.GetPointsMiddle(mainCp.CXPoints, out float x1, out float y1);//找到主图形中点
            CX_PictureImg.MoveCXPictureImg(CXPictureImgs, ImgPanWidth / 2f - x1, ImgPanHeight / 2f - y1);//主图移到画布中心
            // The display origin is moved by the same amount as every image, so the coordinates
            // shown by ShowRightTxtMessage do not change.
            Show_OriginalPoint.X = Show_OriginalPoint.X + ImgPanWidth / 2f - x1;
            Show_OriginalPoint.Y = Show_OriginalPoint.Y + ImgPanHeight / 2f - y1;
            ImgPan.Invalidate();//清除画布
        }
        /// <summary>
        /// 操作指南，打开文件
        /// </summary>
        private void LinkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            var startInfo = new ProcessStartInfo
            {
                WorkingDirectory = Application.StartupPath,
                FileName = @"F:\CXMTDemo2\WinForm\操作指南.docx",
                Arguments = ""
            };
            // Any failure to start the document, such as a missing file, is shown as a message box
            // instead of being thrown.
            try
            {
                Process.Start(startInfo);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        private void RefearSet()
        {
            // Reads the last saved entry and splits it on '|'. Only the third field is applied
            // here, parsed as the new Zoom; a non-numeric value throws.
            string[] xzyr = SaveOptionSet.Last().Value.Split(new char[] { '|' });
            String fileurl = xzyr[0];
            String imgInput = xzyr[1];
            String xzinput = xzyr[2];
            Zoom = Convert.ToSingle(xzinput);
            // The last remaining entry is never removed, so repeated undo keeps restoring the
            // earliest saved zoom instead of running out.
            if (SaveOptionSet.Count != 1)
            {
                SaveOptionSet.Remove(SaveOptionSet.Last().Key);
            }
            // Reselects the main image in hole-move mode, which clears the selected point and
            // repaints.
            CX_ImgCutOption(CXPictureImgs.Find((x => x.ImgType == CX_ImgType.MainImg)));
        }
        /// <summary>
        /// 按钮：恢复上一步操作
        /// </summary>

        private void Button5_Click(object sender, EventArgs e)
        {
            RefearSet();
        }
        /// <summary>
        /// 按钮：选择标注
        /// </summary>
        private void Button9_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// 清空当前选择
        /// </summary>
        private void Button8_Click(object sender, EventArgs e)
        {
            // Unlike CancleOptionToolStripMenuItem_Click, this does not clear OptionCXPoint.
            CX_Point.SetPointSelectIsTrue(CXPoints, -1);
            ImgPan.Invalidate();
        }
        /// <summary>
        /// 取消当前操作
        /// </summary>
        private void Button6_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 按钮：绘制洞口
        /// </summary>
        private void 点击绘制洞口ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The new hole starts open and empty and becomes the current image. Its IId is one
            // past the last image's IId, which equals the image count after Set_Id has run.
            OptionCXPoint = null;//选择点为空
            // CXPoints gets its own new list here, separate from the new image's CXPoints list.
            CXPoints = new List<CX_Point>();//开始新点
            //创建新对象
            OptionPictureImg = new CX_PictureImg//选择图像为空图形（并初始化）  
            {
                IId = CXPictureImgs.Last().IId + 1,
                ImgType = CX_ImgType.SquareHole,
                IsClose = false,
                CXPoints = new List<CX_Point>()
            };
            CXPictureImgs.Add(OptionPictureImg);
        }
        /// <summary>
        /// 设置右键菜单
        /// </summary>
        [Obsolete("", true)]
        public void SetContex()
        {
            // Marked obsolete as an error, so any call to it fails to compile. When present, it
            // unchecks each listed context-menu item.
            增加顶点ToolStripMenuItem.Checked = false;
            移动顶点ToolStripMenuItem.Checked = false;
            选择顶点ToolStripMenuItem.Checked = false;
            删除顶点ToolStripMenuItem.Checked = false;
            MoveConvarsToolStripMenuItem.Checked = false;
            点击绘图ToolStripMenuItem1.Checked = false;

            MoveToolStripMenuItem.Checked = false;
            MoveConversToolStripMenuItem1.Checked = false;
            AddtoolStripMenuItem.Checked = false;

            MoveToolStripMenuItem.Checked = false;
            点击绘图ToolStripMenuItem1.Checked = false;
            MoveSigntoolStripMenuItem.Checked = false;
            SelectSigntoolStripMenuItem.Checked = false;
            DeleteSignToolStripMenuItem.Checked = false;

        }
        private void 点击绘制半透洞口ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// 按钮：选择/切换开闭
        /// </summary>
        private void Check_Close_Click(object sender, EventArgs e)
        {
            // Copies the checkbox into IsClose, then repaints so the outline is drawn open or
            // closed.
            if (Check_Close.Checked)
            {
                IsClose = true;
            }
            else
            {
                IsClose = false;
            }
            ImgPan.Invalidate();
        }
        /// <summary>
        /// 显示X输入框
        /// </summary>
        public void ShowX_TextBox(double x, double y, string showtxt)
        {
            // The double coordinates are truncated by the int cast, so 12.9 places the box at 12.
            X_TxtBox.Visible = true;
            X_TxtBox.Text = showtxt;
            X_TxtBox.Location = new Point((int)x, (int)y);
        }
        /// <summary>
        /// 显示Y输入框
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        public void ShowY_TextBox(double x, double y, string showtxt)
        {
            Y_TxtBox.Visible = true;
            Y_TxtBox.Text = showtxt;
            Y_TxtBox.Location = new Point((int)x, (int)y);
        }
        private void HiddenTxtBox()
        {
            X_TxtBox.Visible = false;
            Y_TxtBox.Visible = false;
        }
        /// <summary>
        /// （X框键盘输入回车移动内容）
        /// </summary>
        private void X_TxtBox_KeyUp(object sender, KeyEventArgs e)
        {
            // Only Enter applies the value; other keys, including those typed while editing, do
            // nothing.
            if (e.KeyCode == Keys.Enter)
            {
                if (OptionCXPoint != null)
                {
                    if (float.TryParse(X_TxtBox.Text, out float distance))
                    {
                        List<CX_Point> LastAndNextPoints = GetPreviousAndNextPoint(OptionPictureImg.CXPoints, OptionCXPoint);
                        // The move happens only when the helper returns exactly three points;
                        // otherwise the point is left as it was.
                        if (LastAndNextPoints.Count == 3)//上个和下个都存在
                        {
                            PointF OrgPoint = LastAndNextPoints[0].PPoint;
                            PointF DestPoint = LastAndNextPoints[1].PPoint;
                            // The distance typed in real units is scaled to canvas units, so 10 at
                            // Zoom 2 moves 20. The direction is given by entry 0 as the first
                            // argument and entry 1 as the second.
                            distance *= Zoom;
                            PointF resultPoint = CalTool.Get_PointMovePoint(OrgPoint, DestPoint, distance);
                            OptionCXPoint.PPoint = resultPoint;
                            // As in every loader here, N_ReCal_Points is called after the points
                            // change, and then the panel repaints.
                            OptionPictureImg.N_ReCal_Points();
                            ImgPan.Invalidate();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// （Y框键盘输入移动回车内容）
        /// </summary>
        private void Y_TxtBox_KeyUp_1(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (OptionCXPoint != null)
                {
                    if (float.TryParse(Y_TxtBox.Text, out float distance))
                    {
                        List<CX_Point> LastAndNextPoints = GetPreviousAndNextPoint(OptionPictureImg.CXPoints, OptionCXPoint);
                        if (LastAndNextPoints.Count == 3)//上个和下个都存在
                        {
                            // The Y box uses entries 1 and 2 and passes them in reverse order:
                            // entry 2 first and entry 1 second. This differs from the X box, which
                            // uses entries 0 and 1.
                            PointF OrgPoint = LastAndNextPoints[1].PPoint;
                            PointF DestPoint = LastAndNextPoints[2].PPoint;
                            distance *= Zoom;
                            PointF resultPoint = CalTool.Get_PointMovePoint(DestPoint, OrgPoint, distance);
                            OptionCXPoint.PPoint = resultPoint;
                            OptionPictureImg.N_ReCal_Points();
                            ImgPan.Invalidate();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 按钮：异形形状水平镜像
        /// </summary>
        private void button10_Click(object sender, EventArgs e)
        {
            if (OptionPictureImg != null)
            {
                PointF Center;
                // With the main shape selected, every image in the list is mirrored about one
                // shared centre. Holes therefore keep their place relative to the outline.
                if (OptionPictureImg.ImgType == CX_ImgType.MainImg)//主图形选中
                {
                    Center = GetCenter();//以主图为中心
                    foreach (CX_PictureImg item in CXPictureImgs)
                    {
                        item.MirrorX(Center);
                        item.N_ReCal_Points();
                    }
                }
                else if (OptionPictureImg.ImgType == CX_ImgType.SquareHole)//洞口选中
                {
                    Center = GetCenter(OptionPictureImg);//以自身图形为中心
                    OptionPictureImg.MirrorX(Center);
                    OptionPictureImg.N_ReCal_Points();
                }
                ImgPan.Invalidate();
            }
        }
        /// <summary>
        /// 按钮：异形形状垂直镜像
        /// </summary>
        private void button11_Click(object sender, EventArgs e)
        {
            if (OptionPictureImg != null)
            {
                PointF Center;
                if (OptionPictureImg.ImgType == CX_ImgType.MainImg)//主图形选中
                {
                    // Same rule as the horizontal mirror: all images about the shared centre when
                    // the main shape is selected, otherwise only a selected square hole.
                    Center = GetCenter();//以主图为中心
                    foreach (CX_PictureImg item in CXPictureImgs)
                    {
                        item.MirrorY(Center);
                    }
                }
                else if (OptionPictureImg.ImgType == CX_ImgType.SquareHole)//洞口选种
                {
                    Center = GetCenter(OptionPictureImg);//以自身图形为中心
                    OptionPictureImg.MirrorY(Center);
                }
                ImgPan.Invalidate();
            }
        }
        /// <summary>
        /// Returns the centre of the bounding box of all non-background images, not the average
        /// point. For example, x values 0, 10 and 100 give 50. Sorting exposes the minimum and
        /// maximum; if no points exist, First throws InvalidOperationException.
        /// </summary>
        private PointF GetCenter()
        {
            List<float> XS = new List<float>();
            List<float> YS = new List<float>();
            CXPictureImgs.ForEach(x =>
            {
                if (x.ImgType != CX_ImgType.BackImg)
                {
                    var tmp = x.GetPointF();
                    foreach (var item in tmp)
                    {
                        XS.Add(item.X);//所有点X的集合
                        YS.Add(item.Y);//所有点Y的集合
                    }
                }
            });
            XS.Sort();
            YS.Sort();
            return new PointF((XS.First() + XS.Last()) / 2f, (YS.First() + YS.Last()) / 2f);//XY坐标最大最小值之和/2  （中心值）
        }
        /// <summary>
        /// Same bounding-box midpoint, computed for one image only.
        /// </summary>
        private PointF GetCenter(CX_PictureImg optpic)
        {
            List<float> XS = new List<float>();
            List<float> YS = new List<float>();
            var tmp = optpic.GetPointF();
            foreach (var item in tmp)
            {
                XS.Add(item.X);
                YS.Add(item.Y);
            }
            XS.Sort();
            YS.Sort();
            return new PointF((XS.First() + XS.Last()) / 2f, (YS.First() + YS.Last()) / 2f);
        }
        private void button12_Click(object sender, EventArgs e)
        {
            // Toggles the help text: a blank label shows it, any other text clears it.
            if (string.IsNullOrWhiteSpace(label16.Text))
            {
                label16.Text = "按住鼠标滚轮中键增加或删除顶点；空格键切换增加或删除顶点；鼠标右键删除洞口。";
            }
            else
            {
                label16.Text = "";
            }
        }
        #endregion
        #region 门工艺获取椭圆门扇和矩形门扇
        /// <summary>
        /// 接收数据：门工艺椭圆优化
        /// </summary>
        public void CX_SetPointsMessage_JiaoXian(string nodeID, string data)
        {  //传入nodeID和data：门工艺节点id；
            // Each call replaces earlier door data and sets editType, so the rest of the control
            // knows which input format is being edited.
            jiaoxian_Data = new InPutData_JiaoXian();
            editType = EditType.JiaoXian;
            jiaoxian_Data.NodeID = nodeID;
            jiaoxian_Data.AllData = data;
            DisPost_JiaoXian(data);
        }
        /// <summary>
        /// 解析异型输入数据：异型门扇
        /// </summary>
        private void DisPost_JiaoXian(string data)
        {
            // This format's keys start with capitals ("Width", "Depth"), unlike the lower-case
            // ceiling keys.
            string[] SubDts = data.Split(new char[] { '&' });//一级数据，分割每个小分类
            GetStringDT(SubDts, "Width", ref jiaoxian_Data.width);
            GetStringDT(SubDts, "Depth", ref jiaoxian_Data.depth);
            GetStringDT(SubDts, "PathData", ref jiaoxian_Data.pathdata);
            GetStringDT(SubDts, "Closed", ref jiaoxian_Data.closed);

            // The plate boxes show width and depth before the shape is built.
            TxtPlateW.Text = jiaoxian_Data.width.ToString();
            TxtPlateH.Text = jiaoxian_Data.depth.ToString();

            // Empty path data adds no main image.
            Set_Shapes_JiaoXian(jiaoxian_Data.pathdata);
            // Only closed == 1 marks the path as closed; any other value leaves it open.
            IsClose = jiaoxian_Data.closed==1 ? true : false;
            Check_Close.Checked = IsClose;
            // YState true means Y is shown with its canvas sign in the right panel.
            YState = true;
            // Ids are renumbered to list positions before Initialize runs, the same order every
            // loader here uses.
            Set_Id();
            Initialize();

        }
        /// <summary>
        /// 设置折线
        /// </summary>
        /// <param name="pathdata">门工艺刀刀数据</param>
        private void Set_Shapes_JiaoXian(string pathdata)
        {
            if (!string.IsNullOrWhiteSpace(pathdata))
            {
                CX_PictureImg pic = new CX_PictureImg();//创建主图
                List<CX_Point> points = new List<CX_Point>();//点集合初始化
                pic.CXPoints = points;//主图的点集合初始化

                // Each ';' item is converted to a point, and items for which the converter returns
                // null are skipped. The points are then passed through N_ReCal_Points.
                string[] Pdata = pathdata.Split(new char[] { ';' });
                pic.ImgType = CX_ImgType.MainImg;//属性赋值
                foreach (var item in Pdata)//一个坐标列表项
                {
                    CX_Point point = StringToPoint_BuJian(item);
                    if (point != null)
                    {
                        pic.AddPoint(point);
                    }
                }
                pic.N_ReCal_Points();//主图形点重排

                CXPictureImgs.Add(pic);
            }
        }
        #endregion


        /// <summary>
        /// 接收数据：吊顶
        /// </summary>
        public void CX_SetPointsMessage_DiaoDing(string nodeID, string data)
        {
            // Replaces any earlier ceiling data and marks the edit type before parsing.
            diaoDing_Data = new InPutData_DiaoDing();
            editType = EditType.DiaoDing;
            diaoDing_Data.NodeID = nodeID;
            diaoDing_Data.AllData = data;
            DisPost_DiaoDing(data);
        }
        /// <summary>
        /// 解析吊顶数据
        /// </summary>
        /// <param name="data"></param>
        public void DisPost_DiaoDing(string data)
        {
            string[] SubDts = data.Split(new char[] { '&' });
            GetStringDT(SubDts, "width", ref diaoDing_Data.width);
            GetStringDT(SubDts, "length", ref diaoDing_Data.length);
            GetStringDT(SubDts, "height", ref diaoDing_Data.height);
            GetStringDT(SubDts, "edgetype", ref diaoDing_Data.edgetype);
            GetStringDT(SubDts, "holes", ref diaoDing_Data.holes);
            GetStringDT(SubDts, "shape", ref diaoDing_Data.shape);
            GetStringDT(SubDts, "holeids", ref diaoDing_Data.holeids);
            GetStringDT(SubDts, "holepos", ref diaoDing_Data.holepos);
            GetStringDT(SubDts, "holetypes", ref diaoDing_Data.holetypes);

            TxtPlateW.Text = diaoDing_Data.width.ToString();
            TxtPlateH.Text = diaoDing_Data.length.ToString();

            //解析数据
            Set_Shapes(diaoDing_Data.shape, diaoDing_Data.edgetype);
            //解析数据
            Set_Holes(diaoDing_Data.holes, diaoDing_Data.holeids, diaoDing_Data.holepos, diaoDing_Data.holetypes);

            YState = true;//坐标点
            Set_Id();//类里的ID大小顺序表
            Initialize();//画布开始

        }

        /// <summary>
        /// 异型编辑的开始
        /// </summary>
        public bool CX_SetPointsMessage_BuJian(string nodeID, string data, Edit_CompType compType, string MemoID)
        {
            bujian_Data = new InPutData_BuJian();
            editType = EditType.BanJianBianJi;
            bujian_Data.compType = compType;
            bujian_Data.NodeID = nodeID;
            bujian_Data.AllData = data;
            // Any MemoID containing "0x" is parsed as hexadecimal; Convert.ToInt64 with base 16
            // accepts the prefix, so "0x1F" gives 31. Otherwise it is parsed as decimal, and
            // invalid text throws FormatException.
            if (MemoID.Contains("0x"))
            {
                bujian_Data.MemoID = Convert.ToInt64(MemoID, 16);
            }
            else
            {
                bujian_Data.MemoID = Convert.ToInt64(MemoID, 10);
            }
            return DisPost_BuJian(data);
        }

        /// <summary>
        /// 解析数据异形板件数据
        /// </summary>
        public bool DisPost_BuJian(string data)
        {
            string[] SubDts = data.Split(new char[] { '&' });//按照&分隔开小分段
            GetStringDT(SubDts, "classname", ref bujian_Data.classname);//空洞名
            GetStringDT(SubDts, "objectname", ref bujian_Data.objectname);

            // shape is read from the whole input with GetLineVar, not from the '&' pieces used for
            // the other keys.
            bujian_Data.shape = GetLineVar(data, "shape", '&');//获取换行数据

            GetStringDT(SubDts, "holes", ref bujian_Data.holes);
            // Both spellings, "closepath" and "ClosePath", are looked up into the same field.
            GetStringDT(SubDts, "closepath", ref bujian_Data.closepath);
            GetStringDT(SubDts, "ClosePath", ref bujian_Data.closepath);
            GetStringDT(SubDts, "matdir", ref bujian_Data.matdir);
            GetStringDT(SubDts, "prtradius", ref bujian_Data.prtradius);

            // Shown only when classname is non-blank; the label text uses objectname.
            if (!string.IsNullOrWhiteSpace(bujian_Data.classname))
            {
                label18.Text = "板件名称:" + bujian_Data.objectname;
            }
            //是否开闭按钮是非必填的
            if (bujian_Data.closepath != "")
            {
                // "0" means open and any other non-empty value means closed. The checkbox becomes
                // visible only when this key was given.
                IsClose = bujian_Data.closepath == "0" ? false : true;
                Check_Close.Visible = true;
                Check_Close.Checked = IsClose;
            }

            //解析板件尺寸信息

            string size = "";
            GetStringDT(SubDts, "size", ref size);

            // Without size the method returns false before any shape is built, so Set_Id and
            // Initialize are not called.
            if (!string.IsNullOrWhiteSpace(size))
            {
                int panelType = JudgePannelType(size);
                bujian_Data.panelType = panelType;
            }
            else
            {
                MessageBox.Show("无尺寸信息");
                return false;
            }
            if (bujian_Data.classname.Contains("panel"))
            {
                // For classnames containing "panel", the outline is a plain rectangle built from
                // TxtPlateW and TxtPlateH. Its points are recorded as the original outline, and
                // the data is marked as unchanged.
                Set_Shapes_DuJian();//解析数据
                List<PointF> poits = CXPictureImgs.Find(x => x.ImgType == CX_ImgType.MainImg).GetPointF();//给出主图形的点
                if (poits != null)
                {//记录外包原点
                    bujian_Data.BuJian_DataChange = false;
                    bujian_Data.BuJian_OrgPoints = poits;

                }
            }
            else//解析异形数据
            {
                // Other classnames build the outline from the shape text and add the parsed holes
                // after the main image.
                IsLoft = false;
                Set_Shapes_DuJian(bujian_Data.shape);//解析异形数据
                List<CX_PictureImg> holeData = Set_Holes_BuJian(bujian_Data.holes);//解析异形空洞数据

                foreach (var item in holeData)
                {
                    CXPictureImgs.Add(item);//异型数据解析到集合 
                }
                if (bujian_Data.classname.Contains("loft"))
                {
                    IsLoft = true;
                    check_duandian.Visible = true;
                    GetStringDT(SubDts, "Breaks", ref bujian_Data.Breaks);//获取显示段点数据
                    // Breaks such as "2,5," give ids 2 and 5; empty pieces are skipped, and a
                    // non-numeric piece throws. Main-image points whose PId is listed are flagged
                    // as break points.
                    string[] str = bujian_Data.Breaks.Split(new char[] { ',' });//对断点分割
                    List<int> PointsID = new List<int>();
                    foreach (var item in str)
                    {
                        if (item != "")
                        {
                            PointsID.Add(Convert.ToInt32(item));
                        }
                    }
                    var tmp = CXPictureImgs.Find(x => x.ImgType == CX_ImgType.MainImg);
                    foreach (var item in tmp.CXPoints)
                    {
                        if (PointsID.Contains(item.PId))
                        {
                            item.BuJian_IsDuanDian = true;
                        }
                    }
                }
            }
            Set_Id();
            Initialize();
            return true;
        }

        public void Reset_DisPost_BuJian(string data)
        {
            // shape and holes are blanked first, so keys missing from the new data leave them
            // empty. '$' is treated like '&' as a separator.
            bujian_Data.shape = "";
            bujian_Data.holes = "";
            data = data.Replace('$', '&');
            string[] SubDts = data.Split(new char[] { '&' });
            GetStringDT(SubDts, "shape", ref bujian_Data.shape);
            GetStringDT(SubDts, "holes", ref bujian_Data.holes);

            // All images are cleared and replaced; the other bujian_Data fields are kept, and
            // editType becomes ImportCXF.
            CXPictureImgs.Clear();//所有的图形进行清空
            editType = EditType.ImportCXF;
            Set_Shapes_DuJian(bujian_Data.shape);//解析数据
            List<CX_PictureImg> holeData = Set_Holes_BuJian(bujian_Data.holes);//解析空洞数据
            foreach (var item in holeData)
            {
                CXPictureImgs.Add(item);
            }

            Set_Id();//给ID进行赋值
            Initialize();//进行初始化
        }
        /// <summary>
        /// 设置异型板件外围数据为默认数据
        /// </summary>
        public void Set_Shapes_DuJian()
        {
            // Corners go in order (0,0), (W,0), (W,H), (0,H) from the plate boxes; W 600 and H 400
            // give a 600 by 400 rectangle. Blank or non-numeric box text throws.
            List<CX_Point> points = new List<CX_Point>();
            points.Add(new CX_Point() { PPoint = new PointF() { X = 0, Y = 0 } });
            points.Add(new CX_Point() { PPoint = new PointF() { X = Convert.ToSingle(TxtPlateW.Text) + 0, Y = 0 } });
            points.Add(new CX_Point() { PPoint = new PointF() { X = Convert.ToSingle(TxtPlateW.Text) + 0, Y = Convert.ToSingle(TxtPlateH.Text) + 0 } });
            points.Add(new CX_Point() { PPoint = new PointF() { X = 0, Y = Convert.ToSingle(TxtPlateH.Text) + 0 } });
            // Corners get ids 0 to 3 as Line points, hidden and unselected.
            for (int i = 0; i < points.Count; i++)
            {
                points[i].PId = i;
                points[i].PType = CX_Point_Type.Line;
                points[i].IsShow = false;
                points[i].PSelect = false;
            }
            CX_PictureImg Pic = new CX_PictureImg();
            Pic.CXPoints = points;
            Pic.ImgType = CX_ImgType.MainImg;
            Pic.N_ReCal_Points();

            CXPictureImgs.Add(Pic);
        }
        /// <summary>
        /// 设置主图形
        /// </summary>
        /// <param name="shapeDT">数据</param>
        public void Set_Shapes_DuJian(string shapeDT)
        {
            // Same parsing as the door path data: points the converter returns as null are
            // skipped, and nothing is added when the text is blank.
            if (!string.IsNullOrWhiteSpace(shapeDT))
            {
                CX_PictureImg pic = new CX_PictureImg();//创建主图
                List<CX_Point> points = new List<CX_Point>();//点集合初始化
                pic.CXPoints = points;//主图的点集合初始化

                string[] Pdata = shapeDT.Split(new char[] { ';' });
                pic.ImgType = CX_ImgType.MainImg;//属性赋值
                foreach (var item in Pdata)//一个坐标列表项
                {
                    CX_Point point = StringToPoint_BuJian(item);
                    if (point != null)
                    {
                        pic.AddPoint(point);
                    }
                }
                pic.N_ReCal_Points();//主图形点重排

                CXPictureImgs.Add(pic);
            }
        }

        /// <summary>
        /// 设置洞口数据--
        /// </summary>
        /// <param name="holesDT">数据</param>
        private List<CX_PictureImg> Set_Holes_BuJian(string holesDT)
        {
            List<CX_PictureImg> pictureImgs = new List<CX_PictureImg>();
            if (!string.IsNullOrWhiteSpace(holesDT))
            {
                // Holes are separated by '!' and each hole's fields by ';'. The first field is the
                // type code. In "0;p1;p2!1;c", "0" makes a square hole from the remaining
                // non-blank fields, and "1" makes a round hole from field 1 only.
                string[] Hdata = holesDT.Split(new char[] { '!' });
                for (int j = 0; j < Hdata.Length; j++)
                {
                    CX_PictureImg pic = new CX_PictureImg();//创建洞口图形
                    string[] data = Hdata[j].Split(new char[] { ';' });

                    // Any other code still adds an image, with no points and its default ImgType.
                    if (data[0] == "0")//矩形洞口
                    {
                        pic.ImgType = CX_ImgType.SquareHole;//属性赋值
                        for (int i = 1; i < data.Length; i++)
                        {
                            if (string.IsNullOrWhiteSpace(data[i])) { continue; };//判断非空

                            // The hole's type code is passed as the second argument to the point
                            // converter.
                            CX_Point point = StringToPoint_DiaoDing(data[i], "0");//绝对中心标注，并存储
                            pic.AddPoint(point);//添加点列表
                        }
                    }
                    else if (data[0] == "1")//圆洞
                    {
                        pic.ImgType = CX_ImgType.RoundHole;
                        CX_Point point = StringToPoint_DiaoDing(data[1], "1");
                        pic.AddPoint(point);
                    }//圆洞和方洞添加点
                    pic.N_ReCal_Points();//洞口图形点重排
                    pictureImgs.Add(pic);
                }

            }
            return pictureImgs;
        }
        /// <summary>
        /// 设置标注ID大小顺序
        /// </summary>
        public void Set_Id()
        {
            // Ids become list positions 0 to n-1, closing any gaps left by additions or removals.
            for (int i = 0; i < CXPictureImgs.Count; i++)
            {
                CXPictureImgs[i].IId = i;
            }
        }
        /// <summary>
        /// 设置吊顶主图形
        /// </summary>
        /// <param name="shapeDT">数据</param>
        /// <param name="editTp">边类型</param>
        private void Set_Shapes(string shapeDT, string editTp)
        {
            // Unlike the panel parser, every ';' item is added without a null check, with the edge
            // type stored on the image and passed to each point.
            if (!string.IsNullOrWhiteSpace(shapeDT) && !string.IsNullOrWhiteSpace(editTp))
            {
                CX_PictureImg pic = new CX_PictureImg();
                List<CX_Point> points = new List<CX_Point>();
                pic.CXPoints = points;

                string[] Pdata = shapeDT.Split(new char[] { ';' });
                pic.ImgType = CX_ImgType.MainImg;
                pic.InPut_EditType = editTp;
                foreach (var item in Pdata)
                {
                    CX_Point point = StringToPoint_DiaoDing(item, editTp);
                    pic.AddPoint(point);
                }
                pic.N_ReCal_Points();

                CXPictureImgs.Add(pic);
            }
        }
    }
}
