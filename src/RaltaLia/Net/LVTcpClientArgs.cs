namespace RaltaLia.Net
{
	public class LVTcpClientArgs : System.EventArgs
	{
	}
}
