namespace RaltaLia.Acq
{
	/// <summary>
	/// A receiver of acquisition data.
	/// </summary>
	public interface IAcqClient
	{
	}
}
