using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace RaltaLia.Windows.Forms
{
	/// <summary>
	/// A grid over the window of its place: VerticalDivisionNb columns and HorizontalDivisionNb
	/// rows (below a first row FirstDivisionHeight pixels high when that is set), its division
	/// lines dotted in the item colour over the background colour, framed in the border colour.
	/// </summary>
	public class LVGraphicGrid : LVGraphicDrawable
	{
		/// <summary>
		/// Normal frames the whole window; GridOnLeft draws the frame and each column on their
		/// left edge only, leaving the grid open on its right.
		/// </summary>
		public enum StyleEnum
		{
			Normal,
			GridOnLeft
		}

		#region Member variables
		protected int mVerticalDivisionNb = 10;
		protected int mHorizontalDivisionNb = 8;
		protected int mFirstDivisionHeight = 0;
		protected Color mBorderColor = Color.White;
		protected StyleEnum mStyle = StyleEnum.Normal;
		#endregion

		public LVGraphicGrid()
		{
			mPen.DashStyle = DashStyle.Dot;
		}

		/// <summary>
		/// Number of columns.
		/// </summary>
		public int VerticalDivisionNb
		{
			get
			{
				return mVerticalDivisionNb;
			}
			set
			{
				mVerticalDivisionNb = value;
			}
		}

		/// <summary>
		/// Number of rows (under the first row when FirstDivisionHeight is set).
		/// </summary>
		public int HorizontalDivisionNb
		{
			get
			{
				return mHorizontalDivisionNb;
			}
			set
			{
				mHorizontalDivisionNb = value;
			}
		}

		/// <summary>
		/// Height in pixels of a first row above the others; 0 for none.
		/// </summary>
		public int FirstDivisionHeight
		{
			get
			{
				return mFirstDivisionHeight;
			}
			set
			{
				mFirstDivisionHeight = value;
			}
		}

		/// <summary>
		/// Colour of the frame.
		/// </summary>
		public Color BorderColor
		{
			get
			{
				return mBorderColor;
			}
			set
			{
				mBorderColor = value;
			}
		}

		public StyleEnum Style
		{
			get
			{
				return mStyle;
			}
			set
			{
				mStyle = value;
			}
		}

		public override void Draw(Graphics g)
		{
			int right = mWindow.Right - 1;
			int bottom = mWindow.Bottom - 1;
			lock (mPen)
			{
				for (int k = 1; k < mVerticalDivisionNb; k++)
				{
					int x = mWindow.Left + (int)Math.Floor((float)k * (mWindow.Width - 1) / mVerticalDivisionNb + 0.5f);
					DrawDivision(g, x, mWindow.Top, x, bottom);
				}
				int rowTop = mWindow.Top;
				if (mFirstDivisionHeight > 0)
				{
					rowTop += mFirstDivisionHeight;
					DrawDivision(g, mWindow.Left, rowTop, right, rowTop);
				}
				for (int k = 1; k < mHorizontalDivisionNb; k++)
				{
					int y = rowTop + (int)Math.Floor((float)k * (bottom - rowTop) / mHorizontalDivisionNb + 0.5f);
					DrawDivision(g, mWindow.Left, y, right, y);
				}
				using (Pen border = new Pen(mBorderColor))
				{
					if (mStyle == StyleEnum.GridOnLeft)
					{
						g.DrawLine(border, mWindow.Left, mWindow.Top, mWindow.Left, bottom);
						g.DrawLine(border, mWindow.Left, mWindow.Top, right, mWindow.Top);
						g.DrawLine(border, mWindow.Left, bottom, right, bottom);
					}
					else
					{
						g.DrawRectangle(border, mWindow.Left, mWindow.Top, mWindow.Width - 1, mWindow.Height - 1);
					}
				}
			}
		}

		/// <summary>
		/// The window is the grid, so a press anywhere in it is on the grid.
		/// </summary>
		protected internal override bool IsUnder(int x, int y)
		{
			return mWindow.Contains(x, y);
		}

		/// <summary>
		/// Draws one division line: the background colour first, then the dotted item colour.
		/// </summary>
		protected void DrawDivision(Graphics g, int x1, int y1, int x2, int y2)
		{
			if (mBackgroundColor.A != 0)
			{
				using (Pen background = new Pen(mBackgroundColor))
				{
					g.DrawLine(background, x1, y1, x2, y2);
				}
			}
			g.DrawLine(mPen, x1, y1, x2, y2);
		}
	}
}
