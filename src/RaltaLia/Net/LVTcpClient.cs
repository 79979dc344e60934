using System;
using System.Net.Sockets;

namespace RaltaLia.Net
{
	/// <summary>
	/// The client end of a <see cref="LVTcpBase"/> connection.
	/// </summary>
	public class LVTcpClient : LVTcpBase
	{
		public LVTcpClient(int bufferSize, ReceiveHandler receiveHandler, ErrorHandler errorHandler)
			: base(bufferSize, receiveHandler, errorHandler)
		{
		}

		/// <summary>
		/// Connects to <paramref name="host"/> on <paramref name="port"/> and starts receiving; a
		/// failure to connect goes to the error handler.
		/// </summary>
		public void Connect(string host, int port)
		{
			try
			{
				mSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
				mSocket.Connect(host, port);
			}
			catch (Exception e)
			{
				mErrorHandler(this, e);
				return;
			}
			StartReceiving();
		}
	}
}
