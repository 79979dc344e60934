/*
 * Lists the selectable parameters of a DPCM encode and decode chain, plus reset and fault entries.
 */
namespace RaltaLia.CyriNia.BelraVio
{
    /// <summary>
    /// Values are implicit ints in declaration order, from UserData 0 to Faults 15, so inserting or
    /// reordering members renumbers them.
    /// </summary>
    public enum DpcmParameter
    {
        UserData,
        DataSource,
        BufferMemory,
        EncoderLaw,
        EncoderBitInterruptor,
        DecoderOperation,
        DecoderLaw,
        DecoderOutputGain,
        LowpassCoupling,
        LowpassOrder,
        LowpassFreq,
        DecimationFactor,
        StepMode,
        FrameStep,
        Reset,
        Faults
    }
}
