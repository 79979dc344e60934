using System.Diagnostics;
using RaltaLia.Acq.Rtm;

namespace RaltaLia.CyriNia.BelraVio
{
	/// <summary>
	/// Gives the address and size of each <see cref="DpcmParameter"/>. The information block read
	/// at <see cref="mStartAddress"/> holds the addresses of the program's blocks, the module's own
	/// block last (word 7); each parameter is a 32-bit word of that block, in the order of
	/// <see cref="DpcmParameter"/>.
	/// </summary>
	public class BelraVioPIP : LVRtmParameterInfoProvider
	{
		/// <summary>
		/// Address of the information block.
		/// </summary>
		public static uint mStartAddress = 0x400u;
		private uint mBaseAddress;

		public BelraVioPIP(ulong[] baseAddresses)
			: base(baseAddresses)
		{
			mBaseAddress = (uint)mBaseAddresses[7];
		}

		/// <summary>
		/// An unknown parameter asserts and gives the module block itself.
		/// </summary>
		public override uint GetParamAddress(int param)
		{
			if (!System.Enum.IsDefined(typeof(DpcmParameter), param))
			{
				Debug.Assert(false, "Adresse de l'élément non définie");
				return mBaseAddress;
			}
			return mBaseAddress + (uint)(param * 4);
		}

		/// <summary>
		/// Every parameter is one 32-bit word; an unknown one has size 0.
		/// </summary>
		public override int GetParamSize(int param)
		{
			return System.Enum.IsDefined(typeof(DpcmParameter), param) ? 4 : 0;
		}
	}
}
