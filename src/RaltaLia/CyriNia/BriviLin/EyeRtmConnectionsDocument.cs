/*
 * Shows a pannable, zoomable diagram loaded from an embedded XML resource and lets clicks on two
 * of its rectangles switch the module's ShownConnections setting between Hide and Default. The
 * constructor registers the language provider, sets up the display panel, subscribes to that
 * setting's SettingChanged event and calls UpdateConnection once. The current module's settings
 * are the shared state: diagram clicks write the value, and the subscription reacts to every
 * change, including ones made from other places such as a system reset.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Resources;

using WeifenLuo.WinFormsUI.Docking;

using RaltaLia;
using RaltaLia.Localization;
using RaltaLia.Windows.GuiComponents;
using RaltaLia.Windows.Forms;
using RaltaLia.CyriNia;

namespace RaltaLia.CyriNia.BriviLin
{
	public partial class EyeRtmConnectionsDocument : DrawingCmDocument, ITranslatableContainer
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// The diagram comes from an embedded XML resource, and a ShownConnections setting toggles
		/// part of it.
		/// </summary>
		public EyeRtmConnectionsDocument()
		{
			// Required for Windows Form Designer support
			InitializeComponent();

			// Registration lets a later language switch find this document and retranslate its
			// menu items.
			LVLanguage.LanguagePropertyProviderHashtable.Add(this, languageProvider);

			mSchemasDisplayPanel = new LVInteractiveDisplayPanel(true);

			// Both resource names are assigned before InitializeControl runs.
			mXmlRessource = "RaltaLia.CyriNia.LVEye.Resources.XmlDiagrams.EyeRtmConnections.xml"; 
			mRessourcesFile = "EyeRtmConnections_res";

			// Bounds how many past views the Previous View command can step back through.
			mSchemasDisplayPanel.MaxPreviousViews = 200;

			InitializeControl();
			CreateImages();

			// Zoom Bounds
			mSchemasDisplayPanel.SetZoomBounds(0.1F, 5.0F);
			
			base.Controls.Add(this.mSchemasDisplayPanel);

			// Set Cursors
			mSchemasDisplayPanel.CursorPan			= new System.Windows.Forms.Cursor(this.GetType(), "Resources.CursorOpenedHand.cur");
			mSchemasDisplayPanel.CursorGrab			= new System.Windows.Forms.Cursor(this.GetType(), "Resources.CursorClosedHand.cur");
			mSchemasDisplayPanel.CursorZoom			= new System.Windows.Forms.Cursor(this.GetType(), "Resources.CursorZoom.cur");
			mSchemasDisplayPanel.CursorZoomWindow	= new System.Windows.Forms.Cursor(this.GetType(), "Resources.CursorZoomWindow.cur");
			mSchemasDisplayPanel.CursorPutProbe		= new System.Windows.Forms.Cursor(this.GetType(), "Resources.CursorPickHand.cur");

			// Settings Hide/Show Connections
			MelvoTo.GetApp().CurrentModule.Settings[(int)EyeSettings.Setting.ShownConnections].SettingChanged += new System.EventHandler(this.OnSettingChanged);
			// The subscription only fires on later changes, so the initial value is applied here
			// directly.
			UpdateConnection();

			mSchemasDisplayPanel.InteractiveMouseClick += new EventHandler(InteractiveMouseClick);

			// Hide/Show 
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_91"); // arrow
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_93"); // Show up

			SetLanguage(System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
		}

		// When 'Hide/Show Connections' setting has changed
		public void OnSettingChanged(object sender, EventArgs args)
		{
			LVSetting setting = (LVSetting)sender;
			// The sender is cast without a check, so this handler expects only LVSetting senders;
			// any other setting Id is ignored.
			if (setting.Id == (int)EyeSettings.Setting.ShownConnections)
			{
				UpdateConnection();
			}
		}

		private void InteractiveMouseClick(object sender, EventArgs e)
		{
			switch (((LVInteractionEventArgs)e).ID)
			{
				case "RECTANGLE_91": //arrow
				{
					// Acts only on left-button release, so a press alone or a drag start changes
					// nothing.
					if (((LVInteractionEventArgs)e).Button == MouseButton.Left
						&& ((LVInteractionEventArgs)e).Event == MouseEvent.Up)
					{
						// Nothing is redrawn here; the write comes back through SettingChanged to
						// OnSettingChanged, which calls UpdateConnection.
						MelvoTo.GetApp().CurrentModule.Settings[(int)EyeSettings.Setting.ShownConnections].Value = ShownConnections.Hide;
					}
					break;
				}
				case "RECTANGLE_93": //Show up
				{
					if (((LVInteractionEventArgs)e).Button == MouseButton.Left
						&& ((LVInteractionEventArgs)e).Event == MouseEvent.Up)
					{
						// Same left-button release rule as the arrow, but it restores the Default
						// value.
						MelvoTo.GetApp().CurrentModule.Settings[(int)EyeSettings.Setting.ShownConnections].Value = ShownConnections.Default;
					}
					break;
				}
			}
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();

			// Language 
			this.languageProvider = new RaltaLia.Windows.Forms.LVLanguagePropertyProvider(components);
			this.languageProvider.SetTranslationID(this.panMenuItem, "LKEY2_76");
			this.languageProvider.SetTranslationID(this.zoomMenuItem, "LKEY2_77");
			this.languageProvider.SetTranslationID(this.zoomWindowMenuItem, "LKEY2_78");
			this.languageProvider.SetTranslationID(this.homeMenuItem, "LKEY2_79");
			this.languageProvider.SetTranslationID(this.PreviousViewMenuItem, "LKEY2_80");

			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(1292, 1015);
			this.DockPadding.All = 2;
			this.mHelpProvider.SetHelpKeyword(this, "Html/Diagrams.htm");
			this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Name = "EyeRtmConnectionsDocument";
			this.mHelpProvider.SetShowHelp(this, true);

		}

		/// <summary>
		/// Translation keys for this document's menu items are looked up in this assembly.
		/// </summary>
		public System.Resources.ResourceManager GetRessMgr()
		{
			return RaltaLia.Localization.LVLanguage.GetTranslateResManager(System.Reflection.Assembly.GetExecutingAssembly());
		}
	}
}
