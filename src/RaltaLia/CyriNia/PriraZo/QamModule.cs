/*
 * Creates the module's settings, and on Initialize sets up acquisition before it builds the module
 * form and adds it to mControls. InitializeAcq picks simulation or connected functionality, stops
 * startup when the state is Exit, and sets ConnectionMode from the resulting state before
 * starting. Later, ConnectionStateChanged rewrites the form's status bar from that same state.
 */
using System;
using System.Windows.Forms;
using System.Configuration;
using RaltaLia.CyriNia;
using RaltaLia.Drawing;
using RaltaLia.Acq;
namespace RaltaLia.CyriNia.PriraZo
{
    public class QamModule : CyriNiaModule
    {
        /// <summary>
        /// Created in Initialize after InitializeAcq, so it is null while acquisition starts;
        /// ConnectionStateChanged checks for that.
        /// </summary>
        protected QamModuleForm mModuleForm;
        public QamModule() : base()
        {
            mSettings = new QamSettings();
        }

        public static string ModuleID
        {
            get { return "44-D4-85-EB-09-A2"; }
        }

        public override void Dispose()
        {
            base.Dispose();
        }

        /// <summary>
        /// Acquisition runs first so ConnectionMode is settled before the status bar text uses it;
        /// returns 0 once the form is added.
        /// </summary>
        public override int Initialize()
        {
            InitializeAcq();
            CyriNiaModuleFrm.GeneratorCombination = GeneratorCombination.PRBS | GeneratorCombination.Noise;

            mModuleForm = new QamModuleForm();
            string Id = ((CyriNiaSettings)((LVApp)MelvoTo.GetApp()).Settings)[CyriNiaSettings.Setting.RtmIp].ToString();
            mModuleForm.SetStatusBarText(ConnectionMode, Id);
            mControls.Add(mModuleForm);

            return 0;
        }

        protected override void InitializeAcq()
        {
            mAcqFactory = new CyriNiaAcqFactory(new object[] { 9100 });

            // In simulation mode true is passed as the second argument; other modes use the
            // one-argument constructor.
            if (ConnectionMode == ModuleConnectionMode.SIMULATION)
                mFunctionality = new QamFunctionality(mAcqFactory, true);
            else
                mFunctionality = new QamFunctionality(mAcqFactory);

            // An Exit state throws CloseAppRequest before the handler is attached or Start runs.
            if (((LVRtmFunctionality)mFunctionality).ConnectionState == ConnectionState.Exit)
                throw new Acq.CloseAppRequest();

            // States other than StandAlone and Connected leave ConnectionMode unchanged.
            if (((LVRtmFunctionality)mFunctionality).ConnectionState == ConnectionState.StandAlone)
                ConnectionMode = ModuleConnectionMode.SIMULATION;
            else if (((LVRtmFunctionality)mFunctionality).ConnectionState == ConnectionState.Connected)
                ConnectionMode = ModuleConnectionMode.CONNECTED;


            ((QamFunctionality)mFunctionality).ConnectionStateChanged += new EventHandler(ConnectionStateChanged);
            // The handler is attached before Start; state changes raised before the form exists are skipped.
            mFunctionality.Start();
            base.InitializeAcq();
        }



        protected void ConnectionStateChanged(object sender, EventArgs e)
        {
            if (mModuleForm == null)
                return;

            // StandAlone shows simulation with an empty id, Connected reads RtmIp from the app
            // settings, and any other state leaves the bar as it is.
            if (((LVRtmFunctionality)mFunctionality).ConnectionState == ConnectionState.StandAlone)
                mModuleForm.SetStatusBarText(ModuleConnectionMode.SIMULATION, "");
            else if (((LVRtmFunctionality)mFunctionality).ConnectionState == ConnectionState.Connected)
            {
                string Id = ((CyriNiaSettings)((LVApp)MelvoTo.GetApp()).Settings)[CyriNiaSettings.Setting.RtmIp].ToString();
                mModuleForm.SetStatusBarText(ConnectionMode, Id);
                mModuleForm.SetStatusBarText(ModuleConnectionMode.CONNECTED, Id);
            }
        }


    }
}
