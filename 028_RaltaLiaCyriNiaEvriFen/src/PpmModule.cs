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

			CyriNiaModuleFrm.GeneratorCombination = GeneratorCombination.A_AND_B;
			mModuleForm = new PpmModuleForm();
			string port = "";
			port = MelvoTo.GetApp().Settings[CyriNiaSettings.Setting.COM].ToString();
			mModuleForm.SetStatusBarText(ConnectionMode, port);

			mControls.Add(mModuleForm);

			return 0;
		}

		protected override void InitializeAcq() {
			string root = System.Windows.Forms.Application.StartupPath;

			mAcqFactory = new CyriNiaAcqFactory(9100);
			// Simulation is requested only when the mode is already SIMULATION. The connection
			// state checked below can still downgrade an online request.
			if(ConnectionMode == ModuleConnectionMode.SIMULATION) {
				mFunctionality = new PpmFunctionality(mAcqFactory, true);
			} else {
				mFunctionality = new PpmFunctionality(mAcqFactory);
			}

			// When no connection is found the application closes. Both SIMULATION and DISCONNECTED
			// fall back to simulation mode. Any other state leaves ConnectionMode unchanged.
			if(((PpmFunctionality) mFunctionality).ConnectionState == ConnectionState.CONNECTION_NOT_FOUND) {
				throw new CloseAppRequest();
			} else if(((PpmFunctionality) mFunctionality).ConnectionState == ConnectionState.SIMULATION || ((PpmFunctionality) mFunctionality).ConnectionState == ConnectionState.DISCONNECTED) {
				ConnectionMode = ModuleConnectionMode.SIMULATION;
			} else {
				if(((PpmFunctionality) mFunctionality).ConnectionState == ConnectionState.CONNECTED) {
					ConnectionMode= ModuleConnectionMode.ONLINE;
				}
			}
			((PpmFunctionality) mFunctionality).ConnectionStateChanged += new EventHandler(ConnectionStateChanged);
			// The handler is attached before Start so that no state change raised during startup
			// is missed.
			mFunctionality.Start();

			base.InitializeAcq();
		}

		protected void ConnectionStateChanged(object sender, EventArgs e) {
			if(((PpmFunctionality) mFunctionality).ConnectionState == ConnectionState.DISCONNECTED) {
				// A disconnect shows simulation with an empty port.
				mModuleForm.SetStatusBarText(ModuleConnectionMode.SIMULATION, "");
			} else {
				// The second call runs unconditionally and overwrites the first, so the status bar
				// always shows ONLINE with the port.
				if(((PpmFunctionality) mFunctionality).ConnectionState == ConnectionState.CONNECTED) {
					string port = "";
					port = MelvoTo.GetApp().Settings[CyriNiaSettings.Setting.COM].ToString();
					mModuleForm.SetStatusBarText(ConnectionMode, port);
					mModuleForm.SetStatusBarText(ModuleConnectionMode.ONLINE, port);
				}
			}
		}
	}
}
