/*
 * Edits the eight fault flags stored in the current module's Settings[8] through a two-tab dialog
 * of checkboxes. OnLoad, OnCancel and OnClosing copy the stored flags into the checkboxes. OnOk
 * and OnApply copy the checkboxes back and write the object to Settings[8] again. OK, Cancel and
 * the close box each hide the form rather than close it, so one instance keeps its controls
 * between showings.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;
using RaltaLia.Localization;
using RaltaLia.Windows.Forms;

namespace RaltaLia.CyriNia.DorlaNia
{
	/// <summary>
	/// Dialog for switching on simulated faults: Fault1 to Fault5 sit on the generator tab and
	/// Fault6 to Fault8 on the receiver tab, where they are labelled 1 to 3.
	/// </summary>
	public class PamFaultsForm : LVForm , ITranslatableContainer
	{
		/// <summary>
		/// The three buttons are anchored bottom-right, and InitializeComponent wires them to OnOk,
		/// OnCancel and OnApply.
		/// </summary>
		private LVButton okButton;
		private LVButton cancelButton;
		private LVButton applyButton;
		/// <summary>
		/// Each fltNCheckBox maps to the fault with the same number in every handler below. The
		/// matching label only shows the number drawn beside it.
		/// </summary>
		private LVCheckBox flt1CheckBox;
		private LVLabel flt1Label;
		private LVLabel flt2Label;
		private LVCheckBox flt2CheckBox;
		private LVLabel flt3Label;
		private LVCheckBox flt3CheckBox;
		private LVLabel flt4Label;
		private LVCheckBox flt4CheckBox;
		private RaltaLia.Windows.Forms.LVLabel flt8Label;
		private RaltaLia.Windows.Forms.LVCheckBox flt8CheckBox;
		private RaltaLia.Windows.Forms.LVLabel flt7Label;
		private RaltaLia.Windows.Forms.LVCheckBox flt7CheckBox;
		private RaltaLia.Windows.Forms.LVLabel flt6Label;
		private RaltaLia.Windows.Forms.LVCheckBox flt6CheckBox;
		private RaltaLia.Windows.Forms.LVLabel flt5Label;
		private RaltaLia.Windows.Forms.LVCheckBox flt5CheckBox;
		/// <summary>
		/// Created with components, so it is disposed along with the other components in Dispose.
		/// </summary>
		private RaltaLia.Windows.Forms.LVLanguagePropertyProvider languageProvider;
		private RaltaLia.Windows.Forms.LVTabPage genTabPage;
		private RaltaLia.Windows.Forms.LVTabPage rxTabPage;
		private RaltaLia.Windows.Forms.LVTabControl tabControl;
		private System.ComponentModel.IContainer components;

		public PamFaultsForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// language
			LVLanguage.LanguagePropertyProviderHashtable.Add(this, languageProvider);
			// Registering the provider before SetLanguage lets the translation IDs set in
			// InitializeComponent be applied with the current UI culture.
			SetLanguage( System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
		}

		#region "Support of language change"

		/// <summary>
		/// Uses the assembly that contains this form, not the caller's, to find the translation
		/// resources.
		/// </summary>
		public System.Resources.ResourceManager GetRessMgr()
		{
			return LVLanguage.GetTranslateResManager(System.Reflection.Assembly.GetExecutingAssembly());
		}
		#endregion

		#region Dispose Method
		protected override void Dispose( bool disposing )
		{
			// When disposing is false, only the base class runs, and components is left alone.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Places flt1 to flt5 on genTabPage and flt6 to flt8 on rxTabPage, and hooks Load and
		/// Closing. The Text values here are defaults that SetLanguage may replace through the
		/// translation IDs.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.okButton = new RaltaLia.Windows.Forms.LVButton();
			this.cancelButton = new RaltaLia.Windows.Forms.LVButton();
			this.applyButton = new RaltaLia.Windows.Forms.LVButton();
			this.flt1CheckBox = new RaltaLia.Windows.Forms.LVCheckBox();
			this.flt1Label = new RaltaLia.Windows.Forms.LVLabel();
			this.flt2Label = new RaltaLia.Windows.Forms.LVLabel();
			this.flt2CheckBox = new RaltaLia.Windows.Forms.LVCheckBox();
			this.flt3Label = new RaltaLia.Windows.Forms.LVLabel();
			this.flt3CheckBox = new RaltaLia.Windows.Forms.LVCheckBox();
			this.flt4Label = new RaltaLia.Windows.Forms.LVLabel();
			this.flt4CheckBox = new RaltaLia.Windows.Forms.LVCheckBox();
			this.flt8Label = new RaltaLia.Windows.Forms.LVLabel();
			this.flt8CheckBox = new RaltaLia.Windows.Forms.LVCheckBox();
			this.flt7Label = new RaltaLia.Windows.Forms.LVLabel();
			this.flt7CheckBox = new RaltaLia.Windows.Forms.LVCheckBox();
			this.flt6Label = new RaltaLia.Windows.Forms.LVLabel();
			this.flt6CheckBox = new RaltaLia.Windows.Forms.LVCheckBox();
			this.flt5Label = new RaltaLia.Windows.Forms.LVLabel();
			this.flt5CheckBox = new RaltaLia.Windows.Forms.LVCheckBox();
			this.languageProvider = new RaltaLia.Windows.Forms.LVLanguagePropertyProvider(this.components);
			this.genTabPage = new RaltaLia.Windows.Forms.LVTabPage();
			this.rxTabPage = new RaltaLia.Windows.Forms.LVTabPage();
			this.tabControl = new RaltaLia.Windows.Forms.LVTabControl();
			this.genTabPage.SuspendLayout();
			this.rxTabPage.SuspendLayout();
			this.tabControl.SuspendLayout();
			this.SuspendLayout();
			// 
			// mHelpProvider
			// 
			this.mHelpProvider.HelpNamespace = RaltaLia.Windows.Forms.LVForm.GetProgramFilesX86Dir() + @"\Festo Didactic\Helps\LVCT0.chm";
			// 
			// okButton
			// 
			this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.okButton.Location = new System.Drawing.Point(320, 289);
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
			this.cancelButton.Location = new System.Drawing.Point(400, 289);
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
			this.applyButton.Location = new System.Drawing.Point(480, 289);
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
			this.flt1CheckBox.Location = new System.Drawing.Point(40, 18);
			this.flt1CheckBox.Name = "flt1CheckBox";
			this.flt1CheckBox.Size = new System.Drawing.Size(464, 38);
			this.flt1CheckBox.TabIndex = 3;
			this.flt1CheckBox.Text = "The Chopper is affected by a leakage current. A resistance is connected between t" +
				"he Chopper input and output.";
			this.flt1CheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.languageProvider.SetTranslationID(this.flt1CheckBox, "LKEY2_29");
			// 
			// flt1Label
			// 
			this.flt1Label.Location = new System.Drawing.Point(16, 15);
			this.flt1Label.Name = "flt1Label";
			this.flt1Label.Size = new System.Drawing.Size(18, 23);
			this.flt1Label.TabIndex = 4;
			this.flt1Label.Text = "1";
			this.flt1Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// flt2Label
			// 
			this.flt2Label.Location = new System.Drawing.Point(16, 61);
			this.flt2Label.Name = "flt2Label";
			this.flt2Label.Size = new System.Drawing.Size(18, 23);
			this.flt2Label.TabIndex = 6;
			this.flt2Label.Text = "2";
			this.flt2Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// flt2CheckBox
			// 
			this.flt2CheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.flt2CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
			this.flt2CheckBox.Location = new System.Drawing.Point(40, 64);
			this.flt2CheckBox.Name = "flt2CheckBox";
			this.flt2CheckBox.Size = new System.Drawing.Size(464, 24);
			this.flt2CheckBox.TabIndex = 5;
			this.flt2CheckBox.Text = "The Chopper control signal (TP6) is absent. The Chopper is always open.";
			this.flt2CheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.languageProvider.SetTranslationID(this.flt2CheckBox, "LKEY2_30");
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
			// flt3CheckBox
			// 
			this.flt3CheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.flt3CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
			this.flt3CheckBox.Location = new System.Drawing.Point(40, 96);
			this.flt3CheckBox.Name = "flt3CheckBox";
			this.flt3CheckBox.Size = new System.Drawing.Size(464, 24);
			this.flt3CheckBox.TabIndex = 7;
			this.flt3CheckBox.Text = "The output amplifier acts as a comparator.";
			this.flt3CheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.languageProvider.SetTranslationID(this.flt3CheckBox, "LKEY2_31");
			// 
			// flt4Label
			// 
			this.flt4Label.Location = new System.Drawing.Point(16, 126);
			this.flt4Label.Name = "flt4Label";
			this.flt4Label.Size = new System.Drawing.Size(18, 23);
			this.flt4Label.TabIndex = 10;
			this.flt4Label.Text = "4";
			this.flt4Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// flt4CheckBox
			// 
			this.flt4CheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.flt4CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
			this.flt4CheckBox.Location = new System.Drawing.Point(40, 128);
			this.flt4CheckBox.Name = "flt4CheckBox";
			this.flt4CheckBox.Size = new System.Drawing.Size(464, 30);
			this.flt4CheckBox.TabIndex = 9;
			this.flt4CheckBox.Text = "The negative portion of the AUDIO INPUT signal is removed leaving only the positi" +
				"ve portion.";
			this.flt4CheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.languageProvider.SetTranslationID(this.flt4CheckBox, "LKEY2_32");
			// 
			// flt8Label
			// 
			this.flt8Label.Location = new System.Drawing.Point(16, 78);
			this.flt8Label.Name = "flt8Label";
			this.flt8Label.Size = new System.Drawing.Size(18, 23);
			this.flt8Label.TabIndex = 18;
			this.flt8Label.Text = "3";
			this.flt8Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// flt8CheckBox
			// 
			this.flt8CheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.flt8CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
			this.flt8CheckBox.Location = new System.Drawing.Point(40, 81);
			this.flt8CheckBox.Name = "flt8CheckBox";
			this.flt8CheckBox.Size = new System.Drawing.Size(464, 24);
			this.flt8CheckBox.TabIndex = 17;
			this.flt8CheckBox.Text = "The Low-Pass Filter is bypassed.";
			this.flt8CheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.languageProvider.SetTranslationID(this.flt8CheckBox, "LKEY2_36");
			// 
			// flt7Label
			// 
			this.flt7Label.Location = new System.Drawing.Point(16, 46);
			this.flt7Label.Name = "flt7Label";
			this.flt7Label.Size = new System.Drawing.Size(18, 23);
			this.flt7Label.TabIndex = 16;
			this.flt7Label.Text = "2";
			this.flt7Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// flt7CheckBox
			// 
			this.flt7CheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.flt7CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
			this.flt7CheckBox.Location = new System.Drawing.Point(40, 49);
			this.flt7CheckBox.Name = "flt7CheckBox";
			this.flt7CheckBox.Size = new System.Drawing.Size(464, 24);
			this.flt7CheckBox.TabIndex = 15;
			this.flt7CheckBox.Text = "The Low-Pass Filter input is grounded. As a result, there is no signal at TP2.";
			this.flt7CheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.languageProvider.SetTranslationID(this.flt7CheckBox, "LKEY2_35");
			// 
			// flt6Label
			// 
			this.flt6Label.Location = new System.Drawing.Point(16, 16);
			this.flt6Label.Name = "flt6Label";
			this.flt6Label.Size = new System.Drawing.Size(18, 23);
			this.flt6Label.TabIndex = 14;
			this.flt6Label.Text = "1";
			this.flt6Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// flt6CheckBox
			// 
			this.flt6CheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.flt6CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
			this.flt6CheckBox.Location = new System.Drawing.Point(40, 18);
			this.flt6CheckBox.Name = "flt6CheckBox";
			this.flt6CheckBox.Size = new System.Drawing.Size(464, 24);
			this.flt6CheckBox.TabIndex = 13;
			this.flt6CheckBox.Text = "The Low-Pass Filter Cutoff Frequency is fixed at 40 Hz.";
			this.flt6CheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.languageProvider.SetTranslationID(this.flt6CheckBox, "LKEY2_34");
			// 
			// flt5Label
			// 
			this.flt5Label.Location = new System.Drawing.Point(16, 168);
			this.flt5Label.Name = "flt5Label";
			this.flt5Label.Size = new System.Drawing.Size(18, 18);
			this.flt5Label.TabIndex = 12;
			this.flt5Label.Text = "5";
			this.flt5Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// flt5CheckBox
			// 
			this.flt5CheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.flt5CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
			this.flt5CheckBox.Location = new System.Drawing.Point(40, 168);
			this.flt5CheckBox.Name = "flt5CheckBox";
			this.flt5CheckBox.Size = new System.Drawing.Size(464, 24);
			this.flt5CheckBox.TabIndex = 11;
			this.flt5CheckBox.Text = "The Sample & Hold control signal (TP3) is no longer inverted.";
			this.flt5CheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.languageProvider.SetTranslationID(this.flt5CheckBox, "LKEY2_33");
			// 
			// genTabPage
			// 
			this.genTabPage.Controls.Add(this.flt4CheckBox);
			this.genTabPage.Controls.Add(this.flt5Label);
			this.genTabPage.Controls.Add(this.flt1CheckBox);
			this.genTabPage.Controls.Add(this.flt3CheckBox);
			this.genTabPage.Controls.Add(this.flt5CheckBox);
			this.genTabPage.Controls.Add(this.flt1Label);
			this.genTabPage.Controls.Add(this.flt2Label);
			this.genTabPage.Controls.Add(this.flt2CheckBox);
			this.genTabPage.Controls.Add(this.flt3Label);
			this.genTabPage.Controls.Add(this.flt4Label);
			this.genTabPage.Location = new System.Drawing.Point(4, 22);
			this.genTabPage.Name = "genTabPage";
			this.genTabPage.Size = new System.Drawing.Size(528, 222);
			this.genTabPage.TabIndex = 0;
			this.genTabPage.Text = "PAM Generator";
			this.languageProvider.SetTranslationID(this.genTabPage, "LKEY2_14");
			// 
			// rxTabPage
			// 
			this.rxTabPage.Controls.Add(this.flt8Label);
			this.rxTabPage.Controls.Add(this.flt8CheckBox);
			this.rxTabPage.Controls.Add(this.flt7CheckBox);
			this.rxTabPage.Controls.Add(this.flt6Label);
			this.rxTabPage.Controls.Add(this.flt6CheckBox);
			this.rxTabPage.Controls.Add(this.flt7Label);
			this.rxTabPage.Location = new System.Drawing.Point(4, 22);
			this.rxTabPage.Name = "rxTabPage";
			this.rxTabPage.Size = new System.Drawing.Size(528, 222);
			this.rxTabPage.TabIndex = 1;
			this.rxTabPage.Text = "PAM Receiver";
			this.languageProvider.SetTranslationID(this.rxTabPage, "LKEY2_15");
			// 
			// tabControl
			// 
			this.tabControl.Controls.Add(this.genTabPage);
			this.tabControl.Controls.Add(this.rxTabPage);
			this.tabControl.Location = new System.Drawing.Point(16, 16);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(536, 248);
			this.tabControl.TabIndex = 20;
			// 
			// PamFaultsForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(568, 320);
			this.Controls.Add(this.tabControl);
			this.Controls.Add(this.applyButton);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.okButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpFileName = "LVCT0.chm";
			this.mHelpProvider.SetHelpKeyword(this, "Html/Faults.htm");
			this.HelpKeyword = "Html/Faults.htm";
			this.HelpNamespace = RaltaLia.Windows.Forms.LVForm.GetProgramFilesX86Dir() + @"\Festo Didactic\Helps\LVCT0.chm";
			this.HelpNavigator = System.Windows.Forms.HelpNavigator.Topic;
			this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PamFaultsForm";
			this.mHelpProvider.SetShowHelp(this, true);
			this.ShowInTaskbar = false;
			this.Text = "Faults";
			this.languageProvider.SetTranslationID(this, "LKEY2_41");
			this.Load += new System.EventHandler(this.OnLoad);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.OnClosing);
			this.genTabPage.ResumeLayout(false);
			this.rxTabPage.ResumeLayout(false);
			this.tabControl.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void OnOk(object sender, System.EventArgs e)
		{
			// Settings[8] must hold an CyriNiaFaults; any other value makes this cast throw, and
			// the same index is used by every handler here.
			CyriNiaFaults cyriNiaFaults = (CyriNiaFaults)MelvoTo.GetApp().CurrentModule.Settings[8].Value;
			// Each checkbox is copied to the fault with the same number. Swapping two lines here
			// would set the wrong fault.
			cyriNiaFaults.Fault1 = flt1CheckBox.Checked;
			cyriNiaFaults.Fault2 = flt2CheckBox.Checked;
			cyriNiaFaults.Fault3 = flt3CheckBox.Checked;
			cyriNiaFaults.Fault4 = flt4CheckBox.Checked;
			cyriNiaFaults.Fault5 = flt5CheckBox.Checked;
			cyriNiaFaults.Fault6 = flt6CheckBox.Checked;
			cyriNiaFaults.Fault7 = flt7CheckBox.Checked;
			cyriNiaFaults.Fault8 = flt8CheckBox.Checked;
			// Writing the object back is what stores the change. If CyriNiaFaults is a value type,
			// the edits above live only in the local copy until this assignment.
			MelvoTo.GetApp().CurrentModule.Settings[8].Value = cyriNiaFaults;
			// Hide does not raise Closing, so OnClosing does not reload the checkboxes here.
			Hide();
		}

		/// <summary>
		/// Discards unsaved checkbox changes by reloading them from the stored settings before
		/// hiding.
		/// </summary>
		private void OnCancel(object sender, System.EventArgs e)
		{
			CyriNiaFaults cyriNiaFaults = (CyriNiaFaults)MelvoTo.GetApp().CurrentModule.Settings[8].Value;
			flt1CheckBox.Checked = cyriNiaFaults.Fault1;
			flt2CheckBox.Checked = cyriNiaFaults.Fault2;
			flt3CheckBox.Checked = cyriNiaFaults.Fault3;
			flt4CheckBox.Checked = cyriNiaFaults.Fault4;
			flt5CheckBox.Checked = cyriNiaFaults.Fault5;
			flt6CheckBox.Checked = cyriNiaFaults.Fault6;
			flt7CheckBox.Checked = cyriNiaFaults.Fault7;
			flt8CheckBox.Checked = cyriNiaFaults.Fault8;
			Hide();
		}

		/// <summary>
		/// Same as OK but leaves the dialog open.
		/// </summary>
		private void OnApply(object sender, System.EventArgs e)
		{
			// Apply stores without hiding. For example, if Fault2 is applied and then unchecked, a
			// later Cancel checks it again, because Cancel resets to the applied values.
			CyriNiaFaults cyriNiaFaults = (CyriNiaFaults)MelvoTo.GetApp().CurrentModule.Settings[8].Value;
			cyriNiaFaults.Fault1 = flt1CheckBox.Checked;
			cyriNiaFaults.Fault2 = flt2CheckBox.Checked;
			cyriNiaFaults.Fault3 = flt3CheckBox.Checked;
			cyriNiaFaults.Fault4 = flt4CheckBox.Checked;
			cyriNiaFaults.Fault5 = flt5CheckBox.Checked;
			cyriNiaFaults.Fault6 = flt6CheckBox.Checked;
			cyriNiaFaults.Fault7 = flt7CheckBox.Checked;
			cyriNiaFaults.Fault8 = flt8CheckBox.Checked;
			MelvoTo.GetApp().CurrentModule.Settings[8].Value = cyriNiaFaults;
		}

		/// <summary>
		/// Loads the checkboxes from the stored settings when the form first loads; later showings
		/// rely on Cancel and Closing having reset them.
		/// </summary>
		private void OnLoad(object sender, System.EventArgs e)
		{
			// Load is raised once, before the first display, so it does not refresh the checkboxes
			// when the form is shown again.
			CyriNiaFaults cyriNiaFaults = (CyriNiaFaults)MelvoTo.GetApp().CurrentModule.Settings[8].Value;
			flt1CheckBox.Checked = cyriNiaFaults.Fault1;
			flt2CheckBox.Checked = cyriNiaFaults.Fault2;
			flt3CheckBox.Checked = cyriNiaFaults.Fault3;
			flt4CheckBox.Checked = cyriNiaFaults.Fault4;
			flt5CheckBox.Checked = cyriNiaFaults.Fault5;
			flt6CheckBox.Checked = cyriNiaFaults.Fault6;
			flt7CheckBox.Checked = cyriNiaFaults.Fault7;
			flt8CheckBox.Checked = cyriNiaFaults.Fault8;
		}
		private void OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Repeats the reload from OnCancel and OnLoad. A new fault flag must be added to all
			// three copies and to both save handlers.
			CyriNiaFaults cyriNiaFaults = (CyriNiaFaults)MelvoTo.GetApp().CurrentModule.Settings[8].Value;
			flt1CheckBox.Checked = cyriNiaFaults.Fault1;
			flt2CheckBox.Checked = cyriNiaFaults.Fault2;
			flt3CheckBox.Checked = cyriNiaFaults.Fault3;
			flt4CheckBox.Checked = cyriNiaFaults.Fault4;
			flt5CheckBox.Checked = cyriNiaFaults.Fault5;
			flt6CheckBox.Checked = cyriNiaFaults.Fault6;
			flt7CheckBox.Checked = cyriNiaFaults.Fault7;
			flt8CheckBox.Checked = cyriNiaFaults.Fault8;
			// Cancelling the close keeps the instance alive so it can be shown again; the
			// checkboxes were just reset from the stored settings, so closing acts like Cancel.
			e.Cancel = true;
			Hide();
		}
	}
}
