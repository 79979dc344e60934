/*
 * Hosts the logic analyser module window: a docking area holds the graphic panel as the document,
 * the settings panel docked on the left and a colour settings panel that starts hidden. Menu
 * clicks (ids set through idProvider) and toolstrip clicks (ids kept in each button's Tag) both
 * reach ProcessCommand, which switches on the same dotted id strings. Record and Stop write a
 * Command value into the module's shared settings, and captured points come back through
 * UpdateData, which puts the Record and Stop buttons back to their idle state. OnLoad runs
 * Initialize, which creates the panels and subscribes to setting changes. Printing draws a logo
 * and the graph, and in landscape uses the printedPanel flag to spread the output over two pages.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Resources;
using Win32 = RaltaLia.Win32;
using System.Runtime.InteropServices;

namespace RaltaLia.Instruments.LVLogicAnalyser
{
	public partial class LVLogicAnalyserModuleForm : RaltaLia.Windows.GuiComponents.LVModuleForm, Localization.ITranslatableContainer
	{
		private System.Windows.Forms.MenuItem logicAnalyserSettingsMenuItem;
		private System.Windows.Forms.MenuItem recordMenuItem;
		private System.Windows.Forms.MenuItem stopMenuItem;
		private System.Windows.Forms.MenuItem aboutLogicanalyserMenuItem;
		private System.Windows.Forms.MenuItem resetMenuItem;
		private RaltaLia.Windows.Forms.LVToolStrip lvToolStrip1;
		private System.Windows.Forms.ToolStripButton tsBtnPrint;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton tsBtnRecord;
		private System.Windows.Forms.ToolStripButton tsBtnStop;
		private System.Windows.Forms.ToolStripButton tsBtnReset;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton tsBtnResetCursors;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem menuItem4;
		private const uint PROCESS_ALL_ACCESS = 0x1F0FFF;

		protected RaltaLia.Windows.Forms.LVAboutForm aboutForm;
		protected LVLogicAnalyserGraphicPanel logicAnalyserGraphicPanel;
		protected LVLogicAnalyserSettingsPanel logicAnalyserSettingsPanel;
		/// <summary>
		/// Chooses the next landscape page: false prints the graph and sets it to true, true prints
		/// the data and sets it back to false, so a finished landscape job leaves it false for the
		/// next one.
		/// </summary>
		protected bool printedPanel;
		private System.Drawing.Printing.PrintDocument printDocument;
		private System.ComponentModel.IContainer components;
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
		private System.Windows.Forms.MenuItem helpMenuItem;
		private System.Windows.Forms.MenuItem contentsAndIndexMenuItem;
		private RaltaLia.Windows.Forms.LVLanguagePropertyProvider languageProvider;
		private WeifenLuo.WinFormsUI.Docking.DockPanel dockPanel;
		private System.Windows.Forms.ImageList tbBtnImageList;
		private LVLogicAnalyserColorSettingsPanel colorSettingsPanel;
		private RaltaLia.Windows.Forms.LVIdPropertyProvider idProvider;

		#region Affectation de l'affinité processus 
		/// <summary>
		/// Win32 kernel32 imports for process affinity masks and process handles, with handles and
		/// masks passed as int.
		/// </summary>
		[DllImport("kernel32.dll", SetLastError = true)]
		private static extern int GetProcessAffinityMask(int hProcess, ref int lpProcessAffinityMask, ref int systemAffinityMask);

		[DllImport("KERNEL32.DLL")]
		private static extern int SetProcessAffinityMask(int hProcess, int systemAffinityMask);

		[DllImport("KERNEL32.DLL")]
		private static extern int CloseHandle(int hProcess);

		[DllImport("KERNEL32.DLL")]
		public static extern int OpenProcess(uint dwDesiredAccess, int bInheritHandle, uint dwProcessId);

		#endregion


		/// <summary>
		/// Méthode réinitialisant les valeurs des paramètres acquis par le mode logic analyser (trigger, axes, etc..)
		/// </summary>
		public void ResetSettings()
		{
			// The module's shared settings collection, indexed here by casting each Setting enum
			// member to int.
			RaltaLia.LVCommonSettings settings = RaltaLia.Instruments.LVLogicAnalyser.LVLogicAnalyser.GetApp().Module.Settings;
			
			settings[(int)RaltaLia.Instruments.LVLogicAnalyser.LVLogicAnalyserSettings.Setting.CaptureMode].Value = RaltaLia.OnOffEnum.Off;
			settings[(int)RaltaLia.Instruments.LVLogicAnalyser.LVLogicAnalyserSettings.Setting.ClocksLength].Value = 10.0F;			
			settings[(int)RaltaLia.Instruments.LVLogicAnalyser.LVLogicAnalyserSettings.Setting.CursorsVertical].Value = RaltaLia.EnabledDisabledEnum.Enabled;
			settings[(int)RaltaLia.Instruments.LVLogicAnalyser.LVLogicAnalyserSettings.Setting.CursorsHorizontal].Value = RaltaLia.EnabledDisabledEnum.Enabled;			
			settings[(int)RaltaLia.Instruments.LVLogicAnalyser.LVLogicAnalyserSettings.Setting.TriggerChannel].Value = RaltaLia.Instruments.LVLogicAnalyser.LVLogicAnalyserSettings.TrigChannel.Clock;
			settings[(int)RaltaLia.Instruments.LVLogicAnalyser.LVLogicAnalyserSettings.Setting.TriggerSlope].Value = RaltaLia.Instruments.LVLogicAnalyser.LVLogicAnalyserSettings.TrigSlope.Falling;
			// A scale of 50/256 (0.1953125) goes with the range of 256 set on the next line.
			settings[(int)RaltaLia.Instruments.LVLogicAnalyser.LVLogicAnalyserSettings.Setting.VerticalScale].Value = (float)(50.0F/256.0F);
			settings[(int)RaltaLia.Instruments.LVLogicAnalyser.LVLogicAnalyserSettings.Setting.VerticalRange].Value = 256;
			settings[(int)RaltaLia.Instruments.LVLogicAnalyser.LVLogicAnalyserSettings.Setting.ClockGridDivide].Value = RaltaLia.Instruments.LVLogicAnalyser.LVLogicAnalyserSettings.ClockGrid.Off;
			settings[(int)RaltaLia.Instruments.LVLogicAnalyser.LVLogicAnalyserSettings.Setting.AllowCursorsMove].Value = RaltaLia.OnOffEnum.Off;
			
			// The defaults are written first, then the graph's curves are cleared and the settings
			// grid is redrawn.
			this.logicAnalyserGraphicPanel.ResetCurves();
			this.logicAnalyserSettingsPanel.RefreshGrid();
		}
		
		/// <summary>
		/// Returns settings panel reference
		/// </summary>
		public LVLogicAnalyserSettingsPanel LogicAnalyserSettingsPanel
		{
			get{ return logicAnalyserSettingsPanel; }
		}
		
		/// <summary>
		/// Returns graphical panel reference
		/// </summary>
		public LVLogicAnalyserGraphicPanel LogicAnalyserGraphicPanel
		{
			get{ return logicAnalyserGraphicPanel; }
		}

		#region ITranslatableContainer
		/// <summary>
		/// Only sets the language globally through LVLanguage and does not itself change any text
		/// on this form.
		/// </summary>
		public void Translate( string language )
		{
			Localization.LVLanguage.SetLanguage( language );
		}

		/// <summary>
		/// Release the fact that this window is a child of the debug window.
		/// </summary>
		public void releaseParent()
		{
			// Writing 0 to the window's parent/owner slot with SetWindowLong detaches this window
			// from its owner.
			Win32.SetWindowLong( this.Handle, Win32.GWW_HWNDPARENT,  ( IntPtr )0 );
		}
		#endregion

		#region Implementation of ITranslatableContainer

		public ResourceManager GetRessMgr()
		{
			// Looks up translations in the assembly that contains this form.
			return Localization.LVLanguage.GetTranslateResManager( System.Reflection.Assembly.GetExecutingAssembly() );
		}

		#endregion Implementation of ITranslatableContainer

		/// <summary>
		/// Updates the data displayed on the graphical panel
		/// </summary>
		/// <param name="points">Points captures du Logic Analyzer (dimension : 256*2^13)</param>
		/// <param name="probeConnected">Tableau de bool valant true si la sonde est conequel, false sinon</param>
		public void UpdateData(short[] points, bool[] probeConnected)
		{
			// After handing the captured points to the graph, Record is unchecked and Stop is
			// disabled, which marks the capture as finished.
			this.logicAnalyserGraphicPanel.UpdateData(points, probeConnected);
			tsBtnRecord.Checked = false;
			tsBtnStop.Enabled = false;
		}

		public override void OnTranslate( System.Object sender, System.EventArgs e )
		{
			// The base translation runs first, then the about dialog and the tooltips of four
			// toolstrip buttons are fetched by key from this assembly.
			base.OnTranslate( sender, e );

			TranslateAboutDialog();
			this.tsBtnPrint.ToolTipText = Localization.LVLanguage.GetText("LKEY_41",System.Reflection.Assembly.GetExecutingAssembly());
			this.tsBtnRecord.ToolTipText = Localization.LVLanguage.GetText("LKEY_42",System.Reflection.Assembly.GetExecutingAssembly());
			this.tsBtnStop.ToolTipText = Localization.LVLanguage.GetText("LKEY_43",System.Reflection.Assembly.GetExecutingAssembly());
			this.tsBtnReset.ToolTipText = Localization.LVLanguage.GetText("LKEY_44",System.Reflection.Assembly.GetExecutingAssembly());
		}

		//Met à jour le titre et le numero de version dans le form A propos de
		protected void TranslateAboutDialog()
		{
			// Does nothing when there is no about form yet or no running app to read the settings
			// from.
			if ( null == aboutForm || null == LVLogicAnalyser.GetApp() ) return;
		
			aboutForm.Title = Localization.LVLanguage.GetText ( "LKEY_46", System.Reflection.Assembly.GetExecutingAssembly() );
			aboutForm.SoftName = Localization.LVLanguage.GetText ( "LKEY_47", System.Reflection.Assembly.GetExecutingAssembly() );

			//Update app version
			RaltaLia.Instruments.LVLogicAnalyser.LVLogicAnalyserAppSettings appSettings = 
				(RaltaLia.Instruments.LVLogicAnalyser.LVLogicAnalyserAppSettings)((RaltaLia.LVApp)RaltaLia.Instruments.LVLogicAnalyser.LVLogicAnalyser.GetApp()).Settings;

			// The version is stored as a float and formatted with "0.0#": 3 gives "3.0" and 1.234
			// gives "1.23".
			aboutForm.Version = ( (float) appSettings[RaltaLia.Instruments.LVLogicAnalyser.LVLogicAnalyserAppSettings.Setting.Version].Value ).ToString( "0.0#" );
			
			//Update copyright years
			int fromYear = (int) appSettings[RaltaLia.Instruments.LVLogicAnalyser.LVLogicAnalyserAppSettings.Setting.FromYear].Value;
			int toYear = (int) appSettings[RaltaLia.Instruments.LVLogicAnalyser.LVLogicAnalyserAppSettings.Setting.ToYear].Value;

			// A negative start year means only the end year is shown: From -1 and To 7 give "7",
			// while From 3 and To 7 give "3, 7".
			if ( fromYear < 0 )
			{
				aboutForm.Year = toYear.ToString();
			}
			else
			{
				aboutForm.Year = fromYear.ToString() + ", " + toYear.ToString();
			}
		}

		/// <summary>
		/// Nettoyage des ressources utilisées.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are disposed only on an explicit dispose, but the colour panel
			// is disposed in both cases and then set to null, so a second Dispose call skips it.
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			if (colorSettingsPanel != null)
			{
				colorSettingsPanel.Dispose();
				colorSettingsPanel = null;
			}

			base.Dispose( disposing );
		}
		
		protected override void OnLoad(System.EventArgs e)
		{
			// The base OnLoad runs first, then Initialize builds the panels, then the about dialog
			// texts are filled in.
			base.OnLoad (e);
			this.Initialize();
			
			TranslateAboutDialog();
			
		}

		protected override void OnMenuItemClick(object sender, System.EventArgs e)
		{
			// The event args carry the id that idProvider gave the clicked item. These are the
			// same strings that the toolstrip buttons keep in their Tag.
			string id = ((RaltaLia.Windows.Forms.LVModuleMenuEventArgs)e).Id;
			this.ProcessCommand(id);
		}

		protected override void OnMenuPopUp(object sender, System.EventArgs e)
		{
			RaltaLia.Windows.Forms.LVModuleMenuEventArgs menuArgs = (RaltaLia.Windows.Forms.LVModuleMenuEventArgs)e;

			// When the View menu opens, each check mark is set to match whether its panel is
			// visible. ShowLogicAnalyserSettingsPanel and ShowColorSettingsPanel then read these
			// marks to decide whether to show or hide the panel.
			if (menuArgs.Id == "View")
			{
				for (int i = 0; i < menuArgs.Item.MenuItems.Count; i++)
				{
					string itemId = idProvider.GetId(menuArgs.Item.MenuItems[i]);
					if (itemId == "View.LogicAnalyserSettings")
						logicAnalyserSettingsMenuItem.Checked = !logicAnalyserSettingsPanel.IsHidden;
					else if (itemId == "View.ColorSettings")
						colorSettingsMenuItem.Checked = !colorSettingsPanel.IsHidden;
				}
			}
		}

		/// <summary>
		/// Manage the panel initializations and events 
		/// </summary>
		protected override void Initialize()
		{
			// OnSettingsChanged is attached to Command and CursorsVertical, but its switch acts
			// only on CursorsVertical.
			LVLogicAnalyserSettings settings = ((LVLogicAnalyserSettings)LVLogicAnalyser.GetApp().Module.Settings);
			settings[LVLogicAnalyserSettings.Setting.Command].SettingChanged +=new EventHandler(OnSettingsChanged);
			settings[LVLogicAnalyserSettings.Setting.CursorsVertical].SettingChanged +=new EventHandler(OnSettingsChanged);

			logicAnalyserSettingsPanel = new LVLogicAnalyserSettingsPanel();
			languageProvider.SetTranslationID(logicAnalyserSettingsPanel,"LKEY_45");
			logicAnalyserSettingsPanel.Text = Localization.LVLanguage.GetText("LKEY_45", System.Reflection.Assembly.GetExecutingAssembly()) ; 
			

			// The colour panel is first shown floating inside dockPanel and then hidden, so it is
			// registered with the dock panel while starting invisible. Later, Show(dockPanel) can
			// bring it back.
			colorSettingsPanel = new LVLogicAnalyserColorSettingsPanel();
			languageProvider.SetTranslationID(colorSettingsPanel,"LKEY_40");
			colorSettingsPanel.DockAreas = WeifenLuo.WinFormsUI.Docking.DockAreas.Float | 
				WeifenLuo.WinFormsUI.Docking.DockAreas.DockLeft | 
				WeifenLuo.WinFormsUI.Docking.DockAreas.DockRight | 
				WeifenLuo.WinFormsUI.Docking.DockAreas.DockTop | 
				WeifenLuo.WinFormsUI.Docking.DockAreas.DockBottom;
			colorSettingsPanel.Show(dockPanel, WeifenLuo.WinFormsUI.Docking.DockState.Float);
			colorSettingsPanel.Hide();			
			
			
			logicAnalyserSettingsPanel.DockAreas = WeifenLuo.WinFormsUI.Docking.DockAreas.Float | 
				WeifenLuo.WinFormsUI.Docking.DockAreas.DockLeft | 
				WeifenLuo.WinFormsUI.Docking.DockAreas.DockRight | 
				WeifenLuo.WinFormsUI.Docking.DockAreas.DockTop | 
				WeifenLuo.WinFormsUI.Docking.DockAreas.DockBottom;
			// Shown docked on the left, which matches the View menu item that the designer starts
			// as checked.
			logicAnalyserSettingsPanel.Show(dockPanel, WeifenLuo.WinFormsUI.Docking.DockState.DockLeft);

			// The graph may only occupy the central document area of the dock panel.
			logicAnalyserGraphicPanel.DockAreas = WeifenLuo.WinFormsUI.Docking.DockAreas.Document;
			logicAnalyserGraphicPanel.Show(dockPanel, WeifenLuo.WinFormsUI.Docking.DockState.Document);

			// Passes the UI culture name of the current thread, for example "fr-FR".
			SetLanguage(System.Threading.Thread.CurrentThread.CurrentUICulture.Name);		
					
		}
		#region Code généré par le Concepteur Windows Form

		/// <summary>
		/// The ids given through idProvider and the toolstrip Tag strings here must match the case
		/// labels in ProcessCommand. An id with no matching case only writes a trace line.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(LVLogicAnalyserModuleForm));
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
			this.idProvider = new RaltaLia.Windows.Forms.LVIdPropertyProvider(this.components);
			this.fileMenuItem = new System.Windows.Forms.MenuItem();
			this.printMenuItem = new System.Windows.Forms.MenuItem();
			this.printPreviewMenuItem = new System.Windows.Forms.MenuItem();
			this.printSetupMenuItem = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.closeMenuItem = new System.Windows.Forms.MenuItem();
			this.viewMenuItem = new System.Windows.Forms.MenuItem();
			this.logicAnalyserSettingsMenuItem = new System.Windows.Forms.MenuItem();
			this.colorSettingsMenuItem = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.recordMenuItem = new System.Windows.Forms.MenuItem();
			this.stopMenuItem = new System.Windows.Forms.MenuItem();
			this.resetMenuItem = new System.Windows.Forms.MenuItem();
			this.helpMenuItem = new System.Windows.Forms.MenuItem();
			this.contentsAndIndexMenuItem = new System.Windows.Forms.MenuItem();
			this.aboutLogicanalyserMenuItem = new System.Windows.Forms.MenuItem();
			this.mainMenu = new RaltaLia.Windows.Forms.LVModuleMenu();
			this.tbBtnImageList = new System.Windows.Forms.ImageList(this.components);
			this.languageProvider = new RaltaLia.Windows.Forms.LVLanguagePropertyProvider(this.components);
			this.dockPanel = new WeifenLuo.WinFormsUI.Docking.DockPanel();
			this.lvToolStrip1 = new RaltaLia.Windows.Forms.LVToolStrip();
			this.tsBtnPrint = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tsBtnRecord = new System.Windows.Forms.ToolStripButton();
			this.tsBtnStop = new System.Windows.Forms.ToolStripButton();
			this.tsBtnReset = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.tsBtnResetCursors = new System.Windows.Forms.ToolStripButton();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.lvToolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// mHelpProvider
			// 
			this.mHelpProvider.HelpNamespace = RaltaLia.Windows.Forms.LVForm.GetProgramFilesX86Dir() + "\\Zallevia Didactic\\Helps\\LVCTLogicAn0.chm";
			// 
			// fileMenuItem
			// 
			this.idProvider.SetId(this.fileMenuItem, "File");
			this.fileMenuItem.Index = 0;
			this.fileMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.printMenuItem,
																						 this.printPreviewMenuItem,
																						 this.printSetupMenuItem,
																						 this.menuItem1,
																						 this.closeMenuItem});
			this.fileMenuItem.Text = "&File";
			this.languageProvider.SetTranslationID(this.fileMenuItem, "LKEY_48");
			// 
			// printMenuItem
			// 
			this.idProvider.SetId(this.printMenuItem, "File.Print");
			this.printMenuItem.Index = 0;
			this.printMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlP;
			this.printMenuItem.Text = "&Print...";
			this.languageProvider.SetTranslationID(this.printMenuItem, "LKEY_49");
			// 
			// printPreviewMenuItem
			// 
			this.idProvider.SetId(this.printPreviewMenuItem, "File.PrintPreview");
			this.printPreviewMenuItem.Index = 1;
			this.printPreviewMenuItem.Text = "Print Pre&view...";
			this.languageProvider.SetTranslationID(this.printPreviewMenuItem, "LKEY_50");
			// 
			// printSetupMenuItem
			// 
			this.idProvider.SetId(this.printSetupMenuItem, "File.PrintSetup");
			this.printSetupMenuItem.Index = 2;
			this.printSetupMenuItem.Text = "Print &Setup...";
			this.languageProvider.SetTranslationID(this.printSetupMenuItem, "LKEY_51");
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
			this.languageProvider.SetTranslationID(this.closeMenuItem, "LKEY_52");
			// 
			// viewMenuItem
			// 
			this.idProvider.SetId(this.viewMenuItem, "View");
			this.viewMenuItem.Index = 1;
			this.viewMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						  this.logicAnalyserSettingsMenuItem,
																						  this.colorSettingsMenuItem,
																						  this.menuItem3,
																						  this.recordMenuItem,
																						  this.stopMenuItem,
																						  this.resetMenuItem});
			this.viewMenuItem.Text = "&View";
			this.languageProvider.SetTranslationID(this.viewMenuItem, "LKEY_53");
			// 
			// logicAnalyserSettingsMenuItem
			// 
			this.logicAnalyserSettingsMenuItem.Checked = true;
			this.idProvider.SetId(this.logicAnalyserSettingsMenuItem, "View.LogicAnalyserSettings");
			this.logicAnalyserSettingsMenuItem.Index = 0;
			this.logicAnalyserSettingsMenuItem.Text = "&Logic Analyzer Settings";
			this.languageProvider.SetTranslationID(this.logicAnalyserSettingsMenuItem, "LKEY_55");
			// 
			// colorSettingsMenuItem
			// 
			this.idProvider.SetId(this.colorSettingsMenuItem, "View.ColorSettings");
			this.colorSettingsMenuItem.Index = 1;
			this.colorSettingsMenuItem.Text = "&Color Settings";
			this.languageProvider.SetTranslationID(this.colorSettingsMenuItem, "LKEY_56");
			// 
			// menuItem3
			// 
			this.menuItem3.Index = 2;
			this.menuItem3.Text = "-";
			// 
			// recordMenuItem
			// 
			this.idProvider.SetId(this.recordMenuItem, "View.Record");
			this.recordMenuItem.Index = 3;
			this.recordMenuItem.Shortcut = System.Windows.Forms.Shortcut.F5;
			this.recordMenuItem.Text = "&Record";
			this.languageProvider.SetTranslationID(this.recordMenuItem, "LKEY_57");
			// 
			// stopMenuItem
			// 
			this.idProvider.SetId(this.stopMenuItem, "View.Stop");
			this.stopMenuItem.Index = 4;
			this.stopMenuItem.Shortcut = System.Windows.Forms.Shortcut.F6;
			this.stopMenuItem.Text = "&Stop";
			this.languageProvider.SetTranslationID(this.stopMenuItem, "LKEY_58");
			// 
			// resetMenuItem
			// 
			this.idProvider.SetId(this.resetMenuItem, "View.Reset");
			this.resetMenuItem.Index = 5;
			this.resetMenuItem.Text = "Re&set";
			this.languageProvider.SetTranslationID(this.resetMenuItem, "LKEY_59");
			// 
			// helpMenuItem
			// 
			this.idProvider.SetId(this.helpMenuItem, "Help");
			this.helpMenuItem.Index = 2;
			this.helpMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						  this.contentsAndIndexMenuItem});
			this.helpMenuItem.Text = "&Help";
			this.languageProvider.SetTranslationID(this.helpMenuItem, "LKEY_60");
			// 
			// contentsAndIndexMenuItem
			// 
			this.idProvider.SetId(this.contentsAndIndexMenuItem, "Help.Contents");
			this.contentsAndIndexMenuItem.Index = 0;
			this.contentsAndIndexMenuItem.Text = "&Contents and Index...";
			this.languageProvider.SetTranslationID(this.contentsAndIndexMenuItem, "LKEY_61");
			// 
			// aboutLogicanalyserMenuItem
			// 
			this.aboutLogicanalyserMenuItem.Checked = true;
			this.idProvider.SetId(this.aboutLogicanalyserMenuItem, "Help.AboutLogicAnalyser");
			this.aboutLogicanalyserMenuItem.Index = 1;
			this.aboutLogicanalyserMenuItem.Text = "&About Logic Analyser...";
			// 
			// mainMenu
			// 
			this.mainMenu.IdProvider = idProvider;
			this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.fileMenuItem,
																					  this.viewMenuItem,
																					  this.helpMenuItem});
			this.mainMenu.ItemPopup += new System.EventHandler( OnMenuPopUp );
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
			// 
			// dockPanel
			// 
			this.dockPanel.ActiveAutoHideContent = null;
			this.dockPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dockPanel.DockBackColor = System.Drawing.SystemColors.Control;
			this.dockPanel.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
			this.dockPanel.Location = new System.Drawing.Point(0, 25);
			this.dockPanel.Name = "dockPanel";
			this.dockPanel.Size = new System.Drawing.Size(892, 544);
			autoHideStripSkin1.DockStripGradient.EndColor = System.Drawing.SystemColors.ControlLight;
			autoHideStripSkin1.DockStripGradient.StartColor = System.Drawing.SystemColors.ControlLight;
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
			this.dockPanel.TabIndex = 4;
			// 
			// lvToolStrip1
			// 
			this.lvToolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.lvToolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.lvToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
																						  this.tsBtnPrint,
																						  this.toolStripSeparator1,
																						  this.tsBtnRecord,
																						  this.tsBtnStop,
																						  this.tsBtnReset,
																						  this.toolStripSeparator2,
																						  this.tsBtnResetCursors});
			this.lvToolStrip1.Location = new System.Drawing.Point(0, 0);
			this.lvToolStrip1.Name = "lvToolStrip1";
			this.lvToolStrip1.Size = new System.Drawing.Size(892, 25);
			this.lvToolStrip1.TabIndex = 5;
			this.lvToolStrip1.Text = "lvToolStrip1";
			// 
			// tsBtnPrint
			// 
			this.tsBtnPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsBtnPrint.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnPrint.Image")));
			this.tsBtnPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.tsBtnPrint.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tsBtnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsBtnPrint.Name = "tsBtnPrint";
			this.tsBtnPrint.Size = new System.Drawing.Size(23, 22);
			this.tsBtnPrint.Tag = "File.Print";
			this.tsBtnPrint.Text = "Print";
			this.tsBtnPrint.Click += new EventHandler(OnToolstripButtonClicked);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// tsBtnRecord
			// 
			this.tsBtnRecord.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsBtnRecord.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnRecord.Image")));
			this.tsBtnRecord.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tsBtnRecord.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsBtnRecord.Name = "tsBtnRecord";
			this.tsBtnRecord.Size = new System.Drawing.Size(23, 22);
			this.tsBtnRecord.Tag = "View.Record";
			this.tsBtnRecord.Text = "Record";
			this.tsBtnRecord.Click += new EventHandler(OnToolstripButtonClicked);
			// 
			// tsBtnStop
			// 
			this.tsBtnStop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsBtnStop.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnStop.Image")));
			this.tsBtnStop.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tsBtnStop.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsBtnStop.Name = "tsBtnStop";
			this.tsBtnStop.Size = new System.Drawing.Size(23, 22);
			this.tsBtnStop.Tag = "View.Stop";
			this.tsBtnStop.Text = "Stop";
			this.tsBtnStop.Click += new EventHandler(OnToolstripButtonClicked);
			// 
			// tsBtnReset
			// 
			this.tsBtnReset.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsBtnReset.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnReset.Image")));
			this.tsBtnReset.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tsBtnReset.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsBtnReset.Name = "tsBtnReset";
			this.tsBtnReset.Size = new System.Drawing.Size(23, 22);
			this.tsBtnReset.Tag = "View.Reset";
			this.tsBtnReset.Text = "Reset";
			this.tsBtnReset.Click += new EventHandler(OnToolstripButtonClicked);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// tsBtnResetCursors
			// 
			this.tsBtnResetCursors.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsBtnResetCursors.Enabled = false;
			this.tsBtnResetCursors.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnResetCursors.Image")));
			this.tsBtnResetCursors.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tsBtnResetCursors.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsBtnResetCursors.Name = "tsBtnResetCursors";
			this.tsBtnResetCursors.Size = new System.Drawing.Size(23, 22);
			this.tsBtnResetCursors.Tag = "View.ResetCursors";
			this.tsBtnResetCursors.Text = "Reset Cursors";
			this.tsBtnResetCursors.Click += new EventHandler(OnToolstripButtonClicked);
			// 
			// menuItem2
			// 
			this.menuItem2.Index = -1;
			this.menuItem2.Text = "-";
			// 
			// menuItem4
			// 
			this.menuItem4.Index = -1;
			this.menuItem4.Text = "-";
			// 
			// LVLogicAnalyserModuleForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(892, 569);
			this.Controls.Add(this.dockPanel);
			this.Controls.Add(this.lvToolStrip1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
			this.HelpFileName = "LVCTLogicAn0.chm";
			this.mHelpProvider.SetHelpKeyword(this, "Html/Display.htm");
			this.HelpKeyword = "Html/Display.htm";
			this.HelpNamespace = RaltaLia.Windows.Forms.LVForm.GetProgramFilesX86Dir() + "\\Zallevia Didactic\\Helps\\LVCTLogicAn0.chm";
			this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.HelpNavigator = System.Windows.Forms.HelpNavigator.Topic;
			this.Icon = ( (System.Drawing.Icon)(resources.GetObject( "$this.Icon" )) );
			this.IsMdiContainer = true;
			this.Menu = this.mainMenu;
			this.Name = "LVLogicAnalyserModuleForm";
			this.mHelpProvider.SetShowHelp(this, true);
			this.ShowInTaskbar = false;
			this.Text = "Logic Analyzer";
			this.languageProvider.SetTranslationID(this, "LKEY_45");
			this.Closing += new System.ComponentModel.CancelEventHandler(this.OnClosing);
			this.lvToolStrip1.ResumeLayout(false);
			this.lvToolStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Toggles the panel based on the check mark that OnMenuPopUp set. A checked mark means the
		/// panel is visible, so it is hidden. Otherwise the panel is shown, or a new one is created
		/// if the field is null.
		/// </summary>
		private void ShowLogicAnalyserSettingsPanel()
		{
			if (!logicAnalyserSettingsMenuItem.Checked)
			{
				if ( logicAnalyserSettingsPanel == null )
				{
					logicAnalyserSettingsPanel = new LVLogicAnalyserSettingsPanel();
				}
				else
					logicAnalyserSettingsPanel.Show();
			}
			else
			{
				LogicAnalyserSettingsPanel.Hide();
			}
		}

		/// <summary>
		/// Same toggle as the settings panel, except that an existing panel is reopened inside
		/// dockPanel.
		/// </summary>
		private void ShowColorSettingsPanel()
		{
			if (!colorSettingsMenuItem.Checked)
			{
				if ( colorSettingsPanel == null )
				{
					colorSettingsPanel = new LVLogicAnalyserColorSettingsPanel();
				}
				else
					colorSettingsPanel.Show(dockPanel);
			}
			else
			{
				colorSettingsPanel.Hide();
			}
		}

		/// <summary>
		/// The settings are fetched once at the start for use by the Record and Stop cases.
		/// </summary>
		private void ProcessCommand(string id)
		{
			LVLogicAnalyserSettings settings = (LVLogicAnalyserSettings)Instruments.LVLogicAnalyser.LVLogicAnalyser.GetApp().Module.Settings;

			switch(id)
			{
				case "File.Close":
					this.Close();
					break;

				case "File.Print":
					try
					{
						// DoEvents lets pending window messages, such as repainting after the menu
						// closes, run before printing. Any exception from printing is caught and
						// ignored.
						Application.DoEvents();
						this.printDocument.Print();
					}
					catch{}
					break;

				case "File.PrintSetup":
					Application.DoEvents();
					PageSetupDialog pageSetupDialog = new PageSetupDialog();
					// Sets the minimum margins to zero and turns off margin editing. The dialog
					// changes printDocument's page settings directly.
					pageSetupDialog.MinMargins = new Margins(0, 0, 0, 0);
					pageSetupDialog.AllowMargins = false;
					pageSetupDialog.Document = this.printDocument;
					pageSetupDialog.ShowDialog();
					break;

				case "File.PrintPreview":
					try
					{
						Application.DoEvents();

						PrintPreviewDialog printPrev = new PrintPreviewDialog();			
						printPrev.Document = printDocument;
						// Shows two pages side by side, which fits the two-page landscape output
						// of OnPrintPage.
						printPrev.PrintPreviewControl.Columns = 2;
						printPrev.PrintPreviewControl.Rows = 1;
						printPrev.FormBorderStyle = FormBorderStyle.Fixed3D;
						
						// The preview copies the form's layout: it is maximized if the form is,
						// and otherwise it opens at 20,20 with the form's width and height.
						if (WindowState == FormWindowState.Maximized)
							printPrev.WindowState = FormWindowState.Maximized;
						else
							printPrev.SetBounds(20, 20, this.Width, this.Height);
						
						printPrev.ShowDialog();
					}
					catch{}
					break;

				case "View.LogicAnalyserSettings" :
					this.ShowLogicAnalyserSettingsPanel();
					break;

				case "View.ColorSettings" :
					this.ShowColorSettingsPanel();
					break;

				case "View.Record":
					// Stop is enabled and Command is set to Record in the shared settings, then
					// the curves and the clock grid are regenerated.
					this.tsBtnStop.Enabled = true;
					settings[LVLogicAnalyserSettings.Setting.Command].Value = LVLogicAnalyserSettings.Command.Record;
					this.logicAnalyserGraphicPanel.GenerateCurves();
					this.logicAnalyserGraphicPanel.GenerateClockGrid();
					break;

				case "View.Stop":
					// Stop sets Command and unchecks Record. The Stop button stays enabled until
					// UpdateData turns it off.
					settings[LVLogicAnalyserSettings.Setting.Command].Value = LVLogicAnalyserSettings.Command.Stop;
					this.tsBtnRecord.Checked = false;					
					break;

				case "View.Reset":
					this.logicAnalyserGraphicPanel.ResetCurves();
					break;

				case "View.ResetCursors":
					this.logicAnalyserGraphicPanel.ResetCursors();
					break;

				case "Help.Contents":{
					Help.ShowHelp(this, mHelpProvider.HelpNamespace);
				} 
					break;

				default:
					Trace.WriteLine("OnMenuItemClick - Id de menu invalide : " + id);
					break;
			}
		}

		private void OnToolBarButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Same dispatch as OnToolstripButtonClicked, but for a ToolBar button whose Tag holds
			// the id.
			string id = (string)e.Button.Tag;
			this.ProcessCommand(id);
		}

		private void OnPrintPage( Object sender, PrintPageEventArgs e )
		{
			System.Drawing.SolidBrush oBrush = new System.Drawing.SolidBrush( System.Drawing.Color.Black );
	
			RectangleF rectPrintArea;

			// If the visible clip is larger than the page, the margin bounds are used. Otherwise
			// the clip size minus the left and top margins is used: a 827x1169 clip with 100 left
			// and 100 top margins gives 727x1069.
			if(e.Graphics.VisibleClipBounds.Width > e.PageBounds.Width ||  e.Graphics.VisibleClipBounds.Height > e.PageBounds.Height)
				rectPrintArea = new RectangleF( e.MarginBounds.Left, e.MarginBounds.Top, e.MarginBounds.Width, e.MarginBounds.Height );										
			else
				rectPrintArea = new RectangleF( e.MarginBounds.Left, e.MarginBounds.Top, e.Graphics.VisibleClipBounds.Width- e.MarginBounds.Left, e.Graphics.VisibleClipBounds.Height - e.MarginBounds.Top );
			
			// Détermination des dimensions du logo
			Image logoImage = RaltaLia.Windows.GuiComponents.Properties.Resources.zalleviaLogo;
			// The aspect ratio keeps the logo 150 units wide: a 300x100 logo has ratio 3 and is
			// drawn 150x50. Its x position still uses the logo's own width.
			float logoAspectRatio = (float)logoImage.Width / logoImage.Height;
			
			// Affichage du logo
			e.Graphics.DrawImage(logoImage, rectPrintArea.Width - (logoImage.Width + 20), 25, 150, ( 150 / logoAspectRatio ) );
			
			// Marge pour l'impression
			const int space = 15;
			
			// CAS : PAYSAGE
			if(rectPrintArea.Width > rectPrintArea.Height)
			{
				// Landscape is printed over two calls. The first prints the graph, sets
				// HasMorePages and the flag to true. The second prints the data and sets both back
				// to false.
				if(printedPanel)
				{
					// Impression des données
					logicAnalyserGraphicPanel.PrintData(e.Graphics, new Point(100, 25+logoImage.Height+25));
					e.HasMorePages = false;
					printedPanel = false;
				}
				// Impression du graphique
				else
				{
					// Calcul de la hauteur + largeur disponible sur la feuille
					int actualHeight = ((int)rectPrintArea.Height)-(25+logoImage.Height+25+2*space);
					// The graph height is what remains below the logo band and the margins, and
					// its width is 4/3 of that height. A height of 700 with a 100-tall logo gives
					// 700 - 180 = 520, and integer math gives 2080/3 = 693, so the graph is
					// 693x520.
					logicAnalyserGraphicPanel.PrintLogicAnalyserGraphicPanel(e, new Point(space, 25+logoImage.Height+25),
						new Size((int)(actualHeight*4/3),actualHeight));
					e.HasMorePages = true;
					printedPanel = true;
				}
			}
				
			// CAS : PORTRAIT
			else
			{
				// Portrait fits everything on one page: the graph is the width minus 30 and 3/4 of
				// that tall. A width of 727 gives 697 x 522.75, truncated to 522, and the data is
				// printed 25 units below the graph.
				logicAnalyserGraphicPanel.PrintLogicAnalyserGraphicPanel(e, new Point(space, 25+logoImage.Height+25),
					new Size((int)(rectPrintArea.Width-2*space), (int)((rectPrintArea.Width-2*space)*3/4)));
				logicAnalyserGraphicPanel.PrintData(e.Graphics, new Point(100, 25+logoImage.Height+25+(int)((rectPrintArea.Width-2*space)*3/4)+25));
				e.HasMorePages = false;
			}
		}

		private void OnSettingsChanged( object sender, EventArgs e )
		{
			// The sender is the setting that changed, and its Id selects the case.
			RaltaLia.LVSetting setting = (RaltaLia.LVSetting)sender;
			
			switch(setting.Id)
			{
				case (int)LVLogicAnalyserSettings.Setting.CursorsVertical :
					// Reset Cursors is enabled only while vertical cursors are Enabled. The stored
					// value and the enum are compared as ints.
					tsBtnResetCursors.Enabled = ((int)setting.Value == (int)RaltaLia.EnabledDisabledEnum.Enabled);
					break;
			}
		}

		private void OnActivated(object sender, EventArgs e)
		{
		}
		
		private void OnDeactivate(object sender, EventArgs e)
		{
			
		}
		
		/// <summary>
		/// When the form closes, activation and focus are given back to the app's parent window,
		/// whose handle is converted through ToInt32 to long.
		/// </summary>
		private void OnClosing(object sender, CancelEventArgs e)
		{
			// Remet le focus sur l'application parent du module
			// SetActiveWindow et SetFocus font remonter la TaskBar
			Win32.SetActiveWindow((long)(
				(RaltaLia.LVApp)RaltaLia.Instruments.LVLogicAnalyser.LVLogicAnalyser.GetApp()).GetWndParent().ToInt32());
			
			Win32.SetFocus((long)(
				(RaltaLia.LVApp)RaltaLia.Instruments.LVLogicAnalyser.LVLogicAnalyser.GetApp()).GetWndParent().ToInt32());
		}

		private void OnToolstripButtonClicked(object sender, EventArgs e)
		{
			// Each button's Tag holds its command id, for example "View.Record", as set in
			// InitializeComponent.
			string id = (string)((ToolStripButton)sender).Tag;
			this.ProcessCommand(id);
		}
	}
}
