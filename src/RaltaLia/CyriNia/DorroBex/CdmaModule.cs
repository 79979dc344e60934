using System;
using RaltaLia.Acq;

namespace RaltaLia.CyriNia.DorroBex
{
	/// <summary>
	/// The CDMA trainer module: its settings, its functionality on the RTM and its window.
	/// </summary>
	public class CdmaModule : CyriNiaModule
	{
		protected CdmaModuleForm mModuleForm;

		public CdmaModule()
		{
			mSettings = new CdmaSettings();
		}

		/// <summary>
		/// The acquisition starts before the window is built, since the status bar shows the
		/// connection mode it settles. The module has no generator settings panel.
		/// </summary>
		public override int Initialize()
		{
			InitializeAcq();
			CyriNiaModuleFrm.GeneratorCombination = GeneratorCombination.NONE;

			mModuleForm = new CdmaModuleForm();
			string rtmIp = ((CyriNiaSettings)MelvoTo.GetApp().Settings)[CyriNiaSettings.Setting.RtmIp].ToString();
			mModuleForm.SetStatusBarText(ConnectionMode, rtmIp);
			mControls.Add(mModuleForm);

			return 0;
		}

		/// <summary>
		/// Exit closes the application; StandAlone falls back to simulation. Once the
		/// functionality runs, the chip period and bit rate are derived from the RTM's sampling
		/// frequency.
		/// </summary>
		protected override void InitializeAcq()
		{
			mAcqFactory = new CyriNiaAcqFactory(new object[] { 9100 });
			if (ConnectionMode == ModuleConnectionMode.SIMULATION)
			{
				mFunctionality = new CdmaFunctionality(mAcqFactory, true);
			}
			else
			{
				mFunctionality = new CdmaFunctionality(mAcqFactory);
			}

			ConnectionState state = ((LVRtmFunctionality)mFunctionality).ConnectionState;
			if (state == ConnectionState.Exit)
			{
				throw new CloseAppRequest();
			}
			if (state == ConnectionState.StandAlone)
			{
				ConnectionMode = ModuleConnectionMode.SIMULATION;
			}
			else if (state == ConnectionState.Connected)
			{
				ConnectionMode = ModuleConnectionMode.CONNECTED;
			}

			((LVRtmFunctionality)mFunctionality).ConnectionStateChanged += new EventHandler(ConnectionStateChanged);
			mFunctionality.Start();
			((CdmaSettings)mSettings).InitRxTxValues();
			base.InitializeAcq();
		}

		protected void ConnectionStateChanged(object sender, EventArgs e)
		{
			if (mModuleForm == null)
				return;
			ConnectionState state = ((LVRtmFunctionality)mFunctionality).ConnectionState;
			if (state == ConnectionState.StandAlone)
			{
				mModuleForm.SetStatusBarText(ModuleConnectionMode.SIMULATION, "");
			}
			else if (state == ConnectionState.Connected)
			{
				mModuleForm.SetStatusBarText(ModuleConnectionMode.CONNECTED, ((CyriNiaSettings)MelvoTo.GetApp().Settings)[CyriNiaSettings.Setting.RtmIp].ToString());
			}
		}
	}
}
