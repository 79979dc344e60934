/*
 * Shows the PAM general schema diagram, loaded from an embedded XML resource, in a zoomable
 * interactive panel, and turns clicks on some shapes into navigation or a change of module setting
 * 0x9. The constructor builds the panel, declares the context-menu codes, cursors and clickable
 * shape IDs, and subscribes to setting 0x9. Context-menu items and shape clicks open the same
 * three documents through the main form. Shapes that write setting 0x9 lead back to
 * UpdateConnection through OnSettingChanged.
 */
#region DOTNET
using System;
using System.Drawing;
using System.ComponentModel;
#endregion
#region WINDOWS
using System.Windows.Forms;
#endregion
#region LV
using RaltaLia;
using RaltaLia.Windows.Forms;
using RaltaLia.Localization;
using RaltaLia.Windows.GuiComponents;
#endregion

namespace RaltaLia.CyriNia.DorlaNia
{
	/// <summary>
	/// General schemas document for the PAM.
	/// </summary>
	public partial class PamGeneralDocument : RaltaLia.CyriNia.DrawingCmDocument, ITranslatableContainer
	{
		#region Attributes
		/// <summary>
		/// Created in InitializeComponent and appended to the inherited context menu; their codes
		/// match those DrawingContextMenuPop adds.
		/// </summary>
		private MenuItem generatorMenuItem;
		private MenuItem receiverMenuItem;
		private MenuItem rtmConnectionsMenuItem;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		#endregion

		#region Constructor
		public PamGeneralDocument()
		{
			this.InitializeComponent();
			// Registers this document's language provider in the shared table, keyed by this
			// document, before SetLanguage runs at the end of the constructor.
			LVLanguage.LanguagePropertyProviderHashtable.Add(this, this.languageProvider);
			mSchemasDisplayPanel = new LVInteractiveDisplayPanel( true );
			mXmlRessource = "RaltaLia.CyriNia.DorlaNia.Resources.XmlDiagrams.PamGeneral.xml";
			mRessourcesFile = "PamGeneral_res";
			mSchemasDisplayPanel.MaxPreviousViews = 200;

			// The string DrawingContextMenuPop passes to SetCode is built only from these names.
			this.contextMenu.Codes = new string[] {
				"None", 
				"Always", 
				"Default", 
				"ViewGenerator", 
				"ViewReceiver", 
				"ViewRtmConnections"};

			this.InitializeControl();
			mSchemasDisplayPanel.SetZoomBounds( 0.1f, 5f );

			this.Controls.Add( mSchemasDisplayPanel );

			this.GetType().Assembly.GetManifestResourceNames();

			// Cursor(Type, string) reads a manifest resource whose name is prefixed by this type's
			// namespace, so these files must stay embedded under that namespace.
			this.mSchemasDisplayPanel.CursorPan = 
				new Cursor(this.GetType(),"Resources.CursorOpenedHand.cur");
			this.mSchemasDisplayPanel.CursorGrab = 
				new Cursor(this.GetType(),"Resources.CursorClosedHand.cur");
			this.mSchemasDisplayPanel.CursorZoom = 
				new Cursor(this.GetType(),"Resources.CursorZoom.cur");
			this.mSchemasDisplayPanel.CursorZoomWindow = 
				new Cursor(this.GetType(),"Resources.CursorZoomWindow.cur");
			this.mSchemasDisplayPanel.CursorPutProbe = 
				new Cursor(this.GetType(),"Resources.CursorPickHand.cur");
			
			// The event reports only later changes, so UpdateConnection is called once here to
			// apply the setting's current value.
			MelvoTo.GetApp().CurrentModule.Settings[0x9].SettingChanged += new EventHandler(this.OnSettingChanged);
			this.UpdateConnection();

			this.mSchemasDisplayPanel.InteractiveMouseClick += new EventHandler(this.InteractiveMouseClick);

			// Each ID listed here has a matching case in InteractiveMouseClick.
			this.mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_4");
			this.mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_8");
			this.mSchemasDisplayPanel.InteractiveObjects.Add("MULTITEXT_1");
			this.mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_9");
			this.mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_10");
			this.mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_13");
			this.mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_14");

			SetLanguage(System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
		}
		#endregion

		#region Methods
		public void OnSettingChanged(object sender,EventArgs args)
		{
			// Acts only when the setting that changed is 0x9.
			if ((sender as LVSetting).Id == 0x9)
			{
				this.UpdateConnection();
			}
		}

		protected override void DrawingContextMenuPop(object sender, EventArgs e)
		{
			base.DrawingContextMenuPop (sender, e);
			// The code always starts with "Always". For example, a right-click over RECTANGLE_4
			// gives "Always, ViewGenerator", and a click over none of the three shapes gives
			// "Always, Default". An ID that appears twice in ObjectId appends its code twice.
			string code = "Always";
			bool _default = true;

			for (int i = 0; i < (e as LVContextMenuPopEventArgs).ObjectId.Length; i++)
			{
				if ((e as LVContextMenuPopEventArgs).ObjectId[i] == "RECTANGLE_4") {
					code += ", ViewGenerator"; _default = false;
				}
				if ((e as LVContextMenuPopEventArgs).ObjectId[i] == "RECTANGLE_8") {
					code += ", ViewReceiver"; _default = false;
				}
				if ((e as LVContextMenuPopEventArgs).ObjectId[i] == "MULTITEXT_1") {
					code += ", ViewRtmConnections"; _default = false;
				}
			}
			if (_default) {
				code += ", Default";
			}
			
			this.contextMenu.SetCode(code);
		}

		protected override void MenuItemClick(object sender, EventArgs e)
		{
			// Ids not handled here fall through to the base class, so the inherited pan, zoom and
			// view items keep working.
			switch((e as LVModuleMenuEventArgs).Id) 
			{
				case "ViewGenerator": 
				{
					((PamModuleForm)((LVApp)MelvoTo.GetApp()).MainForm).ShowGeneratorDoc();
					break;
				}
				case "ViewReceiver": 
				{
					((PamModuleForm)((LVApp)MelvoTo.GetApp()).MainForm).ShowReceiverDoc();
					break;
				}
				case "ViewRtmConnections": 
				{
					((PamModuleForm)((LVApp)MelvoTo.GetApp()).MainForm).ShowConnectionsDoc();
					break;
				}
				default :
				{
					base.MenuItemClick(sender, e);
					break;
				}
			}
		}

		private void InteractiveMouseClick(object sender, EventArgs e)
		{
			// Only the left button counts. Navigation shapes act on mouse down, and the four
			// setting shapes act on mouse up. Other buttons, other events and unlisted IDs do
			// nothing. Each setting shape writes one ShownConnections value to setting 0x9, which
			// OnSettingChanged listens to.
			switch((e as LVInteractionEventArgs).ID) 
			{
				case "RECTANGLE_4":
				{
					if ((e as LVInteractionEventArgs).Button == MouseButton.Left && 
						(e as LVInteractionEventArgs).Event == MouseEvent.Down)
						((PamModuleForm)((LVApp)MelvoTo.GetApp()).MainForm).ShowGeneratorDoc();
					break;
				}
				case "RECTANGLE_8":
				{
					if ((e as LVInteractionEventArgs).Button == MouseButton.Left && 
						(e as LVInteractionEventArgs).Event == MouseEvent.Down)
						((PamModuleForm)((LVApp)MelvoTo.GetApp()).MainForm).ShowReceiverDoc();
					break;
				}
				case "MULTITEXT_1":
				{
					if ((e as LVInteractionEventArgs).Button == MouseButton.Left && 
						(e as LVInteractionEventArgs).Event == MouseEvent.Down)
						((PamModuleForm)((LVApp)MelvoTo.GetApp()).MainForm).ShowConnectionsDoc();
					break;
				}
				case "RECTANGLE_9":
				{
					if ((e as LVInteractionEventArgs).Button == MouseButton.Left && 
						(e as LVInteractionEventArgs).Event == MouseEvent.Up)
						MelvoTo.GetApp().CurrentModule.Settings[0x9].Value = 
							ShownConnections.Hide;
					break;
				}
				case "RECTANGLE_10":
				{
					if ((e as LVInteractionEventArgs).Button == MouseButton.Left && 
						(e as LVInteractionEventArgs).Event == MouseEvent.Up)
						MelvoTo.GetApp().CurrentModule.Settings[0x9].Value = 
							ShownConnections.Default;
					break;
				}
				case "RECTANGLE_13":
				{
					if ((e as LVInteractionEventArgs).Button == MouseButton.Left && 
						(e as LVInteractionEventArgs).Event == MouseEvent.Up)
						MelvoTo.GetApp().CurrentModule.Settings[0x9].Value = 
							ShownConnections.Pulses;
					break;
				}
				case "RECTANGLE_14":
				{
					if ((e as LVInteractionEventArgs).Button == MouseButton.Left && 
						(e as LVInteractionEventArgs).Event == MouseEvent.Up)
						MelvoTo.GetApp().CurrentModule.Settings[0x9].Value = 
							ShownConnections.PreFiltering;
					break;
				}
			}
		}
		#endregion

		#region Generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.languageProvider = 
				new LVLanguagePropertyProvider(this.components);
			this.generatorMenuItem = new System.Windows.Forms.MenuItem();
			this.receiverMenuItem = new System.Windows.Forms.MenuItem();
			this.rtmConnectionsMenuItem = new System.Windows.Forms.MenuItem();
			this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] 
			{
				this.generatorMenuItem,
				this.receiverMenuItem,
				this.rtmConnectionsMenuItem
			});
			// 
			// languageProvider
			// 
			this.languageProvider.SetTranslationID(this.panMenuItem, "LKEY2_64");
			this.languageProvider.SetTranslationID(this.zoomMenuItem, "LKEY2_65");
			this.languageProvider.SetTranslationID(this.zoomWindowMenuItem, 
				"LKEY2_66");
			this.languageProvider.SetTranslationID(this.homeMenuItem, "LKEY2_67");
			this.languageProvider.SetTranslationID(this.PreviousViewMenuItem, 
				"LKEY2_68");
			// 
			// generatorMenuItem
			// 
			codeProvider.SetCode(this.generatorMenuItem, "ViewGenerator");
			idProvider.SetId(this.generatorMenuItem, "ViewGenerator");
			this.generatorMenuItem.Index = 6;
			this.generatorMenuItem.Text = "View PAM Generator Diagram";
			this.languageProvider.SetTranslationID(this.generatorMenuItem, "LKEY2_61");
			// 
			// receiverMenuItem
			// 
			codeProvider.SetCode(this.receiverMenuItem, "ViewReceiver");
			idProvider.SetId(this.receiverMenuItem, "ViewReceiver");
			this.receiverMenuItem.Index = 7;
			this.receiverMenuItem.Text = "View PAM Receiver Diagram";
			this.languageProvider.SetTranslationID(this.receiverMenuItem, "LKEY2_62");
			// 
			// rtmConnectionsMenuItem
			// 
			codeProvider.SetCode(this.rtmConnectionsMenuItem, "ViewRtmConnections");
			idProvider.SetId(this.rtmConnectionsMenuItem, "ViewRtmConnections");
			this.rtmConnectionsMenuItem.Index = 8;
			this.rtmConnectionsMenuItem.Text = "View RTM Connections Diagram";
			this.languageProvider.SetTranslationID(this.rtmConnectionsMenuItem, "LKEY2_63");
			// 
			// PamGeneralDocument
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(1292, 1015);
			this.DockPadding.All = 2;
			this.Name = "PamGeneralDocument";
			this.mHelpProvider.SetShowHelp(this, true);
		}
		#endregion

		#region ITranslatableContainer implementation
		/// <summary>
		/// returns the translations of this element.
		/// </summary>
		public System.Resources.ResourceManager GetRessMgr()
		{
			// Translations come from the assembly that contains this class.
			return 
				LVLanguage.GetTranslateResManager(System.Reflection.Assembly.GetExecutingAssembly());
		}
		#endregion
	}
}
