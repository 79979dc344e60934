/*
 * Declares the abstract settings model of the logic analyser. It holds enums for commands, for the
 * numeric setting ids and for the choices shown in combo boxes. Its constructor fills the
 * inherited mSettings list with one entry per setting id, each with its default value, display
 * text keys and, for ScreenWidth, validators. Callers look entries up through the Setting indexer.
 * The OnSettingsChanged handler hands a changed entry to the subclass's Write(LVSetting), so
 * subclasses decide how values are stored and read back.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using RaltaLia;


namespace RaltaLia.Instruments.LVLogicAnalyser {
    /// <summary>
    /// The LVLogicAnalyserSettings represents all the settings available for the LVLogicAnalyserComponent.
    /// These properties are shown in the PropertyGrid inside the LVLogicAnalyserModuleForm Tab "Settings" .
    /// The PropertyGrid uses reflection on the attributes of the LVLogicAnalyserSettings class object.
    /// @see RaltaLia.LVSetting
	/// @see RaltaLia.Instruments.LVLogicAnalyser.LVLogicAnalyserSettingsPanel
    /// </summary>
    public abstract class LVLogicAnalyserSettings: LVCommonSettings 
	{
		#region Enums
		/// <summary>
		/// Nothing is the default stored in the Command setting by the constructor.
		/// </summary>
		public enum Command
		{
			Record = 0,
			Stop,
			Nothing
		}

		/// <summary>
		/// Numeric ids 0 through 11; the constructor gives each id to exactly one entry.
		/// </summary>
		public enum Setting
		{
			Command = 0,
			TimePerSample,
			NbrSample,
			CursorsVertical,
            ScreenWidth,
            BitsGridShow,
			ClockGrid,
			Symbol2,
			Symbol1,
			ClockEdge,
			TrigSlope,
			TrigChannel,

			// The names the module form and the settings writer give to the settings above.
			DisplayMode = Command,
			/// <summary>
			/// Aliases share the underlying value, so VerticalScale and DisplayTimeMs both equal 1
			/// and look up the same entry as TimePerSample.
			/// </summary>
			VerticalScale = TimePerSample,
			DisplayTimeMs = TimePerSample,
			VerticalRange = NbrSample,
			ClocksLength = ScreenWidth,
			AllowCursorsMove = BitsGridShow,
			ClockGridDivide = ClockGrid,
			CursorsHorizontal = Symbol1,
			CaptureMode = ClockEdge,
			DisplayTypeTime = ClockEdge,
			TriggerSlope = TrigSlope,
			DetectionType = TrigSlope,
			TriggerChannel = TrigChannel,
			TriggerSource = TrigChannel
		}

		/// <summary>
		/// Description values are localization keys, not display text; Ext is 0, Clock is 1 and
		/// Bit0 to Bit7 are 2 to 9.
		/// </summary>
		public enum TrigChannel
		{
			[Description("LKEY_22")]
			Ext = 0,
			[Description("LKEY_23")]
			Clock,
			[Description("LKEY_24")]
			Bit0,
			[Description("LKEY_25")]
			Bit1,
			[Description("LKEY_26")]
			Bit2,
			[Description("LKEY_27")]
			Bit3,
			[Description("LKEY_28")]
			Bit4,
			[Description("LKEY_29")]
			Bit5,
			[Description("LKEY_30")]
			Bit6,
			[Description("LKEY_31")]
			Bit7
		}

		public enum TrigSlope
		{
			[Description("LKEY_110")]
			Rising = 0,
			[Description("LKEY_111")]
			Falling
		}

		/// <summary>
		/// Uses the same keys LKEY_110 and LKEY_111 as TrigSlope, so both lists show the same
		/// texts.
		/// </summary>
		public enum ClockEdge
		{
			[Description("LKEY_110")]
			Rising = 0,
			[Description("LKEY_111")]
			Falling
		}

		public enum ClockGrid
		{
			[Description("LKEY_109")]
			Off = 0,
			[Description("LKEY_32")]
			Rising = 1,
			[Description("LKEY_33")]
			Falling = 2
		}
		#endregion Enums

		public OnOffEnum CursorsVertical;
		public EnabledDisabledEnum Symbol1;
		public EnabledDisabledEnum Symbol2;

		/// <summary>
		/// Writes all the settings.
		/// </summary>
		public abstract override void Write();

		/// <summary>
		/// Writes a single setting.
		/// </summary>
		public abstract override void Write(LVSetting setting);

		/// <summary>
		/// Reads all the settings.
		/// </summary>
		public abstract override void Read();

        /// <summary>
        /// Initializes the LVLogicAnalyser settings object adding all the settings.
        /// </summary>
        public LVLogicAnalyserSettings() 
		{
			// Unlike the combo-box entries below, the Command entry gets no text keys or category.
			mSettings.Add(new LVSetting(Command.Nothing, (int) Setting.Command, typeof(Command)));
			mSettings.Add(new LVComboBoxSetting(OnOffEnum.Off, (int) Setting.CursorsVertical, "LKEY_13", "LKEY_12", "LKEY_34", typeof(OnOffEnum), new LVSettingCategory[]{new LVSettingCategory("LogicAnalyser")}, null, null));
			// ScreenWidth defaults to 10 and is checked as a float, then against the domain 0.001
			// to 1000.00.
			mSettings.Add(new LVSetting(10F, (int) Setting.ScreenWidth, "LKEY_14", "LKEY_12", "LKEY_35", typeof(float), new LVSettingCategory[]{new LVSettingCategory("LogicAnalyser")}, null, new LVTypeValidater(typeof(float)), new LVDomainValidater(0.001F, 1000.00F)));
			mSettings.Add(new LVComboBoxSetting(EnabledDisabledEnum.Enabled, (int)Setting.Symbol1, "LKEY_16", "LKEY_15", "LKEY_36", typeof(EnabledDisabledEnum), new LVSettingCategory[]{new LVSettingCategory("LogicAnalyser")}, null, null));
			mSettings.Add(new LVComboBoxSetting(EnabledDisabledEnum.Enabled, (int)Setting.Symbol2, "LKEY_17", "LKEY_15", "LKEY_37", typeof(EnabledDisabledEnum), new LVSettingCategory[]{new LVSettingCategory("LogicAnalyser")}, null, null));
			mSettings.Add(new LVComboBoxSetting(TrigChannel.Clock, (int) Setting.TrigChannel, "LKEY_19", "LKEY_18", "LKEY_38", typeof(TrigChannel), new LVSettingCategory[]{new LVSettingCategory("LogicAnalyser")}, null, null));
			mSettings.Add(new LVComboBoxSetting(TrigSlope.Rising, (int) Setting.TrigSlope, "LKEY_20", "LKEY_18", "LKEY_39", typeof(TrigSlope), new LVSettingCategory[]{new LVSettingCategory("LogicAnalyser")}, null, null));
			mSettings.Add(new LVComboBoxSetting(ClockEdge.Rising, (int) Setting.ClockEdge, "LKEY_71", "LKEY_18", "LKEY_72", typeof(ClockEdge), new LVSettingCategory[]{new LVSettingCategory("LogicAnalyser")}, null, null));
			// These two entries use the literal ids 1 and 2, which equal Setting.TimePerSample and
			// Setting.NbrSample, with defaults 0.1953125 and 256; if the enum is renumbered these
			// literals do not follow it.
			mSettings.Add(new LVSetting(0.1953125F, 1, typeof(float)));
			mSettings.Add(new LVSetting(256, 2, typeof(int)));
			mSettings.Add(new LVComboBoxSetting(ClockGrid.Off, (int) Setting.ClockGrid, "LKEY_74", "LKEY_73", "LKEY_75", typeof(ClockGrid), new LVSettingCategory[]{new LVSettingCategory("LogicAnalyser")}, null, null));
			mSettings.Add(new LVComboBoxSetting(OnOffEnum.Off, (int) Setting.BitsGridShow, "LKEY_105", "LKEY_73", "LKEY_106", typeof(OnOffEnum), new LVSettingCategory[]{new LVSettingCategory("LogicAnalyser")}, null, null));
		}

		/// <summary>
        /// Gets the Settings according to a specific function
		/// </summary>
        public LVSetting this[Setting s]
		{
			get
			{
				// Casts to int for the base indexer, so an alias resolves to its target's entry;
				// this[Setting.TriggerSource] and this[Setting.TrigChannel] both pass 11.
				return base[(int) s];
			}
		}

		#region General Handlers
		protected override void OnSettingsChanged(object sender, EventArgs e) 
		{
			// Writes only the entry that raised the change; a sender that is not an LVSetting
			// makes the cast throw InvalidCastException.
			Write((LVSetting) sender);
		}
		#endregion

    }
}
