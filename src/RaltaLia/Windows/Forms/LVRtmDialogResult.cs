namespace RaltaLia.Windows.Forms
{
	/// <summary>
	/// Summary description for LVRtmDialogResult.
	/// </summary>
	public enum LVRtmDialogResult
	{
		/// <summary>
		/// None means no mapped button was chosen.
		/// </summary>
		None,
		Ok,
		Cancel,
		Yes,
		No,
		Abord,
		Retry,
		Ignore,
		Connect,
		Reconnect,
		StandAlone,
		Quit
    }
}
