/*
 * Edits one fault flag of the current module's setting 5 through a single check box. The box is
 * filled from the setting when the form loads and written back on OK or Apply. Cancel and the
 * window's close action both reload the box from the setting, so an edit counts only once it is
 * written. Every handler reaches the setting through the application's current module, so a
 * CyriNiaModule must be current whenever the form is used.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RaltaLia.Localization;
using RaltaLia.Windows.Forms;
using RaltaLia.CyriNia;
using System.Threading;
using System.Reflection;

namespace RaltaLia.CyriNia.BriviLin
{
	/// <summary>
	/// A dialog for the fault flags stored in setting 5. It is hidden, not closed, so the same
	/// instance can be shown again.
	/// </summary>
	public class EyeFaultsForm : LVForm, ITranslatableContainer
	{
		private LVButton okButton;
		private LVButton cancelButton;
		private LVButton applyButton;
		private LVCheckBox flt1CheckBox;
		private LVLabel flt1Label;
		private LVGroupBox eyeGroupeBox;
		private LVLanguagePropertyProvider languageProvider;
		private System.ComponentModel.IContainer components;

		public EyeFaultsForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Must follow InitializeComponent, which creates languageProvider; before that call
			// the field is still null.
			LVLanguage.LanguagePropertyProviderHashtable.Add(this, languageProvider);

			SetLanguage(Thread.CurrentThread.CurrentUICulture.Name);
		}

		public System.Resources.ResourceManager GetRessMgr()
		{
			return LVLanguage.GetTranslateResManager(Assembly.GetExecutingAssembly());
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// components is created in InitializeComponent, so the check covers disposal
				// before that method has run.
				if(components != null)
				{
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
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.okButton = new LVButton();
			this.cancelButton = new LVButton();
			this.applyButton = new LVButton();
			this.flt1CheckBox = new LVCheckBox();
			this.flt1Label = new LVLabel();
			this.eyeGroupeBox = new LVGroupBox();
			this.languageProvider = new LVLanguagePropertyProvider(this.components);
			this.eyeGroupeBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// okButton
			// 
			this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.okButton.Location = new System.Drawing.Point(320, 280);
			this.okButton.Name = "okButton";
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
			this.applyButton.TabIndex = 2;
			this.applyButton.Text = "Apply";
			this.languageProvider.SetTranslationID(this.applyButton, "LKEY2_39");
			this.applyButton.Click += new System.EventHandler(this.OnApply);
			// 
			// flt1CheckBox
			// 
			this.flt1CheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.flt1CheckBox.Location = new System.Drawing.Point(56, 32);
			this.flt1CheckBox.Name = "flt1CheckBox";
			this.flt1CheckBox.Size = new System.Drawing.Size(464, 24);
			this.flt1CheckBox.TabIndex = 3;
			this.flt1CheckBox.Text = "Fault 1";
			this.languageProvider.SetTranslationID(this.flt1CheckBox, "LKEY2_29");
			// 
			// flt1Label
			// 
			this.flt1Label.Location = new System.Drawing.Point(24, 32);
			this.flt1Label.Name = "flt1Label";
			this.flt1Label.Size = new System.Drawing.Size(8, 23);
			this.flt1Label.TabIndex = 4;
			this.flt1Label.Text = "1";
			this.flt1Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.languageProvider.SetTranslationID(this.flt1Label, "LKEY2_21");
			// 
			// eyeGroupeBox
			// 
			this.eyeGroupeBox.Controls.AddRange(new System.Windows.Forms.Control[] {
																																							 this.flt1CheckBox,
																																							 this.flt1Label});
			this.eyeGroupeBox.Location = new System.Drawing.Point(16, 16);
			this.eyeGroupeBox.Name = "eyeGroupeBox";
			this.eyeGroupeBox.Size = new System.Drawing.Size(536, 248);
			this.eyeGroupeBox.TabIndex = 19;
			this.eyeGroupeBox.TabStop = false;
			this.eyeGroupeBox.Text = "Pulse Amplitude Modulation";
			this.languageProvider.SetTranslationID(this.eyeGroupeBox, "LKEY2_40");
			// 
			// EyeFaultsForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(568, 311);
			this.Controls.Add(this.eyeGroupeBox);
			this.Controls.Add(this.applyButton);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.okButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EyeFaultsForm";
			this.mHelpProvider.SetShowHelp(this, true);
			this.ShowInTaskbar = false;
			this.Text = "Faults";
			this.languageProvider.SetTranslationID(this, "LKEY2_41");
			this.Closing += new System.ComponentModel.CancelEventHandler(this.OnClosing);
			this.Load += new System.EventHandler(this.OnLoad);
			this.eyeGroupeBox.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		/// <summary>
		/// OK writes the check box into the stored faults and hides the dialog. Assigning the value
		/// back through the setting is what makes the change take effect.
		/// </summary>
		private void OnOk(Object sender, System.EventArgs e)
		{
			// Only Fault1 is written; every other field of the stored faults object keeps the
			// value it already had.
			CyriNiaFaults briviLinFaults = (CyriNiaFaults)((CyriNiaModule)(((MelvoTo)CyriNia.MelvoTo.GetApp()).CurrentModule)).Settings[5].Value;
			briviLinFaults.Fault1 = this.flt1CheckBox.Checked;
			((CyriNiaModule)(((MelvoTo)CyriNia.MelvoTo.GetApp()).CurrentModule)).Settings[5].Value = briviLinFaults;
			this.Hide();
		}

		/// <summary>
		/// Cancel throws away unapplied edits by reloading the check box from the stored faults.
		/// </summary>
		private void OnCancel(Object sender, System.EventArgs e)
		{
			CyriNiaFaults briviLinFaults = (CyriNiaFaults)((CyriNiaModule)(((MelvoTo)CyriNia.MelvoTo.GetApp()).CurrentModule)).Settings[5].Value;
			this.flt1CheckBox.Checked = briviLinFaults.Fault1;
			this.Hide();
		}

		/// <summary>
		/// Apply writes the same way as OK but keeps the dialog open.
		/// </summary>
		private void OnApply(Object sender, System.EventArgs e)
		{
			// The form stays visible here, so a later Cancel reloads this applied value: check the
			// box, Apply writes true, uncheck it, Cancel sets it back to checked.
			CyriNiaFaults briviLinFaults = (CyriNiaFaults)((CyriNiaModule)(((MelvoTo)CyriNia.MelvoTo.GetApp()).CurrentModule)).Settings[5].Value;
			briviLinFaults.Fault1 = this.flt1CheckBox.Checked;
			((CyriNiaModule)(((MelvoTo)CyriNia.MelvoTo.GetApp()).CurrentModule)).Settings[5].Value = briviLinFaults;
		}

		/// <summary>
		/// Load fires only at the first showing, because the form is hidden rather than closed, so
		/// later showings rely on the other handlers to keep the box matching the setting.
		/// </summary>
		private void OnLoad(Object sender, System.EventArgs e)
		{
			CyriNiaFaults briviLinFaults = (CyriNiaFaults)((CyriNiaModule)(((MelvoTo)CyriNia.MelvoTo.GetApp()).CurrentModule)).Settings[5].Value;
			this.flt1CheckBox.Checked = briviLinFaults.Fault1;
		}

		/// <summary>
		/// Closing is cancelled and turned into Hide so the form is never disposed. Unapplied edits
		/// are discarded the same way as Cancel.
		/// </summary>
		private void OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			CyriNiaFaults briviLinFaults = (CyriNiaFaults)((CyriNiaModule)(((MelvoTo)CyriNia.MelvoTo.GetApp()).CurrentModule)).Settings[5].Value;
			this.flt1CheckBox.Checked = briviLinFaults.Fault1;
			// Cancelling the close keeps the form and its controls alive, and Hide then makes it
			// disappear as if it had closed.
			e.Cancel = true;
			Hide();
		}
	}
}
