using System;
using System.Diagnostics;
using System.Threading;

namespace RaltaLia.Acq
{
	/// <summary>
	/// Receives acquisition data on its own thread: the thread gets its data provider from the
	/// <see cref="InitializeAcq"/> delegate, then hands each batch of packets it serves to the
	/// <see cref="UpdateData"/> delegate. Both delegates run on that thread, which carries the
	/// client's name. When the provider cannot be had or fails (no module serving the data), the
	/// thread asks again for one a moment later; a batch the owner fails to handle is dropped.
	/// </summary>
	public class LVAcqClient : IAcqClient
	{
		/// <summary>
		/// Pause before asking again for a provider, in milliseconds.
		/// </summary>
		private const int RETRY_DELAY = 1000;

		private InitializeAcq mInitializeAcq;
		private UpdateData mUpdateData;
		private Thread mThread;
		private volatile bool mRunning;

		public LVAcqClient(InitializeAcq initializeAcq, UpdateData updateData)
			: this("LVAcqClient", initializeAcq, updateData)
		{
		}

		/// <param name="threadName">The name of the client's thread.</param>
		public LVAcqClient(string threadName, InitializeAcq initializeAcq, UpdateData updateData)
		{
			mInitializeAcq = initializeAcq;
			mUpdateData = updateData;
			mThread = new Thread(new ThreadStart(Run));
			mThread.Name = threadName;
			mThread.IsBackground = true;
		}

		/// <summary>
		/// Starts the client's thread.
		/// </summary>
		public void ResumeThread()
		{
			mRunning = true;
			mThread.Start();
		}

		/// <summary>
		/// Stops the client's thread; it ends once the current batch is handled.
		/// </summary>
		public void StopThread()
		{
			mRunning = false;
			if (mThread.IsAlive && mThread != Thread.CurrentThread)
			{
				mThread.Join(2 * RETRY_DELAY);
			}
		}

		private void Run()
		{
			IAcqDataProvider provider = null;
			while (mRunning)
			{
				LVAcqData[] data;
				try
				{
					if (provider == null)
					{
						provider = mInitializeAcq();
						if (provider == null)
						{
							Thread.Sleep(RETRY_DELAY);
							continue;
						}
					}
					data = provider.GetData();
				}
				catch (Exception e)
				{
					Trace.WriteLine("LVAcqClient " + mThread.Name + " : " + e.Message);
					provider = null;
					Thread.Sleep(RETRY_DELAY);
					continue;
				}
				if (mRunning && data != null && data.Length > 0)
				{
					try
					{
						mUpdateData(data);
					}
					catch (Exception e)
					{
						Trace.WriteLine("LVAcqClient " + mThread.Name + " : " + e.Message);
					}
				}
			}
		}
	}
}
