namespace RaltaLia.CyriNia.EvriFen
{
	/// <summary>
	/// Gives the address and size of each <see cref="PpmParameter"/> on the 9431-20, whose PPM
	/// program lays out its block as the 9431-10 one.
	/// </summary>
	public class EvriFenPIP_20 : EvriFenPIP
	{
		public EvriFenPIP_20(ulong[] baseAddresses)
			: base(baseAddresses)
		{
		}
	}
}
