// Stand-in for the RTM training device: a request it refuses.
using System;

namespace RtmDevice
{
	/// <summary>
	/// A request the device answers with an error number (the SignalMaster numbers).
	/// </summary>
	public class DeviceError : Exception
	{
		public DeviceError(int code)
		{
			Code = code;
		}

		public int Code { get; private set; }
	}
}
