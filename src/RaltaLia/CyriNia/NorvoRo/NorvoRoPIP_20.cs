namespace RaltaLia.CyriNia.NorvoRo
{
	/// <summary>
	/// Gives the address and size of each <see cref="FhssParameter"/> on the 9431-20, whose FHSS
	/// program lays out its block as the 9431-10 one.
	/// </summary>
	public class NorvoRoPIP_20 : NorvoRoPIP
	{
		public NorvoRoPIP_20(ulong[] baseAddresses)
			: base(baseAddresses)
		{
		}
	}
}
