using System;
using System.Net.Sockets;
using System.Threading;

namespace RaltaLia.Net
{
	/// <summary>
	/// A TCP connection whose received bytes go to a receive handler, read on a thread of its
	/// own; failures go to an error handler.
	/// </summary>
	public class LVTcpBase
	{
		protected Socket mSocket;
		protected byte[] mBuffer;
		protected ReceiveHandler mReceiveHandler;
		protected ErrorHandler mErrorHandler;
		private Thread mReceiveThread;

		/// <summary>
		/// Raised once the connection is made.
		/// </summary>
		public event EventHandler Connected;

		/// <summary>
		/// Raised when the other end closes the connection or it fails.
		/// </summary>
		public event EventHandler Disconnected;

		/// <param name="bufferSize">The most bytes handed over by one read.</param>
		protected LVTcpBase(int bufferSize, ReceiveHandler receiveHandler, ErrorHandler errorHandler)
		{
			mBuffer = new byte[bufferSize];
			mReceiveHandler = receiveHandler;
			mErrorHandler = errorHandler;
		}

		/// <summary>
		/// Raises <see cref="Connected"/> and starts reading the connected socket.
		/// </summary>
		protected void StartReceiving()
		{
			if (Connected != null)
			{
				Connected(this, EventArgs.Empty);
			}
			mReceiveThread = new Thread(new ThreadStart(Receive));
			mReceiveThread.Name = "LVTcpReceive";
			mReceiveThread.IsBackground = true;
			mReceiveThread.Start();
		}

		private void Receive()
		{
			try
			{
				int count;
				while ((count = mSocket.Receive(mBuffer)) > 0)
				{
					mReceiveHandler(this, new LVTcpClientArgs(mBuffer, count));
				}
			}
			catch (Exception e)
			{
				mErrorHandler(this, e);
			}
			mSocket.Close();
			if (Disconnected != null)
			{
				Disconnected(this, EventArgs.Empty);
			}
		}
	}
}
