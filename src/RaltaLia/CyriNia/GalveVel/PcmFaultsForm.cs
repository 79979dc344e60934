/*
 * A fault settings dialog that edits thirteen on/off flags held in slot 17 of the current module's
 * settings. OnLoad copies the stored flags into the checkboxes when the form is first shown. OK
 * and Apply read the setting, overwrite its flags from the checkboxes, and assign the result back.
 * Cancel and the close box copy the stored flags back into the checkboxes. All four handlers share
 * the same split mapping, and the form is only ever hidden, so one instance and its checkbox state
 * carry over from one showing to the next.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;
using RaltaLia;
using System.Threading;
using RaltaLia.Localization;
using RaltaLia.Windows.Forms;
using System.Reflection;
using System.Resources;


namespace RaltaLia.CyriNia.GalveVel
{
    /// <summary>
    /// Fault settings dialog for the PCM trainer module. The encoder tab holds checkboxes 1 to 7
    /// and the decoder tab holds checkboxes 8 to 13. The decoder rows are labelled 1 to 6 on
    /// screen.
    /// </summary>
    public class PcmFaultsForm : LVForm,ITranslatableContainer
    {
        /// <summary>
        /// The three buttons are anchored to the bottom right. InitializeComponent wires them to
        /// OnOk, OnCancel and OnApply, and only Apply leaves the dialog visible.
        /// </summary>
        private LVButton okButton;
        private LVButton cancelButton;
        private LVButton applyButton;
        /// <summary>
        /// Each checkbox mirrors one flag of the stored fault value. The field number matches the
        /// flag number only for checkboxes 1 to 7.
        /// </summary>
        private LVCheckBox flt1CheckBox;
        /// <summary>
        /// The provider is created with the components container, so it is released with that
        /// container in Dispose.
        /// </summary>
        private LVLanguagePropertyProvider languageProvider;
        /// <summary>
        /// The labels only show row numbers beside the checkboxes. Each label has its own
        /// translation ID, so a translation can replace the digit.
        /// </summary>
        private LVLabel flt1Label;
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
        /// <summary>
        /// The encoder page is added first and SelectedIndex is 0, so the dialog opens on the
        /// encoder tab.
        /// </summary>
        private LVTabControl tabControl1;
        private LVTabPage tabPageEncoder;
        /// <summary>
        /// Despite its generic name, this page holds the decoder checkboxes 8 to 13.
        /// </summary>
        private LVTabPage tabPage2;
        /// <summary>
        /// This container owns languageProvider, and Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The form is built once and then shown and hidden repeatedly. OnClosing cancels the
        /// close, so this constructor does not run again for each showing.
        /// </summary>
        public PcmFaultsForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // The provider is registered before SetLanguage, which looks up the form's translation
            // provider and would find no entry otherwise. Adding the same form a second time would
            // make the hashtable throw.
            LVLanguage.LanguagePropertyProviderHashtable.Add(this, this.languageProvider);
            // The translation IDs are applied in the current UI culture, replacing the designer's
            // default English texts.
            this.SetLanguage( Thread.CurrentThread.CurrentUICulture.Name);
		
        }
        /// <summary>
        /// Translations are taken from this assembly's resources.
        /// </summary>
        public ResourceManager GetRessMgr()
        {
            // GetExecutingAssembly resolves to the assembly that contains this form, no matter
            // which code calls the method.
            return LVLanguage.GetTranslateResManager(Assembly.GetExecutingAssembly());

        }

        /// <summary>
        /// Method: Dispose()
        /// 
        /// Description: Called by the common language runtime to perform administrative tasks
        /// in relation to this form's context before the form is terminated.
        /// </summary>
        /// <param name="disposing">A boolean indicating the form is being disposed.</param>
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit dispose, not during finalization.
            if (disposing)
            {
                // The null check covers a dispose that runs before InitializeComponent has created
                // the container.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Base disposal runs in both cases, so the form's own resources are released either
            // way.
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Auto generated code.")]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.okButton = new RaltaLia.Windows.Forms.LVButton();
            this.cancelButton = new RaltaLia.Windows.Forms.LVButton();
            this.applyButton = new RaltaLia.Windows.Forms.LVButton();
            this.flt1CheckBox = new RaltaLia.Windows.Forms.LVCheckBox();
            this.flt1Label = new RaltaLia.Windows.Forms.LVLabel();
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
            this.tabPage2 = new RaltaLia.Windows.Forms.LVTabPage();
            this.tabControl1 = new RaltaLia.Windows.Forms.LVTabControl();
            this.tabPageEncoder.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // mHelpProvider
            // 
            this.mHelpProvider.HelpNamespace = RaltaLia.Windows.Forms.LVForm.GetProgramFilesX86Dir()+"\\Zallevia Didactic\\Helps\\LVCT0.chm";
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
            this.flt1CheckBox.Location = new System.Drawing.Point(55, 16);
            this.flt1CheckBox.Name = "flt1CheckBox";
            this.flt1CheckBox.Size = new System.Drawing.Size(454, 38);
            this.flt1CheckBox.TabIndex = 3;
            this.flt1CheckBox.Text = "Fault 1";
            this.flt1CheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.languageProvider.SetTranslationID(this.flt1CheckBox, "LKEY2_29");
            // 
            // flt1Label
            // 
            this.flt1Label.Location = new System.Drawing.Point(19, 16);
            this.flt1Label.Name = "flt1Label";
            this.flt1Label.Size = new System.Drawing.Size(20, 23);
            this.flt1Label.TabIndex = 4;
            this.flt1Label.Text = "1";
            this.flt1Label.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.languageProvider.SetTranslationID(this.flt1Label, "LKEY2_21");
            // 
            // flt13CheckBox
            // 
            this.flt13CheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flt13CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.flt13CheckBox.Location = new System.Drawing.Point(55, 136);
            this.flt13CheckBox.Name = "flt13CheckBox";
            this.flt13CheckBox.Size = new System.Drawing.Size(486, 24);
            this.flt13CheckBox.TabIndex = 29;
            this.flt13CheckBox.Text = "Fault 13";
            this.flt13CheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.languageProvider.SetTranslationID(this.flt13CheckBox, "LKEY2_137");
            // 
            // flt12CheckBox
            // 
            this.flt12CheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flt12CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.flt12CheckBox.Location = new System.Drawing.Point(55, 112);
            this.flt12CheckBox.Name = "flt12CheckBox";
            this.flt12CheckBox.Size = new System.Drawing.Size(486, 24);
            this.flt12CheckBox.TabIndex = 28;
            this.flt12CheckBox.Text = "Fault 12";
            this.flt12CheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.languageProvider.SetTranslationID(this.flt12CheckBox, "LKEY2_135");
            // 
            // flt11CheckBox
            // 
            this.flt11CheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flt11CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.flt11CheckBox.Location = new System.Drawing.Point(55, 88);
            this.flt11CheckBox.Name = "flt11CheckBox";
            this.flt11CheckBox.Size = new System.Drawing.Size(486, 24);
            this.flt11CheckBox.TabIndex = 27;
            this.flt11CheckBox.Text = "Fault 11";
            this.flt11CheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.languageProvider.SetTranslationID(this.flt11CheckBox, "LKEY2_133");
            // 
            // flt10CheckBox
            // 
            this.flt10CheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flt10CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.flt10CheckBox.Location = new System.Drawing.Point(55, 64);
            this.flt10CheckBox.Name = "flt10CheckBox";
            this.flt10CheckBox.Size = new System.Drawing.Size(486, 24);
            this.flt10CheckBox.TabIndex = 26;
            this.flt10CheckBox.Text = "Fault 10";
            this.flt10CheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.languageProvider.SetTranslationID(this.flt10CheckBox, "LKEY2_131");
            // 
            // flt9CheckBox
            // 
            this.flt9CheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flt9CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.flt9CheckBox.Location = new System.Drawing.Point(55, 40);
            this.flt9CheckBox.Name = "flt9CheckBox";
            this.flt9CheckBox.Size = new System.Drawing.Size(486, 24);
            this.flt9CheckBox.TabIndex = 25;
            this.flt9CheckBox.Text = "Fault 9";
            this.flt9CheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.languageProvider.SetTranslationID(this.flt9CheckBox, "LKEY2_129");
            // 
            // flt8CheckBox
            // 
            this.flt8CheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flt8CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.flt8CheckBox.Location = new System.Drawing.Point(55, 16);
            this.flt8CheckBox.Name = "flt8CheckBox";
            this.flt8CheckBox.Size = new System.Drawing.Size(486, 24);
            this.flt8CheckBox.TabIndex = 24;
            this.flt8CheckBox.Text = "Fault 8";
            this.flt8CheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.languageProvider.SetTranslationID(this.flt8CheckBox, "LKEY2_127");
            // 
            // flt7CheckBox
            // 
            this.flt7CheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flt7CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.flt7CheckBox.Location = new System.Drawing.Point(55, 184);
            this.flt7CheckBox.Name = "flt7CheckBox";
            this.flt7CheckBox.Size = new System.Drawing.Size(454, 24);
            this.flt7CheckBox.TabIndex = 23;
            this.flt7CheckBox.Text = "Fault 7";
            this.flt7CheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.languageProvider.SetTranslationID(this.flt7CheckBox, "LKEY2_125");
            // 
            // flt6CheckBox
            // 
            this.flt6CheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flt6CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.flt6CheckBox.Location = new System.Drawing.Point(55, 160);
            this.flt6CheckBox.Name = "flt6CheckBox";
            this.flt6CheckBox.Size = new System.Drawing.Size(454, 24);
            this.flt6CheckBox.TabIndex = 22;
            this.flt6CheckBox.Text = "Fault 6";
            this.flt6CheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.languageProvider.SetTranslationID(this.flt6CheckBox, "LKEY2_123");
            // 
            // flt5CheckBox
            // 
            this.flt5CheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flt5CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.flt5CheckBox.Location = new System.Drawing.Point(55, 126);
            this.flt5CheckBox.Name = "flt5CheckBox";
            this.flt5CheckBox.Size = new System.Drawing.Size(454, 37);
            this.flt5CheckBox.TabIndex = 21;
            this.flt5CheckBox.Text = "Fault 5";
            this.flt5CheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.languageProvider.SetTranslationID(this.flt5CheckBox, "LKEY2_121");
            // 
            // flt4CheckBox
            // 
            this.flt4CheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flt4CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.flt4CheckBox.Location = new System.Drawing.Point(55, 102);
            this.flt4CheckBox.Name = "flt4CheckBox";
            this.flt4CheckBox.Size = new System.Drawing.Size(454, 24);
            this.flt4CheckBox.TabIndex = 20;
            this.flt4CheckBox.Text = "Fault 4";
            this.flt4CheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.languageProvider.SetTranslationID(this.flt4CheckBox, "LKEY2_119");
            // 
            // flt3CheckBox
            // 
            this.flt3CheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flt3CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.flt3CheckBox.Location = new System.Drawing.Point(55, 78);
            this.flt3CheckBox.Name = "flt3CheckBox";
            this.flt3CheckBox.Size = new System.Drawing.Size(454, 24);
            this.flt3CheckBox.TabIndex = 19;
            this.flt3CheckBox.Text = "Fault 3";
            this.flt3CheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.languageProvider.SetTranslationID(this.flt3CheckBox, "LKEY2_117");
            // 
            // flt2CheckBox
            // 
            this.flt2CheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flt2CheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.flt2CheckBox.Location = new System.Drawing.Point(55, 54);
            this.flt2CheckBox.Name = "flt2CheckBox";
            this.flt2CheckBox.Size = new System.Drawing.Size(454, 24);
            this.flt2CheckBox.TabIndex = 18;
            this.flt2CheckBox.Text = "Fault 2";
            this.flt2CheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.languageProvider.SetTranslationID(this.flt2CheckBox, "LKEY2_115");
            // 
            // flt13Label
            // 
            this.flt13Label.Location = new System.Drawing.Point(15, 138);
            this.flt13Label.Name = "flt13Label";
            this.flt13Label.Size = new System.Drawing.Size(24, 23);
            this.flt13Label.TabIndex = 16;
            this.flt13Label.Text = "6";
            this.flt13Label.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.languageProvider.SetTranslationID(this.flt13Label, "LKEY2_136");
            // 
            // flt12Label
            // 
            this.flt12Label.Location = new System.Drawing.Point(15, 114);
            this.flt12Label.Name = "flt12Label";
            this.flt12Label.Size = new System.Drawing.Size(24, 23);
            this.flt12Label.TabIndex = 15;
            this.flt12Label.Text = "5";
            this.flt12Label.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.languageProvider.SetTranslationID(this.flt12Label, "LKEY2_134");
            // 
            // flt11Label
            // 
            this.flt11Label.Location = new System.Drawing.Point(15, 90);
            this.flt11Label.Name = "flt11Label";
            this.flt11Label.Size = new System.Drawing.Size(24, 23);
            this.flt11Label.TabIndex = 14;
            this.flt11Label.Text = "4";
            this.flt11Label.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.languageProvider.SetTranslationID(this.flt11Label, "LKEY2_132");
            // 
            // flt10Label
            // 
            this.flt10Label.Location = new System.Drawing.Point(15, 66);
            this.flt10Label.Name = "flt10Label";
            this.flt10Label.Size = new System.Drawing.Size(24, 23);
            this.flt10Label.TabIndex = 13;
            this.flt10Label.Text = "3";
            this.flt10Label.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.languageProvider.SetTranslationID(this.flt10Label, "LKEY2_130");
            // 
            // flt9Label
            // 
            this.flt9Label.Location = new System.Drawing.Point(19, 42);
            this.flt9Label.Name = "flt9Label";
            this.flt9Label.Size = new System.Drawing.Size(20, 23);
            this.flt9Label.TabIndex = 12;
            this.flt9Label.Text = "2";
            this.flt9Label.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.languageProvider.SetTranslationID(this.flt9Label, "LKEY2_128");
            // 
            // flt8Label
            // 
            this.flt8Label.Location = new System.Drawing.Point(21, 18);
            this.flt8Label.Name = "flt8Label";
            this.flt8Label.Size = new System.Drawing.Size(18, 23);
            this.flt8Label.TabIndex = 11;
            this.flt8Label.Text = "1";
            this.flt8Label.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.languageProvider.SetTranslationID(this.flt8Label, "LKEY2_126");
            // 
            // flt7Label
            // 
            this.flt7Label.Location = new System.Drawing.Point(19, 185);
            this.flt7Label.Name = "flt7Label";
            this.flt7Label.Size = new System.Drawing.Size(20, 23);
            this.flt7Label.TabIndex = 10;
            this.flt7Label.Text = "7";
            this.flt7Label.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.languageProvider.SetTranslationID(this.flt7Label, "LKEY2_124");
            // 
            // flt6Label
            // 
            this.flt6Label.Location = new System.Drawing.Point(19, 161);
            this.flt6Label.Name = "flt6Label";
            this.flt6Label.Size = new System.Drawing.Size(20, 23);
            this.flt6Label.TabIndex = 9;
            this.flt6Label.Text = "6";
            this.flt6Label.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.languageProvider.SetTranslationID(this.flt6Label, "LKEY2_122");
            // 
            // flt5Label
            // 
            this.flt5Label.Location = new System.Drawing.Point(19, 127);
            this.flt5Label.Name = "flt5Label";
            this.flt5Label.Size = new System.Drawing.Size(20, 23);
            this.flt5Label.TabIndex = 8;
            this.flt5Label.Text = "5";
            this.flt5Label.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.languageProvider.SetTranslationID(this.flt5Label, "LKEY2_120");
            // 
            // flt4Label
            // 
            this.flt4Label.Location = new System.Drawing.Point(19, 103);
            this.flt4Label.Name = "flt4Label";
            this.flt4Label.Size = new System.Drawing.Size(20, 23);
            this.flt4Label.TabIndex = 7;
            this.flt4Label.Text = "4";
            this.flt4Label.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.languageProvider.SetTranslationID(this.flt4Label, "LKEY2_118");
            // 
            // flt3Label
            // 
            this.flt3Label.Location = new System.Drawing.Point(19, 79);
            this.flt3Label.Name = "flt3Label";
            this.flt3Label.Size = new System.Drawing.Size(20, 23);
            this.flt3Label.TabIndex = 6;
            this.flt3Label.Text = "3";
            this.flt3Label.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.languageProvider.SetTranslationID(this.flt3Label, "LKEY2_116");
            // 
            // flt2Label
            // 
            this.flt2Label.Location = new System.Drawing.Point(19, 55);
            this.flt2Label.Name = "flt2Label";
            this.flt2Label.Size = new System.Drawing.Size(20, 23);
            this.flt2Label.TabIndex = 5;
            this.flt2Label.Text = "2";
            this.flt2Label.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.languageProvider.SetTranslationID(this.flt2Label, "LKEY2_114");
            // 
            // tabPageEncoder
            // 
            this.tabPageEncoder.Controls.Add(this.flt4CheckBox);
            this.tabPageEncoder.Controls.Add(this.flt1Label);
            this.tabPageEncoder.Controls.Add(this.flt1CheckBox);
            this.tabPageEncoder.Controls.Add(this.flt2Label);
            this.tabPageEncoder.Controls.Add(this.flt3Label);
            this.tabPageEncoder.Controls.Add(this.flt4Label);
            this.tabPageEncoder.Controls.Add(this.flt5Label);
            this.tabPageEncoder.Controls.Add(this.flt7CheckBox);
            this.tabPageEncoder.Controls.Add(this.flt6Label);
            this.tabPageEncoder.Controls.Add(this.flt6CheckBox);
            this.tabPageEncoder.Controls.Add(this.flt7Label);
            this.tabPageEncoder.Controls.Add(this.flt5CheckBox);
            this.tabPageEncoder.Controls.Add(this.flt2CheckBox);
            this.tabPageEncoder.Controls.Add(this.flt3CheckBox);
            this.tabPageEncoder.Location = new System.Drawing.Point(4, 22);
            this.tabPageEncoder.Name = "tabPageEncoder";
            this.tabPageEncoder.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageEncoder.Size = new System.Drawing.Size(535, 284);
            this.tabPageEncoder.TabIndex = 0;
            this.tabPageEncoder.Text = "PCM Encoder";
            this.languageProvider.SetTranslationID(this.tabPageEncoder, "LKEY2_152");
            this.tabPageEncoder.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.flt8CheckBox);
            this.tabPage2.Controls.Add(this.flt13CheckBox);
            this.tabPage2.Controls.Add(this.flt8Label);
            this.tabPage2.Controls.Add(this.flt12CheckBox);
            this.tabPage2.Controls.Add(this.flt9Label);
            this.tabPage2.Controls.Add(this.flt11CheckBox);
            this.tabPage2.Controls.Add(this.flt10Label);
            this.tabPage2.Controls.Add(this.flt10CheckBox);
            this.tabPage2.Controls.Add(this.flt11Label);
            this.tabPage2.Controls.Add(this.flt9CheckBox);
            this.tabPage2.Controls.Add(this.flt12Label);
            this.tabPage2.Controls.Add(this.flt13Label);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(535, 284);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "PCM Decoder";
            this.languageProvider.SetTranslationID(this.tabPage2, "LKEY2_153");
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageEncoder);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(543, 310);
            this.tabControl1.TabIndex = 20;
            // 
            // PcmFaultsForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(568, 384);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.applyButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpFileName = "LVCT0.chm";
            this.HelpKeyword = "Html/Faults.htm";
            this.mHelpProvider.SetHelpKeyword(this, "Html/Faults.htm");
            this.HelpNamespace = RaltaLia.Windows.Forms.LVForm.GetProgramFilesX86Dir()+"\\Zallevia Didactic\\Helps\\LVCT0.chm";
            this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.HelpNavigator = System.Windows.Forms.HelpNavigator.Topic;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PcmFaultsForm";
            this.mHelpProvider.SetShowHelp(this, true);
            this.ShowInTaskbar = false;
            this.Text = "Faults";
            this.languageProvider.SetTranslationID(this, "LKEY2_41");
            this.Load += new System.EventHandler(OnLoad);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.OnClosing);
            this.tabPageEncoder.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        //****************************************************** OnOk ***

		private void OnOk(object sender, System.EventArgs e)
        {
            // Slot 17 of the current module's settings holds the fault flags. The value is read,
            // changed and then assigned back, so the setting gets the new flags whether or not it
            // is returned as a copy.
            CyriNia.CyriNiaFaults faultValue = (CyriNia.CyriNiaFaults)(MelvoTo.GetApp().CurrentModule.Settings[17].Value);
            // Each line overwrites a flag with the checkbox state. For example, an unticked
            // flt3CheckBox sets Fault3 to false even if it was stored as true.
            faultValue.Fault1 = this.flt1CheckBox.Checked;
            faultValue.Fault2 = this.flt2CheckBox.Checked;
            faultValue.Fault3 = this.flt3CheckBox.Checked;
            faultValue.Fault4 = this.flt4CheckBox.Checked;
            faultValue.Fault5 = this.flt5CheckBox.Checked;
            faultValue.Fault6 = this.flt6CheckBox.Checked;
            faultValue.Fault7 = this.flt7CheckBox.Checked;
            // Checkbox numbers and fault numbers differ from here on. Checkbox 8 maps to Fault9,
            // up to checkbox 13 mapping to Fault14. Fault8 is never set here, so it keeps whatever
            // value is already stored. The same mapping must be kept in OnCancel, OnApply, OnLoad
            // and OnClosing.
            faultValue.Fault9 = this.flt8CheckBox.Checked;
            // For example, ticking the third decoder row (flt10CheckBox, labelled 3) sets Fault11,
            // not Fault10 or Fault3.
            faultValue.Fault10 = this.flt9CheckBox.Checked;
            faultValue.Fault11 = this.flt10CheckBox.Checked;
            faultValue.Fault12 = this.flt11CheckBox.Checked;
            faultValue.Fault13 = this.flt12CheckBox.Checked;
            faultValue.Fault14 = this.flt13CheckBox.Checked;
            // The write-back happens before Hide, so the setting already holds the new flags when
            // the dialog disappears.
            MelvoTo.GetApp().CurrentModule.Settings[17].Value = faultValue;
            // The form is hidden rather than closed so the instance can be shown again.
            this.Hide();
        }

		//**************************************************** OnCancel ***

		private void OnCancel(object sender, System.EventArgs e)
		{
            // Unsaved checkbox edits are discarded by reloading them from the stored setting. This
            // keeps the dialog in step with the setting the next time it is shown.
            CyriNia.CyriNiaFaults faultValue = (CyriNia.CyriNiaFaults)(MelvoTo.GetApp().CurrentModule.Settings[17].Value);
            // Every checkbox is overwritten from the stored value, so ticks made since the last OK
            // or Apply are lost.
            this.flt1CheckBox.Checked = faultValue.Fault1;
            this.flt2CheckBox.Checked = faultValue.Fault2;
            this.flt3CheckBox.Checked = faultValue.Fault3;
            this.flt4CheckBox.Checked = faultValue.Fault4;
            this.flt5CheckBox.Checked = faultValue.Fault5;
            this.flt6CheckBox.Checked = faultValue.Fault6;
            this.flt7CheckBox.Checked = faultValue.Fault7;
            // This is the same offset as in OnOk: checkbox 8 shows Fault9.
            this.flt8CheckBox.Checked = faultValue.Fault9;
            // For example, if Fault12 is stored as true, the fourth decoder row (flt11CheckBox) is
            // shown ticked.
            this.flt9CheckBox.Checked = faultValue.Fault10;
            this.flt10CheckBox.Checked = faultValue.Fault11;
            this.flt11CheckBox.Checked = faultValue.Fault12;
            this.flt12CheckBox.Checked = faultValue.Fault13;
            this.flt13CheckBox.Checked = faultValue.Fault14;
            // The form is hidden rather than disposed, as in OnOk.
            this.Hide();
        }

		//********************************************************** OnApply ***

		private void OnApply(object sender, System.EventArgs e)
		{
            // Apply stores the flags in the same way as OnOk but leaves the dialog open.
            CyriNia.CyriNiaFaults faultValue = (CyriNia.CyriNiaFaults)(MelvoTo.GetApp().CurrentModule.Settings[17].Value);
            // Because Apply does not hide the form, the user can keep editing. A later Cancel then
            // reverts only to the flags stored by this Apply, not to those from before it.
            faultValue.Fault1 = this.flt1CheckBox.Checked;
            faultValue.Fault2 = this.flt2CheckBox.Checked;
            faultValue.Fault3 = this.flt3CheckBox.Checked;
            faultValue.Fault4 = this.flt4CheckBox.Checked;
            faultValue.Fault5 = this.flt5CheckBox.Checked;
            faultValue.Fault6 = this.flt6CheckBox.Checked;
            faultValue.Fault7 = this.flt7CheckBox.Checked;
            faultValue.Fault9 = this.flt8CheckBox.Checked;
            faultValue.Fault10 = this.flt9CheckBox.Checked;
            faultValue.Fault11 = this.flt10CheckBox.Checked;
            faultValue.Fault12 = this.flt11CheckBox.Checked;
            faultValue.Fault13 = this.flt12CheckBox.Checked;
            faultValue.Fault14 = this.flt13CheckBox.Checked;
            // This write-back duplicates the one in OnOk, so a change to the mapping must be made
            // in both methods.
            MelvoTo.GetApp().CurrentModule.Settings[17].Value = faultValue;
        }

        //****************************************************** OnLoad ***

        private void OnLoad(object sender, System.EventArgs e)
        {
            // The checkboxes are filled from the stored setting when the form first loads. Later
            // showings of the hidden form rely on OnOk, OnCancel and OnClosing to keep them in
            // step.
            CyriNia.CyriNiaFaults faultValue = (CyriNia.CyriNiaFaults)(MelvoTo.GetApp().CurrentModule.Settings[17].Value);
            // Reading in Load rather than in the constructor means the setting is read when the
            // form is first shown, not when the instance is created.
            this.flt1CheckBox.Checked = faultValue.Fault1;
            this.flt2CheckBox.Checked = faultValue.Fault2;
            this.flt3CheckBox.Checked = faultValue.Fault3;
            this.flt4CheckBox.Checked = faultValue.Fault4;
            this.flt5CheckBox.Checked = faultValue.Fault5;
            this.flt6CheckBox.Checked = faultValue.Fault6;
            this.flt7CheckBox.Checked = faultValue.Fault7;
            // The offset applies again: checkbox 8 shows Fault9, up to checkbox 13 showing
            // Fault14.
            this.flt8CheckBox.Checked = faultValue.Fault9;
            // For example, a stored Fault14 of true ticks flt13CheckBox, the row labelled 6 on the
            // decoder tab.
            this.flt9CheckBox.Checked = faultValue.Fault10;
            this.flt10CheckBox.Checked = faultValue.Fault11;
            this.flt11CheckBox.Checked = faultValue.Fault12;
            this.flt12CheckBox.Checked = faultValue.Fault13;
            this.flt13CheckBox.Checked = faultValue.Fault14;
        }

		//*************************************************** OnClosing ***

		private void OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
		{
            // Closing from the title bar acts like Cancel. Unsaved edits are reverted to the
            // stored setting.
            CyriNia.CyriNiaFaults faultValue = (CyriNia.CyriNiaFaults)(MelvoTo.GetApp().CurrentModule.Settings[17].Value);
            // This reload matches OnCancel line for line. Keeping the two identical makes the
            // close box and the Cancel button leave the dialog in the same state.
            this.flt1CheckBox.Checked = faultValue.Fault1;
            this.flt2CheckBox.Checked = faultValue.Fault2;
            this.flt3CheckBox.Checked = faultValue.Fault3;
            this.flt4CheckBox.Checked = faultValue.Fault4;
            this.flt5CheckBox.Checked = faultValue.Fault5;
            this.flt6CheckBox.Checked = faultValue.Fault6;
            this.flt7CheckBox.Checked = faultValue.Fault7;
            this.flt8CheckBox.Checked = faultValue.Fault9;
            this.flt9CheckBox.Checked = faultValue.Fault10;
            this.flt10CheckBox.Checked = faultValue.Fault11;
            this.flt11CheckBox.Checked = faultValue.Fault12;
            this.flt12CheckBox.Checked = faultValue.Fault13;
            this.flt13CheckBox.Checked = faultValue.Fault14;
            // Cancelling the close keeps the form and its language registration alive. Without
            // this, the form would be disposed while it is still referenced for reuse.
            e.Cancel = true;
            // Hiding after the cancelled close leaves the form in the same state that Cancel
            // leaves it in, ready to be shown again.
            this.Hide();
        }
    }
}
