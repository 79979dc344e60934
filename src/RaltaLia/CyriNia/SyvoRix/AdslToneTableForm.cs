/*
 * Shows a 32-tone bits-per-tone table as two columns of label and numeric box pairs, each pair
 * tied to a tone index by its Tag, in either an editable layout in tone order or a read-only
 * layout ordered by the ToneOrder array. The caller hands in the table through BitPerTone. Apply
 * copies every box back into the stored array by Tag and raises WriteBitPerTone, while Default
 * only raises WriteDefaultTone. UpdateWarning recomputes the totals, data bytes, trellis overhead
 * and a single warning from the 24 boxes named with the Edit prefix. It runs after each validated
 * entry, each Apply to All, each table assignment and each change of the two module settings. The
 * trellis and Reed-Solomon switches are read from the current module at construction and kept in
 * step through setting events, and closing only hides the window, so one instance serves for the
 * form's whole life.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using RaltaLia.Localization;
using RaltaLia.Util;
using RaltaLia.Windows.Forms;
using System.Reflection;
using RaltaLia;

#endregion

namespace RaltaLia.CyriNia.SyvoRix
{
    public class AdslToneTableForm : LVForm, ITranslatableContainer
    {
        #region Members

        /// <summary>
        ///     The language provider control
        /// </summary>
        private LVLanguagePropertyProvider languageProvider;

        /// <summary>
        /// The tone labels carry their tone index 0 to 31 in Tag, with tones 0 to 15 in the left
        /// column and 16 to 31 in the right, each row aligned with the bit box of the same Tag.
        /// Their text is rebuilt whenever a table is laid out.
        /// </summary>
        private LVLabel labelTone0;
        private LVLabel labelTone1;
        private LVLabel labelTone2;
        private LVLabel labelTone3;
        private LVLabel labelTone4;
        private LVLabel labelTone5;
        private LVLabel labelTone6;
        private LVLabel labelTone7;
        private LVLabel labelTone8;
        private LVLabel labelTone9;
        private LVLabel labelTone10;
        private LVLabel labelTone11;
        private LVLabel labelTone12;
        private LVLabel labelTone13;
        private LVLabel labelTone14;
        private LVLabel labelTone15;
        private LVLabel labelTone27;
        private LVLabel labelTone24;
        private LVLabel labelTone28;
        private LVLabel labelTone23;
        private LVLabel labelTone29;
        private LVLabel labelTone30;
        private LVLabel labelTone31;
        private LVLabel labelTone22;
        private LVLabel labelTone21;
        private LVLabel labelTone20;
        private LVLabel labelTone19;
        private LVLabel labelTone18;
        private LVLabel labelTone17;
        private LVLabel labelTone16;
        private LVLabel labelBitsHead1;
        private LVLabel labelBitsHead2;
        private LVLabel labelTone25;
        private LVLabel labelTone26;
        private LVLabel labelWarning;
        private LVButton buttonApply;
        private LVButton buttonRules;
        /// <summary>
        /// Bit boxes are told apart by name. The boxes for tones 0 to 6 and 16 lack the Edit
        /// prefix, are read-only from the designer and are left out of every total. Boxes with
        /// either prefix are read and written by the layout and Apply loops.
        /// </summary>
        private LVNumericTextBox numTextBoxBit0;
        private LVNumericTextBox numTextBoxBit1;
        private LVNumericTextBox numTextBoxBit2;
        private LVNumericTextBox numTextBoxBit3;
        private LVNumericTextBox numTextBoxBit4;
        private LVNumericTextBox numTextBoxBit5;
        private LVNumericTextBox numTextBoxBit6;
        private LVNumericTextBox numTextBoxBit16;
        private LVNumericTextBox numTextBoxBitEdit7;
        private LVNumericTextBox numTextBoxBitEdit8;
        private LVNumericTextBox numTextBoxBitEdit9;
        private LVNumericTextBox numTextBoxBitEdit10;
        private LVNumericTextBox numTextBoxBitEdit11;
        private LVNumericTextBox numTextBoxBitEdit12;
        private LVNumericTextBox numTextBoxBitEdit13;
        private LVNumericTextBox numTextBoxBitEdit14;
        private LVNumericTextBox numTextBoxBitEdit15;
        private LVNumericTextBox numTextBoxBitEdit17;
        private LVNumericTextBox numTextBoxBitEdit18;
        private LVNumericTextBox numTextBoxBitEdit19;
        private LVNumericTextBox numTextBoxBitEdit20;
        private LVNumericTextBox numTextBoxBitEdit21;
        private LVNumericTextBox numTextBoxBitEdit22;
        private LVNumericTextBox numTextBoxBitEdit23;
        private LVNumericTextBox numTextBoxBitEdit24;
        private LVNumericTextBox numTextBoxBitEdit25;
        private LVNumericTextBox numTextBoxBitEdit26;
        private LVNumericTextBox numTextBoxBitEdit27;
        private LVNumericTextBox numTextBoxBitEdit28;
        private LVNumericTextBox numTextBoxBitEdit29;
        private LVNumericTextBox numTextBoxBitEdit30;
        private LVNumericTextBox numTextBoxBitEdit31;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The rules dialog is kept for the form's lifetime, and its trellis and Reed-Solomon flags
        /// are copied from this form's switches at construction and on each setting change.
        /// </summary>
        private AdslRulesForm rulesForm;
        /// <summary>
        /// Chooses which layout the BitPerTone and ToneOrder setters apply. It starts as ReadOnly
        /// and changes only through DisplayMode.
        /// </summary>
        private EditMode displayMode;
        /// <summary>
        /// Row-to-tone map for the read-only layout: entry i names the tone whose bits are shown in
        /// row i. Until ToneOrder is set every entry is zero, so every read-only row shows the
        /// entry of tone 0.
        /// </summary>
        private uint[] toneBits;

        private LVButton defaultButton;
        private LVButton applyToAllButton;
        private LVLabel bitsUsedTextLabel;
        private LVLabel bitsUsedLabel;
        private LVNumericTextBox applyToAllTextBox;

        private LVLabel bytesUsedLabel;
        private LVLabel bytesusedTextLabel;
        private LVLabel trellisBitsLabel;
        private LVLabel trellisBitsTextLabel;
        private LVLabel dataBytesLabel;
        private LVLabel dataBytesTextLabel;

        private LVLabel tonesHead1;
        private LVLabel tonesHead2;
        /// <summary>
        /// The 32-entry table. After BitPerTone is set it is the caller's own array, and Apply
        /// writes into it in place.
        /// </summary>
        private uint[] bitsPerTone;
        /// <summary>
        /// These switches drive the raise from 1 to 2 in BitTextChanged, the trellis byte formula
        /// and the warning checks.
        /// </summary>
        protected bool trellisCoding;
        protected bool reedSolomon;
        /// <summary>
        /// Holds the result of the last UpdateWarning run, true while a warning is shown. It is
        /// false until the first run.
        /// </summary>
        private bool ErrorShown;

        #endregion

        #region Constructor/Destructor

        /// <summary>
        ///     Constructor.
        /// </summary>
        public AdslToneTableForm()
        {
            // InitializeComponent must run first, since the lines below use labelWarning and
            // languageProvider, which it creates.
            InitializeComponent();

            displayMode = EditMode.ReadOnly;
            // The rules form is created before the settings are read so that their values can be
            // copied into it.
            rulesForm = new AdslRulesForm();

            // Both arrays hold 32 entries to match the 32 rows, and the setters below ignore
            // arrays of any other length.
            bitsPerTone = new uint[32];
            toneBits = new uint[32];
            Closing += new CancelEventHandler(this.AdslToneTableForm_Closing);

            // Setting 13 of the current module holds the trellis coding switch and setting 17 the
            // Reed-Solomon switch. Both are copied to the rules form as well, so it shows the same
            // state.
            if (((OnOffEnum)(MelvoTo.GetApp().CurrentModule.Settings[13].Value)) == OnOffEnum.On)
            {
                trellisCoding = true;
                rulesForm.TrellisCoding = true;
            }
            else
            {
                trellisCoding = false;
                rulesForm.TrellisCoding = false;
            }

            if (((OnOffEnum)(MelvoTo.GetApp().CurrentModule.Settings[17].Value)) == OnOffEnum.On)
            {
                reedSolomon = true;
                rulesForm.ReedSolomon = true;
            }
            else
            {
                reedSolomon = false;
                rulesForm.ReedSolomon = false;
            }

            // The handlers stay attached while the form lives, and closing only hides it, so a
            // hidden form still updates its switches and warning on each change.
            MelvoTo.GetApp().CurrentModule.Settings[17].SettingChanged += new EventHandler(this.OnSettingChanged);
            MelvoTo.GetApp().CurrentModule.Settings[13].SettingChanged += new EventHandler(this.OnSettingChanged);

            // The warning starts hidden until UpdateWarning first runs on a table.
            labelWarning.Hide();

            // The form has to be registered with its language provider before SetLanguage runs, so
            // that the translated texts get applied.
            LVLanguage.LanguagePropertyProviderHashtable.Add(this, languageProvider);
            SetLanguage(Thread.CurrentThread.CurrentUICulture.Name);

        }

        /// <summary>
        /// Handles SettingChanged from the two module settings. The sender is cast to LVSetting to
        /// read its Id and Value, so a sender of any other type throws InvalidCastException. Each
        /// handled case updates this form and the rules form together, then refreshes the totals
        /// and the warning so a hidden form is current when next shown.
        /// </summary>
        public void OnSettingChanged(Object sender, System.EventArgs args)
        {
            // Only settings 13 and 17 are handled here. Any other id is ignored and the warning is
            // left as it was.
            int sender_id = ((LVSetting)sender).Id;
            switch (sender_id)
            {
                case 13: //trellis
                    if (((OnOffEnum)(((LVSetting)sender).Value)) == OnOffEnum.On)
                    {
                        trellisCoding = true;
                        rulesForm.TrellisCoding = true;
                    }
                    else
                    {
                        trellisCoding = false;
                        rulesForm.TrellisCoding = false;
                    }
                    UpdateWarning();
                    break;
                case 17: //RS
                    if (((OnOffEnum)(((LVSetting)sender).Value)) == OnOffEnum.On)
                    {
                        reedSolomon = true; rulesForm.ReedSolomon = true;
                    }
                    else
                    {
                        reedSolomon = false; rulesForm.ReedSolomon = false;
                    }

                    UpdateWarning();
                    break;

            }
        }

        /// <summary>
        /// Reports whether the current table breaks a rule. It rereads both switches and reruns
        /// UpdateWarning, which also redraws the totals and shows or hides the warning, then
        /// returns the flag that this run set.
        /// </summary>
        public bool IsThereErrors()
        {
            // The switches are read again from the module settings, so the answer holds even if a
            // change event was missed. The rules form is not updated on this path.
            if (((OnOffEnum)(MelvoTo.GetApp().CurrentModule.Settings[17].Value)) == OnOffEnum.On)
            {
                reedSolomon = true;
            }
            else
            {
                reedSolomon = false;
            }

            if (((OnOffEnum)(MelvoTo.GetApp().CurrentModule.Settings[13].Value)) == OnOffEnum.On)
            {
                trellisCoding = true;
            }
            else
            {
                trellisCoding = false;
            }
            UpdateWarning();
            return ErrorShown;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The getter returns the stored array itself rather than a copy, so the caller sees
        /// Apply's writes. Passing null to the setter throws at value.Length.
        /// </summary>
        public uint[] BitPerTone
        {
            get { return bitsPerTone; }
            set
            {
                // An array of the wrong length is ignored, but the display and the warning are
                // still refreshed from the old table.
                if (value.Length == 32)
                {
                    // The caller's array is stored as it is, so later Apply clicks write into that
                    // same array.
                    bitsPerTone = value;
                }

                // In read-only mode the rows are laid out in toneBits order, and otherwise in tone
                // order.
                if (displayMode == EditMode.ReadOnly)
                    OrderBitNumber();
                else
                    OrderToneNumber();

                UpdateWarning();
            }
        }

        /// <summary>
        /// Apply raises the first event after the table is written, and Default raises the second
        /// without any change to the table. Both pass an empty EventArgs.
        /// </summary>
        public event EventHandler WriteBitPerTone;
        public event EventHandler WriteDefaultTone;

        /// <summary>
        /// Write-only: with no getter, the order can only be pushed in. In read-only mode each
        /// entry is used by OrderBitNumber as an index into bitsPerTone.
        /// </summary>
        public uint[] ToneOrder
        {
            set
            {
                // An array that is not 32 entries long is ignored. In edit mode the display is not
                // refreshed here.
                if (value.Length == 32)
                    toneBits = value;
                if (displayMode == EditMode.ReadOnly)
                    OrderBitNumber();
            }
        }

        /// <summary>
        /// ShowEdit and ShowReadOnly leave this value unchanged, so it can differ from the layout
        /// on screen until the next table assignment.
        /// </summary>
        public EditMode DisplayMode
        {
            get { return displayMode; }
            set { displayMode = value; }
        }

        #endregion

        #region Methods

        /// <summary>
        ///     Gets the ressource manger of this container
        /// </summary>
        /// <returns>The ressource manager of this container</returns>
        public ResourceManager GetRessMgr()
        {
            // Looks up the translation resources of the assembly that holds this form.
            return LVLanguage.GetTranslateResManager(Assembly.GetExecutingAssembly());
        }

        /// <summary>
        /// Show editable packet
        /// </summary>
        public void ShowEdit()
        {
            // The Edit boxes are unlocked, the height grown, the rows relaid in tone order and
            // then the form shown. The warning is not recomputed on this path.
            SetNumTextBoxRO(false);

            // The form height switches between 656 for editing and 375 for read-only, and the
            // shorter height hides the totals and the buttons.
            Size = new Size(Size.Width, 656);

            OrderToneNumber();

            Show();
        }

        /// <summary>
        /// Show readonly packet
        /// </summary>
        public void ShowReadOnly()
        {
            // Mirror of ShowEdit: the Edit boxes are locked, the shorter height is applied and the
            // rows are laid out through toneBits.
            SetNumTextBoxRO(true);

            Size = new Size(Size.Width, 375);

            OrderBitNumber();

            Show();
        }

        /// <summary>
        /// When language changed
        /// </summary>
        /// <param name="paramSender">who is the sender</param>
        /// <param name="paramEvent">Event parameter</param>
        public override void OnTranslate(object paramSender, EventArgs paramEvent)
        {
            // The base call runs first, and the headers, the Apply to All button and the total
            // captions are then set from this assembly's texts. Tone row labels are left alone
            // here and get their text at the next layout.
            base.OnTranslate(paramSender, paramEvent);

            labelBitsHead1.Text = LVLanguage.GetText("LKEY2_290", Assembly.GetExecutingAssembly());
            labelBitsHead2.Text = LVLanguage.GetText("LKEY2_290", Assembly.GetExecutingAssembly());

            tonesHead1.Text = LVLanguage.GetText("LKEY2_289", Assembly.GetExecutingAssembly());
            tonesHead2.Text = LVLanguage.GetText("LKEY2_289", Assembly.GetExecutingAssembly());

            applyToAllButton.Text = LVLanguage.GetText("LKEY2_288", Assembly.GetExecutingAssembly());

            bitsUsedTextLabel.Text = LVLanguage.GetText("LKEY2_52", Assembly.GetExecutingAssembly());
            bytesusedTextLabel.Text = LVLanguage.GetText("LKEY2_53", Assembly.GetExecutingAssembly());
            dataBytesTextLabel.Text = LVLanguage.GetText("LKEY2_161", Assembly.GetExecutingAssembly());
            trellisBitsTextLabel.Text = LVLanguage.GetText("LKEY2_162", Assembly.GetExecutingAssembly());
        }

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only on an explicit dispose is the designer container released, before the base form
            // does its own cleanup.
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

        #region Form Designer generated code

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.languageProvider = new RaltaLia.Windows.Forms.LVLanguagePropertyProvider(this.components);
            this.labelTone0 = new RaltaLia.Windows.Forms.LVLabel();
            this.labelTone1 = new RaltaLia.Windows.Forms.LVLabel();
            this.labelTone2 = new RaltaLia.Windows.Forms.LVLabel();
            this.labelTone3 = new RaltaLia.Windows.Forms.LVLabel();
            this.labelTone4 = new RaltaLia.Windows.Forms.LVLabel();
            this.labelTone5 = new RaltaLia.Windows.Forms.LVLabel();
            this.labelTone6 = new RaltaLia.Windows.Forms.LVLabel();
            this.labelTone7 = new RaltaLia.Windows.Forms.LVLabel();
            this.labelTone8 = new RaltaLia.Windows.Forms.LVLabel();
            this.labelTone9 = new RaltaLia.Windows.Forms.LVLabel();
            this.labelTone10 = new RaltaLia.Windows.Forms.LVLabel();
            this.labelTone11 = new RaltaLia.Windows.Forms.LVLabel();
            this.labelTone12 = new RaltaLia.Windows.Forms.LVLabel();
            this.labelTone13 = new RaltaLia.Windows.Forms.LVLabel();
            this.labelTone14 = new RaltaLia.Windows.Forms.LVLabel();
            this.labelTone15 = new RaltaLia.Windows.Forms.LVLabel();
            this.labelTone27 = new RaltaLia.Windows.Forms.LVLabel();
            this.labelTone24 = new RaltaLia.Windows.Forms.LVLabel();
            this.labelTone28 = new RaltaLia.Windows.Forms.LVLabel();
            this.labelTone23 = new RaltaLia.Windows.Forms.LVLabel();
            this.labelTone29 = new RaltaLia.Windows.Forms.LVLabel();
            this.labelTone30 = new RaltaLia.Windows.Forms.LVLabel();
            this.labelTone31 = new RaltaLia.Windows.Forms.LVLabel();
            this.labelTone22 = new RaltaLia.Windows.Forms.LVLabel();
            this.labelTone21 = new RaltaLia.Windows.Forms.LVLabel();
            this.labelTone20 = new RaltaLia.Windows.Forms.LVLabel();
            this.labelTone19 = new RaltaLia.Windows.Forms.LVLabel();
            this.labelTone18 = new RaltaLia.Windows.Forms.LVLabel();
            this.labelTone17 = new RaltaLia.Windows.Forms.LVLabel();
            this.labelTone16 = new RaltaLia.Windows.Forms.LVLabel();
            this.labelBitsHead1 = new RaltaLia.Windows.Forms.LVLabel();
            this.tonesHead1 = new RaltaLia.Windows.Forms.LVLabel();
            this.tonesHead2 = new RaltaLia.Windows.Forms.LVLabel();
            this.labelBitsHead2 = new RaltaLia.Windows.Forms.LVLabel();
            this.labelTone25 = new RaltaLia.Windows.Forms.LVLabel();
            this.labelTone26 = new RaltaLia.Windows.Forms.LVLabel();
            this.bitsUsedTextLabel = new RaltaLia.Windows.Forms.LVLabel();
            this.labelWarning = new RaltaLia.Windows.Forms.LVLabel();
            this.buttonApply = new RaltaLia.Windows.Forms.LVButton();
            this.buttonRules = new RaltaLia.Windows.Forms.LVButton();
            this.defaultButton = new RaltaLia.Windows.Forms.LVButton();
            this.bitsUsedLabel = new RaltaLia.Windows.Forms.LVLabel();
            this.bytesUsedLabel = new RaltaLia.Windows.Forms.LVLabel();
            this.bytesusedTextLabel = new RaltaLia.Windows.Forms.LVLabel();
            this.trellisBitsLabel = new RaltaLia.Windows.Forms.LVLabel();
            this.trellisBitsTextLabel = new RaltaLia.Windows.Forms.LVLabel();
            this.dataBytesLabel = new RaltaLia.Windows.Forms.LVLabel();
            this.dataBytesTextLabel = new RaltaLia.Windows.Forms.LVLabel();
            this.applyToAllButton = new RaltaLia.Windows.Forms.LVButton();
            this.numTextBoxBit0 = new RaltaLia.Windows.Forms.LVNumericTextBox();
            this.numTextBoxBit1 = new RaltaLia.Windows.Forms.LVNumericTextBox();
            this.numTextBoxBit2 = new RaltaLia.Windows.Forms.LVNumericTextBox();
            this.numTextBoxBit3 = new RaltaLia.Windows.Forms.LVNumericTextBox();
            this.numTextBoxBit4 = new RaltaLia.Windows.Forms.LVNumericTextBox();
            this.numTextBoxBit5 = new RaltaLia.Windows.Forms.LVNumericTextBox();
            this.numTextBoxBit6 = new RaltaLia.Windows.Forms.LVNumericTextBox();
            this.numTextBoxBitEdit7 = new RaltaLia.Windows.Forms.LVNumericTextBox();
            this.numTextBoxBitEdit8 = new RaltaLia.Windows.Forms.LVNumericTextBox();
            this.numTextBoxBit16 = new RaltaLia.Windows.Forms.LVNumericTextBox();
            this.numTextBoxBitEdit9 = new RaltaLia.Windows.Forms.LVNumericTextBox();
            this.numTextBoxBitEdit10 = new RaltaLia.Windows.Forms.LVNumericTextBox();
            this.numTextBoxBitEdit11 = new RaltaLia.Windows.Forms.LVNumericTextBox();
            this.numTextBoxBitEdit12 = new RaltaLia.Windows.Forms.LVNumericTextBox();
            this.numTextBoxBitEdit13 = new RaltaLia.Windows.Forms.LVNumericTextBox();
            this.numTextBoxBitEdit14 = new RaltaLia.Windows.Forms.LVNumericTextBox();
            this.numTextBoxBitEdit15 = new RaltaLia.Windows.Forms.LVNumericTextBox();
            this.numTextBoxBitEdit17 = new RaltaLia.Windows.Forms.LVNumericTextBox();
            this.numTextBoxBitEdit18 = new RaltaLia.Windows.Forms.LVNumericTextBox();
            this.numTextBoxBitEdit19 = new RaltaLia.Windows.Forms.LVNumericTextBox();
            this.numTextBoxBitEdit20 = new RaltaLia.Windows.Forms.LVNumericTextBox();
            this.numTextBoxBitEdit21 = new RaltaLia.Windows.Forms.LVNumericTextBox();
            this.numTextBoxBitEdit22 = new RaltaLia.Windows.Forms.LVNumericTextBox();
            this.numTextBoxBitEdit23 = new RaltaLia.Windows.Forms.LVNumericTextBox();
            this.numTextBoxBitEdit24 = new RaltaLia.Windows.Forms.LVNumericTextBox();
            this.numTextBoxBitEdit25 = new RaltaLia.Windows.Forms.LVNumericTextBox();
            this.numTextBoxBitEdit26 = new RaltaLia.Windows.Forms.LVNumericTextBox();
            this.numTextBoxBitEdit27 = new RaltaLia.Windows.Forms.LVNumericTextBox();
            this.numTextBoxBitEdit28 = new RaltaLia.Windows.Forms.LVNumericTextBox();
            this.numTextBoxBitEdit29 = new RaltaLia.Windows.Forms.LVNumericTextBox();
            this.numTextBoxBitEdit30 = new RaltaLia.Windows.Forms.LVNumericTextBox();
            this.numTextBoxBitEdit31 = new RaltaLia.Windows.Forms.LVNumericTextBox();
            this.applyToAllTextBox = new RaltaLia.Windows.Forms.LVNumericTextBox();
            this.SuspendLayout();
            // 
            // mHelpProvider
            // 
            this.mHelpProvider.HelpNamespace = RaltaLia.Windows.Forms.LVForm.GetProgramFilesX86Dir() + "\\Zallevia Didactic\\Helps\\LVCT0.chm";
            // 
            // labelTone0
            // 
            this.labelTone0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelTone0.Location = new System.Drawing.Point(13, 53);
            this.labelTone0.Name = "labelTone0";
            this.labelTone0.Size = new System.Drawing.Size(115, 29);
            this.labelTone0.TabIndex = 68;
            this.labelTone0.Tag = "0";
            this.labelTone0.Text = "Tone ";
            this.labelTone0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.languageProvider.SetTranslationID(this.labelTone0, "LKEY2_50");
            // 
            // labelTone1
            // 
            this.labelTone1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelTone1.Location = new System.Drawing.Point(13, 80);
            this.labelTone1.Name = "labelTone1";
            this.labelTone1.Size = new System.Drawing.Size(115, 30);
            this.labelTone1.TabIndex = 69;
            this.labelTone1.Tag = "1";
            this.labelTone1.Text = "Tone ";
            this.labelTone1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.languageProvider.SetTranslationID(this.labelTone1, "LKEY2_50");
            // 
            // labelTone2
            // 
            this.labelTone2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelTone2.Location = new System.Drawing.Point(13, 108);
            this.labelTone2.Name = "labelTone2";
            this.labelTone2.Size = new System.Drawing.Size(115, 29);
            this.labelTone2.TabIndex = 70;
            this.labelTone2.Tag = "2";
            this.labelTone2.Text = "Tone ";
            this.labelTone2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.languageProvider.SetTranslationID(this.labelTone2, "LKEY2_50");
            // 
            // labelTone3
            // 
            this.labelTone3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelTone3.Location = new System.Drawing.Point(13, 136);
            this.labelTone3.Name = "labelTone3";
            this.labelTone3.Size = new System.Drawing.Size(115, 29);
            this.labelTone3.TabIndex = 71;
            this.labelTone3.Tag = "3";
            this.labelTone3.Text = "Tone ";
            this.labelTone3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.languageProvider.SetTranslationID(this.labelTone3, "LKEY2_50");
            // 
            // labelTone4
            // 
            this.labelTone4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelTone4.Location = new System.Drawing.Point(13, 164);
            this.labelTone4.Name = "labelTone4";
            this.labelTone4.Size = new System.Drawing.Size(115, 29);
            this.labelTone4.TabIndex = 72;
            this.labelTone4.Tag = "4";
            this.labelTone4.Text = "Tone ";
            this.labelTone4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.languageProvider.SetTranslationID(this.labelTone4, "LKEY2_50");
            // 
            // labelTone5
            // 
            this.labelTone5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelTone5.Location = new System.Drawing.Point(13, 191);
            this.labelTone5.Name = "labelTone5";
            this.labelTone5.Size = new System.Drawing.Size(115, 30);
            this.labelTone5.TabIndex = 73;
            this.labelTone5.Tag = "5";
            this.labelTone5.Text = "Tone ";
            this.labelTone5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.languageProvider.SetTranslationID(this.labelTone5, "LKEY2_50");
            // 
            // labelTone6
            // 
            this.labelTone6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelTone6.Location = new System.Drawing.Point(13, 219);
            this.labelTone6.Name = "labelTone6";
            this.labelTone6.Size = new System.Drawing.Size(115, 29);
            this.labelTone6.TabIndex = 74;
            this.labelTone6.Tag = "6";
            this.labelTone6.Text = "Tone ";
            this.labelTone6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.languageProvider.SetTranslationID(this.labelTone6, "LKEY2_50");
            // 
            // labelTone7
            // 
            this.labelTone7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelTone7.Location = new System.Drawing.Point(13, 247);
            this.labelTone7.Name = "labelTone7";
            this.labelTone7.Size = new System.Drawing.Size(115, 29);
            this.labelTone7.TabIndex = 75;
            this.labelTone7.Tag = "7";
            this.labelTone7.Text = "Tone ";
            this.labelTone7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.languageProvider.SetTranslationID(this.labelTone7, "LKEY2_50");
            // 
            // labelTone8
            // 
            this.labelTone8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelTone8.Location = new System.Drawing.Point(13, 275);
            this.labelTone8.Name = "labelTone8";
            this.labelTone8.Size = new System.Drawing.Size(115, 29);
            this.labelTone8.TabIndex = 76;
            this.labelTone8.Tag = "8";
            this.labelTone8.Text = "Tone ";
            this.labelTone8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.languageProvider.SetTranslationID(this.labelTone8, "LKEY2_50");
            // 
            // labelTone9
            // 
            this.labelTone9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelTone9.Location = new System.Drawing.Point(13, 303);
            this.labelTone9.Name = "labelTone9";
            this.labelTone9.Size = new System.Drawing.Size(115, 29);
            this.labelTone9.TabIndex = 77;
            this.labelTone9.Tag = "9";
            this.labelTone9.Text = "Tone ";
            this.labelTone9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.languageProvider.SetTranslationID(this.labelTone9, "LKEY2_50");
            // 
            // labelTone10
            // 
            this.labelTone10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelTone10.Location = new System.Drawing.Point(13, 330);
            this.labelTone10.Name = "labelTone10";
            this.labelTone10.Size = new System.Drawing.Size(115, 30);
            this.labelTone10.TabIndex = 78;
            this.labelTone10.Tag = "10";
            this.labelTone10.Text = "Tone ";
            this.labelTone10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.languageProvider.SetTranslationID(this.labelTone10, "LKEY2_50");
            // 
            // labelTone11
            // 
            this.labelTone11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelTone11.Location = new System.Drawing.Point(13, 358);
            this.labelTone11.Name = "labelTone11";
            this.labelTone11.Size = new System.Drawing.Size(115, 29);
            this.labelTone11.TabIndex = 79;
            this.labelTone11.Tag = "11";
            this.labelTone11.Text = "Tone ";
            this.labelTone11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.languageProvider.SetTranslationID(this.labelTone11, "LKEY2_50");
            // 
            // labelTone12
            // 
            this.labelTone12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelTone12.Location = new System.Drawing.Point(13, 386);
            this.labelTone12.Name = "labelTone12";
            this.labelTone12.Size = new System.Drawing.Size(115, 29);
            this.labelTone12.TabIndex = 80;
            this.labelTone12.Tag = "12";
            this.labelTone12.Text = "Tone ";
            this.labelTone12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.languageProvider.SetTranslationID(this.labelTone12, "LKEY2_50");
            // 
            // labelTone13
            // 
            this.labelTone13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelTone13.Location = new System.Drawing.Point(13, 414);
            this.labelTone13.Name = "labelTone13";
            this.labelTone13.Size = new System.Drawing.Size(115, 29);
            this.labelTone13.TabIndex = 81;
            this.labelTone13.Tag = "13";
            this.labelTone13.Text = "Tone ";
            this.labelTone13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.languageProvider.SetTranslationID(this.labelTone13, "LKEY2_50");
            // 
            // labelTone14
            // 
            this.labelTone14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelTone14.Location = new System.Drawing.Point(13, 441);
            this.labelTone14.Name = "labelTone14";
            this.labelTone14.Size = new System.Drawing.Size(115, 30);
            this.labelTone14.TabIndex = 82;
            this.labelTone14.Tag = "14";
            this.labelTone14.Text = "Tone ";
            this.labelTone14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.languageProvider.SetTranslationID(this.labelTone14, "LKEY2_50");
            // 
            // labelTone15
            // 
            this.labelTone15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelTone15.Location = new System.Drawing.Point(13, 469);
            this.labelTone15.Name = "labelTone15";
            this.labelTone15.Size = new System.Drawing.Size(115, 29);
            this.labelTone15.TabIndex = 83;
            this.labelTone15.Tag = "15";
            this.labelTone15.Text = "Tone ";
            this.labelTone15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.languageProvider.SetTranslationID(this.labelTone15, "LKEY2_50");
            // 
            // labelTone27
            // 
            this.labelTone27.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelTone27.Location = new System.Drawing.Point(243, 358);
            this.labelTone27.Name = "labelTone27";
            this.labelTone27.Size = new System.Drawing.Size(115, 29);
            this.labelTone27.TabIndex = 95;
            this.labelTone27.Tag = "27";
            this.labelTone27.Text = "Tone ";
            this.labelTone27.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.languageProvider.SetTranslationID(this.labelTone27, "LKEY2_50");
            // 
            // labelTone24
            // 
            this.labelTone24.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelTone24.Location = new System.Drawing.Point(243, 275);
            this.labelTone24.Name = "labelTone24";
            this.labelTone24.Size = new System.Drawing.Size(115, 29);
            this.labelTone24.TabIndex = 92;
            this.labelTone24.Tag = "24";
            this.labelTone24.Text = "Tone ";
            this.labelTone24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.languageProvider.SetTranslationID(this.labelTone24, "LKEY2_50");
            // 
            // labelTone28
            // 
            this.labelTone28.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelTone28.Location = new System.Drawing.Point(243, 386);
            this.labelTone28.Name = "labelTone28";
            this.labelTone28.Size = new System.Drawing.Size(115, 29);
            this.labelTone28.TabIndex = 96;
            this.labelTone28.Tag = "28";
            this.labelTone28.Text = "Tone ";
            this.labelTone28.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.languageProvider.SetTranslationID(this.labelTone28, "LKEY2_50");
            // 
            // labelTone23
            // 
            this.labelTone23.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelTone23.Location = new System.Drawing.Point(243, 247);
            this.labelTone23.Name = "labelTone23";
            this.labelTone23.Size = new System.Drawing.Size(115, 29);
            this.labelTone23.TabIndex = 91;
            this.labelTone23.Tag = "23";
            this.labelTone23.Text = "Tone ";
            this.labelTone23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.languageProvider.SetTranslationID(this.labelTone23, "LKEY2_50");
            // 
            // labelTone29
            // 
            this.labelTone29.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelTone29.Location = new System.Drawing.Point(243, 414);
            this.labelTone29.Name = "labelTone29";
            this.labelTone29.Size = new System.Drawing.Size(115, 29);
            this.labelTone29.TabIndex = 97;
            this.labelTone29.Tag = "29";
            this.labelTone29.Text = "Tone ";
            this.labelTone29.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.languageProvider.SetTranslationID(this.labelTone29, "LKEY2_50");
            // 
            // labelTone30
            // 
            this.labelTone30.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelTone30.Location = new System.Drawing.Point(243, 441);
            this.labelTone30.Name = "labelTone30";
            this.labelTone30.Size = new System.Drawing.Size(115, 30);
            this.labelTone30.TabIndex = 98;
            this.labelTone30.Tag = "30";
            this.labelTone30.Text = "Tone ";
            this.labelTone30.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.languageProvider.SetTranslationID(this.labelTone30, "LKEY2_50");
            // 
            // labelTone31
            // 
            this.labelTone31.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelTone31.Location = new System.Drawing.Point(243, 469);
            this.labelTone31.Name = "labelTone31";
            this.labelTone31.Size = new System.Drawing.Size(115, 29);
            this.labelTone31.TabIndex = 99;
            this.labelTone31.Tag = "31";
            this.labelTone31.Text = "Tone ";
            this.labelTone31.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.languageProvider.SetTranslationID(this.labelTone31, "LKEY2_50");
            // 
            // labelTone22
            // 
            this.labelTone22.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelTone22.Location = new System.Drawing.Point(243, 219);
            this.labelTone22.Name = "labelTone22";
            this.labelTone22.Size = new System.Drawing.Size(115, 29);
            this.labelTone22.TabIndex = 90;
            this.labelTone22.Tag = "22";
            this.labelTone22.Text = "Tone ";
            this.labelTone22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.languageProvider.SetTranslationID(this.labelTone22, "LKEY2_50");
            // 
            // labelTone21
            // 
            this.labelTone21.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelTone21.Location = new System.Drawing.Point(243, 191);
            this.labelTone21.Name = "labelTone21";
            this.labelTone21.Size = new System.Drawing.Size(115, 30);
            this.labelTone21.TabIndex = 89;
            this.labelTone21.Tag = "21";
            this.labelTone21.Text = "Tone ";
            this.labelTone21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.languageProvider.SetTranslationID(this.labelTone21, "LKEY2_50");
            // 
            // labelTone20
            // 
            this.labelTone20.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelTone20.Location = new System.Drawing.Point(243, 164);
            this.labelTone20.Name = "labelTone20";
            this.labelTone20.Size = new System.Drawing.Size(115, 29);
            this.labelTone20.TabIndex = 88;
            this.labelTone20.Tag = "20";
            this.labelTone20.Text = "Tone ";
            this.labelTone20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.languageProvider.SetTranslationID(this.labelTone20, "LKEY2_50");
            // 
            // labelTone19
            // 
            this.labelTone19.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelTone19.Location = new System.Drawing.Point(243, 136);
            this.labelTone19.Name = "labelTone19";
            this.labelTone19.Size = new System.Drawing.Size(115, 29);
            this.labelTone19.TabIndex = 87;
            this.labelTone19.Tag = "19";
            this.labelTone19.Text = "Tone ";
            this.labelTone19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.languageProvider.SetTranslationID(this.labelTone19, "LKEY2_50");
            // 
            // labelTone18
            // 
            this.labelTone18.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelTone18.Location = new System.Drawing.Point(243, 108);
            this.labelTone18.Name = "labelTone18";
            this.labelTone18.Size = new System.Drawing.Size(115, 29);
            this.labelTone18.TabIndex = 86;
            this.labelTone18.Tag = "18";
            this.labelTone18.Text = "Tone ";
            this.labelTone18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.languageProvider.SetTranslationID(this.labelTone18, "LKEY2_50");
            // 
            // labelTone17
            // 
            this.labelTone17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelTone17.Location = new System.Drawing.Point(243, 80);
            this.labelTone17.Name = "labelTone17";
            this.labelTone17.Size = new System.Drawing.Size(115, 30);
            this.labelTone17.TabIndex = 85;
            this.labelTone17.Tag = "17";
            this.labelTone17.Text = "Tone ";
            this.labelTone17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.languageProvider.SetTranslationID(this.labelTone17, "LKEY2_50");
            // 
            // labelTone16
            // 
            this.labelTone16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelTone16.Location = new System.Drawing.Point(243, 53);
            this.labelTone16.Name = "labelTone16";
            this.labelTone16.Size = new System.Drawing.Size(115, 29);
            this.labelTone16.TabIndex = 84;
            this.labelTone16.Tag = "16";
            this.labelTone16.Text = "Tone ";
            this.labelTone16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.languageProvider.SetTranslationID(this.labelTone16, "LKEY2_50");
            // 
            // labelBitsHead1
            // 
            this.labelBitsHead1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelBitsHead1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelBitsHead1.Location = new System.Drawing.Point(126, 23);
            this.labelBitsHead1.Name = "labelBitsHead1";
            this.labelBitsHead1.Size = new System.Drawing.Size(90, 30);
            this.labelBitsHead1.TabIndex = 38;
            this.labelBitsHead1.Text = "# bits";
            this.labelBitsHead1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.languageProvider.SetTranslationID(this.labelBitsHead1, "LKEY2_290");
            // 
            // tonesHead1
            // 
            this.tonesHead1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tonesHead1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tonesHead1.Location = new System.Drawing.Point(13, 23);
            this.tonesHead1.Name = "tonesHead1";
            this.tonesHead1.Size = new System.Drawing.Size(115, 30);
            this.tonesHead1.TabIndex = 37;
            this.tonesHead1.Text = "Tone ";
            this.tonesHead1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.languageProvider.SetTranslationID(this.tonesHead1, "LKEY2_289");
            // 
            // tonesHead2
            // 
            this.tonesHead2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tonesHead2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tonesHead2.Location = new System.Drawing.Point(243, 23);
            this.tonesHead2.Name = "tonesHead2";
            this.tonesHead2.Size = new System.Drawing.Size(115, 30);
            this.tonesHead2.TabIndex = 39;
            this.tonesHead2.Text = "Tone ";
            this.tonesHead2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.languageProvider.SetTranslationID(this.tonesHead2, "LKEY2_289");
            // 
            // labelBitsHead2
            // 
            this.labelBitsHead2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelBitsHead2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelBitsHead2.Location = new System.Drawing.Point(357, 23);
            this.labelBitsHead2.Name = "labelBitsHead2";
            this.labelBitsHead2.Size = new System.Drawing.Size(89, 30);
            this.labelBitsHead2.TabIndex = 40;
            this.labelBitsHead2.Text = "# bits";
            this.labelBitsHead2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.languageProvider.SetTranslationID(this.labelBitsHead2, "LKEY2_290");
            // 
            // labelTone25
            // 
            this.labelTone25.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelTone25.Location = new System.Drawing.Point(243, 303);
            this.labelTone25.Name = "labelTone25";
            this.labelTone25.Size = new System.Drawing.Size(115, 29);
            this.labelTone25.TabIndex = 93;
            this.labelTone25.Tag = "25";
            this.labelTone25.Text = "Tone ";
            this.labelTone25.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.languageProvider.SetTranslationID(this.labelTone25, "LKEY2_50");
            // 
            // labelTone26
            // 
            this.labelTone26.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelTone26.Location = new System.Drawing.Point(243, 330);
            this.labelTone26.Name = "labelTone26";
            this.labelTone26.Size = new System.Drawing.Size(115, 30);
            this.labelTone26.TabIndex = 94;
            this.labelTone26.Tag = "26";
            this.labelTone26.Text = "Tone ";
            this.labelTone26.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.languageProvider.SetTranslationID(this.labelTone26, "LKEY2_50");
            // 
            // bitsUsedTextLabel
            // 
            this.bitsUsedTextLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.bitsUsedTextLabel.Location = new System.Drawing.Point(13, 585);
            this.bitsUsedTextLabel.Name = "bitsUsedTextLabel";
            this.bitsUsedTextLabel.Size = new System.Drawing.Size(360, 35);
            this.bitsUsedTextLabel.TabIndex = 112;
            this.bitsUsedTextLabel.Text = "Total number of bits allocated to tones";
            this.bitsUsedTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.languageProvider.SetTranslationID(this.bitsUsedTextLabel, "LKEY2_52");
            // 
            // labelWarning
            // 
            this.labelWarning.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelWarning.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.labelWarning.Location = new System.Drawing.Point(13, 790);
            this.labelWarning.Name = "labelWarning";
            this.labelWarning.Size = new System.Drawing.Size(433, 47);
            this.labelWarning.TabIndex = 116;
            this.languageProvider.SetTranslationID(this.labelWarning, "LKEY2_54");
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new System.Drawing.Point(165, 840);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(120, 34);
            this.buttonApply.TabIndex = 35;
            this.buttonApply.Text = "Apply";
            this.languageProvider.SetTranslationID(this.buttonApply, "LKEY2_39");
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // buttonRules
            // 
            this.buttonRules.Location = new System.Drawing.Point(305, 840);
            this.buttonRules.Name = "buttonRules";
            this.buttonRules.Size = new System.Drawing.Size(120, 34);
            this.buttonRules.TabIndex = 36;
            this.buttonRules.Text = "Rules";
            this.languageProvider.SetTranslationID(this.buttonRules, "LKEY2_56");
            this.buttonRules.Click += new System.EventHandler(this.buttonRules_Click);
            // 
            // defaultButton
            // 
            this.defaultButton.Location = new System.Drawing.Point(25, 840);
            this.defaultButton.Name = "defaultButton";
            this.defaultButton.Size = new System.Drawing.Size(120, 34);
            this.defaultButton.TabIndex = 117;
            this.defaultButton.Text = "Default";
            this.languageProvider.SetTranslationID(this.defaultButton, "LKEY2_153");
            this.defaultButton.Click += new System.EventHandler(this.defaultButton_Click);
            // 
            // bitsUsedLabel
            // 
            this.bitsUsedLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.bitsUsedLabel.Location = new System.Drawing.Point(371, 585);
            this.bitsUsedLabel.Name = "bitsUsedLabel";
            this.bitsUsedLabel.Size = new System.Drawing.Size(77, 35);
            this.bitsUsedLabel.TabIndex = 120;
            this.bitsUsedLabel.Text = "0";
            this.bitsUsedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.languageProvider.SetTranslationID(this.bitsUsedLabel, "LKEY2_52");
            // 
            // bytesUsedLabel
            // 
            this.bytesUsedLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.bytesUsedLabel.Location = new System.Drawing.Point(373, 631);
            this.bytesUsedLabel.Name = "bytesUsedLabel";
            this.bytesUsedLabel.Size = new System.Drawing.Size(77, 35);
            this.bytesUsedLabel.TabIndex = 122;
            this.bytesUsedLabel.Text = "0";
            this.bytesUsedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.languageProvider.SetTranslationID(this.bytesUsedLabel, "LKEY2_52");
            // 
            // bytesusedTextLabel
            // 
            this.bytesusedTextLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.bytesusedTextLabel.Location = new System.Drawing.Point(14, 631);
            this.bytesusedTextLabel.Name = "bytesusedTextLabel";
            this.bytesusedTextLabel.Size = new System.Drawing.Size(360, 35);
            this.bytesusedTextLabel.TabIndex = 121;
            this.bytesusedTextLabel.Text = "Total number of bytes allocated to tones";
            this.bytesusedTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.languageProvider.SetTranslationID(this.bytesusedTextLabel, "LKEY2_53");
            // 
            // trellisBitsLabel
            // 
            this.trellisBitsLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.trellisBitsLabel.Location = new System.Drawing.Point(371, 748);
            this.trellisBitsLabel.Name = "trellisBitsLabel";
            this.trellisBitsLabel.Size = new System.Drawing.Size(77, 35);
            this.trellisBitsLabel.TabIndex = 126;
            this.trellisBitsLabel.Text = "0";
            this.trellisBitsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.languageProvider.SetTranslationID(this.trellisBitsLabel, "LKEY2_52");
            // 
            // trellisBitsTextLabel
            // 
            this.trellisBitsTextLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.trellisBitsTextLabel.Location = new System.Drawing.Point(13, 748);
            this.trellisBitsTextLabel.Name = "trellisBitsTextLabel";
            this.trellisBitsTextLabel.Size = new System.Drawing.Size(360, 35);
            this.trellisBitsTextLabel.TabIndex = 125;
            this.trellisBitsTextLabel.Text = "Number of bits used by Trellis Coding";
            this.trellisBitsTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.languageProvider.SetTranslationID(this.trellisBitsTextLabel, "LKEY2_162");
            // 
            // dataBytesLabel
            // 
            this.dataBytesLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dataBytesLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataBytesLabel.Location = new System.Drawing.Point(371, 678);
            this.dataBytesLabel.Name = "dataBytesLabel";
            this.dataBytesLabel.Size = new System.Drawing.Size(77, 59);
            this.dataBytesLabel.TabIndex = 124;
            this.dataBytesLabel.Text = "0";
            this.dataBytesLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.languageProvider.SetTranslationID(this.dataBytesLabel, "LKEY2_52");
            // 
            // dataBytesTextLabel
            // 
            this.dataBytesTextLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dataBytesTextLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataBytesTextLabel.Location = new System.Drawing.Point(13, 678);
            this.dataBytesTextLabel.Name = "dataBytesTextLabel";
            this.dataBytesTextLabel.Size = new System.Drawing.Size(360, 59);
            this.dataBytesTextLabel.TabIndex = 123;
            this.dataBytesTextLabel.Text = "Number of bytes extracted from data frame buffer (DP5)";
            this.dataBytesTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.languageProvider.SetTranslationID(this.dataBytesTextLabel, "LKEY2_161");
            // 
            // applyToAllButton
            // 
            this.applyToAllButton.Location = new System.Drawing.Point(13, 514);
            this.applyToAllButton.Name = "applyToAllButton";
            this.applyToAllButton.Size = new System.Drawing.Size(334, 34);
            this.applyToAllButton.TabIndex = 119;
            this.applyToAllButton.Text = "Apply to All tones";
            this.languageProvider.SetTranslationID(this.applyToAllButton, "LKEY2_288");
            this.applyToAllButton.Click += new System.EventHandler(this.ApplyToAllTones);
            // 
            // numTextBoxBit0
            // 
            this.numTextBoxBit0.AllowFloat = false;
            this.numTextBoxBit0.AllowNegative = false;
            this.numTextBoxBit0.BaseMode = 10;
            this.numTextBoxBit0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numTextBoxBit0.Location = new System.Drawing.Point(126, 53);
            this.numTextBoxBit0.MaxLength = 1;
            this.numTextBoxBit0.Name = "numTextBoxBit0";
            this.numTextBoxBit0.NumericValue = ((float)(0));
            this.numTextBoxBit0.ReadOnly = true;
            this.numTextBoxBit0.Size = new System.Drawing.Size(90, 26);
            this.numTextBoxBit0.TabIndex = 1;
            this.numTextBoxBit0.Tag = "0";
            this.numTextBoxBit0.Text = "0";
            this.numTextBoxBit0.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numTextBoxBit0.ValueMask = "";
            this.numTextBoxBit0.Validating += new System.ComponentModel.CancelEventHandler(this.BitTextChanged);
            // 
            // numTextBoxBit1
            // 
            this.numTextBoxBit1.AllowFloat = false;
            this.numTextBoxBit1.AllowNegative = false;
            this.numTextBoxBit1.BaseMode = 10;
            this.numTextBoxBit1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numTextBoxBit1.Location = new System.Drawing.Point(126, 80);
            this.numTextBoxBit1.MaxLength = 1;
            this.numTextBoxBit1.Name = "numTextBoxBit1";
            this.numTextBoxBit1.NumericValue = ((float)(0));
            this.numTextBoxBit1.ReadOnly = true;
            this.numTextBoxBit1.Size = new System.Drawing.Size(90, 26);
            this.numTextBoxBit1.TabIndex = 2;
            this.numTextBoxBit1.Tag = "1";
            this.numTextBoxBit1.Text = "0";
            this.numTextBoxBit1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numTextBoxBit1.ValueMask = "";
            this.numTextBoxBit1.Validating += new System.ComponentModel.CancelEventHandler(this.BitTextChanged);
            // 
            // numTextBoxBit2
            // 
            this.numTextBoxBit2.AllowFloat = false;
            this.numTextBoxBit2.AllowNegative = false;
            this.numTextBoxBit2.BaseMode = 10;
            this.numTextBoxBit2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numTextBoxBit2.Location = new System.Drawing.Point(126, 108);
            this.numTextBoxBit2.MaxLength = 1;
            this.numTextBoxBit2.Name = "numTextBoxBit2";
            this.numTextBoxBit2.NumericValue = ((float)(0));
            this.numTextBoxBit2.ReadOnly = true;
            this.numTextBoxBit2.Size = new System.Drawing.Size(90, 26);
            this.numTextBoxBit2.TabIndex = 3;
            this.numTextBoxBit2.Tag = "2";
            this.numTextBoxBit2.Text = "0";
            this.numTextBoxBit2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numTextBoxBit2.ValueMask = "";
            this.numTextBoxBit2.Validating += new System.ComponentModel.CancelEventHandler(this.BitTextChanged);
            // 
            // numTextBoxBit3
            // 
            this.numTextBoxBit3.AllowFloat = false;
            this.numTextBoxBit3.AllowNegative = false;
            this.numTextBoxBit3.BaseMode = 10;
            this.numTextBoxBit3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numTextBoxBit3.Location = new System.Drawing.Point(126, 136);
            this.numTextBoxBit3.MaxLength = 1;
            this.numTextBoxBit3.Name = "numTextBoxBit3";
            this.numTextBoxBit3.NumericValue = ((float)(0));
            this.numTextBoxBit3.ReadOnly = true;
            this.numTextBoxBit3.Size = new System.Drawing.Size(90, 26);
            this.numTextBoxBit3.TabIndex = 4;
            this.numTextBoxBit3.Tag = "3";
            this.numTextBoxBit3.Text = "0";
            this.numTextBoxBit3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numTextBoxBit3.ValueMask = "";
            this.numTextBoxBit3.Validating += new System.ComponentModel.CancelEventHandler(this.BitTextChanged);
            // 
            // numTextBoxBit4
            // 
            this.numTextBoxBit4.AllowFloat = false;
            this.numTextBoxBit4.AllowNegative = false;
            this.numTextBoxBit4.BaseMode = 10;
            this.numTextBoxBit4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numTextBoxBit4.Location = new System.Drawing.Point(126, 164);
            this.numTextBoxBit4.MaxLength = 1;
            this.numTextBoxBit4.Name = "numTextBoxBit4";
            this.numTextBoxBit4.NumericValue = ((float)(0));
            this.numTextBoxBit4.ReadOnly = true;
            this.numTextBoxBit4.Size = new System.Drawing.Size(90, 26);
            this.numTextBoxBit4.TabIndex = 5;
            this.numTextBoxBit4.Tag = "4";
            this.numTextBoxBit4.Text = "0";
            this.numTextBoxBit4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numTextBoxBit4.ValueMask = "";
            this.numTextBoxBit4.Validating += new System.ComponentModel.CancelEventHandler(this.BitTextChanged);
            // 
            // numTextBoxBit5
            // 
            this.numTextBoxBit5.AllowFloat = false;
            this.numTextBoxBit5.AllowNegative = false;
            this.numTextBoxBit5.BaseMode = 10;
            this.numTextBoxBit5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numTextBoxBit5.Location = new System.Drawing.Point(126, 191);
            this.numTextBoxBit5.MaxLength = 1;
            this.numTextBoxBit5.Name = "numTextBoxBit5";
            this.numTextBoxBit5.NumericValue = ((float)(0));
            this.numTextBoxBit5.ReadOnly = true;
            this.numTextBoxBit5.Size = new System.Drawing.Size(90, 26);
            this.numTextBoxBit5.TabIndex = 6;
            this.numTextBoxBit5.Tag = "5";
            this.numTextBoxBit5.Text = "0";
            this.numTextBoxBit5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numTextBoxBit5.ValueMask = "";
            this.numTextBoxBit5.Validating += new System.ComponentModel.CancelEventHandler(this.BitTextChanged);
            // 
            // numTextBoxBit6
            // 
            this.numTextBoxBit6.AllowFloat = false;
            this.numTextBoxBit6.AllowNegative = false;
            this.numTextBoxBit6.BaseMode = 10;
            this.numTextBoxBit6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numTextBoxBit6.Location = new System.Drawing.Point(126, 219);
            this.numTextBoxBit6.MaxLength = 1;
            this.numTextBoxBit6.Name = "numTextBoxBit6";
            this.numTextBoxBit6.NumericValue = ((float)(0));
            this.numTextBoxBit6.ReadOnly = true;
            this.numTextBoxBit6.Size = new System.Drawing.Size(90, 26);
            this.numTextBoxBit6.TabIndex = 7;
            this.numTextBoxBit6.Tag = "6";
            this.numTextBoxBit6.Text = "0";
            this.numTextBoxBit6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numTextBoxBit6.ValueMask = "";
            this.numTextBoxBit6.Validating += new System.ComponentModel.CancelEventHandler(this.BitTextChanged);
            // 
            // numTextBoxBitEdit7
            // 
            this.numTextBoxBitEdit7.AllowFloat = false;
            this.numTextBoxBitEdit7.AllowNegative = false;
            this.numTextBoxBitEdit7.BaseMode = 10;
            this.numTextBoxBitEdit7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numTextBoxBitEdit7.Location = new System.Drawing.Point(126, 247);
            this.numTextBoxBitEdit7.MaxLength = 1;
            this.numTextBoxBitEdit7.Name = "numTextBoxBitEdit7";
            this.numTextBoxBitEdit7.NumericValue = ((float)(0));
            this.numTextBoxBitEdit7.Size = new System.Drawing.Size(90, 26);
            this.numTextBoxBitEdit7.TabIndex = 8;
            this.numTextBoxBitEdit7.Tag = "7";
            this.numTextBoxBitEdit7.Text = "0";
            this.numTextBoxBitEdit7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numTextBoxBitEdit7.ValueMask = "";
            this.numTextBoxBitEdit7.Validating += new System.ComponentModel.CancelEventHandler(this.BitTextChanged);
            // 
            // numTextBoxBitEdit8
            // 
            this.numTextBoxBitEdit8.AllowFloat = false;
            this.numTextBoxBitEdit8.AllowNegative = false;
            this.numTextBoxBitEdit8.BaseMode = 10;
            this.numTextBoxBitEdit8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numTextBoxBitEdit8.Location = new System.Drawing.Point(126, 275);
            this.numTextBoxBitEdit8.MaxLength = 1;
            this.numTextBoxBitEdit8.Name = "numTextBoxBitEdit8";
            this.numTextBoxBitEdit8.NumericValue = ((float)(0));
            this.numTextBoxBitEdit8.Size = new System.Drawing.Size(90, 26);
            this.numTextBoxBitEdit8.TabIndex = 9;
            this.numTextBoxBitEdit8.Tag = "8";
            this.numTextBoxBitEdit8.Text = "0";
            this.numTextBoxBitEdit8.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numTextBoxBitEdit8.ValueMask = "";
            this.numTextBoxBitEdit8.Validating += new System.ComponentModel.CancelEventHandler(this.BitTextChanged);
            // 
            // numTextBoxBit16
            // 
            this.numTextBoxBit16.AllowFloat = false;
            this.numTextBoxBit16.AllowNegative = false;
            this.numTextBoxBit16.BaseMode = 10;
            this.numTextBoxBit16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numTextBoxBit16.Location = new System.Drawing.Point(357, 53);
            this.numTextBoxBit16.MaxLength = 1;
            this.numTextBoxBit16.Name = "numTextBoxBit16";
            this.numTextBoxBit16.NumericValue = ((float)(1));
            this.numTextBoxBit16.ReadOnly = true;
            this.numTextBoxBit16.Size = new System.Drawing.Size(89, 26);
            this.numTextBoxBit16.TabIndex = 17;
            this.numTextBoxBit16.Tag = "16";
            this.numTextBoxBit16.Text = "1";
            this.numTextBoxBit16.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numTextBoxBit16.ValueMask = "";
            this.numTextBoxBit16.Validating += new System.ComponentModel.CancelEventHandler(this.BitTextChanged);
            // 
            // numTextBoxBitEdit9
            // 
            this.numTextBoxBitEdit9.AllowFloat = false;
            this.numTextBoxBitEdit9.AllowNegative = false;
            this.numTextBoxBitEdit9.BaseMode = 10;
            this.numTextBoxBitEdit9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numTextBoxBitEdit9.Location = new System.Drawing.Point(126, 303);
            this.numTextBoxBitEdit9.MaxLength = 1;
            this.numTextBoxBitEdit9.Name = "numTextBoxBitEdit9";
            this.numTextBoxBitEdit9.NumericValue = ((float)(0));
            this.numTextBoxBitEdit9.Size = new System.Drawing.Size(90, 26);
            this.numTextBoxBitEdit9.TabIndex = 10;
            this.numTextBoxBitEdit9.Tag = "9";
            this.numTextBoxBitEdit9.Text = "0";
            this.numTextBoxBitEdit9.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numTextBoxBitEdit9.ValueMask = "";
            this.numTextBoxBitEdit9.Validating += new System.ComponentModel.CancelEventHandler(this.BitTextChanged);
            // 
            // numTextBoxBitEdit10
            // 
            this.numTextBoxBitEdit10.AllowFloat = false;
            this.numTextBoxBitEdit10.AllowNegative = false;
            this.numTextBoxBitEdit10.BaseMode = 10;
            this.numTextBoxBitEdit10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numTextBoxBitEdit10.Location = new System.Drawing.Point(126, 330);
            this.numTextBoxBitEdit10.MaxLength = 1;
            this.numTextBoxBitEdit10.Name = "numTextBoxBitEdit10";
            this.numTextBoxBitEdit10.NumericValue = ((float)(0));
            this.numTextBoxBitEdit10.Size = new System.Drawing.Size(90, 26);
            this.numTextBoxBitEdit10.TabIndex = 11;
            this.numTextBoxBitEdit10.Tag = "10";
            this.numTextBoxBitEdit10.Text = "0";
            this.numTextBoxBitEdit10.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numTextBoxBitEdit10.ValueMask = "";
            this.numTextBoxBitEdit10.Validating += new System.ComponentModel.CancelEventHandler(this.BitTextChanged);
            // 
            // numTextBoxBitEdit11
            // 
            this.numTextBoxBitEdit11.AllowFloat = false;
            this.numTextBoxBitEdit11.AllowNegative = false;
            this.numTextBoxBitEdit11.BaseMode = 10;
            this.numTextBoxBitEdit11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numTextBoxBitEdit11.Location = new System.Drawing.Point(126, 358);
            this.numTextBoxBitEdit11.MaxLength = 1;
            this.numTextBoxBitEdit11.Name = "numTextBoxBitEdit11";
            this.numTextBoxBitEdit11.NumericValue = ((float)(0));
            this.numTextBoxBitEdit11.Size = new System.Drawing.Size(90, 26);
            this.numTextBoxBitEdit11.TabIndex = 12;
            this.numTextBoxBitEdit11.Tag = "11";
            this.numTextBoxBitEdit11.Text = "0";
            this.numTextBoxBitEdit11.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numTextBoxBitEdit11.ValueMask = "";
            this.numTextBoxBitEdit11.Validating += new System.ComponentModel.CancelEventHandler(this.BitTextChanged);
            // 
            // numTextBoxBitEdit12
            // 
            this.numTextBoxBitEdit12.AllowFloat = false;
            this.numTextBoxBitEdit12.AllowNegative = false;
            this.numTextBoxBitEdit12.BaseMode = 10;
            this.numTextBoxBitEdit12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numTextBoxBitEdit12.Location = new System.Drawing.Point(126, 386);
            this.numTextBoxBitEdit12.MaxLength = 1;
            this.numTextBoxBitEdit12.Name = "numTextBoxBitEdit12";
            this.numTextBoxBitEdit12.NumericValue = ((float)(0));
            this.numTextBoxBitEdit12.Size = new System.Drawing.Size(90, 26);
            this.numTextBoxBitEdit12.TabIndex = 13;
            this.numTextBoxBitEdit12.Tag = "12";
            this.numTextBoxBitEdit12.Text = "0";
            this.numTextBoxBitEdit12.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numTextBoxBitEdit12.ValueMask = "";
            this.numTextBoxBitEdit12.Validating += new System.ComponentModel.CancelEventHandler(this.BitTextChanged);
            // 
            // numTextBoxBitEdit13
            // 
            this.numTextBoxBitEdit13.AllowFloat = false;
            this.numTextBoxBitEdit13.AllowNegative = false;
            this.numTextBoxBitEdit13.BaseMode = 10;
            this.numTextBoxBitEdit13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numTextBoxBitEdit13.Location = new System.Drawing.Point(126, 414);
            this.numTextBoxBitEdit13.MaxLength = 1;
            this.numTextBoxBitEdit13.Name = "numTextBoxBitEdit13";
            this.numTextBoxBitEdit13.NumericValue = ((float)(0));
            this.numTextBoxBitEdit13.Size = new System.Drawing.Size(90, 26);
            this.numTextBoxBitEdit13.TabIndex = 14;
            this.numTextBoxBitEdit13.Tag = "13";
            this.numTextBoxBitEdit13.Text = "0";
            this.numTextBoxBitEdit13.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numTextBoxBitEdit13.ValueMask = "";
            this.numTextBoxBitEdit13.Validating += new System.ComponentModel.CancelEventHandler(this.BitTextChanged);
            // 
            // numTextBoxBitEdit14
            // 
            this.numTextBoxBitEdit14.AllowFloat = false;
            this.numTextBoxBitEdit14.AllowNegative = false;
            this.numTextBoxBitEdit14.BaseMode = 10;
            this.numTextBoxBitEdit14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numTextBoxBitEdit14.Location = new System.Drawing.Point(126, 441);
            this.numTextBoxBitEdit14.MaxLength = 1;
            this.numTextBoxBitEdit14.Name = "numTextBoxBitEdit14";
            this.numTextBoxBitEdit14.NumericValue = ((float)(0));
            this.numTextBoxBitEdit14.Size = new System.Drawing.Size(90, 26);
            this.numTextBoxBitEdit14.TabIndex = 15;
            this.numTextBoxBitEdit14.Tag = "14";
            this.numTextBoxBitEdit14.Text = "0";
            this.numTextBoxBitEdit14.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numTextBoxBitEdit14.ValueMask = "";
            this.numTextBoxBitEdit14.Validating += new System.ComponentModel.CancelEventHandler(this.BitTextChanged);
            // 
            // numTextBoxBitEdit15
            // 
            this.numTextBoxBitEdit15.AllowFloat = false;
            this.numTextBoxBitEdit15.AllowNegative = false;
            this.numTextBoxBitEdit15.BaseMode = 10;
            this.numTextBoxBitEdit15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numTextBoxBitEdit15.Location = new System.Drawing.Point(126, 469);
            this.numTextBoxBitEdit15.MaxLength = 1;
            this.numTextBoxBitEdit15.Name = "numTextBoxBitEdit15";
            this.numTextBoxBitEdit15.NumericValue = ((float)(0));
            this.numTextBoxBitEdit15.Size = new System.Drawing.Size(90, 26);
            this.numTextBoxBitEdit15.TabIndex = 16;
            this.numTextBoxBitEdit15.Tag = "15";
            this.numTextBoxBitEdit15.Text = "0";
            this.numTextBoxBitEdit15.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numTextBoxBitEdit15.ValueMask = "";
            this.numTextBoxBitEdit15.Validating += new System.ComponentModel.CancelEventHandler(this.BitTextChanged);
            // 
            // numTextBoxBitEdit17
            // 
            this.numTextBoxBitEdit17.AllowFloat = false;
            this.numTextBoxBitEdit17.AllowNegative = false;
            this.numTextBoxBitEdit17.BaseMode = 10;
            this.numTextBoxBitEdit17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numTextBoxBitEdit17.Location = new System.Drawing.Point(357, 80);
            this.numTextBoxBitEdit17.MaxLength = 1;
            this.numTextBoxBitEdit17.Name = "numTextBoxBitEdit17";
            this.numTextBoxBitEdit17.NumericValue = ((float)(0));
            this.numTextBoxBitEdit17.Size = new System.Drawing.Size(89, 26);
            this.numTextBoxBitEdit17.TabIndex = 18;
            this.numTextBoxBitEdit17.Tag = "17";
            this.numTextBoxBitEdit17.Text = "0";
            this.numTextBoxBitEdit17.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numTextBoxBitEdit17.ValueMask = "";
            this.numTextBoxBitEdit17.Validating += new System.ComponentModel.CancelEventHandler(this.BitTextChanged);
            // 
            // numTextBoxBitEdit18
            // 
            this.numTextBoxBitEdit18.AllowFloat = false;
            this.numTextBoxBitEdit18.AllowNegative = false;
            this.numTextBoxBitEdit18.BaseMode = 10;
            this.numTextBoxBitEdit18.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numTextBoxBitEdit18.Location = new System.Drawing.Point(357, 108);
            this.numTextBoxBitEdit18.MaxLength = 1;
            this.numTextBoxBitEdit18.Name = "numTextBoxBitEdit18";
            this.numTextBoxBitEdit18.NumericValue = ((float)(0));
            this.numTextBoxBitEdit18.Size = new System.Drawing.Size(89, 26);
            this.numTextBoxBitEdit18.TabIndex = 19;
            this.numTextBoxBitEdit18.Tag = "18";
            this.numTextBoxBitEdit18.Text = "0";
            this.numTextBoxBitEdit18.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numTextBoxBitEdit18.ValueMask = "";
            this.numTextBoxBitEdit18.Validating += new System.ComponentModel.CancelEventHandler(this.BitTextChanged);
            // 
            // numTextBoxBitEdit19
            // 
            this.numTextBoxBitEdit19.AllowFloat = false;
            this.numTextBoxBitEdit19.AllowNegative = false;
            this.numTextBoxBitEdit19.BaseMode = 10;
            this.numTextBoxBitEdit19.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numTextBoxBitEdit19.Location = new System.Drawing.Point(357, 136);
            this.numTextBoxBitEdit19.MaxLength = 1;
            this.numTextBoxBitEdit19.Name = "numTextBoxBitEdit19";
            this.numTextBoxBitEdit19.NumericValue = ((float)(0));
            this.numTextBoxBitEdit19.Size = new System.Drawing.Size(89, 26);
            this.numTextBoxBitEdit19.TabIndex = 20;
            this.numTextBoxBitEdit19.Tag = "19";
            this.numTextBoxBitEdit19.Text = "0";
            this.numTextBoxBitEdit19.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numTextBoxBitEdit19.ValueMask = "";
            this.numTextBoxBitEdit19.Validating += new System.ComponentModel.CancelEventHandler(this.BitTextChanged);
            // 
            // numTextBoxBitEdit20
            // 
            this.numTextBoxBitEdit20.AllowFloat = false;
            this.numTextBoxBitEdit20.AllowNegative = false;
            this.numTextBoxBitEdit20.BaseMode = 10;
            this.numTextBoxBitEdit20.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numTextBoxBitEdit20.Location = new System.Drawing.Point(357, 164);
            this.numTextBoxBitEdit20.MaxLength = 1;
            this.numTextBoxBitEdit20.Name = "numTextBoxBitEdit20";
            this.numTextBoxBitEdit20.NumericValue = ((float)(0));
            this.numTextBoxBitEdit20.Size = new System.Drawing.Size(89, 26);
            this.numTextBoxBitEdit20.TabIndex = 21;
            this.numTextBoxBitEdit20.Tag = "20";
            this.numTextBoxBitEdit20.Text = "0";
            this.numTextBoxBitEdit20.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numTextBoxBitEdit20.ValueMask = "";
            this.numTextBoxBitEdit20.Validating += new System.ComponentModel.CancelEventHandler(this.BitTextChanged);
            // 
            // numTextBoxBitEdit21
            // 
            this.numTextBoxBitEdit21.AllowFloat = false;
            this.numTextBoxBitEdit21.AllowNegative = false;
            this.numTextBoxBitEdit21.BaseMode = 10;
            this.numTextBoxBitEdit21.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numTextBoxBitEdit21.Location = new System.Drawing.Point(357, 191);
            this.numTextBoxBitEdit21.MaxLength = 1;
            this.numTextBoxBitEdit21.Name = "numTextBoxBitEdit21";
            this.numTextBoxBitEdit21.NumericValue = ((float)(0));
            this.numTextBoxBitEdit21.Size = new System.Drawing.Size(89, 26);
            this.numTextBoxBitEdit21.TabIndex = 22;
            this.numTextBoxBitEdit21.Tag = "21";
            this.numTextBoxBitEdit21.Text = "0";
            this.numTextBoxBitEdit21.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numTextBoxBitEdit21.ValueMask = "";
            this.numTextBoxBitEdit21.Validating += new System.ComponentModel.CancelEventHandler(this.BitTextChanged);
            // 
            // numTextBoxBitEdit22
            // 
            this.numTextBoxBitEdit22.AllowFloat = false;
            this.numTextBoxBitEdit22.AllowNegative = false;
            this.numTextBoxBitEdit22.BaseMode = 10;
            this.numTextBoxBitEdit22.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numTextBoxBitEdit22.Location = new System.Drawing.Point(357, 219);
            this.numTextBoxBitEdit22.MaxLength = 1;
            this.numTextBoxBitEdit22.Name = "numTextBoxBitEdit22";
            this.numTextBoxBitEdit22.NumericValue = ((float)(0));
            this.numTextBoxBitEdit22.Size = new System.Drawing.Size(89, 26);
            this.numTextBoxBitEdit22.TabIndex = 23;
            this.numTextBoxBitEdit22.Tag = "22";
            this.numTextBoxBitEdit22.Text = "0";
            this.numTextBoxBitEdit22.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numTextBoxBitEdit22.ValueMask = "";
            this.numTextBoxBitEdit22.Validating += new System.ComponentModel.CancelEventHandler(this.BitTextChanged);
            // 
            // numTextBoxBitEdit23
            // 
            this.numTextBoxBitEdit23.AllowFloat = false;
            this.numTextBoxBitEdit23.AllowNegative = false;
            this.numTextBoxBitEdit23.BaseMode = 10;
            this.numTextBoxBitEdit23.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numTextBoxBitEdit23.Location = new System.Drawing.Point(357, 247);
            this.numTextBoxBitEdit23.MaxLength = 1;
            this.numTextBoxBitEdit23.Name = "numTextBoxBitEdit23";
            this.numTextBoxBitEdit23.NumericValue = ((float)(0));
            this.numTextBoxBitEdit23.Size = new System.Drawing.Size(89, 26);
            this.numTextBoxBitEdit23.TabIndex = 24;
            this.numTextBoxBitEdit23.Tag = "23";
            this.numTextBoxBitEdit23.Text = "0";
            this.numTextBoxBitEdit23.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numTextBoxBitEdit23.ValueMask = "";
            this.numTextBoxBitEdit23.Validating += new System.ComponentModel.CancelEventHandler(this.BitTextChanged);
            // 
            // numTextBoxBitEdit24
            // 
            this.numTextBoxBitEdit24.AllowFloat = false;
            this.numTextBoxBitEdit24.AllowNegative = false;
            this.numTextBoxBitEdit24.BaseMode = 10;
            this.numTextBoxBitEdit24.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numTextBoxBitEdit24.Location = new System.Drawing.Point(357, 275);
            this.numTextBoxBitEdit24.MaxLength = 1;
            this.numTextBoxBitEdit24.Name = "numTextBoxBitEdit24";
            this.numTextBoxBitEdit24.NumericValue = ((float)(0));
            this.numTextBoxBitEdit24.Size = new System.Drawing.Size(89, 26);
            this.numTextBoxBitEdit24.TabIndex = 25;
            this.numTextBoxBitEdit24.Tag = "24";
            this.numTextBoxBitEdit24.Text = "0";
            this.numTextBoxBitEdit24.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numTextBoxBitEdit24.ValueMask = "";
            this.numTextBoxBitEdit24.Validating += new System.ComponentModel.CancelEventHandler(this.BitTextChanged);
            // 
            // numTextBoxBitEdit25
            // 
            this.numTextBoxBitEdit25.AllowFloat = false;
            this.numTextBoxBitEdit25.AllowNegative = false;
            this.numTextBoxBitEdit25.BaseMode = 10;
            this.numTextBoxBitEdit25.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numTextBoxBitEdit25.Location = new System.Drawing.Point(357, 303);
            this.numTextBoxBitEdit25.MaxLength = 1;
            this.numTextBoxBitEdit25.Name = "numTextBoxBitEdit25";
            this.numTextBoxBitEdit25.NumericValue = ((float)(0));
            this.numTextBoxBitEdit25.Size = new System.Drawing.Size(89, 26);
            this.numTextBoxBitEdit25.TabIndex = 26;
            this.numTextBoxBitEdit25.Tag = "25";
            this.numTextBoxBitEdit25.Text = "0";
            this.numTextBoxBitEdit25.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numTextBoxBitEdit25.ValueMask = "";
            this.numTextBoxBitEdit25.Validating += new System.ComponentModel.CancelEventHandler(this.BitTextChanged);
            // 
            // numTextBoxBitEdit26
            // 
            this.numTextBoxBitEdit26.AllowFloat = false;
            this.numTextBoxBitEdit26.AllowNegative = false;
            this.numTextBoxBitEdit26.BaseMode = 10;
            this.numTextBoxBitEdit26.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numTextBoxBitEdit26.Location = new System.Drawing.Point(357, 330);
            this.numTextBoxBitEdit26.MaxLength = 1;
            this.numTextBoxBitEdit26.Name = "numTextBoxBitEdit26";
            this.numTextBoxBitEdit26.NumericValue = ((float)(0));
            this.numTextBoxBitEdit26.Size = new System.Drawing.Size(89, 26);
            this.numTextBoxBitEdit26.TabIndex = 27;
            this.numTextBoxBitEdit26.Tag = "26";
            this.numTextBoxBitEdit26.Text = "0";
            this.numTextBoxBitEdit26.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numTextBoxBitEdit26.ValueMask = "";
            this.numTextBoxBitEdit26.Validating += new System.ComponentModel.CancelEventHandler(this.BitTextChanged);
            // 
            // numTextBoxBitEdit27
            // 
            this.numTextBoxBitEdit27.AllowFloat = false;
            this.numTextBoxBitEdit27.AllowNegative = false;
            this.numTextBoxBitEdit27.BaseMode = 10;
            this.numTextBoxBitEdit27.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numTextBoxBitEdit27.Location = new System.Drawing.Point(357, 358);
            this.numTextBoxBitEdit27.MaxLength = 1;
            this.numTextBoxBitEdit27.Name = "numTextBoxBitEdit27";
            this.numTextBoxBitEdit27.NumericValue = ((float)(0));
            this.numTextBoxBitEdit27.Size = new System.Drawing.Size(89, 26);
            this.numTextBoxBitEdit27.TabIndex = 28;
            this.numTextBoxBitEdit27.Tag = "27";
            this.numTextBoxBitEdit27.Text = "0";
            this.numTextBoxBitEdit27.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numTextBoxBitEdit27.ValueMask = "";
            this.numTextBoxBitEdit27.Validating += new System.ComponentModel.CancelEventHandler(this.BitTextChanged);
            // 
            // numTextBoxBitEdit28
            // 
            this.numTextBoxBitEdit28.AllowFloat = false;
            this.numTextBoxBitEdit28.AllowNegative = false;
            this.numTextBoxBitEdit28.BaseMode = 10;
            this.numTextBoxBitEdit28.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numTextBoxBitEdit28.Location = new System.Drawing.Point(357, 386);
            this.numTextBoxBitEdit28.MaxLength = 1;
            this.numTextBoxBitEdit28.Name = "numTextBoxBitEdit28";
            this.numTextBoxBitEdit28.NumericValue = ((float)(0));
            this.numTextBoxBitEdit28.Size = new System.Drawing.Size(89, 26);
            this.numTextBoxBitEdit28.TabIndex = 29;
            this.numTextBoxBitEdit28.Tag = "28";
            this.numTextBoxBitEdit28.Text = "0";
            this.numTextBoxBitEdit28.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numTextBoxBitEdit28.ValueMask = "";
            this.numTextBoxBitEdit28.Validating += new System.ComponentModel.CancelEventHandler(this.BitTextChanged);
            // 
            // numTextBoxBitEdit29
            // 
            this.numTextBoxBitEdit29.AllowFloat = false;
            this.numTextBoxBitEdit29.AllowNegative = false;
            this.numTextBoxBitEdit29.BaseMode = 10;
            this.numTextBoxBitEdit29.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numTextBoxBitEdit29.Location = new System.Drawing.Point(357, 414);
            this.numTextBoxBitEdit29.MaxLength = 1;
            this.numTextBoxBitEdit29.Name = "numTextBoxBitEdit29";
            this.numTextBoxBitEdit29.NumericValue = ((float)(0));
            this.numTextBoxBitEdit29.Size = new System.Drawing.Size(89, 26);
            this.numTextBoxBitEdit29.TabIndex = 30;
            this.numTextBoxBitEdit29.Tag = "29";
            this.numTextBoxBitEdit29.Text = "0";
            this.numTextBoxBitEdit29.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numTextBoxBitEdit29.ValueMask = "";
            this.numTextBoxBitEdit29.Validating += new System.ComponentModel.CancelEventHandler(this.BitTextChanged);
            // 
            // numTextBoxBitEdit30
            // 
            this.numTextBoxBitEdit30.AllowFloat = false;
            this.numTextBoxBitEdit30.AllowNegative = false;
            this.numTextBoxBitEdit30.BaseMode = 10;
            this.numTextBoxBitEdit30.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numTextBoxBitEdit30.Location = new System.Drawing.Point(357, 441);
            this.numTextBoxBitEdit30.MaxLength = 1;
            this.numTextBoxBitEdit30.Name = "numTextBoxBitEdit30";
            this.numTextBoxBitEdit30.NumericValue = ((float)(0));
            this.numTextBoxBitEdit30.Size = new System.Drawing.Size(89, 26);
            this.numTextBoxBitEdit30.TabIndex = 31;
            this.numTextBoxBitEdit30.Tag = "30";
            this.numTextBoxBitEdit30.Text = "0";
            this.numTextBoxBitEdit30.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numTextBoxBitEdit30.ValueMask = "";
            this.numTextBoxBitEdit30.Validating += new System.ComponentModel.CancelEventHandler(this.BitTextChanged);
            // 
            // numTextBoxBitEdit31
            // 
            this.numTextBoxBitEdit31.AllowFloat = false;
            this.numTextBoxBitEdit31.AllowNegative = false;
            this.numTextBoxBitEdit31.BaseMode = 10;
            this.numTextBoxBitEdit31.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numTextBoxBitEdit31.Location = new System.Drawing.Point(357, 469);
            this.numTextBoxBitEdit31.MaxLength = 1;
            this.numTextBoxBitEdit31.Name = "numTextBoxBitEdit31";
            this.numTextBoxBitEdit31.NumericValue = ((float)(0));
            this.numTextBoxBitEdit31.Size = new System.Drawing.Size(89, 26);
            this.numTextBoxBitEdit31.TabIndex = 32;
            this.numTextBoxBitEdit31.Tag = "31";
            this.numTextBoxBitEdit31.Text = "0";
            this.numTextBoxBitEdit31.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numTextBoxBitEdit31.ValueMask = "";
            this.numTextBoxBitEdit31.Validating += new System.ComponentModel.CancelEventHandler(this.BitTextChanged);
            // 
            // applyToAllTextBox
            // 
            this.applyToAllTextBox.AllowFloat = false;
            this.applyToAllTextBox.AllowNegative = false;
            this.applyToAllTextBox.BaseMode = 10;
            this.applyToAllTextBox.Location = new System.Drawing.Point(357, 514);
            this.applyToAllTextBox.Name = "applyToAllTextBox";
            this.applyToAllTextBox.NumericValue = ((float)(0));
            this.applyToAllTextBox.Size = new System.Drawing.Size(93, 26);
            this.applyToAllTextBox.TabIndex = 118;
            this.applyToAllTextBox.Text = "0";
            this.applyToAllTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.applyToAllTextBox.ValueMask = "";
            // 
            // AdslToneTableForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(8, 19);
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(461, 881);
            this.Controls.Add(this.trellisBitsLabel);
            this.Controls.Add(this.trellisBitsTextLabel);
            this.Controls.Add(this.dataBytesLabel);
            this.Controls.Add(this.dataBytesTextLabel);
            this.Controls.Add(this.bytesUsedLabel);
            this.Controls.Add(this.bytesusedTextLabel);
            this.Controls.Add(this.bitsUsedLabel);
            this.Controls.Add(this.applyToAllButton);
            this.Controls.Add(this.applyToAllTextBox);
            this.Controls.Add(this.numTextBoxBitEdit31);
            this.Controls.Add(this.numTextBoxBitEdit30);
            this.Controls.Add(this.numTextBoxBitEdit29);
            this.Controls.Add(this.numTextBoxBitEdit28);
            this.Controls.Add(this.numTextBoxBitEdit27);
            this.Controls.Add(this.numTextBoxBitEdit26);
            this.Controls.Add(this.numTextBoxBitEdit25);
            this.Controls.Add(this.numTextBoxBitEdit24);
            this.Controls.Add(this.numTextBoxBitEdit23);
            this.Controls.Add(this.numTextBoxBitEdit22);
            this.Controls.Add(this.numTextBoxBitEdit21);
            this.Controls.Add(this.numTextBoxBitEdit20);
            this.Controls.Add(this.numTextBoxBitEdit19);
            this.Controls.Add(this.numTextBoxBitEdit18);
            this.Controls.Add(this.numTextBoxBitEdit17);
            this.Controls.Add(this.numTextBoxBitEdit15);
            this.Controls.Add(this.numTextBoxBitEdit14);
            this.Controls.Add(this.numTextBoxBitEdit13);
            this.Controls.Add(this.numTextBoxBitEdit12);
            this.Controls.Add(this.numTextBoxBitEdit11);
            this.Controls.Add(this.numTextBoxBitEdit10);
            this.Controls.Add(this.numTextBoxBitEdit9);
            this.Controls.Add(this.numTextBoxBit16);
            this.Controls.Add(this.numTextBoxBitEdit8);
            this.Controls.Add(this.numTextBoxBitEdit7);
            this.Controls.Add(this.numTextBoxBit6);
            this.Controls.Add(this.numTextBoxBit5);
            this.Controls.Add(this.numTextBoxBit4);
            this.Controls.Add(this.numTextBoxBit3);
            this.Controls.Add(this.numTextBoxBit2);
            this.Controls.Add(this.numTextBoxBit1);
            this.Controls.Add(this.numTextBoxBit0);
            this.Controls.Add(this.defaultButton);
            this.Controls.Add(this.buttonRules);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.labelWarning);
            this.Controls.Add(this.bitsUsedTextLabel);
            this.Controls.Add(this.labelTone26);
            this.Controls.Add(this.labelTone25);
            this.Controls.Add(this.labelBitsHead2);
            this.Controls.Add(this.tonesHead2);
            this.Controls.Add(this.tonesHead1);
            this.Controls.Add(this.labelBitsHead1);
            this.Controls.Add(this.labelTone16);
            this.Controls.Add(this.labelTone17);
            this.Controls.Add(this.labelTone18);
            this.Controls.Add(this.labelTone19);
            this.Controls.Add(this.labelTone20);
            this.Controls.Add(this.labelTone21);
            this.Controls.Add(this.labelTone22);
            this.Controls.Add(this.labelTone31);
            this.Controls.Add(this.labelTone30);
            this.Controls.Add(this.labelTone29);
            this.Controls.Add(this.labelTone23);
            this.Controls.Add(this.labelTone28);
            this.Controls.Add(this.labelTone24);
            this.Controls.Add(this.labelTone27);
            this.Controls.Add(this.labelTone15);
            this.Controls.Add(this.labelTone14);
            this.Controls.Add(this.labelTone13);
            this.Controls.Add(this.labelTone12);
            this.Controls.Add(this.labelTone11);
            this.Controls.Add(this.labelTone10);
            this.Controls.Add(this.labelTone9);
            this.Controls.Add(this.labelTone8);
            this.Controls.Add(this.labelTone7);
            this.Controls.Add(this.labelTone6);
            this.Controls.Add(this.labelTone5);
            this.Controls.Add(this.labelTone4);
            this.Controls.Add(this.labelTone3);
            this.Controls.Add(this.labelTone2);
            this.Controls.Add(this.labelTone1);
            this.Controls.Add(this.labelTone0);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.HelpFileName = "LVCT0.chm";
            this.mHelpProvider.SetHelpKeyword(this, "Html/Diagrams.htm");
            this.HelpKeyword = "Html/Diagrams.htm";
            this.HelpNamespace = RaltaLia.Windows.Forms.LVForm.GetProgramFilesX86Dir() + "\\Zallevia Didactic\\Helps\\LVCT0.chm";
            this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.HelpNavigator = System.Windows.Forms.HelpNavigator.Topic;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AdslToneTableForm";
            this.mHelpProvider.SetShowHelp(this, true);
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Bits/Tone Table";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Update warning message if user enter value that are not allowed
        /// </summary>
        /// <param name="sender">who is the sender</param>
        /// <param name="e">Event parameter</param>
        private void BitTextChanged(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Entries are clamped to the range 0 to 8 bits per tone before the totals are redrawn.
            if (((LVNumericTextBox)sender).NumericValue < 0)
                ((LVNumericTextBox)sender).NumericValue = 0;

            // MaxLength 1 and the ban on negatives already limit typing to one digit, so this
            // catches 9, which becomes 8.
            if (((LVNumericTextBox)sender).NumericValue > 8)
                ((LVNumericTextBox)sender).NumericValue = 8;

            // With trellis coding on, a tone may not carry exactly 1 bit, so an entry of 1 is
            // raised to 2 rather than dropped to 0.
            if (trellisCoding && ((LVNumericTextBox)sender).NumericValue == 1)
                ((LVNumericTextBox)sender).NumericValue = 2;

            // The handler never sets e.Cancel, so focus always moves on and the totals use the
            // clamped value.
            UpdateWarning();
        }

        /// <summary>
        /// Update warning message if user enter value that are not allowed
        /// </summary>
        private void UpdateWarning()
        {
            // The totals only count boxes whose name starts with "numTextBoxBitEdit", so tones 0
            // to 6 and 16 never enter the sums or the warning checks.
            int total = CalculateBits();
            // Bits are turned into bytes by plain division, so 20 bits show as 2.5 and 24 bits as
            // 3.
            bitsUsedLabel.Text = total.ToString();
            bytesUsedLabel.Text = (total / 8d).ToString("0.###");
            dataBytesLabel.Text = CalculateBytes().ToString("0.###");
            // The trellis overhead is shown as total bits minus data bits. Example: 40 bits at
            // 3.875 data bytes gives 40 - 31 = 9.
            trellisBitsLabel.Text = (total - (int)Math.Round(CalculateBytes() * 8.0)).ToString();

            // A byte count times 8 that is not a whole number means the frame does not hold whole
            // bytes. Example: 31 data bits give 3.875 bytes, 3.875 * 8 = 31, and 31 % 8 is not 0.
            // The checks run in this order, so only the first failing rule is shown.
            if (CalculateBytes() * 8 % 8 != 0)
            {
                // Example without trellis: 20 bits give 2.5 bytes, 2.5 * 8 = 20, and 20 % 8 = 4,
                // so this first warning shows.
                labelWarning.Text = LVLanguage.GetText("LKEY2_54", Assembly.GetExecutingAssembly());
                labelWarning.Show();
                ErrorShown = true;
            }
            else if (reedSolomon && CalculateBytes() < 3)
            {
                // This branch is reached only when the byte count is whole. An empty table counts
                // as 0 bytes, so with Reed-Solomon on it lands here, and so do 16 bits without
                // trellis, which give 2 bytes.
                labelWarning.Text = LVLanguage.GetText("LKEY2_64", Assembly.GetExecutingAssembly());
                labelWarning.Show();
                ErrorShown = true;
            }
            else if (trellisCoding && CalculateTones() < 5)
            {
                // Example: four tones carrying 8, 8, 8 and 6 bits give (30 - 0 - 6) / 8 = 3 whole
                // bytes, pass the earlier checks and stop here.
                labelWarning.Text = LVLanguage.GetText("LKEY2_65", Assembly.GetExecutingAssembly());
                labelWarning.Show();
                ErrorShown = true;
            }
            else if (trellisCoding && this.SearchForOneBit())
            {
                // A 1-bit Edit tone under trellis is reported last. BitTextChanged raises typed 1s
                // to 2, so such values come from Apply to All, a laid-out table or trellis being
                // switched on after the entries were made.
                labelWarning.Text = LVLanguage.GetText("LKEY2_150", Assembly.GetExecutingAssembly());
                labelWarning.Show();
                ErrorShown = true;
            }
            else
            {
                // Example that passes every check with trellis on: eight tones of 5 bits give (40
                // - 2 - 6) / 8 = 4 whole bytes and 8 trellis bits.
                labelWarning.Hide();
                ErrorShown = false;
            }

        }

        /// <summary>
        /// Calculate the total number of bits of the editable tones
        /// </summary>
        /// <returns>Total number of bit that were calculated</returns>
        private int CalculateBits()
        {
            // Sums the 24 Edit boxes, for tones 7 to 15 and 17 to 31. Each float value is
            // truncated to int, so the largest possible sum is 24 * 8 = 192.
            int total = 0;

            foreach (Control control in Controls)
            {

                // The prefix check means renaming a box changes whether its tone is counted. The
                // cast assumes every control with this prefix is an LVNumericTextBox.
                if (control.Name.StartsWith("numTextBoxBitEdit"))
                {
                    total += (int)((LVNumericTextBox)control).NumericValue;
                }
            }

            return total;
        }

        /// <summary>
        /// Search for a bit with a value of 1
        /// </summary>
        /// <returns>Returns if there's or not a bit with a value of 1</returns>
        private bool SearchForOneBit()
        {

            // Stops at the first Edit box whose truncated value is 1.
            foreach (Control control in Controls)
            {
                if (control.Name.StartsWith("numTextBoxBitEdit"))
                {
                    if ((int)((LVNumericTextBox)control).NumericValue == 1)
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Calculate the number of data bytes per frame
        /// </summary>
        /// <returns>The total number of bytes for this packet</returns>
        private double CalculateBytes()
        {
            int totalBits = 0;
            int totalTones = 0;

            totalBits = CalculateBits();

            // An all-zero table returns 0 here, so the trellis formula never yields a negative
            // byte count for an empty frame.
            if (totalBits == 0)
                return 0;

            // Without trellis the byte count is simply bits over 8, so 24 bits give 3 bytes.
            if (trellisCoding)
            {
                totalTones = this.CalculateTones();

                // The tone count is rounded up to the next even number before halving, so 9 used
                // tones count as 10 and cost 3 bits in the formula below.
                if (totalTones % 2 != 0)
                    totalTones++;

                // With trellis coding the data bytes are (bits - (tones/2 - 2) - 6) / 8, using the
                // tone count rounded up to even. Example: 10 tones of 4 bits gives 40 bits, 10/2 -
                // 2 = 3, so (40 - 3 - 6) / 8 = 3.875 bytes.
                return (totalBits - (totalTones / 2d - 2) - 6) / 8d;
            }
            else
                return totalBits / 8d;
        }


        /// <summary>
        /// Count the editable tones that carry at least one bit
        /// </summary>
        /// <returns>The number of tones</returns>
        private int CalculateTones()
        {
            // Counts Edit boxes whose truncated value is 1 or more. This count feeds both the
            // trellis byte formula and the five-tone check.
            int total = 0;

            foreach (Control control in Controls)
            {
                if (control.Name.StartsWith("numTextBoxBitEdit"))
                {
                    if ((int)((LVNumericTextBox)control).NumericValue >= 1)
                    {
                        total++;
                    }
                }
            }

            return total;
        }

        /// <summary>
        /// When user press on apply button
        /// </summary>
        /// <param name="sender">who is the sender</param>
        /// <param name="e">Event parameter</param>
        private void buttonApply_Click(object sender, System.EventArgs e)
        {
            // Walks every control with the numTextBoxBit prefix, which covers both the fixed and
            // the Edit boxes but not applyToAllTextBox, so all 32 entries are overwritten from the
            // screen.
            foreach (Control control in Controls)
            {
                uint tag = 0;

                // Verifie les valeurs rentr par l'utilisateur
                if (control.Name.StartsWith("numTextBoxBit"))
                {
                    // The Tag of each bit box holds its tone index. Tags outside the 0 to 31 range
                    // of the table are skipped below.
                    tag = Convert.ToUInt32(((LVNumericTextBox)control).Tag);

                    if (tag >= 0 && tag < bitsPerTone.Length)
                    {
                        // The float value is cast to uint, which drops any fraction.
                        bitsPerTone[tag] = (uint)((LVNumericTextBox)control).NumericValue;
                    }
                }
            }
            // Listeners read the updated table through BitPerTone after this event is raised.
            if (WriteBitPerTone != null)
                WriteBitPerTone(this, new EventArgs());
        }

        /// <summary>
        /// When user press on rules button
        /// </summary>
        /// <param name="sender">who is the sender</param>
        /// <param name="e">Event parameter</param>
        private void buttonRules_Click(object sender, System.EventArgs e)
        {
            // ShowDialog blocks this form until the rules dialog closes. The same rules form is
            // reused on each click rather than created again.
            rulesForm.ShowDialog();
        }

        /// <summary>
        /// Set the editable numbox readonly or not
        /// </summary>
        /// <param name="editState">True for read-only</param>
        private void SetNumTextBoxRO(bool editState)
        {
            // Only the "Edit" boxes change state, so tones 0 to 6 and 16 stay read-only in both
            // modes.
            foreach (Control control in Controls)
            {
                if (control.Name.StartsWith("numTextBoxBitEdit"))
                {
                    ((LVNumericTextBox)control).ReadOnly = editState;
                }
            }
        }

        /// <summary>
        /// Order the tone according to the tone number
        /// </summary>
        private void OrderToneNumber()
        {
            // Labels and boxes are matched by name prefix, so the fixed and the Edit boxes are
            // both filled from bitsPerTone. The totals are not recomputed here.
            foreach (Control control in Controls)
            {
                if (control.Name.StartsWith("labelTone"))
                {
                    // In edit mode each label shows its own tone number, taken from its Tag.
                    control.Text = LVLanguage.GetText("LKEY2_50", Assembly.GetExecutingAssembly()) + " " + control.Tag;
                }

                if (control.Name.StartsWith("numTextBoxBit"))
                {
                    // In edit mode each box shows the entry of its own tone, taken from its Tag.
                    control.Text = bitsPerTone[Convert.ToInt32(control.Tag)].ToString();
                }
            }
        }

        /// <summary>
        /// Order bit to tone
        /// </summary>
        private void OrderBitNumber()
        {
            // Example: if toneBits[0] is 12, the first row's label reads tone 12 and its box shows
            // bitsPerTone[12].
            foreach (Control control in Controls)
            {
                if (control.Name.StartsWith("labelTone"))
                {
                    // In read-only mode each label shows the tone number found in toneBits at its
                    // Tag.
                    control.Text = LVLanguage.GetText("LKEY2_50", Assembly.GetExecutingAssembly()) + " " + toneBits[Convert.ToInt32(control.Tag)].ToString();
                }
                if (control.Name.StartsWith("numTextBoxBit"))
                {
                    // In read-only mode each row's Tag indexes toneBits, and the value found there
                    // picks the bitsPerTone entry to show, so the rows follow toneBits order
                    // rather than tone order. toneBits values above 31 would index past the
                    // 32-entry table.
                    int toneTag = Convert.ToInt32(control.Tag);
                    int bitNumber = (int)toneBits[toneTag];

                    control.Text = bitsPerTone[bitNumber].ToString();
                }
            }
        }

        /// <summary>
        /// Just hide the form
        /// </summary>
        /// <param name="sender">who is the sender</param>
        /// <param name="e">Event parameter</param>
        private void AdslToneTableForm_Closing(object sender, CancelEventArgs e)
        {
            // Closing is cancelled and the form is only hidden, so the same instance, its event
            // handlers and its table stay alive and can be shown again.
            e.Cancel = true;
            Hide();
        }

        /// <summary>
        /// Reset to default bit per tone
        /// </summary>
        /// <param name="sender">who is the sender</param>
        /// <param name="e">Event parameter</param>
        private void defaultButton_Click(object sender, EventArgs e)
        {
            // The table is left untouched here, and any reset comes from the handlers of
            // WriteDefaultTone.
            if (WriteDefaultTone != null)
                WriteDefaultTone(this, new EventArgs());
        }

        /// <summary>
        /// Apply one bit per tone value to all others tone
        /// </summary>
        /// <param name="sender">who is the sender</param>
        /// <param name="e">Event parameter</param>
        private void ApplyToAllTones(object sender, System.EventArgs e)
        {
            // The float value is truncated to int, so 3.9 would become 3.
            int value = (int)applyToAllTextBox.NumericValue;

            // The value is clamped to 0 to 8 to match the per-box limits. The trellis rule against
            // 1 bit is not applied here, and UpdateWarning reports it instead.
            if (value < 0)
                value = 0;

            if (value > 8)
                value = 8;

            foreach (Control control in Controls)
            {
                // Only boxes that are not read-only get the value, so in edit mode tones 0 to 6
                // and 16 keep their values.
                if (control.Name.StartsWith("numTextBoxBit") && (!((LVNumericTextBox)control).ReadOnly))
                {
                    // In read-only mode every bit box is read-only, so nothing is written and only
                    // the box and the totals refresh. Example: 9 typed into the box is stored as 8
                    // in each Edit box.
                    control.Text = value.ToString();
                }
            }

            // The box is written back so that it shows the clamped value.
            applyToAllTextBox.NumericValue = (float)value;

            UpdateWarning();
        }

        #endregion

        #region Enumerations

        /// <summary>
        ///     Constants that represent edit mode.
        /// </summary>
        public enum EditMode
        {
            /// <summary>
            /// Edition is set only through DisplayMode, and the form starts in ReadOnly.
            /// </summary>
            Edition,
            ReadOnly
        }
        #endregion
    }
}
