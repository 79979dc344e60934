/*
 * Hosts a TRMS display module and feeds it acquired samples. Main creates and initializes the
 * module, creates the LVTrms app with an acquisition address, starts the acquisition client
 * thread, and then runs the app. StartThreads gives InitializeData and UpdateData to LVAcqClient
 * as callbacks. UpdateData converts each sample to the unit chosen in Settings[0], and the refresh
 * mode in Settings[3] decides whether the sample is shown.
 */
using System;
using System.Windows.Forms;
using RaltaLia.Acq;
using RaltaLia.AcqInterfaces;
using RaltaLia.Instruments.LVTrms;
using RaltaLia.Localization;


namespace RaltaLia.CyriNia.LVTrmsDcts
{
	/// <summary>
	/// 	Summary description for LVTrmsDctsModule.
	/// </summary>
	public class LVTrmsDctsModule : LVTrmsModule
	{
		IAcqClient acqClient;
		TrmsData currentData;
     
		#region Entry Point

		[STAThread]
		static void Main(string[] args) 
		{
            LVLanguage.InitializeResourceManager();
            LVTrmsDctsModule localModule;
            LVTrms dcts;
            if (args.Length >= 2) 
            {
                        // args[1] is parsed as a 32-bit integer and used as the parent window
                        // handle, and it is also passed on to LVTrms. args[0] is the acquisition
                        // address. A non-numeric args[1] makes Convert.ToInt32 throw.
                        localModule = new LVTrmsDctsModule((IntPtr)Convert.ToInt32(args[1]));
                        localModule.Initialize();
                        dcts = new LVTrms(localModule, args[0], args[1]);
			}
			else 
			{
                // With fewer than two arguments there is no parent window, and the app uses the
                // local endpoint on port 9100.
                localModule = new LVTrmsDctsModule(IntPtr.Zero);
                localModule.Initialize();
                dcts = new LVTrms(localModule, "tcp://localhost:" + 9100 + "/CyriNiaAcq.rem", "");
			}

            // The client starts only after the LVTrms app exists, because InitializeData looks
            // that app up through LVApp.GetApp.
            localModule.StartThreads();
            Application.EnableVisualStyles();
            Application.DoEvents();

			dcts.run();
		}
		#endregion

		#region Constructors

		public LVTrmsDctsModule(IntPtr hParent) : base(hParent, new LVTrmsSettings())
		{
			// Activator.GetObject returns a remoting proxy for the factory at the local port 9100
			// endpoint.
			mAcqFactory = (IFactory) Activator.GetObject(typeof(IFactory), "tcp://localhost:" + 9100 + "/CyriNiaAcq.rem");
		}
		#endregion

		#region Public methods

		public override void OnSettingsChanged(object sender, EventArgs e)
		{
		}
	
		public override void StartInstrument(System.Type instrument)
		{		
		}
		
		public override void Dispose()
		{
			((LVAcqClient) acqClient).StopThread();
			base.Dispose ();
		}

		#endregion
		
		public void StartThreads() 
		{
			acqClient = new LVAcqClient(new InitializeAcq(InitializeData), new UpdateData(UpdateData));
			((LVAcqClient) acqClient).ResumeThread();
		}


		#region Data Acquistion methods

		protected override void InitializeAcq() {}

		protected IAcqDataProvider InitializeData() 
		{
			IBasicAcqDataProvider dataProp = (IBasicAcqDataProvider) ((LVTrms) LVApp.GetApp(typeof(LVTrms))).AcqFactory.CreateInstance(typeof(IBasicAcqDataProvider), null);
			// The provider is asked to deliver TrmsData samples, with a count of 1.
			dataProp.InitDataReception(typeof(TrmsData), 1);
			return dataProp; 
		}

		protected override void UpdateData(LVAcqData[] aData)
		{
			// Settings[3] holds the refresh mode. In any mode other than ContinuousRefresh or
			// Refresh, incoming data is dropped and the display keeps its last value.
			if ((LVTrmsSettings.RefreshMode) ((LVModule) LVTrms.GetApp().Module).Settings[3].Value == LVTrmsSettings.RefreshMode.ContinuousRefresh) 
			{
				Mode units = (Mode) this.Settings[0].Value;
				// Only the first element of aData is read.
				currentData = (TrmsData) aData[0];
				((LVTrmsModuleForm) ModuleForm).UpdateDisplay(currentData.TrmsValue(units));
			}
			else if ((LVTrmsSettings.RefreshMode) ((LVModule) LVTrms.GetApp().Module).Settings[3].Value == LVTrmsSettings.RefreshMode.Refresh) 
            {
				// Refresh is a single-shot mode: this sample is shown, then the mode is set to
				// Stopped, so later samples are dropped until the mode changes.
				Mode units = (Mode) this.Settings[0].Value;
				currentData = (TrmsData) aData[0];
				((LVTrmsModuleForm) ModuleForm).UpdateDisplay(currentData.TrmsValue(units));
                ((LVModule)LVTrms.GetApp().Module).Settings[3].Value = LVTrmsSettings.RefreshMode.Stopped;
			}
		}

		#endregion
	}
}
