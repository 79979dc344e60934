/*
 * Sets up the module: it picks the settings, opens the acquisition connection and builds the
 * module form. Initialize runs InitializeAcq first, which creates the functionality, maps its
 * connection state onto ConnectionMode, hooks ConnectionStateChanged and starts it. After that,
 * Initialize creates the form and writes the mode and device id into its status bar.
 */
using System;
using System.Windows.Forms;

using RaltaLia.Drawing;
using RaltaLia.Acq;

namespace RaltaLia.CyriNia.DorlaNia
{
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

            // The generator combination is fixed before the module form is created.
            CyriNiaModuleFrm.GeneratorCombination = CyriNia.GeneratorCombination.FuncGeneratorA;

            mModuleForm = new PamModuleForm ();

            string id;

            // The id shown next to the mode is the RtmIp application setting turned into text.
            id = ((CyriNiaSettings)((LVApp)(MelvoTo.GetApp())).Settings)[CyriNiaSettings.Setting.RtmIp].ToString ();
            mModuleForm.SetStatusBarText (this.ConnectionMode, id);

            mControls.Add (mModuleForm);

            // Initialization ends by returning 0.
            return 0;
        }

        protected override void InitializeAcq ()
        {
		    string strStartUpPath = System.Windows.Forms.Application.StartupPath;

            mAcqFactory = new CyriNiaAcqFactory (new object[] {9100});

            // In simulation the functionality is built with the extra true argument, and otherwise
            // with the factory alone.
            if (ConnectionMode == ModuleConnectionMode.SIMULATION)
            {
                mFunctionality = new PamFunctionality (mAcqFactory, true);
            }
            else
            {
                mFunctionality = new PamFunctionality (mAcqFactory);
            }

            // An Exit state ends start-up here with CloseAppRequest, before any handler is hooked
            // or Start is called.
            if (((LVRtmFunctionality) ((PamFunctionality) mFunctionality)).ConnectionState == ConnectionState.Exit)
            {
                throw new CloseAppRequest ();
            }

            if (((LVRtmFunctionality) ((PamFunctionality) mFunctionality)).ConnectionState == ConnectionState.StandAlone)
            {
                // A fall back to stand-alone counts as simulation mode. Any other state leaves
                // ConnectionMode unchanged.
                ConnectionMode = ModuleConnectionMode.SIMULATION;
            }
            else if (((LVRtmFunctionality) ((PamFunctionality) mFunctionality)).ConnectionState == ConnectionState.Connected)
            {
                // Being connected overrides whatever mode was requested.
                ConnectionMode = ModuleConnectionMode.CONNECTED;
            }

            ((LVRtmFunctionality) ((PamFunctionality) mFunctionality)).ConnectionStateChanged += new EventHandler(ConnectionStateChanged);
            ((LVFunctionality) ((PamFunctionality) mFunctionality)).Start ();

            // The base initialization runs last, after the functionality has been started.
            base.InitializeAcq ();
        }

        /// <summary>
        /// A fall back to stand-alone clears the device id in the status bar. On Connected, the text
        /// is written for the current mode and then for CONNECTED, so the CONNECTED text is what
        /// remains.
        /// </summary>
        protected void ConnectionStateChanged (object sender, EventArgs e)
        {
            // Start runs in InitializeAcq before Initialize creates mModuleForm, so state changes
            // reported before then are ignored here.
            if (mModuleForm == null)
                return;
            if (((LVRtmFunctionality) ((PamFunctionality) mFunctionality)).ConnectionState == ConnectionState.StandAlone)
            {
                mModuleForm.SetStatusBarText (ModuleConnectionMode.SIMULATION, "");
            }
            else if (((LVRtmFunctionality) mFunctionality).ConnectionState == ConnectionState.Connected)
            {
                String id;

                id = ((CyriNiaSettings)((LVApp)(MelvoTo.GetApp())).Settings)[CyriNiaSettings.Setting.RtmIp].ToString ();
                mModuleForm.SetStatusBarText (ConnectionMode, id);
                mModuleForm.SetStatusBarText (ModuleConnectionMode.CONNECTED, id);
            }
        }
    }
}
