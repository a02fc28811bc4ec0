/*
 * Shows a main outline and its holes on the ImgPan panel, and turns mouse input into point drags,
 * canvas pans, hole moves and point insertion or removal. Initialize centres the main image on the
 * panel and scales it to fit. ImgPan_Paint redraws everything into an off-screen bitmap: shapes
 * first, then point markers, the origin dot and the dimension lines. ImgPan_MouseDown picks an
 * operation into N_Option, sets MoustClickState and records N_MouseDownPT. ImgPan_MouseMove then
 * applies that operation in steps, moving N_MouseDownPT forward by each applied delta so every
 * event applies only the change since the previous one. Shared state: CXPictureImgs,
 * OptionPictureImg, OptionCXPoint, Zoom and Show_OriginalPoint.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using ScenseBase;

namespace EditWidget
{
	public partial class Edit_Widget : UserControl
	{
		/// <summary>
		/// Passes the original sender and args on to CX_ConfirmClicked; with no subscribers nothing
		/// happens.
		/// </summary>
		private void Btn_Click(object sender, EventArgs e)
		{
			CX_ConfirmClicked?.Invoke(sender, e);
		}
		/// <summary>
		/// xy定位是否开启
		/// </summary>
		public bool YState { get; set; } = false;// true xy定位开启 ，false xy定位关闭
		/// <summary>
		/// Panel size captured by Initialize at load time and used as the centre for positioning
		/// and zooming.
		/// </summary>
		public float ImgPanWidth { get; set; }

		public float ImgPanHeight { get; set; }

		/// <summary>
		/// 初始化图形
		/// </summary>
		private void Initialize()
		{
			try
			{
				if (CXPictureImgs != null)
				{
					// Both zoom values are reset to 1 so that Zoom / ZoomOld below is exactly the
					// new fit scale.
					ZoomOld = 1;
					Zoom = 1;
					ImgPanWidth = ImgPan.Width;
					ImgPanHeight = ImgPan.Height;
					//初始化加载所有数据

					CX_PictureImg cX_Per = CXPictureImgs.Find(x => x.ImgType == CX_ImgType.MainImg);
					// A MainImg with at least one point is required; otherwise only a message is
					// shown and nothing is positioned.
					if (cX_Per != null && cX_Per.CXPoints.Count > 0)
					{
						YuanDian = new PointF(0, 0);
						Show_OriginalPoint = new PointF(0, 0);
						OptionPictureImg = CXPictureImgs.Find(x => x.ImgType == CX_ImgType.MainImg);
						CXPoints = OptionPictureImg.CXPoints;
						//图形根据 生成时候的位置 计算出图片在控件上的显示位置
						CX_Point.GetPointsMiddle(CXPoints, out float middleX, out float middleY);
						// Offset that moves the middle of the main outline to the panel centre;
						// e.g. panel width 800 and middleX 100 give a shift of 300. Every image
						// and the shown origin get the same shift, so holes keep their place
						// relative to the outline.
						float MoveSizeX = ImgPanWidth / 2 - middleX;
						float MoveSizeY = ImgPanHeight / 2 - middleY;
						CX_PictureImg.MoveCXPictureImg(CXPictureImgs, MoveSizeX, MoveSizeY);
						Show_OriginalPoint = new PointF() { X = Show_OriginalPoint.X + MoveSizeX, Y = Show_OriginalPoint.Y + MoveSizeY };

						CX_Point.GetPointsWidthHeight(CXPoints, out float X, out float Y);
						// Fit scale for each axis so the outline fills 80% of the panel; the
						// smaller one is taken so both axes fit. E.g. a panel 800 wide and 600
						// high with an outline 200 by 100 gives Zoom1 = 480/100 = 4.8 and Zoom2 =
						// 640/200 = 3.2, so Zoom is 3.2.
						double Zoom1 = ImgPan.Height * 0.8 / Y;// 获取当前缩放值
						double Zoom2 = ImgPan.Width * 0.8 / X;// 获取当前缩放值
						if (Zoom1 > Zoom2)
						{
							Zoom = Convert.ToSingle(Zoom2);
						}
						else
						{
							Zoom = Convert.ToSingle(Zoom1);
						}
						float newZoom = Zoom / ZoomOld;
						// Scales about the panel centre by the ratio of the new zoom to the old
						// one.
						WheelSize(new PointF() { X = ImgPanWidth / 2, Y = ImgPanHeight / 2 }, newZoom);
						Set_Interface(editType);

						// With xy positioning off, every image is mirrored through MirrorX about
						// the shown origin after centring and scaling.
						if (!YState)
						{
							foreach (var item in CXPictureImgs)
							{
								item.MirrorX(Show_OriginalPoint);
							}
						}
					}
					else
					{
						MessageBox.Show("传输数据有问题，请检查！");
					}
				}
			}
			catch (Exception ex)
			{

				// Any failure during loading is only reported; the control is left in whatever
				// state it had reached.
				MessageBox.Show(ex.Message + "     调用数据出现问题");
			}
		}
		/// <summary>
		/// Draws into a bitmap the size of the panel and copies it to the screen in one DrawImage
		/// call. The bitmap and its Graphics are created and disposed on every paint. Nothing is
		/// drawn while CXPictureImgs is null.
		/// </summary>
		private void ImgPan_Paint(object sender, PaintEventArgs e)
		{
			if (CXPictureImgs != null)
			{
				Graphics g = e.Graphics;
				g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
				Bitmap bufbit = new Bitmap(ImgPan.Width, ImgPan.Height);
				Graphics bufg = Graphics.FromImage(bufbit);
				bufg.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
				g.Clear(ImgPan.BackColor);
				bufg.Clear(ImgPan.BackColor);
				//展示图片
				ShowGrapImage(bufg);
				// Markers are drawn after the shapes so fills never cover them.
				AddSign(OptionPictureImg, bufg);
				//原点坐标
				bufg.FillEllipse(new SolidBrush(Color.Red), Show_OriginalPoint.X - 5, Show_OriginalPoint.Y - 5, 10, 10);
				//画坐标
				New_ShowCoord(bufg);
				// The single copy to the screen is the double-buffering step; drawing straight
				// onto g would show each layer as it is drawn.
				g.DrawImage(bufbit, 0, 0);//双缓冲 * 方式二
				bufg.Dispose(); bufbit.Dispose();
			}
		}
		public void SetMouseStyle(Cursor cursors)
		{
			Cursor = cursors;
		}
		/// <summary>
		/// For the selected point, draws its incoming and outgoing edges in blue. Each edge's
		/// length is divided by Zoom and shown, rounded to a whole number, in the X or Y text box
		/// near the edge midpoint (offset -20, -10). E.g. an edge 300 px long at Zoom 3 shows
		/// "100".
		/// </summary>
		private void New_ShowCoord(Graphics bufg)
		{
			if (OptionPictureImg != null && OptionCXPoint != null)
			{
				//获取被指选中的元素
				List<CX_Point> points = GetPreviousAndNextPoint(OptionPictureImg.CXPoints, OptionCXPoint);
				// Fewer than three results means the point was not found or the outline is too
				// small, so nothing is drawn.
				if (points.Count == 3)
				{
					PointF one = points[0].PPoint;
					PointF two = points[1].PPoint;
					PointF three = points[2].PPoint;
					double lie_chang = CalTool.GetLineLength(one, two);
					PointF pt1 = CalTool.GetPointCenter(one, two);
					this.ShowX_TextBox(pt1.X - 20, pt1.Y - 10, (lie_chang / Zoom).ToString("f0"));
					bufg.DrawLine(new Pen(new SolidBrush(Color.FromArgb(0, 164, 255)), 2), one, two);
					double shu_chang = CalTool.GetLineLength(two, three);
					PointF pt2 = CalTool.GetPointCenter(two, three);
					this.ShowY_TextBox(pt2.X - 20, pt2.Y - 10, (shu_chang / Zoom).ToString("f0"));
					bufg.DrawLine(new Pen(new SolidBrush(Color.FromArgb(0, 164, 255)), 2), two, three);
				}
			}
		}
		/// <summary>
		/// 获取指定点及其前后两个点
		/// </summary>
		/// <returns></returns>
		private List<CX_Point> GetPreviousAndNextPoint(List<CX_Point> Need, CX_Point p)
		{
			List<CX_Point> points = new List<CX_Point>();
			// Returns clones of the previous point, the point and the next point, treating the
			// list as a closed ring matched by Equals. E.g. with 4 points and p at index 0 the
			// result is [3, 0, 1]; at index 3 it is [2, 3, 0]. The list is empty if there are
			// fewer than 3 points or p is not found.
			if (Need.Count >= 3)
			{
				int lastId = Need.Count;
				for (int i = 0; i < lastId; i++)
				{
					if (Need[i].Equals(p))
					{
						if (i == 0)
						{
							points.Add(Need[lastId - 1].Clong());
							points.Add(Need[i].Clong());
							points.Add(Need[i + 1].Clong());
						}
						else if (i == lastId - 1)
						{
							points.Add(Need[i - 1].Clong());
							points.Add(Need[i].Clong());
							points.Add(Need[0].Clong());
						}
						else
						{
							points.Add(Need[i - 1].Clong());
							points.Add(Need[i].Clong());
							points.Add(Need[i + 1].Clong());
						}
						break;
					}
				}
				return points;
			}
			return points;
		}
		/// <summary>
		/// 展示图片
		/// </summary>
		/// <param name="bufg"></param>
		private void ShowGrapImage(Graphics bufg)
		{
			// Draws images in list order, so later images paint over earlier ones. Any exception
			// shows a message and exits the application.
			try
			{
				//遍历图片
				for (int i = 0; i < CXPictureImgs.Count; i++)
				{
					//判断图片类型
					switch (CXPictureImgs[i].ImgType)
					{
						case CX_ImgType.RoundHole:
							//b创建路径
							var GraphicsPartra = new GraphicsPath();
							//绘制封闭的椭圆路径
							GraphicsPartra.AddEllipse(CXPictureImgs[i].CXPoints[0].PPDic.PCenter.X - CXPictureImgs[i].CXPoints[0].PPDic.PRadius,
								CXPictureImgs[i].CXPoints[0].PPDic.PCenter.Y - CXPictureImgs[i].CXPoints[0].PPDic.PRadius,
								CXPictureImgs[i].CXPoints[0].PPDic.PRadius * 2,
								CXPictureImgs[i].CXPoints[0].PPDic.PRadius * 2);
							//绘制框的背景颜色
							bufg.DrawPath(new Pen(Color.Black, 4), GraphicsPartra);
							// The fill comes after the 4-wide outline, so it covers the inner half
							// of that stroke.
							bufg.FillPath(BrushHode, GraphicsPartra);
							break;
						case CX_ImgType.HalfRoundHole:
							//b创建路径
							var GraphicsPartra1 = new GraphicsPath();
							//绘制封闭的椭圆路径
							GraphicsPartra1.AddEllipse(CXPictureImgs[i].CXPoints[0].PPDic.PCenter.X - CXPictureImgs[i].CXPoints[0].PPDic.PRadius,
								CXPictureImgs[i].CXPoints[0].PPDic.PCenter.Y - CXPictureImgs[i].CXPoints[0].PPDic.PRadius,
								CXPictureImgs[i].CXPoints[0].PPDic.PRadius * 2,
								CXPictureImgs[i].CXPoints[0].PPDic.PRadius * 2);
							//绘制框的背景颜色
							HalfPen.Width = CXPictureImgs[i].CXPoints[0].PDepdhWidth == 0 ? 2 : CXPictureImgs[i].CXPoints[0].PDepdhWidth;
							// HalfPen's width was just set from the first point's PDepdhWidth, or
							// 2 when that is zero.
							bufg.DrawPath(HalfPen, GraphicsPartra1);
							bufg.FillPath(HalfBrushHode, GraphicsPartra1);
							break;
						case CX_ImgType.SquareHole:
							// Closed square holes are filled and then outlined; open ones get only
							// the segments between consecutive points, with no closing edge.
							if (CXPictureImgs[i].IsClose)
							{
								CX_FillPiction(CXPictureImgs[i].CXPoints, BrushHode, bufg);
								CX_DrawPiction(bufg, CXPictureImgs[i].CXPoints, P);
							}
							else
							{
								CX_DrawNotClostPiction(bufg, CXPictureImgs[i].CXPoints, P);
							}
							break;
						case CX_ImgType.MainImg:
							// The main image is checked against the control's IsClose, not the
							// image's own flag; in JiaoXian mode it is outlined but not filled.
							if (IsClose)
							{
								if (!(editType == EditType.JiaoXian))
									CX_FillPiction(CXPictureImgs[i].CXPoints, BrushMainBack, bufg);
								CX_DrawPiction(bufg, CXPictureImgs[i].CXPoints, P);
							}
							else
							{
								CX_DrawNotClostPiction(bufg, CXPictureImgs[i].CXPoints, P);
							}
							break;
						// Background images draw nothing here.
						case CX_ImgType.BackImg:
							break;
						case CX_ImgType.HalfSquarHole:
							if (CXPictureImgs[i].IsClose)
							{
								CX_FillPiction(CXPictureImgs[i].CXPoints, HalfBrushHode, bufg);
								CX_DrawPiction(bufg, CXPictureImgs[i].CXPoints, HalfPen);
							}
							else
							{
								CX_DrawNotClostPiction(bufg, CXPictureImgs[i].CXPoints, HalfPen);
							}
							break;
						default:
							break;
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message + "  数据异常");
				Application.Exit();
			}
		}
		/// <summary>
		/// 画封闭的图形（图形局域背景）
		/// </summary>
		/// <param name="CXPoints"></param>
		/// <param name="brushMainBack"></param>
		/// <param name="bufg"></param>
		private void CX_FillPiction(List<CX_Point> CXPoints, Brush brushMainBack, Graphics bufg)
		{
			//b创建路径
			var GraphicsPartra = new GraphicsPath();
			// Builds one path around the ring of points; the last point links to the first. The
			// segment added for each point depends on its own type and the next point's type. Line
			// to Line adds a straight edge. Line to InScribe stops at the next arc's PContactOne.
			// InScribe adds its arc and then a line from its PContactTwo. OutScribe adds only its
			// arc, and Scribe adds a full circle. The filled area is the whole path.
			for (int i = 0; i < CXPoints.Count; i++)
			{
				CX_Point item = CXPoints[i];
				CX_Point nextitem = i == CXPoints.Count - 1 ? CXPoints[0] : CXPoints[i + 1];
				switch (item.PType)
				{
					case CX_Point_Type.Line:
						//判断下一个点的类型 
						switch (nextitem.PType)
						{
							case CX_Point_Type.Line:
								GraphicsPartra.AddLine(item.PPoint, nextitem.PPoint);
								break;
							case CX_Point_Type.InScribe:
								GraphicsPartra.AddLine(item.PPoint, nextitem.PPDic.PContactOne);
								break;
							case CX_Point_Type.OutScribe:
								break;
							default:
								break;
						}
						break;
					case CX_Point_Type.InScribe:
						// AddArc takes the bounding square of the circle, a start angle and a
						// sweep angle in degrees, here PCoorRageOne and PCoorRageTwo.
						GraphicsPartra.AddArc(item.PPDic.PCenter.X - item.PPDic.PRadius, item.PPDic.PCenter.Y - item.PPDic.PRadius,
										item.PPDic.PRadius * 2, item.PPDic.PRadius * 2, item.PPDic.PCoorRageOne, item.PPDic.PCoorRageTwo);
						//判断下一个点的类型 
						switch (nextitem.PType)
						{
							case CX_Point_Type.Line:
								GraphicsPartra.AddLine(item.PPDic.PContactTwo, nextitem.PPoint);
								break;
							case CX_Point_Type.InScribe:
								GraphicsPartra.AddLine(item.PPDic.PContactTwo, nextitem.PPDic.PContactOne);
								break;
							case CX_Point_Type.OutScribe:
								break;
							default:
								break;
						}
						break;
					case CX_Point_Type.OutScribe:
						//平滑插值
						GraphicsPartra.AddArc(item.PPDic.PCenter.X - item.PPDic.PRadius, item.PPDic.PCenter.Y - item.PPDic.PRadius,
										item.PPDic.PRadius * 2, item.PPDic.PRadius * 2, item.PPDic.PCoorRageOne, item.PPDic.PCoorRageTwo);
						break;
					case CX_Point_Type.Scribe:
						GraphicsPartra.AddEllipse(item.PPDic.PCenter.X - item.PPDic.PRadius, item.PPDic.PCenter.Y - item.PPDic.PRadius,
							item.PPDic.PRadius * 2, item.PPDic.PRadius * 2);
						break;
					default:
						break;
				}
			}
			//绘制框的背景颜色
			bufg.FillPath(brushMainBack, GraphicsPartra);
		}

		/// <summary>
		/// 画封闭的图形（画轮廓线）
		/// </summary>
		/// <param name="bufg"></param>
		/// <param name="CXPoints"></param>
		private void CX_DrawPiction(Graphics bufg, List<CX_Point> CXPoints, Pen p)
		{
			// Same ring walk as CX_FillPiction, but each segment is stroked on its own. Cases that
			// add nothing leave a visible gap. The caller's pen keeps the Width and EndCap set
			// here after the method returns.
			for (int i = 0; i < CXPoints.Count; i++)
			{
				CX_Point item = CXPoints[i];
				CX_Point nextitem = i == CXPoints.Count - 1 ? CXPoints[0] : CXPoints[i + 1];
				// Each segment's width comes from its starting point's PDepdhWidth, or 2 when that
				// is zero; round caps make adjoining segments meet without notches.
				p.Width = item.PDepdhWidth == 0 ? 2 : item.PDepdhWidth;
				p.EndCap = LineCap.Round;
				switch (item.PType)
				{
					case CX_Point_Type.Line:
						//判断下一个点的类型 
						switch (nextitem.PType)
						{
							case CX_Point_Type.Line:
								bufg.DrawLine(p, item.PPoint, nextitem.PPoint);
								break;
							case CX_Point_Type.InScribe:
								bufg.DrawLine(p, item.PPoint, nextitem.PPDic.PContactOne);
								break;
							case CX_Point_Type.OutScribe:
								break;
							default:
								break;
						}
						break;
					case CX_Point_Type.InScribe:
						bufg.DrawArc(p, item.PPDic.PCenter.X - item.PPDic.PRadius, item.PPDic.PCenter.Y - item.PPDic.PRadius,
										item.PPDic.PRadius * 2, item.PPDic.PRadius * 2, item.PPDic.PCoorRageOne, item.PPDic.PCoorRageTwo);
						//判断下一个点的类型 
						switch (nextitem.PType)
						{
							case CX_Point_Type.Line:
								bufg.DrawLine(p, item.PPDic.PContactTwo, nextitem.PPoint);
								break;
							case CX_Point_Type.InScribe:
								bufg.DrawLine(p, item.PPDic.PContactTwo, nextitem.PPDic.PContactOne);
								break;
							case CX_Point_Type.OutScribe:
								break;
							default:
								break;
						}
						break;
					case CX_Point_Type.OutScribe:
						//平滑插值
						bufg.DrawArc(p, item.PPDic.PCenter.X - item.PPDic.PRadius, item.PPDic.PCenter.Y - item.PPDic.PRadius,
										item.PPDic.PRadius * 2, item.PPDic.PRadius * 2, item.PPDic.PCoorRageOne, item.PPDic.PCoorRageTwo);
						break;
					case CX_Point_Type.Scribe:
						bufg.DrawEllipse(p, item.PPDic.PCenter.X - item.PPDic.PRadius, item.PPDic.PCenter.Y - item.PPDic.PRadius,
											item.PPDic.PRadius * 2, item.PPDic.PRadius * 2);
						break;
					default:
						break;
				}
			}
		}

		/// <summary>
		/// 展示未封闭的图形
		/// </summary>
		/// <param name="bufg"></param>
		/// <param name="CXPoints"></param>
		private void CX_DrawNotClostPiction(Graphics bufg, List<CX_Point> CXPoints, Pen p)
		{
			// Stops at Count - 1, so the last point never links back to the first. The default
			// width is 3, and full circles (Scribe) are not drawn.
			for (int i = 0; i < CXPoints.Count - 1; i++)
			{
				CX_Point item = CXPoints[i];
				CX_Point nextitem = CXPoints[i + 1];
				p.Width = item.PDepdhWidth == 0 ? 3 : item.PDepdhWidth;
				p.EndCap = LineCap.Round;
				switch (item.PType)
				{
					case CX_Point_Type.Line:
						//判断下一个点的类型 
						switch (nextitem.PType)
						{
							case CX_Point_Type.Line:
								bufg.DrawLine(p, item.PPoint, nextitem.PPoint);
								break;
							case CX_Point_Type.InScribe:
								bufg.DrawLine(p, item.PPoint, nextitem.PPDic.PContactOne);
								break;
							case CX_Point_Type.OutScribe:
								break;
							default:
								break;
						}
						break;
					case CX_Point_Type.InScribe:
						bufg.DrawArc(p, item.PPDic.PCenter.X - item.PPDic.PRadius, item.PPDic.PCenter.Y - item.PPDic.PRadius,
										item.PPDic.PRadius * 2, item.PPDic.PRadius * 2, item.PPDic.PCoorRageOne, item.PPDic.PCoorRageTwo);
						//判断下一个点的类型 
						switch (nextitem.PType)
						{
							case CX_Point_Type.Line:
								bufg.DrawLine(p, item.PPDic.PContactTwo, nextitem.PPoint);
								break;
							case CX_Point_Type.InScribe:
								bufg.DrawLine(p, item.PPDic.PContactTwo, nextitem.PPDic.PContactOne);
								break;
							case CX_Point_Type.OutScribe:
								break;
							default:
								break;
						}
						break;
					case CX_Point_Type.OutScribe:
						//平滑插值
						bufg.DrawArc(p, item.PPDic.PCenter.X - item.PPDic.PRadius, item.PPDic.PCenter.Y - item.PPDic.PRadius,
										item.PPDic.PRadius * 2, item.PPDic.PRadius * 2, item.PPDic.PCoorRageOne, item.PPDic.PCoorRageTwo);
						break;
					default:
						break;
				}
			}
		}
		/// <summary>
		/// /画图元素
		/// </summary>
		/// <param name="OptionPictureImg"></param>
		/// <param name="bufg"></param>
		private void AddSign(CX_PictureImg OptionPictureImg, Graphics bufg)
		{
			// Draws 10 px markers only for the image whose IId matches the selected one: red with
			// width 2 when PSelect is set, blue otherwise. Exceptions are reported and drawing
			// continues.
			try
			{
				if (CXPictureImgs != null && OptionPictureImg != null)
					CXPictureImgs.ForEach(x =>
					{
						if (x.IId == OptionPictureImg.IId)
						{
							switch (x.ImgType)
							{
								case CX_ImgType.RoundHole:
									// Hole markers sit at the circle centre of the first point,
									// not at its PPoint.
									if (x.CXPoints[0].PSelect)
										bufg.DrawEllipse(new Pen(Color.Red, 2), x.CXPoints[0].PPDic.PCenter.X - 5, x.CXPoints[0].PPDic.PCenter.Y - 5, 10, 10);
									else
										bufg.DrawEllipse(new Pen(Color.Blue), x.CXPoints[0].PPDic.PCenter.X - 5, x.CXPoints[0].PPDic.PCenter.Y - 5, 10, 10);
									break;
								case CX_ImgType.HalfRoundHole:
									if (x.CXPoints[0].PSelect)
										bufg.DrawEllipse(new Pen(Color.Red, 2), x.CXPoints[0].PPDic.PCenter.X - 5, x.CXPoints[0].PPDic.PCenter.Y - 5, 10, 10);
									else
										bufg.DrawEllipse(new Pen(Color.Blue), x.CXPoints[0].PPDic.PCenter.X - 5, x.CXPoints[0].PPDic.PCenter.Y - 5, 10, 10);
									break;
								case CX_ImgType.MainImg:
									foreach (var v in x.CXPoints)
									{
										if (v.PSelect)
										{
											bufg.DrawEllipse(new Pen(Color.Red, 2), v.PPoint.X - 5, v.PPoint.Y - 5, 10, 10);
										}
										else
										{
											bufg.DrawEllipse(new Pen(Color.Blue), v.PPoint.X - 5, v.PPoint.Y - 5, 10, 10);
										}
									}
									break;
								case CX_ImgType.SquareHole:
									foreach (var v in x.CXPoints)
									{
										if (v.PSelect)
										{
											bufg.DrawEllipse(new Pen(Color.Red, 2), v.PPoint.X - 5, v.PPoint.Y - 5, 10, 10);
										}
										else
										{
											bufg.DrawEllipse(new Pen(Color.Blue), v.PPoint.X - 5, v.PPoint.Y - 5, 10, 10);
										}
									}
									break;
								case CX_ImgType.HalfSquarHole:
									foreach (var v in x.CXPoints)
									{
										if (v.PSelect)
										{
											// In half-square holes the point with PId 0 is marked
											// with a square so it stands apart from the rest.
											if (v.PId == 0)
											{
												bufg.DrawRectangle(new Pen(Color.Red, 2), v.PPoint.X - 5, v.PPoint.Y - 5, 10, 10);
											}
											else
											{
												bufg.DrawEllipse(new Pen(Color.Red, 2), v.PPoint.X - 5, v.PPoint.Y - 5, 10, 10);
											}
										}
										else
										{
											if (v.PId == 0)
											{
												bufg.DrawRectangle(new Pen(Color.Blue), v.PPoint.X - 5, v.PPoint.Y - 5, 10, 10);
											}
											else
											{
												bufg.DrawEllipse(new Pen(Color.Blue), v.PPoint.X - 5, v.PPoint.Y - 5, 10, 10);
											}
										}
									}
									break;
								default:
									break;
							}
						}
					});
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message + "     请检查传入数据");
			}
		}
		/// <summary>
		/// 鼠标移动事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ImgPan_MouseMove(object sender, MouseEventArgs e)
		{
			//当前鼠标坐标
			PointF Cur = new PointF(e.X, e.Y);
			// Does nothing without a selected image; otherwise acts on the operation chosen in
			// ImgPan_MouseDown.
			if (OptionPictureImg != null)
			{
				// 移动标杆
				if (N_Option == CX_Option_Type.OptionMoveSign)
				{
					// A point drag runs only while the button is held and a point was picked.
					if (MoustClickState && (OptionCXPoint != null))
					{
						//如果不可拖动直接退出本次的事件
						if (!OptionCXPoint.CanChange)
						{
							// A point that cannot change ends the operation, so the rest of this
							// drag is ignored.
							N_Option = CX_Option_Type.OptionClick_None; return;
						}
						//如果鼠标没有移动直接退出事件
						if (N_MouseDownPT == e.Location)
						{ return; }
						//先将文本工具隐藏起来
						showTxtBox = false;
						// The text boxes are hidden during a drag; ShowRightTxtMessage refreshes
						// the values after each step.
						this.HiddenTxtBox();
						//当前坐标
						Cur = N_CatchPT(OptionPictureImg.CXPoints, OptionCXPoint, e.Location, 10);
						// A point that has an X or Y expression is not moved. The user is asked
						// whether to clear the expressions, and either way the drag ends here; a
						// new press is needed to move the point.
						if (!string.IsNullOrWhiteSpace(OptionCXPoint.PExperX) || !string.IsNullOrWhiteSpace(OptionCXPoint.PExperY))
						{
							if (MessageBox.Show("是否清空表达式", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
							{
								OptionCXPoint.PExperX = "";
								OptionCXPoint.PExperY = "";
							}
							MoustClickState = false;
							N_Option = CX_Option_Type.OptionClick_None;
							return;

						}
						// Snaps the cursor to nearby coordinates of other points within 10 px
						// before the move.
						Cur = N_CatchPT(OptionPictureImg.CXPoints, OptionCXPoint, e.Location, 10);
						PointF dxy = new PointF();
						// N_MovePT reports the delta it actually applied in dxy. N_MouseDownPT
						// moves by that amount, not by the raw cursor, so the next event is
						// measured from where the point really ended up.
						OptionPictureImg.N_MovePT(OptionCXPoint, N_MouseDownPT, Cur, ref dxy);
						N_MouseDownPT.X = N_MouseDownPT.X + dxy.X;
						N_MouseDownPT.Y = N_MouseDownPT.Y + dxy.Y;
						this.ShowRightTxtMessage();
						ImgPan.Invalidate();
					}
				}
				//移动画布
				else if (N_Option == CX_Option_Type.OptionMoveCanvas)
				{
					if (MoustClickState)
					{
						// The pan delta since the last event is applied to every image and the
						// origin, and N_MouseDownPT catches up to the cursor. E.g. pressing at
						// (100,100) and moving to (110,95) shifts everything by (10,-5), and the
						// next step is measured from (110,95).
						float x = Cur.X - N_MouseDownPT.X;
						float y = Cur.Y - N_MouseDownPT.Y;
						 CXPictureImgs = CX_PictureImg.MoveCXPictureImg(CXPictureImgs, x, y);
						Show_OriginalPoint.X = x + Show_OriginalPoint.X;
						Show_OriginalPoint.Y = y + Show_OriginalPoint.Y;
						N_MouseDownPT.X = N_MouseDownPT.X + x;
						N_MouseDownPT.Y = N_MouseDownPT.Y + y;
						ImgPan.Invalidate();
					}
				}
				//移动孔洞
				else if (N_Option == CX_Option_Type.OptionMoveHole)
				{
					// The main outline cannot be moved as a hole; only the other image types can.
					if (OptionPictureImg !=null && MoustClickState && OptionPictureImg.ImgType != CX_ImgType.MainImg)
					{
						PointF dxy = new PointF();
						OptionPictureImg.N_MoveAllPT(N_MouseDownPT, Cur, ref dxy);
						N_MouseDownPT.X = N_MouseDownPT.X + dxy.X;
						N_MouseDownPT.Y = N_MouseDownPT.Y + dxy.Y;
						this.ShowRightTxtMessage();
						ImgPan.Invalidate();
					}
				}
			}
		}
		/// <summary>
		/// 吸附动点到附近的点位
		/// </summary>
		/// <param name="allPTs"></param>
		/// <param name="optPT"></param>
		/// <param name="curopt"></param>
		/// <param name="length"></param>
		/// <returns></returns>
		private PointF N_CatchPT(List<CX_Point> allPTs, CX_Point optPT, PointF curopt, double length)
		{
			// Snaps X and Y separately. Each axis takes the coordinate of the point nearest on
			// that axis within length, skipping points with the same PId as optPT. Each match
			// shrinks the tolerance, and with <= a later point wins a tie. E.g. cursor (103,50)
			// with points (100,20) and (200,48) gives (100,48).
			double cha_ju_x = length;
			double cha_ju_y = length;
			PointF catchPt = new PointF(curopt.X, curopt.Y);
			foreach (var p in allPTs)
			{
				//排除自身点
				if (p.PId == optPT.PId) { continue; }
				//距离最短对点
				if (Math.Abs(curopt.X - p.PPoint.X) <= cha_ju_x)
				{
					cha_ju_x = Math.Abs(curopt.X - p.PPoint.X);
					catchPt.X = p.PPoint.X;
				}
				if (Math.Abs(curopt.Y - p.PPoint.Y) <= cha_ju_y)
				{
					cha_ju_y = Math.Abs(curopt.Y - p.PPoint.Y);
					catchPt.Y = p.PPoint.Y;
				}
			}
			return catchPt;
		}
		/// <summary>
		/// 添加操作，在点之间插入点
		/// </summary>
		public void Mouse_Middle(PointF addPT)
		{
			// A click within 10 px of an existing point removes that point and stops. Otherwise a
			// new Line point is inserted on the first edge within 10 px of the click. A click far
			// from every point and edge changes nothing.
			if (OptionPictureImg != null)
			{
				List<CX_Point> AllPoints = OptionPictureImg.Get_Clong_Points();
				for (int i = 0; i < AllPoints.Count; i++)
				{
					//点的间距是否小于10
					double la1 = CalTool.GetLineLength(AllPoints[i].PPoint, addPT);
					if (la1 <= 10)
					{
						//删除操作
						OptionPictureImg.RemovePoint(IsLoft, i);
						return;
					}
				}
				// Repeating the first point adds the closing edge from the last point back to the
				// first.
				AllPoints.Add(AllPoints.First());
				//遍历点位获取点到两个点之间距离
				for (int i = 0; i < AllPoints.Count - 1; i++)
				{
					// GetClosePt writes the click's distance to the edge into la2, which starts at
					// 1000.
					float la2 = 1000;
					PointF middle = CalTool.GetClosePt(AllPoints[i].PPoint, AllPoints[i + 1].PPoint, addPT, false, ref la2);
					if (la2 <= 10)
					{
						CX_Point insertpt = new CX_Point()
						{ PType = CX_Point_Type.Line, PPoint = new PointF(middle.X, middle.Y) };
						// Inserting at i + 1 places the new point between the edge's two ends; on
						// the closing edge this appends it after the last point.
						OptionPictureImg.AddMyPoint(insertpt, i + 1);
						break;
					}
				}
				return;
			}
		}
		/// <summary>
		/// 鼠标点击事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ImgPan_MouseDown(object sender, MouseEventArgs e)
		{
			//记录鼠标按下的b坐标点
			N_MouseDownPT = (PointF)new Point() { X = e.X, Y = e.Y };
			// The press position is recorded before any branch, since every operation below
			// measures from it.
			if (OptionPictureImg != null)
			{
				// A right click first cancels add-point mode. Otherwise it opens the context menu
				// only when it falls inside a round hole (within the radius of the first point) or
				// inside a square hole's polygon.
				if (e.Button == MouseButtons.Right)
				{
					//判断是否是添加点击事件
					if (IsAddPoint)
					{
						//从添加变成原来状态
						SetMouseStyle(Cursors.Default);
						IsAddPoint = false;
					}
					else
					{
						//假如是孔洞的化
						if (OptionPictureImg.ImgType == CX_ImgType.RoundHole)
						{
							//读取当前的坐标点的距离
							double la1 = CalTool.GetLineLength(OptionPictureImg.CXPoints[0].PPoint, N_MouseDownPT);
							if (la1 <= OptionPictureImg.CXPoints[0].PPDic.PRadius)
							{
								ContexMenStrIn.Show(ImgPan, e.Location);
								ImgPan.Invalidate();
							}
						}
						else if (OptionPictureImg.ImgType == CX_ImgType.SquareHole)
						{
							//获取内部描述
							Region R = CalTool.GetPointsRegion(CalTool.PointFToPointH(OptionPictureImg.GetPointF()));
							if (R.IsVisible(N_MouseDownPT))
							{
								ContexMenStrIn.Show(ImgPan, e.Location);
								ImgPan.Invalidate();
							}
						}
					}
				}
				else if (e.Button == MouseButtons.Middle || IsAddPoint)//添加点操作
				{
					//在哪条边上添加点
					Mouse_Middle(N_MouseDownPT);
					ImgPan.Invalidate();
				}
				else if (IsHalfPointOpt)
				{
					// Half-point mode lasts one click; the flag is cleared before the point is
					// added.
					IsHalfPointOpt = false;
					Mouse_AddHalfPoint(N_MouseDownPT);
					ImgPan.Invalidate();
				}
				else//拖动操作
				{
					// Picks the nearest point within 10 px; with <= a later point wins a tie. All
					// selection flags are cleared with -1 and then set again for the picked PId.
					ImgPan.Focus();
					//隱藏文本框
					HiddenTxtBox();
					//先清空上边所有选中对点位
					CX_Point.SetPointSelectIsTrue(OptionPictureImg.CXPoints, -1);
					//找到距离最近的点
					double min_length = 10;
					CX_Point min_point = null;
					foreach (var item in OptionPictureImg.CXPoints)
					{
						//读取当前的坐标点的距离
						double la1 = CalTool.GetLineLength(N_MouseDownPT, item.PPoint);
						if (la1 <= min_length)
						{
							min_length = la1;
							min_point = item;
						}
					}
					// Cleared first so a click that misses every point also drops the previous
					// selection.
					OptionCXPoint = null;
					if (min_point != null)
					{
						OptionCXPoint = min_point;
						this.ShowRightTxtMessage();
						N_Option = CX_Option_Type.OptionMoveSign;
						CX_Point.SetPointSelectIsTrue(OptionPictureImg.CXPoints, OptionCXPoint.PId);
						MoustClickState = true;
					}
					//移动画布
					else
					{
						// With no point hit, the click either pans or moves a hole. On the main
						// image, or outside the image's polygon, the canvas pans, except that a
						// round hole still moves when the click is within its radius. A click
						// inside another image's polygon moves that image.
						Point pt = e.Location;
						List<PointF> pts = OptionPictureImg.GetPointF();
						Region R = CalTool.GetPointsRegion(CalTool.PointFToPointH(pts));
						//不是孔洞
						if (OptionPictureImg.ImgType == CX_ImgType.MainImg
								|| (R != null && !R.IsVisible(N_MouseDownPT)))
						{
							if (OptionPictureImg.ImgType == CX_ImgType.RoundHole)
							{
								//读取当前的坐标点的距离
								double la1 = CalTool.GetLineLength(OptionPictureImg.CXPoints[0].PPoint, (PointF)pt);
								if (la1 < OptionPictureImg.CXPoints[0].PPDic.PRadius)
								{
									N_Option = CX_Option_Type.OptionMoveHole;
									MoustClickState = true;
								}
								else
								{
									N_Option = CX_Option_Type.OptionMoveCanvas;
									MoustClickState = true;
								}
							}
							else
							{
								N_Option = CX_Option_Type.OptionMoveCanvas;
								MoustClickState = true;
							}
						}
						else
						{
							N_Option = CX_Option_Type.OptionMoveHole;
							MoustClickState = true;
						}
					}
					ImgPan.Invalidate();
				}
			}
		}
	}
}
