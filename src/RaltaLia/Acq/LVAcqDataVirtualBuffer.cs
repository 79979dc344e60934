using System.Collections;

namespace RaltaLia.Acq
{
	/// <summary>
	/// Hands each frame to the buffers of its data type.
	/// </summary>
	public class LVAcqDataVirtualBuffer
	{
		private ArrayList mBuffers = new ArrayList();

		public void AddBuffer(LVAcqDataBuffer buffer)
		{
			lock (mBuffers)
			{
				mBuffers.Add(buffer);
			}
		}

		public void RemoveBuffer(LVAcqDataBuffer buffer)
		{
			lock (mBuffers)
			{
				mBuffers.Remove(buffer);
			}
		}

		/// <summary>
		/// Gives the frame of type <paramref name="dataType"/> held in <paramref name="count"/>
		/// bytes of <paramref name="frame"/> from <paramref name="offset"/> to every buffer of that
		/// type.
		/// </summary>
		public void Put(LVAcqDataType dataType, byte[] frame, int offset, int count)
		{
			lock (mBuffers)
			{
				foreach (LVAcqDataBuffer buffer in mBuffers)
				{
					if (buffer.DataType == dataType)
					{
						buffer.Put(frame, offset, count);
					}
				}
			}
		}
	}
}
