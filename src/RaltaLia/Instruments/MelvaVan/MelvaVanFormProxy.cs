using System;
using System.Windows.Forms;
using System.ComponentModel;

using RaltaLia.Windows.Forms;
using RaltaLia.Localization;

namespace RaltaLia.Instruments.MelvaVan
{
    /// <summary>
    /// Wraps the instrument main window so a host in another process can drive it by reference.
    /// </summary>
    public class MelvaVanFormProxy : MarshalByRefObject, IWindowsFormProxy
    {
        private bool mInstrumentIsClosing;
        private Form mInstrumentMainForm;

        public MelvaVanFormProxy(System.Windows.Forms.Form f)
        {
            mInstrumentMainForm = f;

            // The flag is set as the window starts closing, so later language changes are ignored.
            f.Closing += new CancelEventHandler(f_Closing);
            mInstrumentIsClosing = false;
        }

        public Form Owner
        {
            set { mInstrumentMainForm.Owner = value; }
        }

        /// <summary>
        /// The form is cast to MelvaVanModuleForm, so a proxy around any other form type throws
        /// when the close runs. A remote call returns before the window has closed.
        /// </summary>
        public void Close()
        {
            // A remote call arrives on a remoting thread: the window is closed on its own thread.
            if (mInstrumentMainForm.InvokeRequired)
            {
                mInstrumentMainForm.BeginInvoke(new Action(Close));
                return;
            }
            ((MelvaVanModuleForm)mInstrumentMainForm).releaseParent();
            mInstrumentMainForm.Close();
        }

        public object GetRealObject()
        {
            return mInstrumentMainForm;
        }

        public void SetLanguage(string language)
        {
            // Once closing has begun, neither the language nor the stored setting is changed.
            if (!(mInstrumentIsClosing))
            {
                // A remote call arrives on a remoting thread: the window is translated on its own thread.
                if (mInstrumentMainForm.InvokeRequired)
                {
                    mInstrumentMainForm.BeginInvoke(new Action<string>(SetLanguage), language);
                    return;
                }
                LVLanguage.SetLanguage(language);

                ((RaltaLia.LVApp)MelvaVan.GetApp()).Settings[0].Value = language;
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
            ((MelvaVanModuleForm)mInstrumentMainForm).ResetSettings();
        }
        
        public void Show()
        {
            mInstrumentMainForm.Show();
        }

        /// <summary>
        /// Infinite lease, so the proxy stays reachable for the life of the host.
        /// </summary>
        public override object InitializeLifetimeService()
        {
            return null;
        }

        private void f_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            mInstrumentIsClosing = true;
        }

        #region IWindowsFormProxy Membres

        public void Activate()
        {
            throw new NotImplementedException();
        }

        #endregion

        internal void KeepInstrumentOnTop(object sender, EventArgs e)
        {
            // Flags 0x0001, 0x0002 and 0x0040 keep the current size and position and show the
            // window.
            const uint SWP_LeaveSizeAndPosition = 0x0001 | 0x0002| 0x0040;
            // The handle is narrowed through int to uint, so it only fits 32-bit handle values.
            RaltaLia.Win32.SetWindowPos( (uint)(int)mInstrumentMainForm.Handle, -1,
                                mInstrumentMainForm.Location.X, mInstrumentMainForm.Location.Y,
                                mInstrumentMainForm.Width,mInstrumentMainForm.Height, SWP_LeaveSizeAndPosition);

        }
    }

}
