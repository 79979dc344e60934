using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace RaltaLia.Windows.Forms
{
	/// <summary>
	/// A drop-down list of the languages a program is translated into: the language it is
	/// written in, and each language whose translation resources stand in a folder named by
	/// its culture beside the program.
	/// </summary>
	public class LVLanguageComboBox : ComboBox
	{
		/// <summary>
		/// The language the program's own texts are in.
		/// </summary>
		private const string DefaultLanguage = "en";

		public LVLanguageComboBox()
		{
			DropDownStyle = ComboBoxStyle.DropDownList;
		}

		/// <summary>
		/// Gets the selected language, or null.
		/// </summary>
		public LVCultureItem SelectedCultureInfo
		{
			get { return (LVCultureItem)SelectedItem; }
		}

		/// <summary>
		/// Lists the language of the program, the language <paramref name="currentLanguage"/> and
		/// each language with a folder of translation resources (*.resources.dll) in
		/// <paramref name="directory"/>, then selects <paramref name="currentLanguage"/>.
		/// </summary>
		public void GenerateLanguage(string directory, string currentLanguage)
		{
			Items.Clear();
			AddLanguage(DefaultLanguage);
			if (Directory.Exists(directory))
			{
				foreach (string folder in Directory.GetDirectories(directory))
				{
					if (Directory.GetFiles(folder, "*.resources.dll").Length > 0)
					{
						AddLanguage(Path.GetFileName(folder));
					}
				}
			}
			AddLanguage(currentLanguage);
			SetLanguage(currentLanguage);
		}

		/// <summary>
		/// Selects the language named <paramref name="language"/>, such as "fr" or "en-US".
		/// </summary>
		public void SetLanguage(string language)
		{
			for (int i = 0; i < Items.Count; i++)
			{
				if (string.Compare(((LVCultureItem)Items[i]).CultureInfo.Name, language, true, CultureInfo.InvariantCulture) == 0)
				{
					SelectedIndex = i;
					return;
				}
			}
		}

		private void AddLanguage(string name)
		{
			CultureInfo culture;
			try
			{
				culture = new CultureInfo(name);
			}
			catch (ArgumentException)
			{
				return;
			}
			foreach (LVCultureItem item in Items)
			{
				if (item.CultureInfo.Name == culture.Name)
				{
					return;
				}
			}
			Items.Add(new LVCultureItem(culture));
		}
	}
}
