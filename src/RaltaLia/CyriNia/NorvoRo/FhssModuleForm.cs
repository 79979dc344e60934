/*
 * Builds the FHSS module window: a settings panel, a faults dialog and four drawing documents
 * (system diagram, generator, receiver and RTM connections), each titled from a translation key
 * and registered with the language provider. Menu clicks arrive as id strings in OnMenuItemClick,
 * which shows or hides the matching document and sets the clicked item's check mark. OnMenuPopUp
 * syncs the View menu checks with each document's IsHidden state before the menu opens. OnLoad
 * docks everything into mDockPanel. ResetSystem writes default values into the current module's
 * settings and refreshes the settings grid.
 */
using System;
using System.Reflection;
using System.Threading;
using System.Resources;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

using WeifenLuo.WinFormsUI.Docking;

using RaltaLia;
using RaltaLia.Windows.Forms;
using RaltaLia.Windows.GuiComponents;
using RaltaLia.Localization;
using RaltaLia.Drawing;
using RaltaLia.X;
using RaltaLia.CyriNia;


namespace RaltaLia.CyriNia.NorvoRo
{
	/// <summary>
	/// Summary description for FhssModuleForm.
	/// </summary>
	public class FhssModuleForm : CyriNiaModuleFrm, ITranslatableContainer, ITranslatableHeritedContainer
	{
		/// <summary>
		/// Modal dialog opened from Tools.Faults, and only after the application check passes.
		/// </summary>
		protected FhssFaultsForm faultsForm;
		protected FhssSettingsPanel settingsPanel;
		/// <summary>
		/// The four documents are built in the constructor with HideOnClose set, so closing one
		/// hides it and the View menu can show it again.
		/// </summary>
		protected FhssSystemDiagramDocument systemDiagramDoc;
		protected FhssGeneratorDocument generatorDoc;
		protected FhssReceiverDocument receiverDoc;
		protected FhssRtmConnectionsDocument rtmConnectionsDoc;

		/// <summary>
		/// These items are created in InitializeComponent under DiagramsMenuItem. Their ids match
		/// the View.Diagrams case strings in OnMenuItemClick, and OnMenuPopUp sets their checks.
		/// </summary>
		private MenuItem systemDiagramDiagMenuItem;
        private MenuItem generatorDiagMenuItem;
        private MenuItem receiverDiagMenuItem;
		private MenuItem rtmConnectionsDiagMenuItem;
	

		public FhssModuleForm() : base()
		{
			InitializeComponent();
			// Adds this form's language provider to LVLanguage's table, keyed by the form.
			LVLanguage.LanguagePropertyProviderHashtable.Add(this, mLanguageProvider);
			
			// The two instrument flags are combined with a bitwise OR, so the probe toolbar is
			// loaded for both.
			LoadProbeToolBar(LVInstruments.OSCILLOSCOPE | LVInstruments.SPECTRUM_ANALYZER);
				
			settingsPanel = new FhssSettingsPanel();
			// The same key is used for the starting text and for SetTranslationID, so the first
			// title and any later language change come from one entry.
			settingsPanel.Text = LVLanguage.GetText("LKEY2_12", Assembly.GetExecutingAssembly());
			mLanguageProvider.SetTranslationID(settingsPanel, "LKEY2_12");


			faultsForm = new FhssFaultsForm();
			// The help path is built from the Program Files (x86) directory and points to the
			// Faults topic.
			faultsForm.HelpNamespace = LVForm.GetProgramFilesX86Dir()+"\\Zallevia Didactic\\Helps\\LVCT0.chm";
			faultsForm.HelpNavigator = HelpNavigator.Topic;
			faultsForm.HelpKeyword = "Html\\Faults.htm";
			faultsForm.HelpFileName = "LVCT0.chm";
			faultsForm.Text = LVLanguage.GetText("LKEY2_41", Assembly.GetExecutingAssembly());
			mLanguageProvider.SetTranslationID(faultsForm, "LKEY2_41");

			systemDiagramDoc = new FhssSystemDiagramDocument();
			// Each document starts out covering the whole client area. AddDrawingDocument
			// registers it with the base form, then PanMode sets its starting interaction mode.
			systemDiagramDoc.Location = ClientRectangle.Location;
			systemDiagramDoc.Size = ClientSize;
			systemDiagramDoc.HideOnClose = true;			
			systemDiagramDoc.Text = LVLanguage.GetText("LKEY2_13", Assembly.GetExecutingAssembly());
			mLanguageProvider.SetTranslationID(systemDiagramDoc, "LKEY2_13");			
			AddDrawingDocument(systemDiagramDoc);	
			systemDiagramDoc.PanMode();
      
			generatorDoc = new FhssGeneratorDocument();
			generatorDoc.Location = ClientRectangle.Location;
			generatorDoc.Size = ClientSize;
			generatorDoc.HideOnClose = true;			
			generatorDoc.Text = LVLanguage.GetText("LKEY2_14", Assembly.GetExecutingAssembly());
			mLanguageProvider.SetTranslationID(generatorDoc, "LKEY2_14");			
			AddDrawingDocument(generatorDoc);	
			generatorDoc.PanMode();

			receiverDoc = new FhssReceiverDocument();
			receiverDoc.Location = ClientRectangle.Location;
			receiverDoc.Size = ClientSize;
			receiverDoc.HideOnClose = true;			
			receiverDoc.Text = LVLanguage.GetText("LKEY2_15", Assembly.GetExecutingAssembly());
			mLanguageProvider.SetTranslationID(receiverDoc, "LKEY2_15");			
			AddDrawingDocument(receiverDoc);	
			receiverDoc.PanMode();

			rtmConnectionsDoc = new FhssRtmConnectionsDocument();
			rtmConnectionsDoc.Location = ClientRectangle.Location;
			rtmConnectionsDoc.Size = ClientSize;
			rtmConnectionsDoc.HideOnClose = true;			
			rtmConnectionsDoc.Text = LVLanguage.GetText("LKEY2_16", Assembly.GetExecutingAssembly());
			mLanguageProvider.SetTranslationID(rtmConnectionsDoc, "LKEY2_16");			
			AddDrawingDocument(rtmConnectionsDoc);	
			rtmConnectionsDoc.PanMode();

			// These three calls come after every panel, document and menu item exists, so
			// SetLanguage can translate all of them for the current UI culture.
			mMainMenu.EnableItemEvents();
			Initialize();						
			SetLanguage(Thread.CurrentThread.CurrentUICulture.Name);
		}


		/// <summary>
		/// Calls the base reset first, then overwrites this module's defaults on the current
		/// module's settings. RefreshGrid comes last so the panel shows the new values.
		/// </summary>
		public override void ResetSystem()
		{
			base.ResetSystem();

			LVCommonSettings settings = MelvoTo.GetApp().CurrentModule.Settings;
			// All ten bypass settings, five per channel, return to Data.
			settings[FhssSettings.Setting.Bypass1Ch1].Value = BypassState.Data;
			settings[FhssSettings.Setting.Bypass2Ch1].Value = BypassState.Data;
			settings[FhssSettings.Setting.Bypass3Ch1].Value = BypassState.Data;
			settings[FhssSettings.Setting.Bypass4Ch1].Value = BypassState.Data;
			settings[FhssSettings.Setting.Bypass5Ch1].Value = BypassState.Data;
			settings[FhssSettings.Setting.Bypass1Ch2].Value = BypassState.Data;
			settings[FhssSettings.Setting.Bypass2Ch2].Value = BypassState.Data;
			settings[FhssSettings.Setting.Bypass3Ch2].Value = BypassState.Data;
			settings[FhssSettings.Setting.Bypass4Ch2].Value = BypassState.Data;
			settings[FhssSettings.Setting.Bypass5Ch2].Value = BypassState.Data;
			settings[FhssSettings.Setting.ShownConnections].Value = ShownConnections.Hide;
			settings[FhssSettings.Setting.HoppingRate].Value = HopByBit._1;
			settings[FhssSettings.Setting.DG1DataSource].Value = BinarySequenceMode.Pseudo_Random;
			settings[FhssSettings.Setting.DG2DataSource].Value = BinarySequenceMode.Pseudo_Random;
			settings[FhssSettings.Setting.DG1UserData].Value = "01";
			settings[FhssSettings.Setting.DG1UserDataLenght].Value = 3;
			settings[FhssSettings.Setting.DG2UserData].Value = "01";
			settings[FhssSettings.Setting.DG2UserDataLenght].Value = 3;
			settings[FhssSettings.Setting.DGDelay1].Value = (float)0;
			settings[FhssSettings.Setting.DGDelay2].Value = (float)0;
			settings[FhssSettings.Setting.DGn1].Value = 5;
			settings[FhssSettings.Setting.DGn2].Value = 3;
			settings[FhssSettings.Setting.DG1Freq].Value = 100.0f;
			settings[FhssSettings.Setting.DG2Freq].Value = 100.0f;
			settings[FhssSettings.Setting.RxChanSelect].Value = ChannelSelect.Channel1;
			settings[FhssSettings.Setting.ThresComparator].Value = OnOffEnum.On;
			settings[FhssSettings.Setting.SwitchCh1].Value = OpenedClosedEnum.Closed;
			settings[FhssSettings.Setting.OutputGain1].Value = (float)1.000;
			settings[FhssSettings.Setting.SwitchCh2].Value = OpenedClosedEnum.Closed;
			settings[FhssSettings.Setting.OutputGain2].Value = 1.0f;
			settings[FhssSettings.Setting.SequenceDelay].Value = 0;
			settings[FhssSettings.Setting.HoppingSequence].Value = HoppingSequence.Different;
			settings[FhssSettings.Setting.BerReset].Value = 0;
			settingsPanel.RefreshGrid();
		}

		/// <summary>
		/// Shows the system diagram document. ShowModulatorDoc and ShowDemodulatorDoc below show
		/// the generator and receiver documents.
		/// </summary>
		public void ShowGeneralDoc()
		{
			systemDiagramDoc.Show();
		}

		public void ShowModulatorDoc()
		{
			generatorDoc.Show();
		}

		public void ShowDemodulatorDoc()
		{
			receiverDoc.Show();
		}

		public void ShowRtmConnectionsDoc()
		{
			rtmConnectionsDoc.Show();
		}

		public System.Resources.ResourceManager GetRessMgr()
		{
			return LVLanguage.GetTranslateResManager(Assembly.GetExecutingAssembly());
		}
		
		public System.Resources.ResourceManager GetHeritedRessMgr()
		{
			return LVLanguage.GetTranslateResManager(typeof(CyriNiaModuleFrm).Assembly);
		}

		protected override void Dispose (bool disposing)
		{
			base.Dispose (disposing);
		}

		protected override void OnMenuItemClick(object sender, EventArgs e)
		{
			// This cast runs before the try block, so a failure here is not caught by the
			// message-box handler below.
			String tag = (string)((LVModuleMenuEventArgs)e).Id;
			try 
			{
				switch (tag) 
				{

                    case "File.New":
                        ResetSystem();
                        break;
					case "File.Exit":
						Close();
						break;
					// Each View toggle follows one pattern: IsHidden decides whether to show or
					// hide, and the clicked item's check mark follows the new state.
					case "View.Settings":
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
					case "View.Diagrams.SystemDiagram":
						if(systemDiagramDoc.IsHidden)	
						{
							systemDiagramDoc.Show();
							((LVModuleMenuEventArgs)e).Item.Checked = true;
						}
						else
						{
							systemDiagramDoc.Hide();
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
					case "Tools.Faults":
						// When CheckAppCD fails, a password dialog is shown and handed faultsForm.
						// An Abort result closes this module form. When the check passes, the
						// faults form opens modally.
						if(!LVPswdDlg.CheckAppCD("85021"))
						{
							LVPswdDlg pswdDlg = new LVPswdDlg("85021",MelvoTo.GetApp().XmlFile.GetSetting("Password"));
							pswdDlg.HelpNamespace = LVForm.GetProgramFilesX86Dir()+"\\Zallevia Didactic\\Helps\\LVCT0.chm";
							pswdDlg.HelpNavigator = HelpNavigator.Topic;
							pswdDlg.HelpKeyword = "Html\\Password Protection.htm";
							pswdDlg.HelpFileName = "LVCT0.chm";
							pswdDlg.ShowDialog(faultsForm, this);
							if (pswdDlg.DialogResult == DialogResult.Abort)
							{
								Close();
							}
						}
						else
						{
							faultsForm.ShowDialog(this);
							break;
						}
						break;

					default:
						base.OnMenuItemClick (sender, e);
						break;
				}
			}
			catch(Exception ex)
			{
				// Any exception from a menu action is shown to the user as a message box, and the
				// handler returns.
				MessageBox.Show(ex.Message);
				return;
			}
		}

		protected override void OnMenuPopUp(object sender, EventArgs e)
		{                     
			// Only the View menu is synced. The documents hide themselves through their own close
			// buttons, so the stored check marks could be stale without this refresh.
			if (((LVModuleMenuEventArgs)e).Id == "View") 
			{
				if (!settingsPanel.IsHidden)	
				{
					SettingsMenuItem.Checked = true;
				}
				else
				{
					SettingsMenuItem.Checked = false;
				}					
				if (!systemDiagramDoc.IsHidden)	
				{
					systemDiagramDiagMenuItem.Checked = true;
				}
				else
				{
					systemDiagramDiagMenuItem.Checked = false;
				}
				if (!generatorDoc.IsHidden)	
				{
					generatorDiagMenuItem.Checked = true;
				}
				else
				{
					generatorDiagMenuItem.Checked = false;
				}
				if (!receiverDoc.IsHidden)	
				{
					receiverDiagMenuItem.Checked = true;
				}
				else
				{
					receiverDiagMenuItem.Checked = false;
				}
				if (!rtmConnectionsDoc.IsHidden)	
				{
					rtmConnectionsDiagMenuItem.Checked = true;
				}
				else
				{
					rtmConnectionsDiagMenuItem.Checked = false;
				}
			}
			// Always runs, so the base class still handles the View menu and all other menus.
			base.OnMenuPopUp(sender, e);
		}

		protected override void OnLoad(EventArgs e)
		{
			// Sets the wait cursor during docking. It is not restored in this method.
			Cursor.Current = Cursors.WaitCursor;
			// The four documents are docked as tabs in this order, and the settings panel is
			// docked to the right. AutoFitDrawingFirstTime runs only after all five are placed.
			// Activating the system diagram brings it to the front.
			systemDiagramDoc.Show(mDockPanel);
			generatorDoc.Show(mDockPanel);
			receiverDoc.Show(mDockPanel);
			rtmConnectionsDoc.Show(mDockPanel);
			settingsPanel.Show(mDockPanel, DockState.DockRight);
						
			systemDiagramDoc.AutoFitDrawingFirstTime();
			generatorDoc.AutoFitDrawingFirstTime();
			receiverDoc.AutoFitDrawingFirstTime();
			rtmConnectionsDoc.AutoFitDrawingFirstTime();
			systemDiagramDoc.Activate();
			base.OnLoad(e);
		}

		#region Component Designer generated code
        /// <summary>
        /// Designer code. It creates the four diagram menu items and nests them under
        /// DiagramsMenuItem. It gives them the View.Diagrams ids that OnMenuItemClick switches on,
        /// plus translation keys, and it sets the form's layout sizes and help topic.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FhssModuleForm));
            this.systemDiagramDiagMenuItem = new System.Windows.Forms.MenuItem();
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
            this.systemDiagramDiagMenuItem,
            this.generatorDiagMenuItem,
            this.receiverDiagMenuItem,
            this.rtmConnectionsDiagMenuItem});
            // 
            // systemDiagramDiagMenuItem
            // 
            this.mIdProvider.SetId(this.systemDiagramDiagMenuItem, "View.Diagrams.SystemDiagram");
            this.systemDiagramDiagMenuItem.Index = 0;
            this.systemDiagramDiagMenuItem.Text = "&SystemDiagram";
            this.mLanguageProvider.SetTranslationID(this.systemDiagramDiagMenuItem, "LKEY2_42");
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
            // FhssModuleForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(720, 485);
            this.HelpKeyword = "Html\\Overview.htm";
            this.mHelpProvider.SetHelpKeyword(this, "Html\\Overview.htm");
            this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FhssModuleForm";
            this.mHelpProvider.SetShowHelp(this, true);
            this.Text = "LVCT - FHSS";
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
		#endregion
	}
}
