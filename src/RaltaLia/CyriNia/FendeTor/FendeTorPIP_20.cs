namespace RaltaLia.CyriNia.FendeTor
{
	/// <summary>
	/// Gives the address and size of each <see cref="DsssParameter"/> on the 9431-20, whose DSSS
	/// program lays out its block as the 9431-10 one.
	/// </summary>
	public class FendeTorPIP_20 : FendeTorPIP
	{
		public FendeTorPIP_20(ulong[] baseAddresses)
			: base(baseAddresses)
		{
		}
	}
}
