namespace RaltaLia.Windows.Forms
{
	/// <summary>
	/// A scale from Min to Max laid along the plot of a graphic panel: it turns values into panel
	/// pixels and back. North and south axes run horizontally, east and west axes vertically, with
	/// Max at the top.
	/// </summary>
	public abstract class LVGraphicAxis : LVGraphicDrawable
	{
		#region Member variables
		protected float mMin = 0.0f;
		protected float mMax = 10.0f;
		protected Orientation mOrientation = Orientation.North;
		#endregion

		/// <summary>
		/// Value at the left or bottom edge of the plot.
		/// </summary>
		public float Min
		{
			get
			{
				return mMin;
			}
			set
			{
				mMin = value;
			}
		}

		/// <summary>
		/// Value at the right or top edge of the plot; it may be below Min to invert the scale.
		/// </summary>
		public float Max
		{
			get
			{
				return mMax;
			}
			set
			{
				mMax = value;
			}
		}

		/// <summary>
		/// Direction of the axis and side of its numbers.
		/// </summary>
		public Orientation Orientation
		{
			get
			{
				return mOrientation;
			}
			set
			{
				mOrientation = value;
			}
		}

		/// <summary>
		/// True when the axis runs horizontally (every orientation but east and west).
		/// </summary>
		internal bool IsHorizontal
		{
			get
			{
				return mOrientation != Orientation.East && mOrientation != Orientation.West;
			}
		}

		/// <summary>
		/// Panel pixel (x for a horizontal axis, y for a vertical one) of an axis value.
		/// </summary>
		public abstract int GetImgDataFromAxisData(float value);

		/// <summary>
		/// Axis value of a panel pixel (x for a horizontal axis, y for a vertical one).
		/// </summary>
		public abstract float GetAxisDataFromImgData(int pixel);
	}
}
