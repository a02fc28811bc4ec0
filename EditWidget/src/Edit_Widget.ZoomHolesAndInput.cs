/*
 * Handles the editor's mouse, wheel, resize, hole-adding and coordinate-entry events. All of these
 * work on the shared shape list CXPictureImgs, the selected shape OptionPictureImg, its point list
 * CXPoints, the selected point OptionCXPoint, and the display state Zoom and Show_OriginalPoint.
 * Shapes are stored in screen pixels, so zooming and resizing rewrite every stored coordinate
 * about a fixed point. Typed values are converted in the other direction, to pixels, as value ×
 * Zoom plus the origin. Formula text goes through ExperWays, which renames the W and H variables
 * for the panel type before evaluating it.
 */
using CalArc;
using netDxf;
using netDxf.Entities;
using ScenseBase;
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
        /// 鼠标点中矩形边添加批亭点
        /// </summary>
        /// <param name="n_MouseDownPT"></param>
        private void Mouse_AddHalfPoint(PointF n_MouseDownPT)
        {
            // Nothing can be inserted until a shape has been selected, for example by
            // SetOptionPicImg.
            if (OptionPictureImg == null)
                return;
            // The first vertex is appended again so the loop also tests the closing edge from the
            // last vertex back to the first. With 4 vertices the list gets 5 entries and the loop
            // tests 4 edges.
            List<CX_Point> W_CXPoints = OptionPictureImg.Get_Clong_Points();
            W_CXPoints.Add(W_CXPoints.First());
            for (int i = 0; i < W_CXPoints.Count - 1; i++)
            {
                // This is a large starting distance passed by ref. Only the value written back by
                // GetClosePt decides whether the click hits this edge.
                float w_d = 1000;
                var Pt1 = W_CXPoints[i].PPoint;
                var Pt2 = W_CXPoints[i + 1].PPoint;
                CalTool.GetClosePt(Pt1, Pt2, n_MouseDownPT, false, ref w_d);
                // The click must be within 10 pixels of the edge. Only the first edge that
                // qualifies gets a point, because of the break below.
                if (w_d <= 10)
                {
                    // Half the edge length is both the distance each neighbouring vertex will be
                    // pulled back and the minimum room it needs. For a 40-pixel edge that is 20,
                    // so each adjacent segment must be longer than 20.
                    double Half_Length = CalTool.GetLineLength(Pt1, Pt2) / 2;
                    PointF Half_PT = CalTool.GetPointCenter(Pt1, Pt2);
                    CX_Point NewCX = new CX_Point()
                    {
                        PType = CX_Point_Type.Line,
                        PPoint = new PointF(Half_PT.X, Half_PT.Y)
                    };
                    //添加批亭点
                    OptionPictureImg.AddMyPoint(NewCX, i + 1);
                    //开始计算前一个点和后一个点，是否能进行半径移动
                    var All_Pt =   OptionPictureImg.GetPointF();
                    // The code below reads indices 0, 1, 3 and 4, so a successful
                    // GetLeftRightPoint2 must fill at least five points around the new midpoint.
                    List<PointF> LeftRight_Cpts = new List<PointF>();                     //前后两点
                    if (CalTool.GetLeftRightPoint2(All_Pt, Half_PT, ref LeftRight_Cpts))
                    {
                        // These are the lengths of the segments that continue beyond the clicked
                        // edge on each side. Each is measured from the vertex that will move to
                        // the point further along.
                        double Pt1_1_Length = CalTool.GetLineLength(LeftRight_Cpts[1], LeftRight_Cpts[0]);
                        double Pt2_2_Length = CalTool.GetLineLength(LeftRight_Cpts[3], LeftRight_Cpts[4]);
                        // Both neighbours need strictly more than half the edge length to move
                        // without passing the next vertex. Otherwise the inserted midpoint is
                        // taken back out.
                        if (Pt1_1_Length > Half_Length && Pt2_2_Length > Half_Length)
                        {
                            // Each end vertex of the clicked edge slides Half_Length along its
                            // outer segment. The midpoint then becomes an OutScribe point spanning
                            // the widened gap.
                            PointF Pt1_Move_PT = CalTool.Get_PointMovePoint(LeftRight_Cpts[1], LeftRight_Cpts[0], Half_Length);
                            PointF Pt2_Move_PT = CalTool.Get_PointMovePoint(LeftRight_Cpts[3], LeftRight_Cpts[4], Half_Length);
                            //移动相应的点
                            OptionPictureImg.N_UpPT(Pt1, Pt1_Move_PT);
                            OptionPictureImg.N_UpPT(Pt2, Pt2_Move_PT);
                            // The lookup uses the midpoint's coordinates, which were copied from
                            // Half_PT when NewCX was built.
                            OptionPictureImg.N_UpPT(NewCX.PPoint, CX_Point_Type.OutScribe);
                        }
                        else//长度不够移除添加的点
                        {
                            // The removal uses index i + 1, the same index AddMyPoint used, so the
                            // point list is as it was before the click.
                            OptionPictureImg.RemovePoint(IsLoft, i + 1);
                        }
                    }
                    else//没能找到前后两点
                    {
                        OptionPictureImg.RemovePoint(IsLoft, i + 1);
                    }
                    // This stops after the first edge hit even when the point was removed again. A
                    // click can therefore change at most one edge.
                    break;
                }
            }
        }
       
        private void ImgPan_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing any mouse button clears MoustClickState.
            MoustClickState = false;
        }

        /// <summary>
        /// 使用鼠标滚轮实现图片的缩放
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ImgPan_MouseWheel(object sender, MouseEventArgs e)
        {
            int Del = e.Delta;
            // Wheel deltas smaller than 10 in size are ignored. Each accepted event changes Zoom
            // by a fixed 0.01, whatever the size of the delta.
            if (Math.Abs(Del) < 10)//滚轮修正，避免画面冲动
                return;
            //显示区鼠标位置，缩放须以此为中心
            System.Drawing.Point MouseP = new System.Drawing.Point() { X = e.X, Y = e.Y };
            // The previous zoom is kept so that only the ratio new/old is applied to coordinates
            // that were already scaled.
            ZoomOld = Zoom;//缩放前比例
            if (Del < 0)
                Zoom -= 0.01f;
            else if (Del > 0)
                Zoom += 0.01f;
            // Zoom is clamped to [ZoomMin, ZoomMax]. At a limit the ratio becomes 1 and WheelSize
            // leaves every point where it is.
            if (Zoom < ZoomMin)
                Zoom = ZoomMin;
            else if (Zoom > ZoomMax)
                Zoom = ZoomMax;
            // For example, going from 1.00 to 1.01 gives 1.01, so every stored pixel coordinate
            // grows by 1% away from the mouse.
            float DeltaZoom = Zoom / ZoomOld;//由于缩放，原来坐标点需要转化，此为转化比例
            WheelSize(MouseP, DeltaZoom);
        }
        /// <summary>
        /// Scales every stored coordinate about mousePosition as p' = m − (m − p)·k, so the point
        /// under the mouse stays fixed. With m = 100, p = 200 and k = 1.01, the result is 100 +
        /// 100·1.01 = 201. Radii and slot widths are multiplied by k. The origin used for typed
        /// coordinates is moved by the same rule, so entered values still land on the same part of
        /// the drawing.
        /// </summary>
        private void WheelSize(PointF mousePosition, float deltaZoomNewToOld)
        {                                                                             //对每个图元进行重画
            // Every shape is rescaled, not just the selected one, so all shapes keep their
            // positions relative to each other.
            CXPictureImgs.ForEach((x) => {
                x.CXPoints.ForEach((y) => {
                    y.PPoint = new PointF()
                    {
                        X = mousePosition.X - (mousePosition.X - y.PPoint.X) * deltaZoomNewToOld,
                        Y = mousePosition.Y - (mousePosition.Y - y.PPoint.Y) * deltaZoomNewToOld,
                    };
                    // The width is scaled for every point type, but depth is not, which matches
                    // BtnAddHode storing width in pixels and depth unscaled.
                    y.PDepdhWidth *= deltaZoomNewToOld;
                    switch (y.PType)
                    {
                        // Plain line vertices carry only PPoint, which has already been moved
                        // above.
                        case CX_Point_Type.Line:
                            break;
                        // Inscribed and outscribed arcs keep a centre and two contact points in
                        // pixel space, so all three move and the radius scales with them.
                        case CX_Point_Type.InScribe:
                            y.PPDic.PCenter = new PointF()
                            {
                                X = mousePosition.X - (mousePosition.X - y.PPDic.PCenter.X) * deltaZoomNewToOld,
                                Y = mousePosition.Y - (mousePosition.Y - y.PPDic.PCenter.Y) * deltaZoomNewToOld,
                            };
                            y.PPDic.PContactOne = new PointF()
                            {
                                X = mousePosition.X - (mousePosition.X - y.PPDic.PContactOne.X) * deltaZoomNewToOld,
                                Y = mousePosition.Y - (mousePosition.Y - y.PPDic.PContactOne.Y) * deltaZoomNewToOld,
                            };
                            y.PPDic.PContactTwo = new PointF()
                            {
                                X = mousePosition.X - (mousePosition.X - y.PPDic.PContactTwo.X) * deltaZoomNewToOld,
                                Y = mousePosition.Y - (mousePosition.Y - y.PPDic.PContactTwo.Y) * deltaZoomNewToOld,
                            };
                            y.PPDic.PRadius *= deltaZoomNewToOld;
                            break;
                        case CX_Point_Type.OutScribe:
                            y.PPDic.PCenter = new PointF()
                            {
                                X = mousePosition.X - (mousePosition.X - y.PPDic.PCenter.X) * deltaZoomNewToOld,
                                Y = mousePosition.Y - (mousePosition.Y - y.PPDic.PCenter.Y) * deltaZoomNewToOld,
                            };
                            y.PPDic.PContactOne = new PointF()
                            {
                                X = mousePosition.X - (mousePosition.X - y.PPDic.PContactOne.X) * deltaZoomNewToOld,
                                Y = mousePosition.Y - (mousePosition.Y - y.PPDic.PContactOne.Y) * deltaZoomNewToOld,
                            };
                            y.PPDic.PContactTwo = new PointF()
                            {
                                X = mousePosition.X - (mousePosition.X - y.PPDic.PContactTwo.X) * deltaZoomNewToOld,
                                Y = mousePosition.Y - (mousePosition.Y - y.PPDic.PContactTwo.Y) * deltaZoomNewToOld,
                            };
                            y.PPDic.PRadius *= deltaZoomNewToOld;
                            break;
                        // A full circle keeps only its centre and radius.
                        case CX_Point_Type.Scribe:
                            y.PPDic.PCenter = new PointF()
                            {
                                X = mousePosition.X - (mousePosition.X - y.PPDic.PCenter.X) * deltaZoomNewToOld,
                                Y = mousePosition.Y - (mousePosition.Y - y.PPDic.PCenter.Y) * deltaZoomNewToOld,
                            };
                            y.PPDic.PRadius *= deltaZoomNewToOld;
                            break;
                        default:
                            break;
                    }
                });
            });
            // The display shows the raw Zoom value.
            label11.Text = Zoom.ToString();
            ImgPan.Invalidate();                   //放缩结束进行重画，显示放缩对图元的影响
            // Show_OriginalPoint must follow the same transform. SetInputValues and the displayed
            // coordinates measure from it, and otherwise typed values would shift after each zoom.
            Show_OriginalPoint = new PointF()
            {
                X = mousePosition.X - (mousePosition.X - Show_OriginalPoint.X) * deltaZoomNewToOld,
                Y = mousePosition.Y - (mousePosition.Y - Show_OriginalPoint.Y) * deltaZoomNewToOld
            };
            ShowRightTxtMessage();
        }

        /// <summary>
        /// Returns 0.5 when Zoom is above 1 and 0.05 when it is below. At exactly 1.0 the sign of
        /// delta decides: positive gives 0.5, otherwise 0.05.
        /// </summary>
        private float FetchStep(float delta)//获取增量
        {
            return (Zoom == 1.0f) ? (delta > 0 ? 0.5f : 0.05f) : (Zoom >= 1.0f ? 0.5f : 0.05f);
        }

        /// <summary>
        /// 界面刷新实时更新比例
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ImgPan_Resize(object sender, EventArgs e)
        {
            // Tiny panel sizes, such as while the form is minimised, are skipped so that Zoom does
            // not collapse toward zero.
            if (ImgPan.Height <= 100 || ImgPan.Width <= 100)
                return;
            // With no shapes there is nothing to rescale. ImgPanHeight and ImgPanWidth then keep
            // their old values until the next resize that has shapes.
            if (CXPictureImgs.Count == 0)
                return;
            ZoomOld = Zoom;
            // The plate's longer side decides which panel dimension drives the zoom. Both text
            // boxes must hold numbers, because Convert.ToSingle throws otherwise. The ratio uses
            // ImgPanHeight and ImgPanWidth from the previous resize.
            if (Convert.ToSingle(TxtPlateH.Text) >= Convert.ToSingle(TxtPlateW.Text))
                Zoom *= ImgPan.Height / ImgPanHeight;
            else
                Zoom *= ImgPan.Width / ImgPanWidth;
            // The sizes are stored so the next resize scales relative to this one and not to the
            // first size.
            ImgPanHeight = ImgPan.Height;
            ImgPanWidth = ImgPan.Width;
            float DeltaZoom = Zoom / ZoomOld;
            // Shapes are scaled about the panel centre. The main shape's points are then shifted
            // so their middle sits exactly at that centre.
            WheelSize(new PointF() { X = ImgPanWidth / 2, Y = ImgPanHeight / 2 }, DeltaZoom);
            //CXPoints们的中间点
            CX_Point.GetPointsMiddle(CXPictureImgs.Find(x => x.ImgType == CX_ImgType.MainImg).CXPoints, out float a, out float b);
            //图片的整体相对偏移
            CX_PictureImg.MoveCXPictureImg(CXPictureImgs, ImgPanWidth / 2 - a, ImgPanHeight / 2 - b);
            // The origin gets the same translation as the shapes so typed coordinates stay
            // aligned. This needs an entry of type MainImg, because Find returns null otherwise.
            Show_OriginalPoint.X = Show_OriginalPoint.X + ImgPanWidth / 2 - a;
            Show_OriginalPoint.Y = Show_OriginalPoint.Y + ImgPanHeight / 2 - b;
            ImgPan.Invalidate();
        }

        private void BtnAddSquareHole_Click(object sender, EventArgs e)
        {
            AddHodeTestExist(CX_ImgType.SquareHole);
        }
        /// <summary>
        /// Only shows the input panel for the chosen hole type. The hole itself is built later in
        /// BtnAddHode from what was entered.
        /// </summary>
        private void AddHodeTestExist(CX_ImgType imgtype)
        {
            inPut.ShowThis(imgtype);
        }
        private void BtnRoundHole_Click(object sender, EventArgs e)
        {
            AddHodeTestExist(CX_ImgType.RoundHole);
        }
        private void BtnCancle(object sender, EventArgs e)
        {
            inPut.HiddenThis();
        }
        /// <summary>
        /// Reads the input panel's comma-separated "name:value" pairs, builds a hole of
        /// inPut.ImgType centred on the main shape's middle, adds it last, and opens it for moving.
        /// Lengths are multiplied by Zoom so they are in the same pixel space as existing points.
        /// </summary>
        private void BtnAddHode(object sender, EventArgs e)
        {
            // Each entry is matched by a lowercase substring of its name. The length entry must
            // exist and be numeric, or Find/Split/Convert throws. The width, depth and type
            // entries are read only by the branches that need them.
            var PortParams = inPut.OutMessage.Split(',').ToList();
            float hinderLeng = Convert.ToSingle(PortParams.Find(x => x.ToLower().Contains("txtlen")).Split(':')[1]);
            string hinderWid = PortParams.Find(x => x.ToLower().Contains("txtwid"));
            string hinderDep = PortParams.Find(x => x.ToLower().Contains("txtdep"));
            string hinderTypeName = PortParams.Find(x => x.ToLower().Contains("combtiao"));
            // hinderLeng is now in pixels. It is the circle radius for round holes and the vertex
            // distance from the centre for CalculatePolygon shapes.
            hinderLeng *= Zoom;
            // Every new hole starts at the middle of the main shape's points. This needs an entry
            // of type MainImg.
            CX_Point.GetPointsMiddle(CXPictureImgs.Find(x => x.ImgType == CX_ImgType.MainImg).CXPoints, out float Xmid, out float Ymid);
            CX_PictureImg cX_PictureImg = new CX_PictureImg();
            float FW, FH;
            switch (inPut.ImgType)
            {
                case CX_ImgType.RoundHole:
                    // The id is one more than the last shape's id, so CXPictureImgs must not be
                    // empty.
                    cX_PictureImg.IId = CXPictureImgs.Last().IId + 1;
                    cX_PictureImg.ImgType = CX_ImgType.RoundHole;
                    cX_PictureImg.CXPoints = new List<CX_Point>()
                    {
                        new CX_Point()
                        {
                            PId=0,
                            PType=CX_Point_Type.Scribe,
                            IsShow=true,PSelect=true,
                            PPoint=new PointF()
                            {
                                X=Xmid,
                                Y=Ymid
                            },
                            PPDic=new PPDic()
                            {
                                PCenter=new PointF()
                                {
                                    X=Xmid,
                                    Y=Ymid
                                },
                                PCoorRageOne=0,
                                PCoorRageTwo=360,
                                PRadius=hinderLeng
                            }
                        }
                    };
                    // The circle's only point becomes the selected point so it can be edited
                    // straight away.
                    OptionCXPoint = cX_PictureImg.CXPoints[0];
                    break;
                case CX_ImgType.SquareHole:
                    cX_PictureImg.IId = CXPictureImgs.Last().IId + 1;
                    cX_PictureImg.ImgType = CX_ImgType.SquareHole;
                    // The part after ':' in the type entry picks the outline. Triangle and square
                    // are built here; the others come from CalculatePolygon.
                    switch (hinderTypeName.Split(':')[1])//多边形类型名
                    {
                        case "三角形":
                            cX_PictureImg.IId = CXPictureImgs.Last().IId + 1;
                            cX_PictureImg.ImgType = CX_ImgType.SquareHole;
                            cX_PictureImg.CXPoints = new List<CX_Point>()
                            {
                                new CX_Point(){
                                    // With hinderLeng = 20, the top vertex is at Ymid − 10/0.866 ≈
                                    // Ymid − 11.55. The other two vertices are at Xmid ± 10 and
                                    // Ymid + 5.773, so the base is 20 wide.
                                    PId=0,
                                    PType=CX_Point_Type.Line,
                                    IsShow=false,PSelect=false,
                                    PPoint=new PointF()
                                    {
                                        X=Xmid,
                                        Y=Convert.ToSingle(Ymid-(hinderLeng/2)/0.866)
                                    }
                                 },
                                 new CX_Point(){
                                    PId=1,
                                    PType=CX_Point_Type.Line,
                                    IsShow=false,PSelect=false,
                                    PPoint=new PointF()
                                    {
                                        X=Xmid+(hinderLeng/2),
                                        Y= Convert.ToSingle(Ymid+0.5773*(hinderLeng/2))
                                    }
                                 },
                                 new CX_Point(){
                                    PId=2,
                                    PType=CX_Point_Type.Line,
                                    IsShow=false,PSelect=false,
                                    PPoint=new PointF()
                                    {
                                        X=Xmid-(hinderLeng/2),
                                        Y= Convert.ToSingle(Ymid+0.5773*(hinderLeng/2))
                                    }
                                 }
                            };
                            break;
                        case "正方形":
                            cX_PictureImg.IId = CXPictureImgs.Last().IId + 1;
                            cX_PictureImg.ImgType = CX_ImgType.SquareHole;
                            cX_PictureImg.CXPoints = new List<CX_Point>()
                            {
                                new CX_Point(){
                                    // These are the four corners at ±hinderLeng/2 around the
                                    // centre, so hinderLeng is the side length, starting at the
                                    // top-left and going clockwise on screen.
                                    PId=0,
                                    PType=CX_Point_Type.Line,
                                    IsShow=false,PSelect=false,
                                    PPoint=new PointF()
                                    {
                                        X=Xmid-(hinderLeng/2),
                                        Y=Ymid-(hinderLeng/2)
                                    }
                                 },
                                 new CX_Point(){
                                    PId=1,
                                    PType=CX_Point_Type.Line,
                                    IsShow=false,PSelect=false,
                                    PPoint=new PointF()
                                    {
                                        X=Xmid+(hinderLeng/2),
                                        Y=Ymid-(hinderLeng/2)
                                    }
                                 },
                                 new CX_Point(){
                                    PId=2,
                                    PType=CX_Point_Type.Line,
                                    IsShow=false,PSelect=false,
                                    PPoint=new PointF()
                                    {
                                        X=Xmid+(hinderLeng/2),
                                        Y=Ymid+(hinderLeng/2)
                                    }
                                 },
                                 new CX_Point(){
                                    PId=3,
                                    PType=CX_Point_Type.Line,
                                    IsShow=false,PSelect=false,
                                    PPoint=new PointF()
                                    {
                                        X=Xmid-(hinderLeng/2),
                                        Y=Ymid+(hinderLeng/2)
                                    }
                                 }
                            };
                            break;
                        case "五边形":
                            cX_PictureImg = CalculatePolygon(5, hinderLeng, Xmid, Ymid, cX_PictureImg);
                            break;
                        case "六边形":
                            cX_PictureImg = CalculatePolygon(6, hinderLeng, Xmid, Ymid, cX_PictureImg);
                            break;
                        case "七边形":
                            cX_PictureImg = CalculatePolygon(7, hinderLeng, Xmid, Ymid, cX_PictureImg);
                            break;
                        case "八边形":
                            cX_PictureImg = CalculatePolygon(8, hinderLeng, Xmid, Ymid, cX_PictureImg);
                            break;
                        case "九边形":
                            cX_PictureImg = CalculatePolygon(9, hinderLeng, Xmid, Ymid, cX_PictureImg);
                            break;
                        case "十边形":
                            cX_PictureImg = CalculatePolygon(10, hinderLeng, Xmid, Ymid, cX_PictureImg);
                            break;
                        case "十一边形":
                            cX_PictureImg = CalculatePolygon(11, hinderLeng, Xmid, Ymid, cX_PictureImg);
                            break;
                        case "十二边形":
                            cX_PictureImg = CalculatePolygon(12, hinderLeng, Xmid, Ymid, cX_PictureImg);
                            break;
                        case "十四边形":
                            cX_PictureImg = CalculatePolygon(14, hinderLeng, Xmid, Ymid, cX_PictureImg);
                            break;
                        case "十六边形":
                            cX_PictureImg = CalculatePolygon(16, hinderLeng, Xmid, Ymid, cX_PictureImg);
                            break;
                        case "十八边形":
                            cX_PictureImg = CalculatePolygon(18, hinderLeng, Xmid, Ymid, cX_PictureImg);
                            break;
                        // A type name not listed above leaves CXPoints as the new CX_PictureImg
                        // had it.
                        default:
                            break;
                    }
                    break;
                // A half-round hole is one circle point like the round hole. It also carries a
                // width scaled by Zoom and an unscaled depth read from the panel.
                case CX_ImgType.HalfRoundHole:
                    cX_PictureImg.IId = CXPictureImgs.Last().IId + 1;
                    cX_PictureImg.ImgType = CX_ImgType.HalfRoundHole;
                    cX_PictureImg.CXPoints = new List<CX_Point>()
                    {
                        new CX_Point()
                        {
                            PId=0,
                            PType=CX_Point_Type.Scribe,
                            IsShow=true,
                            PSelect=true,
                            PDepdh=Convert.ToSingle(hinderDep.Split(':')[1]),
                            PDepdhWidth=Convert.ToSingle(hinderWid.Split(':')[1])*Zoom,
                            PPoint=new PointF()
                            {
                                X=Xmid,
                                Y=Ymid
                            },
                            PPDic=new PPDic()
                            {
                                PCenter=new PointF()
                                {
                                    X=Xmid,
                                    Y=Ymid
                                },
                                PCoorRageOne=0,
                                PCoorRageTwo=360,
                                PRadius=hinderLeng
                            }
                        }
                    };
                    break;
                case CX_ImgType.HalfSquarHole:
                    // The width is converted to pixels. The depth stays in input units, matching
                    // how WheelSize scales only widths.
                    FW = Convert.ToSingle(hinderWid.Split(':')[1]) * Zoom;
                    FH = Convert.ToSingle(hinderDep.Split(':')[1]);
                    cX_PictureImg.IId = CXPictureImgs.Last().IId + 1;
                    cX_PictureImg.ImgType = CX_ImgType.HalfSquarHole;
                    // Unlike SquareHole, every outline here, including triangle and square, goes
                    // through CalculatePolygon with width and depth attached to each vertex.
                    switch (hinderTypeName.Split(':')[1])//多边形类型名
                    {
                        case "三角形":
                            cX_PictureImg = CalculatePolygon(3, hinderLeng, Xmid, Ymid, cX_PictureImg, FW, FH);
                            break;
                        case "正方形":
                            cX_PictureImg = CalculatePolygon(4, hinderLeng, Xmid, Ymid, cX_PictureImg, FW, FH);
                            break;
                        case "五边形":
                            cX_PictureImg = CalculatePolygon(5, hinderLeng, Xmid, Ymid, cX_PictureImg, FW, FH);
                            break;
                        case "六边形":
                            cX_PictureImg = CalculatePolygon(6, hinderLeng, Xmid, Ymid, cX_PictureImg, FW, FH);
                            break;
                        case "七边形":
                            cX_PictureImg = CalculatePolygon(7, hinderLeng, Xmid, Ymid, cX_PictureImg, FW, FH);
                            break;
                        case "八边形":
                            cX_PictureImg = CalculatePolygon(8, hinderLeng, Xmid, Ymid, cX_PictureImg, FW, FH);
                            break;
                        case "九边形":
                            cX_PictureImg = CalculatePolygon(9, hinderLeng, Xmid, Ymid, cX_PictureImg, FW, FH);
                            break;
                        case "十边形":
                            cX_PictureImg = CalculatePolygon(10, hinderLeng, Xmid, Ymid, cX_PictureImg, FW, FH);
                            break;
                        case "十一边形":
                            cX_PictureImg = CalculatePolygon(11, hinderLeng, Xmid, Ymid, cX_PictureImg, FW, FH);
                            break;
                        case "十二边形":
                            cX_PictureImg = CalculatePolygon(12, hinderLeng, Xmid, Ymid, cX_PictureImg, FW, FH);
                            break;
                        case "十四边形":
                            cX_PictureImg = CalculatePolygon(14, hinderLeng, Xmid, Ymid, cX_PictureImg, FW, FH);
                            break;
                        case "十六边形":
                            cX_PictureImg = CalculatePolygon(16, hinderLeng, Xmid, Ymid, cX_PictureImg, FW, FH);
                            break;
                        case "十八边形":
                            cX_PictureImg = CalculatePolygon(18, hinderLeng, Xmid, Ymid, cX_PictureImg, FW, FH);
                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }
            // The new hole is appended, so it becomes CXPictureImgs.Last() and supplies the id
            // base for the next hole.
            CXPictureImgs.Add(cX_PictureImg);
            // The new hole is passed with OptionMoveHole, so it starts in move mode.
            CX_ImgCutOption(cX_PictureImg, CX_Option_Type.OptionMoveHole,false);//最后一个是添加的图元，显示移动框
            ShowRightTxtMessage();
            inPut.HiddenThis();
            ImgPan.Invalidate();
        }
        /// <summary>
        /// Builds num vertices on a circle of radius R around (Xmid, Ymid), each a Line point
        /// carrying wid and dep, and stores them in opt.CXPoints. Y is negated because screen y
        /// grows downward. For num = 4 the angles run 5π/4, 7π/4, 9π/4, 11π/4, so the first vertex
        /// is bottom-left on screen at (Xmid − 0.707R, Ymid + 0.707R), giving an axis-aligned
        /// square of half-diagonal R.
        /// </summary>
        private CX_PictureImg CalculatePolygon(int num, float R, float Xmid, float Ymid, CX_PictureImg opt, float wid = 0, float dep = 0)
        {
            List<CX_Point> HolePoints = new List<CX_Point>();
            double Jiao_B = Math.PI * 2 / num;
            // The start is π/2 plus half a step, but the angle is advanced before each vertex is
            // made, so the first vertex is at π/2 + 1.5 steps.
            double Ljiao = Math.PI / 2 + (Jiao_B / 2);
            for (int i = 0; i < num; i++)
            {
                Ljiao += Jiao_B;
                HolePoints.Add(new CX_Point()
                {
                    PId = i,
                    PType = CX_Point_Type.Line,
                    IsShow = false,
                    PSelect = false,
                    PDepdh = dep,
                    PDepdhWidth = wid,
                    PPoint = new PointF()
                    {
                        X = R * (float)Math.Cos(Ljiao) + Xmid,
                        Y = -R * (float)Math.Sin(Ljiao) + Ymid
                    }
                });
            }
            // The passed-in object is changed in place and also returned, so the assignments at
            // the call sites leave the same instance in place.
            opt.CXPoints = HolePoints;
            return opt;
        }
        /// <summary>
        /// Picks the hole under the mouse, falling back to the main shape. It makes that shape's
        /// point list the active one and clears any selected point.
        /// </summary>
        private void SetOptionPicImg(List<CX_PictureImg> pictureImgs, MouseEventArgs e)     //设置当前选中的要操作的图形
        {
            // If no hole contains the click, the main shape stays selected. If no shape is of type
            // MainImg this stays null, and reading CXPoints below throws.
            CX_PictureImg Returndata = pictureImgs.Find(x => x.ImgType == CX_ImgType.MainImg);
            foreach (CX_PictureImg item in pictureImgs)
            {
                // Only RoundHole and SquareHole shapes are hit-tested. Other hole types can't be
                // picked here, and the first hit in list order wins.
                if (item.ImgType == CX_ImgType.RoundHole)
                {
                    // The squared distance is compared with the squared radius, so no square root
                    // is needed. A click exactly on the rim counts as inside.
                    float pangd = (item.CXPoints[0].PPDic.PCenter.X - e.X) * (item.CXPoints[0].PPDic.PCenter.X - e.X) + (item.CXPoints[0].PPDic.PCenter.Y - e.Y) * (item.CXPoints[0].PPDic.PCenter.Y - e.Y);
                    if (pangd <= (item.CXPoints[0].PPDic.PRadius) * (item.CXPoints[0].PPDic.PRadius))
                    {
                        Returndata = item;
                        break;
                    }
                }
                else if (item.ImgType == CX_ImgType.SquareHole)
                {
                    if (CX_Point.GetPointsInPolygon(e.Location, item.CXPoints))
                    {
                        Returndata = item;
                        break;
                    }
                }
            }
            OptionPictureImg = Returndata;
            CXPoints = Returndata.CXPoints;
            // The selected point is cleared so a point from the previous shape can't be edited
            // through this shape.
            OptionCXPoint = null;
        }
        /// <summary>
        /// The chosen item is appended to the end of the X formula, and focus and the caret move
        /// there for further typing. The Y and R handlers below do the same for their boxes.
        /// </summary>
        private void ComX_SelectedIndexChanged(object sender, EventArgs e)
        {
            TxtExX.Text += ComX.SelectedItem?.ToString();
            TxtExX.Focus();
            TxtExX.SelectionStart = TxtExX.Text.Length;
        }

        private void ComY_SelectedIndexChanged(object sender, EventArgs e)
        {
            TxtExY.Text += ComY.SelectedItem?.ToString();
            TxtExY.Focus();
            TxtExY.SelectionStart = TxtExY.Text.Length;
        }

        private void ComR_SelectedIndexChanged(object sender, EventArgs e)
        {
            TxtExR.Text += ComR.SelectedItem?.ToString();
            TxtExR.Focus();
            TxtExR.SelectionStart = TxtExR.Text.Length;
        }
        /// <summary>
        /// Returns true when a point of the active CXPoints lies within 5 pixels of e, comparing
        /// squared distance with 25. With NeedOption false it only tests and leaves OptionCXPoint
        /// unchanged. The first match in list order wins.
        /// </summary>
        private bool DiscernIsCXPoint(PointF e, bool NeedOption = true)
        {
            bool ReBool = false;
            foreach (var item in CXPoints)
            {
                float pangd = (item.PPoint.X - e.X) * (item.PPoint.X - e.X) + (item.PPoint.Y - e.Y) * (item.PPoint.Y - e.Y);
                if (pangd <= 5 * 5)
                {
                    ReBool = true;
                    if (NeedOption)
                        OptionCXPoint = item;
                    break;
                }
            }
            return ReBool;
        }
        private void Txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
            // Only digits, backspace (char 8), '-' and '.' get through. The filter works per
            // keystroke, so the order and count of signs or dots are not checked.
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar == (char)8) || (e.KeyChar == '-') || e.KeyChar == '.')
                e.Handled = false;
            else
                e.Handled = true;
        }
        private void TxtEx_KeyPress(object sender, KeyPressEventArgs e)
        {

        }
        /// <summary>
        /// Enter applies the X formula. A non-empty formula is evaluated and stored with the point.
        /// An empty formula falls back to the plain number in TxtX and stores an empty formula,
        /// clearing any earlier one.
        /// </summary>
        private void TxtExX_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (!string.IsNullOrWhiteSpace(TxtExX.Text))
                {
                    if (ExperWays(TxtExX.Text, out float w_ret))
                    {
                        SetInputValues("X", w_ret, TxtExX.Text);
                        // After the formula is applied, TxtX shows the evaluated number, so the
                        // two boxes stay consistent.
                        TxtX.Text = w_ret.ToString();
                    }
                }
                else
                {
                    // Non-numeric TxtX text is ignored without a message.
                    if (float.TryParse(TxtX.Text, out float w_aa))
                        SetInputValues("X", w_aa, "");
                }
            }
        }
        /// <summary>
        /// Same as the X handler, but for the Y coordinate, TxtExY and TxtY.
        /// </summary>
        private void TxtExY_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (!string.IsNullOrWhiteSpace(TxtExY.Text))
                {
                    if (ExperWays(TxtExY.Text, out float w_ret))
                    {
                        SetInputValues("Y", w_ret, TxtExY.Text);
                        TxtY.Text = w_ret.ToString();
                    }
                }
                else
                {
                    if (float.TryParse(TxtY.Text, out float w_aa))
                        SetInputValues("Y", w_aa, "");
                }
            }
        }
        /// <summary>
        /// Enter applies the radius formula to the selected point. Round holes set the circle
        /// radius directly. Polygon corners accept "A" for an outscribed arc, a formula, or the
        /// plain value from TxtR.
        /// </summary>
        private void TxtExR_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // The handler needs a selected point. OptionPictureImg is then read as well, so it
                // must be set whenever OptionCXPoint is.
                if (OptionCXPoint == null)
                    return;
                if (OptionPictureImg.ImgType == CX_ImgType.RoundHole)                   //当只有一个点，而且有可能是圆洞
                {
                    try
                    {
                        if (ExperWays(TxtExR.Text, out float Return_Radius))
                        {
                            // A zero or negative radius is refused, and TxtR is reset to the
                            // current radius in input units (pixels divided by Zoom, rounded).
                            if (Return_Radius <= 0)
                            {
                                MessageBox.Show("圆洞半径计算不能小于等于0!!!");
                                TxtR.Text = Math.Round(OptionCXPoint.PPDic.PRadius / Zoom).ToString();
                                return;
                            }
                            else
                            {
                                // The stored radius is in pixels. For example, at Zoom 2 an
                                // entered 15 becomes 30.
                                OptionCXPoint.PPDic.PRadius = Return_Radius * Zoom;
                                TxtR.Text = Return_Radius.ToString();
                                OptionCXPoint.PExperR = TxtExR.Text;
                            }
                            ImgPan.Invalidate();
                        }
                    }
                    catch
                    {
                        // Errors thrown while applying the formula end up here. "A" gets its own
                        // message, since outscribed arcs apply only to polygon corners.
                        if (TxtExR.Text.Trim().ToUpper() == "A")
                        {
                            MessageBox.Show("圆洞不能设置外切圆");
                        }
                        else
                        {
                            MessageBox.Show("请检查输入公式是否正确");
                        }
                    }
                }
                else
                {
                    // "A", in any case and with spaces trimmed, turns the selected corner into an
                    // outscribed arc. TxtR then shows its computed radius in input units.
                    if (TxtExR.Text.Trim().ToUpper() == "A")                             //切换为外切圆
                    {
                        CX_Point.SetOutCricle(CXPoints, OptionCXPoint);
                        CX_Point.GetOutCircleRage(OptionCXPoint);
                        OptionCXPoint.PExperR = TxtExR.Text;
                        TxtR.Text = Math.Round(OptionCXPoint.PPDic.PRadius / Zoom).ToString();
                    }
                    else//计算公式得到的半径
                    {
                        // With no formula, the plain radius is used, and a blank TxtR is treated
                        // as 0. A radius of 0 makes SetInputValues turn the corner back into a
                        // sharp line corner.
                        if (string.IsNullOrWhiteSpace(TxtExR.Text))
                        {
                            if (string.IsNullOrWhiteSpace(TxtR.Text))
                            {
                                TxtR.Text = "0";
                            }
                            if (float.TryParse(TxtR.Text, out float w_aa))
                                SetInputValues("R", w_aa, "");
                        }
                        else
                        {
                            if (ExperWays(TxtExR.Text, out float w_ret))
                            {
                                SetInputValues("R", w_ret, TxtExR.Text);
                                TxtR.Text = w_ret.ToString();
                            }
                        }
                    }
                }
                ImgPan.Invalidate();
            }
        }

        /// <summary>
        /// Enter in the plain X box moves the selected point without a formula, which clears any
        /// stored X formula.
        /// </summary>
        private void TxtX_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (OptionCXPoint != null)
                {
                    if (float.TryParse(TxtX.Text, out float Return_aa))
                    {
                        SetInputValues("X", Return_aa, "");
                    }
                }
            }
        }

        /// <summary>
        /// Same as TxtX_KeyUp but for Y, so the YState sign rule in SetInputValues applies.
        /// </summary>
        private void TxtY_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (OptionCXPoint != null)
                {
                    if (float.TryParse(TxtY.Text, out float Return_aa))
                    {
                        SetInputValues("Y", Return_aa, "");
                    }
                }
            }
        }
        #region 函数部分
        /// <summary>
        /// 替换文本框中的用户输入信息
        /// </summary>
        /// <param name="oldStr">字符串包含回车符号</param>
        /// <param name="str">要替换的字符</param>
        /// <param name="repliceStr">替换后的字符串</param>
        /// <returns></returns>
        public string SelectReplice(string oldStr, char str, string repliceStr)
        {
            char[] charArray = oldStr.ToCharArray();
            // The neighbour test uses the characters in the testChar field. A match is replaced
            // only when neither neighbour is in that set, and the ends of the string count as ' '.
            char[] wenEx_Array = testChar.ToCharArray();
            int count = 0;
            for (int i = 0; i < charArray.Length; i++)
            {
                if (charArray[i] == str)
                {
                    // Neighbours are read from the unmodified character array, so earlier
                    // replacements never affect later tests.
                    char first = i - 1 < 0 ? ' ' : charArray[i - 1];
                    char next = i + 1 >= charArray.Length ? ' ' : charArray[i + 1];
                    bool bool_first = FinStr(wenEx_Array, first);
                    bool bool_next = FinStr(wenEx_Array, next);
                    if (!bool_first && !bool_next)
                    {
                        // Each earlier replacement swaps one character for the replacement string,
                        // and ExperWays always passes a three-character string, so later positions
                        // shift right by 2 per replacement. Example: "W+W" → "#sx+W"; the second W
                        // at original index 2 is now at 2 + 1·2 = 4.
                        int w = i + count * 2;
                        oldStr = oldStr.Remove(w, 1);//首先删掉原来的字符，再进行字符的替换
                        oldStr = oldStr.Insert(w, repliceStr);
                        count++;
                    }
                }
            }
            return oldStr;
        }
        /// <summary>
        /// Returns whether c is one of the characters in testChar.
        /// </summary>
        public bool FinStr(char[] testChar, char c)
        {
            return testChar.Contains(c);
        }

        /// <summary>
        /// 计算表达式
        /// </summary>
        /// <param name="Expers">表达式</param>
        /// <param name="retValue">结果</param>
        /// <returns></returns>
        private bool ExperWays(string Expers, out float retValue)
        {
            try
            {
                if (editType == EditType.BanJianBianJi)
                {
                    string Word_exper;
                    Word_exper = Expers;
                    // Standalone W and H are renamed by panel type: type 1 gives W → #sx and H →
                    // #sz, type 2 gives W → #sy and H → #sz, and type 3 gives W → #sx and H → #sy.
                    // Other panel types leave the text unchanged.
                    if (bujian_Data.panelType == 1 || bujian_Data.panelType == 3)
                    {
                        Word_exper = SelectReplice(Word_exper, 'W', "#sx");//公式替换
                    }
                    else if (bujian_Data.panelType == 2)
                    {
                        Word_exper = SelectReplice(Word_exper, 'W', "#sy");//公式替换
                    }
                    if (bujian_Data.panelType == 1)
                    {
                        Word_exper = SelectReplice(Word_exper, 'H', "#sz");//公式替换
                    }
                    else if (bujian_Data.panelType == 2)
                    {
                        Word_exper = SelectReplice(Word_exper, 'H', "#sz");//公式替换
                    }
                    else if (bujian_Data.panelType == 3)
                    {
                        Word_exper = SelectReplice(Word_exper, 'H', "#sy");
                    }
                    // MemoID is wrapped as a pointer and handed to GetExpFloat together with the
                    // rewritten formula. A true result supplies the value through ree.
                    long lo = bujian_Data.MemoID;

                    double ree = 0;
                    IntPtr ptr = new IntPtr(lo);
                    bool result = GetExpFloat(ptr, Word_exper, ref ree);
                    if (result)
                    {
                        retValue = Convert.ToSingle(ree);
                        return true;
                    }
                    else
                    {
                        MessageBox.Show("请检查表达式是否正确");
                    }
                }
            }
            catch (Exception ce)
            {
                MessageBox.Show(ce.Message);
            }
            // Every failure path shows a message and falls through to here, so callers only need
            // to check the return value.
            retValue = 0;
            return false;
        }
        /// <summary>
        /// 当找到点后输入坐标值设置
        /// </summary>
        /// <param name="Tex">输入的带转换点的坐标特性字符</param>
        /// <param name="TxtValue">输入的坐标值</param>
        /// <param name="ExperString">输入框中的字符，主要是为了防止在计算的过程中，原始公式被覆盖</param>
        private void SetInputValues(string Tex, float TxtValue, string ExperString)
        {
            // Converts a typed coordinate or radius into pixels for the selected point, stores the
            // formula text, then recomputes every arc of the active point list and redraws.
            if (OptionCXPoint == null)
                return;
            if (Tex == "X")
            {

                // Screen X = Zoom × value + origin X. For example, Zoom 2, origin X 50 and value
                // 10 give 70. Circles also move their centre, since their drawing uses PCenter.
                OptionCXPoint.PPoint = new PointF(Zoom * TxtValue + Show_OriginalPoint.X, OptionCXPoint.PPoint.Y);
                OptionCXPoint.PExperX = ExperString;
                if (OptionPictureImg.ImgType == CX_ImgType.RoundHole || OptionPictureImg.ImgType == CX_ImgType.HalfRoundHole)//判断当选择为圆洞或者半圆槽时以中心点为准
                {
                    OptionCXPoint.PPDic.PCenter = new PointF(Zoom * TxtValue + Show_OriginalPoint.X, OptionCXPoint.PPDic.PCenter.Y);
                }
            }
            else if (Tex == "Y")
            {
                // When YState is false the typed Y is negated, because screen y grows downward.
                // With Zoom 2, origin Y 300 and Y = 10 the point goes to 300 − 20 = 280.
                if (!YState)
                    TxtValue *= -1;
                OptionCXPoint.PPoint = new PointF(OptionCXPoint.PPoint.X, Show_OriginalPoint.Y + Zoom * TxtValue);
                OptionCXPoint.PExperY = ExperString;
                if (OptionPictureImg.ImgType == CX_ImgType.RoundHole || OptionPictureImg.ImgType == CX_ImgType.HalfRoundHole)//判断当选择为圆洞或者半圆槽时以中心点为准
                {
                    OptionCXPoint.PPDic.PCenter = new PointF(OptionCXPoint.PPDic.PCenter.X, Show_OriginalPoint.Y + Zoom * TxtValue);
                }
            }
            else if (Tex == "R")
            {
                // A negative radius only shows a warning. The arcs are still recomputed and the
                // panel redrawn below.
                if (TxtValue < 0)
                {
                    MessageBox.Show("警告！请确保计算完结果半径大于等于0！！！");
                }
                else if (TxtValue == 0)
                {//接R弧
                    // A radius of exactly 0 turns the selected corner back into a straight line
                    // corner and replaces the active point list with the result.
                    CXPoints = CX_Point.SetArcToLine(CXPoints, OptionCXPoint);
                    OptionCXPoint.PExperR = ExperString;
                }
                else
                {
                    // A positive radius is converted to pixels and becomes an inscribed arc at the
                    // selected corner. The returned list replaces CXPoints.
                    CXPoints = CX_Point.GetInCirCleArc(CXPoints, OptionCXPoint, TxtValue * Zoom);
                    OptionCXPoint.PExperR = ExperString;
                }
            }
            // Every inscribed and outscribed arc is recomputed, not only the edited one, because
            // moving a vertex changes the arcs at its neighbours as well.
            CX_Point.GetAllInCircleArc(CXPoints);
            CX_Point.GetAllOutCircle(CXPoints);
            ImgPan.Invalidate();
        }
        #endregion
    }
}
