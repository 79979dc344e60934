/*
 * Edits the simulated fault switches of the current module through a reusable two-tab dialog, with
 * generator faults on one tab and receiver faults on the other. Every handler reads the fault
 * object from Settings[5] of the current module when it runs and keeps no copy, so the only shared
 * state is that stored object and the checkboxes. Load copies the stored values into the
 * checkboxes, OK and Apply copy the checkbox states back, and Cancel and closing reload the boxes
 * from storage before hiding. The constructor registers the form with its language provider so
 * visible texts follow the UI culture.
 */
namespace RaltaLia.CyriNia.EvriFen
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Reflection;
	using System.Windows.Forms;
	
	using RaltaLia;
	using RaltaLia.Windows.Forms;
    using RaltaLia.Localization;
	using System.Resources;
	
	/// <summary>
	/// Dialog that edits the eleven simulated faults held in Settings[5] of the current module. It
	/// is hidden rather than closed, so one instance is reused.
	/// </summary>
	public class PpmFaultsForm : LVForm, ITranslatableContainer
	{
        private LVButton okButton;
        private LVButton cancelButton;
        private LVButton applyButton;
		private RaltaLia.Windows.Forms.LVCheckBox flt1CheckBox;
		private RaltaLia.Windows.Forms.LVLabel flt1Label;
		/// <summary>
		/// Holds the translation ID of each translatable control, set in InitializeComponent. It is
		/// created with the components container, so it is disposed along with that container.
		/// </summary>
		private RaltaLia.Windows.Forms.LVLanguagePropertyProvider languageProvider;
		/// <summary>
		/// The number labels count within each tab, so they do not match the checkbox numbers on
		/// the receiver tab: flt6 is labelled 1 and flt11 is labelled 6.
		/// </summary>
		private RaltaLia.Windows.Forms.LVLabel lvLabel1;
		private RaltaLia.Windows.Forms.LVLabel lvLabel2;
		private RaltaLia.Windows.Forms.LVLabel lvLabel3;
		private RaltaLia.Windows.Forms.LVLabel lvLabel4;
		private RaltaLia.Windows.Forms.LVLabel lvLabel5;
		private RaltaLia.Windows.Forms.LVLabel lvLabel6;
		private RaltaLia.Windows.Forms.LVLabel lvLabel7;
		private RaltaLia.Windows.Forms.LVCheckBox flt8CheckBox;
		private RaltaLia.Windows.Forms.LVCheckBox flt7CheckBox;
		private RaltaLia.Windows.Forms.LVCheckBox flt6CheckBox;
		private RaltaLia.Windows.Forms.LVCheckBox flt5CheckBox;
		private RaltaLia.Windows.Forms.LVCheckBox flt4CheckBox;
		private RaltaLia.Windows.Forms.LVCheckBox flt3CheckBox;
		private RaltaLia.Windows.Forms.LVCheckBox flt2CheckBox;
		private RaltaLia.Windows.Forms.LVCheckBox flt11CheckBox;
		private RaltaLia.Windows.Forms.LVLabel lvLabel8;
		private RaltaLia.Windows.Forms.LVCheckBox flt10CheckBox;
		private RaltaLia.Windows.Forms.LVLabel lvLabel9;
		private RaltaLia.Windows.Forms.LVCheckBox flt9CheckBox;
		private RaltaLia.Windows.Forms.LVLabel lvLabel10;
		private RaltaLia.Windows.Forms.LVTabControl tabControl;
		private RaltaLia.Windows.Forms.LVTabPage txTabPage;
		private RaltaLia.Windows.Forms.LVTabPage rxTabPage;
		
		private System.ComponentModel.IContainer components;
		
		public PpmFaultsForm()
			: base()
		{
			// Must run first, because it creates languageProvider; registering before this line
			// would add a null provider to the table.
			InitializeComponent();

			// The form is registered with its language provider before SetLanguage so that the
			// translation IDs set in InitializeComponent are applied.
			LVLanguage.LanguagePropertyProviderHashtable.Add(this, this.languageProvider);
			SetLanguage(System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
		}

		/// <summary>
		/// Translation resources are looked up in the assembly that contains this form, whichever
		/// assembly called this method.
		/// </summary>
		public ResourceManager GetRessMgr()
		{
			return LVLanguage.GetTranslateResManager(Assembly.GetExecutingAssembly());
		}
		
		/// <summary>
		/// Disposal also reaches the language provider, which was created with this components
		/// container.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// When disposing is false, only the base class runs, and the container is left alone.
			if( disposing )
				if (components != null) 
					components.Dispose();

			base.Dispose(disposing);
		}
		
		#region Designer generated code
		/// <summary>
		/// Each translatable control gets its English default Text and a translation ID, which
		/// SetLanguage uses later to replace that text. Load and Closing are wired here, so
		/// renaming OnLoad or OnClosing requires changing these lines too.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.okButton = new RaltaLia.Windows.Forms.LVButton();
            this.cancelButton = new RaltaLia.Windows.Forms.LVButton();
            this.applyButton = new RaltaLia.Windows.Forms.LVButton();
            this.flt1CheckBox = new RaltaLia.Windows.Forms.LVCheckBox();
            this.flt1Label = new RaltaLia.Windows.Forms.LVLabel();
            this.flt11CheckBox = new RaltaLia.Windows.Forms.LVCheckBox();
            this.lvLabel8 = new RaltaLia.Windows.Forms.LVLabel();
            this.flt10CheckBox = new RaltaLia.Windows.Forms.LVCheckBox();
            this.lvLabel9 = new RaltaLia.Windows.Forms.LVLabel();
            this.flt9CheckBox = new RaltaLia.Windows.Forms.LVCheckBox();
            this.lvLabel10 = new RaltaLia.Windows.Forms.LVLabel();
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
            this.mHelpProvider.HelpNamespace = RaltaLia.Windows.Forms.LVForm.GetProgramFilesX86Dir() + "\\Zallevia Didactic\\Helps\\LVCT0.chm";
            // 
            // okButton
            // 
            this.okButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.okButton.Location = new System.Drawing.Point(320, 297);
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
            this.cancelButton.Location = new System.Drawing.Point(400, 297);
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
            this.applyButton.Location = new System.Drawing.Point(480, 297);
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
            this.flt1CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.flt1CheckBox.Location = new System.Drawing.Point(43, 18);
            this.flt1CheckBox.Name = "flt1CheckBox";
            this.flt1CheckBox.Size = new System.Drawing.Size(464, 38);
            this.flt1CheckBox.TabIndex = 3;
            this.flt1CheckBox.Text = "The SAWTOOTH INPUT signal is not applied to the Comparator. There is no signal a" +
                "t TP2.";
            this.flt1CheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.languageProvider.SetTranslationID(this.flt1CheckBox, "LKEY2_29");
            // 
            // flt1Label
            // 
            this.flt1Label.Location = new System.Drawing.Point(14, 14);
            this.flt1Label.Name = "flt1Label";
            this.flt1Label.Size = new System.Drawing.Size(18, 23);
            this.flt1Label.TabIndex = 4;
            this.flt1Label.Text = "1";
            this.flt1Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // flt11CheckBox
            // 
            this.flt11CheckBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
                        | AnchorStyles.Right)));
            this.flt11CheckBox.Location = new System.Drawing.Point(43, 200);
            this.flt11CheckBox.Name = "flt11CheckBox";
            this.flt11CheckBox.Size = new System.Drawing.Size(464, 24);
            this.flt11CheckBox.TabIndex = 23;
            this.flt11CheckBox.Text = "The output amplifier is inoperative. There is no signal at TP6.";
            this.languageProvider.SetTranslationID(this.flt11CheckBox, "LKEY2_79");
            // 
            // lvLabel8
            // 
            this.lvLabel8.Location = new System.Drawing.Point(7, 201);
            this.lvLabel8.Name = "lvLabel8";
            this.lvLabel8.Size = new System.Drawing.Size(24, 23);
            this.lvLabel8.TabIndex = 24;
            this.lvLabel8.Text = "6";
            this.lvLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // flt10CheckBox
            // 
            this.flt10CheckBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.flt10CheckBox.Location = new System.Drawing.Point(43, 168);
            this.flt10CheckBox.Name = "flt10CheckBox";
            this.flt10CheckBox.Size = new System.Drawing.Size(464, 24);
            this.flt10CheckBox.TabIndex = 21;
            this.flt10CheckBox.Text = "The Low-Pass Filter is a 3rd order filter, rather than a 6th order filter.";
            this.languageProvider.SetTranslationID(this.flt10CheckBox, "LKEY2_78");
            // 
            // lvLabel9
            // 
            this.lvLabel9.Location = new System.Drawing.Point(7, 169);
            this.lvLabel9.Name = "lvLabel9";
            this.lvLabel9.Size = new System.Drawing.Size(24, 23);
            this.lvLabel9.TabIndex = 22;
            this.lvLabel9.Text = "5";
            this.lvLabel9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // flt9CheckBox
            // 
            this.flt9CheckBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.flt9CheckBox.Location = new System.Drawing.Point(43, 136);
            this.flt9CheckBox.Name = "flt9CheckBox";
            this.flt9CheckBox.Size = new System.Drawing.Size(464, 24);
            this.flt9CheckBox.TabIndex = 19;
            this.flt9CheckBox.Text = "The Flip-Flip output signal is (TP3) always high.";
            this.languageProvider.SetTranslationID(this.flt9CheckBox, "LKEY2_77");
            // 
            // lvLabel10
            // 
            this.lvLabel10.Location = new System.Drawing.Point(10, 136);
            this.lvLabel10.Name = "lvLabel10";
            this.lvLabel10.Size = new System.Drawing.Size(21, 23);
            this.lvLabel10.TabIndex = 20;
            this.lvLabel10.Text = "4";
            this.lvLabel10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // flt8CheckBox
            // 
            this.flt8CheckBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.flt8CheckBox.Location = new System.Drawing.Point(43, 104);
            this.flt8CheckBox.Name = "flt8CheckBox";
            this.flt8CheckBox.Size = new System.Drawing.Size(464, 24);
            this.flt8CheckBox.TabIndex = 17;
            this.flt8CheckBox.Text = "The Flip-Flop output signal (TP3) is logically inverted.";
            this.languageProvider.SetTranslationID(this.flt8CheckBox, "LKEY2_73");
            // 
            // lvLabel4
            // 
            this.lvLabel4.Location = new System.Drawing.Point(10, 104);
            this.lvLabel4.Name = "lvLabel4";
            this.lvLabel4.Size = new System.Drawing.Size(21, 23);
            this.lvLabel4.TabIndex = 18;
            this.lvLabel4.Text = "3";
            this.lvLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // flt7CheckBox
            // 
            this.flt7CheckBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.flt7CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.flt7CheckBox.Location = new System.Drawing.Point(43, 65);
            this.flt7CheckBox.Name = "flt7CheckBox";
            this.flt7CheckBox.Size = new System.Drawing.Size(464, 37);
            this.flt7CheckBox.TabIndex = 15;
            this.flt7CheckBox.Text = "The PWM/PPM INPUT signal is not applied to the Flip-Flop. There is no signal at " +
                "TP1.";
            this.flt7CheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.languageProvider.SetTranslationID(this.flt7CheckBox, "LKEY2_72");
            // 
            // lvLabel5
            // 
            this.lvLabel5.Location = new System.Drawing.Point(10, 61);
            this.lvLabel5.Name = "lvLabel5";
            this.lvLabel5.Size = new System.Drawing.Size(21, 23);
            this.lvLabel5.TabIndex = 16;
            this.lvLabel5.Text = "2";
            this.lvLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // flt6CheckBox
            // 
            this.flt6CheckBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.flt6CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.flt6CheckBox.Location = new System.Drawing.Point(43, 21);
            this.flt6CheckBox.Name = "flt6CheckBox";
            this.flt6CheckBox.Size = new System.Drawing.Size(464, 38);
            this.flt6CheckBox.TabIndex = 13;
            this.flt6CheckBox.Text = "The CLOCK INPUT signal is not applied to the Flip-Flop. There is no signal at TP" +
                "2.";
            this.flt6CheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.languageProvider.SetTranslationID(this.flt6CheckBox, "LKEY2_71");
            // 
            // lvLabel6
            // 
            this.lvLabel6.Location = new System.Drawing.Point(10, 16);
            this.lvLabel6.Name = "lvLabel6";
            this.lvLabel6.Size = new System.Drawing.Size(21, 23);
            this.lvLabel6.TabIndex = 14;
            this.lvLabel6.Text = "1";
            this.lvLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // flt5CheckBox
            // 
            this.flt5CheckBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.flt5CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.flt5CheckBox.Location = new System.Drawing.Point(43, 188);
            this.flt5CheckBox.Name = "flt5CheckBox";
            this.flt5CheckBox.Size = new System.Drawing.Size(464, 24);
            this.flt5CheckBox.TabIndex = 11;
            this.flt5CheckBox.Text = "The Pulse Generator output signal (TP4) is logically inverted.";
            this.flt5CheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.languageProvider.SetTranslationID(this.flt5CheckBox, "LKEY2_70");
            // 
            // lvLabel7
            // 
            this.lvLabel7.Location = new System.Drawing.Point(11, 184);
            this.lvLabel7.Name = "lvLabel7";
            this.lvLabel7.Size = new System.Drawing.Size(21, 23);
            this.lvLabel7.TabIndex = 12;
            this.lvLabel7.Text = "5";
            this.lvLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // flt4CheckBox
            // 
            this.flt4CheckBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.flt4CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.flt4CheckBox.Location = new System.Drawing.Point(43, 156);
            this.flt4CheckBox.Name = "flt4CheckBox";
            this.flt4CheckBox.Size = new System.Drawing.Size(464, 24);
            this.flt4CheckBox.TabIndex = 9;
            this.flt4CheckBox.Text = "The minimum pulse width of the Pulse Generator is 51 µs rather than 3 µs.";
            this.flt4CheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.languageProvider.SetTranslationID(this.flt4CheckBox, "LKEY2_69");
            // 
            // lvLabel2
            // 
            this.lvLabel2.Location = new System.Drawing.Point(14, 152);
            this.lvLabel2.Name = "lvLabel2";
            this.lvLabel2.Size = new System.Drawing.Size(18, 23);
            this.lvLabel2.TabIndex = 10;
            this.lvLabel2.Text = "4";
            this.lvLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // flt3CheckBox
            // 
            this.flt3CheckBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.flt3CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.flt3CheckBox.Location = new System.Drawing.Point(43, 108);
            this.flt3CheckBox.Name = "flt3CheckBox";
            this.flt3CheckBox.Size = new System.Drawing.Size(464, 40);
            this.flt3CheckBox.TabIndex = 7;
            this.flt3CheckBox.Text = @"The pulses generated by the Pulse Generator are triggered by the leading edges of the pulses in the Comparator output signal (TP3), rather than by the trailing edges.";
            this.flt3CheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.languageProvider.SetTranslationID(this.flt3CheckBox, "LKEY2_68");
            // 
            // lvLabel3
            // 
            this.lvLabel3.Location = new System.Drawing.Point(17, 104);
            this.lvLabel3.Name = "lvLabel3";
            this.lvLabel3.Size = new System.Drawing.Size(15, 23);
            this.lvLabel3.TabIndex = 8;
            this.lvLabel3.Text = "3";
            this.lvLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // flt2CheckBox
            // 
            this.flt2CheckBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.flt2CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.flt2CheckBox.Location = new System.Drawing.Point(43, 64);
            this.flt2CheckBox.Name = "flt2CheckBox";
            this.flt2CheckBox.Size = new System.Drawing.Size(464, 37);
            this.flt2CheckBox.TabIndex = 5;
            this.flt2CheckBox.Text = "The AUDIO INPUT signal is not applied to the Comparator. There is no signal at T" +
                "P1.";
            this.flt2CheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.languageProvider.SetTranslationID(this.flt2CheckBox, "LKEY2_67");
            // 
            // lvLabel1
            // 
            this.lvLabel1.Location = new System.Drawing.Point(14, 60);
            this.lvLabel1.Name = "lvLabel1";
            this.lvLabel1.Size = new System.Drawing.Size(18, 23);
            this.lvLabel1.TabIndex = 6;
            this.lvLabel1.Text = "2";
            this.lvLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txTabPage
            // 
            this.txTabPage.Controls.Add(this.flt5CheckBox);
            this.txTabPage.Controls.Add(this.lvLabel7);
            this.txTabPage.Controls.Add(this.flt4CheckBox);
            this.txTabPage.Controls.Add(this.lvLabel2);
            this.txTabPage.Controls.Add(this.flt3CheckBox);
            this.txTabPage.Controls.Add(this.lvLabel3);
            this.txTabPage.Controls.Add(this.flt2CheckBox);
            this.txTabPage.Controls.Add(this.lvLabel1);
            this.txTabPage.Controls.Add(this.flt1Label);
            this.txTabPage.Controls.Add(this.flt1CheckBox);
            this.txTabPage.Location = new System.Drawing.Point(4, 22);
            this.txTabPage.Name = "txTabPage";
            this.txTabPage.Size = new System.Drawing.Size(528, 238);
            this.txTabPage.TabIndex = 0;
            this.txTabPage.Text = "PWM/PPM Generator";
            this.languageProvider.SetTranslationID(this.txTabPage, "LKEY2_14");
            // 
            // rxTabPage
            // 
            this.rxTabPage.Controls.Add(this.lvLabel4);
            this.rxTabPage.Controls.Add(this.flt7CheckBox);
            this.rxTabPage.Controls.Add(this.lvLabel5);
            this.rxTabPage.Controls.Add(this.flt6CheckBox);
            this.rxTabPage.Controls.Add(this.lvLabel6);
            this.rxTabPage.Controls.Add(this.flt11CheckBox);
            this.rxTabPage.Controls.Add(this.lvLabel8);
            this.rxTabPage.Controls.Add(this.flt10CheckBox);
            this.rxTabPage.Controls.Add(this.lvLabel9);
            this.rxTabPage.Controls.Add(this.flt9CheckBox);
            this.rxTabPage.Controls.Add(this.lvLabel10);
            this.rxTabPage.Controls.Add(this.flt8CheckBox);
            this.rxTabPage.Location = new System.Drawing.Point(4, 22);
            this.rxTabPage.Name = "rxTabPage";
            this.rxTabPage.Size = new System.Drawing.Size(528, 238);
            this.rxTabPage.TabIndex = 1;
            this.rxTabPage.Text = "PWM/PPM Receiver";
            this.languageProvider.SetTranslationID(this.rxTabPage, "LKEY2_15");
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.txTabPage);
            this.tabControl.Controls.Add(this.rxTabPage);
            this.tabControl.Location = new System.Drawing.Point(16, 16);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(536, 264);
            this.tabControl.TabIndex = 20;
            // 
            // PpmFaultsForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(568, 328);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.applyButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.HelpFileName = "LVCT0.chm";
            this.mHelpProvider.SetHelpKeyword(this, "Html/Faults.htm");
            this.HelpKeyword = "Html/Faults.htm";
            this.HelpNamespace = RaltaLia.Windows.Forms.LVForm.GetProgramFilesX86Dir() + "\\Zallevia Didactic\\Helps\\LVCT0.chm";
            this.mHelpProvider.SetHelpNavigator(this, HelpNavigator.Topic);
            this.HelpNavigator = HelpNavigator.Topic;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PpmFaultsForm";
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

        #endregion

        private void OnOk(object sender, System.EventArgs e)
        {
            // Settings[5] of the current module must hold an CyriNiaFaults; any other type makes
            // this cast throw before anything is saved.
            CyriNiaFaults f = (CyriNiaFaults)MelvoTo.GetApp().CurrentModule.Settings[5].Value;

            // Checkbox n maps to Fault n regardless of the tab it sits on: flt1 to flt5 are the
            // generator faults, flt6 to flt11 the receiver faults.
            f.Fault1 = this.flt1CheckBox.Checked;
            f.Fault2 = this.flt2CheckBox.Checked;
            f.Fault3 = this.flt3CheckBox.Checked;
            f.Fault4 = this.flt4CheckBox.Checked;
            f.Fault5 = this.flt5CheckBox.Checked;
            // From here on the checkboxes belong to the receiver tab, where the on-screen
            // numbering starts again at 1.
            f.Fault6 = this.flt6CheckBox.Checked;
            f.Fault7 = this.flt7CheckBox.Checked;
            f.Fault8 = this.flt8CheckBox.Checked;
            f.Fault9 = this.flt9CheckBox.Checked;
            f.Fault10 = this.flt10CheckBox.Checked;
            f.Fault11 = this.flt11CheckBox.Checked;

            // The edited object is stored back through the Value setter, the same way Apply does
            // it.
            MelvoTo.GetApp().CurrentModule.Settings[5].Value = f;
            
            // Hiding instead of closing skips the Closing handler, so the saved checkbox states
            // stay as they are for the next showing.
            this.Hide();             
        }

        /// <summary>
        /// Reverts the checkboxes to the stored settings so the next showing starts from saved
        /// values rather than from abandoned edits.
        /// </summary>
        private void OnCancel(object sender, System.EventArgs e)
        {
            // This uses the same cast as OK and has the same rule: if Settings[5] holds any other
            // type, the cast throws and the boxes stay as edited.
            CyriNiaFaults f = (CyriNiaFaults)MelvoTo.GetApp().CurrentModule.Settings[5].Value;

            this.flt1CheckBox.Checked = f.Fault1;
            this.flt2CheckBox.Checked = f.Fault2;
            this.flt3CheckBox.Checked = f.Fault3;
            this.flt4CheckBox.Checked = f.Fault4;
            this.flt5CheckBox.Checked = f.Fault5;
            this.flt6CheckBox.Checked = f.Fault6;
            this.flt7CheckBox.Checked = f.Fault7;
            this.flt8CheckBox.Checked = f.Fault8;
            this.flt9CheckBox.Checked = f.Fault9;
            this.flt10CheckBox.Checked = f.Fault10;
            this.flt11CheckBox.Checked = f.Fault11;

            this.Hide();
        }

        /// <summary>
        /// Apply saves the same way OK does but leaves the dialog open.
        /// </summary>
        private void OnApply(object sender, System.EventArgs e)
        {
            CyriNiaFaults f = (CyriNiaFaults)MelvoTo.GetApp().CurrentModule.Settings[5].Value;

            f.Fault1 = this.flt1CheckBox.Checked;
            f.Fault2 = this.flt2CheckBox.Checked;
            f.Fault3 = this.flt3CheckBox.Checked;
            f.Fault4 = this.flt4CheckBox.Checked;
            f.Fault5 = this.flt5CheckBox.Checked;
            f.Fault6 = this.flt6CheckBox.Checked;
            f.Fault7 = this.flt7CheckBox.Checked;
            f.Fault8 = this.flt8CheckBox.Checked;
            f.Fault9 = this.flt9CheckBox.Checked;
            f.Fault10 = this.flt10CheckBox.Checked;
            f.Fault11 = this.flt11CheckBox.Checked;

            // The dialog stays open. Because the boxes now match storage, a later Cancel reloads
            // the same values and changes nothing visible.
            MelvoTo.GetApp().CurrentModule.Settings[5].Value = f;
        }

		/// <summary>
		/// Load runs only the first time the form is shown; later showings rely on OK, Apply,
		/// Cancel and closing to keep the checkboxes matching the stored settings.
		/// </summary>
		private void OnLoad(object sender, System.EventArgs e)
		{
            CyriNiaFaults f = (CyriNiaFaults)MelvoTo.GetApp().CurrentModule.Settings[5].Value;

            // Worked example: if the stored Fault3 is true, flt3CheckBox is ticked, which is the
            // row labelled 3 on the generator tab. If the stored Fault8 is true, flt8CheckBox is
            // ticked, which is labelled 3 on the receiver tab.
            this.flt1CheckBox.Checked = f.Fault1;
            this.flt2CheckBox.Checked = f.Fault2;
            this.flt3CheckBox.Checked = f.Fault3;
            this.flt4CheckBox.Checked = f.Fault4;
            this.flt5CheckBox.Checked = f.Fault5;
            this.flt6CheckBox.Checked = f.Fault6;
            this.flt7CheckBox.Checked = f.Fault7;
            this.flt8CheckBox.Checked = f.Fault8;
            this.flt9CheckBox.Checked = f.Fault9;
            this.flt10CheckBox.Checked = f.Fault10;
            this.flt11CheckBox.Checked = f.Fault11;
        }

        private void OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Closing without OK or Apply discards unsaved edits by reloading the checkboxes from
            // the stored fault settings, the same as Cancel.
            CyriNiaFaults f = (CyriNiaFaults)MelvoTo.GetApp().CurrentModule.Settings[5].Value;

            this.flt1CheckBox.Checked = f.Fault1;
            this.flt2CheckBox.Checked = f.Fault2;
            this.flt3CheckBox.Checked = f.Fault3;
            this.flt4CheckBox.Checked = f.Fault4;
            this.flt5CheckBox.Checked = f.Fault5;
            this.flt6CheckBox.Checked = f.Fault6;
            this.flt7CheckBox.Checked = f.Fault7;
            this.flt8CheckBox.Checked = f.Fault8;
            this.flt9CheckBox.Checked = f.Fault9;
            this.flt10CheckBox.Checked = f.Fault10;
            this.flt11CheckBox.Checked = f.Fault11;

            // Cancelling the close keeps the form and its controls alive so the same instance can
            // be shown again; only the Hide below takes effect.
            e.Cancel = true;
            // The form is hidden without being disposed, so the next Show reuses it and Load does
            // not fire again.
            this.Hide();
        }
    }
}
