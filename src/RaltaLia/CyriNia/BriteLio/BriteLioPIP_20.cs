namespace RaltaLia.CyriNia.BriteLio
{
	/// <summary>
	/// Gives the address and size of each <see cref="AskParameter"/> on the 9431-20, whose ASK
	/// program lays out its block as the 9431-10 one.
	/// </summary>
	public class BriteLioPIP_20 : BriteLioPIP
	{
		public BriteLioPIP_20(ulong[] baseAddresses)
			: base(baseAddresses)
		{
		}
	}
}
