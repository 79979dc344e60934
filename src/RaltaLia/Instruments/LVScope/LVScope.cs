/*
 * Hosts the scope instrument as an application object reachable over .NET Remoting. The
 * constructor fetches an IFactory proxy from the given uri for the base class. It then opens a
 * local TCP channel on port 9115 and publishes LVScopeFactory as a singleton. Last, it ties the
 * module form's Shown and Closed events to this object's Loaded and Closing events. Closing the
 * form raises Closing and then disposes the module and the base, and GetApp finds the instance
 * through the type recorded at construction.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Binary;
using System.Collections;
using System.Reflection;
using System.Threading;

using RaltaLia;
using RaltaLia.AcqInterfaces;


namespace RaltaLia.Instruments.LVScope
{
    public partial class LVScope : LVInstrument, IInstrument
    {
        protected LVScopeModule module;
        /// <summary>
        /// Static so GetApp can use it; the constructor sets it to the runtime type of the instance
        /// it builds.
        /// </summary>
        protected static Type scopeType;
        protected LVScopeAppSettings appSettings;
        public event InstrumentClosingHandler Closing;
        public event InstrumentLoadedHandler Loaded;

        public LVScope(LVScopeModule scopeModule, string uri, string ahMainWnd)
            : base((IFactory)Activator.GetObject(typeof(IFactory), uri), ahMainWnd)
        {
            InitRemoteService(typeof(LVScope), typeof(LVScopeFactory));
            mMainForm = scopeModule.ModuleForm;

            module = scopeModule;
            scopeType = this.GetType();
            mSettings = new LVScopeAppSettings();

            mMainForm.Closed += new EventHandler(OnMainFormClosing);
            mMainForm.Shown += new EventHandler(OnMainFormLoading);
        }

        private static void InitRemoteService(Type instrumentType, Type instrumentFactoryType)
        {
            // The channel is named by the instrument's full type name plus ".Channel"; the
            // factory's URI is its short name plus ".rem", e.g. LVScopeFactory.rem.
            string WellKnownPath = instrumentType.FullName + ".Channel";
            int port = 9115;

            port = 9115;

            Hashtable props = new Hashtable();
            props["name"] = WellKnownPath;
            props["port"] = port;
            // With rejectRemoteRequests the TCP channel accepts connections from the local machine
            // only.
            props["rejectRemoteRequests"] = true;

            BinaryServerFormatterSinkProvider pvd = new BinaryServerFormatterSinkProvider();

            pvd.TypeFilterLevel = TypeFilterLevel.Full;

            ChannelServices.RegisterChannel(
                new TcpChannel(props, new BinaryClientFormatterSinkProvider(), pvd),
                false);
            RemotingConfiguration.RegisterWellKnownServiceType(instrumentFactoryType,
                                                                    instrumentFactoryType.Name + ".rem",
                                                                    WellKnownObjectMode.Singleton);

        }

        public override void Dispose()
        {
            // Removing a newly built delegate works because delegates compare equal by target and
            // method, so the handlers added in the constructor are detached.
            mMainForm.Closed -= new EventHandler(OnMainFormClosing);
            mMainForm.Shown -= new EventHandler(OnMainFormLoading);
            Module.Dispose();
            base.Dispose();
        }

        private void OnMainFormClosing(object sender, EventArgs e)
        {
            if (Closing != null)
            {
                Closing(new LVInstrumentEventArgs(this));
            }
            Dispose();
        }

        private void OnMainFormLoading(object sender, EventArgs e)
        {
            int attente = 0;

            // Pumps messages for up to 10 × 100 ms, about one second, waiting for a Loaded
            // subscriber; if none appears the event is not raised.
            while (Loaded == null && attente < 10)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(100);
                attente++;
            }

            if (Loaded != null)
            {
                Loaded(new LVInstrumentEventArgs(this));
            }
        }

        public IFactory AcqFactory { get { return (IFactory)mAcqFactory; } }
        public LVScopeModule Module { get { return module; } }

        public void OnSettingsChanged(object sender, EventArgs e)
        {
        }

        public void run()
        {
            // Blocks and runs the message loop of the module form until that form closes.
            Application.Run(mMainForm);
        }

        public static new LVScope GetApp()
        {
            return (LVScope)LVApp.GetApp(scopeType);
        }
    }
}
