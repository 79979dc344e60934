namespace RaltaLia.Acq
{
	public class LVBasicAcqDataProvider : IBasicAcqDataProvider
	{
	}
}
