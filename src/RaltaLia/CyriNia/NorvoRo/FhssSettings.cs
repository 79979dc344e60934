/*
 * Keeps the FHSS experiment's settings and turns each one into register writes on the RTM
 * controller of the acquisition hardware. The constructor registers each setting with a default, a
 * numeric id from the Setting enum and, for most of them, validators that bound what can be
 * entered. When a setting changes, OnSettingsChanged sends that one setting through
 * Write(LVSetting). Its switch converts the value into enum integers, parsed binary strings or raw
 * float bit patterns before calling the controller, and some cases only adjust or clamp a stored
 * setting instead. Write() pushes a fixed subset of settings in a set order, and each write looks
 * up the controller again from the running application.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using RaltaLia;
using RaltaLia.Acq;
using RaltaLia.Acq.Rtm;
using RaltaLia.CyriNia;

namespace RaltaLia.CyriNia.NorvoRo
{
    /// <summary>
    /// Parameter management class for FHSS communications experiments.
    /// </summary>
    public class FhssSettings : LVCommonSettings
    {
        /// <summary>
        /// Identifies all settings supported by the experiment.
        /// </summary>
        public enum Setting
        {
            /// <summary>
            /// Each member's value equals the id passed to its LVSetting in the constructor. The
            /// indexer and Write(LVSetting) cast between the two, so inserting or reordering
            /// members changes which setting a name refers to. Tx1Polynomial, Tx2Polynomial,
            /// SyncLed, Ber and ShownConnections have no case in Write(LVSetting) and reach only
            /// its default branch.
            /// </summary>
            HoppingRate, //0
            SwitchCh2, //1
            OutputGain2, //2
            SequenceDelay, //3
            Tx2Polynomial, //4
            HoppingSequence, //5
            SwitchCh1, //6
            OutputGain1, //7
            Tx1Polynomial, //8
            Bypass1Ch1, //9
            Bypass2Ch1, //10
            Bypass3Ch1, //11
            Bypass4Ch1, //12
            Bypass5Ch1, //13
            Bypass1Ch2, //14
            Bypass2Ch2, //15
            Bypass3Ch2, //16
            Bypass4Ch2, //17
            Bypass5Ch2, //18
            FreqOffset, //19
            ThresComparator, //20
            RxChanSelect, //21
            DGDelay2, //22
            DGn2, //23
            DG2Freq, //24
            DG2UserDataLenght, //25
            DG2UserData, //26
            DG2DataSource, //27
            DGDelay1, //28
            DGn1, //29
            DG1Freq, //30
            DG1UserDataLenght, //31
            DG1UserData, //32
            DG1DataSource, //33
            BerReset, //34
            SyncLed, //35
            Ber, //36
            Faults, //37
            Dac3_Output, //38
            ShownConnections, //39
        };

        /// <summary>
        /// Controller handle shared with subclasses. Write(LVSetting) reassigns it at the start of
        /// every call, so it reflects the module that was current at the last write and is not set
        /// by this class before the first write.
        /// </summary>
        protected IIo mRtmIo;

        // PUBLIC METHODS
        /// <summary>
        /// Initializes an instance of <see cref="FhssSettings"/> experiment.
        /// </summary>
        public FhssSettings()
        {
            // The ten bypass settings are added with only a default of BypassState.Data, an id and
            // a type, and their ids 9 to 18 are what the Bypass cases in Write(LVSetting) match.
            // The FHSS settings that follow carry the ranges the Write cases rely on: user data
            // length 0 to 63, generator frequencies 50 to 500, delays 0 to 1000, gains 0 to 1 and
            // frequency offset -5 to 5.
            mSettings.Add(new LVSetting(BypassState.Data, 9, typeof(BypassState)));     // Ch.1 Bypass 1
            mSettings.Add(new LVSetting(BypassState.Data, 10, typeof(BypassState)));     // Ch.1 Bypass 2
            mSettings.Add(new LVSetting(BypassState.Data, 11, typeof(BypassState)));     // Ch.1 Bypass 3
            mSettings.Add(new LVSetting(BypassState.Data, 12, typeof(BypassState)));     // Ch.1 Bypass 4
            mSettings.Add(new LVSetting(BypassState.Data, 13, typeof(BypassState)));     // Ch.1 Bypass 5
            mSettings.Add(new LVSetting(BypassState.Data, 14, typeof(BypassState)));     // Ch.2 Bypass 1
            mSettings.Add(new LVSetting(BypassState.Data, 15, typeof(BypassState)));     // Ch.2 Bypass 2
            mSettings.Add(new LVSetting(BypassState.Data, 16, typeof(BypassState)));     // Ch.2 Bypass 3
            mSettings.Add(new LVSetting(BypassState.Data, 17, typeof(BypassState)));     // Ch.2 Bypass 4
            mSettings.Add(new LVSetting(BypassState.Data, 18, typeof(BypassState)));     // Ch.2 Bypass 5
            // ShownConnections starts hidden. It has no case in Write(LVSetting), so changing it
            // never produces a register write from this class.
            mSettings.Add(new LVSetting(ShownConnections.Hide, 39, typeof(ShownConnections)));    // Connections 

            // FHSS

            //PREMIER CHIFFREUR FIXE
            //0.
            mSettings.Add(new LVComboBoxSetting(Polynomial._10011, 8, "LKEY2_150", "LKEY2_53", "LKEY2_151",
                typeof(Polynomial), new LVSettingCategory[] { new LVSettingCategory("FHSS") }));
            //DEUXIEME CHIFFREUR FIXE
            //1.
            mSettings.Add(new LVComboBoxSetting(Polynomial._11001, 4, "LKEY2_150", "LKEY2_100", "LKEY2_151",
                typeof(Polynomial), new LVSettingCategory[] { new LVSettingCategory("FHSS") }));
            //1ST HOP SETTING
            //2.
            mSettings.Add(new LVComboBoxSetting(HopByBit._1, 0, "LKEY2_102", "LKEY2_101", "LKEY2_103",
                typeof(HopByBit), new LVSettingCategory[] { new LVSettingCategory("FHSS") }));
            //BINARY SEQUENCE SETTINGS FOR ANALYZER 1
            //3.
            mSettings.Add(new LVComboBoxSetting(BinarySequenceMode.Pseudo_Random, 33, "LKEY2_67", "LKEY2_56", "LKEY2_68",
                typeof(BinarySequenceMode), new LVSettingCategory[] { new LVSettingCategory("FHSS") }));
            //4.
            mSettings.Add(new LVComboBoxSetting(BinarySequenceMode.Pseudo_Random, 27, "LKEY2_71", "LKEY2_75", "LKEY2_72",
                typeof(BinarySequenceMode), new LVSettingCategory[] { new LVSettingCategory("FHSS") }));
            //5.
            mSettings.Add(new LVSetting("01", 32, "LKEY2_69", "LKEY2_56", "LKEY2_70",
                typeof(String), new LVSettingCategory[] { new LVSettingCategory("FHSS") },
                        null, new IValidater[] {
                        new LVTypeValidater(typeof(String)),
                        new BinaryNumberValidator(true)
                        }));
            //6.
            mSettings.Add(new LVSetting(3, 31, typeof(Int32), new IValidater[] {
                        new LVTypeValidater(typeof(Int32)),
                        new LVDomainValidater(0, 63)
                    }
                ));
            //7.
            mSettings.Add(new LVSetting("01", 26, "LKEY2_73", "LKEY2_75", "LKEY2_74",
                typeof(String), new LVSettingCategory[] { new LVSettingCategory("FHSS") },
                        null, new IValidater[] {
                        new LVTypeValidater(typeof(String)),
                        new BinaryNumberValidator(true)
                        }));
            //8.
            mSettings.Add(new LVSetting(3, 25, typeof(Int32), new IValidater[] {
                        new LVTypeValidater(typeof(Int32)),
                        new LVDomainValidater(0, 63)
                    }
                ));
            //9.
            mSettings.Add(new LVSetting(0f, 28, "LKEY2_116", "LKEY2_56", "LKEY2_117",
                typeof(float), new LVSettingCategory[] { new LVSettingCategory("FHSS") },
                    null, new IValidater[] {
                    new LVTypeValidater(typeof(float)),
                    new LVDomainValidater(0f,1000f)},
                    "RaltaLia.Inc1FloatTypeConverter, RaltaLia"));
            //10.
            mSettings.Add(new LVSetting(0f, 22, "LKEY2_118", "LKEY2_75", "LKEY2_119",
                typeof(float), new LVSettingCategory[] { new LVSettingCategory("FHSS") },
                    null, new IValidater[] {
                    new LVTypeValidater(typeof(float)),
                    new LVDomainValidater(0f,1000f)},
                    "RaltaLia.Inc1FloatTypeConverter, RaltaLia"));
            //11.
            mSettings.Add(new LVSetting(5, 29, "LKEY2_57", "LKEY2_56", "LKEY2_58",
                typeof(int), new LVSettingCategory[] { new LVSettingCategory("FHSS") },
                null, new IValidater[] {
                    new LVTypeValidater(typeof(int)),
                    new LVDomainValidater(2,15)},
                    "RaltaLia.IncIntTypeConverter, RaltaLia"));
            //12.
            mSettings.Add(new LVSetting(3, 23, "LKEY2_59", "LKEY2_75", "LKEY2_60",
                typeof(int), new LVSettingCategory[] { new LVSettingCategory("FHSS") },
                null, new IValidater[] {
                    new LVTypeValidater(typeof(int)),
                    new LVDomainValidater(2,16)},
                    "RaltaLia.IncIntTypeConverter, RaltaLia"));
            //13.
            mSettings.Add(new LVSetting(100f, 30, "LKEY2_61", "LKEY2_56", "LKEY2_62",
                typeof(float), new LVSettingCategory[] { new LVSettingCategory("FHSS") },
                    null, new IValidater[] {
                    new LVTypeValidater(typeof(float)),
                    new LVDomainValidater(50f, 500f)},
                    "RaltaLia.Inc1FloatTypeConverter, RaltaLia"));
            //14.
            mSettings.Add(new LVSetting(100f, 24, "LKEY2_63", "LKEY2_75", "LKEY2_64",
                typeof(float), new LVSettingCategory[] { new LVSettingCategory("FHSS") },
                    null, new IValidater[] {
                    new LVTypeValidater(typeof(float)),
                    new LVDomainValidater(50f, 500f)},
                    "RaltaLia.Inc1FloatTypeConverter, RaltaLia"));
            //CHANNEL SELECT SETTING
            //15.
            mSettings.Add(new LVComboBoxSetting(ChannelSelect.Channel1, 21, "LKEY2_47",
                "LKEY2_46", "LKEY2_48", typeof(ChannelSelect),
                    new LVSettingCategory[] { new LVSettingCategory("FHSS") }));
            //16.
            mSettings.Add(new LVSetting(0f, 19, "LKEY2_146", "LKEY2_46", "LKEY2_147",
                typeof(float), new LVSettingCategory[] { new LVSettingCategory("FHSS") },
                    null, new IValidater[] {
                    new LVTypeValidater(typeof(float)),
                    new LVDomainValidater(-5f, 5f)},
                    "RaltaLia.IncFloatTypeConverter, RaltaLia"));
            //17.
            mSettings.Add(new LVComboBoxSetting(OnOffEnum.On, 20, "LKEY2_94", "LKEY2_46", "LKEY2_95",
                typeof(OnOffEnum), new LVSettingCategory[] { new LVSettingCategory("FHSS") }));
            //18.
            mSettings.Add(new LVComboBoxSetting(OpenedClosedEnum.Opened, 6, "LKEY2_49", "LKEY2_53", "LKEY2_50",
                typeof(OpenedClosedEnum), new LVSettingCategory[] { new LVSettingCategory("FHSS") }));
            //19.
            mSettings.Add(new LVSetting(1f, 7, "LKEY2_96", "LKEY2_53", "LKEY2_97",
                typeof(float), new LVSettingCategory[] { new LVSettingCategory("FHSS") },
                    null, new IValidater[] {
                    new LVTypeValidater(typeof(float)),
                    new LVDomainValidater(0f, 1f)},
                    "RaltaLia.IncFloatTypeConverter, RaltaLia"));
            //20.
            mSettings.Add(new LVComboBoxSetting(OpenedClosedEnum.Opened, 1, "LKEY2_51",
                "LKEY2_100", "LKEY2_52", typeof(OpenedClosedEnum),
                new LVSettingCategory[] { new LVSettingCategory("FHSS") }));
            //21.
            mSettings.Add(new LVSetting(1f, 2, "LKEY2_98", "LKEY2_100", "LKEY2_99",
                typeof(float), new LVSettingCategory[] { new LVSettingCategory("FHSS") },
                    null, new IValidater[] {
                    new LVTypeValidater(typeof(float)),
                    new LVDomainValidater(0f, 1f)},
                    "RaltaLia.IncFloatTypeConverter, RaltaLia"));
            //22.
            mSettings.Add(new LVSetting(0, 3, "LKEY2_104", "LKEY2_100", "LKEY2_105",
                typeof(int), new LVSettingCategory[] { new LVSettingCategory("FHSS") },
                null, new IValidater[] {
                    new LVTypeValidater(typeof(int)),
                    new LVDomainValidater(0,14)},
                    "RaltaLia.IncIntTypeConverter, RaltaLia"));
            //23.
            mSettings.Add(new LVComboBoxSetting(HoppingSequence.Different, 5, "LKEY2_108", "LKEY2_100", "LKEY2_109",
                typeof(HoppingSequence), new LVSettingCategory[] { new LVSettingCategory("FHSS") }
                ));
            //COMMON Bonus

            //24.
            mSettings.Add(new LVSetting(0.0f, 36, typeof(float)));

            //COMMON AUTRES

            //25.
            mSettings.Add(new LVSetting(0, 34, typeof(int), null));
            //26.
            mSettings.Add(new LVSetting(DAC3_Output.Normal, 38, typeof(DAC3_Output)));
            //27.
            mSettings.Add(new LVSetting(false, 35, typeof(bool), null));
            //28.
            mSettings.Add(new LVSetting(new CyriNiaFaults(), 37, typeof(CyriNiaFaults), new IValidater[0]));
        }

        /// <summary>
        /// Reacts to a change of one setting: the setting is written at once, and a HoppingSequence
        /// change then picks the second transmitter's polynomial. The sender must be an LVSetting.
        /// These casts are outside the try block in Write, so any other sender throws an
        /// InvalidCastException back to whoever raised the event.
        /// </summary>
        protected override void OnSettingsChanged(object sender, EventArgs args)
        {
            // The write comes before the polynomial adjustment below, so the new HoppingSequence
            // value has already been sent as Tx2Mode by the time Tx2Polynomial is changed.
            Write((LVSetting)sender);

            // Only a HoppingSequence change touches another setting here. Other ids are handled
            // entirely by the write above.
            if (((LVSetting)sender).Id == (int)FhssSettings.Setting.HoppingSequence)
            {
                if ((HoppingSequence)((LVSetting)sender).Value == HoppingSequence.Same)
                {
                    // Same gives transmitter 2 polynomial _11001, the constructor's default for
                    // Tx2Polynomial. Tx2Polynomial has no case in Write(LVSetting), so no register
                    // is written for it.
                    this[FhssSettings.Setting.Tx2Polynomial].Value = Polynomial._11001;
                }
                else
                {
                    // Any sequence other than Same gives _10011, the value Tx1Polynomial starts
                    // with.
                    this[FhssSettings.Setting.Tx2Polynomial].Value = Polynomial._10011;
                }
            }
        }

        /// <summary>
        /// Typed indexer: it casts the enum member to its int id and defers to the base indexer, so
        /// it works only while the enum values match the ids given in the constructor.
        /// </summary>
        public LVSetting this[FhssSettings.Setting s] { get { return base[(int)s]; } }

        /// <summary>
        /// Writes all experiment settings to hardware.
        /// </summary>
        public override void Write()
        {
            // Pushes a fixed subset in this order, starting with the fault mask. Settings not
            // listed here, such as the gains, hopping rate, hopping sequence, sequence delay,
            // threshold, data sources and user data, reach the hardware only through
            // OnSettingsChanged.
            Write(this[FhssSettings.Setting.Faults]);
            // Each bypass case rebuilds the whole channel word from all five bypass settings.
            // These four calls per channel therefore also send Bypass5, and every call sends the
            // same word.
            Write(this[FhssSettings.Setting.Bypass1Ch1]);
            Write(this[FhssSettings.Setting.Bypass2Ch1]);
            Write(this[FhssSettings.Setting.Bypass3Ch1]);
            Write(this[FhssSettings.Setting.Bypass4Ch1]);
            Write(this[FhssSettings.Setting.Bypass1Ch2]);
            Write(this[FhssSettings.Setting.Bypass2Ch2]);
            Write(this[FhssSettings.Setting.Bypass3Ch2]);
            Write(this[FhssSettings.Setting.Bypass4Ch2]);
            Write(this[FhssSettings.Setting.RxChanSelect]);
            Write(this[FhssSettings.Setting.SwitchCh1]);
            Write(this[FhssSettings.Setting.SwitchCh2]);
            // The sequence order n and the delays go before the frequencies. The delay cases read
            // the frequency from the stored setting, not from the hardware, so this order does not
            // change the delay values they compute.
            Write(this[FhssSettings.Setting.DGn1]);
            Write(this[FhssSettings.Setting.DGn2]);
            Write(this[FhssSettings.Setting.DGDelay1]);
            Write(this[FhssSettings.Setting.DGDelay2]);
            Write(this[FhssSettings.Setting.DG1Freq]);
            Write(this[FhssSettings.Setting.DG2Freq]);
            Write(this[FhssSettings.Setting.Dac3_Output]);
            Write(this[FhssSettings.Setting.FreqOffset]);
        }

        /// <summary>
        /// Converts one setting into controller writes according to its id. Floats are sent as
        /// their raw single-precision bit pattern, which is why the method is unsafe, while enums
        /// and ints are sent as unsigned values. Some cases write nothing and instead change a
        /// related setting or clamp the value they were given.
        /// </summary>
        public unsafe override void Write(LVSetting setting)
        {
            // Looked up on every call from the application's current module, before the try block.
            // A failure here propagates to the caller instead of being traced below.
            mRtmIo = (IIo)MelvoTo.GetApp().CurrentModule.AcqFactory.GetInstanceOf(typeof(RaltaLia.Acq.Rtm.IRtmController));

            try
            {
                // The id is cast straight to the enum. Any id without a matching case falls to the
                // default branch.
                Setting s = (Setting)setting.Id;
                switch (s)
                {
                    // Changing generator 1's data source only rewrites bit 0 of its stored user
                    // data length: 0 for pseudo-random, 1 for a testing sequence. The mask 65534
                    // also clears every bit above 15. Example: length 7 becomes 6 for
                    // pseudo-random, and length 6 becomes 7 for a testing sequence.
                    case Setting.DG1DataSource:
                        int userLenght1 = (int)this[Setting.DG1UserDataLenght].Value;
                        BinarySequenceMode seqMode = (BinarySequenceMode)setting.Value;
                        if (seqMode == BinarySequenceMode.Pseudo_Random)
                        {
                            userLenght1 &= (65534); //Initialize the less significant bit to zero
                        }
                        else //Testing sequence
                        {
                            // A testing sequence keeps bits 1 to 15 and forces bit 0 to 1.
                            userLenght1 = (userLenght1 & 65534) | 1;
                        }
                        // Stores the adjusted length only. The DG1UserDataLenght case, not this
                        // one, sends the length to the generator.
                        this[Setting.DG1UserDataLenght].Value = userLenght1;
                        break;

                    // Same bit-0 rule as generator 1's data source, applied to generator 2's
                    // stored length.
                    case Setting.DG2DataSource:
                        int userLenght2 = (int)this[Setting.DG2UserDataLenght].Value;
                        BinarySequenceMode seqMode2 = (BinarySequenceMode)setting.Value;
                        if (seqMode2 == BinarySequenceMode.Pseudo_Random)
                        {
                            userLenght2 &= (65534); //Initialize the less significant bit to zero
                        }
                        else //Testing sequence
                        {
                            userLenght2 = (userLenght2 & 65534) | 1;
                        }
                        this[Setting.DG2UserDataLenght].Value = userLenght2;
                        break;

                    // User data is a binary string of up to 32 digits once spaces are removed.
                    // Longer input is trimmed and stored back, and no register is written on that
                    // call. Otherwise the digit count and the data source are folded into the
                    // length setting, and the parsed bits are sent as generator 1's sequence.
                    case Setting.DG1UserData:
                        string dataList1 = ((string)setting.Value).Replace(" ", "");
                        int dataLength = dataList1.Length;
                        if (dataLength > 32)
                        {
                            // Trims the original string, spaces included, one character at a time
                            // from the end until at most 32 digits remain, so the user's spacing
                            // is kept. Example: four groups of eight digits plus a group of two
                            // lose those two digits and keep a trailing space.
                            dataList1 = (String)setting.Value;
                            while (dataList1.Replace(" ", "").Length > 32)
                            {
                                dataList1 = dataList1.Remove(dataList1.Length - 1, 1);
                            }
                            setting.Value = dataList1;
                        }
                        else
                        {
                            int userValueLength;

                            BinarySequenceMode dataSource1 = (BinarySequenceMode)this[Setting.DG1DataSource].Value;
                            if (dataSource1 == BinarySequenceMode.Pseudo_Random)
                            {

                                // The length encodes the digit count as (n - 1) * 2, with bit 0
                                // marking the data source. Example: "0101" gives 6 for
                                // pseudo-random and 7 for a testing sequence. 32 digits give 62 or
                                // 63, the top of the length setting's 0 to 63 range.
                                userValueLength = ((dataLength - 1) * 2); //Initialize the less significant bit to zero
                            }
                            else //Testing sequence
                            {
                                userValueLength = ((dataLength - 1) * 2) + 1;
                            }
                            // Parses in base 2. Characters other than 0 and 1 throw a
                            // FormatException, caught below, before the length is stored or
                            // anything is sent. With 32 digits and a leading 1 the int comes out
                            // negative, and the uint cast below keeps the same bits.
                            int userValue = System.Convert.ToInt32(dataList1, 2);

                            // The length setting is stored before the sequence is sent. The length
                            // register itself is written by the DG1UserDataLenght case.
                            this[Setting.DG1UserDataLenght].Value = userValueLength;
                            ((IGeneratorController)mRtmIo).WriteGenerator(GeneralParameter.PRBS_Sequence, (UInt32)userValue);
                        }
                        break;

                    // Pseudo-random mode sends a length of 0 whatever is stored. A testing
                    // sequence sends the stored encoded length as it is, bit 0 included.
                    case Setting.DG1UserDataLenght:
                        if ((BinarySequenceMode)this[Setting.DG1DataSource].Value == BinarySequenceMode.Pseudo_Random)
                        {
                            ((IGeneratorController)mRtmIo).WriteGenerator(GeneralParameter.PRBS_SequenceLength, 0u);
                        }
                        else//Testing sequence
                        {
                            ((IGeneratorController)mRtmIo).WriteGenerator(GeneralParameter.PRBS_SequenceLength, (UInt32)(int)this[Setting.DG1UserDataLenght].Value);
                        }
                        break;

                    // Generator 2's user data follows the same trimming, length encoding and
                    // parsing as generator 1, but writes to the PRBS2 registers.
                    case Setting.DG2UserData:
                        string dataList2 = ((string)setting.Value).Replace(" ", "");
                        int dataLength2 = dataList2.Length;
                        if (dataLength2 > 32)
                        {
                            dataList2 = (String)setting.Value;
                            while (dataList2.Replace(" ", "").Length > 32)
                            {
                                dataList2 = dataList2.Remove(dataList2.Length - 1, 1);
                            }
                            setting.Value = dataList2;
                        }
                        else
                        {
                            int userValueLength2;

                            BinarySequenceMode dataSource2 = (BinarySequenceMode)this[Setting.DG2DataSource].Value;
                            if (dataSource2 == BinarySequenceMode.Pseudo_Random)
                            {
                                // Example: "011" gives 4 for pseudo-random and 5 for a testing
                                // sequence.
                                userValueLength2 = ((dataLength2 - 1) * 2); //Initialize the less significant bit to zero
                            }
                            else //Testing sequence
                            {
                                userValueLength2 = ((dataLength2 - 1) * 2) + 1;
                            }
                            int userValue2 = System.Convert.ToInt32(dataList2, 2);

                            this[Setting.DG2UserDataLenght].Value = userValueLength2;
                            ((IGeneratorController)mRtmIo).WriteGenerator(GeneralParameterCell.PRBS2_Sequence, (UInt32)userValue2);
                        }
                        break;

                    // Mirrors generator 1's length case on the PRBS2 length register: 0 for
                    // pseudo-random, otherwise the stored encoded length.
                    case Setting.DG2UserDataLenght:
                        if ((BinarySequenceMode)this[Setting.DG2DataSource].Value == BinarySequenceMode.Pseudo_Random)
                        {
                            ((IGeneratorController)mRtmIo).WriteGenerator(GeneralParameterCell.PRBS2_SequenceLength, 0u);
                        }
                        else//Testing sequence
                        {
                            ((IGeneratorController)mRtmIo).WriteGenerator(GeneralParameterCell.PRBS2_SequenceLength, (UInt32)(int)this[Setting.DG2UserDataLenght].Value);
                        }
                        break;

                    // Sequence order n is sent as an unsigned int. The constructor's validators
                    // limit it to 2 to 15 for generator 1 and 2 to 16 for generator 2.
                    case Setting.DGn1:
                        ((IGeneratorController)mRtmIo).WriteGenerator(GeneralParameter.PRBS_n, (UInt32)(int)setting.Value);
                        break;

                    case Setting.DGn2:
                        ((IGeneratorController)mRtmIo).WriteGenerator(GeneralParameterCell.PRBS2_n, (UInt32)(int)setting.Value);
                        break;

                    // Splits the delay into whole generator cycles and a remainder. The cycle time
                    // is 1000 / frequency. The cycle count goes to the fixed-delay register, and
                    // the remainder divided by 1000 goes to the variable-delay register as float
                    // bits. Example: frequency 100 gives a cycle of 10, so a delay of 25 gives 2
                    // cycles and a remainder of 5, sent as the bits of 0.005f.
                    case Setting.DGDelay1:
                        float temp1, cycleTime1;
                        int cycleNumber1;
                        cycleTime1 = (1 / (float)this[Setting.DG1Freq].Value) * 1000;
                        cycleNumber1 = (int)Math.Floor((float)setting.Value / cycleTime1);
                        temp1 = ((float)setting.Value - cycleNumber1 * cycleTime1);
                        // More than 63 cycles cannot be sent, so the delay is replaced by 63.999
                        // cycles and nothing is written on this call. Example: at frequency 100 a
                        // delay of 700 is 70 cycles and becomes 639.99. At frequency 50, the
                        // lowest allowed, the largest delay of 1000 is only 50 cycles.
                        if (cycleNumber1 > 63)
                        {
                            setting.Value = 63.999f * cycleTime1;
                        }
                        else
                        {
                            uint FhssgFirstStartTimeValue;
                            float f = (float)temp1 / 1000;
                            // Reads the float's memory as a uint, so the register receives the
                            // IEEE 754 single-precision bit pattern rather than a rounded integer.
                            FhssgFirstStartTimeValue = *(UInt32*)&f;

                            ((IGeneratorController)mRtmIo).WriteGenerator(GeneralParameter.PRBS_Variable_Delay, FhssgFirstStartTimeValue);
                            ((IGeneratorController)mRtmIo).WriteGenerator(GeneralParameter.PRBS_Fixed_Delay, (UInt32)cycleNumber1);
                        }
                        break;

                    // Same split and clamp as generator 1's delay, using generator 2's frequency
                    // and the PRBS2 delay registers.
                    case Setting.DGDelay2:
                        float temp2, cycleTime2;
                        int cycleNumber2;
                        cycleTime2 = (1 / (float)this[Setting.DG2Freq].Value) * 1000;
                        cycleNumber2 = (int)Math.Floor((float)setting.Value / cycleTime2);
                        temp2 = ((float)setting.Value - cycleNumber2 * cycleTime2);
                        if (cycleNumber2 > 63)
                        {
                            setting.Value = 63.999f * cycleTime2;
                        }
                        else
                        {
                            uint FhssgFirstStartTimeValue;
                            float f = (float)temp2 / 1000;
                            FhssgFirstStartTimeValue = *(UInt32*)&f;

                            ((IGeneratorController)mRtmIo).WriteGenerator(GeneralParameterCell.PRBS2_Variable_Delay, FhssgFirstStartTimeValue);
                            ((IGeneratorController)mRtmIo).WriteGenerator(GeneralParameterCell.PRBS2_Fixed_Delay, (UInt32)cycleNumber2);
                        }
                        break;

                    // The frequency is sent as float bits, not as an integer. The delay cases read
                    // this stored value, so a delay written after a frequency change is split with
                    // the new cycle time.
                    case Setting.DG1Freq:
                        uint FhssgFrequencyValue1;
                        float f1 = (float)setting.Value;
                        FhssgFrequencyValue1 = *(UInt32*)&f1;

                        ((IGeneratorController)mRtmIo).WriteGenerator(GeneralParameter.PRBS_Frequency, FhssgFrequencyValue1);
                        break;

                    case Setting.DG2Freq:
                        uint FhssgFrequencyValue2;
                        float f2 = (float)setting.Value;
                        FhssgFrequencyValue2 = *(UInt32*)&f2;

                        ((IGeneratorController)mRtmIo).WriteGenerator(GeneralParameterCell.PRBS2_Frequency, FhssgFrequencyValue2);
                        break;

                    // The underlying value of the channel enum is sent as the register value.
                    case Setting.RxChanSelect:
                        mRtmIo.Write(FhssParameter.RxChannelSelect, (UInt32)(int)(ChannelSelect)setting.Value);
                        break;

                    // Any of the five channel 1 bypass ids rebuilds the full channel word from all
                    // five stored states, so one change sends the whole set.
                    case Setting.Bypass1Ch1:
                    case Setting.Bypass2Ch1:
                    case Setting.Bypass3Ch1:
                    case Setting.Bypass4Ch1:
                    case Setting.Bypass5Ch1:
                        int Bypass1St = (int)(OpenedClosedEnum)mSettings[(int)Setting.Bypass1Ch1].Value;
                        int Bypass2St = (int)(OpenedClosedEnum)mSettings[(int)Setting.Bypass2Ch1].Value;
                        int Bypass3St = (int)(OpenedClosedEnum)mSettings[(int)Setting.Bypass3Ch1].Value;
                        int Bypass4St = (int)(OpenedClosedEnum)mSettings[(int)Setting.Bypass4Ch1].Value;
                        int Bypass5St = (int)(OpenedClosedEnum)mSettings[(int)Setting.Bypass5Ch1].Value;

                        // Correction de la valeur si status disconnected ou not initialized
                        if (Bypass1St == (int)BypassState.Data || Bypass1St > (int)BypassState.Data)
                            Bypass1St = (int)BypassState.Data;
                        if (Bypass2St == (int)BypassState.Data || Bypass2St > (int)BypassState.Data)
                            Bypass2St = (int)BypassState.Data;
                        if (Bypass3St == (int)BypassState.Data || Bypass3St > (int)BypassState.Data)
                            Bypass3St = (int)BypassState.Data;
                        if (Bypass4St == (int)BypassState.Data || Bypass4St > (int)BypassState.Data)
                            Bypass4St = (int)BypassState.Data;
                        if (Bypass5St == (int)BypassState.Data || Bypass5St > (int)BypassState.Data)
                            Bypass5St = (int)BypassState.Data;

                        // Packs two bits per bypass after each state is capped at
                        // BypassState.Data: bypass 1 in bits 0-1, 2 in bits 2-3, 3 in bits 4-5, 4
                        // in bits 6-7 and 5 in bits 8-9. The masks drop any higher bits of a
                        // state. If every capped state is 1, the word is 1 + 4 + 16 + 64 + 256 =
                        // 341 (0x155).
                        uint Value = (uint)((Bypass5St << 8) & 0x300) + (uint)((Bypass4St << 6) & 0xC0) + (uint)((Bypass3St << 4) & 0x30) + (uint)((Bypass2St << 2) & 0xC) + (uint)(Bypass1St & 0x3);

                        mRtmIo.Write(FhssParameter.BypassCh1, (UInt32)Value);
                        break;

                    // Channel 2 uses the same capping and two-bit packing, sent to the BypassCh2
                    // register.
                    case Setting.Bypass1Ch2:
                    case Setting.Bypass2Ch2:
                    case Setting.Bypass3Ch2:
                    case Setting.Bypass4Ch2:
                    case Setting.Bypass5Ch2:
                        int Bypass1St2 = (int)(OpenedClosedEnum)mSettings[(int)Setting.Bypass1Ch2].Value;
                        int Bypass2St2 = (int)(OpenedClosedEnum)mSettings[(int)Setting.Bypass2Ch2].Value;
                        int Bypass3St2 = (int)(OpenedClosedEnum)mSettings[(int)Setting.Bypass3Ch2].Value;
                        int Bypass4St2 = (int)(OpenedClosedEnum)mSettings[(int)Setting.Bypass4Ch2].Value;
                        int Bypass5St2 = (int)(OpenedClosedEnum)mSettings[(int)Setting.Bypass5Ch2].Value;

                        // Correction de la valeur si status disconnected ou not initialized
                        if (Bypass1St2 == (int)BypassState.Data || Bypass1St2 > (int)BypassState.Data)
                            Bypass1St2 = (int)BypassState.Data;
                        if (Bypass2St2 == (int)BypassState.Data || Bypass2St2 > (int)BypassState.Data)
                            Bypass2St2 = (int)BypassState.Data;
                        if (Bypass3St2 == (int)BypassState.Data || Bypass3St2 > (int)BypassState.Data)
                            Bypass3St2 = (int)BypassState.Data;
                        if (Bypass4St2 == (int)BypassState.Data || Bypass4St2 > (int)BypassState.Data)
                            Bypass4St2 = (int)BypassState.Data;
                        if (Bypass5St2 == (int)BypassState.Data || Bypass5St2 > (int)BypassState.Data)
                            Bypass5St2 = (int)BypassState.Data;

                        uint Value2 = (uint)((Bypass5St2 << 8) & 0x300) + (uint)((Bypass4St2 << 6) & 0xC0) + (uint)((Bypass3St2 << 4) & 0x30) + (uint)((Bypass2St2 << 2) & 0xC) + (uint)(Bypass1St2 & 0x3);

                        mRtmIo.Write(FhssParameter.BypassCh2, (UInt32)Value2);
                        break;

                    // Either switch id rebuilds the two-bit status word from both stored switch
                    // states, so both are always sent together.
                    case Setting.SwitchCh2:
                    case Setting.SwitchCh1:
                        //
                        //Switchs on the RTM are reversed, so we need to inverse bit to have
                        //the expected functionnality.
                        //
                        int SwitchCh1 = (int)(OpenedClosedEnum)mSettings[(int)Setting.SwitchCh1].Value;
                        int SwitchCh2 = (int)(OpenedClosedEnum)mSettings[(int)Setting.SwitchCh2].Value;
                        // Each state is swapped before packing: Opened becomes Closed, and any
                        // state other than Opened becomes Opened.
                        SwitchCh1 = (SwitchCh1 == (int)OpenedClosedEnum.Opened) ? (int)OpenedClosedEnum.Closed : (int)OpenedClosedEnum.Opened;
                        SwitchCh2 = (SwitchCh2 == (int)OpenedClosedEnum.Opened) ? (int)OpenedClosedEnum.Closed : (int)OpenedClosedEnum.Opened;

                        // Only the lowest bit of each swapped state survives the masks, with
                        // switch 1 in bit 0 and switch 2 in bit 1.
                        uint Value3 = (uint)((SwitchCh2 << 1) & 0x2) + (uint)(SwitchCh1 & 0x1);
                        mRtmIo.Write(FhssParameter.SwitchesStatus, Value3);
                        break;

                    // The gain, 0 to 1 by the validator, is sent as float bits. For example, a
                    // gain of 1.0f is sent as 0x3F800000.
                    case Setting.OutputGain1:
                        uint OPGain1;
                        float sin = (float)setting.Value;
                        OPGain1 = *(UInt32*)&sin;

                        mRtmIo.Write(FhssParameter.TX1_Gain, OPGain1);
                        break;

                    // Transmitter 2's gain goes out the same way to the TX2_Gain register.
                    case Setting.OutputGain2:
                        uint OPGain2;
                        float sin2 = (float)setting.Value;
                        OPGain2 = *(UInt32*)&sin2;

                        mRtmIo.Write(FhssParameter.TX2_Gain, OPGain2);
                        break;

                    // The stored int is sent unchanged. The constructor gives it no validators.
                    case Setting.BerReset:
                        mRtmIo.Write(FhssParameter.BerReset, (UInt32)(int)setting.Value);
                        break;

                    // The sequence delay, 0 to 14 by the validator, is sent unchanged as the chip
                    // delay.
                    case Setting.SequenceDelay:
                        mRtmIo.Write(FhssParameter.Chip_Delay, (UInt32)(int)setting.Value);
                        break;

                    // The underlying value of the HopByBit member is sent.
                    case Setting.HoppingRate:
                        mRtmIo.Write(FhssParameter.Hop_by_bit, (UInt32)(int)setting.Value);
                        break;

                    // The underlying value of HoppingSequence is sent as Tx2Mode. For this id,
                    // OnSettingsChanged also resets Tx2Polynomial after this write.
                    case Setting.HoppingSequence:
                        mRtmIo.Write(FhssParameter.Tx2Mode, (UInt32)(int)setting.Value);
                        break;

                    // ThresComparator holds an OnOffEnum, and its underlying value is sent.
                    case Setting.ThresComparator:
                        mRtmIo.Write(FhssParameter.ThresholdComp, (UInt32)(int)setting.Value);
                        break;

                    // Sends the fault mask held by the CyriNiaFaults object as an unsigned 32-bit
                    // value. Write() sends this setting first.
                    case Setting.Faults:
                        mRtmIo.Write(FhssParameter.Faults, (UInt32)((CyriNiaFaults)setting.Value).Faults);
                        break;

                    case Setting.Dac3_Output:
                        mRtmIo.Write(FhssParameter.Dac3_Output, (UInt32)(int)setting.Value);
                        break;

                    // The offset, -5 to 5 by the validator, is sent as float bits. A negative
                    // offset sets the sign bit: -1.0f is sent as 0xBF800000.
                    case Setting.FreqOffset:
                        uint OffSet;
                        float sin3 = (float)setting.Value;
                        OffSet = *(UInt32*)&sin3;

                        mRtmIo.Write(FhssParameter.FreqOffset, OffSet);
                        break;

                    // Ids with no register here, such as the two polynomials, Ber, SyncLed and
                    // ShownConnections, only leave a trace message.
                    default:
                        Trace.WriteLine("Paramètre ne s'écrivant pas sur le Rtm.");
                        break;
                }

            }
            catch (Exception e)
            {
                // Every failure inside the switch is logged by its message only and not rethrown:
                // a bad cast, a parse error, an unset controller or a controller error. The caller
                // is not told that the hardware was left unchanged.
                Trace.WriteLine(e.Message);
            }
        }
    }
}
