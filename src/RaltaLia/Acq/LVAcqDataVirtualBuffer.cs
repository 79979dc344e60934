namespace RaltaLia.Acq
{
	public class LVAcqDataVirtualBuffer
	{
	}
}
