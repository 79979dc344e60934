/*
 * Shows an interactive ADSL overview diagram inside a drawing document, setting up its XML
 * resource, cursors, zoom limits and clickable shapes in the constructor. Two module settings
 * drive the picture: the constructor subscribes OnSettingChanged to both and applies them once.
 * Double-clicks on named shapes and the matching context-menu items both call the main form to
 * open the transmitter, receiver or RTM connections diagrams. Two toggle rectangles write the
 * shown-connections setting, and the view follows that setting through the change handler.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using RaltaLia;
using RaltaLia.Drawing;
using RaltaLia.Localization;
using RaltaLia.Windows.Forms;
using RaltaLia.Windows.GuiComponents;

namespace RaltaLia.CyriNia.SyvoRix
{
	public partial class AdslGeneralDocument : DrawingCmDocument, ITranslatableContainer
	{
		private MenuItem transmitterMenuItem;
		private MenuItem receiverMenuItem;
		private MenuItem rtmConnectionsMenuItem;
		// Required designer variable.
		private System.ComponentModel.IContainer components = null;

		public AdslGeneralDocument() : base()
		{
			//
			// Required for Windows Form Designer support
			//			
			InitializeComponent();			
			LVLanguage.LanguagePropertyProviderHashtable.Add( this, languageProvider );
			//*** Instantiate the display panel (explorer object)
			mSchemasDisplayPanel = new LVInteractiveDisplayPanel( true );
			
			//*** Indiquer le nom du fichier XML
			mXmlRessource = "RaltaLia.CyriNia.SyvoRix.Resources.XmlDiagrams.AdslGeneral.xml";
			mRessourcesFile = "AdslGeneral_res";

			//*** Construction de l'interface + Traduction du texte
			mSchemasDisplayPanel.MaxPreviousViews = 200;
			InitializeControl();
			mSchemasDisplayPanel.SetZoomBounds( .1f,5.0f );
			Controls.Add( mSchemasDisplayPanel );
			mSchemasDisplayPanel.CursorPan = new Cursor(GetType(), "Resources.CursorOpenedHand.cur");			
			mSchemasDisplayPanel.CursorGrab = new Cursor(GetType(), "Resources.CursorClosedHand.cur");			
			mSchemasDisplayPanel.CursorZoom = new Cursor(GetType(), "Resources.CursorZoom.cur");			
			mSchemasDisplayPanel.CursorZoomWindow = new Cursor(GetType(), "Resources.CursorZoomWindow.cur");			
			mSchemasDisplayPanel.CursorPutProbe = new Cursor(GetType(), "Resources.CursorPickHand.cur");			

			((AdslModule) ((RaltaLia.CyriNia.MelvoTo)RaltaLia.CyriNia.MelvoTo.GetApp()).CurrentModule).Settings[AdslSettings.SHOWN_CONNECTIONS].SettingChanged += new EventHandler(OnSettingChanged);
			((AdslModule) ((RaltaLia.CyriNia.MelvoTo)RaltaLia.CyriNia.MelvoTo.GetApp()).CurrentModule).Settings[AdslSettings.TRANSMITTER_CONSTELLATION_SOURCE].SettingChanged += new EventHandler(OnSettingChanged);
			// Both updates run once here because the SettingChanged subscriptions above only react
			// to later changes, so the diagram starts out matching the current settings.
			UpdateConnection();
			UpdateConstellationSource();
			mSchemasDisplayPanel.InteractiveMouseClick +=new EventHandler(InteractiveMouseClick);
			// These five names are the same five cases handled in InteractiveMouseClick.
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_4");
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_8");
			mSchemasDisplayPanel.InteractiveObjects.Add("MULTITEXT_1");
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_9");
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_10");
			SetLanguage( System.Threading.Thread.CurrentThread.CurrentUICulture.Name );			
		}

		public void OnSettingChanged( object sender, EventArgs args )
		{
			// The sender is cast to LVSetting. Ids other than the two subscribed settings fall
			// through the switch and are ignored.
			switch( ((LVSetting)sender).Id)
			{
				case ( AdslSettings.TRANSMITTER_CONSTELLATION_SOURCE ):
					UpdateConstellationSource();
					break;
				case ( AdslSettings.SHOWN_CONNECTIONS ):
					UpdateConnection();
					break;
			}
		}

		protected void UpdateConnection()
		{
			// With Hide, RECTANGLE_9 turns gray and RECTANGLE_10 white, and the connection segment
			// and arrow are hidden. Any other value does the reverse, so the gray rectangle always
			// marks the active choice of the two-state toggle.
			if ((ShownConnections)(((RaltaLia.CyriNia.MelvoTo)RaltaLia.CyriNia.MelvoTo.GetApp()).CurrentModule).Settings[AdslSettings.SHOWN_CONNECTIONS].Value == ShownConnections.Hide)
			{
				((LVRectangle)((DrawingCmDocument) this).GetObject("RECTANGLE_9")).FillColor = Color.LightGray;
				((LVRectangle)((DrawingCmDocument) this).GetObject("RECTANGLE_10")).FillColor = Color.White;
				((DrawingCmDocument) this).GetObject("SEGMENT_3").IsVisible = false;
				((DrawingCmDocument) this).GetObject("TRIANGLE_3").IsVisible = false;
			}
			else
			{
				((LVRectangle)((DrawingCmDocument) this).GetObject("RECTANGLE_9")).FillColor = Color.White;
				((LVRectangle)((DrawingCmDocument) this).GetObject("RECTANGLE_10")).FillColor = Color.LightGray;
				((DrawingCmDocument) this).GetObject("SEGMENT_3").IsVisible = true;
				((DrawingCmDocument) this).GetObject("TRIANGLE_3").IsVisible = true;
			}
			this.Refresh();
		}

		protected override void DrawingContextMenuPop(object sender, EventArgs e)
		{
			base.DrawingContextMenuPop (sender, e);
			// The code always starts with "Always", and each matched object adds its own code. For
			// example, a pop over RECTANGLE_4 alone gives "Always, ViewTransmitter", and a pop
			// over none of the three objects gives "Always, Default". An id listed twice adds its
			// code twice.
			string code = "Always";
			bool flag = true;

			// ObjectId is cast without a check, so this override expects LVContextMenuPopEventArgs
			// on every pop.
			for(int i = 0; i < ((LVContextMenuPopEventArgs) e).ObjectId.Length; i++)
			{
				if (((LVContextMenuPopEventArgs) e).ObjectId[i] == "RECTANGLE_4")
				{
					code += ", ViewTransmitter";
					flag = false;
				}
				if (((LVContextMenuPopEventArgs) e).ObjectId[i] == "RECTANGLE_8")
				{
					code += ", ViewReceiver";
					flag = false;
				}
				if (((LVContextMenuPopEventArgs) e).ObjectId[i] == "MULTITEXT_1")
				{
					code += ", ViewRtmConnections";
					flag = false;
				}
			}
			if (flag == true)
			{
				code += ", Default";
			}
			this.contextMenu.SetCode(code);	
		}

		protected override void MenuItemClick(object sender, EventArgs e)
		{
			// These cases match the ids given by idProvider in InitializeComponent. Any other id,
			// such as the pan or zoom items, goes to the base handler.
			switch (((LVModuleMenuEventArgs) e).Id)
			{
				case "ViewTransmitter":
					((AdslModuleForm) ((RaltaLia.CyriNia.MelvoTo)RaltaLia.CyriNia.MelvoTo.GetApp()).MainForm).ShowTransmitterDoc();
					break;

				case "ViewReceiver":
					((AdslModuleForm) ((RaltaLia.CyriNia.MelvoTo)RaltaLia.CyriNia.MelvoTo.GetApp()).MainForm).ShowReceiverDoc();
					break;
				case "ViewRtmConnections":
					((AdslModuleForm) ((RaltaLia.CyriNia.MelvoTo)RaltaLia.CyriNia.MelvoTo.GetApp()).MainForm).ShowRtmConnectionsDoc();
					break;
				default:
					base.MenuItemClick(sender, e);
					break;
			}
		}

		private void InteractiveMouseClick(object sender, EventArgs e)
		{
			switch(((LVInteractionEventArgs)e).ID)
			{
				case "RECTANGLE_4":
					// Only a left double-click opens the transmitter diagram. Any other button or
					// event on this shape does nothing.
					if((((LVInteractionEventArgs)e).Button == MouseButton.Left) && (((LVInteractionEventArgs)e).Event == MouseEvent.DoubleClick))
					{
						((AdslModuleForm) ((RaltaLia.CyriNia.MelvoTo)RaltaLia.CyriNia.MelvoTo.GetApp()).MainForm).ShowTransmitterDoc();
					}
					break;
				case "RECTANGLE_8":
					if((((LVInteractionEventArgs)e).Button == MouseButton.Left) && (((LVInteractionEventArgs)e).Event == MouseEvent.DoubleClick))
					{
						((AdslModuleForm) ((RaltaLia.CyriNia.MelvoTo)RaltaLia.CyriNia.MelvoTo.GetApp()).MainForm).ShowReceiverDoc();
					}
					break;
				case "MULTITEXT_1":
					if((((LVInteractionEventArgs)e).Button == MouseButton.Left) && (((LVInteractionEventArgs)e).Event == MouseEvent.DoubleClick))
					{
						((AdslModuleForm) ((RaltaLia.CyriNia.MelvoTo)RaltaLia.CyriNia.MelvoTo.GetApp()).MainForm).ShowRtmConnectionsDoc();
					}
					break;
				case "RECTANGLE_9":
					// The toggles act on a left mouse-down rather than a double-click. Nothing is
					// redrawn here; the display changes only in UpdateConnection, which is reached
					// through OnSettingChanged.
					if((((LVInteractionEventArgs)e).Button == MouseButton.Left) && (((LVInteractionEventArgs)e).Event == MouseEvent.Down))
					{
						((AdslModule) ((RaltaLia.CyriNia.MelvoTo)RaltaLia.CyriNia.MelvoTo.GetApp()).CurrentModule).Settings[AdslSettings.SHOWN_CONNECTIONS].Value = ShownConnections.Hide;	
					}
					break;
				case "RECTANGLE_10":
					if((((LVInteractionEventArgs)e).Button == MouseButton.Left) && (((LVInteractionEventArgs)e).Event == MouseEvent.Down))
					{
						((AdslModule) ((RaltaLia.CyriNia.MelvoTo)RaltaLia.CyriNia.MelvoTo.GetApp()).CurrentModule).Settings[AdslSettings.SHOWN_CONNECTIONS].Value = ShownConnections.Default;	
					}
					break;
			}
		}
		#region Code généré par le concepteur Windows Form

		//*** IMPORTANT - ce qui suit est requis par le concepteur Windows Form *** 
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.languageProvider = new RaltaLia.Windows.Forms.LVLanguagePropertyProvider(this.components);
			this.transmitterMenuItem = new System.Windows.Forms.MenuItem();
			this.receiverMenuItem = new System.Windows.Forms.MenuItem();
			this.rtmConnectionsMenuItem = new System.Windows.Forms.MenuItem();
			this.contextMenu.Codes = new string[] {
													  "None",
													  "Always",
													  "Default",
													  "ViewTransmitter",
													  "ViewReceiver",
													  "ViewRtmConnections"};
			this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						this.transmitterMenuItem,
																						this.receiverMenuItem,
																						this.rtmConnectionsMenuItem});
			this.languageProvider.SetTranslationID(this.panMenuItem, "LKEY2_283");
			this.languageProvider.SetTranslationID(this.zoomMenuItem, "LKEY2_284");
			this.languageProvider.SetTranslationID(this.zoomWindowMenuItem, "LKEY2_285");
			this.languageProvider.SetTranslationID(this.homeMenuItem, "LKEY2_286");
			this.languageProvider.SetTranslationID(this.PreviousViewMenuItem, "LKEY2_287");
			// 
			// transmitterMenuItem
			// 
			this.codeProvider.SetCode(this.transmitterMenuItem, "ViewTransmitter");
			this.idProvider.SetId(this.transmitterMenuItem, "ViewTransmitter");
			this.transmitterMenuItem.Index = 6;
			this.transmitterMenuItem.Text = "View ADSL Transmitter Diagram";
			this.languageProvider.SetTranslationID(this.transmitterMenuItem, "LKEY2_154");
			// 
			// receiverMenuItem
			// 
			this.codeProvider.SetCode(this.receiverMenuItem, "ViewReceiver");
			this.idProvider.SetId(this.receiverMenuItem, "ViewReceiver");
			this.receiverMenuItem.Index = 7;
			this.receiverMenuItem.Text = "View ADSL Receiver Diagram";
			this.languageProvider.SetTranslationID(this.receiverMenuItem, "LKEY2_155");
			// 
			// rtmConnectionsMenuItem
			// 
			this.codeProvider.SetCode(this.rtmConnectionsMenuItem, "ViewRtmConnections");
			this.idProvider.SetId(this.rtmConnectionsMenuItem, "ViewRtmConnections");
			this.rtmConnectionsMenuItem.Index = 8;
			this.rtmConnectionsMenuItem.Text = "View RTM Connections Diagram";
			this.languageProvider.SetTranslationID(this.rtmConnectionsMenuItem, "LKEY2_156");
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(1292, 1015);
			base.DockPadding.All = ((System.Int32)(2));
			this.mHelpProvider.SetHelpKeyword(this, "Html/Diagrams.htm");
			this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Name = "AdslGeneralDocument";
			this.mHelpProvider.SetShowHelp(this, true);
		}
		#endregion

		#region ITranslatableContainer Members

		public System.Resources.ResourceManager GetRessMgr()
		{
			// Translation resources are looked up for the assembly that contains this class.
			return LVLanguage.GetTranslateResManager(System.Reflection.Assembly.GetExecutingAssembly());
		}

		#endregion
	}
}
