namespace RaltaLia.CyriNia.DorroBex
{
	/// <summary>
	/// The spreading factor, valued as the factor it names.
	/// </summary>
	public enum SpreadingFactor
	{
		_8 = 8
	}
}
