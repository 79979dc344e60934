/*
 * Shows an interactive diagram, named by an embedded XML resource, inside a zoomable display panel
 * with custom pan and zoom cursors and a context menu. The constructor subscribes to the module's
 * shown-connections setting, so UpdateConnection runs once at startup and again whenever that
 * setting reports a change. Clicks on four registered diagram objects either open other documents
 * through the main form or write that setting. Before the context menu pops up, the items it
 * offers are chosen from the objects under the cursor. Menu ids not handled here go to the base
 * class.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Xml.Xsl;
using System.Windows.Forms;
using RaltaLia;
using RaltaLia.Util;
using RaltaLia.Drawing;
using RaltaLia.Localization;
using RaltaLia.Windows.GuiComponents;
using RaltaLia.Windows.Forms;


namespace RaltaLia.CyriNia.BriviLin
{
	/// <summary>
	/// Summary description for EyeSystemDiagramDocument.
	/// </summary>
	public partial class EyeSystemDiagramDocument : DrawingCmDocument , ITranslatableContainer
	{
		#region Controls

		private MenuItem modulatorMenuItem;
		private MenuItem rtmConnectionsMenuItem;

		#endregion

		#region Constructors

		public EyeSystemDiagramDocument()
		{	
			InitializeComponent();
			// Registered before SetLanguage runs at the end of the constructor.
			LVLanguage.LanguagePropertyProviderHashtable.Add(this, this.languageProvider);
			
			// The panel and both resource names are assigned before InitializeControl runs below.
			this.mSchemasDisplayPanel = new LVInteractiveDisplayPanel(true);
			this.mXmlRessource = @"RaltaLia.CyriNia.LVEye.Resources.XmlDiagrams.EyeSystemDiagram.xml";
			this.mRessourcesFile = @"EyeSystemDiagram_res";

			this.mSchemasDisplayPanel.MaxPreviousViews = 200;

			// All codes the menu knows; DrawingContextMenuPop later picks a comma-separated subset
			// through SetCode, and the two custom items carry the codes ViewEye and
			// ViewRtmConnections.
			this.contextMenu.Codes = new string[]{"None","Always","Default","ViewEye","ViewRtmConnections"};
			this.InitializeControl();
			// Zoom factor is limited to between 0.1 and 5.
			this.mSchemasDisplayPanel.SetZoomBounds(0.1f,5.0f);

			Controls.Add(this.mSchemasDisplayPanel);

			this.mSchemasDisplayPanel.CursorPan = new Cursor(this.GetType(), "Resources.CursorOpenedHand.cur");
			this.mSchemasDisplayPanel.CursorGrab = new Cursor(this.GetType(), "Resources.CursorClosedHand.cur");
			this.mSchemasDisplayPanel.CursorZoom = new Cursor(this.GetType(), "Resources.CursorZoom.cur");
			this.mSchemasDisplayPanel.CursorZoomWindow = new Cursor(this.GetType(), "Resources.CursorZoomWindow.cur");
			this.mSchemasDisplayPanel.CursorPutProbe = new Cursor(this.GetType(), "Resources.CursorPickHand.cur");

            // Settings changed
            MelvoTo.GetApp().CurrentModule.Settings[(int)EyeSettings.Setting.ShownConnections].SettingChanged += new EventHandler(OnSettingChanged);
            // Called directly so the display matches the current setting before any change event
            // arrives.
            UpdateConnection();

			this.mSchemasDisplayPanel.InteractiveMouseClick += new System.EventHandler(this.InteractiveMouseClick);

			// These IDs are the only ones InteractiveMouseClick switches on.
			this.mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_4");
			this.mSchemasDisplayPanel.InteractiveObjects.Add("MULTITEXT_1");
			this.mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_9");
			this.mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_10");		

			SetLanguage(System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
		}

        public void OnSettingChanged(object sender, EventArgs args)
        {
            // The sender's Id is checked, so changes to other settings are ignored even if this
            // handler is attached to them.
            if (((LVSetting)sender).Id == (int)EyeSettings.Setting.ShownConnections)
                UpdateConnection();
        }

		private void InteractiveMouseClick(object sender, System.EventArgs e)
		{
			switch (((LVInteractionEventArgs)e).ID)
			{
				case "RECTANGLE_4":
					// Navigation needs a left double-click, so a single click does nothing.
					if(((LVInteractionEventArgs)e).Button == MouseButton.Left && ((LVInteractionEventArgs)e).Event == MouseEvent.DoubleClick)
					{
						((EyeModuleForm)((LVApp)MelvoTo.GetApp()).MainForm).ShowEyeDoc();
					}
					break;
				case "MULTITEXT_1":
					if(((LVInteractionEventArgs)e).Button == MouseButton.Left && ((LVInteractionEventArgs)e).Event == MouseEvent.DoubleClick)
					{
						((EyeModuleForm)((LVApp)MelvoTo.GetApp()).MainForm).ShowRtmConnectionsDoc();
					}
					break;
                case "RECTANGLE_9":
                    // The two setting buttons react on left mouse down rather than double-click.
                    if (((LVInteractionEventArgs)e).Button == MouseButton.Left && ((LVInteractionEventArgs)e).Event == MouseEvent.Down)
                    {
                        // Only the setting is written here; UpdateConnection runs from
                        // OnSettingChanged when the setting reports the change.
                        MelvoTo.GetApp().CurrentModule.Settings[(int)EyeSettings.Setting.ShownConnections].Value = ShownConnections.Hide;
                    }
                    break;
                case "RECTANGLE_10":
                    if (((LVInteractionEventArgs)e).Button == MouseButton.Left && ((LVInteractionEventArgs)e).Event == MouseEvent.Down)
                    {
                        MelvoTo.GetApp().CurrentModule.Settings[(int)EyeSettings.Setting.ShownConnections].Value = ShownConnections.Default;
                    }
                    break;
			}	
		}

		protected override void DrawingContextMenuPop(object sender, System.EventArgs e)
		{
			base.DrawingContextMenuPop(sender, e);

			// Example: with only RECTANGLE_4 under the cursor the code becomes "Always, ViewEye";
			// with none of the two objects it becomes "Always, Default"; with both it becomes
			// "Always, ViewEye, ViewRtmConnections". A repeated ID appends its code again.
			string ToDisplay = "Always";
			bool AddDefault = true;
			for (int i = 0; i < ((LVContextMenuPopEventArgs)e).ObjectId.Length; i++)
			{
				if (((LVContextMenuPopEventArgs)e).ObjectId[i] == "RECTANGLE_4")
				{
					ToDisplay += (", ViewEye");
					AddDefault = false;
				}
					
				if (((LVContextMenuPopEventArgs)e).ObjectId[i] == "MULTITEXT_1")
				{
					ToDisplay += (", ViewRtmConnections");
					AddDefault = false;

				}
			}
			// Default items appear only when neither navigation object was hit.
			if(AddDefault)
			{
				ToDisplay += (", Default");
			}
			this.contextMenu.SetCode(ToDisplay);
		}

		protected override void MenuItemClick(object sender, System.EventArgs e)
		{ 
			// Ids match those given to the menu items through idProvider in InitializeComponent.
			switch (((LVModuleMenuEventArgs)e).Id)
			{
				case "ViewEye":
					((EyeModuleForm)((LVApp)MelvoTo.GetApp()).MainForm).ShowEyeDoc();
					break;
				case "ViewRtmConnections":
					((EyeModuleForm)((LVApp)MelvoTo.GetApp()).MainForm).ShowRtmConnectionsDoc();
					break;
				default:
					// Every other id is left to the base class.
					base.MenuItemClick(sender,e);
					break;
			}			
		}

		#endregion

		#region Code generated by the Windows Form Designer

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.languageProvider = new RaltaLia.Windows.Forms.LVLanguagePropertyProvider(this.components);
			this.modulatorMenuItem = new System.Windows.Forms.MenuItem();
			this.rtmConnectionsMenuItem = new System.Windows.Forms.MenuItem();

			// 
			// contextMenu
			// 
			this.contextMenu.MenuItems.AddRange(	new System.Windows.Forms.MenuItem[]{this.modulatorMenuItem, this.rtmConnectionsMenuItem});

			// 
			// panMenuItem
			// 
			this.languageProvider.SetTranslationID(this.panMenuItem, "LKEY2_76");

			// 
			// zoomMenuItem
			// 
			this.languageProvider.SetTranslationID(this.zoomMenuItem, "LKEY2_77");

			// 
			// zoomWindowMenuItem
			// 
			this.languageProvider.SetTranslationID(this.zoomWindowMenuItem, "LKEY2_78");

			// 
			// homeMenuItem
			// 
			this.languageProvider.SetTranslationID(this.homeMenuItem, "LKEY2_79");

			// 
			// PreviousViewMenuItem
			// 
			this.languageProvider.SetTranslationID(this.PreviousViewMenuItem, "LKEY2_80");

			// modulatorMenuItem
			// 
			this.codeProvider.SetCode(this.modulatorMenuItem, "ViewEye");
			this.idProvider.SetId(this.modulatorMenuItem, "ViewEye");
			this.modulatorMenuItem.Index = 6;
			this.modulatorMenuItem.Text = "View EYE Diagram";
			this.languageProvider.SetTranslationID(this.modulatorMenuItem, "LKEY2_74");

			// 
			// rtmConnectionsMenuItem
			// 
			this.codeProvider.SetCode(this.rtmConnectionsMenuItem, "ViewRtmConnections");
			this.idProvider.SetId(this.rtmConnectionsMenuItem, "ViewRtmConnections");
			this.rtmConnectionsMenuItem.Index = 7;
			this.rtmConnectionsMenuItem.Text = "View RTM Connections Diagram";
			this.languageProvider.SetTranslationID(this.rtmConnectionsMenuItem, "LKEY2_75");

			// 
			// EyeSystemDiagramDocument
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(1292, 1015);
			this.DockPadding.All = 2;
			this.mHelpProvider.SetHelpKeyword(this, "Html/Diagrams.htm");
			this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Name = "EyeSystemDiagramDocument";
			this.mHelpProvider.SetShowHelp(this, true);
		}
		#endregion

		#region Access methods for Language

		public System.Resources.ResourceManager GetRessMgr()
		{
			// Uses the assembly containing this code, not the calling one.
			return LVLanguage.GetTranslateResManager(System.Reflection.Assembly.GetExecutingAssembly());
		}
		#endregion
	}
}
