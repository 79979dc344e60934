namespace RaltaLia.Acq.Rtm
{
	/// <summary>
	/// Description of ValidationResult.
	/// </summary>
	public enum ValidationResult
	{
		/// <summary>
		/// NotFound is also returned in event mode when detection itself fails.
		/// </summary>
		Valid,
		Invalid,
		NotFound
	}
}
