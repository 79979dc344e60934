namespace RaltaLia.CyriNia.BriteLio
{
	/// <summary>
	/// The ASK parameters written to the RTM; <see cref="BriteLioPIP"/> places each one in the
	/// module's block.
	/// </summary>
	public enum AskParameter
	{
		Faults,
		ModulatorGain,
		DemodulatorThreshold
	}
}
