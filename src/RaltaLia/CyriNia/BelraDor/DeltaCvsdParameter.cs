namespace RaltaLia.CyriNia.BelraDor
{
	/// <summary>
	/// The Delta/CVSD module's parameters in the hardware's memory; <see cref="BelraDorPIP"/> and
	/// <see cref="BelraDorPIP_20"/> place them.
	/// </summary>
	public enum DeltaCvsdParameter
	{
		PREFILTERING_BANDPASS_FREQ,
		ENCODER_MODE,
		ENCODER_SLOPE,
		DECODER_MODE,
		DECODER_SLOPE,
		POSTFILTERING_LOWPASS_COUPLING,
		POSTFILTERING_LOWPASS_ORDER,
		POSTFILTERING_LOWPASS_FREQ,
		POSTFILTERING_NOTCH_FREQ,
		SWITCH_STATE,
		FAULTS
	}
}
