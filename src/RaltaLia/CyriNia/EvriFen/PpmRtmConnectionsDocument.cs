/*
 * Shows the connection diagram and keeps its connection view in step with the module's
 * ShownConnections setting. The constructor sets up the display panel, cursors and translation,
 * subscribes to that setting and calls UpdateConnection once. A left press on RECTANGLE_90 or
 * RECTANGLE_91 writes a new value to the setting. The setting's SettingChanged event then reaches
 * OnSettingChanged, which calls UpdateConnection again, so a click never redraws directly.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RaltaLia.Drawing;
using RaltaLia.Localization;
using RaltaLia.Windows.Forms;
using RaltaLia.Windows.GuiComponents;
using System.Resources;
using System.Threading;

namespace RaltaLia.CyriNia.EvriFen
{
	public partial class PpmRtmConnectionsDocument : RaltaLia.CyriNia.DrawingCmDocument, ITranslatableContainer
	{
		/// <summary>
		/// Owns the languageProvider created in InitializeComponent.
		/// </summary>
		private System.ComponentModel.IContainer components;

		#region Constructors
		/// <summary>
		/// Connection diagram document. Clicking RECTANGLE_90 or RECTANGLE_91 switches the
		/// ShownConnections setting, and the drawing follows that setting.
		/// </summary>
		public PpmRtmConnectionsDocument()
		{
			//
			// Required for Windows Form Designer support
			//
			this.InitializeComponent();

			// Registers with the language system before SetLanguage runs at the end of the
			// constructor.
			LVLanguage.LanguagePropertyProviderHashtable.Add(this, languageProvider);

			// The panel and the diagram resource names are assigned before InitializeControl runs.
			this.mSchemasDisplayPanel = new LVInteractiveDisplayPanel( true );
			this.mXmlRessource = "RaltaLia.CyriNia.EvriFen.Resources.XmlDiagrams.PpmRtmConnections.xml";
			this.mRessourcesFile = "PpmRtmConnections_res";
			this.mSchemasDisplayPanel.MaxPreviousViews = 200;
			InitializeControl();
			CreateImages();
			
			// Zoom is kept between 0.1x and 5x.
			this.mSchemasDisplayPanel.SetZoomBounds(0.1f, 5);
			this.Controls.Add( this.mSchemasDisplayPanel );

			this.mSchemasDisplayPanel.CursorPan = new Cursor(this.GetType(), "Resources.CursorOpenedHand.cur");
			this.mSchemasDisplayPanel.CursorGrab = new Cursor(this.GetType(), "Resources.CursorClosedHand.cur");
			this.mSchemasDisplayPanel.CursorZoom = new Cursor(this.GetType(), "Resources.CursorZoom.cur");
			this.mSchemasDisplayPanel.CursorZoomWindow = new Cursor(this.GetType(), "Resources.CursorZoomWindow.cur");
			this.mSchemasDisplayPanel.CursorPutProbe = new Cursor(this.GetType(), "Resources.CursorPickHand.cur");

			// Only ShownConnections is subscribed here, so this document's OnSettingChanged
			// receives no other setting from this line.
			MelvoTo.GetApp().CurrentModule.Settings[ ( int ) PpmSettings.Setting.ShownConnections ].SettingChanged += new EventHandler( OnSettingChanged );
			// Applies the current setting once at startup. After that, OnSettingChanged keeps the
			// drawing up to date.
			this.UpdateConnection();

			// Only ids in this list raise InteractiveMouseClick, so the switch there needs no
			// other cases.
			this.mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_90");
			this.mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_91");

			this.mSchemasDisplayPanel.InteractiveMouseClick += new EventHandler( this.InteractiveMouseClick );

			this.SetLanguage( Thread.CurrentThread.CurrentUICulture.Name );
		}
		#endregion Constructors

		private void InteractiveMouseClick( object sender, EventArgs e )
		{
			string id = (( LVInteractionEventArgs ) e ).ID;

			switch( id )
			{
				// RECTANGLE_90 hides the connections and RECTANGLE_91 restores the default view.
				// Only a left-button press counts.
				case "RECTANGLE_90":
					if ( ( ( LVInteractionEventArgs ) e ).Button == MouseButton.Left && ( ( LVInteractionEventArgs ) e ).Event == MouseEvent.Down )
					{
						// If PpmSettings.Write receives this setting, it has no case for
						// ShownConnections, so it takes the default branch and sends nothing to
						// the unit.
						MelvoTo.GetApp().CurrentModule.Settings[ ( int ) PpmSettings.Setting.ShownConnections ].Value = ShownConnections.Hide;
					}
					break;
				case "RECTANGLE_91":
					if ( ( ( LVInteractionEventArgs ) e ).Button == MouseButton.Left && ( ( LVInteractionEventArgs ) e ).Event == MouseEvent.Down )
					{
						MelvoTo.GetApp().CurrentModule.Settings[ ( int ) PpmSettings.Setting.ShownConnections ].Value = ShownConnections.Default;
					}
					break;
			}
		}

		/// <summary>
		/// Redraws only for ShownConnections. Any other setting that reaches this handler is
		/// ignored.
		/// </summary>
		public void OnSettingChanged( object sender, EventArgs args )
		{
			// Assumes the sender is an LVSetting; any other sender would fail the cast.
			switch( ( ( LVSetting ) sender ).Id )
			{
				case ( int ) PpmSettings.Setting.ShownConnections :
					this.UpdateConnection();
					break;
			}
		}

		/// <summary>
		/// Translation ids are given to the five view menu items only; this document adds no menu
		/// items of its own.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.languageProvider = new LVLanguagePropertyProvider( this.components );
			this.languageProvider.SetTranslationID( this.panMenuItem, "LKEY2_80" );
			this.languageProvider.SetTranslationID( this.zoomMenuItem, "LKEY2_81" );
			this.languageProvider.SetTranslationID( this.zoomWindowMenuItem, "LKEY2_82" );
			this.languageProvider.SetTranslationID( this.homeMenuItem, "LKEY2_83" );
			this.languageProvider.SetTranslationID( this.PreviousViewMenuItem, "LKEY2_84" );
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(1292, 1015);
			this.DockPadding.All = 2;
			this.Name = "PpmRtmConnectionsDocument";
			this.mHelpProvider.SetShowHelp(this, true);
		}

		#region Resources management functions
		/// <summary>
		/// Returns the translation resources of the executing assembly, the same lookup the
		/// receiver document uses.
		/// </summary>
		public ResourceManager GetRessMgr()
		{
			return LVLanguage.GetTranslateResManager(System.Reflection.Assembly.GetExecutingAssembly());
		}
		#endregion
	}
}
