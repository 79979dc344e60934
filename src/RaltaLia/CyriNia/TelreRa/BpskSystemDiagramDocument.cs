/*
 * Shows the BPSK system diagram, named by an embedded XML resource, in an interactive panel with
 * pan and zoom, and routes clicks and context-menu choices either to the main form or to setting
 * 8. The constructor builds the display panel, cursors and menu codes, subscribes to setting 8,
 * draws the connections once, and lists which drawing objects react to the mouse. Double-clicking
 * the top area, the bottom area or the connections text opens the modulator, demodulator or
 * connections document. A single click on one of three selection rectangles writes a
 * ShownConnections value to setting 8, whose change event then calls UpdateConnection. The
 * context-menu code is rebuilt from the objects under the pointer each time the menu pops up.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using System.ComponentModel;
using System.Resources;
using System.Threading;

using RaltaLia.Util;
using RaltaLia.Localization;
using RaltaLia.Windows.GuiComponents;
using RaltaLia.Windows.Forms;
using RaltaLia;
using RaltaLia.CyriNia;
using RaltaLia.CyriNia.TelreRa;

namespace RaltaLia.CyriNia.TelreRa
{
	/// <summary>
	/// Summary description for Document.
	/// </summary>
	public partial class BpskSystemDiagramDocument : DrawingCmDocument, ITranslatableContainer
	{

		#region Variable declaration and Constructor
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Context-menu entries at indexes 6 to 8; their code strings match the ones
		/// DrawingContextMenuPop appends and MenuItemClick handles.
		/// </summary>
		private MenuItem modulatorMenuItem;
		private MenuItem demodulatorMenuItem;
		private MenuItem rtmConnectionsMenuItem;

		/// <summary>
		/// Constructor
		/// </summary>
		public BpskSystemDiagramDocument()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// languageProvider is created by InitializeComponent, so this registration has to
			// follow that call.
			LVLanguage.LanguagePropertyProviderHashtable.Add(this,languageProvider);
			mSchemasDisplayPanel = new LVInteractiveDisplayPanel(true);
			mXmlRessource = "RaltaLia.CyriNia.TelreRa.Resources.XmlDiagrams.BpskSystemDiagram.xml";
			mRessourcesFile= "BpskSystemDiagram_res";

			//Set the maximum number of previousViews
			mSchemasDisplayPanel.MaxPreviousViews = 200;
			//Add the menus shown by Right clicking a drawing zone object
			this.contextMenu.Codes = new string[] { "None", "Always", "Default", "ViewModulator", "ViewDemodulator", "ViewRtmConnections" };

			InitializeControl();

			//Set the Zoom bounds 
			mSchemasDisplayPanel.SetZoomBounds(0.10f, 5);

			//Add the drawingPanel to the list of controls to paint
			this.Controls.Add(mSchemasDisplayPanel);

			//Initialize cursors
			mSchemasDisplayPanel.CursorPan = new Cursor(this.GetType(), "Resources.CursorOpenedHand.cur");
			// Each cursor name is resolved as a manifest resource scoped to this type's namespace,
			// so renaming or moving a .cur file breaks document creation.
			mSchemasDisplayPanel.CursorGrab = new Cursor(this.GetType(), "Resources.CursorClosedHand.cur");
			mSchemasDisplayPanel.CursorZoom = new Cursor(this.GetType(), "Resources.CursorZoom.cur");
			mSchemasDisplayPanel.CursorZoomWindow = new Cursor(this.GetType(), "Resources.CursorZoomWindow.cur");
			mSchemasDisplayPanel.CursorPutProbe = new Cursor(this.GetType(), "Resources.CursorPickHand.cur");


			// Requires a running application with a current module; setting 8 holds the
			// ShownConnections choice written by the three selection rectangles.
			MelvoTo.GetApp().CurrentModule.Settings[8].SettingChanged += new EventHandler(OnSettingChanged);
			// Called once here so the diagram reflects the stored choice before any change event
			// fires.
			this.UpdateConnection();

			// Add events to the SystemDiagram
			mSchemasDisplayPanel.InteractiveMouseClick += new EventHandler(InteractiveMouseClick);
			//RTM Connections selection rectangles
			this.mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_9");
			this.mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_10");
			this.mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_13");
			//Top Area
			this.mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_4");
			//Bottom Area
			this.mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_8");
			//RTM Connections text
			this.mSchemasDisplayPanel.InteractiveObjects.Add("MULTITEXT_1");

			base.SetLanguage(Thread.CurrentThread.CurrentUICulture.Name);

		}

		#endregion

		#region Setting Methods
		public void OnSettingChanged(object sender, System.EventArgs args)
		{
			// The cast assumes the sender is an LVSetting; only Id 8 triggers a redraw of the
			// connections.
			LVSetting setting = (LVSetting) sender;

			if (setting.Id == 8)
			{
				this.UpdateConnection();
			}
		}

		#endregion
		#region Events methods
		/// <summary>
		/// Left double-clicks open documents, while plain left clicks on the selection rectangles
		/// change setting 8, which raises OnSettingChanged. Any other button, event or ID does
		/// nothing.
		/// </summary>
		private void InteractiveMouseClick(object sender, System.EventArgs e)
		{
			
			//Depending On the clicked region
			switch(((LVInteractionEventArgs)e).ID)
			{
				// Modulator Region
				case("RECTANGLE_4"): 
					if(((LVInteractionEventArgs)(e)).Button == RaltaLia.Windows.GuiComponents.MouseButton.Left && ((LVInteractionEventArgs)e).Event == RaltaLia.Windows.GuiComponents.MouseEvent.DoubleClick)
						((BpskModuleForm)((LVApp)MelvoTo.GetApp()).MainForm).ShowModulatorDoc();
					break;
				//Demodulator Region
				case("RECTANGLE_8"):
					if(((LVInteractionEventArgs)(e)).Button == RaltaLia.Windows.GuiComponents.MouseButton.Left && ((LVInteractionEventArgs)e).Event == RaltaLia.Windows.GuiComponents.MouseEvent.DoubleClick)
						((BpskModuleForm)((LVApp)MelvoTo.GetApp()).MainForm).ShowDemodulatorDoc();
					break;
				//Show RTM Connections
				case("MULTITEXT_1"):
					if(((LVInteractionEventArgs)(e)).Button == RaltaLia.Windows.GuiComponents.MouseButton.Left && ((LVInteractionEventArgs)e).Event == RaltaLia.Windows.GuiComponents.MouseEvent.DoubleClick)
						((BpskModuleForm)((LVApp)MelvoTo.GetApp()).MainForm).ShowRtmConnectionsDoc();
					break;
				//Hide the RTM Connections 
				case("RECTANGLE_9"):
					// This case reacts to Click rather than DoubleClick, so a single press
					// switches the mapping.
					if(((LVInteractionEventArgs)(e)).Button == RaltaLia.Windows.GuiComponents.MouseButton.Left && ((LVInteractionEventArgs)e).Event == RaltaLia.Windows.GuiComponents.MouseEvent.Click)
						MelvoTo.GetApp().CurrentModule.Settings[8].Value = ShownConnections.Hide;
					break;
				//Show the Default RTM Connections
				case("RECTANGLE_10"):
					if(((LVInteractionEventArgs)(e)).Button == RaltaLia.Windows.GuiComponents.MouseButton.Left && ((LVInteractionEventArgs)e).Event == RaltaLia.Windows.GuiComponents.MouseEvent.Click)
						MelvoTo.GetApp().CurrentModule.Settings[8].Value = ShownConnections.Default;
					break;
				//Show Syncro RTM Connections
				case("RECTANGLE_13"):
					if(((LVInteractionEventArgs)(e)).Button == RaltaLia.Windows.GuiComponents.MouseButton.Left && ((LVInteractionEventArgs)e).Event == RaltaLia.Windows.GuiComponents.MouseEvent.Click)
						MelvoTo.GetApp().CurrentModule.Settings[8].Value = ShownConnections.Syncro;
					break;
			}
		}

		/// <summary>
		/// The code starts as "Always", and each matching object under the pointer appends its view
		/// code; "Default" is added only when nothing matched. For example, RECTANGLE_4 and
		/// MULTITEXT_1 together give "Always, ViewModulator, ViewRtmConnections". An ID that
		/// appears twice in the array is appended twice.
		/// </summary>
		protected override void DrawingContextMenuPop(object sender, System.EventArgs e)
		{
			// The base runs first, so the code set at the end of this method is the one that
			// applies.
			base.DrawingContextMenuPop (sender, e);
			
			string contextMenuStrCode = "Always";
			bool showDefaultLabel = true;
			//If Clicked Object are :
			for (int i = 0; i < ((LVContextMenuPopEventArgs)e).ObjectId.Length; i++)
			{
				//Modulator Diagram
				if ((((LVContextMenuPopEventArgs)e).ObjectId[i] == "RECTANGLE_4"))
				{
					contextMenuStrCode += ", ViewModulator";
					showDefaultLabel = false;
				}
				//Demodulator Diagram
				if ((((LVContextMenuPopEventArgs)e).ObjectId[i] == "RECTANGLE_8"))
				{
					contextMenuStrCode +=", ViewDemodulator";
					showDefaultLabel = false;
				}
				//RTM Connections Diagram
				if (((LVContextMenuPopEventArgs)e).ObjectId[i] == "MULTITEXT_1")
				{
					contextMenuStrCode +=", ViewRtmConnections";
					showDefaultLabel = false;
				}
			}
			if (showDefaultLabel)
				contextMenuStrCode += ", Default";
			//Set the context Menu code
			contextMenu.SetCode(contextMenuStrCode);
		}

		/// <summary>
		/// Only the three view codes are handled here; every other id is passed on to the base
		/// class.
		/// </summary>
		protected override void MenuItemClick(object sender, System.EventArgs e)
		{
			switch(((LVModuleMenuEventArgs)e).Id)
			{
				case("ViewModulator"):
					((BpskModuleForm)((LVApp)MelvoTo.GetApp()).MainForm).ShowModulatorDoc();
					break;
				case("ViewDemodulator"):
					((BpskModuleForm)((LVApp)MelvoTo.GetApp()).MainForm).ShowDemodulatorDoc();
					break;
				case("ViewRtmConnections"):
					((BpskModuleForm)((LVApp)MelvoTo.GetApp()).MainForm).ShowRtmConnectionsDoc();
					break;
				default:
					base.MenuItemClick(sender, e);
					break;
			}
		}

		/// <summary>
		/// Inherited menu items receive translation keys here. The three new items get matching
		/// code and id strings and are placed at indexes 6 to 8.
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
			this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						this.modulatorMenuItem,
																						this.demodulatorMenuItem,
																						this.rtmConnectionsMenuItem});
			// 
			// languageProvider
			// 
			this.languageProvider.SetTranslationID(this.panMenuItem, "LKEY2_65");
			this.languageProvider.SetTranslationID(this.zoomMenuItem, "LKEY2_66");
			this.languageProvider.SetTranslationID(this.zoomWindowMenuItem, "LKEY2_67");
			this.languageProvider.SetTranslationID(this.homeMenuItem, "LKEY2_68");
			this.languageProvider.SetTranslationID(this.PreviousViewMenuItem, "LKEY2_69");
			// 
			// modulatorMenuItem
			// 
			this.codeProvider.SetCode(this.modulatorMenuItem, "ViewModulator");
			this.idProvider.SetId(this.modulatorMenuItem, "ViewModulator");
			this.modulatorMenuItem.Index = 6;
			this.modulatorMenuItem.Text = "View BPSK Modulator Diagram";
			// 
			// demodulatorMenuItem
			// 
			this.codeProvider.SetCode(this.demodulatorMenuItem, "ViewDemodulator");
			this.idProvider.SetId(this.demodulatorMenuItem, "ViewDemodulator");
			this.demodulatorMenuItem.Index = 7;
			this.demodulatorMenuItem.Text = "View BPSK Demodulator Diagram";
			// 
			// rtmConnectionsMenuItem
			// 
			this.codeProvider.SetCode(this.rtmConnectionsMenuItem, "ViewRtmConnections");
			this.idProvider.SetId(this.rtmConnectionsMenuItem, "ViewRtmConnections");
			this.rtmConnectionsMenuItem.Index = 8;
			this.rtmConnectionsMenuItem.Text = "View RTM Connections Diagram";
			// 
			// BpskSystemDiagramDocument
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(1292, 1015);
			this.DockPadding.All = 2;
			this.mHelpProvider.SetHelpKeyword(this, "Html/Diagrams.htm");
			this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Name = "BpskSystemDiagramDocument";
			this.mHelpProvider.SetShowHelp(this, true);
		}

		#region ITranslatableContainer Members

		public ResourceManager GetRessMgr()
		{
			return LVLanguage.GetTranslateResManager(Assembly.GetExecutingAssembly());
		}

		#endregion
		#endregion

	}
}
