/*
 * Holds the DeltaCvsd RTM module's settings and sends each one to the RTM device through the
 * acquisition layer. The constructor fills the inherited settings list with fourteen entries keyed
 * by the Setting enum, each with a default value, and gives the numeric ones a validated range.
 * When a setting changes, OnSettingsChanged passes it to Write(LVSetting). That method looks up
 * the RTM controller, converts the value and writes it under a DeltaCvsdParameter index, and
 * Write() repeats this for a fixed list of settings. The settings panel and the connections
 * document read and change these same entries through the current module's Settings.
 */
namespace RaltaLia.CyriNia.BelraDor
{
	using System;
	using RaltaLia;
	using RaltaLia.Acq;
    using RaltaLia.Acq.Rtm;
	using RaltaLia.CyriNia;
	using System.ComponentModel;
	using RaltaLia.Localization;
    using System.Diagnostics;

    /// <summary>
    /// The values here reach the hardware only through Write(LVSetting), and a failed device write
    /// does not undo the value already stored in the setting.
    /// </summary>
    public class DeltaCvsdSettings : LVCommonSettings
    {
        /************************** Setting Attribut values :**************************/

        // Setting.PreFiltering
        public const OnOffEnum DEFAULT_PREFILTERING = OnOffEnum.Off;

        // Setting.PreFilteringBandPassFreq
        public const int DEFAULT_PREFILTERING_BANDPASS_FREQ = 1000;

        // Setting.EncoderMode
        public enum EncoderDecoderMode
        {
            /// <summary>
            /// The Description attributes hold translation keys rather than text, and the numbers 0
            /// and 1 are what Write sends for EncoderMode and DecoderMode.
            /// </summary>
            [Description("LKEY2_58")]
            Delta = 0,
            [Description("LKEY2_59")]
            Cvsd = 1
        }
		/// <summary>
		/// The encoder and the decoder both start in Delta mode, so 0 is written for each until the
		/// user changes them.
		/// </summary>
		public const EncoderDecoderMode DEFAULT_ENCODER_MODE = EncoderDecoderMode.Delta;

        // Setting.EncoderSlope
        public const int DEFAULT_ENCODER_SLOPE = 100;

        // Setting.DecoderMode
        public const EncoderDecoderMode DEFAULT_DECODER_MODE = EncoderDecoderMode.Delta;

        // Setting.DecoderSlope
        public const int DEFAULT_DECODER_SLOPE = 100;

        // Setting.PostFilteringLowpassCoupling
        public const AcDcEnum DEFAULT_POSTFILTERING_LOWPASS_COUPLING = AcDcEnum.DC;

        // Setting.PostFilteringLowpassOrder
        public enum Order4
        {
            /// <summary>
            /// Each member's value equals the filter order it names, so Write sends 2 or 4
            /// unchanged for PostFilteringLowpassOrder.
            /// </summary>
            [Description("LKEY2_73")]
            _2th = 2,
            [Description("LKEY2_74")]
            _4th = 4
        }
        public  const Order4 DEFAULT_POSTFILTERING_LOWPASS_ORDER = Order4._4th;

        // Setting.PostFilteringLowpassFreq
        public const int DEFAULT_POSTFILTERING_LOWPASS_FREQ = 3400;

        // Setting.PostFilteringNotch
        public const OnOffEnum DEFAULT_POSTFILTERING_NOTCH = OnOffEnum.Off;

        // Setting.PostFilteringNotchFreq
        public const int DEFAULT_POSTFILTERING_NOTCH_FREQ = 1000;

        // Setting.SwitchState
        public const int DEFAULT_SWITCH_STATE = 1 + 2;

        // Setting.ShownConnections
        public const ShownConnections DEFAULT_SHOW_CONNECTIONS = ShownConnections.Hide;

		/// <summary>
		/// Min and Max of PreFilteringBandPassFreq setting.
		/// </summary>
		public const int PREFILTERING_BANDPASS_FREQ_MIN = 200, PREFILTERING_BANDPASS_FREQ_MAX = 10000;

		/// <summary>
		/// Min and Max of EncoderSlope setting.
		/// </summary>
		public const int ENCODER_SLOPE_MIN = 20, ENCODER_SLOPE_MAX = 100;

		/// <summary>
		/// Min and Max of DecoderSlope setting.
		/// </summary>
		public const int DECODER_SLOPE_MIN = 20, DECODER_SLOPE_MAX = 100;

		/// <summary>
		/// Min and Max of PostFilteringLowpassFreq setting.
		/// </summary>
		public const int POSTFILTERING_LOWPASS_FREQ_MIN = 200, POSTFILTERING_LOWPASS_FREQ_MAX = 10000;

		/// <summary>
		/// Min and Max of PostFilteringNotchFreq setting.
		/// </summary>
		public const int POSTFILTERING_NOTCH_FREQ_MIN = 200, POSTFILTERING_NOTCH_FREQ_MAX = 10000;

        /// <summary>
        /// Setting indexes.
        /// </summary>
        public enum Setting
        {
            /// <summary>
            /// These values are the ids given to each setting in the constructor and the ids that
            /// Write switches on. The connections document and the settings panel also index
            /// Settings with them, so renumbering one means changing every user.
            /// </summary>
            PostFilteringNotchFreq = 0,
            PostFilteringNotch = 1,
            PostFilteringLowpassCoupling = 2,
            PostFilteringLowpassOrder = 3,
            PostFilteringLowpassFreq = 4,
            DecoderSlope = 5,
            DecoderMode = 6,
            EncoderSlope = 7,
            EncoderMode = 8,
            PreFilteringBandPassFreq = 9,
            PreFiltering = 10,
            SwitchState = 11,
            Faults = 12,
            ShownConnections = 13
        };

        /// <summary>
        /// Object access to the Rtm input/output.
        /// </summary>
        protected IIo mRtmIo;

        // Constructor
        public DeltaCvsdSettings()
        {
            // Each setting is built with its default, its Setting id, three translation keys, its
            // value type and the DeltaCVSD category. The numeric ones also get a type validater
            // and a domain validater bounded by the MIN/MAX constants above.
            this.mSettings.Add(new LVComboBoxSetting(DEFAULT_PREFILTERING, (int)Setting.PreFiltering, "LKEY2_55", "LKEY2_53", "LKEY2_56", typeof(OnOffEnum), new LVSettingCategory[] { new LVSettingCategory("DeltaCVSD") }, null, null));
            this.mSettings.Add(new LVSetting(DEFAULT_PREFILTERING_BANDPASS_FREQ, (int)Setting.PreFilteringBandPassFreq, "LKEY2_52", "LKEY2_53", "LKEY2_54", typeof(Int32), new LVSettingCategory[] { new LVSettingCategory("DeltaCVSD") }, null, new IValidater[] { new LVTypeValidater(typeof(Int32)), new LVDomainValidater((IComparable)PREFILTERING_BANDPASS_FREQ_MIN, (IComparable)PREFILTERING_BANDPASS_FREQ_MAX) }, "RaltaLia.Inc100IntTypeConverter, RaltaLia"));
            this.mSettings.Add(new LVComboBoxSetting(DEFAULT_ENCODER_MODE, (int)Setting.EncoderMode, "LKEY2_63", "LKEY2_61", "LKEY2_64", typeof(EncoderDecoderMode), new LVSettingCategory[] { new LVSettingCategory("DeltaCVSD") }, null, null));
            this.mSettings.Add(new LVSetting(DEFAULT_ENCODER_SLOPE, (int)Setting.EncoderSlope, "LKEY2_60", "LKEY2_61", "LKEY2_62", typeof(Int32), new LVSettingCategory[] { new LVSettingCategory("DeltaCVSD") }, null, new IValidater[] { new LVTypeValidater(typeof(Int32)), new LVDomainValidater((IComparable)ENCODER_SLOPE_MIN, (IComparable)ENCODER_SLOPE_MAX) }, "RaltaLia.IncIntTypeConverter, RaltaLia"));
            this.mSettings.Add(new LVComboBoxSetting(DEFAULT_DECODER_MODE, (int)Setting.DecoderMode, "LKEY2_68", "LKEY2_66", "LKEY2_69", typeof(EncoderDecoderMode), new LVSettingCategory[] { new LVSettingCategory("DeltaCVSD") }, null, null));
            this.mSettings.Add(new LVSetting(DEFAULT_DECODER_SLOPE, (int)Setting.DecoderSlope, "LKEY2_65", "LKEY2_66", "LKEY2_67", typeof(Int32), new LVSettingCategory[] { new LVSettingCategory("DeltaCVSD") }, null, new IValidater[] { new LVTypeValidater(typeof(Int32)), new LVDomainValidater((IComparable)DECODER_SLOPE_MIN, (IComparable)DECODER_SLOPE_MAX) }, "RaltaLia.IncIntTypeConverter, RaltaLia"));
            this.mSettings.Add(new LVComboBoxSetting(DEFAULT_POSTFILTERING_LOWPASS_COUPLING, (int)Setting.PostFilteringLowpassCoupling, "LKEY2_87", "LKEY2_76", "LKEY2_88", typeof(AcDcEnum), new LVSettingCategory[] { new LVSettingCategory("DeltaCVSD") }, null, null));
            this.mSettings.Add(new LVComboBoxSetting(DEFAULT_POSTFILTERING_LOWPASS_ORDER, (int)Setting.PostFilteringLowpassOrder, "LKEY2_82", "LKEY2_76", "LKEY2_83", typeof(Order4), new LVSettingCategory[] { new LVSettingCategory("DeltaCVSD") }, null, null));
            this.mSettings.Add(new LVSetting(DEFAULT_POSTFILTERING_LOWPASS_FREQ, (int)Setting.PostFilteringLowpassFreq, "LKEY2_80", "LKEY2_76", "LKEY2_81", typeof(Int32), new LVSettingCategory[] { new LVSettingCategory("DeltaCVSD") }, null, new IValidater[] { new LVTypeValidater(typeof(Int32)), new LVDomainValidater((IComparable)POSTFILTERING_LOWPASS_FREQ_MIN, (IComparable)POSTFILTERING_LOWPASS_FREQ_MAX) }, "RaltaLia.Inc100IntTypeConverter, RaltaLia"));
            this.mSettings.Add(new LVComboBoxSetting(DEFAULT_POSTFILTERING_NOTCH, (int)Setting.PostFilteringNotch, "LKEY2_78", "LKEY2_76", "LKEY2_79", typeof(OnOffEnum), new LVSettingCategory[] { new LVSettingCategory("DeltaCVSD") }, null, null));
            this.mSettings.Add(new LVSetting(DEFAULT_POSTFILTERING_NOTCH_FREQ, (int)Setting.PostFilteringNotchFreq, "LKEY2_75", "LKEY2_76", "LKEY2_77", typeof(Int32), new LVSettingCategory[] { new LVSettingCategory("DeltaCVSD") }, null, new IValidater[] { new LVTypeValidater(typeof(Int32)), new LVDomainValidater((IComparable)POSTFILTERING_NOTCH_FREQ_MIN, (IComparable)POSTFILTERING_NOTCH_FREQ_MAX) }, "RaltaLia.Inc100IntTypeConverter, RaltaLia"));
            // Under the settings panel's rule, the switch state is (PostFilteringNotch is 1 ? 0 :
            // 2) + (PreFiltering is 1 ? 0 : 1), so the default of 3 is the value when neither
            // setting reads 1.
            this.mSettings.Add(new LVSetting(DEFAULT_SWITCH_STATE, (int)Setting.SwitchState, typeof(Int32), null)); // Do not display the protection setting of the box.          
            // Faults is stored as a CyriNiaFaults object, and Write sends only its Faults field.
            this.mSettings.Add(new LVSetting(new CyriNiaFaults(), (int)Setting.Faults, typeof(CyriNiaFaults), null)); // Do not display the fault setting of the box.            
            // ShownConnections has no category, and Write has no case for it. The connections
            // document reacts to its changes and sets it to Hide or Default from its two clickable
            // rectangles.
            this.mSettings.Add(new LVSetting(DEFAULT_SHOW_CONNECTIONS, (int)Setting.ShownConnections, typeof(ShownConnections), null));
        }

        /// <summary>
        /// Runs when a setting changes and sends that one setting to the device straight away. The
        /// sender is cast to LVSetting, so it must be one, or the cast throws.
        /// </summary>
        protected override void OnSettingsChanged(object sender, EventArgs args)
        {
            this.Write((LVSetting)sender);
        }

        /// <summary>
        /// Casts the Setting value to int and uses the base indexer, so this[Setting.EncoderSlope]
        /// and base[7] return the same entry.
        /// </summary>
        public LVSetting this[Setting s]
        {
            get
            {
                return base[(int)s];
            }
        }

        /// <summary>
        /// Sends thirteen settings in this order and leaves out Faults. PreFiltering,
        /// PostFilteringNotch and ShownConnections land in the default branch of Write(LVSetting),
        /// which only traces, so the first two reach the device only through SwitchState.
        /// </summary>
        public override void Write()
        {
            this.Write(this[Setting.DecoderMode]);
            this.Write(this[Setting.DecoderSlope]);
            this.Write(this[Setting.EncoderMode]);
            this.Write(this[Setting.EncoderSlope]);
            this.Write(this[Setting.PostFilteringLowpassCoupling]);
            this.Write(this[Setting.PostFilteringLowpassFreq]);
            this.Write(this[Setting.PostFilteringLowpassOrder]);
            this.Write(this[Setting.PostFilteringNotch]);
            this.Write(this[Setting.PostFilteringNotchFreq]);
            this.Write(this[Setting.PreFiltering]);
            this.Write(this[Setting.PreFilteringBandPassFreq]);
            this.Write(this[Setting.ShownConnections]);
            this.Write(this[Setting.SwitchState]);
        }

        /// <summary>
        /// The controller lookup runs before the try, so a failure there reaches the caller. Any
        /// exception inside the switch, such as a bad cast of Value or a failing device write, is
        /// traced and swallowed, and the setting keeps its new value even though the device did not
        /// get it.
        /// </summary>
        public override unsafe void Write(LVSetting setting)
        {
            // The controller is fetched on every call, so mRtmIo always refers to the instance
            // that was current at the last write.
            mRtmIo = (IIo)MelvoTo.GetApp().CurrentModule.AcqFactory.GetInstanceOf(typeof(IRtmController));
            // Refer to "deltacvsdbrick.h" to check the parameter indexes.
            try
            {
                switch ((Setting)setting.Id)
                {
                    // Frequencies and slopes are sent as the bit pattern of a 32-bit float, not as
                    // an integer. For example, 1000 becomes 1000.0f, whose bits are 0x447A0000,
                    // and that uint is written, while a slope of 100 goes out as 0x42C80000. This
                    // needs the pointer cast and the method's unsafe modifier.
                    case Setting.PreFilteringBandPassFreq:
                        float f1 = (Int32)setting.Value;
                        UInt32 index = *(UInt32*)&f1;
                        this.mRtmIo.Write(DeltaCvsdParameter.PREFILTERING_BANDPASS_FREQ, index);
                        break;

                    case Setting.EncoderMode:
                        // Enum values are unboxed as int and sent as their raw numbers, so Cvsd
                        // gives 1.
                        this.mRtmIo.Write(DeltaCvsdParameter.ENCODER_MODE, (uint)(int)setting.Value);
                        break;

                    case Setting.EncoderSlope:
                        float f2 = (Int32)setting.Value;
                        // index is declared in the first case and reused here, because all
                        // sections of a switch share one scope and only one of them may declare
                        // it.
                        index = *(UInt32*)&f2;
                        this.mRtmIo.Write(DeltaCvsdParameter.ENCODER_SLOPE, index);
                        break;

                    case Setting.DecoderMode:
                        this.mRtmIo.Write(DeltaCvsdParameter.DECODER_MODE, (uint)(int)setting.Value);
                        break;

                    case Setting.DecoderSlope:
                        float f3 = (Int32)setting.Value;
                        index = *(UInt32*)&f3;
                        this.mRtmIo.Write(DeltaCvsdParameter.DECODER_SLOPE, index);
                        break;

                    case Setting.PostFilteringLowpassCoupling:
                        this.mRtmIo.Write(DeltaCvsdParameter.POSTFILTERING_LOWPASS_COUPLING, (uint)(int)setting.Value);
                        break;

                    case Setting.PostFilteringLowpassOrder:
                        this.mRtmIo.Write(DeltaCvsdParameter.POSTFILTERING_LOWPASS_ORDER, (uint)(int)setting.Value);
                        break;

                    case Setting.PostFilteringLowpassFreq:
                        float f4 = (Int32)setting.Value;
                        index = *(UInt32*)&f4;
                        this.mRtmIo.Write(DeltaCvsdParameter.POSTFILTERING_LOWPASS_FREQ, index);
                        break;

                    case Setting.PostFilteringNotchFreq:
                        float f5 = (Int32)setting.Value;
                        index = *(UInt32*)&f5;
                        this.mRtmIo.Write(DeltaCvsdParameter.POSTFILTERING_NOTCH_FREQ, index);
                        break;

                    case Setting.SwitchState:
                        this.mRtmIo.Write(DeltaCvsdParameter.SWITCH_STATE, (uint)(int)setting.Value);
                        break;

                    case Setting.Faults:
                        this.mRtmIo.Write(DeltaCvsdParameter.FAULTS, (uint)((CyriNiaFaults)setting.Value).Faults);
                        break;
                    default:
                        Trace.WriteLine("Paramtre ne s'crivant pas sur le Rtm.");
                        break;
                }
            }
            catch (Exception ex)
            {
                // Only the message is traced, and the exception type and stack trace are dropped.
                Trace.WriteLine(ex.Message);
            }
        }
    }
}
