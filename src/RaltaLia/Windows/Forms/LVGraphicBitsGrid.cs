using System.Collections.Generic;
using System.Drawing;

namespace RaltaLia.Windows.Forms
{
	/// <summary>
	/// A grid that also draws, while DoDrawGrid is set, a horizontal line at each value added on
	/// its vertical axis (one per bit trace of a logic analyser).
	/// </summary>
	public class LVGraphicBitsGrid : LVGraphicGrid
	{
		#region Member variables
		protected List<float> mLines = new List<float>();
		protected LVGraphicAxis mVerticalAxis;
		protected bool mDoDrawGrid = true;
		#endregion

		/// <summary>
		/// Axis the line values are read on.
		/// </summary>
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

		public void AddHorizontalLine(float y)
		{
			lock (mLines)
			{
				mLines.Add(y);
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
					foreach (float y in mLines)
					{
						int pixel = mVerticalAxis.GetImgDataFromAxisData(y);
						if (pixel >= mWindow.Top && pixel < mWindow.Bottom)
						{
							DrawDivision(g, mWindow.Left, pixel, mWindow.Right - 1, pixel);
						}
					}
				}
			}
		}
	}
}
