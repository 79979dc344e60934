namespace RaltaLia.CyriNia.TelreRa
{
	/// <summary>
	/// Gives the address and size of each <see cref="BpskParameter"/> on the 9431-20, whose BPSK
	/// program lays out its block as the 9431-10 one.
	/// </summary>
	public class TelreRaPIP_20 : TelreRaPIP
	{
		public TelreRaPIP_20(ulong[] baseAddresses)
			: base(baseAddresses)
		{
		}
	}
}
