using System.Runtime.InteropServices;

namespace RaltaLia.CyriNia
{
	/// <summary>
	/// The scope block: its request flag, coupling and time base, and the test points of its
	/// probes (channel 1 in the low half and channel 2 in the high half of one word).
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct str_lvscope
	{
		public ushort usRequestData;
		public ushort usCoupling;
		public uint uiTimeBase;
		public uint uiCh2Ch1Probe;
		public uint uiExtProbe;
	}
}
