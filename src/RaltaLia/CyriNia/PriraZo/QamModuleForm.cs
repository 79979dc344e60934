/*
 * Builds the main window for this module: a dockable settings panel, a password-gated faults
 * dialog, and four drawing documents. Each of these gets its title from a translation key and is
 * registered with the form's language provider. The constructor creates every component, and
 * OnLoad later docks them into mDockPanel and fits their drawings. Menu clicks are dispatched by
 * string id: resetting, closing, toggling the visibility of the panel or a document while keeping
 * the clicked item's check mark in step, or opening the faults dialog. OnMenuPopUp rebuilds the
 * View check marks from the real visibility each time that menu opens.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using System.Threading;
using System.Resources;
using RaltaLia.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using RaltaLia.CyriNia;
using RaltaLia.Windows.GuiComponents;   
using RaltaLia.Localization;

namespace RaltaLia.CyriNia.PriraZo
{
	public class QamModuleForm : RaltaLia.CyriNia.CyriNiaModuleFrm, ITranslatableContainer,
		ITranslatableHeritedContainer
	{
		/// <summary>
		/// Shown modally by the Tools.Faults menu item, either directly or through the password
		/// dialog.
		/// </summary>
		protected QamFaultsForm faultsForm;
		protected QamSettingsPanel settingsPanel;
		/// <summary>
		/// Created in InitializeComponent under DiagramsMenuItem; OnMenuPopUp sets their check
		/// marks from each document's IsHidden.
		/// </summary>
		private System.Windows.Forms.MenuItem generalDiagMenuItem;
		private System.Windows.Forms.MenuItem modulatorDiagMenuItem;
		private System.Windows.Forms.MenuItem demodulatorDiagMenuItem;
		private System.Windows.Forms.MenuItem rtmConnectionsDiagMenuItem;
		
		// Documents
		protected QamGeneralDocument generalDoc;
		protected QamModulatorDocument modulatorDoc;
		protected QamDemodulatorDocument demodulatorDoc;
		protected QamRtmConnectionsDocument rtmConnectionsDoc;

		public QamModuleForm() 
		{
			InitializeComponent();

			LVLanguage.LanguagePropertyProviderHashtable.Add(this, mLanguageProvider);

			// The two instrument flags are OR-ed together, so probe tool buttons are requested for
			// both instruments.
			LoadProbeToolBar(LVInstruments.OSCILLOSCOPE | LVInstruments.LOGIC_ANALYSER);
			
			settingsPanel = new QamSettingsPanel();
			// The title is read from the translation key, and the same key is registered so that a
			// later language switch retitles the panel.
			settingsPanel.Text = LVLanguage.GetText("LKEY2_12",Assembly.GetExecutingAssembly());
			mLanguageProvider.SetTranslationID(settingsPanel, "LKEY2_12");

			faultsForm=new QamFaultsForm();

			// Set help provider properties
			
			faultsForm.HelpNamespace=LVForm.GetProgramFilesX86Dir() + "\\Zallevia Didactic\\Helps\\LVCT0.chm";  
			faultsForm.HelpNavigator=HelpNavigator.Topic;
			faultsForm.HelpKeyword="Html/Diagrams.htm"; 
			faultsForm.HelpFileName="LVCT0.chm";
		
			faultsForm.Text = LVLanguage.GetText("LKEY2_41",Assembly.GetExecutingAssembly());
			mLanguageProvider.SetTranslationID(faultsForm, "LKEY2_41");

			//
			// Documents
			//
			generalDoc = new QamGeneralDocument();
			// Each document starts at the size of the form's client area; OnLoad later docks it
			// and refits its drawing.
			generalDoc.Location = ClientRectangle.Location;
			generalDoc.Size = ClientSize;
			// Closing a document's tab only hides it, so the same instance stays valid for the
			// View toggles and the IsHidden checks.
			generalDoc.HideOnClose = true;
			generalDoc.Text = LVLanguage.GetText("LKEY2_13",Assembly.GetExecutingAssembly());
			mLanguageProvider.SetTranslationID(generalDoc, "LKEY2_13");
			AddDrawingDocument(generalDoc);
			generalDoc.PanMode();

			modulatorDoc = new QamModulatorDocument();
			modulatorDoc.Location = ClientRectangle.Location;
			modulatorDoc.Size = ClientSize;
			modulatorDoc.HideOnClose = true;
			modulatorDoc.Text = LVLanguage.GetText("LKEY2_14",Assembly.GetExecutingAssembly());
			mLanguageProvider.SetTranslationID(modulatorDoc, "LKEY2_14");
			AddDrawingDocument(modulatorDoc);
			modulatorDoc.PanMode();

			demodulatorDoc = new QamDemodulatorDocument();
			demodulatorDoc.Location = ClientRectangle.Location;
			demodulatorDoc.Size = ClientSize;
			demodulatorDoc.HideOnClose = true;
			demodulatorDoc.Text = LVLanguage.GetText("LKEY2_15",Assembly.GetExecutingAssembly());
			mLanguageProvider.SetTranslationID(demodulatorDoc, "LKEY2_15");
			AddDrawingDocument(demodulatorDoc);
			demodulatorDoc.PanMode();

			rtmConnectionsDoc = new QamRtmConnectionsDocument();
			rtmConnectionsDoc.Location = ClientRectangle.Location;
			rtmConnectionsDoc.Size = ClientSize;
			rtmConnectionsDoc.HideOnClose = true;
			rtmConnectionsDoc.Text = LVLanguage.GetText("LKEY2_16",Assembly.GetExecutingAssembly());
			mLanguageProvider.SetTranslationID(rtmConnectionsDoc, "LKEY2_16");
			AddDrawingDocument(rtmConnectionsDoc);
			rtmConnectionsDoc.PanMode();

			// SetLanguage runs last, after every component has its translation ID, so all of them
			// are translated to the current UI culture name (for example "fr-FR").
			mMainMenu.EnableItemEvents();
			this.Initialize();
			this.SetLanguage(Thread.CurrentThread.CurrentUICulture.Name);
			}

		/// <summary>
		/// Runs the base reset first, then overwrites module settings by index and refreshes the
		/// grid so the panel shows the new values. Index 8 is the setting that
		/// QamRtmConnectionsDocument watches through its SettingChanged subscription.
		/// </summary>
		public override void ResetSystem()
		{
			base.ResetSystem ();

			LVCommonSettings settings = MelvoTo.GetApp().CurrentModule.Settings;
			settings[5].Value	   = 10000;

			settings[1].Value	   = OnOffEnum.Off;
			settings[0].Value   = OnOffQamEnum.Off;
			settings[3].Value		   = OnOffEnum.On;
			settings[4].Value		   = OnOffEnum.Off;
			settings[8].Value	   = ShownConnections.Hide;

			settingsPanel.RefreshGrid();
		}

		/// <summary>
		/// Public entry points that show one document each, with no menu check mark update.
		/// </summary>
		public void ShowGeneralDoc()
		{
			generalDoc.Show();
		}

		public void ShowModulatorDoc()
		{
			modulatorDoc.Show();
		}

		public void ShowDemodulatorDoc()
		{
			demodulatorDoc.Show();
		}

		public void ShowRtmConnectionsDoc()
		{
			rtmConnectionsDoc.Show();
		}


		// Function return true if we can dock the Logic Analyser probe on the modulator document
		public bool CanModulatorDockLAProbe()
		{
			// Returns true only when the demodulator document holds no logic analyser probe. For
			// example, a count of 1 there gives false, so the probe can sit on only one of the two
			// documents at a time.
			if (demodulatorDoc.NbOfLogicAnalyserProbe <= 0)
				return true;
			else
				return false;
		}

		// Function return true if we can dock the Logic Analyser probe on the demodulator document
		public bool CanDemodulatorDockLAProbe()
		{
			if (modulatorDoc.NbOfLogicAnalyserProbe <= 0)
				return true;
			else
				return false;
		}

		/// <summary>
		/// Returns this assembly's translation resources; GetHeritedRessMgr returns those of the
		/// base form's assembly, for inherited strings.
		/// </summary>
		public ResourceManager GetRessMgr()
		{
			return LVLanguage.GetTranslateResManager(Assembly.GetExecutingAssembly());
		}

		public ResourceManager GetHeritedRessMgr()
		{
			return LVLanguage.GetTranslateResManager(typeof(CyriNiaModuleFrm).Assembly);
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Let base class do the cleanup.
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QamModuleForm));
			this.generalDiagMenuItem = new System.Windows.Forms.MenuItem();
			this.modulatorDiagMenuItem = new System.Windows.Forms.MenuItem();
			this.demodulatorDiagMenuItem = new System.Windows.Forms.MenuItem();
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
			this.mDockPanel.Size = new System.Drawing.Size(720, 456);
			// 
			// mStatusBar
			// 
			this.mStatusBar.Location = new System.Drawing.Point(0, 484);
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
																							  this.modulatorDiagMenuItem,
																							  this.demodulatorDiagMenuItem,
																							  this.rtmConnectionsDiagMenuItem});
			// 
			// generalDiagMenuItem
			// 
			this.mIdProvider.SetId(this.generalDiagMenuItem, "View.Diagrams.General");
			this.generalDiagMenuItem.Index = 0;
			this.generalDiagMenuItem.Text = "&General";
			this.mLanguageProvider.SetTranslationID(this.generalDiagMenuItem, "LKEY2_42");
			// 
			// modulatorDiagMenuItem
			// 
			this.mIdProvider.SetId(this.modulatorDiagMenuItem, "View.Diagrams.Modulator");
			this.modulatorDiagMenuItem.Index = 1;
			this.modulatorDiagMenuItem.Text = "&Modulator";
			this.mLanguageProvider.SetTranslationID(this.modulatorDiagMenuItem, "LKEY2_43");
			// 
			// demodulatorDiagMenuItem
			// 
			this.mIdProvider.SetId(this.demodulatorDiagMenuItem, "View.Diagrams.Demodulator");
			this.demodulatorDiagMenuItem.Index = 2;
			this.demodulatorDiagMenuItem.Text = "&Demodulator";
			this.mLanguageProvider.SetTranslationID(this.demodulatorDiagMenuItem, "LKEY2_44");
			// 
			// rtmConnectionsDiagMenuItem
			// 
			this.mIdProvider.SetId(this.rtmConnectionsDiagMenuItem, "View.Diagrams.RtmConnections");
			this.rtmConnectionsDiagMenuItem.Index = 3;
			this.rtmConnectionsDiagMenuItem.Text = "&RtmConnections";
			this.mLanguageProvider.SetTranslationID(this.rtmConnectionsDiagMenuItem, "LKEY2_45");
			// 
			// QamModuleForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(720, 506);
			this.HelpKeyword = "Html/LVCT.htm";
			this.mHelpProvider.SetHelpKeyword(this, "Html/LVCT.htm");
			this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Location = new System.Drawing.Point(0, 0);
			this.Name = "QamModuleForm";
			this.mHelpProvider.SetShowHelp(this, true);
			this.Text = "LVCT - QAM";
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


		/// <summary>
		/// e must be an LVModuleMenuEventArgs, because the cast happens before the try. Any
		/// exception raised inside the switch is shown as a message box and is not passed on.
		/// </summary>
		protected override void OnMenuItemClick(object sender, EventArgs e)
		{
			string id;

			id = ((LVModuleMenuEventArgs)e).Id;

			try
			{
				switch(id)
				{   
					case "File.New":
						this.ResetSystem();
						break;

					case "File.Exit":					
						this.Close();
						break;

					// Flips the panel's visibility and sets the clicked item's check mark to match
					// the new state.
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

					
					// The same toggle pattern is used for each diagram document: a visible
					// document is hidden and unchecked, and a hidden one is shown and checked.
					case "View.Diagrams.General":
						if (!generalDoc.IsHidden)
						{
							generalDoc.Hide();
							((LVModuleMenuEventArgs)e).Item.Checked = false;
						}
						else
						{
							generalDoc.Show();
							((LVModuleMenuEventArgs)e).Item.Checked = true;
						}
						break;

					case "View.Diagrams.Modulator":
						if (!modulatorDoc.IsHidden)
						{
							modulatorDoc.Hide();
							((LVModuleMenuEventArgs)e).Item.Checked = false;
						}
						else
						{
							modulatorDoc.Show();
							((LVModuleMenuEventArgs)e).Item.Checked = true;
						}
						break;

					case "View.Diagrams.Demodulator":
						if (!demodulatorDoc.IsHidden)
						{
							demodulatorDoc.Hide();
							((LVModuleMenuEventArgs)e).Item.Checked = false;
						}
						else
						{
							demodulatorDoc.Show();
							((LVModuleMenuEventArgs)e).Item.Checked = true;
						}
						break;

					case "View.Diagrams.RtmConnections":
						if (!rtmConnectionsDoc.IsHidden)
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

					// If CheckAppCD fails, a password dialog is built from the code and the stored
					// "Password" setting, and it receives faultsForm. An Abort result closes the
					// whole module form. Otherwise the faults dialog opens modally without a
					// prompt.
					case "Tools.Faults":
						if (!LVPswdDlg.CheckAppCD("85021"))
						{
							LVPswdDlg pswdDlg = new LVPswdDlg("85021",MelvoTo.GetApp().XmlFile.GetSetting("Password"));
							
							pswdDlg.HelpNamespace= LVForm.GetProgramFilesX86Dir() + "\\Zallevia Didactic\\Helps\\LVCT0.chm";  
							pswdDlg.HelpNavigator=HelpNavigator.Topic;
							pswdDlg.HelpKeyword="Html/Password Protection.htm";  
							pswdDlg.HelpFileName="LVCT0.chm";
							
							pswdDlg.ShowDialog(faultsForm,this);
							if (pswdDlg.DialogResult == DialogResult.Abort)
								this.Close();
						}	
						else
							faultsForm.ShowDialog(this);
						break;

					// Ids not handled here, such as other File or Help items, go to the base form.
					default:
						base.OnMenuItemClick (sender, e);
						break;
				}
			}
			catch(Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// Only the View menu is refreshed. A document can be hidden by closing its tab, without
		/// passing through OnMenuItemClick, so the check marks are recomputed from IsHidden here.
		/// The base handler then runs for every popup.
		/// </summary>
		protected override void OnMenuPopUp(object sender, EventArgs e)
		{
			if (((LVModuleMenuEventArgs)e).Id == "View")
			{
				if (settingsPanel.IsHidden)
					this.SettingsMenuItem.Checked = false;
				else
					this.SettingsMenuItem.Checked = true;

				if (!generalDoc.IsHidden)
					generalDiagMenuItem.Checked = true;
				else
					generalDiagMenuItem.Checked = false;

				if (!modulatorDoc.IsHidden)
					modulatorDiagMenuItem.Checked = true;
				else
					modulatorDiagMenuItem.Checked = false;

				if (!demodulatorDoc.IsHidden)
					demodulatorDiagMenuItem.Checked = true;
				else
					demodulatorDiagMenuItem.Checked = false;

				if (!rtmConnectionsDoc.IsHidden)
					rtmConnectionsDiagMenuItem.Checked = true;
				else
					rtmConnectionsDiagMenuItem.Checked = false;
			}

			base.OnMenuPopUp(sender, e);
		}

		protected override void OnLoad(EventArgs e)
		{

			Cursor.Current=Cursors.WaitCursor;

			//Show the dock panel
			generalDoc.Show(this.mDockPanel);
			// Documents are docked in order, so the general document is the first tab.
			modulatorDoc.Show(this.mDockPanel);
			demodulatorDoc.Show(this.mDockPanel);
			rtmConnectionsDoc.Show(this.mDockPanel);

			// The settings panel docks on the right. The generator settings panel then joins that
			// panel's pane at the top with a 0.5 proportion, splitting the pane in half.
			this.settingsPanel.Show(this.mDockPanel, DockState.DockRight);

			this.generatorSettingsPanel.Show(this.settingsPanel.Pane, DockAlignment.Top, 0.5);
                
			// Resize drawings fully in all documents
			// (panel's dimensions are calculated only after load phase ending)
			this.generalDoc.AutoFitDrawingFirstTime();
			this.modulatorDoc.AutoFitDrawingFirstTime();
			this.demodulatorDoc.AutoFitDrawingFirstTime();
			this.rtmConnectionsDoc.AutoFitDrawingFirstTime();

			// Brings the general document to the front after the others were docked.
			this.generalDoc.Activate();
						
			// Called last, so Load subscribers see the documents already docked and fitted.
			base.OnLoad (e);
		}


	}
}
