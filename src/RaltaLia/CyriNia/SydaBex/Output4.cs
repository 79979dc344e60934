using System.ComponentModel;

namespace RaltaLia.CyriNia.SydaBex
{
    /// <summary>
    /// Summary description for Output4.
    /// </summary>
    public enum Output4
    {
        /// <summary>
        /// ModemA is 0, so it is the default value.
        /// </summary>
        [Description("LKEY2_69")]
        ModemA = 0,
        [Description("LKEY2_70")]
        BsgDelayed
    }
}
