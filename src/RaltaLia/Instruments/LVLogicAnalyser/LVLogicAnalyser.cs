/*
 * Hosts the logic analyser instrument. The constructor gets a remote acquisition factory from a
 * URI, opens a TCP remoting channel that publishes LVLogicAnalyserFactory, and hooks the module's
 * form. When the form loads, it waits briefly for a Loaded subscriber, raises Loaded, then writes
 * and reads the module settings. When the form closes, the instrument is disposed, which raises
 * Closing and disposes the module. GetApp finds the running instance through the type stored by
 * the constructor.
 */
using System;
using System.Windows.Forms;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Remoting.Channels;
using System.Runtime.Serialization.Formatters;
using System.Collections;
using System.Threading;

using RaltaLia;
using RaltaLia.AcqInterfaces;

namespace RaltaLia.Instruments.LVLogicAnalyser
{
	public class LVLogicAnalyser : LVInstrument, IInstrument
	{
		protected LVLogicAnalyserModule module;
		/// <summary>
		/// Runtime type of the last constructed instance, read by GetApp; it stays null until a
		/// constructor has run.
		/// </summary>
		protected static Type logicAnalyserType;

		public event InstrumentClosingHandler Closing;
		public event InstrumentLoadedHandler Loaded;

		protected LVLogicAnalyserAppSettings appSettings;

		public LVLogicAnalyser(LVLogicAnalyserModule logicAnalyserModule, String uri, String ahMainWnd) 
			: base((IFactory)Activator.GetObject(typeof(IFactory), uri), ahMainWnd)
		{
			// The channel is registered for the whole process under a fixed name, so building a
			// second instance in the same process makes RegisterChannel throw.
			InitRemoteService(typeof(LVLogicAnalyser), typeof(LVLogicAnalyserFactory));

			mMainForm = logicAnalyserModule.ModuleForm;
			module = logicAnalyserModule;

			logicAnalyserType = this.GetType();
			mSettings = new LVLogicAnalyserAppSettings();

			mMainForm.Closed += new EventHandler(OnMainFormClosing);
			mMainForm.Load += new EventHandler(OnMainFormLoading);
		}
		
		private static void InitRemoteService(Type instrumentType, Type instrumentFactoryType)
		{

			string chName = instrumentType.FullName + ".Channel";
			int chPort = 9120;

			Hashtable chProps = new Hashtable();
			chProps["name"] = chName;
			chProps["port"] = chPort;
			chProps["rejectRemoteRequests"] = true;

			BinaryServerFormatterSinkProvider chSink = new BinaryServerFormatterSinkProvider();
			chSink.TypeFilterLevel = TypeFilterLevel.Full;

			ChannelServices.RegisterChannel(new TcpChannel(chProps, new BinaryClientFormatterSinkProvider(), chSink), false);
			// The factory is published as one singleton at "LVLogicAnalyserFactory.rem" on port
			// 9120.
			RemotingConfiguration.RegisterWellKnownServiceType(instrumentFactoryType, instrumentFactoryType.Name + ".rem", WellKnownObjectMode.Singleton);
		}

		#region IDisposable Membres

		public override void Dispose()
		{
			if (Closing != null)
				Closing(new LVInstrumentEventArgs(this));
			// Delegates compare by target and method, so these new delegates remove the ones added
			// in the constructor.
			mMainForm.Closed -= new EventHandler(OnMainFormClosing);
			mMainForm.Load -= new EventHandler(OnMainFormLoading);
			// Close Module / dispose of resources
			Module.Dispose();
			base.Dispose();
		}

		#endregion

		#region properties
		public IFactory AcqFactory
		{
			get
			{
				return (IFactory)mAcqFactory;
			}
		}

		public LVLogicAnalyserModule Module
		{
			get
			{
				return module;
			}
		}
		#endregion

		#region methods
		public void OnSettingsChanged(object sender, EventArgs e)
		{
		}

		public void run()
		{
			// Blocks until the main form closes.
			System.Windows.Forms.Application.Run(mMainForm);
		}

		private void OnMainFormClosing(object sender, EventArgs e)
		{
			this.Dispose();
		}

		private void OnMainFormLoading(object sender, EventArgs e)
		{
			// Pumps messages for at most 10 × 100 ms, about one second, so a subscriber that
			// attaches late still gets Loaded; after that the event is skipped.
			for (int i = 0; (Loaded == null) && (i < 10); i++)
			{
                System.Windows.Forms.Application.DoEvents();
				System.Threading.Thread.Sleep(100);
			}
			if (Loaded != null)
				Loaded(new LVInstrumentEventArgs(this));

			module.Settings.Write();
			module.Settings.Read();
		}
		#endregion

		#region static methods
		public static LVLogicAnalyser GetApp()
		{
			return (LVLogicAnalyser)LVApp.GetApp(logicAnalyserType);
		}
		#endregion
	}
}
