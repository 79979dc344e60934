/*
 * Runs the logic analyser instrument as its own process, reaching a local acquisition service
 * through .NET Remoting. Main builds the module, then the LVLogicAnalyser app around it, then
 * starts the acquisition client thread and enters the app's run loop. The client is handed two
 * callbacks: InitializeData, which builds the data provider, and UpdateData, which receives arrays
 * of acquired data. UpdateData decodes the first LogicAnalyserData, copies its sample time into
 * the shared settings and passes the bits and probe states to the module form.
 */
using System;
using System.Windows.Forms;
using RaltaLia.Acq;
using RaltaLia.Instruments.LVLogicAnalyser;
using RaltaLia.Localization;
using RaltaLia.AcqInterfaces;

namespace RaltaLia.CyriNia.LVLogicAnalyserDcts
{
	public class LVLogicAnalyserDctsModule : LVLogicAnalyserModule
	{
		/// <summary>
		/// Created by StartThreads. Dispose casts it back to LVAcqClient to stop its thread.
		/// </summary>
		private IAcqClient acqClient;
		/// <summary>
		/// Last decoded block, replaced on every non-empty UpdateData call.
		/// </summary>
		private LogicAnalyserData curvePoints;

		#region Main
		[STAThread]
		static void Main(string[] args)
		{
			LVLanguage.InitializeResourceManager();
			LVLogicAnalyserDctsModule module;
			RaltaLia.Instruments.LVLogicAnalyser.LVLogicAnalyser dutApp;

			// With two or more arguments, args[0] is the remoting URL and args[1] the parent
			// window handle as a decimal int, which is also passed to the app. A non-numeric
			// args[1] makes Convert.ToInt32 throw. Otherwise the handle is zero and the default
			// local URL is used.
			if (args.Length >= 2)
			{
				module = new LVLogicAnalyserDctsModule(new IntPtr(Convert.ToInt32(args[1])));
				module.Initialize();
				dutApp = new RaltaLia.Instruments.LVLogicAnalyser.LVLogicAnalyser(module, args[0], args[1]);
			}
			else
			{
				module = new LVLogicAnalyserDctsModule(new IntPtr((int)0));
				module.Initialize();
				dutApp = new RaltaLia.Instruments.LVLogicAnalyser.LVLogicAnalyser(module, "tcp://localhost:" + 9100 + "/CyriNiaAcq.rem", "");
			}

			// Threads start only after dutApp exists, because InitializeData and UpdateData look
			// the app up through GetApp.
			module.StartThreads();

			Application.EnableVisualStyles();
			Application.DoEvents();
			dutApp.run();
		}
		#endregion

		#region Constructor
		public LVLogicAnalyserDctsModule(IntPtr hParent) : base(hParent, new LVLogicAnalyserDctsSettings())
		{
			// Activator.GetObject only builds a remoting proxy, so an unreachable service shows up
			// on the first factory call, not here.
			mAcqFactory = (IFactory) Activator.GetObject(typeof(IFactory), "tcp://localhost:" + 9100 + "/CyriNiaAcq.rem");
		}
		#endregion

		#region Methods
		public override void OnSettingsChanged(object sender, EventArgs e)
		{

		}

		public override void StartInstrument(Type instrument)
		{

		}

		public void StartThreads()
		{
			// The client thread drives both callbacks: InitializeData to get a provider and
			// UpdateData for received data.
			acqClient = new LVAcqClient(new InitializeAcq(InitializeData), new UpdateData(UpdateData));
			((LVAcqClient) acqClient).ResumeThread();
			return;
		}

		public override void Dispose()
		{
			((LVAcqClient) acqClient).StopThread();
			base.Dispose();
		}
		#endregion

		#region INSTRUMENT
		protected override void InitializeAcq()
		{

		}

		protected IAcqDataProvider InitializeData()
		{
			// Asks the running app's factory for an IBasicAcqDataProvider, casts it to the
			// concrete LVBasicAcqDataProvider, and registers LogicAnalyserData as the type to
			// receive.
			LVBasicAcqDataProvider lVBasicAcqDataProvider = (LVBasicAcqDataProvider) ((RaltaLia.Instruments.LVLogicAnalyser.LVLogicAnalyser) LVApp.GetApp(typeof(RaltaLia.Instruments.LVLogicAnalyser.LVLogicAnalyser))).AcqFactory.CreateInstance(typeof(IBasicAcqDataProvider), null);
			lVBasicAcqDataProvider.InitDataReception(typeof(LogicAnalyserData), 1);
			return lVBasicAcqDataProvider;
		}

		protected void UpdateData(LVAcqData[] aData)
		{
			LVLogicAnalyserSettings setting = (LVLogicAnalyserSettings) RaltaLia.Instruments.LVLogicAnalyser.LVLogicAnalyser.GetApp().Module.Settings;

			if (aData == null || aData.Length == 0)
			{
				return;
			}

			// Only the first element is decoded; any further elements are ignored.
			curvePoints = (LogicAnalyserData) aData[0];

			// For example, a TimePerSample of 0.002 stores 2.
			setting[(int) LVLogicAnalyserSettings.Setting.DisplayTimeMs].Value = curvePoints.TimePerSample*1000;

			// A failing form refresh is traced rather than rethrown, so the exception never leaves
			// UpdateData.
			try
			{
				((LVLogicAnalyserModuleForm) ModuleForm).UpdateData(curvePoints.Bits, curvePoints.ProbeConnected);
			}
			catch
			{
				System.Diagnostics.Trace.Write("Erreur dans le refresh des données");
			}
		}
		#endregion
	}
}
