using System;

namespace RaltaLia.SignalMaster.Management
{
	public partial class LVRessource
	{
		/// <summary>
		/// Tells whether the board is locked for the current user (see SetUser).
		/// </summary>
		public void GetLock(out LVRessource.LockStatus oStatus)
		{
			unsafe
			{
				int status;
				int lockStatus;
				if (this.mSMHandle == null)
				{
					throw new RaltaLia.SignalMaster.Exceptions.LVSMException(89);
				}
				// Command 2, the one Lock and Unlock set, read back.
				status = C.signalmaster.sm_get(*(int*)this.mSMHandle, 2, &lockStatus, 0);
				if (status != 0)
				{
					throw new RaltaLia.SignalMaster.Exceptions.LVSMException(status);
				}
				oStatus = (LVRessource.LockStatus)lockStatus;
				GC.KeepAlive(this);
			}
		}
	}
}
