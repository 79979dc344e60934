using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace RaltaLia.Windows.Forms
{
	/// <summary>
	/// A curve through its data points, each placed by its horizontal and vertical axes and
	/// joined to the next by a line, or by a step when Squared is set. It is cut at the edges of
	/// the plot. The data are locked while they change or are read, since acquisitions may fill
	/// them from another thread.
	/// </summary>
	public class LVGraphicCurve : LVGraphicDrawable
	{
		#region Member variables
		protected List<PointF> mData = new List<PointF>();
		protected LVGraphicAxis mHorizontalAxis;
		protected LVGraphicAxis mVerticalAxis;
		protected int mMaxDataNumber = 0;
		protected bool mSquared;
		protected string mId = "";
		#endregion

		/// <summary>
		/// The data points, in the order they were added.
		/// </summary>
		public List<PointF> Data
		{
			get
			{
				return mData;
			}
		}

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
		/// Number of points the curve keeps: past it, each new point drops the oldest. 0 keeps
		/// them all.
		/// </summary>
		public int MaxDataNumber
		{
			get
			{
				return mMaxDataNumber;
			}
			set
			{
				mMaxDataNumber = value;
			}
		}

		/// <summary>
		/// Width of the line in pixels.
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
		/// Whether the points are joined by steps (level, then jump) as for logic signals.
		/// </summary>
		public bool Squared
		{
			get
			{
				return mSquared;
			}
			set
			{
				mSquared = value;
			}
		}

		/// <summary>
		/// Name of the curve.
		/// </summary>
		public string Id
		{
			get
			{
				return mId;
			}
			set
			{
				mId = value;
			}
		}

		public void AddData(float x, float y)
		{
			lock (mData)
			{
				mData.Add(new PointF(x, y));
				if (mMaxDataNumber > 0 && mData.Count > mMaxDataNumber)
				{
					mData.RemoveAt(0);
				}
			}
		}

		public void ClearData()
		{
			lock (mData)
			{
				mData.Clear();
			}
		}

		/// <summary>
		/// The y of the curve at x: the y of a point at x, the straight line between the points
		/// around x, the first or last y outside the points, 0 on an empty curve. The points are
		/// taken to be in rising x.
		/// </summary>
		public float GetYAtXPosition(float x)
		{
			lock (mData)
			{
				if (mData.Count == 0)
				{
					return 0.0f;
				}
				int low = 0;
				int high = mData.Count - 1;
				if (x <= mData[low].X)
				{
					return mData[low].Y;
				}
				if (x >= mData[high].X)
				{
					return mData[high].Y;
				}
				// mData[low].X < x < mData[high].X
				while (high - low > 1)
				{
					int middle = (low + high) / 2;
					if (mData[middle].X <= x)
					{
						low = middle;
					}
					else
					{
						high = middle;
					}
				}
				PointF a = mData[low];
				PointF b = mData[high];
				return a.Y + (b.Y - a.Y) * (x - a.X) / (b.X - a.X);
			}
		}

		/// <summary>
		/// Panel pixels of the data points.
		/// </summary>
		protected Point[] GetImgPoints()
		{
			lock (mData)
			{
				Point[] points = new Point[mData.Count];
				for (int i = 0; i < points.Length; i++)
				{
					points[i] = new Point(mHorizontalAxis.GetImgDataFromAxisData(mData[i].X),
						mVerticalAxis.GetImgDataFromAxisData(mData[i].Y));
				}
				return points;
			}
		}

		public override void Draw(Graphics g)
		{
			g.SetClip(mPlot, CombineMode.Intersect);
			DrawLines(g, GetImgPoints());
		}

		/// <summary>
		/// Joins the points by lines, or by steps when Squared is set.
		/// </summary>
		protected void DrawLines(Graphics g, Point[] points)
		{
			if (points.Length < 2)
			{
				return;
			}
			if (mSquared)
			{
				Point[] steps = new Point[2 * points.Length - 1];
				steps[0] = points[0];
				for (int i = 1; i < points.Length; i++)
				{
					steps[2 * i - 1] = new Point(points[i].X, points[i - 1].Y);
					steps[2 * i] = points[i];
				}
				points = steps;
			}
			lock (mPen)
			{
				g.DrawLines(mPen, points);
			}
		}

		/// <summary>
		/// A press within 3 pixels of a point is on the curve.
		/// </summary>
		protected internal override bool IsUnder(int x, int y)
		{
			foreach (Point point in GetImgPoints())
			{
				if (Math.Abs(point.X - x) <= 3 && Math.Abs(point.Y - y) <= 3)
				{
					return true;
				}
			}
			return false;
		}
	}
}
