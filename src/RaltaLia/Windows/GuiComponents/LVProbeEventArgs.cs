using System;

namespace RaltaLia.Windows.GuiComponents
{
	/// <summary>
	/// A probe taken, released, docked or undocked: its id (its slot in the module form's probe
	/// table) and its instrument.
	/// </summary>
	public class LVProbeEventArgs : EventArgs
	{
		private int mId;
		private LVInstruments mInstrument;
		private int mTp;

		public LVProbeEventArgs(int id, LVInstruments instrument, int tp)
		{
			mId = id;
			mInstrument = instrument;
			mTp = tp;
		}

		public int ID
		{
			get { return mId; }
		}

		public LVInstruments Instrument
		{
			get { return mInstrument; }
		}

		/// <summary>
		/// Gets the number of the test point the probe is docked on, or -1.
		/// </summary>
		public int TP
		{
			get { return mTp; }
		}
	}
}
