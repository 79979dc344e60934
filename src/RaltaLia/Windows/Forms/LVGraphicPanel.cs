using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace RaltaLia.Windows.Forms
{
	/// <summary>
	/// A control that draws graphic items in five places: the plot in the centre and the north,
	/// south, east and west strips around it, each strip as wide as its PanelWidth and painted in
	/// its own colour. Every item is drawn with panel pixel coordinates, cut to its place. A mouse
	/// press in the centre, west (left), east (right) or south (bottom) place raises that place's
	/// MouseDown event with the items under the mouse; while the button is held the same place
	/// raises Move events, wherever the mouse goes, and MouseUp when it is released.
	/// </summary>
	public class LVGraphicPanel : UserControl
	{
		#region Member variables
		/// <summary>
		/// Items of each place, indexed by the place's value.
		/// </summary>
		protected List<LVGraphicDrawable>[] mDrawables = new List<LVGraphicDrawable>[] {
			new List<LVGraphicDrawable>(), new List<LVGraphicDrawable>(), new List<LVGraphicDrawable>(),
			new List<LVGraphicDrawable>(), new List<LVGraphicDrawable>() };
		protected int mNorthPanelWidth;
		protected int mSouthPanelWidth;
		protected int mEastPanelWidth;
		protected int mWestPanelWidth;
		protected Color mNorthPanelcolor = Color.Black;
		protected Color mSouthPanelcolor = Color.Black;
		protected Color mEastPanelcolor = Color.Black;
		protected Color mWestPanelcolor = Color.Black;
		protected Color mMainPanelcolor = Color.Black;
		protected int mScalePanel = 1;
		protected bool mSelectableCurve;
		protected bool mPressed;
		protected Orientation mPressedPlace;
		#endregion

		#region Events
		public event ObjectClick CenterPanelObjMouseDown;
		public event ObjectMove CenterPanelObjMove;
		public event ObjectMouseUp CenterPanelObjMouseUp;
		public event ObjectClick LeftPanelObjMouseDown;
		public event ObjectMove LeftPanelObjMove;
		public event ObjectMouseUp LeftPanelObjMouseUp;
		public event ObjectClick RightPanelObjMouseDown;
		public event ObjectMove RightPanelObjMove;
		public event ObjectMouseUp RightPanelObjMouseUp;
		public event ObjectClick BottomPanelObjMouseDown;
		public event ObjectMove BottomPanelObjMove;
		public event ObjectMouseUp BottomPanelObjMouseUp;
		#endregion

		public LVGraphicPanel()
		{
			SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
		}

		#region Properties
		public int NorthPanelWidth
		{
			get
			{
				return mNorthPanelWidth;
			}
			set
			{
				mNorthPanelWidth = value;
				LayoutDrawables();
			}
		}

		public int SouthPanelWidth
		{
			get
			{
				return mSouthPanelWidth;
			}
			set
			{
				mSouthPanelWidth = value;
				LayoutDrawables();
			}
		}

		public int EastPanelWidth
		{
			get
			{
				return mEastPanelWidth;
			}
			set
			{
				mEastPanelWidth = value;
				LayoutDrawables();
			}
		}

		public int WestPanelWidth
		{
			get
			{
				return mWestPanelWidth;
			}
			set
			{
				mWestPanelWidth = value;
				LayoutDrawables();
			}
		}

		public Color NorthPanelcolor
		{
			get
			{
				return mNorthPanelcolor;
			}
			set
			{
				mNorthPanelcolor = value;
				Invalidate();
			}
		}

		public Color SouthPanelcolor
		{
			get
			{
				return mSouthPanelcolor;
			}
			set
			{
				mSouthPanelcolor = value;
				Invalidate();
			}
		}

		public Color EastPanelcolor
		{
			get
			{
				return mEastPanelcolor;
			}
			set
			{
				mEastPanelcolor = value;
				Invalidate();
			}
		}

		public Color WestPanelcolor
		{
			get
			{
				return mWestPanelcolor;
			}
			set
			{
				mWestPanelcolor = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Colour of the plot.
		/// </summary>
		public Color MainPanelcolor
		{
			get
			{
				return mMainPanelcolor;
			}
			set
			{
				mMainPanelcolor = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Zoom factor: each panel pixel is drawn as ScalePanel screen pixels, and mouse positions
		/// are reported in panel pixels.
		/// </summary>
		public int ScalePanel
		{
			get
			{
				return mScalePanel;
			}
			set
			{
				mScalePanel = value;
				LayoutDrawables();
			}
		}

		/// <summary>
		/// Whether the panel shows scroll bars when its content is larger than it.
		/// </summary>
		public bool ScrollablePanel
		{
			get
			{
				return AutoScroll;
			}
			set
			{
				AutoScroll = value;
			}
		}

		/// <summary>
		/// Whether curves are among the items a mouse press reports.
		/// </summary>
		public bool SelectableCurve
		{
			get
			{
				return mSelectableCurve;
			}
			set
			{
				mSelectableCurve = value;
			}
		}
		#endregion

		/// <summary>
		/// Adds an item to a place of the panel; items are drawn in the order they were added.
		/// </summary>
		public void AddDrawableToPanel(LVGraphicDrawable drawable, Orientation orientation)
		{
			mDrawables[(int)orientation].Add(drawable);
			LayoutDrawables();
			Invalidate();
		}

		/// <summary>
		/// Draws the items (not the place colours) into the rectangle at offset with size dims of
		/// a print page.
		/// </summary>
		public void Print(Graphics g, Point offset, Size dims)
		{
			Size size = GetPanelSize();
			GraphicsState state = g.Save();
			g.TranslateTransform(offset.X, offset.Y);
			g.ScaleTransform((float)dims.Width / size.Width, (float)dims.Height / size.Height);
			DrawDrawables(g);
			g.Restore(state);
		}

		#region Layout
		/// <summary>
		/// Size of the panel in panel pixels.
		/// </summary>
		protected Size GetPanelSize()
		{
			return new Size(ClientSize.Width / mScalePanel, ClientSize.Height / mScalePanel);
		}

		/// <summary>
		/// The plot: what the four strips leave of the panel.
		/// </summary>
		protected Rectangle GetPlot()
		{
			Size size = GetPanelSize();
			return new Rectangle(mWestPanelWidth, mNorthPanelWidth,
				Math.Max(0, size.Width - mWestPanelWidth - mEastPanelWidth),
				Math.Max(0, size.Height - mNorthPanelWidth - mSouthPanelWidth));
		}

		/// <summary>
		/// Window of a place: the plot, or the strip along the side of the plot.
		/// </summary>
		protected Rectangle GetWindow(Orientation place)
		{
			Rectangle plot = GetPlot();
			switch (place)
			{
				case Orientation.North:
					return new Rectangle(plot.Left, 0, plot.Width, mNorthPanelWidth);
				case Orientation.South:
					return new Rectangle(plot.Left, plot.Bottom, plot.Width, mSouthPanelWidth);
				case Orientation.East:
					return new Rectangle(plot.Right, plot.Top, mEastPanelWidth, plot.Height);
				case Orientation.West:
					return new Rectangle(0, plot.Top, mWestPanelWidth, plot.Height);
				default:
					return plot;
			}
		}

		/// <summary>
		/// Area the items of a place are drawn in: the plot, or the whole band of a strip
		/// including the corners, so that numbers at the ends of a strip are not cut.
		/// </summary>
		protected Rectangle GetBand(Orientation place)
		{
			Rectangle plot = GetPlot();
			Size size = GetPanelSize();
			switch (place)
			{
				case Orientation.North:
					return new Rectangle(0, 0, size.Width, mNorthPanelWidth);
				case Orientation.South:
					return new Rectangle(0, plot.Bottom, size.Width, mSouthPanelWidth);
				case Orientation.East:
					return new Rectangle(plot.Right, 0, mEastPanelWidth, size.Height);
				case Orientation.West:
					return new Rectangle(0, 0, mWestPanelWidth, size.Height);
				default:
					return plot;
			}
		}

		/// <summary>
		/// Place under a panel pixel: a strip beside the plot (corners included) or the plot.
		/// </summary>
		protected Orientation GetPlaceAt(int x, int y)
		{
			Rectangle plot = GetPlot();
			if (x < plot.Left)
			{
				return Orientation.West;
			}
			if (x >= plot.Right)
			{
				return Orientation.East;
			}
			if (y < plot.Top)
			{
				return Orientation.North;
			}
			if (y >= plot.Bottom)
			{
				return Orientation.South;
			}
			return Orientation.Center;
		}

		/// <summary>
		/// Gives every item the window of its place and the plot.
		/// </summary>
		protected void LayoutDrawables()
		{
			Rectangle plot = GetPlot();
			for (int place = 0; place < mDrawables.Length; place++)
			{
				Rectangle window = GetWindow((Orientation)place);
				foreach (LVGraphicDrawable drawable in mDrawables[place])
				{
					drawable.SetWindows((Orientation)place, window, plot);
				}
			}
		}

		protected override void OnResize(EventArgs e)
		{
			LayoutDrawables();
			base.OnResize(e);
		}
		#endregion

		#region Painting
		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			g.ScaleTransform(mScalePanel, mScalePanel);
			g.Clear(BackColor);
			FillPlace(g, Orientation.Center, mMainPanelcolor);
			FillPlace(g, Orientation.North, mNorthPanelcolor);
			FillPlace(g, Orientation.South, mSouthPanelcolor);
			FillPlace(g, Orientation.East, mEastPanelcolor);
			FillPlace(g, Orientation.West, mWestPanelcolor);
			DrawDrawables(g);
			base.OnPaint(e);
		}

		protected void FillPlace(Graphics g, Orientation place, Color color)
		{
			using (SolidBrush brush = new SolidBrush(color))
			{
				g.FillRectangle(brush, GetWindow(place));
			}
		}

		/// <summary>
		/// Draws the shown items of each place, the plot first, each cut to its place.
		/// </summary>
		protected void DrawDrawables(Graphics g)
		{
			for (int place = 0; place < mDrawables.Length; place++)
			{
				Rectangle band = GetBand((Orientation)place);
				foreach (LVGraphicDrawable drawable in mDrawables[place].ToArray())
				{
					if (drawable.DoDraw)
					{
						GraphicsState state = g.Save();
						g.SetClip(band, CombineMode.Intersect);
						drawable.Draw(g);
						g.Restore(state);
					}
				}
			}
		}
		#endregion

		#region Mouse
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			int x = e.X / mScalePanel;
			int y = e.Y / mScalePanel;
			mPressed = true;
			mPressedPlace = GetPlaceAt(x, y);
			List<LVGraphicDrawable> hits = new List<LVGraphicDrawable>();
			foreach (LVGraphicDrawable drawable in mDrawables[(int)mPressedPlace])
			{
				if (drawable.DoDraw && (mSelectableCurve || !(drawable is LVGraphicCurve)) && drawable.IsUnder(x, y))
				{
					hits.Add(drawable);
				}
			}
			ObjectClick handler = null;
			switch (mPressedPlace)
			{
				case Orientation.Center:
					handler = CenterPanelObjMouseDown;
					break;
				case Orientation.West:
					handler = LeftPanelObjMouseDown;
					break;
				case Orientation.East:
					handler = RightPanelObjMouseDown;
					break;
				case Orientation.South:
					handler = BottomPanelObjMouseDown;
					break;
			}
			if (handler != null)
			{
				handler(this, x, y, hits.ToArray());
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (!mPressed)
			{
				return;
			}
			ObjectMove handler = null;
			switch (mPressedPlace)
			{
				case Orientation.Center:
					handler = CenterPanelObjMove;
					break;
				case Orientation.West:
					handler = LeftPanelObjMove;
					break;
				case Orientation.East:
					handler = RightPanelObjMove;
					break;
				case Orientation.South:
					handler = BottomPanelObjMove;
					break;
			}
			if (handler != null)
			{
				handler(this, e.X / mScalePanel, e.Y / mScalePanel);
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (!mPressed)
			{
				return;
			}
			mPressed = false;
			ObjectMouseUp handler = null;
			switch (mPressedPlace)
			{
				case Orientation.Center:
					handler = CenterPanelObjMouseUp;
					break;
				case Orientation.West:
					handler = LeftPanelObjMouseUp;
					break;
				case Orientation.East:
					handler = RightPanelObjMouseUp;
					break;
				case Orientation.South:
					handler = BottomPanelObjMouseUp;
					break;
			}
			if (handler != null)
			{
				handler();
			}
		}
		#endregion
	}
}
