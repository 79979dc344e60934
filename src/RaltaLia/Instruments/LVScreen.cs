/*
 * Abstract display panel for instrument screens; each subclass must render an array of acquisition
 * data through SetData.
 */
using System.Windows.Forms;
using RaltaLia.Acq;

namespace RaltaLia.Instruments
{
    public abstract class LVScreen : RaltaLia.Windows.GuiComponents.LVAdvancedDisplayPanel
    {
        protected LVScreen() : base()
        {

        }

        #region Methods

        public abstract void SetData(LVAcqData[] data);

        #endregion
    }
}
