using System;
using System.Collections;
using System.Windows.Forms;
using RaltaLia.AcqInterfaces;

namespace RaltaLia
{
	/// <summary>
	/// A module of a modular application: its settings, its forms, the acquisition factory that
	/// reaches its hardware, the functionality it runs there and the instrument programs it
	/// opens. Instruments report their loading and closing through a sink that lives in the
	/// module's process, so that remote calls reach <see cref="OnInstrumentLoaded"/> and
	/// <see cref="OnInstrumentClosing"/>.
	/// </summary>
	public abstract class LVModule : IDisposable
	{
		protected LVCommonSettings mSettings;
		protected IFactory mAcqFactory;
		protected LVFunctionality mFunctionality;
		protected ArrayList mControls = new ArrayList();
		protected KnownInstrumentCollection mKnownInstruments = new KnownInstrumentCollection();
		protected InstrumentEventSink mInstrumentEventSink;
		protected bool mRemotingInitializationInProgress;
		private ModuleConnectionMode mConnectionMode = ModuleConnectionMode.NOCONNECTION;

		/// <summary>
		/// Connects to an instrument program and keeps the remote objects of
		/// <paramref name="types"/> under <paramref name="knownInstrumentName"/>.
		/// </summary>
		protected delegate void RemoteInstrumentObjectGrabber(Type[] types, string knownInstrumentName, string channelUri);

		protected LVModule()
		{
			mInstrumentEventSink = new InstrumentEventSink(this);
		}

		#region Properties
		public LVCommonSettings Settings
		{
			get { return mSettings; }
		}

		public IFactory AcqFactory
		{
			get { return mAcqFactory; }
		}

		/// <summary>
		/// Gets the forms of the module; the first form is its main window.
		/// </summary>
		public ArrayList Controls
		{
			get { return mControls; }
		}

		/// <summary>
		/// Gets the main window of the module, or null before it is built.
		/// </summary>
		public RaltaLia.Windows.GuiComponents.LVModuleForm ModuleForm
		{
			get
			{
				foreach (object control in mControls)
				{
					if (control is RaltaLia.Windows.GuiComponents.LVModuleForm)
					{
						return (RaltaLia.Windows.GuiComponents.LVModuleForm)control;
					}
				}
				return null;
			}
		}

		public ModuleConnectionMode ConnectionMode
		{
			get { return mConnectionMode; }
			set { mConnectionMode = value; }
		}
		#endregion

		#region Instruments
		/// <summary>
		/// Opens the instrument of type <paramref name="instrument"/>.
		/// </summary>
		public abstract void StartInstrument(Type instrument);

		/// <summary>
		/// Puts the settings of the open instruments back to their defaults.
		/// </summary>
		public virtual void ResetInstrumentsSettings()
		{
		}

		protected virtual void InitRemotingRelationship(Type[] types, string knownInstrumentName, string channelUri)
		{
		}

		protected virtual void OnInstrumentLoaded(LVInstrumentEventArgs e)
		{
		}

		protected virtual void OnInstrumentClosing(LVInstrumentEventArgs e)
		{
		}
		#endregion

		/// <summary>
		/// Sets up the acquisition: the factory and the functionality.
		/// </summary>
		protected virtual void InitializeAcq()
		{
		}

		public virtual void Dispose()
		{
		}

		/// <summary>
		/// An instrument program the module knows, with the remote objects it reaches it by.
		/// </summary>
		public class KnownInstrumentType
		{
			private Type mType;
			private ArrayList mRemoteObjects = new ArrayList();

			public KnownInstrumentType(Type type)
			{
				mType = type;
			}

			public Type Type
			{
				get { return mType; }
			}

			public string Name
			{
				get { return mType.Name; }
			}

			public ArrayList RemoteObjects
			{
				get { return mRemoteObjects; }
			}
		}

		/// <summary>
		/// The instruments a module knows, found by type name.
		/// </summary>
		public class KnownInstrumentCollection : CollectionBase
		{
			public int Add(KnownInstrumentType instrument)
			{
				return List.Add(instrument);
			}

			/// <summary>
			/// Gets the instrument whose type is named <paramref name="name"/>, or null.
			/// </summary>
			public KnownInstrumentType this[string name]
			{
				get
				{
					foreach (KnownInstrumentType instrument in List)
					{
						if (instrument.Name == name)
						{
							return instrument;
						}
					}
					return null;
				}
			}
		}

		/// <summary>
		/// Receives, in the module's process, the events that instrument programs raise.
		/// </summary>
		public class InstrumentEventSink : MarshalByRefObject
		{
			private LVModule mModule;

			public InstrumentEventSink(LVModule module)
			{
				mModule = module;
			}

			public void OnInstrumentLoaded(LVInstrumentEventArgs e)
			{
				mModule.OnInstrumentLoaded(e);
			}

			public void OnInstrumentClosing(LVInstrumentEventArgs e)
			{
				mModule.OnInstrumentClosing(e);
			}

			public override object InitializeLifetimeService()
			{
				return null;
			}
		}
	}
}
