using System.Drawing;
using System.Drawing.Drawing2D;

namespace RaltaLia.Drawing
{
	/// <summary>
	/// A rectangle of a diagram; the blocks and buttons of the diagrams are rectangles.
	/// </summary>
	public class LVRectangle : LVVectorObject
	{
		public LVRectangle(RectangleF rect)
			: base(new PointF[] { rect.Location, new PointF(rect.Right, rect.Bottom) })
		{
		}

		protected override void DrawShape(Graphics g, Matrix toScreen)
		{
			RectangleF screen = ToScreen(Bounds, toScreen);
			if (!FillColor.IsEmpty)
			{
				using (SolidBrush brush = new SolidBrush(FillColor))
				{
					g.FillRectangle(brush, screen);
				}
			}
			using (Pen pen = new Pen(BorderColor))
			{
				g.DrawRectangle(pen, screen.X, screen.Y, screen.Width, screen.Height);
			}
		}
	}
}
