/*
 * Builds the BPSK module window, which holds a settings panel, a faults dialog and four drawing
 * documents, and routes the module's menu commands to them. The constructor creates each panel and
 * document, gives it translated text, registers its translation ID and adds each document to the
 * form. Only after that does it enable menu events, call Initialize and apply the UI language.
 * OnLoad docks the documents and the settings panel and fits the drawings. Menu clicks toggle
 * visibility, and the View popup re-syncs the check marks from each document's IsHidden state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using RaltaLia.Localization;
using RaltaLia.Windows.Forms;
using RaltaLia.Windows.GuiComponents;

namespace RaltaLia.CyriNia.TelreRa
{
	public class BpskModuleForm : CyriNiaModuleFrm, ITranslatableContainer, ITranslatableHeritedContainer
	{
		/// <summary>
		/// Shown modally from the Tools.Faults command, either directly or through the password
		/// dialog.
		/// </summary>
		protected BpskFaultsForm faultsForm = null;
		protected BpskSettingsPanel settingsPanel = null;
		protected BpskSystemDiagramDocument systemDiagramDoc = null;
		protected BpskGeneratorDocument generatorDoc = null;
		protected BpskReceiverDocument receiverDoc = null;
		protected BpskRtmConnectionsDocument rtmConnectionsDoc = null;
		private MenuItem systemDiagramDiagMenuItem;
		private MenuItem generatorDiagMenuItem;
		private MenuItem receiverDiagMenuItem;
		private MenuItem rtmConnectionsDiagMenuItem;
		/// <summary>
		/// InitializeComponent must run first, because it creates the diagram menu items that the
		/// popup handler later dereferences.
		/// </summary>
		public BpskModuleForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// provides the language provider object to the language manager of the translation agent for persistant string declaration
			LVLanguage.LanguagePropertyProviderHashtable.Add(this, mLanguageProvider);

			// The two instrument flags are combined with a bitwise OR into a single argument.
			LoadProbeToolBar(LVInstruments.OSCILLOSCOPE | LVInstruments.vectorial);
			
			settingsPanel = new BpskSettingsPanel();
			// The text is set at once from the resources, and the ID is registered so the
			// SetLanguage call at the end of the constructor can translate it again.
			settingsPanel.Text = LVLanguage.GetText("LKEY2_12", System.Reflection.Assembly.GetExecutingAssembly());
			mLanguageProvider.SetTranslationID(settingsPanel, "LKEY2_12");

			faultsForm = new BpskFaultsForm();
			faultsForm.HelpNamespace = LVForm.GetProgramFilesX86Dir() + "\\Zallevia Didactic\\Helps\\LVCT0.chm";
			faultsForm.HelpNavigator = HelpNavigator.Topic;
			faultsForm.HelpKeyword = "Html/Diagrams.htm";
			faultsForm.HelpFileName = "LVCT0.chm";
			faultsForm.Text = LVLanguage.GetText("LKEY2_41", System.Reflection.Assembly.GetExecutingAssembly());
			mLanguageProvider.SetTranslationID(faultsForm, "LKEY2_41");
			
			systemDiagramDoc = new BpskSystemDiagramDocument();
			// Each document starts out covering the whole client area. With HideOnClose set,
			// closing a document only hides it, so the field stays usable and the View menu can
			// show it again.
			systemDiagramDoc.Location = this.ClientRectangle.Location;
			systemDiagramDoc.Size = this.ClientSize;
			systemDiagramDoc.HideOnClose = true;
			systemDiagramDoc.Text = LVLanguage.GetText("LKEY2_13", System.Reflection.Assembly.GetExecutingAssembly());
			mLanguageProvider.SetTranslationID(systemDiagramDoc, "LKEY2_13");
			this.AddDrawingDocument(systemDiagramDoc);
			systemDiagramDoc.PanMode();

			generatorDoc = new BpskGeneratorDocument();
			generatorDoc.Location = this.ClientRectangle.Location;
			generatorDoc.Size = this.ClientSize;
			generatorDoc.HideOnClose = true;
			generatorDoc.Text = LVLanguage.GetText("LKEY2_14", System.Reflection.Assembly.GetExecutingAssembly());
			mLanguageProvider.SetTranslationID(generatorDoc, "LKEY2_14");
			this.AddDrawingDocument(generatorDoc);
			generatorDoc.PanMode();

			receiverDoc = new BpskReceiverDocument();
			receiverDoc.Location = this.ClientRectangle.Location;
			receiverDoc.Size = this.ClientSize;
			receiverDoc.HideOnClose = true;
			receiverDoc.Text = LVLanguage.GetText("LKEY2_15", System.Reflection.Assembly.GetExecutingAssembly());
			mLanguageProvider.SetTranslationID(receiverDoc, "LKEY2_15");
			this.AddDrawingDocument(receiverDoc);
			receiverDoc.PanMode();
			
			rtmConnectionsDoc = new BpskRtmConnectionsDocument();
			rtmConnectionsDoc.Location = this.ClientRectangle.Location;
			rtmConnectionsDoc.Size = this.ClientSize;
			rtmConnectionsDoc.HideOnClose = true;
			rtmConnectionsDoc.Text = LVLanguage.GetText("LKEY2_16", System.Reflection.Assembly.GetExecutingAssembly());
			mLanguageProvider.SetTranslationID(rtmConnectionsDoc, "LKEY2_16");
			this.AddDrawingDocument(rtmConnectionsDoc);
			rtmConnectionsDoc.PanMode();

			// Menu events are enabled only after every panel and document field is assigned,
			// because the click and popup handlers dereference all of them without null checks.
			mMainMenu.EnableItemEvents();

			Initialize();

			// set the language to the language of the operating system
			this.SetLanguage(System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
		}

		/// <summary>
		/// Runs the base reset first and then overwrites seven entries of the current module's
		/// common settings, addressed by index: 0, 1, 2, 3, 4, 6 and 8. Indices 5 and 7 keep
		/// whatever the base reset left. The grid is refreshed at the end so the settings panel
		/// shows the new values.
		/// </summary>
		public override void ResetSystem()
		{
			base.ResetSystem();

			LVCommonSettings commonSettings = MelvoTo.GetApp().CurrentModule.Settings;
			commonSettings[6].Value = (float)2500;
			commonSettings[4].Value = OnOffEnum.Off;
			commonSettings[8].Value = ShownConnections.Hide;
			commonSettings[3].Value = (float)2500;
			commonSettings[2].Value = OnOffEnum.On;
			commonSettings[1].Value = (float)898.239;
			commonSettings[0].Value = (float)1;

			settingsPanel.RefreshGrid();
		}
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

		#region Implementation of ITranslatableContainer
		/// <summary>
		/// Returns the translation resources of this module's own assembly.
		/// </summary>
		public System.Resources.ResourceManager GetRessMgr()
		{
			return LVLanguage.GetTranslateResManager(System.Reflection.Assembly.GetExecutingAssembly()); 
		}
		#endregion

		#region Implementation of ITranslatableHeritedContainer
		/// <summary>
		/// Returns the translation resources of the assembly that defines the base module form,
		/// which is where the inherited strings come from.
		/// </summary>
		public ResourceManager GetHeritedRessMgr()
		{
			return LVLanguage.GetTranslateResManager(typeof(CyriNiaModuleFrm).Assembly); 
		}
		#endregion
		
		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}

		#region menu events
		protected override void OnMenuItemClick(object sender, EventArgs e)
		{
			// The cast runs before the try block, so only exceptions raised inside the switch
			// reach the message box below.
			string id = (((LVModuleMenuEventArgs)e).Id);
			try{
				switch(id)
				{
					case "File.New":
						this.ResetSystem();
						break;
					case "File.Exit":
						Close();
						break;
				
					case "View.Settings":
						// Each toggle case follows the same pattern: IsHidden decides whether to
						// show or hide, and the menu item's check mark is set to match the new
						// state.
						if(settingsPanel.IsHidden)
						{
							settingsPanel.Show();
							((LVModuleMenuEventArgs)e).Item.Checked=true;
						}
						else
						{
							settingsPanel.Hide();
							((LVModuleMenuEventArgs)e).Item.Checked=false;
						}
						break;
					
					case "View.Diagrams.SystemDiagram":
						if(systemDiagramDoc.IsHidden)
						{
							systemDiagramDoc.Show();
							((LVModuleMenuEventArgs)e).Item.Checked=true;
						}
						else
						{
							systemDiagramDoc.Hide();
							((LVModuleMenuEventArgs)e).Item.Checked=false;
						}
						break;

					case "View.Diagrams.Generator":
						if(generatorDoc.IsHidden)
						{
							generatorDoc.Show();
							((LVModuleMenuEventArgs)e).Item.Checked=true;
						}
						else
						{
							generatorDoc.Hide();
							((LVModuleMenuEventArgs)e).Item.Checked=false;
						}
						break;

					case "View.Diagrams.Receiver":
						if(receiverDoc.IsHidden)
						{
							receiverDoc.Show();
							((LVModuleMenuEventArgs)e).Item.Checked=true;
						}
						else
						{
							receiverDoc.Hide();
							((LVModuleMenuEventArgs)e).Item.Checked=false;
						}
						break;

					case "View.Diagrams.RtmConnections":
						if(rtmConnectionsDoc.IsHidden)
						{
							rtmConnectionsDoc.Show();
							((LVModuleMenuEventArgs)e).Item.Checked=true;
						}
						else
						{
							rtmConnectionsDoc.Hide();
							((LVModuleMenuEventArgs)e).Item.Checked=false;
						}
						break;
					
					case "Tools.Faults":
						// When the code check fails, the password dialog receives the faults form
						// and this window. If that dialog ends with Abort, the whole module window
						// closes.
						if(!LVPswdDlg.CheckAppCD("85021"))
						{
							LVPswdDlg pswdDlg = new LVPswdDlg("85021", MelvoTo.GetApp().XmlFile.GetSetting("Password"));
							pswdDlg.HelpNamespace = LVForm.GetProgramFilesX86Dir() + "\\Zallevia Didactic\\Helps\\LVCT0.chm";
							pswdDlg.HelpNavigator = HelpNavigator.Topic;
							pswdDlg.HelpKeyword = "Html/Password Protection.htm";
							pswdDlg.HelpFileName = "LVCT0.chm";
							pswdDlg.ShowDialog(faultsForm,this);
							if(pswdDlg.DialogResult == DialogResult.Abort)
							{
								Close();
							}
						}
						else
						{
							// When the check passes, the faults dialog opens modally with this
							// form as its owner, and no password is asked.
							faultsForm.ShowDialog(this);
						}
						break;

					default:
						// Any ID not handled here, such as those for other menus, falls through to
						// the base class handler.
						base.OnMenuItemClick(sender, e);
						break;
				}
			}
			catch(Exception ex)
			{
				// Only the exception message is shown, and the menu command is abandoned.
				MessageBox.Show(ex.Message);
			}
		}
		/// <summary>
		/// Check marks are recomputed from the real visibility each time the View menu opens. A
		/// document can be hidden by closing its tab, which does not pass through the click
		/// handler.
		/// </summary>
		protected override void OnMenuPopUp(object sender, System.EventArgs e)
		{

			if(((LVModuleMenuEventArgs)e).Id == "View")
			{
				if(!settingsPanel.IsHidden)
				{
					this.SettingsMenuItem.Checked = true;
				}
				else
				{
					this.SettingsMenuItem.Checked = false;
				}

				if(!systemDiagramDoc.IsHidden)
				{
					this.systemDiagramDiagMenuItem.Checked = true;
				}
				else
				{
					this.systemDiagramDiagMenuItem.Checked = false;
				}

				if(!generatorDoc.IsHidden)
				{
					this.generatorDiagMenuItem.Checked = true;
				}
				else
				{
					this.generatorDiagMenuItem.Checked = false;
				}

				if(!receiverDoc.IsHidden)
				{
					this.receiverDiagMenuItem.Checked = true;
				}
				else
				{
					this.receiverDiagMenuItem.Checked = false;
				}

				if(!rtmConnectionsDoc.IsHidden)
				{
					this.rtmConnectionsDiagMenuItem.Checked = true;
				}
				else
				{
					this.rtmConnectionsDiagMenuItem.Checked = false;
				}
			}
			base.OnMenuPopUp(sender, e);
		}
		#endregion
		
		#region Loading

		protected override void OnLoad(EventArgs e)
		{

			// Shows the wait cursor while the docking and fitting steps below run.
			Cursor.Current = Cursors.WaitCursor;
			
			systemDiagramDoc.Show(mDockPanel);
			generatorDoc.Show(mDockPanel);
			receiverDoc.Show(mDockPanel);
			rtmConnectionsDoc.Show(mDockPanel);
			// The settings panel docks on the right, and the generator settings panel is then
			// placed in the top half (0.5) of that same pane.
			settingsPanel.Show(mDockPanel, WeifenLuo.WinFormsUI.Docking.DockState.DockRight);

			generatorSettingsPanel.Show(settingsPanel.Pane,WeifenLuo.WinFormsUI.Docking.DockAlignment.Top,0.5);
			
			// Fitting happens after docking, so each drawing is fitted to the size its document
			// has inside the dock panel.
			systemDiagramDoc.AutoFitDrawingFirstTime();
			generatorDoc.AutoFitDrawingFirstTime();
			receiverDoc.AutoFitDrawingFirstTime();
			rtmConnectionsDoc.AutoFitDrawingFirstTime();

			// Brings the system diagram to the front as the active document.
			systemDiagramDoc.Activate();

			// The base load runs last, so it sees the layout already docked.
			base.OnLoad (e);
		}

		#endregion

		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor.
		/// The Forms designer might not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BpskModuleForm));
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
			this.mDockPanel.Size = new System.Drawing.Size(720, 452);
			// 
			// mStatusBar
			// 
			this.mStatusBar.Location = new System.Drawing.Point(0, 480);
			this.mStatusBar.Size = new System.Drawing.Size(720, 26);
			// 
			// mPanelInfo
			// 
			this.mPanelInfo.Width = 459;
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
			// mTBBtnLogicA
			// 
			this.mTBBtnLogicA.Enabled = false;
			this.mTBBtnLogicA.Visible = false;
			// 
			// LogicAMenuItem
			// 
			this.LogicAMenuItem.Visible = false;
			// 
			// mHelpProvider
			// 
			this.mHelpProvider.HelpNamespace = LVForm.GetProgramFilesX86Dir() + "\\Zallevia Didactic\\Helps\\LVCT0.chm";
			// 
			// systemDiagramDiagMenuItem
			// 
			this.systemDiagramDiagMenuItem.Index = 0;
			this.systemDiagramDiagMenuItem.Text = "&SystemDiagram";
			this.mIdProvider.SetId(this.systemDiagramDiagMenuItem, "View.Diagrams.SystemDiagram");
			this.mLanguageProvider.SetTranslationID(this.systemDiagramDiagMenuItem, "LKEY2_42");
			// 
			// generatorDiagMenuItem
			// 
			this.generatorDiagMenuItem.Index = 1;
			this.generatorDiagMenuItem.Text = "&Generator";
			this.mIdProvider.SetId(this.generatorDiagMenuItem, "View.Diagrams.Generator");
			this.mLanguageProvider.SetTranslationID(this.generatorDiagMenuItem, "LKEY2_43");
			// 
			// receiverDiagMenuItem
			// 
			this.receiverDiagMenuItem.Index = 2;
			this.receiverDiagMenuItem.Text = "&Receiver";
			this.mIdProvider.SetId(this.receiverDiagMenuItem, "View.Diagrams.Receiver");
			this.mLanguageProvider.SetTranslationID(this.receiverDiagMenuItem, "LKEY2_44");
			// 
			// rtmConnectionsDiagMenuItem
			// 
			this.rtmConnectionsDiagMenuItem.Index = 3;
			this.rtmConnectionsDiagMenuItem.Text = "&RtmConnections";
			this.mIdProvider.SetId(this.rtmConnectionsDiagMenuItem, "View.Diagrams.RtmConnections");
			this.mLanguageProvider.SetTranslationID(this.rtmConnectionsDiagMenuItem, "LKEY2_45");
			// 
			// BpskModuleForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
			this.ClientSize = new System.Drawing.Size(720, 506);
			this.mHelpProvider.SetHelpKeyword(this, "Html\\LVCT.htm");
			this.HelpKeyword = "Html\\LVCT.htm";
			this.HelpNamespace = LVForm.GetProgramFilesX86Dir() + "\\Zallevia Didactic\\Helps\\LVCT0.chm";
			this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Location = new System.Drawing.Point(0, 0);
			this.Name = "BpskModuleForm";
			this.mHelpProvider.SetShowHelp(this, true);
			this.Text = "LVCT - BPSK";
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
