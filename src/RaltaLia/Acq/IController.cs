namespace RaltaLia.Acq
{
	public interface IController
	{
	}
}
