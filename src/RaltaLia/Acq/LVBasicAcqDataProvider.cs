using System;
using RaltaLia.AcqInterfaces;

namespace RaltaLia.Acq
{
	/// <summary>
	/// Serves to a client, possibly in another process, the packets of one data class that the
	/// factory's buffer controller receives from the hardware.
	/// </summary>
	public class LVBasicAcqDataProvider : MarshalByRefObject, IBasicAcqDataProvider
	{
		/// <summary>
		/// How long <see cref="GetData"/> waits for a packet, in milliseconds.
		/// </summary>
		private const int WAIT_TIMEOUT = 500;

		private IFactory mFactory;
		private LVAcqDataBuffer mBuffer;

		/// <param name="factory">The factory that holds the module's buffer controller.</param>
		public LVBasicAcqDataProvider(IFactory factory)
		{
			mFactory = factory;
		}

		/// <summary>
		/// Creates the buffer of <paramref name="dataType"/> and adds it to the factory's buffer
		/// controller.
		/// </summary>
		public void InitDataReception(Type dataType, int count)
		{
			mBuffer = new LVAcqDataBuffer(dataType, count);
			((IBufferController)mFactory.GetInstanceOf(typeof(IBufferController))).AddBuffer(mBuffer);
		}

		public LVAcqData[] GetData()
		{
			return mBuffer.Get(WAIT_TIMEOUT);
		}

		/// <summary>
		/// Keeps the provider alive for its remote clients as long as the process runs.
		/// </summary>
		public override object InitializeLifetimeService()
		{
			return null;
		}
	}
}
