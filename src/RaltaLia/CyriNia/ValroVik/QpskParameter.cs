namespace RaltaLia.CyriNia.ValroVik
{
	/// <summary>
	/// The QPSK parameters written to the RTM; <see cref="ValroVikPIP"/> places each one in the
	/// module's block.
	/// </summary>
	public enum QpskParameter
	{
		CarrierFrequency,
		PhaseCorrectionEnable,
		Shift1Bit,
		ScramblerEnable,
		DescramblerEnable,
		PolynomeScrambler,
		DifferentialEnable,
		FilterEnable,
		Faults
	}
}
