using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using RaltaLia.Localization;
using RaltaLia.Windows.Forms;

namespace RaltaLia.Instruments.JalriTix
{
	public partial class ConstellationViewerModuleForm
	{
		/// <summary>
		/// Builds the constellation viewer's window, owned by <paramref name="hParent"/> (zero for
		/// none): its menus and tool bar, its constellation panel, the timer of the continuous
		/// refresh and the document it prints.
		/// </summary>
		public ConstellationViewerModuleForm(IntPtr hParent)
			: base(hParent)
		{
			InitializeComponent();
			LVLanguage.LanguagePropertyProviderHashtable.Add(this, languageProvider);
			viewerGraphicPanel = new ConstellationViewerGraphicPanel();
			aboutForm = new LVAboutForm();

			timer = new Timer(components);
			timer.Tick += new EventHandler(OnTick);
			printDocument = new PrintDocument();
			printDocument.PrintPage += new PrintPageEventHandler(OnPrintPage);
		}
	}
}
