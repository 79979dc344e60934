using System;
using System.IO;
using System.Windows.Forms;
using RaltaLia.Localization;

namespace RaltaLia.Windows.Forms
{
	/// <summary>
	/// Base of the project's forms: a help provider with the help file, keyword and topic the
	/// designer sets, and translation of the form's texts on every language change.
	/// </summary>
	public class LVForm : Form
	{
		protected HelpProvider mHelpProvider;
		private string mHelpFileName = "";
		private string mHelpKeyword = "";
		private HelpNavigator mHelpNavigator = HelpNavigator.TableOfContents;
		private bool mClosedRaised;

		public LVForm()
		{
			mHelpProvider = new HelpProvider();
			LVLanguage.Translate += new EventHandler(OnTranslate);
		}

		#region Help
		/// <summary>
		/// Gets or sets the name of the help file.
		/// </summary>
		public string HelpFileName
		{
			get { return mHelpFileName; }
			set { mHelpFileName = value; }
		}

		/// <summary>
		/// Gets or sets the full path of the help file.
		/// </summary>
		public string HelpNamespace
		{
			get { return mHelpProvider.HelpNamespace; }
			set { mHelpProvider.HelpNamespace = value; }
		}

		/// <summary>
		/// Gets or sets the help topic of the form.
		/// </summary>
		public string HelpKeyword
		{
			get { return mHelpKeyword; }
			set
			{
				mHelpKeyword = value;
				mHelpProvider.SetHelpKeyword(this, value);
			}
		}

		/// <summary>
		/// Gets or sets the help text of the form.
		/// </summary>
		public string HelpString
		{
			get { return mHelpProvider.GetHelpString(this); }
			set { mHelpProvider.SetHelpString(this, value); }
		}

		public HelpNavigator HelpNavigator
		{
			get { return mHelpNavigator; }
			set
			{
				mHelpNavigator = value;
				mHelpProvider.SetHelpNavigator(this, value);
			}
		}

		/// <summary>
		/// Gets the folder of the 32-bit programs.
		/// </summary>
		public static string GetProgramFilesX86Dir()
		{
			string dir = Environment.GetEnvironmentVariable("ProgramFiles(x86)");
			if (dir == null || dir.Length == 0)
			{
				dir = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
			}
			return dir;
		}
		#endregion

		#region Dialog
		/// <summary>
		/// A dialog ends when it is hidden, as on Windows. Mono gives back the windows a dialog
		/// disabled only in its FormClosed step, which it skips for a dialog that is only hidden;
		/// that step runs here once.
		/// </summary>
		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			if (Visible)
			{
				mClosedRaised = false;
			}
			else if (Modal && !mClosedRaised)
			{
				OnFormClosed(new FormClosedEventArgs(CloseReason.UserClosing));
			}
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			mClosedRaised = true;
			base.OnFormClosed(e);
		}
		#endregion

		#region Translation
		/// <summary>
		/// Translates the form's texts; the language is the one of the user interface culture.
		/// </summary>
		public void SetLanguage(string language)
		{
			OnTranslate(this, EventArgs.Empty);
		}

		/// <summary>
		/// Translates the texts of the form; called on every language change.
		/// </summary>
		public virtual void OnTranslate(object sender, EventArgs e)
		{
			LVLanguagePropertyProvider provider = LVLanguage.LanguagePropertyProviderHashtable[this] as LVLanguagePropertyProvider;
			if (provider != null)
			{
				provider.Translate(this);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				LVLanguage.Translate -= new EventHandler(OnTranslate);
				LVLanguage.LanguagePropertyProviderHashtable.Remove(this);
			}
			base.Dispose(disposing);
		}
		#endregion
	}
}
