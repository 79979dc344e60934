/*
 * Shows a DPCM system diagram, loaded from an embedded XML resource into an interactive display
 * panel, and lets the user open the detail diagram for each block. The constructor builds the
 * panel, lists the objects that react to the mouse, and subscribes to setting 16 and to mouse
 * clicks. On right-click, DrawingContextMenuPop joins codes for the selected objects into one
 * string, and that string picks which context menu items appear. A menu choice (MenuItemClick) or
 * a left double-click on the same objects calls a Show method on the main DpcmModuleForm. Single
 * clicks on two other objects write setting 16, and OnSettingChanged then calls UpdateConnection.
 */
#region References

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RaltaLia.Windows.GuiComponents;
using RaltaLia.Localization;
using RaltaLia.Windows.Forms;

#endregion

namespace RaltaLia.CyriNia.BelraVio
{
    /// <summary>
    /// Diagram document showing the general DPCM system.
    /// </summary>
    public partial class DpcmGeneralDocument : DrawingCmDocument, ITranslatableContainer
    {
        #region UI variables

        /// <summary>
        /// Context menu entries for the detail diagrams; InitializeComponent gives each one a code
        /// and id equal to the strings that DrawingContextMenuPop builds and MenuItemClick switches
        /// on.
        /// </summary>
        private MenuItem pcmEncoderMenuItem;
        private MenuItem dpcmEncoderMenuItem;
        private MenuItem dpcmDecoderMenuItem;
        private MenuItem pcmDecoderMenuItem;
        private MenuItem lowpassFilterMenuItem;
        private MenuItem rtmConnectionsMenuItem;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion


        /// <summary>
        /// The steps run in order: designer setup, then language registration, the panel and its
        /// resources, the menu codes, control setup, zoom limits and cursors, the connection
        /// setting, the interactive objects, and finally the current UI language.
        /// </summary>
        public DpcmGeneralDocument()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // languageProvider is created inside InitializeComponent, so this line must come after
            // that call or a null provider would be registered.
            LVLanguage.LanguagePropertyProviderHashtable.Add(this, languageProvider);
            
            //
            //create new display panel
            //
            this.mSchemasDisplayPanel = new LVInteractiveDisplayPanel (true);
            // Embedded resource name of the diagram XML and base name of the resource file; both
            // are plain strings, so a typo shows up only at run time.
            mXmlRessource = "RaltaLia.CyriNia.BelraVio.Resources.XmlDiagrams.DpcmGeneral.xml";
            mRessourcesFile = "DpcmGeneral_res";

            //
            //set max number of previous views to 200
            //
            this.mSchemasDisplayPanel.MaxPreviousViews = 200;

            // Every code that DrawingContextMenuPop composes and every code given to a menu item
            // in InitializeComponent appears in this list.
            this.contextMenu.Codes 
                = new string [] {"None", "Always","Default","ViewPcmEncoder","ViewDpcmEncoder","ViewDpcmDecoder","ViewPcmDecoder","ViewLowpassFilter","ViewRtmConnections"};

            //
            //initialize control
            //
            this.InitializeControl ();

            //
            //reset bounds of zoom
            //
            this.mSchemasDisplayPanel.SetZoomBounds (0.1f, 5.0f);

            //
            //add diagram panel to document
            //
            this.Controls.Add (this.mSchemasDisplayPanel);

                // custom pan, zoom, zoom window cursors
            this.mSchemasDisplayPanel.CursorPan		    = new Cursor (this.GetType(),"Resources.CursorOpenedHand.cur");
            // Each cursor is read from an embedded resource whose name is resolved relative to
            // this type.
            this.mSchemasDisplayPanel.CursorGrab		= new Cursor (this.GetType(),"Resources.CursorClosedHand.cur");
            this.mSchemasDisplayPanel.CursorZoom		= new Cursor (this.GetType(),"Resources.CursorZoom.cur");
            this.mSchemasDisplayPanel.CursorZoomWindow	= new Cursor (this.GetType(),"Resources.CursorZoomWindow.cur");
            this.mSchemasDisplayPanel.CursorPutProbe	= new Cursor (this.GetType(),"Resources.CursorPickHand.cur");

            // Settings index 16 is the value that RECTANGLE_9 and RECTANGLE_19 write. Subscribing
            // here means later changes re-run UpdateConnection, and the direct call right after
            // applies the current value once when the document opens.
            MelvoTo.GetApp().CurrentModule.Settings[16].SettingChanged += new EventHandler(OnSettingChanged);
            UpdateConnection();

            //
            //subscribe to InteractiveMouseClick to catch mouse clicks on interactive objects
            //
            this.mSchemasDisplayPanel.InteractiveMouseClick		+= new EventHandler(InteractiveMouseClick);
            
            //
            //add interactive items
            //
            this.mSchemasDisplayPanel.InteractiveObjects.Add ("RECTANGLE_13");
			// With RECTANGLE_13 above, these are the ids handled in InteractiveMouseClick; all of
			// them except RECTANGLE_9 and RECTANGLE_19 also feed the context menu codes.
			this.mSchemasDisplayPanel.InteractiveObjects.Add ("RECTANGLE_4");
			this.mSchemasDisplayPanel.InteractiveObjects.Add ("RECTANGLE_8");
			this.mSchemasDisplayPanel.InteractiveObjects.Add ("RECTANGLE_14");
			this.mSchemasDisplayPanel.InteractiveObjects.Add ("RECTANGLE_18");
			this.mSchemasDisplayPanel.InteractiveObjects.Add ("MULTITEXT_1");
			this.mSchemasDisplayPanel.InteractiveObjects.Add ("RECTANGLE_9");
			this.mSchemasDisplayPanel.InteractiveObjects.Add ("RECTANGLE_19");
			

            //
            //set current language
            //
            this.SetLanguage (System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
        }

        /// <summary>
        /// The cast assumes the sender is an LVSetting. Only the setting with Id 16 leads to
        /// UpdateConnection, and any other id is ignored.
        /// </summary>
        public void OnSettingChanged(object sender, EventArgs args)
        {	if (((LVSetting)sender).Id == 16)
            {
                UpdateConnection();			
            }
        }

        #region Private and protected methods

        /// <summary>
        /// The base handler runs first, and SetCode is called last so the codes built here decide
        /// which items show. For example, selecting RECTANGLE_4 and RECTANGLE_8 gives "Always,
        /// ViewDpcmEncoder, ViewDpcmDecoder", while selecting nothing special gives "Always,
        /// Default".
        /// </summary>
        protected override void DrawingContextMenuPop(object sender, EventArgs e) 
        {
            base.DrawingContextMenuPop(sender, e);
            // Casting to LVContextMenuPopEventArgs throws InvalidCastException if any other
            // EventArgs type arrives.
            RaltaLia.Windows.GuiComponents.LVContextMenuPopEventArgs popEvent
                = (RaltaLia.Windows.GuiComponents.LVContextMenuPopEventArgs)e;

            //
            //determine which context menu to show from which interactive objects where selected
            //
            string code = "Always";
            // This stays true for an empty ObjectId array, or when only ids without a code (such
            // as RECTANGLE_9) are selected, and then "Default" is added. A repeated id adds its
            // code twice.
            bool noSpecialCodeFound = true;
            for (int i = 0 ; i < popEvent.ObjectId.Length; i++)
            {
                //
                //PCM
                //
                if (popEvent.ObjectId[i] == "RECTANGLE_13") //PCM section
                {
                    code += ", ViewPcmEncoder";
                    noSpecialCodeFound = false;
                }

                if (popEvent.ObjectId[i] == "RECTANGLE_4") //DPCM section
                {
                    code += ", ViewDpcmEncoder";
                    noSpecialCodeFound = false;
                }

                if (popEvent.ObjectId[i] == "RECTANGLE_8") //DPCM section
                {
                    code += ", ViewDpcmDecoder";
                    noSpecialCodeFound = false;
                }

                if (popEvent.ObjectId[i] == "RECTANGLE_14") //PCM section
                {
                    code += ", ViewPcmDecoder";
                    noSpecialCodeFound = false;
                }

                if (popEvent.ObjectId[i] == "RECTANGLE_18") //Lowpass filter
                {
                    code += ", ViewLowpassFilter";
                    noSpecialCodeFound = false;
                }

                if (popEvent.ObjectId[i] == "MULTITEXT_1") //Connections
                {
                    code += ", ViewRtmConnections";
                    noSpecialCodeFound = false;
                }
            }

            if (noSpecialCodeFound)
            {
                code += ", Default";
            }
            this.contextMenu.SetCode(code);
        }

        /// <summary>
        /// The case labels match the ids given to the menu items through idProvider in
        /// InitializeComponent. Any other id, including those of the base class's own items, goes
        /// to the base handler.
        /// </summary>
        protected override void MenuItemClick(object sender, EventArgs e)
        {
            switch (((LVModuleMenuEventArgs)e).Id)
            {
                case "ViewPcmEncoder":
                    ((DpcmModuleForm)((LVApp)MelvoTo.GetApp()).MainForm).ShowPcmEncoderDoc();
                    break;

                case "ViewDpcmEncoder":
                    ((DpcmModuleForm)((LVApp)MelvoTo.GetApp()).MainForm).ShowDpcmEncoderDoc();
                    break;

                case "ViewDpcmDecoder":
                    ((DpcmModuleForm)((LVApp)MelvoTo.GetApp()).MainForm).ShowDpcmDecoderDoc();
                    break;

                case "ViewPcmDecoder":
                    ((DpcmModuleForm)((LVApp)MelvoTo.GetApp()).MainForm).ShowPcmDecoderDoc();
                    break;

                case "ViewLowpassFilter":
                    ((DpcmModuleForm)((LVApp)MelvoTo.GetApp()).MainForm).ShowLowpassFilterDoc();
                    break;

                case "ViewRtmConnections":
                    ((DpcmModuleForm)((LVApp)MelvoTo.GetApp()).MainForm).ShowConnectionsDoc();
                    break;

                default:
                    base.MenuItemClick(sender, e);
                    break;
            }
        }

        #endregion
		

        /// <summary>
        /// method called when user clicks on interactive object
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InteractiveMouseClick(object sender, System.EventArgs e)
        {
            // Block objects open their diagram on a left double-click. RECTANGLE_9 and
            // RECTANGLE_19 instead write setting 16, the setting the constructor watches through
            // OnSettingChanged.
            switch (((LVInteractionEventArgs)e).ID)
            {
				
				#region "RECTANGLE_13"

            
				case "RECTANGLE_13":
				// Only a left-button double-click acts here; a single click or any other button
				// falls through to break and does nothing.
				if (((LVInteractionEventArgs)e).Button==MouseButton.Left && ((LVInteractionEventArgs)e).Event == MouseEvent.DoubleClick) 
				{
                    ((DpcmModuleForm)((LVApp)MelvoTo.GetApp()).MainForm).ShowPcmEncoderDoc();
				}
				break;

				#endregion

				#region "RECTANGLE_4"
            
				case "RECTANGLE_4":
                if (((LVInteractionEventArgs)e).Button==MouseButton.Left && ((LVInteractionEventArgs)e).Event == MouseEvent.DoubleClick) 
                {
                    ((DpcmModuleForm)((LVApp)MelvoTo.GetApp()).MainForm).ShowDpcmEncoderDoc();
                }
				break;

				#endregion

				#region "RECTANGLE_8"
            
				case "RECTANGLE_8":
				if (((LVInteractionEventArgs)e).Button==MouseButton.Left && ((LVInteractionEventArgs)e).Event == MouseEvent.DoubleClick)
				{
                    ((DpcmModuleForm)((LVApp)MelvoTo.GetApp()).MainForm).ShowDpcmDecoderDoc();
				}
				break;

				#endregion

				#region "RECTANGLE_14"
            
				case "RECTANGLE_14":
				if (((LVInteractionEventArgs)e).Button==MouseButton.Left && ((LVInteractionEventArgs)e).Event == MouseEvent.DoubleClick)
				{
                    ((DpcmModuleForm)((LVApp)MelvoTo.GetApp()).MainForm).ShowPcmDecoderDoc();
				}
				break;

				#endregion

				#region "RECTANGLE_18"
            
				case "RECTANGLE_18":
                if (((LVInteractionEventArgs)e).Button==MouseButton.Left && ((LVInteractionEventArgs)e).Event == MouseEvent.DoubleClick) 
                {
                    ((DpcmModuleForm)((LVApp)MelvoTo.GetApp()).MainForm).ShowLowpassFilterDoc();
                }
				break;

				#endregion

				#region "MULTITEXT_1"
            
				case "MULTITEXT_1":
                if (((LVInteractionEventArgs)e).Button==MouseButton.Left && ((LVInteractionEventArgs)e).Event == MouseEvent.DoubleClick) 
                {
                    ((DpcmModuleForm)((LVApp)MelvoTo.GetApp()).MainForm).ShowConnectionsDoc();
                }
				break;

				#endregion

				#region "RECTANGLE_9"
            
				case "RECTANGLE_9":
                // Unlike the block objects, this reacts to a single left click and sets the
                // setting to ShownConnections.Hide; RECTANGLE_19 below sets it back to
                // ShownConnections.Default.
                if (((LVInteractionEventArgs)e).Button == MouseButton.Left && ((LVInteractionEventArgs)e).Event == MouseEvent.Click) 
                {
                    MelvoTo.GetApp().CurrentModule.Settings[16].Value = ShownConnections.Hide;
                }
				break;

				#endregion

				#region "RECTANGLE_19"
	        
		        case "RECTANGLE_19":
                if (((LVInteractionEventArgs)e).Button==MouseButton.Left && ((LVInteractionEventArgs)e).Event == MouseEvent.Click) 
                {
                    MelvoTo.GetApp().CurrentModule.Settings[16].Value = ShownConnections.Default;
                }
		        break;

		        #endregion

				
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
            this.pcmEncoderMenuItem = new System.Windows.Forms.MenuItem();
            this.dpcmEncoderMenuItem = new System.Windows.Forms.MenuItem();
            this.dpcmDecoderMenuItem = new System.Windows.Forms.MenuItem();
            this.pcmDecoderMenuItem = new System.Windows.Forms.MenuItem();
            this.lowpassFilterMenuItem = new System.Windows.Forms.MenuItem();
            this.rtmConnectionsMenuItem = new System.Windows.Forms.MenuItem();
            this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                         this.pcmEncoderMenuItem,
                                                                                         this.dpcmEncoderMenuItem,
                                                                                         this.dpcmDecoderMenuItem,
                                                                                         this.pcmDecoderMenuItem,
                                                                                         this.lowpassFilterMenuItem,
                                                                                         this.rtmConnectionsMenuItem});
            this.languageProvider.SetTranslationID(this.panMenuItem, "LKEY2_135");
            this.languageProvider.SetTranslationID(this.zoomMenuItem, "LKEY2_136");
            this.languageProvider.SetTranslationID(this.zoomWindowMenuItem, "LKEY2_137");
            this.languageProvider.SetTranslationID(this.homeMenuItem, "LKEY2_138");
            this.languageProvider.SetTranslationID(this.PreviousViewMenuItem, "LKEY2_139");
            this.codeProvider.SetCode(this.pcmEncoderMenuItem, "ViewPcmEncoder");
            this.idProvider.SetId(this.pcmEncoderMenuItem, "ViewPcmEncoder");
            this.pcmEncoderMenuItem.Index = 6;
            this.pcmEncoderMenuItem.Text = "View PCM Encoder Diagram";
            this.codeProvider.SetCode(this.dpcmEncoderMenuItem, "ViewDpcmEncoder");
            this.idProvider.SetId(this.dpcmEncoderMenuItem, "ViewDpcmEncoder");
            this.dpcmEncoderMenuItem.Index = 7;
            this.dpcmEncoderMenuItem.Text = "View DPCM Encoder Diagram";
            this.codeProvider.SetCode(this.dpcmDecoderMenuItem, "ViewDpcmDecoder");
            this.idProvider.SetId(this.dpcmDecoderMenuItem, "ViewDpcmDecoder");
            this.dpcmDecoderMenuItem.Index = 8;
            this.dpcmDecoderMenuItem.Text = "View DPCM Decoder Diagram";
            this.codeProvider.SetCode(this.pcmDecoderMenuItem, "ViewPcmDecoder");
            this.idProvider.SetId(this.pcmDecoderMenuItem, "ViewPcmDecoder");
            this.pcmDecoderMenuItem.Index = 9;
            this.pcmDecoderMenuItem.Text = "View PCM Decoder Diagram";
            this.codeProvider.SetCode(this.lowpassFilterMenuItem, "ViewLowpassFilter");
            this.idProvider.SetId(this.lowpassFilterMenuItem, "ViewLowpassFilter");
            this.lowpassFilterMenuItem.Index = 10;
            this.lowpassFilterMenuItem.Text = "View Lowpass Filter Diagram";
            this.codeProvider.SetCode(this.rtmConnectionsMenuItem, "ViewRtmConnections");
            this.idProvider.SetId(this.rtmConnectionsMenuItem, "ViewRtmConnections");
            this.rtmConnectionsMenuItem.Index = 11;
            this.rtmConnectionsMenuItem.Text = "View RTM Connections Diagram";
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(1292, 1015);
            this.DockPadding.All = 2;
            this.mHelpProvider.SetHelpKeyword(this, "Html/Diagrams.htm");
            this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Name = "DpcmGeneralDocument";
            this.mHelpProvider.SetShowHelp(this, true);
        }
        #endregion

        /// <summary>
        /// Returns the translation resource manager for the executing assembly, which is the one
        /// that holds this class.
        /// </summary>
        public System.Resources.ResourceManager GetRessMgr()
        {
            return LVLanguage.GetTranslateResManager(System.Reflection.Assembly.GetExecutingAssembly());
        }

    }
}
