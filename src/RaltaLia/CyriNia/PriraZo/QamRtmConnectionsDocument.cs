/*
 * Shows the connections diagram in an interactive display panel, loaded from an embedded XML
 * resource, with zoom limits and hand cursors. It listens to module setting index 8. Left-clicking
 * one of two marked rectangles writes Hide or Default into that setting. When the setting raises
 * SettingChanged, OnSettingChanged calls UpdateConnection to redraw, and the constructor also
 * calls UpdateConnection once so the diagram matches the value at startup.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Resources;
using RaltaLia;
using RaltaLia.CyriNia;
using System.Reflection;
using RaltaLia.Windows.GuiComponents;
using RaltaLia.Localization;

namespace RaltaLia.CyriNia.PriraZo
{
	public partial class QamRtmConnectionsDocument : DrawingCmDocument, ITranslatableContainer
	{
		private System.ComponentModel.IContainer components;

		public QamRtmConnectionsDocument()
		{
			InitializeComponent();
			LVLanguage.LanguagePropertyProviderHashtable.Add(this, languageProvider);

			mSchemasDisplayPanel = new LVInteractiveDisplayPanel(true);

			
			// These resource names are set before InitializeControl and CreateImages run.
			mXmlRessource = "RaltaLia.CyriNia.PriraZo.Resources.XmlDiagrams.QamRtmConnections.xml";
			mRessourcesFile = "QamRtmConnections_res";
			// Keeps up to 200 earlier views.
			mSchemasDisplayPanel.MaxPreviousViews = 200;
	
			this.InitializeControl();
		
			this.CreateImages();
			// Zoom is limited to between 10% and 500%.
			mSchemasDisplayPanel.SetZoomBounds(0.1f,5f);

			

			this.Controls.Add(mSchemasDisplayPanel);

			// Cursor(Type, string) loads each cursor as a manifest resource scoped to this type's
			// namespace.
			mSchemasDisplayPanel.CursorPan       = new Cursor(this.GetType(),"Resources.CursorOpenedHand.cur");
			mSchemasDisplayPanel.CursorGrab      = new Cursor(this.GetType(),"Resources.CursorClosedHand.cur");
			mSchemasDisplayPanel.CursorZoom      = new Cursor(this.GetType(),"Resources.CursorZoom.cur");
			mSchemasDisplayPanel.CursorZoomWindow = new Cursor(this.GetType(),"Resources.CursorZoomWindow.cur");
			mSchemasDisplayPanel.CursorPutProbe  = new Cursor(this.GetType(),"Resources.CursorPickHand.cur");

			// Subscribe to LVCommonSettings[ShowConnections] SettingChanged Event
			LVModule qamModule = MelvoTo.GetApp().CurrentModule;
			// The handler itself also filters on Id 8.
			qamModule.Settings[8].SettingChanged += new EventHandler(OnSettingChanged);


			// Draws the connections once for the setting's current value, before any change event
			// arrives.
			this.UpdateConnection();

			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_91");
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_93");
			mSchemasDisplayPanel.InteractiveMouseClick +=new EventHandler(InteractiveMouseClick);
			this.SetLanguage(Thread.CurrentThread.CurrentUICulture.Name);
		}

		/// <summary>
		/// Only a left-button Click on one of the two registered rectangles changes the setting;
		/// other buttons, other events and other ids do nothing.
		/// </summary>
		private void InteractiveMouseClick(object sender, EventArgs e)
		{
			string id		= ((LVInteractionEventArgs)e).ID;
			
			switch(id)
			{   
				case "RECTANGLE_91":
					if (((LVInteractionEventArgs)e).Button == MouseButton.Left)
					{
						if (((LVInteractionEventArgs)e).Event == MouseEvent.Click)
							MelvoTo.GetApp().CurrentModule.Settings[8].Value = ShownConnections.Hide;
					}
					break;

				case "RECTANGLE_93":
					if (((LVInteractionEventArgs)e).Button == MouseButton.Left)
					{
						if (((LVInteractionEventArgs)e).Event == MouseEvent.Click)
							MelvoTo.GetApp().CurrentModule.Settings[8].Value = ShownConnections.Default;
					}
					break;

			}
		}

		/// <summary>
		/// Event handler for Setting's SettingChanged event.
		/// </summary>
		public void OnSettingChanged(object sender, EventArgs args)
		{
			// Ignores every setting other than index 8.
			if(((LVSetting)sender).Id == 8)
			{
				this.UpdateConnection();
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
			this.languageProvider.SetTranslationID(this.panMenuItem, "LKEY2_72");
			this.languageProvider.SetTranslationID(this.zoomMenuItem, "LKEY2_73");
			this.languageProvider.SetTranslationID(this.zoomWindowMenuItem, "LKEY2_74");
			this.languageProvider.SetTranslationID(this.homeMenuItem, "LKEY2_75");
			this.languageProvider.SetTranslationID(this.PreviousViewMenuItem, "LKEY2_76");
			// 
			// QamRtmConnectionsDocument
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(1292, 1015);
			this.DockPadding.All = 2;
			this.Name = "QamRtmConnectionsDocument";
			this.mHelpProvider.SetShowHelp(this, true);
		}
		#endregion

		/// <summary>
		/// Returns this assembly's translation resources, used for the document's own strings.
		/// </summary>
		public ResourceManager GetRessMgr()
		{
			return LVLanguage.GetTranslateResManager(Assembly.GetExecutingAssembly());
		}
	}

}
