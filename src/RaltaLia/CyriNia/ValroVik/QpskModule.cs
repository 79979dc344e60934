/*
 * Sets up the QPSK module: its settings, its acquisition factory and functionality, and its main
 * form. Initialize runs InitializeAcq first, so an Exit connection state throws CloseAppRequest
 * before any form is created. InitializeAcq also moves ConnectionMode from the functionality's
 * connection state. Later state changes reach ConnectionStateChanged, which updates the form's
 * status bar with the RTM address from application settings.
 */
using System;
using System.Windows.Forms;

using RaltaLia.Acq;
using RaltaLia.Acq.Rtm;

namespace RaltaLia.CyriNia.ValroVik
{
	public class QpskModule : CyriNiaModule
	{
		#region Attributes
		/// <summary>
		/// Stays null until Initialize creates the form, so ConnectionStateChanged returns early on
		/// events before then.
		/// </summary>
		protected QpskModuleForm mModuleForm = null;
		#endregion //Attributes

		#region constructor/destructor
		public QpskModule()
		{
			this.mSettings = new QpskSettings();
		}
		#endregion //constructor/destructor
		#region Accessors and modifiers
		/// <summary>
		/// Fixed identifier string for this module.
		/// </summary>
		public static string ModuleID
		{
			get
			{
                return "77-A4-B1-7E-76-66";
			}
		}
		#endregion	//Accessors and modifiers
		#region Methods
		#region Enumerators
		#endregion //Enumerators
		public override void Dispose()
		{
			base.Dispose();
		}

		/// <summary>
		/// The order matters: acquisition first, then generator flags, then the form, whose status
		/// bar shows the connection mode set during InitializeAcq. Returns 0 on completion.
		/// </summary>
		public override int Initialize()
		{
			InitializeAcq();
			// Enables the PRBS and Noise generator combination flags together.
			CyriNiaModuleFrm.GeneratorCombination = CyriNia.GeneratorCombination.PRBS | CyriNia.GeneratorCombination.Noise;
			mModuleForm = new QpskModuleForm();
	
			string name = ((CyriNiaSettings)MelvoTo.GetApp().Settings)[CyriNiaSettings.Setting.RtmIp].ToString();
			mModuleForm.SetStatusBarText(ConnectionMode, name);
			
			mControls.Add(mModuleForm);
			
			return 0;
		}
		protected override void InitializeAcq()
		{
			// The factory gets a single constructor argument, 9100.
			mAcqFactory = new CyriNiaAcqFactory(new object[] {9100});
			if (ConnectionMode==ModuleConnectionMode.SIMULATION)
			{
				// The extra true argument is passed only when the module runs in simulation mode.
				mFunctionality = new QpskFunctionality(mAcqFactory, true);
			}
			else
			{
				mFunctionality = new QpskFunctionality(mAcqFactory);
			}
			// An Exit state stops the application before any module form exists.
			if (((LVRtmFunctionality)mFunctionality).ConnectionState == ConnectionState.Exit)
			{
				throw new CloseAppRequest();
			}
			// A StandAlone state is shown to the user as simulation. Any other state leaves
			// ConnectionMode unchanged.
			if (((LVRtmFunctionality)mFunctionality).ConnectionState == ConnectionState.StandAlone)
			{
				ConnectionMode = ModuleConnectionMode.SIMULATION;
			}
			else if (((LVRtmFunctionality)mFunctionality).ConnectionState == ConnectionState.Connected)
			{
				ConnectionMode = ModuleConnectionMode.CONNECTED;
			}

			((LVRtmFunctionality)mFunctionality).ConnectionStateChanged += new EventHandler(ConnectionStateChanged);
			mFunctionality.Start();
			base.InitializeAcq();
		}
		#endregion
		#region Events

		/// <summary>
		/// Only StandAlone and Connected change the status bar. Going stand-alone clears the RTM address.
		/// </summary>
		protected void ConnectionStateChanged(object sender, EventArgs e)
		{
			if (mModuleForm == null)
				return;
			if (((LVRtmFunctionality)mFunctionality).ConnectionState == ConnectionState.StandAlone)
			{
				this.mModuleForm.SetStatusBarText(ModuleConnectionMode.SIMULATION, "");
			}
			else if (((LVRtmFunctionality)mFunctionality).ConnectionState == ConnectionState.Connected)
			{
				// The RTM address is read from application settings each time a connection is
				// made.
				String str = ((CyriNiaSettings)MelvoTo.GetApp().Settings)[CyriNiaSettings.Setting.RtmIp].ToString();
				mModuleForm.SetStatusBarText(ConnectionMode, str);
				mModuleForm.SetStatusBarText(ModuleConnectionMode.CONNECTED, str);
			}
		}
		
		#endregion //Events
	}
}
