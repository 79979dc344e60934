/*
 * Gives integer codes to a fixed set of named parameters, numbered from 0 to 22 with no gaps or
 * duplicates.
 */
namespace RaltaLia.CyriNia.DorroBex
{
    public enum CdmaParameter
    {
        RegisterUp1 = 0,
        RegisterDown1 = 1,
        RegisterUp2 = 2,
        RegisterDown2 = 3,
        TxGain1 = 4,
        TxGain2 = 5,
        SwitchesStatus = 6,
        RrcDisabled = 7,
        ChannelSelect = 8,
        Led_Sync = 9,
        CodeGen = 10,
        ChipDelay = 11,
        SyncLevel = 12,
        VoiceEncoder1Gain = 13,
        VoiceEncoder2Gain = 14,
        VoiceDecoderGain = 15,
        /// <summary>
        /// The hex values continue the decimal run: 0x10 is 16, right after VoiceDecoderGain at 15.
        /// </summary>
        FEC = 0x10,
        BitRateVocoders = 0x11,
        Reset = 0x12,
        Faults = 0x13,
        /// <summary>
        /// Decimal 20 equals 0x14, so the run stays unbroken between 0x13 and 0x15.
        /// </summary>
        SamplingFreq = 20,
        BitRate1 = 0x15,
        BitRate2 = 0x16
    }
}
