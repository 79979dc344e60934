namespace RaltaLia.Acq
{
	public interface IProbeController
	{
	}
}
