/*
 * Declares the option enums for a scope-style instrument's settings, plus a scheme that turns each
 * named setting into an integer id. Settings fall into groups. A group's first id is one of the
 * BASE_* constants, and a group-specific enum such as ChannelSetting or TriggerSetting gives the
 * offset inside the group; the Setting enum adds the two. The constructor fills the inherited
 * mSettings collection with one default entry per listed id, mostly combo entries typed by the
 * enums declared here. The Setting indexer casts to an id and defers to the base indexer, and each
 * change event goes to the abstract Write(LVSetting) that a subclass implements.
 */
using System;
using System.ComponentModel;
using System.Linq;
namespace RaltaLia.Instruments.LVScope
{
    public abstract partial class LVScopeSettings : LVCommonSettings
    {
        /// <summary>
        /// Values are millivolts as the member names read, so _1_V is 1000 and compares above
        /// _500_mV; GetMinScale and GetMaxScale rely on this numeric order. Each Description holds
        /// a key string, not display text.
        /// </summary>
        public enum Scale
        {
            [Description("LKEY_47")]
            _5_mV = 5,

            [Description("LKEY_48")]
            _10_mV = 10,

            [Description("LKEY_49")]
            _20_mV = 20,

            [Description("LKEY_109")]
            _50_mV = 50,

            [Description("LKEY_50")]
            _100_mV = 100,

            [Description("LKEY_51")]
            _200_mV = 200,

            [Description("LKEY_52")]
            _500_mV = 500,

            [Description("LKEY_53")]
            _1_V = 1000,

            [Description("LKEY_54")]
            _2_V = 2000,

            [Description("LKEY_55")]
            _5_V = 5000
        }

        /// <summary>
        /// Values are nanoseconds as the names read (_200_ns is 200, _1_ms is 1,000,000), so the
        /// members ascend in numeric order. The largest, 200,000,000, fits inside int.
        /// </summary>
        public enum TimeBase
        {
            [Description("LKEY_56")]
            _200_ns = 200,
            [Description("LKEY_57")]
            _500_ns = 500,
            [Description("LKEY_58")]
            _1_us = 1000,
            [Description("LKEY_59")]
            _2_us = 2000,
            [Description("LKEY_60")]
            _5_us = 5000,
            [Description("LKEY_61")]
            _10_us = 10000,
            [Description("LKEY_62")]
            _20_us = 20000,
            [Description("LKEY_63")]
            _50_us = 50000,
            [Description("LKEY_64")]
            _100_us = 100000,
            [Description("LKEY_65")]
            _200_us = 200000,
            [Description("LKEY_66")]
            _500_us = 500000,
            [Description("LKEY_67")]
            _1_ms = 1000000,
            [Description("LKEY_68")]
            _2_ms = 2000000,
            [Description("LKEY_69")]
            _5_ms = 5000000,
            [Description("LKEY_70")]
            _10_ms = 10000000,
            [Description("LKEY_71")]
            _20_ms = 20000000,
            [Description("LKEY_72")]
            _50_ms = 50000000,
            [Description("LKEY_73")]
            _100_ms = 100000000,
            [Description("LKEY_74")]
            _200_ms = 200000000,
        }

        /// <summary>
        /// VoltDiv equals (int)Scale._1_V, so a custom value multiplied by its unit lands on
        /// Scale's millivolt numbering: 2 with VoltDiv gives 2000, the value of Scale._2_V.
        /// </summary>
        public enum CustomScaleUnit
        {
            [Description("LKEY_191")]
            MilliVoltDiv = 1,
            [Description("LKEY_192")]
            VoltDiv = 1000
        }

        /// <summary>
        /// Each unit's value matches TimeBase's numbering: MilliSecondsPerDiv equals
        /// (int)TimeBase._1_ms, so 5 with MilliSecondsPerDiv gives 5,000,000, the value of
        /// TimeBase._5_ms. SecondsPerDiv is 1,000,000,000.
        /// </summary>
        public enum CustomTimeBaseUnit
        {
            [Description("LKEY_193")]
            MicroSecondsPerDiv = 1000,
            [Description("LKEY_194")]
            MilliSecondsPerDiv = 1000000,
            [Description("LKEY_195")]
            SecondsPerDiv = 1000000000,
        }

        /// <summary>
        /// Values step by 1000 from MicroSeconds = 1. This does not match XYSampling's numbering,
        /// where _1_ms is 50000 rather than 1000.
        /// </summary>
        public enum CustomSamplingUnit
        {
            [Description("LKEY_196")]
            MicroSeconds = 1,
            [Description("LKEY_197")]
            MilliSeconds = 1000,
            [Description("LKEY_198")]
            Seconds = 1000000
        }

        /// <summary>
        /// Each value is 50 times the microseconds in its member name: _20_us is 1000 and _1_s is
        /// 50,000,000. The members therefore still ascend with their names.
        /// </summary>
        public enum XYSampling
        {
            [Description("LKEY_110")]
            _5_us = 250,
            [Description("LKEY_111")]
            _10_us = 500,
            [Description("LKEY_112")]
            _20_us = 1000,
            [Description("LKEY_113")]
            _50_us = 2500,
            [Description("LKEY_114")]
            _100_us = 5000,
            [Description("LKEY_115")]
            _200_us = 10000,
            [Description("LKEY_116")]
            _500_us = 25000,
            [Description("LKEY_117")]
            _1_ms = 50000,
            [Description("LKEY_118")]
            _2_ms = 100000,
            [Description("LKEY_119")]
            _5_ms = 250000,
            [Description("LKEY_120")]
            _10_ms = 500000,
            [Description("LKEY_121")]
            _20_ms = 1000000,
            [Description("LKEY_122")]
            _50_ms = 2500000,
            [Description("LKEY_123")]
            _100_ms = 5000000,
            [Description("LKEY_124")]
            _200_ms = 10000000,
            [Description("LKEY_125")]
            _500_mS = 25000000,
            [Description("LKEY_126")]
            _1_s = 50000000,
            [Description("LKEY_127")]
            _2_s = 100000000
        }

        /// <summary>
        /// Ch1 is 0 and is the default trigger source the constructor gives id 34.
        /// </summary>
        public enum Source
        {
            [Description("LKEY_75")]
            Ch1 = 0,
            [Description("LKEY_76")]
            Ch2 = 1,
            [Description("LKEY_77")]
            Ext = 2
        }

        public enum Slope
        {
            [Description("LKEY_78")]
            Rising = 0,
            [Description("LKEY_79")]
            Falling = 1
        }

        /// <summary>
        /// None is 0 and is the default the constructor gives id 14.
        /// </summary>
        public enum ChannelMath
        {
            [Description("LKEY_80")]
            None = 0,
            [Description("LKEY_81")]
            Ch1PlusCh2 = 1,
            [Description("LKEY_82")]
            Ch1LessCh2 = 2
        }

        /// <summary>
        /// Dots is 0, but the constructor's default for id 17 is Normal.
        /// </summary>
        public enum DisplayMode
        {
            [Description("LKEY_180")]
            Dots = 0,
            [Description("LKEY_179")]
            Normal = 1,
        }

        /// <summary>
        /// Values run 0, 1, 3, 7, 15. Each is one less than a power of two and one less than the
        /// count in its member name. The inline comments keep a readable name beside each key.
        /// </summary>
        public enum Persistence
        {
            [Description(/*Off*/"LKEY_182")]
            Off = 0,
            [Description(/*_2Trace*/"LKEY_183")]
            _2Trace = 1,
            [Description(/*_4Trace*/"LKEY_184")]
            _4Trace = 3,
            [Description(/*_8Trace*/"LKEY_185")]
            _8Trace = 7,
            [Description(/*_16Trace*/"LKEY_98")]
            _16Trace = 15
        }

        /// <summary>
        /// Repeats Persistence member for member, with the same values and keys. It is still a
        /// distinct type, so a value of one must be cast to be used as the other; the constructor
        /// types id 19 as Averaging.
        /// </summary>
        public enum Averaging
        {
            [Description(/*Off*/"LKEY_182")]
            Off = 0,
            [Description(/*_2Trace*/"LKEY_183")]
            _2Trace = 1,
            [Description(/*_4Trace*/"LKEY_184")]
            _4Trace = 3,
            [Description(/*_8Trace*/"LKEY_185")]
            _8Trace = 7,
            [Description(/*_16Trace*/"LKEY_98")]
            _16Trace = 15
        }

        /// <summary>
        /// BothH and BothV (3 and 4) follow Horizontal and Vertical; id 29 defaults to Off.
        /// </summary>
        public enum Cursors
        {
            [Description("LKEY_83")]
            Off = 0,
            [Description("LKEY_84")]
            Horizontal = 1,
            [Description("LKEY_85")]
            Vertical = 2,
            [Description("LKEY_208")]
            BothH = 3,
            [Description("LKEY_209")]
            BothV = 4,
        }

        public enum CurrentData
        {
            [Description("LKEY_86")]
            LastAcquisition = 0,
            [Description("LKEY_87")]
            Memory1 = 1,
            [Description("LKEY_88")]
            Memory2 = 2
        }

        /// <summary>
        /// Both is 3, the sum of Memory1 (1) and Memory2 (2). Id 20 defaults to Off.
        /// </summary>
        public enum ViewMemories
        {
            [Description("LKEY_212")]
            Off = 0,
            [Description("LKEY_213")]
            Memory1 = 1,
            [Description("LKEY_214")]
            Memory2 = 2,
            [Description("LKEY_215")]
            Both = 3,
        }

        /// <summary>
        /// Unlike the enums above, it has no Description attributes. It is stored at id 39 through
        /// a plain LVSetting defaulting to Stopped.
        /// </summary>
        public enum RefreshMode
        {
            Stopped = 0,
            Refresh = 1,
            ContinuousRefresh = 2
        }

        /// <summary>
        /// This enum names the setting groups. Each group starts at one of the BASE_* indexes
        /// below. The other members name single settings by their ids.
        /// </summary>
        public enum Setting
        {
            /// <summary>
            /// Group members equal their BASE_* constant, so each shares an id with the first named
            /// setting of its group: Channel1Setting is 0, the same as Ch1Enabled. The offset enums
            /// are written as LVScopeSettings.X because inside an enum body a simple name like
            /// DisplaySetting resolves to this enum's own member, not to the nested type.
            /// </summary>
            Channel1Setting = BASE_CHANNEL1_SETTING,
            Channel2Setting = BASE_CHANNEL2_SETTING,
            ChannelESetting = BASE_CHANNELE_SETTING,
            ChannelMathSetting = BASE_CHANNELMATH_SETTING,
            DisplaySetting = BASE_DISPLAY_SETTING,
            ShowSetting = BASE_SHOW_SETTING,
            TimeBaseSetting = BASE_TIMEBASE_SETTING,
            TriggerSetting = BASE_TRIGGER_SETTING,
            OtherSetting = BASE_OTHER_SETTING,

            // The names the panels, forms and settings writers give to the settings above.
            Ch1Enabled = BASE_CHANNEL1_SETTING + (int)LVScopeSettings.ChannelSetting.Input,
            /// <summary>
            /// Several names share one id: Ch1Enabled and ShowCh1 are both 0 + Input = 0. A switch
            /// over Setting can therefore hold only one case label per id. Turning such a value
            /// back into a name with ToString or Enum.GetName may yield any of its aliases.
            /// </summary>
            ShowCh1 = BASE_CHANNEL1_SETTING + (int)LVScopeSettings.ChannelSetting.Input,
            Offset1 = BASE_CHANNEL1_SETTING + (int)LVScopeSettings.ChannelSetting.Invert,
            Gain1 = BASE_CHANNEL1_SETTING + (int)LVScopeSettings.ChannelSetting.Scale,
            VerticalSensitivityCh1 = BASE_CHANNEL1_SETTING + (int)LVScopeSettings.ChannelSetting.Scale,
            Bandwidth1 = BASE_CHANNEL1_SETTING + (int)LVScopeSettings.ChannelSetting.Coupling,
            MainCouplingMode = BASE_CHANNEL1_SETTING + (int)LVScopeSettings.ChannelSetting.Coupling,
            PosCh1 = BASE_CHANNEL1_SETTING + (int)LVScopeSettings.ChannelSetting.Position,
            VerticalPosition = BASE_CHANNEL1_SETTING + (int)LVScopeSettings.ChannelSetting.Position,
            Ch1TracePosition = BASE_CHANNEL1_SETTING + (int)LVScopeSettings.ChannelSetting.Position,
            /// <summary>
            /// PositionX is offset 5, so TrigXCursorPos and TimeHorizontalPosition both resolve to
            /// id 5, the last slot of the channel 1 group.
            /// </summary>
            TrigXCursorPos = BASE_CHANNEL1_SETTING + (int)LVScopeSettings.ChannelSetting.PositionX,
            TimeHorizontalPosition = BASE_CHANNEL1_SETTING + (int)LVScopeSettings.ChannelSetting.PositionX,
            Ch2Enabled = BASE_CHANNEL2_SETTING + (int)LVScopeSettings.ChannelSetting.Input,
            ShowCh2 = BASE_CHANNEL2_SETTING + (int)LVScopeSettings.ChannelSetting.Input,
            Offset2 = BASE_CHANNEL2_SETTING + (int)LVScopeSettings.ChannelSetting.Invert,
            Gain2 = BASE_CHANNEL2_SETTING + (int)LVScopeSettings.ChannelSetting.Scale,
            VerticalSensitivityCh2 = BASE_CHANNEL2_SETTING + (int)LVScopeSettings.ChannelSetting.Scale,
            Bandwidth2 = BASE_CHANNEL2_SETTING + (int)LVScopeSettings.ChannelSetting.Coupling,
            AlternatingCouplingMode = BASE_CHANNEL2_SETTING + (int)LVScopeSettings.ChannelSetting.Coupling,
            VerticalPosition2 = BASE_CHANNEL2_SETTING + (int)LVScopeSettings.ChannelSetting.Position,
            Ch2TracePosition = BASE_CHANNEL2_SETTING + (int)LVScopeSettings.ChannelSetting.Position,
            /// <summary>
            /// PosTrigger shares id 10 with VerticalPosition2 (6 + Position 4). Channel 2 has no
            /// PositionX alias; offset 5 would give 11, the external group's first id.
            /// </summary>
            PosTrigger = BASE_CHANNEL2_SETTING + (int)LVScopeSettings.ChannelSetting.Position,
            /// <summary>
            /// Ch3Status is 11 + Visible 0 = 11, and ExtTrigRange and ExtCouplingMode are 11 +
            /// Coupling 2 = 13. No alias here names offset 1 (Scale, id 12).
            /// </summary>
            Ch3Status = BASE_CHANNELE_SETTING + (int)LVScopeSettings.ChannelExtSetting.Visible,
            ExtTrigRange = BASE_CHANNELE_SETTING + (int)LVScopeSettings.ChannelExtSetting.Coupling,
            ExtCouplingMode = BASE_CHANNELE_SETTING + (int)LVScopeSettings.ChannelExtSetting.Coupling,
            /// <summary>
            /// These five aliases all resolve to id 14, which the constructor registers as a
            /// ChannelMath combo defaulting to None.
            /// </summary>
            Math = BASE_CHANNELMATH_SETTING + (int)LVScopeSettings.ChannelMathSetting.ChannelMath,
            MathFunction = BASE_CHANNELMATH_SETTING + (int)LVScopeSettings.ChannelMathSetting.ChannelMath,
            MathEnabled = BASE_CHANNELMATH_SETTING + (int)LVScopeSettings.ChannelMathSetting.ChannelMath,
            ShowMath = BASE_CHANNELMATH_SETTING + (int)LVScopeSettings.ChannelMathSetting.ChannelMath,
            ChannelMode = BASE_CHANNELMATH_SETTING + (int)LVScopeSettings.ChannelMathSetting.ChannelMath,
            MathPos = BASE_CHANNELMATH_SETTING + (int)LVScopeSettings.ChannelMathSetting.Position,
            MathVPos = BASE_CHANNELMATH_SETTING + (int)LVScopeSettings.ChannelMathSetting.Position,
            /// <summary>
            /// XYmode, Synchronization, FFT and RunMode all share id 16, the first Display slot,
            /// registered as an OnOffEnum combo.
            /// </summary>
            XYmode = BASE_DISPLAY_SETTING + (int)LVScopeSettings.DisplaySetting.XYMode,
            Synchronization = BASE_DISPLAY_SETTING + (int)LVScopeSettings.DisplaySetting.XYMode,
            FFT = BASE_DISPLAY_SETTING + (int)LVScopeSettings.DisplaySetting.XYMode,
            RunMode = BASE_DISPLAY_SETTING + (int)LVScopeSettings.DisplaySetting.XYMode,
            DisplayMode = BASE_DISPLAY_SETTING + (int)LVScopeSettings.DisplaySetting.DisplayMode,
            Persistence = BASE_DISPLAY_SETTING + (int)LVScopeSettings.DisplaySetting.Persistence,
            NbrTrace = BASE_DISPLAY_SETTING + (int)LVScopeSettings.DisplaySetting.Persistence,
            Averaging = BASE_DISPLAY_SETTING + (int)LVScopeSettings.DisplaySetting.Averaging,
            Smoothing = BASE_DISPLAY_SETTING + (int)LVScopeSettings.DisplaySetting.Averaging,
            DisplayPath = BASE_SHOW_SETTING + (int)LVScopeSettings.ShowSetting.ViewMemories,
            /// <summary>
            /// EnabledLastAcq is ShowSetting offset 4, so Trigger and TriggerStatus resolve to 24,
            /// which the constructor stores as an EnabledDisabledEnum defaulting to Enabled.
            /// </summary>
            Trigger = BASE_SHOW_SETTING + (int)LVScopeSettings.ShowSetting.EnabledLastAcq,
            TriggerStatus = BASE_SHOW_SETTING + (int)LVScopeSettings.ShowSetting.EnabledLastAcq,
            PosMem1Ch1 = BASE_SHOW_SETTING + (int)LVScopeSettings.ShowSetting.PositionM1Ch1,
            Mem1Ch1VPos = BASE_SHOW_SETTING + (int)LVScopeSettings.ShowSetting.PositionM1Ch1,
            PosMem1Ch2 = BASE_SHOW_SETTING + (int)LVScopeSettings.ShowSetting.PositionM1Ch2,
            Mem1Ch2VPos = BASE_SHOW_SETTING + (int)LVScopeSettings.ShowSetting.PositionM1Ch2,
            PosMem2Ch1 = BASE_SHOW_SETTING + (int)LVScopeSettings.ShowSetting.PositionM2Ch1,
            Mem2Ch1VPos = BASE_SHOW_SETTING + (int)LVScopeSettings.ShowSetting.PositionM2Ch1,
            PosMem2Ch2 = BASE_SHOW_SETTING + (int)LVScopeSettings.ShowSetting.PositionM2Ch2,
            Mem2Ch2VPos = BASE_SHOW_SETTING + (int)LVScopeSettings.ShowSetting.PositionM2Ch2,
            /// <summary>
            /// The five cursor aliases resolve to id 29 (20 + Cursors 9).
            /// </summary>
            CursorsState = BASE_SHOW_SETTING + (int)LVScopeSettings.ShowSetting.Cursors,
            CursorMode = BASE_SHOW_SETTING + (int)LVScopeSettings.ShowSetting.Cursors,
            CursorType = BASE_SHOW_SETTING + (int)LVScopeSettings.ShowSetting.Cursors,
            Cursor1Val = BASE_SHOW_SETTING + (int)LVScopeSettings.ShowSetting.Cursors,
            Cursor2Val = BASE_SHOW_SETTING + (int)LVScopeSettings.ShowSetting.Cursors,
            GenerateSignalWithFunction = BASE_SHOW_SETTING + (int)LVScopeSettings.ShowSetting.CurrentData,
            /// <summary>
            /// TimeBase, DelayMode and NbrDisplayedPoints resolve to 32; DelayStartEnd below
            /// resolves to 33, the XYSampling slot.
            /// </summary>
            TimeBase = BASE_TIMEBASE_SETTING + (int)LVScopeSettings.TimeBaseSetting.TimeBase,
            DelayMode = BASE_TIMEBASE_SETTING + (int)LVScopeSettings.TimeBaseSetting.TimeBase,
            NbrDisplayedPoints = BASE_TIMEBASE_SETTING + (int)LVScopeSettings.TimeBaseSetting.TimeBase,
            DelayStartEnd = BASE_TIMEBASE_SETTING + (int)LVScopeSettings.TimeBaseSetting.XYSampling,
            /// <summary>
            /// Trigger ids come out as Source 34, Level 35, Slope 36, TrigDelay 37 and Position 38.
            /// </summary>
            TriggerSource = BASE_TRIGGER_SETTING + (int)LVScopeSettings.TriggerSetting.Source,
            TrigSource = BASE_TRIGGER_SETTING + (int)LVScopeSettings.TriggerSetting.Source,
            TriggerLevel = BASE_TRIGGER_SETTING + (int)LVScopeSettings.TriggerSetting.Level,
            TrigLevel = BASE_TRIGGER_SETTING + (int)LVScopeSettings.TriggerSetting.Level,
            TriggerCondition = BASE_TRIGGER_SETTING + (int)LVScopeSettings.TriggerSetting.Slope,
            TrigDelay = BASE_TRIGGER_SETTING + (int)LVScopeSettings.TriggerSetting.TrigDelay,
            TriggerPosPoint = BASE_TRIGGER_SETTING + (int)LVScopeSettings.TriggerSetting.TrigDelay,
            DelayTime = BASE_TRIGGER_SETTING + (int)LVScopeSettings.TriggerSetting.TrigDelay,
            ExtPos = BASE_TRIGGER_SETTING + (int)LVScopeSettings.TriggerSetting.Position,
            ExtVPos = BASE_TRIGGER_SETTING + (int)LVScopeSettings.TriggerSetting.Position,
            ExtTracePosition = BASE_TRIGGER_SETTING + (int)LVScopeSettings.TriggerSetting.Position,
            VerticalTrig = BASE_TRIGGER_SETTING + (int)LVScopeSettings.TriggerSetting.Position,
            TriggerSlope = BASE_TRIGGER_SETTING + (int)LVScopeSettings.TriggerSetting.Position,
            /// <summary>
            /// Delay resolves to 39, the RefreshMode slot. SecPerDiv, TimeValue, TimeSweep and
            /// HorizontalUnit resolve to 40, which the constructor seeds with 0.001f.
            /// </summary>
            Delay = BASE_OTHER_SETTING + (int)LVScopeSettings.OtherSetting.RefreshMode,
            SecPerDiv = BASE_OTHER_SETTING + (int)LVScopeSettings.OtherSetting.TimeBase,
            TimeValue = BASE_OTHER_SETTING + (int)LVScopeSettings.OtherSetting.TimeBase,
            TimeSweep = BASE_OTHER_SETTING + (int)LVScopeSettings.OtherSetting.TimeBase,
            HorizontalUnit = BASE_OTHER_SETTING + (int)LVScopeSettings.OtherSetting.TimeBase,
            /// <summary>
            /// VolGain1 is 39 + 3 = 42 and VolGain2 is 39 + 4 = 43; both are seeded with 0.005f.
            /// </summary>
            VolGain1 = BASE_OTHER_SETTING + (int)LVScopeSettings.OtherSetting.ScaleCh1,
            VolGain2 = BASE_OTHER_SETTING + (int)LVScopeSettings.OtherSetting.ScaleCh2
        }

        /// <summary>
        /// Offsets from a channel's base. With six members, channel 1 uses ids 0 to 5.
        /// </summary>
        public enum ChannelSetting
        {
            Input,
            Invert,
            Scale,
            Coupling,
            Position,
            PositionX
        }

        /// <summary>
        /// Offsets from BASE_CHANNELE_SETTING, giving ids 11 to 13.
        /// </summary>
        public enum ChannelExtSetting
        {
            Visible,
            Scale,
            Coupling
        }

        public enum ChannelMathSetting
        {
            ChannelMath,
            Position
        }

        /// <summary>
        /// Offsets from BASE_DISPLAY_SETTING, giving ids 16 to 19.
        /// </summary>
        public enum DisplaySetting
        {
            XYMode,
            DisplayMode,
            Persistence,
            Averaging
        }

        /// <summary>
        /// Offsets from BASE_SHOW_SETTING. The eleven members give ids 20 to 30.
        /// </summary>
        public enum ShowSetting
        {
            ViewMemories,
            ShowLastAcq,
            Enabled1,
            Enabled2,
            EnabledLastAcq,
            PositionM1Ch1,
            PositionM1Ch2,
            PositionM2Ch1,
            PositionM2Ch2,
            Cursors,
            CurrentData
        }

        public enum TimeBaseSetting
        {
            TimeBase,
            XYSampling
        }

        /// <summary>
        /// Offsets from BASE_TRIGGER_SETTING. The five members end at 38, just below
        /// BASE_OTHER_SETTING.
        /// </summary>
        public enum TriggerSetting
        {
            Source,
            Level,
            Slope,
            TrigDelay,
            Position
        }

        /// <summary>
        /// Offsets from BASE_OTHER_SETTING. The thirteen members span 39 to 51; CustomSamplingUnit,
        /// the last, is 39 + 12 = 51.
        /// </summary>
        public enum OtherSetting
        {
            RefreshMode,
            TimeBase,
            XYSampling,
            ScaleCh1,
            ScaleCh2,
            CustomScale1Value,
            CustomScale1Unit,
            CustomScale2Value,
            CustomScale2Unit,
            CustomTimeBaseValue,
            CustomTimeBaseUnit,
            CustomSamplingValue,
            CustomSamplingUnit
        }

        /// <summary>
        /// Redeclaring the inherited Write as abstract obliges every concrete subclass to implement
        /// it.
        /// </summary>
        public abstract override void Write();
        /// <summary>
        /// The single-setting form is the one OnSettingsChanged calls for each reported change.
        /// </summary>
        public abstract override void Write(LVSetting setting);

        /// <summary>
        /// Gets a LVSetting object representing the setting.
        /// </summary>
        public new LVSetting this[Setting s]
        {
            // The enum value is the setting id, passed to the base indexer.
            get { return base[(int)s]; }
        }

        /// <summary>
        /// Each base equals the previous base plus the previous group's width: 0 + 6 = 6, 6 + 5 =
        /// 11, 11 + 3 = 14, 14 + 2 = 16, 16 + 4 = 20, 20 + 12 = 32, 32 + 2 = 34, 34 + 5 = 39. The
        /// constructor uses literal ids for every slot after a group's first, so moving a base also
        /// means editing those literals.
        /// </summary>
        public const int BASE_CHANNEL1_SETTING = 0;
        /// <summary>
        /// Channel 2 spans five ids (6 to 10), one fewer than ChannelSetting's six offsets.
        /// </summary>
        public const int BASE_CHANNEL2_SETTING = 6;
        public const int BASE_CHANNELE_SETTING = 11;
        public const int BASE_CHANNELMATH_SETTING = 14;
        public const int BASE_DISPLAY_SETTING = 16;
        /// <summary>
        /// The Show group spans twelve ids (20 to 31) for eleven ShowSetting offsets.
        /// </summary>
        public const int BASE_SHOW_SETTING = 20;
        public const int BASE_TIMEBASE_SETTING = 32;
        public const int BASE_TRIGGER_SETTING = 34;
        public const int BASE_OTHER_SETTING = 39;

        /// <summary>
        /// These fields share names with Setting members but are typed as the offset enum. As
        /// fields they start at Input (0) until assigned.
        /// </summary>
        public ChannelSetting Channel1Setting;
        public ChannelSetting Channel2Setting;

        /// <summary>
        /// Creates a new LVScopeSettings
        /// </summary>
        public LVScopeSettings() : base()
        {
            // Each combo entry passes a default value, its id, two key strings, an empty string,
            // the enum type of its values, a category list and two nulls. Ids 0 to 3 here share
            // the same second key.
            mSettings.Add(new LVComboBoxSetting(OnOffEnum.Off, 0, /*Visible*/"LKEY_186", /*CH1INPUTVISIBLE*/"LKEY_37", "", typeof(OnOffEnum),
                                                new LVSettingCategory[] { new LVSettingCategory("Scope"), new LVSettingCategory("ScopeXY") }, null, null));

            mSettings.Add(new LVComboBoxSetting(OnOffEnum.Off, 1, /*Invert*/"LKEY_39", /*CH1INPUTVISIBLE*/"LKEY_37", "", typeof(OnOffEnum),
                                                new LVSettingCategory[] { new LVSettingCategory("Scope"), new LVSettingCategory("ScopeXY") }, null, null));

            mSettings.Add(new LVComboBoxSetting(Scale._5_mV, 2, /*InputScale*/"LKEY_41", /*CH1INPUTVISIBLE*/"LKEY_37", "", typeof(Scale),
                                                new LVSettingCategory[] { new LVSettingCategory("Scope"), new LVSettingCategory("ScopeXY") }, null, null));

            mSettings.Add(new LVComboBoxSetting(AcDcEnum.DC, 3, /*InputCoupling*/"LKEY_42", /*CH1INPUTVISIBLE*/"LKEY_37", "", typeof(AcDcEnum),
                                                new LVSettingCategory[] { new LVSettingCategory("Scope"), new LVSettingCategory("ScopeXY") }, null, null));

            // Ids 4 and 5 (Position and PositionX) are plain float entries defaulting to 0, with
            // no keys or categories.
            mSettings.Add(new LVSetting(0f, 4, typeof(float)));

            mSettings.Add(new LVSetting(0f, 5, typeof(float)));

            // Channel 2 repeats channel 1's layout at ids 6 to 9 under its own second key; id 10
            // below holds its Position.
            mSettings.Add(new LVComboBoxSetting(OnOffEnum.Off, 6, /*Visible*/"LKEY_186", /*CH2INPUTVISIBLE*/"LKEY_43", "", typeof(OnOffEnum),
                                                new LVSettingCategory[] { new LVSettingCategory("Scope"), new LVSettingCategory("ScopeXY") }, null, null));

            mSettings.Add(new LVComboBoxSetting(OnOffEnum.Off, 7, /*Invert*/"LKEY_39", /*CH2INPUTVISIBLE*/"LKEY_43", "", typeof(OnOffEnum),
                                                new LVSettingCategory[] { new LVSettingCategory("Scope"), new LVSettingCategory("ScopeXY") }, null, null));

            mSettings.Add(new LVComboBoxSetting(Scale._5_mV, 8, /*InputScale*/"LKEY_41", /*CH2INPUTVISIBLE*/"LKEY_43", "", typeof(Scale),
                                                new LVSettingCategory[] { new LVSettingCategory("Scope"), new LVSettingCategory("ScopeXY") }, null, null));

            mSettings.Add(new LVComboBoxSetting(AcDcEnum.DC, 9, /*InputCoupling*/"LKEY_42", /*CH2INPUTVISIBLE*/"LKEY_43", "", typeof(AcDcEnum),
                                                new LVSettingCategory[] { new LVSettingCategory("Scope"), new LVSettingCategory("ScopeXY") }, null, null));

            mSettings.Add(new LVSetting(0f, 10, typeof(float)));

            // The external group's first id comes from the constant, while ids 12 and 13 are
            // literals. Id 13 passes a different first key from the channel coupling entries.
            mSettings.Add(new LVComboBoxSetting(OnOffEnum.Off, BASE_CHANNELE_SETTING, /*Visible*/"LKEY_186", /*ExTrigOn*/"LKEY_189", "", typeof(OnOffEnum),
                                                new LVSettingCategory[] { new LVSettingCategory("Scope"), new LVSettingCategory("ScopeXY") }, null, null));

            mSettings.Add(new LVComboBoxSetting(Scale._5_mV, 12, /*TrigScale*/"LKEY_41", /*ExTrigOn*/"LKEY_189", "", typeof(Scale),
                                                new LVSettingCategory[] { new LVSettingCategory("Scope"), new LVSettingCategory("ScopeXY") }, null, null));

            mSettings.Add(new LVComboBoxSetting(AcDcEnum.DC, 13, /*InputCoupling*/"LKEY_96", /*ExTrigOn*/"LKEY_189", "", typeof(AcDcEnum),
                                                new LVSettingCategory[] { new LVSettingCategory("Scope"), new LVSettingCategory("ScopeXY") }, null, null));

            // Math group: id 14 is this combo and id 15, added next, is its float Position.
            mSettings.Add(new LVComboBoxSetting(ChannelMath.None, BASE_CHANNELMATH_SETTING, /*ChannelMath*/"LKEY_104", /*ChannelMath*/"LKEY_103", "", typeof(ChannelMath),
                                                new LVSettingCategory[] { new LVSettingCategory("Scope"), new LVSettingCategory("ScopeXY") }, null, null));

            mSettings.Add(new LVSetting(0f, 15, typeof(float)));

            mSettings.Add(new LVComboBoxSetting(OnOffEnum.Off, BASE_DISPLAY_SETTING, /*Visible*/"LKEY_91", /*Display*/"LKEY_177", "", typeof(OnOffEnum),
                                                new LVSettingCategory[] { new LVSettingCategory("Scope"), new LVSettingCategory("ScopeXY") }, null, null));

            mSettings.Add(new LVComboBoxSetting(DisplayMode.Normal, 17, /*DisplayMode*/"LKEY_178", /*Display*/"LKEY_177", "", typeof(DisplayMode),
                                                new LVSettingCategory[] { new LVSettingCategory("Scope"), new LVSettingCategory("ScopeXY") }, null, null));

            mSettings.Add(new LVComboBoxSetting(Persistence.Off, 18, /*Persistence*/"LKEY_181", /*Display*/"LKEY_177", "", typeof(Persistence),
                                                new LVSettingCategory[] { new LVSettingCategory("Scope"), new LVSettingCategory("ScopeXY") }, null, null));

            // Id 19 passes "Averaging" as its first key string, where its siblings pass LKEY
            // strings.
            mSettings.Add(new LVComboBoxSetting(Averaging.Off, 19, "Averaging", /*Display*/"LKEY_177", "", typeof(Averaging),
                                                new LVSettingCategory[] { new LVSettingCategory("Scope"), new LVSettingCategory("ScopeXY") }, null, null));

            // Id 20 defaults to ViewMemories.Off, and id 21 (ShowLastAcq) is the only OnOffEnum
            // entry here that defaults to On.
            mSettings.Add(new LVComboBoxSetting(ViewMemories.Off, BASE_SHOW_SETTING, /*Show*/"LKEY_100", /*MEMORIES*/"LKEY_97", "", typeof(ViewMemories),
                                                new LVSettingCategory[] { new LVSettingCategory("Scope"), new LVSettingCategory("ScopeXY") }, null, null));

            mSettings.Add(new LVComboBoxSetting(OnOffEnum.On, 21, /*ShowLastAcq*/"LKEY_102", /*MEMORIES*/"LKEY_97", "", typeof(OnOffEnum),
                                                new LVSettingCategory[] { new LVSettingCategory("Scope"), new LVSettingCategory("ScopeXY") }, null, null));

            // Ids 22 to 24 (Enabled1, Enabled2, EnabledLastAcq) are plain entries typed
            // EnabledDisabledEnum and defaulting to Enabled, each passing a trailing null.
            mSettings.Add(new LVSetting(EnabledDisabledEnum.Enabled, 22, typeof(EnabledDisabledEnum), null));

            mSettings.Add(new LVSetting(EnabledDisabledEnum.Enabled, 23, typeof(EnabledDisabledEnum), null));

            mSettings.Add(new LVSetting(EnabledDisabledEnum.Enabled, 24, typeof(EnabledDisabledEnum), null));

            // Ids 25 to 28 hold the four memory-trace positions (PositionM1Ch1 to PositionM2Ch2)
            // as floats defaulting to 0.
            mSettings.Add(new LVSetting(0f, 25, typeof(float)));

            mSettings.Add(new LVSetting(0f, 26, typeof(float)));

            mSettings.Add(new LVSetting(0f, 27, typeof(float)));

            mSettings.Add(new LVSetting(0f, 28, typeof(float)));

            mSettings.Add(new LVComboBoxSetting(Cursors.Off, 29, /*Cursors*/"LKEY_106", /*MEMORIES*/"LKEY_97", "", typeof(Cursors),
                                                new LVSettingCategory[] { new LVSettingCategory("Scope"), new LVSettingCategory("ScopeXY") }, null, null));

            mSettings.Add(new LVComboBoxSetting(CurrentData.LastAcquisition, 30, /*CurrentData*/"LKEY_107", /*MEMORIES*/"LKEY_97", "", typeof(CurrentData),
                                                new LVSettingCategory[] { new LVSettingCategory("Scope"), new LVSettingCategory("ScopeXY") }, null, null));

            // Id 32 carries only the Scope category and id 33 only ScopeXY; every other
            // categorised entry in this constructor carries both. The default here is
            // TimeBase._1_ms (1,000,000).
            mSettings.Add(new LVComboBoxSetting(TimeBase._1_ms, BASE_TIMEBASE_SETTING, /*TimeBase*/"LKEY_90", /*Horizontal*/"LKEY_89", "", typeof(TimeBase), new LVSettingCategory[] { new LVSettingCategory("Scope") }, null, null));

            // Defaults to XYSampling._20_ms, whose value is 1,000,000.
            mSettings.Add(new LVComboBoxSetting(XYSampling._20_ms, 33, /*XYSampling*/"LKEY_170", /*XYSampling*/"LKEY_170", "", typeof(XYSampling), new LVSettingCategory[] { new LVSettingCategory("ScopeXY") }, null, null));

            mSettings.Add(new LVComboBoxSetting(Source.Ch1, BASE_TRIGGER_SETTING, /*Source*/"LKEY_93", /*Trigger*/"LKEY_92", "", typeof(Source),
                                                new LVSettingCategory[] { new LVSettingCategory("Scope"), new LVSettingCategory("ScopeXY") }, null, null));

            // Id 35, the trigger level, is the only plain LVSetting here that passes keys and
            // categories. It is typed float with default 0.
            mSettings.Add(new LVSetting(0f, 35, /*Level*/"LKEY_94", /*Trigger*/"LKEY_92", "", typeof(float),
                                        new LVSettingCategory[] { new LVSettingCategory("Scope"), new LVSettingCategory("ScopeXY") }, null, null));

            // Id 37 (TrigDelay) holds an int rather than a float, and it is added ahead of id 36,
            // the Slope combo.
            mSettings.Add(new LVSetting(0, 37, typeof(int)));

            mSettings.Add(new LVComboBoxSetting(Slope.Rising, 36, /*Slope*/"LKEY_95", /*Trigger*/"LKEY_92", "", typeof(Slope),
                                                new LVSettingCategory[] { new LVSettingCategory("Scope"), new LVSettingCategory("ScopeXY") }, null, null));

            // Id 38 is the trigger Position slot, a float defaulting to 0.
            mSettings.Add(new LVSetting(0f, 38, typeof(float)));

            mSettings.Add(new LVSetting(RefreshMode.Stopped, BASE_OTHER_SETTING, typeof(RefreshMode), null));

            // Id 40, the TimeBase slot of the Other group, is seeded with 1.000f / 1000f = 0.001f.
            mSettings.Add(new LVSetting(1.000f / 1000f, 40, typeof(float), null));

            // Ids 42 and 43 (ScaleCh1 and ScaleCh2) both start at 5.000f / 1000f = 0.005f.
            mSettings.Add(new LVSetting(5.000f / 1000f, 42, typeof(float), null));

            mSettings.Add(new LVSetting(5.000f / 1000f, 43, typeof(float), null));
        }


        /// <summary>
        /// Minimum Scale
        /// </summary>
        public static Scale GetMinScale()
        {
            // Enum.GetValues builds a new array of the members on each call, Cast turns it into
            // Scale values, and Min compares them by underlying value. The result is _5_mV (5).
            return Enum.GetValues(typeof(Scale)).Cast<Scale>().Min();
        }

        /// <summary>
        /// Maximum Scale
        /// </summary>
        public static Scale GetMaxScale()
        {
            // Same walk as GetMinScale with Max, giving _5_V (5000).
            return Enum.GetValues(typeof(Scale)).Cast<Scale>().Max();
        }

        /// <summary>
        /// Minimum Scale Units
        /// </summary>
        public static CustomScaleUnit GetMinScaleUnits()
        {
            // Returns MilliVoltDiv (1); the matching maximum is VoltDiv (1000).
            return Enum.GetValues(typeof(CustomScaleUnit)).Cast<CustomScaleUnit>().Min();
        }

        /// <summary>
        /// Maximum Scale Units
        /// </summary>
        public static CustomScaleUnit GetMaxScaleUnits()
        {
            return Enum.GetValues(typeof(CustomScaleUnit)).Cast<CustomScaleUnit>().Max();
        }

        /// <summary>
        /// Minimum TimeBase
        /// </summary>
        public static TimeBase GetMinTimeBase()
        {
            // Returns _200_ns (200); GetMaxTimeBase gives _200_ms (200,000,000).
            return Enum.GetValues(typeof(TimeBase)).Cast<TimeBase>().Min();
        }

        /// <summary>
        /// Maximum TimeBase
        /// </summary>
        public static TimeBase GetMaxTimeBase()
        {
            return Enum.GetValues(typeof(TimeBase)).Cast<TimeBase>().Max();
        }

        /// <summary>
        /// Minimum TimeBase Units
        /// </summary>
        public static CustomTimeBaseUnit GetMinTimeBaseUnits()
        {
            // Returns MicroSecondsPerDiv (1000); the maximum is SecondsPerDiv (1,000,000,000).
            return Enum.GetValues(typeof(CustomTimeBaseUnit)).Cast<CustomTimeBaseUnit>().Min();
        }

        /// <summary>
        /// Maximum TimeBase Units
        /// </summary>
        public static CustomTimeBaseUnit GetMaxTimeBaseUnits()
        {
            return Enum.GetValues(typeof(CustomTimeBaseUnit)).Cast<CustomTimeBaseUnit>().Max();
        }

        /// <summary>
        /// Minimum Sampling Window
        /// </summary>
        public static XYSampling GetMinSamplingWindow()
        {
            // Returns _5_us (250); GetMaxSamplingWindow gives _2_s (100,000,000).
            return Enum.GetValues(typeof(XYSampling)).Cast<XYSampling>().Min();
        }

        /// <summary>
        /// Maximum Sampling Window
        /// </summary>
        public static XYSampling GetMaxSamplingWindow()
        {
            return Enum.GetValues(typeof(XYSampling)).Cast<XYSampling>().Max();
        }

        /// <summary>
        /// Minimum Sampling Units
        /// </summary>
        public static CustomSamplingUnit GetMinSamplingUnits()
        {
            // Returns MicroSeconds (1); the maximum is Seconds (1,000,000).
            return Enum.GetValues(typeof(CustomSamplingUnit)).Cast<CustomSamplingUnit>().Min();
        }

        /// <summary>
        /// Maximum Sampling Units
        /// </summary>
        public static CustomSamplingUnit GetMaxSamplingUnits()
        {
            return Enum.GetValues(typeof(CustomSamplingUnit)).Cast<CustomSamplingUnit>().Max();
        }

        /// <summary>
        /// Each reported change is written one setting at a time through the subclass's
        /// Write(LVSetting).
        /// </summary>
        protected override void OnSettingsChanged(object sender, System.EventArgs e)
        {
            // The cast throws InvalidCastException if sender is not an LVSetting. A null sender
            // passes through as null.
            Write((LVSetting)sender);
        }
    }
}
