/*
 * Shows an interactive diagram with pan, zoom and a history of previous views, loaded from an
 * embedded XML resource. Left-clicking one of five diagram blocks, or choosing the matching
 * context-menu item, asks the main form to open another diagram document. Four other diagram
 * objects write a value into setting 18 of the current module. The constructor subscribes to that
 * setting's SettingChanged event, so both a change and construction call UpdateConnection. The
 * context menu's visible codes are rebuilt on each pop from the diagram objects under the cursor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using RaltaLia.Localization;

namespace RaltaLia.CyriNia.GalveVel
{
    /// <summary>
    /// PcmGeneralDocument class
    /// </summary>
    public partial class PcmGeneralDocument : DrawingCmDocument, ITranslatableContainer
    {
        /// <summary>
        /// Created and added to the context menu in InitializeComponent, each tagged with a code
        /// listed in contextMenu.Codes and an id matched in MenuItemClick.
        /// </summary>
        private MenuItem preFilteringMenuItem;
        private MenuItem encoderMenuItem;
        private MenuItem decoderMenuItem;
        private MenuItem postFilteringMenuItem;
        private MenuItem rtmConnectionsMenuItem;
        private System.ComponentModel.IContainer components;

        public PcmGeneralDocument()
        {            

            // Must run first: it creates languageProvider, which the next line registers, and the
            // menu items the rest of the constructor relies on.
            InitializeComponent();
            LVLanguage.LanguagePropertyProviderHashtable.Add(this, languageProvider);
            // The panel, XML resource name and resources file name are assigned before
            // InitializeControl runs.
            mSchemasDisplayPanel = new Windows.GuiComponents.LVInteractiveDisplayPanel(true);
            mXmlRessource = "RaltaLia.CyriNia.GalveVel.Resources.XmlDiagrams.PcmGeneral.xml";
            mRessourcesFile = "PcmGeneral_res";
            mSchemasDisplayPanel.MaxPreviousViews = 200;
            // Every code given to a menu item in InitializeComponent appears here, and "Always"
            // and "Default" are the fixed entries DrawingContextMenuPop adds to its context
            // string.
            contextMenu.Codes = new string[] {"None", "Always", "Default", "ViewPreFiltering", "ViewEncoder", "ViewDecoder", "ViewPostFiltering", "ViewRtmConnections"};
            InitializeControl();
            mSchemasDisplayPanel.SetZoomBounds(0.1f, 5f);
            Controls.Add(mSchemasDisplayPanel);
            mSchemasDisplayPanel.CursorPan = new Cursor(this.GetType(), "Resources.CursorOpenedHand.cur");
            mSchemasDisplayPanel.CursorGrab = new Cursor(this.GetType(), "Resources.CursorClosedHand.cur");
            mSchemasDisplayPanel.CursorZoom = new Cursor(this.GetType(), "Resources.CursorZoom.cur");
            mSchemasDisplayPanel.CursorZoomWindow = new Cursor(this.GetType(), "Resources.CursorZoomWindow.cur");
            mSchemasDisplayPanel.CursorPutProbe = new Cursor(this.GetType(), "Resources.CursorPickHand.cur");
            // OnSettingChanged checks the sender's Id again, so this handler reacts to setting 18
            // only.
            MelvoTo.GetApp().CurrentModule.Settings[18].SettingChanged += new EventHandler(OnSettingChanged);

            // Called once here so the display follows the current setting before any change event
            // arrives.
            UpdateConnection();

        	// Interactive objects
            mSchemasDisplayPanel.InteractiveMouseClick   += new EventHandler(InteractiveMouseClick);
            // Nine IDs are registered: five navigation blocks and four connection selectors, each
            // handled by a case in InteractiveMouseClick. They are diagram object names from the
            // XML resource.
            mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_13");
            mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_4");
            mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_8");
            mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_14");
            mSchemasDisplayPanel.InteractiveObjects.Add("MULTITEXT_1");
            mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_9");
            mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_10");
            mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_17");
            mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_18");


            // Set the translations for the current culture
            SetLanguage(System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
        }

        /// <summary>
        /// called when settings change
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        public void OnSettingChanged(object sender, EventArgs args)
        {
            // The cast assumes the sender is an LVSetting and throws InvalidCastException for any
            // other sender.
            if (((LVSetting) sender).Id == 18)
            {
                UpdateConnection();
            }
        }

        protected override void DrawingContextMenuPop(object sender, EventArgs e)
        {
            // The base handler runs first, and SetCode at the end applies the code string built
            // here.
            base.DrawingContextMenuPop (sender, e);
            // Codes are joined with ", ". Over RECTANGLE_4 the result is "Always, ViewEncoder".
            // Over no listed object it is "Always, Default". An ID that appears twice in ObjectId
            // adds its code twice.
            string context = "Always";
            bool defaut = true;

            // Several objects can sit under the cursor at once, so each match adds its code and
            // clears the default flag.
            for (int i=0; i < ((Windows.GuiComponents.LVContextMenuPopEventArgs) e).ObjectId.Length; i++)
            {
                if (((Windows.GuiComponents.LVContextMenuPopEventArgs) e).ObjectId[i] == "RECTANGLE_13")
                {
                    context += ", ViewPreFiltering";
                    defaut = false;
                }
                if (((Windows.GuiComponents.LVContextMenuPopEventArgs) e).ObjectId[i] == "RECTANGLE_4")
                {
                    context += ", ViewEncoder";
                    defaut = false;
                }
                if (((Windows.GuiComponents.LVContextMenuPopEventArgs) e).ObjectId[i] == "RECTANGLE_8")
                {
                    context += ", ViewDecoder";
                    defaut = false;
                }
                if (((Windows.GuiComponents.LVContextMenuPopEventArgs) e).ObjectId[i] == "RECTANGLE_14")
                {
                    context += ", ViewPostFiltering";
                    defaut = false;
                }
                if (((Windows.GuiComponents.LVContextMenuPopEventArgs) e).ObjectId[i] == "MULTITEXT_1")
                {
                    context += ", ViewRtmConnections";
                    defaut = false;
                }
            }

            // "Default" is added only when none of the five navigation objects was hit. The four
            // connection selectors add no code.
            if (defaut)            
            {
                context += ", Default";
            }


            contextMenu.SetCode(context);
        }

        protected override void MenuItemClick(object sender, EventArgs e)
        {
            // Id is the value set through idProvider in InitializeComponent. Any id not listed
            // goes to the base handler, so the inherited menu items keep working.
            switch (((Windows.Forms.LVModuleMenuEventArgs) e).Id)
            {
                case "ViewPreFiltering" :
                    ((PcmModuleForm) MelvoTo.GetApp().MainForm).ShowPreFilteringDoc();
                    break;
                case "ViewEncoder" :
                    ((PcmModuleForm) MelvoTo.GetApp().MainForm).ShowEncoderDoc();
                    break;
                case "ViewDecoder" :
                    ((PcmModuleForm) MelvoTo.GetApp().MainForm).ShowDecoderDoc();
                    break;
                case "ViewPostFiltering" :
                    ((PcmModuleForm) MelvoTo.GetApp().MainForm).ShowPostFilteringDoc();
                    break;
                case "ViewRtmConnections" :
                    ((PcmModuleForm) MelvoTo.GetApp().MainForm).ShowConnectionsDoc();
                    break;
                // Inherited items such as pan, zoom, home and previous view are handled here.
                default :
                    base.MenuItemClick(sender, e);
                    break;
            }
        }

        private void InteractiveMouseClick(object sender, EventArgs e)
        {
            // Each case reacts to the left button only. Other buttons and events fall through
            // without effect.
            switch (((Windows.GuiComponents.LVInteractionEventArgs) e).ID)
            {
                case "RECTANGLE_13" :
                    if ((((Windows.GuiComponents.LVInteractionEventArgs) e).Button == Windows.GuiComponents.MouseButton.Left) && (((Windows.GuiComponents.LVInteractionEventArgs) e).Event == Windows.GuiComponents.MouseEvent.Click))
                    {
                        ((PcmModuleForm) MelvoTo.GetApp().MainForm).ShowPreFilteringDoc();
                    }
                    break;
                // Like RECTANGLE_13, this block opens its document on a completed left click.
                case "RECTANGLE_4" :
                    if ((((Windows.GuiComponents.LVInteractionEventArgs) e).Button == Windows.GuiComponents.MouseButton.Left) && (((Windows.GuiComponents.LVInteractionEventArgs) e).Event == Windows.GuiComponents.MouseEvent.Click))
                    {
                        ((PcmModuleForm) MelvoTo.GetApp().MainForm).ShowEncoderDoc();
                    }
                    break;
                case "RECTANGLE_8" :
                    if ((((Windows.GuiComponents.LVInteractionEventArgs) e).Button == Windows.GuiComponents.MouseButton.Left) && (((Windows.GuiComponents.LVInteractionEventArgs) e).Event == Windows.GuiComponents.MouseEvent.Click))
                    {
                        ((PcmModuleForm) MelvoTo.GetApp().MainForm).ShowDecoderDoc();
                    }
                    break;
                case "RECTANGLE_14" :
                    if ((((Windows.GuiComponents.LVInteractionEventArgs) e).Button == Windows.GuiComponents.MouseButton.Left) && (((Windows.GuiComponents.LVInteractionEventArgs) e).Event == Windows.GuiComponents.MouseEvent.Click))
                    {
                        ((PcmModuleForm) MelvoTo.GetApp().MainForm).ShowPostFilteringDoc();
                    }
                    break;
                case "MULTITEXT_1" :
                    if ((((Windows.GuiComponents.LVInteractionEventArgs) e).Button == Windows.GuiComponents.MouseButton.Left) && (((Windows.GuiComponents.LVInteractionEventArgs) e).Event == Windows.GuiComponents.MouseEvent.Click))
                    {
                        ((PcmModuleForm) MelvoTo.GetApp().MainForm).ShowConnectionsDoc();
                    }
                    break;
                // The four connection selectors react to a left-button Down event rather than
                // Click, unlike the five diagram blocks above.
                case "RECTANGLE_9" :
                    // Reacting to Down makes the selection on press rather than on release.
                    if ((((Windows.GuiComponents.LVInteractionEventArgs) e).Button == Windows.GuiComponents.MouseButton.Left) && (((Windows.GuiComponents.LVInteractionEventArgs) e).Event == Windows.GuiComponents.MouseEvent.Down))
                    {
                        // Writes to setting 18, the same setting whose SettingChanged event the
                        // constructor subscribes to.
                        MelvoTo.GetApp().CurrentModule.Settings[18].Value = ShownConnections.Hide;
                    }
                    break;
                case "RECTANGLE_10" :
                    if ((((Windows.GuiComponents.LVInteractionEventArgs) e).Button == Windows.GuiComponents.MouseButton.Left) && (((Windows.GuiComponents.LVInteractionEventArgs) e).Event == Windows.GuiComponents.MouseEvent.Down))
                    {
                        // Selects ShownConnections.Default for setting 18.
                        MelvoTo.GetApp().CurrentModule.Settings[18].Value = ShownConnections.Default;
                    }
                    break;
                case "RECTANGLE_17" :
                    if ((((Windows.GuiComponents.LVInteractionEventArgs) e).Button == Windows.GuiComponents.MouseButton.Left) && (((Windows.GuiComponents.LVInteractionEventArgs) e).Event == Windows.GuiComponents.MouseEvent.Down))
                    {
                        // Selects ShownConnections.Filtering for setting 18.
                        MelvoTo.GetApp().CurrentModule.Settings[18].Value = ShownConnections.Filtering;
                    }
                    break;
                case "RECTANGLE_18" :
                    if ((((Windows.GuiComponents.LVInteractionEventArgs) e).Button == Windows.GuiComponents.MouseButton.Left) && (((Windows.GuiComponents.LVInteractionEventArgs) e).Event == Windows.GuiComponents.MouseEvent.Down))
                    {
                        // Selects ShownConnections.DualInput for setting 18.
                        MelvoTo.GetApp().CurrentModule.Settings[18].Value = ShownConnections.DualInput;
                    }
                    break;
            }
        }

        /// <summary>
        /// Creates the five extra menu items and gives each one a code, an id, an Index from 6 to
        /// 10 and English text. It also sets translation keys on the inherited navigation items,
        /// the form size and the help topic.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.languageProvider = new RaltaLia.Windows.Forms.LVLanguagePropertyProvider(this.components);
            this.preFilteringMenuItem = new MenuItem();
            this.encoderMenuItem = new MenuItem();
            this.decoderMenuItem = new MenuItem();
            this.postFilteringMenuItem = new MenuItem();
            this.rtmConnectionsMenuItem = new MenuItem();
            // 
            // contextMenu
            // 
            this.contextMenu.MenuItems.AddRange(new MenuItem[] {
                                                                    this.preFilteringMenuItem,
                                                                    this.encoderMenuItem,
                                                                    this.decoderMenuItem,
                                                                    this.postFilteringMenuItem,
                                                                    this.rtmConnectionsMenuItem
                                                                });
            this.languageProvider.SetTranslationID(this.panMenuItem, "LKEY2_140");
            this.languageProvider.SetTranslationID(this.zoomMenuItem, "LKEY2_141");
            this.languageProvider.SetTranslationID(this.zoomWindowMenuItem, "LKEY2_142");
            this.languageProvider.SetTranslationID(this.homeMenuItem, "LKEY2_143");
            this.languageProvider.SetTranslationID(this.PreviousViewMenuItem, "LKEY2_144");
            // 
            // preFilteringMenuItem
            // 
            this.codeProvider.SetCode(this.preFilteringMenuItem, "ViewPreFiltering");
            this.idProvider.SetId(this.preFilteringMenuItem, "ViewPreFiltering");
            this.preFilteringMenuItem.Index = 6;
            this.preFilteringMenuItem.Text = "View PCM Pre-Filtering Diagram";
            // 
            // encoderMenuItem
            // 
            this.codeProvider.SetCode(this.encoderMenuItem, "ViewEncoder");
            this.idProvider.SetId(this.encoderMenuItem, "ViewEncoder");
            this.encoderMenuItem.Index = 7;
            this.encoderMenuItem.Text = "View PCM Encoder Diagram";
            // 
            // decoderMenuItem
            // 
            this.codeProvider.SetCode(this.decoderMenuItem, "ViewDecoder");
            this.idProvider.SetId(this.decoderMenuItem, "ViewDecoder");
            this.decoderMenuItem.Index = 8;
            this.decoderMenuItem.Text = "View PCM Decoder Diagram";
            // 
            // postFilteringMenuItem
            // 
            this.codeProvider.SetCode(this.postFilteringMenuItem, "ViewPostFiltering");
            this.idProvider.SetId(this.postFilteringMenuItem, "ViewPostFiltering");
            this.postFilteringMenuItem.Index = 9;
            this.postFilteringMenuItem.Text = "View PCM Post-Filtering Diagram";
            // 
            // rtmConnectionsMenuItem
            // 
            this.codeProvider.SetCode(this.rtmConnectionsMenuItem, "ViewRtmConnections");
            this.idProvider.SetId(this.rtmConnectionsMenuItem, "ViewRtmConnections");
            this.rtmConnectionsMenuItem.Index = 10;
            this.rtmConnectionsMenuItem.Text = "View RTM Connections Diagram";
            // 
            // PcmGeneralDocument
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(1292, 977);
            this.DockPadding.All = 2;
            this.mHelpProvider.SetHelpKeyword(this, "Html/Diagrams.htm");
            this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Name = "PcmGeneralDocument";
            this.mHelpProvider.SetShowHelp(this, true);
        }

        /// <summary>
        /// Returns the translation resource manager for the executing assembly, the one that holds
        /// this class.
        /// </summary>
        public ResourceManager GetRessMgr()
        {
            return LVLanguage.GetTranslateResManager(System.Reflection.Assembly.GetExecutingAssembly());
        }
    }
}
