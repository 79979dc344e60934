#region | Imports |

using System;
using System.Drawing;
using System.Windows.Forms;
using RaltaLia.Localization;
using RaltaLia.Windows.Forms;
using RaltaLia.Windows.GuiComponents;
using RaltaLia.CyriNia;
using System.Resources;
using System.Reflection;
using System.Threading;

#endregion

namespace RaltaLia.CyriNia.DorroBex
{
	/// <summary>
	/// System diagram document of the CDMA module.
	/// </summary>
	public partial class CdmaSystemDiagramDocument : DrawingCmDocument, ITranslatableContainer
	{
		#region Attributes

		/// <summary>
		/// These items take indexes 6 to 8, after the base menu items.
		/// </summary>
		private MenuItem modulatorMenuItem;
		private MenuItem demodulatorMenuItem;
		private MenuItem rtmConnectionsMenuItem;
		private System.ComponentModel.IContainer components;

		#endregion

		#region Constructors and destructors

		/// <summary>
		/// InitializeComponent must come first, because it creates the language provider registered
		/// just below.
		/// </summary>
		public CdmaSystemDiagramDocument()
		{
			//
			// Required for designer support.
			//
			InitializeComponent();
            LVLanguage.LanguagePropertyProviderHashtable.Add(this, this.languageProvider);
			
			// Set the diagram panel.
			this.mSchemasDisplayPanel = new LVInteractiveDisplayPanel(true);
			// Must match the embedded resource path exactly, or the diagram cannot be loaded.
			this.mXmlRessource = "RaltaLia.CyriNia.DorroBex.Resources.XmlDiagrams.CdmaSystemDiagram.xml";
			this.mRessourcesFile = "CdmaSystemDiagram_res";
			// Up to 200 earlier views are kept for going back.
			this.mSchemasDisplayPanel.MaxPreviousViews = 200;
			
			//Initialize the menu
			contextMenu.Codes = new String[6] {"None","Always","Default","ViewModulator","ViewDemodulator","ViewRtmConnections"};
			
			// Initialize the control.
			this.InitializeControl();
			
			// Change the zoom boundaries.
			((LVAdvancedDisplayPanel)this.mSchemasDisplayPanel).SetZoomBounds(0.1F, 5F);
			
			// Add the panel to the controls.
			this.Controls.Add(this.mSchemasDisplayPanel);
			
			// Set some properties
			mSchemasDisplayPanel.CursorPan = new Cursor(this.GetType(),"Resources.CursorOpenedHand.cur");
			// Cursors are loaded from embedded resources relative to this type's namespace, so the
			// files must stay under Resources.
			mSchemasDisplayPanel.CursorGrab = new Cursor(this.GetType(),"Resources.CursorClosedHand.cur");
			mSchemasDisplayPanel.CursorZoom = new Cursor(this.GetType(),"Resources.CursorZoom.cur");
			mSchemasDisplayPanel.CursorZoomWindow = new Cursor(this.GetType(),"Resources.CursorZoomWindow.cur");
			mSchemasDisplayPanel.CursorPutProbe =  new Cursor(this.GetType(),"Resources.CursorPickHand.cur");
			

			//Add an event link to the Shown connection device property
			MelvoTo.GetApp().CurrentModule.Settings[23].SettingChanged +=new EventHandler(this.OnSettingChanged);
			// Applies the current value of setting 23 once at startup. The handler only reacts to
			// later changes.
			this.UpdateConnection();

			// Add interactive objects to the panel. When an interactive object
			// is clicked with the mouse, a MouseEvent occurs.
			mSchemasDisplayPanel.InteractiveMouseClick +=new EventHandler(this.InteractiveMouseClick);
			// Only these object ids raise clicks. InteractiveMouseClick and the context menu test
			// the same ids.
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_4");
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_8");
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_9");
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_10");
			mSchemasDisplayPanel.InteractiveObjects.Add("MULTITEXT_1");

			//Force Translation
			this.SetLanguage(Thread.CurrentThread.CurrentUICulture.Name);
		}
		
		#endregion

		#region Methods
		#region Public methods
		/// <summary>
		/// Updates the connections when the shown connections setting changes.
		/// </summary>
		public void OnSettingChanged(Object sender, EventArgs args)
		{
			// The id is checked even though only setting 23 is subscribed here.
			if (((LVSetting)sender).Id == 23)
				UpdateConnection();
		}
		#endregion
		#region Events
		/// <summary>
		/// Called when an interactive object is clicked with the mouse.
		/// </summary>
		/// <param name="sender">
		/// The object that invokes the event.
		/// </param>
		/// <param name="e">
		/// Arguments.
		/// </param>
		private void InteractiveMouseClick(object sender, EventArgs e)
		{
			// If the clicked object is RECTANGLE_4 show the modulator.
			if(((LVInteractionEventArgs)e).ID == "RECTANGLE_4")
			{
				// if the mouse button is right
				if(((LVInteractionEventArgs)e).Button == MouseButton.Right && ((LVInteractionEventArgs)e).Event == MouseEvent.DoubleClick)
				{
					((CdmaModuleForm)((LVApp)MelvoTo.GetApp()).MainForm).ShowModulatorDoc();
				}
			}
			
			// If the clicked object is RECTANGLE_8 show the demodulator.
			if(((LVInteractionEventArgs)e).ID == "RECTANGLE_8")
			{
				// if the mouse button is right
				if(((LVInteractionEventArgs)e).Button == MouseButton.Right && ((LVInteractionEventArgs)e).Event == MouseEvent.DoubleClick)
				{
					((CdmaModuleForm)((LVApp)MelvoTo.GetApp()).MainForm).ShowDemodulatorDoc();
				}
			}
			
			// If the clicked object is MULTITEXT_1 show the RTM connection help.
			if(((LVInteractionEventArgs)e).ID == "MULTITEXT_1")
			{
				// if the mouse button is right
				if(((LVInteractionEventArgs)e).Button == MouseButton.Right && ((LVInteractionEventArgs)e).Event == MouseEvent.DoubleClick)
				{
					((CdmaModuleForm)((LVApp)MelvoTo.GetApp()).MainForm).ShowRtmConnectionsDoc();
				}
			}
						
			// If the clicked object is RECTANGLE_9 hide the connections.
			if(((LVInteractionEventArgs)e).ID == "RECTANGLE_9")
			{
				// if the mouse button is right
				if(((LVInteractionEventArgs)e).Button == MouseButton.Right && ((LVInteractionEventArgs)e).Event == MouseEvent.Up)
				{
					MelvoTo.GetApp().CurrentModule.Settings[23].Value = ShownConnections.Hide;
				}
			}
			
			// If the clicked object is RECTANGLE_10 show the default connections.
			if(((LVInteractionEventArgs)e).ID == "RECTANGLE_10")
			{
				// if the mouse button is right
				if(((LVInteractionEventArgs)e).Button == MouseButton.Right && ((LVInteractionEventArgs)e).Event == MouseEvent.Up)
				{
					MelvoTo.GetApp().CurrentModule.Settings[23].Value = ShownConnections.Default;
				}
			}
		}
		
		/// <summary>
		/// Called when the pop-up menu is displayed.
		/// </summary>
		/// <param name="sender">
		/// The object that invokes the event.
		/// </param>
		/// <param name="e">
		/// Arguments.
		/// </param>
		protected override void DrawingContextMenuPop(Object sender, EventArgs e)
		{
			// The base call runs first, and the code set below then replaces the menu code it
			// chose.
			base.DrawingContextMenuPop(sender,e);

			// Initialize the context menu.
			String code = "Always";
			// "Default" is added only when none of the three viewable objects is under the cursor.
			// A right click on RECTANGLE_4 gives "Always, ViewModulator".
			bool notSelected = true;
			// Several objects may be hit at once, and each contributes its own code.
			for (int i = 0; i < ((LVContextMenuPopEventArgs)e).ObjectId.Length; i++)
			{
				if (((LVContextMenuPopEventArgs)e).ObjectId[i] == "RECTANGLE_4")
				{
					code += ", ViewModulator";
					notSelected = false;
				}
				if (((LVContextMenuPopEventArgs)e).ObjectId[i] == "RECTANGLE_8")
				{
					code += ", ViewDemodulator";
					notSelected = false;
				}
				if (((LVContextMenuPopEventArgs)e).ObjectId[i] == "MULTITEXT_1")
				{
					code += ", ViewRtmConnections";
					notSelected = false;
				}
			}
			if (notSelected)
				code += ", Default";
			// Each code used here must be one of those listed in contextMenu.Codes in the
			// constructor.
			contextMenu.SetCode(code);

		}
		/// <summary>
		/// Called when a menu item of a pop-up menu item is clicked.
		/// </summary>
		/// <param name="sender">
		/// The object that invokes the event.
		/// </param>
		/// <param name="e">
		/// Arguments.
		/// </param>
		protected override void MenuItemClick(Object sender, EventArgs e)
		{
			// Case the different items.
			switch(((LVModuleMenuEventArgs)e).Id)
			{
					// These ids must match the ones given to the menu items in
					// InitializeComponent.
					case "ViewModulator":
						((CdmaModuleForm)((LVApp)MelvoTo.GetApp()).MainForm).ShowModulatorDoc();
					break;
					
					case "ViewDemodulator":
						((CdmaModuleForm)((LVApp)MelvoTo.GetApp()).MainForm).ShowDemodulatorDoc();
					break;
					
					case "ViewRtmConnections":
						((CdmaModuleForm)((LVApp)MelvoTo.GetApp()).MainForm).ShowRtmConnectionsDoc();
					break;
					
					// Items such as pan, zoom and home are handled by the base class.
					default:
						base.MenuItemClick(sender,e);
					break;
			}
		}
		#endregion
		#region Private methods
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.languageProvider = new LVLanguagePropertyProvider(this.components);
			this.modulatorMenuItem = new System.Windows.Forms.MenuItem();
			this.demodulatorMenuItem = new System.Windows.Forms.MenuItem();
			this.rtmConnectionsMenuItem = new System.Windows.Forms.MenuItem();
			this.contextMenu.MenuItems.AddRange(
				new MenuItem[] {
				this.modulatorMenuItem,
				this.demodulatorMenuItem,
				this.rtmConnectionsMenuItem});
				this.languageProvider.SetTranslationID(this.panMenuItem, "LKEY2_139");
				this.languageProvider.SetTranslationID(this.zoomMenuItem, "LKEY2_140");
				this.languageProvider.SetTranslationID(this.zoomWindowMenuItem, "LKEY2_141");
				this.languageProvider.SetTranslationID(this.homeMenuItem, "LKEY2_142");
				this.languageProvider.SetTranslationID(this.PreviousViewMenuItem, "LKEY2_143");
				this.codeProvider.SetCode(this.modulatorMenuItem, "ViewModulator");
				this.idProvider.SetId(this.modulatorMenuItem, "ViewModulator");
				this.modulatorMenuItem.Index = 6;
				this.modulatorMenuItem.Text = "View CDMA Modulator Diagram";
				this.languageProvider.SetTranslationID(this.modulatorMenuItem, "LKEY2_132");
				this.codeProvider.SetCode(this.demodulatorMenuItem, "ViewDemodulator");
				this.idProvider.SetId(this.demodulatorMenuItem, "ViewDemodulator");
				this.demodulatorMenuItem.Index = 7;
				this.demodulatorMenuItem.Text = "View CDMA Demodulator Diagram";
				this.languageProvider.SetTranslationID(this.demodulatorMenuItem, "LKEY2_133");
				this.codeProvider.SetCode(this.rtmConnectionsMenuItem, "ViewRtmConnections");
				this.idProvider.SetId(this.rtmConnectionsMenuItem, "ViewRtmConnections");
				this.rtmConnectionsMenuItem.Index = 8;
				this.rtmConnectionsMenuItem.Text = "View RTM Connections Diagram";
				this.languageProvider.SetTranslationID(this.rtmConnectionsMenuItem, "LKEY2_134")
;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(1292, 1015);
			this.DockPadding.All = 2;
			this.mHelpProvider.SetHelpKeyword(this, "Html/Diagrams.htm");
			this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Name = "CdmaSystemDiagramDocument";
			this.mHelpProvider.SetShowHelp(this, true);
		}
        
		/// <summary>
		/// Translation resources are always read from the assembly that contains this document.
		/// </summary>
		public ResourceManager GetRessMgr()
		{
			return LVLanguage.GetTranslateResManager(Assembly.GetExecutingAssembly());
		}
	
		#endregion
		#endregion
	}
}
