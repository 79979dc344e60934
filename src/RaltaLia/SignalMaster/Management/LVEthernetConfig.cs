/*
 * Sets network options on the board through the native handle in mSMHandle. The handle constructor
 * stores the caller's pointer, while the parameterless one assigns no handle itself, so SetOption
 * then throws code 89. SetOption reads the handle as an int, sends command 459010 with the option
 * selector and the state, and turns a non-zero status into an LVSMException.
 */
using System;

namespace RaltaLia.SignalMaster.Management
{
  public partial class LVEthernetConfig:LVSMManager
  {
    public enum OptionType
    {
      DHCP = 1,
      HOST_SERIAL = 2,
      HOST_IP = 3,
      AUTODETECT = 4
    }
    public enum IpType
    {
      LOCAL = 1,
      NETMASK = 2,
      ROUTER = 3,
      DNS1 = 4,
      DNS2 = 5,
      SYSLOG = 6
    }

    public unsafe LVEthernetConfig(void** iHandle)
      : base()
    {
      bool lFinally1 = false;
      try
      {
        this.mSMHandle = iHandle;
        lFinally1 = true;
      }
      finally
      {
        if(!lFinally1)
          this.Dispose(true);
      }
    }

    public LVEthernetConfig():base()
    {

    }

    /// <summary>
    /// Sets one network option to iState; the enum value is passed straight through as the option
    /// selector.
    /// </summary>
    public void SetOption(LVEthernetConfig.OptionType iOptionType, int iState)
    {
      unsafe
      {
        int status;
        if (this.mSMHandle == null)
        {
          throw new RaltaLia.SignalMaster.Exceptions.LVSMException(89);
        }
        // The handle pointer is dereferenced here, so mSMHandle must point to a live int handle,
        // not merely be non-null.
        status = C.signalmaster.sm_set(*(int*)this.mSMHandle, 459010, (int)iOptionType, iState, 0);
        if (status != 0)
        {
          throw new RaltaLia.SignalMaster.Exceptions.LVSMException(status);
        }
        GC.KeepAlive(this);
      }
    }
  }
}
