using System.Diagnostics;
using RaltaLia.Acq.Rtm;

namespace RaltaLia.CyriNia.BriviLin
{
	/// <summary>
	/// Gives the address and size of each <see cref="EyeParameter"/>. The eight words read at
	/// <see cref="mStartAddress"/> hold the addresses of the program's blocks; the eye diagram
	/// parameters are the 32-bit words of the module's block (the eighth), in the order of
	/// <see cref="EyeParameter"/>. The 9431-10 and 9431-20 programs lay out the block alike.
	/// </summary>
	public class LVEyePIP : LVRtmParameterInfoProvider
	{
		/// <summary>
		/// Address of the table of the program's block addresses.
		/// </summary>
		public static uint mStartAddress = 0x400;
		/// <summary>
		/// Address of the module's block.
		/// </summary>
		protected uint mBaseAddress;

		/// <summary>
		/// <paramref name="baseAddresses"/> holds the eight words of the table.
		/// </summary>
		public LVEyePIP(ulong[] baseAddresses)
			: base(baseAddresses)
		{
			mBaseAddress = (uint)mBaseAddresses[7];
		}

		public override uint GetParamAddress(int param)
		{
			if (param >= (int)EyeParameter.Faults && param <= (int)EyeParameter.FilterGain)
			{
				return mBaseAddress + (uint)(4 * param);
			}
			Debug.Assert(false, "Adresse de l'élément non définie");
			return mBaseAddress;
		}

		public override int GetParamSize(int param)
		{
			if (param >= (int)EyeParameter.Faults && param <= (int)EyeParameter.FilterGain)
			{
				return 4;
			}
			return 0;
		}
	}
}
