/*
 * Hosts the true RMS voltmeter module window: a dock panel holding a settings form docked on the
 * right and a display form in the document area, plus a menu, a two-button toolbar and a status
 * bar. Shared state lives in the module's settings list: index 0 is the mode, 1 the volts range, 2
 * the dBm range and 3 the refresh mode. Menu items and toolbar buttons write to those settings.
 * InitEventPropertyGrid subscribes this form, the display form and the settings form to their
 * SettingChanged events, so the status bar text and the continuous-refresh check mark follow the
 * settings. Load calls Initialize, which creates and shows the child forms before those
 * subscriptions are made. UpdateDisplay turns each reading into text and a colour that depend on
 * the current range.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using System.Reflection;
using WeifenLuo.WinFormsUI.Docking;

using RaltaLia.Windows.GuiComponents;
using RaltaLia.Localization;
using RaltaLia.Windows.Forms;
using RaltaLia;


namespace RaltaLia.Instruments.LVTrms
{
	/// <summary>
	/// Form of the module for the true RMS voltmeter.
	/// </summary>
	public partial class LVTrmsModuleForm : LVModuleForm, ITranslatableContainer 
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ImageList tbBtnImageList;
		private LVModuleMenu mainMenu;
		private System.Windows.Forms.MenuItem fileMenuItem;
		private System.Windows.Forms.MenuItem viewMenuItem;
		private System.Windows.Forms.MenuItem settingsMenuItem;
		private System.Windows.Forms.MenuItem helpMenuItem;
		private LVLanguagePropertyProvider languageProvider;
		private DockPanel dockPanel;
		/// <summary>
		/// Created in Initialize, not in InitializeComponent, so it is null until the form has
		/// loaded.
		/// </summary>
		protected LVTrmsSettingsForm trmsSettingsForm;
		protected LVStatusBar statusBar;
		private System.Windows.Forms.MenuItem closeMenuItem;
		private System.Windows.Forms.MenuItem statusbarMenuItem;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem refreshMenuItem;
		private System.Windows.Forms.MenuItem continuousRefreshMenuItem;
		private System.Windows.Forms.MenuItem contentsMenuItem;
		private System.Windows.Forms.MenuItem helpSeparatorMenuItem;
		private System.Windows.Forms.MenuItem aboutMenuItem;
		private System.Windows.Forms.MenuItem homepageMenuItem;
		private System.Windows.Forms.MenuItem techSupportMenuItem;
		protected LVTrmsDisplayForm trmsDisplayForm;
		/// <summary>
		/// This is the status bar's only panel; SetStatusBarText fills it only in dBm mode.
		/// </summary>
		private System.Windows.Forms.StatusBarPanel statusBarPanel;
		private LVToolStrip lvToolStrip1;
		private System.Windows.Forms.ToolStripButton tsBtnRefresh;
		private System.Windows.Forms.ToolStripButton tsBtnContRefresh;
		/// <summary>
		/// TranslateAboutDialog returns early while this is null.
		/// </summary>
		protected LVAboutForm aboutForm;

		public void ResetSettings()
		{
			// Puts the mode and both range settings back to their defaults; RefreshGrid then makes
			// the settings form show the new values.
			LVCommonSettings settings = LVTrms.GetApp().Module.Settings;
			settings[0].Value = Mode.Volts;
			settings[1].Value = LVTrmsSettings.RangeVolts._100_MilliVolts;
			settings[2].Value = LVTrmsSettings.RangeDBm._27_dBm;
			this.trmsSettingsForm.RefreshGrid();
		}
		public LVTrmsSettingsForm TrmsSettingsForm
		{
			get
			{
				return this.trmsSettingsForm;
			}
		}
		public LVTrmsDisplayForm DisplayForm
		{
			get
			{
				return this.trmsDisplayForm;
			}
		}
		/// <summary>
		/// Picks a scale, a number format and a colour from GetRange, then passes the formatted
		/// text to the display form. The colour is red above the range's upper bound, cyan below
		/// its lower bound (where one exists) and lime in between. Example: reading 0.0452 in range
		/// 1 becomes 45.2, which lies between 10 and 100, so lime "45.2"; in range 0 the same 45.2
		/// is above 10, so red.
		/// </summary>
		public void UpdateDisplay(float trmsValue)
		{
			float tmpTrmsValue = trmsValue;
			string digitsFormat = "0.0";
			switch(GetRange())
			{
				case 0:
					// Ranges 0 and 1 are scaled by 1000, so the thresholds below are in that
					// scaled unit, which is the unit GetUnits returns for these two ranges.
					tmpTrmsValue = tmpTrmsValue * 1000F;
					digitsFormat = "0.0";
					//handle color
					if(tmpTrmsValue > 10)
						trmsDisplayForm.TextColor = Color.Red;
					else 
						trmsDisplayForm.TextColor = Color.Lime;
					break;
				case 1:
					tmpTrmsValue = tmpTrmsValue * 1000F;
					digitsFormat = "0.0";
					//handle color
					 if(tmpTrmsValue > 100)
						trmsDisplayForm.TextColor = Color.Red;
					 else if(tmpTrmsValue < 10)
						trmsDisplayForm.TextColor = Color.Cyan;
					 else
						trmsDisplayForm.TextColor = Color.Lime;
					break;
				case 2:
					digitsFormat = "0.000";
					//handle color
					if(tmpTrmsValue > 1)
						trmsDisplayForm.TextColor = Color.Red;
					else if(tmpTrmsValue < 0.1)
						trmsDisplayForm.TextColor = Color.Cyan;
					else
						trmsDisplayForm.TextColor = Color.Lime;
					break;
				case 3:
					digitsFormat = "0.000";
					//handle color
					if(tmpTrmsValue > 10)
						trmsDisplayForm.TextColor = Color.Red;
					else if(tmpTrmsValue < 1)
						trmsDisplayForm.TextColor = Color.Cyan;
					else
						trmsDisplayForm.TextColor = Color.Lime;
					break;
				// The remaining cases are not scaled and keep the default "0.0" format; only their
				// colour bounds differ, for example range 4 turns red above -27, and -30 shows as
				// lime "-30.0".
				case 6:
					//handle color
					if(tmpTrmsValue > 13)
						trmsDisplayForm.TextColor = Color.Red;
					else if (tmpTrmsValue < -7)
						trmsDisplayForm.TextColor = Color.Cyan;
					else
						trmsDisplayForm.TextColor = Color.Lime;
					break;
				case 4:
					//handle color
					if(tmpTrmsValue > -27)
						trmsDisplayForm.TextColor = Color.Red;
					else
						trmsDisplayForm.TextColor = Color.Lime;
					break;
				case 7:
					//handle color
					if(tmpTrmsValue > 33)
						trmsDisplayForm.TextColor = Color.Red;
					else if (tmpTrmsValue < 13)
						trmsDisplayForm.TextColor = Color.Cyan;
					else
						trmsDisplayForm.TextColor = Color.Lime;
					break;
				case 5:
					//handle color
					if(tmpTrmsValue > -7)
						trmsDisplayForm.TextColor = Color.Red;
					else if (tmpTrmsValue < -27)
						trmsDisplayForm.TextColor = Color.Cyan;
					else
						trmsDisplayForm.TextColor = Color.Lime;
					break;
				// Reached when GetRange returns -1 (no module) or an unlisted value; the text is
				// still written with "0.0", and the colour keeps its previous value.
				default:
					Trace.Write("Error displaying the units");
					break;
			}
			SetTextValue(tmpTrmsValue.ToString(digitsFormat));
		}
		public string GetUnits()
		{
			string units = "";
			// dBm uses one unit key whatever the range; in volts mode, ranges 0 and 1 share one
			// key and every other range uses another; an unknown mode returns the empty string.
			switch(GetMode())
			{
				case Mode.dBm:
					units = LVLanguage.GetText("LKEY_14", Assembly.GetExecutingAssembly());
					break;
				case Mode.Volts:
					if(GetRange() == 1 || GetRange() == 0)
						units = LVLanguage.GetText("LKEY_42", Assembly.GetExecutingAssembly());
					else
						units = LVLanguage.GetText("LKEY_43", Assembly.GetExecutingAssembly());
					break;
				default :
					Trace.Write("Error displaying the units");
					break;
			}
			return units;
		}
		public void SetStatusBarText()
		{
			LVModule module = LVTrms.GetApp().Module;
			if(module != null)
			{
				// Sets the text only in dBm mode and clears it in every other mode; when there is
				// no module, nothing changes.
				if((Mode)module.Settings[0].Value == Mode.dBm)
				{
					statusBarPanel.Text = LVLanguage.GetText("LKEY_38", Assembly.GetExecutingAssembly());
				}
				else
					statusBarPanel.Text="";
			}
		}
		/// <summary>
		/// Set the language of the current module form.
		/// </summary>
		/// <param name="language">Current translation language</param>
		public void Translate(string language)
		{			
			// This only changes the global language; visible texts are refreshed through
			// OnTranslate.
			LVLanguage.SetLanguage(language);
		}
		/// <summary>
		/// Translate tooltip (in the form) and menu (in the menu module form) text base on a given language
		/// </summary>
		/// <param name="sender">Sender of the message</param>
		/// <param name="e">Argument of the message</param>
		public override void OnTranslate(object sender, System.EventArgs e)
		{
			// Call the inherited method
			base.OnTranslate(sender, e);

			// Custom event handling
			this.TranslateAboutDialog();
			// The toolbar tooltips are set here directly from their keys each time the language
			// changes.
			tsBtnRefresh.ToolTipText = LVLanguage.GetText("LKEY_40", Assembly.GetExecutingAssembly());
			tsBtnContRefresh.ToolTipText =LVLanguage.GetText("LKEY_41", Assembly.GetExecutingAssembly());
		}
		/// <summary>
		/// This method is used for releasing the association between this module and the main form of the module manager
		/// </summary>
		public void releaseParent()
		{
			// Sets the window's owner handle to zero, so this form is no longer owned by the
			// window that launched it.
			Win32.SetWindowLong(this.Handle, Win32.GWW_HWNDPARENT, new System.IntPtr(0));
		}
		/// <summary>
		/// Give the resources managers
		/// </summary>
		/// <returns>
		/// return the resources managers
		/// </returns>
		public System.Resources.ResourceManager GetRessMgr()
		{
			return LVLanguage.GetTranslateResManager(Assembly.GetExecutingAssembly());

		}
		/// <summary>
		/// Needs DisplayForm and TrmsSettingsForm to exist already, so it must run after Initialize
		/// has created them. Calling it a second time adds every handler again, and each one would
		/// then run twice per change.
		/// </summary>
		public void InitEventPropertyGrid()
		{
			//handle refresh and its map with the mode
			LVTrms.GetApp().Module.Settings[3].SettingChanged += new EventHandler(OnSettingsChanged);
			// The mode setting also goes to the settings form; the two range settings go only to
			// this form and the display form, and OnSettingsChanged takes no action for them.
			LVTrms.GetApp().Module.Settings[0].SettingChanged += new EventHandler(OnSettingsChanged);
			LVTrms.GetApp().Module.Settings[0].SettingChanged += new EventHandler(this.DisplayForm.OnSettingsChanged);
			LVTrms.GetApp().Module.Settings[0].SettingChanged += new EventHandler(this.TrmsSettingsForm.OnSettingsChanged);
			LVTrms.GetApp().Module.Settings[1].SettingChanged += new EventHandler(OnSettingsChanged);
			LVTrms.GetApp().Module.Settings[1].SettingChanged += new EventHandler(this.DisplayForm.OnSettingsChanged);
			LVTrms.GetApp().Module.Settings[2].SettingChanged += new EventHandler(OnSettingsChanged);
			LVTrms.GetApp().Module.Settings[2].SettingChanged += new EventHandler(this.DisplayForm.OnSettingsChanged);
		}
		// ---------------------- PROTECTED METHODS ------------------------------------------------
		/// <summary>
		/// Perform common initializing tasks like window translation, resizing and translation
		/// </summary>
		protected override void Initialize()
		{
			// init form setting
			this.trmsSettingsForm = new LVTrmsSettingsForm();
			// Registering the translation ID lets later language changes retitle the settings
			// form; the next line sets the title for the current language.
			this.languageProvider.SetTranslationID(this.trmsSettingsForm, "LKEY_10");
			this.trmsSettingsForm.Text = LVLanguage.GetText("LKEY_10", Assembly.GetExecutingAssembly());

			//init the setting form
			this.trmsSettingsForm.DockAreas = DockAreas.DockLeft |
				DockAreas.DockRight | DockAreas.Float;
			// The settings form may dock only on the left, on the right or float, while the
			// display form is restricted to the document area.
			this.trmsSettingsForm.Show(dockPanel, DockState.DockRight);
			this.trmsDisplayForm.DockAreas = DockAreas.Document;
			this.trmsDisplayForm.Show(dockPanel, DockState.Document);
			this.trmsDisplayForm.Initialize();
			this.trmsDisplayForm.Activate();
			RaltaLia.Localization.LVLanguage.LanguagePropertyProviderHashtable.Add(this, this.languageProvider);
			// The simulated Continuous Refresh click that follows toggles setting 3; subscribing
			// first lets a SettingChanged raised by that change reach SynchronizeRefresh.
			this.InitEventPropertyGrid();
			//check refresh mode
			this.OnToolstripButtonClicked(tsBtnContRefresh, new EventArgs());
		}
		/// <summary>
		/// Event handler for the popup events on the module menu bar of the application
		/// </summary>
		/// <param name="sender">An object specifying the sender of the event</param>
		/// <param name="e">An LVModuleMenuEventArgs specifying the popup event's arguments</param>
		protected override void OnMenuPopUp(object sender, EventArgs e)
		{
			// Custom events handling
			if(((LVModuleMenuEventArgs)e).Id == "View")
			{
				//Menu - Settings
				if(this.trmsSettingsForm.IsHidden)
				{
					// Check marks are not stored; they are rebuilt each time the View menu opens,
					// from the settings form's hidden state, the status bar's visibility and
					// setting 3.
					settingsMenuItem.Checked = false;
				}
				else
				{
					settingsMenuItem.Checked = true;
				}
				// Menu - Status bar
				if(!this.statusBar.Visible)
				{
					statusbarMenuItem.Checked = false;
				}
				else
				{
					statusbarMenuItem.Checked = true;
				}
				//check refresh mode
				if ((LVTrmsSettings.RefreshMode)LVTrms.GetApp().Module.Settings[3].Value == LVTrmsSettings.RefreshMode.ContinuousRefresh)
				{
					continuousRefreshMenuItem.Checked = true;
				}
				else
				{
					continuousRefreshMenuItem.Checked = false;
				}
			}
		}

		/// <summary>
		/// Event handler for click events on the menu items of the application
		/// </summary>
		/// <param name="sender">An Object specifying the sender of the event</param>
		/// <param name="e">An EventArgs that contains the event data</param>
		protected override void OnMenuItemClick(object sender, EventArgs e)
		{
			// Get the id of the menu item  
			string id = ((LVModuleMenuEventArgs)e).Id;

			// Ids are the strings assigned through idProvider.SetId in InitializeComponent; any id
			// not listed is only traced.
			if (id == "File.Close")
			{
				Close();
			}
			else if (id == "View.Settings")
			{
				//show or hide settings editor
				if(this.trmsSettingsForm.IsHidden)
				{
					this.trmsSettingsForm.Show();
				}
				else
				{
					this.trmsSettingsForm.Hide();
				}
			}
			else if (id == "View.Statusbar")
			{
				if(statusBar.Visible) statusBar.Hide();
				else statusBar.Show();
			}
			else if (id == "View.Refresh")
			{
				// A single refresh also clears the continuous button's check mark, because the
				// mode is no longer ContinuousRefresh.
				LVTrms.GetApp().Module.Settings[3].Value = LVTrmsSettings.RefreshMode.Refresh;
				tsBtnContRefresh.Checked = false;
			}
			else if (id == "View.ContinuousRefresh")
			{

				// Toggle: ContinuousRefresh becomes Stopped, and any other mode, including
				// Refresh, becomes ContinuousRefresh.
				if ((LVTrmsSettings.RefreshMode)LVTrms.GetApp().Module.Settings[3].Value == LVTrmsSettings.RefreshMode.ContinuousRefresh)
				{
					LVTrms.GetApp().Module.Settings[3].Value = LVTrmsSettings.RefreshMode.Stopped;
					tsBtnContRefresh.Checked = false;
				}
				else
				{
					LVTrms.GetApp().Module.Settings[3].Value = LVTrmsSettings.RefreshMode.ContinuousRefresh;
					tsBtnContRefresh.Checked = true;
				}
			}
			else if (id == "Help.Contents")
			{
				// Opens the help file whose path is set on mHelpProvider in InitializeComponent.
				Help.ShowHelp(this, mHelpProvider.HelpNamespace);
			}
			else if (id == "Help.About")
			{
				aboutForm.ShowDialog();
			}
			else if (id == "Help.HomePage")
			{
				LVApp.GetApp(typeof(LVTrms)).OpenBrowser("http://www.manufacturer.example");
			}
			else if (id == "Help.ContactTechSupport")
			{
				LVApp.GetApp(typeof(LVTrms)).OpenEmailClient("support@manufacturer.example", null, null, LVLanguage.GetText("LKEY_44", Assembly.GetExecutingAssembly()), LVLanguage.GetText("LKEY_45", Assembly.GetExecutingAssembly()));
			}
			else
			{
				System.Diagnostics.Trace.WriteLine("OnMenuItemClick - Id de menu invalide : " + id);
			}
		}
		/// <summary>
		/// settings changed event
		/// </summary>
		/// <param name="sender">the param</param>
		/// <param name="e">the param</param>
		protected void OnSettingsChanged(object sender, EventArgs e)
		{
			// The sender must be an LVSetting; its Id is its index in the settings list, so 0 is
			// the mode and 3 the refresh mode.
			int id = ((LVSetting)sender).Id;
			if(id == 0)
			{
				this.SetStatusBarText();
			}
			else if(id == 3)
			{
				//handle the new refresh mode
				this.SynchronizeRefresh();
			}
		}
		/// <summary>
		/// check synchronize toolstripbox
		/// </summary>
		protected void SynchronizeRefresh()
		{
			// The button is checked only in ContinuousRefresh; Refresh and Stopped both leave it
			// unchecked.
			if((LVTrmsSettings.RefreshMode)LVTrms.GetApp().Module.Settings[3].Value == LVTrmsSettings.RefreshMode.ContinuousRefresh)
			{
				tsBtnContRefresh.Checked= true;
			}
			else
			{
				tsBtnContRefresh.Checked = false;
			}
		}
		/// <summary>
		/// Actualise the interface by appending the given String into the display
		/// </summary>
		/// <param name="trmsValue">String</param>
		protected void SetTextValue(string trmsValue)
		{
			trmsDisplayForm.DisplayValue = trmsValue;
		}
		protected Mode GetMode()
		{
			LVModule module = LVTrms.GetApp().Module;
			if(module != null)
			{
				return (Mode) module.Settings[0].Value;
			}
			// With no module, the mode falls back to Volts.
			return Mode.Volts;
		}
		protected int GetRange()
		{
			LVModule module = LVTrms.GetApp().Module;
			if(module != null)
			{
				// The range comes from setting 1 in volts mode and from setting 2 otherwise; -1
				// means there is no module.
				if(GetMode() == Mode.Volts)
					return (int) module.Settings[1].Value;
				else
					return (int) module.Settings[2].Value;
			}
			return -1;
		}
		/// <summary>
		/// update about form content
		/// </summary>
		protected void TranslateAboutDialog()
		{
			// Since this method is called when the form is constructed, the aboutForm shoud have already been created.
			if(aboutForm == null || LVTrms.GetApp() == null)return;

			// Runs both on Load and on every translation, so it must tolerate being called before
			// the about form or the app exists.
			aboutForm.Title = LVLanguage.GetText("LKEY_23", Assembly.GetExecutingAssembly());
			aboutForm.SoftName = LVLanguage.GetText("LKEY_24", Assembly.GetExecutingAssembly());

			LVTrmsAppSettings settings = (LVTrmsAppSettings) ((LVApp)LVTrms.GetApp()).Settings;

			// The "0.0#" format keeps one or two decimals: 2 gives "2.0", 1.25 gives "1.25".
			aboutForm.Version = ((float)settings[LVTrmsAppSettings.Setting.Version].Value).ToString("0.0#");
			
			int from = (int) settings[LVTrmsAppSettings.Setting.FromYear].Value;
			int to = (int) settings[LVTrmsAppSettings.Setting.ToYear].Value;

			// A negative FromYear means only ToYear is shown; otherwise both years are joined with
			// a comma.
			if (from < 0)
				aboutForm.Year = to.ToString();
			else
				aboutForm.Year = from.ToString() + ", " + to.ToString();
		}
		private void LVTrmsModuleForm_Load(object sender, System.EventArgs e)
		{
			// Initialize comes first because it creates the settings form and subscribes the
			// handlers; the about text and status bar text are filled afterwards.
			Initialize();
			this.TranslateAboutDialog();
			this.SetStatusBarText();
		}

		private void LVTrmsModuleForm_Activated(object sender, System.EventArgs e)
		{
		}

		private void LVTrmsModuleForm_Deactivate(object sender, System.EventArgs e)
		{
		}

		private void LVTrmsModuleForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// re-activate window parent for closing
			Win32.SetActiveWindow(((LVApp)LVTrms.GetApp()).GetWndParent().ToInt32());
			Win32.SetFocus(((LVApp)LVTrms.GetApp()).GetWndParent().ToInt32());
		}
		/// <summary>
		/// Menu item ids set here are the strings OnMenuItemClick compares against. The toolbar
		/// buttons' Tag values use the same strings for OnToolstripButtonClicked. Equal minimum and
		/// maximum sizes keep the window at a fixed size.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resourceManager = new System.ComponentModel.ComponentResourceManager(typeof(LVTrmsModuleForm));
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
			this.tbBtnImageList = new System.Windows.Forms.ImageList(this.components);
			this.idProvider = new RaltaLia.Windows.Forms.LVIdPropertyProvider(this.components);
			this.fileMenuItem = new System.Windows.Forms.MenuItem();
			this.closeMenuItem = new System.Windows.Forms.MenuItem();
			this.viewMenuItem = new System.Windows.Forms.MenuItem();
			this.settingsMenuItem = new System.Windows.Forms.MenuItem();
			this.statusbarMenuItem = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.refreshMenuItem = new System.Windows.Forms.MenuItem();
			this.continuousRefreshMenuItem = new System.Windows.Forms.MenuItem();
			this.helpMenuItem = new System.Windows.Forms.MenuItem();
			this.contentsMenuItem = new System.Windows.Forms.MenuItem();
			this.helpSeparatorMenuItem = new System.Windows.Forms.MenuItem();
			this.aboutMenuItem = new System.Windows.Forms.MenuItem();
			this.homepageMenuItem = new System.Windows.Forms.MenuItem();
			this.techSupportMenuItem = new System.Windows.Forms.MenuItem();
			this.mainMenu = new RaltaLia.Windows.Forms.LVModuleMenu();
			this.languageProvider = new RaltaLia.Windows.Forms.LVLanguagePropertyProvider(this.components);
			this.dockPanel = new WeifenLuo.WinFormsUI.Docking.DockPanel();
			this.statusBar = new RaltaLia.Windows.Forms.LVStatusBar();
			this.statusBarPanel = new System.Windows.Forms.StatusBarPanel();
			this.lvToolStrip1 = new RaltaLia.Windows.Forms.LVToolStrip();
			this.tsBtnRefresh = new System.Windows.Forms.ToolStripButton();
			this.tsBtnContRefresh = new System.Windows.Forms.ToolStripButton();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel)).BeginInit();
			this.lvToolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// mHelpProvider
			// 
			this.mHelpProvider.HelpNamespace = LVForm.GetProgramFilesX86Dir() + @"\Festo Didactic\Helps\LVCTTrueRms0.chm";
			// 
			// tbBtnImageList
			// 
			this.tbBtnImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resourceManager.GetObject("tbBtnImageList.ImageStream")));
			this.tbBtnImageList.TransparentColor = System.Drawing.Color.Magenta;
			this.tbBtnImageList.Images.SetKeyName(0, "");
			this.tbBtnImageList.Images.SetKeyName(1, "");
			// 
			// fileMenuItem
			// 
			this.idProvider.SetId(this.fileMenuItem, "File");
			this.fileMenuItem.Index = 0;
			this.fileMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.closeMenuItem});
			this.fileMenuItem.Text = "&File";
			this.languageProvider.SetTranslationID(this.fileMenuItem, "LKEY_25");
			// 
			// closeMenuItem
			// 
			this.idProvider.SetId(this.closeMenuItem, "File.Close");
			this.closeMenuItem.Index = 0;
			this.closeMenuItem.Text = "&Close";
			this.languageProvider.SetTranslationID(this.closeMenuItem, "LKEY_28");
			// 
			// viewMenuItem
			// 
			this.idProvider.SetId(this.viewMenuItem, "View");
			this.viewMenuItem.Index = 1;
			this.viewMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						  this.settingsMenuItem,
																						  this.statusbarMenuItem,
																						  this.menuItem2,
																						  this.refreshMenuItem,
																						  this.continuousRefreshMenuItem});
			this.viewMenuItem.Text = "&View";
			this.languageProvider.SetTranslationID(this.viewMenuItem, "LKEY_26");
			// 
			// settingsMenuItem
			// 
			this.settingsMenuItem.Checked = true;
			this.idProvider.SetId(this.settingsMenuItem, "View.Settings");
			this.settingsMenuItem.Index = 0;
			this.settingsMenuItem.Text = "&Settings";
			this.languageProvider.SetTranslationID(this.settingsMenuItem, "LKEY_29");
			// 
			// statusbarMenuItem
			// 
			this.statusbarMenuItem.Checked = true;
			this.idProvider.SetId(this.statusbarMenuItem, "View.Statusbar");
			this.statusbarMenuItem.Index = 1;
			this.statusbarMenuItem.Text = "Status &Bar";
			this.languageProvider.SetTranslationID(this.statusbarMenuItem, "LKEY_30");
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 2;
			this.menuItem2.Text = "-";
			// 
			// refreshMenuItem
			// 
			this.idProvider.SetId(this.refreshMenuItem, "View.Refresh");
			this.refreshMenuItem.Index = 3;
			this.refreshMenuItem.Shortcut = System.Windows.Forms.Shortcut.F5;
			this.refreshMenuItem.Text = "&Refresh";
			this.languageProvider.SetTranslationID(this.refreshMenuItem, "LKEY_31");
			// 
			// continuousRefreshMenuItem
			// 
			this.idProvider.SetId(this.continuousRefreshMenuItem, "View.ContinuousRefresh");
			this.continuousRefreshMenuItem.Index = 4;
			this.continuousRefreshMenuItem.Shortcut = System.Windows.Forms.Shortcut.F6;
			this.continuousRefreshMenuItem.Text = "&Continuous Refresh";
			this.languageProvider.SetTranslationID(this.continuousRefreshMenuItem, "LKEY_32");
			// 
			// helpMenuItem
			// 
			this.idProvider.SetId(this.helpMenuItem, "Help");
			this.helpMenuItem.Index = 2;
			this.helpMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						  this.contentsMenuItem});
			this.helpMenuItem.Text = "&Help";
			this.languageProvider.SetTranslationID(this.helpMenuItem, "LKEY_27");
			// 
			// contentsMenuItem
			// 
			this.idProvider.SetId(this.contentsMenuItem, "Help.Contents");
			this.contentsMenuItem.Index = 0;
			this.contentsMenuItem.Text = "&Contents and Index...";
			this.languageProvider.SetTranslationID(this.contentsMenuItem, "LKEY_33");
			// 
			// mainMenu
			// 
			this.mainMenu.IdProvider = this.idProvider;
			this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.fileMenuItem,
																					 this.viewMenuItem,
																					 this.helpMenuItem});
			// 
			// dockPanel
			// 
			this.dockPanel.ActiveAutoHideContent = null;
			this.dockPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dockPanel.DockBackColor = System.Drawing.SystemColors.Control;
			this.dockPanel.DockLeftPortion = 0.4;
			this.dockPanel.DockRightPortion = 0.4;
			this.dockPanel.Font = new System.Drawing.Font("Verdana", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
			this.dockPanel.Location = new System.Drawing.Point(0, 25);
			this.dockPanel.Margin = new System.Windows.Forms.Padding(5);
			this.dockPanel.Name = "dockPanel";
			this.dockPanel.Size = new System.Drawing.Size(409, 131);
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
			this.dockPanel.TabIndex = 1;
			// 
			// statusBar
			// 
			this.statusBar.Location = new System.Drawing.Point(0, 136);
			this.statusBar.Margin = new System.Windows.Forms.Padding(2);
			this.statusBar.Name = "statusBar";
			this.statusBar.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
																						 this.statusBarPanel});
			this.statusBar.ShowPanels = true;
			this.statusBar.Size = new System.Drawing.Size(409, 20);
			this.statusBar.SizingGrip = false;
			this.statusBar.TabIndex = 2;
			// 
			// statusBarPanel
			// 
			this.statusBarPanel.Name = "statusBarPanel";
			this.statusBarPanel.Width = 377;
			// 
			// lvToolStrip1
			// 
			this.lvToolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.lvToolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.lvToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
																						  this.tsBtnRefresh,
																						  this.tsBtnContRefresh});
			this.lvToolStrip1.Location = new System.Drawing.Point(0, 0);
			this.lvToolStrip1.Name = "lvToolStrip1";
			this.lvToolStrip1.Size = new System.Drawing.Size(409, 25);
			this.lvToolStrip1.TabIndex = 4;
			this.lvToolStrip1.Text = "lvToolStrip1";
			// 
			// tsBtnRefresh
			// 
			this.tsBtnRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsBtnRefresh.Image = ((System.Drawing.Image)(resourceManager.GetObject("tsBtnRefresh.Image")));
			this.tsBtnRefresh.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tsBtnRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsBtnRefresh.Name = "tsBtnRefresh";
			this.tsBtnRefresh.Size = new System.Drawing.Size(23, 22);
			this.tsBtnRefresh.Tag = "View.Refresh";
			this.tsBtnRefresh.Text = "Refresh";
			this.tsBtnRefresh.Click += new System.EventHandler(this.OnToolstripButtonClicked);
			// 
			// tsBtnContRefresh
			// 
			this.tsBtnContRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsBtnContRefresh.Image = ((System.Drawing.Image)(resourceManager.GetObject("tsBtnContRefresh.Image")));
			this.tsBtnContRefresh.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tsBtnContRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsBtnContRefresh.Name = "tsBtnContRefresh";
			this.tsBtnContRefresh.Size = new System.Drawing.Size(23, 22);
			this.tsBtnContRefresh.Tag = "View.ContinuousRefresh";
			this.tsBtnContRefresh.Text = "Continuous Refresh";
			this.tsBtnContRefresh.Click += new System.EventHandler(this.OnToolstripButtonClicked);
			// 
			// LVTrmsModuleForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoSize = true;
			this.ClientSize = new System.Drawing.Size(409, 156);
			this.Controls.Add(this.statusBar);
			this.Controls.Add(this.dockPanel);
			this.Controls.Add(this.lvToolStrip1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
			this.HelpFileName = "LVCTTrueRms0.chm";
			mHelpProvider.SetHelpKeyword(this, @"Html/Overview.htm");
			this.HelpKeyword = @"Html/Overview.htm";
			this.HelpNamespace = LVForm.GetProgramFilesX86Dir() + @"\Festo Didactic\Helps\LVCTTrueRms0.chm";
			mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.HelpNavigator = System.Windows.Forms.HelpNavigator.Topic;
			this.Icon = ((System.Drawing.Icon)(resourceManager.GetObject("$this.Icon")));
			this.IsMdiContainer = true;
			this.Margin = new System.Windows.Forms.Padding(2);
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(425, 194);
			this.Menu = this.mainMenu;
			this.MinimumSize = new System.Drawing.Size(425, 194);
			this.Name = "LVTrmsModuleForm";
			mHelpProvider.SetShowHelp(this, true);
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "True RMS Voltmeter";
			this.languageProvider.SetTranslationID(this, "LKEY_24");
			this.Closing += new System.ComponentModel.CancelEventHandler(this.LVTrmsModuleForm_Closing);
			this.Load += new System.EventHandler(this.LVTrmsModuleForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel)).EndInit();
			this.lvToolStrip1.ResumeLayout(false);
			this.lvToolStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		/// <summary>
		/// handle toolstripBox events
		/// </summary>
		/// <param name="sender">toolstripsender</param>
		/// <param name="e">args</param>
		private void OnToolstripButtonClicked(object sender, System.EventArgs e)
		{
			// Each toolbar button's Tag holds its menu id string; a button whose Tag is not a
			// string would throw on this cast.
			string buttonkey = (string) ((ToolStripButton) sender).Tag;
			if(buttonkey=="View.Refresh")
			{
				LVTrms.GetApp().Module.Settings[3].Value = LVTrmsSettings.RefreshMode.Refresh;
				tsBtnContRefresh.Checked = false;
			}
			else if(buttonkey == "View.ContinuousRefresh")
			{
				// Unlike the menu path, this branch does not set the button's check mark; the mark
				// follows setting 3 through SynchronizeRefresh when SettingChanged fires.
				if ((LVTrmsSettings.RefreshMode)LVTrms.GetApp().Module.Settings[3].Value == LVTrmsSettings.RefreshMode.ContinuousRefresh)
				{
					LVTrms.GetApp().Module.Settings[3].Value = LVTrmsSettings.RefreshMode.Stopped;
				}
				else
				{
					LVTrms.GetApp().Module.Settings[3].Value = LVTrmsSettings.RefreshMode.ContinuousRefresh;
				}
			}
		}
		/// <summary>
		/// Created in InitializeComponent and assigned to mainMenu.IdProvider; it supplies the ids
		/// that the menu events carry.
		/// </summary>
		protected LVIdPropertyProvider idProvider;
	}
}
