/*
 * Shows a fixed dialog where the user ticks four faults for the current module's QAM modulator and
 * demodulator; the flags live in the CyriNiaFaults object held at Settings[7]. Load copies the
 * stored flags into the check boxes, OK and Apply copy the boxes back and write the object back,
 * and Cancel or closing restores the boxes from the stored flags. The constructor registers the
 * language provider and then sets the language, which replaces control texts through their
 * translation IDs.
 */
#region Using directives

using System;
using System.Resources;
using System.Reflection;
using System.Windows.Forms;
using System.ComponentModel;
using System.Threading;

using RaltaLia;
using RaltaLia.Acq;
using RaltaLia.Windows.Forms;
using RaltaLia.X;
using RaltaLia.Util;
using RaltaLia.Localization;
using RaltaLia.Drawing;
using RaltaLia.CyriNia;

#endregion
namespace RaltaLia.CyriNia.PriraZo
{
    /// <summary>
    /// The QAM module faults form.
    /// </summary>
    public class QamFaultsForm : LVForm, ITranslatableContainer
    {
        private RaltaLia.Windows.Forms.LVButton okButton;
        private RaltaLia.Windows.Forms.LVButton cancelButton;
        private RaltaLia.Windows.Forms.LVButton applyButton;
        /// <summary>
        /// flt1 and flt2 sit on the modulator tab and flt3 and flt4 on the demodulator tab; each
        /// box maps to the Fault property with the same number.
        /// </summary>
        private RaltaLia.Windows.Forms.LVCheckBox flt1CheckBox;
        private RaltaLia.Windows.Forms.LVLabel flt1Label;
        private RaltaLia.Windows.Forms.LVLanguagePropertyProvider languageProvider;
        private RaltaLia.Windows.Forms.LVCheckBox flt2CheckBox;
        private RaltaLia.Windows.Forms.LVLabel flt2Label;
        private RaltaLia.Windows.Forms.LVCheckBox flt4CheckBox;
        private RaltaLia.Windows.Forms.LVLabel flt4Label;
        private RaltaLia.Windows.Forms.LVCheckBox flt3CheckBox;
        private RaltaLia.Windows.Forms.LVLabel flt3Label;
        private RaltaLia.Windows.Forms.LVTabControl lvTabControl1;
        private RaltaLia.Windows.Forms.LVTabPage txTabPage;
        private RaltaLia.Windows.Forms.LVTabPage rxTabPage;
        /// <summary>
        /// Owns languageProvider, which is built with this container, so disposing the container
        /// also releases the provider.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public QamFaultsForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            
            // Registering before SetLanguage lets the provider translate this form's controls by
            // their LKEY IDs.
            LVLanguage.LanguagePropertyProviderHashtable.Add(this, languageProvider);
            SetLanguage(System.Threading.Thread.CurrentThread.CurrentUICulture.Name);   
        }
   
        /// <summary>
        /// Uses the assembly that contains this form to pick the translation resources.
        /// </summary>
        public System.Resources.ResourceManager GetRessMgr()
        {
            return LVLanguage.GetTranslateResManager(Assembly.GetExecutingAssembly());
        }
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Runs whether or not disposing is true, so base resources are released on both paths.
			base.Dispose( disposing );
		}

        /// <summary>
        /// Layout is suspended on the tab pages, the tab control and the form while children are
        /// added, and resumed at the end so layout runs once.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.okButton = new RaltaLia.Windows.Forms.LVButton();
            this.cancelButton = new RaltaLia.Windows.Forms.LVButton();
            this.applyButton = new RaltaLia.Windows.Forms.LVButton();
            this.flt1CheckBox = new RaltaLia.Windows.Forms.LVCheckBox();
            this.flt1Label = new RaltaLia.Windows.Forms.LVLabel();
            this.flt4CheckBox = new RaltaLia.Windows.Forms.LVCheckBox();
            this.flt4Label = new RaltaLia.Windows.Forms.LVLabel();
            this.flt3CheckBox = new RaltaLia.Windows.Forms.LVCheckBox();
            this.flt3Label = new RaltaLia.Windows.Forms.LVLabel();
            this.flt2CheckBox = new RaltaLia.Windows.Forms.LVCheckBox();
            this.flt2Label = new RaltaLia.Windows.Forms.LVLabel();
            this.languageProvider = new RaltaLia.Windows.Forms.LVLanguagePropertyProvider(this.components);
            this.txTabPage = new RaltaLia.Windows.Forms.LVTabPage();
            this.lvTabControl1 = new RaltaLia.Windows.Forms.LVTabControl();
            this.rxTabPage = new RaltaLia.Windows.Forms.LVTabPage();
            this.txTabPage.SuspendLayout();
            this.lvTabControl1.SuspendLayout();
            this.rxTabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // mHelpProvider
            // 
            this.mHelpProvider.HelpNamespace = GetProgramFilesX86Dir() + "\\Zallevia Didactic\\Helps\\LVCT0.chm";
            // 
            // okButton
            // 
            this.okButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.okButton.Location = new System.Drawing.Point(320, 165);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "OK";
            this.languageProvider.SetTranslationID(this.okButton, "LKEY2_37");
            this.okButton.Click += new System.EventHandler(this.OnOk);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.cancelButton.Location = new System.Drawing.Point(400, 165);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "Cancel";
            this.languageProvider.SetTranslationID(this.cancelButton, "LKEY2_38");
            this.cancelButton.Click += new System.EventHandler(this.OnCancel);
            // 
            // applyButton
            // 
            this.applyButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.applyButton.Location = new System.Drawing.Point(480, 165);
            this.applyButton.Name = "applyButton";
            this.applyButton.Size = new System.Drawing.Size(75, 23);
            this.applyButton.TabIndex = 2;
            this.applyButton.Text = "Apply";
            this.languageProvider.SetTranslationID(this.applyButton, "LKEY2_39");
            this.applyButton.Click += new System.EventHandler(this.OnApply);
            // 
            // flt1CheckBox
            // 
            this.flt1CheckBox.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
            this.flt1CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.flt1CheckBox.Location = new System.Drawing.Point(41, 24);
            this.flt1CheckBox.Name = "flt1CheckBox";
            this.flt1CheckBox.Size = new System.Drawing.Size(464, 41);
            this.flt1CheckBox.TabIndex = 3;
            this.flt1CheckBox.Text = "The Serial-to-Parallel converter is defective. The MSB output (TP6) is always 1.";
            this.flt1CheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.languageProvider.SetTranslationID(this.flt1CheckBox, "LKEY2_29");
            // 
            // flt1Label
            // 
            this.flt1Label.Location = new System.Drawing.Point(16, 21);
            this.flt1Label.Name = "flt1Label";
            this.flt1Label.Size = new System.Drawing.Size(19, 23);
            this.flt1Label.TabIndex = 4;
            this.flt1Label.Text = "1";
            this.flt1Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // flt4CheckBox
            // 
            this.flt4CheckBox.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
            this.flt4CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.flt4CheckBox.Location = new System.Drawing.Point(41, 56);
            this.flt4CheckBox.Name = "flt4CheckBox";
            this.flt4CheckBox.Size = new System.Drawing.Size(464, 24);
            this.flt4CheckBox.TabIndex = 9;
            this.flt4CheckBox.Text = "The Parallel-to-Serial Converter is defective. Its output (TP20) is always 0.";
            this.flt4CheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.languageProvider.SetTranslationID(this.flt4CheckBox, "LKEY2_71");
            // 
            // flt4Label
            // 
            this.flt4Label.Location = new System.Drawing.Point(16, 53);
            this.flt4Label.Name = "flt4Label";
            this.flt4Label.Size = new System.Drawing.Size(19, 23);
            this.flt4Label.TabIndex = 10;
            this.flt4Label.Text = "2";
            this.flt4Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // flt3CheckBox
            // 
            this.flt3CheckBox.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
            this.flt3CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.flt3CheckBox.Location = new System.Drawing.Point(41, 24);
            this.flt3CheckBox.Name = "flt3CheckBox";
            this.flt3CheckBox.Size = new System.Drawing.Size(464, 24);
            this.flt3CheckBox.TabIndex = 7;
            this.flt3CheckBox.Text = "The I-channel mixer is defective. Its output (TP4) is always 0.";
            this.flt3CheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.languageProvider.SetTranslationID(this.flt3CheckBox, "LKEY2_69");
            // 
            // flt3Label
            // 
            this.flt3Label.Location = new System.Drawing.Point(16, 21);
            this.flt3Label.Name = "flt3Label";
            this.flt3Label.Size = new System.Drawing.Size(19, 23);
            this.flt3Label.TabIndex = 8;
            this.flt3Label.Text = "1";
            this.flt3Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // flt2CheckBox
            // 
            this.flt2CheckBox.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
            this.flt2CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.flt2CheckBox.Location = new System.Drawing.Point(41, 63);
            this.flt2CheckBox.Name = "flt2CheckBox";
            this.flt2CheckBox.Size = new System.Drawing.Size(464, 24);
            this.flt2CheckBox.TabIndex = 5;
            this.flt2CheckBox.Text = "The local oscillator is defective. Its output (TP17) is always 0.";
            this.flt2CheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.languageProvider.SetTranslationID(this.flt2CheckBox, "LKEY2_67");
            // 
            // flt2Label
            // 
            this.flt2Label.Location = new System.Drawing.Point(16, 60);
            this.flt2Label.Name = "flt2Label";
            this.flt2Label.Size = new System.Drawing.Size(19, 23);
            this.flt2Label.TabIndex = 6;
            this.flt2Label.Text = "2";
            this.flt2Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txTabPage
            // 
            this.txTabPage.Controls.Add(this.flt2CheckBox);
            this.txTabPage.Controls.Add(this.flt2Label);
            this.txTabPage.Controls.Add(this.flt1CheckBox);
            this.txTabPage.Controls.Add(this.flt1Label);
            this.txTabPage.Location = new System.Drawing.Point(4, 22);
            this.txTabPage.Name = "txTabPage";
            this.txTabPage.Size = new System.Drawing.Size(528, 103);
            this.txTabPage.TabIndex = 0;
            this.txTabPage.Text = "QAM Modulator";
            this.languageProvider.SetTranslationID(this.txTabPage, "LKEY2_14");
            // 
            // lvTabControl1
            // 
            this.lvTabControl1.Controls.Add(this.txTabPage);
            this.lvTabControl1.Controls.Add(this.rxTabPage);
            this.lvTabControl1.Location = new System.Drawing.Point(16, 16);
            this.lvTabControl1.Name = "lvTabControl1";
            this.lvTabControl1.SelectedIndex = 0;
            this.lvTabControl1.Size = new System.Drawing.Size(536, 129);
            this.lvTabControl1.TabIndex = 20;
            // 
            // rxTabPage
            // 
            this.rxTabPage.Controls.Add(this.flt3Label);
            this.rxTabPage.Controls.Add(this.flt4CheckBox);
            this.rxTabPage.Controls.Add(this.flt4Label);
            this.rxTabPage.Controls.Add(this.flt3CheckBox);
            this.rxTabPage.Location = new System.Drawing.Point(4, 22);
            this.rxTabPage.Name = "rxTabPage";
            this.rxTabPage.Size = new System.Drawing.Size(528, 103);
            this.rxTabPage.TabIndex = 1;
            this.rxTabPage.Text = "QAM Demodulator";
            this.languageProvider.SetTranslationID(this.rxTabPage, "LKEY2_15");
            // 
            // QamFaultsForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(568, 196);
            this.Controls.Add(this.lvTabControl1);
            this.Controls.Add(this.applyButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpFileName = "LVCT0.chm";
            mHelpProvider.SetHelpKeyword(this, "Html/Faults.htm");
            this.HelpKeyword = "Html/Faults.htm";
            this.HelpNamespace = GetProgramFilesX86Dir() + "\\Zallevia Didactic\\Helps\\LVCT0.chm";
            mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.HelpNavigator = System.Windows.Forms.HelpNavigator.Topic;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "QamFaultsForm";
            mHelpProvider.SetShowHelp(this, true);
            this.ShowInTaskbar = false;
            this.Text = "Faults";
            this.languageProvider.SetTranslationID(this, "LKEY2_41");
            this.Closing += new System.ComponentModel.CancelEventHandler(this.OnClosing);
            this.Load += new System.EventHandler(this.OnLoad);
            this.txTabPage.ResumeLayout(false);
            this.lvTabControl1.ResumeLayout(false);
            this.rxTabPage.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private void OnOk(object sender, System.EventArgs e)
        {
            // Settings[7] holds the CyriNiaFaults object for the current module; the cast fails
            // if another type is stored there.
            CyriNiaFaults t = (CyriNiaFaults)((MelvoTo.GetApp().CurrentModule.Settings[7]).Value);
            // flt4CheckBox sits on the demodulator tab labelled "2" while flt3CheckBox is labelled
            // "1", so the numbering on screen differs from the Fault3/Fault4 field names.
            t.Fault1 = this.flt1CheckBox.Checked;
            t.Fault2 = this.flt2CheckBox.Checked;
            t.Fault3 = this.flt3CheckBox.Checked;
            t.Fault4 = this.flt4CheckBox.Checked;

            // Assigning t back through the setter stores the edited flags whether the getter
            // returns a shared object or a copy.
            MelvoTo.GetApp().CurrentModule.Settings[7].Value = t;
            // Hides rather than closes, so the same instance and its controls are reused on the
            // next Show.
            this.Hide();
        }

        private void OnCancel(object sender, System.EventArgs e)
        {
            // Reloads the stored flags, dropping any ticks made since the last OK or Apply.
            CyriNiaFaults t = (CyriNiaFaults)((MelvoTo.GetApp().CurrentModule
				.Settings[7]).Value);
            this.flt1CheckBox.Checked = t.Fault1;
            this.flt2CheckBox.Checked = t.Fault2;
            this.flt3CheckBox.Checked = t.Fault3;
            this.flt4CheckBox.Checked = t.Fault4;
            this.Hide();
        }

        /// <summary>
        /// Same as OK but leaves the dialog open.
        /// </summary>
        private void OnApply(object sender, System.EventArgs e)
        {
            // Uses the same box-to-fault mapping as OK.
            CyriNiaFaults t = (CyriNiaFaults)((MelvoTo.GetApp().CurrentModule.Settings[7])
				.Value);
            t.Fault1 = this.flt1CheckBox.Checked;
            t.Fault2 = this.flt2CheckBox.Checked;
            t.Fault3 = this.flt3CheckBox.Checked;
            t.Fault4 = this.flt4CheckBox.Checked;

            // The write-back applies the change while the dialog stays visible.
            MelvoTo.GetApp().CurrentModule.Settings[7].Value = t;
        }

        /// <summary>
        /// Load runs only on the first Show, so later showings rely on Cancel and Closing to resync
        /// the boxes.
        /// </summary>
        private void OnLoad(object sender, System.EventArgs e)
        {
            // Fills the boxes from the stored flags so the first showing matches the current
            // settings.
            CyriNiaFaults t = (CyriNiaFaults)((MelvoTo.GetApp().CurrentModule.Settings[7]).Value);
            this.flt1CheckBox.Checked = t.Fault1;
            this.flt2CheckBox.Checked = t.Fault2;
            this.flt3CheckBox.Checked = t.Fault3;
            this.flt4CheckBox.Checked = t.Fault4;
        }

        private void OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            CyriNiaFaults t = (CyriNiaFaults)((MelvoTo.GetApp().CurrentModule.Settings[7]).Value);
            // Closing discards unsaved ticks the same way Cancel does, so the next Show starts
            // from the saved settings.
            this.flt1CheckBox.Checked = t.Fault1;
            this.flt2CheckBox.Checked = t.Fault2;
            this.flt3CheckBox.Checked = t.Fault3;
            this.flt4CheckBox.Checked = t.Fault4;
            // Cancelling the close keeps the form alive so it can be shown again; the owner only
            // hides and reuses it, and Dispose is not reached by the close button.
            e.Cancel = true;
            // Because the close is cancelled, this Hide is what removes the window from view.
            this.Hide();
        }
    }
}
