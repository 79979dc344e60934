namespace RaltaLia.Windows.Forms
{
	/// <summary>
	/// Carries the new value of a knob.
	/// </summary>
	public class KnobButtonEventArgs : System.EventArgs
	{
		private float mValue;

		public KnobButtonEventArgs(float value)
		{
			mValue = value;
		}

		/// <summary>
		/// Gets the value the knob was turned or set to.
		/// </summary>
		public float Value
		{
			get { return mValue; }
		}
	}
}
