namespace RaltaLia.CyriNia.FendeTor
{
	/// <summary>
	/// The chip rate, valued as the divider of the sampling frequency it names: it goes to the
	/// RTM as written and divides the rates the settings panel derives.
	/// </summary>
	public enum ChipRate
	{
		_8 = 8
	}
}
