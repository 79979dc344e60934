namespace RaltaLia.CyriNia.BelraDor
{
	using System;
	using System.ComponentModel;
	using RaltaLia;
	using RaltaLia.Windows.Forms;
	using RaltaLia.Windows.GuiComponents;
	using RaltaLia.Localization;

    /// <summary>
	/// Panel de configurations du dispositif enfichables RTM DeltaCVSD.
	/// </summary>
	public class DeltaCvsdSettingsPanel : RaltaLia.Windows.GuiComponents.LVSettingsPanel, ITranslatableContainer
	{
		/// <summary>
		/// Used for translation of this panel's items.
		/// </summary>
		protected LVLanguagePropertyProvider languageProvider;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Constructs a new panel de configurations du dispositif enfichable RTM DeltaCvsd.
		/// </summary>
		public DeltaCvsdSettingsPanel()  
		{
			// Null when there is no application or current module.
			LVCommonSettings deltaBrickSettings = (MelvoTo.GetApp() != null && MelvoTo.GetApp().CurrentModule != null) ? MelvoTo.GetApp().CurrentModule.Settings : null;
			
			// Required for MS designer support
			InitializeComponent();

			// Required to add the control to the localization process.
			// If the document is not a control you will have to add it manually.
			LVLanguage.LanguagePropertyProviderHashtable.Add(this, languageProvider);
		
		    // Bind setting change.
            if (MelvoTo.GetApp() != null && MelvoTo.GetApp().CurrentModule != null)
            {
				// Bind setting change.
				deltaBrickSettings[(int)DeltaCvsdSettings.Setting.PreFilteringBandPassFreq].SettingChanged += new EventHandler(this.OnSettingChanged); 
				// PreFiltering and the modes are bound because they drive the SwitchState
				// calculation in OnSettingChanged.
				deltaBrickSettings[(int)DeltaCvsdSettings.Setting.PreFiltering].SettingChanged += new EventHandler(this.OnSettingChanged);
				deltaBrickSettings[(int)DeltaCvsdSettings.Setting.EncoderSlope].SettingChanged += new EventHandler(this.OnSettingChanged);  
				deltaBrickSettings[(int)DeltaCvsdSettings.Setting.EncoderMode].SettingChanged += new EventHandler(this.OnSettingChanged);
				deltaBrickSettings[(int)DeltaCvsdSettings.Setting.DecoderSlope].SettingChanged += new EventHandler(this.OnSettingChanged);  
				deltaBrickSettings[(int)DeltaCvsdSettings.Setting.DecoderMode].SettingChanged += new EventHandler(this.OnSettingChanged);  
				deltaBrickSettings[(int)DeltaCvsdSettings.Setting.PostFilteringLowpassFreq].SettingChanged += new EventHandler(this.OnSettingChanged);
				deltaBrickSettings[(int)DeltaCvsdSettings.Setting.PostFilteringLowpassOrder].SettingChanged += new EventHandler(this.OnSettingChanged);
				deltaBrickSettings[(int)DeltaCvsdSettings.Setting.PostFilteringNotch].SettingChanged += new EventHandler(this.OnSettingChanged);
				deltaBrickSettings[(int)DeltaCvsdSettings.Setting.PostFilteringNotchFreq].SettingChanged += new EventHandler(this.OnSettingChanged);
            }

			// Update the name of the items with the language passed by the main form on load.
			SetLanguage(System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
		}

		/// <summary>
		/// Get Ressource manager.
		/// </summary>
		/// <returns>Donne le <see cref="LVLanguage">gestionnaire d'ressources</see> utilis
		/// pour cette 'assembly'.</returns>
		public System.Resources.ResourceManager GetRessMgr()
		{
			return LVLanguage.GetTranslateResManager(System.Reflection.Assembly.GetExecutingAssembly());
		}

		/// <summary>
		/// Initialize the property grid's control.
		/// </summary>
		protected override PropertyBag InitializePropertyGrid()
		{
			// Returns null when no module is loaded, leaving the grid with no properties.
			if (MelvoTo.GetApp() != null && MelvoTo.GetApp().CurrentModule != null)
			{
				PropertyBag custom = new PropertyBag();

				// Apply filters.
				this.ActivateSection(((CyriNiaModule)MelvoTo.GetApp().CurrentModule).Settings, custom, new LVSettingCategory("DeltaCVSD"));
				// Finalize.
				return custom;
			}
			else
				return null;
		}

		/// <summary>
		/// Release resources.
		/// </summary>
		/// <param name="disposing">True if the method is called from the Dispose.</param> 
		protected override void Dispose(bool disposing)
		{
			// Components are disposed only on an explicit Dispose, not on finalization.
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose (disposing);
		}

        /// <summary>
        /// Change the behavior of the settings upon modifications.
        /// </summary>
        /// <param name="sender">Le setting modifié.</param>
        /// <param name="args">Event parameters.</param>
		protected void OnSettingChanged(object sender, EventArgs args) 
		{
			LVCommonSettings deltaBrickSettings = MelvoTo.GetApp().CurrentModule.Settings;
			switch (((LVSetting)sender).Id)
            {
                // Any change to the notch, the modes or pre-filtering recomputes SwitchState.
                case (int)DeltaCvsdSettings.Setting.PostFilteringNotch:
                case (int)DeltaCvsdSettings.Setting.DecoderMode:
                case (int)DeltaCvsdSettings.Setting.EncoderMode:
                case (int)DeltaCvsdSettings.Setting.PreFiltering:
                //set SWITCH_STATE
                        bool preFilteringIsOn = (int)deltaBrickSettings[(int)DeltaCvsdSettings.Setting.PreFiltering].Value == 1;
                        // SwitchState uses two flags: 2 when the notch is not 1 (on), and 1 when
                        // pre-filtering is not 1. For example, notch on with pre-filtering off
                        // gives 0 + 1 = 1, and both off gives 3, which matches
                        // DEFAULT_SWITCH_STATE.
                        int switchState =  ((int)deltaBrickSettings[ (int)DeltaCvsdSettings.Setting.PostFilteringNotch].Value == 1 ? 0 : 2)
                                            + (preFilteringIsOn ? 0 : 1);
                    // Assigning the value raises SettingChanged, so the new switch state is
                    // written to the hardware.
                    deltaBrickSettings[(int)DeltaCvsdSettings.Setting.SwitchState].Value = switchState;
                    break;

                // These cases do nothing beyond the grid refresh below.
                case (int)DeltaCvsdSettings.Setting.EncoderSlope:
                case (int)DeltaCvsdSettings.Setting.PreFilteringBandPassFreq:
                    break;
            }
            // MAJ de l'interface utilisateur.
            propertyGrid.Refresh();
		}

		#region Code généré par le Concepteur de composants
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
		    components = new System.ComponentModel.Container();
		    languageProvider = new RaltaLia.Windows.Forms.LVLanguagePropertyProvider(this.components);
		    this.SuspendLayout();
		    // 
		    // propertyGrid
		    // 
		    this.propertyGrid.HelpVisible = true;
		    this.propertyGrid.Name = "propertyGrid";
		    this.propertyGrid.PropertySort = System.Windows.Forms.PropertySort.Categorized;
		    this.propertyGrid.ToolbarVisible = true;
		    this.mHelpProvider.HelpNamespace = RaltaLia.Windows.Forms.LVForm.GetProgramFilesX86Dir() + "\\Zallevia Didactic\\Helps\\LVCT0.chm";
		    // 
		    // DeltaCvsdSettingsPanel
		    // 
		    this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		    this.ClientSize = new System.Drawing.Size(200, 200);
		    this.DockPadding.Bottom = 3;
		    this.DockPadding.Top = 3;
		    this.HelpFileName = "LVCT0.chm";
		    this.mHelpProvider.SetHelpKeyword(this, "Html/LVCT.htm");
		    this.HelpKeyword = "Html/Settings Tables.htm";
		    this.HelpNamespace = RaltaLia.Windows.Forms.LVForm.GetProgramFilesX86Dir() + "\\Zallevia Didactic\\Helps\\LVCT0.chm";
		    this.HelpNavigator = System.Windows.Forms.HelpNavigator.Topic;
		    this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
		    this.Name = "DeltaCvsdSettingsPanel";
		    this.mHelpProvider.SetShowHelp(this, true);
		    this.ResumeLayout(false);
		}
		#endregion
    }
}
