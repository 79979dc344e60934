using System;
using System.Windows.Forms;

namespace RaltaLia.CyriNia.BelraDor
{
	/// <summary>
	/// Summary description for DeltaCvsdModule.
	/// </summary>
	public class DeltaCvsdModule : CyriNiaModule

	{
		#region Base class overrides

		/// <summary>
		/// Ctor
		/// </summary>
		public DeltaCvsdModule()
		{

			// Settings are created before Initialize so the document's constructor can read slope
			// and mode.
			mSettings = new DeltaCvsdSettings();
		}

		public static string ModuleID
		{
			get { return "07-27-E4-CF-26-0A"; }
		}

		/// <summary>
		/// Dispose
		/// </summary>
		public override void Dispose()
		{
			base.Dispose();
		}

		/// <summary>
		/// Initialize
		/// </summary>
		/// <returns> 0 if success </returns>
		public override int Initialize()
		{
			// Initialize the acq
			InitializeAcq();

			// The value 7 is cast straight to GeneratorCombination.
			CyriNiaModuleFrm.GeneratorCombination = (GeneratorCombination)7;

			mModuleForm = new DeltaCvsdModuleForm();
			
			
			// The configured address is shown in the status bar next to the connection mode.
			string connectAt = ((CyriNiaSettings)((LVApp) MelvoTo.GetApp()).Settings)[CyriNiaSettings.Setting.RtmIp].ToString();
            
			mModuleForm.SetStatusBarText(ConnectionMode, connectAt);

			mControls.Add(mModuleForm);

			return 0;
		}

		protected override void InitializeAcq()
		{
			String currentDir = System.Windows.Forms.Application.StartupPath;

			// The acquisition factory is built on 9100.
			mAcqFactory = new CyriNiaAcqFactory(new object[] { 9100 });

			// Simulation mode makes the functionality object with the extra true argument; other
			// modes use the default form.
			if (ConnectionMode == ModuleConnectionMode.SIMULATION)
			{
				mFunctionality = new DeltaCvsdFunctionality(mAcqFactory, true);
			}
			else
			{
				mFunctionality = new DeltaCvsdFunctionality(mAcqFactory);
			}
			// An Exit state closes the application through CloseAppRequest before any event
			// handler is attached.
			if (((DeltaCvsdFunctionality) mFunctionality).ConnectionState == Acq.ConnectionState.Exit)
			{
				throw new Acq.CloseAppRequest();
			}
			// StandAlone counts as simulation; Connected as connected; other states leave
			// ConnectionMode unchanged.
			if(((DeltaCvsdFunctionality) mFunctionality).ConnectionState == Acq.ConnectionState.StandAlone)
			{
				ConnectionMode = ModuleConnectionMode.SIMULATION;
			}
			else if(((DeltaCvsdFunctionality) mFunctionality).ConnectionState == Acq.ConnectionState.Connected)
			{
				ConnectionMode = ModuleConnectionMode.CONNECTED;
			}

			((DeltaCvsdFunctionality) mFunctionality).ConnectionStateChanged += new System.EventHandler(ConnectionStateChanged);
			((DeltaCvsdFunctionality) mFunctionality).Start();

			// The base runs only after the functionality has started and ConnectionMode is
			// settled.
			base.InitializeAcq();
		}
		#endregion

		/// <summary>
		/// Only StandAlone and Connected change the status bar; other states are ignored.
		/// </summary>
		protected void ConnectionStateChanged(object sender, EventArgs e)
		{
			if (mModuleForm == null)
			{
				return;
			}
			if (((DeltaCvsdFunctionality) mFunctionality).ConnectionState == Acq.ConnectionState.StandAlone)
			{
				mModuleForm.SetStatusBarText(ModuleConnectionMode.SIMULATION, "");
			}
			else if (((DeltaCvsdFunctionality) mFunctionality).ConnectionState == Acq.ConnectionState.Connected)
			{
				string connectAt = ((CyriNiaSettings)((LVApp) MelvoTo.GetApp()).Settings)[CyriNiaSettings.Setting.RtmIp].ToString();
				// The status bar is written twice; the second call, with CONNECTED, is the one that
				// stays visible.
				mModuleForm.SetStatusBarText(ConnectionMode, connectAt);
				mModuleForm.SetStatusBarText(ModuleConnectionMode.CONNECTED, connectAt);
			}
		}


		protected DeltaCvsdModuleForm mModuleForm;
	}
}
