using System;
using System.Windows.Forms;

using RaltaLia.Acq;
using RaltaLia.Acq.Rtm;

namespace RaltaLia.CyriNia.ValroVik
{
	public class QpskModule : CyriNiaModule
	{
		#region Attributes
		protected QpskModuleForm mModuleForm = null;
		#endregion //Attributes

		#region constructor/destructor
		public QpskModule()
		{
			((LVModule)this).mSettings = new QpskSettings();
		}
		#endregion //constructor/destructor
		#region Accessors and modifiers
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
		/// InitializeAcq must run first; it sets ConnectionMode, which the status bar text then
		/// shows. It may throw CloseAppRequest.
		/// </summary>
		public override int Initialize()
		{
			InitializeAcq();
			CyriNiaModuleFrm.GeneratorCombination = CyriNia.GeneratorCombination.QPSK;
			mModuleForm = new QpskModuleForm();
	
			string name = ((CyriNiaSettings)MelvoTo.GetApp().Settings)[CyriNiaSettings.Setting.INSTRUMENT_RACK_NAME].ToString();
			mModuleForm.SetStatusBarText(ConnectionMode, name);
			
			mControls.Add(mModuleForm);
			
			return 0;
		}
		protected override void InitializeAcq()
		{
			// The constructor argument is passed through to the acquisition factory unchanged.
			mAcqFactory = new CyriNiaAcqFactory(new object[] {9100});
			if (ConnectionMode==ModuleConnectionMode.Offline)
			{
				mFunctionality = new QpskFunctionality(mAcqFactory, true);
			}
			else
			{
				mFunctionality = new QpskFunctionality(mAcqFactory);
			}
			// An expired connection stops the application before any module form exists.
			if (((LVRtmFunctionality)mFunctionality).ConnectionState == ConnectionState.Expired)
			{
				throw new CloseAppRequest();
			}
			// An Authorized state is shown to the user as Offline. Any other state leaves
			// ConnectionMode unchanged.
			if (((LVRtmFunctionality)mFunctionality).ConnectionState == ConnectionState.Offline || ((LVRtmFunctionality)mFunctionality).ConnectionState == ConnectionState.Authorized)
			{
				ConnectionMode = ModuleConnectionMode.Offline;
			}
			else if (((LVRtmFunctionality)mFunctionality).ConnectionState == ConnectionState.Online)
			{
				ConnectionMode = ModuleConnectionMode.Online;
			}

			((LVRtmFunctionality)mFunctionality).ConnectionStateChanged += new EventHandler(ConnectionStateChanged);
			mFunctionality.Start();
			base.InitializeAcq();
		}
		#endregion
		#region Events

		/// <summary>
		/// Only Offline and Online change the status bar. Going offline clears the rack name.
		/// </summary>
		protected void ConnectionStateChanged(object sender, EventArgs e)
		{
			if (((LVRtmFunctionality)mFunctionality).ConnectionState == ConnectionState.Offline)
			{
				this.mModuleForm.SetStatusBarText(ModuleConnectionMode.Offline, "");
			}
			else if (((LVRtmFunctionality)mFunctionality).ConnectionState == ConnectionState.Online)
			{
				String str = ((CyriNiaSettings)MelvoTo.GetApp().Settings)[CyriNiaSettings.Setting.INSTRUMENT_RACK_NAME].ToString();
				mModuleForm.SetStatusBarText(ConnectionMode, str);
				mModuleForm.SetStatusBarText(ModuleConnectionMode.Online, str);
			}
		}
		
		#endregion //Events
	}
}
