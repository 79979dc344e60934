/*
 * Shows a diagram from an embedded XML resource in an interactive display panel and ties four
 * clickable rectangles in it to module setting 9. A left mouse-down on one rectangle writes a
 * ShownConnections value into that setting. The setting's SettingChanged event then reaches
 * OnSettingChanged, which calls UpdateConnection. The constructor also calls UpdateConnection once
 * itself, so the display follows the setting's current value before any change happens.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

using RaltaLia.CyriNia;
using RaltaLia.Localization;
using RaltaLia.Util;
using RaltaLia.Windows.Forms;
using RaltaLia.Windows.GuiComponents;


namespace RaltaLia.CyriNia.DorlaNia
{
	public partial class PamConnectionsDocument : DrawingCmDocument, ITranslatableContainer
	{
		private System.ComponentModel.IContainer components;

		public PamConnectionsDocument()
		{
			// This must run first, because it creates languageProvider, which the next line
			// registers.
			InitializeComponent();
			LVLanguage.LanguagePropertyProviderHashtable.Add(this, languageProvider);
			mSchemasDisplayPanel = new LVInteractiveDisplayPanel( true );
			mXmlRessource = "RaltaLia.CyriNia.DorlaNia.Resources.XmlDiagrams.PamConnections.xml";
			mRessourcesFile = "PamConnections_res";
			mSchemasDisplayPanel.MaxPreviousViews = 200;
			InitializeControl();
			CreateImages();
			
			mSchemasDisplayPanel.SetZoomBounds(0.1f, 5.0f);
			Controls.Add(mSchemasDisplayPanel);
			mSchemasDisplayPanel.CursorPan = new Cursor(GetType(), "Resources.CursorOpenedHand.cur");
			mSchemasDisplayPanel.CursorGrab = new Cursor(GetType(), "Resources.CursorClosedHand.cur");
			mSchemasDisplayPanel.CursorZoom = new Cursor(GetType(), "Resources.CursorZoom.cur");
			mSchemasDisplayPanel.CursorZoomWindow = new Cursor(GetType(), "Resources.CursorZoomWindow.cur");
			mSchemasDisplayPanel.CursorPutProbe = new Cursor(GetType(), "Resources.CursorPickHand.cur");
			
			MelvoTo.GetApp().CurrentModule.Settings[9].SettingChanged += new EventHandler(OnSettingChanged);
			UpdateConnection();
			
			// These are the same four IDs that InteractiveMouseClick switches on.
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_89");
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_90");
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_103");
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_104");
			
			mSchemasDisplayPanel.InteractiveMouseClick += new EventHandler(InteractiveMouseClick);
			
			// Uses the current thread's UI culture name, for example "fr-FR", as the starting
			// language.
			SetLanguage(System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
		}
		
		
		/// <summary>
		/// The handler casts e to LVInteractionEventArgs on every check, so any other argument type
		/// throws InvalidCastException. Only a left-button press changes the setting: releases,
		/// other buttons and unknown IDs do nothing. The display is not redrawn here; it only
		/// updates through OnSettingChanged.
		/// </summary>
		private void InteractiveMouseClick(object sender, EventArgs e)
		{
			switch (((LVInteractionEventArgs)e).ID) 
			{
				case "RECTANGLE_89" :
					if ( (((LVInteractionEventArgs)e).Button == MouseButton.Left) && (((LVInteractionEventArgs)e).Event == MouseEvent.Down) )
					{	MelvoTo.GetApp().CurrentModule.Settings[9].Value = ShownConnections.Hide;}
					break;
				case "RECTANGLE_90" :
					if ( (((LVInteractionEventArgs)e).Button == MouseButton.Left) && (((LVInteractionEventArgs)e).Event == MouseEvent.Down) )
					{	MelvoTo.GetApp().CurrentModule.Settings[9].Value = ShownConnections.Default;}
					break;
				case "RECTANGLE_103" :
					if ( (((LVInteractionEventArgs)e).Button == MouseButton.Left) && (((LVInteractionEventArgs)e).Event == MouseEvent.Down) )
					{	MelvoTo.GetApp().CurrentModule.Settings[9].Value = ShownConnections.Pulses;}
					break;
				case "RECTANGLE_104" :
					if ( (((LVInteractionEventArgs)e).Button == MouseButton.Left) && (((LVInteractionEventArgs)e).Event == MouseEvent.Down) )
					{	MelvoTo.GetApp().CurrentModule.Settings[9].Value = ShownConnections.PreFiltering;}
					break;
			}
		}
		
		
		/// <summary>
		/// The sender must be an LVSetting. Settings with any Id other than 9 are ignored.
		/// </summary>
		public void OnSettingChanged(object sender, EventArgs args)
		{
			
			switch (((LVSetting) sender).Id)
			{
				case 9 :
					UpdateConnection();
					break;
			}
		}


		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.languageProvider = new LVLanguagePropertyProvider(this.components);
			this.languageProvider.SetTranslationID(this.panMenuItem, "LKEY2_64");
			this.languageProvider.SetTranslationID(this.zoomMenuItem, "LKEY2_65");
			this.languageProvider.SetTranslationID(this.zoomWindowMenuItem, "LKEY2_66");
			this.languageProvider.SetTranslationID(this.homeMenuItem, "LKEY2_67");
			this.languageProvider.SetTranslationID(this.PreviousViewMenuItem, "LKEY2_68");

			//
			// PamConnectionsDocument
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(1292, 1015);
			this.DockPadding.All = 2;
			this.Name = "PamConnectionsDocument";
			this.mHelpProvider.SetShowHelp(this, true);

		}


		/// <summary>
		/// Returns the translation resource manager for the assembly that holds this class.
		/// </summary>
		public System.Resources.ResourceManager GetRessMgr()
		{
			return LVLanguage.GetTranslateResManager(System.Reflection.Assembly.GetExecutingAssembly());
		}
		
		
	}
}
