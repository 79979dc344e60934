using System;

namespace RaltaLia.Net
{
	/// <summary>
	/// Handles a failure of a connection.
	/// </summary>
	public delegate void ErrorHandler(LVTcpBase sender, Exception e);
}
