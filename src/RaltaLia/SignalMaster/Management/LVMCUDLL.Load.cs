using System;

namespace RaltaLia.SignalMaster.Management
{
	public partial class LVMCUDLL
	{
		/// <summary>
		/// Loads the DLL stored on the board under <paramref name="iFileName"/> (see PutFile).
		/// </summary>
		/// <returns>The id the board gives the loaded DLL, which Unload takes.</returns>
		public uint Load(string iFileName)
		{
			unsafe
			{
				int status;
				uint id;
				sbyte* opData;
				if (this.mSMHandle == null)
				{
					throw new RaltaLia.SignalMaster.Exceptions.LVSMException(89);
				}
				opData = GcString2NogcChar(iFileName);
				status = C.signalmaster.sm_get(*(int*)this.mSMHandle, 69649, opData, &id, 0);
				if (opData != null)
				{
					C.signalmaster.ct(opData);
				}
				if (status != 0)
				{
					throw new RaltaLia.SignalMaster.Exceptions.LVSMException(status);
				}
				GC.KeepAlive(this);
				return id;
			}
		}
	}
}
