using RaltaLia.Localization;

namespace RaltaLia.CyriNia
{
	/// <summary>
	/// The trainer's table of translated strings.
	/// </summary>
	public class CyriNiaStringTable
	{
		private CyriNiaStringTable()
		{
		}

		/// <summary>
		/// Gets the text of <paramref name="key"/> in the current language, or the key itself when
		/// there is no translation.
		/// </summary>
		public static string GetValue(string key)
		{
			return LVLanguage.GetText(key, typeof(CyriNiaStringTable).Assembly);
		}
	}
}
