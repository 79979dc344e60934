namespace RaltaLia.Acq
{
	public interface IAcqDataProvider
	{
	}
}
