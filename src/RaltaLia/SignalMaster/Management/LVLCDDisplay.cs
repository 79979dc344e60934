/*
 * Sends display commands through the device handle held by the LVSMManager base: clearing the
 * screen, writing text at an x,y position, and setting contrast. Each command checks for a null
 * handle (exception code 89), calls native sm_set with its own command code, and throws an
 * LVSMException on a non-zero status.
 */
using System;

namespace RaltaLia.SignalMaster.Management
{
  public class LVLCDDisplay:LVSMManager
  {
    public unsafe LVLCDDisplay(void** iHandle):base()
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

    public LVLCDDisplay():base()
    {

    }

    public void Clear()
    {
      unsafe
      {
        int status;
        if (this.mSMHandle == null)
        {
          throw new RaltaLia.SignalMaster.Exceptions.LVSMException(89);
        }
        // The command takes no arguments beyond its code.
        status = C.signalmaster.sm_set(*(int*)this.mSMHandle,262145,0);
        if (status != 0)
        {
          throw new RaltaLia.SignalMaster.Exceptions.LVSMException(status);
        }
        GC.KeepAlive(this);

      }
    }

    public void WriteText(ushort x,ushort y,string iString)
    {
      unsafe
      {
        int status;
        sbyte* opData;
        if(this.mSMHandle == null)
        {
          throw new RaltaLia.SignalMaster.Exceptions.LVSMException(89);
        }
        opData = GcString2NogcChar(iString);
        // The coordinates go to the native call unchanged; no range check is made here.
        status = C.signalmaster.sm_set(*(int*)this.mSMHandle,262146,x,y,opData,0);
        if(opData != null)
        {
          // The text buffer is freed before the status check, so a failed write still releases it.
          C.signalmaster.ct(opData);
        }
        if (status != 0)
        {
          throw new RaltaLia.SignalMaster.Exceptions.LVSMException(status);
        }
        GC.KeepAlive(this);
      }
    }

    public void SetContrast(int iContrast)
    {
      unsafe
      {
        int status;
        int iVal;
        if (this.mSMHandle == null)
        {
          throw new RaltaLia.SignalMaster.Exceptions.LVSMException(89);
        }
        // Clamps the contrast to 0..31 before sending it; for example -5 becomes 0, 40 becomes 31
        // and 12 stays 12.
        if (iContrast < 0)
        {
          iVal = 0;
        }
        else
        {
          int iField1;
          if (iContrast <= 31)
          {
            iField1 = iContrast;
          }
          else
          {
            iField1 = 31;
          }
          iVal = iField1;
        }
        status = C.signalmaster.sm_set(*(int*)this.mSMHandle,262147,iVal,0);
        if (status != 0)
        {
          throw new RaltaLia.SignalMaster.Exceptions.LVSMException(status);
        }
        GC.KeepAlive(this);
      }
    }
  }
}
