/*
 * Shows a system diagram, loaded from an embedded XML resource, in a zoomable interactive panel
 * with its own cursors and translated context menu. Setting 39 of the current module decides which
 * connection groups are drawn. UpdateConnection applies that value once at construction and again
 * through OnSettingChanged each time the setting changes. Left-clicking one of three selector
 * rectangles writes settings 39 and 38. Double-clicking, or using the context menu on, the three
 * block objects asks the main form to open the matching sub-diagram document.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;
using System.Threading;

using WeifenLuo.WinFormsUI.Docking;

using RaltaLia;
using RaltaLia.Windows.GuiComponents;
using RaltaLia.Windows.Forms;
using RaltaLia.Localization;
using RaltaLia.Drawing;
using RaltaLia.CyriNia;

namespace RaltaLia.CyriNia.NorvoRo
{
    public class FhssSystemDiagramDocument :CyriNia.DrawingCmDocument, ITranslatableContainer
    {
        #region Private Members

        /// <summary>
        /// Created in InitializeComponent and appended to the inherited context menu. Their codes
        /// decide when they are offered, and their ids decide how MenuItemClick routes them.
        /// </summary>
        private System.Windows.Forms.MenuItem modulatorMenuItem;
        private System.Windows.Forms.MenuItem demodulatorMenuItem;
        private System.Windows.Forms.MenuItem rtmConnectionsMenuItem;

        /// <summary>
        /// Owns the language provider created in InitializeComponent.
        /// </summary>
        System.ComponentModel.IContainer components;

        #endregion //Private Members

        #region Constructor/Destructor

        public FhssSystemDiagramDocument()
        {
            // Must run before the next line, because it creates languageProvider, which would
            // otherwise still be null when it is registered.
            InitializeComponent();

            LVLanguage.LanguagePropertyProviderHashtable.Add(this, this.languageProvider);

            //Create the components
            this.mSchemasDisplayPanel = new LVInteractiveDisplayPanel(true);

            //Set the file containing the diagram
            this.mXmlRessource = "RaltaLia.CyriNia.NorvoRo.Resources.XmlDiagrams.FhssSystemDiagram.xml";

            //Set the translation ressource file.
            this.mRessourcesFile = "FhssSystemDiagram_res";

            //Set the drawing options
            this.mSchemasDisplayPanel.MaxPreviousViews = 200;
            // Every code named by SetCode in DrawingContextMenuPop, or by codeProvider in
            // InitializeComponent, must appear here. These strings must match those spellings
            // exactly.
            contextMenu.Codes = new string[] { "None", "Always", "Default", "ViewModulator", "ViewDemodulator", "ViewRtmConnections" }; 

            //Set the layout
            this.InitializeControl();

            // Limits zoom to between 10% and 500% of the drawing's natural scale.
            this.mSchemasDisplayPanel.SetZoomBounds(0.1f, 5.0f);

            //Add the DisplayPanel
            this.Controls.Add(this.mSchemasDisplayPanel);

            // Each cursor is read from an embedded resource scoped by this type's namespace, so
            // moving or renaming the .cur files breaks construction.
            this.mSchemasDisplayPanel.CursorPan = new Cursor(this.GetType(), "Resources.CursorOpenedHand.cur");
            this.mSchemasDisplayPanel.CursorGrab = new Cursor(this.GetType(), "Resources.CursorClosedHand.cur");
            this.mSchemasDisplayPanel.CursorZoom = new Cursor(this.GetType(), "Resources.CursorZoom.cur");
            this.mSchemasDisplayPanel.CursorZoomWindow = new Cursor(this.GetType(), "Resources.CursorZoomWindow.cur");
            this.mSchemasDisplayPanel.CursorPutProbe = new Cursor(this.GetType(), "Resources.CursorPickHand.cur");

            // The same setting index is read in UpdateConnection and written in
            // InteractiveMouseClick. Changing it in one place means changing it in all three.
            MelvoTo.GetApp().CurrentModule.Settings[39].SettingChanged += new EventHandler(OnSettingChanged);

            // Initial sync, so the diagram matches the stored setting before it is first shown.
            this.UpdateConnection();

            this.mSchemasDisplayPanel.InteractiveMouseClick += new EventHandler(InteractiveMouseClick);

            // Only objects listed here raise InteractiveMouseClick. Each case label handled there
            // needs a matching entry.
            this.mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_4");
            this.mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_8");
            this.mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_9");
            this.mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_10");
            this.mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_27");
            this.mSchemasDisplayPanel.InteractiveObjects.Add("MULTITEXT_1" );

            // Applies the thread's UI culture name, for example "fr-FR", after all menu items and
            // objects exist.
            this.SetLanguage(Thread.CurrentThread.CurrentUICulture.Name);
        }

        public void OnSettingChanged(object sender, EventArgs args)
        {
            // The cast assumes the sender is an LVSetting. The Id check ignores any other setting
            // that shares this handler.
            if (((LVSetting)sender).Id == 39)
            {
                this.UpdateConnection();
            }
        }

        /// <summary>
        /// Restyles the diagram for the current value of setting 39. The active selector rectangle
        /// is filled LightGray and the other two White. Hide hides the FSK segments, triangles and
        /// LO groups and shows CLK. Default shows FSK and triangles and keeps LO hidden with CLK
        /// shown. Any other value, FSK included, shows FSK, triangles and LO and hides CLK.
        /// </summary>
        protected void UpdateConnection()
        {
            // The value is unboxed to ShownConnections in each test, so it must hold that enum
            // type and no plain integer.
            if ((ShownConnections)MelvoTo.GetApp().CurrentModule.Settings[39].Value == ShownConnections.Hide)
            {
                ((LVRectangle)this.GetObject("RECTANGLE_9")).FillColor = Color.LightGray; 
                ((LVRectangle)this.GetObject("RECTANGLE_10")).FillColor = Color.White;
                ((LVRectangle)this.GetObject("RECTANGLE_27")).FillColor = Color.White;

                //Hide FSK connections
                this.GetObject("SEGMENT_3").IsVisible = false;
                this.GetObject("SEGMENT_56").IsVisible = false;
                this.GetObject("SEGMENT_57").IsVisible = false;
                this.GetObject("SEGMENT_58").IsVisible = false;
                this.GetObject("SEGMENT_61").IsVisible = false;
                this.GetObject("SEGMENT_63").IsVisible = false;

                //Hide Triangle connections
                this.GetObject("TRIANGLE_3").IsVisible = false;
                this.GetObject("TRIANGLE_9").IsVisible = false;
                this.GetObject("TRIANGLE_10").IsVisible = false;
                this.GetObject("TRIANGLE_22").IsVisible = false;
                this.GetObject("TRIANGLE_24").IsVisible = false;
                this.GetObject("TRIANGLE_25").IsVisible = false;

                //Hide LO connections
                this.GetObject("SEGMENT_65").IsVisible = false;
                // Each LO group is a segment, a circle and a label, toggled together so no label
                // is left without its line.
                this.GetObject("CIRCLE_32").IsVisible = false;
                this.GetObject("MULTITEXT_53").IsVisible = false;

                this.GetObject("SEGMENT_66").IsVisible = false;
                this.GetObject("CIRCLE_33").IsVisible = false;
                this.GetObject("MULTITEXT_54").IsVisible = false;

                this.GetObject("SEGMENT_67").IsVisible = false;
                this.GetObject("TRIANGLE_26").IsVisible = false;

                //Show CLK connections
                this.GetObject("SEGMENT_64").IsVisible = true;
                this.GetObject("CIRCLE_31").IsVisible = true;
                this.GetObject("MULTITEXT_51").IsVisible = true;

                // Redraws at once so the new fills and visibilities appear without waiting for
                // another repaint.
                this.Refresh();
            }
            else if ((ShownConnections)MelvoTo.GetApp().CurrentModule.Settings[39].Value == ShownConnections.Default)
            {
                ((LVRectangle)this.GetObject("RECTANGLE_9")).FillColor = Color.White;
                ((LVRectangle)this.GetObject("RECTANGLE_10")).FillColor = Color.LightGray;
                ((LVRectangle)this.GetObject("RECTANGLE_27")).FillColor = Color.White;

                //Show FSK connections
                this.GetObject("SEGMENT_3").IsVisible = true;
                this.GetObject("SEGMENT_56").IsVisible = true;
                this.GetObject("SEGMENT_57").IsVisible = true;
                this.GetObject("SEGMENT_58").IsVisible = true;
                this.GetObject("SEGMENT_61").IsVisible = true;
                this.GetObject("SEGMENT_63").IsVisible = true;

                //Show Triangle connections
                this.GetObject("TRIANGLE_3").IsVisible = true;
                this.GetObject("TRIANGLE_9").IsVisible = true;
                this.GetObject("TRIANGLE_10").IsVisible = true;
                this.GetObject("TRIANGLE_22").IsVisible = true;
                this.GetObject("TRIANGLE_24").IsVisible = true;
                this.GetObject("TRIANGLE_25").IsVisible = true;

                //Hide LO connections
                this.GetObject("SEGMENT_65").IsVisible = false;
                this.GetObject("CIRCLE_32").IsVisible = false;
                this.GetObject("MULTITEXT_53").IsVisible = false;

                this.GetObject("SEGMENT_66").IsVisible = false;
                this.GetObject("CIRCLE_33").IsVisible = false;
                this.GetObject("MULTITEXT_54").IsVisible = false;

                this.GetObject("SEGMENT_67").IsVisible = false;
                this.GetObject("TRIANGLE_26").IsVisible = false;

                //Show CLK connections
                this.GetObject("SEGMENT_64").IsVisible = true;
                this.GetObject("CIRCLE_31").IsVisible = true;
                this.GetObject("MULTITEXT_51").IsVisible = true;

                this.Refresh();
            }
            else
            {
                ((LVRectangle)this.GetObject("RECTANGLE_9")).FillColor = Color.White;
                ((LVRectangle)this.GetObject("RECTANGLE_10")).FillColor = Color.White;
                ((LVRectangle)this.GetObject("RECTANGLE_27")).FillColor = Color.LightGray;

                //Show FSK connections
                this.GetObject("SEGMENT_3").IsVisible = true;
                this.GetObject("SEGMENT_56").IsVisible = true;
                this.GetObject("SEGMENT_57").IsVisible = true;
                this.GetObject("SEGMENT_58").IsVisible = true;
                this.GetObject("SEGMENT_61").IsVisible = true;
                this.GetObject("SEGMENT_63").IsVisible = true;

                //Show Triangle connections
                this.GetObject("TRIANGLE_3").IsVisible = true;
                this.GetObject("TRIANGLE_9").IsVisible = true;
                this.GetObject("TRIANGLE_10").IsVisible = true;
                this.GetObject("TRIANGLE_22").IsVisible = true;
                this.GetObject("TRIANGLE_24").IsVisible = true;
                this.GetObject("TRIANGLE_25").IsVisible = true;

                //Show LO connections
                this.GetObject("SEGMENT_65").IsVisible = true;
                this.GetObject("CIRCLE_32").IsVisible = true;
                this.GetObject("MULTITEXT_53").IsVisible = true;

                this.GetObject("SEGMENT_66").IsVisible = true;
                this.GetObject("CIRCLE_33").IsVisible = true;
                this.GetObject("MULTITEXT_54").IsVisible = true;

                this.GetObject("SEGMENT_67").IsVisible = true;
                this.GetObject("TRIANGLE_26").IsVisible = true;

                //Hide CLK connections
                this.GetObject("SEGMENT_64").IsVisible = false;
                this.GetObject("CIRCLE_31").IsVisible = false;
                this.GetObject("MULTITEXT_51").IsVisible = false;

                this.Refresh();
            }
        }

        /// <summary>
        /// Object ids arrive as strings in LVInteractionEventArgs.ID. Objects not listed in the
        /// constructor never reach this switch.
        /// </summary>
        private void InteractiveMouseClick(object sender, EventArgs e)
        {
            switch (((LVInteractionEventArgs)e).ID)
            {
                case "RECTANGLE_4":
                    // Only a left double click opens the sub-diagram. Single clicks and other
                    // buttons fall through to break.
                    if (((LVInteractionEventArgs)e).Button == MouseButton.Left && ((LVInteractionEventArgs)e).Event == MouseEvent.DoubleClick)
					{
                        ((FhssModuleForm)MelvoTo.GetApp().MainForm).ShowModulatorDoc();
					}
                    break;
                case "RECTANGLE_8":
                    if (((LVInteractionEventArgs)e).Button == MouseButton.Left && ((LVInteractionEventArgs)e).Event == MouseEvent.DoubleClick)
					{
                        ((FhssModuleForm)MelvoTo.GetApp().MainForm).ShowDemodulatorDoc();
					}
                    break;
                case "MULTITEXT_1":
                    if (((LVInteractionEventArgs)e).Button == MouseButton.Left && ((LVInteractionEventArgs)e).Event == MouseEvent.DoubleClick)
					{
                        ((FhssModuleForm)MelvoTo.GetApp().MainForm).ShowRtmConnectionsDoc();
					}
                    break;
                // The selector boxes react to a left-button Down, not to a double
                // click like the sub-diagram objects, so one left click is enough to select.
                case "RECTANGLE_9":
                    if (((LVInteractionEventArgs)e).Button == MouseButton.Left && ((LVInteractionEventArgs)e).Event == MouseEvent.Down)
                    {
                        // This handler does not restyle anything itself. Redrawing is left to
                        // UpdateConnection through the SettingChanged subscription made in the
                        // constructor.
                        MelvoTo.GetApp().CurrentModule.Settings[39].Value = ShownConnections.Hide;
                        // Setting 38 pairs with setting 39. Hide and Default both select Normal,
                        // and only the FSK selector switches it to Clock.
                        MelvoTo.GetApp().CurrentModule.Settings[38].Value = DAC3_Output.Normal;
                    }
                    break;
                case "RECTANGLE_10":
                    if (((LVInteractionEventArgs)e).Button == MouseButton.Left && ((LVInteractionEventArgs)e).Event == MouseEvent.Down)
                    {
                        MelvoTo.GetApp().CurrentModule.Settings[39].Value = ShownConnections.Default;
                        MelvoTo.GetApp().CurrentModule.Settings[38].Value = DAC3_Output.Normal;
                    }
                    break;
                case "RECTANGLE_27":
                    if (((LVInteractionEventArgs)e).Button == MouseButton.Left && ((LVInteractionEventArgs)e).Event == MouseEvent.Down)
                    {
                        MelvoTo.GetApp().CurrentModule.Settings[39].Value = ShownConnections.FSK;
                        MelvoTo.GetApp().CurrentModule.Settings[38].Value = DAC3_Output.Clock;
                    }
                    break;
            }
        }

        #endregion // Constructor/Destructor

        #region SchemaDocument

        /// <summary>
        /// Runs the base handling first, then replaces the visible menu codes. For a right click on
        /// RECTANGLE_4 the result is "Always, ViewModulator". For empty space it is "Always,
        /// Default".
        /// </summary>
        protected override void DrawingContextMenuPop(object sender, EventArgs e)
        {
            base.DrawingContextMenuPop(sender, e); 

            string codes = "Always";
            bool notObject = true;
 
            // ObjectId lists the objects under the pointer. When it is empty, notObject stays true
            // and only the general entries are offered.
            for (int i = 0; i < ((LVContextMenuPopEventArgs)e).ObjectId.Length; i++)
            {
                if (((LVContextMenuPopEventArgs)e).ObjectId[i] == "RECTANGLE_4")
                {
                    // If several block objects overlap, each one adds its own view entry.
                    codes += ", ViewModulator";
                    notObject = false;
                }
                if (((LVContextMenuPopEventArgs)e).ObjectId[i] == "RECTANGLE_8")
                {
                    codes += ", ViewDemodulator";
                    notObject = false;
                }
                if (((LVContextMenuPopEventArgs)e).ObjectId[i] == "MULTITEXT_1")
                {
                    codes += ", ViewRtmConnections";
                    notObject = false;
                }
            }
            if (notObject)
            {
                codes += ", Default";
            }
 
            // Called after the base handler, so this code selection is the one that stands.
            contextMenu.SetCode(codes); 
        }

        #endregion  //SchemaDocument

        #region ContextMenu / Right Click Menu

        /// <summary>
        /// Routes by the id given through idProvider in InitializeComponent. The three view ids
        /// open the same documents as a double click.
        /// </summary>
        protected override void MenuItemClick(object sender, EventArgs e)
        {
            switch (((LVModuleMenuEventArgs)e).Id)
            {
                case "ViewModulator":
                    ((FhssModuleForm)MelvoTo.GetApp().MainForm).ShowModulatorDoc();
                    break;
                case "ViewDemodulator":
                    ((FhssModuleForm)MelvoTo.GetApp().MainForm).ShowDemodulatorDoc();
                    break;
                case "ViewRtmConnections":
                    ((FhssModuleForm)MelvoTo.GetApp().MainForm).ShowRtmConnectionsDoc();
                    break;
                default:
                    // Items inherited from the base document keep their behaviour.
                    base.MenuItemClick(sender, e);
                    break;
            }
        }

        #endregion  // ContextMenu / Right Click Menu
        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.languageProvider = new RaltaLia.Windows.Forms.LVLanguagePropertyProvider(this.components);
            this.modulatorMenuItem = new System.Windows.Forms.MenuItem();
            this.demodulatorMenuItem = new System.Windows.Forms.MenuItem();
            this.rtmConnectionsMenuItem = new System.Windows.Forms.MenuItem();
            // 
            // contextMenu
            // 
            ((System.Windows.Forms.Menu)(this.contextMenu)).MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																	 this.modulatorMenuItem,
																	 this.demodulatorMenuItem,
																	 this.rtmConnectionsMenuItem});
            // 
            // modulatorMenuItem
            // 
            this.codeProvider.SetCode(this.modulatorMenuItem, "ViewModulator");
            this.idProvider.SetId(this.modulatorMenuItem, "ViewModulator");
            this.modulatorMenuItem.Index = 6;
            this.modulatorMenuItem.Text = "View FHSS Modulator Diagram";
            this.languageProvider.SetTranslationID(this.modulatorMenuItem, "LKEY2_120");
            // 
            // demodulatorMenuItem
            // 
            this.codeProvider.SetCode(this.demodulatorMenuItem, "ViewDemodulator");
            this.idProvider.SetId(this.demodulatorMenuItem, "ViewDemodulator");
            this.demodulatorMenuItem.Index = 7;
            this.demodulatorMenuItem.Text = "View FHSS Demodulator Diagram";
            this.languageProvider.SetTranslationID(this.demodulatorMenuItem, "LKEY2_121");
            // 
            // rtmConnectionsMenuItem
            // 
            this.codeProvider.SetCode(this.rtmConnectionsMenuItem, "ViewRtmConnections");
            this.idProvider.SetId(this.rtmConnectionsMenuItem, "ViewRtmConnections");
            this.rtmConnectionsMenuItem.Index = 8;
            this.rtmConnectionsMenuItem.Text = "View RTM Connections Diagram";
            this.languageProvider.SetTranslationID(this.rtmConnectionsMenuItem, "LKEY2_122");
            // 
            // FhssSystemDiagramDocument
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(1292, 1015);
            this.DockPadding.All = 2;
            this.mHelpProvider.SetHelpKeyword(this, "Html/Diagrams.htm");
            this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Name = "FhssSystemDiagramDocument";
            this.mHelpProvider.SetShowHelp(this, true);

        }
        #endregion

        #region ITranslatableContainer

        /// <summary>
        /// Supplies the translation resources of this assembly, which holds the keys set through
        /// SetTranslationID in InitializeComponent.
        /// </summary>
        public System.Resources.ResourceManager GetRessMgr()
        {
            return LVLanguage.GetTranslateResManager(Assembly.GetExecutingAssembly());
        }

        #endregion //ITranslatableContainer

    }
}
