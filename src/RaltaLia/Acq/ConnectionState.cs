namespace RaltaLia.Acq
{
	/// <summary>
	/// Summary description for ConnectionState.
	/// </summary>
	public enum ConnectionState
	{
		/// <summary>
		/// Connection outcome of the acquisition link.
		/// </summary>
		Connected,
		StandAlone,
		Exit,
		Unknown
	}
}
