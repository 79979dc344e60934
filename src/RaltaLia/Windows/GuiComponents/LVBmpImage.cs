using System.Drawing;
using System.Drawing.Drawing2D;
using RaltaLia.Drawing;

namespace RaltaLia.Windows.GuiComponents
{
	/// <summary>
	/// A picture placed in a rectangle of a diagram, such as a logo.
	/// </summary>
	public class LVBmpImage : LVVectorObject
	{
		private Bitmap mBitmap;

		public LVBmpImage(RectangleF rect, Bitmap bitmap)
			: base(new PointF[] { rect.Location, new PointF(rect.Right, rect.Bottom) })
		{
			mBitmap = bitmap;
		}

		protected override void DrawShape(Graphics g, Matrix toScreen)
		{
			if (mBitmap != null)
			{
				g.DrawImage(mBitmap, ToScreen(Bounds, toScreen));
			}
		}
	}
}
