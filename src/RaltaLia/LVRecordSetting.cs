using System;

namespace RaltaLia
{
	/// <summary>
	/// One column of the table an instrument exports: the instrument, the name of the value and
	/// its unit. It is passed to the module's process through remoting.
	/// </summary>
	[Serializable]
	public class LVRecordSetting
	{
		private string mInstrument;
		private string mName;
		private string mUnit;
		private string mDescription;

		public LVRecordSetting()
		{
		}

		public LVRecordSetting(string instrument, string name, string unit, string description)
		{
			mInstrument = instrument;
			mName = name;
			mUnit = unit;
			mDescription = description;
		}

		public string Instrument
		{
			get { return mInstrument; }
		}

		public string Name
		{
			get { return mName; }
		}

		public string Unit
		{
			get { return mUnit; }
		}

		public string Description
		{
			get { return mDescription; }
		}
	}
}
