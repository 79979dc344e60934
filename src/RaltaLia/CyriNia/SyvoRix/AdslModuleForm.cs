/*
 * Hosts the main window of a module that presents a transmission chain as six docked diagram
 * documents, plus a settings panel, a performance display and a faults dialog, all built once in
 * the constructor and afterwards shown or hidden. The constructor also builds two polynomial
 * editors from the current module's polynomial settings and starts an acquisition client. That
 * client's InitializeData callback creates the data provider, and its UpdateAdslData callback
 * pushes each sample into the transmitter and receiver diagrams, the performance display and the
 * status bar. Menu clicks arrive as string ids in OnMenuItemClick and toggle the matching window,
 * while OnMenuPopUp keeps the View check marks in step with what is visible. Toolbar buttons and
 * ResetSystem write straight into the current module's shared settings, and the acquisition thread
 * is stopped on closing and again on dispose.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

using RaltaLia;
using RaltaLia.Acq;
using RaltaLia.Util;
using RaltaLia.Drawing;
using RaltaLia.CyriNia;
using RaltaLia.CyriNia.SyvoRix;
using RaltaLia.Windows.GuiComponents;
using RaltaLia.Windows.Forms;
using RaltaLia.Localization;
using WeifenLuo.WinFormsUI.Docking;

namespace RaltaLia.CyriNia.SyvoRix
{
	/// <summary>
	/// AdslModuleForm is the primary form for the Adsl data comm module.
	/// </summary>
	public class AdslModuleForm : CyriNiaModuleFrm, ITranslatableContainer, ITranslatableHeritedContainer
	{
		private MenuItem closeDPMenuItem;
		private MenuItem performanceMenuItem;
		private MenuItem viterbiDecoderDiagMenuItem;
		/// <summary>
		/// Created by AddDspStatusPanel, so it stays null until that call; UpdateAdslData tests it
		/// before writing DSP usage text.
		/// </summary>
		private StatusBarPanel mPanelDsp;

		/// <summary>
		/// The fault form displayed by the form when needed.
		/// </summary>
		protected AdslFaultsForm faultsForm = null;
		/// <summary>
		/// The settings panel displayed by the form when needed.
		/// </summary>
		protected AdslSettingsPanel settingsPanel = null;
				/// <summary>
				/// The general diagram form displayed by the form when needed.
				/// </summary>
				protected AdslGeneralDocument generalDoc = null;
				/// <summary>
				/// The performance display form displayed by the form when needed.
				/// </summary>
				protected PerformanceDisplayForm performanceForm = null;
		/// <summary>
		/// The transmitter diagram form displayed by the form when needed.
		/// </summary>
		protected AdslTransmitterDocument transmitterDoc = null;
            /// <summary>
            /// The receiver diagram form displayed by the form when needed.
            /// </summary>
            protected AdslReceiverDocument receiverDoc = null;
        	/// <summary>
        	/// The viterbi decoder diagram form displayed by the form when needed.
        	/// </summary>
        	protected AdslViterbiDecoderDocument viterbiDecoderDoc = null;
            /// <summary>
            /// The trellis coding diagram form displayed by the form when needed.
            /// </summary>
            protected AdslTrellisCodingDocument trellisCodingDoc = null;
		/// <summary>
		/// The Rtm diagram form displayed by the form when needed.
		/// </summary>
		protected AdslRtmConnectionsDocument rtmConnectionsDoc = null;
	        /// <summary>
        	/// The polynomial editor for the Reed-Solomon form displayed by the form when needed.
        	/// </summary>
        	protected PolynomialEditor rsPolynomialEditorForm = null;
	        /// <summary>
        	/// The polynomial editor for the CRC form displayed by the form when needed.
                /// </summary>
        	protected PolynomialEditor crcPolynomialEditorForm = null;
			/// <summary>
			/// Menu entries under the Diagrams menu; their Checked state is set on click in
			/// OnMenuItemClick and refreshed from each document's IsHidden in OnMenuPopUp.
			/// </summary>
			private MenuItem generalDiagMenuItem;
			private MenuItem transmitterDiagMenuItem;
			private MenuItem receiverDiagMenuItem;
			private MenuItem trellisCodingDiagMenuItem;
			private System.Windows.Forms.ToolBarButton mTBSeparator4;
			private MenuItem rtmConnectionsDiagMenuItem;
			/// <summary>
			/// Toggle button tagged "Live"; it starts pushed, and mToolBar_ButtonClick releases it
			/// when a frame step is requested.
			/// </summary>
			private System.Windows.Forms.ToolBarButton mTBBtnLive;
			private System.Windows.Forms.ToolBarButton mTBBtnFrameStep;
			/// <summary>
			/// Created near the end of the constructor with this form's two callbacks; OnClosing
			/// and Dispose both cast it to LVAcqClient to stop its thread.
			/// </summary>
			private IAcqClient acqClient;

		/// <summary>
		/// Constructor.
		/// It initializes the form and it's components.
		/// </summary>
		public AdslModuleForm()
			: base()
		{
			
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			
			// We need to add some component that needs to be translated but that the 
			// LVModuleFrm can't/didn't translate.
			LVLanguage.LanguagePropertyProviderHashtable.Add(this, mLanguageProvider);

			// Initialize the DCTS toolbar.
			LoadProbeToolBar(LVInstruments.OSCILLOSCOPE);

			//Constructs performance display form
			if ( performanceForm == null )
			{
				// Every field starts as null, so each of these guards is true on first
				// construction and every window is built exactly once here.
				performanceForm = new PerformanceDisplayForm();
				performanceForm.Text = LVLanguage.GetText("LKEY2_181",Assembly.GetExecutingAssembly());
				// The translation id is registered alongside the text so that a later SetLanguage
				// call can retranslate the caption.
				mLanguageProvider.SetTranslationID(performanceForm,"LKEY2_181");
			}

			//Constructs settingsform
			if ( settingsPanel == null )
			{
				settingsPanel = new AdslSettingsPanel();
				settingsPanel.Text = LVLanguage.GetText("LKEY2_12",Assembly.GetExecutingAssembly());
				mLanguageProvider.SetTranslationID(settingsPanel,"LKEY2_12");
			}

			// Construct faults form.
			if (faultsForm == null)
			{
				// The help settings below point F1 help from the faults dialog at the Faults topic
				// of the shared help file.
				faultsForm = new AdslFaultsForm();

				// Specify the .chm help file.
				faultsForm.HelpNamespace = 
					LVForm.GetProgramFilesX86Dir() + @"\Festo Didactic\Helps\LVCT0.chm";
				faultsForm.HelpNavigator = HelpNavigator.Topic;
				faultsForm.HelpKeyword = @"Html/Faults.htm";
				faultsForm.HelpFileName = @"LVCT0.chm";
				faultsForm.Text = LVLanguage.GetText("LKEY2_41",Assembly.GetExecutingAssembly());
				mLanguageProvider.SetTranslationID(faultsForm,"LKEY2_41");
			}

			//Constructs general Diagram Editors
			if ( generalDoc == null )
			{
				generalDoc = new AdslGeneralDocument();
				// Each diagram starts covering the whole client area; HideOnClose makes closing it
				// only hide it, so the same instance can be shown again from the menu.
				generalDoc.Location = this.ClientRectangle.Location;
				generalDoc.Size = this.ClientSize;
				generalDoc.HideOnClose = true;
				generalDoc.Text = LVLanguage.GetText("LKEY2_13",Assembly.GetExecutingAssembly());
				mLanguageProvider.SetTranslationID(generalDoc,"LKEY2_13");

				// Registering the document with the base frame comes before PanMode, so the
				// document is part of the frame before its interaction mode is set.
				this.AddDrawingDocument(generalDoc);
				generalDoc.PanMode();
			}

            //Constructs transmitter diagram Editors
			if ( transmitterDoc == null )
			{
				// Same set-up pattern as the general diagram, repeated below for the trellis
				// coding, receiver, Viterbi decoder and connections diagrams.
				transmitterDoc = new AdslTransmitterDocument();
				transmitterDoc.Location = this.ClientRectangle.Location;
				transmitterDoc.Size = this.ClientSize;
				transmitterDoc.HideOnClose = true;
				transmitterDoc.Text = LVLanguage.GetText("LKEY2_14",Assembly.GetExecutingAssembly());
				mLanguageProvider.SetTranslationID(transmitterDoc,"LKEY2_14");

				this.AddDrawingDocument(transmitterDoc);
				transmitterDoc.PanMode();
			}

            //Constructs trellisCodingDoc diagram Editors
            if ( trellisCodingDoc == null )
            {
                trellisCodingDoc = new AdslTrellisCodingDocument();
                trellisCodingDoc.Location = this.ClientRectangle.Location;
                trellisCodingDoc.Size = this.ClientSize;
                trellisCodingDoc.HideOnClose = true;
                trellisCodingDoc.Text = LVLanguage.GetText("LKEY2_17",Assembly.GetExecutingAssembly());
                mLanguageProvider.SetTranslationID(trellisCodingDoc,"LKEY2_17");

                this.AddDrawingDocument(trellisCodingDoc);
                trellisCodingDoc.PanMode();
            }

            //Constructs receiver diagram Editors
			if ( receiverDoc == null )
			{
				receiverDoc = new AdslReceiverDocument();
				receiverDoc.Location = this.ClientRectangle.Location;
                receiverDoc.Size = this.ClientSize;
                receiverDoc.HideOnClose = true;
				receiverDoc.Text = LVLanguage.GetText("LKEY2_15",Assembly.GetExecutingAssembly());
				mLanguageProvider.SetTranslationID(receiverDoc,"LKEY2_15");

				this.AddDrawingDocument(receiverDoc);
				receiverDoc.PanMode();
			}

            //Constructs viterbiDecoder diagram Editors
            if (viterbiDecoderDoc == null)
            {
                viterbiDecoderDoc = new AdslViterbiDecoderDocument();
                viterbiDecoderDoc.Location = this.ClientRectangle.Location;
                viterbiDecoderDoc.Size = this.ClientSize;
                viterbiDecoderDoc.HideOnClose = true;
                viterbiDecoderDoc.Text = LVLanguage.GetText("LKEY2_16", Assembly.GetExecutingAssembly());
                mLanguageProvider.SetTranslationID(viterbiDecoderDoc, "LKEY2_16");

                this.AddDrawingDocument(viterbiDecoderDoc);
                viterbiDecoderDoc.PanMode();
            }

			//Constructs Rtm connections diagram Editors
			if ( rtmConnectionsDoc == null )
			{
				rtmConnectionsDoc = new AdslRtmConnectionsDocument();
				rtmConnectionsDoc.Location = this.ClientRectangle.Location;
				rtmConnectionsDoc.Size = this.ClientSize;
				rtmConnectionsDoc.HideOnClose = true;
				rtmConnectionsDoc.Text = LVLanguage.GetText("LKEY2_18",Assembly.GetExecutingAssembly());
				mLanguageProvider.SetTranslationID(rtmConnectionsDoc,"LKEY2_18");

				this.AddDrawingDocument(rtmConnectionsDoc);
				rtmConnectionsDoc.PanMode();
			}

			// Must run after InitializeComponent, because it changes status bar panels that the
			// designer code has already set up.
			this.AddDspStatusPanel();

            /////////////////////////////////////////////////////////////////
            int loopCount = 0;
            // The polynomial is read from the current module's settings as a binary string and
            // parsed base 2, for example "101" becomes 5; this needs
            // MelvoTo.GetApp().CurrentModule to be set before this form is constructed.
            rsPolynomialEditorForm = new PolynomialEditor();
            rsPolynomialEditorForm.InitializePolynomial(LVLanguage.GetText("LKEY2_23", Assembly.GetExecutingAssembly()), 8, System.Convert.ToInt32(((LVSetting)
                MelvoTo.GetApp().CurrentModule.Settings[AdslSettings.Setting.RSPolynomial]).Value.ToString(), 2));

            //Find the first index that has a Zero value
            for (loopCount = 0; loopCount < rsPolynomialEditorForm.Buttons.Count; loopCount++)
            {
                // Only the first term whose text is "0" is made read-only; setting loopCount to
                // Count ends the loop right after that match, and if no term shows "0" nothing is
                // locked.
                if (((PolynomialEditor.PolynomialTerm)rsPolynomialEditorForm.Buttons[loopCount]).Text == "0")
                {
                    ((PolynomialEditor.PolynomialTerm)rsPolynomialEditorForm.Buttons[loopCount]).ReadOnly = true;
                    loopCount = rsPolynomialEditorForm.Buttons.Count;
                }
            }
            /////////////////////////////////////////////////////////////////

            /////////////////////////////////////////////////////////////////
            loopCount = 0;
            // Built the same way as the Reed-Solomon editor, but from the CRC polynomial setting.
            crcPolynomialEditorForm = new PolynomialEditor();
            crcPolynomialEditorForm.InitializePolynomial(LVLanguage.GetText("LKEY2_25", Assembly.GetExecutingAssembly()), 8, System.Convert.ToInt32(((LVSetting)
                MelvoTo.GetApp().CurrentModule.Settings[AdslSettings.Setting.CRCPolynomial]).Value.ToString(), 2));

            //Find the first index that has a Zero value
            for (loopCount = 0; loopCount < crcPolynomialEditorForm.Buttons.Count; loopCount++)
            {
                if (((PolynomialEditor.PolynomialTerm)crcPolynomialEditorForm.Buttons[loopCount]).Text == "0")
                {
                    ((PolynomialEditor.PolynomialTerm)crcPolynomialEditorForm.Buttons[loopCount]).ReadOnly = true;
                    loopCount = crcPolynomialEditorForm.Buttons.Count;
                }
            }
            /////////////////////////////////////////////////////////////////

			//Once the module is fully construct we enable the menu items events.
			this.mMainMenu.EnableItemEvents();

			// Menu item events are enabled only now, after every form they touch exists, so no
			// handler can reach a null document during construction.
			this.Initialize();

			// InitializeData creates the data provider and UpdateAdslData receives each batch;
			// UpdateAdslData runs on the acquisition thread, which is why status text goes through
			// SetDspText.
			acqClient = new LVAcqClient(
				new InitializeAcq(InitializeData),
				new RaltaLia.Acq.UpdateData(UpdateAdslData));

			((LVAcqClient)acqClient).ResumeThread();

			// set the language on initialisation		
			this.SetLanguage(System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
		}

		/// <summary>
		/// A public method that opens tx DP5 table
		/// </summary>
		public void OpenTxDp5Table()
		{
            // transmitterDoc is always created in the constructor, so this forwarding call is
            // usable at any time after construction; the three methods below forward the same way.
            this.transmitterDoc.OpenInterleaverOutputDP();
		}

		/// <summary>
		/// A public method that opens tx DP6 table
		/// </summary>
		public void OpenTxDp6Table()
		{
            this.transmitterDoc.OpenToneOrderingOutputDP();
		}

		/// <summary>
		/// A public method that opens rx DP5 table
		/// </summary>
		public void OpenRxDp5Table()
		{
			this.receiverDoc.OpenQamSlicerOutputDP();
		}

		/// <summary>
		/// A public method that opens rx DP6 table
		/// </summary>
		public void OpenRxDp6Table()
		{
			this.receiverDoc.OpenToneOrderingOutputDP();
		}

		/// <summary>
		/// Adds the DSP usage panel to the status bar created by the base form, inside a
		/// BeginInit/EndInit pair around every panel it touches.
		/// </summary>
		protected void AddDspStatusPanel()
		{
			mPanelDsp = new StatusBarPanel();

			((System.ComponentModel.ISupportInitialize)(mPanelInfo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(mPanelDsp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(mPanelIpRtm)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(mPanelCon)).BeginInit();

			this.mStatusBar.Location = new System.Drawing.Point(0, 484);
			this.mStatusBar.Name = "mStatusBar";
			// Inserting at index 1 places the DSP panel right after the first existing panel
			// rather than at the end.
			this.mStatusBar.Panels.Insert(1, mPanelDsp);
			this.mStatusBar.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.mStatusBar.Size = new System.Drawing.Size(720, 22);

			// The designer sets this panel to 463 pixels; cutting it to 344 frees 119, roughly the
			// 120 that the new DSP panel takes.
			this.mPanelInfo.Width = 344;

			this.mPanelDsp.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.mPanelDsp.Width = 120;

			((System.ComponentModel.ISupportInitialize)(mPanelInfo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(mPanelDsp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(mPanelIpRtm)).EndInit();
			((System.ComponentModel.ISupportInitialize)(mPanelCon)).EndInit();
		}
            /// <summary>
            /// These Show methods rely on HideOnClose, set in the constructor, so a document the
            /// user closed is still alive and can be brought back.
            /// </summary>
            public void ShowGeneralDoc()
            {
            	this.generalDoc.Show();
            }
		public void ShowTransmitterDoc()
		{
			this.transmitterDoc.Show();
		}

        public void ShowTrellisCoderDoc()
        {
            this.trellisCodingDoc.Show();
        }

        public void ShowViterbiDecoderDoc()
		{
            this.viterbiDecoderDoc.Show();
		}

		public void ShowReceiverDoc()
		{
			this.receiverDoc.Show();
		}

		public void ShowRtmConnectionsDoc()
		{
			this.rtmConnectionsDoc.Show();
		}
		/// <summary>
		/// Returns the translation resources of this form's own assembly, while GetHeritedRessMgr
		/// supplies those of the base frame's assembly for inherited components.
		/// </summary>
		public ResourceManager GetRessMgr()
		{
			// We return the ressourcemanager that can translate this form.
			return LVLanguage.GetTranslateResManager(Assembly.GetExecutingAssembly());
		}

		public override void ResetSystem()
		{
			// The base reset runs first, then this module's settings are written back to fixed
			// defaults in the shared settings collection.
			base.ResetSystem();
			// Reset current module values.

			LVCommonSettings moduleSettings = MelvoTo.GetApp().CurrentModule.Settings;

			moduleSettings[AdslSettings.Setting.BncSource].Value = AdslSettings.BncSource.transmitter;
			moduleSettings[AdslSettings.Setting.BncTone].Value = AdslSettings.Tone._7;
            // Both polynomial settings are stored as binary strings, the same format the
            // constructor parses with Convert.ToInt32(value, 2).
            moduleSettings[AdslSettings.Setting.CRCPolynomial].Value = "100011101";
            moduleSettings[AdslSettings.Setting.Interleaver].Value = OnOffEnum.Off;
            moduleSettings[AdslSettings.Setting.InterleaverDepth].Value = AdslSettings.Depth._2;
            // The byte count goes back to 256 on reset.
            moduleSettings[AdslSettings.Setting.NbBytesToSend].Value = 256;
            moduleSettings[AdslSettings.Setting.ReceiverFrameSync].Value = OnOffEnum.On;
            moduleSettings[AdslSettings.Setting.ReceiverReedSolomonSwitch].Value = OpenedClosedEnum.Closed;
            moduleSettings[AdslSettings.Setting.ReceiverInterleaverSwitch].Value = OpenedClosedEnum.Closed;
            moduleSettings[AdslSettings.Setting.ReceiverViterbiSwitch].Value = OpenedClosedEnum.Closed;
            moduleSettings[AdslSettings.Setting.ReedSolomon].Value = OnOffEnum.Off;
            moduleSettings[AdslSettings.Setting.ResetCrc].Value = 0;
            moduleSettings[AdslSettings.Setting.ResetFrameSync].Value = 0;
            moduleSettings[AdslSettings.Setting.RSPolynomial].Value = "100011101";
            // These entries are set by raw index and not by the named AdslSettings.Setting ids. They
            // must stay in step with the module's settings layout.
            moduleSettings[18].Value = OnOffEnum.On;
            moduleSettings[9].Value = OpenedClosedEnum.Closed;
            moduleSettings[10].Value = OpenedClosedEnum.Closed;
            moduleSettings[13].Value = OnOffEnum.Off;
            moduleSettings[12].Value = OnOffEnum.On;
            moduleSettings[AdslSettings.Setting.ShownConnections].Value = ShownConnections.Hide;

            // Refreshing the grid makes the settings panel show the values just written; without
            // it the panel would keep showing the old ones.
            this.settingsPanel.RefreshGrid();
		}

		public ResourceManager GetHeritedRessMgr()
		{
            // Uses the assembly that defines CyriNiaModuleFrm, so components inherited from that
            // base class are translated from its resources.
            return LVLanguage.GetTranslateResManager(typeof(CyriNiaModuleFrm).Assembly);
		}

		/// <summary>
		/// Exposes the editor built in the constructor; it is never null after construction.
		/// </summary>
		public PolynomialEditor RSPolynomialEditor
		{
			get
			{
				return this.rsPolynomialEditorForm;
			}
		}

		public PolynomialEditor CRCPolynomialEditor
		{
			get
			{
				return this.crcPolynomialEditorForm;
			}
		}

		/// <summary>
		/// Raises the ModeLive event.
		/// </summary>
		public void ThrowModeLiveEvent()
		{
			// The null check skips raising the event when no handler is attached; UpdateData below
			// is raised the same way.
			if (ModeLive != null)
			{
				ModeLive(this, new EventArgs());
			}
		}

		/// <summary>
		/// Raises the UpdateData event.
		/// </summary>
		public void ThrowUpdateDataEvent()
		{
			if (UpdateData != null)
			{
				UpdateData(this, new EventArgs());
			}
		}

		/// <summary>
		/// Shows or clears the modified data notice in the status bar.
		/// </summary>
		/// <param name="dirty">True when the data has been modified.</param>
		public void DirtyData(bool dirty)
		{
			// A modified state shows a translated notice in the info panel; otherwise the panel is
			// cleared to an empty string.
			if (dirty)
			{
				this.mPanelInfo.Text = LVLanguage.GetText("LKEY2_131", Assembly.GetExecutingAssembly());
				return;
			}
			this.mPanelInfo.Text = "";
		}

		public event EventHandler ModeLive;

		public event EventHandler UpdateData;


		/// <summary>
		/// Method to handle the resource disposal.
		/// Closes the thread.
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose( bool disposing )
		{
			// The acquisition thread is stopped here as well as in OnClosing, so a form disposed
			// without being closed still stops its callbacks.
			this.DestroyHandle();

			((LVAcqClient)acqClient).StopThread();

			base.Dispose( disposing );
		}

		protected override void OnClosing(CancelEventArgs e)
		{
			((LVAcqClient)acqClient).StopThread();

			// The thread is stopped before the base closing logic runs, so UpdateAdslData stops
			// being called while the form is being torn down.
			base.OnClosing (e);
		}

        /// <summary>
        /// Asks the transmitter, receiver, trellis coding and Viterbi decoder documents to close
        /// their data point tables.
        /// </summary>
        protected void CloseDataPointTables()
        {
            transmitterDoc.CloseDataPointTables();
            receiverDoc.CloseDataPointTables();
            trellisCodingDoc.CloseDataPointTables();
            viterbiDecoderDoc.CloseDataPointTables();
        }

		/// <summary>
		/// Occurs whenever a menu item has been clicked.
		/// </summary>
		/// <param name="sender">The object calling the event.</param>
		/// <param name="e">The currrent module menu event args.</param>
		protected override void OnMenuItemClick(object sender, System.EventArgs e)
		{	
			// The cast assumes every menu event reaching this form carries LVModuleMenuEventArgs;
			// its Id is the string set through mIdProvider in InitializeComponent.
			string id = ((LVModuleMenuEventArgs)e).Id;

			// Any exception raised by a menu action is caught below and shown in a message box, so
			// a failing action does not escape the menu handler.
			try
			{
				switch(id)
				{
					case "File.New":
						ResetSystem() ;
						break;

					case "File.CloseDP":
						CloseDataPointTables() ;
						break;

					case "File.Exit":
						Close();
						break;

					case "View.Settings":
						// Each View toggle flips the window between shown and hidden and sets the
						// clicked item's check mark to match.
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

					case "View.Performance":
						// Unlike the other toggles, this branch does not touch the menu check
						// mark; OnMenuPopUp sets it when the View menu next opens.
						if (performanceForm.IsHidden)
						{
							performanceForm.Show();
						}
						else
						{
							performanceForm.Hide();
						}
						break;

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

					case "View.Diagrams.Transmitter":
						if (transmitterDoc.IsHidden)
						{
							transmitterDoc.Show();
							((LVModuleMenuEventArgs)e).Item.Checked = true;
						}
						else
						{
							transmitterDoc.Hide();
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

                    case "View.Diagrams.ViterbiDecoder":
                        if (viterbiDecoderDoc.IsHidden)
                        {
                            viterbiDecoderDoc.Show();
                            ((LVModuleMenuEventArgs)e).Item.Checked = true;
                        }
                        else
                        {
                            viterbiDecoderDoc.Hide();
                            ((LVModuleMenuEventArgs)e).Item.Checked = false;
                        }
                        break;

                    case "View.Diagrams.TrellisCoding":
                        if (trellisCodingDoc.IsHidden)
                        {
                            trellisCodingDoc.Show();
                            ((LVModuleMenuEventArgs)e).Item.Checked = true;
                        }
                        else
                        {
                            trellisCodingDoc.Hide();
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
						// When CheckAppCD returns false, the faults form is reached only through
						// the password dialog, which gets the stored password from the
						// application's settings file.
						if (!LVPswdDlg.CheckAppCD("85021"))
						{
							LVPswdDlg passDlg = new LVPswdDlg("85021",
								MelvoTo.GetApp().XmlFile.GetSetting("Password"));

							// Specify the .chm help file.
							passDlg.HelpNamespace = 
								LVForm.GetProgramFilesX86Dir() + @"\Festo Didactic\Helps\LVCT0.chm";
							passDlg.HelpNavigator = HelpNavigator.Topic;
							passDlg.HelpKeyword = @"Html/Faults.htm";
							passDlg.HelpFileName = @"LVCT0.chm";

							passDlg.ShowDialog(faultsForm, this);
							// An Abort result from the password dialog closes the whole module
							// form.
							if (passDlg.DialogResult == DialogResult.Abort)
							{
								this.Close(); 
							}
						}
						else
						{
							// When CheckAppCD returns true, the faults dialog opens directly as a
							// modal dialog owned by this form.
							faultsForm.ShowDialog(this);
						}
						break;

					default:
						base.OnMenuItemClick (sender, e);
						break;
				}
			}
			catch(System.Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		protected override void OnMenuPopUp(object sender, EventArgs e)
		{
			// Only the View menu is handled; each check mark is reset from the window's current
			// IsHidden state, so it stays right even after a window is closed from its own tab.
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
				if (!generalDoc.IsHidden)
				{
					generalDiagMenuItem.Checked = true;
				}
				else
				{
					generalDiagMenuItem.Checked = false;
				}
				if (!transmitterDoc.IsHidden)
				{
					transmitterDiagMenuItem.Checked = true;
				}
				else
				{
					transmitterDiagMenuItem.Checked = false;
				}

				if (!receiverDoc.IsHidden)
				{
					receiverDiagMenuItem.Checked = true;
				}
				else
				{
					receiverDiagMenuItem.Checked = false;
				}

                if (!viterbiDecoderDoc.IsHidden)
                {
                    viterbiDecoderDiagMenuItem.Checked = true;
                }
                else
                {
                    viterbiDecoderDiagMenuItem.Checked = false;
                }

                if (!trellisCodingDoc.IsHidden)
                {
                    trellisCodingDiagMenuItem.Checked = true;
                }
                else
                {
                    trellisCodingDiagMenuItem.Checked = false;
                }

				if (!rtmConnectionsDoc.IsHidden)
				{
					rtmConnectionsDiagMenuItem.Checked = true;
				}
				else
				{
					rtmConnectionsDiagMenuItem.Checked = false;
				}

				if (!performanceForm.IsHidden)
				{
					performanceMenuItem.Checked = true;
				}
				else
				{
					performanceMenuItem.Checked = false;
				}
			}

			// The base handler runs after the View check marks are set, and for every other menu
			// id as well.
			base.OnMenuPopUp(sender, e);
		}

		/// <summary>
		/// Occurs when the form is first made visible.
		/// </summary>
		/// <param name="e">The Event arguments.</param>
		protected override void OnLoad(EventArgs e)
		{
			// Shows a wait cursor while the documents are docked and fitted.
			Cursor.Current = Cursors.WaitCursor;

			//By default open the Drawing Docks in the Docking Panel
            generalDoc.Show(this.mDockPanel);
            // The six diagrams are shown in the dock panel in this order before any of them is
            // fitted, because fitting happens after they are docked.
            transmitterDoc.Show(this.mDockPanel);
            trellisCodingDoc.Show(this.mDockPanel);
            receiverDoc.Show(this.mDockPanel);
            viterbiDecoderDoc.Show(this.mDockPanel);
			rtmConnectionsDoc.Show(this.mDockPanel);

            settingsPanel.Show(this.mDockPanel, DockState.DockRight);

			// The generator settings panel is docked on the right only when the base form has
			// created one.
			if ( this.generatorSettingsPanel != null )
				this.generatorSettingsPanel.Show(this.mDockPanel, DockState.DockRight);

			//Display Performance below Settings in the same pane
			settingsPanel.Show(mDockPanel, DockState.DockRight);

			// The performance form goes into the settings panel's pane, docked at its bottom with
			// a 0.2 proportion, so the settings panel must be docked first.
			performanceForm.Show(
				settingsPanel.Pane, 
				DockAlignment.Bottom, 
				0.2);

			// Each drawing is auto-fitted only now, once the document has its docked size.
			generalDoc.AutoFitDrawingFirstTime();
			transmitterDoc.AutoFitDrawingFirstTime();
			trellisCodingDoc.AutoFitDrawingFirstTime();
			receiverDoc.AutoFitDrawingFirstTime();
			viterbiDecoderDoc.AutoFitDrawingFirstTime();
			rtmConnectionsDoc.AutoFitDrawingFirstTime();

			// Activating the general diagram last puts it in front of the other docked diagrams.
			generalDoc.Activate();
	
			// The base OnLoad runs after all docking is done.
			base.OnLoad (e);
		}

		/// <summary>
		/// Initialisation method of data acquisition.
		/// </summary>
		/// <returns>The interface to communicate with the data acquisition thread.</returns>
		protected IAcqDataProvider InitializeData()
		{
			// Create a data provider from the module's acquisition factory.
			LVBasicAcqDataProvider adp = (LVBasicAcqDataProvider)
				((AdslModule)MelvoTo.GetApp().CurrentModule).
				AcqFactory.CreateInstance(typeof(IBasicAcqDataProvider), null);
			
			// Initialize the reading mode to synchrone.
			adp.InitDataReception(typeof(AdslData), 1);
			
			// Returns the interface.
			return adp;
		}

		/// <summary>
		/// CALLBACK METHOD (called from Acq's thread)
		/// Updates the diagrams, the performance display and the DSP load.
		/// </summary>
		/// <param name="aData">An array of data acquisition data object.</param>
		protected void UpdateAdslData(LVAcqData[] aData)
		{
		   // An empty or null batch is ignored; otherwise only the first element, aData[0], is
		   // used.
		   if (aData == null || aData.Length == 0)
		   {
		      return;
		   }

			// Update the current values.
			if (transmitterDoc != null)
				transmitterDoc.UpdateValues((AdslData)aData[0]);

			// The receiver diagram gets the same sample as the transmitter diagram.
			if (receiverDoc != null)
				receiverDoc.UpdateValues((AdslData)aData[0]);

			if (this.performanceForm != null)
			{
				// Copies the three data rates from the sample into the performance display.
				this.performanceForm.NetDataRate = ((AdslData)aData[0]).NetDataRate;
				this.performanceForm.TotalDataRate = ((AdslData)aData[0]).TotalDataRate;
				this.performanceForm.AggregateDataRate = ((AdslData)aData[0]).AggregateDataRate;
			}

			if (this.mPanelDsp != null)
			{
				try
				{
					// The form can be disposed while this callback is still running on the
					// acquisition thread; this check skips the text update in that case, and the
					// try/catch absorbs anything that still goes wrong.
					if (!this.IsDisposed && !this.Disposing)
					{
						// DspUsage is formatted with one decimal, so a value of 12.345 appears as
						// "12.3 %" after the translated label.
						this.SetDspText(LVLanguage.GetText("LKEY2_163", Assembly.GetExecutingAssembly()) + " " + 
							((AdslData)aData[0]).DspUsage.ToString("0.0") + " %");
					}
				}
				catch {}
			}
		}

		/// <summary>
		/// Matches SetDspText's signature so the call can be re-posted to the UI thread.
		/// </summary>
		private delegate void SetDspTextCallback(string text);

		private void SetDspText(string text)
		{
			try
			{
				// From the acquisition thread InvokeRequired is true, so the call is queued with
				// BeginInvoke and re-enters this method on the UI thread, where the else branch
				// sets the text.
				if (this.mStatusBar.InvokeRequired)
				{
					// Must be called in the UI thread
					SetDspTextCallback strd = new SetDspTextCallback(this.SetDspText);
					this.BeginInvoke(strd, new object[] { text });
				}
				else
				{
					this.mPanelDsp.Text = text;
				}
			}
			catch {}
		}

        /// <summary>
        /// Designer-generated layout that adds the toolbar buttons, the diagram menu items and
        /// their ids, and hides the function generator and logic analyzer entries.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(AdslModuleForm));
            this.generalDiagMenuItem = new System.Windows.Forms.MenuItem();
            this.transmitterDiagMenuItem = new System.Windows.Forms.MenuItem();
            this.receiverDiagMenuItem = new System.Windows.Forms.MenuItem();
            this.viterbiDecoderDiagMenuItem = new System.Windows.Forms.MenuItem();
            this.trellisCodingDiagMenuItem = new System.Windows.Forms.MenuItem();
            this.rtmConnectionsDiagMenuItem = new System.Windows.Forms.MenuItem();
            this.mTBSeparator4 = new System.Windows.Forms.ToolBarButton();
            this.mTBBtnLive = new System.Windows.Forms.ToolBarButton();
            this.mTBBtnFrameStep = new System.Windows.Forms.ToolBarButton();
            this.closeDPMenuItem = new System.Windows.Forms.MenuItem();
            this.performanceMenuItem = new System.Windows.Forms.MenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.mPanelInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mPanelIpRtm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mPanelCon)).BeginInit();
            this.SuspendLayout();
            // 
            // mToolBar
            // 
            this.mToolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.mTBSeparator4,
            this.mTBBtnLive,
            this.mTBBtnFrameStep});
            this.mToolBar.Size = new System.Drawing.Size(720, 28);
            this.mToolBar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.mToolBar_ButtonClick);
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
            this.mStatusBar.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.mStatusBar.Size = new System.Drawing.Size(720, 22);
            // 
            // mPanelInfo
            // 
            this.mPanelInfo.Width = 463;
            // 
            // SettingsMenuItem
            // 
            this.mLanguageProvider.SetTranslationID(SettingsMenuItem, "LKEY2_12");
            // 
            // DiagramsMenuItem
            // 
            this.DiagramsMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.generalDiagMenuItem,
            this.transmitterDiagMenuItem,
            this.trellisCodingDiagMenuItem,
            this.receiverDiagMenuItem,
            this.viterbiDecoderDiagMenuItem,
            this.rtmConnectionsDiagMenuItem});
            // 
            // funcGenMenuItem
            // 
            this.funcGenMenuItem.Visible = false;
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
            // transmitterDiagMenuItem
            // 
            this.mIdProvider.SetId(this.transmitterDiagMenuItem, "View.Diagrams.Transmitter");
            this.transmitterDiagMenuItem.Index = 1;
            this.transmitterDiagMenuItem.Text = "&Transmitter";
            this.mLanguageProvider.SetTranslationID(this.transmitterDiagMenuItem, "LKEY2_43");
            // 
            // receiverDiagMenuItem
            // 
            this.mIdProvider.SetId(this.receiverDiagMenuItem, "View.Diagrams.Receiver");
            this.receiverDiagMenuItem.Index = 3;
            this.receiverDiagMenuItem.Text = "&Receiver";
            this.mLanguageProvider.SetTranslationID(this.receiverDiagMenuItem, "LKEY2_44");
            // 
            // viterbiDecoderDiagMenuItem
            // 
            this.mIdProvider.SetId(this.viterbiDecoderDiagMenuItem, "View.Diagrams.ViterbiDecoder");
            this.viterbiDecoderDiagMenuItem.Index = 4;
            this.viterbiDecoderDiagMenuItem.Text = "&ViterbiDecoder";
            this.mLanguageProvider.SetTranslationID(this.viterbiDecoderDiagMenuItem, "LKEY2_45");
            // 
            // trellisCodingDiagMenuItem
            // 
            this.mIdProvider.SetId(this.trellisCodingDiagMenuItem, "View.Diagrams.TrellisCoding");
            this.trellisCodingDiagMenuItem.Index = 2;
            this.trellisCodingDiagMenuItem.Text = "&TrellisCoding";
            this.mLanguageProvider.SetTranslationID(this.trellisCodingDiagMenuItem, "LKEY2_46");
            // 
            // rtmConnectionsDiagMenuItem
            // 
            this.mIdProvider.SetId(this.rtmConnectionsDiagMenuItem, "View.Diagrams.RtmConnections");
            this.rtmConnectionsDiagMenuItem.Index = 5;
            this.rtmConnectionsDiagMenuItem.Text = "&RtmConnections";
            this.mLanguageProvider.SetTranslationID(this.rtmConnectionsDiagMenuItem, "LKEY2_47");
            // 
            // mTBSeparator4
            // 
            this.mTBSeparator4.ImageIndex = 14;
            this.mTBSeparator4.Name = "mTBSeparator4";
            this.mTBSeparator4.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // mTBBtnLive
            // 
            this.mTBBtnLive.ImageIndex = 16;
            this.mTBBtnLive.Name = "mTBBtnLive";
            this.mTBBtnLive.Pushed = true;
            this.mTBBtnLive.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
            this.mTBBtnLive.Tag = "Live";
            this.mTBBtnLive.ToolTipText = "Continuous";
            // 
            // mTBBtnFrameStep
            // 
            this.mTBBtnFrameStep.ImageIndex = 15;
            this.mTBBtnFrameStep.Name = "mTBBtnFrameStep";
            this.mTBBtnFrameStep.Tag = "FrameStep";
            this.mTBBtnFrameStep.ToolTipText = "Frame Step";
            // 
            // closeDPMenuItem
            // 
            this.mIdProvider.SetId(this.closeDPMenuItem, "File.CloseDP");
            this.closeDPMenuItem.Index = -1;
            this.closeDPMenuItem.Text = "Close All Data Point Tables";
            this.mLanguageProvider.SetTranslationID(this.closeDPMenuItem, "LKEY2_180");
            // 
            // performanceMenuItem
            // 
            this.mIdProvider.SetId(this.performanceMenuItem, "View.Performance");
            this.performanceMenuItem.Index = -1;
            this.performanceMenuItem.Text = "P&erformance Display";
            this.mLanguageProvider.SetTranslationID(this.performanceMenuItem, "LKEY2_191");
            // 
            // fileMenuItem
            // 
            this.fileMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.restoreMenuItem,
            this.closeDPMenuItem,
            this.exitMenuItem});
            // 
            // AdslModuleForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(720, 506);
            this.HelpKeyword = "Html\\LVCT.htm";
            this.mHelpProvider.SetHelpKeyword(this, "Html\\LVCT.htm");
            this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "AdslModuleForm";
            this.mHelpProvider.SetShowHelp(this, true);
            this.Text = "LVCT - ADSL";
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
		/// Maps the toolbar buttons to the module's LiveMode and FrameStep settings by the Tag
		/// string set on each button in InitializeComponent.
		/// </summary>
		private void mToolBar_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
		{
			ToolBarButton currentButton = e.Button as ToolBarButton;
			
			LVModule currMod = MelvoTo.GetApp().CurrentModule;
			// Without a current module there are no settings to write, so the click is ignored.
			if (currMod == null)
			{
				return;
			}

			switch (currentButton.Tag as string)
			{
				case "Live":
					// The Live button is a toggle, so its Pushed state after the click decides
					// LiveMode: 1 when pressed, 0 when released.
					if (currentButton.Pushed)
						currMod.Settings[AdslSettings.Setting.LiveMode].Value = 1;
					else
						currMod.Settings[AdslSettings.Setting.LiveMode].Value = 0;
					break;

				case "FrameStep":
					// A frame step first leaves live mode, releasing the Live button and writing
					// LiveMode 0, then writes 1 to FrameStep.
					mTBBtnLive.Pushed = false;
					currMod.Settings[AdslSettings.Setting.LiveMode].Value = 0;
					currMod.Settings[AdslSettings.Setting.FrameStep].Value = 1;
					break;

				// Separators and any button whose Tag is not "Live" or "FrameStep" do nothing
				// here.
				default:
					break;
			}
		}
	}
}
