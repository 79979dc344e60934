/*
 * Lets remote callers drive the scope's main window: close it, translate it, reset its settings,
 * show it, set its owner and read its tables. Close, SetLanguage and ResetSettings re-post
 * themselves to the window's thread with BeginInvoke when called from another thread. Data
 * requests are forwarded to the form cast as LVScopeModuleForm, so the wrapped form must be of
 * that type. A flag set from the form's Closing event stops language changes once closing has
 * begun, and a null lifetime lease keeps the proxy reachable.
 */
using System;
using RaltaLia;
using RaltaLia.AcqInterfaces;
using System.Collections;

namespace RaltaLia.Instruments.LVScope
{
    public class LVScopeFormProxy : MarshalByRefObject, IWindowsFormProxy, IDataInstrumentProxy
    {
        #region Variables privées
        /// <summary>
        /// Set to true when the form starts closing and never cleared afterwards.
        /// </summary>
        private bool mInstrumentIsClosing;
        private System.Windows.Forms.Form mInstrumentMainForm;
        #endregion

        public LVScopeFormProxy(System.Windows.Forms.Form f)
        {
            mInstrumentMainForm = f;
            // The handler only records that closing began; it never cancels the close.
            f.Closing += new System.ComponentModel.CancelEventHandler(f_Closing);
            mInstrumentIsClosing = false;
        }

        #region Public Properties
        public System.Windows.Forms.Form Owner
        {
            set
            {
                mInstrumentMainForm.Owner = value;
            }
        }
        #endregion

        #region Public Methods
        public void Close()
        {
            // A remote call arrives on a remoting thread: the window is closed on its own thread.
            if (mInstrumentMainForm.InvokeRequired)
            {
                // The queued call re-enters Close on the UI thread, passes the check and runs the
                // rest; the remote caller returns without waiting.
                mInstrumentMainForm.BeginInvoke(new Action(Close));
                return;
            }
            ((LVScopeModuleForm)mInstrumentMainForm).releaseParent();
            // The module form releases its parent first, then the window closes.
            mInstrumentMainForm.Close();
        }

        public object GetRealObject()
        {
            return mInstrumentMainForm;
        }

        public void SetLanguage(String language)
        {
            if (!mInstrumentIsClosing)
            {
                // A remote call arrives on a remoting thread: the window is translated on its own thread.
                if (mInstrumentMainForm.InvokeRequired)
                {
                    mInstrumentMainForm.BeginInvoke(new Action<string>(SetLanguage), language);
                    return;
                }
                // Switches the process language, then stores it in the Language entry (id 0) of
                // the app settings.
                Localization.LVLanguage.SetLanguage(language);
                ((LVApp)LVScope.GetApp()).Settings[(int)LVScopeAppSettings.Setting.Language].Value = language;
            }
        }

        public void ResetSettings()
        {
            // A remote call arrives on a remoting thread: the window resets its settings on its own thread.
            if (mInstrumentMainForm.InvokeRequired)
            {
                // Same re-posting as Close; the module form then resets its own settings on its
                // thread.
                mInstrumentMainForm.BeginInvoke(new Action(ResetSettings));
                return;
            }
            ((LVScopeModuleForm)mInstrumentMainForm).ResetSettings();
        }

        public void Show()
        {
            mInstrumentMainForm.Show();
        }
        public override System.Object InitializeLifetimeService()
        {
            return null;
        }
        #endregion
        /// <summary>
        /// Fills the three references through the module form's own implementation.
        /// </summary>
        public void GetTableSetting(ref string instrument, ref string instrumentName, ref ArrayList setting)
        {
            ((LVScopeModuleForm)this.mInstrumentMainForm).GetTableSetting(ref instrument, ref instrumentName, ref setting);
        }

        public void GetTableSettingPart2(ref string instrument, ref string instrumentName, ref ArrayList setting)
        {
            throw new NotImplementedException();
        }

        public void GetTableData(ref ArrayList data)
        {
            ((LVScopeModuleForm)this.mInstrumentMainForm).GetTableData(ref data);
        }

        public void GetTableDataPart2(ref ArrayList data)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Forwards the port and gain unchanged to the module form.
        /// </summary>
        public void SetMWGain(int port, int gain)
        {
            ((LVScopeModuleForm)this.mInstrumentMainForm).SetMWGain(port, gain);
        }

        public void SetRFPower(bool rfPower)
        {
            
        }
        #region Private Methods
        private void f_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            mInstrumentIsClosing = true;
        }

        public void Activate()//Not used any more
        {
            throw new NotImplementedException();
        }
        #endregion

        /// <summary>
        /// Has an event-handler signature so it can be attached to a form event.
        /// </summary>
        internal void KeepInstrumentOnTop(object sender, EventArgs e)
        {
            // Iers constant copied from Win32.cs because the member needed is not accessible outside of its namespace
            const int HWND_TOPMOST = -1; 
            const uint SWP_NOMOVE = 0x0002;
            const uint SWP_NOSIZE = 0x0001;
            const uint SWP_SHOWWINDOW = 0x0040;
            
            // HWND_TOPMOST puts the window above all non-topmost windows; SWP_NOMOVE and
            // SWP_NOSIZE make the position and size arguments ignored, and the combined flags
            // equal 0x0043.
            Win32.SetWindowPos((uint)mInstrumentMainForm.Handle,
                    HWND_TOPMOST,  //Allway top
                    mInstrumentMainForm.Location.X, mInstrumentMainForm.Location.Y, 
                    mInstrumentMainForm.Width, mInstrumentMainForm.Height,
                    SWP_SHOWWINDOW | SWP_NOMOVE | SWP_NOSIZE
                ); 
        }
    }
}
