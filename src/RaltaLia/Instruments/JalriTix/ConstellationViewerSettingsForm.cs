/*
 * Shows the constellation viewer's settings in a property grid and registers the form for
 * translation. The constructor stores the viewer, builds the components, adds the form to the
 * language table, hides the toolbar and subscribes one handler to four settings. Dispose reaches
 * the same settings through App to unsubscribe, so App must stay set and keep the same
 * Module.Settings for the form's whole life. InitializePropertyGrid builds the bag the base panel
 * displays.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using RaltaLia;
using RaltaLia.Windows.Forms;
using RaltaLia.Localization;
using RaltaLia.Windows.GuiComponents;

namespace RaltaLia.Instruments.JalriTix {
	/// <summary>
	/// Settings panel of the constellation viewer.
	/// </summary>

	#region Form

	public class ConstellationViewerSettingsForm : LVSettingsPanel, ITranslatableContainer {

		#region Declarations

		protected ConstellationViewer app;
		/// <summary>
		/// Rebuilt on each InitializePropertyGrid call while App is set, and kept otherwise.
		/// </summary>
		private PropertyBag viewerBag;
		private PropertyBag viewerSelectedBag;
		protected LVLanguagePropertyProvider mLanguagePropertyProvider;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		#endregion

		#region Constructors/Destructors

		/// <summary>
		/// application must be non-null and its Module.Settings a ConstellationViewerSettings, or
		/// the cast below throws.
		/// </summary>
		public ConstellationViewerSettingsForm(ConstellationViewer application){
			// Set before the cast, because App reads this field.
			this.app=application;
			ConstellationViewerSettings settings=(ConstellationViewerSettings) App.Module.Settings;
			//register translate

			InitializeComponent();
			// Must follow InitializeComponent, which creates mLanguagePropertyProvider; before it
			// the field is still null.
			LVLanguage.LanguagePropertyProviderHashtable.Add(this,this.mLanguagePropertyProvider);
			// Must follow InitializeComponent, which turns the toolbar on.
			this.propertyGrid.ToolbarVisible = false;
			//settings
			settings[ConstellationViewerSettings.Setting.Grid].SettingChanged += new System.EventHandler(this.OnSettingChanged);
			// One handler serves all four settings. Changes to the other seven settings do not
			// reach this form.
			settings[ConstellationViewerSettings.Setting.GridColor].SettingChanged +=new System.EventHandler(this.OnSettingChanged);
			settings[ConstellationViewerSettings.Setting.Persistence].SettingChanged +=new System.EventHandler(this.OnSettingChanged);
			settings[ConstellationViewerSettings.Setting.ToneNumber].SettingChanged +=new System.EventHandler(this.OnSettingChanged);
			this.SetLanguage(System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
		}

		#region Properties

	    public RaltaLia.Instruments.JalriTix.ConstellationViewer App{
	        get { return app; }
	        set { app=value; }
	    }

		#endregion

		#endregion

		#region Methods

		public System.Resources.ResourceManager GetRessMgr()
		{
			// Looks up the translation resources of the assembly that contains this form.
			return LVLanguage.GetTranslateResManager(System.Reflection.Assembly.GetExecutingAssembly());
		}

		#region Override

		/// <summary>
		/// Nettoyage des ressources utilisées.
		/// </summary>
		protected override void Dispose( bool bDisposing ){
			// Unsubscribing runs whatever bDisposing is, so App must still be non-null when a
			// finalizer calls this.
			ConstellationViewerSettings settings=(ConstellationViewerSettings) App.Module.Settings;
			// A new delegate with the same target and method removes the earlier subscription, so
			// the settings stop referencing the disposed form.
			settings[ConstellationViewerSettings.Setting.Grid].SettingChanged -= new System.EventHandler(this.OnSettingChanged);
			settings[ConstellationViewerSettings.Setting.GridColor].SettingChanged -=new System.EventHandler(this.OnSettingChanged);
			settings[ConstellationViewerSettings.Setting.Persistence].SettingChanged -=new System.EventHandler(this.OnSettingChanged);
			settings[ConstellationViewerSettings.Setting.ToneNumber].SettingChanged -=new System.EventHandler(this.OnSettingChanged);
			// The child components are disposed only on explicit disposal, not from a finalizer.
			if( bDisposing ){
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( bDisposing );
		}

		protected override PropertyBag InitializePropertyGrid() {
			if (App!=null){
				// A fresh bag, so entries from an earlier call are dropped.
				viewerBag = new PropertyBag();
				// The category name matches the one every setting in ConstellationViewerSettings
				// declares, except RefreshMode, which has none.
				this.ActivateSection(App.Module.Settings, viewerBag, new LVSettingCategory("ConstellationViewer"));
			}
			// When App is null the previous bag is returned, which is null on the first call.
			this.viewerSelectedBag = viewerBag;
			return this.viewerSelectedBag;
		}

		#endregion

		#region Event Handlers

		/// <summary>
		/// Reached only through the four subscriptions made in the constructor.
		/// </summary>
		protected void OnSettingChanged(object sender,EventArgs e){
			ConstellationViewerSettings settings=(ConstellationViewerSettings) App.Module.Settings;
			// The cast throws if a subscribed event is raised with a sender that is not an
			// LVSetting.
			object settingId = ((LVSetting)sender).Id;
		}

		#endregion

		#region Override LVForm

		public override void OnTranslate(object paramSender, EventArgs paramEvent)
		{
			base.OnTranslate(paramSender, paramEvent);
		}

		#endregion

		#endregion

		#region Windows Form Designer

		#endregion

		#region Private

		/// <summary>
		/// Creates the components container before the language provider, which is built with it.
		/// It then sets categorized sorting, the help file under the x86 program files folder, and
		/// the form's translation ID.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.mLanguagePropertyProvider = new RaltaLia.Windows.Forms.LVLanguagePropertyProvider(this.components);
			this.SuspendLayout();
			//
			// propertyGrid
			//
			this.propertyGrid.CommandsVisibleIfAvailable = false;
			this.propertyGrid.HelpVisible = true;
			this.propertyGrid.Name = "propertyGrid";
			this.propertyGrid.PropertySort = System.Windows.Forms.PropertySort.Categorized;
			this.propertyGrid.ToolbarVisible = true;
			//
			// mHelpProvider
			//
			this.mHelpProvider.HelpNamespace = LVForm.GetProgramFilesX86Dir() +
				"\\Zallevia Didactic\\Helps\\LVCTConstViewer0.chm";
			//
			// ConstellationViewerSettingsForm
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(200, 200);
			this.DockPadding.Bottom = 3;
			this.DockPadding.Top = 3;
			this.HelpFileName = "LVCTConstViewer0.chm";
			this.mHelpProvider.SetHelpKeyword(this, "Html/Settings.htm");
			this.HelpKeyword = "Html/Settings.htm";
			this.HelpNamespace = LVForm.GetProgramFilesX86Dir() +
				"\\Zallevia Didactic\\Helps\\LVCTConstViewer0.chm";
			this.HelpNavigator = System.Windows.Forms.HelpNavigator.Topic;
			this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Name = "ConstellationViewerSettingsForm";
			this.mHelpProvider.SetShowHelp(this, true);
			this.Text = "Constellation Viewer Settings";

			//
			// Translation
			//
			this.mLanguagePropertyProvider.SetTranslationID(this, "LKEY_42");
			this.ResumeLayout(false);
		}

		#endregion
	}
	#endregion

}
