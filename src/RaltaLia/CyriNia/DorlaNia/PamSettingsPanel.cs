using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using RaltaLia.Localization;
using RaltaLia.Windows.Forms;
using RaltaLia.Windows.GuiComponents;

namespace RaltaLia.CyriNia.DorlaNia
{
    /// <summary>
    /// This class shows the setting panel specific for the DorlaNia module.
    /// </summary>
    public class PamSettingsPanel : LVSettingsPanel, ITranslatableContainer
    {
        // ------------------ ATTRIBUTES -------------------

        /// <summary> Provider of the translatable strings of this panel. </summary>
        protected LVLanguagePropertyProvider languageProvider;
   
 		// ------------------- OPERATIONS -------------------
        /// <summary> Contains all the components. </summary>
        private IContainer components;
        /// <summary>
        /// Default constructor.
        /// </summary>
        public PamSettingsPanel()
        {
            InitializeComponent();
            // Renders this class translatable. 
            LVLanguage.LanguagePropertyProviderHashtable.Add(this, languageProvider);

            // When no application or current module exists, as in the designer, the panel makes no
            // subscriptions and shows no settings.
            if (MelvoTo.GetApp() != null && MelvoTo.GetApp().CurrentModule != null)
            {
                ((CyriNiaModule)MelvoTo.GetApp().CurrentModule).Settings[(int)PamSettings.Setting.GeneratorGain].SettingChanged += this.OnSettingChanged;                    
                ((CyriNiaModule)MelvoTo.GetApp().CurrentModule).Settings[(int)PamSettings.Setting.ReceiverGain].SettingChanged += this.OnSettingChanged;
                ((CyriNiaModule)MelvoTo.GetApp().CurrentModule).Settings[(int)PamSettings.Setting.Mode].SettingChanged += this.OnSettingChanged;
                
                ((CyriNiaModule)MelvoTo.GetApp().CurrentModule).Settings[(int)PamSettings.Setting.GeneratorFilerOrder].SettingChanged += this.OnSettingChanged;
                ((CyriNiaModule)MelvoTo.GetApp().CurrentModule).Settings[(int)PamSettings.Setting.GeneratorFilterFreq].SettingChanged += this.OnSettingChanged;
                ((CyriNiaModule)MelvoTo.GetApp().CurrentModule).Settings[(int)PamSettings.Setting.GeneratorPrefiltering].SettingChanged += this.OnSettingChanged;

                ((CyriNiaModule)MelvoTo.GetApp().CurrentModule).Settings[(int)PamSettings.Setting.ReceiverFilerOrder].SettingChanged += this.OnSettingChanged;
                ((CyriNiaModule)MelvoTo.GetApp().CurrentModule).Settings[(int)PamSettings.Setting.ReceiverFilterFreq].SettingChanged += this.OnSettingChanged;

            }
            // Set the current language for all derived classes.
            SetLanguage(Thread.CurrentThread.CurrentUICulture.Name);
        }

        /// <summary>
        /// Allows you to retrieve the resources manager for this class.
        /// </summary>
        /// <returns>The resources manager for this class.</returns>
        public ResourceManager GetRessMgr()
        {
            return LVLanguage.GetTranslateResManager(Assembly.GetExecutingAssembly());
        }

        /// <summary>
        /// Builds the bag which will be attached to the property grid.
        /// </summary>
        protected override PropertyBag InitializePropertyGrid() 
		{
            if (MelvoTo.GetApp() != null && MelvoTo.GetApp().CurrentModule != null)
            {

                PropertyBag bag = new PropertyBag();
                // Render transparent section to this settings panel 
                // because only PAM settings must be shown in this setting panel.
                // The MelvoTo must not show.
                this.ActivateSection(((CyriNiaModule)MelvoTo.GetApp().CurrentModule).Settings,
                    bag, new LVSettingCategory("PAM"));
               
			    return bag; 
                
            }
            else
            {
                // A null bag leaves the grid empty when there is no current module.
                return null;
            }
		}

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// send a Refresh message to the property grid.
        /// </summary>
        protected void OnSettingChanged(object sender, EventArgs args)
        {
            // Any subscribed setting change redraws the whole grid, so edits made from the diagram
            // or knobs show up here.
            RefreshGrid();
        }

        #region Components Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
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
            // PamSettingsPanel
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
            this.Name = "PamSettingsPanel";
            this.mHelpProvider.SetShowHelp(this, true);
            this.ResumeLayout(false);

        }
        #endregion
	}
}
