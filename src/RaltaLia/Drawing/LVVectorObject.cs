using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace RaltaLia.Drawing
{
	/// <summary>
	/// An object of a vector diagram, placed by its points in diagram coordinates: the
	/// vertices of a line, the opposite corners of a rectangle. The display panel draws the
	/// visible objects of each layer in order and finds them by name for the documents.
	/// </summary>
	public abstract class LVVectorObject
	{
		private PointF[] mPoints;
		private int mId;
		private string mName = "";
		private float mDrawingOrder;
		private bool mIsVisible = true;
		private Color mBorderColor = Color.Black;
		private Color mFillColor = Color.Empty;
		private string mLabel;
		private Control mOwner;

		/// <param name="points">The points that place the object.</param>
		protected LVVectorObject(PointF[] points)
		{
			mPoints = points;
		}

		#region Properties
		/// <summary>
		/// Gets the points that place the object; moving a point reshapes the object.
		/// </summary>
		public PointF[] Points
		{
			get { return mPoints; }
		}

		/// <summary>
		/// Gets or sets the number of the object in its diagram.
		/// </summary>
		public int Id
		{
			get { return mId; }
			set { mId = value; }
		}

		/// <summary>
		/// Gets or sets the name the documents find the object by, such as "RECTANGLE_9".
		/// </summary>
		public string Name
		{
			get { return mName; }
			set { mName = value; }
		}

		/// <summary>
		/// Gets or sets the drawing order; a layer draws lower orders first.
		/// </summary>
		public float DrawingOrder
		{
			get { return mDrawingOrder; }
			set { mDrawingOrder = value; }
		}

		/// <summary>
		/// Gets or sets whether the object is drawn and can be hit by the mouse.
		/// </summary>
		public bool IsVisible
		{
			get { return mIsVisible; }
			set
			{
				mIsVisible = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets the colour of the outline, or of the line itself.
		/// </summary>
		public Color BorderColor
		{
			get { return mBorderColor; }
			set
			{
				mBorderColor = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets the fill colour; <see cref="Color.Empty"/> leaves the inside unfilled.
		/// </summary>
		public Color FillColor
		{
			get { return mFillColor; }
			set
			{
				mFillColor = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Gets the smallest rectangle that holds the object, in diagram coordinates.
		/// </summary>
		public virtual RectangleF Bounds
		{
			get
			{
				float left = float.MaxValue, top = float.MaxValue, right = float.MinValue, bottom = float.MinValue;
				foreach (PointF p in mPoints)
				{
					left = Math.Min(left, p.X);
					top = Math.Min(top, p.Y);
					right = Math.Max(right, p.X);
					bottom = Math.Max(bottom, p.Y);
				}
				return RectangleF.FromLTRB(left, top, right, bottom);
			}
		}

		/// <summary>
		/// Gets the rectangle the caption is written in, in diagram coordinates.
		/// </summary>
		protected virtual RectangleF LabelBounds
		{
			get { return Bounds; }
		}

		/// <summary>
		/// Gets or sets the caption written in the middle of the object, or null.
		/// </summary>
		internal string Label
		{
			get { return mLabel; }
			set { mLabel = value; }
		}

		/// <summary>
		/// Gets or sets the control that shows the object; it is redrawn when the object changes.
		/// </summary>
		internal Control Owner
		{
			get { return mOwner; }
			set { mOwner = value; }
		}
		#endregion

		#region Drawing
		/// <summary>
		/// Draws the object and its caption when it is visible.
		/// </summary>
		/// <param name="g">The graphics of the display.</param>
		/// <param name="toScreen">The transform from diagram to screen coordinates.</param>
		public void Draw(Graphics g, Matrix toScreen)
		{
			if (!mIsVisible)
			{
				return;
			}
			DrawShape(g, toScreen);
			if (mLabel != null && mLabel.Length > 0)
			{
				DrawText(g, toScreen, LabelBounds, mLabel, mBorderColor);
			}
		}

		/// <summary>
		/// Draws the shape of the object in screen coordinates.
		/// </summary>
		protected abstract void DrawShape(Graphics g, Matrix toScreen);

		/// <summary>
		/// Tells whether <paramref name="point"/> lies on the object, within
		/// <paramref name="tolerance"/>, both in diagram coordinates.
		/// </summary>
		public virtual bool HitTest(PointF point, float tolerance)
		{
			RectangleF bounds = Bounds;
			bounds.Inflate(tolerance, tolerance);
			return bounds.Contains(point);
		}

		/// <summary>
		/// Redraws the control that shows the object.
		/// </summary>
		protected void Invalidate()
		{
			if (mOwner != null)
			{
				mOwner.Invalidate();
			}
		}

		/// <summary>
		/// Maps a rectangle from diagram to screen coordinates.
		/// </summary>
		protected static RectangleF ToScreen(RectangleF rect, Matrix toScreen)
		{
			PointF[] corners = new PointF[] { rect.Location, new PointF(rect.Right, rect.Bottom) };
			toScreen.TransformPoints(corners);
			return RectangleF.FromLTRB(Math.Min(corners[0].X, corners[1].X), Math.Min(corners[0].Y, corners[1].Y),
				Math.Max(corners[0].X, corners[1].X), Math.Max(corners[0].Y, corners[1].Y));
		}

		/// <summary>
		/// Maps points from diagram to screen coordinates.
		/// </summary>
		protected static PointF[] ToScreen(PointF[] points, Matrix toScreen)
		{
			PointF[] screen = (PointF[])points.Clone();
			toScreen.TransformPoints(screen);
			return screen;
		}

		/// <summary>
		/// Writes <paramref name="text"/> centred in <paramref name="rect"/> (diagram
		/// coordinates), one line per line break, with a font that fits the rectangle's height.
		/// </summary>
		protected static void DrawText(Graphics g, Matrix toScreen, RectangleF rect, string text, Color color)
		{
			RectangleF screen = ToScreen(rect, toScreen);
			string[] lines = text.Split('\n');
			float size = Math.Min(screen.Height / (lines.Length * 1.3f), screen.Width / (MaxLineLength(lines) * 0.62f + 1f));
			if (size < 2f)
			{
				return;
			}
			using (Font font = new Font(FontFamily.GenericSansSerif, size, GraphicsUnit.Pixel))
			using (SolidBrush brush = new SolidBrush(color))
			using (StringFormat format = new StringFormat())
			{
				format.Alignment = StringAlignment.Center;
				format.LineAlignment = StringAlignment.Center;
				g.DrawString(text, font, brush, screen, format);
			}
		}

		private static int MaxLineLength(string[] lines)
		{
			int max = 1;
			foreach (string line in lines)
			{
				max = Math.Max(max, line.Length);
			}
			return max;
		}
		#endregion
	}
}
