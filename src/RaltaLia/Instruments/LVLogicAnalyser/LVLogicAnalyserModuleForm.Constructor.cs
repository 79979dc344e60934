using System;
using System.Drawing.Printing;
using RaltaLia.Localization;
using RaltaLia.Windows.Forms;

namespace RaltaLia.Instruments.LVLogicAnalyser
{
	public partial class LVLogicAnalyserModuleForm
	{
		/// <summary>
		/// Builds the logic analyser's window, owned by <paramref name="hParent"/> (zero for
		/// none): its menus and tool bar, its traces display and the document it prints.
		/// </summary>
		public LVLogicAnalyserModuleForm(IntPtr hParent)
			: base(hParent)
		{
			InitializeComponent();
			LVLanguage.LanguagePropertyProviderHashtable.Add(this, languageProvider);
			logicAnalyserGraphicPanel = new LVLogicAnalyserGraphicPanel();
			aboutForm = new LVAboutForm();

			printDocument = new PrintDocument();
			printDocument.PrintPage += new PrintPageEventHandler(OnPrintPage);
		}
	}
}
