/*
 * Shows the RTM connection diagram and lets the user hide or show four wiring segments. The
 * constructor loads the diagram and its images, subscribes to setting 33 and draws its current
 * state. Clicks on RECTANGLE_89 and RECTANGLE_90 write Hide or Default into setting 33. That
 * setting's change event calls UpdateConnection, which highlights the matching rectangle and sets
 * the segments' visibility.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

using RaltaLia.Drawing;
using RaltaLia.CyriNia;
using RaltaLia.Windows.GuiComponents;
using RaltaLia.Windows.Forms;
using RaltaLia;
using RaltaLia.Localization;


namespace RaltaLia.CyriNia.FendeTor
{
	/// <summary>
	/// Drawing showing the connections for the RTM_100/110.
	/// </summary>
	public class DsssRtmConnectionsDocument : DrawingCmDocument, ITranslatableContainer
	{
		#region Components
		/// <summary>
		/// Container created in InitializeComponent that owns the language provider.
		/// </summary>
		private System.ComponentModel.IContainer components;
		#endregion

		#region Constructors

		/// <summary>
		/// Constructor.
		/// </summary>
		public DsssRtmConnectionsDocument()
		{
			InitializeComponent();

			// The provider comes from InitializeComponent, so that call must run first; the shared
			// table is keyed by this document.
			LVLanguage.LanguagePropertyProviderHashtable.Add(this, languageProvider);

			// Initializations
			mSchemasDisplayPanel =new LVInteractiveDisplayPanel (true);   
			mXmlRessource        ="RaltaLia.CyriNia.FendeTor.Resources.XmlDiagrams.DsssRtmConnections.xml";
			mRessourcesFile      = "DsssRtmConnections_res";
			mSchemasDisplayPanel.MaxPreviousViews = 200;
			InitializeControl();
			CreateImages();
			this.mSchemasDisplayPanel.SetZoomBounds(0.1f, 5.0f);
			Controls.Add (this.mSchemasDisplayPanel);   
            
			this.mSchemasDisplayPanel.CursorPan=new Cursor(this.GetType(), "Resources.CursorOpenedHand.cur");
			this.mSchemasDisplayPanel.CursorGrab=new Cursor(this.GetType(), "Resources.CursorClosedHand.cur");
			this.mSchemasDisplayPanel.CursorZoom=new Cursor(this.GetType(), "Resources.CursorZoom.cur");
			this.mSchemasDisplayPanel.CursorZoomWindow=new Cursor(this.GetType(), "Resources.CursorZoomWindow.cur");
            this.mSchemasDisplayPanel.CursorPutProbe = new Cursor(this.GetType(), "Resources.CursorPickHand.cur");

            // Setup setting change events
	        MelvoTo.GetApp().CurrentModule.Settings[33].SettingChanged +=new System.EventHandler(this.OnSettingChanged);
	        // The subscription covers only later changes, so the current value of setting 33 is
	        // drawn once here.
	        UpdateConnection();

			mSchemasDisplayPanel.InteractiveMouseClick += new EventHandler(this.InteractiveMouseClick);
			// Only these two rectangles raise InteractiveMouseClick.
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_89");
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_90");

			this.SetLanguage(System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
		}
		#endregion

		#region Methods
		public void OnSettingChanged(object sender, EventArgs args)
		{
			// Only setting 33 causes a redraw; any other sender is ignored.
			if (((LVSetting)sender).Id == 33)
				UpdateConnection();
		}

		protected void UpdateConnection()
		{
	        // The two rectangles act as a pair of radio buttons, and the light gray one marks the
	        // current choice. Hide greys RECTANGLE_89 and hides all four segments, while any other
	        // value greys RECTANGLE_90 and shows them.
	        if ((ShownConnections)MelvoTo.GetApp().CurrentModule.Settings[33].Value == ShownConnections.Hide)
	        {
		        ((LVRectangle)GetObject("RECTANGLE_89")).FillColor = Color.LightGray;
		        ((LVRectangle)GetObject("RECTANGLE_90")).FillColor = Color.White;

		        GetObject("SEGMENT_112").IsVisible = false;
		        GetObject("SEGMENT_113").IsVisible = false;
		        GetObject("SEGMENT_120").IsVisible = false;
		        GetObject("SEGMENT_130").IsVisible = false;

		        Refresh();
	        }
	        else
	        {
		        ((LVRectangle)GetObject("RECTANGLE_89")).FillColor = Color.White;
		        ((LVRectangle)GetObject("RECTANGLE_90")).FillColor = Color.LightGray;

		        GetObject("SEGMENT_112").IsVisible = true;
		        GetObject("SEGMENT_113").IsVisible = true;
		        GetObject("SEGMENT_120").IsVisible = true;
		        GetObject("SEGMENT_130").IsVisible = true;

		        Refresh();
	        }
		}
		#endregion

		#region InitializeComponent

		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change 	the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.languageProvider = new LVLanguagePropertyProvider(this.components);

			// panMenuItem
			this.languageProvider.SetTranslationID(this.panMenuItem, "LKEY2_139");

			// zoomMenuItem
			this.languageProvider.SetTranslationID(this.zoomMenuItem, "LKEY2_140");

			// zoomWindowMenuItem
			this.languageProvider.SetTranslationID(this.zoomWindowMenuItem, "LKEY2_141");

			// homeMenuItem
			this.languageProvider.SetTranslationID(this.homeMenuItem, "LKEY2_142");

			// PreviousViewMenuItem
			this.languageProvider.SetTranslationID(this.PreviousViewMenuItem, "LKEY2_143");

			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(1292, 1015);
			this.DockPadding.All = 2;
			this.mHelpProvider.SetHelpKeyword(this, "Html/Diagrams.htm");
			this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Name = "DsssRtmConnectionsDocument";
			this.mHelpProvider.SetShowHelp(this, true);
		}
		#endregion

		#region Events

		/// <summary>
		/// Called when the user clicks in the drawing.
		/// </summary>
		/// <param name="sender">Sender's object.</param>
		/// <param name="e">Event parameters.</param>
		private void InteractiveMouseClick(object sender, EventArgs e)
		{
			// A left-button release selects Hide on RECTANGLE_89 and Default on RECTANGLE_90. The
			// drawing itself changes through OnSettingChanged, not here.
			switch (((LVInteractionEventArgs)e).ID)
			{
				case "RECTANGLE_89":
					if ((((LVInteractionEventArgs)e).Button == MouseButton.Left) && (((LVInteractionEventArgs)e).Event == MouseEvent.Up))
						MelvoTo.GetApp().CurrentModule.Settings[33].Value = ShownConnections.Hide;
					break;

				case "RECTANGLE_90":
					if ((((LVInteractionEventArgs)e).Button == MouseButton.Left) && (((LVInteractionEventArgs)e).Event == MouseEvent.Up))
						MelvoTo.GetApp().CurrentModule.Settings[33].Value = ShownConnections.Default;
					break;
			}
		}
		#endregion

		/// <summary>
		/// Returns the translation resource manager of the assembly that holds this class.
		/// </summary>
		public ResourceManager GetRessMgr()
		{
			return LVLanguage.GetTranslateResManager(Assembly.GetExecutingAssembly());
		}
	}
}
