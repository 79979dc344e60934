using System;
using System.Drawing;

namespace RaltaLia.Windows.Forms
{
	/// <summary>
	/// A linear axis: Min sits on the first pixel of the plot and Max on the last, with the
	/// values between spread evenly. Drawn, it runs along the plot edge of its orientation with a
	/// tick every Spacing from Min and its numbers written outside the plot.
	/// </summary>
	public class LVGraphicLinAxis : LVGraphicAxis
	{
		#region Member variables
		protected const int TICK_LENGTH = 4;
		protected float mSpacing = 1.0f;
		protected bool mShowNumbers = true;
		protected bool mShowFirstNumber = true;
		protected bool mShowLastNumber = true;
		protected string mScaleFormat = "0.0";
		protected Color mTextColor = Color.White;
		protected Font mFont = new Font(FontFamily.GenericSansSerif, 7.0f);
		#endregion

		/// <summary>
		/// Distance between two numbered ticks, in axis units.
		/// </summary>
		public float Spacing
		{
			get
			{
				return mSpacing;
			}
			set
			{
				mSpacing = value;
			}
		}

		/// <summary>
		/// Whether the ticks between the first and the last get their number.
		/// </summary>
		public bool ShowNumbers
		{
			get
			{
				return mShowNumbers;
			}
			set
			{
				mShowNumbers = value;
			}
		}

		/// <summary>
		/// Whether the tick at Min gets its number.
		/// </summary>
		public bool ShowFirstNumber
		{
			get
			{
				return mShowFirstNumber;
			}
			set
			{
				mShowFirstNumber = value;
			}
		}

		/// <summary>
		/// Whether the last tick gets its number.
		/// </summary>
		public bool ShowLastNumber
		{
			get
			{
				return mShowLastNumber;
			}
			set
			{
				mShowLastNumber = value;
			}
		}

		/// <summary>
		/// Format string of the numbers.
		/// </summary>
		public string ScaleFormat
		{
			get
			{
				return mScaleFormat;
			}
			set
			{
				mScaleFormat = value;
			}
		}

		/// <summary>
		/// Colour of the numbers.
		/// </summary>
		public Color TextColor
		{
			get
			{
				return mTextColor;
			}
			set
			{
				mTextColor = value;
			}
		}

		public override int GetImgDataFromAxisData(float value)
		{
			if (IsHorizontal)
			{
				return mPlot.Left + (int)Math.Floor((value - mMin) / (mMax - mMin) * (mPlot.Width - 1) + 0.5f);
			}
			return mPlot.Top + (int)Math.Floor((mMax - value) / (mMax - mMin) * (mPlot.Height - 1) + 0.5f);
		}

		public override float GetAxisDataFromImgData(int pixel)
		{
			if (IsHorizontal)
			{
				return mMin + (pixel - mPlot.Left) * (mMax - mMin) / (mPlot.Width - 1);
			}
			return mMax - (pixel - mPlot.Top) * (mMax - mMin) / (mPlot.Height - 1);
		}

		public override void Draw(Graphics g)
		{
			int line;
			int side;
			switch (mOrientation)
			{
				case Orientation.South:
					line = mPlot.Bottom - 1;
					side = 1;
					break;
				case Orientation.East:
					line = mPlot.Right - 1;
					side = 1;
					break;
				case Orientation.West:
					line = mPlot.Left;
					side = -1;
					break;
				default:
					line = mPlot.Top;
					side = -1;
					break;
			}
			lock (mPen)
			{
				DrawAxisLine(g, line);
				int count = GetTickCount();
				for (int k = 0; k <= count; k++)
				{
					float value = GetTickValue(k);
					int pixel = GetImgDataFromAxisData(value);
					DrawTick(g, pixel, line, line + side * TICK_LENGTH);
					if (IsNumberShown(k, count))
					{
						DrawNumber(g, value.ToString(mScaleFormat), pixel, line + side * (TICK_LENGTH + 1), side);
					}
				}
			}
		}

		#region Scale helpers
		/// <summary>
		/// Number of spacings from Min to Max; the ticks are numbered 0 to this count.
		/// </summary>
		protected int GetTickCount()
		{
			return (int)Math.Floor(Math.Abs((mMax - mMin) / mSpacing) + 0.001f);
		}

		/// <summary>
		/// Value of tick k, counted from Min towards Max.
		/// </summary>
		protected float GetTickValue(int k)
		{
			float step = mMax >= mMin ? mSpacing : -mSpacing;
			float value = mMin + k * step;
			// A sum that should be zero prints as zero, not as a tiny negative number.
			if (Math.Abs(value) < Math.Abs(step) * 0.0001f)
			{
				value = 0.0f;
			}
			return value;
		}

		/// <summary>
		/// The first tick shows its number by ShowFirstNumber, the last by ShowLastNumber, the
		/// others by ShowNumbers.
		/// </summary>
		protected bool IsNumberShown(int k, int count)
		{
			if (k == 0)
			{
				return mShowFirstNumber;
			}
			if (k == count)
			{
				return mShowLastNumber;
			}
			return mShowNumbers;
		}

		/// <summary>
		/// Draws the axis line across the plot at the pixel line (y for a horizontal axis, x for
		/// a vertical one).
		/// </summary>
		protected void DrawAxisLine(Graphics g, int line)
		{
			if (IsHorizontal)
			{
				g.DrawLine(mPen, mPlot.Left, line, mPlot.Right - 1, line);
			}
			else
			{
				g.DrawLine(mPen, line, mPlot.Top, line, mPlot.Bottom - 1);
			}
		}

		/// <summary>
		/// Draws a tick at pixel along the axis, from one pixel across it to another.
		/// </summary>
		protected void DrawTick(Graphics g, int pixel, int from, int to)
		{
			if (IsHorizontal)
			{
				g.DrawLine(mPen, pixel, from, pixel, to);
			}
			else
			{
				g.DrawLine(mPen, from, pixel, to, pixel);
			}
		}

		/// <summary>
		/// Writes a number next to its tick, on the side given (-1 above or left, 1 below or
		/// right), kept within the length of the plot.
		/// </summary>
		protected void DrawNumber(Graphics g, string text, int pixel, int across, int side)
		{
			SizeF size = g.MeasureString(text, mFont);
			float x;
			float y;
			if (IsHorizontal)
			{
				x = Math.Max(mPlot.Left, Math.Min(pixel - size.Width / 2, mPlot.Right - size.Width));
				y = side < 0 ? across - size.Height : across;
			}
			else
			{
				y = Math.Max(mPlot.Top, Math.Min(pixel - size.Height / 2, mPlot.Bottom - size.Height));
				x = side < 0 ? across - size.Width : across;
			}
			FillBackground(g, new RectangleF(x, y, size.Width, size.Height));
			using (SolidBrush brush = new SolidBrush(mTextColor))
			{
				g.DrawString(text, mFont, brush, x, y);
			}
		}
		#endregion
	}
}
