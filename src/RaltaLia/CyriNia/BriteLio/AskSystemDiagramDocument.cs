/*
 * Shows the overall ASK system diagram in an interactive panel and uses it to open other
 * documents. Left double-clicks on RECTANGLE_4, RECTANGLE_8 and MULTITEXT_1 open the modulator,
 * demodulator and RTM connections documents through the main AskModuleForm, while a left
 * mouse-down on RECTANGLE_9, RECTANGLE_10 or RECTANGLE_12 writes Hide, Default or Synchro into the
 * shared ShownConnections setting. The document listens to that setting and calls UpdateConnection
 * when it changes. When the context menu pops, DrawingContextMenuPop builds a code list from the
 * objects under the pointer, and MenuItemClick opens the matching document or hands other menu IDs
 * to the base class.
 */
using System;
using System.Windows.Forms;

using RaltaLia.Windows.Forms;
using RaltaLia.Localization;

namespace RaltaLia.CyriNia.BriteLio
{
	/// <summary>
	/// Document contenant des informations d'affichage du 
	/// systï¿½me CyriNiaAsk que les connexions du RTM.
	/// </summary>
	public partial class AskSystemDiagramDocument : DrawingCmDocument, ITranslatableContainer
	{
		/// <summary>
		/// Initialise une nouvelle instance de <see cref="AskSystemDiagramDocument"/>.
		/// </summary>
		public AskSystemDiagramDocument():base()
		{
			// Must run first: besides creating languageProvider, it adds the three view menu items
			// to contextMenu.
			InitializeComponent();
			LVLanguage.LanguagePropertyProviderHashtable.Add(this, languageProvider);
		
			this.mSchemasDisplayPanel=new RaltaLia.Windows.GuiComponents.LVInteractiveDisplayPanel(true);
			this.mXmlRessource = "RaltaLia.CyriNia.BriteLio.Resources.XmlDiagrams.AskSystemDiagram.xml";
			this.mRessourcesFile = "AskSystemDiagram_res";
			this.mSchemasDisplayPanel.MaxPreviousViews=200;
			// Every code the menu can be given; DrawingContextMenuPop chooses a subset each time,
			// and never chooses None.
			this.contextMenu.Codes = new String[]{"None","Always","Default","ViewModulator","ViewDemodulator","ViewRtmConnections"};
			
			this.InitializeControl();
			
			// Limits zoom to a factor between 0.1 and 5.0.
			base.mSchemasDisplayPanel.SetZoomBounds(0.1f, 5.0f);
			this.Controls.Add(this.mSchemasDisplayPanel);
			
			// Each name is resolved relative to this type's namespace, under
			// RaltaLia.CyriNia.BriteLio.Resources.
			this.mSchemasDisplayPanel.CursorPan = new System.Windows.Forms.Cursor(this.GetType(),"Resources.CursorOpenedHand.cur");
			this.mSchemasDisplayPanel.CursorGrab = new System.Windows.Forms.Cursor(this.GetType(),"Resources.CursorClosedHand.cur");
			this.mSchemasDisplayPanel.CursorZoom = new System.Windows.Forms.Cursor(this.GetType(),"Resources.CursorZoom.cur");
			this.mSchemasDisplayPanel.CursorZoomWindow = new System.Windows.Forms.Cursor(this.GetType(),"Resources.CursorZoomWindow.cur");
			this.mSchemasDisplayPanel.CursorPutProbe = new System.Windows.Forms.Cursor(this.GetType(),"Resources.CursorPickHand.cur");
			
			MelvoTo.GetApp().CurrentModule.Settings[(int)AskSettings.Setting.ShownConnections].SettingChanged += new EventHandler(this.OnSettingChanged);
			// Applies the current ShownConnections value at construction instead of waiting for a
			// change event.
			this.UpdateConnection();
			
			this.mSchemasDisplayPanel.InteractiveMouseClick += new EventHandler(InteractiveMouseClick);
			this.mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_9");
			this.mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_10");
			this.mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_12");
			this.mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_4");
			this.mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_8");
			// This text object is handled like RECTANGLE_4 and RECTANGLE_8 both here and in the
			// context menu.
			this.mSchemasDisplayPanel.InteractiveObjects.Add("MULTITEXT_1");
			SetLanguage(System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
		}
		
		/// <summary>
		/// Methode appelle quand le state change.
		/// Met ï¿½ jour les connexions.
		/// </summary>
		public void OnSettingChanged(object sender,EventArgs args)
		{
			if (((LVSetting)sender).Id==(int)AskSettings.Setting.ShownConnections)
			{
				this.UpdateConnection();
			}
		}
		
		/// <summary>
		/// Appelle quand la souris clique sur un composant interactif.
		/// </summary>
		private void InteractiveMouseClick(object sender, EventArgs e) 
		{
			switch(((RaltaLia.Windows.GuiComponents.LVInteractionEventArgs)e).ID)
			{
				case "RECTANGLE_4":
					// A double-click, not the mouse-down used by the setting rectangles, opens a
					// document.
					if(((RaltaLia.Windows.GuiComponents.LVInteractionEventArgs)e).Button == RaltaLia.Windows.GuiComponents.MouseButton.Left && 
						((RaltaLia.Windows.GuiComponents.LVInteractionEventArgs)e).Event == RaltaLia.Windows.GuiComponents.MouseEvent.DoubleClick)
					{
						((AskModuleForm)((LVApp)MelvoTo.GetApp()).MainForm).ShowModulatorDoc();
					}
					break;
				case "RECTANGLE_8":
					if(((RaltaLia.Windows.GuiComponents.LVInteractionEventArgs)e).Button == RaltaLia.Windows.GuiComponents.MouseButton.Left && 
						((RaltaLia.Windows.GuiComponents.LVInteractionEventArgs)e).Event == RaltaLia.Windows.GuiComponents.MouseEvent.DoubleClick)
					{
						((AskModuleForm)((LVApp)MelvoTo.GetApp()).MainForm).ShowDemodulatorDoc();
					}
					break;
				case "MULTITEXT_1":
					if(((RaltaLia.Windows.GuiComponents.LVInteractionEventArgs)e).Button == RaltaLia.Windows.GuiComponents.MouseButton.Left && 
						((RaltaLia.Windows.GuiComponents.LVInteractionEventArgs)e).Event == RaltaLia.Windows.GuiComponents.MouseEvent.DoubleClick)
					{
						((AskModuleForm)((LVApp)MelvoTo.GetApp()).MainForm).ShowRtmConnectionsDoc();
					}
					break;
				case "RECTANGLE_9":
					// Only a left-button press changes the setting; the view follows through
					// OnSettingChanged.
					if(((RaltaLia.Windows.GuiComponents.LVInteractionEventArgs)e).Button == RaltaLia.Windows.GuiComponents.MouseButton.Left && 
						((RaltaLia.Windows.GuiComponents.LVInteractionEventArgs)e).Event == RaltaLia.Windows.GuiComponents.MouseEvent.Down)
					{
						MelvoTo.GetApp().CurrentModule.Settings[(int)AskSettings.Setting.ShownConnections].Value = ShownConnections.Hide;
					}
					break;
				case "RECTANGLE_10":
					if(((RaltaLia.Windows.GuiComponents.LVInteractionEventArgs)e).Button == RaltaLia.Windows.GuiComponents.MouseButton.Left && 
						((RaltaLia.Windows.GuiComponents.LVInteractionEventArgs)e).Event == RaltaLia.Windows.GuiComponents.MouseEvent.Down)
					{
						MelvoTo.GetApp().CurrentModule.Settings[(int)AskSettings.Setting.ShownConnections].Value = ShownConnections.Default;
					}
					break;
				case "RECTANGLE_12":
					if(((RaltaLia.Windows.GuiComponents.LVInteractionEventArgs)e).Button == RaltaLia.Windows.GuiComponents.MouseButton.Left && 
						((RaltaLia.Windows.GuiComponents.LVInteractionEventArgs)e).Event == RaltaLia.Windows.GuiComponents.MouseEvent.Down)
					{
						MelvoTo.GetApp().CurrentModule.Settings[(int)AskSettings.Setting.ShownConnections].Value = ShownConnections.Synchro;
					}
					break;				
			}  		
		}
		/// <summary>
		/// Appelle quand le menu context pop.
		/// Cache ou montre le choix menu diffï¿½rent des services.
		/// </summary>
		protected override void DrawingContextMenuPop(object sender,EventArgs e)
		{
			// Base handling runs first, before this diagram's codes are set.
			base.DrawingContextMenuPop(sender,e);
			
			// Always is in every list. Example: ObjectId {"RECTANGLE_8"} gives "Always,
			// ViewDemodulator"; {"RECTANGLE_9"} or an empty array gives "Always, Default".
			String buffer = "Always";
			// Stays true only when none of RECTANGLE_4, RECTANGLE_8 and MULTITEXT_1 is under the
			// pointer; Default is then added instead of a view code.
			Boolean ServiceInTheList = true;
			// Each match appends its code, so an ID listed twice in ObjectId is appended twice.
			for (int i=0; i<((RaltaLia.Windows.GuiComponents.LVContextMenuPopEventArgs) e).ObjectId.Length; i++)
			{
				if (((RaltaLia.Windows.GuiComponents.LVContextMenuPopEventArgs) e).ObjectId[i] == "RECTANGLE_4")
				{
					buffer+=", ViewModulator";
					ServiceInTheList = false;
				}
				if (((RaltaLia.Windows.GuiComponents.LVContextMenuPopEventArgs) e).ObjectId[i] == "RECTANGLE_8")
				{
					buffer+=", ViewDemodulator";
					ServiceInTheList = false;
				}
				if (((RaltaLia.Windows.GuiComponents.LVContextMenuPopEventArgs) e).ObjectId[i] == "MULTITEXT_1")
				{
					buffer+=", ViewRtmConnections";
					ServiceInTheList = false;
				}
			}
			if (ServiceInTheList)
			{
				buffer+=", Default";
			}
			// The codes go to the menu as one comma-separated string, matched against the codes
			// given to each item by codeProvider.
			contextMenu.SetCode(buffer);
		}
		
		/// <summary>
		/// Appelle quand un menu con est sï¿½lectionnï¿½.
		/// Montre le document sï¿½lectionnï¿½.
		/// </summary>
		protected override void MenuItemClick(object sender,EventArgs e)
		{
			// The Ids come from idProvider.SetId in InitializeComponent.
			switch (((RaltaLia.Windows.Forms.LVModuleMenuEventArgs)e).Id)
			{
				case "ViewModulator":
					((AskModuleForm)((LVApp)MelvoTo.GetApp()).MainForm).ShowModulatorDoc();
					return;
				case "ViewDemodulator":
					((AskModuleForm)((LVApp)MelvoTo.GetApp()).MainForm).ShowDemodulatorDoc();
					return;
				case "ViewRtmConnections":
					((AskModuleForm)((LVApp)MelvoTo.GetApp()).MainForm).ShowRtmConnectionsDoc();
					return;
				// Any other Id, such as the inherited pan and zoom items, goes to the base
				// handler.
				default :
					base.MenuItemClick(sender,e);
					return;
			}
		}
		
		#region Windows Forms Designer generated code
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MenuItem modulatorMenuItem;
		private System.Windows.Forms.MenuItem demodulatorMenuItem;
		private System.Windows.Forms.MenuItem rtmConnectionsMenuItem;
		/// <summary>
		/// The three items get Index 6 to 8 in contextMenu and fixed English Text, with no
		/// translation ID unlike the inherited items.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.languageProvider = new LVLanguagePropertyProvider(this.components);
			
			this.modulatorMenuItem = new System.Windows.Forms.MenuItem();
			this.demodulatorMenuItem = new System.Windows.Forms.MenuItem();
			this.rtmConnectionsMenuItem = new System.Windows.Forms.MenuItem();
			this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {this.modulatorMenuItem, this.demodulatorMenuItem,this.rtmConnectionsMenuItem});
			
			this.languageProvider.SetTranslationID(this.panMenuItem,"LKEY2_65");
			this.languageProvider.SetTranslationID(this.zoomMenuItem,"LKEY2_66");
			this.languageProvider.SetTranslationID(this.zoomWindowMenuItem,"LKEY2_67");
			this.languageProvider.SetTranslationID(this.homeMenuItem,"LKEY2_68");
			this.languageProvider.SetTranslationID(this.PreviousViewMenuItem,"LKEY2_69");
			//
			// modulatorMenuItem 
			//
			this.codeProvider.SetCode(this.modulatorMenuItem, "ViewModulator");
			this.idProvider.SetId(this.modulatorMenuItem, "ViewModulator");
			this.modulatorMenuItem.Index = 6;
			this.modulatorMenuItem.Text = "View ASK Modulator Diagram";
			//
			// demodulatorMenuItem 
			//
			this.codeProvider.SetCode(this.demodulatorMenuItem, "ViewDemodulator");
			this.idProvider.SetId(this.demodulatorMenuItem, "ViewDemodulator");
			this.demodulatorMenuItem.Index = 7;
			this.demodulatorMenuItem.Text = "View ASK Demodulator Diagram";
			//
			// rtmConnectionsMenuItem 
			//
			this.codeProvider.SetCode(this.rtmConnectionsMenuItem, "ViewRtmConnections");
			this.idProvider.SetId(this.rtmConnectionsMenuItem, "ViewRtmConnections");
			this.rtmConnectionsMenuItem.Index = 8;
			this.rtmConnectionsMenuItem.Text = "View RTM Connections Diagram";
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(1292, 1015);
			this.DockPadding.All = 2;
			//
			// helpProvider
			//
			this.mHelpProvider.SetHelpKeyword(this, "Html/Diagrams.htm");
			this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Name = "AskSystemDiagramDocument";
			this.mHelpProvider.SetShowHelp(this, true);

		}
		#endregion
		/// <inheritdoc />
		public System.Resources.ResourceManager GetRessMgr()
		{
			// Returns the translation resource manager for the assembly containing this code.
			return LVLanguage.GetTranslateResManager(System.Reflection.Assembly.GetExecutingAssembly());
		}
	}
}
