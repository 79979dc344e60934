/*
 * Shows the logic analyser settings in the inherited property grid and refreshes the graphic panel
 * when some of them change. The constructor fetches the running app's settings, builds the
 * designer controls, registers the language provider, applies the current UI culture and
 * subscribes OnSettingChanged to six settings. InitializePropertyGrid fills a new PropertyBag from
 * the LogicAnalyser category. SetStateSetting toggles read-only on matching bag entries.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Threading;
using RaltaLia;
using RaltaLia.Localization;
using RaltaLia.Windows.GuiComponents;
using RaltaLia.Windows.Forms;


namespace RaltaLia.Instruments.LVLogicAnalyser{
	/// <summary>
	/// The LVLogicAnalyserSettingsPanel is used to change the settings of the LogicAnalyserGraphic corresponding to the LogicAnalyserSettings.
	/// </summary>
	public class LVLogicAnalyserSettingsPanel: LVSettingsPanel, ITranslatableContainer
	{
		/// <summary>
		/// Owns languageProvider and is disposed in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Replaced on each InitializePropertyGrid call; stays null while no app exists.
		/// </summary>
		private PropertyBag logicAnalyserBag = null;
		private LVLanguagePropertyProvider languageProvider;

        /// <summary>
        /// Initializes the LVLogicAnalyserSettingsPanel and it controls.
        /// </summary>
        public LVLogicAnalyserSettingsPanel() 
		{
			LVLogicAnalyserSettings settings;

			// Throws InvalidCastException if the module's settings are not an
			// LVLogicAnalyserSettings.
			settings = (LVLogicAnalyserSettings) LVLogicAnalyser.GetApp().Module.Settings;

			// Must run before the language registration below because it creates languageProvider;
			// otherwise the hashtable would receive null.
			InitializeComponent();

			// Overrides the true value set in InitializeComponent.
			propertyGrid.ToolbarVisible=false;
			
			//Added for language supports in the help panel
			LVLanguage.LanguagePropertyProviderHashtable.Add(this, languageProvider);
			SetLanguage(System.Threading.Thread.CurrentThread.CurrentUICulture.Name);

			// Only these six entries are subscribed here, so changes to ClockGrid, BitsGridShow or
			// ClockEdge do not reach OnSettingChanged through this constructor.
			settings[LVLogicAnalyserSettings.Setting.CursorsVertical].SettingChanged += new System.EventHandler(OnSettingChanged);
			settings[LVLogicAnalyserSettings.Setting.ScreenWidth].SettingChanged += new System.EventHandler(OnSettingChanged);
			settings[LVLogicAnalyserSettings.Setting.Symbol1].SettingChanged += new System.EventHandler(OnSettingChanged);
			settings[LVLogicAnalyserSettings.Setting.Symbol2].SettingChanged += new System.EventHandler(OnSettingChanged);
			settings[LVLogicAnalyserSettings.Setting.TrigChannel].SettingChanged += new EventHandler(OnSettingChanged);
            settings[LVLogicAnalyserSettings.Setting.TrigSlope].SettingChanged += new EventHandler(OnSettingChanged);
		}

        /// <summary>
        /// Used to translate the labels in the enum.
        /// </summary>
        /// <returns>The resourceManager of the newly loaded resx </returns>
        public ResourceManager GetRessMgr()
        {
            // The executing assembly is the one containing this panel, so translations come from
            // its resources.
            return LVLanguage.GetTranslateResManager(System.Reflection.Assembly.GetExecutingAssembly());
        }

		/// <summary>
		/// Initialize the propertyGrid. All the settings from
		/// the LVLogicAnalyserSettings are dynamically added.
		/// </summary>
		/// <returns>The initialized PropertyBag</returns>
		protected override PropertyBag InitializePropertyGrid() 
		{
			// With no running app the method returns null.
			if (LVLogicAnalyser.GetApp() != null) 
			{
				logicAnalyserBag = new PropertyBag();
				ActivateSection(LVLogicAnalyser.GetApp().Module.Settings, logicAnalyserBag, new LVSettingCategory("LogicAnalyser"));
			}

			return logicAnalyserBag;
		}

		protected void SetStateSetting(PropertyBag bag, bool disable, LVSetting setting)
		{
			for(int i=0;i<bag.Properties.Count;i++)
			{
				// Both name and category must match, and every matching entry is updated, not only
				// the first.
				if(bag.Properties[i].Name == setting.Name && bag.Properties[i].Category == setting.Category)
				{
					if(disable)
					{
                        // Assigns a one-element array holding only the ReadOnly attribute.
                        bag.Properties[i].Attributes = new Attribute[]{ReadOnlyAttribute.Yes};
					}
					else
					{
						bag.Properties[i].Attributes = new Attribute[]{ReadOnlyAttribute.No};
					}
				}
			}
		}

		#region General Handlers
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Base disposal runs whether or not disposing is set, after the owned components.
			base.Dispose(disposing);
		}

		// This function is called each time a setting is changed from the SettingsPanel
		protected void OnSettingChanged(object sender, EventArgs args)
		{
            LVLogicAnalyserGraphicPanel graphicPanel;

            // Requires the module form to be an LVLogicAnalyserModuleForm, otherwise the cast
            // throws.
            graphicPanel = ((LVLogicAnalyserModuleForm)LVLogicAnalyser.GetApp().Module.ModuleForm).LogicAnalyserGraphicPanel;
			// All three refreshes run whichever setting changed; sender and args are not
			// inspected.
			graphicPanel.UpdateSymbols();
			graphicPanel.UpdateCursorsData();
			graphicPanel.UpdateTrigData();
		}
		#endregion

        /// <summary>
        /// Initializes the designer variables and default values.
        /// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.languageProvider = new RaltaLia.Windows.Forms.LVLanguagePropertyProvider(this.components);
			this.SuspendLayout();
			// 
			// propertyGrid
			// 
			this.propertyGrid.CommandsVisibleIfAvailable = false;
			this.propertyGrid.HelpVisible = true;
			this.propertyGrid.Name = "propertyGrid";
			this.propertyGrid.PropertySort = System.Windows.Forms.PropertySort.Categorized;
			this.propertyGrid.Size = new System.Drawing.Size(292, 260);
			this.propertyGrid.Text = "";
			this.propertyGrid.ToolbarVisible = true;
			// 
			// help
			// 
			this.mHelpProvider.HelpNamespace = RaltaLia.Windows.Forms.LVForm.GetProgramFilesX86Dir() + "\\Zallevia Didactic\\Helps\\LVCTLogicAn0.chm";
			// 
			// LVLogicAnalyserSettingsPanel
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(292, 266);
			this.ControlBox = false;
			this.DockPadding.Bottom = 3;
			this.DockPadding.Top = 3;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.HelpFileName = "LVCTLogicAn0.chm";
			this.mHelpProvider.SetHelpKeyword(this, "Html/Settings.htm");
			this.HelpKeyword = "Html/Settings.htm";
			this.HelpNamespace = RaltaLia.Windows.Forms.LVForm.GetProgramFilesX86Dir() + "\\Zallevia Didactic\\Helps\\LVCTLogicAn0.chm";
			this.HelpNavigator = System.Windows.Forms.HelpNavigator.Topic;
			this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LVLogicAnalyserSettingsPanel";
			this.mHelpProvider.SetShowHelp(this, true);
			this.ShowInTaskbar = false;
			this.Text = "Settings";
			this.ResumeLayout(false);

		}

	}
}
