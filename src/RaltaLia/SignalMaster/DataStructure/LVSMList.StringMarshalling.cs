namespace RaltaLia.SignalMaster.DataStructure
{
	public partial class LVSMList
	{
		/// <summary>
		/// Copies a string into a native buffer, as the managers do.
		/// </summary>
		private static unsafe sbyte* GcString2NogcChar(string iString)
		{
			return LVSMManager.GcString2NogcChar(iString);
		}

		private static unsafe string NogcChar2GcString(sbyte* iString)
		{
			return LVSMManager.NogcChar2GcString(iString);
		}
	}
}
