/*
 * Shows a fixed two-tab dialog of ten fault checkboxes, six on the transmitter tab and four on the
 * receiver tab, and keeps them in step with the CyriNiaFaults object held in Settings[0] of the
 * application's current module. Every handler fetches that setting again when it runs. OnLoad,
 * Cancel and the closing handler copy Fault1 to Fault10 into the boxes. OK and Apply copy the
 * boxes back and reassign the setting. InitializeComponent has to run before the constructor
 * registers languageProvider, because the provider is only created there.
 */
using RaltaLia.CyriNia;
using RaltaLia.Localization;
using RaltaLia.Windows.Forms;

namespace RaltaLia.CyriNia.SyvoRix
{
    /// <summary>
    /// Dialog that edits the ten fault flags in the current module's first setting; it is hidden
    /// rather than closed, so one instance is reused.
    /// </summary>
    public class AdslFaultsForm : LVForm, ITranslatableContainer
    {
        private LVButton okButton;
        private LVButton cancelButton;
        private LVButton applyButton;
        private LVLabel flt1Label;
        /// <summary>
        /// Built with the components container, so Dispose releases it through components; the
        /// constructor also stores it under this form in LVLanguage's provider table.
        /// </summary>
        private LVLanguagePropertyProvider languageProvider;
        
        
        private LVCheckBox flt1CheckBox;
        private LVCheckBox flt2CheckBox;
        private LVCheckBox flt3CheckBox;
        /// <summary>
        /// These are the number captions beside the checkboxes, and their numbers do not follow
        /// their names. On the transmitter tab, flt1Label, lvLabel1, lvLabel3, lvLabel2, lvLabel7
        /// and lvLabel6 show 1 to 6. On the receiver tab, lvLabel5, lvLabel4, lvLabel9 and lvLabel8
        /// show 1 to 4 beside flt7 to flt10, so the count restarts there.
        /// </summary>
        private LVLabel lvLabel1;
        private LVLabel lvLabel2;
        private LVLabel lvLabel3;
        private LVLabel lvLabel4;
        private LVLabel lvLabel5;
        private LVLabel lvLabel6;
        private LVLabel lvLabel7;
        private LVLabel lvLabel8;
        private LVLabel lvLabel9;
        private LVCheckBox flt10CheckBox;
        private LVCheckBox flt9CheckBox;
        private LVCheckBox flt8CheckBox;
        private LVCheckBox flt7CheckBox;
        private LVCheckBox flt6CheckBox;
        private LVCheckBox flt5CheckBox;
        private LVCheckBox flt4CheckBox;
        private LVTabControl tabControl;
        private LVTabPage txTabPage;
        private LVTabPage rxTabPage;
        private System.ComponentModel.IContainer components;
        
        public AdslFaultsForm()
        {
            this.InitializeComponent();
            // The provider is registered before SetLanguage so the translation IDs assigned in
            // InitializeComponent are found when the texts are translated.
            LVLanguage.LanguagePropertyProviderHashtable.Add(this, this.languageProvider);
            this.SetLanguage(System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
        }

        public System.Resources.ResourceManager GetRessMgr()
        {
            // Translations come from this assembly's resources.
            return LVLanguage.GetTranslateResManager(System.Reflection.Assembly.GetExecutingAssembly()); ;
        }

        protected override void Dispose(bool disposing)

        {
            // components is the first object InitializeComponent creates; the null check covers
            // disposal before it was set.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The English Text values are only defaults. Controls given a translation ID get their
        /// text replaced when the constructor calls SetLanguage, while the number labels have no ID
        /// and stay as written. F1 opens the Html/Faults.htm topic of the help file under the
        /// Program Files (x86) folder.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.okButton = new RaltaLia.Windows.Forms.LVButton();
            this.cancelButton = new RaltaLia.Windows.Forms.LVButton();
            this.applyButton = new RaltaLia.Windows.Forms.LVButton();
            this.flt1CheckBox = new RaltaLia.Windows.Forms.LVCheckBox();
            this.flt1Label = new RaltaLia.Windows.Forms.LVLabel();
            this.flt10CheckBox = new RaltaLia.Windows.Forms.LVCheckBox();
            this.lvLabel8 = new RaltaLia.Windows.Forms.LVLabel();
            this.flt9CheckBox = new RaltaLia.Windows.Forms.LVCheckBox();
            this.lvLabel9 = new RaltaLia.Windows.Forms.LVLabel();
            this.flt8CheckBox = new RaltaLia.Windows.Forms.LVCheckBox();
            this.lvLabel4 = new RaltaLia.Windows.Forms.LVLabel();
            this.flt7CheckBox = new RaltaLia.Windows.Forms.LVCheckBox();
            this.lvLabel5 = new RaltaLia.Windows.Forms.LVLabel();
            this.flt6CheckBox = new RaltaLia.Windows.Forms.LVCheckBox();
            this.lvLabel6 = new RaltaLia.Windows.Forms.LVLabel();
            this.flt5CheckBox = new RaltaLia.Windows.Forms.LVCheckBox();
            this.lvLabel7 = new RaltaLia.Windows.Forms.LVLabel();
            this.flt4CheckBox = new RaltaLia.Windows.Forms.LVCheckBox();
            this.lvLabel2 = new RaltaLia.Windows.Forms.LVLabel();
            this.flt3CheckBox = new RaltaLia.Windows.Forms.LVCheckBox();
            this.lvLabel3 = new RaltaLia.Windows.Forms.LVLabel();
            this.flt2CheckBox = new RaltaLia.Windows.Forms.LVCheckBox();
            this.lvLabel1 = new RaltaLia.Windows.Forms.LVLabel();
            this.languageProvider = new RaltaLia.Windows.Forms.LVLanguagePropertyProvider(this.components);
            this.txTabPage = new RaltaLia.Windows.Forms.LVTabPage();
            this.rxTabPage = new RaltaLia.Windows.Forms.LVTabPage();
            this.tabControl = new RaltaLia.Windows.Forms.LVTabControl();
            this.txTabPage.SuspendLayout();
            this.rxTabPage.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // mHelpProvider
            // 
            this.mHelpProvider.HelpNamespace = LVForm.GetProgramFilesX86Dir() + "\\Zallevia Didactic\\Helps\\IXRORIA.chm";
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.okButton.Location = new System.Drawing.Point(322, 355);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "OK";
            this.languageProvider.SetTranslationID(this.okButton, "LKEY2_37");
            this.okButton.Click += new System.EventHandler(this.OnOk);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.cancelButton.Location = new System.Drawing.Point(402, 355);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "Cancel";
            this.languageProvider.SetTranslationID(this.cancelButton, "LKEY2_38");
            this.cancelButton.Click += new System.EventHandler(this.OnCancel);
            // 
            // applyButton
            // 
            this.applyButton.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.applyButton.Location = new System.Drawing.Point(482, 355);
            this.applyButton.Name = "applyButton";
            this.applyButton.Size = new System.Drawing.Size(75, 23);
            this.applyButton.TabIndex = 2;
            this.applyButton.Text = "Apply";
            this.languageProvider.SetTranslationID(this.applyButton, "LKEY2_39");
            this.applyButton.Click += new System.EventHandler(this.OnApply);
            // 
            // flt1CheckBox
            // 
            this.flt1CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.flt1CheckBox.Location = new System.Drawing.Point(41, 19);
            this.flt1CheckBox.Name = "flt1CheckBox";
            this.flt1CheckBox.Size = new System.Drawing.Size(480, 24);
            this.flt1CheckBox.TabIndex = 3;
            this.flt1CheckBox.Text = "The Byte Multiplexer does not insert the CRC byte into frame 0 of each superframe" +
    ".";
            this.flt1CheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.languageProvider.SetTranslationID(this.flt1CheckBox, "LKEY2_29");
            // 
            // flt1Label
            // 
            this.flt1Label.Location = new System.Drawing.Point(16, 16);
            this.flt1Label.Name = "flt1Label";
            this.flt1Label.Size = new System.Drawing.Size(19, 23);
            this.flt1Label.TabIndex = 4;
            this.flt1Label.Text = "1";
            this.flt1Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // flt10CheckBox
            // 
            this.flt10CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.flt10CheckBox.Location = new System.Drawing.Point(43, 131);
            this.flt10CheckBox.Name = "flt10CheckBox";
            this.flt10CheckBox.Size = new System.Drawing.Size(480, 39);
            this.flt10CheckBox.TabIndex = 21;
            this.flt10CheckBox.Text = "The Descrambler is always enabled. This prevents correct data recovery when data " +
    "scrambling is not enabled in the ATU-R Transmitter.";
            this.flt10CheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.languageProvider.SetTranslationID(this.flt10CheckBox, "LKEY2_279");
            // 
            // lvLabel8
            // 
            this.lvLabel8.Location = new System.Drawing.Point(16, 128);
            this.lvLabel8.Name = "lvLabel8";
            this.lvLabel8.Size = new System.Drawing.Size(21, 23);
            this.lvLabel8.TabIndex = 22;
            this.lvLabel8.Text = "4";
            this.lvLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // flt9CheckBox
            // 
            this.flt9CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.flt9CheckBox.Location = new System.Drawing.Point(43, 93);
            this.flt9CheckBox.Name = "flt9CheckBox";
            this.flt9CheckBox.Size = new System.Drawing.Size(480, 37);
            this.flt9CheckBox.TabIndex = 19;
            this.flt9CheckBox.Text = "The Deinterleaver is always turned on. This prevents correct data recovery when d" +
    "ata interleaving is not enabled in the ATU-R Transmitter.";
            this.flt9CheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.languageProvider.SetTranslationID(this.flt9CheckBox, "LKEY2_278");
            // 
            // lvLabel9
            // 
            this.lvLabel9.Location = new System.Drawing.Point(16, 90);
            this.lvLabel9.Name = "lvLabel9";
            this.lvLabel9.Size = new System.Drawing.Size(21, 23);
            this.lvLabel9.TabIndex = 20;
            this.lvLabel9.Text = "3";
            this.lvLabel9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // flt8CheckBox
            // 
            this.flt8CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.flt8CheckBox.Location = new System.Drawing.Point(43, 61);
            this.flt8CheckBox.Name = "flt8CheckBox";
            this.flt8CheckBox.Size = new System.Drawing.Size(480, 24);
            this.flt8CheckBox.TabIndex = 17;
            this.flt8CheckBox.Text = "The Frame Synchronizer is unable to achieve correct frame synchronization.";
            this.flt8CheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.languageProvider.SetTranslationID(this.flt8CheckBox, "LKEY2_277");
            // 
            // lvLabel4
            // 
            this.lvLabel4.Location = new System.Drawing.Point(16, 58);
            this.lvLabel4.Name = "lvLabel4";
            this.lvLabel4.Size = new System.Drawing.Size(21, 23);
            this.lvLabel4.TabIndex = 18;
            this.lvLabel4.Text = "2";
            this.lvLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // flt7CheckBox
            // 
            this.flt7CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.flt7CheckBox.Location = new System.Drawing.Point(43, 19);
            this.flt7CheckBox.Name = "flt7CheckBox";
            this.flt7CheckBox.Size = new System.Drawing.Size(480, 36);
            this.flt7CheckBox.TabIndex = 15;
            this.flt7CheckBox.Text = "The two bits next to the sign bit at the Analog-to-Digital Converter output are " +
    "always 0.";
            this.flt7CheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.languageProvider.SetTranslationID(this.flt7CheckBox, "LKEY2_276");
            // 
            // lvLabel5
            // 
            this.lvLabel5.Location = new System.Drawing.Point(16, 16);
            this.lvLabel5.Name = "lvLabel5";
            this.lvLabel5.Size = new System.Drawing.Size(21, 23);
            this.lvLabel5.TabIndex = 16;
            this.lvLabel5.Text = "1";
            this.lvLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // flt6CheckBox
            // 
            this.flt6CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.flt6CheckBox.Location = new System.Drawing.Point(41, 220);
            this.flt6CheckBox.Name = "flt6CheckBox";
            this.flt6CheckBox.Size = new System.Drawing.Size(480, 62);
            this.flt6CheckBox.TabIndex = 13;
            this.flt6CheckBox.Text = "The Digital-to-Analog Converter does not take the most significant bit (sign bit)" +
    " into account thereby leading to a unipolar (negative polarity) signal at the A" +
    "TU-R Transmitter output.";
            this.flt6CheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.languageProvider.SetTranslationID(this.flt6CheckBox, "LKEY2_275");
            // 
            // lvLabel6
            // 
            this.lvLabel6.Location = new System.Drawing.Point(16, 217);
            this.lvLabel6.Name = "lvLabel6";
            this.lvLabel6.Size = new System.Drawing.Size(19, 23);
            this.lvLabel6.TabIndex = 14;
            this.lvLabel6.Text = "6";
            this.lvLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // flt5CheckBox
            // 
            this.flt5CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.flt5CheckBox.Location = new System.Drawing.Point(41, 180);
            this.flt5CheckBox.Name = "flt5CheckBox";
            this.flt5CheckBox.Size = new System.Drawing.Size(480, 32);
            this.flt5CheckBox.TabIndex = 11;
            this.flt5CheckBox.Text = "The cyclic prefix consists of time-domain samples 58 to 61 instead of time-domain" +
    " samples 60 to 63.";
            this.flt5CheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.languageProvider.SetTranslationID(this.flt5CheckBox, "LKEY2_274");
            // 
            // lvLabel7
            // 
            this.lvLabel7.Location = new System.Drawing.Point(16, 177);
            this.lvLabel7.Name = "lvLabel7";
            this.lvLabel7.Size = new System.Drawing.Size(19, 23);
            this.lvLabel7.TabIndex = 12;
            this.lvLabel7.Text = "5";
            this.lvLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // flt4CheckBox
            // 
            this.flt4CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.flt4CheckBox.Location = new System.Drawing.Point(41, 136);
            this.flt4CheckBox.Name = "flt4CheckBox";
            this.flt4CheckBox.Size = new System.Drawing.Size(480, 45);
            this.flt4CheckBox.TabIndex = 9;
            this.flt4CheckBox.Text = "The Hermitian symmetry components are not calculated nor added to each data frame" +
    ".";
            this.flt4CheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.languageProvider.SetTranslationID(this.flt4CheckBox, "LKEY2_273");
            // 
            // lvLabel2
            // 
            this.lvLabel2.Location = new System.Drawing.Point(16, 133);
            this.lvLabel2.Name = "lvLabel2";
            this.lvLabel2.Size = new System.Drawing.Size(19, 23);
            this.lvLabel2.TabIndex = 10;
            this.lvLabel2.Text = "4";
            this.lvLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // flt3CheckBox
            // 
            this.flt3CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.flt3CheckBox.Location = new System.Drawing.Point(41, 91);
            this.flt3CheckBox.Name = "flt3CheckBox";
            this.flt3CheckBox.Size = new System.Drawing.Size(480, 33);
            this.flt3CheckBox.TabIndex = 7;
            this.flt3CheckBox.Text = "The Symbol Multiplexer does not insert the synchronization symbol into frame 68 o" +
    "f each superframe.";
            this.flt3CheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.languageProvider.SetTranslationID(this.flt3CheckBox, "LKEY2_272");
            // 
            // lvLabel3
            // 
            this.lvLabel3.Location = new System.Drawing.Point(16, 87);
            this.lvLabel3.Name = "lvLabel3";
            this.lvLabel3.Size = new System.Drawing.Size(19, 23);
            this.lvLabel3.TabIndex = 8;
            this.lvLabel3.Text = "3";
            this.lvLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // flt2CheckBox
            // 
            this.flt2CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.flt2CheckBox.Location = new System.Drawing.Point(41, 51);
            this.flt2CheckBox.Name = "flt2CheckBox";
            this.flt2CheckBox.Size = new System.Drawing.Size(480, 32);
            this.flt2CheckBox.TabIndex = 5;
            this.flt2CheckBox.Text = "When the Reed-Solomon Encoder is enabled, the redundant check bytes at the end of" +
    " each data frame are replaced with 2 dummy bytes having the value 00h.";
            this.flt2CheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.languageProvider.SetTranslationID(this.flt2CheckBox, "LKEY2_271");
            // 
            // lvLabel1
            // 
            this.lvLabel1.Location = new System.Drawing.Point(16, 48);
            this.lvLabel1.Name = "lvLabel1";
            this.lvLabel1.Size = new System.Drawing.Size(19, 23);
            this.lvLabel1.TabIndex = 6;
            this.lvLabel1.Text = "2";
            this.lvLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txTabPage
            // 
            this.txTabPage.Controls.Add(this.flt1CheckBox);
            this.txTabPage.Controls.Add(this.flt4CheckBox);
            this.txTabPage.Controls.Add(this.lvLabel1);
            this.txTabPage.Controls.Add(this.flt1Label);
            this.txTabPage.Controls.Add(this.flt6CheckBox);
            this.txTabPage.Controls.Add(this.lvLabel6);
            this.txTabPage.Controls.Add(this.flt2CheckBox);
            this.txTabPage.Controls.Add(this.lvLabel3);
            this.txTabPage.Controls.Add(this.flt3CheckBox);
            this.txTabPage.Controls.Add(this.lvLabel2);
            this.txTabPage.Controls.Add(this.lvLabel7);
            this.txTabPage.Controls.Add(this.flt5CheckBox);
            this.txTabPage.Location = new System.Drawing.Point(4, 22);
            this.txTabPage.Name = "txTabPage";
            this.txTabPage.Size = new System.Drawing.Size(536, 296);
            this.txTabPage.TabIndex = 0;
            this.txTabPage.Text = "ATU-R Transmitter";
            this.languageProvider.SetTranslationID(this.txTabPage, "LKEY2_280");
            // 
            // rxTabPage
            // 
            this.rxTabPage.Controls.Add(this.lvLabel4);
            this.rxTabPage.Controls.Add(this.lvLabel5);
            this.rxTabPage.Controls.Add(this.flt7CheckBox);
            this.rxTabPage.Controls.Add(this.lvLabel8);
            this.rxTabPage.Controls.Add(this.flt8CheckBox);
            this.rxTabPage.Controls.Add(this.lvLabel9);
            this.rxTabPage.Controls.Add(this.flt9CheckBox);
            this.rxTabPage.Controls.Add(this.flt10CheckBox);
            this.rxTabPage.Location = new System.Drawing.Point(4, 22);
            this.rxTabPage.Name = "rxTabPage";
            this.rxTabPage.Size = new System.Drawing.Size(441, 245);
            this.rxTabPage.TabIndex = 1;
            this.rxTabPage.Text = "ATU-C Receiver";
            this.languageProvider.SetTranslationID(this.rxTabPage, "LKEY2_281");
            // 
            // tabControl
            // 
            this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.tabControl.Controls.Add(this.txTabPage);
            this.tabControl.Controls.Add(this.rxTabPage);
            this.tabControl.Location = new System.Drawing.Point(16, 16);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(544, 322);
            this.tabControl.TabIndex = 20;
            // 
            // AdslFaultsForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(570, 386);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.applyButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpFileName = "IXRORIA.chm";
            this.mHelpProvider.SetHelpKeyword(this, "Html/Faults.htm");
            this.HelpKeyword = "Html/Faults.htm";
            this.HelpNamespace = LVForm.GetProgramFilesX86Dir() + "\\Zallevia Didactic\\Helps\\IXRORIA.chm";
            this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.HelpNavigator = System.Windows.Forms.HelpNavigator.Topic;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AdslFaultsForm";
            this.mHelpProvider.SetShowHelp(this, true);
            this.ShowInTaskbar = false;
            this.Text = "Faults";
            this.languageProvider.SetTranslationID(this, "LKEY2_41");
            this.Closing += new System.ComponentModel.CancelEventHandler(this.OnClosing);
            this.Load += new System.EventHandler(this.OnLoad);
            this.txTabPage.ResumeLayout(false);
            this.rxTabPage.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void OnOk(object sender, System.EventArgs e)
        {
            // Settings[0] must hold a CyriNiaFaults; any other type there makes this cast throw.
            // Fault1 to Fault10 map in order to flt1CheckBox to flt10CheckBox.
            CyriNiaFaults faults =
                (CyriNiaFaults)MelvoTo.GetApp().CurrentModule.Settings[0].Value;
            faults.Fault1 = this.flt1CheckBox.Checked;
            faults.Fault2 = this.flt2CheckBox.Checked;
            faults.Fault3 = this.flt3CheckBox.Checked;
            faults.Fault4 = this.flt4CheckBox.Checked;
            faults.Fault5 = this.flt5CheckBox.Checked;
            faults.Fault6 = this.flt6CheckBox.Checked;
            faults.Fault7 = this.flt7CheckBox.Checked;
            faults.Fault8 = this.flt8CheckBox.Checked;
            faults.Fault9 = this.flt9CheckBox.Checked;
            faults.Fault10 = this.flt10CheckBox.Checked;
            // The edits are written back explicitly. If CyriNiaFaults is a value type, the cast
            // made a copy, and only this assignment stores the changes.
            MelvoTo.GetApp().CurrentModule.Settings[0].Value = faults;
            // Hidden, not closed, so OnClosing is not raised here.
            this.Hide();
        }

        private void OnCancel(object sender, System.EventArgs e)
        {
            // Restores the checkboxes from the stored settings so unsaved ticks are gone the next
            // time the dialog is shown.
            CyriNiaFaults faults =
                (CyriNiaFaults)MelvoTo.GetApp().CurrentModule.Settings[0].Value;
            this.flt1CheckBox.Checked = faults.Fault1;
            this.flt2CheckBox.Checked = faults.Fault2;
            this.flt3CheckBox.Checked = faults.Fault3;
            this.flt4CheckBox.Checked = faults.Fault4;
            this.flt5CheckBox.Checked = faults.Fault5;
            this.flt6CheckBox.Checked = faults.Fault6;
            this.flt7CheckBox.Checked = faults.Fault7;
            this.flt8CheckBox.Checked = faults.Fault8;
            this.flt9CheckBox.Checked = faults.Fault9;
            this.flt10CheckBox.Checked = faults.Fault10;
            // The boxes are reset before hiding, so the next Show of this same instance starts
            // from the stored values.
            this.Hide();
        }


        /// <summary>
        /// Stores the choices like OnOk but leaves the dialog open.
        /// </summary>
        private void OnApply(object sender, System.EventArgs e)
        {
            CyriNiaFaults faults =
                (CyriNiaFaults)MelvoTo.GetApp().CurrentModule.Settings[0].Value;
            faults.Fault1 = this.flt1CheckBox.Checked;
            faults.Fault2 = this.flt2CheckBox.Checked;
            faults.Fault3 = this.flt3CheckBox.Checked;
            faults.Fault4 = this.flt4CheckBox.Checked;
            faults.Fault5 = this.flt5CheckBox.Checked;
            faults.Fault6 = this.flt6CheckBox.Checked;
            faults.Fault7 = this.flt7CheckBox.Checked;
            faults.Fault8 = this.flt8CheckBox.Checked;
            faults.Fault9 = this.flt9CheckBox.Checked;
            faults.Fault10 = this.flt10CheckBox.Checked;
            // This is the same write-back as in OnOk, and the two lists must change together if a
            // fault is added.
            MelvoTo.GetApp().CurrentModule.Settings[0].Value = faults;
        }


        /// <summary>
        /// Fills the checkboxes from the stored settings when the form first loads.
        /// </summary>
        private void OnLoad(object sender, System.EventArgs e)
        {
            // Load runs once, before the first showing. Later showings of the hidden instance skip
            // it, so the boxes then show whatever OK, Apply, Cancel or closing last left in them.
            CyriNiaFaults faults =
                (CyriNiaFaults)MelvoTo.GetApp().CurrentModule.Settings[0].Value;
            this.flt1CheckBox.Checked = faults.Fault1;
            this.flt2CheckBox.Checked = faults.Fault2;
            this.flt3CheckBox.Checked = faults.Fault3;
            this.flt4CheckBox.Checked = faults.Fault4;
            this.flt5CheckBox.Checked = faults.Fault5;
            this.flt6CheckBox.Checked = faults.Fault6;
            this.flt7CheckBox.Checked = faults.Fault7;
            this.flt8CheckBox.Checked = faults.Fault8;
            this.flt9CheckBox.Checked = faults.Fault9;
            this.flt10CheckBox.Checked = faults.Fault10;
        }

        private void OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Closing the window discards unsaved ticks the same way Cancel does.
            CyriNiaFaults faults =
                (CyriNiaFaults)MelvoTo.GetApp().CurrentModule.Settings[0].Value;
            this.flt1CheckBox.Checked = faults.Fault1;
            this.flt2CheckBox.Checked = faults.Fault2;
            this.flt3CheckBox.Checked = faults.Fault3;
            this.flt4CheckBox.Checked = faults.Fault4;
            this.flt5CheckBox.Checked = faults.Fault5;
            this.flt6CheckBox.Checked = faults.Fault6;
            this.flt7CheckBox.Checked = faults.Fault7;
            this.flt8CheckBox.Checked = faults.Fault8;
            this.flt9CheckBox.Checked = faults.Fault9;
            this.flt10CheckBox.Checked = faults.Fault10;
            // Cancelling the close keeps the form alive so it can be shown again; the checkboxes
            // were just reset to the stored faults, so closing acts like Cancel.
            e.Cancel = true;
            // Hiding after cancelling removes the window from view while the instance and its
            // controls stay undisposed for the next Show.
            this.Hide();
        }
    }
}
