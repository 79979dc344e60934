using System.Drawing;

namespace RaltaLia.Windows.Forms
{
	/// <summary>
	/// Something drawn on a graphic panel. The panel tells it the place it was added to, the
	/// window of that place and the plot rectangle, all in panel pixels, and calls Draw when it
	/// repaints while DoDraw is set.
	/// </summary>
	public class LVGraphicDrawable
	{
		#region Member variables
		/// <summary>
		/// Pen in the item colour; it is locked while it is changed or used.
		/// </summary>
		protected Pen mPen = new Pen(Color.White);
		protected Color mBackgroundColor = Color.Transparent;
		protected bool mDoDraw = true;
		protected Orientation mPlace = Orientation.Center;
		protected Rectangle mWindow;
		protected Rectangle mPlot;
		#endregion

		/// <summary>
		/// Colour of the lines of the item.
		/// </summary>
		public virtual Color ItemColor
		{
			get
			{
				return mPen.Color;
			}
			set
			{
				lock (mPen)
				{
					mPen.Color = value;
				}
			}
		}

		/// <summary>
		/// Colour laid under the lines and texts of the item; transparent lays nothing.
		/// </summary>
		public Color BackgroundColor
		{
			get
			{
				return mBackgroundColor;
			}
			set
			{
				mBackgroundColor = value;
			}
		}

		/// <summary>
		/// Whether the panel draws the item.
		/// </summary>
		public bool DoDraw
		{
			get
			{
				return mDoDraw;
			}
			set
			{
				mDoDraw = value;
			}
		}

		/// <summary>
		/// Size of the window of the place the item was added to.
		/// </summary>
		public Size WindowSize
		{
			get
			{
				return mWindow.Size;
			}
		}

		/// <summary>
		/// Draws the item with panel pixel coordinates.
		/// </summary>
		public virtual void Draw(Graphics g)
		{
		}

		/// <summary>
		/// Whether the panel pixel (x, y) falls on the item, for the list a mouse press reports.
		/// </summary>
		protected internal virtual bool IsUnder(int x, int y)
		{
			return false;
		}

		/// <summary>
		/// Called by the panel when the item is added and whenever the panel is laid out again.
		/// </summary>
		internal void SetWindows(Orientation place, Rectangle window, Rectangle plot)
		{
			mPlace = place;
			mWindow = window;
			mPlot = plot;
		}

		/// <summary>
		/// Lays the background colour under a text box, when it is not transparent.
		/// </summary>
		protected void FillBackground(Graphics g, RectangleF box)
		{
			if (mBackgroundColor.A != 0)
			{
				using (SolidBrush brush = new SolidBrush(mBackgroundColor))
				{
					g.FillRectangle(brush, box);
				}
			}
		}
	}
}
