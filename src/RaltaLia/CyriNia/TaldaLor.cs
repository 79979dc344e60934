namespace RaltaLia.CyriNia
{
	/// <summary>
	/// The general parameter provider of the 9431-10 for the device programs that place the
	/// generators as <see cref="TaldaLor_20"/> does (a second PRBS, module 9468 detection). The
	/// 9431-10 runs the same program layout, as <see cref="RenviRio"/> and RenviRio_20 share
	/// theirs, so the addresses and sizes are those of <see cref="TaldaLor_20"/>.
	/// </summary>
	public class TaldaLor : TaldaLor_20
	{
		public TaldaLor(ulong[] baseAddresses)
			: base(baseAddresses)
		{
		}
	}
}
