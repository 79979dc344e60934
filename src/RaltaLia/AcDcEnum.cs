namespace RaltaLia
{
	/// <summary>
	/// The coupling of an input; its numeric value goes to the hardware.
	/// </summary>
	public enum AcDcEnum
	{
		AC = 0,
		DC = 1
	}
}
