/*
 * Shows a block diagram in an interactive display panel, loaded from an embedded XML resource, and
 * lets the user open related diagram documents and toggle a group of connection lines. The
 * constructor sets up the panel, cursors and interactive shape ids, subscribes to module setting
 * 33 and calls UpdateConnection once so the drawing matches that setting. Clicking RECTANGLE_9 or
 * RECTANGLE_10 writes setting 33, and the drawing changes only when OnSettingChanged calls
 * UpdateConnection. Double-clicks and context-menu items both route to the same three Show methods
 * on the main form, cast to DsssModuleForm.
 */
using RaltaLia.Drawing ;
using RaltaLia.Windows.GuiComponents ;

namespace RaltaLia.CyriNia.FendeTor
{
	public class DsssSystemDiagramDocument : RaltaLia.CyriNia.DrawingCmDocument,RaltaLia.Localization.ITranslatableContainer
	{
 
		private System.Windows.Forms.MenuItem modulatorMenuItem;
    private System.Windows.Forms.MenuItem demodulatorMenuItem;
    private System.Windows.Forms.MenuItem rtmConnectionsMenuItem;
    private System.ComponentModel.IContainer components;
    public DsssSystemDiagramDocument()
		{
			// Must run first: it creates languageProvider, which the next line registers, and the
			// three menu items that the codes below refer to.
			InitializeComponent();

      RaltaLia.Localization.LVLanguage.LanguagePropertyProviderHashtable.Add(this, languageProvider);    
      
      mSchemasDisplayPanel    = new LVInteractiveDisplayPanel(true);

			this.mXmlRessource = "RaltaLia.CyriNia.FendeTor.Resources.XmlDiagrams.DsssSystemDiagram.xml";
			this.mRessourcesFile = "DsssSystemDiagram_res";

			mSchemasDisplayPanel.MaxPreviousViews = 200;

      // DrawingContextMenuPop later joins a subset of these codes into a comma-separated string
      // for SetCode; the three View codes match the codes given to the menu items in
      // InitializeComponent.
      contextMenu.Codes = new string[] { "None", "Always", "Default", "ViewModulator", "ViewDemodulator", "ViewRtmConnections"};
            
      InitializeControl();
      mSchemasDisplayPanel.SetZoomBounds(0.1f, 5); 

			this.Controls.Add(mSchemasDisplayPanel);
      			
			mSchemasDisplayPanel.CursorPan = new System.Windows.Forms.Cursor(this.GetType(), "Resources.CursorOpenedHand.cur");
			mSchemasDisplayPanel.CursorGrab = new System.Windows.Forms.Cursor(this.GetType(), "Resources.CursorClosedHand.cur");
			mSchemasDisplayPanel.CursorZoom = new System.Windows.Forms.Cursor(this.GetType(), "Resources.CursorZoom.cur");
			mSchemasDisplayPanel.CursorZoomWindow = new System.Windows.Forms.Cursor(this.GetType(), "Resources.CursorZoomWindow.cur");
			mSchemasDisplayPanel.CursorPutProbe = new System.Windows.Forms.Cursor(this.GetType(), "Resources.CursorPickHand.cur");
  
			MelvoTo.GetApp().CurrentModule.Settings[33].SettingChanged += new System.EventHandler(OnSettingChanged);
      
      // Applies the setting's current value now, because OnSettingChanged only reacts to later
      // changes.
      this.UpdateConnection();

			this.mSchemasDisplayPanel.InteractiveMouseClick +=new System.EventHandler(InteractiveMouseClick);
			// InteractiveMouseClick below has a case for each of these five ids.
			this.mSchemasDisplayPanel.InteractiveObjects.Add(@"RECTANGLE_4");
			this.mSchemasDisplayPanel.InteractiveObjects.Add(@"RECTANGLE_8");
			this.mSchemasDisplayPanel.InteractiveObjects.Add(@"RECTANGLE_9");
			this.mSchemasDisplayPanel.InteractiveObjects.Add(@"RECTANGLE_10");
			this.mSchemasDisplayPanel.InteractiveObjects.Add(@"MULTITEXT_1");

			SetLanguage( System.Threading.Thread.CurrentThread.CurrentUICulture.Name );
		}
		#region Management of shown connections


		public void OnSettingChanged(object sender, System.EventArgs args)
		{
			// The sender is cast to LVSetting and checked by Id, so only setting 33 triggers a
			// redraw.
			if (((LVSetting)(sender)).Id == 33)
			{
				UpdateConnection();
			}
		}

		/// <summary>
		/// Any value other than Hide takes the default branch: all eight segments and triangles
		/// become visible, RECTANGLE_9 is white and RECTANGLE_10 light grey. Hide reverses both
		/// colours and visibility. Both branches end with Refresh so the change is drawn at once.
		/// </summary>
		protected void UpdateConnection()
		{
      switch ((ShownConnections)MelvoTo.GetApp().CurrentModule.Settings[33].Value)
			{
        default :
          ((LVRectangle)GetObject("RECTANGLE_9")).FillColor = System.Drawing.Color.White;
          ((LVRectangle)GetObject("RECTANGLE_10")).FillColor = System.Drawing.Color.LightGray;

          GetObject("SEGMENT_3").IsVisible = true;
          GetObject("SEGMENT_56").IsVisible = true;
          GetObject("SEGMENT_57").IsVisible = true;
          GetObject("SEGMENT_63").IsVisible = true;
          GetObject("TRIANGLE_3").IsVisible = true;
          GetObject("TRIANGLE_9").IsVisible = true;
          GetObject("TRIANGLE_22").IsVisible = true;
          GetObject("TRIANGLE_24").IsVisible = true;
          this.Refresh();
          break;
        case ShownConnections.Hide :
          ((LVRectangle)GetObject("RECTANGLE_9")).FillColor = System.Drawing.Color.LightGray;
          ((LVRectangle)GetObject("RECTANGLE_10")).FillColor = System.Drawing.Color.White;

          GetObject("SEGMENT_3").IsVisible = false;
          GetObject("SEGMENT_56").IsVisible = false;
          GetObject("SEGMENT_57").IsVisible = false;
          GetObject("SEGMENT_63").IsVisible = false;
          GetObject("TRIANGLE_3").IsVisible = false;
          GetObject("TRIANGLE_9").IsVisible = false;
          GetObject("TRIANGLE_22").IsVisible = false;
          GetObject("TRIANGLE_24").IsVisible = false;
          this.Refresh();
          break;
      }
		}





		/// <summary>
		/// RECTANGLE_4, RECTANGLE_8 and MULTITEXT_1 act only on a left double-click, while
		/// RECTANGLE_9 and RECTANGLE_10 act on a left button-down. The latter two only assign
		/// setting 33 and leave the redraw to OnSettingChanged.
		/// </summary>
		private void InteractiveMouseClick(object sender, System.EventArgs e)
		{
			switch (((LVInteractionEventArgs)e).ID)
			{
				case "RECTANGLE_4" :
					if (((LVInteractionEventArgs)e).Button == MouseButton.Left && ((LVInteractionEventArgs)e).Event == MouseEvent.DoubleClick)
          {
            ((DsssModuleForm)MelvoTo.GetApp().MainForm).ShowModulatorDoc();
          }
					break;
				case "RECTANGLE_8" :
					if (((LVInteractionEventArgs)e).Button == MouseButton.Left && ((LVInteractionEventArgs)e).Event == MouseEvent.DoubleClick)
          {
            ((DsssModuleForm)MelvoTo.GetApp().MainForm).ShowDemodulatorDoc();
          }
					break;
				case "MULTITEXT_1" :
					if (((LVInteractionEventArgs)e).Button == MouseButton.Left && ((LVInteractionEventArgs)e).Event == MouseEvent.DoubleClick)
          {
            ((DsssModuleForm)MelvoTo.GetApp().MainForm).ShowRtmConnectionsDoc();
          }
					break;
				case "RECTANGLE_9" :
					if (((LVInteractionEventArgs)e).Button == MouseButton.Left && ((LVInteractionEventArgs)e).Event == MouseEvent.Down)
          {
            MelvoTo.GetApp().CurrentModule.Settings[33].Value = ShownConnections.Hide;
          }
					break;
				case "RECTANGLE_10" :
					if (((LVInteractionEventArgs)e).Button == MouseButton.Left && ((LVInteractionEventArgs)e).Event == MouseEvent.Down)
          {
            MelvoTo.GetApp().CurrentModule.Settings[33].Value = ShownConnections.Default;
          }
					break;
			}
		}

		#endregion

		#region Event management
		/// <summary>
		/// Always starts from "Always" and appends one View code per matching id under the pointer.
		/// For example, RECTANGLE_4 alone gives "Always, ViewModulator"; no matching id, including
		/// an empty ObjectId array, gives "Always, Default".
		/// </summary>
		protected override void DrawingContextMenuPop (object sender, System.EventArgs e)
		{
			base.DrawingContextMenuPop (sender, e);
      
			string code = "Always";
			bool isDefault = true;

			for (int i = 0; i < ((LVContextMenuPopEventArgs)e).ObjectId.Length; i ++)
			{
				if (((LVContextMenuPopEventArgs)e).ObjectId[i] == "RECTANGLE_4")
				{
          code += ", ViewModulator";
			    isDefault = false;
				}
				if (((LVContextMenuPopEventArgs)e).ObjectId[i] == "RECTANGLE_8")
				{
          code += ", ViewDemodulator";
			    isDefault = false;
				}
				if (((LVContextMenuPopEventArgs)e).ObjectId[i] == "MULTITEXT_1")
				{
          code += ", ViewRtmConnections";
			    isDefault = false;
				}
			}
			if (isDefault)
			{
				code += ", Default";
			}
			contextMenu.SetCode(code);
		}
		/// <summary>
		/// Handles only the three View ids; any other id, such as those of inherited menu items,
		/// goes to the base class.
		/// </summary>
		protected override void MenuItemClick(object sender, System.EventArgs e)
		{
			switch (((RaltaLia.Windows.Forms.LVModuleMenuEventArgs)e).Id)
			{
        case "ViewModulator" : 
            ((DsssModuleForm)MelvoTo.GetApp().MainForm).ShowModulatorDoc();
          break;
        case "ViewDemodulator" : 
            ((DsssModuleForm)MelvoTo.GetApp().MainForm).ShowDemodulatorDoc();
          break;
        case "ViewRtmConnections" : 
            ((DsssModuleForm)MelvoTo.GetApp().MainForm).ShowRtmConnectionsDoc();
          break;
				default :
					base.MenuItemClick (sender, e);
					break;
			}
		}
		#endregion

		/// <summary>
		/// Appends the three new items to the inherited contextMenu with Index 6 to 8, after the
		/// inherited items. It also gives translation ids to inherited items such as panMenuItem
		/// and zoomMenuItem.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.languageProvider = new RaltaLia.Windows.Forms.LVLanguagePropertyProvider(this.components);
      this.modulatorMenuItem = new System.Windows.Forms.MenuItem();
      this.demodulatorMenuItem = new System.Windows.Forms.MenuItem();
      this.rtmConnectionsMenuItem = new System.Windows.Forms.MenuItem();
      this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { this.modulatorMenuItem, this.demodulatorMenuItem, this.rtmConnectionsMenuItem });

			this.languageProvider.SetTranslationID(this.panMenuItem, "LKEY2_139");
			this.languageProvider.SetTranslationID(this.zoomMenuItem, "LKEY2_140");
			this.languageProvider.SetTranslationID(this.zoomWindowMenuItem, "LKEY2_141");
			this.languageProvider.SetTranslationID(this.homeMenuItem, "LKEY2_142");
			this.languageProvider.SetTranslationID(this.PreviousViewMenuItem, "LKEY2_143");

			// 
			// modulatorMenuItem
			// 
			this.codeProvider.SetCode(this.modulatorMenuItem, "ViewModulator");
			this.idProvider.SetId(this.modulatorMenuItem, "ViewModulator");
			this.modulatorMenuItem.Index = 6;
			this.modulatorMenuItem.Text = "View DSSS Modulator Diagram";
			this.languageProvider.SetTranslationID(this.modulatorMenuItem, "LKEY2_132");
			// 
			// demodulatorMenuItem
			// 
			this.codeProvider.SetCode(this.demodulatorMenuItem, "ViewDemodulator");
			this.idProvider.SetId(this.demodulatorMenuItem, "ViewDemodulator");
			this.demodulatorMenuItem.Index = 7;
			this.demodulatorMenuItem.Text = "View DSSS Demodulator Diagram";
			this.languageProvider.SetTranslationID(this.demodulatorMenuItem, "LKEY2_133");
			// 
			// rtmConnectionsMenuItem
			// 
			this.codeProvider.SetCode(this.rtmConnectionsMenuItem, "ViewRtmConnections");
			this.idProvider.SetId(this.rtmConnectionsMenuItem, "ViewRtmConnections");
			this.rtmConnectionsMenuItem.Index = 8;
			this.rtmConnectionsMenuItem.Text = "View RTM Connections Diagram";
			this.languageProvider.SetTranslationID(this.rtmConnectionsMenuItem, "LKEY2_134");

			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(1292, 1015);
			this.DockPadding.All = 2;
			this.mHelpProvider.SetHelpKeyword(this, "Html/Diagrams.htm");
			this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Name = "DsssSystemDiagramDocument";
			this.mHelpProvider.SetShowHelp(this, true);
 
 
		}
		public System.Resources.ResourceManager GetRessMgr()
		{
			// GetExecutingAssembly is the assembly that contains this class, so translations are
			// looked up in its resources.
			return RaltaLia.Localization.LVLanguage.GetTranslateResManager( System.Reflection.Assembly.GetExecutingAssembly() );
		}
	}
}
