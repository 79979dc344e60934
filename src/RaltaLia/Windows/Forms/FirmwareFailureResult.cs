namespace RaltaLia.Windows.Forms
{
	/// <summary>
	/// Summary description for FirmwareFailureResult.
	/// </summary>
	public enum FirmwareFailureResult
	{
		/// <summary>
		/// Choice made after a firmware failure.
		/// </summary>
		Retry,
		StandAlone,
		Exit
	}
}
