namespace RaltaLia.Net
{
	public class LVTcpClient : LVTcpBase
	{
	}
}
