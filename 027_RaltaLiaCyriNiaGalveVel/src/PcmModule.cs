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
			CyriNiaModuleFrm.GeneratorCombination = GeneratorCombination.A1Only;
			mModuleForm = new PcmModuleForm();

			// The status bar shows the acquisition setting (MyAcq) next to the connection mode.
			// InitializeAcq must run first so that ConnectionMode is final.
			string veriString = ((CyriNiaSettings)((LVApp)MelvoTo.GetApp()).Settings)[CyriNiaSettings.Setting.MyAcq].ToString();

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
			if (ConnectionMode == ModuleConnectionMode.Prerecorded)
			{
				mFunctionality = new PcmFunctionality(mAcqFactory, true);
			}
			else
			{
				mFunctionality = new PcmFunctionality(mAcqFactory);
			}

			// proceed according rt-mm availability
			if (((PcmFunctionality)mFunctionality).ConnectionState == ConnectionState.Unknown)
			{
				// force application shutdown
				throw new CloseAppRequest();
			}
			else if (((PcmFunctionality)mFunctionality).ConnectionState == ConnectionState.Initialized ||
					 ((PcmFunctionality)mFunctionality).ConnectionState == ConnectionState.Simulating)
			{
				ConnectionMode = ModuleConnectionMode.Prerecorded;
			}
			else if (((PcmFunctionality)mFunctionality).ConnectionState == ConnectionState.AnalogHwDetected)
			{
				ConnectionMode = ModuleConnectionMode.Normal;
			}

			((PcmFunctionality)mFunctionality).ConnectionStateChanged += new EventHandler(this.ConnectionStateChanged);
			((PcmFunctionality)mFunctionality).Start();

			
			// acqs
			base.InitializeAcq();
		}
		protected void ConnectionStateChanged(Object sender, EventArgs e)
		{
			// The Simulating state clears the acquisition text. The hardware state shows it again
			// with Normal mode.
			if (((PcmFunctionality)mFunctionality).ConnectionState == ConnectionState.Simulating)
			{
				mModuleForm.SetStatusBarText(ModuleConnectionMode.Prerecorded, "");
			}
			else if (((PcmFunctionality)mFunctionality).ConnectionState == ConnectionState.AnalogHwDetected)
			{
				string veriString = ((CyriNiaSettings)((LVApp)MelvoTo.GetApp()).Settings)[CyriNiaSettings.Setting.MyAcq].ToString();
				mModuleForm.SetStatusBarText(ConnectionMode, veriString);
				mModuleForm.SetStatusBarText(ModuleConnectionMode.Normal, veriString);
			}
		}
	}
}
