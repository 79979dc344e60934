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

			CyriNiaModuleFrm.GeneratorCombination = GeneratorCombination.Power_Analysis_1;
			mModuleForm = new FhssModuleForm();

			// Update the communication status
            String leftText = MelvoTo.GetApp().Settings[CyriNiaSettings.Setting.SerialNumber].ToString();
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

			if (ConnectionMode == ModuleConnectionMode.LocalCommunication)
				mFunctionality = new FhssFunctionality(mAcqFactory, true);
			else
				mFunctionality = new FhssFunctionality(mAcqFactory);

			// A board already in the Running state ends the application instead of starting a
			// second session on it.
			if (mFunctionality.ConnectionState == ConnectionState.Running)
				throw new CloseAppRequest();
			else if (mFunctionality.ConnectionState == ConnectionState.Connected || mFunctionality.ConnectionState == ConnectionState.ReadyToStart)
				ConnectionMode = ModuleConnectionMode.LocalCommunication;
			else if (mFunctionality.ConnectionState == ConnectionState.NotConnected)
				ConnectionMode = ModuleConnectionMode.SimulationMode;
			
			// The handler is attached before Start so that state changes raised while starting
			// still update the status bar.
			mFunctionality.ConnectionStateChanged += new EventHandler(ConnectionStateChanged);
			mFunctionality.Start();
			
			// The base call comes last, after the functionality exists and the connection mode is
			// settled.
			base.InitializeAcq();
		}

		protected void ConnectionStateChanged(object sender, EventArgs e)
		{
			if(mFunctionality.ConnectionState == ConnectionState.Connected)
			{
				mModuleForm.SetStatusBarText(ModuleConnectionMode.LocalCommunication, "");
			}
			else if(mFunctionality.ConnectionState == ConnectionState.NotConnected)
			{
                String leftText = MelvoTo.GetApp().Settings[CyriNiaSettings.Setting.SerialNumber].ToString();
				mModuleForm.SetStatusBarText(ConnectionMode, leftText);
				// The second call overwrites the first, so the bar always ends up showing
				// simulation mode.
				mModuleForm.SetStatusBarText(ModuleConnectionMode.SimulationMode, leftText);
			}
		}
	}
}
