using System;
using System.Windows.Forms;
using RaltaLia.Util;
using RaltaLia.Acq;
using System.Resources;
using System.Reflection;

namespace RaltaLia.CyriNia.GalveVel
{
	/// <summary>
	/// PCM module. It chooses between live hardware and prerecorded mode based on what its
	/// functionality detects at startup.
	/// </summary>
	public class PcmModule : CyriNiaModule
	{
		// module forms
		protected PcmModuleForm mModuleForm;

		public PcmModule()
		{
			mSettings = new PcmSettings();
		}

		public static string ModuleID
		{
			get
			{
				return "23-AE-B4-17-32-66";
			}
		}
		
		public override void Dispose()
		{
			// functionality
			base.Dispose();
		}
		public override int Initialize()
		{
			// acqs
			InitializeAcq();

			// module forms
			CyriNiaModuleFrm.GeneratorCombination = GeneratorCombination.FuncGeneratorA;
			mModuleForm = new PcmModuleForm();

			// The status bar shows the RTM address next to the connection mode.
			// InitializeAcq must run first so that ConnectionMode is final.
			string veriString = ((CyriNiaSettings)((LVApp)MelvoTo.GetApp()).Settings)[CyriNiaSettings.Setting.RtmIp].ToString();

			mModuleForm.SetStatusBarText(ConnectionMode, veriString);

			mControls.Add(mModuleForm);

			return 0;
		}
		//----------
		//Function   : InitializeAcq
		//Domain     : MelvoTo.Module
		//Description: intends to initialize the Acq mechanisms/functionalities
		//----------
		protected override void InitializeAcq()
		{

			string appPath = Application.StartupPath;

			// The argument passed to the acquisition factory is fixed at 9100.
			mAcqFactory = new CyriNiaAcqFactory(new object[]{9100});
			
			// create module's functionality
			if (ConnectionMode == ModuleConnectionMode.SIMULATION)
			{
				mFunctionality = new PcmFunctionality(mAcqFactory, true);
			}
			else
			{
				mFunctionality = new PcmFunctionality(mAcqFactory);
			}

			// proceed according rt-mm availability
			if (((PcmFunctionality)mFunctionality).ConnectionState == ConnectionState.Exit)
			{
				// force application shutdown
				throw new CloseAppRequest();
			}
			else if (((PcmFunctionality)mFunctionality).ConnectionState == ConnectionState.StandAlone)
			{
				ConnectionMode = ModuleConnectionMode.SIMULATION;
			}
			else if (((PcmFunctionality)mFunctionality).ConnectionState == ConnectionState.Connected)
			{
				ConnectionMode = ModuleConnectionMode.CONNECTED;
			}

			((PcmFunctionality)mFunctionality).ConnectionStateChanged += new EventHandler(this.ConnectionStateChanged);
			((PcmFunctionality)mFunctionality).Start();

			
			// acqs
			base.InitializeAcq();
		}
		protected void ConnectionStateChanged(Object sender, EventArgs e)
		{
			if (mModuleForm == null)
				return;
			// The StandAlone state clears the address text. The Connected state shows it again
			// with CONNECTED mode.
			if (((PcmFunctionality)mFunctionality).ConnectionState == ConnectionState.StandAlone)
			{
				mModuleForm.SetStatusBarText(ModuleConnectionMode.SIMULATION, "");
			}
			else if (((PcmFunctionality)mFunctionality).ConnectionState == ConnectionState.Connected)
			{
				string veriString = ((CyriNiaSettings)((LVApp)MelvoTo.GetApp()).Settings)[CyriNiaSettings.Setting.RtmIp].ToString();
				mModuleForm.SetStatusBarText(ConnectionMode, veriString);
				mModuleForm.SetStatusBarText(ModuleConnectionMode.CONNECTED, veriString);
			}
		}
	}
}
