namespace RaltaLia.Acq
{
	public interface IBasicAcqDataProvider
	{
	}
}
