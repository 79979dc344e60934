using System;
using System.Collections;
using System.Threading;

namespace RaltaLia.Acq
{
	/// <summary>
	/// Keeps the last packets of one data class received from the hardware, until a client takes
	/// them.
	/// </summary>
	public class LVAcqDataBuffer
	{
		private Type mDataClass;
		private LVAcqDataType mDataType;
		private int mCount;
		private Queue mPackets = new Queue();
		private AutoResetEvent mDataReady = new AutoResetEvent(false);

		/// <param name="dataClass">The class of the packets, derived from <see cref="LVAcqData"/>.</param>
		/// <param name="count">How many packets are kept; older ones are dropped.</param>
		public LVAcqDataBuffer(Type dataClass, int count)
		{
			mDataClass = dataClass;
			mDataType = ((LVAcqData)Activator.CreateInstance(dataClass)).DataType;
			mCount = count;
		}

		/// <summary>
		/// Gets the type of the packets the buffer keeps.
		/// </summary>
		public LVAcqDataType DataType
		{
			get { return mDataType; }
		}

		/// <summary>
		/// Makes a packet of the buffer's class from a frame's bytes and keeps it.
		/// </summary>
		public void Put(byte[] frame, int offset, int count)
		{
			LVAcqData packet = (LVAcqData)Activator.CreateInstance(mDataClass);
			packet.SetData(frame, offset, count);
			lock (mPackets)
			{
				mPackets.Enqueue(packet);
				while (mPackets.Count > mCount)
				{
					mPackets.Dequeue();
				}
			}
			mDataReady.Set();
		}

		/// <summary>
		/// Takes the kept packets, oldest first, waiting up to <paramref name="timeout"/>
		/// milliseconds when there are none.
		/// </summary>
		public LVAcqData[] Get(int timeout)
		{
			mDataReady.WaitOne(timeout);
			lock (mPackets)
			{
				LVAcqData[] packets = new LVAcqData[mPackets.Count];
				mPackets.CopyTo(packets, 0);
				mPackets.Clear();
				return packets;
			}
		}
	}
}
