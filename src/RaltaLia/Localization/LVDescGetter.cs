using System;
using System.ComponentModel;
using System.Reflection;

namespace RaltaLia.Localization
{
	/// <summary>
	/// Gives the text shown for an enum value: the translation of the key its member carries in
	/// a <see cref="DescriptionAttribute"/>, or the member's name when it carries none.
	/// </summary>
	public class LVDescGetter
	{
		private LVDescGetter()
		{
		}

		/// <summary>
		/// Gets the text of <paramref name="value"/>, translated with the resources of the
		/// assembly that declares the enum.
		/// </summary>
		public static string GetTranslateDesc(Enum value)
		{
			Type type = value.GetType();
			string name = Enum.GetName(type, value);
			if (name == null)
			{
				return value.ToString();
			}
			FieldInfo field = type.GetField(name, BindingFlags.Public | BindingFlags.Static);
			DescriptionAttribute[] descriptions = (DescriptionAttribute[])field.GetCustomAttributes(typeof(DescriptionAttribute), false);
			if (descriptions.Length == 0 || descriptions[0].Description == null || descriptions[0].Description.Length == 0)
			{
				return name;
			}
			return LVLanguage.GetText(descriptions[0].Description, type.Assembly);
		}
	}
}
