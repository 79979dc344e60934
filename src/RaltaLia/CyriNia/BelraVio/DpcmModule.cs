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
			CyriNiaModuleFrm.GeneratorCombination = GeneratorCombination.FuncGeneratorA;

			mModuleForm = new DpcmModuleForm();

            // The status bar starts with the RTM address from the global settings, along with the
            // connection mode that InitializeAcq settled on.
            string deviceString = ((CyriNiaSettings)((LVApp)MelvoTo.GetApp()).Settings)[CyriNiaSettings.Setting.RtmIp].ToString();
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

			// In simulation mode the functionality is built in its simulated form, through the
			// extra true argument.
			if (ConnectionMode == ModuleConnectionMode.SIMULATION)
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
            if (((DpcmFunctionality)mFunctionality).ConnectionState == ConnectionState.Exit)
            {
                // The user chose to quit, so the application is asked to close instead of going
                // on.
                throw new CloseAppRequest();
            }
            // When the connection fell back to stand-alone, the module runs in simulation. Other
            // states leave the mode as it was.
            if (((DpcmFunctionality)mFunctionality).ConnectionState == ConnectionState.StandAlone)
            {
                ConnectionMode = ModuleConnectionMode.SIMULATION;
            }
            else
                if (((DpcmFunctionality)mFunctionality).ConnectionState == ConnectionState.Connected)
                {
                    ConnectionMode = ModuleConnectionMode.CONNECTED;
                }

			((DpcmFunctionality)mFunctionality).ConnectionStateChanged += new EventHandler(ConnectionStateChanged);
			((DpcmFunctionality)mFunctionality).Start();

            // Runs after the functionality has started, following the note above about calling the
            // base implementation.
            base.InitializeAcq();
        }

        protected void ConnectionStateChanged(object sender, EventArgs e)
        {
            if (mModuleForm == null)
                return;
            if (((DpcmFunctionality)mFunctionality).ConnectionState == ConnectionState.StandAlone)
            {
                // When the hardware drops, the status shows simulation with no address.
                mModuleForm.SetStatusBarText(ModuleConnectionMode.SIMULATION, "");
            }
            else if ((((DpcmFunctionality)mFunctionality).ConnectionState == ConnectionState.Connected))
            {
                string deviceString = ((CyriNiaSettings)((LVApp)MelvoTo.GetApp()).Settings)[CyriNiaSettings.Setting.RtmIp].ToString();
                mModuleForm.SetStatusBarText(ConnectionMode, deviceString );
                // The second call overrides the first with CONNECTED, so the status shows
                // connected even if ConnectionMode was still SIMULATION.
                mModuleForm.SetStatusBarText(ModuleConnectionMode.CONNECTED, deviceString );
            }
        }
	}
}
