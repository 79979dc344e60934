/*
 * Shows an interactive connections diagram whose drawn connections follow setting 16 of the
 * current module. Two clickable rectangles write fixed values, Hide or Default, into that setting.
 * The setting's change event then calls OnSettingChanged, which runs UpdateConnection, so a click
 * redraws only by way of the setting. The constructor wires this loop, loads the diagram resource
 * and sets up the pan, zoom and probe cursors.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Threading;

using System.Windows.Forms;
using RaltaLia;
using RaltaLia.Drawing;
using RaltaLia.CyriNia;
using RaltaLia.Localization;
using RaltaLia.Util;
using RaltaLia.Windows.Forms;
using RaltaLia.Windows.GuiComponents;

#endregion

namespace RaltaLia.CyriNia.BelraVio
{
	public partial class DpcmRtmConnectionsDocument : DrawingCmDocument, ITranslatableContainer
	{				
		private System.ComponentModel.IContainer components;
		


		public DpcmRtmConnectionsDocument() : base()
		{
			// On initialise les différents composants
			InitializeComponent();	
			// This must follow InitializeComponent, which creates languageProvider, and come
			// before SetLanguage at the end of the constructor.
			LVLanguage.LanguagePropertyProviderHashtable.Add(this, languageProvider);

			// CREATION DES RESSOURCES GRAPHIQUES
		    //-----------------------------------
			mSchemasDisplayPanel = new LVInteractiveDisplayPanel(true);
			mXmlRessource="RaltaLia.CyriNia.BelraVio.Resources.XmlDiagrams.DpcmRtmConnections.xml";
			mRessourcesFile="DpcmRtmConnections_res";
			// The diagram resource and resource file names are set first so they are in place when
			// InitializeControl runs.
			mSchemasDisplayPanel.MaxPreviousViews=200;
			
			InitializeControl();

			CreateImages();

			mSchemasDisplayPanel.SetZoomBounds(0.1f, 5.0f);

			this.Controls.Add(this.mSchemasDisplayPanel);	

			mSchemasDisplayPanel.CursorPan = new Cursor(this.GetType(), "Resources.CursorOpenedHand.cur");
			mSchemasDisplayPanel.CursorGrab = new Cursor(this.GetType(), "Resources.CursorClosedHand.cur");
			mSchemasDisplayPanel.CursorZoom = new Cursor(this.GetType(), "Resources.CursorZoom.cur");
			mSchemasDisplayPanel.CursorZoomWindow = new Cursor(this.GetType(), "Resources.CursorZoomWindow.cur");
			mSchemasDisplayPanel.CursorPutProbe = new Cursor(this.GetType(), "Resources.CursorPickHand.cur");

			// The setting is looked up through the current module at each use rather than cached,
			// so the handler and the clicks act on the live setting 16.
			MelvoTo.GetApp().CurrentModule.Settings[16].SettingChanged += new EventHandler(OnSettingChanged);			

			// Draws the connections for the current setting once at startup; later changes arrive
			// through OnSettingChanged.
			UpdateConnection();

			// Only these two rectangles raise InteractiveMouseClick, and a name added here needs
			// its own case in the click handler.
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_89");
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_90");

			mSchemasDisplayPanel.InteractiveMouseClick += new EventHandler(InteractiveMouseClick);

			SetLanguage(System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
		}




		private void InteractiveMouseClick(object sender, EventArgs e)
		{
			switch( ( ( LVInteractionEventArgs ) e ).ID )
			{
				// Each button sets a fixed value instead of toggling, so clicking the same one
				// again changes nothing.
				case "RECTANGLE_89":
					// Only a left-button click changes the setting, and any other button or mouse
					// event on the rectangle is ignored.
					if ( ( ( LVInteractionEventArgs ) e ).Button == MouseButton.Left && ( ( LVInteractionEventArgs ) e ).Event == MouseEvent.Click )
					{
						MelvoTo.GetApp().CurrentModule.Settings[16].Value = ShownConnections.Hide;						
					}
					break;	

				case "RECTANGLE_90":
					if ( ( ( LVInteractionEventArgs ) e ).Button == MouseButton.Left && ( ( LVInteractionEventArgs ) e ).Event == MouseEvent.Click )
					{
						MelvoTo.GetApp().CurrentModule.Settings[16].Value = ShownConnections.Default;						
					}
					break;	
			}
		}


		public void OnSettingChanged(object sender, EventArgs args)
		{
			int numSetting = ((LVSetting) sender).Id;

			switch(numSetting)
			{
				// Only setting 16 is subscribed, but the Id is checked anyway in case this handler
				// is attached to other settings.
				case 16:
					UpdateConnection();
					break;
			}				
		}
    

		#region Language Methods

		/// <summary>
		/// Gives the inherited view menu items their translation keys, and adds no context menu
		/// items of its own.
		/// </summary>
		private void InitializeComponent()
		{
			//
			// Contextmenu.
			//
			this.components = new System.ComponentModel.Container();
			languageProvider = new LVLanguagePropertyProvider( components );		

			//
			// Language Provider.
			//
			languageProvider.SetTranslationID(panMenuItem, "LKEY2_135");
			languageProvider.SetTranslationID(zoomMenuItem, "LKEY2_136");
			languageProvider.SetTranslationID(zoomWindowMenuItem, "LKEY2_137");
			languageProvider.SetTranslationID(homeMenuItem, "LKEY2_138");
			languageProvider.SetTranslationID(PreviousViewMenuItem, "LKEY2_139");
			// 
			// DpcmRtmConnectionsDocument
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(1292, 1015);
			this.DockPadding.All = 2;
						this.mHelpProvider.SetHelpKeyword(this, "Html/Diagrams.htm");
			this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Name = "DpcmRtmConnectionsDocument";
						this.mHelpProvider.SetShowHelp(this, true);
		}
		

		public ResourceManager GetRessMgr()
		{
			return LVLanguage.GetTranslateResManager(System.Reflection.Assembly.GetExecutingAssembly());
		}
		#endregion			
	}
}
