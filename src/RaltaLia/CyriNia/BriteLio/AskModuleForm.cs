/*
 * Builds and runs the module's main window: it creates a settings panel, a faults dialog and four
 * diagram documents, and registers each with the language provider and the dock host. The
 * constructor creates every child window with its translation ID. OnLoad then docks them and
 * activates the system diagram. Menu clicks toggle each document's visibility, and OnMenuPopUp
 * resets the View menu's check marks from the documents' real state each time that menu opens.
 * ResetSystem restores three module settings to defaults and refreshes the settings grid.
 */
using System;
using System.Drawing;
using System.IO;
using System.ComponentModel;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

using RaltaLia;
using RaltaLia.Localization;
using RaltaLia.CyriNia;
using RaltaLia.CyriNia.BriteLio;
using RaltaLia.Windows.Forms;
using RaltaLia.Windows.GuiComponents;

using Gfx = RaltaLia.Drawing;
using WinGui = RaltaLia.Windows.GuiComponents;
using WinForms = RaltaLia.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace RaltaLia.CyriNia.BriteLio
{
	public class AskModuleForm : CyriNiaModuleFrm, ITranslatableContainer, ITranslatableHeritedContainer
	{
		#region Component Designer generated code
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AskModuleForm));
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
			this.DiagramsMenuItem.MenuItems.AddRange(
				new System.Windows.Forms.MenuItem[] {this.systemDiagramDiagMenuItem,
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
			// AskModuleForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(720, 506);
			this.HelpKeyword = "Html\\LVCT.htm";
			this.mHelpProvider.SetHelpKeyword(this, "Html\\LVCT.htm");
			this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Location = new System.Drawing.Point(0, 0);
			this.Name = "AskModuleForm";
			this.mHelpProvider.SetShowHelp(this, true);
			this.Text = "LVCT - ASK";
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

		protected AskFaultsForm faultsForm;
		protected AskSettingsPanel settingsPanel;
		/// <summary>
		/// Each document is created once in the constructor and kept for the form's lifetime;
		/// because HideOnClose is set, closing a document only hides it, so these references stay
		/// usable for the View menu toggles.
		/// </summary>
		protected AskSystemDiagramDocument systemDiagramDoc;
		protected AskGeneratorDocument generatorDoc;
		protected AskReceiverDocument receiverDoc;
		protected AskRtmConnectionsDocument rtmConnectionsDoc;

		/// <summary>
		/// Designer items placed under DiagramsMenuItem at indexes 0 to 3; their IDs match the case
		/// labels in OnMenuItemClick.
		/// </summary>
		private MenuItem systemDiagramDiagMenuItem;
		private MenuItem generatorDiagMenuItem;
		private MenuItem receiverDiagMenuItem;
		private MenuItem rtmConnectionsDiagMenuItem;

		

		public AskModuleForm()
		{
			// Must run first: it creates the four diagram menu items and assigns their IDs and
			// translation IDs.
			InitializeComponent();
			// Registers this form's provider keyed by the form itself, before the child windows
			// below add their own translation IDs to it.
			LVLanguage.LanguagePropertyProviderHashtable.Add(this, mLanguageProvider);
			this.LoadProbeToolBar(LVInstruments.OSCILLOSCOPE );
			
			//Horizontal settings panel
			settingsPanel = new AskSettingsPanel();
			// The title is set directly for the current language, and the translation ID is
			// registered so a later language change can retitle the panel.
			settingsPanel.Text = LVLanguage.GetText("LKEY2_12", Assembly.GetExecutingAssembly());
			mLanguageProvider.SetTranslationID(settingsPanel, "LKEY2_12");

			//Faults form
			faultsForm = new AskFaultsForm();
			// The help file path is built from the Program Files (x86) directory rather than the
			// install path.
			faultsForm.HelpNamespace = LVForm.GetProgramFilesX86Dir() + "\\Zallevia Didactic\\Helps\\LVCT0.chm";
			faultsForm.HelpNavigator = System.Windows.Forms.HelpNavigator.Topic;
			faultsForm.HelpKeyword = "Html/Diagrams.htm";
			faultsForm.HelpFileName = "LVCT0.chm";
			faultsForm.Text = LVLanguage.GetText("LKEY2_41", Assembly.GetExecutingAssembly());
			mLanguageProvider.SetTranslationID(faultsForm, "LKEY2_41");

			//System diagram
			systemDiagramDoc = new AskSystemDiagramDocument();
			((Form)systemDiagramDoc).Location = this.ClientRectangle.Location;
			((Form)systemDiagramDoc).Size = this.ClientSize;
			((DockContent)systemDiagramDoc).HideOnClose = true;
			systemDiagramDoc.Text = LVLanguage.GetText("LKEY2_13", Assembly.GetExecutingAssembly());
			mLanguageProvider.SetTranslationID(systemDiagramDoc, "LKEY2_13");
			// Like the three documents below, this one starts sized to the client area, hides on
			// close, is added as a drawing document and is put in pan mode.
			AddDrawingDocument(systemDiagramDoc);
			systemDiagramDoc.PanMode();

			//Generator panel
			generatorDoc = new AskGeneratorDocument();
			((Form)generatorDoc).Location = this.ClientRectangle.Location;
			((Form)generatorDoc).Size = this.ClientSize;
			((DockContent)generatorDoc).HideOnClose = true;
			generatorDoc.Text = LVLanguage.GetText("LKEY2_14", Assembly.GetExecutingAssembly());
			mLanguageProvider.SetTranslationID(generatorDoc, "LKEY2_14");
			AddDrawingDocument(generatorDoc);
			generatorDoc.PanMode();
			
			//Demodulator panel
			receiverDoc = new AskReceiverDocument();
			((Form)receiverDoc).Location = this.ClientRectangle.Location;
			((Form)receiverDoc).Size = this.ClientSize;
			((DockContent)receiverDoc).HideOnClose = true;
			receiverDoc.Text = LVLanguage.GetText("LKEY2_15", Assembly.GetExecutingAssembly());
			mLanguageProvider.SetTranslationID(receiverDoc, "LKEY2_15");
			AddDrawingDocument(receiverDoc);
			receiverDoc.PanMode();

			//RTM Connections panel
			rtmConnectionsDoc = new AskRtmConnectionsDocument(); 
			((Form)rtmConnectionsDoc).Location = this.ClientRectangle.Location;
			((Form)rtmConnectionsDoc).Size = this.ClientSize;
			((DockContent)rtmConnectionsDoc).HideOnClose = true;
			rtmConnectionsDoc.Text = LVLanguage.GetText("LKEY2_16", Assembly.GetExecutingAssembly());
			mLanguageProvider.SetTranslationID(rtmConnectionsDoc, "LKEY2_16");
			AddDrawingDocument(rtmConnectionsDoc);
			rtmConnectionsDoc.PanMode();

			mMainMenu.EnableItemEvents();

			this.Initialize();
			// Called last so the current UI culture is applied to every translation ID registered
			// above.
			this.SetLanguage(Thread.CurrentThread.CurrentUICulture.Name);
		}
		
		
		public override void ResetSystem()
		{
			// The base reset runs first, so the three values below override whatever it sets.
			base.ResetSystem();

			LVCommonSettings settings
				= ((CyriNiaModule)((MelvoTo)MelvoTo.GetApp()).CurrentModule).Settings;
			// 0.33 lies inside the 0 to 1.5 range of the receiver document's threshold knob.
			settings[(int)AskSettings.Setting.DemodulatorThreshold].Value = 0.33f;
			settings[(int)AskSettings.Setting.ModulatorGain].Value = 1f;
			settings[(int)AskSettings.Setting.ShownConnections].Value = ShownConnections.Hide;
			// The settings are written directly, so the grid is refreshed to show the new values.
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

		public System.Resources.ResourceManager GetRessMgr()
		{
			return LVLanguage.GetTranslateResManager(Assembly.GetExecutingAssembly());
		}

		public System.Resources.ResourceManager GetHeritedRessMgr()
		{
			return LVLanguage.GetTranslateResManager(typeof(CyriNiaModuleFrm).Assembly);
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		protected override void OnMenuItemClick(object sender, EventArgs e)
		{
			string id = ((LVModuleMenuEventArgs)e).Id;
			// An exception from any command is shown in a message box instead of leaving the menu
			// event.
			try
			{
				switch(id)
				{
					case "File.New":
						this.ResetSystem();
						break;

					case "File.Exit" :
						this.Close();
						break;

					case "View.Settings" :
						// Each toggle flips visibility and sets the clicked item's check mark to
						// match the new state.
						if(settingsPanel.IsHidden)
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
						if(generatorDoc.IsHidden)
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
						if(receiverDoc.IsHidden)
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
						if(rtmConnectionsDoc.IsHidden)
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
						// When CheckAppCD fails, a password dialog is shown for faultsForm
						// instead; an Abort result closes this whole module form.
						if( !LVPswdDlg.CheckAppCD( "85021" ) )
						{
							LVPswdDlg pswdDlg = new LVPswdDlg( "85021", ((MelvoTo)MelvoTo.GetApp()).XmlFile.GetSetting("Password"));
							pswdDlg.HelpNamespace = LVForm.GetProgramFilesX86Dir() + "\\Zallevia Didactic\\Helps\\LVCT0.chm";
							pswdDlg.HelpNavigator = System.Windows.Forms.HelpNavigator.Topic;
							pswdDlg.HelpKeyword = "Html/Password Protection.htm";
							pswdDlg.HelpFileName = "LVCT0.chm";
							pswdDlg.ShowDialog( faultsForm, this);
							if(pswdDlg.DialogResult == DialogResult.Abort)
								this.Close();
						}
						else
						{
							faultsForm.ShowDialog(this);
						}
						break;
					default:
						// Any ID not handled here is passed to the base form.
						base.OnMenuItemClick(sender, e);
						break;
				}
			}
			catch(Exception ex){MessageBox.Show(ex.Message);}
		}

		protected override void OnMenuPopUp(object sender, EventArgs e)
		{
			// Only the View menu is synced, just before it opens, so its check marks also follow
			// documents that were closed from their own tabs.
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
					systemDiagramDiagMenuItem.Checked = true;
				}
				else
				{
					systemDiagramDiagMenuItem.Checked = false;
				}

				if(!generatorDoc.IsHidden)
				{
					generatorDiagMenuItem.Checked = true;
				}
				else
				{
					generatorDiagMenuItem.Checked = false;
				}

				if(!receiverDoc.IsHidden)
				{
					receiverDiagMenuItem.Checked = true;
				}
				else
				{
					receiverDiagMenuItem.Checked = false;
				}

				if(!rtmConnectionsDoc.IsHidden)
				{
					rtmConnectionsDiagMenuItem.Checked = true;
				}
				else
				{
					rtmConnectionsDiagMenuItem.Checked = false;
				}
			}
			base.OnMenuPopUp(sender, e);
		}

		protected override void OnLoad(EventArgs e)
		{
			Cursor.Current= Cursors.WaitCursor;

			// The four documents are docked into the panel in this order, then the settings panel
			// on the right.
			systemDiagramDoc.Show(mDockPanel);
			generatorDoc.Show(mDockPanel);
			receiverDoc.Show(mDockPanel);
			rtmConnectionsDoc.Show(mDockPanel);
			
			settingsPanel.Show(mDockPanel, DockState.DockRight);
			// The generator settings panel shares the settings panel's pane, docked at the top
			// with half of its space.
			generatorSettingsPanel.Show(settingsPanel.Pane, DockAlignment.Top, 0.5);

			//The next few lines are here to make sure the drawing docs are
			//focused and shown on load. 
			systemDiagramDoc.AutoFitDrawingFirstTime();
			generatorDoc.AutoFitDrawingFirstTime();
			receiverDoc.AutoFitDrawingFirstTime();
			rtmConnectionsDoc.AutoFitDrawingFirstTime();
			// Activated last so the system diagram is the document in front after load.
			systemDiagramDoc.Activate();
			
			// Called after the docking so Load handlers find every document already docked.
			base.OnLoad (e);
		}
	}
}
