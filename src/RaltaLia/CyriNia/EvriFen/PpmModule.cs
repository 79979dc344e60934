using System;
using RaltaLia;
using RaltaLia.Acq;
using Microsoft.Win32;
using RaltaLia.Acq.Rtm;
using RaltaLia.CyriNia;

namespace RaltaLia.CyriNia.EvriFen
{
	public class PpmModule: CyriNiaModule
	{
		public static string ModuleID
		{
			get {return "25-82-AE-FF-B2-CA";}
		}
		protected PpmModuleForm mModuleForm;

		public override void Dispose()
		{
			base.Dispose();
		}

		public PpmModule()
		{
			mSettings = new PpmSettings();
		}

		public override int Initialize()
		{
			InitializeAcq();

			CyriNiaModuleFrm.GeneratorCombination = GeneratorCombination.BOTH;
			mModuleForm = new PpmModuleForm();
			string port = "";
			port = MelvoTo.GetApp().Settings[CyriNiaSettings.Setting.RtmIp].ToString();
			mModuleForm.SetStatusBarText(ConnectionMode, port);

			mControls.Add(mModuleForm);

			return 0;
		}

		protected override void InitializeAcq() {
			string root = System.Windows.Forms.Application.StartupPath;

			mAcqFactory = new CyriNiaAcqFactory(new object[] { 9100 });
			// Simulation is requested only when the mode is already SIMULATION. The connection
			// state checked below can still downgrade an online request.
			if(ConnectionMode == ModuleConnectionMode.SIMULATION) {
				mFunctionality = new PpmFunctionality(mAcqFactory, true);
			} else {
				mFunctionality = new PpmFunctionality(mAcqFactory);
			}

			// On Exit the application closes. StandAlone falls back to simulation mode. Any other
			// state leaves ConnectionMode unchanged.
			if(((PpmFunctionality) mFunctionality).ConnectionState == ConnectionState.Exit) {
				throw new CloseAppRequest();
			} else if(((PpmFunctionality) mFunctionality).ConnectionState == ConnectionState.StandAlone) {
				ConnectionMode = ModuleConnectionMode.SIMULATION;
			} else {
				if(((PpmFunctionality) mFunctionality).ConnectionState == ConnectionState.Connected) {
					ConnectionMode= ModuleConnectionMode.CONNECTED;
				}
			}
			((PpmFunctionality) mFunctionality).ConnectionStateChanged += new EventHandler(ConnectionStateChanged);
			// The handler is attached before Start; state changes raised before the form exists
			// are skipped.
			mFunctionality.Start();

			base.InitializeAcq();
		}

		protected void ConnectionStateChanged(object sender, EventArgs e) {
			if (mModuleForm == null)
				return;
			if(((PpmFunctionality) mFunctionality).ConnectionState == ConnectionState.StandAlone) {
				// A disconnect shows simulation with an empty port.
				mModuleForm.SetStatusBarText(ModuleConnectionMode.SIMULATION, "");
			} else {
				// The second call runs unconditionally and overwrites the first, so the status bar
				// always shows CONNECTED with the port.
				if(((PpmFunctionality) mFunctionality).ConnectionState == ConnectionState.Connected) {
					string port = "";
					port = MelvoTo.GetApp().Settings[CyriNiaSettings.Setting.RtmIp].ToString();
					mModuleForm.SetStatusBarText(ConnectionMode, port);
					mModuleForm.SetStatusBarText(ModuleConnectionMode.CONNECTED, port);
				}
			}
		}
	}
}
