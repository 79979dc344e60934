namespace RaltaLia
{
	/// <summary>
	/// Whether a function is in use.
	/// </summary>
	public enum EnabledDisabledEnum
	{
		Disabled = 0,
		Enabled = 1
	}
}
