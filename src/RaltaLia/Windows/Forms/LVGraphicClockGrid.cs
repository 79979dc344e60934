using System.Collections.Generic;
using System.Drawing;

namespace RaltaLia.Windows.Forms
{
	/// <summary>
	/// A grid that also draws, while DoDrawGrid is set, a vertical line at each value added on
	/// its horizontal axis (the clock edges of a logic analyser).
	/// </summary>
	public class LVGraphicClockGrid : LVGraphicGrid
	{
		#region Member variables
		protected List<float> mLines = new List<float>();
		protected LVGraphicAxis mHorizontalAxis;
		protected bool mDoDrawGrid = true;
		#endregion

		/// <summary>
		/// Axis the line values are read on.
		/// </summary>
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

		/// <summary>
		/// Whether the added lines are drawn.
		/// </summary>
		public bool DoDrawGrid
		{
			get
			{
				return mDoDrawGrid;
			}
			set
			{
				mDoDrawGrid = value;
			}
		}

		public void AddVerticalLine(float x)
		{
			lock (mLines)
			{
				mLines.Add(x);
			}
		}

		public void ClearLines()
		{
			lock (mLines)
			{
				mLines.Clear();
			}
		}

		public override void Draw(Graphics g)
		{
			base.Draw(g);
			if (!mDoDrawGrid)
			{
				return;
			}
			lock (mPen)
			{
				lock (mLines)
				{
					foreach (float x in mLines)
					{
						int pixel = mHorizontalAxis.GetImgDataFromAxisData(x);
						if (pixel >= mWindow.Left && pixel < mWindow.Right)
						{
							DrawDivision(g, pixel, mWindow.Top, pixel, mWindow.Bottom - 1);
						}
					}
				}
			}
		}
	}
}
