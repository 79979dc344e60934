namespace RaltaLia.SignalMaster.DataStructure
{
	public partial class LVSMTransport
	{
		/// <summary>
		/// Allocates the native transport record, zeroed; Dispose releases it.
		/// </summary>
		public unsafe LVSMTransport()
		{
			this.mSMTransport = (smTransport*)Module1.@new((uint)sizeof(smTransport));
		}
	}
}
