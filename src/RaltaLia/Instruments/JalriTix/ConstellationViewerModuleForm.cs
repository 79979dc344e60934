/*
 * Hosts the constellation viewer as a dockable module window, with a settings panel docked left
 * and a graphic panel as the document inside a DockPanel. The menu and the toolbar both send
 * command strings such as "View.Refresh" to ProcessCommand. The owning ConstellationViewer must be
 * assigned through App before the form loads, because OnLoad reads its module settings and hooks
 * OnSettingsChanged to the RefreshMode setting. Refresh state lives in that setting:
 * ProcessCommand starts or stops the timer and writes the mode, and the setting's change event
 * makes SynchronizeRefresh mirror it into the continuous-refresh toolbar button. New data reaches
 * the graph through UpdateData, and printing lays out a logo, the graph and its data on a single
 * page.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using RaltaLia.Localization;
using RaltaLia.Windows.Forms;
using RaltaLia.Windows.GuiComponents;
using WeifenLuo.WinFormsUI.Docking;
using System.Diagnostics;
using System.Drawing.Printing;

namespace RaltaLia.Instruments.JalriTix
{
	/// <summary>
	/// Summary description for ConstellationViewerModuleForm.
	/// </summary>
	public partial class ConstellationViewerModuleForm : RaltaLia.Windows.GuiComponents.LVModuleForm, ITranslatableContainer
	{
		#region Attributes
		// The about form of the Constellation Viewer
		protected LVAboutForm					aboutForm;
		// The graph panel
		protected ConstellationViewerGraphicPanel viewerGraphicPanel;
		// The constellation viewer application
		protected ConstellationViewer			app;
		// The timer
		private System.Windows.Forms.Timer		timer;
		private LVToolStrip lvToolStrip;
		private ToolStripSeparator toolStripSeparator1;
		/// <summary>
		/// One document is shared by Print, Page Setup and Preview, so paper settings chosen in the
		/// setup dialog carry over to the other two commands.
		/// </summary>
		private System.Drawing.Printing.PrintDocument printDocument;
		protected bool printedPanel;
		// Mar 13, 2013: Adding support for print and print preview
		private System.Windows.Forms.MenuItem printPreviewMenuItem;
		private System.Windows.Forms.MenuItem printSetupMenuItem;
		// Plugin's main menu
		private LVModuleMenu mainMenu;
		// Main menubar items
		private System.Windows.Forms.MenuItem fileMenuItem;
		private System.Windows.Forms.MenuItem printMenuItem;
		private System.Windows.Forms.MenuItem closeMenuItem;
		private System.Windows.Forms.MenuItem viewMenuItem;
		/// <summary>
		/// Constellation Viewer help submenu item
		/// </summary>
		private System.Windows.Forms.MenuItem helpMenuItem;
		private System.Windows.Forms.MenuItem contentsAndIndexMenuItem;
		/// <summary>
		/// View submenu items
		/// </summary>
		private System.Windows.Forms.MenuItem refreshMenuItem;
		private System.Windows.Forms.MenuItem continuousRefreshMenuItem;
		/// <summary>
		/// Both of these items are separators whose text is "-"; they get no command id, so they
		/// never reach ProcessCommand.
		/// </summary>
		private System.Windows.Forms.MenuItem menuItem9;
		private System.Windows.Forms.MenuItem menuItem10;
		// The Constellation Viewer settings form
		private ConstellationViewerSettingsForm viewerSettingsPanel;
		/// <summary>
		/// Graph item to show / hide Constellation Viewer settings panel
		/// </summary>
		private System.Windows.Forms.MenuItem viewerSettingsMenuItem;
		/// <summary>
		/// The dock panel
		/// </summary>
		private DockPanel dockPanel;
		/// <summary>
		/// The Id (null) provider
		/// </summary>
		private LVIdPropertyProvider idProvider;
		/// <summary>
		/// The menu Id provider
		/// </summary>
		private LVIdPropertyProvider mIdPropertyProvider;
		/// <summary>
		/// The language provider
		/// </summary>
		private LVLanguagePropertyProvider languageProvider;
		/// <summary>
		/// The toolbar's image list
		/// </summary>
		private System.Windows.Forms.ImageList tbImageList;
		/// <summary>
		/// Each button's Tag holds the same command string that the matching menu item carries as
		/// its id, so the shared click handler can pass the Tag straight to ProcessCommand.
		/// </summary>
		private ToolStripButton tsBtnPrint;
		private ToolStripButton tsBtnRefresh;
		private ToolStripButton tsBtnContRefresh;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		#endregion
		#region Properties
		/// <summary>
		/// Gets the About box
		/// </summary>
		public LVAboutForm AboutForm
		{
			get { return aboutForm; }
		}

		/// <summary>
		/// Gets the Constellation Graphic panel
		/// </summary>
		public ConstellationViewerGraphicPanel GraphicPanel
		{
			get { return viewerGraphicPanel; }
		}

		/// <summary>
		/// Reads the toolbar button rather than the setting; SynchronizeRefresh keeps the two in
		/// step whenever RefreshMode changes.
		/// </summary>
		public bool ContinuousRefresh
		{
			get {return tsBtnContRefresh.Checked;}
		}
		#endregion
		#region Public methods
		/// <summary>
		/// Translate form in desired language
		/// </summary>
		/// <param name="language">Language string to use (empty string for current language)</param>
		public void Translate(string language)
		{
			// Changes the shared language state, not just this form; an empty string keeps the
			// current language, as the parameter doc notes.
			LVLanguage.SetLanguage(language);
		}
		
		// To Fix the bug in the timer of the VISA
		public void releaseParent()
		{
			// Passes this form's handle and zero to Win32.SetWindowLong at the GWW_HWNDPARENT
			// index, detaching the window from the handle stored there.
			Win32.SetWindowLong(this.Handle, Win32.GWW_HWNDPARENT, (IntPtr)0);
		}
		#endregion

		#region ITranslatableContainer Members
		public ResourceManager GetRessMgr()
		{
			// Translation resources are looked up in this assembly, where the LKEY_ texts used by
			// this form are read from.
			return LVLanguage.GetTranslateResManager( Assembly.GetExecutingAssembly() );
		}

		#endregion
		
		/// <summary>
		/// Initializes the event property grid
		/// </summary>
		public void initEventPropertyGrid()
		{
		}
		/// <summary>
		/// Gets and sets the Constellation Viewer application
		/// </summary>
		public ConstellationViewer App
		{
			set 
			{
				// Both panels keep their own reference to the app, so each set is pushed down to
				// whichever panel already exists; a panel created later receives the app through
				// its constructor instead.
				app = value;
				// Notify the graphic panel its parent app container
				if(this.viewerGraphicPanel!=null)
					this.viewerGraphicPanel.App = this.app;
				// Notify the settings panel its parent app container
				if(viewerSettingsPanel!=null)
					viewerSettingsPanel.App = app;		
			}
			get
			{
				return app;
			}
		}

		/// <summary>
		/// Updates the Constellation Curve
		/// </summary>
		public void UpdateData(PointF[] points, int tone, int nbBits)
		{
			// Tone and bit count are set before the points are added, so the panel already has
			// this tone's context when the new points arrive.
			this.viewerGraphicPanel.ToneInfo(tone, nbBits);
			this.viewerGraphicPanel.AddNewPoints(points);
		}
		#region Overidden methods
		/// <summary>
		/// Translates the form
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public override void OnTranslate(object sender, EventArgs e)
		{
			base.OnTranslate (sender, e);
			this.TranslateAboutDialog();
			// The toolbar tooltips are set by hand here, after the base translation and the about
			// dialog, using the LKEY_100 to LKEY_102 texts from this assembly.
			this.tsBtnPrint.ToolTipText = LVLanguage.GetText("LKEY_100", Assembly.GetExecutingAssembly() );
			this.tsBtnRefresh.ToolTipText = LVLanguage.GetText("LKEY_101", Assembly.GetExecutingAssembly() );
			this.tsBtnContRefresh.ToolTipText = LVLanguage.GetText("LKEY_102", Assembly.GetExecutingAssembly() );
		}
		#endregion

		#region Public methods		
		/// <summary>
		/// Sets this form's icon
		/// </summary>
		/// <param name="paramIcon">The form's icon</param>
		public void SetIcon(Icon paramIcon)
		{
			this.Icon = paramIcon;
			// Expects aboutForm to be set already; a null aboutForm throws here.
			this.aboutForm.Icon = paramIcon;
		}

		#endregion
		#region Private/Protected methods
		/// <summary>
		/// Loads the plugin device settings panel
		/// </summary>
		protected void LoadSettingForm()
		{
			// Handle Refresh mode
			((ConstellationViewerSettings)this.App.Module.Settings)[ConstellationViewerSettings.Setting.RefreshMode].SettingChanged += new EventHandler(OnSettingsChanged);

			// The settings panel is built with the current app, so App must be assigned before
			// OnLoad; the event hookup just above also dereferences App.Module.
			this.viewerSettingsPanel = new ConstellationViewerSettingsForm(app);
			this.languageProvider.SetTranslationID(viewerSettingsPanel, "LKEY_42");
			this.viewerSettingsPanel.DockAreas = DockAreas.Float | DockAreas.DockBottom | DockAreas.DockTop | DockAreas.DockLeft | DockAreas.DockRight;
			this.viewerSettingsPanel.Show(this.dockPanel, DockState.DockLeft);
			
			// The graphic panel must already exist, since it is docked here but not created; it is
			// restricted to the document area, while the settings panel may float or dock on any
			// side.
			this.viewerGraphicPanel.DockAreas = DockAreas.Document;
			this.viewerGraphicPanel.Show(this.dockPanel, DockState.Document);
			
			// Applies the current UI culture's name after both panels are shown, so the newly
			// docked panels are translated too.
			this.SetLanguage(Thread.CurrentThread.CurrentUICulture.Name);			

			// This command toggles the mode, so loading starts the timer unless RefreshMode is
			// already ContinuousRefresh, in which case it stops it and stores Stopped.
			this.ProcessCommand("View.ContinuousRefresh");
		}

		/// <summary>
		/// Synchronizes refresh setting and menus	
		/// </summary>
		protected void SynchronizeRefresh()
		{
			ConstellationViewerSettings settings = ((ConstellationViewerSettings)this.App.Module.Settings);
			int id = (int)ConstellationViewerSettings.Setting.RefreshMode;
			
			// Any mode other than ContinuousRefresh, including Refresh and Stopped, unchecks the
			// button.
			if( (int)settings[id].Value == (int)ConstellationViewerSettings.RefreshMode.ContinuousRefresh )
			{
				this.tsBtnContRefresh.Checked = true;
			}
			else
			{
				this.tsBtnContRefresh.Checked = false;
			}
		}

		/// <summary>
		/// Translates the about dialog
		/// </summary>
		protected void TranslateAboutDialog()
		{
			// The early return lets OnTranslate run before App or the about box is assigned.
			if (aboutForm == null || this.App == null)
			{
				return;
			}

			// Translate the about form
			this.aboutForm.Title = LVLanguage.GetText( "LKEY_85", Assembly.GetExecutingAssembly() );
			this.aboutForm.SoftName = LVLanguage.GetText( "LKEY_86", Assembly.GetExecutingAssembly() );

			// Retrieve version info
			ConstellationViewerAppSettings appSettings = (ConstellationViewerAppSettings)this.App.Settings;

			// Get the version
			float version = (float)appSettings[ConstellationViewerAppSettings.Setting.Version].Value;

			// Set Version
			this.aboutForm.Version = version.ToString("0.0#");

			// Get the Copyright years
			int fromYear = (int)appSettings[ConstellationViewerAppSettings.Setting.FromYear].Value;
			int toYear = (int)appSettings[ConstellationViewerAppSettings.Setting.ToYear].Value;
			
			// Concatenate them
			// If no from year is used
			// => fromYear = -1
			if( fromYear < 0 )
			{
				this.aboutForm.Year = toYear.ToString();
			}
			else
			{
				// Display a copyright interval
				this.aboutForm.Year = fromYear.ToString() + ", " + toYear.ToString();
			}
		}
		/// <summary>
		/// Handles the loading event
		/// </summary>
		/// <param name="e"></param>
		protected override void OnLoad (EventArgs e)
		{
			base.OnLoad (e);
	
			// The setting form has to be loaded before the about dialog is translated, and both
			// need App, so App must be set before Show.
			this.LoadSettingForm();
			this.TranslateAboutDialog();		
		}

		/// <summary>
		/// Handles any click on main menu's items
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected override void OnMenuItemClick(object sender, System.EventArgs e)
		{
			// The id is the string given to the item by mIdPropertyProvider.SetId, which is the
			// same string ProcessCommand switches on.
			string id = ((LVModuleMenuEventArgs)e).Id;
			this.ProcessCommand(id);
		}

		/// <summary>
		/// Handle menu poping
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected override void OnMenuPopUp(object sender, System.EventArgs e)
		{
			ConstellationViewerSettings settings = ((ConstellationViewerSettings)this.App.Module.Settings);
			int id = (int)ConstellationViewerSettings.Setting.RefreshMode;


			// Only the View submenu is updated; the other menus need no check marks refreshed.
			if( ((LVModuleMenuEventArgs)e).Id == "View" )
			{
				if( (int)settings[id].Value == (int)ConstellationViewerSettings.RefreshMode.ContinuousRefresh )
				{
					this.continuousRefreshMenuItem.Checked = true;
				}
				else
				{
					this.continuousRefreshMenuItem.Checked = false;
				}
				
				// The settings item is found by its id rather than through the field, so the check
				// mark is applied to whatever item the menu passes in; it mirrors whether the
				// settings panel is visible, and viewerSettingsPanel must be non-null here.
				for( int i = 0; i < ((LVModuleMenuEventArgs)e).Item.MenuItems.Count; ++i)
				{
					string itemId = this.mIdPropertyProvider.GetId( ((LVModuleMenuEventArgs)e).Item.MenuItems[i] );
						
					if(itemId == "View.ConstellationViewerSettings") 
					{
						((LVModuleMenuEventArgs)e).Item.MenuItems[i].Checked = !viewerSettingsPanel.IsHidden;
					}
				}
			}
		}
		#endregion
		#region Private methods		
		/// <summary>
		/// Shows or hides the plugin device settings panel
		/// </summary>
		private void ShowConstellationViewerSettingsPanel()
		{
			// The check mark, set from IsHidden in OnMenuPopUp, decides the action: unchecked
			// means the panel is hidden, so it is shown again in the dock panel, and checked means
			// it is visible, so it is hidden. A panel that was never created is only constructed.
			if(viewerSettingsMenuItem.Checked == false)
			{
				if(viewerSettingsPanel == null)
					viewerSettingsPanel = new ConstellationViewerSettingsForm(this.app);
				else 
					viewerSettingsPanel.Show(this.dockPanel);
			}
			else 
			{
				viewerSettingsPanel.Hide();
			}
		}

		/// <summary>
		/// Handles the scope panel's resizing
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void DocPanelResize(object sender, System.EventArgs e)
		{
		}

		private void ProcessCommand( string id )
		{
			
			// The settings are read before the switch, so App and its module must be set even for
			// commands that do not use them, such as File.Close.
			ConstellationViewerSettings settings = ((ConstellationViewerSettings)this.App.Module.Settings);
			int settingId = (int)ConstellationViewerSettings.Setting.RefreshMode;

			switch(id)
			{		
				case "File.Close":
				{
					this.Close();
					break;
				}
					// Added to support print and print preview
				case "File.Print":
				{
					// Printing errors are caught and dropped, so a failed print leaves the form
					// open and shows nothing.
					try
					{
						// Doesn't seem to work, but no harm in having it here
						Application.DoEvents();
						this.printDocument.Print();
					}
					catch
					{
					}
					break;
				}
				case "File.PageSetup":
				{
					// Doesn't seem to work, but no harm in having it here
					Application.DoEvents();
					PageSetupDialog setup = new PageSetupDialog();
					// Margins are fixed at zero and the user cannot edit them; the dialog writes
					// its choices into the shared print document.
					setup.MinMargins = new Margins(0,0,0,0);
					setup.AllowMargins = false;
					setup.Document = this.printDocument;
					setup.ShowDialog();
					break;
				}
				case "File.Preview":
				{
					try
					{
						// Doesn't seem to work, but no harm in having it here
						Application.DoEvents();
						PrintPreviewDialog preview = new PrintPreviewDialog();
						preview.Document = this.printDocument;
						// The preview shows two page slots side by side; it is maximized when the
						// form is, otherwise it is placed at 20,20 with the form's width and
						// height.
						preview.PrintPreviewControl.Columns = 2;
						preview.PrintPreviewControl.Rows = 1;
						preview.FormBorderStyle = FormBorderStyle.Fixed3D;

						if( this.WindowState == FormWindowState.Maximized)
						{
							preview.WindowState = FormWindowState.Maximized; 
						}
						else
						{
							preview.SetBounds(20, 20, Width, Height);
						}
						preview.ShowDialog();
					}
					catch
					{
					}					
					break;
				}
				case "View.ConstellationViewerSettings":
				{
					ShowConstellationViewerSettingsPanel();
					break;
				}
				case "View.Refresh":
				{
					// Stops the timer and stores Refresh, which ends continuous mode; the
					// setting's change event then unchecks the toolbar button.
					this.timer.Stop();
					settings[settingId].Value = ConstellationViewerSettings.RefreshMode.Refresh;				
					break;
				}
				case "View.ContinuousRefresh":
				{
					// Toggles between ContinuousRefresh with the timer running and Stopped with
					// the timer halted; the stored mode, not the button state, decides which way
					// it goes.
					if( (int)settings[settingId].Value == (int)ConstellationViewerSettings.RefreshMode.ContinuousRefresh)
					{
						this.timer.Stop();
						settings[settingId].Value = ConstellationViewerSettings.RefreshMode.Stopped;					
					}
					else
					{
						this.timer.Start();
						settings[settingId].Value = ConstellationViewerSettings.RefreshMode.ContinuousRefresh;					
					}
					break;
				}
				case "Help.Contents":
				{
					// Opens the help file path that InitializeComponent assigns to mHelpProvider.
					Help.ShowHelp(this, this.mHelpProvider.HelpNamespace );
					break;
				}
				default:
				{
					// Unknown ids, including ones from separators or from menus that have no
					// handler here, are only traced.
					Trace.WriteLine("OnMenuItemClick - Id de menu invalide : " + id);
					break;
				}
			}



		}

		private void OnPrintPage(object sender, PrintPageEventArgs e)
		{
			SolidBrush brush = new SolidBrush(Color.Black);
			RectangleF dataLayoutRect;

			// When the visible area is larger than the page, the margin box is used. Otherwise the
			// box starts at the margin's top-left corner and runs to the edge of the visible area;
			// for a 750x1000 area with 50-unit margins, that gives a 700x950 box at 50,50.
			if(e.Graphics.VisibleClipBounds.Width > e.PageBounds.Width ||
				e.Graphics.VisibleClipBounds.Height > e.PageBounds.Height)
			{
				dataLayoutRect = new RectangleF
					(
					e.MarginBounds.Left, 
					e.MarginBounds.Top,
					e.MarginBounds.Width,
					e.MarginBounds.Height
					);
			}
			else
			{
				dataLayoutRect = new RectangleF
					(
					e.MarginBounds.Left, 
					e.MarginBounds.Top,
					e.Graphics.VisibleClipBounds.Width - e.MarginBounds.Left,
					e.Graphics.VisibleClipBounds.Height - e.MarginBounds.Top
					);
			}

			Image zalleviaLogo = RaltaLia.Windows.GuiComponents.Properties.Resources.zalleviaLogo; 
			// The logo is drawn 150 units wide with its height scaled by its aspect ratio, so a
			// 300x100 image is drawn 150x50, placed 25 units from the top near the box's right
			// edge.
			float imageAspectRatio = (float)zalleviaLogo.Width / zalleviaLogo.Height;
			e.Graphics.DrawImage(zalleviaLogo, dataLayoutRect.Width - (zalleviaLogo.Width+20),25, 150, 150/imageAspectRatio);

			int padding = 15; 
			// A landscape box gets a square graph sized from the height. With a 1000-unit height
			// and a 100-unit-high logo, the diameter is 1000 - (25+100+25+30) - 50 = 770, and the
			// data text goes 35 units above the bottom.
			if(dataLayoutRect.Width  > dataLayoutRect.Height)
			{
				int diameter = ((int)dataLayoutRect.Height - (25 + zalleviaLogo.Height+25 + 2*padding)) - 50;
				this.viewerGraphicPanel.PrintGraphicPanel(e, new Point(padding, 25 + zalleviaLogo.Height+25), new Size(diameter, diameter));
				this.viewerGraphicPanel.PrintData(e.Graphics, new Point(57, (int)dataLayoutRect.Height-35));

			}
			else
			{
				// A portrait box gets a square as wide as the box less 15 units of padding on each
				// side. A 750-unit width gives 720, placed at 15,150 for a 100-unit logo, with the
				// data text starting 25 units below it at y 895.
				this.viewerGraphicPanel.PrintGraphicPanel(e, new Point(padding, 25 + zalleviaLogo.Height+25), new Size((int)(dataLayoutRect.Width - 2*padding), (int)(dataLayoutRect.Width - 2*padding)));
				this.viewerGraphicPanel.PrintData(e.Graphics, new Point(57, (25+zalleviaLogo.Height+25) + (int)(dataLayoutRect.Width - 2*padding+25)));

			}

			// Everything is laid out on a single page.
			e.HasMorePages = false;
		}

		#region Event handlers
		

		/// <summary>
		/// Handles the end of a refresh cycle tick
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnTick(object sender, System.EventArgs e)
		{			
			// Each tick writes ContinuousRefresh back into the RefreshMode setting, so the timer
			// acts through the setting, and whatever watches that setting reacts to it.
			int settingId = (int)ConstellationViewerSettings.Setting.RefreshMode;
			
			((ConstellationViewerSettings)this.App.Module.Settings)[settingId].Value = ConstellationViewerSettings.RefreshMode.ContinuousRefresh;
		}

		/// <summary>
		/// Handle settings changes event (i.e. REfresh mode changed)
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnSettingsChanged(object sender, EventArgs e)
		{
			// Only RefreshMode changes resync the toolbar; any other setting that reaches this
			// handler is ignored.
			if( ((LVSetting)sender).Id == (int)ConstellationViewerSettings.Setting.RefreshMode )
			{
				this.SynchronizeRefresh();
			}
		}


		#endregion

		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			DockPanelSkin dockPanelSkin1 = new DockPanelSkin();
			AutoHideStripSkin autoHideStripSkin1 = new AutoHideStripSkin();
			DockPanelGradient dockPanelGradient1 = new DockPanelGradient();
			TabGradient tabGradient1 = new TabGradient();
			DockPaneStripSkin dockPaneStripSkin1 = new DockPaneStripSkin();
			DockPaneStripGradient dockPaneStripGradient1 = new DockPaneStripGradient();
			TabGradient tabGradient2 = new TabGradient();
			DockPanelGradient dockPanelGradient2 = new DockPanelGradient();
			TabGradient tabGradient3 = new TabGradient();
			DockPaneStripToolWindowGradient dockPaneStripToolWindowGradient1 = new DockPaneStripToolWindowGradient();
			TabGradient tabGradient4 = new TabGradient();
			TabGradient tabGradient5 = new TabGradient();
			DockPanelGradient dockPanelGradient3 = new DockPanelGradient();
			TabGradient tabGradient6 = new TabGradient();
			TabGradient tabGradient7 = new TabGradient();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConstellationViewerModuleForm));
			this.languageProvider = new RaltaLia.Windows.Forms.LVLanguagePropertyProvider(this.components);
			this.fileMenuItem = new System.Windows.Forms.MenuItem();
			this.printMenuItem = new System.Windows.Forms.MenuItem();
			this.printPreviewMenuItem = new System.Windows.Forms.MenuItem();
			this.printSetupMenuItem = new System.Windows.Forms.MenuItem();
			this.menuItem9 = new System.Windows.Forms.MenuItem();
			this.closeMenuItem = new System.Windows.Forms.MenuItem();
			this.viewMenuItem = new System.Windows.Forms.MenuItem();
			this.viewerSettingsMenuItem = new System.Windows.Forms.MenuItem();
			this.menuItem10 = new System.Windows.Forms.MenuItem();
			this.refreshMenuItem = new System.Windows.Forms.MenuItem();
			this.continuousRefreshMenuItem = new System.Windows.Forms.MenuItem();
			this.helpMenuItem = new System.Windows.Forms.MenuItem();
			this.contentsAndIndexMenuItem = new System.Windows.Forms.MenuItem();
			this.idProvider = new RaltaLia.Windows.Forms.LVIdPropertyProvider(this.components);
			this.mIdPropertyProvider = new RaltaLia.Windows.Forms.LVIdPropertyProvider(this.components);
			this.dockPanel = new WeifenLuo.WinFormsUI.Docking.DockPanel();
			this.mainMenu = new RaltaLia.Windows.Forms.LVModuleMenu();
			this.tbImageList = new System.Windows.Forms.ImageList(this.components);
			this.lvToolStrip = new RaltaLia.Windows.Forms.LVToolStrip();
			this.tsBtnPrint = new ToolStripButton();
			this.toolStripSeparator1 = new ToolStripSeparator();
			this.tsBtnRefresh = new ToolStripButton();
			this.tsBtnContRefresh = new ToolStripButton();
			this.lvToolStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// mHelpProvider
			// 
			this.mHelpProvider.HelpNamespace = LVForm.GetProgramFilesX86Dir()  + "\\Zallevia Didactic\\Helps\\LVCTConstViewer0.chm";
			// 
			// fileMenuItem
			// 
			this.mIdPropertyProvider.SetId(this.fileMenuItem, "File");
			this.fileMenuItem.Index = 0;
			this.fileMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.printMenuItem,
																						 this.printPreviewMenuItem,
																						 this.printSetupMenuItem,
																						 this.menuItem9,
																						 this.closeMenuItem});
			this.fileMenuItem.Text = "&File";
			this.languageProvider.SetTranslationID(this.fileMenuItem, "LKEY_57");
			// 
			// printMenuItem
			// 
			this.mIdPropertyProvider.SetId(this.printMenuItem, "File.Print");
			this.printMenuItem.Index = 0;
			this.printMenuItem.Text = "&Print";
			this.languageProvider.SetTranslationID(this.printMenuItem, "LKEY_58");
			// 
			// printPreviewMenuItem
			// 
			this.mIdPropertyProvider.SetId(this.printPreviewMenuItem, "File.Preview");
			this.printPreviewMenuItem.Index = 1;
			this.printPreviewMenuItem.Text = "Print Pre&view...";
			this.languageProvider.SetTranslationID(this.printPreviewMenuItem, "LKEY_59");
			// 
			// printSetupMenuItem
			// 
			this.mIdPropertyProvider.SetId(this.printSetupMenuItem, "File.PageSetup");
			this.printSetupMenuItem.Index = 2;
			this.printSetupMenuItem.Text = "Page &Setup...";
			this.languageProvider.SetTranslationID(this.printSetupMenuItem, "LKEY_60");
			// 
			// menuItem9
			// 
			this.menuItem9.Index = 3;
			this.menuItem9.Text = "-";
			// 
			// closeMenuItem
			// 
			this.mIdPropertyProvider.SetId(this.closeMenuItem, "File.Close");
			this.closeMenuItem.Index = 4;
			this.closeMenuItem.Text = "&Close";
			this.languageProvider.SetTranslationID(this.closeMenuItem, "LKEY_61");
			// 
			// viewMenuItem
			// 
			this.mIdPropertyProvider.SetId(this.viewMenuItem, "View");
			this.viewMenuItem.Index = 1;
			this.viewMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						  this.viewerSettingsMenuItem,
																						  this.menuItem10,
																						  this.refreshMenuItem,
																						  this.continuousRefreshMenuItem});
			this.viewMenuItem.Text = "&View";
			this.languageProvider.SetTranslationID(this.viewMenuItem, "LKEY_62");
			// 
			// viewerSettingsMenuItem
			// 
			this.mIdPropertyProvider.SetId(this.viewerSettingsMenuItem, "View.ConstellationViewerSettings");
			this.viewerSettingsMenuItem.Index = 0;
			this.viewerSettingsMenuItem.Text = "Constellation Viewer &Settings";
			this.languageProvider.SetTranslationID(this.viewerSettingsMenuItem, "LKEY_64");
			// 
			// menuItem10
			// 
			this.menuItem10.Index = 1;
			this.menuItem10.Text = "-";
			// 
			// refreshMenuItem
			// 
			this.mIdPropertyProvider.SetId(this.refreshMenuItem, "View.Refresh");
			this.refreshMenuItem.Index = 2;
			this.refreshMenuItem.Shortcut = System.Windows.Forms.Shortcut.F5;
			this.refreshMenuItem.Text = "&Refresh";
			this.languageProvider.SetTranslationID(this.refreshMenuItem, "LKEY_66");
			// 
			// continuousRefreshMenuItem
			// 
			this.mIdPropertyProvider.SetId(this.continuousRefreshMenuItem, "View.ContinuousRefresh");
			this.continuousRefreshMenuItem.Index = 3;
			this.continuousRefreshMenuItem.Shortcut = System.Windows.Forms.Shortcut.F6;
			this.continuousRefreshMenuItem.Text = "Continuous Re&fresh";
			this.languageProvider.SetTranslationID(this.continuousRefreshMenuItem, "LKEY_67");
			// 
			// helpMenuItem
			// 
			this.mIdPropertyProvider.SetId(this.helpMenuItem, "Help");
			this.helpMenuItem.Index = 2;
			this.helpMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.contentsAndIndexMenuItem});
			this.helpMenuItem.Text = "&Help";
			this.languageProvider.SetTranslationID(this.helpMenuItem, "LKEY_71");
			// 
			// contentsAndIndexMenuItem
			// 
			this.mIdPropertyProvider.SetId(this.contentsAndIndexMenuItem, "Help.Contents");
			this.contentsAndIndexMenuItem.Index = 0;
			this.contentsAndIndexMenuItem.Text = "&Contents and Index...";
			this.languageProvider.SetTranslationID(this.contentsAndIndexMenuItem, "LKEY_72");
			// 
			// dockPanel
			// 
			this.dockPanel.ActiveAutoHideContent = null;
			this.dockPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dockPanel.DockBackColor = System.Drawing.SystemColors.Control;
			this.dockPanel.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
			this.dockPanel.Location = new System.Drawing.Point(0, 23);
			this.dockPanel.Name = "dockPanel";
			this.dockPanel.Size = new System.Drawing.Size(760, 564);
			dockPanelGradient1.EndColor = System.Drawing.SystemColors.ControlLight;
			dockPanelGradient1.StartColor = System.Drawing.SystemColors.ControlLight;
			autoHideStripSkin1.DockStripGradient = dockPanelGradient1;
			tabGradient1.EndColor = System.Drawing.SystemColors.Control;
			tabGradient1.StartColor = System.Drawing.SystemColors.Control;
			tabGradient1.TextColor = System.Drawing.SystemColors.ControlDarkDark;
			autoHideStripSkin1.TabGradient = tabGradient1;
			dockPanelSkin1.AutoHideStripSkin = autoHideStripSkin1;
			tabGradient2.EndColor = System.Drawing.SystemColors.ControlLightLight;
			tabGradient2.StartColor = System.Drawing.SystemColors.ControlLightLight;
			tabGradient2.TextColor = System.Drawing.SystemColors.ControlText;
			dockPaneStripGradient1.ActiveTabGradient = tabGradient2;
			dockPanelGradient2.EndColor = System.Drawing.SystemColors.Control;
			dockPanelGradient2.StartColor = System.Drawing.SystemColors.Control;
			dockPaneStripGradient1.DockStripGradient = dockPanelGradient2;
			tabGradient3.EndColor = System.Drawing.SystemColors.ControlLight;
			tabGradient3.StartColor = System.Drawing.SystemColors.ControlLight;
			tabGradient3.TextColor = System.Drawing.SystemColors.ControlText;
			dockPaneStripGradient1.InactiveTabGradient = tabGradient3;
			dockPaneStripSkin1.DocumentGradient = dockPaneStripGradient1;
			tabGradient4.EndColor = System.Drawing.SystemColors.ActiveCaption;
			tabGradient4.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			tabGradient4.StartColor = System.Drawing.SystemColors.GradientActiveCaption;
			tabGradient4.TextColor = System.Drawing.SystemColors.ActiveCaptionText;
			dockPaneStripToolWindowGradient1.ActiveCaptionGradient = tabGradient4;
			tabGradient5.EndColor = System.Drawing.SystemColors.Control;
			tabGradient5.StartColor = System.Drawing.SystemColors.Control;
			tabGradient5.TextColor = System.Drawing.SystemColors.ControlText;
			dockPaneStripToolWindowGradient1.ActiveTabGradient = tabGradient5;
			dockPanelGradient3.EndColor = System.Drawing.SystemColors.ControlLight;
			dockPanelGradient3.StartColor = System.Drawing.SystemColors.ControlLight;
			dockPaneStripToolWindowGradient1.DockStripGradient = dockPanelGradient3;
			tabGradient6.EndColor = System.Drawing.SystemColors.GradientInactiveCaption;
			tabGradient6.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			tabGradient6.StartColor = System.Drawing.SystemColors.GradientInactiveCaption;
			tabGradient6.TextColor = System.Drawing.SystemColors.ControlText;
			dockPaneStripToolWindowGradient1.InactiveCaptionGradient = tabGradient6;
			tabGradient7.EndColor = System.Drawing.Color.Transparent;
			tabGradient7.StartColor = System.Drawing.Color.Transparent;
			tabGradient7.TextColor = System.Drawing.SystemColors.ControlDarkDark;
			dockPaneStripToolWindowGradient1.InactiveTabGradient = tabGradient7;
			dockPaneStripSkin1.ToolWindowGradient = dockPaneStripToolWindowGradient1;
			dockPanelSkin1.DockPaneStripSkin = dockPaneStripSkin1;
			this.dockPanel.TabIndex = 0;
			// 
			// mainMenu
			// 
			this.mainMenu.IdProvider = this.mIdPropertyProvider;
			this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.fileMenuItem,
																					 this.viewMenuItem,
																					 this.helpMenuItem});
			// 
			// tbImageList
			// 
			this.tbImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("tbImageList.ImageStream")));
			this.tbImageList.TransparentColor = System.Drawing.Color.Magenta;
			this.tbImageList.Images.SetKeyName(0, "");
			this.tbImageList.Images.SetKeyName(1, "");
			this.tbImageList.Images.SetKeyName(2, "");
			// 
			// lvToolStrip
			// 
			this.lvToolStrip.AutoSize = false;
			this.lvToolStrip.GripStyle = ToolStripGripStyle.Hidden;
			this.lvToolStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.lvToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
																						this.tsBtnPrint,
																						this.toolStripSeparator1,
																						this.tsBtnRefresh,
																						this.tsBtnContRefresh});
			this.lvToolStrip.Location = new System.Drawing.Point(0, 0);
			this.lvToolStrip.Name = "lvToolStrip";
			this.lvToolStrip.Size = new System.Drawing.Size(760, 23);
			this.lvToolStrip.TabIndex = 8;
			// 
			// tsBtnPrint
			// 
			this.tsBtnPrint.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.tsBtnPrint.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnPrint.Image")));
			this.tsBtnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsBtnPrint.Name = "tsBtnPrint";
			this.tsBtnPrint.Size = new System.Drawing.Size(24, 20);
			this.tsBtnPrint.Tag = "File.Print";
			this.tsBtnPrint.Text = "Print";
			this.tsBtnPrint.Click += new System.EventHandler(this.OnToolstripButtonClicked);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 23);
			// 
			// tsBtnRefresh
			// 
			this.tsBtnRefresh.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.tsBtnRefresh.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnRefresh.Image")));
			this.tsBtnRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsBtnRefresh.Name = "tsBtnRefresh";
			this.tsBtnRefresh.Size = new System.Drawing.Size(24, 20);
			this.tsBtnRefresh.Tag = "View.Refresh";
			this.tsBtnRefresh.Text = "Refresh";
			this.tsBtnRefresh.Click += new System.EventHandler(this.OnToolstripButtonClicked);
			// 
			// tsBtnContRefresh
			// 
			this.tsBtnContRefresh.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.tsBtnContRefresh.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnContRefresh.Image")));
			this.tsBtnContRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsBtnContRefresh.Name = "tsBtnContRefresh";
			this.tsBtnContRefresh.Size = new System.Drawing.Size(24, 20);
			this.tsBtnContRefresh.Tag = "View.ContinuousRefresh";
			this.tsBtnContRefresh.Text = "Continuous Refresh";
			this.tsBtnContRefresh.Click += new System.EventHandler(this.OnToolstripButtonClicked);
			// 
			// ConstellationViewerModuleForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(760, 587);
			this.Controls.Add(this.dockPanel);
			this.Controls.Add(this.lvToolStrip);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
			this.HelpFileName = "LVCTConstViewer0.chm";
			this.mHelpProvider.SetHelpKeyword(this, "Html/Display.htm");
			this.HelpKeyword = "Html/Display.htm";
			this.HelpNamespace = LVForm.GetProgramFilesX86Dir()  + "\\Zallevia Didactic\\Helps\\LVCTConstViewer0.chm";
			this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.HelpNavigator = System.Windows.Forms.HelpNavigator.Topic;
			this.IsMdiContainer = true;
			this.Menu = this.mainMenu;
			this.Name = "ConstellationViewerModuleForm";
			this.mHelpProvider.SetShowHelp(this, true);
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Constellation Viewer";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.ConstellationViewerModuleForm_Closing);
			this.lvToolStrip.ResumeLayout(false);
			this.lvToolStrip.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
		// Made into one generic toolstrip button handler
		private void OnToolstripButtonClicked(object sender, EventArgs e)
		{
			// The Tag must be a command string such as "File.Print"; the three buttons share this
			// handler and route through ProcessCommand, the same path as the menu.
			string id = (string)((ToolStripButton)sender).Tag;
			this.ProcessCommand(id);
		}

		private void ConstellationViewerModuleForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// this is a quick fix for the daq.net bug that freezes the app after closing instruments.
			Win32.SetActiveWindow(this.app.GetWndParent().ToInt32() );
			Win32.SetFocus(this.app.GetWndParent().ToInt32() );
		}
	}
}
