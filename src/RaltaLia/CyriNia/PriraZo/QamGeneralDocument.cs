/*
 * Shows the QAM module's general diagram in an interactive display panel and lets the user open
 * the modulator, demodulator and RTM connections diagrams, either by double-clicking their shapes
 * or through context menu entries. The constructor sets up the panel, the XML diagram resource
 * name, cursors, clickable shape ids and a listener on module setting 8. That setting decides
 * whether the connection segments and triangles are drawn. Clicking either of the two toggle
 * rectangles writes the setting, and its change event calls UpdateConnection, which recolours the
 * toggles and shows or hides the lines. The context menu's visible entries are rebuilt on each pop
 * from the ids of the shapes under the cursor.
 */
using System;
using System.Drawing;

using System.Windows.Forms;

using System.Resources;
using System.Reflection;
using System.Threading;

using RaltaLia;
using RaltaLia.CyriNia;
using RaltaLia.Localization;
using RaltaLia.Windows.Forms;
using RaltaLia.Windows;
using RaltaLia.Windows.GuiComponents;
using RaltaLia.Drawing;

namespace RaltaLia.CyriNia.PriraZo
{
	/// <summary>
	/// General diagram document of the QAM module.
	/// </summary>
	public class QamGeneralDocument : DrawingCmDocument, ITranslatableContainer
	{
		private MenuItem modulatorMenuItem;
		private MenuItem demodulatorMenuItem;
		private MenuItem rtmConnectionsMenuItem;
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;	

		public QamGeneralDocument()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			LVLanguage.LanguagePropertyProviderHashtable.Add(this,languageProvider);


			mSchemasDisplayPanel = new LVInteractiveDisplayPanel(true);


			this.mXmlRessource = "RaltaLia.CyriNia.PriraZo.Resources.XmlDiagrams.QamGeneral.xml";
			this.mRessourcesFile = "QamGeneral_res";
			mSchemasDisplayPanel.MaxPreviousViews = 200;

			/////////////////
			// Context Menu
			/////////////////
			this.contextMenu.Codes = new string[] {	"None",
													"Always",
													"Default",
													"ViewModulator",
													"ViewDemodulator",
													"ViewRtmConnections"
												  };
	
			this.InitializeControl();
			// Zoom factor is limited to the range 0.1 to 5.0, that is 10% to 500%.
			this.mSchemasDisplayPanel.SetZoomBounds(0.1f,5.0f);

			this.Controls.Add(this.mSchemasDisplayPanel);
			this.mSchemasDisplayPanel.CursorPan = new Cursor(this.GetType(),"Resources.CursorOpenedHand.cur");
			this.mSchemasDisplayPanel.CursorGrab = new Cursor(this.GetType(),"Resources.CursorClosedHand.cur");
			this.mSchemasDisplayPanel.CursorZoom = new Cursor(this.GetType(),"Resources.CursorZoom.cur");
			this.mSchemasDisplayPanel.CursorZoomWindow = new Cursor(this.GetType(),"Resources.CursorZoomWindow.cur");
			this.mSchemasDisplayPanel.CursorPutProbe = new Cursor(this.GetType(),"Resources.CursorPickHand.cur");

			((MelvoTo) MelvoTo.GetApp()).CurrentModule.Settings[8].SettingChanged+=new EventHandler(OnSettingChanged);

			// Runs after InitializeControl so the shapes it fetches by id through GetObject are
			// reachable. It applies the current value of setting 8 once at start-up, and
			// OnSettingChanged keeps the diagram in step afterwards.
			UpdateConnection();

			mSchemasDisplayPanel.InteractiveMouseClick+=new EventHandler(InteractiveMouseClick);
			// These ids are the ones InteractiveMouseClick switches on. RECTANGLE_9 and
			// RECTANGLE_10 are the hide and default toggles that UpdateConnection recolours.
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_4"); //Modulator
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_8"); //Demodulator
			mSchemasDisplayPanel.InteractiveObjects.Add("MULTITEXT_1"); //Rtm connections
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_9"); //Hide RTM connections
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_10"); //Default RTM connections view

			// Applies the current UI culture name, for example "fr-FR", so the translated menu
			// texts match the thread's culture.
			this.SetLanguage(Thread.CurrentThread.CurrentUICulture.Name);
		}

		public void OnSettingChanged(Object sender, EventArgs args)
		{
			// The sender is cast to LVSetting, so any other sender type would throw here; only
			// setting 8 triggers a redraw.
			if (((LVSetting) sender).Id==8)
				UpdateConnection();
		}

		protected void UpdateConnection()
		{
			// Any value other than Hide, including Default, takes the else branch and shows the
			// lines. The active toggle is filled light grey and the other white, so the grey
			// rectangle always marks the current mode.
			if ((ShownConnections) ((MelvoTo) MelvoTo.GetApp()).CurrentModule.Settings[8].Value ==ShownConnections.Hide)
			{
				((LVRectangle) this.GetObject("RECTANGLE_9")).FillColor = Color.LightGray;
				((LVRectangle) this.GetObject("RECTANGLE_10")).FillColor = Color.White;

				this.GetObject("SEGMENT_1").IsVisible=false;
				this.GetObject("SEGMENT_2").IsVisible=false;
				this.GetObject("SEGMENT_3").IsVisible=false;
				this.GetObject("TRIANGLE_1").IsVisible=false;
				this.GetObject("TRIANGLE_2").IsVisible=false;
				this.GetObject("TRIANGLE_3").IsVisible=false;
			    this.Refresh();
			}
			else
			{
				((LVRectangle) this.GetObject("RECTANGLE_9")).FillColor = Color.White;
				((LVRectangle) this.GetObject("RECTANGLE_10")).FillColor = Color.LightGray;

				this.GetObject("SEGMENT_1").IsVisible=true;
				this.GetObject("SEGMENT_2").IsVisible=true;
				this.GetObject("SEGMENT_3").IsVisible=true;
				this.GetObject("TRIANGLE_1").IsVisible=true;
				this.GetObject("TRIANGLE_2").IsVisible=true;
				this.GetObject("TRIANGLE_3").IsVisible=true;
				this.Refresh();

			}
		}

		protected override void DrawingContextMenuPop(object sender, System.EventArgs e)
		{
			base.DrawingContextMenuPop(sender, e);

			//Build menu
			string menuCode="Always";

			bool builtInMenu = true;
			// Starts from "Always" and appends a code for each matched shape id. For example, a
			// pop over RECTANGLE_4 yields "Always, ViewModulator", while a pop over no listed
			// shape yields "Always, Default". An id appearing twice in ObjectId appends its code
			// twice.
			for (int i=0; i<((LVContextMenuPopEventArgs) e).ObjectId.Length; i++)
			{
				if (((LVContextMenuPopEventArgs) e).ObjectId[i]=="RECTANGLE_4")
				{
					menuCode+=", ViewModulator";	
					builtInMenu=false;

				}
				if (((LVContextMenuPopEventArgs) e).ObjectId[i]=="RECTANGLE_8")
				{
					menuCode+=", ViewDemodulator";	
					builtInMenu=false;

				}

				if (((LVContextMenuPopEventArgs) e).ObjectId[i]=="MULTITEXT_1")
				{
					menuCode+=", ViewRtmConnections";	
					builtInMenu=false;

				}


			}

			if (builtInMenu)
				menuCode +=", Default";
			

			//Display menu
			contextMenu.SetCode(menuCode);
		}

		
		protected override void MenuItemClick(object sender, EventArgs e)
		{
			// These ids are assigned to the three extra menu items through idProvider in
			// InitializeComponent; every other id is handled by the base class.
			switch (((LVModuleMenuEventArgs) e).Id)
			{
				case "ViewModulator":
					((QamModuleForm) ((MelvoTo) MelvoTo.GetApp()).MainForm).ShowModulatorDoc();	
					break;
				case "ViewDemodulator":
					((QamModuleForm) ((MelvoTo) MelvoTo.GetApp()).MainForm).ShowDemodulatorDoc();	
					break;
				case "ViewRtmConnections":
					((QamModuleForm) ((MelvoTo) MelvoTo.GetApp()).MainForm).ShowRtmConnectionsDoc();	
					break;
				default:
					base.MenuItemClick (sender,e);
					break;
			}
		}

		private void InteractiveMouseClick(Object sender, EventArgs e)
		{
			// The diagram links react only to a left double-click and the two toggles only to a
			// single left click; other buttons, events and ids are ignored. The toggles do not
			// change the drawing directly; UpdateConnection runs from OnSettingChanged when
			// setting 8 reports the change.
			switch (((LVInteractionEventArgs) e).ID)
			{
				case "RECTANGLE_4":
					if (((LVInteractionEventArgs) e).Button==MouseButton.Left && ((LVInteractionEventArgs) e).Event==MouseEvent.DoubleClick)
						((QamModuleForm) ((MelvoTo) MelvoTo.GetApp()).MainForm).ShowModulatorDoc();	
					break;
				case "RECTANGLE_8":
					if (((LVInteractionEventArgs) e).Button==MouseButton.Left && ((LVInteractionEventArgs) e).Event==MouseEvent.DoubleClick)
						((QamModuleForm) ((MelvoTo) MelvoTo.GetApp()).MainForm).ShowDemodulatorDoc();	
					break;
				case "MULTITEXT_1":
					if (((LVInteractionEventArgs) e).Button==MouseButton.Left && ((LVInteractionEventArgs) e).Event==MouseEvent.DoubleClick)
						((QamModuleForm) ((MelvoTo) MelvoTo.GetApp()).MainForm).ShowRtmConnectionsDoc();	
					break;
				case "RECTANGLE_9":
					if (((LVInteractionEventArgs) e).Button==MouseButton.Left && ((LVInteractionEventArgs) e).Event==MouseEvent.Click)
						((MelvoTo) MelvoTo.GetApp()).CurrentModule.Settings[8].Value = ShownConnections.Hide;
					break;
				case "RECTANGLE_10":
					if (((LVInteractionEventArgs) e).Button==MouseButton.Left && ((LVInteractionEventArgs) e).Event==MouseEvent.Click)
						((MelvoTo) MelvoTo.GetApp()).CurrentModule.Settings[8].Value = ShownConnections.Default;
					break;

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
			this.modulatorMenuItem = new System.Windows.Forms.MenuItem();
			this.demodulatorMenuItem = new System.Windows.Forms.MenuItem();
			this.rtmConnectionsMenuItem = new System.Windows.Forms.MenuItem();

			this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[]{this.modulatorMenuItem,
																					this.demodulatorMenuItem,
																					this.rtmConnectionsMenuItem});
			// 
			// languageProvider
			// 
			this.languageProvider.SetTranslationID(this.panMenuItem, "LKEY2_72");
			this.languageProvider.SetTranslationID(this.zoomMenuItem, "LKEY2_73");
			this.languageProvider.SetTranslationID(this.zoomWindowMenuItem, "LKEY2_74");
			this.languageProvider.SetTranslationID(this.homeMenuItem, "LKEY2_75");
			this.languageProvider.SetTranslationID(this.PreviousViewMenuItem, "LKEY2_76");
			//
			// modulatorMenuItem
			//
			this.codeProvider.SetCode(this.modulatorMenuItem, "ViewModulator");
			this.idProvider.SetId(this.modulatorMenuItem,"ViewModulator");
			this.modulatorMenuItem.Index = 6;
			this.modulatorMenuItem.Text = "View QAM Modulator Diagram";
			languageProvider.SetTranslationID(this.modulatorMenuItem,"LKEY2_79");


			// 
			// demodulatorMenuItem
			// 
			this.codeProvider.SetCode(this.demodulatorMenuItem, "ViewDemodulator");
			this.idProvider.SetId(this.demodulatorMenuItem,"ViewDemodulator");
			this.demodulatorMenuItem.Index = 7;
			this.demodulatorMenuItem.Text = "View QAM Demodulator Diagram";
			languageProvider.SetTranslationID(this.demodulatorMenuItem,"LKEY2_80");

			// 
			// rtmConnectionsMenuItem
			// 
			this.codeProvider.SetCode(this.rtmConnectionsMenuItem, "ViewRtmConnections");
			this.idProvider.SetId(this.rtmConnectionsMenuItem,"ViewRtmConnections");
			this.rtmConnectionsMenuItem.Index = 8;
			this.rtmConnectionsMenuItem.Text = "View RTM Connections Diagram";
			languageProvider.SetTranslationID(this.rtmConnectionsMenuItem,"LKEY2_81");
			//
			//QamGeneralDocument
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(1292, 1015);
			this.DockPadding.All = 2;
			this.Name = "QamGeneralDocument";
			this.mHelpProvider.SetShowHelp(this, true);

		}

		#endregion

		/// <summary>
		/// Looks up the translation resource manager for the assembly that contains this class,
		/// through LVLanguage.
		/// </summary>
		public ResourceManager GetRessMgr()
		{
			ResourceManager rsMan;
			rsMan=LVLanguage.GetTranslateResManager(Assembly.GetExecutingAssembly());
			return rsMan;
		}


	}
}
