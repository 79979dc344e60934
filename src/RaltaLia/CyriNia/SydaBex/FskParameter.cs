namespace RaltaLia.CyriNia.SydaBex
{
	/// <summary>
	/// The FSK parameters written to the RTM; <see cref="FskPIP"/> places each one in the
	/// module's block.
	/// </summary>
	public enum FskParameter
	{
		Faults,
		TxMode,
		RxMode,
		BackChannelSrc,
		BackChannelData,
		Output3,
		Output4_Go
	}
}
