namespace RaltaLia.Acq
{
	public enum LVAcqDataType
	{
	}
}
