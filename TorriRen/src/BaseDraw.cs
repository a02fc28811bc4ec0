/*
 * Builds a two-dimensional drawing out of simple shapes and draws it with GDI+. Shapes derive from
 * DrawEntity, whose virtual methods for moving, rotating, scaling, mirroring, bounds and drawing
 * do nothing until a subclass overrides them. BaseDraw owns a list of shapes and fills it from a
 * pipe- and semicolon-separated text buffer (LoadDwg) or from an XML file (LoadXML), dividing
 * loaded coordinates by 10. It then calls calRect to join the shape bounds into m_bodyrect and
 * puts m_center in its middle. Moves and mirrors are passed on to each shape, while rotation and
 * scaling are kept as an angle in degrees and two factors that Draw applies as a transform around
 * m_center.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing.Drawing2D;
using System.Drawing;
using ScenseBase;
using System.Xml;
using System.IO;

namespace TorriRen
{
	/// <summary>
	/// Base for every shape. Its virtual members are empty, clone returns null and getRect returns
	/// an empty rectangle at the origin, so a subclass that skips an override ignores that
	/// operation.
	/// </summary>
	public class DrawEntity
	{
		private string m_name = "";
		public string Name
		{
			get
			{
				return this.m_name;
			}
			set
			{
				this.m_name = value;
			}
		}
		/// <summary>
		/// Returns the smallest rectangle holding both inputs, starting from inr1's edges and
		/// widening each side that inr2 passes. Example: (0,0,10,10) with (5,-2,10,4) gives left 0,
		/// top -2, right 15, bottom 10, so (0,-2,15,12).
		/// </summary>
		public static RectangleF tworectoOne(RectangleF inr1, RectangleF inr2)
		{
			float left = inr1.X;
			float right = inr1.Right;
			float top = inr1.Y;
			float bottom = inr1.Bottom;
			if (left > inr2.Left)
			{
				left = inr2.X;
			}
			if (top > inr2.Top)
			{
				top = inr2.Y;
			}
			if (right < inr2.Right)
			{
				right = inr2.Right;
			}
			if (bottom < inr2.Bottom)
			{
				bottom = inr2.Bottom;
			}
			return new RectangleF(left, top, right - left, bottom - top);
		}
		public virtual void getPointList(ref List<PointH> inpoints)
		{
		}
		public virtual void move(PointH cur)
		{
		}
		public virtual void rotate(PointH center, float angle)
		{
		}
		public virtual DrawEntity clone()
		{
			return null;
		}
		public virtual void scale(PointH center, float scalex, float scaley)
		{
		}
		public virtual void scale(PointH center, float fscale = 1f)
		{
		}
		public virtual void mirror(PointH center, Mirror_Type mirrortype = Mirror_Type.Vertical)
		{
		}
		/// <summary>
		/// Bounding box of the points: the first point seeds all four limits, and later ones only
		/// widen them. An empty list leaves every limit at zero and yields an empty rectangle at
		/// the origin. Example: (1,4) and (3,2) give (1,2,2,2).
		/// </summary>
		public static RectangleF check(List<PointH> inpoints)
		{
			float minX = 0f;
			float maxX = 0f;
			float minY = 0f;
			float maxY = 0f;
			bool isFirst = true;
			foreach (PointH point in inpoints)
			{
				if (isFirst)
				{
					minX = point.X;
					maxX = point.X;
					minY = point.Y;
					maxY = point.Y;
					isFirst = false;
				}
				else
				{
					if (minX > point.X)
					{
						minX = point.X;
					}
					if (maxX < point.X)
					{
						maxX = point.X;
					}
					if (minY > point.Y)
					{
						minY = point.Y;
					}
					if (maxY < point.Y)
					{
						maxY = point.Y;
					}
				}
			}
			return new RectangleF(minX, minY, maxX - minX, maxY - minY);
		}
		public virtual void draw(Graphics g)
		{
		}
		public virtual RectangleF getRect()
		{
			return new RectangleF(0f, 0f, 0f, 0f);
		}
	}
	/// <summary>
	/// Straight segment between Start and End. move, rotate and scale replace the two points with
	/// the results from cal, while mirror changes their coordinates in place.
	/// </summary>
	public class Line : DrawEntity
	{
		public int m_linewith = 1;
		public Color m_linecolor = Color.Black;
		private PointH m_start;
		private PointH m_end;
		public PointH Start
		{
			get
			{
				return this.m_start;
			}
			set
			{
				this.m_start = value;
			}
		}
		/// <summary>
		/// Start and End are cloned so the copy can be transformed without touching this line.
		/// </summary>
		public override DrawEntity clone()
		{
			return new Line
			{
				Name = this.Name,
				m_linewith = this.m_linewith,
				m_linecolor = this.m_linecolor,
				Start = this.Start.Clone(),
				End = this.End.Clone()
			};
		}
		public PointH End
		{
			get
			{
				return this.m_end;
			}
			set
			{
				this.m_end = value;
			}
		}
		public Line()
		{
			this.Name = "line";
		}
		/// <summary>
		/// The pen is built from the public width and colour fields, and the caller's Graphics is
		/// switched to high-quality smoothing, which stays set after return.
		/// </summary>
		public override void draw(Graphics g)
		{
			Pen pen = new Pen(this.m_linecolor, (float)this.m_linewith);
			g.SmoothingMode = SmoothingMode.HighQuality;
			g.DrawLine(pen, (PointF)this.Start, (PointF)this.End);
		}
		public override RectangleF getRect()
		{
			List<PointH> list = new List<PointH>();
			list.Add(this.Start);
			list.Add(this.End);
			return DrawEntity.check(list);
		}
		/// <summary>
		/// Adds the line's own point objects, not copies, so changing them through the list changes
		/// the line.
		/// </summary>
		public override void getPointList(ref List<PointH> inpoints)
		{
			inpoints.Add(this.Start);
			inpoints.Add(this.End);
		}
		public override void move(PointH cur)
		{
			this.m_start = cal.Translate(cur, this.m_start);
			this.m_end = cal.Translate(cur, this.m_end);
		}
		public override void rotate(PointH center, float angle)
		{
			this.m_start = cal.Angle(center, angle, this.m_start);
			this.m_end = cal.Angle(center, angle, this.m_end);
		}
		public override void scale(PointH center, float fscale = 1f)
		{
			this.m_start = cal.Scale(center, fscale, this.m_start);
			this.m_end = cal.Scale(center, fscale, this.m_end);
		}
		/// <summary>
		/// A vertical mirror reflects X across center.X as 2c - x, and the other mirror reflects Y
		/// the same way. Example: center.X 5 and a start X of 2 give 8.
		/// </summary>
		public override void mirror(PointH center, Mirror_Type mirrortype = Mirror_Type.Vertical)
		{
			if (mirrortype == Mirror_Type.Vertical)
			{
				this.m_start.X = 2f * center.X - this.m_start.X;
				this.m_end.X = 2f * center.X - this.m_end.X;
			}
			else
			{
				this.m_start.Y = 2f * center.Y - this.m_start.Y;
				this.m_end.Y = 2f * center.Y - this.m_end.Y;
			}
		}
	}
	/// <summary>
	/// Polyline through m_points in order. A Close value of 1 adds a segment from the last point
	/// back to the first, and any other value leaves it open.
	/// </summary>
	public class pline : DrawEntity
	{
		private int m_close = 0;
		private int m_linewith = 1;
		private Color m_linecolor = Color.Black;
		private List<PointH> m_points = new List<PointH>();
		public pline()
		{
			this.Name = "pline";
		}
		/// <summary>
		/// Points are cloned one by one so the copy owns its own list and point objects.
		/// </summary>
		public override DrawEntity clone()
		{
			pline pline = new pline();
			pline.Name = this.Name;
			pline.m_linewith = this.m_linewith;
			pline.m_linecolor = this.m_linecolor;
			pline.Close = this.Close;
			foreach (PointH current in this.m_points)
			{
				pline.points.Add(current.Clone());
			}
			return pline;
		}
		public int Close
		{
			get
			{
				return this.m_close;
			}
			set
			{
				this.m_close = value;
			}
		}
		/// <summary>
		/// Gives out the live list, so callers that add or change points change this polyline.
		/// </summary>
		public List<PointH> points
		{
			get
			{
				return this.m_points;
			}
			set
			{
				this.m_points = value;
			}
		}
		public List<PointH> getpoints()
		{
			return this.m_points;
		}
		public void addpoint(PointH point)
		{
			this.m_points.Add(point);
		}
		/// <summary>
		/// Draws Count - 1 segments between neighbouring points; with fewer than two points the
		/// loop draws nothing.
		/// </summary>
		public override void draw(Graphics g)
		{
			Pen pen = new Pen(this.m_linecolor, (float)this.m_linewith);
			for (int i = 0; i < this.m_points.Count - 1; i++)
			{
				g.DrawLine(pen, (PointF)this.m_points[i], (PointF)this.m_points[i + 1]);
			}
			if (this.Close == 1)
			{
				g.DrawLine(pen, (PointF)this.m_points[0], (PointF)this.m_points[this.m_points.Count - 1]);
			}
		}
		public override RectangleF getRect()
		{
			return DrawEntity.check(this.m_points);
		}
		public override void getPointList(ref List<PointH> inpoints)
		{
			inpoints.AddRange(this.m_points);
		}
		/// <summary>
		/// Each list slot is replaced with the translated point, unlike mirror, which edits the
		/// existing point objects.
		/// </summary>
		public override void move(PointH cur)
		{
			for (int i = 0; i < this.m_points.Count; i++)
			{
				PointH point = this.m_points[i];
				this.m_points[i] = cal.Translate(cur, point);
			}
		}
		public override void rotate(PointH center, float angle)
		{
			for (int i = 0; i < this.m_points.Count; i++)
			{
				PointH point = this.m_points[i];
				this.m_points[i] = cal.Angle(center, angle, point);
			}
		}
		public override void scale(PointH center, float fscale = 1f)
		{
			for (int i = 0; i < this.m_points.Count; i++)
			{
				PointH point = this.m_points[i];
				this.m_points[i] = cal.Scale(center, fscale, point);
			}
		}
		/// <summary>
		/// Edits the points in place, so any other holder of these point objects, such as a list
		/// filled by getPointList, sees the mirrored values.
		/// </summary>
		public override void mirror(PointH center, Mirror_Type mirrortype = Mirror_Type.Vertical)
		{
			List<PointH> list = this.getpoints();
			if (mirrortype == Mirror_Type.Vertical)
			{
				foreach (PointH current in list)
				{
					current.X = 2f * center.X - current.X;
				}
			}
			else
			{
				foreach (PointH current2 in list)
				{
					current2.Y = 2f * center.Y - current2.Y;
				}
			}
		}
	}
	/// <summary>
	/// Circle stored as a center and a radius. Move, rotate and mirror change only the center, and
	/// only scale changes the radius.
	/// </summary>
	public class circle : DrawEntity
	{
		public int m_linewith = 1;
		public Color m_linecolor = Color.Black;
		private PointH m_center;
		private float m_r;
		public circle()
		{
			this.Name = "circle";
		}
		public override DrawEntity clone()
		{
			return new circle
			{
				Name = this.Name,
				m_linewith = this.m_linewith,
				m_linecolor = this.m_linecolor,
				Center = this.Center.Clone(),
				R = this.R
			};
		}
		public PointH Center
		{
			get
			{
				return this.m_center;
			}
			set
			{
				this.m_center = value;
			}
		}
		public float R
		{
			get
			{
				return this.m_r;
			}
			set
			{
				this.m_r = value;
			}
		}
		public override void move(PointH cur)
		{
			this.m_center = cal.Translate(cur, this.m_center);
		}
		public override void rotate(PointH center, float angle)
		{
			this.m_center = cal.Angle(center, angle, this.m_center);
		}
		/// <summary>
		/// The radius is multiplied by the same factor as the center's distance from the pivot, so
		/// a factor of 2 doubles R.
		/// </summary>
		public override void scale(PointH center, float fscale = 1f)
		{
			this.m_center = cal.Scale(center, fscale, this.m_center);
			this.m_r *= fscale;
		}
		/// <summary>
		/// The ellipse is drawn in the square from getRect, which makes it a circle.
		/// </summary>
		public override void draw(Graphics g)
		{
			Pen pen = new Pen(this.m_linecolor, (float)this.m_linewith);
			g.DrawEllipse(pen, this.getRect());
		}
		/// <summary>
		/// Square of side 2R around the center. Example: center (5,5) and R 2 give (3,3,4,4).
		/// </summary>
		public override RectangleF getRect()
		{
			return new RectangleF(this.m_center.X - this.m_r, this.m_center.Y - this.m_r, 2f * this.m_r, 2f * this.m_r);
		}
		/// <summary>
		/// Only the center is reported, not any points on the rim.
		/// </summary>
		public override void getPointList(ref List<PointH> inpoints)
		{
			inpoints.Add(this.m_center);
		}
		public override void mirror(PointH center, Mirror_Type mirrortype = Mirror_Type.Vertical)
		{
			if (mirrortype == Mirror_Type.Vertical)
			{
				this.m_center.X = 2f * center.X - this.m_center.X;
				return;
			}
			this.m_center.Y = 2f * center.Y - this.m_center.Y;
		}
	}
	/// <summary>
	/// Arc given by a center, a radius and start and end angles in radians. m_startPt and m_endPt
	/// hold the end points, and temprect holds the square last used for drawing.
	/// </summary>
	public class Arc : DrawEntity
	{
		public int m_linewith = 1;
		public Color m_linecolor = Color.Black;
		private PointH m_center;
		public PointH m_startPt;
		public PointH m_endPt;
		public RectangleF temprect;
		private float m_r;
		private float m_startAngle = 0f;
		private float m_EndAngle = 0f;
		/// <summary>
		/// Holds the last angle passed to rotate.
		/// </summary>
		public float m_angle = 0f;
		public Arc()
		{
			this.Name = "arc";
		}
		public override DrawEntity clone()
		{
			return new Arc
			{
				Name = this.Name,
				m_linewith = this.m_linewith,
				m_linecolor = this.m_linecolor,
				Center = this.Center.Clone(),
				m_startPt = this.m_startPt.Clone(),
				m_endPt = this.m_endPt.Clone(),
				temprect = this.temprect,
				StartAngle = this.StartAngle,
				EndAngle = this.EndAngle,
				R = this.R,
				m_angle = this.m_angle
			};
		}
		public PointH Center
		{
			get
			{
				return this.m_center;
			}
			set
			{
				this.m_center = value;
			}
		}
		public float R
		{
			get
			{
				return this.m_r;
			}
			set
			{
				this.m_r = value;
			}
		}
		public float StartAngle
		{
			get
			{
				return this.m_startAngle;
			}
			set
			{
				this.m_startAngle = value;
			}
		}
		public float EndAngle
		{
			get
			{
				return this.m_EndAngle;
			}
			set
			{
				this.m_EndAngle = value;
			}
		}
		/// <summary>
		/// The radius here is the distance from m_startPt to the center, so m_startPt must be set
		/// first, by getRect or move. Angles are converted from radians to degrees, and the sweep
		/// is end minus start. Example: a start of 0 and an end of π/2 draw from 0° with a 90°
		/// sweep.
		/// </summary>
		public override void draw(Graphics g)
		{
			Pen pen = new Pen(this.m_linecolor, (float)this.m_linewith);
			float radius = CalTool.GetLineLength(this.m_startPt, this.m_center);
			float x = this.m_center.X - radius;
			float y = this.m_center.Y - radius;
			float width = 2f * radius;
			float height = 2f * radius;
			this.temprect = new RectangleF(x, y, width, height);
			float startDegrees = this.m_startAngle * 180f / 3.14159274f;
			float endDegrees = this.m_EndAngle * 180f / 3.14159274f;
			g.DrawArc(pen, this.temprect, startDegrees, endDegrees - startDegrees);
		}
		/// <summary>
		/// Recomputes both end points from the center, R and the angles and stores them, then
		/// returns the box spanned by those two points alone. Example: center (0,0), R 10 and
		/// angles 0 and π/2 give ends (10,0) and (0,10) and the box (0,0,10,10).
		/// </summary>
		public override RectangleF getRect()
		{
			PointH pointH = new PointH(this.m_center.X + this.m_r * (float)Math.Cos(this.m_startAngle), this.m_center.Y + this.m_r * (float)Math.Sin(this.m_startAngle));
			PointH pointH2 = new PointH(this.m_center.X + this.m_r * (float)Math.Cos(this.m_EndAngle), this.m_center.Y + this.m_r * (float)Math.Sin(this.m_EndAngle));
			this.m_startPt = pointH;
			this.m_endPt = pointH2;
			float left = (pointH.X > pointH2.X) ? pointH2.X : pointH.X;
			float bottom = (pointH.Y > pointH2.Y) ? pointH.Y : pointH2.Y;
			float width = Math.Abs(pointH.X - pointH2.X);
			float height = Math.Abs(pointH.Y - pointH2.Y);
			return new RectangleF(left, bottom - height, width, height);
		}
		public override void getPointList(ref List<PointH> inpoints)
		{
			inpoints.Add(this.m_center);
		}
		/// <summary>
		/// The end points are first rebuilt from the current angles so they match the center, then
		/// all three are translated by the same offset.
		/// </summary>
		public override void move(PointH cur)
		{
			this.m_startPt = new PointH(this.m_center.X + this.m_r * (float)Math.Cos(this.m_startAngle), this.m_center.Y + this.m_r * (float)Math.Sin(this.m_startAngle));
			this.m_endPt = new PointH(this.m_center.X + this.m_r * (float)Math.Cos(this.m_EndAngle), this.m_center.Y + this.m_r * (float)Math.Sin(this.m_EndAngle));
			this.m_center = cal.Translate(cur, this.m_center);
			this.m_startPt = cal.Translate(cur, this.m_startPt);
			this.m_endPt = cal.Translate(cur, this.m_endPt);
		}
		/// <summary>
		/// Turning the center and end points about the pivot also turns the arc's direction, so
		/// both angles gain the same amount and the sweep stays the same.
		/// </summary>
		public override void rotate(PointH center, float angle)
		{
			this.m_angle = angle;
			this.m_center = cal.Angle(center, angle, this.m_center);
			this.m_startPt = cal.Angle(center, angle, this.m_startPt);
			this.m_endPt = cal.Angle(center, angle, this.m_endPt);
			this.m_startAngle += angle;
			this.m_EndAngle += angle;
		}
		public override void scale(PointH center, float fscale = 1f)
		{
			this.m_center = cal.Scale(center, fscale, this.m_center);
			this.m_startPt = cal.Scale(center, fscale, this.m_startPt);
			this.m_endPt = cal.Scale(center, fscale, this.m_endPt);
			this.m_r *= fscale;
		}
		/// <summary>
		/// The center and end points use both factors, while the radius follows scalex only.
		/// </summary>
		public override void scale(PointH center, float scalex = 1f, float scaley = 1f)
		{
			this.m_center = cal.Scale(center, scalex, scaley, this.m_center);
			this.m_startPt = cal.Scale(center, scalex, scaley, this.m_startPt);
			this.m_endPt = cal.Scale(center, scalex, scaley, this.m_endPt);
			this.m_r *= scalex;
		}
		/// <summary>
		/// A vertical mirror maps each angle a to π - a, and the other mirror maps it to -a.
		/// Example: a start of 0 becomes π after a vertical mirror and stays 0 after the other.
		/// </summary>
		public override void mirror(PointH center, Mirror_Type mirrortype = Mirror_Type.Vertical)
		{
			if (mirrortype == Mirror_Type.Vertical)
			{
				this.m_center.X = 2f * center.X - this.m_center.X;
				this.m_startPt.X = 2f * center.X - this.m_startPt.X;
				this.m_endPt.X = 2f * center.X - this.m_endPt.X;
				this.m_startAngle = 3.14159274f - this.m_startAngle;
				this.m_EndAngle = 3.14159274f - this.m_EndAngle;
				return;
			}
			this.m_center.Y = 2f * center.Y - this.m_center.Y;
			this.m_startPt.Y = 2f * center.Y - this.m_startPt.Y;
			this.m_endPt.Y = 2f * center.Y - this.m_endPt.Y;
			this.m_startAngle = -this.m_startAngle;
			this.m_EndAngle = -this.m_EndAngle;
		}
	}
	/// <summary>
	/// A whole drawing: the shapes, their joined bounds in m_bodyrect, a center, the drawing angle
	/// in degrees and the X and Y scale factors.
	/// </summary>
	public class BaseDraw
	{
		private int m_linewith = 1;
		private Color m_linecolor = Color.Black;
		private List<DrawEntity> m_objes = new List<DrawEntity>();
		public RectangleF m_bodyrect = default(RectangleF);
		private PointH m_center = new PointH();
		/// <summary>
		/// Cached list of all shape points, rebuilt by getpoints and calRect.
		/// </summary>
		private List<PointH> m_points = new List<PointH>();
		public float m_scaleX = 1f;
		public float m_scaleY = 1f;
		public float m_angle = 0f;
		public PointH VALLELIA_Center = new PointH();
		public string XML_WHL = "";
		/// <summary>
		/// Deep copy: each shape is copied through its own clone, then the point cache is rebuilt
		/// from the copies.
		/// </summary>
		public BaseDraw clone()
		{
			BaseDraw baseDraw = new BaseDraw();
			baseDraw.Linewith = this.Linewith;
			baseDraw.LineColor = this.LineColor;
			// m_bodyrect is passed in directly, and the BodyRect setter stores it as is, so the
			// copy gets the unscaled rectangle.
			baseDraw.BodyRect = this.m_bodyrect;
			baseDraw.Center = this.Center.Clone();
			baseDraw.m_scaleX = this.m_scaleX;
			baseDraw.m_scaleY = this.m_scaleY;
			baseDraw.m_angle = this.m_angle;
			foreach (DrawEntity current in this.m_objes)
			{
				baseDraw.Objects.Add(current.clone());
			}
			baseDraw.getpoints();
			return baseDraw;
		}
		public List<DrawEntity> Objects
		{
			get
			{
				return this.m_objes;
			}
		}
		public Color LineColor
		{
			get
			{
				return this.m_linecolor;
			}
			set
			{
				this.m_linecolor = value;
			}
		}
		public int Linewith
		{
			get
			{
				return this.m_linewith;
			}
			set
			{
				this.m_linewith = value;
			}
		}
		public RectangleF DwgBodyRect
		{
			get
			{
				return this.m_bodyrect;
			}
		}
		/// <summary>
		/// The getter returns the stored size multiplied by the scale factors and centred on
		/// m_center; the stored position is not used. Example: size 20x10, scales 2 and 1 and
		/// center (50,50) give (30,45,40,10).
		/// </summary>
		public RectangleF BodyRect
		{
			get
			{
				PointH pointH = new PointH(this.m_center.X - this.m_bodyrect.Width / 2f * this.m_scaleX, this.m_center.Y - this.m_bodyrect.Height / 2f * this.m_scaleY);
				return new RectangleF(pointH.X, pointH.Y, this.m_bodyrect.Width * this.m_scaleX, this.m_bodyrect.Height * this.m_scaleY);
			}
			set
			{
				this.m_bodyrect = value;
			}
		}
		public PointH Center
		{
			get
			{
				return this.m_center;
			}
			set
			{
				this.m_center = value;
			}
		}
		public List<DrawEntity> getObjs()
		{
			return this.m_objes;
		}
		/// <summary>
		/// In GDI+ the last transform call applies first, so each point is shifted by -center,
		/// scaled, rotated by m_angle degrees and shifted back, which turns and scales the drawing
		/// about m_center. The saved state is restored afterwards so the caller's transform is
		/// kept.
		/// </summary>
		public void Draw(Graphics g)
		{
			GraphicsState gstate = g.Save();
			g.TranslateTransform(this.m_center.X, this.m_center.Y);
			g.RotateTransform(m_angle);
			g.ScaleTransform(m_scaleX, m_scaleY);
			g.TranslateTransform(-this.m_center.X, -this.m_center.Y);
			foreach (DrawEntity drawarc in this.m_objes)
			{
				drawarc.draw(g);
			}
			g.ResetTransform();
			g.Restore(gstate);
		}
		/// <summary>
		/// Sets the scale factors so that the stored body size becomes W by H, then shifts the
		/// center and every shape by the offset to the new center and returns that offset. Example:
		/// a 20x10 body with W 40 and H 10 gives scales 2 and 1. A zero-size body makes the float
		/// division give infinity or NaN.
		/// </summary>
		public PointH VALLELIA_SetetBodyRect(float W, float H, PointH center)
		{
			this.m_scaleX = W / this.m_bodyrect.Width;
			this.m_scaleY = H / this.m_bodyrect.Height;
			float dx = center.X - this.m_center.X;
			float dy = center.Y - this.m_center.Y;
			// The sum equals center apart from rounding, so the new center is the requested point.
			this.Center = new PointH(this.m_center.X + dx, this.m_center.Y + dy);
			foreach (DrawEntity current in this.m_objes)
			{
				current.move(new PointH(dx, dy));
			}
			return new PointH(dx, dy);
		}
		public void getpoints()
		{
			this.m_points.Clear();
			this.getpoints(ref this.m_points);
		}
		/// <summary>
		/// Appends each shape's points to the given list without clearing it first.
		/// </summary>
		public void getpoints(ref List<PointH> inpoints)
		{
			foreach (DrawEntity current in this.m_objes)
			{
				current.getPointList(ref inpoints);
			}
		}
		/// <summary>
		/// The shapes and the center move by cur minus center, while the stored body rectangle is
		/// placed around cur using the scaled width and height from BodyRect.
		/// </summary>
		public void move(PointH center, PointH cur)
		{
			PointH inP = new PointH(cur.X - center.X, cur.Y - center.Y);
			this.Center = cal.Translate(inP, this.m_center);
			this.m_bodyrect.X = cur.X - this.BodyRect.Width / 2f;
			this.m_bodyrect.Y = cur.Y - this.BodyRect.Height / 2f;
			foreach (DrawEntity current in this.m_objes)
			{
				current.move(inP);
			}
		}
		/// <summary>
		/// The offset must be taken before Center is replaced, because it is measured from the old
		/// center.
		/// </summary>
		public void move(PointH cur)
		{
			PointH inP = new PointH(cur.X - this.Center.X, cur.Y - this.Center.Y);
			this.Center = cur;
			this.m_bodyrect.X = cur.X - this.BodyRect.Width / 2f;
			this.m_bodyrect.Y = cur.Y - this.BodyRect.Height / 2f;
			foreach (DrawEntity current in this.m_objes)
			{
				current.move(inP);
			}
		}
		/// <summary>
		/// Shifts the body rectangle, the center and every shape by NetPT minus OlePT, and returns
		/// that offset. Example: moving from (10,10) to (15,8) shifts everything by (5,-2).
		/// </summary>
		public PointH VALLELIA_Move(PointH NetPT, PointH OlePT)
		{
			float dx = NetPT.X - OlePT.X;
			float dy = NetPT.Y - OlePT.Y;
			this.m_bodyrect.Location = new PointF(this.m_bodyrect.Location.X + dx, this.m_bodyrect.Location.Y + dy);
			this.Center = new PointH(this.m_center.X + dx, this.m_center.Y + dy);
			foreach (DrawEntity current in this.m_objes)
			{
				current.move(new PointH(dx, dy));
			}
			return new PointH(dx, dy);
		}
		/// <summary>
		/// Takes radians and stores degrees, the unit Draw passes to RotateTransform; π/2 becomes
		/// 90.
		/// </summary>
		public void angle(float angle)
		{
			this.m_angle = angle * 180f / 3.14159274f;
		}
		/// <summary>
		/// The center is rotated around the given point and the body is moved there. The drawing
		/// angle is turned by the angle between the old and new center directions, with the sign
		/// copied from the input, because that angle measure gives no direction.
		/// </summary>
		public void angle(PointH center, float angle)
		{
			PointH p = this.m_center.Clone();
			PointH pointH = cal.Angle(center, angle, this.m_center.Clone());
			float f2 = CalTool.Get2LineAngle(center, p, center.Clone(), pointH);
			if (angle < 0f)
			{
				f2 = -f2;
			}
			this.move(pointH);
			this.m_angle += f2 * 180f / 3.14159274f;
		}
		/// <summary>
		/// Multiplies the current factors, so calling Scale(2,2) twice leaves both at 4. setScale
		/// replaces them instead.
		/// </summary>
		public void Scale(float fscaleX, float fscaleY)
		{
			this.m_scaleX *= fscaleX;
			this.m_scaleY *= fscaleY;
		}
		public void setScale(float fscaleX, float fscaleY)
		{
			this.m_scaleX = fscaleX;
			this.m_scaleY = fscaleY;
		}
		/// <summary>
		/// Converts the stored degrees back to radians for callers, the inverse of setAngle.
		/// </summary>
		public float getAngle()
		{
			return this.m_angle * 3.14159274f / 180f;
		}
		public void setAngle(float angle)
		{
			angle = angle * 180f / 3.14159274f;
			this.m_angle = angle;
		}
		/// <summary>
		/// Factors of zero or below are ignored, so this call cannot collapse or flip the drawing.
		/// </summary>
		public void Scale(float fscale)
		{
			if (fscale <= 0.0)
			{
				return;
			}
			this.Scale(fscale, fscale);
		}
		/// <summary>
		/// Each shape is mirrored about the point first, then the body rectangle is placed around
		/// the center again.
		/// </summary>
		public void mirror(PointH center, Mirror_Type mirrortype = Mirror_Type.Vertical)
		{
			foreach (DrawEntity current in this.m_objes)
			{
				current.mirror(center, mirrortype);
			}
			cal.mirror(center, this.m_center, mirrortype);
			this.m_bodyrect.X = this.m_center.X - this.BodyRect.Width / 2f;
			this.m_bodyrect.Y = this.m_center.Y - this.BodyRect.Height / 2f;
			// A vertical mirror negates the angle.
			if (mirrortype == Mirror_Type.Vertical)
			{
				this.m_angle = -this.m_angle;
				return;
			}
			// m_angle holds degrees, so the other mirror gives 180 minus the angle.
			this.m_angle = 180f - this.m_angle;
		}
		/// <summary>
		/// Turns one command into a shape and appends it. Fields are split on ';', the first names
		/// the type, and coordinates are "x,y" pairs divided by 10. Forms: pline;close;x,y;...,
		/// line;x,y;x,y, circle;x,y;r and arc;x,y;r;start;end. Example: "line;0,0;100,50" gives a
		/// segment from (0,0) to (10,5). Unknown types add nothing, and a malformed number makes
		/// float.Parse or int.Parse throw.
		/// </summary>
		private void genCommand(string strcommand)
		{
			string[] fields = strcommand.Split(new char[]
			{
				';'
			});
			if (fields == null)
			{
				return;
			}
			DrawEntity dwg = null;
			// Every coordinate and radius is divided by this, while arc angles are kept as given.
			float scale = 10f;
			if (fields[0] == "pline")
			{
				pline pline = new pline();
				int close = int.Parse(fields[1]);
				pline.Close = close;
				for (int i = 2; i < fields.Length; i++)
				{
					string[] point = fields[i].Split(new char[]
					{
						','
					});
					PointH item = new PointH(float.Parse(point[0]) / scale, float.Parse(point[1]) / scale);
					pline.addpoint(item);
				}
				dwg = pline;
			}
			else
			{
				if (fields[0] == "line")
				{
					Line line = new Line();
					string[] startPoint = fields[1].Split(new char[]
					{
						','
					});
					string[] endPoint = fields[2].Split(new char[]
					{
						','
					});
					PointH start = new PointH(float.Parse(startPoint[0]) / scale, float.Parse(startPoint[1]) / scale);
					PointH end = new PointH(float.Parse(endPoint[0]) / scale, float.Parse(endPoint[1]) / scale);
					line.Start = start;
					line.End = end;
					dwg = line;
				}
				else
				{
					if (fields[0] == "circle")
					{
						string[] point = fields[1].Split(new char[]
						{
							','
						});
						PointH center = new PointH(float.Parse(point[0]) / scale, float.Parse(point[1]) / scale);
						float radius = float.Parse(fields[2]) / scale;
						circle circle = new circle();
						circle.Center = center;
						circle.R = radius;
						dwg = circle;
					}
					else
					{
						if (fields[0] == "arc")
						{
							string[] point = fields[1].Split(new char[]
							{
								','
							});
							PointH center2 = new PointH(float.Parse(point[0]) / scale, float.Parse(point[1]) / scale);
							float radius = float.Parse(fields[2]) / scale;
							float startAngle = float.Parse(fields[3]);
							float endAngle = float.Parse(fields[4]);
							Arc arc = new Arc();
							arc.Center = center2;
							arc.R = radius;
							arc.StartAngle = startAngle;
							arc.EndAngle = endAngle;
							dwg = arc;
						}
					}
				}
			}
			if (dwg != null)
			{
				this.m_objes.Add(dwg);
				return;
			}
		}
		/// <summary>
		/// Joins every shape's getRect into m_bodyrect. The first shape replaces the old value, and
		/// with no shapes the old rectangle stays. The point cache is then rebuilt.
		/// </summary>
		public void calRect()
		{
			bool isFirst = true;
			foreach (DrawEntity current in this.m_objes)
			{
				RectangleF tempr = current.getRect();
				if (isFirst)
				{
					this.m_bodyrect = tempr;
					isFirst = false;
				}
				else
				{
					this.m_bodyrect = DrawEntity.tworectoOne(this.m_bodyrect, tempr);
				}
			}
			this.m_points = new List<PointH>();
			this.getpoints(ref this.m_points);
		}
		/// <summary>
		/// Fills a 7000-byte buffer through cal.get_dwgdata, and a zero result means failure. The
		/// text is decoded as UTF-8 and split on '|' into commands, and empty ones are skipped.
		/// Shapes are appended to the existing list, and the center is put in the middle of the new
		/// bounds.
		/// </summary>
		public bool LoadDwg(string strdwgpath)
		{
			string text = "";
			byte[] buffer = new byte[7000];
			if (cal.get_dwgdata(strdwgpath, buffer) == 0L)
			{
				return false;
			}
			Encoding uTF = Encoding.UTF8;
			text = uTF.GetString(buffer);
			string[] commands = text.Split(new char[]
			{
				'|'
			});
			if (commands == null || commands.Length == 0)
			{
				return false;
			}
			for (int i = 0; i < commands.Length; i++)
			{
				string command = commands[i];
				if (command != "")
				{
					this.genCommand(command);
				}
			}
			this.calRect();
			this.m_center.X = this.m_bodyrect.X + this.m_bodyrect.Width / 2f;
			this.m_center.Y = this.m_bodyrect.Y + this.m_bodyrect.Height / 2f;
			return true;
		}
		/// <summary>
		/// Returns false if the file is missing or its path doesn't contain "xml". Shapes come from
		/// each "shape" child of the "cxshapes" root, chosen by the type attribute, and coordinates
		/// and radii are divided by 10. A missing root adds no shapes but still returns true.
		/// </summary>
		public bool LoadXML(string strpath)
		{
			if (!File.Exists(strpath))
			{
				return false;
			}
			if (!strpath.Contains("xml"))
			{
				return false;
			}
			XmlDocument xmlDocument = new XmlDocument();
			// With no resolver set, loading the document does not fetch external resources.
			xmlDocument.XmlResolver = null;
			xmlDocument.Load(strpath);
			XmlElement xmlElement = (XmlElement)xmlDocument.SelectSingleNode("cxshapes");
			if (xmlElement != null)
			{
				XmlNodeList xmlNodeList = xmlElement.SelectNodes("shape");
				foreach (XmlElement xmlElement2 in xmlNodeList)
				{
					DrawEntity dwg = null;
					float scale = 10f;
					string attribute = xmlElement2.GetAttribute("type");
					// Polyline points come from the pos attribute of each vertex. Close is not
					// read, so polylines loaded from XML stay open.
					if ("pline" == attribute)
					{
						pline pline = new pline();
						XmlNodeList xmlNodeList2 = xmlElement2.SelectNodes("vertex");
						foreach (XmlElement xmlElement3 in xmlNodeList2)
						{
							string pos = xmlElement3.GetAttribute("pos");
							string[] array = pos.Split(new char[]
							{
								','
							});
							PointH item = new PointH(float.Parse(array[0]) / scale, float.Parse(array[1]) / scale);
							pline.addpoint(item);
						}
						dwg = pline;
					}
					else
					{
						if ("line" == attribute)
						{
							Line line = new Line();
							// A line uses only the first two vertex elements.
							XmlNodeList xmlNodeList2 = xmlElement2.SelectNodes("vertex");
							string[] array = ((XmlElement)xmlNodeList2[0]).GetAttribute("pos").Split(new char[]
							{
								','
							});
							string[] array2 = ((XmlElement)xmlNodeList2[1]).GetAttribute("pos").Split(new char[]
							{
								','
							});
							PointH start = new PointH(float.Parse(array[0]) / scale, float.Parse(array[1]) / scale);
							PointH end = new PointH(float.Parse(array2[0]) / scale, float.Parse(array2[1]) / scale);
							line.Start = start;
							line.End = end;
							dwg = line;
						}
						else
						{
							if (attribute == "circle")
							{
								string[] array = xmlElement2.GetAttribute("center").Split(new char[]
								{
									','
								});
								PointH center = new PointH(float.Parse(array[0]) / scale, float.Parse(array[1]) / scale);
								float radius = float.Parse(xmlElement2.GetAttribute("radius")) / scale;
								circle circle = new circle();
								circle.Center = center;
								circle.R = radius;
								dwg = circle;
							}
							else
							{
								if (attribute == "arc")
								{
									string[] array = xmlElement2.GetAttribute("center").Split(new char[]
									{
										','
									});
									PointH center2 = new PointH(float.Parse(array[0]) / scale, float.Parse(array[1]) / scale);
									float radius = float.Parse(xmlElement2.GetAttribute("radius")) / scale;
									// Angles come from startangle and endangle without scaling.
									float startAngle = float.Parse(xmlElement2.GetAttribute("startangle"));
									float endAngle = float.Parse(xmlElement2.GetAttribute("endangle"));
									Arc arc = new Arc();
									arc.Center = center2;
									arc.R = radius;
									arc.StartAngle = startAngle;
									arc.EndAngle = endAngle;
									dwg = arc;
								}
							}
						}
					}
					if (dwg != null)
					{
						this.m_objes.Add(dwg);
					}
				}
			}
			string width = (xmlElement != null) ? xmlElement.GetAttribute("width") : "";
			string length = (xmlElement != null) ? xmlElement.GetAttribute("length") : "";
			string height = (xmlElement != null) ? xmlElement.GetAttribute("height") : "";
			// XML_WHL builds "length*width*height", adding width only after length, and height
			// only after both. Example: length 100, width 50 and no height give "100*50*".
			this.XML_WHL = "";
			if (length != "")
			{
				this.XML_WHL = this.XML_WHL + length + "*";
				if (width != "")
				{
					this.XML_WHL = this.XML_WHL + width + "*";
					if (height != "")
					{
						this.XML_WHL += height;
					}
				}
			}
			// Bounds and center are recomputed over all shapes, including any loaded earlier.
			this.calRect();
			this.m_center.X = this.m_bodyrect.X + this.m_bodyrect.Width / 2f;
			this.m_center.Y = this.m_bodyrect.Y + this.m_bodyrect.Height / 2f;
			return true;
		}
	}
}
