using System;
using System.Drawing;

namespace RaltaLia.Windows.Forms
{
	/// <summary>
	/// A marker that slides along its moveable axis at MoveabledPos and can be dragged. Added to
	/// a strip of the panel it stands in that strip with its tip on the plot edge; added to the
	/// plot its tip is at LockedPos on its locked axis. It points along the locked axis: towards
	/// Min, or towards Max when Inverted. Length is its size from tip to back and the width given
	/// to the constructor half its size across; its text is written in its back part.
	/// </summary>
	public class LVGraphicLinTriangleCursor : LVGraphicCursor
	{
		#region Member variables
		protected float mLength;
		protected float mWidth;
		protected LVGraphicAxis mLockedAxis;
		protected float mLockedPos;
		protected bool mCanBeSelected = true;
		protected bool mInverted;
		protected bool mAxisRef;
		protected string mText = "";
		protected Color mTextColor = Color.Black;
		protected Font mFont = new Font(FontFamily.GenericSansSerif, 6.5f);
		#endregion

		/// <param name="length">Size of the marker from its tip to its back, in pixels.</param>
		/// <param name="width">Half of its size across, in pixels.</param>
		public LVGraphicLinTriangleCursor(float length, float width)
		{
			mLength = length;
			mWidth = width;
			mDrawTriangles = false;
		}

		/// <summary>
		/// Size of the marker from its tip to its back, in pixels.
		/// </summary>
		public float Length
		{
			get
			{
				return mLength;
			}
		}

		/// <summary>
		/// Axis the marker slides along.
		/// </summary>
		public LVGraphicAxis MoveabledAxis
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
		/// Value of the marker on its moveable axis.
		/// </summary>
		public float MoveabledPos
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

		/// <summary>
		/// Axis across the moveable one; the marker points along it.
		/// </summary>
		public LVGraphicAxis LockedAxis
		{
			get
			{
				return mLockedAxis;
			}
			set
			{
				mLockedAxis = value;
			}
		}

		/// <summary>
		/// Value on the locked axis of the tip of a marker added to the plot.
		/// </summary>
		public float LockedPos
		{
			get
			{
				return mLockedPos;
			}
			set
			{
				mLockedPos = value;
			}
		}

		/// <summary>
		/// Width of the outline in pixels.
		/// </summary>
		public float LineWidth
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

		/// <summary>
		/// Whether a press can target the marker.
		/// </summary>
		public bool CanBeSelected
		{
			get
			{
				return mCanBeSelected;
			}
			set
			{
				mCanBeSelected = value;
			}
		}

		/// <summary>
		/// Whether the marker points towards the Max of its locked axis rather than its Min.
		/// </summary>
		public bool Inverted
		{
			get
			{
				return mInverted;
			}
			set
			{
				mInverted = value;
			}
		}

		/// <summary>
		/// Whether a line across the plot marks the position too.
		/// </summary>
		public bool AxisRef
		{
			get
			{
				return mAxisRef;
			}
			set
			{
				mAxisRef = value;
			}
		}

		public string Text
		{
			get
			{
				return mText;
			}
			set
			{
				mText = value;
			}
		}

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

		/// <summary>
		/// Whether the panel pixel (x, y) is on the marker (and the marker can be selected).
		/// </summary>
		public bool IsTargeted(int x, int y)
		{
			if (!mCanBeSelected)
			{
				return false;
			}
			PointF back;
			PointF[] shape = GetShape(out back);
			float left = shape[0].X;
			float right = shape[0].X;
			float top = shape[0].Y;
			float bottom = shape[0].Y;
			foreach (PointF point in shape)
			{
				left = Math.Min(left, point.X);
				right = Math.Max(right, point.X);
				top = Math.Min(top, point.Y);
				bottom = Math.Max(bottom, point.Y);
			}
			return x >= left && x <= right && y >= top && y <= bottom;
		}

		protected internal override bool IsUnder(int x, int y)
		{
			return IsTargeted(x, y);
		}

		public override void Draw(Graphics g)
		{
			PointF back;
			PointF[] shape = GetShape(out back);
			lock (mPen)
			{
				using (SolidBrush brush = new SolidBrush(mPen.Color))
				{
					g.FillPolygon(brush, shape);
				}
				g.DrawPolygon(mPen, shape);
			}
			if (!string.IsNullOrEmpty(mText))
			{
				SizeF size = g.MeasureString(mText, mFont);
				using (SolidBrush brush = new SolidBrush(mTextColor))
				{
					g.DrawString(mText, mFont, brush, back.X - size.Width / 2, back.Y - size.Height / 2);
				}
			}
			if (mAxisRef)
			{
				g.SetClip(mPlot);
				DrawCursorLine(g, mAxis.IsHorizontal);
			}
		}

		/// <summary>
		/// Corners of the marker in panel pixels, tip first, and the middle of its back part.
		/// </summary>
		protected PointF[] GetShape(out PointF back)
		{
			float along = mAxis.GetImgDataFromAxisData(mPosition);
			bool acrossIsX = mLockedAxis.IsHorizontal;
			float tip;
			switch (mPlace)
			{
				case RaltaLia.Windows.Forms.Orientation.West:
					tip = mPlot.Left - 1;
					break;
				case RaltaLia.Windows.Forms.Orientation.East:
					tip = mPlot.Right;
					break;
				case RaltaLia.Windows.Forms.Orientation.North:
					tip = mPlot.Top - 1;
					break;
				case RaltaLia.Windows.Forms.Orientation.South:
					tip = mPlot.Bottom;
					break;
				default:
					tip = mLockedAxis.GetImgDataFromAxisData(mLockedPos);
					break;
			}
			// +1 when the marker points to growing values of the locked axis.
			int sign = mInverted == (mLockedAxis.Max >= mLockedAxis.Min) ? 1 : -1;
			// Growing values go right on a horizontal axis and up on a vertical one.
			float direction = acrossIsX ? sign : -sign;
			float shoulder = tip - direction * mWidth;
			float end = tip - direction * mLength;
			float[,] corners = new float[,] {
				{ tip, along },
				{ shoulder, along - mWidth },
				{ end, along - mWidth },
				{ end, along + mWidth },
				{ shoulder, along + mWidth } };
			PointF[] shape = new PointF[5];
			for (int i = 0; i < 5; i++)
			{
				shape[i] = acrossIsX ? new PointF(corners[i, 0], corners[i, 1]) : new PointF(corners[i, 1], corners[i, 0]);
			}
			float middle = (shoulder + end) / 2;
			back = acrossIsX ? new PointF(middle, along) : new PointF(along, middle);
			return shape;
		}
	}
}
