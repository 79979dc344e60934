/*
 * Edits a fault set through eight check boxes on two tabs, reading and writing a CyriNiaFaults
 * value held in settings slot 37 of the application's current module. The boxes are filled from
 * that value when the form first loads. OK and Apply write them back to it, and Cancel and a
 * title-bar close refill them from it. Closing is cancelled and every exit path hides the form, so
 * one instance can be shown again and again. Between showings the stored value, not the boxes,
 * holds the state.
 */
using RaltaLia.CyriNia;
namespace RaltaLia.CyriNia.NorvoRo
{
	/// <summary>
	/// Summary description for FhssFaultsForm.
	/// </summary>
	public class FhssFaultsForm : RaltaLia.Windows.Forms.LVForm, RaltaLia.Localization.ITranslatableContainer
	{
		private RaltaLia.Windows.Forms.LVButton okButton;
		private RaltaLia.Windows.Forms.LVButton cancelButton;
		private RaltaLia.Windows.Forms.LVButton applyButton;
		/// <summary>
		/// Each fault has a check box that carries its state and a narrow label that only shows its
		/// number; the labels hold no data.
		/// </summary>
		private RaltaLia.Windows.Forms.LVCheckBox flt1CheckBox;
		private RaltaLia.Windows.Forms.LVLabel flt1Label;
		private RaltaLia.Windows.Forms.LVLanguagePropertyProvider languageProvider;
		private System.Windows.Forms.TabControl tabControl1;
		private RaltaLia.Windows.Forms.LVTabPage tabPage1;
		private RaltaLia.Windows.Forms.LVTabPage tabPage2;
		private RaltaLia.Windows.Forms.LVCheckBox flt4CheckBox;
		private RaltaLia.Windows.Forms.LVLabel flt4Label;
		private RaltaLia.Windows.Forms.LVCheckBox flt3CheckBox;
		private RaltaLia.Windows.Forms.LVLabel flt3Label;
		private RaltaLia.Windows.Forms.LVCheckBox flt2CheckBox;
		private RaltaLia.Windows.Forms.LVLabel flt2Label;
		private RaltaLia.Windows.Forms.LVCheckBox flt8CheckBox;
		private RaltaLia.Windows.Forms.LVLabel flt8Label;
		private RaltaLia.Windows.Forms.LVCheckBox flt7CheckBox;
		private RaltaLia.Windows.Forms.LVLabel flt7Label;
		private RaltaLia.Windows.Forms.LVCheckBox flt6CheckBox;
		private RaltaLia.Windows.Forms.LVLabel flt6Label;
		private RaltaLia.Windows.Forms.LVCheckBox flt5CheckBox;
		private RaltaLia.Windows.Forms.LVLabel flt5Label;
		
		/// <summary>
		/// Owns languageProvider, which is created with this container, so disposing the container
		/// in Dispose also releases the provider.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public FhssFaultsForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// The form registers its language provider before SetLanguage so the translation IDs
			// set in InitializeComponent are used for the current UI culture.
			RaltaLia.Localization.LVLanguage.LanguagePropertyProviderHashtable.Add(this, this.languageProvider);
			this.SetLanguage(System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
		}

	    /// <summary>
	    /// Returns the translation resource manager for the assembly that holds this form, looked
	    /// up through LVLanguage.
	    /// </summary>
	    public System.Resources.ResourceManager GetRessMgr()
        {             return RaltaLia.Localization.LVLanguage.GetTranslateResManager(System.Reflection.Assembly.GetExecutingAssembly());
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed components are released on explicit disposal; the finalizer path skips
			// them.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
        /// <summary>
        /// Layout is suspended while the tab pages, the tab control and the form are filled, and
        /// resumed only at the end so positions are computed once. Each control gets a translation
        /// ID that SetLanguage uses after this method returns; the Text values set here are only
        /// the untranslated defaults.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.okButton = new RaltaLia.Windows.Forms.LVButton();
            this.cancelButton = new RaltaLia.Windows.Forms.LVButton();
            this.applyButton = new RaltaLia.Windows.Forms.LVButton();
            this.flt1CheckBox = new RaltaLia.Windows.Forms.LVCheckBox();
            this.flt1Label = new RaltaLia.Windows.Forms.LVLabel();
            this.languageProvider = new RaltaLia.Windows.Forms.LVLanguagePropertyProvider(this.components);
            this.tabPage1 = new RaltaLia.Windows.Forms.LVTabPage();
            this.flt4CheckBox = new RaltaLia.Windows.Forms.LVCheckBox();
            this.flt4Label = new RaltaLia.Windows.Forms.LVLabel();
            this.flt3CheckBox = new RaltaLia.Windows.Forms.LVCheckBox();
            this.flt3Label = new RaltaLia.Windows.Forms.LVLabel();
            this.flt2CheckBox = new RaltaLia.Windows.Forms.LVCheckBox();
            this.flt2Label = new RaltaLia.Windows.Forms.LVLabel();
            this.tabPage2 = new RaltaLia.Windows.Forms.LVTabPage();
            this.flt8CheckBox = new RaltaLia.Windows.Forms.LVCheckBox();
            this.flt8Label = new RaltaLia.Windows.Forms.LVLabel();
            this.flt7CheckBox = new RaltaLia.Windows.Forms.LVCheckBox();
            this.flt7Label = new RaltaLia.Windows.Forms.LVLabel();
            this.flt6CheckBox = new RaltaLia.Windows.Forms.LVCheckBox();
            this.flt6Label = new RaltaLia.Windows.Forms.LVLabel();
            this.flt5CheckBox = new RaltaLia.Windows.Forms.LVCheckBox();
            this.flt5Label = new RaltaLia.Windows.Forms.LVLabel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.Location = new System.Drawing.Point(320, 313);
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
            this.cancelButton.Location = new System.Drawing.Point(400, 313);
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
            this.applyButton.Location = new System.Drawing.Point(480, 313);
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
            |System.Windows.Forms.AnchorStyles.Right)));
            this.flt1CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.flt1CheckBox.Location = new System.Drawing.Point(49, 22);
            this.flt1CheckBox.Name = "flt1CheckBox";
            this.flt1CheckBox.Size = new System.Drawing.Size(458, 60);
            this.flt1CheckBox.TabIndex = 3;
            this.flt1CheckBox.Text = "Fault 1";
            this.flt1CheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.languageProvider.SetTranslationID(this.flt1CheckBox, "LKEY2_29");
            // 
            // flt1Label
            // 
            this.flt1Label.Location = new System.Drawing.Point(17, 18);
            this.flt1Label.Name = "flt1Label";
            this.flt1Label.Size = new System.Drawing.Size(10, 23);
            this.flt1Label.TabIndex = 4;
            this.flt1Label.Text = "1";
            this.flt1Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.languageProvider.SetTranslationID(this.flt1Label, "LKEY2_21");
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
            this.tabPage1.Size = new System.Drawing.Size(535, 260);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "FHSS Transmitter";
            this.languageProvider.SetTranslationID(this.tabPage1, "LKEY2_128");
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // flt4CheckBox
            // 
            this.flt4CheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            |System.Windows.Forms.AnchorStyles.Right)));
            this.flt4CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.flt4CheckBox.Location = new System.Drawing.Point(49, 172);
            this.flt4CheckBox.Name = "flt4CheckBox";
            this.flt4CheckBox.Size = new System.Drawing.Size(458, 60);
            this.flt4CheckBox.TabIndex = 9;
            this.flt4CheckBox.Text = "Fault 4";
            this.flt4CheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.languageProvider.SetTranslationID(this.flt4CheckBox, "LKEY2_135");
            // 
            // flt4Label
            // 
            this.flt4Label.Location = new System.Drawing.Point(17, 168);
            this.flt4Label.Name = "flt4Label";
            this.flt4Label.Size = new System.Drawing.Size(10, 23);
            this.flt4Label.TabIndex = 10;
            this.flt4Label.Text = "4";
            this.flt4Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.languageProvider.SetTranslationID(this.flt4Label, "LKEY2_134");
            // 
            // flt3CheckBox
            // 
            this.flt3CheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            |System.Windows.Forms.AnchorStyles.Right)));
            this.flt3CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.flt3CheckBox.Location = new System.Drawing.Point(49, 122);
            this.flt3CheckBox.Name = "flt3CheckBox";
            this.flt3CheckBox.Size = new System.Drawing.Size(458, 60);
            this.flt3CheckBox.TabIndex = 7;
            this.flt3CheckBox.Text = "Fault 3";
            this.flt3CheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.languageProvider.SetTranslationID(this.flt3CheckBox, "LKEY2_133");
            // 
            // flt3Label
            // 
            this.flt3Label.Location = new System.Drawing.Point(17, 118);
            this.flt3Label.Name = "flt3Label";
            this.flt3Label.Size = new System.Drawing.Size(10, 23);
            this.flt3Label.TabIndex = 8;
            this.flt3Label.Text = "3";
            this.flt3Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.languageProvider.SetTranslationID(this.flt3Label, "LKEY2_132");
            // 
            // flt2CheckBox
            // 
            this.flt2CheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            |System.Windows.Forms.AnchorStyles.Right)));
            this.flt2CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.flt2CheckBox.Location = new System.Drawing.Point(49, 72);
            this.flt2CheckBox.Name = "flt2CheckBox";
            this.flt2CheckBox.Size = new System.Drawing.Size(458, 60);
            this.flt2CheckBox.TabIndex = 5;
            this.flt2CheckBox.Text = "Fault 2";
            this.flt2CheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.languageProvider.SetTranslationID(this.flt2CheckBox, "LKEY2_131");
            // 
            // flt2Label
            // 
            this.flt2Label.Location = new System.Drawing.Point(17, 68);
            this.flt2Label.Name = "flt2Label";
            this.flt2Label.Size = new System.Drawing.Size(10, 23);
            this.flt2Label.TabIndex = 6;
            this.flt2Label.Text = "2";
            this.flt2Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.languageProvider.SetTranslationID(this.flt2Label, "LKEY2_130");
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
            this.tabPage2.Size = new System.Drawing.Size(535, 260);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "FHSS Receiver";
            this.languageProvider.SetTranslationID(this.tabPage2, "LKEY2_129");
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // flt8CheckBox
            // 
            this.flt8CheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            |System.Windows.Forms.AnchorStyles.Right)));
            this.flt8CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.flt8CheckBox.Location = new System.Drawing.Point(49, 180);
            this.flt8CheckBox.Name = "flt8CheckBox";
            this.flt8CheckBox.Size = new System.Drawing.Size(458, 60);
            this.flt8CheckBox.TabIndex = 17;
            this.flt8CheckBox.Text = "Fault 8";
            this.flt8CheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.languageProvider.SetTranslationID(this.flt8CheckBox, "LKEY2_143");
            // 
            // flt8Label
            // 
            this.flt8Label.Location = new System.Drawing.Point(17, 176);
            this.flt8Label.Name = "flt8Label";
            this.flt8Label.Size = new System.Drawing.Size(10, 23);
            this.flt8Label.TabIndex = 18;
            this.flt8Label.Text = "8";
            this.flt8Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.languageProvider.SetTranslationID(this.flt8Label, "LKEY2_142");
            // 
            // flt7CheckBox
            // 
            this.flt7CheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            |System.Windows.Forms.AnchorStyles.Right)));
            this.flt7CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.flt7CheckBox.Location = new System.Drawing.Point(49, 130);
            this.flt7CheckBox.Name = "flt7CheckBox";
            this.flt7CheckBox.Size = new System.Drawing.Size(458, 60);
            this.flt7CheckBox.TabIndex = 15;
            this.flt7CheckBox.Text = "Fault 7";
            this.flt7CheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.languageProvider.SetTranslationID(this.flt7CheckBox, "LKEY2_141");
            // 
            // flt7Label
            // 
            this.flt7Label.Location = new System.Drawing.Point(17, 126);
            this.flt7Label.Name = "flt7Label";
            this.flt7Label.Size = new System.Drawing.Size(10, 23);
            this.flt7Label.TabIndex = 16;
            this.flt7Label.Text = "7";
            this.flt7Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.languageProvider.SetTranslationID(this.flt7Label, "LKEY2_140");
            // 
            // flt6CheckBox
            // 
            this.flt6CheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            |System.Windows.Forms.AnchorStyles.Right)));
            this.flt6CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.flt6CheckBox.Location = new System.Drawing.Point(49, 72);
            this.flt6CheckBox.Name = "flt6CheckBox";
            this.flt6CheckBox.Size = new System.Drawing.Size(458, 66);
            this.flt6CheckBox.TabIndex = 13;
            this.flt6CheckBox.Text = "Fault 6";
            this.flt6CheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.languageProvider.SetTranslationID(this.flt6CheckBox, "LKEY2_139");
            // 
            // flt6Label
            // 
            this.flt6Label.Location = new System.Drawing.Point(17, 68);
            this.flt6Label.Name = "flt6Label";
            this.flt6Label.Size = new System.Drawing.Size(10, 23);
            this.flt6Label.TabIndex = 14;
            this.flt6Label.Text = "6";
            this.flt6Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.languageProvider.SetTranslationID(this.flt6Label, "LKEY2_138");
            // 
            // flt5CheckBox
            // 
            this.flt5CheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            |System.Windows.Forms.AnchorStyles.Right)));
            this.flt5CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.flt5CheckBox.Location = new System.Drawing.Point(49, 22);
            this.flt5CheckBox.Name = "flt5CheckBox";
            this.flt5CheckBox.Size = new System.Drawing.Size(458, 60);
            this.flt5CheckBox.TabIndex = 11;
            this.flt5CheckBox.Text = "Fault 5";
            this.flt5CheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.languageProvider.SetTranslationID(this.flt5CheckBox, "LKEY2_137");
            // 
            // flt5Label
            // 
            this.flt5Label.Location = new System.Drawing.Point(17, 18);
            this.flt5Label.Name = "flt5Label";
            this.flt5Label.Size = new System.Drawing.Size(10, 23);
            this.flt5Label.TabIndex = 12;
            this.flt5Label.Text = "5";
            this.flt5Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.languageProvider.SetTranslationID(this.flt5Label, "LKEY2_136");
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(12, 21);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(543, 286);
            this.tabControl1.TabIndex = 20;
            // 
            // FhssFaultsForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(568, 344);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.applyButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FhssFaultsForm";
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
			// Settings slot 37 of the current module holds the CyriNiaFaults value; the cast
			// throws if that slot holds any other type.
			CyriNiaFaults faults = (CyriNiaFaults) MelvoTo.GetApp().CurrentModule.Settings[37].Value;

			// Boxes 1 to 4 on the first tab map straight to Fault1 to Fault4.
			faults.Fault1 = flt1CheckBox.Checked;
			faults.Fault2 = flt2CheckBox.Checked;
			faults.Fault3 = flt3CheckBox.Checked;
			faults.Fault4 = flt4CheckBox.Checked;
			
			// The second tab's boxes 5 to 8 map to Fault9 to Fault12, not Fault5 to Fault8;
			// OnApply, OnCancel, OnLoad and OnClosing use the same mapping and must be changed
			// together.
			faults.Fault9 = flt5CheckBox.Checked;
			faults.Fault10 = flt6CheckBox.Checked;
			faults.Fault11 = flt7CheckBox.Checked;
			faults.Fault12 = flt8CheckBox.Checked;

			// Assigning the value back makes the edits stick even if CyriNiaFaults is a value
			// type, where the local would only be a copy.
			MelvoTo.GetApp().CurrentModule.Settings[37].Value = faults;

			// Hiding instead of closing keeps this instance and its box states for the next
			// showing.
			this.Hide();

		}

		private void OnCancel(object sender, System.EventArgs e)
		{
			// Cancel reloads the boxes from the stored settings, discarding unsaved ticks, so the
			// next showing starts from the stored state.
			CyriNiaFaults faults = (CyriNiaFaults) MelvoTo.GetApp().CurrentModule.Settings[37].Value;

			// Uses the same box-to-fault mapping as OnLoad, so after Cancel the boxes show exactly
			// what a fresh load would show.
			flt1CheckBox.Checked = faults.Fault1;
			flt2CheckBox.Checked = faults.Fault2;
			flt3CheckBox.Checked = faults.Fault3;
			flt4CheckBox.Checked = faults.Fault4;
			
			flt5CheckBox.Checked = faults.Fault9;
			flt6CheckBox.Checked = faults.Fault10;
			flt7CheckBox.Checked = faults.Fault11;
			flt8CheckBox.Checked = faults.Fault12;

			this.Hide();
		}

		private void OnApply(object sender, System.EventArgs e)
		{
			// Apply stores the same way as OK but leaves the dialog open.
			CyriNiaFaults faults = (CyriNiaFaults) MelvoTo.GetApp().CurrentModule.Settings[37].Value;

			faults.Fault1 = flt1CheckBox.Checked;
			faults.Fault2 = flt2CheckBox.Checked;
			faults.Fault3 = flt3CheckBox.Checked;
			faults.Fault4 = flt4CheckBox.Checked;
			
			faults.Fault9 = flt5CheckBox.Checked;
			faults.Fault10 = flt6CheckBox.Checked;
			faults.Fault11 = flt7CheckBox.Checked;
			faults.Fault12 = flt8CheckBox.Checked;

			// Same write-back as in OK, for the same reason.
			MelvoTo.GetApp().CurrentModule.Settings[37].Value = faults;

		}

		/// <summary>
		/// OnLoad runs only on the first showing; later showings rely on OK, Cancel and closing to
		/// keep the boxes in step with the settings.
		/// </summary>
		private void OnLoad(object sender, System.EventArgs e)
		{
			// Fills the boxes with the mapping OK and Apply use, so pressing either without
			// changes stores the value back unchanged.
			CyriNiaFaults faults = (CyriNiaFaults) MelvoTo.GetApp().CurrentModule.Settings[37].Value;

			flt1CheckBox.Checked = faults.Fault1;
			flt2CheckBox.Checked = faults.Fault2;
			flt3CheckBox.Checked = faults.Fault3;
			flt4CheckBox.Checked = faults.Fault4;
			
			flt5CheckBox.Checked = faults.Fault9;
			flt6CheckBox.Checked = faults.Fault10;
			flt7CheckBox.Checked = faults.Fault11;
			flt8CheckBox.Checked = faults.Fault12;

		}

		private void OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			CyriNiaFaults faults = (CyriNiaFaults) MelvoTo.GetApp().CurrentModule.Settings[37].Value;

			flt1CheckBox.Checked = faults.Fault1;
			flt2CheckBox.Checked = faults.Fault2;
			flt3CheckBox.Checked = faults.Fault3;
			flt4CheckBox.Checked = faults.Fault4;
			
			flt5CheckBox.Checked = faults.Fault9;
			flt6CheckBox.Checked = faults.Fault10;
			flt7CheckBox.Checked = faults.Fault11;
			flt8CheckBox.Checked = faults.Fault12;

			// Cancelling the close keeps the form alive so it can be shown again; closing from the
			// title bar acts like Cancel and only hides it.
			e.Cancel = true;
			this.Hide();
		}

	}
}
