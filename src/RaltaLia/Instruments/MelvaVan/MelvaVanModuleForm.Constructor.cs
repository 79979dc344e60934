using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using RaltaLia.Localization;
using RaltaLia.Windows.Forms;

namespace RaltaLia.Instruments.MelvaVan
{
	public partial class MelvaVanModuleForm
	{
		/// <summary>
		/// Builds the spectrum analyser's window, owned by <paramref name="hParent"/> (zero for
		/// none): its menus and tool bar, its spectrum display, the timer of the continuous
		/// refresh and the document it prints.
		/// </summary>
		public MelvaVanModuleForm(IntPtr hParent)
			: base(hParent)
		{
			InitializeComponent();
			LVLanguage.LanguagePropertyProviderHashtable.Add(this, languageProvider);
			spectrumGraphicPanel = new MelvaVanGraphicPanel();
			aboutForm = new LVAboutForm();

			timer = new Timer(components);
			timer.Tick += new EventHandler(OnTick);
			printDocument = new PrintDocument();
			printDocument.PrintPage += new PrintPageEventHandler(OnPrintPage);
		}
	}
}
