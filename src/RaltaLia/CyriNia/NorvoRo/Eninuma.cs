/*
 * Declares three two-value option enums; every member carries a Description attribute string, so
 * code reading that attribute gets the string rather than the member name.
 */
using System.ComponentModel;

namespace RaltaLia.CyriNia.NorvoRo
{
    public enum BinarySequenceMode
    {
        [Description("LKEY2_65")]
        Pseudo_Random,
        [Description("LKEY2_66")]
        User_Entry
    }

    public enum ChannelSelect
    {
        [Description("LKEY2_54")]
        Channel1,
        [Description("LKEY2_55")]
        Channel2,
    }

    public enum HoppingSequence
    {
        [Description("LKEY2_106")]
        Different,
        [Description("LKEY2_107")]
        Same
    }
}
