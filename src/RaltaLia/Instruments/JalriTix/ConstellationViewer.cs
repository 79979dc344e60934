/*
 * Runs a viewer module's form as an instrument whose acquisition factory is a remote object
 * fetched from the given URI. The constructor adopts the module's form and hooks its Load and
 * Closed events. Loading raises Loaded and then writes and re-reads the module settings. Closing
 * the form calls Dispose, which raises Closing and tears everything down.
 */
using System;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using RaltaLia.AcqInterfaces;
using form=System.Windows.Forms;
using mscorlib=System;

namespace RaltaLia.Instruments.JalriTix
{
	public class ConstellationViewer : LVInstrument, mscorlib::IDisposable
	{
		/// <summary>
		/// Holds the runtime type of the most recently constructed viewer; GetApp passes it to
		/// LVApp.GetApp, so GetApp relies on a constructor having run first.
		/// </summary>
		protected new static Type viewerType;
		protected ConstellationViewerModule module;
			
		public ConstellationViewer(ConstellationViewerModule viewerModule,
			string uri,
			string ahMainWnd)
			: base((IFactory)Activator.GetObject(typeof(IFactory), uri),ahMainWnd)
		{
			this.mMainForm = viewerModule.ModuleForm;
			this.module = viewerModule;
			viewerType = this.GetType();
			this.mSettings = new ConstellationViewerAppSettings();
			this.mMainForm.Closed += new EventHandler(this.OnMainFormClosing);
			this.mMainForm.Load += new EventHandler(this.OnMainFormLoading);
			
		}

		public override void Dispose()
		{
			if (this.Closing != null)
			{
				this.Closing(new LVInstrumentEventArgs(this));
			}
			// A new delegate for the same instance and method compares equal, so this detaches the
			// handler attached in the constructor.
			this.mMainForm.Closed -= new EventHandler(this.OnMainFormClosing);
			this.mMainForm.Load -= new EventHandler(this.OnMainFormLoading);
			this.Module.Dispose();
			base.Dispose();
		}

		public IFactory AcqFactory
		{
			get
			{
				return (IFactory)this.mAcqFactory;
			}
		}

		public new ConstellationViewerModule Module
		{
			get
			{
				return this.module;
			}
		}

		public void OnSettingsChanged(object sender, EventArgs e)
		{
		}

		public new void run()
		{
			this.mMainForm.Show();
		}

		public new static ConstellationViewer GetApp()
		{
			return (ConstellationViewer)LVApp.GetApp(viewerType);
		}

		public event InstrumentClosingHandler Closing;

		public event InstrumentLoadedHandler Loaded;

		private void OnMainFormClosing(object sender, EventArgs e)
		{
			this.Dispose();
		}

		private void OnMainFormLoading(object sender, EventArgs e)
		{
			// Pumps messages and sleeps 500 ms up to five times, giving a Loaded subscriber about
			// 2.5 seconds to attach.
			for (int j = 0; this.Loaded == null && j < 5; j++)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(500);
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
