namespace RaltaLia.Acq
{
	public interface IHardwareParameterInfoProvider
	{
	}
}
