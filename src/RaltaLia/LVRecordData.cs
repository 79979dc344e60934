using System;

namespace RaltaLia
{
	/// <summary>
	/// One value of the table an instrument exports, under the name of its column. It is passed
	/// to the module's process through remoting.
	/// </summary>
	[Serializable]
	public class LVRecordData
	{
		private string mInstrument;
		private string mName;
		private float mSamplePoint;

		public LVRecordData()
		{
		}

		public LVRecordData(string instrument, string name, float samplePoint)
		{
			mInstrument = instrument;
			mName = name;
			mSamplePoint = samplePoint;
		}

		public string Instrument
		{
			get { return mInstrument; }
		}

		public string Name
		{
			get { return mName; }
		}

		public float SamplePoint
		{
			get { return mSamplePoint; }
		}
	}
}
