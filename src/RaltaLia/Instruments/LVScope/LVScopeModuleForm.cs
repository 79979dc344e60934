/*
 * Hosts an oscilloscope module inside a docking panel that holds a settings panel, a color
 * settings form and a graphic panel. Menu clicks and toolbar buttons both reduce to a string id
 * such as "View.Refresh" and go through ProcessCommand, which handles printing, panel toggling,
 * memory storage, auto scale and the refresh timer. The module's shared RefreshRate setting is the
 * state that links these parts: ProcessCommand and OnTick write it, and OnSettingsChanged mirrors
 * it onto the continuous refresh toolbar button. InitGraphicPanel must create scopeGraphicPanel
 * before OnLoad runs Initialize, which docks that panel. Printing and record export read their
 * values back from the graphic panel.
 */
using System;
using System.Reflection;
using System.Diagnostics;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Runtime.InteropServices;

using RaltaLia;
using RaltaLia.Localization;
using RaltaLia.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace RaltaLia.Instruments.LVScope
{
	public partial class LVScopeModuleForm : RaltaLia.Windows.GuiComponents.LVModuleForm, ITranslatableContainer
	{
		#region Private Fields

	    /// <summary>
	    /// Win32 import of GetProcessAffinityMask, with the process handle and both masks
	    /// marshalled as 32-bit ints.
	    /// </summary>
	    [DllImport("kernel32.dll", SetLastError = true)]
        static extern int GetProcessAffinityMask(int hProcess,
             ref int lpProcessAffinityMask,
             ref int systemAffinityMask);


        /// <summary>
        /// Win32 import of SetProcessAffinityMask, taking a 32-bit handle and mask.
        /// </summary>
        [DllImport("KERNEL32.DLL")]
        static extern int SetProcessAffinityMask(int hProcess, int systemAffinityMask);

        /// <summary>
        /// Win32 import of CloseHandle for a handle held as a 32-bit int.
        /// </summary>
        [DllImport("KERNEL32.DLL")]
        static extern int CloseHandle(int hProcess);

        /// <summary>
        /// Access mask value given the name PROCESS_ALL_ACCESS, sized to match the UInt32
        /// dwDesiredAccess parameter of OpenProcess.
        /// </summary>
        const uint PROCESS_ALL_ACCESS = 0x001F0FFF;

        /// <summary>
        /// Win32 import of OpenProcess, which returns the process handle as an Int32 so that it
        /// matches the int handle parameters above.
        /// </summary>
        [DllImport("KERNEL32.DLL")]
        public static extern Int32 OpenProcess(UInt32 dwDesiredAccess,
                                 Int32 bInheritHandle,
                                 UInt32 dwProcessId);

        
		/// <summary>
		/// Menu bar whose ItemPopup event is routed to OnMenuPopUp; its items are identified
		/// through idProvider strings rather than by object.
		/// </summary>
		private RaltaLia.Windows.Forms.LVModuleMenu mainMenu;
		private System.Windows.Forms.MenuItem fileMenuItem;
		private System.Windows.Forms.MenuItem printMenuItem;
		private System.Windows.Forms.MenuItem printPreviewMenuItem;
		private System.Windows.Forms.MenuItem printSetupMenuItem;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem closeMenuItem;
		private System.Windows.Forms.MenuItem viewMenuItem;
		private System.Windows.Forms.MenuItem colorSettingsMenuItem;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem refreshMenuItem;
		private System.Windows.Forms.MenuItem continuousRefreshMenuItem;
		private System.Windows.Forms.MenuItem optionsMenuItem;
		private System.Windows.Forms.MenuItem autoScaleMenuItem;
		private System.Windows.Forms.MenuItem helpMenuItem;
		private System.Windows.Forms.MenuItem contentsAndIndexMenuItem;
		private System.Windows.Forms.ImageList tbBtnImageList;
		private System.Windows.Forms.MenuItem scopeSettingsMenuItem;
		/// <summary>
		/// Maps menu items to the string ids that ProcessCommand switches on and that OnMenuPopUp
		/// compares when it scans the View submenu.
		/// </summary>
		private LVIdPropertyProvider idProvider;

		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Each button's Tag holds the same command id as the matching menu item, so
		/// OnToolstripButtonClick and menu clicks reach the same ProcessCommand case.
		/// </summary>
		private RaltaLia.Windows.Forms.LVToolStrip lvToolStrip;
		private System.Windows.Forms.ToolStripButton tsBtnPrint;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton tsBtnRefresh;
		/// <summary>
		/// CheckOnClick toggles this button locally, but SynchronizeRefresh overwrites its Checked
		/// state whenever the RefreshRate setting changes, so the setting decides the final state.
		/// </summary>
		private System.Windows.Forms.ToolStripButton tsBtnContinuousRefresh;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton tsBtnAutoScale;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripButton tsBtnMemory1;
		private System.Windows.Forms.ToolStripButton tsBtnMemory2;
		private System.Windows.Forms.MenuItem toolsMenuItem;
		private System.Windows.Forms.MenuItem memory1MenuItem;
		private System.Windows.Forms.MenuItem memory2MenuItem;

		/// <summary>
		/// Assigned in Initialize from LVScope.GetApp(); ResetSettings reads the module settings
		/// through this field.
		/// </summary>
		protected LVScope scope;
		#endregion

		#region Protected/Public Fields
		// les panels que contient le module
		protected RaltaLia.Windows.Forms.LVAboutForm aboutForm;
		/// <summary>
		/// Created only by the virtual InitGraphicPanel, so a derived form can supply its own panel
		/// type; nearly every method here dereferences it.
		/// </summary>
		protected LVScopeGraphicPanel scopeGraphicPanel;
		protected LVScopeSettingsPanel scopeSettingsPanel;
		/// <summary>
		/// Created in Initialize, then disposed and set to null in Dispose; SortColorSettingsForm
		/// checks it for null because of that lifecycle.
		/// </summary>
		protected LVScopeColorSettingsForm colorSettingsForm;
		
		protected RaltaLia.Windows.Forms.LVLanguagePropertyProvider languageProvider;
		/// <summary>
		/// Tracks the page across PrintPage events in landscape: false means the next page draws
		/// the graph, true means it draws the data table, and the data page sets it back to false.
		/// </summary>
		protected bool printedPanel = false;

		/// <summary>
		/// Static, so every instance of the form shares this phase counter; TestWithoutAcq advances
		/// it and wraps it back to 0 once it exceeds 1000.
		/// </summary>
		private static int angle = 0;

		// timer pour le mode refresh continue
		protected System.Windows.Forms.Timer timer;
		/// <summary>
		/// The print, page setup and preview commands all use this one document, so page settings
		/// chosen in setup carry over to later prints and previews.
		/// </summary>
		protected System.Drawing.Printing.PrintDocument printDocument;

		/// <summary>
		/// Hosts the settings panel (docked left), the color form (floating) and the graphic panel
		/// (document area), as set up in Initialize.
		/// </summary>
		protected WeifenLuo.WinFormsUI.Docking.DockPanel dockPanel;

		#endregion

		#region Increate function
		/// <summary>
		/// Must run before OnLoad, because Initialize docks scopeGraphicPanel; the point-count
		/// setters and GetTableData also need the panel to exist.
		/// </summary>
		public virtual void InitGraphicPanel()
		{
			scopeGraphicPanel = new LVScopeGraphicPanel();
		}

		/// <summary>
		/// Passes the count straight to the graphic panel; no range check is done here.
		/// </summary>
		public void SetNbrPointsToDisplayed(int nbrPoints)
		{
			this.scopeGraphicPanel.NbrDisplayedPoints = nbrPoints;
		}

		/// <summary>
		/// Passes the acquisition point count to the graphic panel without validation.
		/// </summary>
		public void SetNbrAcqPoints(int nbrPoints)
		{
			this.scopeGraphicPanel.NbrAcqPoints = nbrPoints;
		}


		/// <summary>
		/// Writes default values into the shared module settings, indexing the collection by
		/// casting each EID enum to int. Each assignment goes through the setting's Value setter.
		/// RefreshRate is not written, so the refresh mode and the timer are left as they were.
		/// </summary>
		public virtual void ResetSettings()
		{
            LVCommonSettings s = scope.Module.Settings;
            // Reset all the settings
            // Ch1
            s[(int)LVScopeSettings.ChannelEID.ChCouplingState].Value = OnOffEnum.Off;
            s[(int)LVScopeSettings.ChannelEID.ChOffsetState].Value = OnOffEnum.Off;
            s[(int)LVScopeSettings.ChannelEID.ChScale].Value = LVScopeSettings.Scale._5_mV;
            s[(int)LVScopeSettings.ChannelEID.ChCoupling].Value = AcDcEnum.DC;
            s[(int)LVScopeSettings.ChannelEID.ChVerticalOffset].Value = 0.5F;
            s[(int)LVScopeSettings.ChannelEID.ExtVerticalOffset].Value = 0.5F;

            // Ch2
            s[(int)LVScopeSettings.ChannelEID.Ch2CouplingState].Value = OnOffEnum.Off;
            s[(int)LVScopeSettings.ChannelEID.Ch2OffsetState].Value = OnOffEnum.Off;
            s[(int)LVScopeSettings.ChannelEID.Ch2Scale].Value = LVScopeSettings.Scale._5_mV;
            s[(int)LVScopeSettings.ChannelEID.Ch2Coupling].Value = AcDcEnum.DC;
            s[(int)LVScopeSettings.ChannelEID.Ch2VerticalOffset].Value = 0.5F;

            // Common
            s[(int)LVScopeSettings.CommonEID.XTBScale].Value = LVScopeSettings.TimeBase._1_ms;
            s[(int)LVScopeSettings.CommonEID.XYSampling].Value = LVScopeSettings.XYSampling._20_ms;

            // trigger
            s[(int)LVScopeSettings.TriggerEID.TriggerLevelState].Value = OnOffEnum.Off;
            s[(int)LVScopeSettings.TriggerEID.TriggerLevel].Value = LVScopeSettings.Scale._5_mV;
            s[(int)LVScopeSettings.TriggerEID.TriggerSource].Value = LVScopeSettings.Source.Ch1;
            s[(int)LVScopeSettings.TriggerEID.TriggerDelay].Value = 0F; //0 Centered
            s[(int)LVScopeSettings.TriggerEID.TriggerHFRej].Value = 5;
            s[(int)LVScopeSettings.TriggerEID.TriggerMode].Value = LVScopeSettings.Slope.Rising;
            s[(int)LVScopeSettings.TriggerEID.TriggerCoupling].Value = AcDcEnum.DC;
            s[(int)LVScopeSettings.TriggerEID.TriggerThreshold].Value = 0.5F;

            // View
            s[(int)LVScopeSettings.ViewEID.ViewMemories].Value = LVScopeSettings.ViewMemories.Off;
            s[(int)LVScopeSettings.ViewEID.ViewCh1].Value = OnOffEnum.On;
            s[(int)LVScopeSettings.ViewEID.ViewCh2].Value = EnabledDisabledEnum.Disabled;
            s[(int)LVScopeSettings.ViewEID.ViewMem1].Value = EnabledDisabledEnum.Disabled;
            s[(int)LVScopeSettings.ViewEID.ViewMem2].Value = EnabledDisabledEnum.Disabled;
            s[(int)LVScopeSettings.ViewEID.MemoryOffset1].Value = 0.5F;
            s[(int)LVScopeSettings.ViewEID.MemoryOffset2].Value = 0.5F;
            s[(int)LVScopeSettings.ViewEID.MemoryOffsetMath].Value = 0.5F;
            s[(int)LVScopeSettings.ViewEID.MemoryOffsetExt].Value = 0.5F;

            // Math
            s[(int)LVScopeSettings.MathEID.ChannelMath].Value = LVScopeSettings.ChannelMath.None;
            s[(int)LVScopeSettings.MathEID.OffsetMath].Value = 0.5F;

            // Cursor
            s[(int)LVScopeSettings.CursorEID.ModeCursor].Value = LVScopeSettings.Cursors.Off;

            // Measurement
            s[(int)LVScopeSettings.MeasurementEID.CurrentData].Value = LVScopeSettings.CurrentData.LastAcquisition;

            // Hold
            s[(int)LVScopeSettings.HoldEID.HoldState].Value = OnOffEnum.Off;

            // Dispplay Mode
            s[(int)LVScopeSettings.DisplayModeEID.DisplayMode].Value = LVScopeSettings.DisplayMode.Normal;
            s[(int)LVScopeSettings.DisplayModeEID.DispPersistence].Value = LVScopeSettings.Persistence.Off;

            // Refresh
            s[(int)LVScopeSettings.RefreshEID.RefreshRateDec].Value = 0.001F;
            s[(int)LVScopeSettings.RefreshEID.RefreshDutyCycleHizMin].Value = 0.005F;
            s[(int)LVScopeSettings.RefreshEID.RefreshDutyCycle].Value = 0.005F;


            // Both refreshes come after all the writes, so the grid and the cursors read the final
            // defaults rather than a half-reset state.
            scopeSettingsPanel.RefreshGrid();
            ScopeGraphicPanel.SynchronizeCursorsWithSettings();
            
        }
       
        /// <summary>
        /// Returns through ref parameters the app's type name, the translated module title and 15
        /// header records, one for each key from LKEY_218 to LKEY_232. The records are in the same
        /// order as GetTableData, so headers and values line up by position. The second text of
        /// each record is LKEY_233, LKEY_234 or LKEY_235, depending on the row.
        /// </summary>
        public void GetTableSetting(ref string instrument, ref string instrumentName, ref ArrayList setting)
		{
			LVRecordSetting	lvSetting = new LVRecordSetting();
			instrument = LVScope.GetApp().GetType().Name;
			instrumentName = Resources.Translation.Strings.LKEY_205;

			// Clearing first means repeated calls replace the caller's list instead of adding to
			// it.
			setting.Clear();
			lvSetting = new LVRecordSetting(instrument, LVLanguage.GetText("LKEY_218", Assembly.GetExecutingAssembly()), LVLanguage.GetText("LKEY_233", Assembly.GetExecutingAssembly()), "");
			setting.Add(lvSetting);
			lvSetting = new LVRecordSetting(instrument, LVLanguage.GetText("LKEY_219", Assembly.GetExecutingAssembly()), LVLanguage.GetText("LKEY_233", Assembly.GetExecutingAssembly()), "");
			setting.Add(lvSetting);
			lvSetting = new LVRecordSetting(instrument, LVLanguage.GetText("LKEY_220", Assembly.GetExecutingAssembly()), LVLanguage.GetText("LKEY_233", Assembly.GetExecutingAssembly()), "");
			setting.Add(lvSetting);
			lvSetting = new LVRecordSetting(instrument, LVLanguage.GetText("LKEY_221", Assembly.GetExecutingAssembly()), LVLanguage.GetText("LKEY_233", Assembly.GetExecutingAssembly()), "");
			setting.Add(lvSetting);
			lvSetting = new LVRecordSetting(instrument, LVLanguage.GetText("LKEY_222", Assembly.GetExecutingAssembly()), LVLanguage.GetText("LKEY_233", Assembly.GetExecutingAssembly()), "");
			setting.Add(lvSetting);
			lvSetting = new LVRecordSetting(instrument, LVLanguage.GetText("LKEY_223", Assembly.GetExecutingAssembly()), LVLanguage.GetText("LKEY_234", Assembly.GetExecutingAssembly()), "");
			setting.Add(lvSetting);
			lvSetting = new LVRecordSetting(instrument, LVLanguage.GetText("LKEY_224", Assembly.GetExecutingAssembly()), LVLanguage.GetText("LKEY_233", Assembly.GetExecutingAssembly()), "");
			setting.Add(lvSetting);
			lvSetting = new LVRecordSetting(instrument, LVLanguage.GetText("LKEY_225", Assembly.GetExecutingAssembly()), LVLanguage.GetText("LKEY_233", Assembly.GetExecutingAssembly()), "");
			setting.Add(lvSetting);
			lvSetting = new LVRecordSetting(instrument, LVLanguage.GetText("LKEY_226", Assembly.GetExecutingAssembly()), LVLanguage.GetText("LKEY_233", Assembly.GetExecutingAssembly()), "");
			setting.Add(lvSetting);
			lvSetting = new LVRecordSetting(instrument, LVLanguage.GetText("LKEY_227", Assembly.GetExecutingAssembly()), LVLanguage.GetText("LKEY_233", Assembly.GetExecutingAssembly()), "");
			setting.Add(lvSetting);
			lvSetting = new LVRecordSetting(instrument, LVLanguage.GetText("LKEY_228", Assembly.GetExecutingAssembly()), LVLanguage.GetText("LKEY_233", Assembly.GetExecutingAssembly()), "");
			setting.Add(lvSetting);
			lvSetting = new LVRecordSetting(instrument, LVLanguage.GetText("LKEY_229", Assembly.GetExecutingAssembly()), LVLanguage.GetText("LKEY_234", Assembly.GetExecutingAssembly()), "");
			setting.Add(lvSetting);
			lvSetting = new LVRecordSetting(instrument, LVLanguage.GetText("LKEY_230", Assembly.GetExecutingAssembly()), LVLanguage.GetText("LKEY_235", Assembly.GetExecutingAssembly()), "");
			setting.Add(lvSetting);
			lvSetting = new LVRecordSetting(instrument, LVLanguage.GetText("LKEY_231", Assembly.GetExecutingAssembly()), LVLanguage.GetText("LKEY_235", Assembly.GetExecutingAssembly()), "");
			setting.Add(lvSetting);
			lvSetting = new LVRecordSetting(instrument, LVLanguage.GetText("LKEY_232", Assembly.GetExecutingAssembly()), LVLanguage.GetText("LKEY_235", Assembly.GetExecutingAssembly()), "");
			setting.Add(lvSetting);
		}

		/// <summary>
		/// Clears the list and adds 15 value records in the same key order as GetTableSetting: six
		/// channel-1 measurements, six channel-2 measurements, then three time-cursor values. Each
		/// value is the graphic panel's label text, converted to float by AddRecord.
		/// </summary>
		public void GetTableData(ref ArrayList data)
		{
			data.Clear();
			AddRecord(ref data, "LKEY_218", this.scopeGraphicPanel.TextLabelCh1C1);
			AddRecord(ref data, "LKEY_219", this.scopeGraphicPanel.TextLabelCh1C2);
			AddRecord(ref data, "LKEY_220", this.scopeGraphicPanel.TextLabelCh1Diff);
			AddRecord(ref data, "LKEY_221", this.scopeGraphicPanel.TextLabelCh1RMS);
			AddRecord(ref data, "LKEY_222", this.scopeGraphicPanel.TextLabelCh1AVG);
			AddRecord(ref data, "LKEY_223", this.scopeGraphicPanel.TextLabelCh1Freq);
			AddRecord(ref data, "LKEY_224", this.scopeGraphicPanel.TextLabelCh2C1);
			AddRecord(ref data, "LKEY_225", this.scopeGraphicPanel.TextLabelCh2C2);
			AddRecord(ref data, "LKEY_226", this.scopeGraphicPanel.TextLabelCh2Diff);
			AddRecord(ref data, "LKEY_227", this.scopeGraphicPanel.TextLabelCh2RMS);
			AddRecord(ref data, "LKEY_228", this.scopeGraphicPanel.TextLabelCh2AVG);
			AddRecord(ref data, "LKEY_229", this.scopeGraphicPanel.TextLabelCh2Freq);
			AddRecord(ref data, "LKEY_230", this.scopeGraphicPanel.TextLabelTimeC1);
			AddRecord(ref data, "LKEY_231", this.scopeGraphicPanel.TextLabelTimeC2);
			AddRecord(ref data, "LKEY_232", this.scopeGraphicPanel.TextLabelTimeDiff);
		}
		#endregion

		#region Properties

		public LVScopeSettingsPanel ScopeSettingsPanel
		{
			get
			{
				return scopeSettingsPanel;
			}
		}
       
		public LVScopeGraphicPanel ScopeGraphicPanel
		{
			get
			{
				return scopeGraphicPanel;
			}
		}
        
		/// <summary>
		/// Reports the toolbar button state. SynchronizeRefresh keeps that state in line with the
		/// RefreshRate setting, but it does not query the timer.
		/// </summary>
		public bool ModeContinuousRefresh
		{
			get
			{
				return tsBtnContinuousRefresh.Checked;
			}
		}
		#endregion

		#region ITranslatableContainer Members

		/// <summary>
		/// Only sets the global LVLanguage language; it does not update this form's texts by
		/// itself.
		/// </summary>
		public void Translate(string language)
		{
			LVLanguage.SetLanguage(language);
		}

		#endregion

		#region View form management functions

        /// <summary>
        /// Released the parent window
        /// </summary>
        public void releaseParent()
        {
            // Remove the parent handle
            Win32.SetWindowLong(Handle, Win32.GWW_HWNDPARENT, IntPtr.Zero);
        }

        /// <summary>
        /// Retourne le ResMgr du fichier de traduction associé
        /// </summary>
        /// <returns>Le ResMgr du fichier de traduction associé</returns>
        public System.Resources.ResourceManager GetRessMgr()
        {
            // Uses the same executing assembly as every LVLanguage.GetText call in this form, so
            // the keys resolve against the same translation resources.
            return LVLanguage.GetTranslateResManager(Assembly.GetExecutingAssembly());
        }
        
        #endregion

		//Affiche les données de l'acquisition dans le graphique.
        public void UpdateData(float[] pointsCh1, float[] pointsCh2, float[] pointsExt)
		{
				// Forwards the three channel arrays to the graphic panel unchanged.
				this.scopeGraphicPanel.UpdateData(pointsCh1, pointsCh2, pointsExt);
		}

        /// <summary>
        /// Forwards a list of curve data to the graphic panel's overload for that type.
        /// </summary>
        public void UpdateData(ArrayList curveData)
        {
            this.scopeGraphicPanel.UpdateData(curveData);
        }

		/// <summary>
		/// Runs the base translation first, then sets the about dialog and tooltip texts. The
		/// toolbar buttons get no translation ID in InitializeComponent, so their tooltips must be
		/// set here in code.
		/// </summary>
		public override void OnTranslate(object sender, EventArgs e)
		{
			base.OnTranslate(sender, e);
			TranslateAboutDialog();

			// tooltips
			tsBtnPrint.ToolTipText = LVLanguage.GetText("LKEY_171", Assembly.GetExecutingAssembly());
			tsBtnRefresh.ToolTipText = LVLanguage.GetText("LKEY_172", Assembly.GetExecutingAssembly());
			tsBtnContinuousRefresh.ToolTipText = LVLanguage.GetText("LKEY_173", Assembly.GetExecutingAssembly());
			tsBtnAutoScale.ToolTipText = LVLanguage.GetText("LKEY_174", Assembly.GetExecutingAssembly());
			tsBtnMemory1.ToolTipText = LVLanguage.GetText("LKEY_175", Assembly.GetExecutingAssembly());
			tsBtnMemory2.ToolTipText = LVLanguage.GetText("LKEY_176", Assembly.GetExecutingAssembly());
		}


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LVScopeModuleForm));
            WeifenLuo.WinFormsUI.Docking.DockPanelSkin dockPanelSkin3 = new WeifenLuo.WinFormsUI.Docking.DockPanelSkin();
            WeifenLuo.WinFormsUI.Docking.AutoHideStripSkin autoHideStripSkin3 = new WeifenLuo.WinFormsUI.Docking.AutoHideStripSkin();
            WeifenLuo.WinFormsUI.Docking.DockPanelGradient dockPanelGradient13 = new WeifenLuo.WinFormsUI.Docking.DockPanelGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient13 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.DockPaneStripSkin dockPaneStripSkin3 = new WeifenLuo.WinFormsUI.Docking.DockPaneStripSkin();
            WeifenLuo.WinFormsUI.Docking.DockPaneStripGradient dockPaneStripGradient5 = new WeifenLuo.WinFormsUI.Docking.DockPaneStripGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient14 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.DockPanelGradient dockPanelGradient14 = new WeifenLuo.WinFormsUI.Docking.DockPanelGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient15 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.DockPaneStripToolWindowGradient dockPaneStripToolWindowGradient3 = new WeifenLuo.WinFormsUI.Docking.DockPaneStripToolWindowGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient16 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient17 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.DockPanelGradient dockPanelGradient15 = new WeifenLuo.WinFormsUI.Docking.DockPanelGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient18 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient19 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            this.idProvider = new RaltaLia.Windows.Forms.LVIdPropertyProvider(this.components);
            this.fileMenuItem = new System.Windows.Forms.MenuItem();
            this.printMenuItem = new System.Windows.Forms.MenuItem();
            this.printPreviewMenuItem = new System.Windows.Forms.MenuItem();
            this.printSetupMenuItem = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.closeMenuItem = new System.Windows.Forms.MenuItem();
            this.viewMenuItem = new System.Windows.Forms.MenuItem();
            this.scopeSettingsMenuItem = new System.Windows.Forms.MenuItem();
            this.colorSettingsMenuItem = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.refreshMenuItem = new System.Windows.Forms.MenuItem();
            this.continuousRefreshMenuItem = new System.Windows.Forms.MenuItem();
            this.optionsMenuItem = new System.Windows.Forms.MenuItem();
            this.autoScaleMenuItem = new System.Windows.Forms.MenuItem();
            this.helpMenuItem = new System.Windows.Forms.MenuItem();
            this.contentsAndIndexMenuItem = new System.Windows.Forms.MenuItem();
            this.memory1MenuItem = new System.Windows.Forms.MenuItem();
            this.memory2MenuItem = new System.Windows.Forms.MenuItem();
            this.mainMenu = new RaltaLia.Windows.Forms.LVModuleMenu();
            this.toolsMenuItem = new System.Windows.Forms.MenuItem();
            this.tbBtnImageList = new System.Windows.Forms.ImageList(this.components);
            this.languageProvider = new RaltaLia.Windows.Forms.LVLanguagePropertyProvider(this.components);
            this.lvToolStrip = new RaltaLia.Windows.Forms.LVToolStrip();
            this.tsBtnPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnRefresh = new System.Windows.Forms.ToolStripButton();
            this.tsBtnContinuousRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnAutoScale = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnMemory1 = new System.Windows.Forms.ToolStripButton();
            this.tsBtnMemory2 = new System.Windows.Forms.ToolStripButton();
            this.dockPanel = new WeifenLuo.WinFormsUI.Docking.DockPanel();
            this.lvToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // idProvider
            // 
            this.idProvider.SetId(this.fileMenuItem, "File");
            // 
            // fileMenuItem
            // 
            this.fileMenuItem.Index = 0;
            this.fileMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.printMenuItem,
            this.printPreviewMenuItem,
            this.printSetupMenuItem,
            this.menuItem1,
            this.closeMenuItem});
            this.fileMenuItem.Text = "&File";
            this.languageProvider.SetTranslationID(this.fileMenuItem, "LKEY_10");
            // 
            // printMenuItem
            // 
            this.idProvider.SetId(this.printMenuItem, "File.Print");
            this.printMenuItem.Index = 0;
            this.printMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlP;
            this.printMenuItem.Text = "&Print...";
            this.languageProvider.SetTranslationID(this.printMenuItem, "LKEY_11");
            // 
            // printPreviewMenuItem
            // 
            this.idProvider.SetId(this.printPreviewMenuItem, "File.PrintPreview");
            this.printPreviewMenuItem.Index = 1;
            this.printPreviewMenuItem.Text = "Print Pre&view...";
            this.languageProvider.SetTranslationID(this.printPreviewMenuItem, "LKEY_12");
            // 
            // printSetupMenuItem
            // 
            this.idProvider.SetId(this.printSetupMenuItem, "File.PrintSetup");
            this.printSetupMenuItem.Index = 2;
            this.printSetupMenuItem.Text = "Print &Setup...";
            this.languageProvider.SetTranslationID(this.printSetupMenuItem, "LKEY_13");
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 3;
            this.menuItem1.Text = "-";
            // 
            // closeMenuItem
            // 
            this.idProvider.SetId(this.closeMenuItem, "File.Close");
            this.closeMenuItem.Index = 4;
            this.closeMenuItem.Text = "&Close";
            this.languageProvider.SetTranslationID(this.closeMenuItem, "LKEY_14");
            // 
            // viewMenuItem
            // 
            this.idProvider.SetId(this.viewMenuItem, "View");
            this.viewMenuItem.Index = 1;
            this.viewMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.scopeSettingsMenuItem,
            this.colorSettingsMenuItem,
            this.menuItem3,
            this.refreshMenuItem,
            this.continuousRefreshMenuItem});
            this.viewMenuItem.Text = "&View";
            this.languageProvider.SetTranslationID(this.viewMenuItem, "LKEY_15");
            // 
            // scopeSettingsMenuItem
            // 
            this.scopeSettingsMenuItem.Checked = true;
            this.idProvider.SetId(this.scopeSettingsMenuItem, "View.ScopeSettings");
            this.scopeSettingsMenuItem.Index = 0;
            this.scopeSettingsMenuItem.Text = "&Oscilloscope Settings";
            this.languageProvider.SetTranslationID(this.scopeSettingsMenuItem, "LKEY_17");
            // 
            // colorSettingsMenuItem
            // 
            this.idProvider.SetId(this.colorSettingsMenuItem, "View.ColorSettings");
            this.colorSettingsMenuItem.Index = 1;
            this.colorSettingsMenuItem.Text = "&Color Settings";
            this.languageProvider.SetTranslationID(this.colorSettingsMenuItem, "LKEY_18");
            // 
            // menuItem3
            // 
            this.menuItem3.Index = 2;
            this.menuItem3.Text = "-";
            // 
            // refreshMenuItem
            // 
            this.idProvider.SetId(this.refreshMenuItem, "View.Refresh");
            this.refreshMenuItem.Index = 3;
            this.refreshMenuItem.Shortcut = System.Windows.Forms.Shortcut.F5;
            this.refreshMenuItem.Text = "&Refresh";
            this.languageProvider.SetTranslationID(this.refreshMenuItem, "LKEY_19");
            // 
            // continuousRefreshMenuItem
            // 
            this.idProvider.SetId(this.continuousRefreshMenuItem, "View.ContinuousRefresh");
            this.continuousRefreshMenuItem.Index = 4;
            this.continuousRefreshMenuItem.Shortcut = System.Windows.Forms.Shortcut.F6;
            this.continuousRefreshMenuItem.Text = "Con&tinuous Refresh";
            this.languageProvider.SetTranslationID(this.continuousRefreshMenuItem, "LKEY_20");
            // 
            // optionsMenuItem
            // 
            this.idProvider.SetId(this.optionsMenuItem, "Options");
            this.optionsMenuItem.Index = 2;
            this.optionsMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.autoScaleMenuItem});
            this.optionsMenuItem.Text = "&Options";
            this.languageProvider.SetTranslationID(this.optionsMenuItem, "LKEY_21");
            // 
            // autoScaleMenuItem
            // 
            this.idProvider.SetId(this.autoScaleMenuItem, "Options.AutoScale");
            this.autoScaleMenuItem.Index = 0;
            this.autoScaleMenuItem.Text = "&Auto Scale";
            this.languageProvider.SetTranslationID(this.autoScaleMenuItem, "LKEY_22");
            // 
            // helpMenuItem
            // 
            this.idProvider.SetId(this.helpMenuItem, "Help");
            this.helpMenuItem.Index = 4;
            this.helpMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.contentsAndIndexMenuItem});
            this.helpMenuItem.Text = "&Help";
            this.languageProvider.SetTranslationID(this.helpMenuItem, "LKEY_31");
            // 
            // contentsAndIndexMenuItem
            // 
            this.idProvider.SetId(this.contentsAndIndexMenuItem, "Help.Contents");
            this.contentsAndIndexMenuItem.Index = 0;
            this.contentsAndIndexMenuItem.Text = "&Contents and Index...";
            this.languageProvider.SetTranslationID(this.contentsAndIndexMenuItem, "LKEY_32");
            // 
            // memory1MenuItem
            // 
            this.idProvider.SetId(this.memory1MenuItem, "StoreMem1");
            this.memory1MenuItem.Index = 0;
            this.memory1MenuItem.Text = "Store in Memory &1";
            this.languageProvider.SetTranslationID(this.memory1MenuItem, "LKEY_237");
            // 
            // memory2MenuItem
            // 
            this.idProvider.SetId(this.memory2MenuItem, "StoreMem2");
            this.memory2MenuItem.Index = 1;
            this.memory2MenuItem.Text = "Store in Memory &2";
            this.languageProvider.SetTranslationID(this.memory2MenuItem, "LKEY_238");
            // 
            // mainMenu
            // 
            this.mainMenu.IdProvider = this.idProvider;
            this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.fileMenuItem,
            this.viewMenuItem,
            this.optionsMenuItem,
            this.toolsMenuItem,
            this.helpMenuItem});
            this.mainMenu.ItemPopup += new System.EventHandler(this.OnMenuPopUp);
            // 
            // toolsMenuItem
            // 
            this.toolsMenuItem.Index = 3;
            this.toolsMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.memory1MenuItem,
            this.memory2MenuItem});
            this.toolsMenuItem.Text = "&Tools";
            this.languageProvider.SetTranslationID(this.toolsMenuItem, "LKEY_236");
            // 
            // tbBtnImageList
            // 
            this.tbBtnImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("tbBtnImageList.ImageStream")));
            this.tbBtnImageList.TransparentColor = System.Drawing.Color.Magenta;
            this.tbBtnImageList.Images.SetKeyName(0, "");
            this.tbBtnImageList.Images.SetKeyName(1, "");
            this.tbBtnImageList.Images.SetKeyName(2, "");
            this.tbBtnImageList.Images.SetKeyName(3, "");
            this.tbBtnImageList.Images.SetKeyName(4, "");
            this.tbBtnImageList.Images.SetKeyName(5, "");
            // 
            // lvToolStrip
            // 
            this.lvToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.lvToolStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.lvToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnPrint,
            this.toolStripSeparator1,
            this.tsBtnRefresh,
            this.tsBtnContinuousRefresh,
            this.toolStripSeparator2,
            this.tsBtnAutoScale,
            this.toolStripSeparator3,
            this.tsBtnMemory1,
            this.tsBtnMemory2});
            this.lvToolStrip.Location = new System.Drawing.Point(0, 0);
            this.lvToolStrip.Name = "lvToolStrip";
            this.lvToolStrip.Size = new System.Drawing.Size(800, 25);
            this.lvToolStrip.TabIndex = 6;
            this.lvToolStrip.Text = "lvToolStrip1";
            // 
            // tsBtnPrint
            // 
            this.tsBtnPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnPrint.Image = global::RaltaLia.Instruments.LVScope.Properties.Resources.print;
            this.tsBtnPrint.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsBtnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnPrint.Name = "tsBtnPrint";
            this.tsBtnPrint.Size = new System.Drawing.Size(23, 22);
            this.tsBtnPrint.Tag = "File.Print";
            this.tsBtnPrint.Text = "toolStripButton1";
            this.tsBtnPrint.Click += new System.EventHandler(this.OnToolstripButtonClick);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsBtnRefresh
            // 
            this.tsBtnRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnRefresh.Image = global::RaltaLia.Instruments.LVScope.Properties.Resources.refresh;
            this.tsBtnRefresh.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsBtnRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnRefresh.Name = "tsBtnRefresh";
            this.tsBtnRefresh.Size = new System.Drawing.Size(23, 22);
            this.tsBtnRefresh.Tag = "View.Refresh";
            this.tsBtnRefresh.Text = "toolStripButton1";
            this.tsBtnRefresh.Click += new System.EventHandler(this.OnToolstripButtonClick);
            // 
            // tsBtnContinuousRefresh
            // 
            this.tsBtnContinuousRefresh.CheckOnClick = true;
            this.tsBtnContinuousRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnContinuousRefresh.Image = global::RaltaLia.Instruments.LVScope.Properties.Resources.cont_refresh;
            this.tsBtnContinuousRefresh.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsBtnContinuousRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnContinuousRefresh.Name = "tsBtnContinuousRefresh";
            this.tsBtnContinuousRefresh.Size = new System.Drawing.Size(23, 22);
            this.tsBtnContinuousRefresh.Tag = "View.ContinuousRefresh";
            this.tsBtnContinuousRefresh.Text = "toolStripButton1";
            this.tsBtnContinuousRefresh.Click += new System.EventHandler(this.OnToolstripButtonClick);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsBtnAutoScale
            // 
            this.tsBtnAutoScale.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnAutoScale.Image = global::RaltaLia.Instruments.LVScope.Properties.Resources.autoscal;
            this.tsBtnAutoScale.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsBtnAutoScale.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnAutoScale.Name = "tsBtnAutoScale";
            this.tsBtnAutoScale.Size = new System.Drawing.Size(23, 22);
            this.tsBtnAutoScale.Tag = "Options.AutoScale";
            this.tsBtnAutoScale.Text = "toolStripButton1";
            this.tsBtnAutoScale.Click += new System.EventHandler(this.OnToolstripButtonClick);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tsBtnMemory1
            // 
            this.tsBtnMemory1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnMemory1.Image = global::RaltaLia.Instruments.LVScope.Properties.Resources.memory1;
            this.tsBtnMemory1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsBtnMemory1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnMemory1.Name = "tsBtnMemory1";
            this.tsBtnMemory1.Size = new System.Drawing.Size(23, 22);
            this.tsBtnMemory1.Tag = "StoreMem1";
            this.tsBtnMemory1.Text = "toolStripButton1";
            this.tsBtnMemory1.Click += new System.EventHandler(this.OnToolstripButtonClick);
            // 
            // tsBtnMemory2
            // 
            this.tsBtnMemory2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnMemory2.Image = global::RaltaLia.Instruments.LVScope.Properties.Resources.memory2;
            this.tsBtnMemory2.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsBtnMemory2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnMemory2.Name = "tsBtnMemory2";
            this.tsBtnMemory2.Size = new System.Drawing.Size(23, 22);
            this.tsBtnMemory2.Tag = "StoreMem2";
            this.tsBtnMemory2.Text = "toolStripButton1";
            this.tsBtnMemory2.Click += new System.EventHandler(this.OnToolstripButtonClick);
            // 
            // dockPanel
            // 
            this.dockPanel.ActiveAutoHideContent = null;
            this.dockPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dockPanel.DockBackColor = System.Drawing.SystemColors.Control;
            this.dockPanel.DocumentStyle = WeifenLuo.WinFormsUI.Docking.DocumentStyle.DockingSdi;
            this.dockPanel.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.dockPanel.Location = new System.Drawing.Point(0, 25);
            this.dockPanel.Name = "dockPanel";
            this.dockPanel.Size = new System.Drawing.Size(800, 545);
            dockPanelGradient13.EndColor = System.Drawing.SystemColors.ControlLight;
            dockPanelGradient13.StartColor = System.Drawing.SystemColors.ControlLight;
            autoHideStripSkin3.DockStripGradient = dockPanelGradient13;
            tabGradient13.EndColor = System.Drawing.SystemColors.Control;
            tabGradient13.StartColor = System.Drawing.SystemColors.Control;
            tabGradient13.TextColor = System.Drawing.SystemColors.ControlDarkDark;
            autoHideStripSkin3.TabGradient = tabGradient13;
            dockPanelSkin3.AutoHideStripSkin = autoHideStripSkin3;
            tabGradient14.EndColor = System.Drawing.SystemColors.ControlLightLight;
            tabGradient14.StartColor = System.Drawing.SystemColors.ControlLightLight;
            tabGradient14.TextColor = System.Drawing.SystemColors.ControlText;
            dockPaneStripGradient5.ActiveTabGradient = tabGradient14;
            dockPanelGradient14.EndColor = System.Drawing.SystemColors.Control;
            dockPanelGradient14.StartColor = System.Drawing.SystemColors.Control;
            dockPaneStripGradient5.DockStripGradient = dockPanelGradient14;
            tabGradient15.EndColor = System.Drawing.SystemColors.ControlLight;
            tabGradient15.StartColor = System.Drawing.SystemColors.ControlLight;
            tabGradient15.TextColor = System.Drawing.SystemColors.ControlText;
            dockPaneStripGradient5.InactiveTabGradient = tabGradient15;
            dockPaneStripSkin3.DocumentGradient = dockPaneStripGradient5;
            tabGradient16.EndColor = System.Drawing.SystemColors.ActiveCaption;
            tabGradient16.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            tabGradient16.StartColor = System.Drawing.SystemColors.GradientActiveCaption;
            tabGradient16.TextColor = System.Drawing.SystemColors.ActiveCaptionText;
            dockPaneStripToolWindowGradient3.ActiveCaptionGradient = tabGradient16;
            tabGradient17.EndColor = System.Drawing.SystemColors.Control;
            tabGradient17.StartColor = System.Drawing.SystemColors.Control;
            tabGradient17.TextColor = System.Drawing.SystemColors.ControlText;
            dockPaneStripToolWindowGradient3.ActiveTabGradient = tabGradient17;
            dockPanelGradient15.EndColor = System.Drawing.SystemColors.ControlLight;
            dockPanelGradient15.StartColor = System.Drawing.SystemColors.ControlLight;
            dockPaneStripToolWindowGradient3.DockStripGradient = dockPanelGradient15;
            tabGradient18.EndColor = System.Drawing.SystemColors.GradientInactiveCaption;
            tabGradient18.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            tabGradient18.StartColor = System.Drawing.SystemColors.GradientInactiveCaption;
            tabGradient18.TextColor = System.Drawing.SystemColors.ControlText;
            dockPaneStripToolWindowGradient3.InactiveCaptionGradient = tabGradient18;
            tabGradient19.EndColor = System.Drawing.Color.Transparent;
            tabGradient19.StartColor = System.Drawing.Color.Transparent;
            tabGradient19.TextColor = System.Drawing.SystemColors.ControlDarkDark;
            dockPaneStripToolWindowGradient3.InactiveTabGradient = tabGradient19;
            dockPaneStripSkin3.ToolWindowGradient = dockPaneStripToolWindowGradient3;
            dockPanelSkin3.DockPaneStripSkin = dockPaneStripSkin3;
            this.dockPanel.TabIndex = 8;
            // 
            // LVScopeModuleForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(800, 570);
            this.Controls.Add(this.dockPanel);
            this.Controls.Add(this.lvToolStrip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.Menu = this.mainMenu;
            this.Name = "LVScopeModuleForm";
            this.mHelpProvider.SetShowHelp(this, true);
            this.ShowInTaskbar = false;
            this.Text = "Oscilloscope";
            this.languageProvider.SetTranslationID(this, "LKEY_205");
            this.Closing += new System.ComponentModel.CancelEventHandler(this.LVScopeModuleForm_Closing);
            this.lvToolStrip.ResumeLayout(false);
            this.lvToolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		#region Public method invoked by remoting

		public virtual void SetMWGain(int port, int gain)
		{

		}
		
		/// <summary>
		/// Launch the recreation of the settings panel, as well as the graph data curves.
		/// </summary>
		public void RecreateSettingsModulePanel()
		{
			// Rebuilds the settings panel's property bags first, then has the graphic panel redraw
			// its curves.
			ScopeSettingsPanel.ResetBags();
			scopeGraphicPanel.DisplayCurves();
		}
		

		/// <summary>
		/// Sort by settings the Color Settings Form
		/// </summary>
		/// <param name="sort">the sort to applay</param>
        public void SortColorSettingsForm(PropertySort sort)
        {
            // colorSettingsForm is null before Initialize runs and after Dispose, so sorting is
            // skipped in those states.
            if (colorSettingsForm != null)
            {
                colorSettingsForm.SortColorSettings(sort);
            }
        }

		/// <summary>
		/// Get the Color Settings Form
		/// </summary>
		public LVScopeColorSettingsForm ColorSettingsForm
		{
			get { return colorSettingsForm; }
		}

		/// <summary>
		/// Démarre le rafraichissement continu
		/// </summary>
		public void StartContinousRefresh()
		{
			// Goes through the toggle in ProcessCommand, so if continuous refresh is already on,
			// this call stops it instead of starting it.
			ProcessCommand("View.ContinuousRefresh");
		}

		#endregion

        #region Other Method

		/// <summary>
		/// Called from OnLoad. Gets the module settings, subscribes to RefreshRate changes, creates
		/// the settings panel and the color form, docks all three panels, and then applies the
		/// current UI culture.
		/// </summary>
		protected override void Initialize()
		{
			LVScopeSettings settings = (LVScopeSettings)LVScope.GetApp().Module.Settings;
			scope = LVScope.GetApp();
			((LVCommonSettings)settings)[(int)LVScopeSettings.RefreshEID.RefreshRate].SettingChanged += new EventHandler(OnSettingsChanged);

			scopeSettingsPanel = new LVScopeSettingsPanel();
			languageProvider.SetTranslationID(scopeSettingsPanel, "LKEY_108");
			scopeSettingsPanel.Text = LVLanguage.GetText("LKEY_108", Assembly.GetExecutingAssembly());

			colorSettingsForm = new LVScopeColorSettingsForm();
			languageProvider.SetTranslationID(colorSettingsForm, "LKEY_211");
			colorSettingsForm.DockAreas = DockAreas.Float | DockAreas.DockLeft | DockAreas.DockRight | DockAreas.DockTop | DockAreas.DockBottom;
			// Showing the form floating and hiding it at once attaches it to dockPanel while it
			// stays invisible; ShowColorSettingsPanel later shows it again with Show(dockPanel).
			colorSettingsForm.Show(dockPanel, DockState.Float);
			colorSettingsForm.Hide();

			scopeSettingsPanel.DockAreas = DockAreas.Float | DockAreas.DockLeft | DockAreas.DockRight | DockAreas.DockTop | DockAreas.DockBottom;
			scopeSettingsPanel.Show(dockPanel, DockState.DockLeft);

			// Limited to the document area, so the graph cannot be floated or docked to a side.
			scopeGraphicPanel.DockAreas = DockAreas.Document;
			scopeGraphicPanel.Show(dockPanel, DockState.Document);

			// Applies the current thread's UI culture so that the first texts shown match the
			// user's language.
			base.SetLanguage(System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
		}

		/// <summary>
		/// Checks the button only for ContinuousRefresh; both Stopped and Refresh clear it.
		/// </summary>
		protected void SynchronizeRefresh()
		{
			LVScopeSettings settings = (LVScopeSettings)LVScope.GetApp().Module.Settings;
			int settingId = (int)LVScopeSettings.RefreshEID.RefreshRate;

			if ((LVScopeSettings.RefreshMode)settings[settingId].Value == LVScopeSettings.RefreshMode.ContinuousRefresh)
			{
				tsBtnContinuousRefresh.Checked = true;
			}
			else
			{
				tsBtnContinuousRefresh.Checked = false;
			}
		}

        protected void TranslateAboutDialog()
        {
			// Returns without changes when there is no about form or no app instance to read
			// version settings from.
			if (aboutForm == null || LVScope.GetApp() == null)
			{
				return;
			}
			aboutForm.Title = LVLanguage.GetText("LKEY_206", Assembly.GetExecutingAssembly());
			aboutForm.SoftName = LVLanguage.GetText("LKEY_207", Assembly.GetExecutingAssembly());
			LVScopeAppSettings appSettings = (LVScopeAppSettings)((LVApp)LVScope.GetApp()).Settings;
			aboutForm.Version = (string)appSettings[LVScopeAppSettings.Setting.Version].Value;
			int fromYear = (int)appSettings[LVScopeAppSettings.Setting.FromYear].Value;
			int toYear = (int)appSettings[LVScopeAppSettings.Setting.ToYear].Value;
			// A negative FromYear means one year only: with FromYear -1 and ToYear B the text is
			// just "B", while with FromYear A of zero or more it becomes "A, B".
			if (fromYear < 0)
			{
				aboutForm.Year = toYear.ToString();
			}
			else
			{
				aboutForm.Year = fromYear.ToString() + ", " + toYear.ToString();
			}
        }

        #endregion

        #region Private methods

        /// <summary>
        /// components are disposed only on the disposing path. colorSettingsForm sits outside that
        /// check, so it is released on both paths and set to null, which later null checks rely on.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			if (colorSettingsForm != null)
			{
				((Component)colorSettingsForm).Dispose();
				colorSettingsForm = null;
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Initialize must follow base.OnLoad, and the about dialog is translated last, once the
		/// settings it reads are in place.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			Initialize();
			TranslateAboutDialog();
		}

		/// <summary>
		/// The event args carry the idProvider id of the clicked item, which becomes the
		/// ProcessCommand case.
		/// </summary>
		protected override void OnMenuItemClick(object sender, EventArgs e)
		{
			string id = ((LVModuleMenuEventArgs)e).Id;
			ProcessCommand(id);
		}

		/// <summary>
		/// Acts only on the View menu popup. It sets the continuous refresh check from the
		/// RefreshRate setting and sets the two panel checks from their IsHidden state.
		/// ShowScopeSettingsPanel and ShowColorSettingsPanel later read those checks to decide
		/// whether to hide or show.
		/// </summary>
		protected override void OnMenuPopUp(object sender, EventArgs e)
		{
			LVScopeSettings settings = (LVScopeSettings)LVScope.GetApp().Module.Settings;
			int settingId = (int)LVScopeSettings.RefreshEID.RefreshRate;
			if (((LVModuleMenuEventArgs)e).Id == "View")
			{
				continuousRefreshMenuItem.Checked = (LVScopeSettings.RefreshMode)settings[settingId].Value == LVScopeSettings.RefreshMode.ContinuousRefresh;

				for (int i = 0; i < ((LVModuleMenuEventArgs)e).Item.MenuItems.Count; i++)
				{
					if (idProvider.GetId(((LVModuleMenuEventArgs)e).Item.MenuItems[i]) == "View.ScopeSettings")
					{
						scopeSettingsMenuItem.Checked = !scopeSettingsPanel.IsHidden;
					}
					else if (idProvider.GetId(((LVModuleMenuEventArgs)e).Item.MenuItems[i]) == "View.ColorSettings")
					{
						colorSettingsMenuItem.Checked = !colorSettingsForm.IsHidden;
					}
				}
			}
		}
		#endregion

        #region Toolbox
        /// <summary>
        /// Toggles on the menu check, which reflects the panel's visibility at the last popup:
        /// checked hides the panel, unchecked shows the existing one.
        /// </summary>
        protected void ShowScopeSettingsPanel()
        {
            if (scopeSettingsMenuItem.Checked)
            {
                scopeSettingsPanel.Hide();
            }
            else
            {
                if (scopeSettingsPanel == null)
                {
                    scopeSettingsPanel = new LVScopeSettingsPanel();
                }
                else
                {
                    scopeSettingsPanel.Show();
                }
            }
        }

        /// <summary>
        /// Same toggle rule as the settings panel. Show(dockPanel) puts the color form back in the
        /// dock panel it was attached to during Initialize.
        /// </summary>
        protected void ShowColorSettingsPanel()
        {
            if (colorSettingsMenuItem.Checked)
            {
                colorSettingsForm.Hide();
            }
            else
            {
                if (colorSettingsForm == null)
                {
                    colorSettingsForm = new LVScopeColorSettingsForm();
                }
                else
                {
                    colorSettingsForm.Show(dockPanel);
                }
            }
        }

        /// <summary>
        /// Central dispatcher for menu clicks, toolbar clicks and StartContinousRefresh. It
        /// computes a timer interval from the active scale before the switch. Any exception thrown
        /// inside a case is caught and shown in a message box titled with the module name.
        /// </summary>
        protected virtual void ProcessCommand(string id)
        {
            LVSetting loopSetting;
            LVScopeSettings settings = (LVScopeSettings)LVScope.GetApp().Module.Settings;
            int settingIdRateHiz = (int)LVScopeSettings.RefreshEID.RefreshRate;
            int settingIdMode = (int)LVScopeSettings.RefreshEID.DisplayMode;
            int settingIdXYScale = (int)LVScopeSettings.CommonEID.XYSampling;
            int settingIdScale = (int)LVScopeSettings.CommonEID.XTBScale;
            int timerInterval;

            // Defined the rate for auto refreshing cycle 
            if ((LVScopeSettings.DisplayMode)settings[settingIdMode].Value == LVScopeSettings.DisplayMode.Normal)
            {
                // Integer division comes before the multiplication, so any scale value under
                // 1,000,000 gives 0. A value of 5,000,000 gives 5 × 40 = 200.
                timerInterval = ((int)settings[settingIdScale].Value / 1000000) * 40;
            }
            else
            {
                timerInterval = ((int)settings[settingIdXYScale].Value / 1000000) * 40;
            }

            try
            {
                switch (id)
                {
                    case "File.Close":
                        Close();
                        break;

                    case "File.Print":
                        // Processes pending window messages, such as the closing menu's repaint,
                        // before the modal dialog opens.
                        Application.DoEvents();
						PrintDialog printDialog = new PrintDialog();
						printDialog.Document = printDocument;
						if (printDialog.ShowDialog() == DialogResult.OK)
                        {
                            printDocument.Print();
                        }
                        break;

                    case "File.PrintSetup":
                        Application.DoEvents();
						PageSetupDialog pageSetupDialog = new PageSetupDialog();
						pageSetupDialog.MinMargins = new Margins(0, 0, 0, 0);
						pageSetupDialog.AllowMargins = false;
						pageSetupDialog.Document = printDocument;
						pageSetupDialog.ShowDialog();	//Dialog automatically disposed
                        break;

                    case "File.PrintPreview":
                        Application.DoEvents();
						PrintPreviewDialog prevDialog = new PrintPreviewDialog();
						prevDialog.Document = printDocument;
						// Shows two pages side by side, which matches the two-page landscape
						// layout produced by OnPrintPage.
						prevDialog.PrintPreviewControl.Columns = 2;
						prevDialog.PrintPreviewControl.Rows = 1;
						prevDialog.FormBorderStyle = FormBorderStyle.Fixed3D;
						if (WindowState == FormWindowState.Maximized)
						{
							prevDialog.WindowState = FormWindowState.Maximized;
						}
						else
						{
							// When not maximized, the preview opens at 20,20 with this form's
							// current width and height.
							prevDialog.SetBounds(20, 20, Width, Height);
						}
						prevDialog.ShowDialog();

						// Repaints the graph once the modal preview has closed.
						scopeGraphicPanel.Refresh();

                        break;

                    // Elelments of View menu
                    case "View.ScopeSettings":
                        ShowScopeSettingsPanel();
                        break;

                    case "View.ColorSettings":
                        ShowColorSettingsPanel();
                        break;

                    case "View.Refresh":
                        // Stops the timer and sets the mode to Refresh; the setting change
                        // triggers OnSettingsChanged, which unchecks the continuous refresh
                        // button.
                        timer.Stop();
                        settings[settingIdRateHiz].Value = LVScopeSettings.RefreshMode.Refresh;
                        break;

                    case "View.ContinuousRefresh":
                        // Acts as a toggle. From ContinuousRefresh it stops and sets Stopped. From
                        // any other mode it starts the timer with an interval of at least 100, so
                        // a computed 0 or 40 becomes 100 while 200 stays 200.
                        if ((LVScopeSettings.RefreshMode)settings[settingIdRateHiz].Value == LVScopeSettings.RefreshMode.ContinuousRefresh)
                        {
                            timer.Stop();
                            settings[settingIdRateHiz].Value = LVScopeSettings.RefreshMode.Stopped;
                        }
                        else
                        {
                            timer.Interval = (timerInterval < 100) ? 100 : timerInterval;
                            timer.Start();
                            settings[settingIdRateHiz].Value = LVScopeSettings.RefreshMode.ContinuousRefresh;
                        }
                        break;

                    // Elements of Option Menu
                    case "Options.AutoScale":
                        scopeGraphicPanel.DoAutoScale();
                        break;

                    // Elements of Help menu bare
                    case "Help.Contents":
                        // Opens help from the namespace configured on the base form's
                        // mHelpProvider.
                        System.Windows.Forms.Help.ShowHelp(this, mHelpProvider.HelpNamespace);
                        break;

                    case "StoreMem1":
                        // Memory slot index 0 backs memory 1. The ViewMemories row is then made
                        // editable, ViewMem1 is enabled, and the panel is refreshed to show it.
                        scopeGraphicPanel.StoreMemory(0);
                        // enabled view input 1
                        loopSetting  = settings[(int)LVScopeSettings.ViewEID.ViewMemories];
                        scopeSettingsPanel.SetSettingReadOnly(false, loopSetting.Name, loopSetting.Category);
                        loopSetting = settings[(int)LVScopeSettings.ViewEID.ViewMem1];
                        loopSetting.Value = EnabledDisabledEnum.Enabled;
                        scopeSettingsPanel.Refresh();
                        break;

                    case "StoreMem2":
                        // Same sequence as StoreMem1, using slot index 1 and ViewMem2.
                        scopeGraphicPanel.StoreMemory(1);
                        // enabled view input 2
                        loopSetting = settings[(int)LVScopeSettings.ViewEID.ViewMemories];
                        scopeSettingsPanel.SetSettingReadOnly(false, loopSetting.Name, loopSetting.Category);
                        loopSetting = settings[(int)LVScopeSettings.ViewEID.ViewMem2];
                        loopSetting.Value = EnabledDisabledEnum.Enabled;
                        scopeSettingsPanel.Refresh();
                        break;

                    default:
                        // Unknown ids are only traced, never thrown, so an unmatched Tag or menu
                        // id does nothing visible.
                        Trace.WriteLine("OnMenuItemClick - Id de menu invalide : " + id);
                        break;
                }
            }
            catch (Exception ex)
            {
                // Catches failures from any command, for example an exception from the print
                // dialogs, and shows the message instead of letting it escape the UI handler.
                MessageBox.Show(ex.Message, RaltaLia.Instruments.LVScope.Resources.Translation.Strings.LKEY_205);
            }
        }

        #endregion

		#region Printing Functions

		/// <summary>
		/// The button's Tag carries the command id that is passed on to ProcessCommand.
		/// </summary>
		private void OnToolstripButtonClick(object sender, EventArgs e)
		{
			string id = (string)((ToolStripButton)sender).Tag;
			ProcessCommand(id);
		}

		/// <summary>
		/// Works out a drawing region, draws the logo at the top right, then lays out by
		/// orientation: landscape uses two pages (graph first, then data), portrait fits the graph
		/// and the data on one page.
		/// </summary>
		private void OnPrintPage(object sender, PrintPageEventArgs e)
		{
			//parametre pour le graphique
			System.Drawing.Brush drawBrush = new SolidBrush(Color.Black);

			//calcul du rectangle pour le graphique
			RectangleF region;
			// If the visible clip is larger than the page, the margin bounds are used. Otherwise
			// the clip is trimmed by the left and top margins, so an 850×1100 clip with margins at
			// 100,100 gives a 750×1000 region.
			if ((e.Graphics.VisibleClipBounds.Width > e.PageBounds.Width) || (e.Graphics.VisibleClipBounds.Height > e.PageBounds.Height)) 
			{
				region =  new RectangleF(  e.MarginBounds.Left, e.MarginBounds.Top, e.MarginBounds.Width, e.MarginBounds.Height); 
			}
			else 
			{
				region = new RectangleF(e.MarginBounds.Left, e.MarginBounds.Top, e.Graphics.VisibleClipBounds.Width -  e.MarginBounds.Left, e.Graphics.VisibleClipBounds.Height - e.MarginBounds.Top); 
			}

			//logo
			Image img = Windows.GuiComponents.Properties.Resources.zalleviaLogo;
			// The width-to-height ratio sets the logo's drawn height for its fixed drawn width of
			// 150.
			float withHeightRatio = (float)img.Width / img.Height;
			// The logo is drawn 150 units wide, with its height taken from the ratio.
			// The x position is computed from the image's native width, not from the drawn width
			// of 150.
			e.Graphics.DrawImage(img, region.Width - (img.Width + 20), 25, 150, 150 / withHeightRatio);

			// Padding used on the left edge and, twice over, inside the graph size calculations.
			int space = 15;

			// Layout is chosen by the region's shape, not by the printer's orientation setting.
			if (region.Width > region.Height)
			{
				//landscape
				if (printedPanel)
				{
					// Second landscape page: the data is drawn below the logo band, and the page
					// flag is reset so the next print job starts with the graph again.
					scopeGraphicPanel.PrintData(e.Graphics, new Point(100, 25 + img.Height + 25));
					e.HasMorePages = false;
					printedPanel = false;
				}
				else
				{
					// Graph height is the region height less the logo band and two paddings, and
					// the width is 4/3 of that height. A region height of 700 with a 50-high logo
					// gives 570 × 760.
					int size = (int)region.Height - (25 + img.Height + 25 + 2 * space);
					scopeGraphicPanel.PrintScopeGraphicPanel(e, new Point(space, 25 + img.Height + 25), new Size((int)(size * 4.0f / 3.0f), size));
					e.HasMorePages = true;
					printedPanel = true;
				}
			}
			else
			{
				//portrait
				scopeGraphicPanel.PrintScopeGraphicPanel(e, new Point(space, 25 + img.Height + 25), new Size((int)(region.Width - 2 * space), (int)((region.Width - 2 * space) * 3.0f / 4.0f)));
				//les données sous le graphique
				scopeGraphicPanel.PrintData(e.Graphics, new Point(57, 25 + img.Height + 25 + (int)((region.Width - 2 * space) * 3.0f / 4.0f) + 25));
				// Portrait fits the graph (width = region width − 30, height = 3/4 of that width)
				// and the data below it on one page, so a 750-wide region gives a 720×540 graph.
				e.HasMorePages = false;
			}
		}

		#endregion

		#region Autres méthodes
		
		/// <summary>
		/// Recomputes the interval on each call with the same formula as ProcessCommand but a floor
		/// of 400, so later ticks run at least 400 apart even when the first one used the floor of
		/// 100. Each call also writes ContinuousRefresh back into RefreshRate.
		/// </summary>
		protected virtual void OnTick(object sender, EventArgs e)
		{
			// set the timer rate depending on the display mode
			int settingIdRateHiz = (int)LVScopeSettings.RefreshEID.RefreshRate;
			int settingIdMode = (int)LVScopeSettings.RefreshEID.DisplayMode;
	
			int settingIdXYScale = (int)LVScopeSettings.CommonEID.XYSampling;
			int settingIdScale = (int)LVScopeSettings.CommonEID.XTBScale;


			LVScopeSettings settings = (LVScopeSettings)LVScope.GetApp().Module.Settings;
			int timerInterval;

			// defined the rate for auto refreshing cycle 
			if ( (LVScopeSettings.DisplayMode)settings[settingIdMode].Value == LVScopeSettings.DisplayMode.Normal)
			{
				timerInterval = ((int)settings[settingIdScale].Value / 1000000) * 40;
			}
			else
			{
				timerInterval = ((int)settings[settingIdXYScale].Value / 1000000) * 40;
			}
			// For example, a computed interval of 200 becomes 400, while 800 stays 800.
			timer.Interval = (timerInterval < 400) ? 400 : timerInterval;

			((LVCommonSettings)settings)[settingIdRateHiz].Value = LVScopeSettings.RefreshMode.ContinuousRefresh;
		}

		/// <summary>
		/// Produces synthetic data for 301 points: channel 2 has twice the frequency and twice the
		/// amplitude of channel 1, and the external array stays all zeros.
		/// </summary>
		private void TestWithoutAcq() //Split into 2 curve
		{
			float[] pointsCh1 = new float[301];
			float[] pointsCh2 = new float[301];
			float[] pointsExt = new float[301];

			for (int i = 0; i < 301; i++)
			{
				// angle * i is multiplied as an int before the float division; the largest product
				// is 1000 × 300 = 300000, well inside the int range.
				pointsCh1[i] = (float)Math.Sin((double)(angle * i / 1000f)) * 5f;
				pointsCh2[i] = (float)Math.Sin((double)(2f * angle * i / 1000f)) * 10f;
			}
			angle += 1;

			// angle reaches 1001 before being reset, so the phases 0 through 1000 are all used.
			if (angle > 1000)
				angle = 0;

			scopeGraphicPanel.UpdateData(pointsCh1, pointsCh2, pointsExt);
		}

		/// <summary>
		/// Only RefreshRate changes are handled; changes to any other setting that reach this
		/// handler are ignored.
		/// </summary>
		private void OnSettingsChanged(object sender, EventArgs e)
		{
			if (((LVSetting)sender).Id == (int)LVScopeSettings.RefreshEID.RefreshRate)
			{
				SynchronizeRefresh();
			}
		}

		private void LVScopeModuleForm_Activated(object sender, EventArgs e)
		{
		}

		private void LVScopeModuleForm_Deactivate(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Gives activation and focus back to the app's parent window on every close attempt;
		/// e.Cancel is never set here, so closing goes ahead.
		/// </summary>
		private void LVScopeModuleForm_Closing(object sender, CancelEventArgs e)
		{
			Win32.SetActiveWindow(((LVApp)LVScope.GetApp()).GetWndParent().ToInt32());
			Win32.SetFocus(((LVApp)LVScope.GetApp()).GetWndParent().ToInt32());//Mettre form parent active empêche le bloquage des menus module
		}

		/// <summary>
		/// Ajoute un enregistrement dans l'ArrayList passer en paramètre samplePoint/AN pour les RecordData
		/// </summary>
		/// <param name="data">La liste d'enregistrement</param>
		/// <param name="text">Le texte pour la cellule header de l'enregistrement</param>
		/// <param name="obj">Un données en String, sera convertit en Single pour le champ samplePoint/AN</param>
		private void AddRecord(ref ArrayList data, string text, string obj)
		{			
			// Each record is tagged with the app's type name, as in GetTableSetting, so headers
			// and values share the same instrument key.
			string instrument = LVScope.GetApp().GetType().Name;
			LVRecordData lvData = new LVRecordData();
			float fvalue;

			try
			{
				// Parsed with the current culture. Convert.ToSingle returns 0 for a null string,
				// and text such as "5 mV" throws and falls back to 0 below, so a label that does
				// not parse is exported as 0.
				fvalue = Convert.ToSingle(obj);
			}
			catch
			{
				fvalue = 0f;
			}

			// The header key is translated here, so the record carries localized text instead of
			// the raw LKEY string.
			lvData = new LVRecordData(instrument, LVLanguage.GetText(text, Assembly.GetExecutingAssembly()), fvalue);
			data.Add(lvData);
		}
		
		#endregion

	}
}
