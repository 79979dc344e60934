using System.Drawing;
using System.Drawing.Drawing2D;

namespace RaltaLia.Drawing
{
	/// <summary>
	/// An ellipse (a circle when its rectangle is square) of a diagram.
	/// </summary>
	public class LVEllipse : LVVectorObject
	{
		/// <param name="rect">The rectangle the ellipse is inscribed in.</param>
		public LVEllipse(RectangleF rect)
			: base(new PointF[] { rect.Location, new PointF(rect.Right, rect.Bottom) })
		{
		}

		/// <summary>
		/// A point hits the ellipse when it lies inside the ellipse grown by the tolerance.
		/// </summary>
		public override bool HitTest(PointF point, float tolerance)
		{
			RectangleF rect = Bounds;
			float rx = rect.Width / 2 + tolerance;
			float ry = rect.Height / 2 + tolerance;
			float dx = (point.X - (rect.X + rect.Width / 2)) / rx;
			float dy = (point.Y - (rect.Y + rect.Height / 2)) / ry;
			return dx * dx + dy * dy <= 1f;
		}

		protected override void DrawShape(Graphics g, Matrix toScreen)
		{
			RectangleF screen = ToScreen(Bounds, toScreen);
			if (!FillColor.IsEmpty)
			{
				using (SolidBrush brush = new SolidBrush(FillColor))
				{
					g.FillEllipse(brush, screen);
				}
			}
			using (Pen pen = new Pen(BorderColor))
			{
				g.DrawEllipse(pen, screen);
			}
		}
	}
}
