/*
 * Shows the DPCM-category settings of the current module in a property grid and repaints it when
 * some of those settings change. The constructor builds the components, registers the language
 * provider, subscribes to the change events of ten settings when a module is loaded, then applies
 * the current UI culture.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;

using RaltaLia;
using RaltaLia.Util;
using RaltaLia.Windows.Forms;
using RaltaLia.Windows.GuiComponents;
using RaltaLia.Localization;
using RaltaLia.CyriNia;

namespace RaltaLia.CyriNia.BelraVio
{
	public class DpcmSettingsPanel : LVSettingsPanel, ITranslatableContainer
	{
		protected LVLanguagePropertyProvider languageProvider;
		private System.ComponentModel.IContainer components;

		public DpcmSettingsPanel()
		{
			LVCommonSettings settings = null;

			InitializeComponent();
			// Must follow InitializeComponent, which is where languageProvider is created;
			// registering earlier would store null for this panel.
			LVLanguage.LanguagePropertyProviderHashtable.Add(this, languageProvider);
			
			// Without an app or module nothing is subscribed, so setting changes do not trigger
			// the grid refresh.
			if (MelvoTo.GetApp() != null && MelvoTo.GetApp().CurrentModule != null)
			{
				settings = MelvoTo.GetApp().CurrentModule.Settings;
				settings[(int) DpcmSettings.Setting.EncoderLaw].SettingChanged += new EventHandler(this.OnSettingChanged);
				settings[(int) DpcmSettings.Setting.EncoderBitInterruptor].SettingChanged += new EventHandler(this.OnSettingChanged);
				settings[(int) DpcmSettings.Setting.DecoderOperation].SettingChanged += new EventHandler(this.OnSettingChanged);
				settings[(int) DpcmSettings.Setting.DecoderLaw].SettingChanged += new EventHandler(this.OnSettingChanged);
				settings[(int) DpcmSettings.Setting.DecoderOutputGain].SettingChanged += new EventHandler(this.OnSettingChanged);
				settings[(int) DpcmSettings.Setting.LowpassOrder].SettingChanged += new EventHandler(this.OnSettingChanged);
				settings[(int) DpcmSettings.Setting.LowpassFreq].SettingChanged += new EventHandler(this.OnSettingChanged);
				settings[(int) DpcmSettings.Setting.BufferMemOutput].SettingChanged += new EventHandler(this.OnSettingChanged);
				settings[(int) DpcmSettings.Setting.DataSource].SettingChanged += new EventHandler(this.OnSettingChanged);
				settings[(int) DpcmSettings.Setting.UserData].SettingChanged += new EventHandler(this.OnSettingChanged);
			}

			SetLanguage(Thread.CurrentThread.CurrentUICulture.Name);
		}

		public ResourceManager GetRessMgr()
		{
			return(LVLanguage.GetTranslateResManager(Assembly.GetExecutingAssembly()));
		}

		protected override PropertyBag InitializePropertyGrid()
		{
			// Returns null when no module is loaded; otherwise the module is cast to
			// CyriNiaModule, which throws for any other module type, and the settings of the DPCM
			// category are placed in the bag.
			if(MelvoTo.GetApp() != null && MelvoTo.GetApp().CurrentModule != null)
			{
				PropertyBag propertyBag= new PropertyBag();

				ActivateSection(((CyriNiaModule)MelvoTo.GetApp().CurrentModule).Settings, propertyBag, new LVSettingCategory("DPCM"));
			
				return(propertyBag);
			}
			else
				return null;
		}
		
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
					components.Dispose();
			}

			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.languageProvider = new LVLanguagePropertyProvider(this.components);
			this.SuspendLayout();
			// 
			// propertyGrid
			// 
			this.propertyGrid.HelpVisible = true;
			this.propertyGrid.Name = "propertyGrid";
			this.propertyGrid.PropertySort = System.Windows.Forms.PropertySort.Categorized;
			this.propertyGrid.ToolbarVisible = true;
			// 
			// mHelpProvider
			// 
			this.mHelpProvider.HelpNamespace = LVForm.GetProgramFilesX86Dir() + "\\Zallevia Didactic\\Helps\\LVCT0.chm";
			// 
			// DpcmSettingsPanel
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(200, 200);
			this.DockPadding.Bottom = 3;
			this.DockPadding.Top = 3;
			this.HelpFileName = "LVCT0.chm";
			this.HelpKeyword = "Html/Settings Tables.htm";
			this.mHelpProvider.SetHelpKeyword(this, "Html/Settings Tables.htm");
			this.HelpNamespace = LVForm.GetProgramFilesX86Dir() + "\\Zallevia Didactic\\Helps\\LVCT0.chm";
			this.HelpNavigator = System.Windows.Forms.HelpNavigator.Topic;
			this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Name = "DpcmSettingsPanel";
			this.mHelpProvider.SetShowHelp(this, true);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Repaints the grid so values changed outside it, such as bit strings rewritten by
		/// DpcmSettings.Write, are shown.
		/// </summary>
		protected void OnSettingChanged(object sender, EventArgs args)
		{
			propertyGrid.Refresh();
		}
    }
}
