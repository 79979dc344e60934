namespace RaltaLia.Acq
{
	/// <summary>
	/// Gets the data provider of an <see cref="LVAcqClient"/>; called on the client's thread.
	/// </summary>
	public delegate IAcqDataProvider InitializeAcq();
}
