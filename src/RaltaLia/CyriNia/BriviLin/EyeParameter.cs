namespace RaltaLia.CyriNia.BriviLin
{
	/// <summary>
	/// The eye diagram parameters written to the RTM; <see cref="LVEyePIP"/> places each one in
	/// the module's block.
	/// </summary>
	public enum EyeParameter
	{
		Faults,
		FilterFreq,
		FilterFreqNoise,
		FilterGain
	}
}
