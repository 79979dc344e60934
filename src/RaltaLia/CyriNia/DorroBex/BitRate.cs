namespace RaltaLia.CyriNia.DorroBex
{
	/// <summary>
	/// The bit rate of the vocoders, valued as the rate it names; its value goes to the RTM as
	/// written.
	/// </summary>
	public enum BitRate
	{
		_2750 = 2750
	}
}
