/*
 * Hosts a spectrum display in a docking window, with a settings panel, a colour panel, a menu and
 * a toolbar. Menu ids and toolbar Tags are the same strings, and both are routed into
 * ProcessCommand, which prints, shows or hides panels, starts and stops the refresh timer, and
 * snapshots data into memories. The refresh state lives in the shared module settings: writing
 * RefreshMode raises SettingChanged, and OnSettingsChanged then calls SynchronizeRefresh to update
 * the toolbar button. OnLoad must run the base load first, then Initialize, which builds the
 * panels and subscribes to the setting, and then the about texts. OnPrintPage keeps printedPanel
 * between calls, so a landscape job spans two pages.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using System.Reflection;
using System.Resources;
using System.Diagnostics;
using System.Threading;

using RaltaLia;
using RaltaLia.Acq;
using RaltaLia.Localization;
using RaltaLia.Windows.Forms;


namespace RaltaLia.Instruments.MelvaVan
{
    public partial class MelvaVanModuleForm : RaltaLia.Windows.GuiComponents.LVModuleForm, RaltaLia.Localization.ITranslatableContainer
    {
        #region Private members variables
        /// <summary>
        /// TranslateAboutDialog returns early while this is null, but SetIcon writes to it
        /// directly.
        /// </summary>
        protected RaltaLia.Windows.Forms.LVAboutForm aboutForm = null;
        /// <summary>
        /// Docked as the document area in Initialize. It receives acquisition data, memory
        /// snapshots, cursor resets and all print drawing, so it must exist before Initialize,
        /// ResetSettings or UpdateData run.
        /// </summary>
        protected MelvaVanGraphicPanel spectrumGraphicPanel = null;

        /// <summary>
        /// Started and stopped only by the View.Refresh and View.ContinuousRefresh commands. Its
        /// ticks go to OnTick, which writes RefreshMode again.
        /// </summary>
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.ToolStripButton tsBtnPrint;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsBtnRefresh;
        private System.Windows.Forms.ToolStripButton tsBtnContRefresh;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsBtnMemory1;
        private System.Windows.Forms.ToolStripButton tsBtnMemory2;
        private RaltaLia.Windows.Forms.LVToolStrip lvToolStrip;

        /// <summary>
        /// Print, page setup and preview all use this one document, so the page settings chosen in
        /// setup also apply to later prints and previews.
        /// </summary>
        private System.Drawing.Printing.PrintDocument printDocument;
       
        /// <summary>
        /// True only between the first (graph) page and the second (data) page of a landscape print
        /// job.
        /// </summary>
        protected bool printedPanel = false;
       
        #endregion
       
        #region GUI components
        
        private RaltaLia.Windows.Forms.LVModuleMenu mainMenu;
        private System.Windows.Forms.MenuItem fileMenuItem;
        private System.Windows.Forms.MenuItem printMenuItem;
        private System.Windows.Forms.MenuItem printPreviewMenuItem;
        private System.Windows.Forms.MenuItem printSetupMenuItem;
        private System.Windows.Forms.MenuItem closeMenuItem;
        private System.Windows.Forms.MenuItem menuItem9;
        private System.Windows.Forms.MenuItem menuItem10;
        private System.Windows.Forms.MenuItem viewMenuItem;
        private System.Windows.Forms.MenuItem helpMenuItem;
        private System.Windows.Forms.MenuItem contentsAndIndexMenuItem;
        private System.Windows.Forms.MenuItem aboutMenuItem;
        private System.Windows.Forms.MenuItem refreshMenuItem;
        private System.Windows.Forms.MenuItem continuousRefreshMenuItem;
        private System.Windows.Forms.MenuItem spectrumSettingsMenuItem;
        private System.Windows.Forms.MenuItem colorSettingsMenuItem;
        /// <summary>
        /// Maps menu items to command ids. mainMenu reads it to fill LVModuleMenuEventArgs.Id, and
        /// OnMenuPopUp uses GetId to find items by id rather than by position.
        /// </summary>
        private LVIdPropertyProvider mIdPropertyProvider;
        private DockPanel dockPanel;
        private LVLanguagePropertyProvider languageProvider;
		private ImageList tbImageList;
		private System.ComponentModel.IContainer components;
        private LVIdPropertyProvider idProvider;
        /// <summary>
        /// Created in Initialize. ResetSettings and OnMenuPopUp use it without a null check.
        /// </summary>
        private MelvaVanSettingsForm spectrumSettingsPanel;
        /// <summary>
        /// Not added to components, so Dispose releases it separately and then clears the field.
        /// </summary>
        private MelvaVanColorSettingsForm colorSettingsForm;
        /// <summary>
        /// Writes default values into the shared module settings. Each write may raise that
        /// setting's SettingChanged. RefreshMode is not among the values reset, so the current
        /// refresh state and the timer are left as they are.
        /// </summary>
        public void ResetSettings()
        {
            // Settings are read as the common type and cast to MelvaVanSettings wherever
            // GetSpanMax is needed.
            LVCommonSettings settings = MelvaVan.GetApp().Module.Settings;

            // The default span is the largest preset that fits under the hardware maximum. For
            // example, GetSpanMax of 150000 fails the 200000 and 100000 tests and selects 5 kHz;
            // anything below 50000 falls back to 2 kHz.
            if (200000 <= ((MelvaVanSettings)settings).GetSpanMax())
                settings[(int)MelvaVanSettings.Setting.FrequencySpan].Value = MelvaVanSettings.FrequencySpan._20_kHz;
            else if (100000 <= ((MelvaVanSettings)settings).GetSpanMax())
                settings[(int)MelvaVanSettings.Setting.FrequencySpan].Value = MelvaVanSettings.FrequencySpan._10_kHz;
            else if (50000 <= ((MelvaVanSettings)settings).GetSpanMax())
                settings[(int)MelvaVanSettings.Setting.FrequencySpan].Value = MelvaVanSettings.FrequencySpan._5_kHz;
            else
                settings[(int)MelvaVanSettings.Setting.FrequencySpan].Value = MelvaVanSettings.FrequencySpan._2_kHz;

            // Numeric settings are stored as boxed floats, so zero is written as (float)0 and not
            // as an int.
            settings[(int)MelvaVanSettings.Setting.CenterFrequency].Value= (float)0;
            settings[(int)MelvaVanSettings.Setting.DisplayVerticalScale].Value = MelvaVanSettings.dBByDivision._5_dB;
            settings[(int)MelvaVanSettings.Setting.MaximumInput].Value = MelvaVanSettings.MaximumInputLin._5_V;
            settings[(int)MelvaVanSettings.Setting.MaximumInputLog].Value = MelvaVanSettings.MaximumInputLog._0_DBV;
            settings[(int)MelvaVanSettings.Setting.Scale].Value = MelvaVanSettings.Scale.Logarithmic;
            settings[(int)MelvaVanSettings.Setting.Memory].Value = MelvaVanSettings.Memories.Off;
            settings[(int)MelvaVanSettings.Setting.HighPassFilter].Value = OnOffEnum.On;
            settings[(int)MelvaVanSettings.Setting.Cursors].Value = MelvaVanSettings.Cursors.Off;
            settings[(int)MelvaVanSettings.Setting.CursorsData].Value = MelvaVanSettings.CurrentData.LastAcquisition;
            settings[(int)MelvaVanSettings.Setting.Averaging].Value = MelvaVanSettings.Averaging._1_sample;
            settings[(int)MelvaVanSettings.Setting.Cursor1Position].Value = (float)0;
            settings[(int)MelvaVanSettings.Setting.Cursor2Position].Value = (float)0;
            settings[(int)MelvaVanSettings.Setting.RefreshRate].Value = (float)7;
            // These flags only mark the memory slots as empty. The arrays already held by the
            // graph panel are not touched here.
            settings[(int)MelvaVanSettings.Setting.MemoryLoaded1].Value = EnabledDisabledEnum.Disabled;
            settings[(int)MelvaVanSettings.Setting.MemoryLoaded2].Value = EnabledDisabledEnum.Disabled;
            settings[(int)MelvaVanSettings.Setting.OverloadOccured].Value = EnabledDisabledEnum.Disabled;
            // Unlike the other settings, this one holds a plain bool instead of an enumeration
            // value.
            settings[(int)MelvaVanSettings.Setting.XLogarithmic].Value = true;

            // Cursors and the settings grid are refreshed after all values are written, so that
            // they show the reset state.
            spectrumGraphicPanel.ResetCursors();
            spectrumSettingsPanel.RefreshGrid();
        }       
        #endregion

        #region Public properties

        /// <summary>
        /// Read-only. The form is not created by any shown member of this class.
        /// </summary>
        public LVAboutForm AboutForm
        {
            get { return aboutForm; }
        }

        /// <summary>
        /// ProcessCommand reads and writes the memory arrays through this property.
        /// </summary>
        public MelvaVanGraphicPanel GraphicPanel
        {
            get { return spectrumGraphicPanel; }
        }

        /// <summary>
        /// Reflects the toolbar button, which SynchronizeRefresh keeps equal to the RefreshMode
        /// setting.
        /// </summary>
        public bool ContinuousRefresh
        {
            get { return tsBtnContRefresh.Checked; }
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Only passes the language to LVLanguage. This method does not itself refresh any text on
        /// the form.
        /// </summary>
        public void Translate(string language)
        {
            LVLanguage.SetLanguage(language);
        }

        /// <summary>
        /// Remove the parent from this window, because the parent is the application 
        /// that shouldn't be visible for the end user.
        /// </summary>
        public void releaseParent()
        {
            // Clearing the owner handle detaches this window from the hidden host application
            // window.
            Win32.SetWindowLong(this.Handle, Win32.GWW_HWNDPARENT, (IntPtr)0);
        }

        /// <summary>
        /// Give the Resource Manager to the container
        /// </summary>
        public System.Resources.ResourceManager GetRessMgr()
        {
            // Translation resources are looked up in the assembly that holds this form, not in the
            // caller's assembly.
            return LVLanguage.GetTranslateResManager(Assembly.GetExecutingAssembly());
        }

        public void initEventPropertyGrid()
        {
        }

        /// <summary>
        /// Method that updates the curve data value of the graphicPanel.
        /// </summary>
        /// <param name="points"> Array of float that contains the points to show in the curve</param>
        public void UpdateData(float[] points)
        {
            // The array is handed to the graph as it is. Memory snapshots later take this same
            // array.
            spectrumGraphicPanel.LastAcquisitionData = points;
        }

        /// <summary>
        /// Same hand-over as UpdateData, but for the panoramic curve. The memory commands never
        /// read this data.
        /// </summary>
        public void UpdatePanoramicData(float[] points)
        {
            spectrumGraphicPanel.PanoramicData = points;
        }

        /// <summary>
        /// The base translation runs first, then the about dialog texts, then the toolbar tooltips.
        /// Every key is resolved against this assembly.
        /// </summary>
        public override void OnTranslate(object sender, EventArgs e)
        {
            base.OnTranslate(sender, e);
            this.TranslateAboutDialog();
            // Tooltips are set by hand because toolbar buttons are not registered with
            // languageProvider.
            this.tsBtnPrint.ToolTipText = LVLanguage.GetText("LKEY_100", Assembly.GetExecutingAssembly());
            this.tsBtnRefresh.ToolTipText = LVLanguage.GetText("LKEY_101", Assembly.GetExecutingAssembly());
            this.tsBtnContRefresh.ToolTipText = LVLanguage.GetText("LKEY_102", Assembly.GetExecutingAssembly());
            this.tsBtnMemory1.ToolTipText = LVLanguage.GetText("LKEY_103", Assembly.GetExecutingAssembly());
            this.tsBtnMemory2.ToolTipText = LVLanguage.GetText("LKEY_104", Assembly.GetExecutingAssembly());
        }

        /// <summary>
        /// The window and the about dialog get the same icon.
        /// </summary>
        public void  SetIcon(Icon paramIcon)
        {
            this.Icon = paramIcon;
            // Assumes aboutForm has already been created. A null aboutForm throws here.
            this.aboutForm.Icon = paramIcon;
        }      
        #endregion

        #region Protected methods
        /// <summary>
        /// The subscription must come before the closing ProcessCommand call. The toggle there
        /// writes RefreshMode, and the handler then brings the toolbar button in line with the new
        /// mode.
        /// </summary>
        protected override void Initialize()
        {
            ((MelvaVanSettings)MelvaVan.GetApp().Module.Settings)[MelvaVanSettings.Setting.RefreshMode].SettingChanged += new EventHandler(this.OnSettingsChanged);

            this.spectrumSettingsPanel = new MelvaVanSettingsForm();
            // The panel caption is translated through key LKEY_52, like the menu items in
            // InitializeComponent.
            this.languageProvider.SetTranslationID(this.spectrumSettingsPanel, "LKEY_52");
            // The settings panel may float or dock on any edge, and it starts docked on the left.
            this.spectrumSettingsPanel.DockAreas = DockAreas.Float | DockAreas.DockLeft | DockAreas.DockRight | DockAreas.DockTop | DockAreas.DockBottom;
            this.spectrumSettingsPanel.Show(this.dockPanel, DockState.DockLeft);

            colorSettingsForm = new MelvaVanColorSettingsForm();
            this.colorSettingsForm.DockAreas = DockAreas.Float | DockAreas.DockLeft | DockAreas.DockRight | DockAreas.DockTop | DockAreas.DockBottom;
            this.languageProvider.SetTranslationID(this.colorSettingsForm, "LKEY_94");
            // The colour panel is shown floating and then hidden straight away. It is then
            // registered with the dock panel, so that a later Show(dockPanel) brings it back
            // floating.
            this.colorSettingsForm.Show(this.dockPanel, DockState.Float);
            this.colorSettingsForm.Hide();

            // Only the document area is allowed, so the graph cannot be floated or docked to an
            // edge.
            spectrumGraphicPanel.DockAreas = DockAreas.Document;
            spectrumGraphicPanel.Show(dockPanel, DockState.Document);

            // The command toggles the mode rather than setting it. Continuous refresh is therefore
            // started at load only when RefreshMode is not already ContinuousRefresh; if it is,
            // the timer is stopped and the mode becomes Stopped.
            ProcessCommand("View.ContinuousRefresh");
        }

        /// <summary>
        /// Copies the refresh mode into the toolbar button. It is called from OnSettingsChanged, so
        /// it runs on every RefreshMode write, including each timer tick.
        /// </summary>
        protected void SynchronizeRefresh()
        {
            MelvaVanSettings settings = (MelvaVanSettings)MelvaVan.GetApp().Module.Settings;
            // Index 1 is read as the RefreshMode setting. This must stay in line with the Setting
            // enumeration.
            if ((int)settings[1].Value == (int)MelvaVanSettings.RefreshMode.ContinuousRefresh)
                this.tsBtnContRefresh.Checked = true;
            else
                this.tsBtnContRefresh.Checked = false;
        }

        /// <summary>
        /// Fills the about dialog's title, name, version and year from this assembly's texts and
        /// the application settings. It is safe to call repeatedly, and OnLoad and OnTranslate both
        /// call it.
        /// </summary>
        protected void TranslateAboutDialog()
        {
            // Returns early while the about form or the application object is not set, so this
            // method can be called before either exists.
            if ((aboutForm == null) || (MelvaVan.GetApp() == null)) return;

            aboutForm.Title = LVLanguage.GetText("LKEY_124", Assembly.GetExecutingAssembly());
            aboutForm.SoftName = LVLanguage.GetText("LKEY_125", Assembly.GetExecutingAssembly());

            // Version and years come from the application-level settings, not from the module
            // settings used elsewhere in this form.
            MelvaVanAppSettings appSettings = (MelvaVanAppSettings)((LVApp)MelvaVan.GetApp()).Settings;
            // The format "0.0#" always keeps one decimal and at most two. For example, 2 gives
            // "2.0" and 2.125 gives "2.13".
            aboutForm.Version = ((float)appSettings[MelvaVanAppSettings.Setting.Version].Value).ToString("0.0#");

            // A negative FromYear means a single year, so only ToYear is shown. Otherwise both are
            // shown as "from, to".
            int fromYear = (int)appSettings[MelvaVanAppSettings.Setting.FromYear].Value;
            int toYear = (int)appSettings[MelvaVanAppSettings.Setting.ToYear].Value;
            // For example, FromYear -1 with ToYear 2010 shows "2010", while 2005 with 2010 shows
            // "2005, 2010".
            if (fromYear < 0)
                aboutForm.Year = toYear.ToString();
            else
                aboutForm.Year = fromYear.ToString() + ", " + toYear.ToString();
        }
        #endregion

        #region Overriden members
        /// <summary>
        /// Designer components are released only on an explicit Dispose. base.Dispose runs last,
        /// after the colour form has gone.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // colorSettingsForm is disposed even when disposing is false, and the field is set to
            // null so that a second Dispose skips it.
            if (disposing && components != null) components.Dispose();

            if (colorSettingsForm != null)
            {
                this.colorSettingsForm.Dispose();
                colorSettingsForm = null;
            }

            base.Dispose(disposing);
        }
        /// <param name="e">An EventArgs that contains the event data.</param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The panels are built after the base load, when dockPanel and the designer components
            // already exist. The about texts are set last, once the settings can be read.
            Initialize();

            TranslateAboutDialog();
        }
        /// <param name="e">An EventArgs that contains the event data.</param>
        protected override void OnMenuItemClick(object sender, EventArgs e)
        {
            // The module menu passes the id assigned through mIdPropertyProvider, not the item
            // text.
            String id = ((LVModuleMenuEventArgs)e).Id;
            // This is the same dispatcher the toolbar uses, so one command behaves the same from
            // either source.
            this.ProcessCommand(id);
        }

        /// <summary>
        /// Only the View menu is handled, and popups of other menus change nothing. The settings
        /// are fetched before the id test, so the application object must exist for every popup.
        /// </summary>
        protected override void OnMenuPopUp(object sender, EventArgs e)
        {
            MelvaVanSettings settings = (MelvaVanSettings)MelvaVan.GetApp().Module.Settings;

            if (((LVModuleMenuEventArgs)e).Id == "View")
            {
                // The View menu's check marks are rebuilt on every popup from the live state:
                // refresh mode from the settings, and panels from IsHidden. A panel closed through
                // its own caption is therefore shown unchecked too.
                continuousRefreshMenuItem.Checked = ((int)(settings[1].Value) == (int)MelvaVanSettings.RefreshMode.ContinuousRefresh);

                // Items are matched by their id, so reordering the View menu does not break the
                // check marks.
                for (int i = 0; i < ((LVModuleMenuEventArgs)e).Item.MenuItems.Count; i++)
                {
                    if (mIdPropertyProvider.GetId(((LVModuleMenuEventArgs)e).Item.MenuItems[i]) == "View.SpectrumSettings")
                        ((LVModuleMenuEventArgs)e).Item.MenuItems[i].Checked = (!this.spectrumSettingsPanel.IsHidden);
                    else if (mIdPropertyProvider.GetId(((LVModuleMenuEventArgs)e).Item.MenuItems[i]) == "View.ColorSettings")
                        ((LVModuleMenuEventArgs)e).Item.MenuItems[i].Checked = (!this.colorSettingsForm.IsHidden);
                }
            }
        }
        #endregion

        #region Private methods
        /// <summary>
        /// The panel's dock state is not passed to Show, so the dock panel decides where it
        /// reappears.
        /// </summary>
        private void ShowSpectrumSettingsPanel()
        {
            // The menu item's Checked state, set at the last popup, decides the action: checked
            // hides the panel and unchecked shows it. A null panel is only created here, not
            // shown, so a second request is needed to display it.
            if (!spectrumSettingsMenuItem.Checked)
            {
                if (this.spectrumSettingsPanel == null)
                {
                    this.spectrumSettingsPanel = new MelvaVanSettingsForm();
                }
                else
                {
                    this.spectrumSettingsPanel.Show(dockPanel);
                }
            }
            else
            {
                this.spectrumSettingsPanel.Hide();
            }
        }

        /// <summary>
        /// Show(dockPanel) reuses the floating registration set up in Initialize.
        /// </summary>
        private void ShowColorSettingsPanel()
        {
            // Same rule as the spectrum panel: Checked hides, unchecked shows, and a null form is
            // created without being shown.
            if (!colorSettingsMenuItem.Checked)
            {
                if (this.colorSettingsForm == null)
                {
                    colorSettingsForm = new MelvaVanColorSettingsForm();
                }
                else
                {
                    this.colorSettingsForm.Show(dockPanel);
                }
            }
            else
            {
                this.colorSettingsForm.Hide();
            }
        }

        private void DocPanelResize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The module settings are fetched once at the start, even for commands that never read
        /// them. This requires MelvaVan.GetApp() to be set for any command.
        /// </summary>
        private void ProcessCommand(String id)
        {
            MelvaVanSettings settings = (MelvaVanSettings)MelvaVan.GetApp().Module.Settings;

            switch (id)
            {
                case "File.Close":
                    // Closing raises the form's Closing event, which hands activation back to the
                    // parent window before the form goes away.
                    this.Close();
                    break;
                case "File.Print":
                    // Pending messages are processed before printing so that the menu is
                    // repainted. Any printing exception is swallowed and the window stays open.
                    try
                    {
                        Application.DoEvents();
                        printDocument.Print();
                    }
                    catch { }
                    break;
                // PageSetup is not wrapped in a try block, unlike Print and Preview, so an
                // exception from the dialog leaves this method.
                case "File.PageSetup":
                    Application.DoEvents();
                    PageSetupDialog pageSetupDialog = new PageSetupDialog();
                    // Margins are fixed at zero and cannot be edited. OnPrintPage places
                    // everything from MarginBounds and fixed offsets.
                    pageSetupDialog.MinMargins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
                    pageSetupDialog.AllowMargins = false;
                    pageSetupDialog.Document = printDocument;
                    pageSetupDialog.ShowDialog();
                    break;
                case "File.Preview":
                    try
                    {
                        Application.DoEvents();
                        // A new preview dialog is built for each request, on the same
                        // printDocument, so page setup choices carry over.
                        PrintPreviewDialog printPreviewDialog = new PrintPreviewDialog();
                        printPreviewDialog.Document = printDocument;
                        // Two pages side by side match the two-page landscape layout from
                        // OnPrintPage.
                        printPreviewDialog.PrintPreviewControl.Columns = 2;
                        printPreviewDialog.PrintPreviewControl.Rows = 1;
                        printPreviewDialog.FormBorderStyle = FormBorderStyle.Fixed3D;
                        // The preview follows this window's state, maximized or at the same size.
                        if (this.WindowState == FormWindowState.Maximized)
                        {
                            printPreviewDialog.WindowState = FormWindowState.Maximized;
                        }
                        else
                        {
                            // A non-maximized preview opens near the top-left corner at this
                            // window's size.
                            printPreviewDialog.SetBounds(20, 20, this.Width, this.Height);
                        }
                        printPreviewDialog.ShowDialog();
                        // The graph panel is repainted once the preview dialog closes.
                        spectrumGraphicPanel.Refresh();
                    }
                    catch { }
                    break;
                case "View.SpectrumSettings":
                    this.ShowSpectrumSettingsPanel();
                    break;
                case "View.ColorSettings":
                    this.ShowColorSettingsPanel();
                    break;
                case "View.Refresh":
                    // A single refresh stops the timer first, so that no tick can switch the mode
                    // back to continuous afterwards.
                    timer.Stop();
                    settings[(int)MelvaVanSettings.Setting.RefreshMode].Value = MelvaVanSettings.RefreshMode.Refresh;
                    break;
                // Toggle between continuous and stopped. Setting RefreshMode raises
                // SettingChanged, and OnSettingsChanged uses it to keep the toolbar button's
                // checked state in step.
                case "View.ContinuousRefresh":
                    if ((int)settings[(int)MelvaVanSettings.Setting.RefreshMode].Value == (int)MelvaVanSettings.RefreshMode.ContinuousRefresh)
                    {
                        timer.Stop();
                        settings[(int)MelvaVanSettings.Setting.RefreshMode].Value = MelvaVanSettings.RefreshMode.Stopped;
                    }
                    else
                    {
                        timer.Start();
                        settings[(int)MelvaVanSettings.Setting.RefreshMode].Value = MelvaVanSettings.RefreshMode.ContinuousRefresh;
                    }

                    break;
                case "Help.Contents":
                    // The help file comes from the help provider's namespace that
                    // InitializeComponent sets.
                    Help.ShowHelp(this, mHelpProvider.HelpNamespace);
                    break;
                // The memory stores the current LastAcquisitionData array as it stands, and the
                // MemoryLoaded flag marks the slot as holding data.
                case "View.Memory1":
                    // Memory 1 gets the very array that LastAcquisitionData holds at the moment of
                    // the click.
                    GraphicPanel.Memory1Data = GraphicPanel.LastAcquisitionData;
                    settings[(int)MelvaVanSettings.Setting.MemoryLoaded1].Value = EnabledDisabledEnum.Enabled;
                    break;
                case "View.Memory2":
                    GraphicPanel.Memory2Data = GraphicPanel.LastAcquisitionData;
                    settings[(int)MelvaVanSettings.Setting.MemoryLoaded2].Value = EnabledDisabledEnum.Enabled;
                    break;
                // Unknown ids are only traced. Menu ids and toolbar Tags both arrive here, so they
                // must match the case labels exactly.
                default:
                    Trace.WriteLine("OnMenuItemClick - Id de menu invalide : " + id);
                    break;
            }
        }

        /// <summary>
        /// Builds the print region, draws the logo in the top right, and then lays out graph and
        /// data according to whether the region is wider than it is tall.
        /// </summary>
        private void OnPrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            SolidBrush sb = new SolidBrush(Color.Black);
            RectangleF printRegion;

            // If the drawable area is larger than the physical page, the margin bounds are used as
            // they are. Otherwise the region runs from the top-left margin to the visible clip
            // edge, with no right or bottom margin.
            if ((e.Graphics.VisibleClipBounds.Width > e.PageBounds.Width)
                || (e.Graphics.VisibleClipBounds.Height > e.PageBounds.Height))
                printRegion = new RectangleF(e.MarginBounds.Left,
                                            e.MarginBounds.Top,
                                            e.MarginBounds.Width,
                                            e.MarginBounds.Height);
            else
                printRegion = new RectangleF(e.MarginBounds.Left,
                                            e.MarginBounds.Top,
                                            e.Graphics.VisibleClipBounds.Width - e.MarginBounds.Left,
                                            e.Graphics.VisibleClipBounds.Height - e.MarginBounds.Top);
           

            // The logo's native size sets the vertical offsets below, even though it is drawn at a
            // fixed width of 150.
            Image logoImage = global::RaltaLia.Windows.GuiComponents.Properties.Resources.zalleviaLogo;

            // The logo ratio and size set the top band of the page: graph and data text always
            // start 25 units below the logo's own height plus a 25 unit top offset.
            float ratio = ((float)logoImage.Width / logoImage.Height);
            // The image is drawn 150 wide and 150/ratio high. For example, a 300 by 100 logo has
            // ratio 3 and is drawn 150 by 50, while the offsets below still use its native height
            // of 100.
            e.Graphics.DrawImage(logoImage, printRegion.Width - (logoImage.Width + 20), 25, 150, 150/ratio);

            // The graph keeps this margin from the left edge, and its size is reduced by twice
            // this value.
            int offset = 15;

            // A landscape region prints on two pages, with the graph on the first and the data
            // text on the second. printedPanel records which page comes next, and it is cleared
            // once the second page is done so that the next print job starts again with the graph.
            if (printRegion.Width > printRegion.Height)
            {
                if (printedPanel)
                {
                    // The data text is drawn at x 100, at the same top as the graph on the first
                    // page.
                    spectrumGraphicPanel.PrintData(e.Graphics, 
                        new Point(100, 25 + logoImage.Height + 25));
                    e.HasMorePages = false;
                    printedPanel = false;
                }
                else
                {
                    // The graph fills the height left under the logo band less two offsets, and
                    // its width is 4/3 of that height. For example, a region 750 high with a logo
                    // 100 high gives 750 - 150 - 30 = 570 high and 760 wide.
                    int requestedHeight;
                    requestedHeight = ((int)printRegion.Height
                                       - (25 + logoImage.Height + 25) 
                                       - (2 * offset));
                    spectrumGraphicPanel.PrintSpectrumGraphicPanel(e, 
                        new Point(offset, 25 + logoImage.Height + 25), 
                        new Size((int)((4f / 3f) * requestedHeight), requestedHeight)
                        );
                    e.HasMorePages = true;
                    printedPanel = true;

                }
            }
            else
            {
                // In portrait, the graph uses the region width less two offsets and is 3/4 as
                // high. For example, a width of 600 gives 570 by 427, since 427.5 is truncated by
                // the int cast.
                spectrumGraphicPanel.PrintSpectrumGraphicPanel(e, 
                    new Point(offset, 25 + logoImage.Height + 25), 
                    new Size((int)(printRegion.Width - 2 * offset),
                        (int)(((float)(printRegion.Width - 2 * offset)) * (3f/4f))
                        )
                    );
                
                // The data text starts 25 units under the graph. With a logo 100 high and a graph
                // 427 high, that is 25 + 100 + 25 + 427 + 25 = 602.
                spectrumGraphicPanel.PrintData(e.Graphics, 
                    new Point(57, 25 + logoImage.Height + 25 + (int)(((float)((printRegion.Width - (2 * offset)))) * (3f/4f)) + 25)
                    );
                e.HasMorePages = false;
            }
        }

        /// <summary>
        /// Each timer tick writes ContinuousRefresh into RefreshMode again. The timer does no other
        /// work.
        /// </summary>
        private void OnTick(object sender, EventArgs e)
        {
            // Each write raises SettingChanged, so SynchronizeRefresh runs on every tick while the
            // timer is running.
            MelvaVanSettings settings = (MelvaVanSettings)MelvaVan.GetApp().Module.Settings;
            settings[(int)MelvaVanSettings.Setting.RefreshMode].Value = MelvaVanSettings.RefreshMode.ContinuousRefresh;
        }

        /// <summary>
        /// Only RefreshMode changes reach SynchronizeRefresh. Changes to other settings, if routed
        /// here, are ignored.
        /// </summary>
        private void OnSettingsChanged(object sender, EventArgs e)
        {
            if (((LVSetting)sender).Id == (int)MelvaVanSettings.Setting.RefreshMode)
                this.SynchronizeRefresh();
        }

        private void MelvaVanModuleForm_Activated(object sender, EventArgs e)
        {

        }

        private void MelvaVanModuleForm_Deactivate(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Activation and focus are handed back to the application's parent window before this
        /// window closes.
        /// </summary>
        private void MelvaVanModuleForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The parent window is made active first and then given keyboard focus, both through
            // Win32 calls on the application's parent handle.
            Win32.SetActiveWindow((long)((LVApp)MelvaVan.GetApp()).GetWndParent().ToInt32());
            Win32.SetFocus((long)((LVApp)MelvaVan.GetApp()).GetWndParent().ToInt32());
        }

        #endregion

        #region code generé du designer
        /// <summary>
        /// Designer setup for the menus, the toolbar and the dock panel. Each menu item gets a
        /// command id from mIdPropertyProvider and a translation key from languageProvider, and
        /// each toolbar button carries its command id in Tag. The docking panels themselves are
        /// created later, in Initialize. The separator items have no id, so clicking them reaches
        /// no command.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            WeifenLuo.WinFormsUI.Docking.DockPanelSkin dockPanelSkin1 = new WeifenLuo.WinFormsUI.Docking.DockPanelSkin();
            WeifenLuo.WinFormsUI.Docking.AutoHideStripSkin autoHideStripSkin1 = new WeifenLuo.WinFormsUI.Docking.AutoHideStripSkin();
            WeifenLuo.WinFormsUI.Docking.DockPanelGradient dockPanelGradient1 = new WeifenLuo.WinFormsUI.Docking.DockPanelGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient1 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.DockPaneStripSkin dockPaneStripSkin1 = new WeifenLuo.WinFormsUI.Docking.DockPaneStripSkin();
            WeifenLuo.WinFormsUI.Docking.DockPaneStripGradient dockPaneStripGradient1 = new WeifenLuo.WinFormsUI.Docking.DockPaneStripGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient2 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.DockPanelGradient dockPanelGradient2 = new WeifenLuo.WinFormsUI.Docking.DockPanelGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient3 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.DockPaneStripToolWindowGradient dockPaneStripToolWindowGradient1 = new WeifenLuo.WinFormsUI.Docking.DockPaneStripToolWindowGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient4 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient5 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.DockPanelGradient dockPanelGradient3 = new WeifenLuo.WinFormsUI.Docking.DockPanelGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient6 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient7 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MelvaVanModuleForm));
            this.idProvider = new RaltaLia.Windows.Forms.LVIdPropertyProvider(this.components);
            this.languageProvider = new RaltaLia.Windows.Forms.LVLanguagePropertyProvider(this.components);
            this.fileMenuItem = new System.Windows.Forms.MenuItem();
            this.printMenuItem = new System.Windows.Forms.MenuItem();
            this.printPreviewMenuItem = new System.Windows.Forms.MenuItem();
            this.printSetupMenuItem = new System.Windows.Forms.MenuItem();
            this.menuItem9 = new System.Windows.Forms.MenuItem();
            this.closeMenuItem = new System.Windows.Forms.MenuItem();
            this.viewMenuItem = new System.Windows.Forms.MenuItem();
            this.spectrumSettingsMenuItem = new System.Windows.Forms.MenuItem();
            this.colorSettingsMenuItem = new System.Windows.Forms.MenuItem();
            this.menuItem10 = new System.Windows.Forms.MenuItem();
            this.refreshMenuItem = new System.Windows.Forms.MenuItem();
            this.continuousRefreshMenuItem = new System.Windows.Forms.MenuItem();
            this.helpMenuItem = new System.Windows.Forms.MenuItem();
            this.contentsAndIndexMenuItem = new System.Windows.Forms.MenuItem();
            this.aboutMenuItem = new System.Windows.Forms.MenuItem();
            this.mIdPropertyProvider = new RaltaLia.Windows.Forms.LVIdPropertyProvider(this.components);
            this.dockPanel = new WeifenLuo.WinFormsUI.Docking.DockPanel();
            this.mainMenu = new RaltaLia.Windows.Forms.LVModuleMenu();
            this.tbImageList = new System.Windows.Forms.ImageList(this.components);
            this.lvToolStrip = new RaltaLia.Windows.Forms.LVToolStrip();
            this.tsBtnPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnRefresh = new System.Windows.Forms.ToolStripButton();
            this.tsBtnContRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnMemory1 = new System.Windows.Forms.ToolStripButton();
            this.tsBtnMemory2 = new System.Windows.Forms.ToolStripButton();
            this.lvToolStrip.SuspendLayout();
            this.SuspendLayout();
            //
            // mHelpProvider
            //
            this.mHelpProvider.HelpNamespace = "C:\\Program Files (x86)\\Zallevia Didactic\\Helps\\LVCTSpectrumAn0.chm";
            //
            // mIdPropertyProvider
            //
            this.mIdPropertyProvider.SetId(this.fileMenuItem, "File");
            //
            // fileMenuItem
            //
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
            // mIdPropertyProvider
            //
            this.mIdPropertyProvider.SetId(this.printMenuItem, "File.Print");
            //
            // printMenuItem
            //
            this.printMenuItem.Index = 0;
            this.printMenuItem.Text = "&Print";
            this.languageProvider.SetTranslationID(this.printMenuItem, "LKEY_58");
            //
            // mIdPropertyProvider
            //
            this.mIdPropertyProvider.SetId(this.printPreviewMenuItem, "File.Preview");
            //
            // printPreviewMenuItem
            //
            this.printPreviewMenuItem.Index = 1;
            this.printPreviewMenuItem.Text = "Print Pre&view...";
            this.languageProvider.SetTranslationID(this.printPreviewMenuItem, "LKEY_59");
            //
            // mIdPropertyProvider
            //
            this.mIdPropertyProvider.SetId(this.printSetupMenuItem, "File.PageSetup");
            //
            // printSetupMenuItem
            //
            this.printSetupMenuItem.Index = 2;
            this.printSetupMenuItem.Text = "Page &Setup...";
            this.languageProvider.SetTranslationID(this.printSetupMenuItem, "LKEY_60");
            //
            // menuItem9
            //
            this.menuItem9.Index = 3;
            this.menuItem9.Text = "-";
            //
            // mIdPropertyProvider
            //
            this.mIdPropertyProvider.SetId(this.closeMenuItem, "File.Close");
            //
            // closeMenuItem
            //
            this.closeMenuItem.Index = 4;
            this.closeMenuItem.Text = "&Close";
            this.languageProvider.SetTranslationID(this.closeMenuItem, "LKEY_61");
            //
            // mIdPropertyProvider
            //
            this.mIdPropertyProvider.SetId(this.viewMenuItem, "View");
            //
            // viewMenuItem
            //
            this.viewMenuItem.Index = 1;
            this.viewMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.spectrumSettingsMenuItem,
            this.colorSettingsMenuItem,
            this.menuItem10,
            this.refreshMenuItem,
            this.continuousRefreshMenuItem});
            this.viewMenuItem.Text = "&View";
            this.languageProvider.SetTranslationID(this.viewMenuItem, "LKEY_62");
            //
            // mIdPropertyProvider
            //
            this.mIdPropertyProvider.SetId(this.spectrumSettingsMenuItem, "View.SpectrumSettings");
            //
            // spectrumSettingsMenuItem
            //
            this.spectrumSettingsMenuItem.Index = 0;
            this.spectrumSettingsMenuItem.Text = "Spectrum &Analyzer Settings";
            this.languageProvider.SetTranslationID(this.spectrumSettingsMenuItem, "LKEY_64");
            //
            // mIdPropertyProvider
            //
            this.mIdPropertyProvider.SetId(this.colorSettingsMenuItem, "View.ColorSettings");
            //
            // colorSettingsMenuItem
            //
            this.colorSettingsMenuItem.Index = 1;
            this.colorSettingsMenuItem.Text = "&Color Settings";
            this.languageProvider.SetTranslationID(this.colorSettingsMenuItem, "LKEY_65");
            //
            // menuItem10
            //
            this.menuItem10.Index = 2;
            this.menuItem10.Text = "-";
            //
            // mIdPropertyProvider
            //
            this.mIdPropertyProvider.SetId(this.refreshMenuItem, "View.Refresh");
            //
            // refreshMenuItem
            //
            this.refreshMenuItem.Index = 3;
            this.refreshMenuItem.Shortcut = System.Windows.Forms.Shortcut.F5;
            this.refreshMenuItem.Text = "&Refresh";
            this.languageProvider.SetTranslationID(this.refreshMenuItem, "LKEY_66");
            //
            // mIdPropertyProvider
            //
            this.mIdPropertyProvider.SetId(this.continuousRefreshMenuItem, "View.ContinuousRefresh");
            //
            // continuousRefreshMenuItem
            //
            this.continuousRefreshMenuItem.Index = 4;
            this.continuousRefreshMenuItem.Shortcut = System.Windows.Forms.Shortcut.F6;
            this.continuousRefreshMenuItem.Text = "Continuous Re&fresh";
            this.languageProvider.SetTranslationID(this.continuousRefreshMenuItem, "LKEY_67");
            //
            // mIdPropertyProvider
            //
            this.mIdPropertyProvider.SetId(this.helpMenuItem, "Help");
            //
            // helpMenuItem
            //
            this.helpMenuItem.Index = 2;
            this.helpMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.contentsAndIndexMenuItem});
            this.helpMenuItem.Text = "&Help";
            this.languageProvider.SetTranslationID(this.helpMenuItem, "LKEY_71");
            //
            // mIdPropertyProvider
            //
            this.mIdPropertyProvider.SetId(this.contentsAndIndexMenuItem, "Help.Contents");
            //
            // contentsAndIndexMenuItem
            //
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
            this.dockPanel.Location = new System.Drawing.Point(0, 25);
            this.dockPanel.Name = "dockPanel";
            this.dockPanel.Size = new System.Drawing.Size(760, 562);
            tabGradient1.EndColor = System.Drawing.SystemColors.Control;
            dockPanelGradient1.EndColor = System.Drawing.SystemColors.ControlLight;
            tabGradient1.StartColor = System.Drawing.SystemColors.Control;
            tabGradient1.TextColor = System.Drawing.SystemColors.ControlDarkDark;
            dockPanelGradient1.StartColor = System.Drawing.SystemColors.ControlLight;
            autoHideStripSkin1.DockStripGradient = dockPanelGradient1;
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
            this.mainMenu.ItemPopup += new System.EventHandler(this.OnMenuPopUp);
            //
            // tbImageList
            //
            this.tbImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("tbImageList.ImageStream")));
            this.tbImageList.TransparentColor = System.Drawing.Color.Magenta;
            this.tbImageList.Images.SetKeyName(0, "");
            this.tbImageList.Images.SetKeyName(1, "");
            this.tbImageList.Images.SetKeyName(2, "");
            this.tbImageList.Images.SetKeyName(3, "");
            this.tbImageList.Images.SetKeyName(4, "");
            //
            // lvToolStrip
            //
            this.lvToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.lvToolStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.lvToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnPrint,
            this.toolStripSeparator1,
            this.tsBtnRefresh,
            this.tsBtnContRefresh,
            this.toolStripSeparator2,
            this.tsBtnMemory1,
            this.tsBtnMemory2});
            this.lvToolStrip.Location = new System.Drawing.Point(0, 0);
            this.lvToolStrip.Name = "lvToolStrip";
            this.lvToolStrip.Size = new System.Drawing.Size(760, 25);
            this.lvToolStrip.TabIndex = 8;
            //
            // tsBtnPrint
            //
            this.tsBtnPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnPrint.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnPrint.Image")));
            this.tsBtnPrint.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsBtnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnPrint.Name = "tsBtnPrint";
            this.tsBtnPrint.Size = new System.Drawing.Size(23, 22);
            this.tsBtnPrint.Tag = "File.Print";
            this.tsBtnPrint.Text = "Print";
            this.tsBtnPrint.Click += new System.EventHandler(this.OnToolstripButtonClicked);
            //
            // toolStripSeparator1
            //
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            //
            // tsBtnRefresh
            //
            this.tsBtnRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnRefresh.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnRefresh.Image")));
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
            this.tsBtnContRefresh.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnContRefresh.Image")));
            this.tsBtnContRefresh.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsBtnContRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnContRefresh.Name = "tsBtnContRefresh";
            this.tsBtnContRefresh.Size = new System.Drawing.Size(23, 22);
            this.tsBtnContRefresh.Tag = "View.ContinuousRefresh";
            this.tsBtnContRefresh.Text = "Continuous Refresh";
            this.tsBtnContRefresh.Click += new System.EventHandler(this.OnToolstripButtonClicked);
            //
            // toolStripSeparator2
            //
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            //
            // tsBtnMemory1
            //
            this.tsBtnMemory1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnMemory1.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnMemory1.Image")));
            this.tsBtnMemory1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsBtnMemory1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnMemory1.Name = "tsBtnMemory1";
            this.tsBtnMemory1.Size = new System.Drawing.Size(23, 22);
            this.tsBtnMemory1.Tag = "View.Memory1";
            this.tsBtnMemory1.Text = "Memory 1";
            this.tsBtnMemory1.Click += new System.EventHandler(this.OnToolstripButtonClicked);
            //
            // tsBtnMemory2
            //
            this.tsBtnMemory2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnMemory2.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnMemory2.Image")));
            this.tsBtnMemory2.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsBtnMemory2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnMemory2.Name = "tsBtnMemory2";
            this.tsBtnMemory2.Size = new System.Drawing.Size(23, 22);
            this.tsBtnMemory2.Tag = "View.Memory2";
            this.tsBtnMemory2.Text = "Memory 2";
            this.tsBtnMemory2.Click += new System.EventHandler(this.OnToolstripButtonClicked);
            //
            // MelvaVanModuleForm
            //
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(760, 587);
            this.Controls.Add(this.dockPanel);
            this.Controls.Add(this.lvToolStrip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.HelpFileName = "LVCTSpectrumAn0.chm";
            this.mHelpProvider.SetHelpKeyword(this, "Html/Display.htm");
            this.HelpKeyword = "Html/Display.htm";
            this.HelpNamespace = "C:\\Program Files (x86)\\Zallevia Didactic\\Helps\\LVCTSpectrumAn0.chm";
            this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.HelpNavigator = System.Windows.Forms.HelpNavigator.Topic;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.Menu = this.mainMenu;
            this.Name = "MelvaVanModuleForm";
            this.mHelpProvider.SetShowHelp(this, true);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Spectrum Analyzer";
            this.languageProvider.SetTranslationID(this, "LKEY_53");
            this.Closing += new System.ComponentModel.CancelEventHandler(this.MelvaVanModuleForm_Closing);
            this.lvToolStrip.ResumeLayout(false);
            this.lvToolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        /// <summary>
        /// The cast requires the sender to be a ToolStripButton whose Tag is a string. A null Tag
        /// falls through to the default case in ProcessCommand.
        /// </summary>
        private void OnToolstripButtonClicked(object sender, System.EventArgs e) {
            // Each toolbar button carries its command id in Tag, using the same strings as the
            // menu ids.
            String id = (String)((System.Windows.Forms.ToolStripButton)sender).Tag;
            this.ProcessCommand(id);
        }
        private void aboutMenuItem_Click(object sender, EventArgs e)
        {     
        }

    }
}
