/*
 * Shows an interactive diagram loaded from an embedded XML resource and lets the user move from
 * its shapes to related diagrams. The constructor sets up the display panel, the context-menu
 * codes, the cursors, a handler for module setting 13 and the list of clickable shapes. On a
 * right-click, a comma-separated code string is built that picks which context-menu items appear.
 * Choosing a menu item or double-clicking a shape calls the matching Show method on the main form.
 * Two shapes write setting 13 instead, and OnSettingChanged calls UpdateConnection whenever that
 * setting reports a change.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;
using RaltaLia.Localization;
using RaltaLia.Windows.Forms;
using RaltaLia.Windows.GuiComponents;
using RaltaLia.CyriNia;

namespace RaltaLia.CyriNia.BelraDor
{
	public partial class DeltaCvsdGeneralDocument : RaltaLia.CyriNia.DrawingCmDocument, RaltaLia.Localization.ITranslatableContainer
	{
		private System.Windows.Forms.MenuItem PreFilteringMenuItem;
		private System.Windows.Forms.MenuItem EncoderMenuItem;
		private System.Windows.Forms.MenuItem DecoderMenuItem;
		private System.Windows.Forms.MenuItem PostFilteringMenuItem;
		private System.Windows.Forms.MenuItem RtmConnectionsMenuItem;

		private System.ComponentModel.IContainer components;

		public DeltaCvsdGeneralDocument()
		{
			// Required for Windows Form Designer support
			InitializeComponent();

			// languageProvider is created in InitializeComponent, so this registration must come
			// after that call.
			LVLanguage.LanguagePropertyProviderHashtable.Add(this, languageProvider);

			mSchemasDisplayPanel = new LVInteractiveDisplayPanel(true);
			mXmlRessource="RaltaLia.CyriNia.BelraDor.Resources.XmlDiagrams.DeltaCvsdGeneral.xml";
			mRessourcesFile="DeltaCvsdGeneral_res";
			mSchemasDisplayPanel.MaxPreviousViews = 200;
			// These are all the codes that contextMenu.SetCode may combine. The View codes match
			// the codes given to the menu items in InitializeComponent, and DrawingContextMenuPop
			// builds its strings from these names.
			contextMenu.Codes = new string[] {"None","Always","Default","ViewPreFiltering","ViewEncoder","ViewDecoder","ViewPostFiltering","ViewRtmConnections" };
			InitializeControl();
			mSchemasDisplayPanel.SetZoomBounds(0.1f, 5f);
			this.Controls.Add(mSchemasDisplayPanel);

			mSchemasDisplayPanel.CursorPan =  new Cursor(GetType(), "Resources.CursorOpenedHand.cur");
			mSchemasDisplayPanel.CursorGrab = new Cursor(GetType(), "Resources.CursorClosedHand.cur");
			mSchemasDisplayPanel.CursorZoom = new Cursor(GetType(), "Resources.CursorZoom.cur");
			mSchemasDisplayPanel.CursorZoomWindow = new Cursor(GetType(), "Resources.CursorZoomWindow.cur");
			mSchemasDisplayPanel.CursorPutProbe =  new Cursor(GetType(), "Resources.CursorPickHand.cur");

			// The handler also checks the setting's Id, so the subscription and that check must
			// name the same index.
			MelvoTo.GetApp().CurrentModule.Settings[13].SettingChanged += new EventHandler(OnSettingChanged);

			// Called once here so the connection state is set before any setting change arrives.
			UpdateConnection();
			mSchemasDisplayPanel.InteractiveMouseClick+=new EventHandler(InteractiveMouseClick);
			// These are the IDs that InteractiveMouseClick handles: RECTANGLE_9 and RECTANGLE_17
			// respond to a single left click, and the others respond to a left double-click.
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_13");
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_4");
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_8");
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_14");
			mSchemasDisplayPanel.InteractiveObjects.Add("MULTITEXT_1");
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_9");
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_17");
			SetLanguage(System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
		}        

		public void OnSettingChanged(object sender, EventArgs args)
		{
			// The sender is cast to LVSetting, so a sender of any other type throws here.
			if (((LVSetting)sender).Id == 13)
			{
				UpdateConnection();
			}
		}

		protected override void DrawingContextMenuPop(object sender, EventArgs e)
		{
			base.DrawingContextMenuPop (sender, e);
			// "Always" is in every result. For example, a right-click over RECTANGLE_4 and
			// MULTITEXT_1 gives "Always, ViewEncoder, ViewRtmConnections", and a click over no
			// listed shape gives "Always, Default". RECTANGLE_9 and RECTANGLE_17 have no menu
			// entry, so they also lead to Default.
			string menustring="Always";
			bool defaultPopupMenu=true;
			for(int i=0; i<((LVContextMenuPopEventArgs)e).ObjectId.Length; i++) 
			{
				if(((LVContextMenuPopEventArgs)e).ObjectId[i]=="RECTANGLE_13") 
				{
					menustring+=", ViewPreFiltering";
					defaultPopupMenu=false;
				}
				if(((LVContextMenuPopEventArgs)e).ObjectId[i]=="RECTANGLE_4") 
				{
					menustring+=", ViewEncoder";
					defaultPopupMenu=false;
				}
				if(((LVContextMenuPopEventArgs)e).ObjectId[i]=="RECTANGLE_8") 
				{
					menustring+=", ViewDecoder";
					defaultPopupMenu=false;
				}
				if(((LVContextMenuPopEventArgs)e).ObjectId[i]=="RECTANGLE_14") 
				{
					menustring+=", ViewPostFiltering";
					defaultPopupMenu=false;
				}
				if(((LVContextMenuPopEventArgs)e).ObjectId[i]=="MULTITEXT_1") 
				{
					menustring+=", ViewRtmConnections";
					defaultPopupMenu=false;
				}
			}
			if(defaultPopupMenu) 
			{
				menustring+=", Default";
			}
			contextMenu.SetCode(menustring);
		}

		protected override void MenuItemClick(object sender, EventArgs e)
		{
			// The Ids are the ones set through idProvider in InitializeComponent. Any other Id,
			// such as pan or zoom, goes to the base class.
			switch(((LVModuleMenuEventArgs)e).Id)
			{
				case "ViewPreFiltering":					
					((DeltaCvsdModuleForm)MelvoTo.GetApp().MainForm).ShowPreFilteringDoc();
					break;
				case "ViewEncoder":
					((DeltaCvsdModuleForm)MelvoTo.GetApp().MainForm).ShowEncoderDoc();
					break;
				case "ViewDecoder":
					((DeltaCvsdModuleForm)MelvoTo.GetApp().MainForm).ShowDecoderDoc();
					break;
				case "ViewPostFiltering":
					((DeltaCvsdModuleForm)MelvoTo.GetApp().MainForm).ShowPostFilteringDoc();
					break;
				case "ViewRtmConnections":
					((DeltaCvsdModuleForm)MelvoTo.GetApp().MainForm).ShowConnectionsDoc();
					break;
				default:
					base.MenuItemClick (sender, e);
					break;
			}
		}

		private void InteractiveMouseClick(object sender, EventArgs e)
		{
			// Only left-button events act here; other buttons and IDs not listed do nothing.
			// Double-click shapes open the diagram that matches their context-menu entry.
			switch(((LVInteractionEventArgs)e).ID)
			{
				case "RECTANGLE_13":
					if(((LVInteractionEventArgs)e).Button==MouseButton.Left && ((LVInteractionEventArgs)e).Event==MouseEvent.DoubleClick)
					{
					((DeltaCvsdModuleForm)MelvoTo.GetApp().MainForm).ShowPreFilteringDoc();
					}
					break;
				case "RECTANGLE_4":
					if(((LVInteractionEventArgs)e).Button==MouseButton.Left && ((LVInteractionEventArgs)e).Event==MouseEvent.DoubleClick)
					{
					((DeltaCvsdModuleForm)MelvoTo.GetApp().MainForm).ShowEncoderDoc();
					}
					break;
				case "RECTANGLE_8":
					if(((LVInteractionEventArgs)e).Button==MouseButton.Left && ((LVInteractionEventArgs)e).Event==MouseEvent.DoubleClick)
					{
					((DeltaCvsdModuleForm)MelvoTo.GetApp().MainForm).ShowDecoderDoc();
					}
					break;
				case "RECTANGLE_14":
					if(((LVInteractionEventArgs)e).Button==MouseButton.Left && ((LVInteractionEventArgs)e).Event==MouseEvent.DoubleClick)
					{
					((DeltaCvsdModuleForm)MelvoTo.GetApp().MainForm).ShowPostFilteringDoc();
					}
					break;
				case "MULTITEXT_1":
					if(((LVInteractionEventArgs)e).Button==MouseButton.Left && ((LVInteractionEventArgs)e).Event==MouseEvent.DoubleClick)
					{
					((DeltaCvsdModuleForm)MelvoTo.GetApp().MainForm).ShowConnectionsDoc();
					}
					break;
				case "RECTANGLE_9":
					if(((LVInteractionEventArgs)e).Button==MouseButton.Left && ((LVInteractionEventArgs)e).Event==MouseEvent.Click)
					{
						// Writing the setting is the only action here; UpdateConnection runs later
						// through OnSettingChanged.
						MelvoTo.GetApp().CurrentModule.Settings[13].Value = ShownConnections.Hide;
					}
					break;
				case "RECTANGLE_17":
					if(((LVInteractionEventArgs)e).Button==MouseButton.Left && ((LVInteractionEventArgs)e).Event==MouseEvent.Click)
					{
						MelvoTo.GetApp().CurrentModule.Settings[13].Value = ShownConnections.Default;
					}
					break;
			}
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
			this.PreFilteringMenuItem = new System.Windows.Forms.MenuItem();
			this.EncoderMenuItem = new System.Windows.Forms.MenuItem();
			this.DecoderMenuItem = new System.Windows.Forms.MenuItem();
			this.PostFilteringMenuItem = new System.Windows.Forms.MenuItem();
			this.RtmConnectionsMenuItem = new System.Windows.Forms.MenuItem();
			this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.PreFilteringMenuItem,
																						 this.EncoderMenuItem,
																						 this.DecoderMenuItem,
																						 this.PostFilteringMenuItem,
																						 this.RtmConnectionsMenuItem});
			this.languageProvider.SetTranslationID(this.panMenuItem, "LKEY2_101");
			this.languageProvider.SetTranslationID(this.zoomMenuItem, "LKEY2_102");
			this.languageProvider.SetTranslationID(this.zoomWindowMenuItem, "LKEY2_103");
			this.languageProvider.SetTranslationID(this.homeMenuItem, "LKEY2_104");
			this.languageProvider.SetTranslationID(this.PreviousViewMenuItem, "LKEY2_105");
			// 
			// PreFilteringMenuItem
			// 
			this.codeProvider.SetCode(this.PreFilteringMenuItem, "ViewPreFiltering");
			this.idProvider.SetId(this.PreFilteringMenuItem, "ViewPreFiltering");
			this.PreFilteringMenuItem.Index = 6;
			this.PreFilteringMenuItem.Text = "View Delta/CVSD Pre-Filtering Diagram";
			// 
			// EncoderMenuItem
			// 
			this.codeProvider.SetCode(this.EncoderMenuItem, "ViewEncoder");
			this.idProvider.SetId(this.EncoderMenuItem, "ViewEncoder");
			this.EncoderMenuItem.Index = 7;
			this.EncoderMenuItem.Text = "View Delta/CVSD Encoder Diagram";
			// 
			// DecoderMenuItem
			// 
			this.codeProvider.SetCode(this.DecoderMenuItem, "ViewDecoder");
			this.idProvider.SetId(this.DecoderMenuItem, "ViewDecoder");
			this.DecoderMenuItem.Index = 8;
			this.DecoderMenuItem.Text = "View Delta/CVSD Decoder Diagram";
			// 
			// PostFilteringMenuItem
			// 
			this.codeProvider.SetCode(this.PostFilteringMenuItem, "ViewPostFiltering");
			this.idProvider.SetId(this.PostFilteringMenuItem, "ViewPostFiltering");
			this.PostFilteringMenuItem.Index = 9;
			this.PostFilteringMenuItem.Text = "View Delta/CVSD Post-Filtering Diagram";
			// 
			// RtmConnectionsMenuItem
			// 
			this.codeProvider.SetCode(this.RtmConnectionsMenuItem, "ViewRtmConnections");
			this.idProvider.SetId(this.RtmConnectionsMenuItem, "ViewRtmConnections");
			this.RtmConnectionsMenuItem.Index = 10;
			this.RtmConnectionsMenuItem.Text = "View RTM Connections Diagram";
			// 
			// DeltaCvsdGeneralDocument
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(1292, 1015);
			this.DockPadding.All = 2;
			this.mHelpProvider.SetHelpKeyword(this, "Html/Diagrams.htm");
			this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Name = "DeltaCvsdGeneralDocument";
			this.mHelpProvider.SetShowHelp(this, true);

		}
		#endregion

		/// <summary>
		/// Looks up the translation resource manager for the assembly that contains this class.
		/// </summary>
		public System.Resources.ResourceManager GetRessMgr()
		{
			return LVLanguage.GetTranslateResManager(System.Reflection.Assembly.GetExecutingAssembly());
		}    
	}
}
