namespace RaltaLia.CyriNia
{
	public partial class GeneratorSettings
	{
		/// <summary>
		/// The names the generator settings panel gives to the settings, by the ids of
		/// <see cref="Setting"/>. Each function generator view (generator A, generator B, and
		/// generator A alone) has a function that locks or unlocks its duty cycle and frequency,
		/// and a level; the binary sequence mode locks or unlocks the PRBS sequence.
		/// </summary>
		public enum Id
		{
			PulseFunction = Setting.A_Function,
			PulseWidth = Setting.A_DutyCycle,
			ClockFrequency = Setting.A_Frequency,
			PulseWaveformLevel = Setting.A_OutputLevel,

			GatedBurstFunction = Setting.B_Function,
			GatedBurstCyclesPerGatedBurst = Setting.B_DutyCycle,
			PRBSBitRate = Setting.B_Frequency,
			PRBSWaveformLevel = Setting.B_OutputLevel,

			NoiseMicrophone = Setting.A_FunctionOnly,
			NoiseHighBandwidth = Setting.A_DutyCycleOnly,
			NoiseLowBandwidth = Setting.A_FrequencyOnly,
			NoiseWaveformLevel = Setting.A_OutputLevelOnly,

			BinarySequenceMode = Setting.PRBS_Mode,
			BinarySequenceData = Setting.PRBS_Sequence,
			BinarySequenceMessage = Setting.PRBS_SequenceLength,
			BinarySequenceRate = Setting.PRBS_Frequency,
			BinarySequenceFile = Setting.PRBS_n,
			PRBSEnable = Setting.PRBS_Delay,
			ClockEnable = Setting.Clock_Frequency,
			OutputBandwidth = Setting.Noise_Level
		}
	}
}
