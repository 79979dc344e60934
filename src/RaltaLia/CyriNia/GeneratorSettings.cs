/*
 * Builds and drives the settings of a signal generator. The constructor registers typed, validated
 * LVSetting entries in the inherited mSettings list, each under an id taken from the Setting enum:
 * generator A, mirrored copies of A's settings, generator B, the PRBS generator, the clock, the
 * frequency mode and noise. OnSettingsChanged passes a changed setting to Write(LVSetting), which
 * converts its value and sends it to an IGeneratorController taken from the current module's
 * acquisition factory. Some cases assign other settings' Value, so one change can cascade into
 * further writes; SilentWrite changes a value while that forwarding is switched off.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

using RaltaLia.Acq;


namespace RaltaLia.CyriNia
{
	/// <summary>
	/// Summary description for GeneratorSettings.
	/// </summary>
	public partial class GeneratorSettings : LVCommonSettings
	{
		#region Enums

		#region BinarySequenceMode
		/// <summary>
		/// Selects how the PRBS sequence is produced. It is never sent to the hardware itself:
		/// Write only compares against it, to pick between the even and odd sequence-length
		/// encodings.
		/// </summary>
		public enum BinarySequenceMode
		{
			[Description("LKEY_108")] // Pseudo-random
			Pseudo_Random,
			[Description("LKEY_109")] // User entry
			User_Entry
		};
		#endregion

		#region Function
		/// <summary>
		/// Write casts these values straight to UInt32 for the output-type parameters, so their
		/// declaration order is the code sent (Sinus 0, Ramp 1, Triangular 2, Pulse 3, Square 4, DC
		/// 5). Reordering them changes what the hardware receives. DC also switches the
		/// output-level cases into offset mode.
		/// </summary>
		public enum Function
		{
			[Description("LKEY_29")] // Sinus
			Sinus,
			[Description("LKEY_32")] // Ramp
			Ramp,
			[Description("LKEY_31")] // Triangular
			Triangular,
			[Description("LKEY_33")] // Pulse
			Pulse,
			[Description("LKEY_30")] // Square
			Square,
			[Description("LKEY_120")] // DC
			DC
		};
		#endregion

		#region Generator Frequency Mode
		/// <summary>
		/// Write sends this value as GENERATOR_PARAMETER_UNLOCK, as an integer: EditBox 0, Knob 1.
		/// </summary>
		public enum GenFreqMode
		{
			EditBox,
			Knob
		}
		#endregion

		#region Setting
		/// <summary>
		/// Each LVSetting is registered under (int) of one of these members, and the indexer and
		/// Write map ids back through this enum. The members take implicit positions from 0, so
		/// inserting one shifts the id of every member after it. The *Only members hold copies of
		/// the matching A_* values, which Write keeps in step in both directions.
		/// </summary>
		public enum Setting
		{
			// Generator A Settings
			A_PulseSyncMode,
			A_DutyCycle,
			A_Frequency,
			A_OutputLevel,
			A_Function,

			// Generator A settings (only)
			A_PulseSyncModeOnly,
			A_DutyCycleOnly,
			A_FrequencyOnly,
			A_OutputLevelOnly,
			A_FunctionOnly,
			
			// Generator B Settings
			B_PulseSyncMode,
			B_DutyCycle,
			B_Frequency,
			B_OutputLevel,
			B_Function,

			// PRBS Generator Settings
			PRBS_Delay,			
			PRBS_Frequency,
			PRBS_SequenceLength,
			PRBS_n,
			PRBS_Sequence,
			PRBS_Mode,

			// Clock Generator Settings
			Clock_Frequency,
			// Generator Frequency Mode
			Gen_Freq_Mode,
			// Noise
			Noise_Level
		};
		#endregion

		#endregion

		#region Constnats
		/// <summary>
		/// Static, so one pair of values is shared by every GeneratorSettings instance, and each
		/// constructor call overwrites it from the model check. Initialising from constants
		/// declared further down is valid, because const values are fixed at compile time.
		/// </summary>
		public static float currentPrbsFreq = PRBS_FREQ;
		public static int currentGeneratorFreq = GENERATOR_B_FREQ;
		/// <summary>
		/// Model-dependent alternatives to PRBS_FREQ and GENERATOR_B_FREQ, picked by the
		/// constructor. Write's PRBS delay math always uses PRBS_FREQ (1000) as its scale,
		/// whichever model is in use.
		/// </summary>
		public const float PRBS_FREQ_20 = 770.97f;
		public const float PRBS_FREQ = 1000;

		public const int GENERATOR_B_FREQ_20 = 8000;
		public const int GENERATOR_B_FREQ = 1000;
		#endregion



		#region Private Members
		/// <summary>
		/// Set only while Write copies an A_* value into its *Only twin. If that copy re-enters
		/// Write, the *Only case sees the flag and does not copy the value back, which would
		/// otherwise bounce between the two settings.
		/// </summary>
		protected bool Writing_A_PulseSyncMode;
		protected bool Writing_A_DutyCycle;
		protected bool Writing_A_Frequency;
		protected bool Writing_A_Function;
		protected bool Writing_A_OutputLevel;
		/// <summary>
		/// Replaced at the start of every Write(LVSetting) call, so it always refers to the
		/// controller of the module current at that moment.
		/// </summary>
		protected Acq.IIo mRtmIo;
		/// <summary>
		/// Read by OnSettingsChanged. SilentWrite clears it around an assignment, and
		/// Write(LVSetting) sets it back to true when it ends, whether or not an exception
		/// occurred.
		/// </summary>
		protected bool doOnSettingsChanged;
		/// <summary>
		/// Stays false unless the NoiseImplemented setter is called; while false, Write() skips the
		/// noise level.
		/// </summary>
		private bool noiseImplemented;

		#endregion

		#region Constructors
		/// <summary>
		/// Chooses the shared frequency defaults from the configured model, then adds each setting
		/// in turn. Settings registered with a long constructor carry display keys, a list of
		/// category names, validators and a type-converter name. Those registered with the short
		/// constructor carry only a default, an id, a type and validators.
		/// </summary>
		public GeneratorSettings()
			: base()
		{
			this.doOnSettingsChanged = true;

			// The application's XmlFile must be an XmlAdminSettings, or this cast throws and
			// construction fails. The one model string compared here gets 1000 for both
			// frequencies; any other model gets 770.97 for PRBS and 8000 for the generator.
			if (((RaltaLia.SoltaDex.XmlAdminSettings)MelvoTo.GetApp().XmlFile).GetDefaultRtmModel() == "9431-10")
			{
				GeneratorSettings.currentPrbsFreq = GeneratorSettings.PRBS_FREQ;
				GeneratorSettings.currentGeneratorFreq = GeneratorSettings.GENERATOR_B_FREQ;
			}
			else
			{
				GeneratorSettings.currentPrbsFreq = GeneratorSettings.PRBS_FREQ_20;
				GeneratorSettings.currentGeneratorFreq = GeneratorSettings.GENERATOR_B_FREQ_20;
			}

			#region Generator A Settings

			#region Frequency
			// Generator A frequency, an int from 1 to 50000. Its default is the constant
			// GENERATOR_B_FREQ, not currentGeneratorFreq, so it starts at 1000 on every model. It
			// is listed under the category names beginning with DFG.
			LVSetting setting = new LVSetting(
				GeneratorSettings.GENERATOR_B_FREQ, //1kHz
				(int)GeneratorSettings.Setting.A_Frequency, //2
				"LKEY_36", // "Frequency"
				"LKEY_34", // "Generator"
				"LKEY_37", // "Set the output frequency of generator A."
				typeof(int),
				new LVSettingCategory[]
					{
						new LVSettingCategory("DFG"),
						new LVSettingCategory("DFG_Clock"),
						new LVSettingCategory("DFG_PRBS"),
						new LVSettingCategory("DFG_Clock_PRBS"),
						new LVSettingCategory("DFG_Noise"),
						new LVSettingCategory("DFG_Clock_Noise"),
						new LVSettingCategory("DFG_PRBS_Noise"),
						new LVSettingCategory("DFG_Clock_PRBS_Noise")
					},
				null,
				new IValidater[]
					{
						new LVTypeValidater(typeof(int)),
						new LVDomainValidater(1, 50000)
					},
				"RaltaLia.Inc100IntTypeConverter, RaltaLia"
			);
			this.mSettings.Add(setting);
			#endregion

			#region Duty Cycle
			// Registered under the A_OutputLevel id, so Write treats this float (-1.5 to 1.5,
			// default 1) as the output level. Write sends its magnitude, or in DC mode an offset
			// derived from it.
			setting = new LVSetting
				(
				1f,
				(int)GeneratorSettings.Setting.A_OutputLevel,
				"LKEY_38", // "Duty cycle"
				"LKEY_34", // "Generator"
				"LKEY_39", // "Set the duty cycle of generator A."
				typeof(float),
				new LVSettingCategory[]
					{
						new LVSettingCategory("DFG"),
						new LVSettingCategory("DFG_Clock"),
						new LVSettingCategory("DFG_PRBS"),
						new LVSettingCategory("DFG_Clock_PRBS"),
						new LVSettingCategory("DFG_Noise"),
						new LVSettingCategory("DFG_Clock_Noise"),
						new LVSettingCategory("DFG_PRBS_Noise"),
						new LVSettingCategory("DFG_Clock_PRBS_Noise")
					},
				null,
				new IValidater[]
					{
						new LVTypeValidater(typeof(float)),
						new LVDomainValidater(-1.5f, 1.5f)
					},
				"RaltaLia.IncCentiFloatTypeConverter, RaltaLia"				
				);
			this.mSettings.Add(setting);
			#endregion

			#region Function
			// Generator A function, shown as a combo box over the Function enum and defaulting to
			// Sinus. It carries no validators.
			setting = new LVComboBoxSetting
				(
				GeneratorSettings.Function.Sinus,
				(int)GeneratorSettings.Setting.A_Function,
				"LKEY_40", // "Function"
				"LKEY_34", // "Generator"
				"LKEY_41", // "Select the wave form of the signal emitted by generator A."
				typeof(GeneratorSettings.Function),
				new LVSettingCategory[]
					{
						new LVSettingCategory("DFG"),
						new LVSettingCategory("DFG_Clock"),
						new LVSettingCategory("DFG_PRBS"),
						new LVSettingCategory("DFG_Clock_PRBS"),
						new LVSettingCategory("DFG_Noise"),
						new LVSettingCategory("DFG_Clock_Noise"),
						new LVSettingCategory("DFG_PRBS_Noise"),
						new LVSettingCategory("DFG_Clock_PRBS_Noise")
					},
				null
				);
			this.mSettings.Add(setting);
			#endregion

			#region Output Level
			// Registered under the A_DutyCycle id: an int from 1 to 100, default 50, which Write
			// sends unchanged as the duty-cycle parameter.
			setting = new LVSetting
				(
				50, //50%
				(int)GeneratorSettings.Setting.A_DutyCycle,
				"LKEY_42", // "Level"
				"LKEY_34", // "Generator"
				"LKEY_43", // "Set the output level of generator A."
				typeof(int),
				new LVSettingCategory[]
					{
						new LVSettingCategory("DFG"),
						new LVSettingCategory("DFG_Clock"),
						new LVSettingCategory("DFG_PRBS"),
						new LVSettingCategory("DFG_Clock_PRBS"),
						new LVSettingCategory("DFG_Noise"),
						new LVSettingCategory("DFG_Clock_Noise"),
						new LVSettingCategory("DFG_PRBS_Noise"),
						new LVSettingCategory("DFG_Clock_PRBS_Noise")
					},
				null,
				new IValidater[]
					{
						new LVTypeValidater(typeof(int)),
						new LVDomainValidater(1, 100)
					},
				"RaltaLia.IncIntTypeConverter, RaltaLia"
				);
			this.mSettings.Add(setting);
			#endregion

			#region Pulse Synchronization Mode
			// Generator A pulse synchronisation, an OnOffEnum defaulting to Off, sent by Write as
			// GENERATOR_PULSE_SYNC.
			setting = new LVComboBoxSetting
				(
				OnOffEnum.Off, //Off
				(int)GeneratorSettings.Setting.A_PulseSyncMode,
				"LKEY_122", // "Pulse Synchronization"
				"LKEY_34", // "Generator"
				"LKEY_123", // "Enable or disable the pulse synchronization mode of generator A."
				typeof(OnOffEnum),
				new LVSettingCategory[]
					{
						new LVSettingCategory("DFG"),
						new LVSettingCategory("DFG_Clock"),
						new LVSettingCategory("DFG_PRBS"),
						new LVSettingCategory("DFG_Clock_PRBS"),
						new LVSettingCategory("DFG_Noise"),
						new LVSettingCategory("DFG_Clock_Noise"),
						new LVSettingCategory("DFG_PRBS_Noise"),
						new LVSettingCategory("DFG_Clock_PRBS_Noise")
					},
				null
				);
			this.mSettings.Add(setting);
			#endregion

			#endregion

			#region Generator B Settings

			#region Frequency
			// Registered under A_FrequencyOnly, the twin of A_Frequency, with the same range and
			// default but listed under the FGA category names. Write copies values between the
			// two, so editing either one changes both.
			setting = new LVSetting
				(
				GeneratorSettings.GENERATOR_B_FREQ, 
				(int)GeneratorSettings.Setting.A_FrequencyOnly,
				"LKEY_36", // "Frequency"
				"LKEY_127", // "Generator B"
				"LKEY_128", // "Set the output frequency of generator B."
				typeof(int),
				new LVSettingCategory[]
					{
						new LVSettingCategory("FGA"),
						new LVSettingCategory("FGA_Clock"),
						new LVSettingCategory("FGA_PRBS"),
						new LVSettingCategory("FGA_Clock_PRBS"),
						new LVSettingCategory("FGA_Noise"),
						new LVSettingCategory("FGA_Clock_Noise"),
						new LVSettingCategory("FGA_PRBS_Noise"),
						new LVSettingCategory("FGA_Clock_PRBS_Noise")
					},
				null,
				new IValidater[]
					{
						new LVTypeValidater(typeof(int)),
						new LVDomainValidater(1, 50000)
					},
				"RaltaLia.Inc100IntTypeConverter, RaltaLia"				
				);
			this.mSettings.Add(setting);
			#endregion

			#region Duty Cycle
			// Twin of the A_OutputLevel setting (float, -1.5 to 1.5), registered under
			// A_OutputLevelOnly for the FGA categories.
			setting = new LVSetting
				(
				1f,
				(int)GeneratorSettings.Setting.A_OutputLevelOnly,
				"LKEY_38", // "Duty cycle"
				"LKEY_127", // "Generator B"
				"LKEY_129", // "Set the duty cycle of generator B."
				typeof(float),
				new LVSettingCategory[]
					{
						new LVSettingCategory("FGA"),
						new LVSettingCategory("FGA_Clock"),
						new LVSettingCategory("FGA_PRBS"),
						new LVSettingCategory("FGA_Clock_PRBS"),
						new LVSettingCategory("FGA_Noise"),
						new LVSettingCategory("FGA_Clock_Noise"),
						new LVSettingCategory("FGA_PRBS_Noise"),
						new LVSettingCategory("FGA_Clock_PRBS_Noise")
					},
				null,
				new IValidater[]
					{
						new LVTypeValidater(typeof(float)),
						new LVDomainValidater(-1.5f, 1.5f)
					},
				"RaltaLia.IncCentiFloatTypeConverter, RaltaLia"				
				);
			this.mSettings.Add(setting);
			#endregion

			#region Function
			// Twin of A_Function, registered under A_FunctionOnly for the FGA categories.
			setting = new LVComboBoxSetting
				(
				GeneratorSettings.Function.Sinus,
				(int)GeneratorSettings.Setting.A_FunctionOnly,
				"LKEY_40", // "Function"
				"LKEY_127", // "Generator B"
				"LKEY_130", // "Select the wave form of the signal emitted by generator B."
				typeof(GeneratorSettings.Function),
				new LVSettingCategory[]
					{
						new LVSettingCategory("FGA"),
						new LVSettingCategory("FGA_Clock"),
						new LVSettingCategory("FGA_PRBS"),
						new LVSettingCategory("FGA_Clock_PRBS"),
						new LVSettingCategory("FGA_Noise"),
						new LVSettingCategory("FGA_Clock_Noise"),
						new LVSettingCategory("FGA_PRBS_Noise"),
						new LVSettingCategory("FGA_Clock_PRBS_Noise")
					},
				null
				);
			this.mSettings.Add(setting);
			#endregion


			#region Output Level
			// Twin of the A_DutyCycle setting (int, 1 to 100, default 50), registered under
			// A_DutyCycleOnly.
			setting = new LVSetting
				(
				50, //50%
				(int)GeneratorSettings.Setting.A_DutyCycleOnly,
				"LKEY_42", // "Level"
				"LKEY_127", // "Generator B"
				"LKEY_131", // "Set the output level of generator B."
				typeof(int),
				new LVSettingCategory[]
					{
						new LVSettingCategory("FGA"),
						new LVSettingCategory("FGA_Clock"),
						new LVSettingCategory("FGA_PRBS"),
						new LVSettingCategory("FGA_Clock_PRBS"),
						new LVSettingCategory("FGA_Noise"),
						new LVSettingCategory("FGA_Clock_Noise"),
						new LVSettingCategory("FGA_PRBS_Noise"),
						new LVSettingCategory("FGA_Clock_PRBS_Noise")
					},
				null,
				new IValidater[]
					{
						new LVTypeValidater(typeof(int)),
						new LVDomainValidater(1, 100)
					},
				"RaltaLia.IncIntTypeConverter, RaltaLia"				
				);
			this.mSettings.Add(setting);
			#endregion


			#region Pulse Synchronization Mode
			// Twin of A_PulseSyncMode, registered under A_PulseSyncModeOnly for the FGA
			// categories.
			setting = new LVComboBoxSetting
				(
				OnOffEnum.Off, //Off
				(int)GeneratorSettings.Setting.A_PulseSyncModeOnly,
				"LKEY_122", // "Pulse Synchronization"
				"LKEY_127", // "Generator B"
				"LKEY_132", // "Enable or disable the pulse synchronization mode of generator B."
				typeof(OnOffEnum),
				new LVSettingCategory[]
					{
						new LVSettingCategory("FGA"),
						new LVSettingCategory("FGA_Clock"),
						new LVSettingCategory("FGA_PRBS"),
						new LVSettingCategory("FGA_Clock_PRBS"),
						new LVSettingCategory("FGA_Noise"),
						new LVSettingCategory("FGA_Clock_Noise"),
						new LVSettingCategory("FGA_PRBS_Noise"),
						new LVSettingCategory("FGA_Clock_PRBS_Noise")
					},
				null
				);
			this.mSettings.Add(setting);
			#endregion

			#endregion

			#region Generator Frequency Setting
			// B frequency, listed under both the DFG and FGB category names. Unlike A's frequency,
			// its default is the model-dependent currentGeneratorFreq (1000 or 8000).
			setting = new LVSetting
				(
				GeneratorSettings.currentGeneratorFreq,
				(int)GeneratorSettings.Setting.B_Frequency,
				"LKEY_36", // "Frequency"
                "LKEY_35", //  DCTS Generator
				"LKEY_48", // "Set the output frequency of the generator."
				typeof(int),
				new LVSettingCategory[]
					{
						new LVSettingCategory("DFG"),
						new LVSettingCategory("DFG_Clock"),
						new LVSettingCategory("DFG_PRBS"),
						new LVSettingCategory("DFG_Clock_PRBS"),
						new LVSettingCategory("FGB"),
						new LVSettingCategory("FGB_Clock"),
						new LVSettingCategory("FGB_PRBS"),
						new LVSettingCategory("FGB_Clock_PRBS"),
						new LVSettingCategory("DFG_Noise"),
						new LVSettingCategory("DFG_Clock_Noise"),
						new LVSettingCategory("DFG_PRBS_Noise"),
						new LVSettingCategory("DFG_Clock_PRBS_Noise"),
						new LVSettingCategory("FGB_Noise"),
						new LVSettingCategory("FGB_Clock_Noise"),
						new LVSettingCategory("FGB_PRBS_Noise"),
						new LVSettingCategory("FGB_Clock_PRBS_Noise")
					},
				null,
				new IValidater[]
					{
						new LVTypeValidater(typeof(int)),
						new LVDomainValidater(1, 50000)
					},
				"RaltaLia.Inc100IntTypeConverter, RaltaLia"
				);
			this.mSettings.Add(setting);
			#endregion

			#region Output Level Setting
			// Registered under B_OutputLevel: a float from -1.5 to 1.5. Write handles it like A's
			// output level, but on the GENERATOR_LO_* parameters.
			setting = new LVSetting
				(
				1f, 
				(int)GeneratorSettings.Setting.B_OutputLevel,
				"LKEY_38", // "Duty cycle"
                "LKEY_35", //  DCTS Generator
				"LKEY_49", // "Set the output level of the generator."
				typeof(float),
				new LVSettingCategory[]
					{
						new LVSettingCategory("DFG"),
						new LVSettingCategory("DFG_Clock"),
						new LVSettingCategory("DFG_PRBS"),
						new LVSettingCategory("DFG_Clock_PRBS"),
						new LVSettingCategory("FGB"),
						new LVSettingCategory("FGB_Clock"),
						new LVSettingCategory("FGB_PRBS"),
						new LVSettingCategory("FGB_Clock_PRBS"),
						new LVSettingCategory("DFG_Noise"),
						new LVSettingCategory("DFG_Clock_Noise"),
						new LVSettingCategory("DFG_PRBS_Noise"),
						new LVSettingCategory("DFG_Clock_PRBS_Noise"),
						new LVSettingCategory("FGB_Noise"),
						new LVSettingCategory("FGB_Clock_Noise"),
						new LVSettingCategory("FGB_PRBS_Noise"),
						new LVSettingCategory("FGB_Clock_PRBS_Noise")
					},
				null,
				new IValidater[]
					{
						new LVTypeValidater(typeof(float)),
						new LVDomainValidater(-1.5f, 1.5f)
					},
				"RaltaLia.IncCentiFloatTypeConverter, RaltaLia"
				);
			this.mSettings.Add(setting);
			#endregion

			#region Function
			// B function over the Function enum, default Sinus. A change makes Write re-assign
			// B_OutputLevel, so the level is handled again under the new function.
			setting = new LVComboBoxSetting
				(
				GeneratorSettings.Function.Sinus,
				(int)GeneratorSettings.Setting.B_Function,
				"LKEY_40", // "Function"
                "LKEY_35", //  DCTS Generator
				"LKEY_50", // "Select the wave form of the signal emitted by the generator."
				typeof(GeneratorSettings.Function),
				new LVSettingCategory[]
					{
						new LVSettingCategory("DFG"),
						new LVSettingCategory("DFG_Clock"),
						new LVSettingCategory("DFG_PRBS"),
						new LVSettingCategory("DFG_Clock_PRBS"),
						new LVSettingCategory("FGB"),
						new LVSettingCategory("FGB_Clock"),
						new LVSettingCategory("FGB_PRBS"),
						new LVSettingCategory("FGB_Clock_PRBS"),
						new LVSettingCategory("DFG_Noise"),
						new LVSettingCategory("DFG_Clock_Noise"),
						new LVSettingCategory("DFG_PRBS_Noise"),
						new LVSettingCategory("DFG_Clock_PRBS_Noise"),
						new LVSettingCategory("FGB_Noise"),
						new LVSettingCategory("FGB_Clock_Noise"),
						new LVSettingCategory("FGB_PRBS_Noise"),
						new LVSettingCategory("FGB_Clock_PRBS_Noise")
					},
				null
				);
			this.mSettings.Add(setting);
			#endregion


			#region Level Setting
			// Registered under B_DutyCycle: an int from 1 to 100, default 50, sent as
			// GENERATOR_LO_OUTPUT_DUTY_CYCLE.
			setting = new LVSetting
				(
				50, //50%
				(int)GeneratorSettings.Setting.B_DutyCycle,
				"LKEY_42", // "Level"
                "LKEY_35", //  DCTS Generator
				"LKEY_51", // "Set the output level of the generator."
				typeof(int),
				new LVSettingCategory[]
					{
						new LVSettingCategory("DFG"),
						new LVSettingCategory("DFG_Clock"),
						new LVSettingCategory("DFG_PRBS"),
						new LVSettingCategory("DFG_Clock_PRBS"),
						new LVSettingCategory("FGB"),
						new LVSettingCategory("FGB_Clock"),
						new LVSettingCategory("FGB_PRBS"),
						new LVSettingCategory("FGB_Clock_PRBS"),
						new LVSettingCategory("DFG_Noise"),
						new LVSettingCategory("DFG_Clock_Noise"),
						new LVSettingCategory("DFG_PRBS_Noise"),
						new LVSettingCategory("DFG_Clock_PRBS_Noise"),
						new LVSettingCategory("FGB_Noise"),
						new LVSettingCategory("FGB_Clock_Noise"),
						new LVSettingCategory("FGB_PRBS_Noise"),
						new LVSettingCategory("FGB_Clock_PRBS_Noise")
					},
				null,
				new IValidater[]
					{
						new LVTypeValidater(typeof(int)),
						new LVDomainValidater(1, 100)
					},
				"RaltaLia.IncIntTypeConverter, RaltaLia"				
				);
			this.mSettings.Add(setting);
			#endregion

			#region Pulse Synchronization Mode
			// B pulse synchronisation, sent by Write as GENERATOR_LO_MODE_ENABLE.
			setting = new LVComboBoxSetting
				(
				OnOffEnum.Off, //Off
				(int)GeneratorSettings.Setting.B_PulseSyncMode,
				"LKEY_122", // "Pulse Synchronization"
                "LKEY_35", //  DCTS Generator
				"LKEY_123", // "Enable or disable the pulse synchronization mode of the generator."
				typeof(OnOffEnum),
				new LVSettingCategory[]
					{
						new LVSettingCategory("DFG"),
						new LVSettingCategory("DFG_Clock"),
						new LVSettingCategory("DFG_PRBS"),
						new LVSettingCategory("DFG_Clock_PRBS"),
						new LVSettingCategory("FGB"),
						new LVSettingCategory("FGB_Clock"),
						new LVSettingCategory("FGB_PRBS"),
						new LVSettingCategory("FGB_Clock_PRBS"),
						new LVSettingCategory("DFG_Noise"),
						new LVSettingCategory("DFG_Clock_Noise"),
						new LVSettingCategory("DFG_PRBS_Noise"),
						new LVSettingCategory("DFG_Clock_PRBS_Noise"),
						new LVSettingCategory("FGB_Noise"),
						new LVSettingCategory("FGB_Clock_Noise"),
						new LVSettingCategory("FGB_PRBS_Noise"),
						new LVSettingCategory("FGB_Clock_PRBS_Noise")
					},
				null
				);
			this.mSettings.Add(setting);
			#endregion

			#region PRBS Generator Settings
			#region Binary Sequence Mode
			// PRBS mode, listed under every category name containing PRBS, like the other PRBS
			// settings. Write uses it to pick the even (pseudo-random) or odd (user entry)
			// sequence length, and on user entry it resends the sequence.
			setting = new LVComboBoxSetting
				(
				GeneratorSettings.BinarySequenceMode.Pseudo_Random, //Pseudo-random
				(int)GeneratorSettings.Setting.PRBS_Mode,
				"LKEY_107", // "Binary Sequence"
				"LKEY_64", // "PRBS Generator"
				"LKEY_110", // "Select the type of sequence emitted by the generator."
				typeof(GeneratorSettings.BinarySequenceMode),
				new LVSettingCategory[]
					{
						new LVSettingCategory("PRBS"),
						new LVSettingCategory("Clock_PRBS"),
						new LVSettingCategory("DFG_PRBS"),
						new LVSettingCategory("DFG_Clock_PRBS"),
						new LVSettingCategory("FGA_PRBS"),
						new LVSettingCategory("FGA_Clock_PRBS"),
						new LVSettingCategory("FGB_PRBS"),
						new LVSettingCategory("FGB_Clock_PRBS"),
						new LVSettingCategory("PRBS_Noise"),
						new LVSettingCategory("Clock_PRBS_Noise"),
						new LVSettingCategory("DFG_PRBS_Noise"),
						new LVSettingCategory("DFG_Clock_PRBS_Noise"),
						new LVSettingCategory("FGA_PRBS_Noise"),
						new LVSettingCategory("FGA_Clock_PRBS_Noise"),
						new LVSettingCategory("FGB_PRBS_Noise"),
						new LVSettingCategory("FGB_Clock_PRBS_Noise")
					},
				null
				);
			this.mSettings.Add(setting);
			#endregion

			#region Sequence
			// User-entered bit string, default "01", checked by BinaryNumberValidator. Write
			// strips spaces before counting digits, keeps at most 32 of them, and derives
			// PRBS_SequenceLength from the count.
			setting = new LVSetting
				(
				"01", //01
				(int)GeneratorSettings.Setting.PRBS_Sequence,
				"LKEY_111", // "Sequence"
				"LKEY_64", // "PRBS Generator"
				"LKEY_112", // "Specify a custom sequence."
				typeof(string),
				new LVSettingCategory[]
					{
						new LVSettingCategory("PRBS"),
						new LVSettingCategory("Clock_PRBS"),
						new LVSettingCategory("DFG_PRBS"),
						new LVSettingCategory("DFG_Clock_PRBS"),
						new LVSettingCategory("FGA_PRBS"),
						new LVSettingCategory("FGA_Clock_PRBS"),
						new LVSettingCategory("FGB_PRBS"),
						new LVSettingCategory("FGB_Clock_PRBS"),
						new LVSettingCategory("PRBS_Noise"),
						new LVSettingCategory("Clock_PRBS_Noise"),
						new LVSettingCategory("DFG_PRBS_Noise"),
						new LVSettingCategory("DFG_Clock_PRBS_Noise"),
						new LVSettingCategory("FGA_PRBS_Noise"),
						new LVSettingCategory("FGA_Clock_PRBS_Noise"),
						new LVSettingCategory("FGB_PRBS_Noise"),
						new LVSettingCategory("FGB_Clock_PRBS_Noise")
					},
				null,
				new IValidater[]
					{
						new LVTypeValidater(typeof(string)),
						new BinaryNumberValidator(true)
					}
				);
			this.mSettings.Add(setting);
			#endregion

			#region Sequence Length
			// Carries no display keys or categories, so it is changed by Write's PRBS_Mode and
			// PRBS_Sequence cases rather than edited directly. The range 0 to 63 matches the
			// largest derived length: 32 digits in user-entry mode give (32-1)*2+1 = 63.
			setting = new LVSetting
				(
					3, //Default : 3
					(int)GeneratorSettings.Setting.PRBS_SequenceLength,
					typeof(int),
				new IValidater[]
					{
						new LVTypeValidater(typeof(int)),
						new LVDomainValidater(0,63)
					}
				);
			this.mSettings.Add(setting);
			#endregion

			#region Number of Bit to Delay
			// Whole number of bits in the PRBS delay, an int from 2 to 16, sent as
			// GENERATOR_ADV_CLK_COUNT_TARGET.
			setting = new LVSetting
				(
				2, //Default : 2
				(int)GeneratorSettings.Setting.PRBS_n,
				"LKEY_54", // "Number of Bits to Delay"
				"LKEY_64", // "PRBS Generator"
				"LKEY_55", // "Set number of bits to integer part of the delay."
				typeof(int),
				new LVSettingCategory[]
					{
						new LVSettingCategory("PRBS"),
						new LVSettingCategory("Clock_PRBS"),
						new LVSettingCategory("DFG_PRBS"),
						new LVSettingCategory("DFG_Clock_PRBS"),
						new LVSettingCategory("FGA_PRBS"),
						new LVSettingCategory("FGA_Clock_PRBS"),
						new LVSettingCategory("FGB_PRBS"),
						new LVSettingCategory("FGB_Clock_PRBS"),
						new LVSettingCategory("PRBS_Noise"),
						new LVSettingCategory("Clock_PRBS_Noise"),
						new LVSettingCategory("DFG_PRBS_Noise"),
						new LVSettingCategory("DFG_Clock_PRBS_Noise"),
						new LVSettingCategory("FGA_PRBS_Noise"),
						new LVSettingCategory("FGA_Clock_PRBS_Noise"),
						new LVSettingCategory("FGB_PRBS_Noise"),
						new LVSettingCategory("FGB_Clock_PRBS_Noise")
					},
				null,
				new IValidater[]
					{
						new LVTypeValidater(typeof(int)),
						new LVDomainValidater(2, 16)
					},
				"RaltaLia.IncIntTypeConverter, RaltaLia"				
				);
			this.mSettings.Add(setting);
			#endregion

			#region PRBS Frequency
			// PRBS bit rate, a float from 500 to 50000, defaulting to the model-dependent
			// currentPrbsFreq (1000 or 770.97). A change makes Write re-assign PRBS_Delay, because
			// the delay split depends on the bit time.
			setting = new LVSetting
				(
				  GeneratorSettings.currentPrbsFreq,
					(int)GeneratorSettings.Setting.PRBS_Frequency,
					"LKEY_56", // "Frequency"
					"LKEY_64", // "PRBS Generator"
					"LKEY_57", // "Set the bit rate of the generator's output sequence."
					typeof(float),
				new LVSettingCategory[]
					{
						new LVSettingCategory("PRBS"),
						new LVSettingCategory("Clock_PRBS"),
						new LVSettingCategory("DFG_PRBS"),
						new LVSettingCategory("DFG_Clock_PRBS"),
						new LVSettingCategory("FGA_PRBS"),
						new LVSettingCategory("FGA_Clock_PRBS"),
						new LVSettingCategory("FGB_PRBS"),
						new LVSettingCategory("FGB_Clock_PRBS"),
						new LVSettingCategory("PRBS_Noise"),
						new LVSettingCategory("Clock_PRBS_Noise"),
						new LVSettingCategory("DFG_PRBS_Noise"),
						new LVSettingCategory("DFG_Clock_PRBS_Noise"),
						new LVSettingCategory("FGA_PRBS_Noise"),
						new LVSettingCategory("FGA_Clock_PRBS_Noise"),
						new LVSettingCategory("FGB_PRBS_Noise"),
						new LVSettingCategory("FGB_Clock_PRBS_Noise")
					},
				null,
				new IValidater[]
					{
						new LVTypeValidater(typeof(float)),
						new LVDomainValidater(500f, 50000f)
					},
				"RaltaLia.Inc1FloatTypeConverter, RaltaLia"				
				);
			this.mSettings.Add(setting);
			#endregion

			#region PRBS Delay
			// PRBS delay, a float from 0 to 100, default 0. Write splits it into a whole number of
			// bit times (at most 31) and a remainder converted to seconds.
			setting = new LVSetting
				(
				0f,
				(int)GeneratorSettings.Setting.PRBS_Delay,
				"LKEY_60", // "Delay"
				"LKEY_64", // "PRBS Generator"
				"LKEY_61", // "Set the delay between the output sequence and the reference signal."
				typeof(float),
				new LVSettingCategory[]
					{
                        new LVSettingCategory("PRBS"),
						new LVSettingCategory("Clock_PRBS"),
						new LVSettingCategory("DFG_PRBS"),
						new LVSettingCategory("DFG_Clock_PRBS"),
						new LVSettingCategory("FGA_PRBS"),
						new LVSettingCategory("FGA_Clock_PRBS"),
						new LVSettingCategory("FGB_PRBS"),
						new LVSettingCategory("FGB_Clock_PRBS"),
						new LVSettingCategory("PRBS_Noise"),
						new LVSettingCategory("Clock_PRBS_Noise"),
						new LVSettingCategory("DFG_PRBS_Noise"),
						new LVSettingCategory("DFG_Clock_PRBS_Noise"),
						new LVSettingCategory("FGA_PRBS_Noise"),
						new LVSettingCategory("FGA_Clock_PRBS_Noise"),
						new LVSettingCategory("FGB_PRBS_Noise"),
						new LVSettingCategory("FGB_Clock_PRBS_Noise")
					},
				null,
				new IValidater[]
					{
						new LVTypeValidater(typeof(float)),
						new LVDomainValidater(0f, 100f)
					},
				"RaltaLia.Inc1FloatTypeConverter, RaltaLia"				
				);
			this.mSettings.Add(setting);
			#endregion

			#endregion

			// Clock Frequency
			this.mSettings.Add(new LVSetting
				(
				GeneratorSettings.currentPrbsFreq,
				(int)GeneratorSettings.Setting.Clock_Frequency,
				"LKEY_62", // "Sequence length"
				"LKEY_63", // "PRBS"
				"LKEY_65", // "Generator"
				typeof(float),
						new LVSettingCategory[]
					{
						new LVSettingCategory("Clock"),
						new LVSettingCategory("Clock_PRBS"),
						new LVSettingCategory("DFG_Clock"),
						new LVSettingCategory("DFG_Clock_PRBS"),
                        new LVSettingCategory("FGA_Clock"),
						new LVSettingCategory("FGA_Clock_PRBS"),
						new LVSettingCategory("FGB_Clock"),
						new LVSettingCategory("FGB_Clock_PRBS"),
                        new LVSettingCategory("Clock_Noise"),
						new LVSettingCategory("Clock_PRBS_Noise"),
						new LVSettingCategory("DFG_Clock_Noise"),
						new LVSettingCategory("DFG_Clock_PRBS_Noise"),
                        new LVSettingCategory("FGA_Clock_Noise"),
						new LVSettingCategory("FGA_Clock_PRBS_Noise"),
						new LVSettingCategory("FGB_Clock_Noise"),
						new LVSettingCategory("FGB_Clock_PRBS_Noise")
					},
				null,
				new IValidater[]
					{
						new LVTypeValidater(typeof(float)),
						new LVDomainValidater(1f, 50000f)
					},
				"RaltaLia.Inc1FloatTypeConverter, RaltaLia"			
				));

			// Generator Frequency Mode 
			this.mSettings.Add(new LVSetting
				(
				GeneratorSettings.GenFreqMode.EditBox,
				(int)GeneratorSettings.Setting.Gen_Freq_Mode,
				typeof(GeneratorSettings.GenFreqMode),
				(IValidater[])null
				));

            // Noise Level
            setting = new LVSetting
				(
				0, //0
				(int)GeneratorSettings.Setting.Noise_Level,
				"SettingNoiseLevelName", // "Noise Level 
				"SettingNoiseTitle",//DCTS Generator Noise 
				"SettingNoiseLevelDesc", // "Noise of DCTS Generator"
				typeof(int),
				new LVSettingCategory[]
					{
						new LVSettingCategory("DFG_Noise"),
						new LVSettingCategory("DFG_Clock_Noise"),
						new LVSettingCategory("DFG_PRBS_Noise"),
						new LVSettingCategory("DFG_Clock_PRBS_Noise"),
                        new LVSettingCategory("FGA_Noise"),
						new LVSettingCategory("FGA_Clock_Noise"),
						new LVSettingCategory("FGA_PRBS_Noise"),
						new LVSettingCategory("FGA_Clock_PRBS_Noise"),
						new LVSettingCategory("FGB_Noise"),
						new LVSettingCategory("FGB_Clock_Noise"),
						new LVSettingCategory("FGB_PRBS_Noise"),
						new LVSettingCategory("FGB_Clock_PRBS_Noise"),
						new LVSettingCategory("PRBS_Noise"),
						new LVSettingCategory("Clock_PRBS_Noise"),
						new LVSettingCategory("Clock_Noise")
					},
				null,
				new IValidater[]
					{
						new LVTypeValidater(typeof(int)),
						new LVDomainValidater(0, 100)
					},
				"RaltaLia.IncIntTypeConverter, RaltaLia"
				);
			// The clock frequency (default currentPrbsFreq, 1 to 50000), the frequency mode
			// (default EditBox, no validators) and the noise level (0 to 100) were added just
			// above. Noise is the last registration.
			this.mSettings.Add(setting);

		}
		#endregion


		#region Methods
		/// <summary>
		/// Writes a settings to the current configuration without settings changed event notification.
		/// </summary>
		/// <param name="s">Setting to write.</param>
		public void SilentWrite(Setting s, int val)
		{
			// The unboxing casts below throw if the stored value has a different type. The catch
			// then swallows the exception, leaving the value unchanged and the flag back on.
			try
			{
				// Writes only when the value differs, so a repeated value causes no assignment.
				// Unboxing as int accepts int-based enum values, but throws for a float or string
				// setting.
				if (((int)this[s].Value) != val)
				{
					// With the flag off, OnSettingsChanged skips Write, so the new value is stored
					// but not sent to the hardware.
					this.doOnSettingsChanged = false;
					this[s].Value = val;
					this.doOnSettingsChanged = true;
				}
			}
			catch
			{
				// Restores forwarding if the cast or the assignment threw after the flag had been
				// cleared.
				this.doOnSettingsChanged = true;
			}
		}

		/// <summary>
		/// Writes a settings to the current configuration without settings changed event notification.
		/// </summary>
		/// <param name="s">Setting to write.</param>
		public void SilentWrite(Setting s, float val)
		{
			try
			{
				// Float counterpart: exact float comparison, so any difference, however small,
				// leads to a write. An int setting makes the unboxing throw into the catch.
				if (((float)this[s].Value) != val)
				{
					this.doOnSettingsChanged = false;
					this[s].Value = val;
					this.doOnSettingsChanged = true;
				}
			}
			catch
			{
				this.doOnSettingsChanged = true;
			}
		}

		/// <summary>
		/// Entry point for value changes; the sender is cast to LVSetting, so only settings should
		/// reach it.
		/// </summary>
		protected override void OnSettingsChanged(object sender, EventArgs args)
		{
			// False only during a SilentWrite assignment; every other change is forwarded straight
			// to the hardware.
			if (doOnSettingsChanged)
			{
				this.Write((LVSetting)sender);
			}
		}

		/// <summary>
		/// Typed access by Setting member, passing the member's integer value to the base int
		/// indexer.
		/// </summary>
		public LVSetting this[Setting s]
		{
			get
			{
                return base[(int)s];
			}
		}

		/// <summary>
		/// Pushes every setting to the hardware in a fixed order. The *Only twins are not listed,
		/// because each A case already copies its value into them.
		/// </summary>
		public override void Write()
		{
			// Each A write also copies the value into its *Only twin before sending it.
			this.Write(this[GeneratorSettings.Setting.A_PulseSyncMode]);
			this.Write(this[GeneratorSettings.Setting.A_DutyCycle]);
			this.Write(this[GeneratorSettings.Setting.A_Frequency]);
			this.Write(this[GeneratorSettings.Setting.A_Function]);
			this.Write(this[GeneratorSettings.Setting.A_OutputLevel]);

			this.Write(this[GeneratorSettings.Setting.B_PulseSyncMode]);
			this.Write(this[GeneratorSettings.Setting.B_DutyCycle]);
			this.Write(this[GeneratorSettings.Setting.B_Frequency]);
			this.Write(this[GeneratorSettings.Setting.B_Function]);
			this.Write(this[GeneratorSettings.Setting.B_OutputLevel]);

			// The clock is sent between the B group and the PRBS group.
			this.Write(this[GeneratorSettings.Setting.Clock_Frequency]);

			// Frequency precedes delay, and PRBS_Mode and PRBS_Sequence precede
			// PRBS_SequenceLength, because the earlier cases rewrite the later settings.
			this.Write(this[GeneratorSettings.Setting.PRBS_Frequency]);
			this.Write(this[GeneratorSettings.Setting.PRBS_n]);
			this.Write(this[GeneratorSettings.Setting.PRBS_Delay]);
			this.Write(this[GeneratorSettings.Setting.PRBS_Mode]);
			this.Write(this[GeneratorSettings.Setting.PRBS_Sequence]);
			this.Write(this[GeneratorSettings.Setting.PRBS_SequenceLength]);		
			// The noise level is sent only after NoiseImplemented has been set true; by default it
			// is never sent here.
			if(this.noiseImplemented)	
			{	
				this.Write(this[GeneratorSettings.Setting.Noise_Level]);
			}
		}

		/// <summary>
		/// Converts one setting to its hardware parameter or parameters and sends it, through a
		/// switch on its id. Exceptions from the controller or from casts are traced and swallowed,
		/// so a failed write leaves the stored value as it was.
		/// </summary>
		public override void Write(LVSetting setting)
		{
			// The controller is looked up anew on every call, from the application's current
			// module. The result of GetInstanceOf must be both IIo and IGeneratorController, or
			// the casts below throw.
			this.mRtmIo = (IIo)MelvoTo.GetApp().CurrentModule.AcqFactory.GetInstanceOf(typeof(IGeneratorController));
			try
			{
				// Needed for the *(uint*)&f reads below, which send a float's IEEE-754 bit pattern
				// as a UInt32, so the assembly must be compiled with unsafe code allowed.
				unsafe
				{
					float f;
					int i;
					uint temp;

					switch ((GeneratorSettings.Setting)setting.Id)
					{
						// The twin is updated before the hardware write. The flag stays set only
						// for the duration of that assignment.
						case GeneratorSettings.Setting.A_PulseSyncMode:	//Écrire le paramètre sur le RTM Généateur DCTS
							this.Writing_A_PulseSyncMode = true;
							this[GeneratorSettings.Setting.A_PulseSyncModeOnly].Value = this[GeneratorSettings.Setting.A_PulseSyncMode].Value;
							this.Writing_A_PulseSyncMode = false;

							((IGeneratorController)this.mRtmIo).WriteGenerator(GeneralParameter.GENERATOR_PULSE_SYNC, (UInt32)((OnOffEnum)setting.Value));
							break;

						// Holds the int 1-100 setting, so a value of 50 goes out as 50; a float
						// stored here would throw on the (int) unbox.
						case GeneratorSettings.Setting.A_DutyCycle:
							this.Writing_A_DutyCycle = true;
							this[GeneratorSettings.Setting.A_DutyCycleOnly].Value = this[GeneratorSettings.Setting.A_DutyCycle].Value;
							this.Writing_A_DutyCycle = false;

							((IGeneratorController)this.mRtmIo).WriteGenerator(GeneralParameter.GENERATOR_OUTPUT_DUTY_CYCLE, (UInt32)(int)setting.Value);
							break;

						// Sent as a plain integer, e.g. 1000 goes out as 1000.
						case GeneratorSettings.Setting.A_Frequency:
							this.Writing_A_Frequency = true;
							this[GeneratorSettings.Setting.A_FrequencyOnly].Value = this[GeneratorSettings.Setting.A_Frequency].Value;
							this.Writing_A_Frequency = false;

							((IGeneratorController)this.mRtmIo).WriteGenerator(GeneralParameter.GENERATOR_OUTPUT_FREQUENCY, (UInt32)(int)(setting.Value));
							break;

						// The enum value is the hardware code, e.g. Square goes out as 4.
						case GeneratorSettings.Setting.A_Function:
							this.Writing_A_Function = true;
							this[GeneratorSettings.Setting.A_FunctionOnly].Value = this[GeneratorSettings.Setting.A_Function].Value;
							this.Writing_A_Function = false;

							((IGeneratorController)this.mRtmIo).WriteGenerator(GeneralParameter.GENERATOR_OUTPUT_TYPE, (UInt32)((GeneratorSettings.Function)setting.Value));
							// Re-assigns the output level its current value, so the A_OutputLevel
							// case can run again. That case depends on whether the function is DC,
							// which has just changed.
							this[GeneratorSettings.Setting.A_OutputLevel].Value = (float)this[GeneratorSettings.Setting.A_OutputLevel].Value;
							break;

						case GeneratorSettings.Setting.A_OutputLevel:
							this.Writing_A_OutputLevel = true;
							this[GeneratorSettings.Setting.A_OutputLevelOnly].Value = this[GeneratorSettings.Setting.A_OutputLevel].Value;
							this.Writing_A_OutputLevel = false;

							
							// The A_OutputLevel setting is the float -1.5 to 1.5 one.
							f = (float)setting.Value;
							// Scales the range -1.5..1.5 to -511..511, rounding down: 0.75 gives
							// floor(255.5) = 255, -0.75 gives floor(-255.5) = -256. i is used only
							// in the DC branch.
							i = (int)Math.Floor(f / 1.5f * 511);
							// For a non-DC function the level is sent as a float magnitude, and no
							// offset is written.
							if ((GeneratorSettings.Function)this[GeneratorSettings.Setting.A_Function].Value != GeneratorSettings.Function.DC)
							{
								//Cas d'une opération normal (sinusoïdal, ramp, etc)
								//Output Level normal avec range [0..100%]
								if (f < 0)
								{
									f = f * (-1);
								}
								// Sends the float's bit pattern: -0.75 becomes 0.75, which goes
								// out as 0x3F400000.
								temp = *(uint*)&f;
								((IGeneratorController)this.mRtmIo).WriteGenerator(GeneralParameter.GENERATOR_OUTPUT_LEVEL, temp);
							}
							else
							{
								//Cas d'un offset de DC. Output level normal + ajusté d'offset DC.
								f = 1.5f;
								// In DC mode the level is always 1.5 (0x3FC00000). The signed
								// value goes out as the offset, masked to its low 10 bits in two's
								// complement: -0.75 gives -256, which becomes 768, and 1.5 gives
								// 511.
								temp = *(uint*)&f;
								((IGeneratorController)this.mRtmIo).WriteGenerator(GeneralParameter.GENERATOR_OUTPUT_LEVEL, temp);
								((IGeneratorController)this.mRtmIo).WriteGenerator(GeneralParameter.GENERATOR_OUTPUT_OFFSET_LEVEL, (UInt32)(i & 0x3ff));
							}
							break;
#region Synchro reverse des settings
						// Each *Only case copies its value back to the A setting, unless the
						// matching Writing flag shows the change started on the A side. The A
						// setting's own case then sends it to the hardware and copies the value
						// once more into the twin.
						case GeneratorSettings.Setting.A_PulseSyncModeOnly:
							if (!Writing_A_PulseSyncMode)
							{
								this[GeneratorSettings.Setting.A_PulseSyncMode].Value = this[GeneratorSettings.Setting.A_PulseSyncModeOnly].Value;
							}
							break;
						case GeneratorSettings.Setting.A_DutyCycleOnly:
							if (!Writing_A_DutyCycle)
							{
								this[GeneratorSettings.Setting.A_DutyCycle].Value = this[GeneratorSettings.Setting.A_DutyCycleOnly].Value;
							}
							break;
						case GeneratorSettings.Setting.A_FrequencyOnly:
							if (!Writing_A_Frequency)
							{
								this[GeneratorSettings.Setting.A_Frequency].Value = this[GeneratorSettings.Setting.A_FrequencyOnly].Value;
							}
							break;
						case GeneratorSettings.Setting.A_FunctionOnly:
							if (!Writing_A_Function)
							{
								this[GeneratorSettings.Setting.A_Function].Value = this[GeneratorSettings.Setting.A_FunctionOnly].Value;
							}
							break;
						case GeneratorSettings.Setting.A_OutputLevelOnly:
							if (!Writing_A_OutputLevel)
							{
								this[GeneratorSettings.Setting.A_OutputLevel].Value = this[GeneratorSettings.Setting.A_OutputLevelOnly].Value;
							}
							break;
#endregion
						// B settings have no twins; each goes straight to its GENERATOR_LO_*
						// parameter.
						case GeneratorSettings.Setting.B_PulseSyncMode:	//Écrire le paramètre sur le RTM Généateur DCTS
							((IGeneratorController)this.mRtmIo).WriteGenerator(GeneralParameter.GENERATOR_LO_MODE_ENABLE, (UInt32)((OnOffEnum)setting.Value));
							break;

						case GeneratorSettings.Setting.B_DutyCycle:
							((IGeneratorController)this.mRtmIo).WriteGenerator(GeneralParameter.GENERATOR_LO_OUTPUT_DUTY_CYCLE, (UInt32)(int)setting.Value);
							break;

						case GeneratorSettings.Setting.B_Frequency:
							((IGeneratorController)this.mRtmIo).WriteGenerator(GeneralParameter.GENERATOR_LO_OUTPUT_FREQUENCY, (UInt32)(int)(setting.Value));
							break;

						case GeneratorSettings.Setting.B_Function:
							((IGeneratorController)this.mRtmIo).WriteGenerator(GeneralParameter.GENERATOR_LO_OUTPUT_TYPE, (UInt32)((GeneratorSettings.Function)setting.Value));
							// Same re-assignment as for A, so the B output level is handled again
							// under the new function.
							this[GeneratorSettings.Setting.B_OutputLevel].Value = (float)this[GeneratorSettings.Setting.B_OutputLevel].Value;
							break;

						case GeneratorSettings.Setting.B_OutputLevel:
							// Same scaling and DC split as the A output level, sent on the LO
							// level and offset parameters.
							f = (float)setting.Value;
							i = (int)Math.Floor(f / 1.5f * 511);
							if ((GeneratorSettings.Function)this[GeneratorSettings.Setting.B_Function].Value != GeneratorSettings.Function.DC)
							{
								//Cas d'une opération normal (sinusoïdal, ramp, etc)
								//Output Level normal avec range [0..100%]
								if (f < 0)
								{
									f = f * (-1);
								}
								temp = *(uint*)&f;
								((IGeneratorController)this.mRtmIo).WriteGenerator(GeneralParameter.GENERATOR_LO_OUTPUT_LEVEL, temp);
							}
							else
							{
								//Cas d'un offset de DC. Output level normal + ajusté d'offset DC.
								f = 1.5f;
								temp = *(uint*)&f;
								((IGeneratorController)this.mRtmIo).WriteGenerator(GeneralParameter.GENERATOR_LO_OUTPUT_LEVEL, temp);
								((IGeneratorController)this.mRtmIo).WriteGenerator(GeneralParameter.GENERATOR_LO_OUTPUT_OFFSET_LEVEL, (UInt32)(i & 0x3ff));
							}
							break;
						// Bit 0 of PRBS_SequenceLength encodes the mode. Assigning the length lets
						// its own case write the hardware length.
						case GeneratorSettings.Setting.PRBS_Mode:
							i = (int)this[GeneratorSettings.Setting.PRBS_SequenceLength].Value;
							if ((GeneratorSettings.BinarySequenceMode)setting.Value == GeneratorSettings.BinarySequenceMode.Pseudo_Random)
							{
								// Clears bit 0, making the length even: 3 becomes 2, 7 becomes 6.
								i = i & 0xfffe;
								this[GeneratorSettings.Setting.PRBS_SequenceLength].Value = i;
							}
							else
							{
								// Sets bit 0, making the length odd: 2 becomes 3, 6 becomes 7.
								i = (i & 0xfffe) | 0x1;
								this[GeneratorSettings.Setting.PRBS_SequenceLength].Value = i;
								// In user-entry mode the sequence is resent, which also recomputes
								// the length from the sequence's digit count.
								this.Write(this[GeneratorSettings.Setting.PRBS_Sequence]);
							}
							break;
						case GeneratorSettings.Setting.PRBS_Sequence:
							// Spaces are removed before counting, so "01 10" counts as 4 digits
							// and parses as "0110".
							string s = ((string)setting.Value).Replace(" ", "");
							int i_temp = s.Length;
							// Longer than 32 digits: the string is only shortened and stored, and
							// nothing is sent in this pass.
							if (i_temp > 32)
							{
								s = (string)setting.Value;
								// Drops characters from the end of the original, spaced string
								// (spaces included) until at most 32 non-space digits remain.
								// Assigning the result is the only path by which the sequence is
								// sent again.
								while (s.Replace(" ", "").Length > 32)
								{
									s = s.Remove(s.Length - 1, 1);
								}
								setting.Value = s;
							}
							else
							{
								//Mettre à jour la longeur de la séquence
								int temp_length;
								if ((GeneratorSettings.BinarySequenceMode)this[GeneratorSettings.Setting.PRBS_Mode].Value == GeneratorSettings.BinarySequenceMode.Pseudo_Random)
								{
									// Length encoding is (digits-1)*2, plus 1 for user entry:
									// "0110" gives 6 in pseudo-random mode and 7 in user-entry
									// mode.
									temp_length = (i_temp - 1) << 1;
								}
								else
								{
									temp_length = ((i_temp - 1) << 1) + 1;
								}

								// Parses base 2, e.g. "0110" gives 6. A 32-digit string starting
								// with 1 parses to a negative int, whose bits pass through the
								// UInt32 cast unchanged.
								int temp_seq = Convert.ToInt32(s, 2);
								// The length is assigned before the sequence goes to the hardware.
								this[GeneratorSettings.Setting.PRBS_SequenceLength].Value = temp_length;
								//Write longueur de séquence

								//Write séquence
								((IGeneratorController)this.mRtmIo).WriteGenerator(GeneralParameter.GENERATOR_ADV_SEQ, (UInt32)temp_seq);
							}
							break;
						// In pseudo-random mode the hardware length is always 0, whatever length
						// is stored; only user entry sends the stored value.
						case GeneratorSettings.Setting.PRBS_SequenceLength:
							//Vérifier si on est dans un cas de générateur pseudo-random ou de séquence utilisateur.
							if ((GeneratorSettings.BinarySequenceMode)this[GeneratorSettings.Setting.PRBS_Mode].Value == GeneratorSettings.BinarySequenceMode.Pseudo_Random)
							{
								((IGeneratorController)this.mRtmIo).WriteGenerator(GeneralParameter.GENERATOR_ADV_SEQ_LENGTH, 0u);
							}
							else
							{
								((IGeneratorController)this.mRtmIo).WriteGenerator(GeneralParameter.GENERATOR_ADV_SEQ_LENGTH, (UInt32)(int)setting.Value);
							}
							break;

						// Sends the bit rate as float bits (1000 goes out as 0x447A0000), then
						// re-assigns PRBS_Delay its own value so the delay split is redone for the
						// new bit time.
						case GeneratorSettings.Setting.PRBS_Frequency:
							float fItem = (float)setting.Value;
							UInt32 tempPrbsFreq = *(uint*)&fItem;

							((IGeneratorController)this.mRtmIo).WriteGenerator(GeneralParameter.GENERATOR_ADV_BIT_FREQ, tempPrbsFreq);

							//Update PRBS delay
							this[GeneratorSettings.Setting.PRBS_Delay].Value = (float)this[GeneratorSettings.Setting.PRBS_Delay].Value;
							break;

						// Sent as an integer, from the 2-16 range of its validator.
						case GeneratorSettings.Setting.PRBS_n:
							//Process Whole number part of the delay and write it
							((IGeneratorController)this.mRtmIo).WriteGenerator(GeneralParameter.GENERATOR_ADV_CLK_COUNT_TARGET, (UInt32)(int)setting.Value);
							break;

						// The bit time is 1000 / frequency: 1 at 1000, 0.5 at 2000, 2 at 500. The
						// delay is taken in those units and split into whole bits (count) and a
						// remainder.
						case GeneratorSettings.Setting.PRBS_Delay:
							//Process rest of the delay and write it
							//Period
							float bitTime = 1.0f/((float)this[GeneratorSettings.Setting.PRBS_Frequency].Value)*GeneratorSettings.PRBS_FREQ;

							// Whole bit times in the delay: at 1000, a delay of 2.5 gives count 2.
							int count = (int)Math.Floor((float)setting.Value / bitTime);

							// The remainder after the whole bits: 2.5 - 2*1 = 0.5.
							float fValue = ((float)setting.Value - ((float)count * bitTime));
							// More than 31 whole bits (delay 40 at 1000): the value is clamped to
							// 31.999 bit times and nothing is sent in this pass. The clamped value
							// reaches the hardware only if the assignment re-enters Write.
							if (count > 31)
							{
								// At 500 (bit time 2) a delay of 100 becomes 63.998.
								setting.Value = 31.999f * bitTime;
							}
							else
							{
								//Convert to seconds
								fValue = fValue / GeneratorSettings.PRBS_FREQ;
								// The remainder is divided by PRBS_FREQ (1000): 0.5 becomes
								// 0.0005. The result is sent as float bits, followed by the
								// whole-bit count.
								UInt32 tempPrbsDelay = *(uint*)&fValue;

								//Write
								((IGeneratorController)this.mRtmIo).WriteGenerator(GeneralParameter.GENERATOR_ADV_BIT_OFFSET, tempPrbsDelay);
								((IGeneratorController)this.mRtmIo).WriteGenerator(GeneralParameter.GENERATOR_ADV_BIT_COUNT_TARGET, (UInt32)count);
							}


							break;
						// The clock frequency is sent as float bits.
						case GeneratorSettings.Setting.Clock_Frequency:
							float clockItem = (float)setting.Value;
							UInt32 tempClockVal = *(uint*)&clockItem;

							((IGeneratorController)this.mRtmIo).WriteGenerator(GeneralParameter.GENERATOR_FREQUENCY_COMMON, tempClockVal);

							break;

						// The enum value is unboxed as its underlying int, giving 0 or 1.
						case GeneratorSettings.Setting.Gen_Freq_Mode:
							((IGeneratorController)this.mRtmIo).WriteGenerator(GeneralParameter.GENERATOR_PARAMETER_UNLOCK, (UInt32)(int)setting.Value);

							break;

						// The noise level is sent as an integer in the 0-100 range.
						case GeneratorSettings.Setting.Noise_Level:
							((IGeneratorController)this.mRtmIo).WriteGenerator(GeneralParameter.GENERATOR_NOISE_LEVEL_SCALED, (UInt32)(int)setting.Value);

							break;

						// Reached only by an id outside the Setting enum, since each member has
						// its own case.
						default:
							Trace.WriteLine("Paramètre ne s'écrivant pas sur le Rtm.");
							break;
					}
				}
			}
			catch (Exception e)
			{
				// Forwarding is restored on failure as well, in case a SilentWrite call was in
				// progress.
				this.doOnSettingsChanged = true;

				Trace.WriteLine(e.Message);
			}
			// Runs after every call, so a Write reached during a SilentWrite assignment turns
			// forwarding back on before SilentWrite does.
			this.doOnSettingsChanged = true;
		}

		#endregion


		/// <summary>
		/// Write-only switch, false until set; it controls whether Write() sends the noise level.
		/// </summary>
		public bool NoiseImplemented
		{
			set
			{
				this.noiseImplemented = value;
			}
		}
	}
}
