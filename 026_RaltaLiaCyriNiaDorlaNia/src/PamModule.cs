using System;
using System.Windows.Forms;

using RaltaLia.Drawing;
using RaltaLia.Acq;

namespace RaltaLia.CyriNia.DorlaNia
{
	/// <summary>
	/// Module entry point: creates its settings, connects the acquisition hardware and builds the
	/// module form.
	/// </summary>
	public class PamModule : CyriNiaModule
    {
        protected PamModuleForm mModuleForm;

        public PamModule() : base ()
        {
            mSettings = new PamSettings ();
        }

        public static string ModuleID
        {
            get
            {
                return "AD-83-54-C7-B2-99";
            }
        }

        public override void Dispose()
        {
            base.Dispose ();
        }

        public override int Initialize ()
        {
            InitializeAcq ();

            // Set before the form is created, so the form can read this value while it is being
            // built.
            CyriNiaModuleFrm.GeneratorCombination = CyriNia.GeneratorCombination.PocketDaqPam;

            mModuleForm = new PamModuleForm ();

            string id;

            id = ((CyriNiaSettings)((LVApp)(MelvoTo.GetApp())).Settings)[CyriNiaSettings.Setting.ConnDeviceId].ToString ();
            mModuleForm.SetStatusBarText (this.ConnectionMode, id);

            mControls.Add (mModuleForm);

            return 0;
        }

        protected override void InitializeAcq ()
        {
		    string strStartUpPath = System.Windows.Forms.Application.StartupPath;

            // If the user cancels the connection dialog, the application is closed instead of
            // continuing without hardware.
            mAcqFactory = new CyriNiaAcqFactory (new object[] {9100});

            if (ConnectionMode == ModuleConnectionMode.Drawing)
            {
                mFunctionality = new PamFunctionality (mAcqFactory, true);
            }
            else
            {
                mFunctionality = new PamFunctionality (mAcqFactory);
            }

            if (((LVRtmFunctionality) ((PamFunctionality) mFunctionality)).ConnectionState == ConnectionState.Cancelled)
            {
                throw new CloseAppRequest ();
            }

            if ((((LVRtmFunctionality) ((PamFunctionality) mFunctionality)).ConnectionState == ConnectionState.Connected) ||
                (((LVRtmFunctionality) ((PamFunctionality) mFunctionality)).ConnectionState == ConnectionState.Simulated))
            {
                // Connected and Simulated both count as Drawing mode. Any other state leaves
                // ConnectionMode unchanged.
                ConnectionMode = ModuleConnectionMode.Drawing;
            }
            else if (((LVRtmFunctionality) ((PamFunctionality) mFunctionality)).ConnectionState == ConnectionState.Selecting)
            {
                ConnectionMode = ModuleConnectionMode.Selecting;
            }

            ((LVRtmFunctionality) ((PamFunctionality) mFunctionality)).ConnectionStateChanged += new EventHandler(ConnectionStateChanged);
            ((LVFunctionality) ((PamFunctionality) mFunctionality)).Start ();

            base.InitializeAcq ();
        }

        /// <summary>
        /// Connected clears the device id in the status bar. In Selecting, the text is written for
        /// the current mode and then for Selecting, so the Selecting text is what remains.
        /// </summary>
        protected void ConnectionStateChanged (object sender, EventArgs e)
        {
            if (((LVRtmFunctionality) ((PamFunctionality) mFunctionality)).ConnectionState == ConnectionState.Connected)
            {
                mModuleForm.SetStatusBarText (ModuleConnectionMode.Drawing, "");
            }
            else if (((LVRtmFunctionality) mFunctionality).ConnectionState == ConnectionState.Selecting)
            {
                String id;

                id = ((CyriNiaSettings)((LVApp)(MelvoTo.GetApp())).Settings)[CyriNiaSettings.Setting.ConnDeviceId].ToString ();
                mModuleForm.SetStatusBarText (ConnectionMode, id);
                mModuleForm.SetStatusBarText (ModuleConnectionMode.Selecting, id);
            }
        }
    }
}
