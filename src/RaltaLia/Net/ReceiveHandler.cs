namespace RaltaLia.Net
{
	/// <summary>
	/// Handles the bytes of one read of a connection.
	/// </summary>
	public delegate void ReceiveHandler(LVTcpBase sender, LVTcpClientArgs e);
}
