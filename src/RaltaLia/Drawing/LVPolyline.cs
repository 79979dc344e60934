using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace RaltaLia.Drawing
{
	/// <summary>
	/// A line of one or more segments of a diagram; the connections are polylines.
	/// </summary>
	public class LVPolyline : LVVectorObject
	{
		/// <param name="points">The vertices, in order.</param>
		public LVPolyline(PointF[] points)
			: base(points)
		{
		}

		/// <summary>
		/// The caption stands above the line.
		/// </summary>
		protected override RectangleF LabelBounds
		{
			get
			{
				RectangleF bounds = Bounds;
				float height = Math.Max(bounds.Height, bounds.Width * 0.3f);
				return new RectangleF(bounds.X, bounds.Bottom - height, bounds.Width, height);
			}
		}

		/// <summary>
		/// A point hits the line when it lies within the tolerance of one of its segments.
		/// </summary>
		public override bool HitTest(PointF point, float tolerance)
		{
			PointF[] points = Points;
			for (int i = 0; i + 1 < points.Length; i++)
			{
				if (DistanceToSegment(point, points[i], points[i + 1]) <= tolerance)
				{
					return true;
				}
			}
			return false;
		}

		private static float DistanceToSegment(PointF p, PointF a, PointF b)
		{
			float dx = b.X - a.X;
			float dy = b.Y - a.Y;
			float lengthSquared = dx * dx + dy * dy;
			float t = lengthSquared == 0 ? 0 : ((p.X - a.X) * dx + (p.Y - a.Y) * dy) / lengthSquared;
			t = Math.Max(0, Math.Min(1, t));
			float x = a.X + t * dx - p.X;
			float y = a.Y + t * dy - p.Y;
			return (float)Math.Sqrt(x * x + y * y);
		}

		protected override void DrawShape(Graphics g, Matrix toScreen)
		{
			if (Points.Length < 2)
			{
				return;
			}
			using (Pen pen = new Pen(BorderColor, 2f))
			{
				g.DrawLines(pen, ToScreen(Points, toScreen));
			}
		}
	}
}
