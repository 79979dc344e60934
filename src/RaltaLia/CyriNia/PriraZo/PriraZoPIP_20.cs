namespace RaltaLia.CyriNia.PriraZo
{
	/// <summary>
	/// Gives the address and size of each <see cref="QamParameter"/> on the 9431-20, whose QAM
	/// program lays out its block as the 9431-10 one.
	/// </summary>
	public class PriraZoPIP_20 : PriraZoPIP
	{
		public PriraZoPIP_20(ulong[] baseAddresses)
			: base(baseAddresses)
		{
		}
	}
}
