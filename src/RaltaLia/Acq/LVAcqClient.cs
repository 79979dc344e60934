namespace RaltaLia.Acq
{
	public class LVAcqClient : IAcqClient
	{
	}
}
