/*
 * Starts external instrument programs, connects to them over .NET remoting and keeps a
 * generator-frequency acquisition feed. StartInstrument launches an instrument's executable and
 * hands InitRemotingRelationship to a background delegate that retries until the remote objects
 * exist. It then waits up to four seconds on mWaitForLoadedEvent, which the instrument callbacks
 * OnInstrumentLoaded and OnInstrumentClosing set. Dispose and OnInstrumentClosing use
 * mWaitForClose and mWaitForClosingEvent to close remote forms in step. InitializeAcq starts a
 * client whose thread passes GeneratorData into GeneratorSettings through InitializeData and
 * UpdateData.
 */
using System;
using System.Collections;
using RaltaLia;
using RaltaLia.Instruments;
using RaltaLia.Acq;
using System.Runtime.Remoting;
using RaltaLia.AcqInterfaces;
using RaltaLia.Windows.Forms;
using System.Windows.Forms;
using System.Threading;
using RaltaLia.CyriNia;
using RaltaLia.Instruments.LVScope;
using RaltaLia.Instruments.LVTrms;
using RaltaLia.Instruments.MelvaVan;
using RaltaLia.Instruments.LVLogicAnalyser;
using System.Diagnostics;
using System.Collections.Generic;
using RaltaLia.Localization;


namespace RaltaLia.CyriNia
{
	public abstract class CyriNiaModule : RaltaLia.LVModule, IInitializable
	{		
		protected GeneratorSettings generatorSettings;
		/// <summary>
		/// Checked first in UpdateData; while false, incoming frequencies are dropped.
		/// </summary>
		protected bool enableFreqUpdate = true;
		/// <summary>
		/// These three events start signalled, so a wait on them returns at once until
		/// StartInstrument or Dispose resets them.
		/// </summary>
		public ManualResetEvent mWaitForClose = new ManualResetEvent(true);
		public ManualResetEvent mWaitForClosingEvent = new ManualResetEvent(true);
		public ManualResetEvent mWaitForLoadedEvent = new ManualResetEvent(true);
		protected ArrayList mAcqClients = new ArrayList();
		
		public abstract int Initialize();
		public CyriNiaModule() : base()
		{
			// Later code indexes mKnownInstruments by the type's Name, so StartInstrument's case
			// labels and the names given to InitRemotingRelationship must match these type names.
			mKnownInstruments.Add (new KnownInstrumentType (typeof (LVScope)));
			mKnownInstruments.Add (new KnownInstrumentType (typeof (MelvaVan)));
			mKnownInstruments.Add (new KnownInstrumentType (typeof (LVTrms)));
			mKnownInstruments.Add (new KnownInstrumentType (typeof (LVLogicAnalyser)));
			generatorSettings = new GeneratorSettings();
			LVLanguage.Translate += new EventHandler(OnTranslate);
		}

		public override void Dispose()
		{	
			LVLanguage.Translate -= new EventHandler(OnTranslate);
			foreach (KnownInstrumentType instrumentType in mKnownInstruments)
			{
				foreach (Object dInstrument in instrumentType.RemoteObjects)
				{
					if(dInstrument is IWindowsFormProxy)
					{
						try
						{
							// Reset before Close so that OnInstrumentClosing, which waits on
							// mWaitForClose, cannot clear RemoteObjects until Close has returned.
							// The WaitOne below then blocks, with no timeout, until that callback
							// sets mWaitForClosingEvent.
							mWaitForClosingEvent.Reset();
							mWaitForClose.Reset();
							((IWindowsFormProxy)dInstrument).Close();
							mWaitForClose.Set();
							mWaitForClosingEvent.WaitOne();
							// Only the first form proxy of each type is closed; the break also
							// leaves a loop over a list that OnInstrumentClosing has just cleared.
							break;
						}
						catch (Exception e)
						{
							Trace.WriteLine("CyriNiaModule : " + e.Message);
							break;
						}
					}
				}
			}

			foreach(LVAcqClient acqClient in mAcqClients)
			{
				acqClient.StopThread();
			}	
			if(mFunctionality != null)
			{
				mFunctionality.Stop();
			}
			if(mFunctionality != null)
			{
				((MelvoToFunctionality)mFunctionality).Dispose();
			}	
			if(mAcqFactory != null)
			{
				mAcqFactory = null;
			}
			LVLanguage.LanguagePropertyProviderHashtable.Clear();			
		}

		public override void ResetInstrumentsSettings()
		{
			System.Collections.IEnumerator enumerator = mKnownInstruments.GetEnumerator();
			while(enumerator.MoveNext())
			{
				KnownInstrumentType instrumentType = (KnownInstrumentType)enumerator.Current;
				foreach (Object dInstrument in instrumentType.RemoteObjects)
				{
					if(dInstrument is IWindowsFormProxy)
					{
						((IWindowsFormProxy)dInstrument).ResetSettings();
					}
				}
			}					
			base.ResetInstrumentsSettings();
		}

		public GeneratorSettings GeneratorSettings
		{
			get
			{
				return generatorSettings;
			}
			
		}

		public void InitGeneratorSettings()
		{
			((MelvoToFunctionality)mFunctionality).InitGeneratorSettings();
		}

		protected override void InitializeAcq()
		{
			// InitializeData and UpdateData act only on a thread named "GeneratorsFreq", the name
			// given here. Being the first client added, it is reached at index 0 on the next line.
			mAcqClients.Add(new LVAcqClient("GeneratorsFreq", new InitializeAcq(InitializeData), new UpdateData(UpdateData)));	
			((LVAcqClient)mAcqClients[0]).ResumeThread();

			((MelvoToFunctionality)mFunctionality).RequestMainForm += new LVRtmFunctionality.RequestMainFormHandler(OnRequestMainForm);
		}

		private Form OnRequestMainForm()
		{
			return MelvoTo.GetApp().MainForm;
		}

		protected IAcqDataProvider InitializeData()
		{
			IBasicAcqDataProvider acqDataProvider = null;
			// On any other thread this returns null. mAcqFactory is dereferenced without a check.
			if(Thread.CurrentThread.Name == "GeneratorsFreq")
			{
				acqDataProvider = (IBasicAcqDataProvider)mAcqFactory.CreateInstance(typeof(LVBasicAcqDataProvider), null);
				acqDataProvider.InitDataReception(typeof (GeneratorData), 1);
			}
			return acqDataProvider;
		}

		protected void UpdateData(LVAcqData[] aData)
		{
			if (enableFreqUpdate)
			{
				// Only the first sample is read; its four frequencies are copied into
				// GeneratorSettings.
				if(aData == null || aData.Length == 0)
					return;
				if(Thread.CurrentThread.Name == "GeneratorsFreq")
				{
					GeneratorSettings.SilentWrite(GeneratorSettings.Setting.A_Frequency, ((GeneratorData)aData[0]).FGAFrequency);
					GeneratorSettings.SilentWrite(GeneratorSettings.Setting.B_Frequency, ((GeneratorData)aData[0]).FGBFrequency);
					GeneratorSettings.SilentWrite(GeneratorSettings.Setting.PRBS_Frequency, ((GeneratorData)aData[0]).PrbsFrequency);
					GeneratorSettings.SilentWrite(GeneratorSettings.Setting.Clock_Frequency, ((GeneratorData)aData[0]).ClockFrequency);
				}
			}
		}

		protected override void InitRemotingRelationship(Type[] types, string knownInstrumentName, string channelUri)
		{
			// Counts attempts for the current type; reset to 0 each time a type succeeds.
			int counter = 0;
			IFactory factory = (IFactory)RemotingServices.Connect(typeof(IFactory), channelUri);

			Object remoteInstrument = null;
			// i advances only when CreateInstance returns a non-null object, so the same type is
			// retried until it succeeds or the attempt limit stops the loop.
			for(int i = 0 ; i < types.Length; )
			{
				try
				{
					counter++;
					// This allows 29 attempts per type, a failed one waiting 200 ms before the next,
					// so the instrument has a few seconds to start listening. A null result also
					// counts as a failed attempt. After the 29th failure the remaining types are
					// skipped.
					if(counter == 30)
					{
						Trace.WriteLine("Impossible d'obtenir une instance du type remote " + types[i].FullName);
						break;
					}
					remoteInstrument = factory.CreateInstance(types[i], null);
					if(remoteInstrument != null)
					{
						if(remoteInstrument is IInstrument)
						{
							((IInstrument)remoteInstrument).Closing += new InstrumentClosingHandler(mInstrumentEventSink.OnInstrumentClosing);
							((IInstrument)remoteInstrument).Loaded += new InstrumentLoadedHandler(mInstrumentEventSink.OnInstrumentLoaded);
						}
						mKnownInstruments[knownInstrumentName].RemoteObjects.Add(remoteInstrument);
						i++;
						counter = 0;
					}
				}
				catch (Exception ex)
				{
					// Setting this event lets StartInstrument's four-second wait end as soon as an
					// attempt throws, even before the instrument has loaded.
					mWaitForLoadedEvent.Set();
					Trace.WriteLine(knownInstrumentName + " : échec de la tentative " + counter + " pour la création du type " + types[i].FullName + " : " + ex.Message);
					Thread.Sleep(200);
				}							
			}
			// Cleared whether every type was obtained or the loop gave up, so a later
			// StartInstrument may launch the program again.
			mRemotingInitializationInProgress = false;
		}

		protected override void OnInstrumentClosing(LVInstrumentEventArgs e)
		{
			string type = e.InstrumentType.Name;
			// Blocks while Dispose is inside Close, so the list is not cleared under Dispose's
			// loop. Outside Dispose the event stays set and this passes straight through.
			mWaitForClose.WaitOne();			
			foreach (Object dInstrument in mKnownInstruments[type].RemoteObjects)
			{				
				if(dInstrument is IInstrument)
				{
					try
					{
						((IInstrument)dInstrument).Closing -= new InstrumentClosingHandler(mInstrumentEventSink.OnInstrumentClosing);						
						break;
					}
					catch (Exception ex)
					{
						Trace.WriteLine("CyriNiaModule : " + ex.Message);
						break;
					}
				}
			}
			// With the list empty, the next StartInstrument for this type launches a new process
			// and reconnects. Setting both events ends StartInstrument's wait and Dispose's wait.
			mKnownInstruments[type].RemoteObjects.Clear();
			mWaitForLoadedEvent.Set();
			mWaitForClosingEvent.Set();
		}

		protected override void OnInstrumentLoaded(LVInstrumentEventArgs e)
		{
			string type = e.InstrumentType.Name;
			// Detaches the Loaded handler from each remote object and sends the current language
			// to the form proxy.
			foreach (Object dInstrument in mKnownInstruments[type].RemoteObjects)
			{
				if(dInstrument is IInstrument)
				{					
					((IInstrument)dInstrument).Loaded -= new InstrumentLoadedHandler(mInstrumentEventSink.OnInstrumentLoaded);
				}
				if(dInstrument is IWindowsFormProxy)
				{
					string lang = LVLanguage.GetLanguage();
					((IWindowsFormProxy)dInstrument).SetLanguage(lang);
				}
			}
			mWaitForLoadedEvent.Set();
		}

		private void OnTranslate(object sender, EventArgs e)
		{
			string lang = LVLanguage.GetLanguage();
			System.Collections.IEnumerator enumerator = mKnownInstruments.GetEnumerator();
			while(enumerator.MoveNext())
			{
				KnownInstrumentType instrumentType = (KnownInstrumentType)enumerator.Current;
				foreach (Object dInstrument in instrumentType.RemoteObjects)
				{
					// Only the first form proxy of each type receives the language.
					if(dInstrument is IWindowsFormProxy)
					{
						((IWindowsFormProxy)dInstrument).SetLanguage(lang);
						break;
					}
				}
			}						
		}

		public override void StartInstrument(Type instrument)
		{			
			// The main form's window handle goes to the instrument program as its second argument,
			// after the acquisition channel URI on port 9100.
			String handle = MelvoTo.GetApp().MainForm.Handle.ToString();

			switch(instrument.Name)
			{
				case ("LVScope"):
					// Reset even when no launch follows; the wait at the end happens only while a
					// connection is in progress.
					mWaitForLoadedEvent.Reset();
					// The progress flag is shared by all four cases. Example: starting MelvaVan
					// while LVScope is still connecting launches nothing, and the call just waits
					// on LVScope's connection.
					if(mKnownInstruments[instrument.Name].RemoteObjects.Count == 0 && !mRemotingInitializationInProgress)
					{						
						Process p = new Process();
						p.StartInfo.FileName = System.IO.Path.Combine(Application.StartupPath, "LVScopeDcts.exe");
						p.StartInfo.Arguments = "tcp://localhost:" + 9100.ToString() + "/CyriNiaAcq.rem " + handle;
						p.Start();					
						string channelUri = "tcp://localhost:" + 9115 + "/" + typeof(LVScopeFactory).Name + ".rem";
						RemoteInstrumentObjectGrabber grabber = new RemoteInstrumentObjectGrabber(InitRemotingRelationship);
						// BeginInvoke runs InitRemotingRelationship on a thread-pool thread with
						// no callback. The factory URI here uses port 9115; MelvaVan, LVTrms and
						// LVLogicAnalyser use 9110, 9105 and 9120.
						grabber.BeginInvoke(new Type[]{typeof(IInstrument), typeof(IWindowsFormProxy)}, "LVScope", channelUri, null, null);
						// Set on this thread after BeginInvoke; the background worker clears it
						// when it finishes.
						mRemotingInitializationInProgress = true;
					}
					break;

				case ("MelvaVan"):
					mWaitForLoadedEvent.Reset();
					if(mKnownInstruments[instrument.Name].RemoteObjects.Count == 0 && !mRemotingInitializationInProgress)
					{
						Process p = new Process();
						p.StartInfo.FileName = System.IO.Path.Combine(Application.StartupPath, "MelvaVanDcts.exe");
						p.StartInfo.Arguments = "tcp://localhost:" + 9100.ToString() + "/CyriNiaAcq.rem " + handle;
						p.Start();						
						string channelUri = "tcp://localhost:" + 9110 + "/" + typeof(MelvaVanFactory).Name + ".rem";
						RemoteInstrumentObjectGrabber grabber = new RemoteInstrumentObjectGrabber(InitRemotingRelationship);
						grabber.BeginInvoke(new Type[]{typeof(IInstrument), typeof(IWindowsFormProxy)}, "MelvaVan", channelUri, null, null);
						mRemotingInitializationInProgress = true;
					}
					break;
											
				case ("LVTrms"):
					mWaitForLoadedEvent.Reset();
					if(mKnownInstruments[instrument.Name].RemoteObjects.Count == 0 && !mRemotingInitializationInProgress)
					{
						Process p = new Process();
						p.StartInfo.FileName = System.IO.Path.Combine(Application.StartupPath, "LVTrmsDcts.exe");
						p.StartInfo.Arguments = "tcp://localhost:" + 9100.ToString() + "/CyriNiaAcq.rem " + handle;
						p.Start();						
						string channelUri = "tcp://localhost:" + 9105 + "/" + typeof(LVTrmsFactory).Name + ".rem";
						RemoteInstrumentObjectGrabber grabber = new RemoteInstrumentObjectGrabber(InitRemotingRelationship);
						grabber.BeginInvoke(new Type[]{typeof(IInstrument), typeof(IWindowsFormProxy)}, "LVTrms", channelUri, null, null);
						mRemotingInitializationInProgress = true;
					}
					break;

				case ("LVLogicAnalyser"):
					mWaitForLoadedEvent.Reset();
					if(mKnownInstruments[instrument.Name].RemoteObjects.Count == 0 && !mRemotingInitializationInProgress)
					{
						Process p = new Process();
						p.StartInfo.FileName = System.IO.Path.Combine(Application.StartupPath, "LVLogicAnalyserDcts.exe");
						p.StartInfo.Arguments = "tcp://localhost:" + 9100.ToString() + "/CyriNiaAcq.rem " + handle;
						p.Start();						
						string channelUri = "tcp://localhost:" + 9120 + "/" + typeof(LVLogicAnalyserFactory).Name + ".rem";
						RemoteInstrumentObjectGrabber grabber = new RemoteInstrumentObjectGrabber(InitRemotingRelationship);
						grabber.BeginInvoke(new Type[]{typeof(IInstrument), typeof(IWindowsFormProxy)}, "LVLogicAnalyser", channelUri, null, null);
						mRemotingInitializationInProgress = true;
					}
					break;
			}
			// Type names other than the four cases reach here with nothing started.
			if(mRemotingInitializationInProgress)
			{
				// Returns after at most 4000 ms even if the instrument never loads;
				// OnInstrumentLoaded, OnInstrumentClosing or a failed attempt end it sooner.
				mWaitForLoadedEvent.WaitOne(4000,false);
			}
		}   
	}
}
