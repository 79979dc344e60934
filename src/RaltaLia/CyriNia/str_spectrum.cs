using System.Runtime.InteropServices;

namespace RaltaLia.CyriNia
{
	/// <summary>
	/// The spectrum analyser block: its settings, request flag, probe test point and error word.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 0x34)]
	public struct str_spectrum
	{
		[FieldOffset(0x00)] public uint uiTimeWindow;
		[FieldOffset(0x04)] public uint uiAveraging;
		[FieldOffset(0x08)] public uint uiRequestData;
		[FieldOffset(0x0C)] public uint uiProbe;
		[FieldOffset(0x10)] public uint uiSpan;
		[FieldOffset(0x14)] public uint uiStartFreq;
		[FieldOffset(0x18)] public uint uiDbDiv;
		[FieldOffset(0x1C)] public uint uiRefLevel;
		[FieldOffset(0x20)] public uint uiLogLin;
		[FieldOffset(0x24)] public uint uiError;
		[FieldOffset(0x30)] public uint uiFrequencyMax;
	}
}
