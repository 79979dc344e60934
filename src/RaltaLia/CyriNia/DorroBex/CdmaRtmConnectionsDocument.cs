/*
 * Draws a connections diagram whose visible links follow the ShownConnections module setting.
 * Clicking one rectangle sets that setting to Hide, clicking the other sets it to Default. Neither
 * click draws anything itself: the write raises SettingChanged, and OnSettingChanged calls
 * UpdateConnection to apply the new value. The constructor places two image rectangles before
 * CreateImages and applies the current value once.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

using RaltaLia.Acq;
using RaltaLia.CyriNia;
using RaltaLia.Windows.Forms;
using RaltaLia.Localization;
using RaltaLia.Windows;
using RaltaLia.Windows.GuiComponents;

namespace RaltaLia.CyriNia.DorroBex
{
	public partial class CdmaRtmConnectionsDocument : RaltaLia.CyriNia.DrawingCmDocument, ITranslatableContainer
	{
		/// <summary>
		/// Owns the language provider created in InitializeComponent.
		/// </summary>
		private System.ComponentModel.IContainer components;

		//Constructor
		public CdmaRtmConnectionsDocument() : base()
		{		
			// Runs first because languageProvider, registered on the next line, is created here.
			InitializeComponent();

			RaltaLia.Localization.LVLanguage.LanguagePropertyProviderHashtable.Add(this,languageProvider);
			mSchemasDisplayPanel = new LVInteractiveDisplayPanel(true);
			mXmlRessource = "RaltaLia.CyriNia.DorroBex.Resources.XmlDiagrams.CdmaRtmConnections.xml";
			mRessourcesFile  = "CdmaRtmConnections_res";
			mSchemasDisplayPanel.MaxPreviousViews = 200;
			this.InitializeControl();

			// Both image rectangles are positioned in diagram units, with sizes from
			// DrawingCmDocument's static sizes, and are assigned before CreateImages is called.
			pcRectangle = new RectangleF(new PointF(6f, -8f),
				RaltaLia.CyriNia.DrawingCmDocument.pcImageSize);

			zalleviaLogo9408 = new RectangleF(new PointF(11.70082f, -6.59702f), 
				RaltaLia.CyriNia.DrawingCmDocument.zalleviaLogoSize);

			CreateImages();
			mSchemasDisplayPanel.SetZoomBounds(0.1f, 5f);	
			Controls.Add(mSchemasDisplayPanel);
			mSchemasDisplayPanel.CursorPan = new Cursor(GetType(),
				"Resources.CursorOpenedHand.cur");
			mSchemasDisplayPanel.CursorGrab = new Cursor(GetType(),
				"Resources.CursorClosedHand.cur");
			mSchemasDisplayPanel.CursorZoom = new Cursor(GetType(),
				"Resources.CursorZoom.cur");
			mSchemasDisplayPanel.CursorZoomWindow = new Cursor(GetType(),
				"Resources.CursorZoomWindow.cur");
			mSchemasDisplayPanel.CursorPutProbe = new Cursor(GetType(),
				"Resources.CursorPickHand.cur");

			MelvoTo.GetApp().CurrentModule.Settings[(int) CdmaSettings.Setting.ShownConnections].SettingChanged += new EventHandler(OnSettingChanged);

			// Applies the current ShownConnections value once, because the handler fires only on
			// later changes.
			UpdateConnection();

			mSchemasDisplayPanel.InteractiveMouseClick += new EventHandler(InteractiveMouseClick);

			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_89");
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_90");
            this.SetLanguage(Thread.CurrentThread.CurrentUICulture.Name);
		}

		/// <summary>
		/// Only ShownConnections is subscribed, but the id is still checked so that a shared
		/// handler stays correct.
		/// </summary>
		public void OnSettingChanged(object sender, EventArgs args)
		{
			if (((LVSetting)sender).Id == (int) CdmaSettings.Setting.ShownConnections)
			{
				UpdateConnection();
			}
		}

		#region Implementation
		/// <summary>
		/// Acts only on a left-button press. Each rectangle sets one fixed value, so clicking the
		/// same one twice writes the same value again instead of toggling.
		/// </summary>
		private void InteractiveMouseClick(object sender, System.EventArgs e)
		{
			string id = ((RaltaLia.Windows.GuiComponents.LVInteractionEventArgs) e).ID;

		switch (id)
		{
			case "RECTANGLE_89":

				if (((RaltaLia.Windows.GuiComponents.LVInteractionEventArgs) e).Button == MouseButton.Left &&
					((RaltaLia.Windows.GuiComponents.LVInteractionEventArgs) e).Event == MouseEvent.Down)
				{
					RaltaLia.CyriNia.MelvoTo.GetApp().CurrentModule.Settings[(int) RaltaLia.CyriNia.DorroBex.CdmaSettings.Setting.ShownConnections].Value = RaltaLia.CyriNia.DorroBex.ShownConnections.Hide;
				}
				break;

			case "RECTANGLE_90":

				if (((RaltaLia.Windows.GuiComponents.LVInteractionEventArgs) e).Button == MouseButton.Left &&
					((RaltaLia.Windows.GuiComponents.LVInteractionEventArgs) e).Event == MouseEvent.Down)
				{
					RaltaLia.CyriNia.MelvoTo.GetApp().CurrentModule.Settings[(int) RaltaLia.CyriNia.DorroBex.CdmaSettings.Setting.ShownConnections].Value = ShownConnections.Default;
				}
				break;
		}
		}
		#endregion
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.languageProvider = new RaltaLia.Windows.Forms.LVLanguagePropertyProvider(this.components);
			this.languageProvider.SetTranslationID(this.panMenuItem, "LKEY2_139");
			this.languageProvider.SetTranslationID(this.zoomMenuItem, "LKEY2_140");
			this.languageProvider.SetTranslationID(this.zoomWindowMenuItem, "LKEY2_141");
			this.languageProvider.SetTranslationID(this.homeMenuItem, "LKEY2_142");
			this.languageProvider.SetTranslationID(this.PreviousViewMenuItem, "LKEY2_143");
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(1292, 1015);
			this.DockPadding.All = 2;
			this.mHelpProvider.SetHelpKeyword(this, "Html/Diagrams.htm");
			this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Name = "CdmaRtmConnectionsDocument";
			this.mHelpProvider.SetShowHelp(this, true);

		}

		// Called by the localization framework to get the ressource manager
		// to use with this instance.
		public System.Resources.ResourceManager GetRessMgr()
		{
			// Returns the translation resource manager of this assembly for the localization
			// framework.
			return (RaltaLia.Localization.LVLanguage.GetTranslateResManager(System.Reflection.Assembly.GetExecutingAssembly()));
		}

		#endregion
	}
}
