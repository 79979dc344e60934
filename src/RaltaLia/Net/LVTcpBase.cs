namespace RaltaLia.Net
{
	public class LVTcpBase
	{
	}
}
