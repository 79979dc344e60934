/*
 * Shows a fixed-size dialog whose title and message are chosen from three message kinds, with a
 * checkbox that lets the user stop seeing that kind. The constructor registers the translation
 * provider, applies the UI language, and then sets the texts for the chosen MsgType. On OK, the
 * inverse of the checkbox is stored in ShowValidationMsg or ShowSpanMsg. HasCancelButton shows or
 * hides the Cancel button and re-centres the buttons to match.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace RaltaLia.Instruments.MelvaVan
{
    using RaltaLia.Localization;
    using RaltaLia.Windows.Forms;
    using System.Resources;
    using System.Reflection;

    /// <summary>
    /// Spectrum Analyzer validation message form.
    /// </summary>
    public class MelvaVanValidationForm : RaltaLia.Windows.Forms.LVForm, ITranslatableContainer
    {
        #region Message type enumeration
        /// <summary>
        /// Spectrum Analyzer message codes.
        /// </summary>
        public enum MsgType
        {
            /// <summary>
            /// Maximum input changed.
            /// </summary>
            MaximumInput,

            /// <summary>
            /// Linear/Logarithmic change.
            /// </summary>
            Scale,

            /// <summary>
            /// Span change.
            /// </summary>
            Span
        }
        #endregion

        #region Constructor / Destructor
        /// <summary>
        /// Instanciates a new MelvaVanValidationPage.
        /// </summary>
        public MelvaVanValidationForm(MelvaVanValidationForm.MsgType msgType)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Registration comes before SetLanguage so the provider is in the table when the
            // language is applied.
            LVLanguage.LanguagePropertyProviderHashtable.Add(this, mLanguageProvider);
            SetLanguage(System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
            // Change message type
            this.messageType = msgType;
            // Runs after SetLanguage, so these texts are the ones that remain. MaximumInput and
            // Scale share the title key but show different messages. Any value outside the enum,
            // for example a cast int 7, gets the MaximumInput texts.
            switch (this.messageType)
            {
                case MelvaVanValidationForm.MsgType.MaximumInput:
                    this.Text = LVLanguage.GetText("LKEY_133", Assembly.GetExecutingAssembly());
                    labelMessage.Text = LVLanguage.GetText("LKEY_134", Assembly.GetExecutingAssembly());
                    break;
                case MelvaVanValidationForm.MsgType.Scale:
                    this.Text = LVLanguage.GetText("LKEY_133", Assembly.GetExecutingAssembly());
                    labelMessage.Text = LVLanguage.GetText("LKEY_136", Assembly.GetExecutingAssembly());
                    break;
                case MelvaVanValidationForm.MsgType.Span:
                    this.Text = LVLanguage.GetText("LKEY_147", Assembly.GetExecutingAssembly());
                    labelMessage.Text = LVLanguage.GetText("LKEY_145", Assembly.GetExecutingAssembly());
                    break;
                default:
                    this.Text = LVLanguage.GetText("LKEY_133", Assembly.GetExecutingAssembly());
                    labelMessage.Text = LVLanguage.GetText("LKEY_134", Assembly.GetExecutingAssembly());
                    break;
            }
        }

        /// <summary>
        /// Gets the translate resource manager.
        /// </summary>
        /// <returns></returns>
        public ResourceManager GetRessMgr()
        {
            return LVLanguage.GetTranslateResManager(Assembly.GetExecutingAssembly());
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Member functions
        /// <summary>
        /// Wired only to btnOk, so closing through Cancel leaves both flags unchanged. A ticked box
        /// stores false, which means "do not show again".
        /// </summary>
        private void OnBtnOkClick(object sender, System.EventArgs e)
        {
            MelvaVanSettings settings = (MelvaVanSettings)MelvaVan.GetApp().Module.Settings;
            switch (this.messageType)
            {
                // These two kinds share ShowValidationMsg, so ticking the box for either one sets
                // that single flag.
                case (MelvaVanValidationForm.MsgType.MaximumInput):
                case (MelvaVanValidationForm.MsgType.Scale):
                    settings[MelvaVanSettings.Setting.ShowValidationMsg].Value = !checkBoxNotAgain.Checked;
                    break;
                case (MelvaVanValidationForm.MsgType.Span):
                    settings[MelvaVanSettings.Setting.ShowSpanMsg].Value = !checkBoxNotAgain.Checked;
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// Also moves AcceptButton's partner: Escape maps to Cancel when it is shown, and to OK
        /// otherwise.
        /// </summary>
        public bool HasCancelButton
        {
            get { return btnCancel.Visible; }
            set
            {
                if (value == true)
                {
                    this.btnCancel.Visible = true;
                    this.CancelButton = this.btnCancel;
                    // The two 64-pixel buttons and an 8-pixel gap form a 136-pixel group centred
                    // on the form width. For example, with a Width of 380, OK starts at 190 - 68 =
                    // 122 and Cancel at 122 + 72 = 194.
                    this.btnOk.Location = new Point(this.Width / 2 - (this.btnOk.Width + this.btnCancel.Width + 8) / 2
                        , this.btnOk.Location.Y);
                    this.btnCancel.Location = new Point(this.Width / 2 - (this.btnOk.Width + this.btnCancel.Width + 8) / 2 + this.btnOk.Width + 8
                        , this.btnOk.Location.Y);
                }
                else
                {
                    this.btnCancel.Visible = false;
                    this.CancelButton = this.btnOk;
                    // With Cancel hidden, only OK is centred: 190 - 32 = 158 for the same 380
                    // width.
                    this.btnOk.Location = new Point(this.Width / 2 - (this.btnOk.Width) / 2
                        , this.btnOk.Location.Y);
                }
            }
        }
        #endregion

        #region Member variables
        /// <summary>
        /// Set once in the constructor and read again on OK to choose which flag to write.
        /// </summary>
        protected MsgType messageType;
        private RaltaLia.Windows.Forms.LVButton btnCancel;
        protected LVLanguagePropertyProvider mLanguageProvider;
        private System.Windows.Forms.Label labelMessage;
        private RaltaLia.Windows.Forms.LVCheckBox checkBoxNotAgain;
        private RaltaLia.Windows.Forms.LVButton btnOk;
        /// <summary>
        /// Owns mLanguageProvider and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelMessage = new System.Windows.Forms.Label();
            this.checkBoxNotAgain = new RaltaLia.Windows.Forms.LVCheckBox();
            this.btnOk = new RaltaLia.Windows.Forms.LVButton();
            this.mLanguageProvider = new RaltaLia.Windows.Forms.LVLanguagePropertyProvider(this.components);
            this.btnCancel = new RaltaLia.Windows.Forms.LVButton();
            this.SuspendLayout();
            // 
            // mHelpProvider
            // 
            this.mHelpProvider.HelpNamespace = RaltaLia.Windows.Forms.LVForm.GetProgramFilesX86Dir() + @"\Festo Didactic\Helps\LVCTSpectrumAn0.chm";
            // 
            // labelMessage
            // 
            this.labelMessage.Location = new System.Drawing.Point(16, 16);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(344, 40);
            this.labelMessage.TabIndex = 0;
            this.labelMessage.Text = "label1";
            // 
            // checkBoxNotAgain
            // 
            this.checkBoxNotAgain.Location = new System.Drawing.Point(16, 64);
            this.checkBoxNotAgain.Name = "checkBoxNotAgain";
            this.checkBoxNotAgain.Size = new System.Drawing.Size(344, 24);
            this.checkBoxNotAgain.TabIndex = 1;
            this.checkBoxNotAgain.Text = "checkBox1";
            this.mLanguageProvider.SetTranslationID(this.checkBoxNotAgain, "LKEY_135");
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(152, 100);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(64, 24);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "button1";
            this.mLanguageProvider.SetTranslationID(this.btnOk, "LKEY_137");
            this.btnOk.Click += new System.EventHandler(this.OnBtnOkClick);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(224, 100);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(64, 24);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "button2";
            this.mLanguageProvider.SetTranslationID(this.btnCancel, "LKEY_146");
            this.btnCancel.Visible = false;
            // 
            // MelvaVanValidationForm
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.btnOk;
            this.ClientSize = new System.Drawing.Size(368, 134);
            this.ControlBox = false;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.checkBoxNotAgain);
            this.Controls.Add(this.labelMessage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpFileName = "LVCTSpectrumAn0.chm";
            this.HelpKeyword = "Html/Overview.htm";
            this.mHelpProvider.SetHelpKeyword(this, "Html/Overview.htm");
            this.HelpNamespace = RaltaLia.Windows.Forms.LVForm.GetProgramFilesX86Dir() + @"\Festo Didactic\Helps\LVCTSpectrumAn0.chm";
            this.HelpNavigator = System.Windows.Forms.HelpNavigator.Topic;
            this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MelvaVanValidationForm";
            this.mHelpProvider.SetShowHelp(this, true);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MelvaVanValidationForm";
            this.mLanguageProvider.SetTranslationID(this, "LKEY_133");
            this.ResumeLayout(false);

        }
        #endregion
    }
}
