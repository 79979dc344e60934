using System.ComponentModel;

namespace RaltaLia.CyriNia.SydaBex
{
    /// <summary>
    /// Summary description for Output3.
    /// </summary>
    public enum Output3
    {
        /// <summary>
        /// Zero is the first value, so it is also the default.
        /// </summary>
        [Description("LKEY2_67")]
        FuncGen = 0,
        [Description("LKEY2_68")]
        BsgDelayed
    }
}
