namespace RaltaLia.CyriNia.DorlaNia
{
	/// <summary>
	/// The PAM module's parameters in the hardware's memory; <see cref="DorlaNiaPIP"/> places
	/// them.
	/// </summary>
	public enum PamParameter
	{
		EmitterGain,
		EmitterAAFilter,
		EmitterFcuttoff,
		EmitterFOrder,
		PamMode,
		ReceiverGain,
		ReceiverFcuttoff,
		ReceiverFOrder,
		Faults
	}
}
