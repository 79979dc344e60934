/*
 * Shows an interactive diagram panel whose connection display follows module setting 22. The
 * constructor builds the panel, names the XML diagram and resources file, sets zoom limits and
 * hand cursors, and adds the panel to the document. Clicking either of two diagram rectangles
 * writes a new value into setting 22. The setting's SettingChanged event then reaches
 * OnSettingChanged, which redraws through UpdateConnection, so a click never redraws directly.
 */
using RaltaLia.Localization;
using RaltaLia.CyriNia;
using RaltaLia.Windows.GuiComponents;
using System;
using System.ComponentModel;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;

namespace RaltaLia.CyriNia.SyvoRix
{
    public partial class AdslRtmConnectionsDocument : DrawingCmDocument, ITranslatableContainer
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public AdslRtmConnectionsDocument()
        {
            InitializeComponent();

            // The provider is registered for this document before SetLanguage runs at the end of
            // the constructor, so translation can find it.
            LVLanguage.LanguagePropertyProviderHashtable.Add(this, languageProvider);

            mSchemasDisplayPanel = new LVInteractiveDisplayPanel(true);
            // These names are assigned before InitializeControl and CreateImages are called below.
            mXmlRessource = "RaltaLia.CyriNia.SyvoRix.Resources.XmlDiagrams.AdslRtmConnections.xml";
            mRessourcesFile = "AdslRtmConnections_res";

            // Caps the stored view history, which the previous-view menu item steps back through,
            // at 200 entries.
            mSchemasDisplayPanel.MaxPreviousViews = 200;
            InitializeControl(); 
            CreateImages();
            mSchemasDisplayPanel.SetZoomBounds(0.1f, 5.0f);
            Controls.Add(mSchemasDisplayPanel);
            // Cursor(Type, string) looks the resource up in the assembly of the runtime type,
            // prefixed with that type's namespace.
            mSchemasDisplayPanel.CursorPan = new Cursor(this.GetType(), "Resources.CursorOpenedHand.cur");
            mSchemasDisplayPanel.CursorGrab = new Cursor(this.GetType(), "Resources.CursorClosedHand.cur");
            mSchemasDisplayPanel.CursorZoom = new Cursor(this.GetType(), "Resources.CursorZoom.cur");
            mSchemasDisplayPanel.CursorZoomWindow = new Cursor(this.GetType(), "Resources.CursorZoomWindow.cur");
            mSchemasDisplayPanel.CursorPutProbe = new Cursor(this.GetType(), "Resources.CursorPickHand.cur");

            // After subscribing, UpdateConnection is called once so the panel matches the
            // setting's current value before any change fires.
            MelvoTo.GetApp().CurrentModule.Settings[22].SettingChanged += new EventHandler(OnSettingChanged);
            UpdateConnection();

            // These are the two ids that InteractiveMouseClick acts on.
            mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_89");
            mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_90");
            mSchemasDisplayPanel.InteractiveMouseClick += new EventHandler(InteractiveMouseClick);

            SetLanguage(Thread.CurrentThread.CurrentUICulture.Name);
        }

        void InteractiveMouseClick(object sender, EventArgs e)
        {
            // Any other id falls through the switch with no effect.
            switch (((LVInteractionEventArgs)e).ID)
            {
                case "RECTANGLE_89": 
                    // The setting is written only on a left-button release, so a press or another
                    // button leaves it unchanged.
                    if(((LVInteractionEventArgs)e).Button == MouseButton.Left && ((LVInteractionEventArgs)e).Event == MouseEvent.Up)
                    {
                        MelvoTo.GetApp().CurrentModule.Settings[22].Value = ShownConnections.Hide;
                    }
                    break;
                 case "RECTANGLE_90": 
                     if (((LVInteractionEventArgs)e).Button == MouseButton.Left && ((LVInteractionEventArgs)e).Event == MouseEvent.Up)
                     {
                         MelvoTo.GetApp().CurrentModule.Settings[22].Value = ShownConnections.Default;
                     }
                    break;
            }
        }

        public void OnSettingChanged(object sender, System.EventArgs args)
        {
            // Only setting 22 triggers a redraw, even if this handler is attached elsewhere.
            if (((LVSetting)sender).Id == 22)
            {
                UpdateConnection();
            }
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.languageProvider = new RaltaLia.Windows.Forms.LVLanguagePropertyProvider(this.components);
            this.languageProvider.SetTranslationID(this.panMenuItem, "LKEY2_283");
            this.languageProvider.SetTranslationID(this.zoomMenuItem, "LKEY2_284");
            this.languageProvider.SetTranslationID(this.zoomWindowMenuItem, "LKEY2_285");
            this.languageProvider.SetTranslationID(this.homeMenuItem, "LKEY2_286");
            this.languageProvider.SetTranslationID(this.PreviousViewMenuItem, "LKEY2_287");
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(1292, 1015);
            this.DockPadding.All = 2;
            this.mHelpProvider.SetHelpKeyword(this, "Html/Diagrams.htm");
            this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Name = "AdslRtmConnectionsDocument";
            this.mHelpProvider.SetShowHelp(this, true);

        }
        #endregion

        public ResourceManager GetRessMgr()
        {
            // Resolves translations from the assembly that contains this code.
            return LVLanguage.GetTranslateResManager(Assembly.GetExecutingAssembly());

        }

    }
}
