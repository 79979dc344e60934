/*
 * Shows the RTM connections diagram from an embedded XML resource in an interactive, zoomable
 * panel and lets the user choose how connections are shown. Three diagram rectangles act as
 * buttons: a left mouse-down on one writes Hide, Default or Synchro into the module's shared
 * ShownConnections setting. The document also subscribes to that setting, so OnSettingChanged
 * calls UpdateConnection when it reports a change, and the constructor calls UpdateConnection once
 * itself.
 */
using System;
using System.Windows.Forms;

using RaltaLia.Windows.Forms;
using RaltaLia.Localization;

namespace RaltaLia.CyriNia.BriteLio
{
	/// <summary>
	/// Document contenant les informations sur les connexions du RTM.
	/// </summary>
	public partial class AskRtmConnectionsDocument : RaltaLia.CyriNia.DrawingCmDocument, ITranslatableContainer
	{
		/// <summary>
		/// Initialise une nouvelle instance de <see cref="AskRtmConnectionsDocument"/>.
		/// </summary>
		public AskRtmConnectionsDocument():base()
		{
			// Must run first: it creates languageProvider, which the next line registers, and
			// gives the inherited pan, zoom, home and previous-view menu items their translation
			// IDs.
			InitializeComponent();
			// Hashtable.Add throws if this form is already a key, so each instance registers only
			// here, once.
			LVLanguage.LanguagePropertyProviderHashtable.Add(this, languageProvider);
		
			// The panel, the diagram's manifest resource name and the resource file base name are
			// all set before InitializeControl and CreateImages run below.
			this.mSchemasDisplayPanel=new RaltaLia.Windows.GuiComponents.LVInteractiveDisplayPanel(true);
			this.mXmlRessource = "RaltaLia.CyriNia.BriteLio.Resources.XmlDiagrams.AskRtmConnections.xml";
			this.mRessourcesFile = "AskRtmConnections_res";
			this.mSchemasDisplayPanel.MaxPreviousViews=200;
			
			this.InitializeControl();
			this.CreateImages();
			
			// Limits zoom to a factor between 0.1 and 5.0.
			base.mSchemasDisplayPanel.SetZoomBounds(0.1f, 5.0f);
			this.Controls.Add(this.mSchemasDisplayPanel);
			
			// Cursor(Type, string) resolves the name relative to this type's namespace, so this
			// loads RaltaLia.CyriNia.BriteLio.Resources.CursorOpenedHand.cur from this type's
			// assembly.
			this.mSchemasDisplayPanel.CursorPan = new System.Windows.Forms.Cursor(this.GetType(),"Resources.CursorOpenedHand.cur");
			this.mSchemasDisplayPanel.CursorGrab = new System.Windows.Forms.Cursor(this.GetType(),"Resources.CursorClosedHand.cur");
			this.mSchemasDisplayPanel.CursorZoom = new System.Windows.Forms.Cursor(this.GetType(),"Resources.CursorZoom.cur");
			this.mSchemasDisplayPanel.CursorZoomWindow = new System.Windows.Forms.Cursor(this.GetType(),"Resources.CursorZoomWindow.cur");
			this.mSchemasDisplayPanel.CursorPutProbe = new System.Windows.Forms.Cursor(this.GetType(),"Resources.CursorPickHand.cur");
			
			MelvoTo.GetApp().CurrentModule.Settings[(int)AskSettings.Setting.ShownConnections].SettingChanged += new EventHandler(this.OnSettingChanged);
			// Applies the current ShownConnections value at construction instead of waiting for a
			// change event.
			this.UpdateConnection();
			
			this.mSchemasDisplayPanel.InteractiveMouseClick += new EventHandler(InteractiveMouseClick);
			// These IDs must match the case labels in InteractiveMouseClick; an ID with no case is
			// ignored there.
			this.mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_91");
			this.mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_93");
			this.mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_94");
			// Runs last, after the provider is registered, using the current UI culture name such
			// as "fr-FR".
			SetLanguage(System.Threading.Thread.CurrentThread.CurrentUICulture.Name);

		}
		
		/// <summary>
		/// Methode appelle quand le state change.
		/// Met ï¿½ jour les connexions.
		/// </summary>
		public void OnSettingChanged(object sender,EventArgs args)
		{
			// Any setting with another Id is ignored.
			if (((LVSetting)sender).Id==(int)AskSettings.Setting.ShownConnections)
			{
				this.UpdateConnection();
			}
		}
		
		/// <summary>
		/// Appelle quand la souris clique sur un composant interactif.
		/// </summary>
		private void InteractiveMouseClick(object sender, EventArgs e) 
		{
			// The cast throws InvalidCastException if the panel passes any other event-args type.
			switch(((RaltaLia.Windows.GuiComponents.LVInteractionEventArgs)e).ID)
			{
				case "RECTANGLE_91":
					// Only a left-button press counts; releases, other buttons and double-clicks
					// leave the setting as it is.
					if(((RaltaLia.Windows.GuiComponents.LVInteractionEventArgs)e).Button == RaltaLia.Windows.GuiComponents.MouseButton.Left && 
						((RaltaLia.Windows.GuiComponents.LVInteractionEventArgs)e).Event == RaltaLia.Windows.GuiComponents.MouseEvent.Down)
					{
						// The view is not redrawn here; it follows from the setting through
						// OnSettingChanged.
						MelvoTo.GetApp().CurrentModule.Settings[(int)AskSettings.Setting.ShownConnections].Value = ShownConnections.Hide;
					}
					break;
				case "RECTANGLE_93":
					if(((RaltaLia.Windows.GuiComponents.LVInteractionEventArgs)e).Button == RaltaLia.Windows.GuiComponents.MouseButton.Left && 
						((RaltaLia.Windows.GuiComponents.LVInteractionEventArgs)e).Event == RaltaLia.Windows.GuiComponents.MouseEvent.Down)
					{
						MelvoTo.GetApp().CurrentModule.Settings[(int)AskSettings.Setting.ShownConnections].Value = ShownConnections.Default;
					}
					break;
				case "RECTANGLE_94":
					if(((RaltaLia.Windows.GuiComponents.LVInteractionEventArgs)e).Button == RaltaLia.Windows.GuiComponents.MouseButton.Left && 
						((RaltaLia.Windows.GuiComponents.LVInteractionEventArgs)e).Event == RaltaLia.Windows.GuiComponents.MouseEvent.Down)
					{
						MelvoTo.GetApp().CurrentModule.Settings[(int)AskSettings.Setting.ShownConnections].Value = ShownConnections.Synchro;
					}
					break;
			}  		
		}
		
		#region Windows Forms Designer generated code
		private System.ComponentModel.IContainer components;
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.languageProvider = new LVLanguagePropertyProvider(this.components);
			this.languageProvider.SetTranslationID(this.panMenuItem,"LKEY2_65");
			this.languageProvider.SetTranslationID(this.zoomMenuItem,"LKEY2_66");
			this.languageProvider.SetTranslationID(this.zoomWindowMenuItem,"LKEY2_67");
			this.languageProvider.SetTranslationID(this.homeMenuItem,"LKEY2_68");
			this.languageProvider.SetTranslationID(this.PreviousViewMenuItem,"LKEY2_69");
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(1292, 1015);
			this.DockPadding.All = 2;
			//
			// helpProvider
			//
			this.mHelpProvider.SetHelpKeyword(this, "Html/Diagrams.htm");
			this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Name = "AskRtmConnectionsDocument";
			this.mHelpProvider.SetShowHelp(this, true);

		}
		#endregion
		/// <inheritdoc />
		public System.Resources.ResourceManager GetRessMgr()
		{
			// Returns the translation resource manager for the assembly containing this code.
			return LVLanguage.GetTranslateResManager(System.Reflection.Assembly.GetExecutingAssembly());
		}
	}
}
