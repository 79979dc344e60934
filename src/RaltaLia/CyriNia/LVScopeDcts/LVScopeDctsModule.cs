using System;
using System.Diagnostics;
using System.Resources;
using System.Reflection;
using System.Windows.Forms;
using RaltaLia.Acq;
using RaltaLia.Acq.Rtm;
using RaltaLia.AcqInterfaces;
using RaltaLia.CyriNia;
using RaltaLia.Instruments.LVScope;
using RaltaLia.Localization;

namespace RaltaLia.CyriNia.LVScopeDcts
{
    /// <summary>
    /// Represents the Scope module.
    /// </summary>
    public class LVScopeDctsModule : LVScopeModule
    {
        #region Member Fields
        /// <summary>
        /// Represents the acquisition client.
        /// </summary>
        private IAcqClient acqClient;

        /// <summary>
        /// Represents the last data packet.
        /// </summary>
        private ScopeData curvePoints;

        #endregion



        [STAThread]
        private static void Main(string[] args)
        {
            LVLanguage.InitializeResourceManager();

            LVScopeDctsModule module;
            LVScope scope;

            // With at least two arguments, args[1] is the parent window handle as a decimal
            // integer and args[0] is passed on as the first LVScope argument; otherwise the local
            // server on port 9100 is used with no parent.
            if (args.Length >= 2)
            {
                module = new LVScopeDctsModule((IntPtr)Convert.ToInt32(args[1]));
                module.Initialize();
                scope = new LVScope(module, args[0], args[1]);
            }
            else
            {
                module = new LVScopeDctsModule((IntPtr)0);
                module.Initialize();
                scope = new LVScope(module, "tcp://localhost:" + 9100.ToString() + "/CyriNiaAcq.rem", "");
            }
            // Refresh and the acquisition thread start before the UI loop so packets are handled
            // once scope.run() begins.
            module.StartContinuousRefresh();
            module.StartThreads();

            Application.EnableVisualStyles();
            Application.DoEvents();

            //Lancement du scope
            scope.run();
        }



        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="LVScopeDctsModule"/> class.
        /// </summary>
        /// <param name="hParent">Handle of the parent window.</param>
        public LVScopeDctsModule(IntPtr hParent)
            : base(hParent, new LVScopeDctsSettings())
        {
            // Gets a .NET Remoting proxy to the acquisition factory; no connection is made until
            // the first call on it.
            mAcqFactory = (IFactory)Activator.GetObject(typeof(IFactory), "tcp://localhost:" + 9100.ToString() +
            "/CyriNiaAcq.rem");
        }
        #endregion



        #region Methods
        /// <summary>
        /// Called when the settings are changed.
        /// </summary>
        /// <param name="sender">Object that initiated the event.</param>
        /// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
        public override void OnSettingsChanged(object sender, EventArgs e)
        {
        }



        /// <summary>
        /// Starts an CyriNia instrument/
        /// </summary>
        /// <param name="instrument">Type of the instrument.</param>
        public override void StartInstrument(Type instrument)
        {
        }


        /// <summary>
        /// Ask to start the infinit refresh of the module.
        /// </summary>
        public void StartContinuousRefresh()
        {
            // Only an exact LVScopeModuleForm starts continuous refresh; a derived form type does
            // not match this check.
            if (ModuleForm != null && ModuleForm.GetType() == typeof(LVScopeModuleForm))
            {
                ((LVScopeModuleForm)ModuleForm).StartContinousRefresh();
            }
        }
        #endregion
        


        #region AcqClient
        /// <summary>
        /// Creates the acquisition client and starts its thread.
        /// </summary>
        public void StartThreads()
        {
            // The client calls InitializeData to get the data provider, then calls UpdateData with
            // each batch of received packets.
            acqClient = new LVAcqClient(new InitializeAcq(InitializeData), new UpdateData(UpdateData));
            ((LVAcqClient)acqClient).ResumeThread();
        }

        /// <summary>
        /// Disposes the resources allocated by the module.
        /// </summary>
        public override void Dispose()
        {
            ((LVAcqClient)acqClient).StopThread();
            // The acquisition thread is stopped before the base dispose so no UpdateData runs
            // against a disposed form.
            base.Dispose();
        }

        /// <summary>
        /// Initializes the acquisition.
        /// </summary>
        protected override void InitializeAcq()
        {
        }
        
        protected IAcqDataProvider InitializeData()
        {
            LVBasicAcqDataProvider protocol;

            LVScope scope = (LVScope)LVApp.GetApp(typeof(LVScope));
            // The provider is created from the scope's factory and set to receive ScopeData
            // packets, with 1 passed as the second argument.
            protocol = (LVBasicAcqDataProvider)scope.AcqFactory.CreateInstance(
                typeof(IBasicAcqDataProvider), null);
            protocol.InitDataReception(typeof(ScopeData), 1);
            return protocol;
        }

        protected void UpdateData(LVAcqData[] aData)
        {
            LVScopeSettings settings = (LVScopeSettings)LVScope.GetApp().Module.Settings;

            // An empty or null batch is ignored, and the previous packet stays in curvePoints.
            if (aData == null || aData.Length == 0)
            {
                return;
            }
            // Only the first packet of a batch is displayed.
            curvePoints = (ScopeData)aData[0];

            try
            {
                // The display redraws its traces and settings panel, which must run on the
                // window's thread rather than the acquisition thread. BeginInvoke queues it there
                // and EndInvoke waits for it: Invoke would run it here while the window loads, as
                // Mono knows the window's thread only once its OnLoad has run.
                IAsyncResult shown = ModuleForm.BeginInvoke((MethodInvoker)delegate
                {
                ((LVScopeModuleForm)ModuleForm).UpdateData(curvePoints.Channel1, curvePoints.Channel2, curvePoints.ExtTrig);

                // The trigger setting is set to enabled only after the form accepts the data.
                settings[(int)LVScopeSettings.Setting.Trigger].Value = EnabledDisabledEnum.Enabled;
                });
                ModuleForm.EndInvoke(shown);
            }
            catch
            {
                // Any display error is traced and the packet is dropped.
                System.Diagnostics.Trace.Write("Erreur dans le refresh des données");
            }
        }
        #endregion
    }
}
