/*
 * Drives DSP operations through a device handle held by the LVSMManager base. The operations are
 * loading a program file, writing and reading word blocks, and per-DSP load, reset, write and
 * read. Every method throws LVSMException(89) when the handle is null. It then calls native sm_set
 * or sm_get with the integer the handle points to and a command code, and turns a non-zero status
 * into an LVSMException carrying that status. Temporary name or data buffers are released with ct
 * before that status check, so they are freed on failure as well.
 */
using System;

namespace RaltaLia.SignalMaster.Management
{
  public class LVDSP:LVSMManager
  {
    /// <summary>
    /// Each value is cast to ushort and passed as the format argument.
    /// </summary>
    public enum FileFormat
    {
      SREC = 1,
      SHARCLDR = 2,
      BINARY = 3,
      COFF = 4
    }

    /// <summary>
    /// Adopts a caller's handle; Dispose(true) runs only if the assignment did not complete.
    /// </summary>
    public unsafe LVDSP(void** iHandle):base()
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

    public LVDSP():base()
    {

    }

    /// <summary>
    /// Sends the same command as MDSPLoad, but passes -1 where MDSPLoad passes the caller's DSP id.
    /// </summary>
    public void Load(LVDSP.FileFormat iFileFormat,string iFileName)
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
        status = C.signalmaster.sm_set(*(int*)this.mSMHandle,131105,-1,(ushort)iFileFormat,opData,0);
        if(opData != null)
        {
          C.signalmaster.ct(opData);
        }
        if (status != 0)
        {
          throw new RaltaLia.SignalMaster.Exceptions.LVSMException(status);
        }
        // KeepAlive keeps this object, and with it the handle it owns, reachable until the native
        // call has returned.
        GC.KeepAlive(this);
      }
    }

    public void Write(uint iDspAddress,uint[] iDspData)
    {
      unsafe
      {
        int status;
        uint *iDspDataTemp;
        uint iDspSize;
        int lForEnd1;

        if (this.mSMHandle == null)
        {
          throw new RaltaLia.SignalMaster.Exceptions.LVSMException(89);
        }
        lForEnd1 = iDspData.Length;
        iDspSize = (uint)lForEnd1;
        // The byte size is length × 4; for 2^30 words or more that product would overflow, so
        // uint.MaxValue is requested instead. For example, 1000 words request 4000 bytes.
        if (iDspData.Length >> 30 == 0)
        {
          iDspDataTemp = (uint *)C.signalmaster.cs(((uint)(iDspData.Length << 2)));
        }
        else
        {
          iDspDataTemp = (uint *)C.signalmaster.cs(unchecked((uint)-1));
        }
        // The words are copied into the native buffer because the call takes an unmanaged pointer.
        for (int n1=0;n1<lForEnd1;n1++)
        {
          *(iDspDataTemp + (n1)) = iDspData[n1];
        }
        // The size argument is the word count, not the byte count.
        status = C.signalmaster.sm_set(*(int*)this.mSMHandle,131089,0,1,iDspSize,iDspAddress,1u,iDspDataTemp,0);
        if((IntPtr)(iDspDataTemp) != IntPtr.Zero)
          C.signalmaster.ct(iDspDataTemp);
        if (status != 0)
        {
          throw new RaltaLia.SignalMaster.Exceptions.LVSMException(status);
        }
        GC.KeepAlive(this);
      }
    }

    public uint [] Read(int iDspSize,uint iDspAddress)
    {
      unsafe
      {
        int status;
        uint* oDspData;
        uint[] oDspData1;
        int lForEnd1;

        if (this.mSMHandle == null)
        {
          throw new RaltaLia.SignalMaster.Exceptions.LVSMException(89);
        }
        // Uses the same sizing rule as Write. A negative size also takes the else branch, because
        // its arithmetic shift is non-zero.
        if (iDspSize >> 30 == 0)
        {
          oDspData = (uint*)C.signalmaster.cs(((uint)(iDspSize << 2)));
        }
        else
        {
          oDspData = (uint*)C.signalmaster.cs(unchecked((uint)-1));
        }
        status = C.signalmaster.sm_get(*(int*)this.mSMHandle,131090,0,1,iDspSize,iDspAddress,1u,oDspData,0);
        // On a non-zero status the native buffer is released before the method throws.
        if (status != 0)
        {
          C.signalmaster.ct(oDspData);
          throw new RaltaLia.SignalMaster.Exceptions.LVSMException(status);
        }
        // Copies the iDspSize returned words into a managed array, then frees the native buffer.
        oDspData1 = new uint[iDspSize];
        lForEnd1 = iDspSize;
        for (int n1=0;n1<lForEnd1;n1++)
        {
          oDspData1[n1] = (uint)(*(oDspData + (n1)));
        }
        C.signalmaster.ct(oDspData);
        GC.KeepAlive(this);
        return oDspData1;
      }

    }

    /// <summary>
    /// Uses the same command as Load, but targets the DSP given by iDspID.
    /// </summary>
    public void MDSPLoad(int iDspID,LVDSP.FileFormat iFileFormat,string iFileName)
    {
      unsafe
      {
        int status;
        sbyte* opData;
        if (this.mSMHandle == null)
        {
          throw new RaltaLia.SignalMaster.Exceptions.LVSMException(89);
        }
        opData = GcString2NogcChar(iFileName);
        status = C.signalmaster.sm_set(*(int*)this.mSMHandle,131105,iDspID,(ushort)iFileFormat,opData,0);
        if (opData != null)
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

    public void MDSPReset(int iDspID)
    {
      unsafe
      {
        int status;
        if (this.mSMHandle == null)
        {
          throw new RaltaLia.SignalMaster.Exceptions.LVSMException(89);
        }
        // The caller's DSP id is passed with no extra arguments.
        status = C.signalmaster.sm_set(*(int*)this.mSMHandle,131104,iDspID,0);
        if (status != 0)
        {
          throw new RaltaLia.SignalMaster.Exceptions.LVSMException(status);
        }
        GC.KeepAlive(this);

      }
    }

    /// <summary>
    /// Caller supplies the data pointer; it must be non-null, as the buffer address is passed to
    /// the native call.
    /// </summary>
    public unsafe void MDSPWrite(int iDspID,int iDspPage,int iDspSize,int iDspCount,uint iDspAddress,uint iDspInc,uint *iDspData)
    {
      unsafe
      {
        int status;
        if (this.mSMHandle == null)
        {
          throw new RaltaLia.SignalMaster.Exceptions.LVSMException(89);
        }
        // All arguments go through unchanged. The buffer is neither copied nor freed here, so its
        // ownership stays with the caller.
        status = C.signalmaster.sm_set(*(int*)this.mSMHandle,131106,iDspID,iDspPage,iDspSize,iDspCount,iDspAddress,iDspInc,iDspData,0);
        if (status != 0)
        {
          throw new RaltaLia.SignalMaster.Exceptions.LVSMException(status);
        }
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// The native side fills the caller's buffer directly, so that buffer must be large enough and
    /// stay valid until the call returns.
    /// </summary>
    public unsafe void MDSPRead(int iDspID,int iDspPage,int iDspSize,int iDspCount,uint iDspAddress,uint iDspInc,uint *iDspData)
    {
      unsafe
      {
        int status;
        if (this.mSMHandle == null)
        {
          throw new RaltaLia.SignalMaster.Exceptions.LVSMException(89);
        }
        // The address of iDspData is passed, so the native side writes into the caller's buffer
        // through this argument.
        status = C.signalmaster.sm_get(*(int*)this.mSMHandle,131107,iDspID,iDspPage,iDspSize,iDspCount,iDspAddress,iDspInc,iDspData,0);
        if (status != 0)
        {
          throw new RaltaLia.SignalMaster.Exceptions.LVSMException(status);
        }
        GC.KeepAlive(this);

      }
    }
  }
}
