/*
 * Builds a form that shows the generators diagram in an interactive display panel, naming an
 * embedded XML resource as the diagram source and translating text through LVLanguage. The
 * constructor registers the language provider, configures the panel and cursors, then applies the
 * current UI culture. GetRessMgr supplies this assembly's translation resource manager.
 */
using System.Reflection;
using System.Windows.Forms;
using System.Threading;
using RaltaLia.Util;
using RaltaLia.Localization;

namespace RaltaLia.CyriNia
{
	/// <summary>
	/// Summary description for GeneratorsDocument.
	/// </summary>
	public class GeneratorsDocument: DrawingCmDocument, ITranslatableContainer
	{
		public GeneratorsDocument()
		{
			LVLanguage.LanguagePropertyProviderHashtable.Add(this, this.languageProvider);
			
			mSchemasDisplayPanel = new RaltaLia.Windows.GuiComponents.LVInteractiveDisplayPanel(true);
			
			mXmlRessource = "RaltaLia.CyriNia.Resources.XmlDiagrams.Generators.xml";
			mRessourcesFile = "Generators_res";
			mSchemasDisplayPanel.MaxPreviousViews = 200;

			InitializeControl();
			
			// Limits zoom to the range 0.1 to 5.
			mSchemasDisplayPanel.SetZoomBounds(.1f, 5f);
			this.Controls.Add(mSchemasDisplayPanel);

			// Each cursor is read from an embedded resource named relative to this type's
			// namespace, so the .cur files must be embedded under that namespace's Resources
			// folder.
			mSchemasDisplayPanel.CursorPan = new Cursor(this.GetType(), "Resources.CursorOpenedHand.cur");
			mSchemasDisplayPanel.CursorGrab = new Cursor(this.GetType(), "Resources.CursorClosedHand.cur");
			mSchemasDisplayPanel.CursorZoom = new Cursor(this.GetType(), "Resources.CursorZoom.cur");
			mSchemasDisplayPanel.CursorZoomWindow = new Cursor(this.GetType(), "Resources.CursorZoomWindow.cur");
			mSchemasDisplayPanel.CursorPutProbe = new Cursor(this.GetType(), "Resources.CursorPickHand.cur");
			
			SetLanguage(Thread.CurrentThread.CurrentUICulture.Name);
		}

		private void InitializeComponent()
		{
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(1292, 1036);
			this.DockPadding.All = 2;
			this.mHelpProvider.SetHelpKeyword(this, "Html/LVCT.htm");
			this.HelpKeyword = "Html/LVCT.htm";
			this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Name = "GeneratorsDocument";
			this.mHelpProvider.SetShowHelp(this, true);

		}

		public System.Resources.ResourceManager GetRessMgr() 
		{ 
			return LVLanguage.GetTranslateResManager(System.Reflection.Assembly.GetExecutingAssembly()); 
		}
	}
}
