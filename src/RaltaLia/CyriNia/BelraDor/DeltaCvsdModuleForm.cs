/*
 * Builds and runs the Delta/CVSD module window on top of the shared CyriNiaModuleFrm. It creates a
 * settings panel, a faults dialog and six diagram documents, and docks them when the window loads.
 * Menu ids from the base menu are dispatched in OnMenuItemClick, which toggles each view's
 * visibility. OnMenuPopUp re-syncs the View menu check marks each time that menu opens.
 * ResetSystem writes default values into the current module's settings and then refreshes the
 * settings grid. Every visible title is fetched by translation key and registered with
 * mLanguageProvider, so a later language switch can retranslate it.
 */
using RaltaLia.Windows.Forms;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using System.Threading;
using RaltaLia.Localization;
using RaltaLia.Drawing;
using System.Resources;
using RaltaLia.CyriNia;
using System.Drawing.Design;
using RaltaLia.Util;
using RaltaLia.Windows.GuiComponents;
using RaltaLia.Acq;
using RaltaLia.Acq.Rtm;

namespace RaltaLia.CyriNia.BelraDor
{
    /// <summary>
    /// Kept out of the designer toolbox. The two translatable-container interfaces are served by
    /// GetRessMgr, which covers keys defined in this assembly, and by GetHeritedRessMgr, which
    /// covers keys of the inherited base form.
    /// </summary>
    [ToolboxItem(false)]
    public class DeltaCvsdModuleForm : RaltaLia.CyriNia.CyriNiaModuleFrm, ITranslatableContainer, ITranslatableHeritedContainer
    {
        // faults form
        protected DeltaCvsdFaultsForm   faultsForm;

        // settings 
        protected DeltaCvsdSettingsPanel settingsPanel;

        //drawings
        protected DeltaCvsdGeneralDocument  generalDoc;
        protected DeltaCvsdPreFilteringDocument preFilteringDoc;
        protected DeltaCvsdModulatorDocument  encoderDoc;
        protected DeltaCvsdDemodulatorDocument decoderDoc;
        protected DeltaCvsdPostFilteringDocument postFilteringDoc;
        protected DeltaCvsdRtmConnectionsDocument rtmConnectionsDoc;

        //diagrams menu items
        private MenuItem generalDiagMenuItem;
        /// <summary>
        /// These submenu items are created and filled in InitializeComponent. Their Checked state
        /// is not stored anywhere; OnMenuPopUp recomputes it from the matching document's IsHidden
        /// each time the View menu opens.
        /// </summary>
        private MenuItem preFilteringDiagMenuItem;
        private MenuItem modulatorDiagMenuItem;
        private MenuItem demodulatorDiagMenuItem;
        private MenuItem postFilteringDiagMenuItem;
        private MenuItem rtmConnectionsDiagMenuItem;

        /// <summary>
        /// Order matters here. InitializeComponent must run first because it creates the menu
        /// items. The panels and documents must exist before menu item events are enabled, because
        /// both menu handlers dereference them. The language is applied last, once every
        /// translatable object has been registered.
        /// </summary>
        public DeltaCvsdModuleForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Registers this form's language provider in a shared Hashtable keyed by the form
            // instance. Hashtable.Add throws if the same key is already present.
            LVLanguage.LanguagePropertyProviderHashtable.Add(this, this.mLanguageProvider);

            //load Probe tool bar
            LoadProbeToolBar(LVInstruments.OSCILLOSCOPE);

            // The title is looked up now with key LKEY2_12 and then registered under the same key,
            // so SetLanguage can later replace it with the text for another culture.
            settingsPanel = new DeltaCvsdSettingsPanel();
            settingsPanel.Text = LVLanguage.GetText("LKEY2_12", Assembly.GetExecutingAssembly());
            mLanguageProvider.SetTranslationID(settingsPanel, "LKEY2_12");

            faultsForm = new DeltaCvsdFaultsForm();
            // The help file path is built from the 32-bit Program Files folder, plus a fixed
            // subfolder and file name.
            faultsForm.HelpNamespace = LVForm.GetProgramFilesX86Dir() + "\\Zallevia Didactic\\Helps\\CYRINIA0.chm";
            faultsForm.HelpNavigator = HelpNavigator.Topic;
            faultsForm.HelpKeyword = "Html/LVCT.htm";
			faultsForm.HelpFileName = "CYRINIA0.chm";
		    faultsForm.Text = LVLanguage.GetText("LKEY2_41", Assembly.GetExecutingAssembly());
            mLanguageProvider.SetTranslationID(faultsForm, "LKEY2_41");

            // Each of the six documents follows the same recipe. It starts at the client origin
            // with the full client size. HideOnClose makes its close button hide it rather than
            // dispose it, so the same instance can be reshown from the menu or the Show methods.
            // It gets a translated title and is registered as a drawing document with the base
            // form.
            generalDoc = new DeltaCvsdGeneralDocument();
            generalDoc.Location = base.ClientRectangle.Location;
            generalDoc.Size = base.ClientSize;
            generalDoc.HideOnClose = true;
            generalDoc.Text = LVLanguage.GetText("LKEY2_13", Assembly.GetExecutingAssembly());
            mLanguageProvider.SetTranslationID(generalDoc, "LKEY2_13");
            base.AddDrawingDocument(generalDoc);
            generalDoc.PanMode();

            preFilteringDoc = new DeltaCvsdPreFilteringDocument();
            preFilteringDoc.Location = base.ClientRectangle.Location;
            preFilteringDoc.Size = base.ClientSize;
            preFilteringDoc.HideOnClose = true;
            preFilteringDoc.Text = LVLanguage.GetText("LKEY2_14", Assembly.GetExecutingAssembly());
            mLanguageProvider.SetTranslationID(preFilteringDoc, "LKEY2_14");
            base.AddDrawingDocument(preFilteringDoc);
            preFilteringDoc.PanMode();

            encoderDoc = new DeltaCvsdModulatorDocument();
            encoderDoc.Location = base.ClientRectangle.Location;
            encoderDoc.Size = base.ClientSize;
            encoderDoc.HideOnClose = true;
            encoderDoc.Text = LVLanguage.GetText("LKEY2_15", Assembly.GetExecutingAssembly());
            mLanguageProvider.SetTranslationID(encoderDoc, "LKEY2_15");
            base.AddDrawingDocument(encoderDoc);
            encoderDoc.PanMode();

            decoderDoc = new DeltaCvsdDemodulatorDocument();
            decoderDoc.Location = base.ClientRectangle.Location;
            decoderDoc.Size = base.ClientSize;
            decoderDoc.HideOnClose = true;
            decoderDoc.Text = LVLanguage.GetText("LKEY2_16", Assembly.GetExecutingAssembly());
            mLanguageProvider.SetTranslationID(decoderDoc, "LKEY2_16");
            base.AddDrawingDocument(decoderDoc);
            decoderDoc.PanMode();

            postFilteringDoc = new DeltaCvsdPostFilteringDocument();
            postFilteringDoc.Location = base.ClientRectangle.Location;
            postFilteringDoc.Size = base.ClientSize;
            postFilteringDoc.HideOnClose = true;
            postFilteringDoc.Text = LVLanguage.GetText("LKEY2_17", Assembly.GetExecutingAssembly());
            mLanguageProvider.SetTranslationID(postFilteringDoc, "LKEY2_17");
            base.AddDrawingDocument(postFilteringDoc);
            postFilteringDoc.PanMode();

            rtmConnectionsDoc = new DeltaCvsdRtmConnectionsDocument();
            rtmConnectionsDoc.Location = base.ClientRectangle.Location;
            rtmConnectionsDoc.Size = base.ClientSize;
            rtmConnectionsDoc.HideOnClose = true;
            rtmConnectionsDoc.Text = LVLanguage.GetText("LKEY2_18", Assembly.GetExecutingAssembly());
            mLanguageProvider.SetTranslationID(rtmConnectionsDoc, "LKEY2_18");
            base.AddDrawingDocument(rtmConnectionsDoc);
            rtmConnectionsDoc.PanMode();

            // Menu click and pop-up events start flowing only from here on, after every field the
            // handlers touch has been assigned.
            this.mMainMenu.EnableItemEvents();


            // Runs after the documents are registered with the base form. The culture name of the
            // current UI thread then selects the language that is applied to all registered texts.
            Initialize();
            base.SetLanguage(Thread.CurrentThread.CurrentUICulture.Name);
        }

        /// <summary>
        /// Looks up translations in the assembly that contains this form. That is where the LKEY2
        /// keys used in the constructor and in InitializeComponent are resolved.
        /// </summary>
        public ResourceManager GetRessMgr()
        {
            return LVLanguage.GetTranslateResManager(Assembly.GetExecutingAssembly());
        }

        /// <summary>
        /// Restores the module defaults. The base reset runs first, so the values written below are
        /// the ones left in place.
        /// </summary>
        public override void ResetSystem()
        {
            base.ResetSystem();

            // The settings belong to the application's current module, not to this form, so other
            // code reading those settings sees the same values.
            LVModule module = MelvoTo.GetApp().CurrentModule;
            LVCommonSettings commonSettings = module.Settings;

            // Each setting is addressed by casting its enum member to an int index into the common
            // settings collection. For example, the encoder and decoder both restart in Delta mode
            // with a slope value of 100.
            commonSettings[(int)DeltaCvsdSettings.Setting.PreFiltering].Value = OnOffEnum.Off;
            commonSettings[(int)DeltaCvsdSettings.Setting.PreFilteringBandPassFreq].Value = 1000;
            commonSettings[(int)DeltaCvsdSettings.Setting.EncoderMode].Value = DeltaCvsdSettings.EncoderDecoderMode.Delta;
            commonSettings[(int)DeltaCvsdSettings.Setting.EncoderSlope].Value = 100;
            commonSettings[(int)DeltaCvsdSettings.Setting.DecoderMode].Value = DeltaCvsdSettings.EncoderDecoderMode.Delta;
            commonSettings[(int)DeltaCvsdSettings.Setting.DecoderSlope].Value = 100;
            commonSettings[(int)DeltaCvsdSettings.Setting.PostFilteringLowpassCoupling].Value = AcDcEnum.AC;
            commonSettings[(int)DeltaCvsdSettings.Setting.PostFilteringLowpassOrder].Value = DeltaCvsdSettings.Order4._4th;
            commonSettings[(int)DeltaCvsdSettings.Setting.PostFilteringLowpassFreq].Value = 3400;
            commonSettings[(int)DeltaCvsdSettings.Setting.PostFilteringNotch].Value = OnOffEnum.Off;
            commonSettings[(int)DeltaCvsdSettings.Setting.PostFilteringNotchFreq].Value = 1000;
            commonSettings[(int)DeltaCvsdSettings.Setting.SwitchState].Value = 3;
            commonSettings[(int)DeltaCvsdSettings.Setting.ShownConnections].Value = ShownConnections.Hide;
            // The grid does not update itself when values are written directly, so it is refreshed
            // here to show the new defaults.
            settingsPanel.RefreshGrid();

        }

        public ResourceManager GetHeritedRessMgr()
        {
            // Resources for text defined in the inherited CyriNiaModuleFrm come from that class's
            // assembly, not from this one.
            return LVLanguage.GetTranslateResManager(typeof(CyriNiaModuleFrm).Assembly);
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
                    
        /// <summary>
        /// These public helpers show a document without changing any menu state. Because of
        /// HideOnClose, they also work after the user has closed that document.
        /// </summary>
        public void ShowGeneralDoc()
        {
            generalDoc.Show();
        }

        public void ShowPreFilteringDoc()
        {
            preFilteringDoc.Show();
        }

        public void ShowEncoderDoc()
        {
            encoderDoc.Show();
        }

        public void ShowDecoderDoc()
        {
            decoderDoc.Show();
        }

        public void ShowPostFilteringDoc()
        {
            postFilteringDoc.Show();
        }

        public void ShowConnectionsDoc()
        {
            rtmConnectionsDoc.Show();
        }

        #region Methods to handle the GUI

        #region Events from the main menu

        /// <summary>
        /// Dispatches on the string id attached to the clicked item. Each id must match a value
        /// assigned through mIdProvider in InitializeComponent. Ids not handled here fall through
        /// to the base form.
        /// </summary>
        protected override void OnMenuItemClick(object sender, EventArgs e)
        {
            string id = ((LVModuleMenuEventArgs)e).Id;

            // Any exception raised by a branch is caught below and shown to the user as a message
            // box, so the menu handler itself never throws.
            try
            {
                switch (id)
                {
                    case "File.New":
                        this.ResetSystem();
                        break;

                    case "File.Exit":
                        this.Close();
                        break;

                    // Every view entry follows one toggle pattern. A hidden view is shown and its
                    // item checked; a visible one is hidden and its item unchecked.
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

                    #region Diagrams Menu
                    // Toggles only the general diagram. The other diagrams keep their current
                    // state.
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

                    case "View.Diagrams.PreFiltering":
                        if (preFilteringDoc.IsHidden)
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
                        if (encoderDoc.IsHidden)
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
                        if (decoderDoc.IsHidden)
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
                        if (postFilteringDoc.IsHidden)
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

                    // The faults dialog is gated by CheckAppCD with the code shown. When that
                    // check returns false, a password dialog is shown instead, and it is given
                    // faultsForm and this form.
                    case "Tools.Faults":
                        if (LVPswdDlg.CheckAppCD("85021") == false)
                        {
                            // The password dialog is given the stored "Password" setting read from
                            // the application's XML file.
                            LVPswdDlg frm = new LVPswdDlg("85021", MelvoTo.GetApp().XmlFile.GetSetting("Password"));
                            frm.HelpNamespace = LVForm.GetProgramFilesX86Dir() + "\\Zallevia Didactic\\Helps\\LVCT0.chm";
                            frm.HelpNavigator = HelpNavigator.Topic;
                            frm.HelpKeyword = "Html/Password Protection.htm";
							frm.HelpFileName = "LVCT0.chm";
                            frm.ShowDialog(faultsForm, this);
                            // An Abort result from the password dialog closes the whole module
                            // window, not only the dialog.
                            if (frm.DialogResult == DialogResult.Abort)
                            {
                                this.Close();
                            }
                        }
                        else
                        {
                            // Once the check passes, the faults form opens modally, owned by this
                            // window.
                            faultsForm.ShowDialog(this);
                        }
                        break;

                    default:
                        base.OnMenuItemClick(sender, e);
                        break;
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is shown. The menu action that failed is simply
                // abandoned.
                MessageBox.Show(ex.Message);
            }
        }


		#endregion Events from the main menu

        /// <summary>
        /// Because closing a document only hides it, the check marks can go stale. They are rebuilt
        /// from IsHidden just before the View menu is drawn.
        /// </summary>
        protected override void OnMenuPopUp(object sender, EventArgs e)
        {
            // Only the View menu needs this sync. Pop-ups of other menus go straight to the base
            // handler below.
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

                if (!preFilteringDoc.IsHidden)
                {
                    preFilteringDiagMenuItem.Checked = true;
                }
                else
                {
                    preFilteringDiagMenuItem.Checked = false;
                }

                if (!encoderDoc.IsHidden)
                {
                    modulatorDiagMenuItem.Checked = true;
                }
                else
                {
                    modulatorDiagMenuItem.Checked = false;
                }

                if (!decoderDoc.IsHidden)
                {
                    demodulatorDiagMenuItem.Checked = true;
                }
                else
                {
                    demodulatorDiagMenuItem.Checked = false;
                }

                if (!postFilteringDoc.IsHidden)
                {
                    postFilteringDiagMenuItem.Checked = true;
                }
                else
                {
                    postFilteringDiagMenuItem.Checked = false;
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

            // The base handler runs after the check marks are set, for the View menu as well.
            base.OnMenuPopUp(sender, e);
        }

        #endregion

        /// <summary>
        /// Docks all the windows when the form first loads.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            // Show with the dock panel places each document as a tab in the panel's document area.
            generalDoc.Show(this.mDockPanel);
            preFilteringDoc.Show(this.mDockPanel);
            encoderDoc.Show(this.mDockPanel);
            decoderDoc.Show(this.mDockPanel);
            postFilteringDoc.Show(this.mDockPanel);
            rtmConnectionsDoc.Show(this.mDockPanel);

            // The settings panel is docked on the right side first. The generator panel is then
            // placed inside that pane.
            settingsPanel.Show(this.mDockPanel, WeifenLuo.WinFormsUI.Docking.DockState.DockRight);
            // The generator panel is split into the settings panel's pane, aligned to the top. The
            // 0.50 proportion gives each of the two panels half the height.
            generatorSettingsPanel.Show(settingsPanel.Pane, WeifenLuo.WinFormsUI.Docking.DockAlignment.Top, 0.50);
            // Each drawing's first-time auto-fit is called only after all six documents and both
            // panels are docked.
            generalDoc.AutoFitDrawingFirstTime();
            preFilteringDoc.AutoFitDrawingFirstTime();
            encoderDoc.AutoFitDrawingFirstTime();
            decoderDoc.AutoFitDrawingFirstTime();
            postFilteringDoc.AutoFitDrawingFirstTime();
            rtmConnectionsDoc.AutoFitDrawingFirstTime();
            // The general diagram is activated last, so its tab is the one in front after load.
            generalDoc.Activate();
            // The base OnLoad, which raises the Load event, runs after the docking layout is
            // complete.
            base.OnLoad(e);
        }

        #region Code generated by the Windows Form Desiginer

        /// <summary>
        /// Designer-generated setup. It adjusts controls inherited from the base form, hides and
        /// disables the logic analyzer button and its menu item, and adds the six diagram items
        /// under Diagrams at indexes 0 to 5. Each item gets an id through mIdProvider, and that id
        /// is the string OnMenuItemClick switches on, so renaming one side breaks the toggle. Each
        /// item also gets a translation key. The toolbar images come from this form's resource
        /// file.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeltaCvsdModuleForm));
            this.generalDiagMenuItem = new System.Windows.Forms.MenuItem();
            this.preFilteringDiagMenuItem = new System.Windows.Forms.MenuItem();
            this.modulatorDiagMenuItem = new System.Windows.Forms.MenuItem();
            this.demodulatorDiagMenuItem = new System.Windows.Forms.MenuItem();
            this.postFilteringDiagMenuItem = new System.Windows.Forms.MenuItem();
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
            this.mLanguageProvider.SetTranslationID(this.SettingsMenuItem, "LKEY2_106");
            // 
            // DiagramsMenuItem
            // 
            this.DiagramsMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.generalDiagMenuItem,
            this.preFilteringDiagMenuItem,
            this.modulatorDiagMenuItem,
            this.demodulatorDiagMenuItem,
            this.postFilteringDiagMenuItem,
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
            // preFilteringDiagMenuItem
            // 
            this.mIdProvider.SetId(this.preFilteringDiagMenuItem, "View.Diagrams.PreFiltering");
            this.preFilteringDiagMenuItem.Index = 1;
            this.preFilteringDiagMenuItem.Text = "&PreFiltering";
            this.mLanguageProvider.SetTranslationID(this.preFilteringDiagMenuItem, "LKEY2_43");
            // 
            // modulatorDiagMenuItem
            // 
            this.mIdProvider.SetId(this.modulatorDiagMenuItem, "View.Diagrams.Modulator");
            this.modulatorDiagMenuItem.Index = 2;
            this.modulatorDiagMenuItem.Text = "&Modulator";
            this.mLanguageProvider.SetTranslationID(this.modulatorDiagMenuItem, "LKEY2_44");
            // 
            // demodulatorDiagMenuItem
            // 
            this.mIdProvider.SetId(this.demodulatorDiagMenuItem, "View.Diagrams.Demodulator");
            this.demodulatorDiagMenuItem.Index = 3;
            this.demodulatorDiagMenuItem.Text = "&Demodulator";
            this.mLanguageProvider.SetTranslationID(this.demodulatorDiagMenuItem, "LKEY2_45");
            // 
            // postFilteringDiagMenuItem
            // 
            this.mIdProvider.SetId(this.postFilteringDiagMenuItem, "View.Diagrams.PostFiltering");
            this.postFilteringDiagMenuItem.Index = 4;
            this.postFilteringDiagMenuItem.Text = "&PostFiltering";
            this.mLanguageProvider.SetTranslationID(this.postFilteringDiagMenuItem, "LKEY2_46");
            // 
            // rtmConnectionsDiagMenuItem
            // 
            this.mIdProvider.SetId(this.rtmConnectionsDiagMenuItem, "View.Diagrams.RtmConnections");
            this.rtmConnectionsDiagMenuItem.Index = 5;
            this.rtmConnectionsDiagMenuItem.Text = "&RtmConnections";
            this.mLanguageProvider.SetTranslationID(this.rtmConnectionsDiagMenuItem, "LKEY2_47");
            // 
            // DeltaCvsdModuleForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(720, 506);
            this.HelpKeyword = "Html/LVCT.htm";
            this.mHelpProvider.SetHelpKeyword(this, "Html/LVCT.htm");
            this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "DeltaCvsdModuleForm";
            this.mHelpProvider.SetShowHelp(this, true);
            this.Text = "LVCT - Delta/CVSD";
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
