/*
 * Shows the current module's ADSL settings in a property grid and redraws the grid when certain
 * module settings change. The constructor builds the designer components, then registers the
 * language provider in the shared LVLanguage table. When an application and a current module
 * exist, it subscribes OnSettingChanged to fifteen entries of the module's Settings and then
 * applies the UI culture's language. InitializePropertyGrid builds the bag that feeds the grid,
 * and it returns null when there is no application or module.
 */
using static RaltaLia.CyriNia.MelvoTo;
using RaltaLia.Windows.GuiComponents;
using RaltaLia.Windows.Forms;
using System;
using System.Windows.Forms;
using System.ComponentModel;
using RaltaLia.Localization;

namespace RaltaLia.CyriNia.SyvoRix
{
	/// <summary>
	/// The panel is registered with LVLanguage and exposes its translation resources through
	/// GetRessMgr.
	/// </summary>
	public class AdslSettingsPanel : LVSettingsPanel, ITranslatableContainer
	{

        #region SETTINGS PANEL 
        /// <summary>
        /// InitializeComponent creates this provider and puts it in the components container, so
        /// the container's disposal covers it.
        /// </summary>
        protected LVLanguagePropertyProvider languageProvider;
        #endregion

        #region CONSTRUCTEUR
        public AdslSettingsPanel()
		{
            //
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            #region SETTINGS PANEL
            // This has to come after InitializeComponent, because languageProvider is null before
            // that call. Hashtable.Add throws on a duplicate key, but each new panel is its own
            // key.
            LVLanguage.LanguagePropertyProviderHashtable.Add(this,languageProvider);
            #endregion

            // Subscriptions are made only if an application and a current module exist when the
            // panel is built. A panel created without them never refreshes on setting changes.
            if ( GetApp() != null)
            {
                // Add the event for update the gride if need be
                if ( ((LVModularApp)GetApp()).CurrentModule != null)
                {
                    ((CyriNiaModule)((LVModularApp)GetApp()).CurrentModule).Settings[
                        12 ].SettingChanged += new EventHandler( OnSettingChanged);
                    ((CyriNiaModule)((LVModularApp)GetApp()).CurrentModule).Settings[
                        15 ].SettingChanged += new EventHandler( OnSettingChanged);
                    ((CyriNiaModule)((LVModularApp)GetApp()).CurrentModule).Settings[
                        18 ].SettingChanged += new EventHandler( OnSettingChanged);
                    ((CyriNiaModule)((LVModularApp)GetApp()).CurrentModule).Settings[
                        8 ].SettingChanged += new EventHandler( OnSettingChanged);
                    ((CyriNiaModule)((LVModularApp)GetApp()).CurrentModule).Settings[
                        17 ].SettingChanged += new EventHandler( OnSettingChanged);
                    ((CyriNiaModule)((LVModularApp)GetApp()).CurrentModule).Settings[
                        4 ].SettingChanged += new EventHandler( OnSettingChanged);
                    ((CyriNiaModule)((LVModularApp)GetApp()).CurrentModule).Settings[
                        13 ].SettingChanged += new EventHandler( OnSettingChanged);
                    ((CyriNiaModule)((LVModularApp)GetApp()).CurrentModule).Settings[
                        5 ].SettingChanged += new EventHandler( OnSettingChanged);
                    ((CyriNiaModule)((LVModularApp)GetApp()).CurrentModule).Settings[
                        6 ].SettingChanged += new EventHandler( OnSettingChanged);
                    ((CyriNiaModule)((LVModularApp)GetApp()).CurrentModule).Settings[
                        9 ].SettingChanged += new EventHandler( OnSettingChanged);
                    ((CyriNiaModule)((LVModularApp)GetApp()).CurrentModule).Settings[
                        10 ].SettingChanged += new EventHandler( OnSettingChanged);
                    ((CyriNiaModule)((LVModularApp)GetApp()).CurrentModule).Settings[
                        16 ].SettingChanged += new EventHandler( OnSettingChanged);
                    ((CyriNiaModule)((LVModularApp)GetApp()).CurrentModule).Settings[
                        19 ].SettingChanged += new EventHandler( OnSettingChanged);
                    ((CyriNiaModule)((LVModularApp)GetApp()).CurrentModule).Settings[
                        11 ].SettingChanged += new EventHandler( OnSettingChanged);
                    ((CyriNiaModule)((LVModularApp)GetApp()).CurrentModule).Settings[
                        7 ].SettingChanged += new EventHandler( OnSettingChanged);
                }                
            }

			// Set current language
			SetLanguage(System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
        }
        #endregion

        #region FONCTIONS MEMBRES (AdslSettingPanel), protégées et privées
		/// <summary>
		/// Each subscribed setting uses this one handler, and sender and args are ignored. Any
		/// change among the fifteen watched settings rebuilds the whole grid.
		/// </summary>
		protected void OnSettingChanged( object sender, EventArgs args)
		{
			this.RefreshGrid();
		}
        #endregion

        #region TRANSLATION RESOURCE MANAGER
        /// <summary>
        /// The translation manager is resolved for the assembly that holds this class, so texts
        /// come from this assembly's resources.
        /// </summary>
        public System.Resources.ResourceManager GetRessMgr()
        {
            return LVLanguage.GetTranslateResManager(
                System.Reflection.Assembly.GetExecutingAssembly());
        }
        #endregion

        /// <summary>
        /// Builds a new PropertyBag on each call, which is the source the grid displays.
        /// </summary>
        protected override PropertyBag InitializePropertyGrid()
		{
			if( GetApp() != null)
			{
                if ( ((LVModularApp)GetApp()).CurrentModule != null)
                {
                    PropertyBag pb = new PropertyBag();

                    // The module's whole Settings collection goes in with an "ADSL" category, so
                    // the bag receives what ActivateSection selects for that section.
                    ActivateSection(
                        ((CyriNiaModule)((LVModularApp)GetApp()).CurrentModule).Settings,
                        pb,
                        new LVSettingCategory( "ADSL"));

                    return pb;
                }
            }   

			// Returns null with no application or no current module.
			return null;
		}
        #region Windows Form Designer generated code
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
            // AdslSettingsPanel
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
            this.Name = "AdslSettingsPanel";
            this.mHelpProvider.SetShowHelp(this, true);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Managed components are released only on an explicit dispose, not from a finalizer.
            // The container holds the language provider.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region VARIABLES PRIVEES
        /// <summary>
        /// This container is filled by InitializeComponent and emptied in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        #endregion
    }
}
