namespace RaltaLia.CyriNia.ValroVik
{
	/// <summary>
	/// Gives the address and size of each <see cref="QpskParameter"/> on the 9431-20, whose QPSK
	/// program lays out its block as the 9431-10 one.
	/// </summary>
	public class ValroVikPIP_20 : ValroVikPIP
	{
		public ValroVikPIP_20(ulong[] baseAddresses)
			: base(baseAddresses)
		{
		}
	}
}
