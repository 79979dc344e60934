using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace RaltaLia.Windows.Forms
{
	/// <summary>
	/// A bus trace: a run of symbol values, each BitWidth long on the horizontal axis from 0.
	/// Each run of equal values is drawn as one cell between 0 and 1 on the vertical axis, pointed
	/// at both ends, with the value in hexadecimal inside when it fits.
	/// </summary>
	public class LVGraphicSymbol : LVGraphicDrawable
	{
		#region Member variables
		protected const int CELL_POINT = 3;
		protected List<int> mData = new List<int>();
		protected LVGraphicAxis mHorizontalAxis;
		protected LVGraphicAxis mVerticalAxis;
		protected int mBitWidth = 1;
		protected Font mFont = new Font(FontFamily.GenericSansSerif, 7.0f);
		#endregion

		public LVGraphicAxis HorizontalAxis
		{
			get
			{
				return mHorizontalAxis;
			}
			set
			{
				mHorizontalAxis = value;
			}
		}

		public LVGraphicAxis VerticalAxis
		{
			get
			{
				return mVerticalAxis;
			}
			set
			{
				mVerticalAxis = value;
			}
		}

		/// <summary>
		/// Length of one symbol on the horizontal axis.
		/// </summary>
		public int BitWidth
		{
			get
			{
				return mBitWidth;
			}
			set
			{
				mBitWidth = value;
			}
		}

		/// <summary>
		/// Adds the next symbol value.
		/// </summary>
		public void AddData(int value)
		{
			lock (mData)
			{
				mData.Add(value);
			}
		}

		public void ClearData()
		{
			lock (mData)
			{
				mData.Clear();
			}
		}

		public override void Draw(Graphics g)
		{
			g.SetClip(mPlot, CombineMode.Intersect);
			int low = mVerticalAxis.GetImgDataFromAxisData(0.0f);
			int high = mVerticalAxis.GetImgDataFromAxisData(1.0f);
			int middle = (low + high) / 2;
			lock (mPen)
			{
				lock (mData)
				{
					using (SolidBrush brush = new SolidBrush(mPen.Color))
					{
						int start = 0;
						while (start < mData.Count)
						{
							int end = start + 1;
							while (end < mData.Count && mData[end] == mData[start])
							{
								end++;
							}
							int left = mHorizontalAxis.GetImgDataFromAxisData(start * mBitWidth);
							int right = mHorizontalAxis.GetImgDataFromAxisData(end * mBitWidth);
							if (right >= mPlot.Left && left < mPlot.Right)
							{
								DrawCell(g, brush, mData[start], left, right, low, high, middle);
							}
							start = end;
						}
					}
				}
			}
		}

		/// <summary>
		/// Draws one cell from pixel left to pixel right and writes its value when it fits.
		/// </summary>
		protected void DrawCell(Graphics g, Brush brush, int value, int left, int right, int low, int high, int middle)
		{
			int point = Math.Min(CELL_POINT, (right - left) / 2);
			g.DrawPolygon(mPen, new Point[] {
				new Point(left, middle),
				new Point(left + point, high),
				new Point(right - point, high),
				new Point(right, middle),
				new Point(right - point, low),
				new Point(left + point, low) });
			string text = value.ToString("X2");
			SizeF size = g.MeasureString(text, mFont);
			if (size.Width <= right - left - 2 * point)
			{
				g.DrawString(text, mFont, brush, (left + right - size.Width) / 2, middle - size.Height / 2);
			}
		}
	}
}
