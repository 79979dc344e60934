namespace RaltaLia.Acq
{
	public class LVAcqDataRouter
	{
	}
}
