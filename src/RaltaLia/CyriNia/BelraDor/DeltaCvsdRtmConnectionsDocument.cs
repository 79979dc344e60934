namespace RaltaLia.CyriNia.BelraDor 
{ 
	using System;
	using System.ComponentModel;
	using RaltaLia;
	using RaltaLia.Windows.Forms;
	using RaltaLia.Drawing;
	using RaltaLia.Windows.GuiComponents;
	using RaltaLia.Localization;

	/// <summary>
	/// Affiche les raccordements du dispositif enfichables RTM DeltaCvsd.
	/// </summary>
	public partial class DeltaCvsdRtmConnectionsDocument : RaltaLia.CyriNia.DrawingCmDocument, ITranslatableContainer
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Constructor for the document.
		/// </summary>
		public DeltaCvsdRtmConnectionsDocument() 
		{
			// Required for MS designer support
			InitializeComponent();

			// Required to add the control to the localization process.
			// If the document is not a control you will have to add it manually.
			LVLanguage.LanguagePropertyProviderHashtable.Add(this, languageProvider);
		
			// Settup document.
			mSchemasDisplayPanel = new LVInteractiveDisplayPanel(true);
			// Diagram layout and its text resources are loaded from these embedded names, so
			// renaming either resource requires changing these strings.
			mXmlRessource	= "RaltaLia.CyriNia.BelraDor.Resources.XmlDiagrams.DeltaCvsdRtmConnections.xml";
			mRessourcesFile	= "DeltaCvsdRtmConnections_res";

			// Add Common constructor settings here...
			mSchemasDisplayPanel.MaxPreviousViews		= 200;	
		

			// Runs after the panel and resource names are set, since control setup uses them;
			// images are created only after that setup.
			this.InitializeControl();
			CreateImages();

			// Default Zoom Bounds
			mSchemasDisplayPanel.SetZoomBounds(0.1f, 5);

			// Add the schemas display panel to the controls collection to be displayed.
			this.Controls.Add(mSchemasDisplayPanel);

			// Bind the cursors objects with the embedded cursors. You can change the cursors by others.
			mSchemasDisplayPanel.CursorPan = new System.Windows.Forms.Cursor(this.GetType(), "Resources.CursorOpenedHand.cur");
			// Each cursor is read from an embedded resource in this type's assembly; a missing
			// resource name throws here and stops construction.
			mSchemasDisplayPanel.CursorGrab = new System.Windows.Forms.Cursor(this.GetType(), "Resources.CursorClosedHand.cur");
			mSchemasDisplayPanel.CursorZoom = new System.Windows.Forms.Cursor(this.GetType(), "Resources.CursorZoom.cur");
			mSchemasDisplayPanel.CursorZoomWindow = new System.Windows.Forms.Cursor(this.GetType(), "Resources.CursorZoomWindow.cur"); 
			mSchemasDisplayPanel.CursorPutProbe = new System.Windows.Forms.Cursor(this.GetType(), "Resources.CursorPickHand.cur"); 

			// Bind setting change.
			MelvoTo.GetApp().CurrentModule.Settings[(int)DeltaCvsdSettings.Setting.ShownConnections].SettingChanged += new EventHandler(this.OnSettingChanged);
			// Applies the current ShownConnections value once, because the handler above only
			// fires on later changes.
			this.UpdateConnection();

			// On object mouse click
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_89");
			// Only objects registered here raise InteractiveMouseClick; the IDs must match shapes
			// in the diagram XML.
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_90");
			mSchemasDisplayPanel.InteractiveMouseClick += new EventHandler(InteractiveMouseClick);

			// Update the name of the items with the language passed by the main form on load.
			SetLanguage(System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
		}

		/// <summary>
		/// Click on a switch
		/// </summary>
		/// <param name="sender">Event sender.</param>
		/// <param name="e">Event parameters.</param>
		private void InteractiveMouseClick(object sender, EventArgs e)
		{
			// Clicks on other registered objects fall through without effect.
			switch (((LVInteractionEventArgs)e).ID)
			{
				// RECTANGLE_89 hides the connections.
				case "RECTANGLE_89":
					{
						// Only a left-button click acts; other buttons and mouse events are
						// ignored.
						if (((LVInteractionEventArgs)e).Button == MouseButton.Left && ((LVInteractionEventArgs)e).Event == MouseEvent.Click)
						{
							// The setting is only changed here; the diagram is redrawn through
							// OnSettingChanged, not directly.
							MelvoTo.GetApp().CurrentModule.Settings[(int)DeltaCvsdSettings.Setting.ShownConnections].Value = ShownConnections.Hide;
						}
						break;
					}
				// RECTANGLE_90 restores the default connections view.
				case "RECTANGLE_90":
					{
						if (((LVInteractionEventArgs)e).Button == MouseButton.Left && ((LVInteractionEventArgs)e).Event == MouseEvent.Click)
						{
							MelvoTo.GetApp().CurrentModule.Settings[(int)DeltaCvsdSettings.Setting.ShownConnections].Value = ShownConnections.Default;
						}
						break;
					}
			}
		}

		/// <summary>
		/// Update display on setting changes.
		/// </summary>
		/// <param name="sender">Event sender.</param>
		/// <param name="args">Event parameters.</param>
		public void OnSettingChanged(object sender, System.EventArgs args) 
		{
			// The sender must be an LVSetting; another sender type throws on this cast.
			LVSetting setting = (LVSetting)sender;

			// The handler is subscribed only to ShownConnections, but the check keeps it correct
			// if more settings are bound to it.
			if(setting.Id == (int)DeltaCvsdSettings.Setting.ShownConnections)
				this.UpdateConnection();
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{ 
			components = new System.ComponentModel.Container();
		
			languageProvider = new LVLanguagePropertyProvider(components);
			languageProvider.SetTranslationID(this.panMenuItem, "LKEY2_101");
			languageProvider.SetTranslationID(this.zoomMenuItem, "LKEY2_102");
			languageProvider.SetTranslationID(this.zoomWindowMenuItem, "LKEY2_103");
			languageProvider.SetTranslationID(this.homeMenuItem, "LKEY2_104");
			languageProvider.SetTranslationID(this.PreviousViewMenuItem, "LKEY2_105");

			// 
			// DeltaCvsdRtmConnectionsDocument
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(1292, 1015);
			this.DockPadding.All = 2;
			this.mHelpProvider.SetHelpKeyword(this, "Html/Diagrams.htm");
			this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Name = "DeltaCvsdRtmConnectionsDocument";
			this.mHelpProvider.SetShowHelp(this, true);
		}
		#endregion

		/// <summary>
		/// Get Ressource manager.
		/// </summary>
		/// <returns>Donne le <see cref="LVLanguage">gestionnaire d'ressources</see> utilis
		/// pour cette 'assembly'.</returns>
		public System.Resources.ResourceManager GetRessMgr()
		{
			// Resources are looked up in the assembly holding this document, not the one calling
			// it.
			return LVLanguage.GetTranslateResManager(System.Reflection.Assembly.GetExecutingAssembly());
		}
	} 
}
