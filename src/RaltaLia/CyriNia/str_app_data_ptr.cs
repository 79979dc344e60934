using System.Runtime.InteropServices;

namespace RaltaLia.CyriNia
{
	/// <summary>
	/// The information block at the start address of the device's memory (0x400): the addresses
	/// of the blocks the general parameter providers work from, read as eight words when a
	/// functionality initializes, followed by the start flag that starts and stops the running
	/// program.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct str_app_data_ptr
	{
		/// <summary>Address of the general block (<see cref="str_data"/>).</summary>
		public uint uiData;
		/// <summary>Not read by the providers.</summary>
		public uint uiReserved1;
		/// <summary>Address of the module detection block (<see cref="str_mod_detect"/>).</summary>
		public uint uiModDetect;
		/// <summary>Address of the scope block (<see cref="str_lvscope"/>).</summary>
		public uint uiLvScope;
		/// <summary>Address of the logic analyser block (<see cref="str_logic_analyzer"/>).</summary>
		public uint uiLogicAnalyzer;
		/// <summary>Address of the spectrum block (<see cref="str_spectrum"/>).</summary>
		public uint uiSpectrum;
		/// <summary>Not read by the providers.</summary>
		public uint uiReserved6;
		/// <summary>Address of the application's own block (<see cref="str_app_data"/>).</summary>
		public uint uiAppData;
		/// <summary>The start flag, at the start address + 0x20.</summary>
		public uint uiStartFlag;
	}
}
