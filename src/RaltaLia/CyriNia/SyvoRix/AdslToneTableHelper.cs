/*
 * Connects an ADSL bit-per-tone table form to device memory. Reads unpack two blocks of 32-bit
 * words, each word into two 16-bit tone values, and give them to the form. Writes pack the form's
 * values, or the built-in defaults, two per word and store them at Address. After each write the
 * current module's settings are notified, there is a short pause, and any bit-per-tone errors
 * appear in one localized message. The form's two write events start these writes.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using RaltaLia;

using RaltaLia.Localization;
using RaltaLia.Acq;
using RaltaLia.Acq.Rtm;

namespace RaltaLia.CyriNia.SyvoRix
{
	public class AdslToneTableHelper : DataTableHelper
	{
		/// <summary>
		/// Tone count; two 16-bit tones share each 32-bit memory word, so 32 tones fill 16 words.
		/// </summary>
		protected const int NB_TONE = 32;

		/// <summary>
		/// Default bit counts that WriteDefault packs and writes in pairs.
		/// </summary>
		protected uint[] TONES = new uint[32] { 0, 0, 0, 0, 0, 0, 0, 2, 2, 3, 4, 5, 6, 7, 8, 3, 0, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 3, 3, 2 };

        public AdslToneTableHelper(IIo iOController, AdslParameter[] parameters, string traductionKey)
            : base(iOController, parameters, traductionKey)
        {
            // The form is created once here and kept; every other member casts tableForm back to
            // AdslToneTableForm.
            tableForm = new AdslToneTableForm();
            tableForm.Text = LVLanguage.GetText(traductionKey, Assembly.GetExecutingAssembly());
            tableForm.Closing += new System.ComponentModel.CancelEventHandler(tableForm_Closing);

            ((AdslToneTableForm)tableForm).WriteBitPerTone += new EventHandler(WriteBitPerTone);
            ((AdslToneTableForm)tableForm).WriteDefaultTone += new EventHandler(WriteDefaultTone);

        }

        /// <summary>
        /// The mode is stored on the form itself, so Show and CheckRules read whatever the form
        /// currently holds.
        /// </summary>
        public AdslToneTableForm.EditMode DisplayMode
        {
            get { return ((AdslToneTableForm)tableForm).DisplayMode; }
            set { ((AdslToneTableForm)tableForm).DisplayMode = value; }
        }

        // Refresh data from the iO
        public override void RefreshData()
        {
            // The first block, read at BytePerValue, becomes the form's tone order; the second
            // block, read at Address, becomes the bits per tone.
            uint[] valuesFromIO = ((IRtmController)iO).ReadMemory(BytePerValue, 16);
            uint[] values = new uint[NB_TONE];
            for (int k = 0; k < valuesFromIO.Length; k++)
            {
                // Keeps k at 15 or below (2k+1 < 32), so a longer read is cut off and a shorter
                // one leaves the remaining tones at zero.
                if (((k * 2) + 1) < values.Length)
                {
                    values[k * 2] = valuesFromIO[k] & 0xFFFF;
                    // The low half becomes the even tone and the high half the odd tone, e.g. word
                    // 0x00030002 gives values[0]=2 and values[1]=3.
                    values[(k * 2) + 1] = (valuesFromIO[k] & 0xFFFF0000) >> 16;
                }
            }

            ((AdslToneTableForm)tableForm).ToneOrder = values;
            valuesFromIO = ((IRtmController)iO).ReadMemory(Address, 16);

            // A new array is needed because the first one is now owned by the form's ToneOrder.
            values = new uint[NB_TONE];
            for (int k = 0; k < valuesFromIO.Length; k++)
            {
                if (((k * 2) + 1) < values.Length)
                {
                    values[k * 2] = valuesFromIO[k] & 0xFFFF;
                    values[(k * 2) + 1] = (valuesFromIO[k] & 0xFFFF0000) >> 16;
                }
            }
            ((AdslToneTableForm)tableForm).BitPerTone = values;
        }

        // Affiche le fenetre
        public override void Show()
        {
            if (tableForm != null)
            {
                switch (DisplayMode)
                {
                    // ReadOnly and any unlisted mode both fall through to the read-only view.
                    case RaltaLia.CyriNia.SyvoRix.AdslToneTableForm.EditMode.ReadOnly:
                    default:
                        ((AdslToneTableForm)tableForm).ShowReadOnly();
                        break;
                    case RaltaLia.CyriNia.SyvoRix.AdslToneTableForm.EditMode.Edition:
                        ((AdslToneTableForm)tableForm).ShowEdit();
                        break;
                }

                base.Show();
            }
        }

        // vérification des erreurs
        public void CheckRules()
        {
            // Validation only runs in Edition mode; in read-only mode nothing is checked.
            if (tableForm != null && DisplayMode == AdslToneTableForm.EditMode.Edition)
            {
                if (((AdslToneTableForm)tableForm).IsThereErrors())
                {
                    MessageBox.Show(
                        LVLanguage.GetText("LKEY2_157", Assembly.GetExecutingAssembly()) + " " + LVLanguage.GetText("LKEY2_282", Assembly.GetExecutingAssembly()),
                        LVLanguage.GetText("LKEY2_158", Assembly.GetExecutingAssembly()),
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    ((AdslToneTableForm)tableForm).ShowEdit();
                }
            }
        }

        protected override void WriteData()
        {
            base.WriteData();

            uint[] values = new uint[16];
            uint[] valuesComponent = ((AdslToneTableForm)tableForm).BitPerTone;
            for (int k = 0; k < values.Length; k++)
            {
                if (((k * 2) + 1) < valuesComponent.Length)
                {
                    // This is the reverse of RefreshData: e.g. BitPerTone[0]=2 and [1]=3 pack to 2
                    // + (3<<16) = 0x00030002. If the form array has fewer than 32 entries, the
                    // words it can't fill stay 0.
                    values[k] = (valuesComponent[k * 2] & 0xFFFF) + ((valuesComponent[(k * 2) + 1] & 0xFFFF) << 16);
                }
            }

            ((IRtmController)iO).WriteMemory(Address, values);
            ((AdslSettings)((AdslModule)MelvoTo.GetApp().CurrentModule).Settings).MsgBitPerToneChanged();
            // Waits 10 ms after the settings notification before the error check reads the
            // settings.
            System.Threading.Thread.Sleep(10);
            CheckErrors();
        }

        protected void WriteDefault()
        {
            base.WriteData();

            uint[] values = new uint[16];
            for (int k = 0; k < values.Length; k++)
            {
                if (((k * 2) + 1) < TONES.Length)
                {
                    // The same packing applied to the defaults, e.g. k=7 uses TONES[14]=8 and
                    // TONES[15]=3, giving 8 + (3<<16) = 0x00030008.
                    values[k] = (TONES[k * 2] & 0xFFFF) + ((TONES[(k * 2) + 1] & 0xFFFF) << 16);
                }
            }

            ((IRtmController)iO).WriteMemory(Address, values);
            ((AdslSettings)((AdslModule)MelvoTo.GetApp().CurrentModule).Settings).MsgBitPerToneChanged();
            System.Threading.Thread.Sleep(10);
            CheckErrors();
        }

        protected void CheckErrors()
        {
            AdslSettings.BitPerToneError errors =
                ((AdslSettings)((AdslModule)MelvoTo.GetApp().CurrentModule).Settings).CheckBitPerToneError();

            // Errors is a flag set; each set flag adds its own line, so several problems appear in
            // one message.
            if (errors != AdslSettings.BitPerToneError.None)
            {
                string message = LVLanguage.GetText("LKEY2_151", Assembly.GetExecutingAssembly());
                string title = LVLanguage.GetText("LKEY2_152", Assembly.GetExecutingAssembly());

                if ((errors & AdslSettings.BitPerToneError.NbByteFrac) != 0)
                {
                    message += "\n";
                    message += LVLanguage.GetText("LKEY2_54", Assembly.GetExecutingAssembly());
                }
                if ((errors & AdslSettings.BitPerToneError.LessThan2Bits) != 0)
                {
                    message += "\n";
                    message += LVLanguage.GetText("LKEY2_150", Assembly.GetExecutingAssembly());
                }
                if ((errors & AdslSettings.BitPerToneError.NotEnoughByte) != 0)
                {
                    message += "\n";
                    message += LVLanguage.GetText("LKEY2_64", Assembly.GetExecutingAssembly());
                }
                if ((errors & AdslSettings.BitPerToneError.NotEnoughTone) != 0)
                {
                    message += "\n";
                    message += LVLanguage.GetText("LKEY2_65", Assembly.GetExecutingAssembly());
                }
                // If only unlisted flags are set, the message has just the heading text.
                MessageBox.Show(message, title);
            }
        }


        private void WriteBitPerTone(object sender, EventArgs e)
        {
            WriteData();
        }
        private void WriteDefaultTone(object sender, EventArgs e)
        {
            WriteDefault();
            // Rereads the device so the form shows the defaults just written, not its old edits.
            RefreshData();
        }
	}
}
