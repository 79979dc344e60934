/*
 * Two constellation source options; ReceiverC1 is 0, so uninitialized fields default to it.
 */
namespace RaltaLia.CyriNia.SyvoRix
{
    public enum ConstellationSource { ReceiverC1 = 0, TransmitterC1 = 1 }
}
