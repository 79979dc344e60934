/*
 * Sends three flash-related commands, 196609, 196610 and 196611, each taking a file name through
 * the device handle held by the LVSMManager base. The first two also pass a caller-chosen format
 * code; the third always passes 3. All three check for a null handle (exception code 89), convert
 * and later release the name, and throw an LVSMException on a non-zero status.
 */
using System;

namespace RaltaLia.SignalMaster.Management
{
  public class LVFlashROM:LVSMManager
  {
    public enum FileFormat
    {
      SREC = 1,
      SHARCLDR = 2,
      BINARY = 3,
      COFF = 4
    }
    /// <summary>
    /// MCUFormat has no value 2, so SHARCLDR from FileFormat cannot be passed to UpgradeFlashROM.
    /// </summary>
    public enum MCUFormat
    {
      MCU_SREC = 1,
      MCU_BINARY = 3,
      COFF = 4
    }

    public unsafe LVFlashROM(void** iHandle):base()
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

    public LVFlashROM():base()
    {

    }

    public void UpgradeFlashROM(LVFlashROM.MCUFormat iFileFormat,string iFileName)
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
        // The enum value is passed as a 16-bit format code, for example MCU_BINARY as 3.
        status = C.signalmaster.sm_set(*(int*)this.mSMHandle,196609,(ushort)iFileFormat,opData,0);
        if(opData != null)
        {
          // Freed before the status check, so the converted name is released even when the command
          // fails.
          C.signalmaster.ct(opData);
        }
        if (status != 0)
        {
          throw new RaltaLia.SignalMaster.Exceptions.LVSMException(status);
        }
        GC.KeepAlive(this);
      }
    }

    public void ModifyDSPApp(LVFlashROM.FileFormat iFileFormat,string iFileName)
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
        status = C.signalmaster.sm_set(*(int*)this.mSMHandle,196610,(ushort)iFileFormat,opData,0);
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

    public void ModifyFPGABitStream(string iFileName)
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
        // The fixed 3 equals BINARY in FileFormat, so this path has no format choice.
        status = C.signalmaster.sm_set(*(int*)this.mSMHandle,196611,3,opData,0);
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
