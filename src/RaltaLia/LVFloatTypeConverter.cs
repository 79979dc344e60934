using System;
using System.ComponentModel;
using System.Globalization;

namespace RaltaLia
{
	/// <summary>
	/// Edits a float in a property grid; a typed value is read with the point or the comma as
	/// decimal separator.
	/// </summary>
	public class LVFloatTypeConverter : TypeConverter
	{
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
		}

		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			return destinationType == typeof(string) || base.CanConvertTo(context, destinationType);
		}

		/// <summary>
		/// Reads a float from a text; a text that is not a number throws <see cref="FormatException"/>.
		/// </summary>
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			if (value is string)
			{
				string text = ((string)value).Trim().Replace(',', '.');
				return float.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture);
			}
			return base.ConvertFrom(context, culture, value);
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == typeof(string) && value is IConvertible)
			{
				return Convert.ToSingle(value).ToString(culture != null ? culture : CultureInfo.CurrentCulture);
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
