using System.Runtime.InteropServices;

namespace RaltaLia.CyriNia
{
	/// <summary>
	/// The general block of the trainer's device program (first address of the information
	/// block): the two function generators, the PRBS and clock generators, the TRMS probe and the
	/// noise level. Generator B repeats generator A's fields 0x18 higher. The programs of part
	/// 012 (<see cref="TaldaLor_20"/>) place the TRMS probe at 0x54 and a second PRBS from 0x5C.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 0x64)]
	public struct str_data
	{
		[FieldOffset(0x00)] public uint uiInterfaceReady;

		[FieldOffset(0x04)] public uint uiGenAFrequency;
		[FieldOffset(0x08)] public uint uiGenAWaveForm;
		/// <summary>Duty cycle of generator A.</summary>
		[FieldOffset(0x0C)] public uint uiGenADC;
		/// <summary>DC offset level of generator A.</summary>
		[FieldOffset(0x10)] public uint uiGenADcGain;
		[FieldOffset(0x14)] public uint uiGenAGain;
		[FieldOffset(0x18)] public uint uiGenAPulseSyncMode;

		[FieldOffset(0x1C)] public uint uiGenBFrequency;
		[FieldOffset(0x20)] public uint uiGenBWaveForm;
		[FieldOffset(0x24)] public uint uiGenBDC;
		[FieldOffset(0x28)] public uint uiGenBDcGain;
		[FieldOffset(0x2C)] public uint uiGenBGain;
		[FieldOffset(0x30)] public uint uiGenBPulseSyncMode;

		[FieldOffset(0x38)] public uint uiPrbsSequenceLength;
		[FieldOffset(0x3C)] public uint uiPrbsSequence;
		[FieldOffset(0x40)] public ushort usPrbsN;
		[FieldOffset(0x42)] public ushort usPrbsFixedDelay;
		[FieldOffset(0x44)] public uint uiPrbsFrequency;
		[FieldOffset(0x48)] public uint uiPrbsVariableDelay;

		[FieldOffset(0x4C)] public uint uiClockFrequency;
		[FieldOffset(0x50)] public uint uiBsgJitterAmpl;
		[FieldOffset(0x58)] public uint uiTrmsProbe;
		[FieldOffset(0x60)] public uint uiNoiseLevel;
	}
}
