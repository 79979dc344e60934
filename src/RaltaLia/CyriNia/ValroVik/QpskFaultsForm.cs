/*
 * A dialog for switching four faults on or off, stored as one faults value in slot 8 of the
 * current module's settings. Load and Cancel copy the stored faults into the check boxes. OK and
 * Apply copy the boxes back and store the value again. Only OK and Cancel hide the form. Closing
 * is turned into a hide, so the same instance can be shown again. Because of that, the check boxes
 * hold edits between showings until they are reloaded.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using RaltaLia.Localization;
using RaltaLia.Drawing;
using RaltaLia.Windows.Forms;
using RaltaLia.Acq;
using RaltaLia.Acq.Rtm;
using RaltaLia;
using RaltaLia.CyriNia;

namespace RaltaLia.CyriNia.ValroVik {
	public class QpskFaultsForm : LVForm, ITranslatableContainer {
		#region Windows Form designer generated code
		private LVButton okButton;
		private LVButton cancelButton;
		private LVButton applyButton;
		private LVCheckBox flt1CheckBox;
		private LVLabel flt1Label;
		private LVLanguagePropertyProvider languageProvider;
		private LVLabel lvLabel1;
		private LVLabel lvLabel2;
		private LVLabel lvLabel3;
		private LVCheckBox flt4CheckBox;
		private LVCheckBox flt3CheckBox;
		private LVCheckBox flt2CheckBox;
		private LVTabControl lvTabControl1;
		private LVTabPage txTabPage;
		private LVTabPage rxTabPage;
		private System.ComponentModel.IContainer components;
		
		public QpskFaultsForm() {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// The provider must be registered before SetLanguage so this form's controls are found
			// for translation.
			LVLanguage.LanguagePropertyProviderHashtable.Add(this,languageProvider);
			// The culture name comes from the current thread's UI culture, so the form starts in
			// the same language as the thread that builds it.
			SetLanguage(System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
		}
		/// <summary>
		/// Translation resources are looked up in the assembly that holds this form, because
		/// GetExecutingAssembly is called from here.
		/// </summary>
		public System.Resources.ResourceManager GetRessMgr() {
			return LVLanguage.GetTranslateResManager(Assembly.GetExecutingAssembly());
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				// The language provider was created with this container, so disposing the
				// container also releases the provider.
				if( components != null ) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.okButton = new RaltaLia.Windows.Forms.LVButton();
			this.cancelButton = new RaltaLia.Windows.Forms.LVButton();
			this.applyButton = new RaltaLia.Windows.Forms.LVButton();
			this.flt1CheckBox = new RaltaLia.Windows.Forms.LVCheckBox();
			this.flt1Label = new RaltaLia.Windows.Forms.LVLabel();
			this.flt4CheckBox = new RaltaLia.Windows.Forms.LVCheckBox();
			this.lvLabel2 = new RaltaLia.Windows.Forms.LVLabel();
			this.flt3CheckBox = new RaltaLia.Windows.Forms.LVCheckBox();
			this.lvLabel3 = new RaltaLia.Windows.Forms.LVLabel();
			this.flt2CheckBox = new RaltaLia.Windows.Forms.LVCheckBox();
			this.lvLabel1 = new RaltaLia.Windows.Forms.LVLabel();
			this.languageProvider = new RaltaLia.Windows.Forms.LVLanguagePropertyProvider(this.components);
			this.txTabPage = new RaltaLia.Windows.Forms.LVTabPage();
			this.rxTabPage = new RaltaLia.Windows.Forms.LVTabPage();
			this.lvTabControl1 = new RaltaLia.Windows.Forms.LVTabControl();
			this.txTabPage.SuspendLayout();
			this.rxTabPage.SuspendLayout();
			this.lvTabControl1.SuspendLayout();
			this.SuspendLayout();
			// 
			// mHelpProvider
			// 
			this.mHelpProvider.HelpNamespace = LVForm.GetProgramFilesX86Dir() + "\\Zallevia Didactic\\Helps\\LVCT0.chm";
			// 
			// okButton
			// 
			this.okButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.okButton.Location = new System.Drawing.Point(320, 185);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 23);
			this.okButton.TabIndex = 0;
			this.okButton.Text = "OK";
			this.languageProvider.SetTranslationID(this.okButton, "LKEY2_37");
			this.okButton.Click += new System.EventHandler(this.OnOk);
			// 
			// cancelButton
			// 
			this.cancelButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.cancelButton.Location = new System.Drawing.Point(400, 185);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 1;
			this.cancelButton.Text = "Cancel";
			this.languageProvider.SetTranslationID(this.cancelButton, "LKEY2_38");
			this.cancelButton.Click += new System.EventHandler(this.OnCancel);
			// 
			// applyButton
			// 
			this.applyButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.applyButton.Location = new System.Drawing.Point(480, 185);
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
			this.flt1CheckBox.Location = new System.Drawing.Point(43, 24);
			this.flt1CheckBox.Name = "flt1CheckBox";
			this.flt1CheckBox.Size = new System.Drawing.Size(464, 24);
			this.flt1CheckBox.TabIndex = 3;
			this.flt1CheckBox.Text = "The Scrambler is defective. Its output (TP4) is always 1.";
			this.languageProvider.SetTranslationID(this.flt1CheckBox, "LKEY2_29");
			// 
			// flt1Label
			// 
			this.flt1Label.Location = new System.Drawing.Point(16, 24);
			this.flt1Label.Name = "flt1Label";
			this.flt1Label.Size = new System.Drawing.Size(21, 23);
			this.flt1Label.TabIndex = 4;
			this.flt1Label.Text = "1";
			this.flt1Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// flt4CheckBox
			// 
			this.flt4CheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.flt4CheckBox.Location = new System.Drawing.Point(43, 56);
			this.flt4CheckBox.Name = "flt4CheckBox";
			this.flt4CheckBox.Size = new System.Drawing.Size(464, 24);
			this.flt4CheckBox.TabIndex = 9;
			this.flt4CheckBox.Text = "The I-channel decision circuit is defective. Its output (TP14) is always 0.";
			this.languageProvider.SetTranslationID(this.flt4CheckBox, "LKEY2_76");
			// 
			// lvLabel2
			// 
			this.lvLabel2.Location = new System.Drawing.Point(16, 56);
			this.lvLabel2.Name = "lvLabel2";
			this.lvLabel2.Size = new System.Drawing.Size(21, 23);
			this.lvLabel2.TabIndex = 10;
			this.lvLabel2.Text = "2";
			this.lvLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// flt3CheckBox
			// 
			this.flt3CheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.flt3CheckBox.Location = new System.Drawing.Point(43, 24);
			this.flt3CheckBox.Name = "flt3CheckBox";
			this.flt3CheckBox.Size = new System.Drawing.Size(464, 24);
			this.flt3CheckBox.TabIndex = 7;
			this.flt3CheckBox.Text = "The Q-channel lowpass Filter is defective. Its output (TP9) is inverted.";
			this.languageProvider.SetTranslationID(this.flt3CheckBox, "LKEY2_74");
			// 
			// lvLabel3
			// 
			this.lvLabel3.Location = new System.Drawing.Point(16, 24);
			this.lvLabel3.Name = "lvLabel3";
			this.lvLabel3.Size = new System.Drawing.Size(21, 23);
			this.lvLabel3.TabIndex = 8;
			this.lvLabel3.Text = "1";
			this.lvLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// flt2CheckBox
			// 
			this.flt2CheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.flt2CheckBox.Location = new System.Drawing.Point(43, 56);
			this.flt2CheckBox.Name = "flt2CheckBox";
			this.flt2CheckBox.Size = new System.Drawing.Size(464, 24);
			this.flt2CheckBox.TabIndex = 5;
			this.flt2CheckBox.Text = "The Q-channel mixer is defective. Its output (TP17) is always 0.";
			this.languageProvider.SetTranslationID(this.flt2CheckBox, "LKEY2_72");
			// 
			// lvLabel1
			// 
			this.lvLabel1.Location = new System.Drawing.Point(16, 56);
			this.lvLabel1.Name = "lvLabel1";
			this.lvLabel1.Size = new System.Drawing.Size(21, 23);
			this.lvLabel1.TabIndex = 6;
			this.lvLabel1.Text = "2";
			this.lvLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txTabPage
			// 
			this.txTabPage.Controls.Add(this.lvLabel1);
			this.txTabPage.Controls.Add(this.flt1CheckBox);
			this.txTabPage.Controls.Add(this.flt1Label);
			this.txTabPage.Controls.Add(this.flt2CheckBox);
			this.txTabPage.Location = new System.Drawing.Point(4, 22);
			this.txTabPage.Name = "txTabPage";
			this.txTabPage.Size = new System.Drawing.Size(528, 118);
			this.txTabPage.TabIndex = 0;
			this.txTabPage.Text = "QPSK Modulator";
			this.languageProvider.SetTranslationID(this.txTabPage, "LKEY2_14");
			// 
			// rxTabPage
			// 
			this.rxTabPage.Controls.Add(this.flt4CheckBox);
			this.rxTabPage.Controls.Add(this.lvLabel2);
			this.rxTabPage.Controls.Add(this.flt3CheckBox);
			this.rxTabPage.Controls.Add(this.lvLabel3);
			this.rxTabPage.Location = new System.Drawing.Point(4, 22);
			this.rxTabPage.Name = "rxTabPage";
			this.rxTabPage.Size = new System.Drawing.Size(528, 118);
			this.rxTabPage.TabIndex = 1;
			this.rxTabPage.Text = "QPSK Demodulator";
			this.languageProvider.SetTranslationID(this.rxTabPage, "LKEY2_15");
			// 
			// lvTabControl1
			// 
			this.lvTabControl1.Controls.Add(this.txTabPage);
			this.lvTabControl1.Controls.Add(this.rxTabPage);
			this.lvTabControl1.Location = new System.Drawing.Point(16, 24);
			this.lvTabControl1.Name = "lvTabControl1";
			this.lvTabControl1.SelectedIndex = 0;
			this.lvTabControl1.Size = new System.Drawing.Size(536, 144);
			this.lvTabControl1.TabIndex = 20;
			// 
			// QpskFaultsForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(568, 216);
			this.Controls.Add(this.lvTabControl1);
			this.Controls.Add(this.applyButton);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.okButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpFileName = "LVCT0.chm";
			this.HelpKeyword = "Html/Faults.htm";
			this.mHelpProvider.SetHelpKeyword(this, "Html/Faults.htm");
			this.HelpNamespace = LVForm.GetProgramFilesX86Dir() + "\\Zallevia Didactic\\Helps\\LVCT0.chm";
			this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.HelpNavigator = System.Windows.Forms.HelpNavigator.Topic;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "QpskFaultsForm";
			this.mHelpProvider.SetShowHelp(this, true);
			this.ShowInTaskbar = false;
			this.Text = "Faults";
			this.languageProvider.SetTranslationID(this, "LKEY2_41");
			this.Load += new System.EventHandler(this.OnLoad);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.OnClosing);
			this.txTabPage.ResumeLayout(false);
			this.rxTabPage.ResumeLayout(false);
			this.lvTabControl1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Copies the four check box states into the stored faults, then hides the form without
		/// disposing it.
		/// </summary>
		private void OnOk(object sender, System.EventArgs e){
			// Settings[8] of the current module holds the CyriNiaFaults; the cast fails if that
			// slot holds another type.
			CyriNiaFaults flts = (CyriNiaFaults)MelvoTo.GetApp().CurrentModule.Settings[8].Value;
			flts.Fault1 = flt1CheckBox.Checked;
			// Fault2 and Fault3 sit on different tabs: Fault2 is the second row of the transmitter
			// tab, Fault3 the first row of the receiver tab, so tab numbering does not match fault
			// numbering.
			flts.Fault2 = flt2CheckBox.Checked;
			flts.Fault3 = flt3CheckBox.Checked;
			flts.Fault4 = flt4CheckBox.Checked;
			// The value is written back after editing, so the new faults reach the setting whether
			// the cast returned a copy or a shared reference.
			MelvoTo.GetApp().CurrentModule.Settings[8].Value = flts;
			Hide();
		}

		private void OnCancel(object sender, System.EventArgs e) {
			// Cancel throws away unsaved ticks by reloading every check box from the stored faults
			// before hiding.
			CyriNiaFaults flts = (CyriNiaFaults)MelvoTo.GetApp().CurrentModule.Settings[8].Value;
			flt1CheckBox.Checked = flts.Fault1;
			flt2CheckBox.Checked = flts.Fault2;
			flt3CheckBox.Checked = flts.Fault3;
			flt4CheckBox.Checked = flts.Fault4;
			Hide();
		}

		/// <summary>
		/// Same as OK but leaves the dialog open.
		/// </summary>
		private void OnApply(object sender, System.EventArgs e) {
			CyriNiaFaults flts = (CyriNiaFaults)MelvoTo.GetApp().CurrentModule.Settings[8].Value;
			flts.Fault1 = flt1CheckBox.Checked;
			flts.Fault2 = flt2CheckBox.Checked;
			flts.Fault3 = flt3CheckBox.Checked;
			flts.Fault4 = flt4CheckBox.Checked;
			// The form stays visible after this store, so the user can keep changing faults and
			// apply them again.
			MelvoTo.GetApp().CurrentModule.Settings[8].Value = flts;
		}

		/// <summary>
		/// Reloads the check boxes from the current module each time the form loads, so they
		/// reflect that module's stored faults.
		/// </summary>
		private void OnLoad(object sender, System.EventArgs e){
			// Without this reload, a reused instance would show the ticks from its last showing
			// instead of the current module's faults.
			CyriNiaFaults flts = (CyriNiaFaults)MelvoTo.GetApp().CurrentModule.Settings[8].Value;
			flt1CheckBox.Checked = flts.Fault1;
			flt2CheckBox.Checked = flts.Fault2;
			flt3CheckBox.Checked = flts.Fault3;
			flt4CheckBox.Checked = flts.Fault4;
		}

		private void OnClosing(object sender, System.ComponentModel.CancelEventArgs e){
			CyriNiaFaults flts = (CyriNiaFaults)MelvoTo.GetApp().CurrentModule.Settings[8].Value;
			flt1CheckBox.Checked = flts.Fault1;
			flt2CheckBox.Checked = flts.Fault2;
			flt3CheckBox.Checked = flts.Fault3;
			flt4CheckBox.Checked = flts.Fault4;
			// Cancelling the close keeps the form alive so the same instance can be shown again;
			// Hide() replaces disposal, and the check boxes are first reset to the stored faults
			// so unsaved ticks are discarded.
			e.Cancel = true;
			Hide();
		}
		#endregion
	}
}
