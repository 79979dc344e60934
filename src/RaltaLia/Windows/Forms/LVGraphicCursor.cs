using System;
using System.Drawing;

namespace RaltaLia.Windows.Forms
{
	/// <summary>
	/// A cursor line across the plot at Position on its axis: a vertical line for a position on
	/// a horizontal axis, a horizontal line for one on a vertical axis, with small triangles at
	/// both ends when DrawTriangles is set.
	/// </summary>
	public class LVGraphicCursor : LVGraphicDrawable
	{
		/// <summary>
		/// Direction of the cursor line.
		/// </summary>
		public enum CursorOrientation
		{
			Horizontal = 0,
			HORIZONTAL = 0,
			Vertical = 1,
			VERTICAL = 1
		}

		#region Member variables
		protected const int END_TRIANGLE_SIZE = 4;
		protected LVGraphicAxis mAxis;
		protected float mPosition;
		protected CursorOrientation mOrientation = CursorOrientation.Vertical;
		protected bool mDrawTriangles = true;
		#endregion

		/// <summary>
		/// Axis the position is read on.
		/// </summary>
		public LVGraphicAxis Axis
		{
			get
			{
				return mAxis;
			}
			set
			{
				mAxis = value;
			}
		}

		/// <summary>
		/// Value on the axis the cursor marks.
		/// </summary>
		public float Position
		{
			get
			{
				return mPosition;
			}
			set
			{
				mPosition = value;
			}
		}

		public CursorOrientation Orientation
		{
			get
			{
				return mOrientation;
			}
			set
			{
				mOrientation = value;
			}
		}

		public bool DrawTriangles
		{
			get
			{
				return mDrawTriangles;
			}
			set
			{
				mDrawTriangles = value;
			}
		}

		/// <summary>
		/// Width of the line in pixels.
		/// </summary>
		public float CursorWidth
		{
			get
			{
				return mPen.Width;
			}
			set
			{
				lock (mPen)
				{
					mPen.Width = value;
				}
			}
		}

		public override void Draw(Graphics g)
		{
			DrawCursorLine(g, mOrientation == CursorOrientation.Vertical);
		}

		/// <summary>
		/// A press within 2 pixels of the line is on the cursor.
		/// </summary>
		protected internal override bool IsUnder(int x, int y)
		{
			int pixel = mAxis.GetImgDataFromAxisData(mPosition);
			if (mOrientation == CursorOrientation.Vertical)
			{
				return Math.Abs(x - pixel) <= 2 && y >= mPlot.Top && y < mPlot.Bottom;
			}
			return Math.Abs(y - pixel) <= 2 && x >= mPlot.Left && x < mPlot.Right;
		}

		/// <summary>
		/// Draws the line across the plot at the position, vertical or horizontal.
		/// </summary>
		protected void DrawCursorLine(Graphics g, bool vertical)
		{
			int pixel = mAxis.GetImgDataFromAxisData(mPosition);
			int right = mPlot.Right - 1;
			int bottom = mPlot.Bottom - 1;
			int size = END_TRIANGLE_SIZE;
			lock (mPen)
			{
				if (vertical)
				{
					g.DrawLine(mPen, pixel, mPlot.Top, pixel, bottom);
				}
				else
				{
					g.DrawLine(mPen, mPlot.Left, pixel, right, pixel);
				}
				if (!mDrawTriangles)
				{
					return;
				}
				using (SolidBrush brush = new SolidBrush(mPen.Color))
				{
					if (vertical)
					{
						g.FillPolygon(brush, new Point[] { new Point(pixel - size, mPlot.Top), new Point(pixel + size, mPlot.Top), new Point(pixel, mPlot.Top + size) });
						g.FillPolygon(brush, new Point[] { new Point(pixel - size, bottom), new Point(pixel + size, bottom), new Point(pixel, bottom - size) });
					}
					else
					{
						g.FillPolygon(brush, new Point[] { new Point(mPlot.Left, pixel - size), new Point(mPlot.Left, pixel + size), new Point(mPlot.Left + size, pixel) });
						g.FillPolygon(brush, new Point[] { new Point(right, pixel - size), new Point(right, pixel + size), new Point(right - size, pixel) });
					}
				}
			}
		}
	}
}
