namespace RaltaLia.CyriNia.SyvoRix.ExpAnalysis
{
	/// <summary>
	/// A captured text.
	/// </summary>
	public class DataString
	{
		private string mData;

		public DataString(string data)
		{
			mData = data;
		}

		public string Data
		{
			get { return mData; }
		}
	}
}
