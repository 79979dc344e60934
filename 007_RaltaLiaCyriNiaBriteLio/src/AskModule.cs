using System;
using System.Windows.Forms;
using RaltaLia;
using RaltaLia.X;
using RaltaLia.Acq.Rtm;
using RaltaLia.Acq;

namespace RaltaLia.CyriNia.BriteLio
{
	public class AskModule : CyriNia.CyriNiaModule
	{
		public static String ModuleID{
			get {
				// Fixed identifier for this module.
				return "DD-BC-84-16-F5-E6";
			}
		}

		protected AskModuleForm mModuleForm;
		
		public AskModule()
		{
			mSettings = new AskSettings();
		}

		public override void Dispose()
		{
			base.Dispose();
		}

		public override int Initialize()
		{
			this.InitializeAcq();

			// Must be set before AskModuleForm is created below.
			CyriNia.CyriNiaModuleFrm.GeneratorCombination = CyriNia.GeneratorCombination.DG;
			

			mModuleForm = new AskModuleForm();
			String connectionPort = ((CyriNia.CyriNiaSettings) ((LVApp) MelvoTo.GetApp()).Settings)[CyriNiaSettings.Setting.ConnectionPort].ToString();


			mModuleForm.SetStatusBarText(base.ConnectionMode, connectionPort);
			mControls.Add(mModuleForm);

			return 0;
		}

		protected override void InitializeAcq() 
		{
			// Any failure to reach the hardware switches to simulation, except NO_DESTINATION,
			// which closes the application.
			mAcqFactory = new CyriNiaAcqFactory(new object[] { 9100 });
			if (ConnectionMode == ModuleConnectionMode.SIMULATION)
			{
				mFunctionality = new AskFunctionality(mAcqFactory, true);
			}
			else
			{
				mFunctionality = new AskFunctionality(mAcqFactory);
			}
			if (((AskFunctionality) mFunctionality).ConnectionState == ConnectionState.NO_DESTINATION)
			{
				throw new CloseAppRequest();
			}
			// NOT_CONNECTED and NO_RTM fall back to simulation; any other state leaves
			// ConnectionMode unchanged.
			if (((AskFunctionality) mFunctionality).ConnectionState == ConnectionState.NOT_CONNECTED || ((AskFunctionality) mFunctionality).ConnectionState == ConnectionState.NO_RTM)
			{
				ConnectionMode = ModuleConnectionMode.SIMULATION;
			}
			else if (((AskFunctionality) mFunctionality).ConnectionState == ConnectionState.CONNECTED)
			{
				ConnectionMode = ModuleConnectionMode.CONNECTED;
			}
			((AskFunctionality) mFunctionality).ConnectionStateChanged += new EventHandler(ConnectionStateChanged);
			((LVFunctionality) mFunctionality).Start();
			base.InitializeAcq();
		}


		protected void ConnectionStateChanged(object sender, EventArgs e)
		{
			// On disconnect the status bar shows simulation with an empty port; ConnectionMode
			// itself is not changed here.
			if (((AskFunctionality) mFunctionality).ConnectionState == ConnectionState.NOT_CONNECTED)
			{
				mModuleForm.SetStatusBarText(ModuleConnectionMode.SIMULATION, "");
			}
			else if (((LVRtmFunctionality) mFunctionality).ConnectionState == ConnectionState.CONNECTED)
			{
				String connectionPort = ((CyriNia.CyriNiaSettings) ((LVApp) MelvoTo.GetApp()).Settings)[CyriNiaSettings.Setting.ConnectionPort].ToString();
				// The later call with CONNECTED sets the final status text, whatever
				// base.ConnectionMode holds.
				mModuleForm.SetStatusBarText(base.ConnectionMode, connectionPort);
				mModuleForm.SetStatusBarText(ModuleConnectionMode.CONNECTED, connectionPort);
			}
		}
	}
}
