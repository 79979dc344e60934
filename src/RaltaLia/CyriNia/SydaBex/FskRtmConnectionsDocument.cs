/*
 * Shows the RTM connections diagram and lets the user choose which connections it displays through
 * the ShownConnections setting. The constructor loads the embedded diagram, calls CreateImages,
 * subscribes to ShownConnections and calls UpdateConnection once, so the view starts in step with
 * the stored value. Clicking one of three rectangles sets ShownConnections to a fixed value, Hide,
 * Default or MainChannel. The view then updates through OnSettingChanged, which calls
 * UpdateConnection again.
 */
#region
using System;
using System.Windows.Forms;
using RaltaLia.Drawing;
using RaltaLia.CyriNia;
using RaltaLia.Windows.Forms;
using RaltaLia.Windows.GuiComponents;
using System.Drawing;
using System.ComponentModel;
using System.Reflection;
using System.Resources;
using RaltaLia.Localization;
using System.Threading;
using RaltaLia.CyriNia.SydaBex;
#endregion

namespace RaltaLia.CyriNia.SydaBex
{
	/// <summary>
	/// Composant TypefRx
	/// </summary>
	public partial class FskRtmConnectionsDocument : CyriNia.DrawingCmDocument, ITranslatableContainer
	{
	    /// <summary>
		/// Required Designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		///<summary>
		///</summary>
		public FskRtmConnectionsDocument ():base()
		{
			// InitializeComponent creates languageProvider, which the next line registers for this
			// document.
			this.InitializeComponent();
			LVLanguage.LanguagePropertyProviderHashtable.Add (this, languageProvider);
			

			mSchemasDisplayPanel = new LVInteractiveDisplayPanel (true);
			// Both resource names are set before InitializeControl runs.
			mXmlRessource = "RaltaLia.CyriNia.SydaBex.Resources.XmlDiagrams." + "FskRtmConnections" + ".xml";
			mRessourcesFile = "FskRtmConnections" + "_res";

			mSchemasDisplayPanel.MaxPreviousViews = 200;

			InitializeControl();
			// CreateImages runs after InitializeControl and before the panel is added to Controls.
			CreateImages();
			mSchemasDisplayPanel.SetZoomBounds (0.1f, 5.0f);
            
			// Add main display panel to the list of controls
			Controls.Add (mSchemasDisplayPanel);

			// Sets the cursors used by the display panel
			mSchemasDisplayPanel.CursorPan = new Cursor (GetType (), "Resources.CursorOpenedHand.cur");
			mSchemasDisplayPanel.CursorGrab = new Cursor (GetType (), "Resources.CursorClosedHand.cur");
			mSchemasDisplayPanel.CursorZoom = new Cursor (GetType (), "Resources.CursorZoom.cur");
			mSchemasDisplayPanel.CursorZoomWindow = new Cursor (GetType (), "Resources.CursorZoomWindow.cur");
			mSchemasDisplayPanel.CursorPutProbe = new Cursor (GetType (), "Resources.CursorPickHand.cur");
			
			// Only ShownConnections is watched, so no other setting changes this diagram.
			MelvoTo.GetApp().CurrentModule.Settings[(int)FskSettings.Setting.ShownConnections].SettingChanged += new EventHandler(OnSettingChanged);			
			// An initial sync makes the view match the current setting before any change event
			// arrives.
			UpdateConnection ();
			
			mSchemasDisplayPanel.InteractiveMouseClick += new System.EventHandler(InteractiveMouseClick);

			// Keep these IDs in step with the case labels in InteractiveMouseClick.
			mSchemasDisplayPanel.InteractiveObjects.Add ("RECTANGLE_91");
			mSchemasDisplayPanel.InteractiveObjects.Add ("RECTANGLE_93");
			mSchemasDisplayPanel.InteractiveObjects.Add ("RECTANGLE_110");
            SetLanguage(Thread.CurrentThread.CurrentUICulture.Name);
		}
		
		
		/// <summary>
		/// Called when a setting changes
		/// </summary>
		/// <param name="sender">Setting that has changed</param>
		/// <param name="args">Event parameters</param>
		public void OnSettingChanged (object sender, EventArgs args)
		{
			// sender must be an LVSetting or the cast throws, and any ID other than
			// ShownConnections is ignored.
			switch (((LVSetting)sender).Id)
			{
				case ((int)FskSettings.Setting.ShownConnections) :
					UpdateConnection ();
					break;
			}
		}

		private void InteractiveMouseClick(object sender, EventArgs e)
		{
            // Each rectangle assigns one fixed value instead of toggling, so clicking the
            // rectangle for the current value assigns that same value again. Only left-button
            // presses act.
            switch (((LVInteractionEventArgs) e).ID)
		    {
		        case "RECTANGLE_91":
		            //Change the shown connections
		            if (((LVInteractionEventArgs)e).Button == MouseButton.Left &
		                ((LVInteractionEventArgs)e).Event == MouseEvent.Down)
		            {
		                MelvoTo.GetApp().CurrentModule.Settings[(int) FskSettings.Setting.ShownConnections].Value = ShownConnections.Hide;
		            }
		            break;
		        case "RECTANGLE_93":
		            //Change the shown connections
		            if (((LVInteractionEventArgs)e).Button == MouseButton.Left &
		                ((LVInteractionEventArgs)e).Event == MouseEvent.Down)
		            {
		                MelvoTo.GetApp().CurrentModule.Settings[(int) FskSettings.Setting.ShownConnections].Value = ShownConnections.Default;
		            }
		            break;
		        case "RECTANGLE_110":
		            //Change the shown connections
		            if (((LVInteractionEventArgs)e).Button == MouseButton.Left &
		                ((LVInteractionEventArgs)e).Event == MouseEvent.Down)
		            {
		                MelvoTo.GetApp().CurrentModule.Settings[(int) FskSettings.Setting.ShownConnections].Value = ShownConnections.MainChannel;
		            }
		            break;
		    }
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.languageProvider = new LVLanguagePropertyProvider( this.components );
			this.languageProvider.SetTranslationID( this.panMenuItem, "LKEY2_81" );
			this.languageProvider.SetTranslationID( this.zoomMenuItem, "LKEY2_82" );
			this.languageProvider.SetTranslationID( this.zoomWindowMenuItem, "LKEY2_83" );
			this.languageProvider.SetTranslationID( this.homeMenuItem, "LKEY2_84" );
			this.languageProvider.SetTranslationID( this.PreviousViewMenuItem, "LKEY2_85" );
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(1292, 1015);
			this.DockPadding.All = 2;
			mHelpProvider.SetHelpKeyword(this, "Html/Diagrams.htm");
			mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Name = "FskRtmConnectionsDocument";
			mHelpProvider.SetShowHelp(this, true);

		}
		
		
		#region ITranslatableContainer Members

		/// <summary>
		/// Returns the ressource Manager
		/// </summary>
		/// <returns>RessourceManager</returns>
		public ResourceManager GetRessMgr ()
		{
			// Returns the resource manager for the assembly that contains this class.
			return LVLanguage.GetTranslateResManager (Assembly.GetExecutingAssembly());
		}

		#endregion
	}
}
