namespace RaltaLia.Acq
{
	public interface IAcqClient
	{
	}
}
