using System;

namespace RaltaLia
{
	/// <summary>
	/// Accepts a number within a closed range; both bounds are included.
	/// </summary>
	public class LVDomainValidater : IValidater
	{
		protected object mMinimum;
		protected object mMaximum;

		public LVDomainValidater(object minimum, object maximum)
		{
			mMinimum = minimum;
			mMaximum = maximum;
		}

		/// <summary>
		/// Gets the lowest value accepted.
		/// </summary>
		public object Minimum
		{
			get { return mMinimum; }
		}

		/// <summary>
		/// Gets the highest value accepted.
		/// </summary>
		public object Maximum
		{
			get { return mMaximum; }
		}

		public bool Validate(object value)
		{
			try
			{
				double v = Convert.ToDouble(value);
				return v >= Convert.ToDouble(mMinimum) && v <= Convert.ToDouble(mMaximum);
			}
			catch
			{
				return false;
			}
		}
	}
}
