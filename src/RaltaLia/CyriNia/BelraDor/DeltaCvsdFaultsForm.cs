/*
 * Shows seven fault flags from the current module's Settings[12] as check boxes on two tabs and
 * lets the user switch them on or off. The constructor builds the controls, registers the form's
 * language provider and applies the current UI culture to every translation ID. OnLoad copies the
 * stored flags into the boxes. OK and Apply copy the boxes back into Settings[12], while Cancel
 * and a close attempt reset the boxes from the stored flags. OK, Cancel and the close button all
 * hide the form rather than end it, so one instance is reused.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using RaltaLia.CyriNia;

namespace RaltaLia.CyriNia.BelraDor
{
	/// <summary>
	/// Summary description for DeltaCvsdFaultsForm.
	/// </summary>
	public class DeltaCvsdFaultsForm : RaltaLia.Windows.Forms.LVForm, RaltaLia.Localization.ITranslatableContainer
	{
		private RaltaLia.Windows.Forms.LVButton okButton;
		private RaltaLia.Windows.Forms.LVButton cancelButton;
		private RaltaLia.Windows.Forms.LVButton applyButton;
		/// <summary>
		/// Boxes 1 to 4 sit on the encoder tab and boxes 5 to 7 on the decoder tab. Each box is
		/// paired with the label of the same number, which shows the row number on its own tab, so
		/// flt5Label shows 1 and flt7Label shows 3.
		/// </summary>
		private RaltaLia.Windows.Forms.LVCheckBox flt1CheckBox;
		private RaltaLia.Windows.Forms.LVLabel flt1Label;
		private RaltaLia.Windows.Forms.LVLanguagePropertyProvider languageProvider;
		private RaltaLia.Windows.Forms.LVCheckBox flt2CheckBox;
		private RaltaLia.Windows.Forms.LVCheckBox flt3CheckBox;
		private RaltaLia.Windows.Forms.LVCheckBox flt4CheckBox;
		private RaltaLia.Windows.Forms.LVCheckBox flt5CheckBox;
		private RaltaLia.Windows.Forms.LVCheckBox flt6CheckBox;
		private RaltaLia.Windows.Forms.LVCheckBox flt7CheckBox;
		private RaltaLia.Windows.Forms.LVLabel flt2Label;
		private RaltaLia.Windows.Forms.LVLabel flt3Label;
		private RaltaLia.Windows.Forms.LVLabel flt4Label;
		private RaltaLia.Windows.Forms.LVLabel flt5Label;
		private RaltaLia.Windows.Forms.LVLabel flt6Label;
		private RaltaLia.Windows.Forms.LVLabel flt7Label;
		private System.Windows.Forms.TabControl tabControl;
		private RaltaLia.Windows.Forms.LVTabPage tabPageEncoder;
		private RaltaLia.Windows.Forms.LVTabPage tabPageDecoder;
		/// <summary>
		/// Owns languageProvider, which InitializeComponent creates with this container, and is
		/// disposed in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;

		#region "Construction"
		/// <summary>
		/// InitializeComponent sets layout and translation IDs only. The fault flags are not read
		/// until OnLoad runs.
		/// </summary>
		public DeltaCvsdFaultsForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			//
			// Prepare language service...
			//
			RaltaLia.Localization.LVLanguage.LanguagePropertyProviderHashtable.Add(this, this.languageProvider);		// Register the language provider for this form
			// The language provider has to be registered before SetLanguage runs, so that the
			// current UI culture can be applied to the translation IDs set in InitializeComponent.
			this.SetLanguage(System.Threading.Thread.CurrentThread.CurrentUICulture.Name);							// Apply the current language to this form (and all its controls)
		}
		#endregion

		#region "Implementation of RaltaLia.Localization.ITranslatableContainer"
		/// <summary>
		/// Finds the translation resources from the assembly this form is compiled into, so moving
		/// the form to another assembly changes which resources it gets.
		/// </summary>
		public System.Resources.ResourceManager GetRessMgr()
		{
			// Return the resource manager that will be used for translation of the UI test of this control
			// NOTE: The resource that contain translated text MUST be managed by an assembly in the same
			// folder as the localisation assembly, although it can be the tranlated resource and not the
			// the modular app assembly itself.
			return RaltaLia.Localization.LVLanguage.GetTranslateResManager(System.Reflection.Assembly.GetExecutingAssembly());
		}
		#endregion

		#region IDisposable Members

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Child components are disposed only on an explicit Dispose call, not on the finalizer
			// path, while base.Dispose runs in both cases.
			if( disposing )
				if(components != null)
					components.Dispose();
			base.Dispose( disposing );
		}
		#endregion

		#region |  Windows Form Designer generated code  |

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
			this.flt1CheckBox = new RaltaLia.Windows.Forms.LVCheckBox();
			this.flt1Label = new RaltaLia.Windows.Forms.LVLabel();
			this.flt7Label = new RaltaLia.Windows.Forms.LVLabel();
			this.flt6Label = new RaltaLia.Windows.Forms.LVLabel();
			this.flt5Label = new RaltaLia.Windows.Forms.LVLabel();
			this.flt4Label = new RaltaLia.Windows.Forms.LVLabel();
			this.flt3Label = new RaltaLia.Windows.Forms.LVLabel();
			this.flt2Label = new RaltaLia.Windows.Forms.LVLabel();
			this.flt7CheckBox = new RaltaLia.Windows.Forms.LVCheckBox();
			this.flt6CheckBox = new RaltaLia.Windows.Forms.LVCheckBox();
			this.flt5CheckBox = new RaltaLia.Windows.Forms.LVCheckBox();
			this.flt4CheckBox = new RaltaLia.Windows.Forms.LVCheckBox();
			this.flt3CheckBox = new RaltaLia.Windows.Forms.LVCheckBox();
			this.flt2CheckBox = new RaltaLia.Windows.Forms.LVCheckBox();
			this.languageProvider = new RaltaLia.Windows.Forms.LVLanguagePropertyProvider(this.components);
			this.tabPageEncoder = new RaltaLia.Windows.Forms.LVTabPage();
			this.tabPageDecoder = new RaltaLia.Windows.Forms.LVTabPage();
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tabPageEncoder.SuspendLayout();
			this.tabPageDecoder.SuspendLayout();
			this.tabControl.SuspendLayout();
			this.SuspendLayout();
			// 
			// mHelpProvider
			// 
			this.mHelpProvider.HelpNamespace = RaltaLia.Windows.Forms.LVForm.GetProgramFilesX86Dir() + "\\Sample Learning Systems\\Helps\\LVCT0.chm";
			// 
			// okButton
			// 
			this.okButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.okButton.Location = new System.Drawing.Point(367, 336);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 23);
			this.okButton.TabIndex = 0;
			this.okButton.Text = "OK";
			this.languageProvider.SetTranslationID(this.okButton, "LKEY2_37");
			this.okButton.Click += new System.EventHandler(this.OnOk);
			// 
			// cancelButton
			// 
			this.cancelButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.cancelButton.Location = new System.Drawing.Point(447, 336);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 1;
			this.cancelButton.Text = "Cancel";
			this.languageProvider.SetTranslationID(this.cancelButton, "LKEY2_38");
			this.cancelButton.Click += new System.EventHandler(this.OnCancel);
			// 
			// applyButton
			// 
			this.applyButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.applyButton.Location = new System.Drawing.Point(527, 336);
			this.applyButton.Name = "applyButton";
			this.applyButton.Size = new System.Drawing.Size(75, 23);
			this.applyButton.TabIndex = 2;
			this.applyButton.Text = "Apply";
			this.languageProvider.SetTranslationID(this.applyButton, "LKEY2_39");
			this.applyButton.Click += new System.EventHandler(this.OnApply);
			// 
			// flt1CheckBox
			// 
			this.flt1CheckBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
				| AnchorStyles.Right)));
			this.flt1CheckBox.Location = new System.Drawing.Point(50, 23);
			this.flt1CheckBox.Name = "flt1CheckBox";
			this.flt1CheckBox.Size = new System.Drawing.Size(501, 24);
			this.flt1CheckBox.TabIndex = 3;
			this.flt1CheckBox.Text = "Fault 1";
			this.languageProvider.SetTranslationID(this.flt1CheckBox, "LKEY2_29");
			// 
			// flt1Label
			// 
			this.flt1Label.Location = new System.Drawing.Point(18, 23);
			this.flt1Label.Name = "flt1Label";
			this.flt1Label.Size = new System.Drawing.Size(26, 24);
			this.flt1Label.TabIndex = 4;
			this.flt1Label.Text = "1";
			this.flt1Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.languageProvider.SetTranslationID(this.flt1Label, "LKEY2_21");
			// 
			// flt7Label
			// 
			this.flt7Label.Location = new System.Drawing.Point(18, 98);
			this.flt7Label.Name = "flt7Label";
			this.flt7Label.Size = new System.Drawing.Size(26, 24);
			this.flt7Label.TabIndex = 16;
			this.flt7Label.Text = "3";
			this.flt7Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.languageProvider.SetTranslationID(this.flt7Label, "LKEY2_94");
			// 
			// flt6Label
			// 
			this.flt6Label.Location = new System.Drawing.Point(18, 47);
			this.flt6Label.Name = "flt6Label";
			this.flt6Label.Size = new System.Drawing.Size(26, 24);
			this.flt6Label.TabIndex = 15;
			this.flt6Label.Text = "2";
			this.flt6Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.languageProvider.SetTranslationID(this.flt6Label, "LKEY2_93");
			// 
			// flt5Label
			// 
			this.flt5Label.Location = new System.Drawing.Point(18, 23);
			this.flt5Label.Name = "flt5Label";
			this.flt5Label.Size = new System.Drawing.Size(26, 24);
			this.flt5Label.TabIndex = 14;
			this.flt5Label.Text = "1";
			this.flt5Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.languageProvider.SetTranslationID(this.flt5Label, "LKEY2_92");
			// 
			// flt4Label
			// 
			this.flt4Label.Location = new System.Drawing.Point(18, 110);
			this.flt4Label.Name = "flt4Label";
			this.flt4Label.Size = new System.Drawing.Size(26, 24);
			this.flt4Label.TabIndex = 13;
			this.flt4Label.Text = "4";
			this.flt4Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.languageProvider.SetTranslationID(this.flt4Label, "LKEY2_91");
			// 
			// flt3Label
			// 
			this.flt3Label.Location = new System.Drawing.Point(18, 86);
			this.flt3Label.Name = "flt3Label";
			this.flt3Label.Size = new System.Drawing.Size(26, 24);
			this.flt3Label.TabIndex = 12;
			this.flt3Label.Text = "3";
			this.flt3Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.languageProvider.SetTranslationID(this.flt3Label, "LKEY2_90");
			// 
			// flt2Label
			// 
			this.flt2Label.Location = new System.Drawing.Point(18, 47);
			this.flt2Label.Name = "flt2Label";
			this.flt2Label.Size = new System.Drawing.Size(26, 24);
			this.flt2Label.TabIndex = 11;
			this.flt2Label.Text = "2";
			this.flt2Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.languageProvider.SetTranslationID(this.flt2Label, "LKEY2_89");
			// 
			// flt7CheckBox
			// 
			this.flt7CheckBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
				| AnchorStyles.Right)));
			this.flt7CheckBox.Location = new System.Drawing.Point(50, 98);
			this.flt7CheckBox.Name = "flt7CheckBox";
			this.flt7CheckBox.Size = new System.Drawing.Size(495, 24);
			this.flt7CheckBox.TabIndex = 10;
			this.flt7CheckBox.Text = "Fault 7";
			this.languageProvider.SetTranslationID(this.flt7CheckBox, "LKEY2_100");
			// 
			// flt6CheckBox
			// 
			this.flt6CheckBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
				| AnchorStyles.Right)));
			this.flt6CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
			this.flt6CheckBox.Location = new System.Drawing.Point(50, 52);
			this.flt6CheckBox.Name = "flt6CheckBox";
			this.flt6CheckBox.Size = new System.Drawing.Size(495, 50);
			this.flt6CheckBox.TabIndex = 9;
			this.flt6CheckBox.Text = "Fault 6";
			this.flt6CheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.languageProvider.SetTranslationID(this.flt6CheckBox, "LKEY2_99");
			// 
			// flt5CheckBox
			// 
			this.flt5CheckBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
				| AnchorStyles.Right)));
			this.flt5CheckBox.Location = new System.Drawing.Point(50, 23);
			this.flt5CheckBox.Name = "flt5CheckBox";
			this.flt5CheckBox.Size = new System.Drawing.Size(495, 24);
			this.flt5CheckBox.TabIndex = 8;
			this.flt5CheckBox.Text = "Fault 5";
			this.languageProvider.SetTranslationID(this.flt5CheckBox, "LKEY2_98");
			// 
			// flt4CheckBox
			// 
			this.flt4CheckBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
				| AnchorStyles.Right)));
			this.flt4CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
			this.flt4CheckBox.Location = new System.Drawing.Point(50, 115);
			this.flt4CheckBox.Name = "flt4CheckBox";
			this.flt4CheckBox.Size = new System.Drawing.Size(501, 38);
			this.flt4CheckBox.TabIndex = 7;
			this.flt4CheckBox.Text = "Fault 4";
			this.flt4CheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.languageProvider.SetTranslationID(this.flt4CheckBox, "LKEY2_97");
			// 
			// flt3CheckBox
			// 
			this.flt3CheckBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
				| AnchorStyles.Right)));
			this.flt3CheckBox.Location = new System.Drawing.Point(50, 86);
			this.flt3CheckBox.Name = "flt3CheckBox";
			this.flt3CheckBox.Size = new System.Drawing.Size(501, 24);
			this.flt3CheckBox.TabIndex = 6;
			this.flt3CheckBox.Text = "Fault 3";
			this.languageProvider.SetTranslationID(this.flt3CheckBox, "LKEY2_96");
			// 
			// flt2CheckBox
			// 
			this.flt2CheckBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
				| AnchorStyles.Right)));
			this.flt2CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
			this.flt2CheckBox.Location = new System.Drawing.Point(50, 52);
			this.flt2CheckBox.Name = "flt2CheckBox";
			this.flt2CheckBox.Size = new System.Drawing.Size(501, 36);
			this.flt2CheckBox.TabIndex = 5;
			this.flt2CheckBox.Text = "Fault 2";
			this.flt2CheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.languageProvider.SetTranslationID(this.flt2CheckBox, "LKEY2_95");
			// 
			// tabPageEncoder
			// 
			this.tabPageEncoder.Controls.Add(this.flt1CheckBox);
			this.tabPageEncoder.Controls.Add(this.flt1Label);
			this.tabPageEncoder.Controls.Add(this.flt2CheckBox);
			this.tabPageEncoder.Controls.Add(this.flt4Label);
			this.tabPageEncoder.Controls.Add(this.flt3CheckBox);
			this.tabPageEncoder.Controls.Add(this.flt3Label);
			this.tabPageEncoder.Controls.Add(this.flt4CheckBox);
			this.tabPageEncoder.Controls.Add(this.flt2Label);
			this.tabPageEncoder.Location = new System.Drawing.Point(4, 22);
			this.tabPageEncoder.Name = "tabPageEncoder";
			this.tabPageEncoder.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageEncoder.Size = new System.Drawing.Size(583, 264);
			this.tabPageEncoder.TabIndex = 0;
			this.tabPageEncoder.Text = "Delta/CVDS Encoder";
			this.languageProvider.SetTranslationID(this.tabPageEncoder, "LKEY2_107");
			this.tabPageEncoder.UseVisualStyleBackColor = true;
			// 
			// tabPageDecoder
			// 
			this.tabPageDecoder.Controls.Add(this.flt7Label);
			this.tabPageDecoder.Controls.Add(this.flt6CheckBox);
			this.tabPageDecoder.Controls.Add(this.flt6Label);
			this.tabPageDecoder.Controls.Add(this.flt5CheckBox);
			this.tabPageDecoder.Controls.Add(this.flt5Label);
			this.tabPageDecoder.Controls.Add(this.flt7CheckBox);
			this.tabPageDecoder.Location = new System.Drawing.Point(4, 22);
			this.tabPageDecoder.Name = "tabPageDecoder";
			this.tabPageDecoder.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageDecoder.Size = new System.Drawing.Size(583, 264);
			this.tabPageDecoder.TabIndex = 1;
			this.tabPageDecoder.Text = "Delta/CVSD Decoder";
			this.languageProvider.SetTranslationID(this.tabPageDecoder, "LKEY2_108");
			this.tabPageDecoder.UseVisualStyleBackColor = true;
			// 
			// tabControl
			// 
			this.tabControl.Controls.Add(this.tabPageEncoder);
			this.tabControl.Controls.Add(this.tabPageDecoder);
			this.tabControl.Location = new System.Drawing.Point(12, 21);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(591, 290);
			this.tabControl.TabIndex = 20;
			// 
			// DeltaCvsdFaultsForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(615, 367);
			this.Controls.Add(this.tabControl);
			this.Controls.Add(this.applyButton);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.okButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpFileName = "LVCT0.chm";
			this.HelpKeyword = "Html/Faults.htm";
			this.mHelpProvider.SetHelpKeyword(this, "Html/Faults.htm");
			this.HelpNamespace = RaltaLia.Windows.Forms.LVForm.GetProgramFilesX86Dir() + "\\Sample Learning Systems\\Helps\\LVCT0.chm";
			this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.HelpNavigator = System.Windows.Forms.HelpNavigator.Topic;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DeltaCvsdFaultsForm";
			this.mHelpProvider.SetShowHelp(this, true);
			this.ShowInTaskbar = false;
			this.Text = "Faults";
			this.languageProvider.SetTranslationID(this, "LKEY2_41");
			this.Load += new System.EventHandler(this.OnLoad);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.OnClosing);
			this.tabPageEncoder.ResumeLayout(false);
			this.tabPageDecoder.ResumeLayout(false);
			this.tabControl.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region "Local methods"

		private void OnOk(object sender, System.EventArgs e)
		{
			CyriNiaFaults faults;


			// Settings[12] must hold an CyriNiaFaults, otherwise this cast throws. The same index
			// is used in every handler of this form.
			faults = (CyriNiaFaults)MelvoTo.GetApp().CurrentModule.Settings[12].Value;

			// Each flag is written unconditionally, so an unticked box clears a fault that was set
			// before.
			faults.Fault1 = this.flt1CheckBox.Checked;
			faults.Fault2 = this.flt2CheckBox.Checked;
			faults.Fault3 = this.flt3CheckBox.Checked;
			faults.Fault4 = this.flt4CheckBox.Checked;
			// The checkbox numbers do not match the fault numbers. Boxes 5 to 7 on the decoder tab
			// map to Fault9, Fault10 and Fault11, so box 5 is Fault9 and not Fault5. This same
			// mapping is repeated in OnOk, OnCancel, OnApply, OnLoad and OnClosing, and all five
			// must change together.
			faults.Fault9 = this.flt5CheckBox.Checked;
			faults.Fault10 = this.flt6CheckBox.Checked;
			faults.Fault11 = this.flt7CheckBox.Checked;

			// Storing the value back makes the edit take effect even if CyriNiaFaults is a value
			// type, because then the cast above yields an unboxed copy.
			MelvoTo.GetApp().CurrentModule.Settings[12].Value = faults;

			// OK saves the choices and then only hides the form; it does not close it.
			this.Hide();
		}

		private void OnCancel(object sender, System.EventArgs e)
		{
			CyriNiaFaults faults;


			// Cancel drops unsaved ticks by reloading the boxes from the stored settings, so the
			// next time the form is shown they match what was last saved.
			faults = (CyriNiaFaults)MelvoTo.GetApp().CurrentModule.Settings[12].Value;

			// Setting Checked here triggers no handler of this form, since InitializeComponent
			// wires none to the boxes' change events.
			this.flt1CheckBox.Checked = faults.Fault1;
			this.flt2CheckBox.Checked = faults.Fault2;
			this.flt3CheckBox.Checked = faults.Fault3;
			this.flt4CheckBox.Checked = faults.Fault4;
			this.flt5CheckBox.Checked = faults.Fault9;
			this.flt6CheckBox.Checked = faults.Fault10;
			this.flt7CheckBox.Checked = faults.Fault11;

			this.Hide();
		}

		private void OnApply(object sender, System.EventArgs e)
		{
			CyriNiaFaults faults;


			// Apply saves the same way as OK but leaves the form open.
			faults = (CyriNiaFaults)MelvoTo.GetApp().CurrentModule.Settings[12].Value;

			faults.Fault1 = this.flt1CheckBox.Checked;
			faults.Fault2 = this.flt2CheckBox.Checked;
			faults.Fault3 = this.flt3CheckBox.Checked;
			faults.Fault4 = this.flt4CheckBox.Checked;
			faults.Fault9 = this.flt5CheckBox.Checked;
			faults.Fault10 = this.flt6CheckBox.Checked;
			faults.Fault11 = this.flt7CheckBox.Checked;

			// Uses the same write-back as OnOk, so both handlers must stay in step when a flag is
			// added.
			MelvoTo.GetApp().CurrentModule.Settings[12].Value = faults;
		}

		private void OnLoad(object sender, System.EventArgs e)
		{
			CyriNiaFaults faults;


			// The boxes are filled from the stored settings when the form first loads.
			faults = (CyriNiaFaults)MelvoTo.GetApp().CurrentModule.Settings[12].Value;

			// Load fires only once, before the form is first shown. Later showings rely on OK,
			// Cancel and OnClosing to keep the boxes in step with Settings[12].
			this.flt1CheckBox.Checked = faults.Fault1;
			this.flt2CheckBox.Checked = faults.Fault2;
			this.flt3CheckBox.Checked = faults.Fault3;
			this.flt4CheckBox.Checked = faults.Fault4;
			this.flt5CheckBox.Checked = faults.Fault9;
			this.flt6CheckBox.Checked = faults.Fault10;
			this.flt7CheckBox.Checked = faults.Fault11;
		}

		private void OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			CyriNiaFaults faults;


			// Closing is cancelled and the form only hidden, so the same instance stays alive and
			// can be shown again. The boxes are first reset from Settings[12] so that closing
			// discards unsaved ticks, the same as Cancel.
			faults = (CyriNiaFaults)MelvoTo.GetApp().CurrentModule.Settings[12].Value;

			this.flt1CheckBox.Checked = faults.Fault1;
			this.flt2CheckBox.Checked = faults.Fault2;
			this.flt3CheckBox.Checked = faults.Fault3;
			this.flt4CheckBox.Checked = faults.Fault4;
			this.flt5CheckBox.Checked = faults.Fault9;
			this.flt6CheckBox.Checked = faults.Fault10;
			this.flt7CheckBox.Checked = faults.Fault11;

			// If the form was shown with Show, a close that is not cancelled would dispose it, and
			// this instance could not be shown again.
			e.Cancel = true;
			this.Hide();
		}

		#endregion
	}
}
