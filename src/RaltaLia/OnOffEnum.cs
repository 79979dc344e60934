namespace RaltaLia
{
	/// <summary>
	/// A switch; its numeric value goes to the hardware as 0 or 1.
	/// </summary>
	public enum OnOffEnum
	{
		Off = 0,
		On = 1
	}
}
