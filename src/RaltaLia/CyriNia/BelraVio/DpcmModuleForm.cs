/*
 * Hosts the DPCM module window. The constructor builds a settings panel, a faults dialog and seven
 * diagram documents, then starts an acquisition client with two callbacks. InitializeData builds
 * the data provider, and UpdateDpcmData pushes each received DpcmData into the encoder and decoder
 * documents. Menu ids and toolbar Tag strings set in InitializeComponent are the keys that
 * OnMenuItemClick and OnToolbarButtonClick switch on. Toolbar clicks and ResetSystem write to the
 * current module's indexed settings, and the acquisition thread is stopped on both closing and
 * disposal.
 */
using System;
using System.Windows.Forms;

using RaltaLia.CyriNia.BelraVio;
using RaltaLia.CyriNia;
using RaltaLia.Acq;

namespace RaltaLia.CyriNia.BelraVio
{
	public class DpcmModuleForm : RaltaLia.CyriNia.CyriNiaModuleFrm, RaltaLia.Localization.ITranslatableContainer, RaltaLia.Localization.ITranslatableHeritedContainer
	{
		#region ---- Members ----
        /// <summary>
        /// Shown modally from Tools.Faults, either directly or handed to the password dialog when
        /// CheckAppCD fails.
        /// </summary>
        protected DpcmFaultsForm faultsForm;
        protected DpcmSettingsPanel settingsPanel;
        /// <summary>
        /// Each diagram document below is created in the constructor before the acquisition client
        /// starts, sized to the client area and set to hide on close, so the View menu can show it
        /// again later.
        /// </summary>
        protected DpcmGeneralDocument generalDoc;
        protected DpcmModulatorDocument dpcmEncoderDoc;
        protected DpcmPcmModulatorDocument pcmEncoderDoc;
        protected DpcmPcmDemodulatorDocument pcmDecoderDoc;
        protected DpcmDemodulatorDocument dpcmDecoderDoc;
        protected DpcmLowpassFilterDocument dpcmLowpassFilterDoc;
        protected DpcmRtmConnectionsDocument rtmConnectionsDoc;
        private System.Windows.Forms.MenuItem generalDiagMenuItem;
        private System.Windows.Forms.MenuItem modulatorDiagMenuItem;
        private System.Windows.Forms.MenuItem pcmModulatorDiagMenuItem;
        private System.Windows.Forms.MenuItem pcmDemodulatorDiagMenuItem;
        private System.Windows.Forms.MenuItem demodulatorDiagMenuItem;
        /// <summary>
        /// Toolbar buttons whose Tag strings (Live, FrameStep, Reset) select the branch in
        /// OnToolbarButtonClick; mTBBtnLive is a toggle button that starts pushed.
        /// </summary>
        private System.Windows.Forms.ToolBarButton mTBBtnLive;
        private System.Windows.Forms.ToolBarButton mTBBtnFrameStep;
        private System.Windows.Forms.ToolBarButton mTBSeperator4;
        private System.Windows.Forms.ToolBarButton mTBBtnReset;
		private System.Windows.Forms.MenuItem filterMenuItem;
        private System.Windows.Forms.MenuItem rtmConnectionsDiagMenuItem;
        /// <summary>
        /// Typed as the interface but cast to LVAcqClient wherever the thread is resumed or
        /// stopped, so the instance must be an LVAcqClient or those casts throw.
        /// </summary>
        private IAcqClient acqClient;
		#endregion

		#region ---- Methods ----
        public DpcmModuleForm()
		{
            // Runs first because it creates the menu items and toolbar buttons that the rest of
            // the constructor and the handlers use.
            InitializeComponent();
            // Registers this form's language provider in the shared table, keyed by the form
            // itself.
            RaltaLia.Localization.LVLanguage.LanguagePropertyProviderHashtable.Add(this, mLanguageProvider);
            
			// -- Tool bar
			LoadProbeToolBar(LVInstruments.OSCILLOSCOPE | LVInstruments.SPECTRUM_ANALYZER);

			// Panels
			settingsPanel = new DpcmSettingsPanel();
            // The panel title comes from this assembly's resources, and the same key is registered
            // with mLanguageProvider so the control stays tied to that translation entry.
            settingsPanel.Text = RaltaLia.Localization.LVLanguage.GetText("LKEY2_12", System.Reflection.Assembly.GetExecutingAssembly());
            this.mLanguageProvider.SetTranslationID(settingsPanel, "LKEY2_12");

			// -- Faults panel
			faultsForm = new DpcmFaultsForm();
            // Help for the faults dialog opens a topic inside a compiled help file under the
            // 32-bit Program Files folder.
            faultsForm.HelpNamespace = RaltaLia.Windows.Forms.LVForm.GetProgramFilesX86Dir() + @"\Festo Didactic\Helps\LVCT0.chm";
            faultsForm.HelpNavigator = HelpNavigator.Topic;
            faultsForm.HelpKeyword = "Html/Faults.htm";
            faultsForm.HelpFileName = "LVCT0.chm";
            faultsForm.Text = RaltaLia.Localization.LVLanguage.GetText("LKEY2_41", System.Reflection.Assembly.GetExecutingAssembly());
            this.mLanguageProvider.SetTranslationID(faultsForm, "LKEY2_41");

            // Connecting documents
            generalDoc = new DpcmGeneralDocument();
            // Every document starts at the client origin with the full client size; docking in
            // OnLoad then decides its actual place.
            generalDoc.Location = this.ClientRectangle.Location;
            generalDoc.Size = this.ClientSize;
            generalDoc.HideOnClose = true;
            generalDoc.Text = RaltaLia.Localization.LVLanguage.GetText("LKEY2_13", System.Reflection.Assembly.GetExecutingAssembly());
            this.mLanguageProvider.SetTranslationID(generalDoc, "LKEY2_13");
            AddDrawingDocument(generalDoc);
            generalDoc.PanMode();

            // Modulator connecting documents
            dpcmEncoderDoc = new DpcmModulatorDocument();
            dpcmEncoderDoc.Location = this.ClientRectangle.Location;
            dpcmEncoderDoc.Size = this.ClientSize;
            dpcmEncoderDoc.HideOnClose = true;
            dpcmEncoderDoc.Text = RaltaLia.Localization.LVLanguage.GetText("LKEY2_14", System.Reflection.Assembly.GetExecutingAssembly());
            this.mLanguageProvider.SetTranslationID(dpcmEncoderDoc, "LKEY2_14");
            AddDrawingDocument(dpcmEncoderDoc);
			dpcmEncoderDoc.PanMode();

			// PCM Encoder connecting documents
			pcmEncoderDoc = new DpcmPcmModulatorDocument();
            pcmEncoderDoc.Location = this.ClientRectangle.Location;
            pcmEncoderDoc.Size = this.ClientSize;
            pcmEncoderDoc.HideOnClose = true;
            pcmEncoderDoc.Text = RaltaLia.Localization.LVLanguage.GetText("LKEY2_15", System.Reflection.Assembly.GetExecutingAssembly());
            this.mLanguageProvider.SetTranslationID(pcmEncoderDoc, "LKEY2_15");
            AddDrawingDocument(pcmEncoderDoc);
            pcmEncoderDoc.PanMode();

			// PCM Decoder connecting documents
			pcmDecoderDoc = new DpcmPcmDemodulatorDocument();
            pcmDecoderDoc.Location = this.ClientRectangle.Location;
            pcmDecoderDoc.Size = this.ClientSize;
            pcmDecoderDoc.HideOnClose = true;
            pcmDecoderDoc.Text = RaltaLia.Localization.LVLanguage.GetText("LKEY2_16", System.Reflection.Assembly.GetExecutingAssembly());
            this.mLanguageProvider.SetTranslationID(pcmDecoderDoc, "LKEY2_16");
            AddDrawingDocument(pcmDecoderDoc);
            pcmDecoderDoc.PanMode();

			// Demodulator connecting documents
			dpcmDecoderDoc = new DpcmDemodulatorDocument();
            dpcmDecoderDoc.Location = this.ClientRectangle.Location;
            dpcmDecoderDoc.Size = this.ClientSize;
            dpcmDecoderDoc.HideOnClose = true;
            dpcmDecoderDoc.Text = RaltaLia.Localization.LVLanguage.GetText("LKEY2_17", System.Reflection.Assembly.GetExecutingAssembly());
            this.mLanguageProvider.SetTranslationID(dpcmDecoderDoc, "LKEY2_17");
            AddDrawingDocument(dpcmDecoderDoc);
            dpcmDecoderDoc.PanMode();

			// Built like the other documents; UpdateDpcmData does not feed this one.
			dpcmLowpassFilterDoc = new DpcmLowpassFilterDocument();
            dpcmLowpassFilterDoc.Location = this.ClientRectangle.Location;
            dpcmLowpassFilterDoc.Size = this.ClientSize;
            dpcmLowpassFilterDoc.HideOnClose = true;
            dpcmLowpassFilterDoc.Text = RaltaLia.Localization.LVLanguage.GetText("LKEY2_58", System.Reflection.Assembly.GetExecutingAssembly());
            this.mLanguageProvider.SetTranslationID(dpcmLowpassFilterDoc, "LKEY2_58");
            AddDrawingDocument(dpcmLowpassFilterDoc);
			dpcmLowpassFilterDoc.PanMode();

			// RTM Connections
			rtmConnectionsDoc = new DpcmRtmConnectionsDocument();
            rtmConnectionsDoc.Location = this.ClientRectangle.Location;
            rtmConnectionsDoc.Size = this.ClientSize;
            rtmConnectionsDoc.HideOnClose = true;
            rtmConnectionsDoc.Text = RaltaLia.Localization.LVLanguage.GetText("LKEY2_18", System.Reflection.Assembly.GetExecutingAssembly());
            this.mLanguageProvider.SetTranslationID(rtmConnectionsDoc, "LKEY2_18");
            AddDrawingDocument(rtmConnectionsDoc);
            rtmConnectionsDoc.PanMode();
            // Enabled only once every document field is assigned, because OnMenuItemClick and
            // OnMenuPopUp use all of them without null checks.
            mMainMenu.EnableItemEvents();

            Initialize();

            // Acq
            InitializeAcq d_initializeAcq = new InitializeAcq(InitializeData);
            UpdateData d_updateData = new UpdateData(UpdateDpcmData);
            this.acqClient = new LVAcqClient(d_initializeAcq, d_updateData);
            ((LVAcqClient)this.acqClient).ResumeThread();
            // Applies the current thread's UI culture name as the language once all translatable
            // parts exist.
            SetLanguage(System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
        }

        /// <summary>
        /// Supplies this assembly's translation resources; GetHeritedRessMgr covers the base form's
        /// assembly.
        /// </summary>
        public System.Resources.ResourceManager GetRessMgr()
        {
            System.Resources.ResourceManager rm = RaltaLia.Localization.LVLanguage.GetTranslateResManager(System.Reflection.Assembly.GetExecutingAssembly());

            return rm;
        }

        /// <summary>
        /// Restores defaults: the base reset runs first, then fixed values are written into the
        /// module settings by position, so each index must match the order in which the module
        /// defines its settings.
        /// </summary>
        public override void ResetSystem()
		{
			base.ResetSystem();
			LVCommonSettings objSettings = MelvoTo.GetApp().CurrentModule.Settings;
			objSettings[2].Value = DpcmSettings.CompressionLaw._Dir;
			objSettings[3].Value = "1111 1111";
			objSettings[5].Value = DpcmSettings.Operation._Normal;
			objSettings[7].Value = DpcmSettings.ExpansionLaw._Offset;
			objSettings[6].Value = (float)1;
			objSettings[9].Value = AcDcEnum.DC;
			objSettings[8].Value = DpcmSettings.Order4._4th;
			objSettings[10].Value = (int)3400;
			objSettings[11].Value = DpcmSettings.DecimationFactor._1;
			objSettings[16].Value = ShownConnections.Hide;
			objSettings[4].Value = DpcmSettings.BufferMemOutput.Normal;
			objSettings[1].Value = DpcmSettings.DataSource.AtoD;
			objSettings[0].Value = "1111 1111";
			// Setting 12 is 0 here and mTBBtnLive is pushed next, the same pair
			// OnToolbarButtonClick produces for a pushed Live button, so button and setting agree
			// after a reset.
			objSettings[12].Value = (int)0;
			mTBBtnLive.Pushed = true;
			// Redraws the grid so the panel shows the values just written.
			settingsPanel.RefreshGrid();
		}

		/// <summary>
		/// Translations for inherited controls come from the assembly that defines
		/// CyriNiaModuleFrm.
		/// </summary>
		public System.Resources.ResourceManager GetHeritedRessMgr()
		{
			return RaltaLia.Localization.LVLanguage.GetTranslateResManager(typeof(CyriNiaModuleFrm).Assembly);
		}

        /// <summary>
        /// Stops the acquisition thread before base disposal; OnClosing does the same, so the
        /// thread is stopped on either path.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            ((LVAcqClient)this.acqClient).StopThread();
            base.Dispose(disposing);
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            ((LVAcqClient)this.acqClient).StopThread();
            base.OnClosing(e);
        }

        public void ShowGeneralDoc()
        {
            generalDoc.Show();
        }

        public void ShowPcmEncoderDoc()
        {
            pcmEncoderDoc.Show();
        }

        public void ShowDpcmEncoderDoc()
        {
            dpcmEncoderDoc.Show();
        }

        public void ShowDpcmDecoderDoc()
        {
            dpcmDecoderDoc.Show();
        }

        public void ShowPcmDecoderDoc()
        {
            pcmDecoderDoc.Show();
        }

        public void ShowLowpassFilterDoc()
        {
            dpcmLowpassFilterDoc.Show();
        }

        public void ShowConnectionsDoc()
        {
            rtmConnectionsDoc.Show();
        }

        /// <summary>
        /// Dispatches on the menu id assigned through mIdProvider. View items toggle a panel or
        /// document from its IsHidden state and set the clicked item's check mark to match. Unknown
        /// ids go to the base handler, and any exception from a branch, including the base call, is
        /// shown in a message box instead of propagating.
        /// </summary>
        protected override void OnMenuItemClick(object sender, System.EventArgs e)
        {
            // This cast sits outside the try, so event args of another type throw here uncaught.
            string strId = ((RaltaLia.Windows.Forms.LVModuleMenuEventArgs)e).Id;
            try
            {
                switch (strId)
                {
                    case "File.New":
                        this.ResetSystem();
                        break;
                    case "File.Exit":
                        this.Close();
                        break;
                    case "View.Settings":
                        if (settingsPanel.IsHidden)
                        {
                            settingsPanel.Show();
                            ((RaltaLia.Windows.Forms.LVModuleMenuEventArgs)e).Item.Checked = true;
                        }
                        else
                        {
                            settingsPanel.Hide();
                            ((RaltaLia.Windows.Forms.LVModuleMenuEventArgs)e).Item.Checked = false;
                        }
                        break;
					case "View.Diagrams.General":
                        if (generalDoc.IsHidden)
                        {
                            generalDoc.Show();
                            ((RaltaLia.Windows.Forms.LVModuleMenuEventArgs)e).Item.Checked = true;
                        }
                        else
                        {
                            generalDoc.Hide();
                            ((RaltaLia.Windows.Forms.LVModuleMenuEventArgs)e).Item.Checked = false;
                        }
						break;
					case "View.Diagrams.DpcmModulator":
						if(dpcmEncoderDoc.IsHidden)
						{
							dpcmEncoderDoc.Show();
							((RaltaLia.Windows.Forms.LVModuleMenuEventArgs)e).Item.Checked = true;
						}
						else
						{
							dpcmEncoderDoc.Hide();
							((RaltaLia.Windows.Forms.LVModuleMenuEventArgs)e).Item.Checked = false;
						}
						break;
					case "View.Diagrams.PcmModulator":
						if(pcmEncoderDoc.IsHidden)
						{
							pcmEncoderDoc.Show();
							((RaltaLia.Windows.Forms.LVModuleMenuEventArgs)e).Item.Checked = true;
						}
						else
						{
							pcmEncoderDoc.Hide();
							((RaltaLia.Windows.Forms.LVModuleMenuEventArgs)e).Item.Checked = false;
						}
						break;
					case "View.Diagrams.PcmDemodulator":
						if(pcmDecoderDoc.IsHidden)
						{
							pcmDecoderDoc.Show();
							((RaltaLia.Windows.Forms.LVModuleMenuEventArgs)e).Item.Checked = true;
						}
						else
						{
							pcmDecoderDoc.Hide();
							((RaltaLia.Windows.Forms.LVModuleMenuEventArgs)e).Item.Checked = false;
						}
						break;
					case "View.Diagrams.DpcmDemodulator":
						if(dpcmDecoderDoc.IsHidden)
						{
							dpcmDecoderDoc.Show();
							((RaltaLia.Windows.Forms.LVModuleMenuEventArgs)e).Item.Checked = true;
						}
						else
						{
							dpcmDecoderDoc.Hide();
							((RaltaLia.Windows.Forms.LVModuleMenuEventArgs)e).Item.Checked = false;
						}
						break;
					case "View.Diagrams.DpcmLowpassFilter":
						if(dpcmLowpassFilterDoc.IsHidden)
						{
							dpcmLowpassFilterDoc.Show();
							((RaltaLia.Windows.Forms.LVModuleMenuEventArgs)e).Item.Checked = true;
						}
						else
						{
							dpcmLowpassFilterDoc.Hide();
							((RaltaLia.Windows.Forms.LVModuleMenuEventArgs)e).Item.Checked = false;
						}
						break;
					case "View.Diagrams.RtmConnections":
						if(rtmConnectionsDoc.IsHidden)
						{
							rtmConnectionsDoc.Show();
							((RaltaLia.Windows.Forms.LVModuleMenuEventArgs)e).Item.Checked = true;
						}
						else
						{
							rtmConnectionsDoc.Hide();
							((RaltaLia.Windows.Forms.LVModuleMenuEventArgs)e).Item.Checked = false;
						}
						break;
					case "Tools.Faults":
						// When CheckAppCD fails, a password dialog is built with the stored
						// Password setting and shown with the faults form; an Abort result closes
						// this whole module form. Otherwise the faults form opens modally at once.
						if(!RaltaLia.Windows.GuiComponents.LVPswdDlg.CheckAppCD("85021"))
						{
							RaltaLia.Windows.GuiComponents.LVPswdDlg dlgPassword = new RaltaLia.Windows.GuiComponents.LVPswdDlg("85021", MelvoTo.GetApp().XmlFile.GetSetting("Password"));
                            dlgPassword.HelpNamespace = RaltaLia.Windows.Forms.LVForm.GetProgramFilesX86Dir() + @"\Festo Didactic\Helps\LVCT0.chm";
                            dlgPassword.HelpNavigator = HelpNavigator.Topic;
							dlgPassword.HelpKeyword = "Html/Password Protection.htm";
                            dlgPassword.HelpFileName = "LVCT0.chm";
							dlgPassword.ShowDialog(faultsForm, this);
							if(dlgPassword.DialogResult == DialogResult.Abort)
							{
								this.Close();
							}
						}
						else
						{
							faultsForm.ShowDialog(this);
						}
                        break;
                    default:
                        base.OnMenuItemClick(sender, e);
                        break;
                }
            }
            catch (System.Exception exc)
            {
                // Only the message text is shown; the menu action is simply abandoned.
                System.Windows.Forms.MessageBox.Show(exc.Message);
            }
        }
        /// <summary>
        /// Before the View menu opens, each check mark is set from actual visibility, because
        /// documents can also be hidden through their own close buttons (HideOnClose) without
        /// passing through OnMenuItemClick. Other menus go straight to the base handler.
        /// </summary>
        protected override void OnMenuPopUp(object sender, System.EventArgs e)
        {
            if (((RaltaLia.Windows.Forms.LVModuleMenuEventArgs)e).Id == "View")
            {
                if (!settingsPanel.IsHidden)
                {
                    SettingsMenuItem.Checked = true;
                }
                else
                {
                    SettingsMenuItem.Checked = false;
                }

                if (!generalDoc.IsHidden)
                {
                    generalDiagMenuItem.Checked = true;
                }
                else
                {
                    generalDiagMenuItem.Checked = false;
                }

				if(!dpcmEncoderDoc.IsHidden)
				{
					modulatorDiagMenuItem.Checked = true;
				}
				else
				{
                    modulatorDiagMenuItem.Checked = false;
				}

				if(!pcmEncoderDoc.IsHidden)
				{
					pcmModulatorDiagMenuItem.Checked = true;
				}
				else
				{
                    pcmModulatorDiagMenuItem.Checked = false;
				}

				if(!pcmDecoderDoc.IsHidden)
				{
					pcmDemodulatorDiagMenuItem.Checked = true;
				}
				else
				{
                    pcmDemodulatorDiagMenuItem.Checked = false;
				}

				if(!dpcmDecoderDoc.IsHidden)
				{
					demodulatorDiagMenuItem.Checked = true;
				}
				else
				{
                    demodulatorDiagMenuItem.Checked = false;
				}

				if(!dpcmLowpassFilterDoc.IsHidden)
				{
					filterMenuItem.Checked = true;
				}
				else
				{
					filterMenuItem.Checked = false;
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
        
        /// <summary>
        /// Docks everything under a wait cursor: the documents go into the dock panel in this
        /// order, the settings panel docks on the right, and the inherited generatorSettingsPanel
        /// sits above it in the same pane, taking half its height (proportion 0.5).
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            generalDoc.Show(mDockPanel);
            pcmEncoderDoc.Show(mDockPanel);
            dpcmEncoderDoc.Show(mDockPanel);
            dpcmDecoderDoc.Show(mDockPanel);
            pcmDecoderDoc.Show(mDockPanel);
            dpcmLowpassFilterDoc.Show(mDockPanel);
            rtmConnectionsDoc.Show(mDockPanel);
            settingsPanel.Show(mDockPanel, WeifenLuo.WinFormsUI.Docking.DockState.DockRight);
            generatorSettingsPanel.Show(settingsPanel.Pane, WeifenLuo.WinFormsUI.Docking.DockAlignment.Top, 0.5);

            // Fitting runs after docking so each drawing sees its final size; generalDoc is
            // activated last so it becomes the front document.
            generalDoc.AutoFitDrawingFirstTime();
            pcmEncoderDoc.AutoFitDrawingFirstTime();
            dpcmEncoderDoc.AutoFitDrawingFirstTime();
            dpcmDecoderDoc.AutoFitDrawingFirstTime();
            pcmDecoderDoc.AutoFitDrawingFirstTime();
            dpcmLowpassFilterDoc.AutoFitDrawingFirstTime();
            rtmConnectionsDoc.AutoFitDrawingFirstTime();
            generalDoc.Activate();
            // The base load runs only after all docking and fitting is done.
            base.OnLoad (e);
        }

        /// <summary>
        /// Factory callback for the acquisition client: asks the current module's AcqFactory for an
        /// IBasicAcqDataProvider and sets it to receive DpcmData. The current module must be a
        /// DpcmModule and the instance an LVBasicAcqDataProvider, or the casts throw.
        /// </summary>
        protected RaltaLia.Acq.IAcqDataProvider InitializeData()
        {
            LVBasicAcqDataProvider objProvider = (LVBasicAcqDataProvider)((DpcmModule)MelvoTo.GetApp().CurrentModule).AcqFactory.CreateInstance(typeof(IBasicAcqDataProvider), null);
            objProvider.InitDataReception(typeof(DpcmData),1);
                return objProvider;
        }

        /// <summary>
        /// Update callback: null or empty arrays do nothing, and only aData[0] is used, cast to
        /// DpcmData, so any further elements are ignored. Only the two encoder and two decoder
        /// documents get values; the general, low-pass filter and connections documents are not
        /// updated here.
        /// </summary>
        protected void UpdateDpcmData(LVAcqData[] aData)
        {
            if (aData == null || aData.Length == 0)
                return;

            if (this.pcmEncoderDoc != null)
                this.pcmEncoderDoc.UpdateValues((DpcmData)aData[0]);
            if (this.dpcmEncoderDoc != null)
                this.dpcmEncoderDoc.UpdateValues((DpcmData)aData[0]);
            if (this.dpcmDecoderDoc != null)
                this.dpcmDecoderDoc.UpdateValues((DpcmData)aData[0]);
            if (this.pcmDecoderDoc != null)
                this.pcmDecoderDoc.UpdateValues((DpcmData)aData[0]);
        }


		/// <summary>
		/// Designer-generated layout. Each View.Diagrams id set with mIdProvider matches a case in
		/// OnMenuItemClick, and the diagram items are added in the order of their Index values 0 to
		/// 6. The inherited Logic A button and menu item are disabled and hidden.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DpcmModuleForm));
            this.generalDiagMenuItem = new System.Windows.Forms.MenuItem();
            this.modulatorDiagMenuItem = new System.Windows.Forms.MenuItem();
            this.pcmModulatorDiagMenuItem = new System.Windows.Forms.MenuItem();
            this.pcmDemodulatorDiagMenuItem = new System.Windows.Forms.MenuItem();
            this.demodulatorDiagMenuItem = new System.Windows.Forms.MenuItem();
            this.rtmConnectionsDiagMenuItem = new System.Windows.Forms.MenuItem();
            this.mTBBtnLive = new System.Windows.Forms.ToolBarButton();
            this.mTBBtnFrameStep = new System.Windows.Forms.ToolBarButton();
            this.mTBSeperator4 = new System.Windows.Forms.ToolBarButton();
            this.mTBBtnReset = new System.Windows.Forms.ToolBarButton();
            this.filterMenuItem = new System.Windows.Forms.MenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.mPanelInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mPanelIpRtm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mPanelCon)).BeginInit();
            this.SuspendLayout();
            // 
            // mToolBar
            // 
            this.mToolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.mTBSeperator4,
            this.mTBBtnLive,
            this.mTBBtnFrameStep,
            this.mTBBtnReset});
            this.mToolBar.Size = new System.Drawing.Size(720, 28);
            this.mToolBar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.OnToolbarButtonClick);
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
            this.mTBImageList.Images.SetKeyName(14, "");
            this.mTBImageList.Images.SetKeyName(15, "");
            this.mTBImageList.Images.SetKeyName(16, "");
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
            this.mLanguageProvider.SetTranslationID(this.SettingsMenuItem, "LKEY2_146");
            // 
            // DiagramsMenuItem
            // 
            this.DiagramsMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.generalDiagMenuItem,
            this.pcmModulatorDiagMenuItem,
            this.modulatorDiagMenuItem,
            this.demodulatorDiagMenuItem,
            this.pcmDemodulatorDiagMenuItem,
            this.filterMenuItem,
            this.rtmConnectionsDiagMenuItem});
            // 
            // mTBBtnLogicA
            // 
            this.mTBBtnLogicA.Enabled = false;
            this.mTBBtnLogicA.Visible = false;
            this.LogicAMenuItem.Visible = false;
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
            this.mIdProvider.SetId(this.modulatorDiagMenuItem, "View.Diagrams.DpcmModulator");
            this.modulatorDiagMenuItem.Index = 2;
            this.modulatorDiagMenuItem.Text = "&Modulator";
            this.mLanguageProvider.SetTranslationID(this.modulatorDiagMenuItem, "LKEY2_43");
            // 
            // pcmModulatorDiagMenuItem
            // 
            this.mIdProvider.SetId(this.pcmModulatorDiagMenuItem, "View.Diagrams.PcmModulator");
            this.pcmModulatorDiagMenuItem.Index = 1;
            this.pcmModulatorDiagMenuItem.Text = "&PCM Modulator";
            this.mLanguageProvider.SetTranslationID(this.pcmModulatorDiagMenuItem, "LKEY2_44");
            // 
            // pcmDemodulatorDiagMenuItem
            // 
            this.mIdProvider.SetId(this.pcmDemodulatorDiagMenuItem, "View.Diagrams.PcmDemodulator");
            this.pcmDemodulatorDiagMenuItem.Index = 4;
            this.pcmDemodulatorDiagMenuItem.Text = "&PCM Demodulator";
            this.mLanguageProvider.SetTranslationID(this.pcmDemodulatorDiagMenuItem, "LKEY2_45");
            // 
            // demodulatorDiagMenuItem
            // 
            this.mIdProvider.SetId(this.demodulatorDiagMenuItem, "View.Diagrams.DpcmDemodulator");
            this.demodulatorDiagMenuItem.Index = 3;
            this.demodulatorDiagMenuItem.Text = "&Demodulator";
            this.mLanguageProvider.SetTranslationID(this.demodulatorDiagMenuItem, "LKEY2_46");
            // 
            // rtmConnectionsDiagMenuItem
            // 
            this.mIdProvider.SetId(this.rtmConnectionsDiagMenuItem, "View.Diagrams.RtmConnections");
            this.rtmConnectionsDiagMenuItem.Index = 6;
            this.rtmConnectionsDiagMenuItem.Text = "&RtmConnections";
            this.mLanguageProvider.SetTranslationID(this.rtmConnectionsDiagMenuItem, "LKEY2_47");
            // 
            // mTBBtnLive
            // 
            this.mTBBtnLive.ImageIndex = 14;
            this.mTBBtnLive.Name = "mTBBtnLive";
            this.mTBBtnLive.Pushed = true;
            this.mTBBtnLive.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
            this.mTBBtnLive.Tag = "Live";
            // 
            // mTBBtnFrameStep
            // 
            this.mTBBtnFrameStep.ImageIndex = 15;
            this.mTBBtnFrameStep.Name = "mTBBtnFrameStep";
            this.mTBBtnFrameStep.Tag = "FrameStep";
            // 
            // mTBSeperator4
            // 
            this.mTBSeperator4.Name = "mTBSeperator4";
            this.mTBSeperator4.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // mTBBtnReset
            // 
            this.mTBBtnReset.ImageIndex = 16;
            this.mTBBtnReset.Name = "mTBBtnReset";
            this.mTBBtnReset.Tag = "Reset";
            // 
            // filterMenuItem
            // 
            this.mIdProvider.SetId(this.filterMenuItem, "View.Diagrams.DpcmLowpassFilter");
            this.filterMenuItem.Index = 5;
            this.filterMenuItem.Text = "Low-Pass Filter";
            this.mLanguageProvider.SetTranslationID(this.filterMenuItem, "LKEY2_147");
            // 
            // DpcmModuleForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(720, 506);
            this.HelpKeyword = "Html/LVCT.htm";
            this.mHelpProvider.SetHelpKeyword(this, "Html/LVCT.htm");
            this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "DpcmModuleForm";
            this.mHelpProvider.SetShowHelp(this, true);
            this.Text = "LVCT - DPCM";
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


        /// <summary>
        /// Routes toolbar clicks by the button's Tag. Live writes setting 12 as 0 when pushed and 1
        /// when released; FrameStep sets 12 and 13 to 1; Reset sets 14 to 1. With no current
        /// module, or a Tag that is null, not a string or none of these, nothing is written.
        /// </summary>
        private void OnToolbarButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
            System.Windows.Forms.ToolBarButton button = e.Button;
			RaltaLia.LVModule pcmModule = MelvoTo.GetApp().CurrentModule;
            if (pcmModule == null)
                return;

            string strTag = button.Tag as string;
			switch (strTag)
			{
				case "Live":
					if (button.Pushed)
					{
						pcmModule.Settings[12].Value = (int) 0;
						return;
					}
					pcmModule.Settings[12].Value = (int) 1;
					return;
				case "FrameStep":
					// Releasing Live keeps the button in step with setting 12 becoming 1, the same
					// value the Live branch writes when it is unpushed.
					this.mTBBtnLive.Pushed = false;
					pcmModule.Settings[12].Value = (int) 1;
					pcmModule.Settings[13].Value = (int) 1;
					return;
				case "Reset":
					pcmModule.Settings[14].Value = (int) 1;
					return;
				default:
					return;
			}
		}
		#endregion
	}
}
