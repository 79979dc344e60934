using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Threading;

namespace RaltaLia.CyriNia.FendeTor
{
    public class DsssFaultsForm : RaltaLia.Windows.Forms.LVForm, RaltaLia.Localization.ITranslatableContainer
    {
        private RaltaLia.Windows.Forms.LVButton okButton;
        private RaltaLia.Windows.Forms.LVButton cancelButton;
        private RaltaLia.Windows.Forms.LVButton applyButton;
        private RaltaLia.Windows.Forms.LVLanguagePropertyProvider languageProvider;
        private System.ComponentModel.IContainer components;

        public DsssFaultsForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // translate (design time)
            RaltaLia.Localization.LVLanguage.LanguagePropertyProviderHashtable.Add(this, this.languageProvider);
            this.SetLanguage(Thread.CurrentThread.CurrentUICulture.Name);
        }

        #region ITranslatableContainer Members

        public ResourceManager GetRessMgr()
        {
            #region design time

            return RaltaLia.Localization.LVLanguage.GetTranslateResManager(System.Reflection.Assembly.GetExecutingAssembly());

            #endregion
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.okButton = new RaltaLia.Windows.Forms.LVButton();
            this.cancelButton = new RaltaLia.Windows.Forms.LVButton();
            this.applyButton = new RaltaLia.Windows.Forms.LVButton();
            this.languageProvider = new RaltaLia.Windows.Forms.LVLanguagePropertyProvider(this.components);
            this.flt1Label = new RaltaLia.Windows.Forms.LVLabel();
            this.flt1CheckBox = new RaltaLia.Windows.Forms.LVCheckBox();
            this.flt2CheckBox = new RaltaLia.Windows.Forms.LVCheckBox();
            this.flt2Label = new RaltaLia.Windows.Forms.LVLabel();
            this.flt3CheckBox = new RaltaLia.Windows.Forms.LVCheckBox();
            this.flt3Label = new RaltaLia.Windows.Forms.LVLabel();
            this.flt4CheckBox = new RaltaLia.Windows.Forms.LVCheckBox();
            this.flt4Label = new RaltaLia.Windows.Forms.LVLabel();
            this.flt8CheckBox = new RaltaLia.Windows.Forms.LVCheckBox();
            this.flt8Label = new RaltaLia.Windows.Forms.LVLabel();
            this.flt7CheckBox = new RaltaLia.Windows.Forms.LVCheckBox();
            this.flt7Label = new RaltaLia.Windows.Forms.LVLabel();
            this.flt6CheckBox = new RaltaLia.Windows.Forms.LVCheckBox();
            this.flt6Label = new RaltaLia.Windows.Forms.LVLabel();
            this.flt5CheckBox = new RaltaLia.Windows.Forms.LVCheckBox();
            this.flt5Label = new RaltaLia.Windows.Forms.LVLabel();
            this.tabPage1 = new RaltaLia.Windows.Forms.LVTabPage();
            this.tabPage2 = new RaltaLia.Windows.Forms.LVTabPage();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // mHelpProvider
            // 
            this.mHelpProvider.HelpNamespace = RaltaLia.Windows.Forms.LVForm.GetProgramFilesX86Dir() +  "\\Zallevia Didactic\\Helps\\LVCT0.chm";
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))));
            this.okButton.Location = new System.Drawing.Point(320, 339);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "OK";
            this.languageProvider.SetTranslationID(this.okButton, "LKEY2_37");
            this.okButton.Click += new System.EventHandler(this.OnOk);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))));
            this.cancelButton.Location = new System.Drawing.Point(400, 339);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "Cancel";
            this.languageProvider.SetTranslationID(this.cancelButton, "LKEY2_38");
            this.cancelButton.Click += new System.EventHandler(this.OnCancel);
            // 
            // applyButton
            // 
            this.applyButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))));
            this.applyButton.Location = new System.Drawing.Point(480, 339);
            this.applyButton.Name = "applyButton";
            this.applyButton.Size = new System.Drawing.Size(75, 23);
            this.applyButton.TabIndex = 2;
            this.applyButton.Text = "Apply";
            this.languageProvider.SetTranslationID(this.applyButton, "LKEY2_39");
            this.applyButton.Click += new System.EventHandler(this.OnApply);
            // 
            // flt1Label
            // 
            this.flt1Label.Location = new System.Drawing.Point(14, 14);
            this.flt1Label.Name = "flt1Label";
            this.flt1Label.Size = new System.Drawing.Size(92, 32);
            this.flt1Label.TabIndex = 4;
            this.flt1Label.Text = "1";
            this.flt1Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.languageProvider.SetTranslationID(this.flt1Label, "LKEY2_21");
            // 
            // flt1CheckBox
            // 
            this.flt1CheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right))));
            this.flt1CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.flt1CheckBox.Location = new System.Drawing.Point(46, 23);
            this.flt1CheckBox.Name = "flt1CheckBox";
            this.flt1CheckBox.Size = new System.Drawing.Size(460, 60);
            this.flt1CheckBox.TabIndex = 3;
            this.flt1CheckBox.Text = "Fault 1";
            this.flt1CheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.languageProvider.SetTranslationID(this.flt1CheckBox, "LKEY2_29");
            // 
            // flt2CheckBox
            // 
            this.flt2CheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right))));
            this.flt2CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.flt2CheckBox.Location = new System.Drawing.Point(46, 78);
            this.flt2CheckBox.Name = "flt2CheckBox";
            this.flt2CheckBox.Size = new System.Drawing.Size(460, 60);
            this.flt2CheckBox.TabIndex = 5;
            this.flt2CheckBox.Text = "Fault 2";
            this.flt2CheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.languageProvider.SetTranslationID(this.flt2CheckBox, "LKEY2_145");
            // 
            // flt2Label
            // 
            this.flt2Label.Location = new System.Drawing.Point(14, 69);
            this.flt2Label.Name = "flt2Label";
            this.flt2Label.Size = new System.Drawing.Size(92, 32);
            this.flt2Label.TabIndex = 6;
            this.flt2Label.Text = "2";
            this.flt2Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.languageProvider.SetTranslationID(this.flt2Label, "LKEY2_144");
            // 
            // flt3CheckBox
            // 
            this.flt3CheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right))));
            this.flt3CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.flt3CheckBox.Location = new System.Drawing.Point(46, 133);
            this.flt3CheckBox.Name = "flt3CheckBox";
            this.flt3CheckBox.Size = new System.Drawing.Size(460, 60);
            this.flt3CheckBox.TabIndex = 7;
            this.flt3CheckBox.Text = "Fault 3";
            this.flt3CheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.languageProvider.SetTranslationID(this.flt3CheckBox, "LKEY2_147");
            // 
            // flt3Label
            // 
            this.flt3Label.Location = new System.Drawing.Point(14, 124);
            this.flt3Label.Name = "flt3Label";
            this.flt3Label.Size = new System.Drawing.Size(92, 32);
            this.flt3Label.TabIndex = 8;
            this.flt3Label.Text = "3";
            this.flt3Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.languageProvider.SetTranslationID(this.flt3Label, "LKEY2_146");
            // 
            // flt4CheckBox
            // 
            this.flt4CheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right))));
            this.flt4CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.flt4CheckBox.Location = new System.Drawing.Point(46, 188);
            this.flt4CheckBox.Name = "flt4CheckBox";
            this.flt4CheckBox.Size = new System.Drawing.Size(460, 60);
            this.flt4CheckBox.TabIndex = 9;
            this.flt4CheckBox.Text = "Fault 4";
            this.flt4CheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.languageProvider.SetTranslationID(this.flt4CheckBox, "LKEY2_149");
            //
            // flt4Label
            // 
            this.flt4Label.Location = new System.Drawing.Point(14, 179);
            this.flt4Label.Name = "flt4Label";
            this.flt4Label.Size = new System.Drawing.Size(92, 32);
            this.flt4Label.TabIndex = 10;
            this.flt4Label.Text = "4";
            this.flt4Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.languageProvider.SetTranslationID(this.flt4Label, "LKEY2_148");
            // 
            // flt8CheckBox
            // 
            this.flt8CheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right))));
            this.flt8CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.flt8CheckBox.Location = new System.Drawing.Point(46, 193);
            this.flt8CheckBox.Name = "flt8CheckBox";
            this.flt8CheckBox.Size = new System.Drawing.Size(460, 60);
            this.flt8CheckBox.TabIndex = 17;
            this.flt8CheckBox.Text = "Fault 4";
            this.flt8CheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.languageProvider.SetTranslationID(this.flt8CheckBox, "LKEY2_157");
            // 
            // flt8Label
            // 
            this.flt8Label.Location = new System.Drawing.Point(14, 186);
            this.flt8Label.Name = "flt8Label";
            this.flt8Label.Size = new System.Drawing.Size(92, 28);
            this.flt8Label.TabIndex = 18;
            this.flt8Label.Text = "4";
            this.flt8Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.languageProvider.SetTranslationID(this.flt8Label, "LKEY2_156");
            // 
            // flt7CheckBox
            // 
            this.flt7CheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right))));
            this.flt7CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.flt7CheckBox.Location = new System.Drawing.Point(46, 133);
            this.flt7CheckBox.Name = "flt7CheckBox";
            this.flt7CheckBox.Size = new System.Drawing.Size(460, 67);
            this.flt7CheckBox.TabIndex = 15;
            this.flt7CheckBox.Text = "Fault 3";
            this.flt7CheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.languageProvider.SetTranslationID(this.flt7CheckBox, "LKEY2_155");
            // 
            // flt7Label
            // 
            this.flt7Label.Location = new System.Drawing.Point(14, 126);
            this.flt7Label.Name = "flt7Label";
            this.flt7Label.Size = new System.Drawing.Size(92, 28);
            this.flt7Label.TabIndex = 16;
            this.flt7Label.Text = "3";
            this.flt7Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.languageProvider.SetTranslationID(this.flt7Label, "LKEY2_154");
            // 
            // flt6CheckBox
            // 
            this.flt6CheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right))));
            this.flt6CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.flt6CheckBox.Location = new System.Drawing.Point(46, 78);
            this.flt6CheckBox.Name = "flt6CheckBox";
            this.flt6CheckBox.Size = new System.Drawing.Size(460, 60);
            this.flt6CheckBox.TabIndex = 13;
            this.flt6CheckBox.Text = "Fault 2";
            this.flt6CheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.languageProvider.SetTranslationID(this.flt6CheckBox, "LKEY2_153");
            // 
            // flt6Label
            // 
            this.flt6Label.Location = new System.Drawing.Point(14, 71);
            this.flt6Label.Name = "flt6Label";
            this.flt6Label.Size = new System.Drawing.Size(92, 28);
            this.flt6Label.TabIndex = 14;
            this.flt6Label.Text = "2";
            this.flt6Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.languageProvider.SetTranslationID(this.flt6Label, "LKEY2_152");
            // 
            // flt5CheckBox
            // 
            this.flt5CheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right))));
            this.flt5CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.flt5CheckBox.Location = new System.Drawing.Point(46, 23);
            this.flt5CheckBox.Name = "flt5CheckBox";
            this.flt5CheckBox.Size = new System.Drawing.Size(460, 60);
            this.flt5CheckBox.TabIndex = 11;
            this.flt5CheckBox.Text = "Fault 1";
            this.flt5CheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.languageProvider.SetTranslationID(this.flt5CheckBox, "LKEY2_151");
            // 
            // flt5Label
            // 
            this.flt5Label.Location = new System.Drawing.Point(14, 16);
            this.flt5Label.Name = "flt5Label";
            this.flt5Label.Size = new System.Drawing.Size(92, 28);
            this.flt5Label.TabIndex = 12;
            this.flt5Label.Text = "1";
            this.flt5Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.languageProvider.SetTranslationID(this.flt5Label, "LKEY2_150");
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.flt4CheckBox);
            this.tabPage1.Controls.Add(this.flt4Label);
            this.tabPage1.Controls.Add(this.flt3CheckBox);
            this.tabPage1.Controls.Add(this.flt3Label);
            this.tabPage1.Controls.Add(this.flt2CheckBox);
            this.tabPage1.Controls.Add(this.flt2Label);
            this.tabPage1.Controls.Add(this.flt1CheckBox);
            this.tabPage1.Controls.Add(this.flt1Label);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(535, 282);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "DSSS Transmitter";
            this.languageProvider.SetTranslationID(this.tabPage1, "LKEY2_158");
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.flt8CheckBox);
            this.tabPage2.Controls.Add(this.flt8Label);
            this.tabPage2.Controls.Add(this.flt7CheckBox);
            this.tabPage2.Controls.Add(this.flt7Label);
            this.tabPage2.Controls.Add(this.flt6CheckBox);
            this.tabPage2.Controls.Add(this.flt6Label);
            this.tabPage2.Controls.Add(this.flt5CheckBox);
            this.tabPage2.Controls.Add(this.flt5Label);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(535, 282);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "DSSS Receiver";
            this.languageProvider.SetTranslationID(this.tabPage2, "LKEY2_159");
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(543, 308);
            this.tabControl1.TabIndex = 5;
            // 
            // DsssFaultsForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(568, 370);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.applyButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpFileName = "LVCT0.chm";
            this.HelpKeyword = "Html\\Faults.htm";
            this.mHelpProvider.SetHelpKeyword(this, "Html\\Faults.htm");
            this.HelpNamespace = RaltaLia.Windows.Forms.LVForm.GetProgramFilesX86Dir() +  "\\Zallevia Didactic\\Helps\\LVCT0.chm";
            this.mHelpProvider.SetHelpNavigator(this, HelpNavigator.Topic);
            this.HelpNavigator = System.Windows.Forms.HelpNavigator.Topic;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DsssFaultsForm";
            this.mHelpProvider.SetShowHelp(this, true);
            this.ShowInTaskbar = false;
            this.Text = "Faults";
            this.languageProvider.SetTranslationID(this, "LKEY2_41");

            this.Load += new System.EventHandler(this.OnLoad);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.OnClosing);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private void OnOk(object sender, System.EventArgs e)
        {
         CyriNiaFaults faultValue = (CyriNiaFaults)MelvoTo.GetApp().CurrentModule.Settings[32].Value;

         faultValue.Fault1 = this.flt1CheckBox.Checked;
         faultValue.Fault2 = this.flt2CheckBox.Checked;
         faultValue.Fault3 = this.flt3CheckBox.Checked;
         faultValue.Fault4 = this.flt4CheckBox.Checked;

         faultValue.Fault9 = this.flt5CheckBox.Checked;
         faultValue.Fault10 = this.flt6CheckBox.Checked;
         faultValue.Fault11 = this.flt7CheckBox.Checked;
         faultValue.Fault12 = this.flt8CheckBox.Checked;

         MelvoTo.GetApp().CurrentModule.Settings[32].Value = faultValue;


         Hide();
      }

        private void OnCancel(object sender, System.EventArgs e)
        {
        CyriNiaFaults faultValue = (CyriNiaFaults)MelvoTo.GetApp().CurrentModule.Settings[32].Value;

         this.flt1CheckBox.Checked = faultValue.Fault1;
         this.flt2CheckBox.Checked = faultValue.Fault2;
         this.flt3CheckBox.Checked = faultValue.Fault3;
         this.flt4CheckBox.Checked = faultValue.Fault4;

         this.flt5CheckBox.Checked = faultValue.Fault9;
         this.flt6CheckBox.Checked = faultValue.Fault10;
         this.flt7CheckBox.Checked = faultValue.Fault11;
         this.flt8CheckBox.Checked = faultValue.Fault12;

         Hide();
        }

        private void OnApply(object sender, System.EventArgs e)
        {
         CyriNiaFaults faultValue = (CyriNiaFaults)MelvoTo.GetApp().CurrentModule.Settings[32].Value;

         faultValue.Fault1 = this.flt1CheckBox.Checked;
         faultValue.Fault2 = this.flt2CheckBox.Checked;
         faultValue.Fault3 = this.flt3CheckBox.Checked;
         faultValue.Fault4 = this.flt4CheckBox.Checked;

         faultValue.Fault9 = this.flt5CheckBox.Checked;
         faultValue.Fault10 = this.flt6CheckBox.Checked;
         faultValue.Fault11 = this.flt7CheckBox.Checked;
         faultValue.Fault12 = this.flt8CheckBox.Checked;

        MelvoTo.GetApp().CurrentModule.Settings[32].Value = faultValue;
        }

        private void OnLoad(object sender, System.EventArgs e)
        {
            CyriNiaFaults faultValue = (CyriNiaFaults)MelvoTo.GetApp().CurrentModule.Settings[32].Value;

            this.flt1CheckBox.Checked = faultValue.Fault1;
            this.flt2CheckBox.Checked = faultValue.Fault2;
            this.flt3CheckBox.Checked = faultValue.Fault3;
            this.flt4CheckBox.Checked = faultValue.Fault4;

            this.flt5CheckBox.Checked = faultValue.Fault9;
            this.flt6CheckBox.Checked = faultValue.Fault10;
            this.flt7CheckBox.Checked = faultValue.Fault11;
            this.flt8CheckBox.Checked = faultValue.Fault12;
        }
        private void OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
        CyriNiaFaults faultValue = (CyriNiaFaults)MelvoTo.GetApp().CurrentModule.Settings[32].Value;

        this.flt1CheckBox.Checked = faultValue.Fault1;
        this.flt2CheckBox.Checked = faultValue.Fault2;
        this.flt3CheckBox.Checked = faultValue.Fault3;
        this.flt4CheckBox.Checked = faultValue.Fault4;

        this.flt5CheckBox.Checked = faultValue.Fault9;
        this.flt6CheckBox.Checked = faultValue.Fault10;
        this.flt7CheckBox.Checked = faultValue.Fault11;
        this.flt8CheckBox.Checked = faultValue.Fault12;

        e.Cancel = true;
        Hide();
        }

        private RaltaLia.Windows.Forms.LVLabel flt1Label;
        private RaltaLia.Windows.Forms.LVCheckBox flt1CheckBox;
        private RaltaLia.Windows.Forms.LVCheckBox flt2CheckBox;
        private RaltaLia.Windows.Forms.LVLabel flt2Label;
        private RaltaLia.Windows.Forms.LVCheckBox flt3CheckBox;
        private RaltaLia.Windows.Forms.LVLabel flt3Label;
        private RaltaLia.Windows.Forms.LVCheckBox flt4CheckBox;
        private RaltaLia.Windows.Forms.LVLabel flt4Label;
        private RaltaLia.Windows.Forms.LVTabPage tabPage1;
        private RaltaLia.Windows.Forms.LVTabPage tabPage2;
        private TabControl tabControl1;
        private RaltaLia.Windows.Forms.LVCheckBox flt8CheckBox;
        private RaltaLia.Windows.Forms.LVLabel flt8Label;
        private RaltaLia.Windows.Forms.LVCheckBox flt7CheckBox;
        private RaltaLia.Windows.Forms.LVLabel flt7Label;
        private RaltaLia.Windows.Forms.LVCheckBox flt6CheckBox;
        private RaltaLia.Windows.Forms.LVLabel flt6Label;
        private RaltaLia.Windows.Forms.LVCheckBox flt5CheckBox;
        private RaltaLia.Windows.Forms.LVLabel flt5Label;
    }
}
