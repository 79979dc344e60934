// Stand-in for the native SignalMaster API of the 9431-10 RTM: it talks to the device stand-in.
using System.Runtime.InteropServices;

namespace RaltaLia.SignalMaster
{
	/// <summary>
	/// The native detection record (1048 bytes): what a board tells of itself when detected.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 1048)]
	public unsafe struct _smDetectInfo
	{
		[FieldOffset(0)] public fixed sbyte strName[32];
		[FieldOffset(32)] public fixed byte strIPAdd[4];
		[FieldOffset(36)] public int iType;
		[FieldOffset(40)] public int iDspId;
		[FieldOffset(44)] public int iLock;
		[FieldOffset(48)] public int iLockOwner;
		[FieldOffset(992)] public int iDspType;
		[FieldOffset(1028)] public int iFpgaModel;
		[FieldOffset(1044)] public int iTransportType;
	}
}
