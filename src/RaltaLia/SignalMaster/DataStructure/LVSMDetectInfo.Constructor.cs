namespace RaltaLia.SignalMaster.DataStructure
{
	public partial class LVSMDetectInfo
	{
		/// <summary>
		/// Allocates the native detection record, zeroed; Dispose releases it.
		/// </summary>
		public unsafe LVSMDetectInfo()
		{
			this.mSMDetectInfo = (_smDetectInfo*)Module1.@new((uint)sizeof(_smDetectInfo));
		}
	}
}
