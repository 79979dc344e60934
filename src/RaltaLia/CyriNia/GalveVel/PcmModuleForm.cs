/*
 * Builds the window of a PCM module. It holds a settings dock panel, a dialog opened from the
 * Tools menu after a password check, and six drawing documents that the View menu shows or hides.
 * The constructor creates these windows and starts an acquisition client whose callbacks first
 * build a data provider and then pass each received PcmData to the modulator and demodulator
 * documents. OnLoad docks everything, OnMenuPopUp matches the View check marks to what is visible,
 * and ResetSystem writes default values into the current module's settings. The client's thread is
 * stopped both on closing and on disposal.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Resources;

using WeifenLuo.WinFormsUI.Docking;

using System.Windows.Forms;

using RaltaLia;
using RaltaLia.Acq;
using RaltaLia.Acq.Rtm;
using RaltaLia.Localization;
using RaltaLia.Windows.Forms;
using RaltaLia.Windows.GuiComponents;

namespace RaltaLia.CyriNia.GalveVel
{
	/// <summary>
	/// Summary description for PcmModuleForm.
	/// </summary>
	public class PcmModuleForm : CyriNiaModuleFrm, ITranslatableContainer, ITranslatableHeritedContainer
	{
		/// <summary>
		/// Shown modally from the Tools.Faults menu case, either directly or handed to the password
		/// dialog.
		/// </summary>
		protected PcmFaultsForm faultsForm;
		protected PcmSettingsPanel settingsPanel;
		/// <summary>
		/// The documents are created once in the constructor with HideOnClose set, so closing one
		/// only hides it and the View menu can show the same instance again.
		/// </summary>
		protected PcmGeneralDocument generalDoc;
		protected PcmPreFilteringDocument preFilteringDoc;
		/// <summary>
		/// encoderDoc holds the modulator diagram and decoderDoc the demodulator diagram; these two
		/// are the only windows that UpdatePcmData feeds.
		/// </summary>
		protected PcmModulatorDocument encoderDoc;
		protected PcmDemodulatorDocument decoderDoc;
		protected PcmPostFilteringDocument postFilteringDoc;
		protected PcmRtmConnectionsDocument rtmConnectionsDoc;

		/// <summary>
		/// Built in InitializeComponent and added under the Diagrams menu at indexes 0 to 5; their
		/// ids must match the View.Diagrams cases in OnMenuItemClick.
		/// </summary>
		private MenuItem generalDiagMenuItem;
		private MenuItem preFilteringDiagMenuItem;
		private MenuItem modulatorDiagMenuItem;
		private MenuItem demodulatorDiagMenuItem;
		private MenuItem postFilteringDiagMenuItem;
		private MenuItem rtmConnectionsDiagMenuItem;

		/// <summary>
		/// Created at the end of the constructor; it is cast to LVAcqClient wherever its thread is
		/// resumed or stopped.
		/// </summary>
		private IAcqClient acqClient;

		public PcmModuleForm() : base()
		{
			InitializeComponent();
			// Registers this form's language provider in the shared table, keyed by the form; the
			// SetTranslationID calls below attach keys to that provider.
			LVLanguage.LanguagePropertyProviderHashtable.Add(this, mLanguageProvider);
			// 
			// mToolBar
			// 
			this.LoadProbeToolBar(LVInstruments.OSCILLOSCOPE | LVInstruments.TRMS);
			// 
			// Settings dockwindow
			//
			settingsPanel = new PcmSettingsPanel();
			// Each window's text is read from this assembly's resources by a key, and the same key
			// is given to mLanguageProvider, so the two calls in each pair must use matching keys.
			this.settingsPanel.Text = LVLanguage.GetText("LKEY2_12", System.Reflection.Assembly.GetExecutingAssembly());
			this.mLanguageProvider.SetTranslationID(settingsPanel, "LKEY2_12");
			// 
			// faultsForm
			//
			faultsForm = new PcmFaultsForm();
			// The help file path is the Program Files (x86) folder plus a fixed subpath; the
			// navigator and keyword open one topic page of that file.
			this.faultsForm.HelpNamespace = LVForm.GetProgramFilesX86Dir() + "\\Zallevia Didactic\\Helps\\LVCT0.chm";
			this.faultsForm.HelpNavigator = HelpNavigator.Topic;
			this.faultsForm.HelpKeyword = "Html/Faults.htm";
			this.faultsForm.HelpFileName = "LVCT0.chm";
			this.faultsForm.Text = LVLanguage.GetText("LKEY2_41", System.Reflection.Assembly.GetExecutingAssembly());
			this.mLanguageProvider.SetTranslationID(faultsForm, "LKEY2_41");
			// 
			// General diagram dockwindow
			// 
			generalDoc = new PcmGeneralDocument();
			// Every document starts at the client area's origin with the client size, is
			// registered with the base through AddDrawingDocument, and is then put in pan mode.
			this.generalDoc.Location = base.ClientRectangle.Location;
			this.generalDoc.Size = base.ClientSize;
			this.generalDoc.HideOnClose = true;
			this.generalDoc.Text = LVLanguage.GetText("LKEY2_13", System.Reflection.Assembly.GetExecutingAssembly());
			this.mLanguageProvider.SetTranslationID(generalDoc, "LKEY2_13");
			base.AddDrawingDocument(generalDoc);
			generalDoc.PanMode();
			// 
			// Pre-Filtering diagram dockwindow
			// 
			preFilteringDoc = new PcmPreFilteringDocument();
			this.preFilteringDoc.Location = base.ClientRectangle.Location;
			this.preFilteringDoc.Size = base.ClientSize;
			this.preFilteringDoc.HideOnClose = true;
			this.preFilteringDoc.Text = LVLanguage.GetText("LKEY2_46", System.Reflection.Assembly.GetExecutingAssembly());
			this.mLanguageProvider.SetTranslationID(preFilteringDoc, "LKEY2_46");
			base.AddDrawingDocument(preFilteringDoc);
			preFilteringDoc.PanMode();
			// 
			// Modulator diagram dockwindow
			//
			encoderDoc = new PcmModulatorDocument();
			this.encoderDoc.Location = base.ClientRectangle.Location;
			this.encoderDoc.Size = base.ClientSize;
			this.encoderDoc.HideOnClose = true;
			this.encoderDoc.Text = LVLanguage.GetText("LKEY2_14", System.Reflection.Assembly.GetExecutingAssembly());
			this.mLanguageProvider.SetTranslationID(encoderDoc, "LKEY2_14");
			base.AddDrawingDocument(encoderDoc);
			encoderDoc.PanMode();
			// 
			// Demodulator diagram dockwindow
			//
			decoderDoc = new PcmDemodulatorDocument();
			this.decoderDoc.Location = base.ClientRectangle.Location;
			this.decoderDoc.Size = base.ClientSize;
			this.decoderDoc.HideOnClose = true;
			this.decoderDoc.Text = LVLanguage.GetText("LKEY2_15", System.Reflection.Assembly.GetExecutingAssembly());
			this.mLanguageProvider.SetTranslationID(decoderDoc, "LKEY2_15");
			base.AddDrawingDocument(decoderDoc);
			decoderDoc.PanMode();
			// 
			// Post-Filtering diagram dockwindow
			// 
			postFilteringDoc = new PcmPostFilteringDocument();
			this.postFilteringDoc.Location = base.ClientRectangle.Location;
			this.postFilteringDoc.Size = base.ClientSize;
			this.postFilteringDoc.HideOnClose = true;
			this.postFilteringDoc.Text = LVLanguage.GetText("LKEY2_47", System.Reflection.Assembly.GetExecutingAssembly());
			this.mLanguageProvider.SetTranslationID(postFilteringDoc, "LKEY2_47");
			base.AddDrawingDocument(postFilteringDoc);
			postFilteringDoc.PanMode();
			// 
			// Rtm connections diagram dockwindow
			// 
			rtmConnectionsDoc = new PcmRtmConnectionsDocument();
			this.rtmConnectionsDoc.Location = base.ClientRectangle.Location;
			this.rtmConnectionsDoc.Size = base.ClientSize;
			this.rtmConnectionsDoc.HideOnClose = true;
			this.rtmConnectionsDoc.Text = LVLanguage.GetText("LKEY2_16", System.Reflection.Assembly.GetExecutingAssembly());
			this.mLanguageProvider.SetTranslationID(rtmConnectionsDoc, "LKEY2_16");
			base.AddDrawingDocument(rtmConnectionsDoc);
			rtmConnectionsDoc.PanMode();
			// Runs after every document field is assigned, because the menu handlers use these
			// fields without null checks.
			this.mMainMenu.EnableItemEvents();

			Initialize();

			// The client gets two callbacks: InitializeData builds its data provider and
			// UpdatePcmData receives the data arrays; ResumeThread starts its worker.
			acqClient = new LVAcqClient(new InitializeAcq(InitializeData), new UpdateData(UpdatePcmData));
			((LVAcqClient)acqClient).ResumeThread();
		    
			// Applies the current UI culture's name once all windows and translation keys are
			// registered.
			SetLanguage(System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
		}

		#region ITranslatableContainer Membres

		/// <summary>
		/// Resolves translation keys against this assembly's resources.
		/// </summary>
		public ResourceManager GetRessMgr()
		{
			return LVLanguage.GetTranslateResManager(System.Reflection.Assembly.GetExecutingAssembly());
		}

		#endregion


		public override void ResetSystem()
		{
			// The base reset runs first; the PCM values below then overwrite the current module's
			// settings by index.
			base.ResetSystem();

			// Reads the settings of the application's current module, not a field of this form.
			LVCommonSettings s = MelvoTo.GetApp().CurrentModule.Settings;
			s[(int)PcmSettings.Setting.PreFiltering].Value = OnOffEnum.Off;
			s[(int)PcmSettings.Setting.PreFilteringBandPassFreq].Value = 1000;
			s[(int)PcmSettings.Setting.EncoderLaw].Value = PcmSettings.CompressionLaw._Dir;
			s[(int)PcmSettings.Setting.EncoderBitInterruptor].Value = "1111 1111";
			s[(int)PcmSettings.Setting.DecoderLaw].Value = PcmSettings.ExpansionLaw._Offset;
			s[(int)PcmSettings.Setting.DecoderOutputGain].Value = 1f;
			s[(int)PcmSettings.Setting.PostFilteringNotch1].Value = OnOffEnum.Off;
			s[(int)PcmSettings.Setting.PostFilteringNotch1Freq].Value = 1000;
			s[(int)PcmSettings.Setting.PostFilteringLowPassCoupling].Value = AcDcEnum.AC;
			s[(int)PcmSettings.Setting.PostFilteringLowPassOrder].Value = PcmSettings.Order4._4th;
			// Default chain: pre-filter off (band-pass 1000), both notches off (1000), low-pass
			// AC-coupled, 4th order at 3400, output gain 1, decimation 1.
			s[(int)PcmSettings.Setting.PostFilteringLowPassFreq].Value = 3400;
			s[(int)PcmSettings.Setting.PostFilteringNotch2].Value = OnOffEnum.Off;
			s[(int)PcmSettings.Setting.PostFilteringNotch2Freq].Value = 1000;
			s[(int)PcmSettings.Setting.DecimationFactor].Value = PcmSettings.DecimationFactor._1;
			s[(int)PcmSettings.Setting.SwitchState].Value = 13;
			s[(int)PcmSettings.Setting.ShownConnections].Value = ShownConnections.Hide;
			s[(int)PcmSettings.Setting.DataSource].Value = PcmSettings.DataSource.AtoD;
			s[(int)PcmSettings.Setting.UserData].Value = "1111 1111";

			// Reloads the grid so the panel shows the values just written.
			settingsPanel.RefreshGrid();
		}

		#region ITranslatableHeritedContainer Membres

		public ResourceManager GetHeritedRessMgr()
		{
			// Resolves keys defined for the base module form from that form's own assembly.
			return LVLanguage.GetTranslateResManager(typeof(CyriNiaModuleFrm).Assembly);
		}

		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			((LVAcqClient)acqClient).StopThread();

			// The client's thread is stopped before the base disposal runs.
			base.Dispose (disposing);
		}

		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			((LVAcqClient)acqClient).StopThread();

			base.OnClosing (e);
		} 

		#region Documents management

		/// <summary>
		/// These methods show a document without touching the menu check marks; OnMenuPopUp sets
		/// the marks again the next time View opens.
		/// </summary>
		public void ShowGeneralDoc()
		{
			this.generalDoc.Show();
		}

		public void ShowPreFilteringDoc()
		{
			this.preFilteringDoc.Show();
		}

		public void ShowEncoderDoc()
		{
			this.encoderDoc.Show();
		}

		public void ShowDecoderDoc()
		{
			this.decoderDoc.Show();
		}

		public void ShowPostFilteringDoc()
		{
			this.postFilteringDoc.Show();
		}

		public void ShowConnectionsDoc()
		{
			this.rtmConnectionsDoc.Show();
		}

		#endregion

		protected override void OnMenuItemClick(object sender, EventArgs e)
		{
			// The cast sits outside the try, so only exceptions from the actions below reach the
			// message box.
			string menuId = ((LVModuleMenuEventArgs)e).Id;
			try
			{
				switch(menuId)
				{
					case "File.New":
						ResetSystem();
						break;
					case "File.Exit":
						this.Close();
						break;
					case "View.Settings":
						// In each View case, IsHidden decides between showing and hiding, and the
						// clicked item's check mark is set to match the new state.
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
					case "View.Diagrams.General":
						if(generalDoc.IsHidden)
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
					case "View.Diagrams.PreFiltering":
						if(preFilteringDoc.IsHidden)
						{
							preFilteringDoc.Show();
							((LVModuleMenuEventArgs)e).Item.Checked = true;
						}
						else
						{
							preFilteringDoc.Hide();
							((LVModuleMenuEventArgs)e).Item.Checked = false;
						}
						break;
					case "View.Diagrams.Modulator":
						if(encoderDoc.IsHidden)
						{
							encoderDoc.Show();
							((LVModuleMenuEventArgs)e).Item.Checked = true;
						}
						else
						{
							encoderDoc.Hide();
							((LVModuleMenuEventArgs)e).Item.Checked = false;
						}
						break;
					case "View.Diagrams.Demodulator":
						if(decoderDoc.IsHidden)
						{
							decoderDoc.Show();
							((LVModuleMenuEventArgs)e).Item.Checked = true;
						}
						else
						{
							decoderDoc.Hide();
							((LVModuleMenuEventArgs)e).Item.Checked = false;
						}
						break;
					case "View.Diagrams.PostFiltering":
						if(postFilteringDoc.IsHidden)
						{
							postFilteringDoc.Show();
							((LVModuleMenuEventArgs)e).Item.Checked = true;
						}
						else
						{
							postFilteringDoc.Hide();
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
					case "Tools.Faults" :
						// When CheckAppCD fails for this code, a password dialog is built with the
						// Password setting from the application's XML file and is given faultsForm
						// and this form; an Abort result closes the whole module.
						if(!LVPswdDlg.CheckAppCD("85021"))
						{
							LVPswdDlg dlg = new LVPswdDlg("85021", MelvoTo.GetApp().XmlFile.GetSetting("Password"));
							dlg.HelpNamespace = LVForm.GetProgramFilesX86Dir() + "\\Zallevia Didactic\\Helps\\LVCT0.chm";
							dlg.HelpNavigator = HelpNavigator.Topic;
							dlg.HelpKeyword = "Html/Password Protection.htm";
							dlg.HelpFileName = "LVCT0.chm";
							dlg.ShowDialog(faultsForm, this);
							if(dlg.DialogResult == DialogResult.Abort)
								this.Close();
						}
						else
						{
							// When the check passes, the form opens modally with no prompt.
							faultsForm.ShowDialog(this);
						}
						break;
					default:
						// Ids not handled here, such as those of the inherited menu items, go to
						// the base handler.
						base.OnMenuItemClick (sender, e);
						break;
				}
			}
			catch(Exception expt)
			{
				MessageBox.Show(expt.Message);
			}
		}

		protected override void OnMenuPopUp(object sender, EventArgs e)
		{
			// Only the View menu is synchronized here. Documents can also be hidden by their own
			// close buttons (HideOnClose), so the check marks are recomputed from IsHidden each
			// time the menu opens.
			if(((LVModuleMenuEventArgs)e).Id == "View")
			{
				if(!settingsPanel.IsHidden)
					this.SettingsMenuItem.Checked = true;
				else
					this.SettingsMenuItem.Checked = false;
				if(!generalDoc.IsHidden)
					this.generalDiagMenuItem.Checked = true;
				else
					this.generalDiagMenuItem.Checked = false;
				if(!preFilteringDoc.IsHidden)
					this.preFilteringDiagMenuItem.Checked = true;
				else
					this.preFilteringDiagMenuItem.Checked = false;
				if(!encoderDoc.IsHidden)
					this.modulatorDiagMenuItem.Checked = true;
				else
					this.modulatorDiagMenuItem.Checked = false;
				if(!decoderDoc.IsHidden)
					this.demodulatorDiagMenuItem.Checked = true;
				else
					this.demodulatorDiagMenuItem.Checked = false;
				if(!postFilteringDoc.IsHidden)
					this.postFilteringDiagMenuItem.Checked = true;
				else
					this.postFilteringDiagMenuItem.Checked = false;
				if(!rtmConnectionsDoc.IsHidden)
					this.rtmConnectionsDiagMenuItem.Checked = true;
				else
					this.rtmConnectionsDiagMenuItem.Checked = false;
			}

			base.OnMenuPopUp(sender, e);
		}

		protected override void OnLoad(EventArgs e)
		{
			// The wait cursor covers the docking and fitting below.
			Cursor.Current = Cursors.WaitCursor;
			// Every document is shown in the dock panel before any of them is fitted.
			generalDoc.Show(this.mDockPanel);
			preFilteringDoc.Show(this.mDockPanel);
			encoderDoc.Show(this.mDockPanel);
			decoderDoc.Show(this.mDockPanel);
			postFilteringDoc.Show(this.mDockPanel);
			rtmConnectionsDoc.Show(this.mDockPanel);
			// Settings dock on the right, and the generator panel then splits the settings pane,
			// taking the top 0.4 of it.
			settingsPanel.Show(this.mDockPanel, DockState.DockRight);
			generatorSettingsPanel.Show(settingsPanel.Pane, DockAlignment.Top, 0.4);
			// Each document is fitted to its drawing once all windows are docked.
			this.generalDoc.AutoFitDrawingFirstTime();
			this.preFilteringDoc.AutoFitDrawingFirstTime();
			this.encoderDoc.AutoFitDrawingFirstTime();
			this.decoderDoc.AutoFitDrawingFirstTime();
			this.postFilteringDoc.AutoFitDrawingFirstTime();
			this.rtmConnectionsDoc.AutoFitDrawingFirstTime();
			// The general diagram is activated last, so it is the one in front after load.
			this.generalDoc.Activate();

			// The base OnLoad runs after this form's docking.
			base.OnLoad (e);
		}

		#region Inits/EndInits
		protected IAcqDataProvider InitializeData()
		{
			// Throws InvalidCastException if the current module is not a PcmModule or the factory
			// returns another provider type.
			LVBasicAcqDataProvider lp = (LVBasicAcqDataProvider)((PcmModule)MelvoTo.GetApp().CurrentModule).AcqFactory.CreateInstance(typeof(IBasicAcqDataProvider), null);
			// Asks for one PcmData object per reception, which is why UpdatePcmData reads only
			// aData[0].
			lp.InitDataReception(typeof(PcmData), 1);
			return lp;
		}
		protected void UpdatePcmData(LVAcqData[] aData)
		{
			// A null or empty batch is ignored, so the documents keep their last values.
			if(aData == null || aData.Length == 0)
			{
				return;
			}

			PcmData aPcmData = (PcmData)aData[0];

			// Both documents get the same PcmData object.
			if(encoderDoc != null)
				encoderDoc.UpdateValues(aPcmData);
			if(decoderDoc != null)
				decoderDoc.UpdateValues(aPcmData);
 		}
		#endregion

		#region Generated Code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{ 
			System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(PcmModuleForm));
			this.generalDiagMenuItem = new MenuItem();
			this.preFilteringDiagMenuItem = new MenuItem();
			this.modulatorDiagMenuItem = new MenuItem();
			this.demodulatorDiagMenuItem = new MenuItem();
			this.postFilteringDiagMenuItem = new MenuItem();
			this.rtmConnectionsDiagMenuItem = new MenuItem();
			((System.ComponentModel.ISupportInitialize)(this.mPanelInfo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mPanelIpRtm)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mPanelCon)).BeginInit();
			this.SuspendLayout();
			// 
			// mToolBar
			//
			this.mToolBar.Size = new Size(720, 28);
			// 
			// mTBImageList
			//
			this.mTBImageList.ImageStream = ((ImageListStreamer)(resources.GetObject("mTBImageList.ImageStream")));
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
			this.mDockPanel.Size = new Size(720, 456);
			// 
			// mStatusBar
			//
			this.mStatusBar.Location = new Point(0, 484);
			this.mStatusBar.Size = new Size(720, 22);
			// 
			// mPanelInfo
			//
			this.mPanelInfo.Width = 463;
			// 
			// mSettingsMenuItem
			// 
			this.mLanguageProvider.SetTranslationID(SettingsMenuItem, "LKEY2_151");
			// 
			// Diagrams
			//
			this.DiagramsMenuItem.MenuItems.AddRange(new MenuItem[] {this.generalDiagMenuItem,
																		this.preFilteringDiagMenuItem,
																		this.modulatorDiagMenuItem,
																		this.demodulatorDiagMenuItem,
																		this.postFilteringDiagMenuItem,
																		this.rtmConnectionsDiagMenuItem});
			// 
			// LogicA
			//
			mTBBtnLogicA.Enabled = false;
			mTBBtnLogicA.Visible = false;
			this.LogicAMenuItem.Visible = false;
			// 
			// generalDiagMenuItem
			// 
			this.mIdProvider.SetId(this.generalDiagMenuItem, "View.Diagrams.General");
			this.generalDiagMenuItem.Index = 0;
			this.generalDiagMenuItem.Text = "&General";
			this.mLanguageProvider.SetTranslationID(this.generalDiagMenuItem, "LKEY2_42");
			// 
			// preFilteringDiagMenuItem
			// 
			this.mIdProvider.SetId(this.preFilteringDiagMenuItem, "View.Diagrams.PreFiltering");
			this.preFilteringDiagMenuItem.Index = 1;
			this.preFilteringDiagMenuItem.Text = "&Pre-Filtering";
			this.mLanguageProvider.SetTranslationID(this.preFilteringDiagMenuItem, "LKEY2_48");
			// 
			// modulatorDiagMenuItem
			// 
			this.mIdProvider.SetId(this.modulatorDiagMenuItem, "View.Diagrams.Modulator");
			this.modulatorDiagMenuItem.Index = 2;
			this.modulatorDiagMenuItem.Text = "&Modulator";
			this.mLanguageProvider.SetTranslationID(this.modulatorDiagMenuItem, "LKEY2_43");
			// 
			// demodulatorDiagMenuItem
			// 
			this.mIdProvider.SetId(this.demodulatorDiagMenuItem, "View.Diagrams.Demodulator");
			this.demodulatorDiagMenuItem.Index = 3;
			this.demodulatorDiagMenuItem.Text = "&Demodulator";
			this.mLanguageProvider.SetTranslationID(this.demodulatorDiagMenuItem, "LKEY2_44");
			// 
			// postFilteringDiagMenuItem
			// 
			this.mIdProvider.SetId(this.postFilteringDiagMenuItem, "View.Diagrams.PostFiltering");
			this.postFilteringDiagMenuItem.Index = 4;
			this.postFilteringDiagMenuItem.Text = "&Post-Filtering";
			this.mLanguageProvider.SetTranslationID(this.postFilteringDiagMenuItem, "LKEY2_49");
			// 
			// rtmConnectionsDiagMenuItem
			// 
			this.mIdProvider.SetId(this.rtmConnectionsDiagMenuItem, "View.Diagrams.RtmConnections");
			this.rtmConnectionsDiagMenuItem.Index = 5;
			this.rtmConnectionsDiagMenuItem.Text = "&RtmConnections";
			this.mLanguageProvider.SetTranslationID(this.rtmConnectionsDiagMenuItem, "LKEY2_45");
			// 
			// PcmModuleForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(720, 506);
			this.HelpKeyword = "Html/LVCT.htm";
			mHelpProvider.SetHelpKeyword(this, "Html/LVCT.htm");
			mHelpProvider.SetHelpNavigator(this, HelpNavigator.Topic);
			this.Location = new System.Drawing.Point(0, 0);
			this.Name = "PcmModuleForm";
			mHelpProvider.SetShowHelp(this, true);
			this.Text = "LVCT - PCM";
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
