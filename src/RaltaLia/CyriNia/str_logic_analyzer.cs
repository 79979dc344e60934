using System.Runtime.InteropServices;

namespace RaltaLia.CyriNia
{
	/// <summary>
	/// The logic analyser block: sampling and trigger settings, then the test point of each lead
	/// (clock, bits 0 to 7, external) and the bit each lead is read on.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct str_logic_analyzer
	{
		public uint uiSamplingTime;
		public ushort usRecord;
		public ushort usStop;
		public ushort usClockPolarity;
		public ushort usTriggerPolarity;
		public uint uiTriggerChannel;

		public uint uiClockProbe;
		public uint uiBit0Probe;
		public uint uiBit1Probe;
		public uint uiBit2Probe;
		public uint uiBit3Probe;
		public uint uiBit4Probe;
		public uint uiBit5Probe;
		public uint uiBit6Probe;
		public uint uiBit7Probe;
		public uint uiExtProbe;

		public uint uiClockBit;
		public uint uiBit0Bit;
		public uint uiBit1Bit;
		public uint uiBit2Bit;
		public uint uiBit3Bit;
		public uint uiBit4Bit;
		public uint uiBit5Bit;
		public uint uiBit6Bit;
		public uint uiBit7Bit;
		public uint uiExtBit;
	}
}
