namespace RaltaLia.Acq
{
	public delegate IAcqDataProvider InitializeAcq();
}
