namespace RaltaLia.CyriNia.EvriFen
{
	/// <summary>
	/// The PPM parameters written to the RTM; <see cref="EvriFenPIP"/> places each one in the
	/// module's block.
	/// </summary>
	public enum PpmParameter
	{
		Mode,
		CyriNiaFaults,
		PpmFilterFrequency,
		GeneratorGain,
		PpmDutyCycle,
		ReceiverCoupling,
		ReceiverGain
	}
}
