/*
 * Shows the current module's QAM-category settings in a property grid and redraws that grid when
 * any of five of the module's settings (indices 0, 1, 3, 4 and 5) raises SettingChanged. The
 * constructor builds the designer components, registers the language provider, subscribes to those
 * settings and then applies the UI culture. InitializePropertyGrid fills a property bag from the
 * module's settings.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using RaltaLia;
using RaltaLia.CyriNia;
using System.Resources;
using System.Threading;
using RaltaLia.Acq.Rtm;
using RaltaLia.Localization;
using RaltaLia.Windows.GuiComponents;
using RaltaLia.Windows.Forms;


namespace RaltaLia.CyriNia.PriraZo
{
	/// <summary>
	/// This is a property-grid panel that shows the QAM category of the current module's settings.
	/// </summary>
	public class QamSettingsPanel : RaltaLia.Windows.GuiComponents.LVSettingsPanel, RaltaLia.Localization.ITranslatableContainer
	{
		protected RaltaLia.Windows.Forms.LVLanguagePropertyProvider languageProvider;
		private System.ComponentModel.IContainer components;

		public QamSettingsPanel()
		{
			this.InitializeComponent();
			// This must follow InitializeComponent, because that is where languageProvider is
			// created; before it, the field is still null.
			RaltaLia.Localization.LVLanguage.LanguagePropertyProviderHashtable.Add(this, this.languageProvider);
      // This only subscribes when an app and a current module exist; otherwise the grid never
      // refreshes on changes.
      if (RaltaLia.CyriNia.MelvoTo.GetApp() != null && RaltaLia.CyriNia.MelvoTo.GetApp().CurrentModule != null)
      {
        ((RaltaLia.CyriNia.CyriNiaModule) RaltaLia.CyriNia.MelvoTo.GetApp().CurrentModule).Settings[4].SettingChanged += new System.EventHandler(this.OnSettingChanged);
		    ((RaltaLia.CyriNia.CyriNiaModule) RaltaLia.CyriNia.MelvoTo.GetApp().CurrentModule).Settings[1].SettingChanged += new System.EventHandler(this.OnSettingChanged);
		    ((RaltaLia.CyriNia.CyriNiaModule) RaltaLia.CyriNia.MelvoTo.GetApp().CurrentModule).Settings[0].SettingChanged += new System.EventHandler(this.OnSettingChanged);
		    ((RaltaLia.CyriNia.CyriNiaModule) RaltaLia.CyriNia.MelvoTo.GetApp().CurrentModule).Settings[3].SettingChanged += new System.EventHandler(this.OnSettingChanged);
		    ((RaltaLia.CyriNia.CyriNiaModule) RaltaLia.CyriNia.MelvoTo.GetApp().CurrentModule).Settings[5].SettingChanged += new System.EventHandler(this.OnSettingChanged);
      }
			// This runs last, after the provider is registered, and passes the thread's UI culture
			// name, such as "fr-FR".
			this.SetLanguage(Thread.CurrentThread.CurrentUICulture.Name);
		}

		public System.Resources.ResourceManager GetRessMgr()
		{
			return RaltaLia.Localization.LVLanguage.GetTranslateResManager(Assembly.GetExecutingAssembly());
		}

		protected override RaltaLia.PropertyBag InitializePropertyGrid()
		{
      // This returns null when there is no current module, so the base class gets no property bag.
      if (RaltaLia.CyriNia.MelvoTo.GetApp() != null && RaltaLia.CyriNia.MelvoTo.GetApp().CurrentModule != null){
        // A new bag is built on every call, so no entries from an earlier module carry over.
        RaltaLia.PropertyBag propertyBag = new RaltaLia.PropertyBag();
        base.ActivateSection(((RaltaLia.CyriNia.CyriNiaModule) RaltaLia.CyriNia.MelvoTo.GetApp().CurrentModule).Settings, propertyBag, new RaltaLia.LVSettingCategory("QAM"));
        return propertyBag;
      }
      return null;
		}

		protected override void Dispose(bool disposing)
		{
			// The components container can be null if InitializeComponent never ran, so this guard
			// prevents a NullReferenceException.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		protected void OnSettingChanged(object sender, System.EventArgs args)
		{
			// The sender and args are ignored, so every subscribed setting triggers the same full
			// refresh.
			base.RefreshGrid();
		}

		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.languageProvider = new RaltaLia.Windows.Forms.LVLanguagePropertyProvider(this.components);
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
            // QamSettingsPanel
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(200, 200);
            this.DockPadding.Bottom = 3;
            this.DockPadding.Top = 3;
            this.HelpFileName = "LVCT0.chm";
            this.mHelpProvider.SetHelpKeyword(this, "Html/Settings Tables.htm");
            this.HelpKeyword = "Html/Settings Tables.htm";
            this.HelpNamespace = LVForm.GetProgramFilesX86Dir() + "\\Zallevia Didactic\\Helps\\LVCT0.chm";
            this.HelpNavigator = System.Windows.Forms.HelpNavigator.Topic;
            this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Name = "QamSettingsPanel";
            this.mHelpProvider.SetShowHelp(this, true);
            this.ResumeLayout(false);

		}
	}
}
