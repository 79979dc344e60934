using System;
using RaltaLia.SignalMaster.DataStructure;
using RaltaLia.SignalMaster.Exceptions;

namespace RaltaLia.SignalMaster
{
	public partial class LVSMConnection
	{
		/// <summary>
		/// Opens the connection to the board of <paramref name="iTransport"/> (one that
		/// <see cref="Detect"/> gave); its managers then act on that board.
		/// </summary>
		/// <param name="oType">The type of the board.</param>
		public unsafe void Open(LVSMTransport iTransport, out LVSMConnection.SignalMasterType oType)
		{
			int type;
			int status = Module1.sm_open(iTransport.mSMTransport, (int*)this.mSMHandle, &type);
			if (status != 0)
			{
				throw new LVSMException(status);
			}
			oType = (LVSMConnection.SignalMasterType)type;
			GC.KeepAlive(this);
		}
	}
}
