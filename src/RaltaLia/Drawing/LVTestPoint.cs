using System.Drawing;
using System.Drawing.Drawing2D;

namespace RaltaLia.Drawing
{
	/// <summary>
	/// A test point of a diagram: a spot where a probe of one of its instruments can be placed.
	/// <see cref="TP"/> is the number of the signal on the device that the probe then routes to
	/// its instrument.
	/// </summary>
	public class LVTestPoint : LVVectorObject
	{
		private float mRadius;
		private int mTp;
		private LVInstruments mInstruments = LVInstruments.None;

		/// <param name="center">The spot, in diagram coordinates.</param>
		/// <param name="radius">The radius of the marker drawn around the spot.</param>
		public LVTestPoint(PointF center, float radius)
			: base(new PointF[] { center })
		{
			mRadius = radius;
		}

		/// <summary>
		/// Gets the spot where probes are placed.
		/// </summary>
		public PointF Center
		{
			get { return Points[0]; }
		}

		public override RectangleF Bounds
		{
			get { return new RectangleF(Center.X - mRadius, Center.Y - mRadius, 2 * mRadius, 2 * mRadius); }
		}

		/// <summary>
		/// The caption stands right of the marker.
		/// </summary>
		protected override RectangleF LabelBounds
		{
			get { return new RectangleF(Center.X + 1.5f * mRadius, Center.Y - 2 * mRadius, 12 * mRadius, 4 * mRadius); }
		}

		/// <summary>
		/// Gets or sets the number of the signal on the device.
		/// </summary>
		public int TP
		{
			get { return mTp; }
			set { mTp = value; }
		}

		/// <summary>
		/// Gets or sets the instruments whose probes the test point takes.
		/// </summary>
		public LVInstruments Instruments
		{
			get { return mInstruments; }
			set { mInstruments = value; }
		}

		/// <summary>
		/// Tells whether a probe of <paramref name="instrument"/> can be placed here.
		/// </summary>
		public bool Accepts(LVInstruments instrument)
		{
			return (mInstruments & instrument) != LVInstruments.None;
		}

		public override bool HitTest(PointF point, float tolerance)
		{
			float dx = point.X - Center.X;
			float dy = point.Y - Center.Y;
			float r = mRadius + tolerance;
			return dx * dx + dy * dy <= r * r;
		}

		protected override void DrawShape(Graphics g, Matrix toScreen)
		{
			RectangleF screen = ToScreen(Bounds, toScreen);
			using (SolidBrush brush = new SolidBrush(FillColor.IsEmpty ? Color.Gold : FillColor))
			{
				g.FillEllipse(brush, screen);
			}
			using (Pen pen = new Pen(BorderColor))
			{
				g.DrawEllipse(pen, screen);
			}
		}
	}
}
