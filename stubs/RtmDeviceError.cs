// Stand-in for the RTM driver libraries: an error answer of the device stand-in.
using System;

namespace RaltaLia.Stubs
{
	/// <summary>
	/// An error number the device answered a request with (the SignalMaster error numbers).
	/// </summary>
	internal class RtmDeviceError : Exception
	{
		private int mCode;

		public RtmDeviceError(int code)
			: base("RTM error " + code)
		{
			mCode = code;
		}

		public int Code
		{
			get { return mCode; }
		}
	}
}
