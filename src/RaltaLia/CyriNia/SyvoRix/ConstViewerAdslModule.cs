using System;
using RaltaLia.Acq;
using RaltaLia.AcqInterfaces;
using RaltaLia.Instruments.JalriTix;

namespace RaltaLia.CyriNia.SyvoRix
{
	/// <summary>
	/// The constellation viewer of one ADSL constellation: the transmitter's (its
	/// <see cref="TxConstellationData"/> packets) or the receiver's (<see cref="RxConstellationData"/>).
	/// Its acquisition thread shows in the viewer the points of the tone the viewer's settings
	/// select, each time the viewer asks for a refresh (once, or at each tick of its continuous
	/// refresh).
	/// </summary>
	public class ConstViewerAdslModule : ConstellationViewerModule
	{
		private ConstellationSource mSource;
		private LVAcqClient mAcqClient;
		private volatile bool mRefreshRequested = false;
		private bool mDisposing = false;

		/// <summary>
		/// Raised when the module is disposed, once its viewer window is closed.
		/// </summary>
		public event EventHandler IsDisposing;

		public ConstViewerAdslModule(IntPtr hParent, ConstellationSource source, IFactory factory)
			: base(hParent, new ConstellationViewerSettings(), factory)
		{
			mSource = source;
			((ConstellationViewerSettings)mSettings)[ConstellationViewerSettings.Setting.RefreshMode].SettingChanged += new EventHandler(OnSettingsChanged);
		}

		/// <summary>
		/// Gets the constellation the viewer shows.
		/// </summary>
		public ConstellationSource Source
		{
			get { return mSource; }
		}

		/// <summary>
		/// A refresh asked (the refresh mode set to Refresh or ContinuousRefresh) lets the next
		/// packet of the selected tone reach the viewer.
		/// </summary>
		public override void OnSettingsChanged(object sender, EventArgs e)
		{
			if ((int)((LVSetting)sender).Value != (int)ConstellationViewerSettings.RefreshMode.Stopped)
			{
				mRefreshRequested = true;
			}
		}

		/// <summary>
		/// Starts the acquisition thread.
		/// </summary>
		public void StartThreads()
		{
			if (mAcqClient == null)
			{
				mAcqClient = new LVAcqClient("ConstViewerAdsl" + mSource.ToString(),
					new InitializeAcq(InitializeData), new UpdateData(UpdateConstellation));
				mAcqClient.ResumeThread();
			}
		}

		/// <summary>
		/// Stops the acquisition thread, disposes the viewer's window and tells the listeners.
		/// </summary>
		public override void Dispose()
		{
			if (mDisposing)
			{
				return;
			}
			mDisposing = true;
			if (mAcqClient != null)
			{
				mAcqClient.StopThread();
			}
			base.Dispose();
			if (IsDisposing != null)
			{
				IsDisposing(this, EventArgs.Empty);
			}
		}

		private IAcqDataProvider InitializeData()
		{
			LVBasicAcqDataProvider adp = (LVBasicAcqDataProvider)mAcqFactory.CreateInstance(typeof(IBasicAcqDataProvider), null);
			adp.InitDataReception(mSource == ConstellationSource.TransmitterC1 ? typeof(TxConstellationData) : typeof(RxConstellationData), 1);
			return adp;
		}

		/// <summary>
		/// Shows the points of a packet of the selected tone when a refresh was asked.
		/// </summary>
		private void UpdateConstellation(LVAcqData[] aData)
		{
			if (aData == null || aData.Length == 0 || !mRefreshRequested || ModuleForm == null)
			{
				return;
			}
			ConstellationData data = (ConstellationData)aData[0];
			int tone = (int)((ConstellationViewerSettings)mSettings)[ConstellationViewerSettings.Setting.ToneNumber].Value;
			if (data.ToneNumber == tone)
			{
				mRefreshRequested = false;
				((ConstellationViewerModuleForm)ModuleForm).UpdateData(data.Points, data.ToneNumber, data.NumberOfBits);
			}
		}
	}
}
