/*
 * Declares one enum of twenty parameters with implicit values, numbered 0 to 19 in the order
 * written.
 */
namespace RaltaLia.CyriNia.FendeTor
{
    public enum DsssParameter
    {
        /// <summary>
        /// Inserting or reordering members shifts the numeric value of every later member.
        /// </summary>
        RegisterUp1,
        RegisterDown1,
        RegisterUp2, 
        RegisterDown2, 
        TxGain1, 
        TxGain2, 
        SwitchesStatus, 
        TxChipPeriod, 
        SpreadingFactor1, 
        SpreadingFactor2, 
        RrcDisabled, 
        ChannelSelect, 
        Led_Sync, 
        CodeGen, 
        ChipDelay, 
        SyncLevel, 
        Ber, 
        BerReset, 
        Faults, 
        SamplingFreq,
    }
}
