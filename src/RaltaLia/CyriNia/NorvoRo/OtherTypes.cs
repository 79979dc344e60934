/*
 * Declares five small enums; only HopByBit and Polynomial members carry Description strings, the
 * others rely on their names and explicit values.
 */
using System.ComponentModel;

namespace RaltaLia.CyriNia.NorvoRo
{
    public enum BypassState
    {
        Zero = 0,
        One,
        /// <summary>
        /// Set to 3 explicitly, so 2 has no member.
        /// </summary>
        Data = 3
    }

    public enum HopByBit
    {
        /// <summary>
        /// Each underlying value equals the number in its name: 1, 3 or 5.
        /// </summary>
        [Description("LKEY2_76")]
        _1 = 1,
        [Description("LKEY2_77")]
        _3 = 3,
        [Description("LKEY2_78")]
        _5 = 5
    }

    public enum ShownConnections
    {
        Hide = 0,
        Default = 1,
        FSK = 2
    }

    public enum DAC3_Output 
    { 
        Normal,
        Clock
    }

    public enum Polynomial
    {
        [Description("LKEY2_148")]
        _10011,
        [Description("LKEY2_149")]
        _11001
    }
}
