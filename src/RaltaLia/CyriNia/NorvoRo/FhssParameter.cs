/*
 * Defines sixteen named parameter identifiers with explicit integer values 0 through 15, one
 * distinct number per name.
 */
namespace RaltaLia.CyriNia.NorvoRo
{
    public enum FhssParameter
    {
        RxChannelSelect = 0,
        BypassCh1 = 1,
        BypassCh2 = 2,
        SwitchesStatus = 3,
        TX1_Gain = 4,
        TX2_Gain = 5,
        Hop_by_bit = 6,
        Chip_Delay = 7,
        ThresholdComp = 8,
        Tx2Mode = 9,
        SyncLed = 10,
        BerError = 11,
        BerReset = 12,
        Dac3_Output = 13,
        FreqOffset = 14,
        /// <summary>
        /// The values run without gaps, so any integer outside 0 to 15 cast to this type matches no
        /// named member.
        /// </summary>
        Faults = 15
    }
}
