/*
 * Shows fifteen fault checkboxes on two tabs, seven under the modulator tab and eight under the
 * demodulator tab, and keeps them in step with the CyriNiaFaults object stored in Settings[7] of
 * the current application module. Load, Cancel and window closing copy the stored flags into the
 * checkboxes. OK and Apply copy the checkboxes back into the object and store it again. All five
 * handlers use one fixed checkbox-to-property mapping. The handlers hide the form instead of
 * closing it, so one instance keeps its state between showings.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Reflection;
using System.Windows.Forms;
using RaltaLia.Localization;
using RaltaLia.Windows.Forms;
using RaltaLia.CyriNia;

namespace RaltaLia.CyriNia.TelreRa
{
	/// <summary>
	/// Dialog used to enable or disable the BPSK faults.
	/// </summary>
	public class BpskFaultsForm : LVForm, ITranslatableContainer
	{
		/// <summary>
		/// Standard constructor for the window.
		/// </summary>
		public BpskFaultsForm()
		{
			// This call must come first because it creates languageProvider. Registering before it
			// would add a null provider to LVLanguage's table.
			InitializeComponent();

            //Set language
            LVLanguage.LanguagePropertyProviderHashtable.Add(this, languageProvider);
            // The form is registered with LVLanguage before the current UI culture is applied.
            // SetLanguage then translates the controls through languageProvider's translation IDs.
            SetLanguage(System.Threading.Thread.CurrentThread.CurrentUICulture.Name);		
		}

		/// <summary>
		/// Each call asks LVLanguage for the manager again. The form keeps no cached copy.
		/// </summary>
		public System.Resources.ResourceManager GetRessMgr()
		{
			// Translations are looked up in the resources of the assembly that contains this form.
			return LVLanguage.GetTranslateResManager(Assembly.GetExecutingAssembly());
		}

		// -------------------------------------------------------------------------
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Managed members are released only on the explicit Dispose path. During finalization
			// they may already have been collected.
			if (disposing)
			{
                // The components container may be null, so it is checked before disposal.
                if (components != null)
                {
				    // This is the container that InitializeComponent passes to the
				    // languageProvider constructor, along with the form's other components.
				    components.Dispose();
                }
			}
			// The base class is called for both the disposing and the finalizing path.
			base.Dispose (disposing);
		}
		
		// -------------------------------------------------------------------------
		// Component methods and variables
		// -------------------------------------------------------------------------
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
            this.flt1CheckBox = new RaltaLia.Windows.Forms.LVCheckBox();
            this.flt1Label = new RaltaLia.Windows.Forms.LVLabel();
            this.languageProvider = new RaltaLia.Windows.Forms.LVLanguagePropertyProvider(this.components);
            this.flt2CheckBox = new RaltaLia.Windows.Forms.LVCheckBox();
            this.flt4CheckBox = new RaltaLia.Windows.Forms.LVCheckBox();
            this.flt3CheckBox = new RaltaLia.Windows.Forms.LVCheckBox();
            this.flt7CheckBox = new RaltaLia.Windows.Forms.LVCheckBox();
            this.flt6CheckBox = new RaltaLia.Windows.Forms.LVCheckBox();
            this.flt5CheckBox = new RaltaLia.Windows.Forms.LVCheckBox();
            this.txTabPage = new RaltaLia.Windows.Forms.LVTabPage();
            this.flt7Label = new RaltaLia.Windows.Forms.LVLabel();
            this.flt6Label = new RaltaLia.Windows.Forms.LVLabel();
            this.flt5Label = new RaltaLia.Windows.Forms.LVLabel();
            this.flt4Label = new RaltaLia.Windows.Forms.LVLabel();
            this.flt3Label = new RaltaLia.Windows.Forms.LVLabel();
            this.flt2Label = new RaltaLia.Windows.Forms.LVLabel();
            this.rxTabPage = new RaltaLia.Windows.Forms.LVTabPage();
            this.flt15Label = new RaltaLia.Windows.Forms.LVLabel();
            this.flt15CheckBox = new RaltaLia.Windows.Forms.LVCheckBox();
            this.flt14Label = new RaltaLia.Windows.Forms.LVLabel();
            this.flt14CheckBox = new RaltaLia.Windows.Forms.LVCheckBox();
            this.flt13Label = new RaltaLia.Windows.Forms.LVLabel();
            this.flt13CheckBox = new RaltaLia.Windows.Forms.LVCheckBox();
            this.flt12Label = new RaltaLia.Windows.Forms.LVLabel();
            this.flt12CheckBox = new RaltaLia.Windows.Forms.LVCheckBox();
            this.flt11Label = new RaltaLia.Windows.Forms.LVLabel();
            this.flt11CheckBox = new RaltaLia.Windows.Forms.LVCheckBox();
            this.flt10Label = new RaltaLia.Windows.Forms.LVLabel();
            this.flt10CheckBox = new RaltaLia.Windows.Forms.LVCheckBox();
            this.flt9Label = new RaltaLia.Windows.Forms.LVLabel();
            this.flt9CheckBox = new RaltaLia.Windows.Forms.LVCheckBox();
            this.flt8Label = new RaltaLia.Windows.Forms.LVLabel();
            this.flt8CheckBox = new RaltaLia.Windows.Forms.LVCheckBox();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.txTabPage.SuspendLayout();
            this.rxTabPage.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // mHelpProvider
            // 
            this.mHelpProvider.HelpNamespace = RaltaLia.Windows.Forms.LVForm.GetProgramFilesX86Dir()+"\\Example Training\\Helps\\LVCT0.chm";
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.Location = new System.Drawing.Point(320, 353);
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
            this.cancelButton.Location = new System.Drawing.Point(400, 353);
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
            this.applyButton.Location = new System.Drawing.Point(480, 353);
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
            this.flt1CheckBox.Location = new System.Drawing.Point(44, 24);
            this.flt1CheckBox.Name = "flt1CheckBox";
            this.flt1CheckBox.Size = new System.Drawing.Size(464, 32);
            this.flt1CheckBox.TabIndex = 3;
            this.flt1CheckBox.Text = "Fault 1";
            this.flt1CheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.languageProvider.SetTranslationID(this.flt1CheckBox, "LKEY2_72");
            // 
            // flt1Label
            // 
            this.flt1Label.Location = new System.Drawing.Point(20, 20);
            this.flt1Label.Name = "flt1Label";
            this.flt1Label.Size = new System.Drawing.Size(18, 23);
            this.flt1Label.TabIndex = 4;
            this.flt1Label.Text = "1";
            this.flt1Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // flt2CheckBox
            // 
            this.flt2CheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flt2CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.flt2CheckBox.Location = new System.Drawing.Point(44, 56);
            this.flt2CheckBox.Name = "flt2CheckBox";
            this.flt2CheckBox.Size = new System.Drawing.Size(464, 32);
            this.flt2CheckBox.TabIndex = 5;
            this.flt2CheckBox.Text = "Fault 2";
            this.flt2CheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.languageProvider.SetTranslationID(this.flt2CheckBox, "LKEY2_73");
            // 
            // flt4CheckBox
            // 
            this.flt4CheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flt4CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.flt4CheckBox.Location = new System.Drawing.Point(44, 120);
            this.flt4CheckBox.Name = "flt4CheckBox";
            this.flt4CheckBox.Size = new System.Drawing.Size(464, 32);
            this.flt4CheckBox.TabIndex = 9;
            this.flt4CheckBox.Text = "Fault 4";
            this.flt4CheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.languageProvider.SetTranslationID(this.flt4CheckBox, "LKEY2_75");
            // 
            // flt3CheckBox
            // 
            this.flt3CheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flt3CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.flt3CheckBox.Location = new System.Drawing.Point(44, 88);
            this.flt3CheckBox.Name = "flt3CheckBox";
            this.flt3CheckBox.Size = new System.Drawing.Size(464, 32);
            this.flt3CheckBox.TabIndex = 7;
            this.flt3CheckBox.Text = "Fault 3";
            this.flt3CheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.languageProvider.SetTranslationID(this.flt3CheckBox, "LKEY2_74");
            // 
            // flt7CheckBox
            // 
            this.flt7CheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flt7CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.flt7CheckBox.Location = new System.Drawing.Point(44, 216);
            this.flt7CheckBox.Name = "flt7CheckBox";
            this.flt7CheckBox.Size = new System.Drawing.Size(464, 32);
            this.flt7CheckBox.TabIndex = 15;
            this.flt7CheckBox.Text = "Fault 7";
            this.flt7CheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.languageProvider.SetTranslationID(this.flt7CheckBox, "LKEY2_78");
            // 
            // flt6CheckBox
            // 
            this.flt6CheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flt6CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.flt6CheckBox.Location = new System.Drawing.Point(44, 184);
            this.flt6CheckBox.Name = "flt6CheckBox";
            this.flt6CheckBox.Size = new System.Drawing.Size(464, 32);
            this.flt6CheckBox.TabIndex = 13;
            this.flt6CheckBox.Text = "Fault 6";
            this.flt6CheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.languageProvider.SetTranslationID(this.flt6CheckBox, "LKEY2_77");
            // 
            // flt5CheckBox
            // 
            this.flt5CheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flt5CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.flt5CheckBox.Location = new System.Drawing.Point(44, 152);
            this.flt5CheckBox.Name = "flt5CheckBox";
            this.flt5CheckBox.Size = new System.Drawing.Size(464, 32);
            this.flt5CheckBox.TabIndex = 11;
            this.flt5CheckBox.Text = "Fault 5";
            this.flt5CheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.languageProvider.SetTranslationID(this.flt5CheckBox, "LKEY2_76");
            // 
            // txTabPage
            // 
            this.txTabPage.Controls.Add(this.flt7CheckBox);
            this.txTabPage.Controls.Add(this.flt7Label);
            this.txTabPage.Controls.Add(this.flt6CheckBox);
            this.txTabPage.Controls.Add(this.flt6Label);
            this.txTabPage.Controls.Add(this.flt5CheckBox);
            this.txTabPage.Controls.Add(this.flt5Label);
            this.txTabPage.Controls.Add(this.flt4CheckBox);
            this.txTabPage.Controls.Add(this.flt4Label);
            this.txTabPage.Controls.Add(this.flt3CheckBox);
            this.txTabPage.Controls.Add(this.flt3Label);
            this.txTabPage.Controls.Add(this.flt2CheckBox);
            this.txTabPage.Controls.Add(this.flt2Label);
            this.txTabPage.Controls.Add(this.flt1CheckBox);
            this.txTabPage.Controls.Add(this.flt1Label);
            this.txTabPage.Location = new System.Drawing.Point(4, 22);
            this.txTabPage.Name = "txTabPage";
            this.txTabPage.Size = new System.Drawing.Size(528, 294);
            this.txTabPage.TabIndex = 0;
            this.txTabPage.Text = "BPSK Modulator";
            this.languageProvider.SetTranslationID(this.txTabPage, "LKEY2_70");
            // 
            // flt7Label
            // 
            this.flt7Label.Location = new System.Drawing.Point(20, 212);
            this.flt7Label.Name = "flt7Label";
            this.flt7Label.Size = new System.Drawing.Size(18, 23);
            this.flt7Label.TabIndex = 16;
            this.flt7Label.Text = "7";
            this.flt7Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // flt6Label
            // 
            this.flt6Label.Location = new System.Drawing.Point(20, 180);
            this.flt6Label.Name = "flt6Label";
            this.flt6Label.Size = new System.Drawing.Size(18, 23);
            this.flt6Label.TabIndex = 14;
            this.flt6Label.Text = "6";
            this.flt6Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // flt5Label
            // 
            this.flt5Label.Location = new System.Drawing.Point(20, 148);
            this.flt5Label.Name = "flt5Label";
            this.flt5Label.Size = new System.Drawing.Size(18, 23);
            this.flt5Label.TabIndex = 12;
            this.flt5Label.Text = "5";
            this.flt5Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // flt4Label
            // 
            this.flt4Label.Location = new System.Drawing.Point(20, 116);
            this.flt4Label.Name = "flt4Label";
            this.flt4Label.Size = new System.Drawing.Size(18, 23);
            this.flt4Label.TabIndex = 10;
            this.flt4Label.Text = "4";
            this.flt4Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // flt3Label
            // 
            this.flt3Label.Location = new System.Drawing.Point(20, 84);
            this.flt3Label.Name = "flt3Label";
            this.flt3Label.Size = new System.Drawing.Size(18, 23);
            this.flt3Label.TabIndex = 8;
            this.flt3Label.Text = "3";
            this.flt3Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // flt2Label
            // 
            this.flt2Label.Location = new System.Drawing.Point(20, 52);
            this.flt2Label.Name = "flt2Label";
            this.flt2Label.Size = new System.Drawing.Size(18, 23);
            this.flt2Label.TabIndex = 6;
            this.flt2Label.Text = "2";
            this.flt2Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rxTabPage
            // 
            this.rxTabPage.Controls.Add(this.flt15Label);
            this.rxTabPage.Controls.Add(this.flt15CheckBox);
            this.rxTabPage.Controls.Add(this.flt14Label);
            this.rxTabPage.Controls.Add(this.flt14CheckBox);
            this.rxTabPage.Controls.Add(this.flt13Label);
            this.rxTabPage.Controls.Add(this.flt13CheckBox);
            this.rxTabPage.Controls.Add(this.flt12Label);
            this.rxTabPage.Controls.Add(this.flt12CheckBox);
            this.rxTabPage.Controls.Add(this.flt11Label);
            this.rxTabPage.Controls.Add(this.flt11CheckBox);
            this.rxTabPage.Controls.Add(this.flt10Label);
            this.rxTabPage.Controls.Add(this.flt10CheckBox);
            this.rxTabPage.Controls.Add(this.flt9Label);
            this.rxTabPage.Controls.Add(this.flt9CheckBox);
            this.rxTabPage.Controls.Add(this.flt8Label);
            this.rxTabPage.Controls.Add(this.flt8CheckBox);
            this.rxTabPage.Location = new System.Drawing.Point(4, 22);
            this.rxTabPage.Name = "rxTabPage";
            this.rxTabPage.Size = new System.Drawing.Size(528, 294);
            this.rxTabPage.TabIndex = 1;
            this.rxTabPage.Text = "BPSK Demodulator";
            this.languageProvider.SetTranslationID(this.rxTabPage, "LKEY2_71");
            // 
            // flt15Label
            // 
            this.flt15Label.Location = new System.Drawing.Point(20, 244);
            this.flt15Label.Name = "flt15Label";
            this.flt15Label.Size = new System.Drawing.Size(18, 23);
            this.flt15Label.TabIndex = 19;
            this.flt15Label.Text = "8";
            this.flt15Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // flt15CheckBox
            // 
            this.flt15CheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flt15CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.flt15CheckBox.Location = new System.Drawing.Point(44, 248);
            this.flt15CheckBox.Name = "flt15CheckBox";
            this.flt15CheckBox.Size = new System.Drawing.Size(464, 32);
            this.flt15CheckBox.TabIndex = 18;
            this.flt15CheckBox.Text = "Fault 15";
            this.flt15CheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.languageProvider.SetTranslationID(this.flt15CheckBox, "LKEY2_86");
            // 
            // flt14Label
            // 
            this.flt14Label.Location = new System.Drawing.Point(20, 212);
            this.flt14Label.Name = "flt14Label";
            this.flt14Label.Size = new System.Drawing.Size(18, 23);
            this.flt14Label.TabIndex = 17;
            this.flt14Label.Text = "7";
            this.flt14Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // flt14CheckBox
            // 
            this.flt14CheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flt14CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.flt14CheckBox.Location = new System.Drawing.Point(44, 216);
            this.flt14CheckBox.Name = "flt14CheckBox";
            this.flt14CheckBox.Size = new System.Drawing.Size(464, 32);
            this.flt14CheckBox.TabIndex = 16;
            this.flt14CheckBox.Text = "Fault 14";
            this.flt14CheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.languageProvider.SetTranslationID(this.flt14CheckBox, "LKEY2_85");
            // 
            // flt13Label
            // 
            this.flt13Label.Location = new System.Drawing.Point(20, 180);
            this.flt13Label.Name = "flt13Label";
            this.flt13Label.Size = new System.Drawing.Size(18, 23);
            this.flt13Label.TabIndex = 15;
            this.flt13Label.Text = "6";
            this.flt13Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // flt13CheckBox
            // 
            this.flt13CheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flt13CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.flt13CheckBox.Location = new System.Drawing.Point(44, 184);
            this.flt13CheckBox.Name = "flt13CheckBox";
            this.flt13CheckBox.Size = new System.Drawing.Size(464, 32);
            this.flt13CheckBox.TabIndex = 14;
            this.flt13CheckBox.Text = "Fault 13";
            this.flt13CheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.languageProvider.SetTranslationID(this.flt13CheckBox, "LKEY2_84");
            // 
            // flt12Label
            // 
            this.flt12Label.Location = new System.Drawing.Point(20, 148);
            this.flt12Label.Name = "flt12Label";
            this.flt12Label.Size = new System.Drawing.Size(18, 23);
            this.flt12Label.TabIndex = 13;
            this.flt12Label.Text = "5";
            this.flt12Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // flt12CheckBox
            // 
            this.flt12CheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flt12CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.flt12CheckBox.Location = new System.Drawing.Point(44, 152);
            this.flt12CheckBox.Name = "flt12CheckBox";
            this.flt12CheckBox.Size = new System.Drawing.Size(464, 32);
            this.flt12CheckBox.TabIndex = 12;
            this.flt12CheckBox.Text = "Fault 12";
            this.flt12CheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.languageProvider.SetTranslationID(this.flt12CheckBox, "LKEY2_83");
            // 
            // flt11Label
            // 
            this.flt11Label.Location = new System.Drawing.Point(20, 116);
            this.flt11Label.Name = "flt11Label";
            this.flt11Label.Size = new System.Drawing.Size(18, 23);
            this.flt11Label.TabIndex = 11;
            this.flt11Label.Text = "4";
            this.flt11Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // flt11CheckBox
            // 
            this.flt11CheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flt11CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.flt11CheckBox.Location = new System.Drawing.Point(44, 120);
            this.flt11CheckBox.Name = "flt11CheckBox";
            this.flt11CheckBox.Size = new System.Drawing.Size(464, 32);
            this.flt11CheckBox.TabIndex = 10;
            this.flt11CheckBox.Text = "Fault 11";
            this.flt11CheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.languageProvider.SetTranslationID(this.flt11CheckBox, "LKEY2_82");
            // 
            // flt10Label
            // 
            this.flt10Label.Location = new System.Drawing.Point(20, 84);
            this.flt10Label.Name = "flt10Label";
            this.flt10Label.Size = new System.Drawing.Size(18, 23);
            this.flt10Label.TabIndex = 9;
            this.flt10Label.Text = "3";
            this.flt10Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // flt10CheckBox
            // 
            this.flt10CheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flt10CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.flt10CheckBox.Location = new System.Drawing.Point(44, 88);
            this.flt10CheckBox.Name = "flt10CheckBox";
            this.flt10CheckBox.Size = new System.Drawing.Size(464, 32);
            this.flt10CheckBox.TabIndex = 8;
            this.flt10CheckBox.Text = "Fault 10";
            this.flt10CheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.languageProvider.SetTranslationID(this.flt10CheckBox, "LKEY2_81");
            // 
            // flt9Label
            // 
            this.flt9Label.Location = new System.Drawing.Point(20, 52);
            this.flt9Label.Name = "flt9Label";
            this.flt9Label.Size = new System.Drawing.Size(18, 23);
            this.flt9Label.TabIndex = 7;
            this.flt9Label.Text = "2";
            this.flt9Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // flt9CheckBox
            // 
            this.flt9CheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flt9CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.flt9CheckBox.Location = new System.Drawing.Point(44, 56);
            this.flt9CheckBox.Name = "flt9CheckBox";
            this.flt9CheckBox.Size = new System.Drawing.Size(464, 32);
            this.flt9CheckBox.TabIndex = 6;
            this.flt9CheckBox.Text = "Fault 9";
            this.flt9CheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.languageProvider.SetTranslationID(this.flt9CheckBox, "LKEY2_80");
            // 
            // flt8Label
            // 
            this.flt8Label.Location = new System.Drawing.Point(20, 20);
            this.flt8Label.Name = "flt8Label";
            this.flt8Label.Size = new System.Drawing.Size(18, 23);
            this.flt8Label.TabIndex = 5;
            this.flt8Label.Text = "1";
            this.flt8Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // flt8CheckBox
            // 
            this.flt8CheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flt8CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.flt8CheckBox.Location = new System.Drawing.Point(44, 24);
            this.flt8CheckBox.Name = "flt8CheckBox";
            this.flt8CheckBox.Size = new System.Drawing.Size(464, 32);
            this.flt8CheckBox.TabIndex = 4;
            this.flt8CheckBox.Text = "Fault 8";
            this.flt8CheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.languageProvider.SetTranslationID(this.flt8CheckBox, "LKEY2_79");
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.txTabPage);
            this.tabControl.Controls.Add(this.rxTabPage);
            this.tabControl.Location = new System.Drawing.Point(16, 16);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(536, 320);
            this.tabControl.TabIndex = 5;
            // 
            // BpskFaultsForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(568, 384);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.applyButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpFileName = "LVCT0.chm";
            this.HelpKeyword = "Html/Faults.htm";
            this.mHelpProvider.SetHelpKeyword(this, "Html/Faults.htm");
            this.HelpNamespace = RaltaLia.Windows.Forms.LVForm.GetProgramFilesX86Dir()+"\\Example Training\\Helps\\LVCT0.chm";
            this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.HelpNavigator = System.Windows.Forms.HelpNavigator.Topic;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BpskFaultsForm";
            this.mHelpProvider.SetShowHelp(this, true);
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

        #region Private Variables

        private RaltaLia.Windows.Forms.LVButton okButton;
        private RaltaLia.Windows.Forms.LVButton cancelButton;
        private RaltaLia.Windows.Forms.LVButton applyButton;
        private RaltaLia.Windows.Forms.LVCheckBox flt1CheckBox;
        private RaltaLia.Windows.Forms.LVLabel flt1Label;
        /// <summary>
        /// Holds the translation ID given to each button, checkbox, tab page and the form itself.
        /// SetLanguage in the constructor uses these IDs to replace the English design-time texts.
        /// </summary>
        private RaltaLia.Windows.Forms.LVLanguagePropertyProvider languageProvider;
        private System.Windows.Forms.TabControl tabControl;
        /// <summary>
        /// Holds the flt1 to flt7 checkboxes and their number labels, laid out 32 pixels apart
        /// starting at y 24.
        /// </summary>
        private RaltaLia.Windows.Forms.LVTabPage txTabPage;
        /// <summary>
        /// Holds the flt8 to flt15 checkboxes and their labels, using the same 32-pixel rows as the
        /// modulator tab.
        /// </summary>
        private RaltaLia.Windows.Forms.LVTabPage rxTabPage;
        private RaltaLia.Windows.Forms.LVCheckBox flt2CheckBox;
        private RaltaLia.Windows.Forms.LVLabel flt2Label;
        private RaltaLia.Windows.Forms.LVCheckBox flt4CheckBox;
        private RaltaLia.Windows.Forms.LVLabel flt4Label;
        private RaltaLia.Windows.Forms.LVCheckBox flt3CheckBox;
        private RaltaLia.Windows.Forms.LVLabel flt3Label;
        private RaltaLia.Windows.Forms.LVCheckBox flt7CheckBox;
        private RaltaLia.Windows.Forms.LVLabel flt7Label;
        private RaltaLia.Windows.Forms.LVCheckBox flt6CheckBox;
        private RaltaLia.Windows.Forms.LVLabel flt6Label;
        private RaltaLia.Windows.Forms.LVCheckBox flt5CheckBox;
        private RaltaLia.Windows.Forms.LVLabel flt5Label;
        /// <summary>
        /// The demodulator tab labels restart at 1. flt8Label shows "1" and flt15Label shows "8",
        /// so the visible row number differs from the field number.
        /// </summary>
        private RaltaLia.Windows.Forms.LVLabel flt15Label;
        private RaltaLia.Windows.Forms.LVCheckBox flt15CheckBox;
        private RaltaLia.Windows.Forms.LVLabel flt14Label;
        private RaltaLia.Windows.Forms.LVCheckBox flt14CheckBox;
        private RaltaLia.Windows.Forms.LVLabel flt13Label;
        private RaltaLia.Windows.Forms.LVCheckBox flt13CheckBox;
        private RaltaLia.Windows.Forms.LVLabel flt12Label;
        private RaltaLia.Windows.Forms.LVCheckBox flt12CheckBox;
        private RaltaLia.Windows.Forms.LVLabel flt11Label;
        private RaltaLia.Windows.Forms.LVCheckBox flt11CheckBox;
        private RaltaLia.Windows.Forms.LVLabel flt10Label;
        private RaltaLia.Windows.Forms.LVCheckBox flt10CheckBox;
        private RaltaLia.Windows.Forms.LVLabel flt9Label;
        private RaltaLia.Windows.Forms.LVCheckBox flt9CheckBox;
        private RaltaLia.Windows.Forms.LVLabel flt8Label;
        private RaltaLia.Windows.Forms.LVCheckBox flt8CheckBox;
        /// <summary>
        /// Created first in InitializeComponent and released in Dispose. It is also the container
        /// passed to languageProvider.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #endregion

        #region Events

        /// <summary>
        /// When the Ok button is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnOk(object sender, System.EventArgs e)
        {
            // Settings[7] of the current module must hold an CyriNiaFaults, or the cast throws. All
            // four handlers use the same index, so moving the faults entry means changing every
            // one of them.
            CyriNiaFaults bpskfaults = (CyriNiaFaults)MelvoTo.GetApp().CurrentModule.Settings[7].Value;

            // Each line copies one checkbox state into its own property. The order of the lines
            // does not matter, because no assignment reads another.
            bpskfaults.Fault1 = flt1CheckBox.Checked;
            bpskfaults.Fault2 = flt2CheckBox.Checked;
            bpskfaults.Fault3 = flt3CheckBox.Checked;
            bpskfaults.Fault4 = flt4CheckBox.Checked;
            bpskfaults.Fault5 = flt5CheckBox.Checked;
            bpskfaults.Fault6 = flt6CheckBox.Checked;
            // Checkbox numbers do not match property numbers from here on. flt7 maps to Fault8,
            // flt11 to Fault14, flt12 to Fault16, flt13 to Fault12, flt14 to Fault15 and flt15 to
            // Fault13. Fault7 is never read or written by this dialog. OnLoad, OnCancel, OnApply
            // and OnClosing must keep this exact mapping, or a fault shown on screen will differ
            // from the one stored.
            bpskfaults.Fault8 = flt7CheckBox.Checked;
            // flt8 is the first row of the demodulator tab. From here on each checkbox stores into
            // a property one number higher than its own.
            bpskfaults.Fault9 = flt8CheckBox.Checked;
            bpskfaults.Fault10 = flt9CheckBox.Checked;
            bpskfaults.Fault11 = flt10CheckBox.Checked;
            bpskfaults.Fault14 = flt11CheckBox.Checked;
            // For example, the checkbox labelled "5" on the demodulator tab is flt12, whose text
            // is "Fault 12", yet its state is stored in Fault16.
            bpskfaults.Fault16 = flt12CheckBox.Checked;
            bpskfaults.Fault12 = flt13CheckBox.Checked;
            bpskfaults.Fault15 = flt14CheckBox.Checked;
            bpskfaults.Fault13 = flt15CheckBox.Checked;

            // The edited object is assigned back to the same settings slot, so the stored setting
            // now holds the states just read from the checkboxes.
            MelvoTo.GetApp().CurrentModule.Settings[7].Value = bpskfaults;

            // The form is hidden rather than closed, so the instance and its handlers are reused
            // the next time the dialog is opened.
            this.Hide();
        }
        /// <summary>
        /// When the Cancel button is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnCancel(object sender, System.EventArgs e)
        {
            // The checkboxes are restored from the stored settings, so edits made since the last
            // OK or Apply are discarded before the dialog is hidden.
            CyriNiaFaults bpskfaults = (CyriNiaFaults)MelvoTo.GetApp().CurrentModule.Settings[7].Value;

            // These reads are the exact reverse of the writes in OnOk and OnApply, using the same
            // fifteen property pairs.
            flt1CheckBox.Checked = bpskfaults.Fault1;
            flt2CheckBox.Checked = bpskfaults.Fault2;
            flt3CheckBox.Checked = bpskfaults.Fault3;
            flt4CheckBox.Checked = bpskfaults.Fault4;
            flt5CheckBox.Checked = bpskfaults.Fault5;
            flt6CheckBox.Checked = bpskfaults.Fault6;
            flt7CheckBox.Checked = bpskfaults.Fault8;
            flt8CheckBox.Checked = bpskfaults.Fault9;
            flt9CheckBox.Checked = bpskfaults.Fault10;
            flt10CheckBox.Checked = bpskfaults.Fault11;
            flt11CheckBox.Checked = bpskfaults.Fault14;
            // flt12 reads Fault16 and flt13 reads Fault12. These are the same crossed pairs that
            // OnOk writes, so a checkbox round-trips to itself.
            flt12CheckBox.Checked = bpskfaults.Fault16;
            flt13CheckBox.Checked = bpskfaults.Fault12;
            flt14CheckBox.Checked = bpskfaults.Fault15;
            flt15CheckBox.Checked = bpskfaults.Fault13;

            // Hiding without closing keeps the Closing handler from running on Cancel.
            this.Hide();
        }

        /// <summary>
        /// When the Apply button is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnApply(object sender, System.EventArgs e)
        {
            // This handler does the same as OnOk but leaves the dialog open. Any change to the
            // mapping has to be made in both handlers.
            CyriNiaFaults bpskfaults = (CyriNiaFaults)MelvoTo.GetApp().CurrentModule.Settings[7].Value;

            // The same fifteen assignments as in OnOk, in the same order.
            bpskfaults.Fault1 = flt1CheckBox.Checked;
            bpskfaults.Fault2 = flt2CheckBox.Checked;
            bpskfaults.Fault3 = flt3CheckBox.Checked;
            bpskfaults.Fault4 = flt4CheckBox.Checked;
            bpskfaults.Fault5 = flt5CheckBox.Checked;
            bpskfaults.Fault6 = flt6CheckBox.Checked;
            bpskfaults.Fault8 = flt7CheckBox.Checked;
            bpskfaults.Fault9 = flt8CheckBox.Checked;
            bpskfaults.Fault10 = flt9CheckBox.Checked;
            bpskfaults.Fault11 = flt10CheckBox.Checked;
            bpskfaults.Fault14 = flt11CheckBox.Checked;
            bpskfaults.Fault16 = flt12CheckBox.Checked;
            bpskfaults.Fault12 = flt13CheckBox.Checked;
            bpskfaults.Fault15 = flt14CheckBox.Checked;
            bpskfaults.Fault13 = flt15CheckBox.Checked;

            // No Hide follows, so the user can keep editing. A later Cancel restores the
            // checkboxes to these applied values, not to the values from before Apply.
            MelvoTo.GetApp().CurrentModule.Settings[7].Value = bpskfaults;
        }
        
        /// <summary>
        /// On load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnLoad(object sender, System.EventArgs e)
        {
            // Load runs only when the form is first shown. Later showings rely on Cancel and
            // Closing having already resynced the checkboxes with the stored settings.
            CyriNiaFaults bpskfaults = (CyriNiaFaults)MelvoTo.GetApp().CurrentModule.Settings[7].Value;

            // Fills each checkbox from the stored flags before the form is first painted, using
            // the mapping shared with OnCancel.
            flt1CheckBox.Checked = bpskfaults.Fault1;
            flt2CheckBox.Checked = bpskfaults.Fault2;
            flt3CheckBox.Checked = bpskfaults.Fault3;
            flt4CheckBox.Checked = bpskfaults.Fault4;
            flt5CheckBox.Checked = bpskfaults.Fault5;
            flt6CheckBox.Checked = bpskfaults.Fault6;
            flt7CheckBox.Checked = bpskfaults.Fault8;
            flt8CheckBox.Checked = bpskfaults.Fault9;
            flt9CheckBox.Checked = bpskfaults.Fault10;
            flt10CheckBox.Checked = bpskfaults.Fault11;
            flt11CheckBox.Checked = bpskfaults.Fault14;
            flt12CheckBox.Checked = bpskfaults.Fault16;
            flt13CheckBox.Checked = bpskfaults.Fault12;
            flt14CheckBox.Checked = bpskfaults.Fault15;
            flt15CheckBox.Checked = bpskfaults.Fault13;
        }

        /// <summary>
        /// On closing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Closing by the window frame acts like Cancel. This read uses the same Settings[7]
            // slot and the same checkbox-to-property mapping as the other handlers.
            CyriNiaFaults bpskfaults = (CyriNiaFaults)MelvoTo.GetApp().CurrentModule.Settings[7].Value;

            // A line-for-line copy of OnCancel's restore, so closing from the frame discards
            // unapplied edits in the same way.
            flt1CheckBox.Checked = bpskfaults.Fault1;
            flt2CheckBox.Checked = bpskfaults.Fault2;
            flt3CheckBox.Checked = bpskfaults.Fault3;
            flt4CheckBox.Checked = bpskfaults.Fault4;
            flt5CheckBox.Checked = bpskfaults.Fault5;
            flt6CheckBox.Checked = bpskfaults.Fault6;
            flt7CheckBox.Checked = bpskfaults.Fault8;
            flt8CheckBox.Checked = bpskfaults.Fault9;
            flt9CheckBox.Checked = bpskfaults.Fault10;
            flt10CheckBox.Checked = bpskfaults.Fault11;
            flt11CheckBox.Checked = bpskfaults.Fault14;
            flt12CheckBox.Checked = bpskfaults.Fault16;
            flt13CheckBox.Checked = bpskfaults.Fault12;
            flt14CheckBox.Checked = bpskfaults.Fault15;
            flt15CheckBox.Checked = bpskfaults.Fault13;
            // Cancelling the close keeps the form instance alive, so the same dialog can be shown
            // again. The checkboxes are first reset from the stored settings so that unapplied
            // changes are dropped.
            e.Cancel = true;
            // Without this call the form would stay visible after the cancelled close, because
            // setting Cancel only stops the close.
            this.Hide();

        }

        #endregion
	}
}
