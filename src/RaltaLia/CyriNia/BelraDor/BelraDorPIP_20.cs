namespace RaltaLia.CyriNia.BelraDor
{
	/// <summary>
	/// The parameter places on the 9431-20: the module's program keeps the block layout of the
	/// 9431-10 (<see cref="BelraDorPIP"/>).
	/// </summary>
	public class BelraDorPIP_20 : BelraDorPIP
	{
		public BelraDorPIP_20(ulong[] baseAddresses)
			: base(baseAddresses)
		{
		}
	}
}
