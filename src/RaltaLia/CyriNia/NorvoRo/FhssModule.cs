using System;
using RaltaLia;
using RaltaLia.Acq;
using RaltaLia.Acq.Rtm;
using RaltaLia.Util;

namespace RaltaLia.CyriNia.NorvoRo
{
	/// <summary>
	/// Summary description for FhssModule.
	/// </summary>
	public class FhssModule : CyriNiaModule
	{
		protected FhssModuleForm mModuleForm;

		public FhssModule() : base()
		{
			mSettings = new FhssSettings();
		}

		public static String ModuleID
		{
			get { return "90-AA-12-F1-45-19"; }
		}

		public override void Dispose()
		{
            base.Dispose();
        }

		public override int Initialize()
		{
			// The acquisition must be set up before the form is built, because the status bar text
			// depends on the connection mode it decides.
			InitializeAcq();

			CyriNiaModuleFrm.GeneratorCombination = GeneratorCombination.NONE;
			mModuleForm = new FhssModuleForm();

			// Update the communication status
            String leftText = MelvoTo.GetApp().Settings[CyriNiaSettings.Setting.RtmIp].ToString();
			mModuleForm.SetStatusBarText(ConnectionMode, leftText);

			// Add the form to the Controls collection so it can be disposed at the right time
			mControls.Add(mModuleForm);
		
			return 0;
		}

		protected override void InitializeAcq()
		{
			String startupPath = System.Windows.Forms.Application.StartupPath;

			// The factory receives a single argument, the number 9100.
			mAcqFactory = new CyriNiaAcqFactory(new Object[]{9100});

			if (ConnectionMode == ModuleConnectionMode.SIMULATION)
				mFunctionality = new FhssFunctionality(mAcqFactory, true);
			else
				mFunctionality = new FhssFunctionality(mAcqFactory);

			// An Exit state ends the application; a StandAlone state falls back to simulation.
			if (((LVRtmFunctionality)mFunctionality).ConnectionState == ConnectionState.Exit)
				throw new CloseAppRequest();
			else if (((LVRtmFunctionality)mFunctionality).ConnectionState == ConnectionState.StandAlone)
				ConnectionMode = ModuleConnectionMode.SIMULATION;
			else if (((LVRtmFunctionality)mFunctionality).ConnectionState == ConnectionState.Connected)
				ConnectionMode = ModuleConnectionMode.CONNECTED;
			
			// The handler is attached before Start; state changes raised before the form exists
			// are skipped, and Initialize sets the status bar text once the form is built.
			((LVRtmFunctionality)mFunctionality).ConnectionStateChanged += new EventHandler(ConnectionStateChanged);
			mFunctionality.Start();
			
			// The base call comes last, after the functionality exists and the connection mode is
			// settled.
			base.InitializeAcq();
		}

		protected void ConnectionStateChanged(object sender, EventArgs e)
		{
			if (mModuleForm == null)
				return;
			if(((LVRtmFunctionality)mFunctionality).ConnectionState == ConnectionState.StandAlone)
			{
				mModuleForm.SetStatusBarText(ModuleConnectionMode.SIMULATION, "");
			}
			else if(((LVRtmFunctionality)mFunctionality).ConnectionState == ConnectionState.Connected)
			{
                String leftText = MelvoTo.GetApp().Settings[CyriNiaSettings.Setting.RtmIp].ToString();
				mModuleForm.SetStatusBarText(ConnectionMode, leftText);
				// The second call overwrites the first, so the bar always ends up showing
				// connected mode.
				mModuleForm.SetStatusBarText(ModuleConnectionMode.CONNECTED, leftText);
			}
		}
	}
}
