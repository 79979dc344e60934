/*
 * Creates the acquisition layer, settles the connection mode from the state that AskFunctionality
 * reports, then builds the module form with status bar text. InitializeAcq subscribes to
 * connection changes before the form exists, which is why the handler checks for a null form.
 * Later changes to the connection state update the status bar.
 */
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
				return "DD-BC-84-16-F5-E6";
			}
		}

		protected AskModuleForm mModuleForm;
		
		public AskModule()
		{
			// The settings object is created at construction, before Initialize runs.
			mSettings = new AskSettings();
		}

		public override void Dispose()
		{
			base.Dispose();
		}

		public override int Initialize()
		{
			this.InitializeAcq();

			// This is a static property, so the value applies to the form class as a whole.
			CyriNia.CyriNiaModuleFrm.GeneratorCombination = CyriNia.GeneratorCombination.BOTH;
			

			mModuleForm = new AskModuleForm();
			// The RtmIp setting is shown as text in the status bar.
			String connectionPort = ((CyriNia.CyriNiaSettings) ((LVApp) MelvoTo.GetApp()).Settings)[CyriNiaSettings.Setting.RtmIp].ToString();


			// Shows the connection mode that InitializeAcq has just settled.
			mModuleForm.SetStatusBarText(base.ConnectionMode, connectionPort);
			mControls.Add(mModuleForm);

			// Returns 0 on success. InitializeAcq can end this method by throwing CloseAppRequest
			// instead.
			return 0;
		}

		protected override void InitializeAcq() 
		{
			// Any failure to reach the hardware switches to simulation, except Exit, which closes
			// the application.
			mAcqFactory = new CyriNiaAcqFactory(new object[] { 9100 });
			if (ConnectionMode == ModuleConnectionMode.SIMULATION)
			{
				// The true argument is passed only when the current mode is SIMULATION.
				mFunctionality = new AskFunctionality(mAcqFactory, true);
			}
			else
			{
				mFunctionality = new AskFunctionality(mAcqFactory);
			}
			if (((AskFunctionality) mFunctionality).ConnectionState == ConnectionState.Exit)
			{
				throw new CloseAppRequest();
			}
			// StandAlone falls back to simulation; any other state leaves ConnectionMode
			// unchanged.
			if (((AskFunctionality) mFunctionality).ConnectionState == ConnectionState.StandAlone)
			{
				ConnectionMode = ModuleConnectionMode.SIMULATION;
			}
			else if (((AskFunctionality) mFunctionality).ConnectionState == ConnectionState.Connected)
			{
				ConnectionMode = ModuleConnectionMode.CONNECTED;
			}
			((AskFunctionality) mFunctionality).ConnectionStateChanged += new EventHandler(ConnectionStateChanged);
			((LVFunctionality) mFunctionality).Start();
			base.InitializeAcq();
		}


		protected void ConnectionStateChanged(object sender, EventArgs e)
		{
			// A state change can arrive before Initialize has created the form. In that case it is
			// ignored.
			if (mModuleForm == null)
				return;
			if (((AskFunctionality) mFunctionality).ConnectionState == ConnectionState.StandAlone)
			{
				// In simulation the status bar shows no port text.
				mModuleForm.SetStatusBarText(ModuleConnectionMode.SIMULATION, "");
			}
			else if (((LVRtmFunctionality) mFunctionality).ConnectionState == ConnectionState.Connected)
			{
				String connectionPort = ((CyriNia.CyriNiaSettings) ((LVApp) MelvoTo.GetApp()).Settings)[CyriNiaSettings.Setting.RtmIp].ToString();
				mModuleForm.SetStatusBarText(base.ConnectionMode, connectionPort);
				// This second call always leaves the status at CONNECTED, whatever ConnectionMode
				// holds.
				mModuleForm.SetStatusBarText(ModuleConnectionMode.CONNECTED, connectionPort);
			}
		}
	}
}
