/*
 * Hosts a module window with four diagram documents (general, generator, receiver and
 * connections), a settings panel and a modal faults dialog. The constructor builds each document
 * at the client size, gives it a translation ID and registers it as a drawing document, then
 * applies the current UI language. OnLoad docks the documents and the settings panel. Menu
 * commands arrive as string ids in OnMenuItemClick, which toggles visibility and check marks, and
 * OnMenuPopUp rebuilds those marks from the actual visibility when the View menu opens.
 * ResetSystem writes default values into the current module's settings.
 */
namespace RaltaLia.CyriNia.EvriFen
{
	using System;
	using System.Reflection;
	using System.Threading;
	using System.Resources;
	using System.Windows.Forms;
	using RaltaLia;
	using RaltaLia.Util;
	using RaltaLia.Localization;
	using RaltaLia.Windows.Forms;
	using RaltaLia.Windows.GuiComponents;

	/// <summary>
	/// The two translation interfaces are served by GetRessMgr, which reads this assembly's
	/// resources, and by GetHeritedRessMgr, which reads the assembly defining CyriNiaModuleFrm, so
	/// keys from either assembly can be resolved.
	/// </summary>
	public class PpmModuleForm : CyriNiaModuleFrm, ITranslatableContainer, ITranslatableHeritedContainer
	{
		protected PpmFaultsForm				faultsForm;
		protected PpmSettingsPanel			settingsPanel;
		protected PpmGeneralDocument		generalDoc;
		protected PpmGeneratorDocument		generatorDoc;
		protected PpmReceiverDocument		receiverDoc;
		protected PpmRtmConnectionsDocument	rtmConnectionsDoc;

		/// <summary>
		/// These items are created in InitializeComponent and placed under DiagramsMenuItem; the
		/// ids assigned to them there are the strings matched in OnMenuItemClick.
		/// </summary>
		private MenuItem generalDiagMenuItem;
		private MenuItem generatorDiagMenuItem;
		private MenuItem receiverDiagMenuItem;
		private MenuItem rtmConnectionsDiagMenuItem;

		public PpmModuleForm()		// Class constructor
		{
			InitializeComponent();
			// The provider is registered before the panels and documents below get their
			// translation IDs through it.
			LVLanguage.LanguagePropertyProviderHashtable.Add(this, mLanguageProvider);

			LoadProbeToolBar(LVInstruments.OSCILLOSCOPE);

			settingsPanel = new PpmSettingsPanel();
			settingsPanel.Text = LVLanguage.GetText("LKEY2_12", Assembly.GetExecutingAssembly());
			mLanguageProvider.SetTranslationID(settingsPanel, "LKEY2_12");

			faultsForm = new PpmFaultsForm();
			faultsForm.HelpNamespace = LVForm.GetProgramFilesX86Dir() + "\\Zallevia Didactic\\Helps\\LVCT0.chm";
			faultsForm.HelpNavigator = System.Windows.Forms.HelpNavigator.Topic;
			faultsForm.HelpKeyword = "Html/Diagrams.htm";
			faultsForm.HelpFileName = "LVCT0.chm";
			faultsForm.Text = LVLanguage.GetText("LKEY2_41", Assembly.GetExecutingAssembly());
			mLanguageProvider.SetTranslationID(faultsForm, "LKEY2_41");

			generalDoc = new PpmGeneralDocument();
			generalDoc.Location = ClientRectangle.Location;
			generalDoc.Size = this.ClientSize;
			// With HideOnClose, closing a document only hides it, so the same instance stays valid
			// for the later Show calls and IsHidden checks.
			generalDoc.HideOnClose = true;
			generalDoc.Text = LVLanguage.GetText("LKEY2_13", Assembly.GetExecutingAssembly());
			mLanguageProvider.SetTranslationID(generalDoc, "LKEY2_13");
			AddDrawingDocument(generalDoc);
			generalDoc.PanMode();

			generatorDoc = new PpmGeneratorDocument();
			generatorDoc.Location = ClientRectangle.Location;
			generatorDoc.Size = this.ClientSize;
			generatorDoc.HideOnClose = true;
			generatorDoc.Text = LVLanguage.GetText("LKEY2_14", Assembly.GetExecutingAssembly());
			mLanguageProvider.SetTranslationID(generatorDoc, "LKEY2_14");
			AddDrawingDocument(generatorDoc);
			generatorDoc.PanMode();

			receiverDoc = new PpmReceiverDocument();
			receiverDoc.Location = ClientRectangle.Location;
			receiverDoc.Size = this.ClientSize;
			receiverDoc.HideOnClose = true;
			receiverDoc.Text = LVLanguage.GetText("LKEY2_15", Assembly.GetExecutingAssembly());
			mLanguageProvider.SetTranslationID(receiverDoc, "LKEY2_15");
			AddDrawingDocument(receiverDoc);
			receiverDoc.PanMode();

			rtmConnectionsDoc = new PpmRtmConnectionsDocument();
			rtmConnectionsDoc.Location = ClientRectangle.Location;
			rtmConnectionsDoc.Size = this.ClientSize;
			rtmConnectionsDoc.HideOnClose = true;
			rtmConnectionsDoc.Text = LVLanguage.GetText("LKEY2_16", Assembly.GetExecutingAssembly());
			mLanguageProvider.SetTranslationID(rtmConnectionsDoc, "LKEY2_16");
			AddDrawingDocument(rtmConnectionsDoc);
			rtmConnectionsDoc.PanMode();

			// SetLanguage runs last, after every panel and document has a translation ID, and uses
			// the current UI culture name, such as "fr-FR".
			mMainMenu.EnableItemEvents();
			Initialize();
			SetLanguage(Thread.CurrentThread.CurrentUICulture.Name);
		}

		public ResourceManager GetRessMgr()
		{
			return LVLanguage.GetTranslateResManager(Assembly.GetExecutingAssembly());
		}

		public override void ResetSystem()
		{
			base.ResetSystem();
			// The settings object belongs to the application's current module, not to this form,
			// and each value is written with an explicit type: gains as float 1, pulse duration as
			// int 15, filter frequency as int 3400, and the rest as enum values.
			LVCommonSettings settings = MelvoTo.GetApp().CurrentModule.Settings;
			settings[(int)PpmSettings.Setting.GeneratorGain].Value = (float)1;
			settings[(int)PpmSettings.Setting.GeneratorPulseDuration].Value = (int)15;
			settings[(int)PpmSettings.Setting.ReceiverCoupling].Value = PpmSettings.Coupling.DC;
			settings[(int)PpmSettings.Setting.ReceiverGain].Value = (float)1;
			settings[(int)PpmSettings.Setting.FilterFreq].Value = (int)3400;
			settings[(int)PpmSettings.Setting.ShownConnections].Value = ShownConnections.Hide;
			settings[(int)PpmSettings.Setting.Mode].Value = PpmSettings.Mode.PWM;
			// The grid is refreshed after all values are written, so the panel shows the new
			// defaults.
			settingsPanel.RefreshGrid();
		}

		public ResourceManager GetHeritedRessMgr()
		{
			return LVLanguage.GetTranslateResManager(typeof(CyriNia.CyriNiaModuleFrm).Assembly);
		}

		public void ShowGeneralDoc()
		{
			generalDoc.Show();
		}
		public void ShowGeneratorDoc()
		{
			generatorDoc.Show();
		}
		public void ShowReceiverDoc()
		{
			receiverDoc.Show();
		}
		public void ShowConnectionsDoc()
		{
			rtmConnectionsDoc.Show();
		}

		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}

		/// <summary>
		/// Every id comes from the LVModuleMenuEventArgs cast; unmatched ids go to the base
		/// handler, and an exception in any branch is reported in a message box instead of
		/// propagating.
		/// </summary>
		protected override void OnMenuItemClick(object sender, EventArgs e)
		{
			string id = ((LVModuleMenuEventArgs)e).Id;
			try
			{
				switch (id)
				{
					case "File.New":
						ResetSystem();
						break;
					case "File.Exit":
						this.Close();
						break;
					case "View.Settings":
						// Each View toggle shows the panel if it is hidden and hides it otherwise,
						// and sets the clicked item's check mark to match the new state.
						if (settingsPanel.IsHidden)
						{
							settingsPanel.Show();
							((LVModuleMenuEventArgs)e).Item.Checked = true;
						}
						else
						{
							settingsPanel.Hide();
							((LVModuleMenuEventArgs)e).Item.Checked = false;
						}
						break;
						#region Diagrams
					case "View.Diagrams.General":
						if (generalDoc.IsHidden)
						{
							generalDoc.Show();
							((LVModuleMenuEventArgs)e).Item.Checked = true;
						}
						else
						{
							generalDoc.Hide();
							((LVModuleMenuEventArgs)e).Item.Checked = false;
						}
						break;
					case "View.Diagrams.Generator":
						if (generatorDoc.IsHidden)
						{
							generatorDoc.Show();
							((LVModuleMenuEventArgs)e).Item.Checked = true;
						}
						else
						{
							generatorDoc.Hide();
							((LVModuleMenuEventArgs)e).Item.Checked = false;
						}
						break;
					case "View.Diagrams.Receiver":
						if (receiverDoc.IsHidden)
						{
							receiverDoc.Show();
							((LVModuleMenuEventArgs)e).Item.Checked = true;
						}
						else
						{
							receiverDoc.Hide();
							((LVModuleMenuEventArgs)e).Item.Checked = false;
						}
						break;
					case "View.Diagrams.RtmConnections":
						if (rtmConnectionsDoc.IsHidden)
						{
							rtmConnectionsDoc.Show();
							((LVModuleMenuEventArgs)e).Item.Checked = true;
						}
						else
						{
							rtmConnectionsDoc.Hide();
							((LVModuleMenuEventArgs)e).Item.Checked = false;
						}
						break;
						#endregion
					case "Tools.Faults":
						{
							// If CheckAppCD fails, a password dialog is shown with faultsForm
							// passed in; an Abort result closes the whole module form, and
							// otherwise the code does nothing more here. If the check passes, the
							// faults form opens modally.
							if (!LVPswdDlg.CheckAppCD("85021"))
							{
								LVPswdDlg dlg = new LVPswdDlg("85021", MelvoTo.GetApp().XmlFile.GetSetting("Password"));
								dlg.HelpNamespace = LVForm.GetProgramFilesX86Dir() +  "\\Zallevia Didactic\\Helps\\LVCT0.chm";
								dlg.HelpNavigator = System.Windows.Forms.HelpNavigator.Topic;
								dlg.HelpKeyword = "Html/Password Protection.htm";
								dlg.HelpFileName = "LVCT0.chm";
								dlg.ShowDialog(faultsForm, this);
								if (dlg.DialogResult == DialogResult.Abort) this.Close();
							}
							else faultsForm.ShowDialog(this);
							break;
						}
					default:
						base.OnMenuItemClick(sender, e);
						break;
				}
			}
			catch (Exception exp)
			{
				MessageBox.Show(exp.Message);
			}
		}

		protected override void OnMenuPopUp(object sender, EventArgs e)
		{
			// Check marks are rebuilt from IsHidden only when the View menu opens, so they stay
			// correct even if a document was hidden through its own close button.
			if (((LVModuleMenuEventArgs)e).Id == "View")
			{
				if ( !settingsPanel.IsHidden ) SettingsMenuItem.Checked = true;
				else SettingsMenuItem.Checked = false;
				if ( !generalDoc.IsHidden ) generalDiagMenuItem.Checked = true;
				else generalDiagMenuItem.Checked = false;
				if ( !generatorDoc.IsHidden ) generatorDiagMenuItem.Checked = true;
				else generatorDiagMenuItem.Checked = false;
				if ( !receiverDoc.IsHidden ) receiverDiagMenuItem.Checked = true;
				else receiverDiagMenuItem.Checked = false;
				if ( !rtmConnectionsDoc.IsHidden ) rtmConnectionsDiagMenuItem.Checked = true;
				else rtmConnectionsDiagMenuItem.Checked = false;
			}
			base.OnMenuPopUp (sender, e);
		}
		protected override void OnLoad(EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;

			// The documents open as tabs of mDockPanel in this order, and the settings panel is
			// then docked on the right.
			generalDoc.Show(mDockPanel);
			generatorDoc.Show(mDockPanel);
			receiverDoc.Show(mDockPanel);
			rtmConnectionsDoc.Show(mDockPanel);

			settingsPanel.Show(this.mDockPanel, WeifenLuo.WinFormsUI.Docking.DockState.DockRight);
			generatorSettingsPanel.Show(
				settingsPanel.Pane, WeifenLuo.WinFormsUI.Docking.DockAlignment.Top, 0.5);

			// Auto-fitting runs only after all documents and panels are placed in the dock panel.
			generalDoc.AutoFitDrawingFirstTime();
			generatorDoc.AutoFitDrawingFirstTime();
			receiverDoc.AutoFitDrawingFirstTime();
			rtmConnectionsDoc.AutoFitDrawingFirstTime();

			// The general diagram is activated last, so it becomes the front tab.
			generalDoc.Activate();

			base.OnLoad (e);
		}

		/// <summary>
		/// The menu item Index values 0 to 3 fix the order under Diagrams, and the literal Text
		/// values are replaced by the LKEY2_42 to LKEY2_45 translations once SetLanguage runs.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PpmModuleForm));
			this.generalDiagMenuItem = new System.Windows.Forms.MenuItem();
			this.generatorDiagMenuItem = new System.Windows.Forms.MenuItem();
			this.receiverDiagMenuItem = new System.Windows.Forms.MenuItem();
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
			this.mLanguageProvider.SetTranslationID(this.SettingsMenuItem, "LKEY2_12");
			// 
			// DiagramsMenuItem
			// 
			this.DiagramsMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.generalDiagMenuItem,
            this.generatorDiagMenuItem,
            this.receiverDiagMenuItem,
            this.rtmConnectionsDiagMenuItem});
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
			// generalDiagMenuItem
			// 
			this.mIdProvider.SetId(this.generalDiagMenuItem, "View.Diagrams.General");
			this.generalDiagMenuItem.Index = 0;
			this.generalDiagMenuItem.Text = "&General";
			this.mLanguageProvider.SetTranslationID(this.generalDiagMenuItem, "LKEY2_42");
			// 
			// generatorDiagMenuItem
			// 
			this.mIdProvider.SetId(this.generatorDiagMenuItem, "View.Diagrams.Generator");
			this.generatorDiagMenuItem.Index = 1;
			this.generatorDiagMenuItem.Text = "&Generator";
			this.mLanguageProvider.SetTranslationID(this.generatorDiagMenuItem, "LKEY2_43");
			// 
			// receiverDiagMenuItem
			// 
			this.mIdProvider.SetId(this.receiverDiagMenuItem, "View.Diagrams.Receiver");
			this.receiverDiagMenuItem.Index = 2;
			this.receiverDiagMenuItem.Text = "&Receiver";
			this.mLanguageProvider.SetTranslationID(this.receiverDiagMenuItem, "LKEY2_44");
			// 
			// rtmConnectionsDiagMenuItem
			// 
			this.mIdProvider.SetId(this.rtmConnectionsDiagMenuItem, "View.Diagrams.RtmConnections");
			this.rtmConnectionsDiagMenuItem.Index = 3;
			this.rtmConnectionsDiagMenuItem.Text = "&RtmConnections";
			this.mLanguageProvider.SetTranslationID(this.rtmConnectionsDiagMenuItem, "LKEY2_45");
			// 
			// PpmModuleForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(720, 485);
			this.HelpKeyword = "Html/LVCT.htm";
			this.mHelpProvider.SetHelpKeyword(this, "Html/LVCT.htm");
			this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Location = new System.Drawing.Point(0, 0);
			this.Name = "PpmModuleForm";
			this.mHelpProvider.SetShowHelp(this, true);
			this.Text = "LVCT - PPM";
			this.mLanguageProvider.SetTranslationID(this, "LKEY2_1");
			this.Controls.SetChildIndex(this.mStatusBar, 0);
			this.Controls.SetChildIndex(this.mToolBar, 0);
			this.Controls.SetChildIndex(this.mDockPanel, 0);
			((System.ComponentModel.ISupportInitialize)(this.mPanelInfo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mPanelIpRtm)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mPanelCon)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
