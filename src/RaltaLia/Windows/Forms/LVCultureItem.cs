using System.Globalization;

namespace RaltaLia.Windows.Forms
{
	/// <summary>
	/// A language in an <see cref="LVLanguageComboBox"/>, shown by its own name for itself.
	/// </summary>
	public class LVCultureItem
	{
		private CultureInfo mCultureInfo;

		public LVCultureItem(CultureInfo cultureInfo)
		{
			mCultureInfo = cultureInfo;
		}

		public CultureInfo CultureInfo
		{
			get { return mCultureInfo; }
		}

		public override string ToString()
		{
			return mCultureInfo.NativeName;
		}
	}
}
