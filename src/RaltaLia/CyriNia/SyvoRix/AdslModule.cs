using System;
using System.Windows.Forms;

using RaltaLia;
using RaltaLia.Localization;
using RaltaLia.Acq;
using RaltaLia.Acq.Rtm;
using RaltaLia.Instruments.JalriTix;

namespace RaltaLia.CyriNia.SyvoRix
{
	/// <summary>
	/// Module for the broadband line system: owns the acquisition link, the module form and up to
	/// two constellation viewers, one per source.
	/// </summary>
	public class AdslModule : CyriNiaModule
	{
		// Constants
		/// <summary>
		/// ModuleID - Fournit le Generic de déverrouillage pour 
		/// la séquence de verrouillage des RTM propre à ce module.
		/// Il faut donc conserver une même ModuleID dans tous les modules
		/// apparantés.
		/// </summary>
		public static string ModuleID { get { return "56-D3-20-BA-5F-00"; } }

		protected AdslModuleForm mModuleForm;
		protected ConstViewerAdslModule transViewerModule = null;
		protected ConstViewerAdslModule receiViewerModule = null;
		protected ConstellationViewer transmitterViewer = null;
		protected ConstellationViewer receiverViewer = null;
		protected bool transmitterCVRunning = false;
		protected bool receiverCVRunning = false;

		public AdslModule() : base()
		{
			mSettings = new AdslSettings();
		}

		/// <summary>
		/// Routine de traitement de:
		/// - L'événement Dispose
		/// </summary>
		public override void Dispose()
		{
			if(transViewerModule != null)
			{
				transViewerModule.Dispose();
			}
			if(receiViewerModule != null)
			{
				receiViewerModule.Dispose();
			}
			base.Dispose();
		}

		/// <summary>
		/// Module Setup
		/// </summary>
		public override int Initialize()
		{
			// Acquisition must be set up before the form is built because the status bar text
			// reads ConnectionMode, which InitializeAcq may change.
			InitializeAcq();
			CyriNiaModuleFrm.GeneratorCombination = GeneratorCombination.NONE;
			mModuleForm = new AdslModuleForm();
			string associatedModel = ((CyriNiaSettings) ((MelvoTo)MelvoTo.GetApp()).Settings)[CyriNiaSettings.Setting.RtmIp].ToString();
			mModuleForm.SetStatusBarText(base.ConnectionMode, associatedModel);
			mControls.Add(mModuleForm);
			return 0;
		}

		/// <summary>
		/// Initialise RtmAcq et RTMFunctionality pour ce module.  
		/// </summary>
		protected override void InitializeAcq()
		{
			// Port 9100 must match the port in the remoting URL given to each ConstellationViewer
			// in StartConstellationViewer.
			mAcqFactory = new CyriNiaAcqFactory( new object[] { 9100 } );

			if(this.ConnectionMode == ModuleConnectionMode.CONNECTED)
			{
				mFunctionality = new AdslFunctionality(mAcqFactory, true);
			}
			else
			{
				mFunctionality = new AdslFunctionality(mAcqFactory);
			}

			// Unknown counts as CONNECTED here, and StandAlone as SIMULATION; Exit aborts startup by
			// throwing CloseAppRequest.
			if(((AdslFunctionality) mFunctionality).ConnectionState == ConnectionState.Exit)
			{
				throw new CloseAppRequest();
			}
			else if((((AdslFunctionality) mFunctionality).ConnectionState == ConnectionState.Unknown) || (((AdslFunctionality) mFunctionality).ConnectionState == ConnectionState.Connected))
			{
				this.ConnectionMode = ModuleConnectionMode.CONNECTED;
			}
			else if(((AdslFunctionality) mFunctionality).ConnectionState == ConnectionState.StandAlone)
			{
				this.ConnectionMode = ModuleConnectionMode.SIMULATION;
			}
			((AdslFunctionality) mFunctionality).ConnectionStateChanged += new EventHandler(ConnectionStateChanged);
			((LVFunctionality) mFunctionality).Start();
			base.InitializeAcq();
		}

		protected void ConnectionStateChanged(object sender, EventArgs e)
		{
			if (mModuleForm == null)
				return;
			if(((AdslFunctionality) mFunctionality).ConnectionState == ConnectionState.Connected)
			{
				mModuleForm.SetStatusBarText(ModuleConnectionMode.CONNECTED, "");
			}
			else if(((AdslFunctionality) mFunctionality).ConnectionState == ConnectionState.StandAlone)
			{
				// The first call writes the status with the current mode and the second then
				// forces SIMULATION, so the bar ends up showing SIMULATION with the RTM address.
				string associatedModel = ((CyriNiaSettings) ((MelvoTo)MelvoTo.GetApp()).Settings)[CyriNiaSettings.Setting.RtmIp].ToString();
				mModuleForm.SetStatusBarText(base.ConnectionMode, associatedModel);
				mModuleForm.SetStatusBarText(ModuleConnectionMode.SIMULATION, associatedModel);			
			}

		}

		/// <summary>
		/// Each source gets at most one running viewer; a second call for a source whose flag is
		/// set does nothing. Sources other than TransmitterC1 and ReceiverC1 are ignored.
		/// </summary>
		public void StartConstellationViewer(ConstellationSource source)
		{
			IntPtr handle = ((MelvoTo)MelvoTo.GetApp()).MainForm.Handle;
			ModuleForm.Cursor = Cursors.WaitCursor;
			if (source == ConstellationSource.TransmitterC1)
			{
				if (transmitterCVRunning == false)
				{
					if (transViewerModule == null)
					{
						transViewerModule = new ConstViewerAdslModule(handle, source, base.AcqFactory);
						transViewerModule.Initialize();
					}
					if (transmitterViewer == null)
					{
						// The viewer reaches acquisition over .NET Remoting on localhost at the
						// same port used for the acquisition factory.
						transmitterViewer = new ConstellationViewer(transViewerModule, "tcp://localhost:" + 9100.ToString() + "/CyriNiaAcq.rem", handle.ToString());
					}
					transViewerModule.App = transmitterViewer;
					// The disposing handler clears the fields and flag so the next call builds a
					// fresh module and viewer instead of reusing disposed ones.
					transViewerModule.IsDisposing +=new EventHandler(transViewerModule_IsDisposing);
					transViewerModule.StartThreads();
					transmitterViewer.run();
					transmitterCVRunning = true;
				}
			}
			else
			{
				if (source == ConstellationSource.ReceiverC1)
				{
					if (receiverCVRunning == false)
					{
						if (receiViewerModule == null)
						{
							receiViewerModule = new ConstViewerAdslModule(handle, source, base.AcqFactory);
							receiViewerModule.Initialize();
						}
						if (receiverViewer == null)
						{
							receiverViewer = new ConstellationViewer(receiViewerModule, "tcp://localhost:" + 9100.ToString() + "/CyriNiaAcq.rem", handle.ToString());
						}
						receiViewerModule.App = receiverViewer;
						receiViewerModule.IsDisposing +=new EventHandler(receiViewerModule_IsDisposing);
						receiViewerModule.StartThreads();
						receiverViewer.run();
						receiverCVRunning = true;
					}
				}
			}
			ModuleForm.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Reset after the viewer module goes away so StartConstellationViewer can start the
		/// transmitter viewer again.
		/// </summary>
		private void transViewerModule_IsDisposing(object sender, EventArgs e)
		{
			transViewerModule = null;
			transmitterViewer = null;
			transmitterCVRunning = false;
		}
		private void receiViewerModule_IsDisposing(object sender, EventArgs e)
		{
			receiViewerModule = null;
			receiverViewer = null;
			receiverCVRunning = false;
		}
	}
}
