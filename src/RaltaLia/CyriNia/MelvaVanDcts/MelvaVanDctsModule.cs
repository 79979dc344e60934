using System;
using System.Threading;
using System.Windows.Forms;
using RaltaLia.Acq;
using RaltaLia.Acq.Rtm;
using RaltaLia.CyriNia;
using RaltaLia.AcqInterfaces;
using RaltaLia.Instruments.MelvaVan;
using RaltaLia.Localization;

namespace RaltaLia.CyriNia.MelvaVanDcts
{
    /// <summary>
    /// MelvaVanDctsModule : Main module for apparatus.
    /// </summary>
    public class MelvaVanDctsModule : MelvaVanModule
    {
        /// <summary>
        /// Communication with Rtm.
        /// </summary>
        protected IIo mIIo;

        /// <summary>
        /// Acquisition Thread.
        /// </summary>
        protected LVAcqClient acqClient;

        /// <summary>
        /// Spectrum curve points.
        /// </summary>
        private float[] curvePoints;

        /// <summary>
        /// Panoramic curve points.
        /// </summary>
        private float[] panoramicPoints;

        /// <summary>
        /// Generic Main.
        /// </summary>
        /// <param name="args">args[0] is passed to the user interface, args[1] is the parent window handle</param>
        [STAThread]
        public static void Main(string[] args)
        {
            // Localization is loaded before any module or form is built, because those read
            // localized text.
            LVLanguage.InitializeResourceManager();

            MelvaVan ui;
            MelvaVanDctsModule module;

            // When launched by a host, args[1] is the parent window handle and is also passed to
            // the UI; otherwise it runs standalone on the local server on port 9100.
            if (args.Length >= 2)
            {
                // Convert.ToInt32 throws on a handle that is not numeric or does not fit in 32
                // bits.
                module = new MelvaVanDctsModule((IntPtr)Convert.ToInt32(args[1]));
                module.Initialize();

                // Start the module's user interface
                ui = new MelvaVan(module,args[0],args[1]);
            }
            else
            {
                module = new MelvaVanDctsModule((IntPtr)0);
                module.Initialize();

                ui = new MelvaVan(module, "tcp://localhost:" + 9100 + "/CyriNiaAcq.rem", "");
            }

            // The acquisition thread starts before the message loop, so UpdateData can run before
            // the form is shown.
            module.StartThreads();
            Application.EnableVisualStyles();
            Application.DoEvents();
            ui.run();
        }


        /// <summary>
        /// MelvaVanDctsModule : Default constructor 1.
        /// </summary>
        /// <param name="hParent">Parent form's handle</param>
        public MelvaVanDctsModule(IntPtr hParent)
            : base(hParent,new MelvaVanDctsSettings())
        {
            //Connect with server
            mAcqFactory = (AcqInterfaces.IFactory)Activator.GetObject(typeof(AcqInterfaces.IFactory),
                "tcp://localhost:" + 9100 + "/CyriNiaAcq.rem");

            // Activator.GetObject only builds a proxy; this call is the first real trip to the
            // server. When the server is not running it is only traced, and the analyser waits
            // for its data like the other instruments.
            try
            {
                mIIo = (IIo)this.AcqFactory.GetInstanceOf(typeof(IIo));
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// StartThreads : Run the acquisition thread.
        /// </summary>
        public void StartThreads()
        {
            // The thread name "SpectrumData" must match the checks in InitializeData and
            // UpdateData, or no provider is made and no data shown.
            acqClient = new LVAcqClient("SpectrumData", new InitializeAcq(this.InitializeData), new UpdateData(this.UpdateData));
            acqClient.ResumeThread();
        }

        /// <summary>
        /// Dispose : Close module + stop acquisition.
        /// </summary>
        public override void Dispose()
        {
            // Throws if Dispose runs before StartThreads, because acqClient is still null.
            this.acqClient.StopThread();            
            base.Dispose();
        }

        #region UI Event Handlers

        public override void OnSettingsChanged(Object sender, EventArgs e)
        {

        }
        #endregion

        #region Acquisition Thread methods

        /// <summary>
        /// InitializeData : Initialize spectrum data provider.
        /// </summary>
        /// <returns>IAcqDataProvider data provider</returns>
        protected IAcqDataProvider InitializeData()
        {
            IBasicAcqDataProvider provider = null;

            // A thread with any other name gets a null provider.
            if (Thread.CurrentThread.Name == "SpectrumData")
            {
                provider = (RaltaLia.Acq.IBasicAcqDataProvider)MelvaVan.GetApp().AcqFactory.CreateInstance(typeof(RaltaLia.Acq.IBasicAcqDataProvider), null);
                provider.InitDataReception(typeof(MelvaVanData), 1);
            }

            return provider;
        }

        /// <summary>
        /// UpdateData : Update data from phisycal acq.
        /// </summary>
        /// <param name="aData">Data packet</param>
        protected void UpdateData(LVAcqData[] aData)
        {

            MelvaVanSettings tempParameters = (MelvaVanSettings)MelvaVan.GetApp().Module.Settings;



            // Empty or missing packets are ignored and the curves keep their last values.
            if (aData == null || aData.Length == 0)
            {
                return;
            }
            if (Thread.CurrentThread.Name == "SpectrumData")
            {
                curvePoints = ((MelvaVanData)aData[0]).Points;
                ((MelvaVanModuleForm)this.ModuleForm).UpdateData(curvePoints);

                // Both curves are decoded from the same packet aData[0]; any further packets are
                // ignored.
                panoramicPoints = ((MelvaVanData)aData[0]).PanoramicPoints;
                ((MelvaVanModuleForm)this.ModuleForm).UpdatePanoramicData(panoramicPoints);
            }
        }
        #endregion
    }
}
