/*
 * Moves bytes to and from a board address, closes an address, and transfers or deletes files by
 * name, each as one native call on the handle in mSMHandle. Byte transfers pass through an
 * unmanaged buffer. Read gets its buffer from @new and gives it back through delete, while Write
 * gets one from cs and passes it to ct. Names go through GcString2NogcChar and then ct. Every
 * method checks the handle first (code 89) and converts a non-zero status into an LVSMException
 * only after its native buffers are handed back.
 */
using System;

namespace RaltaLia.SignalMaster.Management
{
  public class LVMCUFile:LVSMManager
  {
    public unsafe LVMCUFile(void** iHandle):base()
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

    public LVMCUFile():base()
    {

    }

    /// <summary>
    /// oData is filled only when it is non-null and at least iLenght long; otherwise the bytes go
    /// to a temporary array that is discarded.
    /// </summary>
    public void Read(uint iAddress,int iLenght,byte[] oData)
    {
      unsafe
      {
        int status;
        byte*  Result;
        byte[] Result1;
        int lForEnd1;


        if(this.mSMHandle == null)
        {
          throw new RaltaLia.SignalMaster.Exceptions.LVSMException(89);
        }
        // At least one byte is allocated, so a zero or negative length still yields a valid buffer
        // for the native call.
        Result= (byte*)C.signalmaster.@new(((uint)(iLenght > 1 ? iLenght : 1)));
        // iLenght is passed unchanged, so with a length of 0 the native call sees 0 while the
        // buffer still holds one byte.
        status = C.signalmaster.sm_get(*(int*)this.mSMHandle,69640,iAddress,iLenght,Result,0);
        // On failure the native buffer is deleted before throwing, so this path does not leak.
        if(status != 0)
        {
          C.signalmaster.delete(Result);
          throw new RaltaLia.SignalMaster.Exceptions.LVSMException(status);
        }
        // Example: iLenght 16 with a 32-byte oData fills oData[0..15] and leaves the rest as it
        // was; with an 8-byte oData, a new 16-byte array receives the data instead.
        Result1 = (oData != null && oData.Length >= iLenght) ? oData : new byte[iLenght];
        lForEnd1 = iLenght;
        for (int n1=0;n1<lForEnd1;n1++)
        {
          Result1[n1] = (byte)(*(Result + (n1)));
        }
        // The buffer came from @new, so it goes back through delete rather than ct, on this path
        // and on the failure path alike.
        C.signalmaster.delete(Result);
        GC.KeepAlive(this);
      }
    }

    public void Write(uint iAddress,int iLenght,byte[] iData)
    {
      unsafe
      {
        int status,n1,lForEnd1;
        byte* iDatatemp;

        if(this.mSMHandle == null)
        {
          throw new RaltaLia.SignalMaster.Exceptions.LVSMException(89);
        }
        // iData must hold at least iLenght bytes or the copy loop throws IndexOutOfRangeException
        // after the buffer was allocated.
        iDatatemp = (byte*)C.signalmaster.cs(((uint)(iLenght)));
        lForEnd1 = iLenght;
        for (n1=0;n1<lForEnd1;n1++)
        {
          *(iDatatemp + (n1)) = (byte)(iData[n1]);
        }
        // The staging buffer goes to ct right after the call and before the status check, so it is
        // handed back on success and on failure.
        status = C.signalmaster.sm_set(*(int*)this.mSMHandle,69641,iAddress,iLenght,iDatatemp,0);
        C.signalmaster.ct(iDatatemp);
        if(status != 0)
        {
          throw new RaltaLia.SignalMaster.Exceptions.LVSMException(status);
        }
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Sends command 69642 with the address alone; no buffer or name is involved, so a failure only
    /// raises the exception.
    /// </summary>
    public void Close(uint iAddress)
    {
      unsafe
      {
        int status;
        if (this.mSMHandle == null)
        {
          throw new RaltaLia.SignalMaster.Exceptions.LVSMException(89);
        }
        status = C.signalmaster.sm_set(*(int*)this.mSMHandle, 69642, iAddress, 0);
        if (status != 0)
        {
          throw new RaltaLia.SignalMaster.Exceptions.LVSMException(status);
        }
        GC.KeepAlive(this);
      }
    }

    public void Delete(string iFileName)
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
        status = C.signalmaster.sm_set(*(int*)this.mSMHandle,69643,opData,0);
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
        // Mirrors LVMCUDLL.PutFile: it uses the same command 69644 and the same argument order,
        // and releases both pointers before checking the status.
        status = C.signalmaster.sm_set(*(int*)this.mSMHandle,69644,opData,opData1,0);
        if(opData != null)
        {
          C.signalmaster.ct(opData);
        }
        if(opData1 != null)
        {
          C.signalmaster.ct(opData1);
        }
        if (status != 0)
        {
          throw new RaltaLia.SignalMaster.Exceptions.LVSMException(status);
        }
        GC.KeepAlive(this);
      }
    }

    public void GetFile(string iLocalFileName,string iFileName)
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
        // Calls sm_get, with the local name first and the board-side name second, matching the
        // argument order of PutFile.
        status = C.signalmaster.sm_get(*(int*)this.mSMHandle,69645,opData,opData1,0);
        if(opData != null)
        {
          C.signalmaster.ct(opData);
        }
        if(opData1 != null)
        {
          C.signalmaster.ct(opData1);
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
