using System;
using System.Collections;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Threading;
using System.Windows.Forms;

using RaltaLia;
using RaltaLia.AcqInterfaces;

namespace RaltaLia.Instruments.LVTrms
{
	/// <summary>
	/// This class is an implementation of the LVTrms true RMS instrument,
	/// that is compatible with the general instrument class.
	/// </summary>
	public class LVTrms : LVInstrument, IInstrument
	{
		#region CONSTRUCTOR

		/// <summary>
		/// LVTrms constructeur
		/// </summary>
		/// <param name="trmsModule">LVTrms Module Object</param>
		/// <param name="uri">Remote Acquisition API URI</param>
		/// <param name="ahMainWnd">Handle of the instrument's parent window</param>
		public LVTrms(LVTrmsModule trmsModule, string uri, string ahMainWnd) : base((IFactory)Activator.GetObject(typeof(IFactory), uri), ahMainWnd)
        {
            // Initialisation des ressources distantes (remoting)
            InitRemoteService(typeof(LVTrms), typeof(LVTrmsFactory));

            // Création de la fenêtre de l'instrument (le parent est spécifié après l'appel du constructeur)
            mMainForm = trmsModule.ModuleForm;

			this.module = trmsModule;

			// Référence à la classe courante
			trmsType = this.GetType();

            // Déclaration des paramètres de l'instrument
            mSettings = new LVTrmsAppSettings();
            
            // Connecter les événements
            mMainForm.Closed += new EventHandler(OnMainFormClosing);
            mMainForm.Load += new EventHandler(OnMainFormLoading);
		}

		public override void Dispose()
		{
			// Closing is raised before the handlers are detached and the module is disposed, so
			// subscribers still see a live instrument.
			if ( Closing != null )
				Closing(new LVInstrumentEventArgs(this));

			// Déconnecter les événements
			mMainForm.Closed -= new EventHandler(OnMainFormClosing);
			// Removing a freshly built delegate works because delegates compare equal by target
			// and method.
			mMainForm.Load -= new EventHandler(OnMainFormLoading);

			module.Dispose();

			// The base is disposed last, after the module.
			base.Dispose();
		}

		#endregion

		#region PROPRIÉTÉS PUBLIQUES

		/// <summary>
		/// Thread-safe Singleton By Static Constructor Pattern
		/// </summary>
		/// <returns></returns>
		public static new LVTrms GetApp()
		{
			// trmsType is set only in the constructor, so this needs an LVTrms to have been built
			// first.
			return (LVTrms)LVApp.GetApp(trmsType);
		}

		/// <summary>
		/// Instance de l'appareil
		/// </summary>
		public IFactory AcqFactory
		{
			get { return (IFactory)mAcqFactory; }
		}

		/// <summary>
		/// Module de l'appareil
		/// </summary>
		public LVTrmsModule Module
		{
			get { return this.module; }
		}

		#endregion
		
		#region ÉVÉNEMENTS

		public event InstrumentClosingHandler		Closing;
		public event InstrumentLoadedHandler		Loaded;

		#endregion

		#region INIT DE L'INSTANCE

		/// <summary>
		/// Make the object instance remotable
		/// </summary>
		/// <param name="instrumentType">The type of the object we want the server to have</param>
		/// <param name="instrumentFactoryType"></param>
		static void InitRemoteService(Type instrumentType, Type instrumentFactoryType)
		{
			// Get TCP Channel name
			string channelName = instrumentType.FullName + ".Channel"; //< Must be unique

			// Setting a port number 
			int portNumber = 9105;

			// Creating a custom dictionary to set port  
			IDictionary channelNameAndPortNumber = new Hashtable();
			// RegisterChannel throws if a channel with this name is already registered in the
			// process, so this may run only once per process.
			channelNameAndPortNumber["name"] = channelName;
			// This fixed port can be bound by only one listener at a time on the machine.
			channelNameAndPortNumber["port"] = portNumber;

			// The host application runs on the same machine: accept local requests only
			channelNameAndPortNumber["rejectRemoteRequests"] = true;

			// Custom Binary Sink Provider to supportType of Custom Type Parameter
			BinaryServerFormatterSinkProvider binaryProvider = new BinaryServerFormatterSinkProvider();
			// Full is needed so the server can deserialize custom types and client delegates, such
			// as handlers a client adds to Closing or Loaded.
			binaryProvider.TypeFilterLevel = TypeFilterLevel.Full;

			// Register the server channel
			ChannelServices.RegisterChannel(new TcpChannel(channelNameAndPortNumber, 
				new BinaryClientFormatterSinkProvider(), binaryProvider), false);
			
			// Register this service type as a Singleton
			RemotingConfiguration.RegisterWellKnownServiceType(
				instrumentFactoryType, instrumentFactoryType.Name+".rem",
				WellKnownObjectMode.Singleton);
		}
		#endregion

		#region CALLBACKS

		private void OnMainFormLoading(object sender, EventArgs e)
		{
			// Attendre jusqu'à 1s que l'objet remote soit initialisé coté client
			int i=0;
			// This polls at most 10 times at 100 ms, so it waits about 1 s. DoEvents keeps the
			// form pumping messages meanwhile. If nobody has subscribed by then, Loaded is never
			// raised.
			while ( Loaded==null && i<10 )
			{
				Application.DoEvents();
				Thread.Sleep(100);

				++i;
			}

			if ( Loaded != null )
				Loaded(new LVInstrumentEventArgs(this));
		}

		private void OnMainFormClosing(object sender, EventArgs e)
		{

			// Closing the window disposes the whole instrument, including its module.
			Dispose();
		}

		public void run()
		{
			// Blocks the calling thread until mMainForm closes.
			Application.Run(mMainForm);
		}

		#endregion

		#region AUTRES MEMBRES PRIVÉS

		protected LVTrmsModule module;
		protected static Type trmsType;

		// Appsettings
		protected LVTrmsAppSettings	appSettings;

		/// <summary>
		/// Event handler for global setting changes
		/// </summary>
		/// <param name="sender"> The sender object</param>
		/// <param name="e">The event arguments</param>
		public void OnSettingsChanged(object sender, EventArgs e)
		{
		}

		#endregion
	}
}
