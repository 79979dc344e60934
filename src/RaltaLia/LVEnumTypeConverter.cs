using System;
using System.ComponentModel;
using System.Globalization;
using RaltaLia.Localization;

namespace RaltaLia
{
	/// <summary>
	/// Edits an enum value in a property grid by the texts <see cref="LVDescGetter"/> gives its members.
	/// </summary>
	public class LVEnumTypeConverter : EnumConverter
	{
		public LVEnumTypeConverter(Type type)
			: base(type)
		{
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == typeof(string) && value != null && EnumType.IsInstanceOfType(value))
			{
				return LVDescGetter.GetTranslateDesc((Enum)value);
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}

		/// <summary>
		/// Gives the member whose text is <paramref name="value"/>; any other text is read as a member name.
		/// </summary>
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			if (value is string)
			{
				foreach (Enum member in Enum.GetValues(EnumType))
				{
					if (LVDescGetter.GetTranslateDesc(member) == (string)value)
					{
						return member;
					}
				}
			}
			return base.ConvertFrom(context, culture, value);
		}
	}
}
