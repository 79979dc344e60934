using System;
using RaltaLia.Localization;
using RaltaLia.Windows.Forms;

namespace RaltaLia
{
	/// <summary>
	/// A dockable window of the suite: a docking library content whose texts are translated on
	/// every language change. It stands in the root namespace so that the project's windows,
	/// which also import the docking library, take this one.
	/// </summary>
	public class DockContent : WeifenLuo.WinFormsUI.Docking.DockContent
	{
		public DockContent()
		{
			mHelpProvider = new System.Windows.Forms.HelpProvider();
			LVLanguage.Translate += new EventHandler(OnTranslate);
			// Its pane sizes it: scaling its controls from the design font's width to another font's
			// would push the ones anchored right past the pane's edge.
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
		}

		#region Help
		protected System.Windows.Forms.HelpProvider mHelpProvider;
		private string mHelpFileName = "";
		private string mHelpKeyword = "";
		private System.Windows.Forms.HelpNavigator mHelpNavigator = System.Windows.Forms.HelpNavigator.TableOfContents;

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
		/// Gets or sets the help topic of the window.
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

		public System.Windows.Forms.HelpNavigator HelpNavigator
		{
			get { return mHelpNavigator; }
			set
			{
				mHelpNavigator = value;
				mHelpProvider.SetHelpNavigator(this, value);
			}
		}
		#endregion

		/// <summary>
		/// Translates the window's texts; the language is the one of the user interface culture.
		/// </summary>
		public void SetLanguage(string language)
		{
			OnTranslate(this, EventArgs.Empty);
		}

		/// <summary>
		/// Translates the window's texts; called on every language change.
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
	}
}
