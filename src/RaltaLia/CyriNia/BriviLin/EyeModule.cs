/*
 * Sets up the eye-diagram module: the constructor installs EyeSettings, and Initialize builds
 * acquisition, selects the PRBS generator combination, creates the module form and shows the
 * connection mode with the RtmIp setting in its status bar. InitializeAcq creates an
 * EyeFunctionality, simulated when the module is already in simulation mode, maps its connection
 * state onto ConnectionMode and starts it before the base runs. Later state changes update the
 * status bar through ConnectionStateChanged.
 */
using System;
using RaltaLia.CyriNia;
using RaltaLia.Acq;
using RaltaLia.Localization;
using System.Windows.Forms;


namespace RaltaLia.CyriNia.BriviLin
{
	public class EyeModule : CyriNiaModule
	{
		protected EyeModuleForm mModuleForm;

		public EyeModule()
		{
			mSettings = new EyeSettings();
		}

		public static string ModuleID
		{
			get
			{
				return "99-78-DD-A0-69-34";
			}
		}

		public override void Dispose()
		{
			base.Dispose ();
		}

		public override int Initialize()
		{	
			// Acquisition comes before the form, so a CloseAppRequest thrown for an Exit state
			// leaves Initialize before any form exists.
			this.InitializeAcq();
			CyriNiaModuleFrm.GeneratorCombination = GeneratorCombination.PRBS;
			mModuleForm = new EyeModuleForm();

			String sInfo;
			sInfo = ((CyriNiaSettings)(((MelvoTo)CyriNia.MelvoTo.GetApp()).Settings))[CyriNiaSettings.Setting.RtmIp].ToString();
			this.mModuleForm.SetStatusBarText(ConnectionMode, sInfo);
			mControls.Add(this.mModuleForm);

			return 0;
		}

		protected override void InitializeAcq()
		{
			this.mAcqFactory = new CyriNiaAcqFactory(new object[1]{9100});
			
			if(this.ConnectionMode == ModuleConnectionMode.SIMULATION)
			{
				this.mFunctionality = new EyeFunctionality(this.mAcqFactory, true);
			}
			else
			{
				this.mFunctionality = new EyeFunctionality(this.mAcqFactory);
			}
			
			// An Exit state throws CloseAppRequest, so the state handler is never attached and
			// Start is never called.
			if(((EyeFunctionality)this.mFunctionality).ConnectionState == ConnectionState.Exit)
			{		
				throw new CloseAppRequest();	
			}
			else
				if(((EyeFunctionality)this.mFunctionality).ConnectionState == ConnectionState.StandAlone)
				{
					// The stand-alone state acts as simulation; a connected state acts as connected.
					// Any other state leaves the mode unchanged.
					this.ConnectionMode = ModuleConnectionMode.SIMULATION;
				}
				else
					if(((EyeFunctionality)this.mFunctionality).ConnectionState == ConnectionState.Connected)
					{
						this.ConnectionMode = ModuleConnectionMode.CONNECTED;
					}

			((EyeFunctionality)this.mFunctionality).ConnectionStateChanged += new EventHandler(ConnectionStateChanged);

			((EyeFunctionality)this.mFunctionality).Start();

			base.InitializeAcq();
		}

		protected void ConnectionStateChanged(Object sender, EventArgs e)
		{
			// The handler is attached in InitializeAcq before Initialize creates the form, so
			// events arriving in that gap are dropped.
			if (mModuleForm == null)
				return;
			if(((EyeFunctionality)this.mFunctionality).ConnectionState == ConnectionState.StandAlone)
			{
				mModuleForm.SetStatusBarText(ModuleConnectionMode.SIMULATION, "");
			} 
			else
				if(((EyeFunctionality)this.mFunctionality).ConnectionState == ConnectionState.Connected)
				{
					String sInfo;
					sInfo = ((CyriNiaSettings)(((MelvoTo)CyriNia.MelvoTo.GetApp()).Settings))[CyriNiaSettings.Setting.RtmIp].ToString();
					this.mModuleForm.SetStatusBarText(ConnectionMode, sInfo);
					this.mModuleForm.SetStatusBarText(ModuleConnectionMode.CONNECTED, sInfo);
				}
		}

	}
}
