namespace RaltaLia.CyriNia.SyvoRix.ExpAnalysis
{
	/// <summary>
	/// Captured data of type <typeparamref name="T"/>, in the form saved to MAT files.
	/// </summary>
	public class Matlab_LVData<T> : LVData
	{
		private T mData;

		public Matlab_LVData(T data)
		{
			mData = data;
		}

		public T Data
		{
			get { return mData; }
		}
	}
}
