/*
 * A settings dialog that shows fifteen fault flags as check boxes on two tabs: flags 1 to 8 on the
 * encoder page and 9 to 15 on the decoder page. The check boxes are filled from settings slot 15
 * of the current module on Load. OK and Apply write them back to that slot, while Cancel and the
 * window's close box reload them from it. The form is hidden rather than closed, so one instance
 * keeps its state and can be shown again. Translation IDs set in InitializeComponent take effect
 * through the language provider that the constructor registers.
 */
using System;

using System.Drawing; using RaltaLia.CyriNia;


using System.ComponentModel;

using System.Windows.Forms;
using RaltaLia.Windows.Forms;
using RaltaLia.Acq;
using RaltaLia.Acq.Rtm;
using RaltaLia.Localization;



namespace RaltaLia.CyriNia.BelraVio
{
	/// <summary>
	/// Fault dialog
	/// </summary>
	public class DpcmFaultsForm : LVForm, ITranslatableContainer
	{
        #region Controls

        private LVButton okButton;
		private LVButton cancelButton;
		private LVButton applyButton;
		/// <summary>
		/// Check boxes flt1 to flt8 sit on the encoder tab and flt9 to flt15 on the decoder tab.
		/// The labels for 9 to 15 restart their numbering, so a label's text is not its field
		/// number; for example, flt15Label shows "7".
		/// </summary>
		private LVCheckBox flt1CheckBox;
		private LVLabel flt1Label;
		/// <summary>
		/// Holds the translation ID of each control. The constructor registers it in the shared
		/// language table, keyed by this form.
		/// </summary>
		private LVLanguagePropertyProvider languageProvider;
		private LVLabel flt2Label;
		private LVLabel flt3Label;
		private LVLabel flt4Label;
		private LVLabel flt5Label;
		private LVLabel flt6Label;
		private LVLabel flt7Label;
		private LVLabel flt8Label;
		private LVLabel flt9Label;
		private LVLabel flt10Label;
		private LVLabel flt11Label;
		private LVLabel flt12Label;
		private LVLabel flt13Label;
		private LVLabel flt14Label;
		private LVLabel flt15Label;
		private LVCheckBox flt2CheckBox;
		private LVCheckBox flt3CheckBox;
		private LVCheckBox flt4CheckBox;
		private LVCheckBox flt5CheckBox;
		private LVCheckBox flt6CheckBox;
		private LVCheckBox flt7CheckBox;
		private LVCheckBox flt8CheckBox;
		private LVCheckBox flt9CheckBox;
		private LVCheckBox flt10CheckBox;
		private LVCheckBox flt11CheckBox;
		private LVCheckBox flt12CheckBox;
		private LVCheckBox flt13CheckBox;
		private LVCheckBox flt14CheckBox;
		private LVCheckBox flt15CheckBox;
		private LVTabControl lvTabControl1;
		private LVTabPage tabPageEncoder;
		private LVTabPage tabPageDecoder;
		// Required designer variable.
		private System.ComponentModel.Container components = null;
        #endregion Controls


        /// <summary>
        /// Constructor
        /// </summary>
        public DpcmFaultsForm()
		{
			// Required for Windows Form Designer support
			InitializeComponent();

            // This must follow InitializeComponent, because languageProvider is only created there
            // and would be null before it. Add on this table keys on the form, so each instance
            // registers once.
            LVLanguage.LanguagePropertyProviderHashtable.Add(this, languageProvider);
			// Applies the translations for the current thread's UI culture name to the controls
			// that carry a translation ID.
			SetLanguage(System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
        }

        /// <summary>
        /// Returns the translation resource manager that LVLanguage builds for the assembly this
        /// form is compiled into.
        /// </summary>
        public System.Resources.ResourceManager GetRessMgr()
        {
            return LVLanguage.GetTranslateResManager(System.Reflection.Assembly.GetExecutingAssembly());
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			// components holds the language provider among others, so disposing it also releases
			// the provider.
			if (disposing && components != null)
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
            this.flt1CheckBox = new RaltaLia.Windows.Forms.LVCheckBox();
            this.flt1Label = new RaltaLia.Windows.Forms.LVLabel();
            this.flt15CheckBox = new RaltaLia.Windows.Forms.LVCheckBox();
            this.flt14CheckBox = new RaltaLia.Windows.Forms.LVCheckBox();
            this.flt13CheckBox = new RaltaLia.Windows.Forms.LVCheckBox();
            this.flt12CheckBox = new RaltaLia.Windows.Forms.LVCheckBox();
            this.flt11CheckBox = new RaltaLia.Windows.Forms.LVCheckBox();
            this.flt10CheckBox = new RaltaLia.Windows.Forms.LVCheckBox();
            this.flt9CheckBox = new RaltaLia.Windows.Forms.LVCheckBox();
            this.flt8CheckBox = new RaltaLia.Windows.Forms.LVCheckBox();
            this.flt7CheckBox = new RaltaLia.Windows.Forms.LVCheckBox();
            this.flt6CheckBox = new RaltaLia.Windows.Forms.LVCheckBox();
            this.flt5CheckBox = new RaltaLia.Windows.Forms.LVCheckBox();
            this.flt4CheckBox = new RaltaLia.Windows.Forms.LVCheckBox();
            this.flt3CheckBox = new RaltaLia.Windows.Forms.LVCheckBox();
            this.flt2CheckBox = new RaltaLia.Windows.Forms.LVCheckBox();
            this.flt15Label = new RaltaLia.Windows.Forms.LVLabel();
            this.flt14Label = new RaltaLia.Windows.Forms.LVLabel();
            this.flt13Label = new RaltaLia.Windows.Forms.LVLabel();
            this.flt12Label = new RaltaLia.Windows.Forms.LVLabel();
            this.flt11Label = new RaltaLia.Windows.Forms.LVLabel();
            this.flt10Label = new RaltaLia.Windows.Forms.LVLabel();
            this.flt9Label = new RaltaLia.Windows.Forms.LVLabel();
            this.flt8Label = new RaltaLia.Windows.Forms.LVLabel();
            this.flt7Label = new RaltaLia.Windows.Forms.LVLabel();
            this.flt6Label = new RaltaLia.Windows.Forms.LVLabel();
            this.flt5Label = new RaltaLia.Windows.Forms.LVLabel();
            this.flt4Label = new RaltaLia.Windows.Forms.LVLabel();
            this.flt3Label = new RaltaLia.Windows.Forms.LVLabel();
            this.flt2Label = new RaltaLia.Windows.Forms.LVLabel();
            this.languageProvider = new RaltaLia.Windows.Forms.LVLanguagePropertyProvider(this.components);
            this.tabPageEncoder = new RaltaLia.Windows.Forms.LVTabPage();
            this.tabPageDecoder = new RaltaLia.Windows.Forms.LVTabPage();
            this.lvTabControl1 = new RaltaLia.Windows.Forms.LVTabControl();

            tabPageEncoder.SuspendLayout();
            
            tabPageDecoder.SuspendLayout();
            
            lvTabControl1.SuspendLayout();

            SuspendLayout();

            // Set FaultForm specific HelpProvider properties.
            mHelpProvider.HelpNamespace = LVForm.GetProgramFilesX86Dir() + "\\Zallevia Didactic\\Helps\\LVCT0.chm";
            // 
            // okButton
            // 
            this.okButton.Anchor = (System.Windows.Forms.AnchorStyles)System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.okButton.Location = new System.Drawing.Point(445, 369);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "OK";
            this.languageProvider.SetTranslationID(this.okButton, "LKEY2_37");
            this.okButton.Click += new System.EventHandler(this.OnOk);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = (System.Windows.Forms.AnchorStyles)System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.cancelButton.Location = new System.Drawing.Point(525, 369);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "Cancel";
            this.languageProvider.SetTranslationID(this.cancelButton, "LKEY2_38");
            this.cancelButton.Click += new System.EventHandler(this.OnCancel);
            // 
            // applyButton
            // 
            this.applyButton.Anchor = (System.Windows.Forms.AnchorStyles)System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.applyButton.Location = new System.Drawing.Point(605, 369);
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
            this.flt1CheckBox.Location = new System.Drawing.Point(59, 19);
            this.flt1CheckBox.Name = "flt1CheckBox";
            this.flt1CheckBox.Size = new System.Drawing.Size(572, 24);
            this.flt1CheckBox.TabIndex = 3;
            this.flt1CheckBox.Text = "Fault 1";
            this.flt1CheckBox.TextAlign = ContentAlignment.TopLeft;
            this.languageProvider.SetTranslationID(this.flt1CheckBox, "LKEY2_29");
            // 
            // flt1Label
            // 
            this.flt1Label.Location = new System.Drawing.Point(19, 20);
            this.flt1Label.Name = "flt1Label";
            this.flt1Label.Size = new System.Drawing.Size(16, 23);
            this.flt1Label.TabIndex = 4;
            this.flt1Label.Text = "1";
            this.flt1Label.TextAlign = ContentAlignment.TopRight;
            this.languageProvider.SetTranslationID(this.flt1Label, "LKEY2_21");
            // 
            // flt15CheckBox
            // 
            this.flt15CheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flt15CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.flt15CheckBox.Location = new System.Drawing.Point(59, 173);
            this.flt15CheckBox.Name = "flt15CheckBox";
            this.flt15CheckBox.Size = new System.Drawing.Size(576, 24);
            this.flt15CheckBox.TabIndex = 32;
            this.flt15CheckBox.Text = "Fault 15";
            this.flt15CheckBox.TextAlign = ContentAlignment.TopLeft;
            this.languageProvider.SetTranslationID(this.flt15CheckBox, "LKEY2_130");
            // 
            // flt14CheckBox
            // 
            this.flt14CheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flt14CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.flt14CheckBox.Location = new System.Drawing.Point(59, 149);
            this.flt14CheckBox.Name = "flt14CheckBox";
            this.flt14CheckBox.Size = new System.Drawing.Size(576, 24);
            this.flt14CheckBox.TabIndex = 31;
            this.flt14CheckBox.Text = "Fault 14";
            this.flt14CheckBox.TextAlign = ContentAlignment.TopLeft;
            this.languageProvider.SetTranslationID(this.flt14CheckBox, "LKEY2_129");
            // 
            // flt13CheckBox
            // 
            this.flt13CheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flt13CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.flt13CheckBox.Location = new System.Drawing.Point(59, 115);
            this.flt13CheckBox.Name = "flt13CheckBox";
            this.flt13CheckBox.Size = new System.Drawing.Size(576, 37);
            this.flt13CheckBox.TabIndex = 30;
            this.flt13CheckBox.Text = "Fault 13";
            this.flt13CheckBox.TextAlign = ContentAlignment.TopLeft;
            this.languageProvider.SetTranslationID(this.flt13CheckBox, "LKEY2_128");
            // 
            // flt12CheckBox
            // 
            this.flt12CheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flt12CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.flt12CheckBox.Location = new System.Drawing.Point(59, 91);
            this.flt12CheckBox.Name = "flt12CheckBox";
            this.flt12CheckBox.Size = new System.Drawing.Size(576, 24);
            this.flt12CheckBox.TabIndex = 29;
            this.flt12CheckBox.Text = "Fault 12";
            this.flt12CheckBox.TextAlign = ContentAlignment.TopLeft;
            this.languageProvider.SetTranslationID(this.flt12CheckBox, "LKEY2_127");
            // 
            // flt11CheckBox
            // 
            this.flt11CheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flt11CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.flt11CheckBox.Location = new System.Drawing.Point(59, 67);
            this.flt11CheckBox.Name = "flt11CheckBox";
            this.flt11CheckBox.Size = new System.Drawing.Size(576, 24);
            this.flt11CheckBox.TabIndex = 28;
            this.flt11CheckBox.Text = "Fault 11";
            this.flt11CheckBox.TextAlign = ContentAlignment.TopLeft;
            this.languageProvider.SetTranslationID(this.flt11CheckBox, "LKEY2_126");
            // 
            // flt10CheckBox
            // 
            this.flt10CheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flt10CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.flt10CheckBox.Location = new System.Drawing.Point(59, 43);
            this.flt10CheckBox.Name = "flt10CheckBox";
            this.flt10CheckBox.Size = new System.Drawing.Size(576, 24);
            this.flt10CheckBox.TabIndex = 27;
            this.flt10CheckBox.Text = "Fault 10";
            this.flt10CheckBox.TextAlign = ContentAlignment.TopLeft;
            this.languageProvider.SetTranslationID(this.flt10CheckBox, "LKEY2_125");
            // 
            // flt9CheckBox
            // 
            this.flt9CheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flt9CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.flt9CheckBox.Location = new System.Drawing.Point(59, 19);
            this.flt9CheckBox.Name = "flt9CheckBox";
            this.flt9CheckBox.Size = new System.Drawing.Size(576, 24);
            this.flt9CheckBox.TabIndex = 26;
            this.flt9CheckBox.Text = "Fault 9";
            this.flt9CheckBox.TextAlign = ContentAlignment.TopLeft;
            this.languageProvider.SetTranslationID(this.flt9CheckBox, "LKEY2_124");
            // 
            // flt8CheckBox
            // 
            this.flt8CheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flt8CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.flt8CheckBox.Location = new System.Drawing.Point(59, 226);
            this.flt8CheckBox.Name = "flt8CheckBox";
            this.flt8CheckBox.Size = new System.Drawing.Size(572, 42);
            this.flt8CheckBox.TabIndex = 25;
            this.flt8CheckBox.Text = "Fault 8";
            this.flt8CheckBox.TextAlign = ContentAlignment.TopLeft;
            this.languageProvider.SetTranslationID(this.flt8CheckBox, "LKEY2_123");
            // 
            // flt7CheckBox
            // 
            this.flt7CheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flt7CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.flt7CheckBox.ImageAlign = ContentAlignment.TopLeft;
            this.flt7CheckBox.Location = new System.Drawing.Point(59, 186);
            this.flt7CheckBox.Name = "flt7CheckBox";
            this.flt7CheckBox.Size = new System.Drawing.Size(572, 36);
            this.flt7CheckBox.TabIndex = 24;
            this.flt7CheckBox.Text = "Fault 7";
            this.flt7CheckBox.TextAlign = ContentAlignment.TopLeft;
            this.languageProvider.SetTranslationID(this.flt7CheckBox, "LKEY2_122");
            // 
            // flt6CheckBox
            // 
            this.flt6CheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flt6CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.flt6CheckBox.Location = new System.Drawing.Point(59, 158);
            this.flt6CheckBox.Name = "flt6CheckBox";
            this.flt6CheckBox.Size = new System.Drawing.Size(572, 24);
            this.flt6CheckBox.TabIndex = 23;
            this.flt6CheckBox.Text = "Fault 6";
            this.flt6CheckBox.TextAlign = ContentAlignment.TopLeft;
            this.languageProvider.SetTranslationID(this.flt6CheckBox, "LKEY2_121");
            // 
            // flt5CheckBox
            // 
            this.flt5CheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flt5CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.flt5CheckBox.Location = new System.Drawing.Point(59, 134);
            this.flt5CheckBox.Name = "flt5CheckBox";
            this.flt5CheckBox.Size = new System.Drawing.Size(572, 24);
            this.flt5CheckBox.TabIndex = 22;
            this.flt5CheckBox.Text = "Fault 5";
            this.flt5CheckBox.TextAlign = ContentAlignment.TopLeft;
            this.languageProvider.SetTranslationID(this.flt5CheckBox, "LKEY2_120");
            // 
            // flt4CheckBox
            // 
            this.flt4CheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flt4CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.flt4CheckBox.Location = new System.Drawing.Point(59, 100);
            this.flt4CheckBox.Name = "flt4CheckBox";
            this.flt4CheckBox.Size = new System.Drawing.Size(572, 37);
            this.flt4CheckBox.TabIndex = 21;
            this.flt4CheckBox.Text = "Fault 4";
            this.flt4CheckBox.TextAlign = ContentAlignment.TopLeft;
            this.languageProvider.SetTranslationID(this.flt4CheckBox, "LKEY2_119");
            // 
            // flt3CheckBox
            // 
            this.flt3CheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flt3CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.flt3CheckBox.Location = new System.Drawing.Point(59, 65);
            this.flt3CheckBox.Name = "flt3CheckBox";
            this.flt3CheckBox.Size = new System.Drawing.Size(572, 28);
            this.flt3CheckBox.TabIndex = 20;
            this.flt3CheckBox.Text = "Fault 3";
            this.flt3CheckBox.TextAlign = ContentAlignment.TopLeft;
            this.languageProvider.SetTranslationID(this.flt3CheckBox, "LKEY2_118");
            // 
            // flt2CheckBox
            // 
            this.flt2CheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flt2CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.flt2CheckBox.Location = new System.Drawing.Point(59, 43);
            this.flt2CheckBox.Name = "flt2CheckBox";
            this.flt2CheckBox.Size = new System.Drawing.Size(572, 24);
            this.flt2CheckBox.TabIndex = 19;
            this.flt2CheckBox.Text = "Fault 2";
            this.flt2CheckBox.TextAlign = ContentAlignment.TopLeft;
            this.languageProvider.SetTranslationID(this.flt2CheckBox, "LKEY2_117");
            // 
            // flt15Label
            // 
            this.flt15Label.Location = new System.Drawing.Point(11, 173);
            this.flt15Label.Name = "flt15Label";
            this.flt15Label.Size = new System.Drawing.Size(24, 23);
            this.flt15Label.TabIndex = 18;
            this.flt15Label.Text = "7";
            this.flt15Label.TextAlign = ContentAlignment.TopRight;
            this.languageProvider.SetTranslationID(this.flt15Label, "LKEY2_116");
            // 
            // flt14Label
            // 
            this.flt14Label.Location = new System.Drawing.Point(11, 149);
            this.flt14Label.Name = "flt14Label";
            this.flt14Label.Size = new System.Drawing.Size(24, 23);
            this.flt14Label.TabIndex = 17;
            this.flt14Label.Text = "6";
            this.flt14Label.TextAlign = ContentAlignment.TopRight;
            this.languageProvider.SetTranslationID(this.flt14Label, "LKEY2_115");
            // 
            // flt13Label
            // 
            this.flt13Label.Location = new System.Drawing.Point(11, 115);
            this.flt13Label.Name = "flt13Label";
            this.flt13Label.Size = new System.Drawing.Size(24, 23);
            this.flt13Label.TabIndex = 16;
            this.flt13Label.Text = "5";
            this.flt13Label.TextAlign = ContentAlignment.TopRight;
            this.languageProvider.SetTranslationID(this.flt13Label, "LKEY2_114");
            // 
            // flt12Label
            // 
            this.flt12Label.Location = new System.Drawing.Point(11, 91);
            this.flt12Label.Name = "flt12Label";
            this.flt12Label.Size = new System.Drawing.Size(24, 23);
            this.flt12Label.TabIndex = 15;
            this.flt12Label.Text = "4";
            this.flt12Label.TextAlign = ContentAlignment.TopRight;
            this.languageProvider.SetTranslationID(this.flt12Label, "LKEY2_113");
            // 
            // flt11Label
            // 
            this.flt11Label.Location = new System.Drawing.Point(11, 67);
            this.flt11Label.Name = "flt11Label";
            this.flt11Label.Size = new System.Drawing.Size(24, 23);
            this.flt11Label.TabIndex = 14;
            this.flt11Label.Text = "3";
            this.flt11Label.TextAlign = ContentAlignment.TopRight;
            this.languageProvider.SetTranslationID(this.flt11Label, "LKEY2_112");
            // 
            // flt10Label
            // 
            this.flt10Label.Location = new System.Drawing.Point(11, 43);
            this.flt10Label.Name = "flt10Label";
            this.flt10Label.Size = new System.Drawing.Size(24, 23);
            this.flt10Label.TabIndex = 13;
            this.flt10Label.Text = "2";
            this.flt10Label.TextAlign = ContentAlignment.TopRight;
            this.languageProvider.SetTranslationID(this.flt10Label, "LKEY2_111");
            // 
            // flt9Label
            // 
            this.flt9Label.Location = new System.Drawing.Point(14, 19);
            this.flt9Label.Name = "flt9Label";
            this.flt9Label.Size = new System.Drawing.Size(21, 23);
            this.flt9Label.TabIndex = 12;
            this.flt9Label.Text = "1";
            this.flt9Label.TextAlign = ContentAlignment.TopRight;
            this.languageProvider.SetTranslationID(this.flt9Label, "LKEY2_110");
            // 
            // flt8Label
            // 
            this.flt8Label.Location = new System.Drawing.Point(19, 227);
            this.flt8Label.Name = "flt8Label";
            this.flt8Label.Size = new System.Drawing.Size(16, 23);
            this.flt8Label.TabIndex = 11;
            this.flt8Label.Text = "8";
            this.flt8Label.TextAlign = ContentAlignment.TopRight;
            this.languageProvider.SetTranslationID(this.flt8Label, "LKEY2_109");
            // 
            // flt7Label
            // 
            this.flt7Label.Location = new System.Drawing.Point(19, 187);
            this.flt7Label.Name = "flt7Label";
            this.flt7Label.Size = new System.Drawing.Size(16, 23);
            this.flt7Label.TabIndex = 10;
            this.flt7Label.Text = "7";
            this.flt7Label.TextAlign = ContentAlignment.TopRight;
            this.languageProvider.SetTranslationID(this.flt7Label, "LKEY2_108");
            // 
            // flt6Label
            // 
            this.flt6Label.Location = new System.Drawing.Point(19, 160);
            this.flt6Label.Name = "flt6Label";
            this.flt6Label.Size = new System.Drawing.Size(16, 23);
            this.flt6Label.TabIndex = 9;
            this.flt6Label.Text = "6";
            this.flt6Label.TextAlign = ContentAlignment.TopRight;
            this.languageProvider.SetTranslationID(this.flt6Label, "LKEY2_107");
            // 
            // flt5Label
            // 
            this.flt5Label.Location = new System.Drawing.Point(19, 136);
            this.flt5Label.Name = "flt5Label";
            this.flt5Label.Size = new System.Drawing.Size(16, 23);
            this.flt5Label.TabIndex = 8;
            this.flt5Label.Text = "5";
            this.flt5Label.TextAlign = ContentAlignment.TopRight;
            this.languageProvider.SetTranslationID(this.flt5Label, "LKEY2_106");
            // 
            // flt4Label
            // 
            this.flt4Label.Location = new System.Drawing.Point(19, 102);
            this.flt4Label.Name = "flt4Label";
            this.flt4Label.Size = new System.Drawing.Size(16, 23);
            this.flt4Label.TabIndex = 7;
            this.flt4Label.Text = "4";
            this.flt4Label.TextAlign = ContentAlignment.TopRight;
            this.languageProvider.SetTranslationID(this.flt4Label, "LKEY2_105");
            // 
            // flt3Label
            // 
            this.flt3Label.Location = new System.Drawing.Point(19, 66);
            this.flt3Label.Name = "flt3Label";
            this.flt3Label.Size = new System.Drawing.Size(16, 23);
            this.flt3Label.TabIndex = 6;
            this.flt3Label.Text = "3";
            this.flt3Label.TextAlign = ContentAlignment.TopRight;
            this.languageProvider.SetTranslationID(this.flt3Label, "LKEY2_104");
            // 
            // flt2Label
            // 
            this.flt2Label.Location = new System.Drawing.Point(19, 44);
            this.flt2Label.Name = "flt2Label";
            this.flt2Label.Size = new System.Drawing.Size(16, 23);
            this.flt2Label.TabIndex = 5;
            this.flt2Label.Text = "2";
            this.flt2Label.TextAlign = ContentAlignment.TopRight;
            this.languageProvider.SetTranslationID(this.flt2Label, "LKEY2_103");
            // 
            // tabPageEncoder
            // 
            this.tabPageEncoder.Controls.Add(this.flt2CheckBox);
            this.tabPageEncoder.Controls.Add(this.flt1Label);
            this.tabPageEncoder.Controls.Add(this.flt1CheckBox);
            this.tabPageEncoder.Controls.Add(this.flt2Label);
            this.tabPageEncoder.Controls.Add(this.flt3Label);
            this.tabPageEncoder.Controls.Add(this.flt4Label);
            this.tabPageEncoder.Controls.Add(this.flt5Label);
            this.tabPageEncoder.Controls.Add(this.flt8CheckBox);
            this.tabPageEncoder.Controls.Add(this.flt6Label);
            this.tabPageEncoder.Controls.Add(this.flt7CheckBox);
            this.tabPageEncoder.Controls.Add(this.flt7Label);
            this.tabPageEncoder.Controls.Add(this.flt6CheckBox);
            this.tabPageEncoder.Controls.Add(this.flt8Label);
            this.tabPageEncoder.Controls.Add(this.flt5CheckBox);
            this.tabPageEncoder.Controls.Add(this.flt3CheckBox);
            this.tabPageEncoder.Controls.Add(this.flt4CheckBox);
            this.tabPageEncoder.Location = new System.Drawing.Point(4, 22);
            this.tabPageEncoder.Name = "tabPageEncoder";
            this.tabPageEncoder.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageEncoder.Size = new System.Drawing.Size(660, 300);
            this.tabPageEncoder.TabIndex = 0;
            this.tabPageEncoder.Text = "DPCM Encoder";
            this.languageProvider.SetTranslationID(this.tabPageEncoder, "LKEY2_148");
            this.tabPageEncoder.UseVisualStyleBackColor = true;
            // 
            // tabPageDecoder
            // 
            this.tabPageDecoder.Controls.Add(this.flt15CheckBox);
            this.tabPageDecoder.Controls.Add(this.flt9CheckBox);
            this.tabPageDecoder.Controls.Add(this.flt14CheckBox);
            this.tabPageDecoder.Controls.Add(this.flt9Label);
            this.tabPageDecoder.Controls.Add(this.flt13CheckBox);
            this.tabPageDecoder.Controls.Add(this.flt10Label);
            this.tabPageDecoder.Controls.Add(this.flt12CheckBox);
            this.tabPageDecoder.Controls.Add(this.flt11Label);
            this.tabPageDecoder.Controls.Add(this.flt11CheckBox);
            this.tabPageDecoder.Controls.Add(this.flt12Label);
            this.tabPageDecoder.Controls.Add(this.flt10CheckBox);
            this.tabPageDecoder.Controls.Add(this.flt13Label);
            this.tabPageDecoder.Controls.Add(this.flt14Label);
            this.tabPageDecoder.Controls.Add(this.flt15Label);
            this.tabPageDecoder.Location = new System.Drawing.Point(4, 22);
            this.tabPageDecoder.Name = "tabPageDecoder";
            this.tabPageDecoder.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDecoder.Size = new System.Drawing.Size(660, 300);
            this.tabPageDecoder.TabIndex = 1;
            this.tabPageDecoder.Text = "DPCM Decoder";
            this.languageProvider.SetTranslationID(this.tabPageDecoder, "LKEY2_149");
            this.tabPageDecoder.UseVisualStyleBackColor = true;
            // 
            // lvTabControl1
            // 
            this.lvTabControl1.Controls.Add(this.tabPageEncoder);
            this.lvTabControl1.Controls.Add(this.tabPageDecoder);
            this.lvTabControl1.Location = new System.Drawing.Point(12, 12);
            this.lvTabControl1.Name = "lvTabControl1";
            this.lvTabControl1.SelectedIndex = 0;
            this.lvTabControl1.Size = new System.Drawing.Size(668, 326);
            this.lvTabControl1.TabIndex = 20;
            // FaultForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(693, 400);
            this.Controls.Add(this.lvTabControl1);
            this.Controls.Add(this.applyButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpFileName = "LVCT0.chm";
            this.HelpKeyword = "Html/Faults.htm";
            this.mHelpProvider.SetHelpKeyword(this, "Html/Faults.htm");
            this.HelpNamespace = LVForm.GetProgramFilesX86Dir() + "\\Zallevia Didactic\\Helps\\LVCT0.chm";
            this.HelpNavigator = System.Windows.Forms.HelpNavigator.Topic;
            this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DpcmFaultsForm";
            this.mHelpProvider.SetShowHelp(this, true);
            this.ShowInTaskbar = false;
            this.Text = "Faults";
            this.languageProvider.SetTranslationID(this, "LKEY2_41");
            this.Load += new System.EventHandler(this.OnLoad);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.OnClosing);

            tabPageEncoder.ResumeLayout(false);

            tabPageDecoder.ResumeLayout(false);

            lvTabControl1.ResumeLayout(false);

            ResumeLayout(false);

		}

		#endregion

		/// <summary>
		/// This function is called when closing the form normally.
		/// It applies all changes.
		/// </summary>
		private void OnOk(object sender, System.EventArgs e)
		{
            // Settings slot 15 of the current module holds the fault flags as an CyriNiaFaults. OK,
            // Apply, Cancel, Load and Closing all read that same slot, so moving the flags to
            // another slot means changing every handler.
            CyriNiaFaults faults = ((CyriNiaFaults)((LVModule)((LVModularApp)CyriNia.MelvoTo.GetApp()).CurrentModule).Settings[15].Value);
			// Each check box is copied into the property with the same number, and the object is
			// then assigned back to the slot's Value. That write-back makes the change reach the
			// setting whether CyriNiaFaults is a struct or a class.
			faults.Fault1 = flt1CheckBox.Checked;
			faults.Fault2 = flt2CheckBox.Checked;
			faults.Fault3 = flt3CheckBox.Checked;
			faults.Fault4 = flt4CheckBox.Checked;
			faults.Fault5 = flt5CheckBox.Checked;
			faults.Fault6 = flt6CheckBox.Checked;
			faults.Fault7 = flt7CheckBox.Checked;
			faults.Fault8 = flt8CheckBox.Checked;
            faults.Fault9 = flt9CheckBox.Checked;
            faults.Fault10 = flt10CheckBox.Checked;
            faults.Fault11 = flt11CheckBox.Checked;
            faults.Fault12 = flt12CheckBox.Checked;
            faults.Fault13 = flt13CheckBox.Checked;
            faults.Fault14 = flt14CheckBox.Checked;
            faults.Fault15 = flt15CheckBox.Checked;

            ((LVModule)((LVModularApp)CyriNia.MelvoTo.GetApp()).CurrentModule).Settings[15].Value = faults;
			// Hide keeps the instance and its check box state, so the next show reuses the same
			// form.
			Hide();
		}

		/// <summary>
		/// This function is called when closing the form through cancel.
		/// It resets the form to its previous state and hides it.
		/// </summary>
		private void OnCancel(object sender, System.EventArgs e)
		{
			// The check boxes are reloaded from the stored flags to drop unsaved edits. A WinForms
			// Load event fires only on first show, so without this a hidden form shown again would
			// keep the discarded ticks.
			CyriNiaFaults faults =
                                       ((CyriNiaFaults)((LVModule)((LVModularApp)CyriNia.MelvoTo.GetApp()).CurrentModule).Settings[15].Value);
			flt1CheckBox.Checked = faults.Fault1;
			flt2CheckBox.Checked = faults.Fault2;
			flt3CheckBox.Checked = faults.Fault3;
			flt4CheckBox.Checked = faults.Fault4;
			flt5CheckBox.Checked = faults.Fault5;
			flt6CheckBox.Checked = faults.Fault6;
			flt7CheckBox.Checked = faults.Fault7;
			flt8CheckBox.Checked = faults.Fault8;
            flt9CheckBox.Checked = faults.Fault9;
            flt10CheckBox.Checked = faults.Fault10;
            flt11CheckBox.Checked = faults.Fault11;
            flt12CheckBox.Checked = faults.Fault12;
            flt13CheckBox.Checked = faults.Fault13;
            flt14CheckBox.Checked = faults.Fault14;
            flt15CheckBox.Checked = faults.Fault15;

            // Only hidden, so the reset state stays in place for the next show.
            Hide();
		}

		/// <summary>
		/// This function applies all changes.
		/// </summary>
		private void OnApply(object sender, System.EventArgs e)
		{
            // Stores the flags the same way as OnOk but leaves the dialog open, so the user can
            // keep editing after applying.
            CyriNiaFaults faults = ((CyriNiaFaults)((LVModule)((LVModularApp)CyriNia.MelvoTo.GetApp()).CurrentModule).Settings[15].Value);
			faults.Fault1 = flt1CheckBox.Checked;
			faults.Fault2 = flt2CheckBox.Checked;
			faults.Fault3 = flt3CheckBox.Checked;
			faults.Fault4 = flt4CheckBox.Checked;
			faults.Fault5 = flt5CheckBox.Checked;
			faults.Fault6 = flt6CheckBox.Checked;
			faults.Fault7 = flt7CheckBox.Checked;
			faults.Fault8 = flt8CheckBox.Checked;
            faults.Fault9 = flt9CheckBox.Checked;
            faults.Fault10 = flt10CheckBox.Checked;
            faults.Fault11 = flt11CheckBox.Checked;
            faults.Fault12 = flt12CheckBox.Checked;
            faults.Fault13 = flt13CheckBox.Checked;
            faults.Fault14 = flt14CheckBox.Checked;
            faults.Fault15 = flt15CheckBox.Checked;
            ((LVModule)((LVModularApp)CyriNia.MelvoTo.GetApp()).CurrentModule).Settings[15].Value = faults;
		}

		/// <summary>
		/// This function is used to initialize the form.
		/// </summary>
		private void OnLoad(object sender, System.EventArgs e)
		{
            // Runs once, before the first display, so the dialog opens showing the flags already
            // stored in slot 15.
            CyriNiaFaults faults = ((CyriNiaFaults)((LVModule)((LVModularApp)CyriNia.MelvoTo.GetApp()).CurrentModule).Settings[15].Value);
			flt1CheckBox.Checked = faults.Fault1;
			flt2CheckBox.Checked = faults.Fault2;
			flt3CheckBox.Checked = faults.Fault3;
			flt4CheckBox.Checked = faults.Fault4;
			flt5CheckBox.Checked = faults.Fault5;
			flt6CheckBox.Checked = faults.Fault6;
			flt7CheckBox.Checked = faults.Fault7;
			flt8CheckBox.Checked = faults.Fault8;
            flt9CheckBox.Checked = faults.Fault9;
            flt10CheckBox.Checked = faults.Fault10;
            flt11CheckBox.Checked = faults.Fault11;
            flt12CheckBox.Checked = faults.Fault12;
            flt13CheckBox.Checked = faults.Fault13;
            flt14CheckBox.Checked = faults.Fault14;
            flt15CheckBox.Checked = faults.Fault15;
        }

		/// <summary>
		/// This function handles the close window event. It performs
		/// the same action as the cancel event.
		/// </summary>
		private void OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
		{
            // Same reset as OnCancel, so closing with the window's close box also discards
            // unapplied edits.
            CyriNiaFaults faults = ((CyriNiaFaults)((LVModule)((LVModularApp)CyriNia.MelvoTo.GetApp()).CurrentModule).Settings[15].Value);
			flt1CheckBox.Checked = faults.Fault1;
			flt2CheckBox.Checked = faults.Fault2;
			flt3CheckBox.Checked = faults.Fault3;
			flt4CheckBox.Checked = faults.Fault4;
			flt5CheckBox.Checked = faults.Fault5;
			flt6CheckBox.Checked = faults.Fault6;
			flt7CheckBox.Checked = faults.Fault7;
			flt8CheckBox.Checked = faults.Fault8;
            flt9CheckBox.Checked = faults.Fault9;
            flt10CheckBox.Checked = faults.Fault10;
            flt11CheckBox.Checked = faults.Fault11;
            flt12CheckBox.Checked = faults.Fault12;
            flt13CheckBox.Checked = faults.Fault13;
            flt14CheckBox.Checked = faults.Fault14;
            flt15CheckBox.Checked = faults.Fault15;
            // Cancelling the close keeps the form from being closed and disposed. Hide then makes
            // it vanish, so later shows find a live instance with synced check boxes.
            e.Cancel = true;
			Hide();
		}
	}
}
