using System;
using System.Windows.Forms;

using RaltaLia.Acq;

namespace RaltaLia.CyriNia.BelraVio
{

    /// <summary>
	/// BelraVio module definition class
	/// </summary>
	public class DpcmModule : CyriNiaModule
	{
        /// <summary>
        /// This fixed string is what ModuleID returns to identify the module.
        /// </summary>
        private const string moduleID = "25-DA-5F-10-CE-12";

		protected DpcmModuleForm mModuleForm;

		/// <summary>
		/// Class constructor
		/// </summary>
		public DpcmModule() : base()
		{
			mSettings = new DpcmSettings();
		}

        public static string ModuleID
        {
            get { return DpcmModule.moduleID; }
        }

		/// <summary>
		/// BelraVio module finalization
		/// </summary>
		public override void Dispose()
		{
			base.Dispose();
		}

		/// <summary>
		/// Module initialization method
		/// </summary>
		/// <returns>0 if the method succeeds</returns>
		public override int Initialize()
		{
			InitializeAcq();
			
			// Selects which function generator setup this module uses; it is set before the module
			// form is created.
			CyriNiaModuleFrm.GeneratorCombination = GeneratorCombination.FunctionGen2;

			mModuleForm = new DpcmModuleForm();

            // The status bar starts with the device name from the global settings, along with the
            // connection mode that InitializeAcq settled on.
            string deviceString = ((CyriNiaSettings)((LVApp)MelvoTo.GetApp()).Settings)[CyriNiaSettings.Setting.ConnectedDeviceName].ToString();
			mModuleForm.SetStatusBarText(this.ConnectionMode, deviceString);

			mControls.Add(mModuleForm);

			return 0;
		}
		/// <summary>
		/// Communication and runtime initialization
		/// </summary>
		protected override void InitializeAcq()
		{
			// NOTE DEVELOPERS :
			// Do not forget to call LVModule.InitializeAcq()
			// in the overriden method if you want to inherit from the default LVModule implementation

			mAcqFactory = new CyriNiaAcqFactory(new object[]{9100});

			// In Standalone mode the functionality is built in its simulated form, through the
			// extra true argument.
			if (ConnectionMode == ModuleConnectionMode.Standalone)
			{
				mFunctionality = 
					new DpcmFunctionality(mAcqFactory, true);
			}
			else
			{
				mFunctionality = 
					new DpcmFunctionality(mAcqFactory);
			}

            //
            // Communication verification
            //
            if (((DpcmFunctionality)mFunctionality).ConnectionState == ConnectionState.HardwareModuleNotAvailable)
            {
                // With no hardware module there is nothing to run, so the application is asked to
                // close instead of going on.
                throw new CloseAppRequest();
            }
            // When the hardware is off or simulated, the module runs standalone. Other states
            // leave the mode as it was.
            if (((DpcmFunctionality)mFunctionality).ConnectionState == ConnectionState.HardwareIsOff || (((DpcmFunctionality)mFunctionality).ConnectionState == ConnectionState.Simulated))
            {
                ConnectionMode = ModuleConnectionMode.Standalone;
            }
            else
                if (((DpcmFunctionality)mFunctionality).ConnectionState == ConnectionState.Connected)
                {
                    ConnectionMode = ModuleConnectionMode.Connected;
                }

			((DpcmFunctionality)mFunctionality).ConnectionStateChanged += new EventHandler(ConnectionStateChanged);
			((DpcmFunctionality)mFunctionality).Start();

            // Runs after the functionality has started, following the note above about calling the
            // base implementation.
            base.InitializeAcq();
        }

        protected void ConnectionStateChanged(object sender, EventArgs e)
        {
            if (((DpcmFunctionality)mFunctionality).ConnectionState == ConnectionState.HardwareIsOff)
            {
                // When the hardware drops, the status shows standalone with no device name.
                mModuleForm.SetStatusBarText(ModuleConnectionMode.Standalone, "");
            }
            else if ((((DpcmFunctionality)mFunctionality).ConnectionState == ConnectionState.Connected))
            {
                string deviceString = ((CyriNiaSettings)((LVApp)MelvoTo.GetApp()).Settings)[CyriNiaSettings.Setting.ConnectedDeviceName].ToString();
                mModuleForm.SetStatusBarText(ConnectionMode, deviceString );
                // The second call overrides the first with Connected, so the status shows
                // connected even if ConnectionMode was still Standalone.
                mModuleForm.SetStatusBarText(ModuleConnectionMode.Connected, deviceString );
            }
        }
	}
}
