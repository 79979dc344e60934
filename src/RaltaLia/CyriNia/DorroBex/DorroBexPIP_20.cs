namespace RaltaLia.CyriNia.DorroBex
{
	/// <summary>
	/// Gives the address and size of each <see cref="CdmaParameter"/> on the 9431-20, whose CDMA
	/// program lays out its block as the 9431-10 one.
	/// </summary>
	public class DorroBexPIP_20 : DorroBexPIP
	{
		public DorroBexPIP_20(ulong[] baseAddresses)
			: base(baseAddresses)
		{
		}
	}
}
