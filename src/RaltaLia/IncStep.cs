using System;
using System.ComponentModel;

namespace RaltaLia
{
	/// <summary>
	/// The mouse wheel stepping of the Inc... type converters.
	/// </summary>
	internal class IncStep
	{
		private IncStep()
		{
		}

		/// <summary>
		/// Adds <paramref name="delta"/> steps of <paramref name="step"/> to the value. Nothing
		/// happens unless both bounds of the spec are set; they apply only when at least one is
		/// nonzero, and a result beyond one bound wraps to the other. The value is written only
		/// when it changes, rounded to six decimals so that float steps add up exactly.
		/// </summary>
		public static void Wheel(int delta, PropertyDescriptor descriptor, PropertySpec spec, double step)
		{
			if (spec.Up == null || spec.Bottom == null)
			{
				return;
			}
			object current = descriptor.GetValue(spec);
			double value = Math.Round(Convert.ToDouble(current) + delta * step, 6);
			double up = Convert.ToDouble(spec.Up);
			double bottom = Convert.ToDouble(spec.Bottom);
			if (up != 0 || bottom != 0)
			{
				if (value > up)
				{
					value = bottom;
				}
				if (value < bottom)
				{
					value = up;
				}
			}
			object next = LVSetting.Convert(value, current != null ? current.GetType() : descriptor.PropertyType);
			if (!next.Equals(current))
			{
				descriptor.SetValue(spec, next);
			}
		}
	}
}
