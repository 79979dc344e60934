namespace RaltaLia.Acq
{
	/// <summary>
	/// Hands a batch of received packets to the owner of an <see cref="LVAcqClient"/>; called on
	/// the client's thread.
	/// </summary>
	public delegate void UpdateData(LVAcqData[] aData);
}
