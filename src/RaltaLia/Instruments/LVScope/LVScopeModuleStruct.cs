namespace RaltaLia.Instruments.LVScope
{
	/// <summary>
	/// Indexes of the scope's channels in the display's per-channel arrays.
	/// </summary>
	public struct LVScopeModuleStruct
	{
		public enum ChNoEnum
		{
			CH1 = 0,
			CH2 = 1
		}
	}
}
