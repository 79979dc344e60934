namespace RaltaLia.CyriNia.FendeTor
{
	/// <summary>
	/// The spreading factor, valued as the factor it names: it goes to the RTM as written and
	/// divides the rates the settings panel derives.
	/// </summary>
	public enum SpreadingFactor
	{
		_32 = 32
	}
}
