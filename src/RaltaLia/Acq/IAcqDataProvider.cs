namespace RaltaLia.Acq
{
	/// <summary>
	/// Serves the acquisition packets received for a client.
	/// </summary>
	public interface IAcqDataProvider
	{
		/// <summary>
		/// Gets the packets received since the last call, waiting a short while for the first
		/// one; an empty array when none came.
		/// </summary>
		LVAcqData[] GetData();
	}
}
