namespace RaltaLia.CyriNia.FendeTor
{
	/// <summary>
	/// The delay of the receiver's code; its value goes to the RTM as written.
	/// </summary>
	public enum ChipDelay
	{
		ZeroChip,
		HalfChip,
		OneChip
	}
}
