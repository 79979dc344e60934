/*
 * Lets the user switch seven boolean fault flags held in a CyriNiaFaults object, which is stored
 * as the current module's first setting. Check boxes on two tabs mirror the flags. OnLoad copies
 * the settings into the boxes, OK and Apply copy the boxes back and store the object again, and
 * Cancel and window closing copy the settings back over the boxes. OK, Cancel and closing all hide
 * the form rather than dispose it, so one instance and its box state persist between shows.
 */
using RaltaLia.Localization;
using RaltaLia.Windows.Forms;
using System.Reflection;

namespace RaltaLia.CyriNia.BriteLio
{
    /// <summary>
    /// Summary description for AskFaultsForm.
    /// </summary>
    public class AskFaultsForm : LVForm, ITranslatableContainer
    {
		#region Constructors
        /// <summary>
        /// The dialog edits seven fault flags kept in the current module's settings; flt1 to flt3
        /// sit on the modulator tab, flt4 to flt7 on the demodulator tab.
        /// </summary>
        public AskFaultsForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
			// Registers this form's provider before SetLanguage, so the translation IDs set in
			// InitializeComponent can be applied under the current UI culture.
			LVLanguage.LanguagePropertyProviderHashtable.Add(this, this.languageProvider);
			// The culture comes from the thread that builds the form, so the text follows the UI
			// culture that thread has at construction time.
			this.SetLanguage(System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
        }
		#endregion Constructors

		#region Implementatiopn of ITranslatableContainer Interface
		public System.Resources.ResourceManager GetRessMgr ()
		{
			// Translations come from the assembly that holds this form, so the LKEY2 IDs set on
			// its controls must exist in that assembly's translation resources.
			return LVLanguage.GetTranslateResManager(Assembly.GetExecutingAssembly());
		}
		#endregion Implementatiopn of ITranslatableContainer Interface

		#region Methods
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The designer container is released only on an explicit Dispose call; during
            // finalization, managed objects are left alone.
            if( disposing )
            {
                if( components != null )
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.okButton = new LVButton();
            this.cancelButton = new LVButton();
            this.applyButton = new LVButton();
            this.languageProvider = new LVLanguagePropertyProvider(this.components);
            this.flt1CheckBox = new LVCheckBox();
            this.txTabPage = new LVTabPage();
            this.flt3CheckBox = new LVCheckBox();
            this.flt3Label = new LVLabel();
            this.flt2CheckBox = new LVCheckBox();
            this.flt2Label = new LVLabel();
            this.flt1Label = new LVLabel();
            this.rxTabPage = new LVTabPage();
            this.flt7CheckBox = new LVCheckBox();
            this.flt7Label = new LVLabel();
            this.flt6CheckBox = new LVCheckBox();
            this.flt6Label = new LVLabel();
            this.flt5CheckBox = new LVCheckBox();
            this.flt5Label = new LVLabel();
            this.flt4CheckBox = new LVCheckBox();
            this.flt4Label = new LVLabel();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.txTabPage.SuspendLayout();
            this.rxTabPage.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // mHelpProvider
            // 
            mHelpProvider.HelpNamespace = GetProgramFilesX86Dir() + "\\Northwind Learning\\Helps\\LVCT0.chm";
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.Location = new System.Drawing.Point(320, 280);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "OK";
            this.languageProvider.SetTranslationID(this.okButton, "LKEY2_37");
            this.okButton.Click += new System.EventHandler(this.OnOk);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.Location = new System.Drawing.Point(400, 280);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "Cancel";
            this.languageProvider.SetTranslationID(this.cancelButton, "LKEY2_38");
            this.cancelButton.Click += new System.EventHandler(this.OnCancel);
            // 
            // applyButton
            // 
            this.applyButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.applyButton.Location = new System.Drawing.Point(480, 280);
            this.applyButton.Name = "applyButton";
            this.applyButton.Size = new System.Drawing.Size(75, 23);
            this.applyButton.TabIndex = 2;
            this.applyButton.Text = "Apply";
            this.languageProvider.SetTranslationID(this.applyButton, "LKEY2_39");
            this.applyButton.Click += new System.EventHandler(this.OnApply);
            // 
            // flt1CheckBox
            // 
            this.flt1CheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flt1CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.flt1CheckBox.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.flt1CheckBox.Location = new System.Drawing.Point(40, 24);
            this.flt1CheckBox.Name = "flt1CheckBox";
            this.flt1CheckBox.Size = new System.Drawing.Size(464, 32);
            this.flt1CheckBox.TabIndex = 3;
            this.flt1CheckBox.Text = "Fault 1";
            this.flt1CheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.languageProvider.SetTranslationID(this.flt1CheckBox, "LKEY2_58");
            // 
            // txTabPage
            // 
            this.txTabPage.Controls.Add(this.flt3CheckBox);
            this.txTabPage.Controls.Add(this.flt3Label);
            this.txTabPage.Controls.Add(this.flt2CheckBox);
            this.txTabPage.Controls.Add(this.flt2Label);
            this.txTabPage.Controls.Add(this.flt1CheckBox);
            this.txTabPage.Controls.Add(this.flt1Label);
            this.txTabPage.Location = new System.Drawing.Point(4, 22);
            this.txTabPage.Name = "txTabPage";
            this.txTabPage.Size = new System.Drawing.Size(528, 214);
            this.txTabPage.TabIndex = 0;
            this.txTabPage.Text = "ASK Modulator";
            this.languageProvider.SetTranslationID(this.txTabPage, "LKEY2_56");
            // 
            // flt3CheckBox
            // 
            this.flt3CheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flt3CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.flt3CheckBox.Location = new System.Drawing.Point(40, 97);
            this.flt3CheckBox.Name = "flt3CheckBox";
            this.flt3CheckBox.Size = new System.Drawing.Size(464, 32);
            this.flt3CheckBox.TabIndex = 7;
            this.flt3CheckBox.Text = "Fault 3";
            this.flt3CheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.languageProvider.SetTranslationID(this.flt3CheckBox, "LKEY2_60");
            // 
            // flt3Label
            // 
            this.flt3Label.Location = new System.Drawing.Point(16, 93);
            this.flt3Label.Name = "flt3Label";
            this.flt3Label.Size = new System.Drawing.Size(18, 23);
            this.flt3Label.TabIndex = 8;
            this.flt3Label.Text = "3";
            this.flt3Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // flt2CheckBox
            // 
            this.flt2CheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flt2CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.flt2CheckBox.Location = new System.Drawing.Point(40, 59);
            this.flt2CheckBox.Name = "flt2CheckBox";
            this.flt2CheckBox.Size = new System.Drawing.Size(464, 32);
            this.flt2CheckBox.TabIndex = 5;
            this.flt2CheckBox.Text = "Fault 2";
            this.flt2CheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.languageProvider.SetTranslationID(this.flt2CheckBox, "LKEY2_59");
            // 
            // flt2Label
            // 
            this.flt2Label.Location = new System.Drawing.Point(16, 55);
            this.flt2Label.Name = "flt2Label";
            this.flt2Label.Size = new System.Drawing.Size(18, 23);
            this.flt2Label.TabIndex = 6;
            this.flt2Label.Text = "2";
            this.flt2Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // flt1Label
            // 
            this.flt1Label.Location = new System.Drawing.Point(16, 20);
            this.flt1Label.Name = "flt1Label";
            this.flt1Label.Size = new System.Drawing.Size(18, 23);
            this.flt1Label.TabIndex = 4;
            this.flt1Label.Text = "1";
            this.flt1Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rxTabPage
            // 
            this.rxTabPage.Controls.Add(this.flt7CheckBox);
            this.rxTabPage.Controls.Add(this.flt7Label);
            this.rxTabPage.Controls.Add(this.flt6CheckBox);
            this.rxTabPage.Controls.Add(this.flt6Label);
            this.rxTabPage.Controls.Add(this.flt5CheckBox);
            this.rxTabPage.Controls.Add(this.flt5Label);
            this.rxTabPage.Controls.Add(this.flt4CheckBox);
            this.rxTabPage.Controls.Add(this.flt4Label);
            this.rxTabPage.Location = new System.Drawing.Point(4, 22);
            this.rxTabPage.Name = "rxTabPage";
            this.rxTabPage.Size = new System.Drawing.Size(528, 214);
            this.rxTabPage.TabIndex = 1;
            this.rxTabPage.Text = "ASK Demodulator";
            this.languageProvider.SetTranslationID(this.rxTabPage, "LKEY2_57");
            // 
            // flt7CheckBox
            // 
            this.flt7CheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flt7CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.flt7CheckBox.Location = new System.Drawing.Point(40, 137);
            this.flt7CheckBox.Name = "flt7CheckBox";
            this.flt7CheckBox.Size = new System.Drawing.Size(464, 32);
            this.flt7CheckBox.TabIndex = 12;
            this.flt7CheckBox.Text = "Fault 8";
            this.flt7CheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.languageProvider.SetTranslationID(this.flt7CheckBox, "LKEY2_64");
            // 
            // flt7Label
            // 
            this.flt7Label.Location = new System.Drawing.Point(16, 133);
            this.flt7Label.Name = "flt7Label";
            this.flt7Label.Size = new System.Drawing.Size(18, 23);
            this.flt7Label.TabIndex = 11;
            this.flt7Label.Text = "4";
            this.flt7Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // flt6CheckBox
            // 
            this.flt6CheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flt6CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.flt6CheckBox.Location = new System.Drawing.Point(40, 99);
            this.flt6CheckBox.Name = "flt6CheckBox";
            this.flt6CheckBox.Size = new System.Drawing.Size(464, 32);
            this.flt6CheckBox.TabIndex = 9;
            this.flt6CheckBox.Text = "Fault 7";
            this.flt6CheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.languageProvider.SetTranslationID(this.flt6CheckBox, "LKEY2_63");
            // 
            // flt6Label
            // 
            this.flt6Label.Location = new System.Drawing.Point(16, 95);
            this.flt6Label.Name = "flt6Label";
            this.flt6Label.Size = new System.Drawing.Size(18, 23);
            this.flt6Label.TabIndex = 10;
            this.flt6Label.Text = "3";
            this.flt6Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // flt5CheckBox
            // 
            this.flt5CheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flt5CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.flt5CheckBox.Location = new System.Drawing.Point(40, 59);
            this.flt5CheckBox.Name = "flt5CheckBox";
            this.flt5CheckBox.Size = new System.Drawing.Size(464, 32);
            this.flt5CheckBox.TabIndex = 8;
            this.flt5CheckBox.Text = "Fault 6";
            this.flt5CheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.languageProvider.SetTranslationID(this.flt5CheckBox, "LKEY2_62");
            // 
            // flt5Label
            // 
            this.flt5Label.Location = new System.Drawing.Point(16, 55);
            this.flt5Label.Name = "flt5Label";
            this.flt5Label.Size = new System.Drawing.Size(18, 23);
            this.flt5Label.TabIndex = 7;
            this.flt5Label.Text = "2";
            this.flt5Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // flt4CheckBox
            // 
            this.flt4CheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flt4CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.flt4CheckBox.Location = new System.Drawing.Point(40, 24);
            this.flt4CheckBox.Name = "flt4CheckBox";
            this.flt4CheckBox.Size = new System.Drawing.Size(464, 32);
            this.flt4CheckBox.TabIndex = 6;
            this.flt4CheckBox.Text = "Fault 5";
            this.flt4CheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.languageProvider.SetTranslationID(this.flt4CheckBox, "LKEY2_61");
            // 
            // flt4Label
            // 
            this.flt4Label.Location = new System.Drawing.Point(16, 20);
            this.flt4Label.Name = "flt4Label";
            this.flt4Label.Size = new System.Drawing.Size(18, 23);
            this.flt4Label.TabIndex = 6;
            this.flt4Label.Text = "1";
            this.flt4Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.txTabPage);
            this.tabControl.Controls.Add(this.rxTabPage);
            this.tabControl.Location = new System.Drawing.Point(16, 16);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(536, 240);
            this.tabControl.TabIndex = 5;
            // 
            // AskFaultsForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(568, 311);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.applyButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpFileName = "LVCT0.chm";
            this.HelpKeyword = "Html/Faults.htm";
            mHelpProvider.SetHelpKeyword(this, "Html/Faults.htm");
            this.HelpNamespace = GetProgramFilesX86Dir() + "\\Northwind Learning\\Helps\\LVCT0.chm";
            mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.HelpNavigator = System.Windows.Forms.HelpNavigator.Topic;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AskFaultsForm";
            mHelpProvider.SetShowHelp(this, true);
            this.ShowInTaskbar = false;
            this.Text = "Faults";
            this.languageProvider.SetTranslationID(this, "LKEY2_41");
            this.Load += new System.EventHandler(this.OnLoad);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.OnClosing);
            this.txTabPage.ResumeLayout(false);
            this.rxTabPage.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private void OnOk(object sender, System.EventArgs e)
        {
			// Settings[0] of the current module must hold an CyriNiaFaults; any other value makes
			// the cast throw. The module is read on each click, so edits go to whichever module is
			// current then.
			CyriNiaFaults faults = (CyriNiaFaults)MelvoTo.GetApp().CurrentModule.Settings[0].Value;

			// Each box is copied into the property with the same number, flt1 into Fault1 through
			// flt7 into Fault7, so renumbering a box changes which flag it drives.
			faults.Fault1 = flt1CheckBox.Checked;
			faults.Fault2 = flt2CheckBox.Checked;
			faults.Fault3 = flt3CheckBox.Checked;
			faults.Fault4 = flt4CheckBox.Checked;
			faults.Fault5 = flt5CheckBox.Checked;
			faults.Fault6 = flt6CheckBox.Checked;
			faults.Fault7 = flt7CheckBox.Checked;

			// Assigning the edited object back through Value stores it through the setting's
			// setter, rather than relying only on the property writes above.
			MelvoTo.GetApp().CurrentModule.Settings[0].Value = faults;

            // Hide does not raise Closing, so OK keeps the values just stored in the boxes without
            // reloading them.
            this.Hide();
        }

        private void OnCancel(object sender, System.EventArgs e)
        {
			// Cancel never writes to the settings; it rolls the check boxes back to the last saved
			// values so the next show starts from them.
			CyriNiaFaults faults = (CyriNiaFaults)MelvoTo.GetApp().CurrentModule.Settings[0].Value;

			// This reads the same Settings[0] object that OK and Apply write. After an Apply, the
			// rollback therefore goes to the applied values, not to those the dialog opened with.
			flt1CheckBox.Checked = faults.Fault1;
			flt2CheckBox.Checked = faults.Fault2;
			flt3CheckBox.Checked = faults.Fault3;
			flt4CheckBox.Checked = faults.Fault4;
			flt5CheckBox.Checked = faults.Fault5;
			flt6CheckBox.Checked = faults.Fault6;
			flt7CheckBox.Checked = faults.Fault7;		

			this.Hide();
        }

        private void OnApply(object sender, System.EventArgs e)
        {
			// Apply stores the same seven flags as OK but leaves the dialog open for further
			// changes.
			CyriNiaFaults faults = (CyriNiaFaults)MelvoTo.GetApp().CurrentModule.Settings[0].Value;

			faults.Fault1 = flt1CheckBox.Checked;
			faults.Fault2 = flt2CheckBox.Checked;
			faults.Fault3 = flt3CheckBox.Checked;
			faults.Fault4 = flt4CheckBox.Checked;
			faults.Fault5 = flt5CheckBox.Checked;
			faults.Fault6 = flt6CheckBox.Checked;
			faults.Fault7 = flt7CheckBox.Checked;

			// The form stays visible, and a later Cancel restores exactly the values stored here.
			MelvoTo.GetApp().CurrentModule.Settings[0].Value = faults;
        }

        /// <summary>
        /// The boxes are filled from the module that is current at first load. A later change of
        /// current module is reflected only once Cancel or Closing reloads them.
        /// </summary>
        private void OnLoad(object sender, System.EventArgs e)
        {
			// Only fills the check boxes on first load; later shows rely on Cancel, Closing or OK
			// having left them matching the settings.
			CyriNiaFaults faults = (CyriNiaFaults)MelvoTo.GetApp().CurrentModule.Settings[0].Value;

			flt1CheckBox.Checked = faults.Fault1;
			flt2CheckBox.Checked = faults.Fault2;
			flt3CheckBox.Checked = faults.Fault3;
			flt4CheckBox.Checked = faults.Fault4;
			flt5CheckBox.Checked = faults.Fault5;
			flt6CheckBox.Checked = faults.Fault6;
			flt7CheckBox.Checked = faults.Fault7;
		}

        /// <summary>
        /// This runs when the window is asked to close, for example by its close box. It does not
        /// run on the buttons, which only hide the form.
        /// </summary>
        private void OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
			// Closing the window without a button discards edits, like Cancel, by reloading the
			// check boxes from the stored settings before hiding.
			CyriNiaFaults faults = (CyriNiaFaults)MelvoTo.GetApp().CurrentModule.Settings[0].Value;

			flt1CheckBox.Checked = faults.Fault1;
			flt2CheckBox.Checked = faults.Fault2;
			flt3CheckBox.Checked = faults.Fault3;
			flt4CheckBox.Checked = faults.Fault4;
			flt5CheckBox.Checked = faults.Fault5;
			flt6CheckBox.Checked = faults.Fault6;
			flt7CheckBox.Checked = faults.Fault7;		

            // Closing is cancelled and the form only hidden, so one instance is reused; its
            // handlers and control state survive each close, and OnLoad runs only on first show.
            e.Cancel = true;
            this.Hide();
        }
		#endregion Methods
		#region Members		
        private LVButton okButton;
        private LVButton cancelButton;
        private LVButton applyButton;
		private LVLanguagePropertyProvider languageProvider;
        /// <summary>
        /// The seven check boxes are the only state the dialog keeps. The number labels beside them
        /// are fixed text and are never read or written after layout.
        /// </summary>
        private LVCheckBox flt1CheckBox;
        private LVLabel flt1Label;
        private System.Windows.Forms.TabControl tabControl;
        private LVTabPage txTabPage;
        private LVTabPage rxTabPage;
        private LVLabel flt2Label;
        private LVLabel flt3Label;
        private LVLabel flt4Label;
        private LVLabel flt5Label;
        private LVLabel flt6Label;
        private LVCheckBox flt2CheckBox;
        private LVCheckBox flt3CheckBox;
        private LVCheckBox flt4CheckBox;
        private LVCheckBox flt5CheckBox;
        private LVCheckBox flt7CheckBox;
        private LVLabel flt7Label;
        private LVCheckBox flt6CheckBox;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
		#endregion Members
    }
}
