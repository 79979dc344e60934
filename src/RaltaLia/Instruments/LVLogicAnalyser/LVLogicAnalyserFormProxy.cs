using System;
using System.ComponentModel;
using System.Windows.Forms;

using RaltaLia;
using RaltaLia.Windows.Forms;
using RaltaLia.Localization;

namespace RaltaLia.Instruments.LVLogicAnalyser
{
	/// <summary>
	/// Remoting proxy through which the host drives the instrument's main window.
	/// </summary>
	public class LVLogicAnalyserFormProxy : MarshalByRefObject, IWindowsFormProxy
	{
		private Form mInstrumentMainForm;
		/// <summary>
		/// This is set from the form's Closing event. Once it is true, SetLanguage does nothing.
		/// </summary>
		private bool mInstrumentIsClosing;


		/// <summary>
		/// f must be an LVLogicAnalyserModuleForm, because Close and ResetSettings cast to it.
		/// </summary>
		public LVLogicAnalyserFormProxy(Form f)
		{
			mInstrumentMainForm = f;
			f.Closing += new CancelEventHandler(f_Closing);
			mInstrumentIsClosing = false;
		}

		public Form Owner
		{
			set
			{
				mInstrumentMainForm.Owner = value;
			}
		}

		public void Close()
		{
			// A remote call arrives on a remoting thread: the window is closed on its own thread.
			if (mInstrumentMainForm.InvokeRequired)
			{
				// BeginInvoke returns at once, so the remote caller returns before the window has
				// closed.
				mInstrumentMainForm.BeginInvoke(new Action(Close));
				return;
			}
			((LVLogicAnalyserModuleForm)mInstrumentMainForm).releaseParent();
			mInstrumentMainForm.Close();
		}

		public object GetRealObject()
		{
			return mInstrumentMainForm;
		}

		public void SetLanguage(string language)
		{
			// The flag is tested here and again when the queued call runs on the form's thread.
			if (! mInstrumentIsClosing)
			{
				// A remote call arrives on a remoting thread: the window is translated on its own thread.
				if (mInstrumentMainForm.InvokeRequired)
				{
					mInstrumentMainForm.BeginInvoke(new Action<string>(SetLanguage), language);
					return;
				}
				LVLanguage.SetLanguage(language);
				// The language is also recorded in the application's Language setting.
				LVLogicAnalyser.GetApp().Settings[(int)(LVLogicAnalyserAppSettings.Setting.Language)].Value = language;
			}
		}

		public void ResetSettings()
		{
			// A remote call arrives on a remoting thread: the window resets its settings on its own thread.
			if (mInstrumentMainForm.InvokeRequired)
			{
				mInstrumentMainForm.BeginInvoke(new Action(ResetSettings));
				return;
			}
			((LVLogicAnalyserModuleForm)mInstrumentMainForm).ResetSettings();
		}

		public void Show()
		{
			// Unlike Close and ResetSettings, this call is not marshalled to the form's thread.
			mInstrumentMainForm.Show();
		}

		/// <summary>
		/// A null lease keeps the proxy alive for as long as the process runs.
		/// </summary>
		public override object InitializeLifetimeService()
		{
			return null;
		}

		public void Activate()
		{
			throw new NotImplementedException();
		}

		private void f_Closing(object sender, CancelEventArgs e)
		{
			mInstrumentIsClosing = true;
		}

		internal void KeepInstrumentOnTop(object sender, EventArgs e)
		{
			// An insert-after value of -1 makes the window topmost. SWP_NOMOVE and SWP_NOSIZE make
			// the position and size arguments ignored.
			Win32.SetWindowPos((uint)mInstrumentMainForm.Handle.ToInt32(), -1, mInstrumentMainForm.Location.X, mInstrumentMainForm.Location.Y, mInstrumentMainForm.Width, mInstrumentMainForm.Height, (uint)(Win32.SetWindowPosFlags.SWP_NOMOVE | Win32.SetWindowPosFlags.SWP_NOSIZE | Win32.SetWindowPosFlags.SWP_SHOWWINDOW));
		}

	}
}
