/*
 * Builds the main window of the eye module and connects its menus to its panels. The constructor
 * creates a settings panel, a faults dialog and three drawing documents, and registers each one
 * under a translation key. OnLoad docks the documents and panels into mDockPanel. OnMenuItemClick
 * shows or hides these views by menu id, and OnMenuPopUp keeps the check marks in line with what
 * is actually visible. ResetSystem writes default values into the current module's settings, then
 * refreshes the settings grid.
 */
using System;
using System.Windows.Forms;

using RaltaLia.CyriNia;

using RaltaLia;
using RaltaLia.Util;
using RaltaLia.X;
using RaltaLia.Acq;
using RaltaLia.Acq.Rtm;
using RaltaLia.Localization;
using RaltaLia.Windows.Forms;
using RaltaLia.Windows.GuiComponents;


namespace RaltaLia.CyriNia.BriviLin
{
	/// <summary>
	/// Implement the Eye module GUI view.
	/// </summary>
	public class EyeModuleForm : CyriNiaModuleFrm, ITranslatableContainer, ITranslatableHeritedContainer
	{
		/// <summary>
		/// Modal dialog opened from the Tools.Faults case, directly or through the password dialog.
		/// </summary>
		protected EyeFaultsForm faultsForm;
		protected EyeSettingsPanel settingsPanel;

		/// <summary>
		/// The three drawing documents use HideOnClose, so closing one only hides it and the View
		/// menu can bring it back.
		/// </summary>
		protected EyeSystemDiagramDocument systemDiagramDoc;
		protected EyeDiagramDocument diagramDoc;
		protected EyeRtmConnectionsDocument rtmConnectionsDoc;

		/// <summary>
		/// Submenu entries added under DiagramsMenuItem in InitializeComponent; their check marks
		/// are set in OnMenuPopUp.
		/// </summary>
		private MenuItem systemDiagramDiagMenuItem;
		private MenuItem diagramDiagMenuItem;
		private MenuItem rtmConnectionsDiagMenuItem;

		/// <summary>
		/// InitializeComponent must run first because it creates the three diagram menu items that
		/// the rest of the form relies on.
		/// </summary>
		public EyeModuleForm()
		{
			InitializeComponent();

			// Registers this form with its language provider in the shared table, alongside the
			// SetTranslationID calls below.
			RaltaLia.Localization.LVLanguage.LanguagePropertyProviderHashtable.Add(this, mLanguageProvider);

			// ToolBar 
			LoadProbeToolBar(LVInstruments.OSCILLOSCOPE);

			// Settings
			settingsPanel = new EyeSettingsPanel();
			// Text is set from its key now, and the same key is registered so that a later
			// SetLanguage call can translate it again.
			settingsPanel.Text = RaltaLia.Localization.LVLanguage.GetText("LKEY2_12", System.Reflection.Assembly.GetExecutingAssembly());
			mLanguageProvider.SetTranslationID(settingsPanel, "LKEY2_12");

			// Faults
			faultsForm = new EyeFaultsForm();
			faultsForm.HelpNamespace = LVForm.GetProgramFilesX86Dir() + "\\Zallevia Didactic\\Helps\\CYRINIA0.chm";
			faultsForm.HelpNavigator = HelpNavigator.Topic;
			faultsForm.HelpKeyword = @"Html\Probes bar.htm";
			faultsForm.HelpFileName = "CYRINIA0.chm";
			faultsForm.Text = RaltaLia.Localization.LVLanguage.GetText("LKEY2_41", System.Reflection.Assembly.GetExecutingAssembly());
			mLanguageProvider.SetTranslationID(faultsForm, "LKEY2_41");

			// Doc System Diagram
			systemDiagramDoc = new EyeSystemDiagramDocument();
			// Each document starts out filling the whole client area before it is docked.
			systemDiagramDoc.Location = this.ClientRectangle.Location;
			systemDiagramDoc.Size = this.ClientSize;
			systemDiagramDoc.HideOnClose = true;
			systemDiagramDoc.Text = RaltaLia.Localization.LVLanguage.GetText("LKEY2_13", System.Reflection.Assembly.GetExecutingAssembly());
			mLanguageProvider.SetTranslationID(systemDiagramDoc, "LKEY2_13");

			this.AddDrawingDocument(systemDiagramDoc);
			systemDiagramDoc.PanMode();

			// Doc Eye Diagram
			diagramDoc = new EyeDiagramDocument();
			diagramDoc.Location = this.ClientRectangle.Location;
			diagramDoc.Size = this.ClientSize;
			diagramDoc.HideOnClose = true;
			diagramDoc.Text = RaltaLia.Localization.LVLanguage.GetText("LKEY2_14", System.Reflection.Assembly.GetExecutingAssembly());
			mLanguageProvider.SetTranslationID(diagramDoc, "LKEY2_14");

			this.AddDrawingDocument(diagramDoc);
			diagramDoc.PanMode();

			// Doc Rtm Connections Diagram
			rtmConnectionsDoc = new EyeRtmConnectionsDocument();
			rtmConnectionsDoc.Location = this.ClientRectangle.Location;
			rtmConnectionsDoc.Size = this.ClientSize;
			rtmConnectionsDoc.HideOnClose = true;
			rtmConnectionsDoc.Text = RaltaLia.Localization.LVLanguage.GetText("LKEY2_15", System.Reflection.Assembly.GetExecutingAssembly());
			mLanguageProvider.SetTranslationID(rtmConnectionsDoc, "LKEY2_15");

			this.AddDrawingDocument(rtmConnectionsDoc);
			rtmConnectionsDoc.PanMode();

			mMainMenu.EnableItemEvents();

			// Runs after every SetTranslationID call above, so that all registered components
			// receive the current UI culture's texts.
			Initialize();
			SetLanguage(System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
		}

		/// <summary>
		/// Restores the same defaults that EyeSettings sets in its constructor: jitter 0, filter at
		/// 10000 and On, noise cutoff 10000, gain 3, connections hidden.
		/// </summary>
		public override void ResetSystem()
		{
			base.ResetSystem();

			// Settings are read from the application's current module, not held by this form.
			LVCommonSettings set = MelvoTo.GetApp().CurrentModule.Settings;

			/* EYE */
			set[(int)EyeSettings.Setting.BsgJitterAmp].Value = 0f;
			set[(int)EyeSettings.Setting.FilterFreq].Value = 10000;
			set[(int)EyeSettings.Setting.FilterEnabled].Value = OnOffEnum.On;

			set[(int)EyeSettings.Setting.NoiseFc].Value = 10000;
			set[(int)EyeSettings.Setting.NoiseGain].Value = 3;

			set[(int)EyeSettings.Setting.ShownConnections].Value = ShownConnections.Hide; // RTMConnections diagram

			// The grid does not show the new values until it is refreshed.
			settingsPanel.RefreshGrid();
		}

		public void ShowEyeDoc()
		{
			diagramDoc.Show();
		}

		public void ShowRtmConnectionsDoc()
		{
			rtmConnectionsDoc.Show();
		}

		/// <summary>
		/// Returns the translations stored in the assembly that contains this form.
		/// </summary>
		public System.Resources.ResourceManager GetRessMgr()
		{
			return RaltaLia.Localization.LVLanguage.GetTranslateResManager(System.Reflection.Assembly.GetExecutingAssembly());
		}

		/// <summary>
		/// Translation keys defined by the base module form live in the CyriNiaModuleFrm assembly,
		/// not in this one.
		/// </summary>
		public System.Resources.ResourceManager GetHeritedRessMgr()
		{
			// need to call the base class of EyeModuleForm to retreive the Ressource Manager  
			return RaltaLia.Localization.LVLanguage.GetTranslateResManager(typeof(CyriNiaModuleFrm).Assembly);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}

		/// <summary>
		/// Dispatches on the string id set with mIdProvider.SetId; ids it does not handle go to the
		/// base class. Any exception is shown in a message box instead of being passed on.
		/// </summary>
		protected override void OnMenuItemClick(object sender, EventArgs e)
		{
			string s = ((LVModuleMenuEventArgs)e).Id;

			try
			{
			switch (s)
			{

					/* FILE */
					case "File.New":
						ResetSystem();
						break;
					case "File.Exit":
						this.Close();
						break;

					/* VIEW */
					case "View.Settings":
						// Switches the view's visibility and sets the clicked item's check mark to
						// match the new state.
						if (settingsPanel.IsHidden == false)
						{
							settingsPanel.Hide();
							((LVModuleMenuEventArgs)e).Item.Checked = false;
						}
						else
						{
							settingsPanel.Show();
							((LVModuleMenuEventArgs)e).Item.Checked = true;
						}
						break;

					/* VIEW -> DIAGRAM */
					case "View.Diagrams.SystemDiagram":
						if (systemDiagramDoc.IsHidden == false)
						{
							systemDiagramDoc.Hide();
							((LVModuleMenuEventArgs)e).Item.Checked = false;
						}
						else
						{
							systemDiagramDoc.Show();
							((LVModuleMenuEventArgs)e).Item.Checked = true;
						}
						break;
					case "View.Diagrams.Diagram":
						if (diagramDoc.IsHidden == false)
						{
							diagramDoc.Hide();
							((LVModuleMenuEventArgs)e).Item.Checked = false;
						}
						else
						{
							diagramDoc.Show();
							((LVModuleMenuEventArgs)e).Item.Checked = true;
						}
						break;
					case "View.Diagrams.RtmConnections":
						if (rtmConnectionsDoc.IsHidden == false)
						{
							rtmConnectionsDoc.Hide();
							((LVModuleMenuEventArgs)e).Item.Checked = false;
						}
						else
						{
							rtmConnectionsDoc.Show();
							((LVModuleMenuEventArgs)e).Item.Checked = true;
						}
						break;

					/* TOOLS */
					case "Tools.Faults":
						// If CheckAppCD fails, the password dialog is shown with faultsForm passed
						// to it; otherwise the faults dialog opens directly.
						if (LVPswdDlg.CheckAppCD("85021") == false)
						{
							LVPswdDlg pwd = new LVPswdDlg("85021", MelvoTo.GetApp().XmlFile.GetSetting("Password"));
							pwd.HelpNamespace = LVForm.GetProgramFilesX86Dir() + "\\Zallevia Didactic\\Helps\\LVCT0.chm";
							pwd.HelpNavigator = HelpNavigator.Topic;
							pwd.HelpKeyword = @"Html\Password Protection.htm";
							pwd.HelpFileName = "LVCT0.chm";
							pwd.ShowDialog(faultsForm, this);
							// An Abort result from the password dialog closes the whole module
							// form.
							if (pwd.DialogResult == DialogResult.Abort)
								this.Close();
						}
						else
							faultsForm.ShowDialog(this);
						break;

					/* DEFAULT */
					default:
						base.OnMenuItemClick(sender, e);
						break;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// Check marks are recomputed each time View opens because documents can also be hidden
		/// through their own close button. The base handler runs for every id.
		/// </summary>
		protected override void OnMenuPopUp(object sender, EventArgs e)
		{
			string s = ((LVModuleMenuEventArgs) e).Id;

			switch(s)
			{
				case "View":
					if (settingsPanel.IsHidden == false)
						this.SettingsMenuItem.Checked = true;
					else
						SettingsMenuItem.Checked = false;

					// System Diagram checked ?
					if (systemDiagramDoc.IsHidden == false)
						systemDiagramDiagMenuItem.Checked = true;
					else
						systemDiagramDiagMenuItem.Checked = false;

					// Eye Diagram checked ?
					if (diagramDoc.IsHidden == false)
						diagramDiagMenuItem.Checked = true;
					else
						diagramDiagMenuItem.Checked = false;

					// Connector Diagram checked ?
					if (rtmConnectionsDoc.IsHidden == false)
						rtmConnectionsDiagMenuItem.Checked = true;
					else
						rtmConnectionsDiagMenuItem.Checked = false;

					break;
			}
			base.OnMenuPopUp(sender, e);
		}

		/// <summary>
		/// Shows a wait cursor while the documents and panels are docked and fitted.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

			// The three documents are shown into the same dock panel.
			systemDiagramDoc.Show(mDockPanel);
			diagramDoc.Show(mDockPanel);
			rtmConnectionsDoc.Show(mDockPanel);

			// Settings dock on the right, and the base generator panel is placed at the top of
			// that pane with a 0.5 share.
			settingsPanel.Show(mDockPanel, WeifenLuo.WinFormsUI.Docking.DockState.DockRight);
			generatorSettingsPanel.Show(settingsPanel.Pane, WeifenLuo.WinFormsUI.Docking.DockAlignment.Top, 0.5);

			// Auto-fit runs after docking, once the documents have their final size.
			systemDiagramDoc.AutoFitDrawingFirstTime();
			diagramDoc.AutoFitDrawingFirstTime();
			rtmConnectionsDoc.AutoFitDrawingFirstTime();

			// Brings the system diagram to the front.
			systemDiagramDoc.Activate();

			base.OnLoad(e);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Designer setup that adds the three diagram entries under DiagramsMenuItem with ids
		/// matching the OnMenuItemClick cases. It also hides the faults menu item and the LogicA
		/// button and menu item.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EyeModuleForm));
			this.systemDiagramDiagMenuItem = new System.Windows.Forms.MenuItem();
			this.diagramDiagMenuItem = new System.Windows.Forms.MenuItem();
			this.rtmConnectionsDiagMenuItem = new System.Windows.Forms.MenuItem();
			((System.ComponentModel.ISupportInitialize)(this.mPanelInfo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mPanelIpRtm)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mPanelCon)).BeginInit();
			this.SuspendLayout();
			// 
			// mToolBar
			// 
			this.mToolBar.Size = new System.Drawing.Size(720, 28);
			// 
			// mTBImageList
			// 
			this.mTBImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("mTBImageList.ImageStream")));
			this.mTBImageList.Images.SetKeyName(0, "");
			this.mTBImageList.Images.SetKeyName(1, "");
			this.mTBImageList.Images.SetKeyName(2, "");
			this.mTBImageList.Images.SetKeyName(3, "");
			this.mTBImageList.Images.SetKeyName(4, "");
			this.mTBImageList.Images.SetKeyName(5, "");
			this.mTBImageList.Images.SetKeyName(6, "");
			this.mTBImageList.Images.SetKeyName(7, "");
			this.mTBImageList.Images.SetKeyName(8, "");
			this.mTBImageList.Images.SetKeyName(9, "");
			this.mTBImageList.Images.SetKeyName(10, "");
			this.mTBImageList.Images.SetKeyName(11, "");
			this.mTBImageList.Images.SetKeyName(12, "");
			this.mTBImageList.Images.SetKeyName(13, "");
			// 
			// mDockPanel
			// 
			this.mDockPanel.Size = new System.Drawing.Size(720, 435);
			// 
			// mStatusBar
			// 
			this.mStatusBar.Location = new System.Drawing.Point(0, 463);
			this.mStatusBar.Size = new System.Drawing.Size(720, 22);
			// 
			// mPanelInfo
			// 
			this.mPanelInfo.Width = 463;
			// 
			// SettingsMenuItem
			// 
			mLanguageProvider.SetTranslationID(this.SettingsMenuItem, "LKEY2_85");
			// 
			// DiagramsMenuItem
			// 
			this.DiagramsMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.systemDiagramDiagMenuItem,
            this.diagramDiagMenuItem,
            this.rtmConnectionsDiagMenuItem});
			// 
			// faultsMenuItem
			// 
			this.faultsMenuItem.Visible = false;
			// 
			// mTBBtnLogicA
			// 
			this.mTBBtnLogicA.Enabled = false;
			this.mTBBtnLogicA.Visible = false;
			// 
			// LogicAMenuItem
			// 
			this.LogicAMenuItem.Visible = false;
			// 
			// systemDiagramDiagMenuItem
			// 
			this.mIdProvider.SetId(this.systemDiagramDiagMenuItem, "View.Diagrams.SystemDiagram");
			this.systemDiagramDiagMenuItem.Index = 0;
			this.systemDiagramDiagMenuItem.Text = "&SystemDiagram";
			mLanguageProvider.SetTranslationID(this.systemDiagramDiagMenuItem, "LKEY2_42");
			// 
			// diagramDiagMenuItem
			// 
			this.mIdProvider.SetId(this.diagramDiagMenuItem, "View.Diagrams.Diagram");
			this.diagramDiagMenuItem.Index = 1;
			this.diagramDiagMenuItem.Text = "&Diagram";
			mLanguageProvider.SetTranslationID(this.diagramDiagMenuItem, "LKEY2_43");
			// 
			// rtmConnectionsDiagMenuItem
			// 
			this.mIdProvider.SetId(this.rtmConnectionsDiagMenuItem, "View.Diagrams.RtmConnections");
			this.rtmConnectionsDiagMenuItem.Index = 2;
			this.rtmConnectionsDiagMenuItem.Text = "&RtmConnections";
			mLanguageProvider.SetTranslationID(this.rtmConnectionsDiagMenuItem, "LKEY2_44");
			// 
			// EyeModuleForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(720, 485);
			this.HelpKeyword = "Html\\Overview.htm";
			this.mHelpProvider.SetHelpKeyword(this, "Html\\Overview.htm");
			this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Location = new System.Drawing.Point(0, 0);
			this.Name = "EyeModuleForm";
			this.mHelpProvider.SetShowHelp(this, true);
			this.Text = "LVCT - EYE Diagram";
			mLanguageProvider.SetTranslationID(this, "LKEY2_1");
			this.Controls.SetChildIndex(this.mStatusBar, 0);
			this.Controls.SetChildIndex(this.mToolBar, 0);
			this.Controls.SetChildIndex(this.mDockPanel, 0);
			((System.ComponentModel.ISupportInitialize)(this.mPanelInfo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mPanelIpRtm)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mPanelCon)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
