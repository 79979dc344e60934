using System.Drawing;
using System.Drawing.Drawing2D;

namespace RaltaLia.Windows.Forms
{
	/// <summary>
	/// A curve that can show its points as dots of DotRadius in the dot colour, its joining lines,
	/// or both.
	/// </summary>
	public class LVGraphicPointCurve : LVGraphicCurve
	{
		#region Member variables
		protected Color mDotColor = Color.White;
		protected float mDotRadius = 1.0f;
		protected bool mShowCurves = true;
		protected bool mShowPoints = false;
		#endregion

		public Color DotColor
		{
			get
			{
				return mDotColor;
			}
			set
			{
				mDotColor = value;
			}
		}

		/// <summary>
		/// Radius of the dots in pixels.
		/// </summary>
		public float DotRadius
		{
			get
			{
				return mDotRadius;
			}
			set
			{
				mDotRadius = value;
			}
		}

		/// <summary>
		/// Whether the points are joined by lines.
		/// </summary>
		public bool ShowCurves
		{
			get
			{
				return mShowCurves;
			}
			set
			{
				mShowCurves = value;
			}
		}

		/// <summary>
		/// Whether the points are drawn as dots.
		/// </summary>
		public bool ShowPoints
		{
			get
			{
				return mShowPoints;
			}
			set
			{
				mShowPoints = value;
			}
		}

		/// <summary>
		/// Replaces the data points by a copy of those of another curve.
		/// </summary>
		public void CopyDataFrom(LVGraphicCurve curve)
		{
			PointF[] points;
			lock (curve.Data)
			{
				points = curve.Data.ToArray();
			}
			lock (mData)
			{
				mData.Clear();
				mData.AddRange(points);
			}
		}

		public override void Draw(Graphics g)
		{
			g.SetClip(mPlot, CombineMode.Intersect);
			Point[] points = GetImgPoints();
			if (mShowCurves)
			{
				DrawLines(g, points);
			}
			if (mShowPoints)
			{
				using (SolidBrush brush = new SolidBrush(mDotColor))
				{
					foreach (Point point in points)
					{
						g.FillEllipse(brush, point.X - mDotRadius, point.Y - mDotRadius, 2 * mDotRadius, 2 * mDotRadius);
					}
				}
			}
		}
	}
}
