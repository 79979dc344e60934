// Stand-in for the native SignalMaster API of the 9431-10 RTM: it talks to the device stand-in.
using System.Runtime.InteropServices;

namespace RaltaLia.SignalMaster
{
	/// <summary>
	/// The native version record (134 bytes): major, minor and build, then a text descriptor.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 134)]
	public unsafe struct smVersion
	{
		[FieldOffset(0)] public ushort uiMajor;
		[FieldOffset(2)] public ushort uiMinor;
		[FieldOffset(4)] public ushort uiBuild;
		[FieldOffset(6)] public fixed sbyte strDescriptor[128];
	}
}
