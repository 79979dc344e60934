using System;

namespace RaltaLia.Acq
{
	/// <summary>
	/// Cuts the hardware's acquisition stream into frames and routes each one to the buffers of
	/// its type. A frame is an 8-byte header, the packet type and the payload length as
	/// little-endian 32-bit integers, followed by the payload; a frame may arrive in several
	/// pieces, and one piece may hold several frames.
	/// </summary>
	public class LVAcqDataRouter
	{
		/// <summary>
		/// Size of the frame header.
		/// </summary>
		public const int HEADER_SIZE = 8;

		private LVAcqDataVirtualBuffer mBuffer;
		private byte[] mPending = new byte[0];

		public LVAcqDataRouter(LVAcqDataVirtualBuffer buffer)
		{
			mBuffer = buffer;
		}

		/// <summary>
		/// Takes the next <paramref name="count"/> bytes of the stream.
		/// </summary>
		public void ProcessData(byte[] data, int count)
		{
			lock (this)
			{
				byte[] stream = new byte[mPending.Length + count];
				Array.Copy(mPending, stream, mPending.Length);
				Array.Copy(data, 0, stream, mPending.Length, count);

				int position = 0;
				while (stream.Length - position >= HEADER_SIZE)
				{
					int length = BitConverter.ToInt32(stream, position + 4);
					if (stream.Length - position - HEADER_SIZE < length)
					{
						break;
					}
					LVAcqDataType type = (LVAcqDataType)BitConverter.ToInt32(stream, position);
					mBuffer.Put(type, stream, position + HEADER_SIZE, length);
					position += HEADER_SIZE + length;
				}

				mPending = new byte[stream.Length - position];
				Array.Copy(stream, position, mPending, 0, mPending.Length);
			}
		}
	}
}
