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
			LVLanguage.Translate += new EventHandler(OnTranslate);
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
