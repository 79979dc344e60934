// Stand-in for the native SignalMaster API of the 9431-10 RTM: it talks to the device stand-in.
using System.Runtime.InteropServices;

namespace RaltaLia.SignalMaster
{
	/// <summary>
	/// The native transport record (72 bytes): how to reach one board.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 72)]
	public unsafe struct smTransport
	{
		[FieldOffset(0)] public ushort m_uiType;
		[FieldOffset(2)] public ushort iComm;
		[FieldOffset(4)] public int iBaud;
		[FieldOffset(8)] public fixed byte strMyIPAdd[4];
		[FieldOffset(12)] public fixed byte strHisIPAdd[4];
		[FieldOffset(16)] public ushort uiIPPort;
		[FieldOffset(18)] public fixed sbyte strDevName[34];
		[FieldOffset(52)] public int m_uiConnectionTimeout;
		[FieldOffset(56)] public int PCI_Bus;
		[FieldOffset(60)] public int PCI_Device;
		[FieldOffset(64)] public int PCI_Function;
		[FieldOffset(68)] public int m_uiDeviceType;
	}
}
