/*
 * Declares the abstract settings model of the spectrum module: the enums that give each setting
 * its values, and, for every entry, a default, its Setting number, label keys, one or both of the
 * names SpectrumLog and SpectrumLinear, and validators. Subclasses supply Read, Write and
 * Write(LVSetting). The typed indexer turns a Setting member into an entry number, and
 * OnSettingsChanged casts its sender to LVSetting and passes it to Write(LVSetting).
 */
using System;
using System.ComponentModel;

namespace RaltaLia.Instruments.MelvaVan
{
    using ResManager = RaltaLia.Localization.LVLanguage;

    /// <summary>
    /// MelvaVan settings.
    /// </summary>
    public abstract partial class MelvaVanSettings : LVCommonSettings
    {
        #region Settings enumeration

        /// <summary>
        /// All settings linked with grid.
        /// </summary>
        public enum Setting
        {
            /// <summary>
            /// Values 0 to 21 are the numbers passed to the constructor's 22 entries, one each.
            /// </summary>
            TimeWindow = 0,
            RefreshMode = 1,
            Frequency = 2,
            FrequencySpan = 3,
            dBByDivision = 4,
            Scale = 5,
            MaximumInputLin = 6,
            MaximumInputLog = 7,
            Memories = 8,
            ShowLastAcquisition = 9,
            Cursors = 10,
            CurrentData = 11,
            MaxFrequency = 12,
            StartFrequency = 13,
            FrequencyCursorPos = 14,
            AmplitudeCursorPos = 15,
            EnabledMem1 = 16,
            EnabledMem2 = 17,
            EnabledLastAcq = 18,
            Averaging = 19,
            ShowValidationMsg = 20,
            ShowSpanMsg = 21,

            // The names the module form and the settings writer give to the settings above.
            RESOLUTION_BANDWIDTH = TimeWindow,
            /// <summary>
            /// The aliases share values with the members above, so ToString or Enum.GetName on such
            /// a value may return either name.
            /// </summary>
            SPECTRUM_ACTIVE = RefreshMode,
            CenterFrequency = Frequency,
            CENTER_FREQUENCY = Frequency,
            FREQUENCY_SPAN = FrequencySpan,
            DisplayVerticalScale = dBByDivision,
            VIEW_MODE = Scale,
            MaximumInput = MaximumInputLin,
            REFERENCE_LEVEL = MaximumInputLog,
            Memory = Memories,
            HighPassFilter = ShowLastAcquisition,
            CursorsData = CurrentData,
            MAX_HARD_LIMIT = MaxFrequency,
            Cursor1Position = StartFrequency,
            Cursor2Position = FrequencyCursorPos,
            RefreshRate = AmplitudeCursorPos,
            MemoryLoaded1 = EnabledMem1,
            MemoryLoaded2 = EnabledMem2,
            OverloadOccured = EnabledLastAcq,
            AVG = Averaging,
            CONTROL_VALIDATION = ShowValidationMsg,
            /// <summary>
            /// XLogarithmic, CONTROL_VALIDATION and ShowValidationMsg all equal 20 and select the
            /// same entry.
            /// </summary>
            XLogarithmic = ShowValidationMsg
        }

        /// <summary>
        /// Averaging configuration.
        /// </summary>
        public enum Averaging
        {
            /// <summary>
            /// Each value is the sample count itself (1, 2, 4, 8, 16), with no zero member; the
            /// Description values here and below are LKEY translation keys, like the one the color
            /// form passes to SetTranslationID.
            /// </summary>
            [Description("LKEY_114")]
            _1_sample = 1,
            [Description("LKEY_115")]
            _2_samples = 2,
            [Description("LKEY_116")]
            _4_samples = 4,
            [Description("LKEY_117")]
            _8_samples = 8,
            [Description("LKEY_118")]
            _16_samples = 16,
        }

        /// <summary>
        /// Curren data.
        /// </summary>
        public enum CurrentData
        {
            [Description("LKEY_25")]
            LastAcquisition = 0,
            [Description("LKEY_26")]
            Memory1 = 1,
            [Description("LKEY_27")]
            Memory2 = 2,
        }

        /// <summary>
        /// Cursors settings.
        /// </summary>
        public enum Cursors
        {
            /// <summary>
            /// Off (0) is the constructor's default; BothH and BothV are 3 and 4, not bit
            /// combinations of 1 and 2 as Memories.Both is.
            /// </summary>
            [Description("LKEY_22")]
            Off = 0,
            [Description("LKEY_23")]
            Horizontal = 1,
            [Description("LKEY_24")]
            Vertical = 2,
            [Description("LKEY_139")]
            BothH = 3,
            [Description("LKEY_140")]
            BothV = 4
        }

        /// <summary>
        /// Frequency span.
        /// </summary>
        public enum FrequencySpan
        {
            /// <summary>
            /// Each value is the named span in hertz, for example _2_kHz = 2000; the constructor
            /// defaults to _20_kHz, the largest.
            /// </summary>
            [Description("LKEY_7")]
            _2_kHz = 2000,
            [Description("LKEY_8")]
            _5_kHz = 5000,
            [Description("LKEY_9")]
            _10_kHz = 10000,
            [Description("LKEY_10")]
            _20_kHz = 20000,
        }

        /// <summary>
        /// Number of db by aplitude axes divisions.
        /// </summary>
        public enum dBByDivision
        {
            /// <summary>
            /// Each value equals the dB count in its name, for example _5_dB = 5, which is the
            /// default.
            /// </summary>
            [Description("LKEY_3")]
            _1_dB = 1,
            [Description("LKEY_4")]
            _2_dB = 2,
            [Description("LKEY_5")]
            _5_dB = 5,
            [Description("LKEY_6")]
            _10_dB = 10
        }

        /// <summary>
        /// Vertical axes settings.
        /// </summary>
        public enum Scale
        {
            /// <summary>
            /// Linear vertical axes.
            /// </summary>
            [Description("LKEY_2")]
            Linear = 0,

            /// <summary>
            /// Logarithmic vertical axes.
            /// </summary>
            [Description("LKEY_1")]
            Logarithmic = 1,
        }

        /// <summary>
        /// Maximum input voltage in linear scale (+/-).
        /// </summary>
        public enum MaximumInputLin
        {
            /// <summary>
            /// Values are tenths of a volt: _0_1_V is 1, _1_V is 10 and _5_V is 50, so dividing by
            /// 10 gives volts.
            /// </summary>
            [Description("LKEY_15")]
            _0_1_V = 1,
            [Description("LKEY_16")]
            _0_2_V = 2,
            [Description("LKEY_17")]
            _0_5_V = 5,
            [Description("LKEY_18")]
            _1_V = 10,
            [Description("LKEY_19")]
            _2_V = 20,
            [Description("LKEY_20")]
            _5_V = 50,
        }

        /// <summary>
        /// Maximum input voltage in logarithmic scale (+/-).
        /// </summary>
        public enum MaximumInputLog
        {
            /// <summary>
            /// Values are the dBV level itself; a double leading underscore marks a negative level,
            /// as in __30_DBV = -30.
            /// </summary>
            [Description("LKEY_107")]
            __30_DBV = -30,
            [Description("LKEY_108")]
            __20_DBV = -20,
            [Description("LKEY_109")]
            __10_DBV = -10,
            [Description("LKEY_110")]
            _0_DBV = 0,
            [Description("LKEY_111")]
            _10_DBV = 10,
            [Description("LKEY_112")]
            _20_DBV = 20,
        }

        /// <summary>
        /// Memory settings.
        /// </summary>
        public enum Memories
        {
            /// <summary>
            /// Both equals Memory1 | Memory2 (1 | 2 = 3).
            /// </summary>
            [Description("LKEY_141")]
            Off = 0,
            [Description("LKEY_142")]
            Memory1 = 1,
            [Description("LKEY_143")]
            Memory2 = 2,
            [Description("LKEY_144")]
            Both = 3
        }

        /// <summary>
        /// Refresh mode.
        /// </summary>
        public enum RefreshMode
        {
            /// <summary>
            /// Acquisition is stopped (setting this value has the same effect as clicking on 'Stop' button).
            /// </summary>
            Stopped = 0,

            /// <summary>
            /// Acquisition will restart (setting this value has the same effect as clicking on 'Start' button),
            /// returning to Stopped mode once the display has been refreshed.
            /// </summary>
            Refresh = 1,

            /// <summary>
            /// Spectrum Analyzer is in continuous refresh mode.
            /// </summary>
            ContinuousRefresh = 2
        }

        /// <summary>
        /// Signal's time window for fft calculation.
        /// </summary>
        public enum TimeWindows
        {
            /// <summary>
            /// Value type of the Setting.TimeWindow entry (0); Square is its default.
            /// </summary>
            [Description("LKEY_131")]
            Square = 0,
            [Description("LKEY_132")]
            Hamming = 1
        }
        #endregion

        #region Protected fields
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of MelvaVanSetting.
        /// </summary>
        public MelvaVanSettings()
        {
            // Most entries name both SpectrumLog and SpectrumLinear; dBByDivision and
            // MaximumInputLog name only SpectrumLog, and MaximumInputLin names only
            // SpectrumLinear.
            mSettings.Add(new LVComboBoxSetting(TimeWindows.Square, (int)Setting.TimeWindow, "LKEY_129", "LKEY_120", "LKEY_130", typeof(TimeWindows), new string[] { "SpectrumLog", "SpectrumLinear" }));
            // A plain LVSetting with no label keys, view names or validators, unlike the combo
            // entries around it.
            mSettings.Add(new LVSetting(RefreshMode.Stopped, (int)Setting.RefreshMode, typeof(RefreshMode)));
            // The domain validator bounds Frequency to 0–200000, the same figure as the
            // MaxFrequency default and GetSpanMax's return.
            mSettings.Add(new LVSetting(0F, (int)Setting.Frequency, "LKEY_31", "LKEY_29", "LKEY_32", typeof(float),
                new string[] { "SpectrumLog", "SpectrumLinear" }, new LVTypeValidater(typeof(float)),
                new LVDomainValidater(0F, 200000F)));

            mSettings.Add(new LVComboBoxSetting(FrequencySpan._20_kHz, (int)Setting.FrequencySpan, "LKEY_33", "LKEY_29", "LKEY_34", typeof(FrequencySpan), new string[] { "SpectrumLog", "SpectrumLinear" }));
            mSettings.Add(new LVComboBoxSetting(dBByDivision._5_dB, (int)Setting.dBByDivision, "LKEY_30", "LKEY_36", "LKEY_95", typeof(dBByDivision), new string[] { "SpectrumLog" }));

            // The linear and logarithmic maximum input entries share the keys LKEY_36 and LKEY_39;
            // the linear default _5_V is stored as 50 and the logarithmic default _0_DBV as 0.
            mSettings.Add(new LVComboBoxSetting(MaximumInputLin._5_V, (int)Setting.MaximumInputLin, "LKEY_38", "LKEY_36", "LKEY_39", typeof(MaximumInputLin), new string[] { "SpectrumLinear" }));
            mSettings.Add(new LVComboBoxSetting(MaximumInputLog._0_DBV, (int)Setting.MaximumInputLog, "LKEY_113", "LKEY_36", "LKEY_39", typeof(MaximumInputLog), new string[] { "SpectrumLog" }));

            // List order differs from entry numbers: Scale (5) is added after MaximumInputLog (7).
            mSettings.Add(new LVComboBoxSetting(Scale.Logarithmic, (int)Setting.Scale, "LKEY_35", "LKEY_36", "LKEY_37", typeof(Scale), new string[] { "SpectrumLog", "SpectrumLinear" }));

            mSettings.Add(new LVComboBoxSetting(Memories.Off, (int)Setting.Memories, "LKEY_42", "LKEY_43", "LKEY_44", typeof(Memories), new string[] { "SpectrumLog", "SpectrumLinear" }));
            // The type is resolved by assembly-qualified name; if "RaltaLia.OnOffEnum, RaltaLia"
            // cannot be found, Type.GetType returns null and the combo box gets no type.
            mSettings.Add(new LVComboBoxSetting(OnOffEnum.On, (int)Setting.ShowLastAcquisition, "LKEY_46", "LKEY_43", "LKEY_44", Type.GetType("RaltaLia.OnOffEnum, RaltaLia"), new string[] { "SpectrumLog", "SpectrumLinear" }));
            mSettings.Add(new LVComboBoxSetting(Cursors.Off, (int)Setting.Cursors, "LKEY_47", "LKEY_43", "LKEY_49", typeof(Cursors), new string[] { "SpectrumLog", "SpectrumLinear" }));
            mSettings.Add(new LVComboBoxSetting(CurrentData.LastAcquisition, (int)Setting.CurrentData, "LKEY_50", "LKEY_43", "LKEY_51", typeof(CurrentData), new string[] { "SpectrumLog", "SpectrumLinear" }));

            // Averaging (19) is likewise added before MaxFrequency (12).
            mSettings.Add(new LVComboBoxSetting(Averaging._1_sample, (int)Setting.Averaging, "LKEY_119", "LKEY_120", "LKEY_121", typeof(Averaging), new string[] { "SpectrumLog", "SpectrumLinear" }));

            mSettings.Add(new LVSetting(200000F, (int)Setting.MaxFrequency, typeof(float)));
            mSettings.Add(new LVSetting(0F, (int)Setting.StartFrequency, typeof(float)));
            mSettings.Add(new LVSetting(0F, (int)Setting.FrequencyCursorPos, typeof(float)));
            mSettings.Add(new LVSetting(7F, (int)Setting.AmplitudeCursorPos, typeof(float)));

            // These entries are separate from the public fields of the same names below; the
            // constructor sets only the entries.
            mSettings.Add(new LVSetting(RaltaLia.EnabledDisabledEnum.Disabled, (int)Setting.EnabledMem1, typeof(EnabledDisabledEnum)));
            mSettings.Add(new LVSetting(RaltaLia.EnabledDisabledEnum.Disabled, (int)Setting.EnabledMem2, typeof(EnabledDisabledEnum)));
            mSettings.Add(new LVSetting(RaltaLia.EnabledDisabledEnum.Disabled, (int)Setting.EnabledLastAcq, typeof(EnabledDisabledEnum)));

            // Validation messages default to shown and span messages to hidden.
            mSettings.Add(new LVSetting(true, (int)Setting.ShowValidationMsg, typeof(bool)));
            mSettings.Add(new LVSetting(false, (int)Setting.ShowSpanMsg, typeof(bool)));
        }
        #endregion

        #region Public members
        /// <summary>
        /// Reads all settings.
        /// </summary>
        public abstract override void Read();

        /// <summary>
        /// Writes all settings.
        /// </summary>
        public abstract override void Write();

        /// <summary>
        /// Writes a given setting.
        /// </summary>
        /// <param name="setting">The setting to write.</param>
        public abstract override void Write(LVSetting setting);

        /// <summary>
        /// Settings enabling/disabling flags.
        /// </summary>
        public EnabledDisabledEnum EnabledMem1;
        /// <summary>
        /// Like EnabledMem1, these fields are independent of the entries numbered 16 to 18; the
        /// constructor leaves them at their default value.
        /// </summary>
        public EnabledDisabledEnum EnabledMem2;
        public EnabledDisabledEnum EnabledLastAcq;

        /// <summary>
        /// Show validation flag.
        /// </summary>
        public bool ShowValidationMsg;

        /// <summary>
        /// Return the maximal span value
        /// </summary>
        /// <returns></returns>
        public virtual float GetSpanMax()
        {
            // Returns the same 200000 used for the Frequency domain bound; an override changes
            // only this return, not the validator built in the constructor.
            return 200000;
        }

        /// <summary>
        /// Gets a given setting.
        /// </summary>
        public new LVSetting this[Setting s]
        {
            get
            {
                // The int argument binds to the inherited integer indexer, not back to this one,
                // so there is no recursion; AVG and Averaging both reach entry 19.
                return this[(int)s];
            }
        }
        #endregion

        #region Protected members
        protected override void OnSettingsChanged(Object sender, EventArgs e)
        {
            // A sender of another type throws InvalidCastException at the cast; otherwise each
            // change is written at once through the subclass's Write(LVSetting).
            Write((LVSetting)sender);
        }
        #endregion
    }
}
