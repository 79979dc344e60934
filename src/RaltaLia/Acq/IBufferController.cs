namespace RaltaLia.Acq
{
	public interface IBufferController
	{
	}
}
