namespace RaltaLia.Acq.Rtm
{
	/// <summary>
	/// Namespace for driver managing the Rtm
	/// </summary>
	public class NAMESPACE
	{
	}
}
