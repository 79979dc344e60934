using System;

namespace RaltaLia.SignalMaster.Management
{
	public partial class LVEthernetConfig
	{
		/// <summary>
		/// Gets the state of one network option, as <see cref="SetOption"/> sets it (1 on, 0 off).
		/// </summary>
		public int GetOption(LVEthernetConfig.OptionType iOptionType)
		{
			unsafe
			{
				int status;
				int state;
				if (this.mSMHandle == null)
				{
					throw new RaltaLia.SignalMaster.Exceptions.LVSMException(89);
				}
				// Command 459010, the one SetOption sets, read back.
				status = C.signalmaster.sm_get(*(int*)this.mSMHandle, 459010, (long)iOptionType, &state, 0);
				if (status != 0)
				{
					throw new RaltaLia.SignalMaster.Exceptions.LVSMException(status);
				}
				GC.KeepAlive(this);
				return state;
			}
		}

		/// <summary>
		/// Gets one of the board's network addresses, as four bytes (e.g. { 10, 0, 1, 12 }).
		/// </summary>
		public byte[] GetIp(LVEthernetConfig.IpType iIpType)
		{
			unsafe
			{
				int status;
				int address;
				if (this.mSMHandle == null)
				{
					throw new RaltaLia.SignalMaster.Exceptions.LVSMException(89);
				}
				status = C.signalmaster.sm_get(*(int*)this.mSMHandle, 459009, (long)iIpType, &address, 0);
				if (status != 0)
				{
					throw new RaltaLia.SignalMaster.Exceptions.LVSMException(status);
				}
				GC.KeepAlive(this);
				// The four bytes travel in memory order, as the native record holds them.
				return BitConverter.GetBytes(address);
			}
		}

		/// <summary>
		/// Sets one of the board's network addresses (four bytes); the board takes it at its next
		/// start.
		/// </summary>
		public void SetIp(LVEthernetConfig.IpType iIpType, byte[] iAddress)
		{
			unsafe
			{
				int status;
				if (this.mSMHandle == null)
				{
					throw new RaltaLia.SignalMaster.Exceptions.LVSMException(89);
				}
				status = C.signalmaster.sm_set(*(int*)this.mSMHandle, 459009, (int)iIpType, BitConverter.ToInt32(iAddress, 0), 0);
				if (status != 0)
				{
					throw new RaltaLia.SignalMaster.Exceptions.LVSMException(status);
				}
				GC.KeepAlive(this);
			}
		}
	}
}
