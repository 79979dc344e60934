namespace RaltaLia.CyriNia.PriraZo
{
	/// <summary>
	/// The QAM parameters written to the RTM; <see cref="PriraZoPIP"/> places each one in the
	/// module's block.
	/// </summary>
	public enum QamParameter
	{
		CarrierFrequency,
		PhaseCorrection,
		PulseDuration,
		ScramblerEnable,
		DescramblerEnable,
		Differential,
		Initialization,
		FilterEnable,
		Faults
	}
}
