namespace RaltaLia.Acq
{
	public interface IIo
	{
	}
}
