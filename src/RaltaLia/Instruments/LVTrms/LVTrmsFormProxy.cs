using System;
using System.Windows.Forms;
using System.Runtime.Remoting.Lifetime;
using System.ComponentModel;

using RaltaLia;
using RaltaLia.Localization;

namespace RaltaLia.Instruments.LVTrms
{
	/// <summary>
	/// This class is used to manage the state of the window form in the production line
	/// (the Close Event).
	/// </summary>
	public class LVTrmsFormProxy : MarshalByRefObject, IWindowsFormProxy
	{
		#region CONSTRUCTOR

		/// <summary>
		/// Start Form Proxy constructor
		/// </summary>
		/// <param name="f">The reference to the starting form</param>
		public LVTrmsFormProxy(Form f)
		{
			// Set references
			mInstrumentMainForm = f;

            // Connect the event handlers
			f.Closing += new CancelEventHandler(f_Closing);

            // Start from scratch
			mInstrumentIsClosing = false;
		}

		#endregion

		#region PUBLIC MEMBERS

		public Form Owner
		{
			set { mInstrumentMainForm.Owner = value; }
		}
        
		public void Close()
		{
			// A remote call arrives on a remoting thread: the window is closed on its own thread.
			if (mInstrumentMainForm.InvokeRequired)
			{
				// BeginInvoke returns at once, so the remote caller does not wait for the window
				// to close.
				mInstrumentMainForm.BeginInvoke(new Action(Close));
				return;
			}
            ((LVTrmsModuleForm)mInstrumentMainForm).releaseParent();
            mInstrumentMainForm.Close();
		}

		public object GetRealObject()
		{
			return mInstrumentMainForm;
		}

		public void SetLanguage(string language)
		{
			// Once the window starts closing, language requests are ignored.
			if ( ! mInstrumentIsClosing )
			{
				// A remote call arrives on a remoting thread: the window is translated on its own thread.
				if (mInstrumentMainForm.InvokeRequired)
				{
					mInstrumentMainForm.BeginInvoke(new Action<string>(SetLanguage), language);
					return;
				}
				LVLanguage.SetLanguage(language);

				LVTrms currentTRMS = (LVTrms)LVTrms.GetApp();
				// The language is first applied to the UI, then stored in the instrument settings.
				currentTRMS.Settings[(int)LVTrmsAppSettings.Setting.Language].Value = language;
			}
		}

		public void ResetSettings()
		{
			// A remote call arrives on a remoting thread: the window resets its settings on its own thread.
			if (mInstrumentMainForm.InvokeRequired)
			{
				// The reset is queued, so the remote caller returns before it runs.
				mInstrumentMainForm.BeginInvoke(new Action(ResetSettings));
				return;
			}
            ((LVTrmsModuleForm)mInstrumentMainForm).ResetSettings();
		}

        public void Show()
        {
            mInstrumentMainForm.Show();
        }

		#endregion

		#region INFINITE LIFETIME RELATED CODE

		public override object InitializeLifetimeService()
		{
			// A null lease keeps the proxy alive for as long as the server runs, so client
			// references stay valid.
			return null;
		}

        #endregion

		#region NOT YET IMPLEMENTED METHODS

		public void Activate()
		{
			throw new NotImplementedException();
		}

		#endregion

        #region EVENT HANDLERS

		/// <summary>
		/// The flag is set when closing starts and is never cleared afterwards.
		/// </summary>
		private void f_Closing(object sender, CancelEventArgs e)
		{
			// Inform that we can set language only if not closing
			mInstrumentIsClosing = true;
		}

		internal void KeepInstrumentOnTop(object sender, EventArgs e)
		{
			// -1 is HWND_TOPMOST. The flags are 0x01 | 0x02 | 0x40 = 0x43, so the position and
			// size arguments are ignored.
			Win32.SetWindowPos((uint)mInstrumentMainForm.Handle.ToInt32(),
				-1,		// HWND_TOPMOST
				mInstrumentMainForm.Location.X,
				mInstrumentMainForm.Location.Y,
				mInstrumentMainForm.Width,
				mInstrumentMainForm.Height,
				0x0043u);	// SWP_NOSIZE | SWP_NOMOVE | SWP_SHOWWINDOW
		}

        #endregion

        #region PRIVATE MEMBERS

		private bool mInstrumentIsClosing;
		private Form mInstrumentMainForm;

        #endregion
	}
}
