namespace RaltaLia.CyriNia.FendeTor
{
	/// <summary>
	/// The data of a generator: its pseudo-random sequence, or the user's bits.
	/// </summary>
	public enum BinarySequenceMode
	{
		Pseudo_Random,
		User_Data
	}
}
