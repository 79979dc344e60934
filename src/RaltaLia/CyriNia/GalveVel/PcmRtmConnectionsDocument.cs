/*
 * Builds an interactive wiring diagram from an embedded XML resource and lets the user pick which
 * set of connections is drawn. The constructor sets the resource paths, loads the diagram and
 * registers four clickable rectangles. A left click on a rectangle writes one ShownConnections
 * value into setting 18 of the current module. The change event of setting 18 then comes back
 * through OnSettingChanged to UpdateConnection, which is also called once at startup so the first
 * drawing matches the stored value.
 */
namespace RaltaLia.CyriNia.GalveVel
{
	using System;
	using System.Windows.Forms;
	using System.Drawing; 
	using System.Reflection;
	using System.Threading;
	using System.Resources;
	using System.ComponentModel;
	using RaltaLia;
    using RaltaLia.CyriNia; 
	using RaltaLia.Drawing;
	using RaltaLia.Acq;
	using RaltaLia.Localization;
	using RaltaLia.Util;
	using RaltaLia.X;
    using RaltaLia.Windows.Forms;
    using RaltaLia.Windows.GuiComponents;

    public partial class PcmRtmConnectionsDocument : DrawingCmDocument, ITranslatableContainer
    {
        /// <summary>
        /// Owns the languageProvider created in InitializeComponent, so the provider's lifetime
        /// follows this container.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Wiring view; the user clicks on one of four rectangles to choose which connection set,
        /// in setting 18, is drawn.
        /// </summary>
        public PcmRtmConnectionsDocument()
        {
            // Must run first, because it creates languageProvider, which the next line registers
            // in the language hashtable.
            InitializeComponent();

            // xml loading stuff
            LVLanguage.LanguagePropertyProviderHashtable.Add(this, languageProvider);
            mSchemasDisplayPanel = new LVInteractiveDisplayPanel(true);
            mXmlRessource = "RaltaLia.CyriNia.GalveVel.Resources.XmlDiagrams.PcmRtmConnections.xml";
            mRessourcesFile = "PcmRtmConnections_res";
            mSchemasDisplayPanel.MaxPreviousViews = 200;
			// Loads the diagram from the resource paths set above; CreateImages comes after it and
			// relies on the loaded drawing.
			this.InitializeControl();
            CreateImages();

            // Max and min zoom level
            mSchemasDisplayPanel.SetZoomBounds(0.1f, 5.0f);

            // Components
            Controls.Add(mSchemasDisplayPanel);
            // Cursor(Type, string) reads each cursor from a resource embedded in this type's
            // assembly, with the name taken relative to the type's namespace.
            mSchemasDisplayPanel.CursorPan = new Cursor(GetType(), "Resources.CursorOpenedHand.cur");
            mSchemasDisplayPanel.CursorGrab = new Cursor(GetType(), "Resources.CursorClosedHand.cur");
            mSchemasDisplayPanel.CursorZoom = new Cursor(GetType(), "Resources.CursorZoom.cur");
            mSchemasDisplayPanel.CursorZoomWindow = new Cursor(GetType(), "Resources.CursorZoomWindow.cur");
            mSchemasDisplayPanel.CursorPutProbe = new Cursor(GetType(), "Resources.CursorPickHand.cur");

            // Settings
            MelvoTo.GetApp().CurrentModule.Settings[18].SettingChanged += new EventHandler(OnSettingChanged);
            // Applies the current setting 18 once, because the handler only covers later changes.
            UpdateConnection();

            // Interactive
            mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_89");
            mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_90");
            mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_103");
            mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_107");
            mSchemasDisplayPanel.InteractiveMouseClick += new EventHandler(InteractiveMouseClick);

            // Applies the translations for the current UI culture name, such as "fr-FR", after
            // every control and menu item already exists.
            SetLanguage(Thread.CurrentThread.CurrentUICulture.Name);
        }

        private void InteractiveMouseClick(object sender, EventArgs e)
        {
            // IDs that match none of the four rectangles leave setting 18 unchanged.
            switch (((LVInteractionEventArgs)e).ID)
            {
                // Each rectangle writes one ShownConnections value. The redraw comes back through
                // OnSettingChanged, so the pre-filtering view, which watches setting 18 too,
                // updates as well.
                case "RECTANGLE_89":
                    // Only a left-button Click writes the setting, so a right click on a rectangle
                    // changes nothing.
                    if (((LVInteractionEventArgs)e).Button == MouseButton.Left && ((LVInteractionEventArgs)e).Event == MouseEvent.Click)
                        MelvoTo.GetApp().CurrentModule.Settings[18].Value = ShownConnections.Hide;
                    break;
                case "RECTANGLE_90":
                    if (((LVInteractionEventArgs)e).Button == MouseButton.Left && ((LVInteractionEventArgs)e).Event == MouseEvent.Click)
                        MelvoTo.GetApp().CurrentModule.Settings[18].Value = ShownConnections.Default;
                    break;
                case "RECTANGLE_103":
                    if (((LVInteractionEventArgs)e).Button == MouseButton.Left && ((LVInteractionEventArgs)e).Event == MouseEvent.Click)
                        MelvoTo.GetApp().CurrentModule.Settings[18].Value = ShownConnections.Filtering;
                    break;
                case "RECTANGLE_107":
                    if (((LVInteractionEventArgs)e).Button == MouseButton.Left && ((LVInteractionEventArgs)e).Event == MouseEvent.Click)
                        MelvoTo.GetApp().CurrentModule.Settings[18].Value = ShownConnections.DualInput;
                    break;
            }
        }

        /// <summary>
        /// The constructor attaches this handler only to setting 18, but the Id check still keeps
        /// any other sender from triggering a redraw.
        /// </summary>
        public void OnSettingChanged(object sender, EventArgs args)
        {
            // Only setting 18 affects this view.
            if (((LVSetting)sender).Id == 18)
                UpdateConnection();
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Maps the inherited pan, zoom, zoom window, home and previous view menu items to the keys
        /// LKEY2_140 to LKEY2_144, so SetLanguage can translate them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.languageProvider = new RaltaLia.Windows.Forms.LVLanguagePropertyProvider(this.components);

            // languageProvider
            this.languageProvider.SetTranslationID(this.panMenuItem, "LKEY2_140");
            this.languageProvider.SetTranslationID(this.zoomMenuItem, "LKEY2_141");
            this.languageProvider.SetTranslationID(this.zoomWindowMenuItem, "LKEY2_142");
            this.languageProvider.SetTranslationID(this.homeMenuItem, "LKEY2_143");
            this.languageProvider.SetTranslationID(this.PreviousViewMenuItem, "LKEY2_144");

            // PcmRtmConnectionsDocument
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(1292, 1015);
            this.DockPadding.All = 2;
            this.mHelpProvider.SetHelpKeyword(this, "Html/Diagrams.htm");
            this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Name = "PcmRtmConnectionsDocument";
            this.mHelpProvider.SetShowHelp(this, true);
        }
        #endregion

        /// <summary>
        /// Returns the translation manager for the executing assembly, which is the one that
        /// contains this document.
        /// </summary>
        public ResourceManager GetRessMgr()
        {
            return LVLanguage.GetTranslateResManager(Assembly.GetExecutingAssembly());
        }
    }
}
