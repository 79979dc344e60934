namespace RaltaLia.Acq
{
	public class LVAcqDataBuffer
	{
	}
}
