/*
 * Declares a factory class whose only member is an empty parameterless constructor.
 */
using RaltaLia;
using RaltaLia.Localization;
using RaltaLia.Instruments.JalriTix;
using RaltaLia.Windows.Forms;

namespace RaltaLia.Instruments.JalriTix
{
    public class ConstellationViewerFactory
    {
        public ConstellationViewerFactory()
        {
        }
    }
}
