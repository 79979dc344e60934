using System;
using RaltaLia.Acq;

namespace RaltaLia.CyriNia.SydaBex
{
	/// <summary>
	/// The FSK module: its settings, its functionality on the RTM and its window.
	/// </summary>
	public class FskModule : CyriNiaModule
	{
		protected FskModuleForm mModuleForm;

		public FskModule()
		{
			mSettings = new FskSettings();
		}

		/// <summary>
		/// InitializeAcq runs first: the documents the form builds read the acquisition factory,
		/// and the status bar shows the connection mode it settles.
		/// </summary>
		public override int Initialize()
		{
			InitializeAcq();
			mModuleForm = new FskModuleForm();
			mModuleForm.SetStatusBarText(ConnectionMode, ((CyriNiaSettings)MelvoTo.GetApp().Settings)[CyriNiaSettings.Setting.RtmIp].ToString());
			mControls.Add(mModuleForm);
			return 0;
		}

		/// <summary>
		/// An Exit state closes the application; StandAlone runs in simulation.
		/// </summary>
		protected override void InitializeAcq()
		{
			mAcqFactory = new CyriNiaAcqFactory(new object[] { 9100 });
			if (ConnectionMode == ModuleConnectionMode.SIMULATION)
			{
				mFunctionality = new FskFunctionality(mAcqFactory, true);
			}
			else
			{
				mFunctionality = new FskFunctionality(mAcqFactory);
			}
			if (((FskFunctionality)mFunctionality).ConnectionState == ConnectionState.Exit)
			{
				throw new CloseAppRequest();
			}
			if (((FskFunctionality)mFunctionality).ConnectionState == ConnectionState.StandAlone)
			{
				ConnectionMode = ModuleConnectionMode.SIMULATION;
			}
			else if (((FskFunctionality)mFunctionality).ConnectionState == ConnectionState.Connected)
			{
				ConnectionMode = ModuleConnectionMode.CONNECTED;
			}
			((FskFunctionality)mFunctionality).ConnectionStateChanged += new EventHandler(ConnectionStateChanged);
			mFunctionality.Start();
			base.InitializeAcq();
		}

		/// <summary>
		/// Shows the connection the functionality went back to after an error.
		/// </summary>
		protected void ConnectionStateChanged(object sender, EventArgs e)
		{
			if (mModuleForm == null)
				return;
			if (((FskFunctionality)mFunctionality).ConnectionState == ConnectionState.StandAlone)
			{
				mModuleForm.SetStatusBarText(ModuleConnectionMode.SIMULATION, "");
			}
			else if (((FskFunctionality)mFunctionality).ConnectionState == ConnectionState.Connected)
			{
				mModuleForm.SetStatusBarText(ModuleConnectionMode.CONNECTED, ((CyriNiaSettings)MelvoTo.GetApp().Settings)[CyriNiaSettings.Setting.RtmIp].ToString());
			}
		}
	}
}
