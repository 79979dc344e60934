/*
 * Displays the RTM connections diagram and keeps it in step with the ShownConnections module
 * setting. The diagram comes from an embedded XML resource shown in an interactive display panel.
 * Clicking RECTANGLE_91 or RECTANGLE_93 does not redraw directly: it writes Hide or Default into
 * the setting, and the setting's SettingChanged event calls OnSettingChanged, which calls
 * UpdateConnection.
 */
using System;
using System.Drawing;
using System.Resources;

using RaltaLia;
using RaltaLia.CyriNia;
using RaltaLia.Localization;
using RaltaLia.Windows.GuiComponents;

namespace RaltaLia.CyriNia.ValroVik
{

/// <summary>
/// Summary description for QpskRtmConnectionsDocument.
/// </summary>
public partial class QpskRtmConnectionsDocument : DrawingCmDocument, ITranslatableContainer
{
	#region Auto-generated Windows Form Designer code
	/// <summary>
	/// Required designer variable.
	/// </summary>
	private System.ComponentModel.IContainer components;

	/// <summary>
	/// InitializeComponent must run first because it creates languageProvider, which is registered
	/// for translation on the next line.
	/// </summary>
	public QpskRtmConnectionsDocument()
	{
		InitializeComponent();
		
		//Enable ppersistant translation
		LVLanguage.LanguagePropertyProviderHashtable.Add( this, languageProvider );

		// The display panel and resource names must be set before InitializeControl and
		// CreateImages are called.
		mSchemasDisplayPanel = new RaltaLia.Windows.GuiComponents.LVInteractiveDisplayPanel(true);

		mXmlRessource = "RaltaLia.CyriNia.ValroVik.Resources.XmlDiagrams.QpskRtmConnections.xml";
		mRessourcesFile = "QpskRtmConnections_res";
		
		// Up to 200 earlier views are kept for Previous View; zoom is limited to the range 0.1 to
		// 5.
		this.mSchemasDisplayPanel.MaxPreviousViews = 200;
		this.InitializeControl();
		CreateImages();

		mSchemasDisplayPanel.SetZoomBounds(0.1f, 5);

		//Add the display panel on the form
		this.Controls.Add(mSchemasDisplayPanel);
		
		//Initialize special cursors for the display panel
		mSchemasDisplayPanel.CursorPan				= new System.Windows.Forms.Cursor(this.GetType(), "Resources.CursorOpenedHand.cur");
		// Each cursor is loaded from an embedded resource named relative to this document's type.
		mSchemasDisplayPanel.CursorGrab				= new System.Windows.Forms.Cursor(this.GetType(), "Resources.CursorClosedHand.cur");
		mSchemasDisplayPanel.CursorZoom				= new System.Windows.Forms.Cursor(this.GetType(), "Resources.CursorZoom.cur");
		mSchemasDisplayPanel.CursorZoomWindow		= new System.Windows.Forms.Cursor(this.GetType(), "Resources.CursorZoomWindow.cur");
		mSchemasDisplayPanel.CursorPutProbe			= new System.Windows.Forms.Cursor(this.GetType(), "Resources.CursorPickHand.cur");

		//Add settingsHandler to settingCollection
		MelvoTo.GetApp().CurrentModule.Settings[QpskSettings.Setting.ShownConnections].SettingChanged+=new EventHandler(OnSettingChanged);

		//Initialize the description of an element to  show active connection
		UpdateConnection();

		//Add interactiveObject
		mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_91");
		// These IDs must match the cases in InteractiveMouseClick; clicks on other objects are not
		// reported.
		mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_93");
		mSchemasDisplayPanel.InteractiveMouseClick +=new EventHandler(InteractiveMouseClick);

		SetLanguage(System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
	}

	private void InteractiveMouseClick(object sender, EventArgs e)
	{
		// Assumes the event args are LVInteractionEventArgs; other types throw
		// InvalidCastException.
		String elemId=((LVInteractionEventArgs)e).ID; //interactive object id

		switch(elemId)
		{

			case "RECTANGLE_91":
				// Acts only on the release of the left button; presses and other buttons are
				// ignored.
				if ((((LVInteractionEventArgs)e).Button==MouseButton.Left)&&(((LVInteractionEventArgs)e).Event==MouseEvent.Up))
				{
					MelvoTo.GetApp().CurrentModule.Settings[QpskSettings.Setting.ShownConnections].Value=ShownConnections.Hide;
				}
			break;

			case "RECTANGLE_93":
				if ((((LVInteractionEventArgs)e).Button==MouseButton.Left)&&(((LVInteractionEventArgs)e).Event==MouseEvent.Up))
				{
					MelvoTo.GetApp().CurrentModule.Settings[QpskSettings.Setting.ShownConnections].Value=ShownConnections.Default;
				}
			break;

			default:
			break;
		}
	}


	public void OnSettingChanged(object sender, EventArgs args)
	{
		// Checks the sender's ID, so the handler reacts only to ShownConnections even if it is
		// attached to other settings.
		if (((LVSetting)sender).Id == (int)QpskSettings.Setting.ShownConnections)
		{
			UpdateConnection();
		}


	}

	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		this.languageProvider = new RaltaLia.Windows.Forms.LVLanguagePropertyProvider(this.components);
		this.languageProvider.SetTranslationID(this.panMenuItem, "LKEY2_77");
		this.languageProvider.SetTranslationID(this.zoomMenuItem, "LKEY2_78");
		this.languageProvider.SetTranslationID(this.zoomWindowMenuItem, "LKEY2_79");
		this.languageProvider.SetTranslationID(this.homeMenuItem, "LKEY2_80");
		this.languageProvider.SetTranslationID(this.PreviousViewMenuItem, "LKEY2_81");
		// 
		// QpskRtmConnectionsDocument
		// 
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		this.ClientSize = new System.Drawing.Size(1292, 1015);
		this.DockPadding.All = ((int)(2));
		this.Name = "QpskRtmConnectionsDocument";
		this.mHelpProvider.SetShowHelp(this, true);

	}
	#endregion

		/// <summary>
		/// Returns translations stored in the assembly that holds this document.
		/// </summary>
		public ResourceManager GetRessMgr()
		{
			return RaltaLia.Localization.LVLanguage.GetTranslateResManager(System.Reflection.Assembly.GetExecutingAssembly());
		}
}

}
