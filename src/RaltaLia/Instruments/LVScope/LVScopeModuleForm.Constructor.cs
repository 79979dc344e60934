using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using RaltaLia.Localization;
using RaltaLia.Windows.Forms;

namespace RaltaLia.Instruments.LVScope
{
	public partial class LVScopeModuleForm
	{
		/// <summary>
		/// Builds the scope's window, owned by <paramref name="hParent"/> (zero for none): its
		/// menus and tool bar, its trace display, the timer of the continuous refresh and the
		/// document it prints.
		/// </summary>
		public LVScopeModuleForm(IntPtr hParent)
			: base(hParent)
		{
			InitializeComponent();
			LVLanguage.LanguagePropertyProviderHashtable.Add(this, languageProvider);
			InitGraphicPanel();
			aboutForm = new LVAboutForm();

			timer = new Timer(components);
			timer.Tick += new EventHandler(OnTick);
			printDocument = new PrintDocument();
			printDocument.PrintPage += new PrintPageEventHandler(OnPrintPage);
		}
	}
}
