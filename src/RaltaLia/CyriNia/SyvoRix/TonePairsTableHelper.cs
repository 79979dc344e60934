/*
 * Builds a table window that shows per-tone values read from device memory through the I/O
 * controller, and defines a serializable constellation data type for transmit data. The helper's
 * constructor stores up to four data parameters and sets up the form. RefreshData fills the form's
 * tone order and bits-per-tone arrays from two fixed 16-word reads, then calls UpdateData.
 * UpdateData reads the table's address, element size and dimensions from the device, then fetches
 * and unpacks the values. Show makes the form visible.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using RaltaLia.CyriNia.SyvoRix;
using RaltaLia.Localization;
using RaltaLia.Acq;
using System.ComponentModel;
using RaltaLia.Acq.Rtm;

namespace RaltaLia.CyriNia.SyvoRix
{
    public class TonePairsTableHelper : DataTableHelper
    {
        /// <summary>
        /// Size of the tone order and bits-per-tone arrays: 16 words read, each split into two
        /// 16-bit halves, gives 32 entries.
        /// </summary>
        protected const int NB_TONE = 32;

        /// <summary>
        /// The four parameters are taken from dataParameters by position; any not supplied stay
        /// null.
        /// </summary>
        protected AdslParameter dataAddress;
        protected AdslParameter dataBytePerValue;
        protected AdslParameter dataDim1;
        protected AdslParameter dataDim2;

        public TonePairsTableHelper(IIo iOController, AdslParameter[] parameters, string traductionKey, AdslParameter[] dataParameters,
            string dataTitle, bool binaryDisplay, bool useNbBit, int bitDisplayed, int bitLast2, bool showBars)
            :base(iOController, parameters, traductionKey)
        {
            // Each index is checked against the array length, so a shorter array fills only the
            // first positions and leaves the rest unset.
            if (dataParameters.Length >= 4)
                dataDim2 = dataParameters[3];

            if (dataParameters.Length >= 3)
                dataDim1 = dataParameters[2];

            if (dataParameters.Length >= 2)
                dataBytePerValue = dataParameters[1];

            if (dataParameters.Length >= 1)
                dataAddress = dataParameters[0];

            // The form is created here, so the casts to TonePairsTableForm elsewhere depend on
            // this assignment.
            tableForm = new TonePairsTableForm();
            tableForm.Text = LVLanguage.GetText(traductionKey, Assembly.GetExecutingAssembly());
            ((TonePairsTableForm)tableForm).UseNbBit = useNbBit;
            ((TonePairsTableForm)tableForm).BitDisplayed = bitDisplayed;
            ((TonePairsTableForm)tableForm).BitLast2 = bitLast2;
            ((TonePairsTableForm)tableForm).BinaryMode = binaryDisplay;
            ((TonePairsTableForm)tableForm).DataTitle = dataTitle;
            ((TonePairsTableForm)tableForm).ToneTitle = LVLanguage.GetText("LKEY2_291", Assembly.GetExecutingAssembly());
            ((TonePairsTableForm)tableForm).ShowBars = showBars;
            tableForm.Closing += new CancelEventHandler(tableForm_Closing);
        }

        public override string VariableName
        {
            set
            {
                ((TonePairsTableForm)tableForm).VariableName = value;
            }
        }

        /// <summary>
        /// Each of these properties reads the device again on every access rather than caching the
        /// value.
        /// </summary>
        public uint DataAddress
        {
            get
            {
                return (uint)iO.Read(dataAddress);
            }
        }

        public uint DataBytePerValue
        {
            get
            {
                return (uint)iO.Read(dataBytePerValue);
            }
        }

        public uint DataDimension1
        {
            get
            {
                return (uint)iO.Read(dataDim1);
            }
        }

        public uint DataDimension2
        {
            get
            {
                return (uint)iO.Read(dataDim2);
            }
        }

        /// <summary>
        /// Lit les donnés memoire a l'adresse 
        /// </summary>
        public override void RefreshData()
        {
            // Ordre des TONE
            uint[] dataReaded = ((IRtmController)iO).ReadMemory(this.BytePerValue, 16);

            // Each 32-bit word holds two entries with the low half first; for example 0x00050003
            // gives entry 0 = 3 and entry 1 = 5.
            uint[] toneOrder = new uint[NB_TONE];
            for (int i = 0; i < dataReaded.Length; i++)
            {
                // Keeps the writes within the 32-entry array if the read returns more than 16
                // words.
                if (i * 2 + 1 < toneOrder.Length)
                {
                    toneOrder[i * 2] = dataReaded[i] & 0x0000FFFF;
                    toneOrder[i * 2 + 1] = (dataReaded[i] & 0xFFFF0000) >> 16;

                }
            }

            ((TonePairsTableForm)tableForm).ToneOrder = toneOrder;

            // Bits per TONE
            dataReaded = ((IRtmController)iO).ReadMemory(this.Address, 16);
            // Unpacked the same way as the tone order: two 16-bit values per word, low half first.
            uint[] bitPerTone = new uint[NB_TONE];
            for (int i = 0; i < dataReaded.Length; i++)
            {
                if (i * 2 + 1 < bitPerTone.Length)
                {
                    bitPerTone[i * 2] = dataReaded[i] & 0x0000FFFF;
                    bitPerTone[i * 2 + 1] = (dataReaded[i] & 0xFFFF0000) >> 16;

                }
            }

            ((TonePairsTableForm)tableForm).BitPerTone = bitPerTone;

            // The table values are refreshed after the two per-tone arrays, so one refresh updates
            // the whole form.
            UpdateData();
        }

        /// <summary>
        /// Mettre a jour les donnés
        /// </summary>
        protected void UpdateData()
        {
            uint[] dataReaded;
            uint[] dataReadedToDisplay;
            
            // Each of these reads goes to the device; UpdateData does nothing when either
            // dimension is zero.
            uint dim1 = this.DataDimension1;
            uint dim2 = this.DataDimension2;
            uint bytePerValue = this.DataBytePerValue;

            if (dim1 > 0 && dim2 > 0)
            {
                // Reads enough whole words to cover dim1*dim2*bytePerValue bytes; for example
                // dim1=10, dim2=1 and 1 byte per value gives 10/4 = 2.5, rounded up to 3 words.
                dataReaded = ((IRtmController)iO).ReadMemory(this.DataAddress, (int)Math.Ceiling(((float)(dim1 * dim2 * bytePerValue) / 4)));

                // Only single-column tables are unpacked and shown; for any other dim2 the form's
                // ToneData is not changed.
                if (dim2 == 1)
                {
                    dataReadedToDisplay = new uint[dim1];
                    for (int i = 0; i < dataReaded.Length; i++)
                    {
                        // Bytes are taken from the least significant byte up; index checks drop
                        // padding, so with dim1=10 bytes 10 and 11 of the third word are ignored.
                        if (bytePerValue == 1)
                        {
                            if (i * 4 < dataReadedToDisplay.Length)
                                dataReadedToDisplay[i * 4] = dataReaded[i] & 0x000000FF;

                            if (i * 4 + 1 < dataReadedToDisplay.Length)
                                dataReadedToDisplay[i * 4 + 1] = (dataReaded[i] & 0x0000FF00) >> 8;

                            if (i * 4 + 2 < dataReadedToDisplay.Length)
                                dataReadedToDisplay[i * 4 + 2] = (dataReaded[i] & 0x00FF0000) >> 16;

                            if (i * 4 + 3 < dataReadedToDisplay.Length)
                                dataReadedToDisplay[i * 4 + 3] = (dataReaded[i] & 0xFF000000) >> 24;

                        }
                        else if (bytePerValue == 2)
                        {
                            // Two 16-bit values per word, low half first.
                            if (i * 2 < dataReadedToDisplay.Length)
                                dataReadedToDisplay[i * 2] = dataReaded[i] & 0x0000FFFF;

                            if (i * 2 + 1 < dataReadedToDisplay.Length)
                                dataReadedToDisplay[i * 2 + 1] = (dataReaded[i] & 0xFFFF0000) >> 16;
                        }
                        else if (bytePerValue == 4)
                        {
                            if (i < dataReadedToDisplay.Length)
                                dataReadedToDisplay[i] = dataReaded[i];
                        }
                        else
                        {
                            // For any other size, a message is written for each word and the array
                            // is left as zeros, and it is still passed to the form.
                            System.Diagnostics.Trace.WriteLine("ADSL : Erreur de lecture de donnés");
                        }

                    }

                    ((TonePairsTableForm)tableForm).ToneData = dataReadedToDisplay;
                }
                
            }
            
        }


        /// <summary>
        /// Affiche le formulaire.
        /// Surchargée pour mettre à jour les données à l'affichage 
        /// </summary>
        public override void Show()
        {
            // Does nothing when the form is null; otherwise ShowWindow is called on the form
            // before the base Show.
            if (tableForm != null)
            {
                ((TonePairsTableForm)tableForm).ShowWindow();
                base.Show();             
            }
        }

    }


    /// <summary>
    /// The base constructor receives the transmit constellation type, so instances are tagged as
    /// transmit constellation data.
    /// </summary>
    [Serializable()]
    public class TxConstellationData : ConstellationData
    {
        public TxConstellationData()
            : base(LVAcqDataType.TxConstellation)
        {
        }
    }
}
