namespace RaltaLia.Acq
{
	/// <summary>
	/// Summary description for FirwareUpdateResult.
	/// </summary>
	public enum FirwareUpdateResult
	{
		/// <summary>
		/// Outcome of the firmware update check.
		/// </summary>
		Normal,
		Update,
		StandAlone,
		Close
    }
}
