// Stand-in for the native SignalMaster API of the 9431-10 RTM: it talks to the device stand-in.
namespace RaltaLia.SignalMaster
{
	/// <summary>
	/// The native list record: a count and a text list.
	/// </summary>
	public unsafe struct smList
	{
		public ushort uiEntries;
		public sbyte* pSMlstData;
	}
}
