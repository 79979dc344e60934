using System;

namespace RaltaLia
{
	/// <summary>
	/// Tells which instrument was loaded or is closing; it crosses process boundaries.
	/// </summary>
	[Serializable]
	public class LVInstrumentEventArgs : EventArgs
	{
		private Type mInstrumentType;

		public LVInstrumentEventArgs(object instrument)
		{
			mInstrumentType = instrument is Type ? (Type)instrument : instrument.GetType();
		}

		public Type InstrumentType
		{
			get { return mInstrumentType; }
		}
	}
}
