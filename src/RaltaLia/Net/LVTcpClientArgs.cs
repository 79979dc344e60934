using System;

namespace RaltaLia.Net
{
	/// <summary>
	/// The bytes of one read of a <see cref="LVTcpBase"/> connection.
	/// </summary>
	public class LVTcpClientArgs : EventArgs
	{
		private byte[] mDataBuffer;
		private int mByteCount;

		public LVTcpClientArgs(byte[] dataBuffer, int byteCount)
		{
			mDataBuffer = dataBuffer;
			mByteCount = byteCount;
		}

		/// <summary>
		/// Gets the receive buffer; only its first <see cref="ByteCount"/> bytes hold this read.
		/// </summary>
		public byte[] DataBuffer
		{
			get { return mDataBuffer; }
		}

		public int ByteCount
		{
			get { return mByteCount; }
		}
	}
}
