/*
 * Shows the general PPM diagram, loaded from an embedded XML resource, in an interactive zoomable
 * panel and turns mouse and menu actions on its shapes into navigation or setting changes. The
 * constructor runs InitializeComponent, then registers the language provider, sets up the panel,
 * its cursors and zoom range, subscribes to module setting 6 and registers the shapes that react
 * to clicks. Double-clicking RECTANGLE_4, RECTANGLE_8 or MULTITEXT_1, or choosing the matching
 * context menu item, asks the main PpmModuleForm to open the generator, receiver or connections
 * diagram. Clicking RECTANGLE_9 or RECTANGLE_10 writes setting 6, and OnSettingChanged calls
 * UpdateConnection whenever that setting reports a change.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;

using RaltaLia.Windows.GuiComponents;
using RaltaLia.Drawing;
using RaltaLia.Acq;
using RaltaLia.Acq.Rtm;
using RaltaLia.Localization;
using RaltaLia.Windows.Forms;

namespace RaltaLia.CyriNia.EvriFen
{
	public partial class PpmGeneralDocument : DrawingCmDocument, 
		ITranslatableContainer
	{
		#region Menus

		private MenuItem genMenuItem;
		private MenuItem recMenuItem;
		private MenuItem rtmMenuItem;

		#endregion Menus

		private System.ComponentModel.IContainer components;
		#region Constructor/Destructor

		public PpmGeneralDocument()
		{
			// This must run first because it creates languageProvider and the menu items that the
			// following lines use.
			InitializeComponent();

			LVLanguage.LanguagePropertyProviderHashtable.Add(this, 
				languageProvider);
			
			this.mSchemasDisplayPanel = new LVInteractiveDisplayPanel(true);
			this.mXmlRessource = "RaltaLia.CyriNia.EvriFen.Resources.XmlDiagrams" +
				".PpmGeneral.xml";
			this.mRessourcesFile = "PpmGeneral_res";
			this.mSchemasDisplayPanel.MaxPreviousViews = 200;

			// These are the codes a context menu item can carry. DrawingContextMenuPop picks a
			// comma-separated subset of them each time the menu opens.
			this.contextMenu.Codes = new string[] {"None", "Always",
												   "Default", "Generator",
												   "Receiver", "Connections"};

			InitializeControl();
			this.mSchemasDisplayPanel.SetZoomBounds(0.1f, 5.0f);
			this.Controls.Add(mSchemasDisplayPanel);


			this.mSchemasDisplayPanel.CursorPan = new Cursor(GetType(), 
					"Resources.CursorOpenedHand.cur");
			this.mSchemasDisplayPanel.CursorGrab = new Cursor(GetType(), 
					"Resources.CursorClosedHand.cur");
			this.mSchemasDisplayPanel.CursorZoom = new Cursor(GetType(), 
					"Resources.CursorZoom.cur");
			this.mSchemasDisplayPanel.CursorZoomWindow = new Cursor(GetType(),
					"Resources.CursorZoomWindow.cur");
			this.mSchemasDisplayPanel.CursorPutProbe = new Cursor(GetType(),
					"Resources.CursorPickHand.cur");

			LVModule module = MelvoTo.GetApp().CurrentModule;

			// The handler is attached first, and UpdateConnection then runs once so the diagram
			// matches the current value before any change arrives.
			module.Settings[6].SettingChanged +=
				new EventHandler(this.OnSettingChanged);

			UpdateConnection();

			this.mSchemasDisplayPanel.InteractiveMouseClick +=
				new EventHandler(InteractiveMouseClick);
			
			// These are the shape IDs that InteractiveMouseClick below acts on.
			this.mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_4");
			this.mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_8");
			this.mSchemasDisplayPanel.InteractiveObjects.Add("MULTITEXT_1");
			this.mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_9");
			this.mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_10");

			SetLanguage(System.Threading.Thread.CurrentThread.CurrentUICulture
				        .Name);
		}

		#endregion Constructor/Destructor

		#region Service methods

		public void OnSettingChanged(object sender, EventArgs args)
		{
			// Senders whose Id is not 6 are ignored. The cast throws if the sender is not an
			// LVSetting.
			if(((LVSetting)sender).Id == 6)
			{
				UpdateConnection();
			}
		}

		protected override void DrawingContextMenuPop(Object sender, 
			EventArgs e)
		{
			base.DrawingContextMenuPop(sender, e);
            // Example: a menu opened over RECTANGLE_4 and MULTITEXT_1 gives "Always, Generator,
            // Connections", and one opened over none of the three shapes gives "Always, Default".
            // An ID listed twice is appended twice.
            string code = "Always";
			bool defaultCode = true;

            for(int i=0; i < ((LVContextMenuPopEventArgs) e).ObjectId.Length; i++)
			{
				if(((LVContextMenuPopEventArgs) e).ObjectId[i] == "RECTANGLE_4")
				{
					code += ", Generator";
					defaultCode = false;
				}

				if(((LVContextMenuPopEventArgs) e).ObjectId[i] == "RECTANGLE_8")
				{
					code += ", Receiver";
					defaultCode = false;
				}

				if(((LVContextMenuPopEventArgs) e).ObjectId[i] == "MULTITEXT_1")
				{
					code += ", Connections";
					defaultCode = false;
				}
			}

			if(defaultCode)
			{
				code += ", Default";
			}

			this.contextMenu.SetCode(code);
		}

		protected override void MenuItemClick(Object sender, EventArgs e)
		{
			// The cases match the ids given to the items by idProvider in InitializeComponent. Any
			// other id goes to the base class.
			switch(((LVModuleMenuEventArgs) e).Id)
			{
				case "Generator":
					((PpmModuleForm) ((LVApp) MelvoTo.GetApp()).MainForm).
						ShowGeneratorDoc();
					break;

				case "Receiver":
					((PpmModuleForm) ((LVApp) MelvoTo.GetApp()).MainForm).
						ShowReceiverDoc();
					break;

				case "Connections":
					((PpmModuleForm) ((LVApp) MelvoTo.GetApp()).MainForm).
						ShowConnectionsDoc();
					break;

				default:
					base.MenuItemClick(sender, e);
					break;
			}
		}

		private void InteractiveMouseClick(object sender, EventArgs e)
		{
			// Every branch needs the left button. The three navigation shapes need a double-click,
			// while RECTANGLE_9 (Hide) and RECTANGLE_10 (Default) need a single click.
			LVInteractionEventArgs eventArgs = (LVInteractionEventArgs)e;
			String id = eventArgs.ID;

			if(id == "RECTANGLE_4")
			{
				if(eventArgs.Button == MouseButton.Left && eventArgs.Event
					== MouseEvent.DoubleClick)
				{
					((PpmModuleForm) ((LVApp) MelvoTo.GetApp()).MainForm).
						ShowGeneratorDoc();
				}
			}

			else if(id == "RECTANGLE_8")
			{
				if(eventArgs.Button == MouseButton.Left && eventArgs.Event
					== MouseEvent.DoubleClick)
				{
					((PpmModuleForm) ((LVApp) MelvoTo.GetApp()).MainForm).
						ShowReceiverDoc();
				}
			}

			else if(id == "MULTITEXT_1")
			{
				if(eventArgs.Button == MouseButton.Left && eventArgs.Event
					== MouseEvent.DoubleClick)
				{
					((PpmModuleForm) ((LVApp) MelvoTo.GetApp()).MainForm).
						ShowConnectionsDoc();
				}
			}

			else if(id == "RECTANGLE_9")
			{
				if(eventArgs.Button == MouseButton.Left && eventArgs.Event
					== MouseEvent.Click)
				{
					LVModule module = MelvoTo.GetApp().CurrentModule;

					module.Settings[6].Value = 
						ShownConnections.Hide;
				}
			}

			else if(id == "RECTANGLE_10")
			{
				if(eventArgs.Button == MouseButton.Left && eventArgs.Event
					== MouseEvent.Click)
				{
					LVModule module = MelvoTo.GetApp().CurrentModule;

					module.Settings[6].Value = 
						ShownConnections.Default;
				}
			}
		}

		#endregion Service methods

		#region Windows Form Designer generated code
		/// <summary>
		/// Gives each added item a code that DrawingContextMenuPop matches, an id that
		/// MenuItemClick switches on, a menu index, an English caption and a translation key.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.languageProvider = new
				RaltaLia.Windows.Forms.LVLanguagePropertyProvider(this.components);
			this.recMenuItem = new System.Windows.Forms.MenuItem();
			this.genMenuItem = new System.Windows.Forms.MenuItem();
			this.rtmMenuItem = new System.Windows.Forms.MenuItem();
			//
			// PpmGeneralDocument
			//
			contextMenu.Codes = new string[] {"None", "Always", "Default",
											  "Generator", "Receiver",
											  "Connections"};
			this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] 
			{this.genMenuItem,this.recMenuItem,this.rtmMenuItem});
			languageProvider.SetTranslationID(this.panMenuItem, "LKEY2_80");
			languageProvider.SetTranslationID(this.zoomMenuItem, "LKEY2_81");
			languageProvider.SetTranslationID(this.zoomWindowMenuItem , 
				"LKEY2_82");
			languageProvider.SetTranslationID(this.homeMenuItem, "LKEY2_83");
			languageProvider.SetTranslationID(this.PreviousViewMenuItem, 
				"LKEY2_84");																	 
			//
			// recMenuItem
			//
			this.codeProvider.SetCode(this.recMenuItem, "Receiver");
			this.idProvider.SetId(this.recMenuItem, "Receiver");
			this.recMenuItem.Index = 7;
			this.recMenuItem.Text = "View PPM Receiver Diagram";
			languageProvider.SetTranslationID(this.recMenuItem, "LKEY2_51");
			//
			// genMenuItem
			//
			this.codeProvider.SetCode(this.genMenuItem, "Generator");
			this.idProvider.SetId(this.genMenuItem, "Generator");
			this.genMenuItem.Index = 6;
			this.genMenuItem.Text = "View PPM Generator Diagram";
			languageProvider.SetTranslationID(this.genMenuItem, "LKEY2_50");
			//
			// rtmMenuItem
			//
			this.codeProvider.SetCode(this.rtmMenuItem, "Connections");
			this.idProvider.SetId(this.rtmMenuItem,"Connections");
			this.rtmMenuItem.Index = 8;
			this.rtmMenuItem.Text = "View RTM Connections Diagram";
			languageProvider.SetTranslationID(this.rtmMenuItem, "LKEY2_52");

			//
			// PpmGeneralDocument
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(1292, 1015);
			this.DockPadding.All = 2;
			this.Name = "PpmGeneralDocument";
			mHelpProvider.SetShowHelp(this, true);
		}

		/// <summary>
		/// Builds the translation resource manager from the assembly that contains this code.
		/// </summary>
		public System.Resources.ResourceManager GetRessMgr()
		{
			return LVLanguage.GetTranslateResManager(
				System.Reflection.Assembly.GetExecutingAssembly());
		}
		#endregion
	} 

}
