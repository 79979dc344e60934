/*
 * Sends single sm_set commands through the native handle in mSMHandle, each taking either a board
 * address or one or two file names converted by GcString2NogcChar. Every method checks the handle
 * first (code 89) and calls the native side. It then passes any converted name pointers to ct
 * whatever the status, and only after that turns a non-zero status into an LVSMException. The
 * handle constructor just stores the pointer, and the parameterless one assigns none.
 */
using System;

namespace RaltaLia.SignalMaster.Management
{
  public partial class LVMCUDLL:LVSMManager
  {
    /// <summary>
    /// lFinally1 is set only after the assignment, so the finally block disposes the object only
    /// when storing the handle threw.
    /// </summary>
    public unsafe LVMCUDLL(void** iHandle):base()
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

    /// <summary>
    /// Assigns no handle itself, so every method throws code 89 until a handle is present.
    /// </summary>
    public LVMCUDLL():base()
    {

    }

    public void Unload(uint iAddress)
    {
      unsafe
      {
        int status;
        if (this.mSMHandle == null)
        {
          throw new RaltaLia.SignalMaster.Exceptions.LVSMException(89);
        }
        // Only the address follows the command code; nothing is allocated, so there is nothing to
        // hand back on failure.
        status = C.signalmaster.sm_set(*(int*)this.mSMHandle, 69650, iAddress, 0);
        if (status != 0)
        {
          throw new RaltaLia.SignalMaster.Exceptions.LVSMException(status);
        }
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Both names are marshalled separately and each is freed on its own null check, so one failed
    /// conversion does not leak the other.
    /// </summary>
    public void PutFile(string iLocalFileName,string iFileName)
    {
      unsafe
      {
        int status;
        sbyte* opData;
        sbyte* opData1;
        
        if(this.mSMHandle == null)
        {
          throw new RaltaLia.SignalMaster.Exceptions.LVSMException(89);
        }
        opData = GcString2NogcChar(iLocalFileName);
        opData1 = GcString2NogcChar(iFileName);
        // iLocalFileName goes first and iFileName second, the same order and command code 69644 as
        // LVMCUFile.PutFile.
        status = C.signalmaster.sm_set(*(int*)this.mSMHandle,69644,opData,opData1,0);
        if(opData != null)
        {
          C.signalmaster.ct(opData);
        }
        if(opData1 != null)
        {
          C.signalmaster.ct(opData1);
        }
        // The status is checked after both pointers have gone to ct, so the exception cannot skip
        // that step.
        if (status != 0)
        {
          throw new RaltaLia.SignalMaster.Exceptions.LVSMException(status);
        }
        GC.KeepAlive(this);
      }
    }

    public void RemoveFile(string iFileName)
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
        // Uses the same command code as LVMCUFile.Delete.
        status = C.signalmaster.sm_set(*(int*)this.mSMHandle,69643,opData,0);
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
