/*
 * Keeps the DSSS parameter set as a list of validated settings and turns each value into the
 * unsigned words a real-time controller expects. The constructor builds every entry with its
 * default, type and range. When a setting changes, OnSettingsChanged hands it to Write(LVSetting),
 * which gets the controller from the current module's acquisition factory and converts hex text,
 * binary text, enums and floats before writing them. Several settings are coupled: the spreading
 * factors are kept ordered, the chip period is copied into the clock setting, and the delays are
 * recomputed whenever a value they depend on changes. Write() replays every device-backed setting,
 * and InitSamplingFrequency refreshes the static sampling rate that the delay conversion divides
 * by.
 */
using System;
using System.Drawing.Design;
using System.Windows.Forms;
using RaltaLia.Acq;
using RaltaLia.Acq.Rtm;
using System.Diagnostics;

namespace RaltaLia.CyriNia.FendeTor
{
    /// <summary>
    /// Entries live in the inherited mSettings list, and the Setting enum supplies their numeric
    /// ids; both the indexer and Write(LVSetting) rely on that numbering.
    /// </summary>
    public class DsssSettings : LVCommonSettings
    {
        /// <summary>
        /// Each member's numeric value, from 0 to 33, is the id passed to the matching constructor
        /// call. Write(LVSetting) casts setting.Id to this enum, and the indexer hands the value to
        /// the base indexer, so inserting or reordering members changes which entry each name
        /// reaches.
        /// </summary>
        public enum Setting
        {
            CodeDelay,
            ChannelSelect,
            RrcEnabled,
            Switch2,
            TxGain2,
            SpreadingFactor2,
            RegisterDown2,
            RegisterUp2,
            Switch1,
            TxGain1,
            SpreadingFactor1,
            RegisterDown1,
            RegisterUp1,
            GoldCodeGenerator1,
            TxChipPeriod,
            PrimaryClockFreq,
            DG2BitRate,
            DGDelay2,
            DGn2,
            DG2UserDataLenght,
            DG2UserData,
            DG2DataSource,
            DG1BitRate,
            DGDelay1,
            DGn1,
            DG1UserDataLenght,
            DG1UserData,
            DG1DataSource,
            SyncLevel,
            SyncLed,
            Ber,
            BerReset,
            Faults,
            ShownConnections
        }

        /// <summary>
        /// Default sampling rate, used until InitSamplingFrequency reads one from a connected
        /// controller.
        /// </summary>
        public const float SAMPLING_FREQ = 200534f;

        /// <summary>
        /// Static, so one value is shared by every instance. The DGDelay1 and DGDelay2 conversions
        /// divide by it, so it should be refreshed before the delays are written if the device rate
        /// differs from the default.
        /// </summary>
        public static float currentSamplingFreq = SAMPLING_FREQ;

        /// <summary>
        /// Reassigned from the current module's factory at the start of each Write(LVSetting) and
        /// InitSamplingFrequency call, so it follows whatever module is current at that moment
        /// rather than the one present at construction.
        /// </summary>
        protected IIo mRtmIo;

        /// <summary>
        /// Entries are added in a different order from the enum; the second argument of each call
        /// is the Setting value it belongs to, e.g. 27 is DG1DataSource and 21 is DG2DataSource.
        /// The user-visible entries carry three string keys and the "DSSS" category. The two
        /// user-data lengths and the last five entries use the shorter overload without them.
        /// </summary>
        public DsssSettings()
        {
            mSettings.Add(new LVComboBoxSetting(BinarySequenceMode.Pseudo_Random, 27, "LKEY2_102", "LKEY2_89", "LKEY2_103", typeof(BinarySequenceMode), new LVSettingCategory[1] { new LVSettingCategory("DSSS") }));
            mSettings.Add(new LVComboBoxSetting(BinarySequenceMode.Pseudo_Random, 21, "LKEY2_130", "LKEY2_89", "LKEY2_131", typeof(BinarySequenceMode), new LVSettingCategory[1] { new LVSettingCategory("DSSS") }));
            // DG1UserData starts as "01" and is checked by BinaryNumberValidator as well as by the
            // type check; Write(LVSetting) later strips spaces and parses it as base 2.
            mSettings.Add(new LVSetting("01", 26, "LKEY2_104", "LKEY2_89", "LKEY2_105", typeof(string), new LVSettingCategory[1] { new LVSettingCategory("DSSS") }, null, new LVTypeValidater(typeof(string)), new BinaryNumberValidator(true)));
            // DG1UserDataLenght holds a packed word, with bit 0 for the data source and the digit
            // count above it, limited here to 0..63. The default 3 is the word Write derives for
            // "01" in pseudo-random mode: (2 − 1) << 1 = 2, plus 1.
            mSettings.Add(new LVSetting(3, 25, typeof(int), new LVTypeValidater(typeof(int)), new LVDomainValidater(0, 63)));
            mSettings.Add(new LVSetting("01", 20, "LKEY2_121", "LKEY2_89", "LKEY2_122", typeof(string), new LVSettingCategory[1] { new LVSettingCategory("DSSS") }, null, new LVTypeValidater(typeof(string)), new BinaryNumberValidator(true)));
            mSettings.Add(new LVSetting(3, 19, typeof(int), new LVTypeValidater(typeof(int)), new LVDomainValidater(0, 63)));
            // DGDelay1 and DGDelay2 are floats limited to 0..1000; Write(LVSetting) splits each
            // into whole steps and a fraction of a step.
            mSettings.Add(new LVSetting(0f, 23, "LKEY2_94", "LKEY2_89", "LKEY2_95", typeof(float), new LVSettingCategory[1] { new LVSettingCategory("DSSS") }, null, new IValidater[] { new LVTypeValidater(typeof(float)), new LVDomainValidater(0f, 1000f) }, "RaltaLia.Inc1FloatTypeConverter, RaltaLia"));
            mSettings.Add(new LVSetting(0f, 17, "LKEY2_96", "LKEY2_89", "LKEY2_97", typeof(float), new LVSettingCategory[1] { new LVSettingCategory("DSSS") }, null, new IValidater[] { new LVTypeValidater(typeof(float)), new LVDomainValidater(0f, 1000f) }, "RaltaLia.Inc1FloatTypeConverter, RaltaLia"));
            // The four register entries hold hex text with only a type check; digit filtering and
            // the four-digit limit are applied in Write(LVSetting), not by a validator.
            mSettings.Add(new LVSetting("0001", 12, "LKEY2_48", "LKEY2_85", "LKEY2_49", typeof(string), new LVSettingCategory[1] { new LVSettingCategory("DSSS") }, null, new LVTypeValidater(typeof(string))));
            mSettings.Add(new LVSetting("FFFF", 11, "LKEY2_50", "LKEY2_85", "LKEY2_51", typeof(string), new LVSettingCategory[1] { new LVSettingCategory("DSSS") }, null, new LVTypeValidater(typeof(string))));
            mSettings.Add(new LVSetting("0FF0", 7, "LKEY2_52", "LKEY2_86", "LKEY2_53", typeof(string), new LVSettingCategory[1] { new LVSettingCategory("DSSS") }, null, new LVTypeValidater(typeof(string))));
            mSettings.Add(new LVSetting("FFFF", 6, "LKEY2_54", "LKEY2_86", "LKEY2_55", typeof(string), new LVSettingCategory[1] { new LVSettingCategory("DSSS") }, null, new LVTypeValidater(typeof(string))));
            // TxGain1 and TxGain2 are floats in 0..1, sent to the device as their raw IEEE-754
            // bits.
            mSettings.Add(new LVSetting(1f, 9, "LKEY2_56", "LKEY2_85", "LKEY2_57", typeof(float), new LVSettingCategory[1] { new LVSettingCategory("DSSS") }, null, new IValidater[] { new LVTypeValidater(typeof(float)), new LVDomainValidater(0f, 1f) }, "RaltaLia.IncFloatTypeConverter, RaltaLia"));
            mSettings.Add(new LVSetting(1f, 4, "LKEY2_58", "LKEY2_86", "LKEY2_59", typeof(float), new LVSettingCategory[1] { new LVSettingCategory("DSSS") }, null, new IValidater[] { new LVTypeValidater(typeof(float)), new LVDomainValidater(0f, 1f) }, "RaltaLia.IncFloatTypeConverter, RaltaLia"));
            mSettings.Add(new LVComboBoxSetting(OpenedClosedEnum.Opened, 8, "LKEY2_60", "LKEY2_85", "LKEY2_61", typeof(OpenedClosedEnum), new LVSettingCategory[1] { new LVSettingCategory("DSSS") }));
            mSettings.Add(new LVComboBoxSetting(OpenedClosedEnum.Opened, 3, "LKEY2_62", "LKEY2_86", "LKEY2_63", typeof(OpenedClosedEnum), new LVSettingCategory[1] { new LVSettingCategory("DSSS") }));
            // TxChipPeriod (14) and PrimaryClockFreq (15) share the ChipRate type because Write
            // copies the former into the latter.
            mSettings.Add(new LVComboBoxSetting(ChipRate._8, 14, "LKEY2_64", "LKEY2_108", "LKEY2_65", typeof(ChipRate), new LVSettingCategory[1] { new LVSettingCategory("DSSS") }));
            mSettings.Add(new LVComboBoxSetting(ChipRate._8, 15, "LKEY2_109", "LKEY2_89", "LKEY2_110", typeof(ChipRate), new LVSettingCategory[1] { new LVSettingCategory("DSSS") }));
            // Both spreading factors default to _32, which satisfies Write's rule that
            // SpreadingFactor2 is never below SpreadingFactor1.
            mSettings.Add(new LVComboBoxSetting(SpreadingFactor._32, 10, "LKEY2_66", "LKEY2_89", "LKEY2_67", typeof(SpreadingFactor), new LVSettingCategory[1] { new LVSettingCategory("DSSS") }));
            mSettings.Add(new LVComboBoxSetting(SpreadingFactor._32, 5, "LKEY2_68", "LKEY2_89", "LKEY2_69", typeof(SpreadingFactor), new LVSettingCategory[1] { new LVSettingCategory("DSSS") }));
            mSettings.Add(new LVComboBoxSetting(ChannelSelect._1, 1, "LKEY2_70", "LKEY2_47", "LKEY2_71", typeof(ChannelSelect), new LVSettingCategory[1] { new LVSettingCategory("DSSS") }));
            mSettings.Add(new LVComboBoxSetting(OnOffEnum.Off, 2, "LKEY2_72", "LKEY2_108", "LKEY2_73", typeof(OnOffEnum), new LVSettingCategory[1] { new LVSettingCategory("DSSS") }));
            mSettings.Add(new LVComboBoxSetting(OnOffEnum.Off, 13, "LKEY2_111", "LKEY2_85", "LKEY2_112", typeof(OnOffEnum), new LVSettingCategory[1] { new LVSettingCategory("DSSS") }));
            mSettings.Add(new LVComboBoxSetting(ChipDelay.ZeroChip, 0, "LKEY2_113", "LKEY2_47", "LKEY2_114", typeof(ChipDelay), new LVSettingCategory[1] { new LVSettingCategory("DSSS") }));
            // DGn1 allows 2..15, while DGn2 on the next line allows 2..16.
            mSettings.Add(new LVSetting(2, 24, "LKEY2_90", "LKEY2_89", "LKEY2_91", typeof(int), new LVSettingCategory[1] { new LVSettingCategory("DSSS") }, null, new IValidater[] { new LVTypeValidater(typeof(int)), new LVDomainValidater(2, 15) }, "RaltaLia.IncIntTypeConverter, RaltaLia"));
            mSettings.Add(new LVSetting(3, 18, "LKEY2_92", "LKEY2_89", "LKEY2_93", typeof(int), new LVSettingCategory[1] { new LVSettingCategory("DSSS") }, null, new IValidater[] { new LVTypeValidater(typeof(int)), new LVDomainValidater(2, 16) }, "RaltaLia.IncIntTypeConverter, RaltaLia"));
            // SyncLevel defaults to 375, the top of its 0..375 range.
            mSettings.Add(new LVSetting(375, 28, "LKEY2_123", "LKEY2_125", "LKEY2_124", typeof(int), new LVSettingCategory[1] { new LVSettingCategory("DSSS") }, null, new IValidater[] { new LVTypeValidater(typeof(int)), new LVDomainValidater(0, 375) }, "RaltaLia.IncTenIntTypeConverter, RaltaLia"));
            // DG1BitRate and DG2BitRate hold a single space; they have no case in Write(LVSetting)
            // and only produce a trace line there.
            mSettings.Add(new LVSetting(" ", 22, "LKEY2_135", "LKEY2_89", "LKEY2_136", typeof(string), new LVSettingCategory[1] { new LVSettingCategory("DSSS") }, null, new LVTypeValidater(typeof(string))));
            mSettings.Add(new LVSetting(" ", 16, "LKEY2_137", "LKEY2_89", "LKEY2_138", typeof(string), new LVSettingCategory[1] { new LVSettingCategory("DSSS") }, null, new LVTypeValidater(typeof(string))));
            // ShownConnections, Ber, BerReset and SyncLed have null validators and no labels; of
            // these, only BerReset is written to the device.
            mSettings.Add(new LVSetting(ShownConnections.Hide, 33, typeof(ShownConnections), null));
            mSettings.Add(new LVSetting(0f, 30, typeof(float), null));
            mSettings.Add(new LVSetting(0, 31, typeof(int), null));
            mSettings.Add(new LVSetting(false, 29, typeof(bool), null));
            // Faults gets an empty validator array rather than null. Its value is a CyriNiaFaults
            // object, which Write sends as one integer.
            mSettings.Add(new LVSetting(new CyriNiaFaults(), 32, typeof(CyriNiaFaults), new IValidater[0]));
        }

        /// <summary>
        /// The sender is cast to LVSetting, so this handler is only meant for events raised by a
        /// setting. Each change goes straight to the device through the single-setting Write, with
        /// no batching.
        /// </summary>
        protected override void OnSettingsChanged(object sender, EventArgs args)
        {
            Write((LVSetting)sender);
        }

        /// <summary>
        /// Passes the enum's integer value to the base indexer, so this[Setting.X] and Write's cast
        /// of setting.Id rely on the same numbering. There is no setter, but the returned entry's
        /// Value can be assigned, which Write does for coupled settings.
        /// </summary>
        public LVSetting this[Setting s]
        {
            get
            {
                return base[(int)s];
            }
        }

        /// <summary>
        /// Pushes all hardware-backed settings in one pass. Faults go first. Switch1 and Switch2
        /// both produce the same combined SwitchesStatus word.
        /// </summary>
        public override void Write()
        {
            Write(this[Setting.Faults]);
            Write(this[Setting.ChannelSelect]);
            Write(this[Setting.RegisterDown1]);
            Write(this[Setting.RegisterDown2]);
            Write(this[Setting.RegisterUp1]);
            Write(this[Setting.RegisterUp2]);
            Write(this[Setting.RrcEnabled]);
            // SpreadingFactor1 goes before SpreadingFactor2 so that the second one's ordering
            // check sees the first's current value. These two settings and TxChipPeriod each
            // rewrite the DG delays, so the delays reach the device several times in one pass.
            Write(this[Setting.SpreadingFactor1]);
            Write(this[Setting.SpreadingFactor2]);
            Write(this[Setting.Switch1]);
            // TxChipPeriod also assigns PrimaryClockFreq, so that setting does not need its own
            // line here.
            Write(this[Setting.TxChipPeriod]);
            Write(this[Setting.TxGain1]);
            Write(this[Setting.TxGain2]);
            Write(this[Setting.DGn1]);
            Write(this[Setting.DGn2]);
            Write(this[Setting.DGDelay1]);
            Write(this[Setting.DGDelay2]);
            Write(this[Setting.SyncLevel]);
            Write(this[Setting.CodeDelay]);
            Write(this[Setting.GoldCodeGenerator1]);
            // User data is written before the lengths: each user-data case recomputes and stores
            // its length word, and the length writes that follow then send that word.
            // DG1DataSource and DG2DataSource are not listed; they reach the device only through
            // those length words.
            Write(this[Setting.DG1UserData]);
            Write(this[Setting.DG2UserData]);
            Write(this[Setting.DG1UserDataLenght]);
            Write(this[Setting.DG2UserDataLenght]);
            // Repeats the SwitchesStatus write already made for Switch1, with the same combined
            // word.
            Write(this[Setting.Switch2]);
        }

        public override void Write(LVSetting setting)
        {
            // The controller is fetched anew on every call and is cast to IIo here and to
            // IGeneratorController in the generator cases, so the instance must implement both.
            mRtmIo = (IIo)MelvoTo.GetApp().CurrentModule.AcqFactory.GetInstanceOf(typeof(IRtmController));
            // The try covers every case: a bad cast, a failed parse or a device error is caught
            // below and reaches only the trace output.
            try
            {
                // An id outside the enum matches no case and ends in the inner default's trace
                // line.
                Setting id = (Setting)setting.Id;
                // The generator and simple cases sit after this switch's default label. C# matches
                // case labels wherever they are placed, so those labels are still reached, and
                // only ids with no label here fall into the inner switch under default.
                switch (id)
                {
                    case Setting.RegisterDown1:
                        {
                            bool flag = false;
                            // ToUpper lets lowercase a–f pass the hex filter; a null value throws
                            // here and is caught below.
                            string text = ((string)setting.Value).ToUpper();
                            char[] array = text.ToCharArray();
                            // Walking from the end means each Remove shifts only characters that
                            // have already been checked.
                            for (int num2 = array.Length - 1; num2 >= 0; num2--)
                            {
                                if (array[num2] != '0' && array[num2] != '1' && array[num2] != '2' && array[num2] != '3' && array[num2] != '4' && array[num2] != '5' && array[num2] != '6' && array[num2] != '7' && array[num2] != '8' && array[num2] != '9' && array[num2] != 'A' && array[num2] != 'B' && array[num2] != 'C' && array[num2] != 'D' && array[num2] != 'E' && array[num2] != 'F')
                                {
                                    text = text.Remove(num2, 1);
                                    flag = true;
                                }
                            }
                            // If any character was dropped, the cleaned text is stored in
                            // four-digit form and nothing is sent on this pass: "1G2" becomes "12"
                            // and is stored as "0012", and text that lost every character becomes
                            // "0000".
                            if (flag)
                            {
                                if (text.Length < 1)
                                {
                                    text = "0000";
                                }
                                int num3 = Convert.ToInt32(text, 16);
                                setting.Value = num3.ToString("X4").ToUpper();
                            }
                            else if (text.Length > 4)
                            {
                                // Input that is too long keeps its low four digits once leading
                                // zeros are gone: "00ABCD" gives "ABCD", and "12345" gives "2345".
                                // This too only stores the value.
                                text = text.TrimStart('0');
                                if (text.Length > 4)
                                {
                                    text = text.Substring(text.Length - 4, 4);
                                }
                                if (text.Length < 1)
                                {
                                    text = "0000";
                                }
                                int num3 = Convert.ToInt32(text, 16);
                                setting.Value = num3.ToString("X4").ToUpper();
                            }
                            else
                            {
                                // Only clean text of at most four digits reaches the device, e.g.
                                // "0FF0" is written as 0x0FF0. An empty string with nothing
                                // removed fails in Convert.ToInt32 and ends in the catch.
                                int parameterValue = Convert.ToInt32(text, 16);
                                mRtmIo.Write(DsssParameter.RegisterDown1, (uint)parameterValue);
                            }
                            break;
                        }
                    // RegisterDown2 repeats the RegisterDown1 steps and differs only in the
                    // parameter written.
                    case Setting.RegisterDown2:
                        {
                            bool flag = false;
                            string text = ((string)setting.Value).ToUpper();
                            char[] array2 = text.ToCharArray();
                            for (int num4 = array2.Length - 1; num4 >= 0; num4--)
                            {
                                if (array2[num4] != '0' && array2[num4] != '1' && array2[num4] != '2' && array2[num4] != '3' && array2[num4] != '4' && array2[num4] != '5' && array2[num4] != '6' && array2[num4] != '7' && array2[num4] != '8' && array2[num4] != '9' && array2[num4] != 'A' && array2[num4] != 'B' && array2[num4] != 'C' && array2[num4] != 'D' && array2[num4] != 'E' && array2[num4] != 'F')
                                {
                                    text = text.Remove(num4, 1);
                                    flag = true;
                                }
                            }
                            if (flag)
                            {
                                if (text.Length < 1)
                                {
                                    text = "0000";
                                }
                                int num5 = Convert.ToInt32(text, 16);
                                setting.Value = num5.ToString("X4").ToUpper();
                            }
                            else if (text.Length > 4)
                            {
                                text = text.TrimStart('0');
                                if (text.Length > 4)
                                {
                                    text = text.Substring(text.Length - 4, 4);
                                }
                                if (text.Length < 1)
                                {
                                    text = "0000";
                                }
                                int num5 = Convert.ToInt32(text, 16);
                                setting.Value = num5.ToString("X4").ToUpper();
                            }
                            else
                            {
                                int parameterValue2 = Convert.ToInt32(text, 16);
                                mRtmIo.Write(DsssParameter.RegisterDown2, (uint)parameterValue2);
                            }
                            break;
                        }
                    // Same cleaning and four-digit rules as RegisterDown1, written to RegisterUp1.
                    case Setting.RegisterUp1:
                        {
                            bool flag = false;
                            string text = ((string)setting.Value).ToUpper();
                            char[] array3 = text.ToCharArray();
                            for (int num6 = array3.Length - 1; num6 >= 0; num6--)
                            {
                                if (array3[num6] != '0' && array3[num6] != '1' && array3[num6] != '2' && array3[num6] != '3' && array3[num6] != '4' && array3[num6] != '5' && array3[num6] != '6' && array3[num6] != '7' && array3[num6] != '8' && array3[num6] != '9' && array3[num6] != 'A' && array3[num6] != 'B' && array3[num6] != 'C' && array3[num6] != 'D' && array3[num6] != 'E' && array3[num6] != 'F')
                                {
                                    text = text.Remove(num6, 1);
                                    flag = true;
                                }
                            }
                            if (flag)
                            {
                                if (text.Length < 1)
                                {
                                    text = "0000";
                                }
                                int num7 = Convert.ToInt32(text, 16);
                                setting.Value = num7.ToString("X4").ToUpper();
                            }
                            else if (text.Length > 4)
                            {
                                text = text.TrimStart('0');
                                if (text.Length > 4)
                                {
                                    text = text.Substring(text.Length - 4, 4);
                                }
                                if (text.Length < 1)
                                {
                                    text = "0000";
                                }
                                int num7 = Convert.ToInt32(text, 16);
                                setting.Value = num7.ToString("X4").ToUpper();
                            }
                            else
                            {
                                int parameterValue3 = Convert.ToInt32(text, 16);
                                mRtmIo.Write(DsssParameter.RegisterUp1, (uint)parameterValue3);
                            }
                            break;
                        }
                    // Same cleaning and four-digit rules as RegisterDown1, written to RegisterUp2.
                    case Setting.RegisterUp2:
                        {
                            bool flag = false;
                            string text = ((string)setting.Value).ToUpper();
                            char[] array4 = text.ToCharArray();
                            for (int num8 = array4.Length - 1; num8 >= 0; num8--)
                            {
                                if (array4[num8] != '0' && array4[num8] != '1' && array4[num8] != '2' && array4[num8] != '3' && array4[num8] != '4' && array4[num8] != '5' && array4[num8] != '6' && array4[num8] != '7' && array4[num8] != '8' && array4[num8] != '9' && array4[num8] != 'A' && array4[num8] != 'B' && array4[num8] != 'C' && array4[num8] != 'D' && array4[num8] != 'E' && array4[num8] != 'F')
                                {
                                    text = text.Remove(num8, 1);
                                    flag = true;
                                }
                            }
                            if (flag)
                            {
                                if (text.Length < 1)
                                {
                                    text = "0000";
                                }
                                int num9 = Convert.ToInt32(text, 16);
                                setting.Value = num9.ToString("X4").ToUpper();
                            }
                            else if (text.Length > 4)
                            {
                                text = text.TrimStart('0');
                                if (text.Length > 4)
                                {
                                    text = text.Substring(text.Length - 4, 4);
                                }
                                if (text.Length < 1)
                                {
                                    text = "0000";
                                }
                                int num9 = Convert.ToInt32(text, 16);
                                setting.Value = num9.ToString("X4").ToUpper();
                            }
                            else
                            {
                                int parameterValue4 = Convert.ToInt32(text, 16);
                                mRtmIo.Write(DsssParameter.RegisterUp2, (uint)parameterValue4);
                            }
                            break;
                        }
                    // Both switch settings send one shared word, so changing either one re-reads
                    // both.
                    case Setting.Switch1:
                    case Setting.Switch2:
                        {
                            // Reads mSettings at positions 8 and 3, the numeric values of
                            // Setting.Switch1 and Setting.Switch2, and casts their values to int.
                            int num10 = (int)mSettings[8].Value;
                            int num11 = (int)mSettings[3].Value;
                            // Each state is inverted: 0 becomes 1, and any other value becomes 0.
                            num10 = ((num10 == 0) ? 1 : 0);
                            num11 = ((num11 == 0) ? 1 : 0);
                            // Switch2 lands in bit 1 and Switch1 in bit 0. If Switch1's value is 0
                            // and Switch2's is not, the word is 1; if both values are 0, the word
                            // is 3.
                            mRtmIo.Write(DsssParameter.SwitchesStatus, (uint)((num11 << 1 & 2) + (num10 & 1)));
                            break;
                        }
                    default:
                        switch (id)
                        {
                            case Setting.DGDelay1:
                                {
                                    // Step size for DGDelay1: the SpreadingFactor1 number divided
                                    // by (sampling rate / PrimaryClockFreq number), times 1000,
                                    // all in float. With numbers 4 and 2 and a rate of 1000, this
                                    // is 4 / (1000 / 2) * 1000 = 8.
                                    float num12 = (int)this[Setting.SpreadingFactor1].Value / (currentSamplingFreq / (int)this[Setting.PrimaryClockFreq].Value) * 1000f;
                                    // Splits the delay into whole steps and a remainder: with a
                                    // step of 8, a delay of 20 gives 2 steps and 4 left over.
                                    int num13 = (int)Math.Floor((float)setting.Value / num12);
                                    float num14 = (float)setting.Value - (float)num13 * num12;
                                    // A delay of more than 63 whole steps is not sent. The value
                                    // is replaced with 63.999 steps, so splitting it yields 63
                                    // steps and a remainder just under one step.
                                    if (num13 > 63)
                                    {
                                        setting.Value = 63.999f * num12;
                                    }
                                    else
                                    {
                                        // The remainder is divided by 1000 and sent as float bits
                                        // for the variable part, and the whole-step count goes to
                                        // the fixed part; in the example above, 0.004 and 2 are
                                        // written.
                                        float value3 = num14 / 1000f;
                                        // GetBytes followed by ToUInt32 on the same machine keeps
                                        // the float's exact bit pattern.
                                        uint parameterValue5 = BitConverter.ToUInt32(BitConverter.GetBytes(value3), 0);
                                        ((IGeneratorController)mRtmIo).WriteGenerator(GeneralParameter.PRBS_Variable_Delay, parameterValue5);
                                        ((IGeneratorController)mRtmIo).WriteGenerator(GeneralParameter.PRBS_Fixed_Delay, (uint)num13);
                                    }
                                    break;
                                }
                            case Setting.DGDelay2:
                                {
                                    // DGDelay2 follows the same steps, using SpreadingFactor2 and
                                    // the second generator's delay parameters.
                                    float num15 = (int)this[Setting.SpreadingFactor2].Value / (currentSamplingFreq / (int)this[Setting.PrimaryClockFreq].Value) * 1000f;
                                    int num16 = (int)Math.Floor((float)setting.Value / num15);
                                    float num17 = (float)setting.Value - (float)num16 * num15;
                                    if (num16 > 63)
                                    {
                                        setting.Value = 63.999f * num15;
                                    }
                                    else
                                    {
                                        float value4 = num17 / 1000f;
                                        uint parameterValue6 = BitConverter.ToUInt32(BitConverter.GetBytes(value4), 0);
                                        ((IGeneratorController)mRtmIo).WriteGenerator(GeneralParameterCell.PRBS2_Variable_Delay, parameterValue6);
                                        ((IGeneratorController)mRtmIo).WriteGenerator(GeneralParameterCell.PRBS2_Fixed_Delay, (uint)num16);
                                    }
                                    break;
                                }
                            case Setting.TxGain1:
                                {
                                    float value5 = (float)setting.Value;
                                    // Float-to-bits reinterpretation: a gain of 1.0 is written as
                                    // 0x3F800000 and 0.5 as 0x3F000000.
                                    uint parameterValue7 = BitConverter.ToUInt32(BitConverter.GetBytes(value5), 0);
                                    mRtmIo.Write(DsssParameter.TxGain1, parameterValue7);
                                    break;
                                }
                            case Setting.TxGain2:
                                {
                                    float value6 = (float)setting.Value;
                                    uint parameterValue8 = BitConverter.ToUInt32(BitConverter.GetBytes(value6), 0);
                                    mRtmIo.Write(DsssParameter.TxGain2, parameterValue8);
                                    break;
                                }
                            case Setting.ChannelSelect:
                                // The enum's integer value is written directly; CodeDelay,
                                // GoldCodeGenerator1, SyncLevel and BerReset use the same cast
                                // pattern.
                                mRtmIo.Write(DsssParameter.ChannelSelect, (uint)(int)setting.Value);
                                break;
                            case Setting.RrcEnabled:
                                // On sends 1 to the RrcDisabled parameter, and any other value
                                // sends 0.
                                if ((OnOffEnum)setting.Value == OnOffEnum.On)
                                {
                                    mRtmIo.Write(DsssParameter.RrcDisabled, 1u);
                                }
                                else
                                {
                                    mRtmIo.Write(DsssParameter.RrcDisabled, 0u);
                                }
                                break;
                            case Setting.SpreadingFactor1:
                                // Raising SpreadingFactor1 above SpreadingFactor2 pulls
                                // SpreadingFactor2 up to match, which keeps SpreadingFactor2 at or
                                // above SpreadingFactor1.
                                if ((int)this[Setting.SpreadingFactor2].Value < (int)setting.Value)
                                {
                                    this[Setting.SpreadingFactor2].Value = (SpreadingFactor)setting.Value;
                                }
                                mRtmIo.Write(DsssParameter.SpreadingFactor1, (uint)(int)setting.Value);
                                // DGDelay1's step depends on SpreadingFactor1, so the delay is
                                // rewritten after the new factor is sent.
                                Write(this[Setting.DGDelay1]);
                                break;
                            case Setting.SpreadingFactor2:
                                // A SpreadingFactor2 below SpreadingFactor1 is refused: the value
                                // is set back to SpreadingFactor1 and nothing is sent on this
                                // pass. If SpreadingFactor1's number is 5 and 3 is requested,
                                // SpreadingFactor2 returns to 5.
                                if ((int)this[Setting.SpreadingFactor1].Value > (int)setting.Value)
                                {
                                    this[Setting.SpreadingFactor2].Value = (SpreadingFactor)this[Setting.SpreadingFactor1].Value;
                                    break;
                                }
                                mRtmIo.Write(DsssParameter.SpreadingFactor2, (uint)(int)setting.Value);
                                // DGDelay2's step uses SpreadingFactor2, so it is rewritten once
                                // the new factor has gone out.
                                Write(this[Setting.DGDelay2]);
                                break;
                            case Setting.CodeDelay:
                                mRtmIo.Write(DsssParameter.ChipDelay, (uint)(int)setting.Value);
                                break;
                            case Setting.GoldCodeGenerator1:
                                mRtmIo.Write(DsssParameter.CodeGen, (uint)(int)setting.Value);
                                break;
                            case Setting.TxChipPeriod:
                                // PrimaryClockFreq has to change before the delays are rewritten,
                                // because both delay steps divide by it.
                                this[Setting.PrimaryClockFreq].Value = (ChipRate)setting.Value;
                                mRtmIo.Write(DsssParameter.TxChipPeriod, (uint)(int)setting.Value);
                                Write(this[Setting.DGDelay1]);
                                Write(this[Setting.DGDelay2]);
                                break;
                            default:
                                // Reached by PrimaryClockFreq, DG1BitRate, DG2BitRate, SyncLed,
                                // Ber and ShownConnections, which have no device parameter here;
                                // only a trace line is written.
                                Trace.WriteLine("Paramtre ne s'crivant pas sur le Rtm.");
                                break;
                        }
                        break;
                    // DGn values go to the generator unchanged, within the ranges set in the
                    // constructor.
                    case Setting.DGn1:
                        ((IGeneratorController)mRtmIo).WriteGenerator(GeneralParameter.PRBS_n, (uint)(int)setting.Value);
                        break;
                    case Setting.DGn2:
                        ((IGeneratorController)mRtmIo).WriteGenerator(GeneralParameterCell.PRBS2_n, (uint)(int)setting.Value);
                        break;
                    case Setting.DG1DataSource:
                        {
                            int num18 = (int)this[Setting.DG1UserDataLenght].Value;
                            // Folds the data source into bit 0 of the stored length word: cleared
                            // for User_Data and set otherwise, so 6 stays 6 or becomes 7. The
                            // 0xFFFE mask also drops any bits above bit 15. Nothing is sent here;
                            // only the length setting changes.
                            int parameterValue9 = (((BinarySequenceMode)setting.Value == BinarySequenceMode.User_Data) ? (num18 & 65534) : ((num18 & 65534) | 1));
                            this[Setting.DG1UserDataLenght].Value = parameterValue9;
                            break;
                        }
                    case Setting.DG2DataSource:
                        {
                            int num19 = (int)this[Setting.DG2UserDataLenght].Value;
                            // DG2DataSource applies the same bit-0 rule to DG2UserDataLenght.
                            int parameterValue10 = (((BinarySequenceMode)setting.Value == BinarySequenceMode.User_Data) ? (num19 & 65534) : ((num19 & 65534) | 1));
                            this[Setting.DG2UserDataLenght].Value = parameterValue10;
                            break;
                        }
                    case Setting.DG1UserData:
                        {
                            // Spaces are ignored when digits are counted, so "1010 1100" counts as
                            // eight.
                            string text = ((string)setting.Value).Replace(" ", "");
                            int num20 = text.Length;
                            // Over 32 digits, characters are cut from the end of the original
                            // text, spaces included, until at most 32 digits remain. The trimmed
                            // text is stored, and nothing is sent.
                            if (num20 > 32)
                            {
                                text = (string)setting.Value;
                                while (text.Replace(" ", "").Length > 32)
                                {
                                    text = text.Remove(text.Length - 1, 1);
                                }
                                setting.Value = text;
                            }
                            else
                            {
                                // The length word is (digits − 1) shifted left one place, plus 1
                                // unless the source is User_Data: "1011" gives 6 for user data and
                                // 7 otherwise.
                                int num21 = (((BinarySequenceMode)this[Setting.DG1DataSource].Value == BinarySequenceMode.User_Data) ? (num20 - 1 << 1) : ((num20 - 1 << 1) + 1));
                                // Parsing comes before the length update, so text with a
                                // non-binary digit or no digits at all throws here and leaves the
                                // length setting untouched.
                                int parameterValue11 = Convert.ToInt32(text, 2);
                                // Storing the length here lets Write() send a matching length when
                                // it reaches DG1UserDataLenght after DG1UserData.
                                this[Setting.DG1UserDataLenght].Value = num21;
                                ((IGeneratorController)mRtmIo).WriteGenerator(GeneralParameter.PRBS_Sequence, (uint)parameterValue11);
                            }
                            break;
                        }
                    case Setting.DG2UserData:
                        {
                            // DG2UserData mirrors DG1UserData, using the second generator's data
                            // source, length setting and sequence parameter.
                            string text = ((string)setting.Value).Replace(" ", "");
                            int num22 = text.Length;
                            if (num22 > 32)
                            {
                                text = (string)setting.Value;
                                while (text.Replace(" ", "").Length > 32)
                                {
                                    text = text.Remove(text.Length - 1, 1);
                                }
                                setting.Value = text;
                            }
                            else
                            {
                                int num23 = (((BinarySequenceMode)this[Setting.DG2DataSource].Value == BinarySequenceMode.User_Data) ? (num22 - 1 << 1) : ((num22 - 1 << 1) + 1));
                                int parameterValue12 = Convert.ToInt32(text, 2);
                                this[Setting.DG2UserDataLenght].Value = num23;
                                ((IGeneratorController)mRtmIo).WriteGenerator(GeneralParameterCell.PRBS2_Sequence, (uint)parameterValue12);
                            }
                            break;
                        }
                    case Setting.DG1UserDataLenght:
                        // In User_Data mode, the sequence length sent is 0 whatever the stored
                        // word holds; in any other mode, the stored word, mode bit included, is
                        // sent as it is.
                        if ((BinarySequenceMode)this[Setting.DG1DataSource].Value == BinarySequenceMode.User_Data)
                        {
                            ((IGeneratorController)mRtmIo).WriteGenerator(GeneralParameter.PRBS_SequenceLength, 0u);
                        }
                        else
                        {
                            ((IGeneratorController)mRtmIo).WriteGenerator(GeneralParameter.PRBS_SequenceLength, (uint)(int)this[Setting.DG1UserDataLenght].Value);
                        }
                        break;
                    case Setting.DG2UserDataLenght:
                        // Same rule as DG1UserDataLenght, for the second generator.
                        if ((BinarySequenceMode)this[Setting.DG2DataSource].Value == BinarySequenceMode.User_Data)
                        {
                            ((IGeneratorController)mRtmIo).WriteGenerator(GeneralParameterCell.PRBS2_SequenceLength, 0u);
                        }
                        else
                        {
                            ((IGeneratorController)mRtmIo).WriteGenerator(GeneralParameterCell.PRBS2_SequenceLength, (uint)(int)this[Setting.DG2UserDataLenght].Value);
                        }
                        break;
                    case Setting.SyncLevel:
                        mRtmIo.Write(DsssParameter.SyncLevel, (uint)(int)setting.Value);
                        break;
                    case Setting.BerReset:
                        mRtmIo.Write(DsssParameter.BerReset, (uint)(int)setting.Value);
                        break;
                    case Setting.Faults:
                        // The whole fault set goes to the hardware as one integer taken from
                        // CyriNiaFaults.Faults.
                        mRtmIo.Write(DsssParameter.Faults, (uint)((CyriNiaFaults)setting.Value).Faults);
                        break;
                }
            }
            catch (Exception ex)
            {
                // Only the message is traced and the caller sees no failure, so a value that
                // failed here stays in the setting without having reached the device.
                Trace.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Reads the device's sampling frequency into the static field shared by all instances.
        /// When the controller reports that it is not connected, the previous value, initially
        /// SAMPLING_FREQ, remains.
        /// </summary>
        public void InitSamplingFrequency()
        {
            mRtmIo = (IIo)MelvoTo.GetApp().CurrentModule.AcqFactory.GetInstanceOf(typeof(IRtmController));
            if (((IRtmController)mRtmIo).IsConnected)
            {
                // The read result is cast to uint and then stored as a float; later delay
                // conversions use this rate.
                currentSamplingFreq = (uint)mRtmIo.Read(DsssParameter.SamplingFreq);
            }
        }
    }
}
