/*
 * Builds the DSSS module and its main window. DsssModule creates an acquisition factory and
 * functionality, chooses the connection mode from the connection state that was detected, starts
 * acquisition and only then creates DsssModuleForm and writes its status bar. The form builds a
 * settings panel, a faults form and four drawing documents, docks them in its dock panel on load,
 * and keeps the View menu check marks matched to which documents are visible. Connection-state
 * events that arrive before the form exists are ignored, and ResetSystem writes fixed defaults
 * into the current module's settings before refreshing the settings grid.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;

using RaltaLia.Windows.Forms;
using RaltaLia.Windows.GuiComponents;
using RaltaLia.Localization;
using RaltaLia.CyriNia;
using RaltaLia.Acq;
using System.Threading;

namespace RaltaLia.CyriNia.FendeTor
{
	/// <summary>
	/// LVCT DSSS module.
	/// This module loads the DSSS Entry form.
	/// </summary>
	public partial class DsssModule : CyriNiaModule
    {
        /// <summary>
        /// Stays null until Initialize assigns it, so any code reached earlier, such as the
        /// connection-state handler, must check for null first.
        /// </summary>
        protected DsssModuleForm mModuleForm = null;

        /// <summary>
        /// The settings object is assigned here because InitializeAcq later casts Settings to
        /// DsssSettings to initialise the sampling frequency, and that cast fails on any other
        /// type.
        /// </summary>
        public DsssModule() : base()
		{
			this.mSettings = new DsssSettings();
		}
		
		/// <summary>
		/// Returns the same constant string on every call and holds no per-instance state.
		/// </summary>
		public static string ModuleID
		{
			get
			{
				return "27-E0-00-AC-2D-82";
			}
		}
		
		/// <summary>
		/// Adds nothing to the base cleanup; the form is released through the base class.
		/// </summary>
		public override void Dispose()
		{
			base.Dispose();
		}
		
		/// <summary>
		/// InitializeAcq runs first so that ConnectionMode already holds the detected mode when the
		/// status bar is written further down. A CloseAppRequest thrown there leaves this method
		/// before any form is created.
		/// </summary>
		public override int Initialize()
		{
			// Initialize module's acquisition system
			this.InitializeAcq();

			// For more info on set/get interface functions, please read
			// CyriNiaModuleFrm.cs
			CyriNiaModuleFrm.GeneratorCombination = GeneratorCombination.NONE;

			// Create forms.
			this.mModuleForm = new DsssModuleForm();

			// The RTM address comes from the application-wide settings, not from the module's own
			// settings. It is passed to the status bar even when the mode is simulation.
			string	connectionInfo = ((CyriNiaSettings)MelvoTo.GetApp().Settings)[CyriNiaSettings.Setting.RtmIp].ToString();

			this.mModuleForm.SetStatusBarText(this.ConnectionMode, connectionInfo);

			// Clears the inherited enableFreqUpdate flag once the form has been created.
			this.enableFreqUpdate = false;

			// Initialize form
			this.mControls.Add(this.mModuleForm);

			// This method has no other return value; failures leave it as exceptions.
			return 0;
		}

		protected override void InitializeAcq()
		{
			// The factory takes its arguments as an object array; here the array holds one boxed
			// int.
			this.mAcqFactory   = new CyriNiaAcqFactory(new object[] { 9100 });
			// Simulation mode selects the two-argument DsssFunctionality constructor. Any other
			// mode uses the factory-only constructor. The mode can then be overwritten below from
			// the state that was actually detected.
			if (this.ConnectionMode == ModuleConnectionMode.SIMULATION)
				this.mFunctionality = new DsssFunctionality(this.mAcqFactory,true);
			else
				this.mFunctionality = new DsssFunctionality(this.mAcqFactory);

			//Check rack connection mode
			if(((LVRtmFunctionality)this.mFunctionality).ConnectionState == RaltaLia.Acq.ConnectionState.Exit)
				throw new RaltaLia.Acq.CloseAppRequest();
			else if(((LVRtmFunctionality)this.mFunctionality).ConnectionState == RaltaLia.Acq.ConnectionState.StandAlone)
			{
				// A StandAlone state forces simulation mode, whatever mode was requested. A
				// Connected state forces connected mode. Any other state keeps the current mode,
				// and Exit ends the application through CloseAppRequest.
				this.ConnectionMode = ModuleConnectionMode.SIMULATION;
			}
			else if(((LVRtmFunctionality)this.mFunctionality).ConnectionState == RaltaLia.Acq.ConnectionState.Connected)
			{
				this.ConnectionMode = ModuleConnectionMode.CONNECTED;
			}
						
            ((LVRtmFunctionality)this.mFunctionality).ConnectionStateChanged += new EventHandler(ConnectionStateChanged);
			// The handler is attached before Start; a state change raised before the form exists
			// is skipped. The sampling frequency is initialised after
			// Start and before the base acquisition setup runs.
			this.mFunctionality.Start();
            ((DsssSettings)this.Settings).InitSamplingFrequency();
			// Initialize module's acquisition system
			base.InitializeAcq();
		}
			
        /// <summary>
        /// This handler may be raised by the acquisition layer, and it touches the form's status
        /// bar directly. It only reacts to StandAlone and Connected. Every other state leaves the status
        /// text as it was.
        /// </summary>
        protected void ConnectionStateChanged(object sender, EventArgs e)
        {
            if (mModuleForm == null)
                return;
            // The state is read again from the functionality instead of from the event arguments,
            // so the status bar reflects the state at the moment the handler runs.
            if(((LVRtmFunctionality)this.mFunctionality).ConnectionState == RaltaLia.Acq.ConnectionState.StandAlone)
            {
                // Stand-alone has no RTM address to display, so the status bar shows simulation
                // mode with empty connection text.
                String connectionInfo = "";

                this.mModuleForm.SetStatusBarText(ModuleConnectionMode.SIMULATION, connectionInfo);
            }
            else if(((LVRtmFunctionality)this.mFunctionality).ConnectionState == RaltaLia.Acq.ConnectionState.Connected)
            {
                // The address is looked up each time a connection is reported, so a changed RtmIp
                // setting shows up at the next connection.
                String connectionInfo = ((CyriNiaSettings)MelvoTo.GetApp().Settings)[CyriNiaSettings.Setting.RtmIp].ToString();

                // The status bar is written twice on purpose. The second call leaves connected as
                // the mode shown, together with the RTM address.
                this.mModuleForm.SetStatusBarText(this.ConnectionMode, connectionInfo);
                this.mModuleForm.SetStatusBarText(ModuleConnectionMode.CONNECTED, connectionInfo);
            }
        }
    }

	/// <summary>
	/// DSSS entry form.
	/// This form uses a MDI interface in wich documents
	/// represnt the RTM Diagrams.
	/// </summary>
	public class DsssModuleForm : CyriNiaModuleFrm, ITranslatableContainer, ITranslatableHeritedContainer
	{
		#region Class members

		/// <summary>
		/// Shown modally from the Tools.Faults menu item, either directly or through the password
		/// dialog.
		/// </summary>
		protected DsssFaultsForm				faultsForm = null;
		protected DsssSettingsPanel				settingsPanel = null;
		/// <summary>
		/// The four documents are created in the constructor and are never set back to null. The
		/// menu handlers and OnLoad use them without null checks.
		/// </summary>
		protected DsssSystemDiagramDocument	    systemDiagramDoc = null;
		protected DsssGeneratorDocument 		generatorDoc   = null;
		protected DsssReceiverDocument 		    receiverDoc    = null;
		protected DsssRtmConnectionsDocument 	rtmConnectionsDoc = null;
		/// <summary>
		/// Created in InitializeComponent and added under DiagramsMenuItem. The Id strings given to
		/// them there are the keys that OnMenuItemClick switches on.
		/// </summary>
		private System.Windows.Forms.MenuItem systemDiagramDiagMenuItem;
		private System.Windows.Forms.MenuItem generatorDiagMenuItem;
		private System.Windows.Forms.MenuItem receiverDiagMenuItem;
        private System.Windows.Forms.MenuItem rtmConnectionsDiagMenuItem;

        #endregion


		#region Class constructors && finalizers
	
		/// <summary>
		/// InitializeComponent runs first so the language provider and menu items exist before
		/// translation IDs are set on them. SetLanguage runs last so that every control created
		/// here is translated.
		/// </summary>
		public DsssModuleForm() : base()
		{
			// Required for Windows Form Designer support
			this.InitializeComponent();
            // Hashtable.Add throws on a duplicate key. Each form instance is a new key, so
            // registering a form twice would throw.
            RaltaLia.Localization.LVLanguage.LanguagePropertyProviderHashtable.Add(this, this.mLanguageProvider);

			// Make a probe toolbook
			this.LoadProbeToolBar(LVInstruments.OSCILLOSCOPE | LVInstruments.TRMS | LVInstruments.Oscillator);

			// Programmer notes :
			// If help has to be shown on a particular control or subform,
			// Set the (Help on control) property on the designer or using the HelpProvider object.
			// Notes:
			// Steps to add a help document :
			// 1) Set the (Help on control) property to true in the designers
			// 2) Set the HelpNameSpace, HelpKeyword and HelpNavigator property for the LVForm class.
			string nameSpace = LVForm.GetProgramFilesX86Dir() + @"\Festo Didactic\Helps\LVCT0.chm";
			// -------------------------------------------------------------
			this.settingsPanel					= new DsssSettingsPanel();
			// The text is looked up now, and the same key is registered with the language provider
			// so that a later SetLanguage call can translate the panel again.
			this.settingsPanel.Text				= LVLanguage.GetText("LKEY2_12", System.Reflection.Assembly.GetExecutingAssembly());
			this.mLanguageProvider.SetTranslationID(this.settingsPanel,"LKEY2_12");

			this.faultsForm						= new DsssFaultsForm();
			this.faultsForm.HelpNamespace		= nameSpace;
			this.faultsForm.HelpNavigator		= HelpNavigator.Topic;
			this.faultsForm.HelpKeyword			= "Html\\Faults.htm";
            this.faultsForm.HelpFileName = "LVCT0.chm";
			this.faultsForm.Text				= LVLanguage.GetText("LKEY2_41", System.Reflection.Assembly.GetExecutingAssembly());
			this.mLanguageProvider.SetTranslationID(this.faultsForm,"LKEY2_41");

			
			// Each document starts at the client origin and fills the client size. HideOnClose
			// makes closing hide the document instead of disposing it, so the field stays usable
			// for Show and IsHidden in the menu handlers. The three documents below follow the
			// same steps.
			this.systemDiagramDoc					= new DsssSystemDiagramDocument();
			this.systemDiagramDoc.Location			= this.ClientRectangle.Location;
			this.systemDiagramDoc.Size				= this.ClientSize;
			this.systemDiagramDoc.HideOnClose		= true;
			this.systemDiagramDoc.Text				= LVLanguage.GetText("LKEY2_13", System.Reflection.Assembly.GetExecutingAssembly());
			this.mLanguageProvider.SetTranslationID(this.systemDiagramDoc,"LKEY2_13");
			this.AddDrawingDocument(this.systemDiagramDoc);
			this.systemDiagramDoc.PanMode();

			this.generatorDoc					= new DsssGeneratorDocument();
			this.generatorDoc.Location			= this.ClientRectangle.Location;
			this.generatorDoc.Size				= this.ClientSize;
			this.generatorDoc.HideOnClose		= true;
			this.generatorDoc.Text				= LVLanguage.GetText("LKEY2_14", System.Reflection.Assembly.GetExecutingAssembly());
			this.mLanguageProvider.SetTranslationID(this.generatorDoc,"LKEY2_14");
			this.AddDrawingDocument(this.generatorDoc);
			this.generatorDoc.PanMode();
            
			this.receiverDoc					= new DsssReceiverDocument();
			this.receiverDoc.Location			= this.ClientRectangle.Location;
			this.receiverDoc.Size				= this.ClientSize;
			this.receiverDoc.HideOnClose		= true;
			this.receiverDoc.Text				= LVLanguage.GetText("LKEY2_15", System.Reflection.Assembly.GetExecutingAssembly());
			this.mLanguageProvider.SetTranslationID(this.receiverDoc,"LKEY2_15");
			this.AddDrawingDocument(this.receiverDoc);
			this.receiverDoc.PanMode();
			
			this.rtmConnectionsDoc				= new DsssRtmConnectionsDocument();
			this.rtmConnectionsDoc.Location		= this.ClientRectangle.Location;
			this.rtmConnectionsDoc.Size			= this.ClientSize;
			this.rtmConnectionsDoc.HideOnClose	= true;
			this.rtmConnectionsDoc.Text			= LVLanguage.GetText("LKEY2_16", System.Reflection.Assembly.GetExecutingAssembly());
			this.mLanguageProvider.SetTranslationID(this.rtmConnectionsDoc,"LKEY2_16");
			this.AddDrawingDocument(this.rtmConnectionsDoc);
			this.rtmConnectionsDoc.PanMode();

			// Menu item events are switched on only after every document and panel that the
			// handlers touch has been created.
			mMainMenu.EnableItemEvents();
			Initialize();

            // Uses the name of the current thread's UI culture, for example "en-US", to pick the
            // translation.
            SetLanguage(System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
		}

		#endregion

		#region Overridden implementation
		/// <summary>
		/// Restores the module defaults after the base reset. Only entries of the current module's
		/// settings are written, so the current module must be the DSSS module or the indices
		/// address the wrong settings. Both entries of each pair (generator 1 and 2, channel 1 and
		/// 2) are written, so that the two stay in step.
		/// </summary>
		public override void ResetSystem()
		{
			// The base reset runs first, so the values below overwrite anything it set for the
			// same entries.
			base.ResetSystem();
            // Settings are fetched from the application's current module rather than from this
            // form, and each index is the int value of a DsssSettings.Setting member.
            LVCommonSettings	settings = MelvoTo.GetApp().CurrentModule.Settings;
            settings[(int)DsssSettings.Setting.DG1DataSource].Value = BinarySequenceMode.Pseudo_Random;
            settings[(int)DsssSettings.Setting.DG2DataSource].Value = BinarySequenceMode.Pseudo_Random;
            // The user sequence strings are set back to "01", and their size setting to 3, for
            // both data generators.
            settings[(int)DsssSettings.Setting.DG1UserData].Value = "01";
			settings[(int)DsssSettings.Setting.DG1UserDataLenght].Value = 3;
			settings[(int)DsssSettings.Setting.DG2UserData].Value = "01";
			settings[(int)DsssSettings.Setting.DG2UserDataLenght].Value = 3;
			// Each value is boxed with its literal's type: float for delays and gains, int for
			// lengths, counts and levels, string for sequences and registers, and enum members
			// elsewhere.
			settings[(int)DsssSettings.Setting.DGDelay1].Value = 0.0f;
			settings[(int)DsssSettings.Setting.DGDelay2].Value = 0.0f;
			// Register values are stored as four-character hexadecimal strings.
			settings[(int)DsssSettings.Setting.RegisterUp1].Value = "0001";
			settings[(int)DsssSettings.Setting.RegisterDown1].Value = "FFFF";
			settings[(int)DsssSettings.Setting.RegisterUp2].Value = "0FF0";
			settings[(int)DsssSettings.Setting.RegisterDown2].Value = "FFFF";
			settings[(int)DsssSettings.Setting.TxGain1].Value = 1.0f;
			settings[(int)DsssSettings.Setting.TxGain2].Value = 1.0f;
			settings[(int)DsssSettings.Setting.Switch1].Value = OpenedClosedEnum.Opened;
			settings[(int)DsssSettings.Setting.Switch2].Value = OpenedClosedEnum.Opened;
			// The chip period and the primary clock are both set to the same ChipRate member.
			settings[(int)DsssSettings.Setting.TxChipPeriod].Value = ChipRate._8;
			settings[(int)DsssSettings.Setting.PrimaryClockFreq].Value = ChipRate._8;
			settings[(int)DsssSettings.Setting.SpreadingFactor1].Value = SpreadingFactor._32;
			settings[(int)DsssSettings.Setting.SpreadingFactor2].Value = SpreadingFactor._32;
			settings[(int)DsssSettings.Setting.ChannelSelect].Value = ChannelSelect._1;
			settings[(int)DsssSettings.Setting.RrcEnabled].Value = OnOffEnum.On;
			settings[(int)DsssSettings.Setting.GoldCodeGenerator1].Value = OnOffEnum.On;
			settings[(int)DsssSettings.Setting.CodeDelay].Value = ChipDelay.ZeroChip;
			// Unlike the other pairs, the two DGn entries get different values, 2 and 3.
			settings[(int)DsssSettings.Setting.DGn1].Value = 2;
			settings[(int)DsssSettings.Setting.DGn2].Value = 3;
			settings[(int)DsssSettings.Setting.SyncLevel].Value = 375;
			settings[(int)DsssSettings.Setting.ShownConnections].Value = ShownConnections.Hide;
			settings[(int)DsssSettings.Setting.BerReset].Value = 0;
			// Runs last so the grid shows the new values; without it the panel would keep showing
			// the values from before the reset.
			this.settingsPanel.RefreshGrid();
		}

		public void ShowGeneralDoc()
		{
			this.systemDiagramDoc.Show();
		}

		/// <summary>
		/// Shows the generator document.
		/// </summary>
		public void ShowModulatorDoc()
		{
			this.generatorDoc.Show();
		}

		public void ShowDemodulatorDoc()
		{
			// Shows the receiver document.
			this.receiverDoc.Show();
		}

		public void ShowRtmConnectionsDoc()
		{
			this.rtmConnectionsDoc.Show();
		}

		/// <summary>
		/// Provides translations from this assembly's resources.
		/// </summary>
		public System.Resources.ResourceManager GetRessMgr()
		{
			return LVLanguage.GetTranslateResManager(System.Reflection.Assembly.GetExecutingAssembly());
		}

		/// <summary>
		/// Provides translations from the resources of the assembly that holds CyriNiaModuleFrm,
		/// for the controls this form inherits.
		/// </summary>
		public System.Resources.ResourceManager GetHeritedRessMgr()
		{
			return LVLanguage.GetTranslateResManager(typeof(CyriNiaModuleFrm).Assembly);
		}
		#endregion

		
		/// <summary>
		/// Adds nothing to the base cleanup.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			base.Dispose( disposing );
		}

		#region Event handlers

		/// <summary>
		/// The cast of e sits outside the try block, so an event argument of another type is not
		/// caught by the message box handler. Any exception thrown by a menu action is caught below
		/// and shown, so it does not leave the handler.
		/// </summary>
		protected override void OnMenuItemClick(object sender, EventArgs e)
		{
			string			mnuId = ((LVModuleMenuEventArgs)e).Id;

			try
			{
                switch (mnuId)
                {
                    case "File.New":

                        // Writes the default settings back, as ResetSystem does.
                        this.ResetSystem();
                        break;

                    case "File.Exit":
                        {
                            this.Close();
                            break;
                        }
                    case "View.Settings":
                        {
                            // The panel's current visibility decides the action, and the menu
                            // item's check mark is set to match the new state.
                            if (this.settingsPanel.IsHidden)
                            {
                                this.settingsPanel.Show();
                                ((LVModuleMenuEventArgs)e).Item.Checked = true;
                            }
                            else
                            {
                                this.settingsPanel.Hide();
                                ((LVModuleMenuEventArgs)e).Item.Checked = false;
                            }
                            break;
                        }
                    case "View.Diagrams.SystemDiagram":
                        {
                            if (this.systemDiagramDoc.IsHidden)
                            {
                                this.systemDiagramDoc.Show();
                                ((LVModuleMenuEventArgs)e).Item.Checked = true;
                            }
                            else
                            {
                                this.systemDiagramDoc.Hide();
                                ((LVModuleMenuEventArgs)e).Item.Checked = false;
                            }
                            break;
                        }
                    case "View.Diagrams.Generator":
                        {
                            if (this.generatorDoc.IsHidden)
                            {
                                this.generatorDoc.Show();
                                ((LVModuleMenuEventArgs)e).Item.Checked = true;
                            }
                            else
                            {
                                this.generatorDoc.Hide();
                                ((LVModuleMenuEventArgs)e).Item.Checked = false;
                            }
                            break;
                        }
                    case "View.Diagrams.Receiver":
                        {
                            if (this.receiverDoc.IsHidden)
                            {
                                this.receiverDoc.Show();
                                ((LVModuleMenuEventArgs)e).Item.Checked = true;
                            }
                            else
                            {
                                this.receiverDoc.Hide();
                                ((LVModuleMenuEventArgs)e).Item.Checked = false;
                            }
                            break;
                        }
                    case "View.Diagrams.RtmConnections":
                        {
                            if (this.rtmConnectionsDoc.IsHidden)
                            {
                                this.rtmConnectionsDoc.Show();
                                ((LVModuleMenuEventArgs)e).Item.Checked = true;
                            }
                            else
                            {
                                this.rtmConnectionsDoc.Hide();
                                ((LVModuleMenuEventArgs)e).Item.Checked = false;
                            }
                            break;
                        }
                    case "Tools.Faults":
                        {
                            // When CheckAppCD returns false, a password dialog is built from the
                            // application's stored Password setting and is handed the faults form
                            // to show. Otherwise the faults form opens modally without a password.
                            if (LVPswdDlg.CheckAppCD("85021") == false)
                            {
                                LVPswdDlg pswdDlg = new LVPswdDlg("85021", MelvoTo.GetApp().XmlFile.GetSetting("Password"));

                                pswdDlg.HelpNamespace = LVForm.GetProgramFilesX86Dir() + @"\Festo Didactic\Helps\LVCT0.chm";
                                pswdDlg.HelpNavigator = HelpNavigator.Topic;
                                pswdDlg.HelpKeyword = "Html\\Password Protection.htm";
                                pswdDlg.HelpFileName = "LVCT0.chm";

                                pswdDlg.ShowDialog(this.faultsForm, this);

                                // An Abort result from the password dialog closes this module
                                // form.
                                if (pswdDlg.DialogResult == System.Windows.Forms.DialogResult.Abort)
                                    this.Close();
                            }
                            else
                                this.faultsForm.ShowDialog(this);
                            break;
                        }
                    default:
                        {
                            // Menu IDs not handled here, such as the base form's own items, are
                            // passed to the base handler.
                            base.OnMenuItemClick(sender, e);
                            break;
                        }
                }
			}
			catch(Exception ex)
			{
				// Only the exception's message is shown; the exception is not thrown further.
				System.Windows.Forms.MessageBox.Show(ex.Message);
			}
		}

		#region Support for active drawing switch -> Menu

		/// <summary>
		/// The check marks are rebuilt from actual visibility whenever the View menu opens. A
		/// document closed through its own close button is hidden by HideOnClose without passing
		/// through OnMenuItemClick, so its check mark would otherwise be stale.
		/// </summary>
		protected override void OnMenuPopUp(object sender, EventArgs e)
		{
			if(((LVModuleMenuEventArgs)e).Id == "View")
			{
                if (this.settingsPanel.IsHidden == false)
                    {
                        this.SettingsMenuItem.Checked = true;
                    }
                    else
                    {
                        this.SettingsMenuItem.Checked = false;
                    }

                    if (this.systemDiagramDoc.IsHidden == false)
                    {
                        this.systemDiagramDiagMenuItem.Checked = true;
                    }
                    else
                    {
                        this.systemDiagramDiagMenuItem.Checked = false;
                    }

                    if (this.generatorDoc.IsHidden == false)
                    {
                        this.generatorDiagMenuItem.Checked = true;
                    }
                    else
                    {
                        this.generatorDiagMenuItem.Checked = false;
                    }

                    if (this.receiverDoc.IsHidden == false)
                    {
                        this.receiverDiagMenuItem.Checked = true;
                    }
                    else
                    {
                        this.receiverDiagMenuItem.Checked = false;
                    }

                    if (this.rtmConnectionsDoc.IsHidden == false)
                    {
                        this.rtmConnectionsDiagMenuItem.Checked = true;
                    }
                    else
                    {
                        this.rtmConnectionsDiagMenuItem.Checked = false;
                    }
                }
			
			// The base handler runs for every popup, including View, after the check marks are
			// set.
			base.OnMenuPopUp(sender, e);
		}


		#endregion

        /// <summary>
        /// Documents are shown in the dock panel before they are auto-fitted, and the settings
        /// panel is docked on the right. The wait cursor is set here and is not reset in this
        /// method.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            //Show Documents
            this.systemDiagramDoc.Show(this.mDockPanel);

            this.generatorDoc.Show(this.mDockPanel);

            this.receiverDoc.Show(this.mDockPanel);

            this.rtmConnectionsDoc.Show(this.mDockPanel);

            this.settingsPanel.Show(this.mDockPanel, WeifenLuo.WinFormsUI.Docking.DockState.DockRight);

			// Auto-fitting happens after the documents are shown, when each one has its docked
			// size.
			this.systemDiagramDoc.AutoFitDrawingFirstTime();
			this.generatorDoc.AutoFitDrawingFirstTime();
			this.receiverDoc.AutoFitDrawingFirstTime();
			this.rtmConnectionsDoc.AutoFitDrawingFirstTime();

			// Activating the system diagram last makes it the front document when the form
			// appears.
			this.systemDiagramDoc.Activate();
			
			// The base OnLoad runs after the documents are in place, so Load handlers see them
			// docked.
			base.OnLoad(e);
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DsssModuleForm));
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
			// DsssModuleForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(720, 506);
			this.HelpKeyword = "Html\\Overview.htm";
			this.mHelpProvider.SetHelpKeyword(this, "Html\\Overview.htm");
			this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Location = new System.Drawing.Point(0, 0);
			this.Name = "DsssModuleForm";
			this.mHelpProvider.SetShowHelp(this, true);
			this.Text = "LVCT - DSSS";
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
