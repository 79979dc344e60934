using System.Runtime.InteropServices;

namespace RaltaLia.CyriNia
{
	/// <summary>
	/// The module detection block: one 16-bit flag for each training module the device finds.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 2)]
	public struct str_mod_detect
	{
		public ushort usDetect9466;
		public ushort usDetect9467;
		public ushort usDetect9468;
	}
}
