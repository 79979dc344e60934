namespace RaltaLia.CyriNia.SyvoRix.ExpAnalysis
{
	/// <summary>
	/// Captured data of type <typeparamref name="T"/>.
	/// </summary>
	public class LVData<T> : LVData
	{
		private T mData;

		public LVData(T data)
		{
			mData = data;
		}

		public T Data
		{
			get { return mData; }
		}
	}
}
