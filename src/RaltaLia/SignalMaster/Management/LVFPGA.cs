/*
 * Loads a caller-named file through the device handle held by the LVSMManager base. It uses the
 * same sequence as the other manager classes: a null-handle check, name conversion, native sm_set,
 * releasing the converted name, and turning the status into an exception.
 */
using System;

namespace RaltaLia.SignalMaster.Management
{
  public class LVFPGA:LVSMManager
  {
    public unsafe LVFPGA(void** iHandle):base()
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

    public LVFPGA():base()
    {

    }

    public void Load(string iFileName)
    {
      unsafe
      {
        int status;
        sbyte* opData;
        if(this.mSMHandle == null)
        {
          throw new RaltaLia.SignalMaster.Exceptions.LVSMException(89);
        }
        opData = GcString2NogcChar(iFileName);
        // The fixed 3 is the value that BINARY has in the DSP and flash file-format enums.
        status = C.signalmaster.sm_set(*(int*)this.mSMHandle,458753,3,opData,0);
        if(opData != null)
        {
          C.signalmaster.ct(opData);
        }
        if (status != 0)
        {
          throw new RaltaLia.SignalMaster.Exceptions.LVSMException(status);
        }
        GC.KeepAlive(this);
      }
    }
  }
}
