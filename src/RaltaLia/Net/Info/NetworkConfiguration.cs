namespace RaltaLia.Net.Info
{
	public class NetworkConfiguration
	{
	}
}
