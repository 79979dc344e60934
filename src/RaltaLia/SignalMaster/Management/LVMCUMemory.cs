/*
 * Transfers bytes between caller-supplied pointers and a board address, and sends a third,
 * address-only command, all through the native handle in mSMHandle. Pointers go straight to sm_get
 * and sm_set with no staging copy, so the caller owns the memory behind oData and iData. That
 * memory must stay valid and hold iSize bytes for the duration of the call. Each method checks the
 * handle first (code 89) and turns a non-zero status into an LVSMException.
 */
using System;

namespace RaltaLia.SignalMaster.Management
{
  public class LVMCUMemory:LVSMManager
  {
    public unsafe LVMCUMemory(void** iHandle):base()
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

    public LVMCUMemory():base()
    {

    }

    /// <summary>
    /// oData must be non-null; the buffer pointer is passed to the native call.
    /// </summary>
    public unsafe void Read(uint iAddress,int iSize,byte* oData)
    {
      unsafe
      {
        int status;
      
        if (this.mSMHandle == null)
        {
          throw new RaltaLia.SignalMaster.Exceptions.LVSMException(89);
        }

        // Unlike LVMCUFile.Read, no copy is made here: the native side writes into oData itself,
        // so the data is there once the call returns.
        status = C.signalmaster.sm_get(*(int*)this.mSMHandle, 69634,
            iAddress,
            iSize,
            oData,
            0);

        if (status != 0)
        {
          throw new RaltaLia.SignalMaster.Exceptions.LVSMException(status);
        }        
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// iData must be non-null; the buffer pointer is passed to the native call.
    /// </summary>
    public unsafe void Write(uint iAddress,int iSize,byte* iData)
    {
      unsafe
      {
        int status;
        if (this.mSMHandle == null)
        {
          throw new RaltaLia.SignalMaster.Exceptions.LVSMException(89);
        }
        
        status = C.signalmaster.sm_set(*(int*)this.mSMHandle, 69635,
            iAddress,
            iSize,
            iData,
            0);

        if (status != 0)
        {
          throw new RaltaLia.SignalMaster.Exceptions.LVSMException(status);
        }
        GC.KeepAlive(this);
      }
    }

    public void Free(uint iAddress)
    {
      unsafe
      {
        int status;
        if (this.mSMHandle == null)
        {
          throw new RaltaLia.SignalMaster.Exceptions.LVSMException(89);
        }
        // Only the address is sent; host buffers used with Read or Write are not touched by this
        // call.
        status = C.signalmaster.sm_set(*(int*)this.mSMHandle, 69636, iAddress, 0);
        if (status != 0)
        {
          throw new RaltaLia.SignalMaster.Exceptions.LVSMException(status);
        }
        GC.KeepAlive(this);
      }
    }
  }
}
