using System;
using System.Drawing;

namespace RaltaLia.Windows.Forms
{
	/// <summary>
	/// A linear axis drawn inside the plot as a graduated line. The plot is counted in
	/// DivInOtherAxis divisions across the axis and the line lies on division NoOtherDiv, counted
	/// from the bottom for a horizontal axis and from the left for a vertical one (by default the
	/// middle). Each Spacing is cut by NbrSubDivision small ticks.
	/// </summary>
	public class LVGraphicCenterLinAxis : LVGraphicLinAxis
	{
		/// <summary>
		/// Side of the line the ticks are drawn on.
		/// </summary>
		public enum TicksPositionEnum
		{
			Both,
			Northwest,
			Southeast
		}

		#region Member variables
		protected const int SUB_TICK_LENGTH = 2;
		protected int mDivInOtherAxis = 2;
		protected int mNoOtherDiv = 1;
		protected int mNbrSubDivision = 1;
		protected TicksPositionEnum mTicksPosition = TicksPositionEnum.Both;
		protected bool mDrawCentralDivision = true;
		protected bool mShowUnits = false;
		protected string mUnits = "";
		#endregion

		/// <summary>
		/// Number of divisions of the plot across the axis.
		/// </summary>
		public int DivInOtherAxis
		{
			get
			{
				return mDivInOtherAxis;
			}
			set
			{
				mDivInOtherAxis = value;
			}
		}

		/// <summary>
		/// Division across the plot the axis line lies on.
		/// </summary>
		public int NoOtherDiv
		{
			get
			{
				return mNoOtherDiv;
			}
			set
			{
				mNoOtherDiv = value;
			}
		}

		/// <summary>
		/// Number of parts each Spacing is cut into by small ticks.
		/// </summary>
		public int NbrSubDivision
		{
			get
			{
				return mNbrSubDivision;
			}
			set
			{
				mNbrSubDivision = value;
			}
		}

		public TicksPositionEnum TicksPosition
		{
			get
			{
				return mTicksPosition;
			}
			set
			{
				mTicksPosition = value;
			}
		}

		/// <summary>
		/// Whether the tick in the middle of the axis (where a crossing axis passes) is drawn.
		/// </summary>
		public bool DrawCentralDivision
		{
			get
			{
				return mDrawCentralDivision;
			}
			set
			{
				mDrawCentralDivision = value;
			}
		}

		/// <summary>
		/// Whether Units follows the last number.
		/// </summary>
		public bool ShowUnits
		{
			get
			{
				return mShowUnits;
			}
			set
			{
				mShowUnits = value;
			}
		}

		public string Units
		{
			get
			{
				return mUnits;
			}
			set
			{
				mUnits = value;
			}
		}

		/// <summary>
		/// Panel pixel of the axis line: y for a horizontal axis, x for a vertical one.
		/// </summary>
		internal int GetLinePixel()
		{
			float fraction = (float)mNoOtherDiv / mDivInOtherAxis;
			if (IsHorizontal)
			{
				return mPlot.Bottom - 1 - (int)Math.Floor(fraction * (mPlot.Height - 1) + 0.5f);
			}
			return mPlot.Left + (int)Math.Floor(fraction * (mPlot.Width - 1) + 0.5f);
		}

		public override void Draw(Graphics g)
		{
			int line = GetLinePixel();
			// North and west axes write their numbers above or left of the line.
			int side = (mOrientation == Orientation.North || mOrientation == Orientation.West) ? -1 : 1;
			int before = mTicksPosition == TicksPositionEnum.Southeast ? 0 : 1;
			int after = mTicksPosition == TicksPositionEnum.Northwest ? 0 : 1;
			int count = GetTickCount();
			float centre = (mMin + mMax) / 2;
			float subStep = (mMax >= mMin ? mSpacing : -mSpacing) / mNbrSubDivision;
			lock (mPen)
			{
				DrawAxisLine(g, line);
				for (int k = 0; k <= count; k++)
				{
					float value = GetTickValue(k);
					int pixel = GetImgDataFromAxisData(value);
					for (int j = 1; j < mNbrSubDivision && k < count; j++)
					{
						int subPixel = GetImgDataFromAxisData(value + j * subStep);
						DrawTick(g, subPixel, line - before * SUB_TICK_LENGTH, line + after * SUB_TICK_LENGTH);
					}
					if (!mDrawCentralDivision && Math.Abs(value - centre) < Math.Abs(mSpacing) * 0.001f)
					{
						continue;
					}
					DrawTick(g, pixel, line - before * TICK_LENGTH, line + after * TICK_LENGTH);
					string text = null;
					if (IsNumberShown(k, count))
					{
						text = value.ToString(mScaleFormat);
					}
					if (k == count && mShowUnits)
					{
						text = text == null ? mUnits : text + " " + mUnits;
					}
					if (text != null)
					{
						DrawNumber(g, text, pixel, line + side * (TICK_LENGTH + 1), side);
					}
				}
			}
		}
	}
}
