/*
 * Runs an instrument application around a module's form and publishes a factory over .NET
 * Remoting. The constructor gets a remote IFactory proxy for the given URI, registers a local TCP
 * channel and a singleton factory service, then hooks the form's Load and Closed events. run
 * starts the message loop on that form; loading raises Loaded and writes then reads the module
 * settings, and closing calls Dispose.
 */
using System;
using System.Collections;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Serialization.Formatters;
using System.Threading;
using System.Windows.Forms;
using RaltaLia;
using RaltaLia.AcqInterfaces;

namespace RaltaLia.Instruments.MelvaVan
{
	public class MelvaVan : LVInstrument, IInstrument
	{
		protected MelvaVanModule module;
		/// <summary>
		/// Set to the runtime type of the constructed instance; GetApp passes it to LVApp.GetApp,
		/// so it passes null before any constructor has run.
		/// </summary>
		protected static Type spectrumType;

		public MelvaVan(MelvaVanModule spectrumModule, string uri, string ahMainWnd)
			: base((IFactory)Activator.GetObject(typeof(IFactory), uri), ahMainWnd)
		{
			InitRemoteService(typeof(MelvaVan), typeof(MelvaVanFactory));
			mMainForm = spectrumModule.ModuleForm;
			module = spectrumModule;
			spectrumType = GetType();
			mSettings = new MelvaVanAppSettings();
			mMainForm.Closed += OnMainFormClosing;
			mMainForm.Load += OnMainFormLoading;
		}

		public event InstrumentClosingHandler Closing;

		public event InstrumentLoadedHandler Loaded;

		/// <summary>
		/// Closing is raised first, while the module and form handlers are still in place, then the
		/// handlers are detached and the module disposed.
		/// </summary>
		public override void Dispose()
		{
			if (Closing != null)
			{
				Closing(new LVInstrumentEventArgs(this));
			}
			mMainForm.Closed -= OnMainFormClosing;
			mMainForm.Load -= OnMainFormLoading;
			Module.Dispose();
			base.Dispose();
		}

		private static void InitRemoteService(Type instrumentType, Type instrumentFactoryType)
		{
			string uri = instrumentType.FullName + ".Channel";
			int num = 9110;
			Hashtable properties = new Hashtable();
			properties["name"] = uri;
			properties["port"] = num;
			// Makes the TCP channel accept connections only from the local machine.
			properties["rejectRemoteRequests"] = true;
			BinaryServerFormatterSinkProvider binaryServerFormatterSinkProvider = new BinaryServerFormatterSinkProvider();
			binaryServerFormatterSinkProvider.TypeFilterLevel = TypeFilterLevel.Full;
			ChannelServices.RegisterChannel(new TcpChannel(properties, new BinaryClientFormatterSinkProvider(), binaryServerFormatterSinkProvider), ensureSecurity: false);
			// One shared factory object answers every client of the ".rem" endpoint named after
			// the factory type.
			RemotingConfiguration.RegisterWellKnownServiceType(instrumentFactoryType, instrumentFactoryType.Name + ".rem", WellKnownObjectMode.Singleton);
		}

		public IFactory AcqFactory => (IFactory)mAcqFactory;

		public static MelvaVan GetApp()
		{
			return (MelvaVan)LVApp.GetApp(spectrumType);
		}

		public MelvaVanModule Module => module;

		public void OnSettingsChanged(object sender, EventArgs e)
		{
		}

		public void run()
		{
			Application.Run(mMainForm);
		}

		private void OnMainFormClosing(object sender, EventArgs e)
		{
			Dispose();
		}

		private void OnMainFormLoading(object sender, EventArgs e)
		{
			// Pumps messages and waits up to 10 × 100 ms, about one second, for a Loaded
			// subscriber; if none attaches in time, the event is skipped.
			for (int i = 0; Loaded == null && i < 10; i++)
			{
				Application.DoEvents();
				Thread.Sleep(100);
			}
			if (Loaded != null)
			{
				Loaded(new LVInstrumentEventArgs(this));
			}
			Module.Settings.Write();
			Module.Settings.Read();
		}
	}
}
